namespace Veltetec
{
    partial class ImageSizeSet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupBoxEx1 = new Veltetec.oComponent.GroupBoxEx();
            this.RbPre = new System.Windows.Forms.RadioButton();
            this.RbPix = new System.Windows.Forms.RadioButton();
            this.LbH = new System.Windows.Forms.Label();
            this.TxHH = new Veltetec.oComponent.TextBoxEx();
            this.LbV = new System.Windows.Forms.Label();
            this.TxVV = new Veltetec.oComponent.TextBoxEx();
            this.LbB = new System.Windows.Forms.Label();
            this.CbKeepAspectRatio = new System.Windows.Forms.CheckBox();
            this.BtOk = new System.Windows.Forms.Button();
            this.BtCencel = new System.Windows.Forms.Button();
            this.GroupBoxEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxEx1
            // 
            this.GroupBoxEx1.Controls.Add(this.RbPre);
            this.GroupBoxEx1.Controls.Add(this.RbPix);
            this.GroupBoxEx1.Controls.Add(this.LbH);
            this.GroupBoxEx1.Controls.Add(this.TxHH);
            this.GroupBoxEx1.Controls.Add(this.LbV);
            this.GroupBoxEx1.Controls.Add(this.TxVV);
            this.GroupBoxEx1.Controls.Add(this.LbB);
            this.GroupBoxEx1.Controls.Add(this.CbKeepAspectRatio);
            this.GroupBoxEx1.Location = new System.Drawing.Point(12, 8);
            this.GroupBoxEx1.Name = "GroupBoxEx1";
            this.GroupBoxEx1.Size = new System.Drawing.Size(246, 146);
            this.GroupBoxEx1.TabIndex = 0;
            this.GroupBoxEx1.TabStop = false;
            this.GroupBoxEx1.Text = "图像尺寸";
            // 
            // RbPre
            // 
            this.RbPre.AutoSize = true;
            this.RbPre.Location = new System.Drawing.Point(12, 22);
            this.RbPre.Name = "RbPre";
            this.RbPre.Size = new System.Drawing.Size(59, 16);
            this.RbPre.TabIndex = 0;
            this.RbPre.Text = "百分比";
            this.RbPre.UseVisualStyleBackColor = false;
            // 
            // RbPix
            // 
            this.RbPix.AutoSize = true;
            this.RbPix.Checked = true;
            this.RbPix.Location = new System.Drawing.Point(120, 22);
            this.RbPix.Name = "RbPix";
            this.RbPix.Size = new System.Drawing.Size(47, 16);
            this.RbPix.TabIndex = 1;
            this.RbPix.TabStop = true;
            this.RbPix.Text = "像素";
            this.RbPix.UseVisualStyleBackColor = false;
            // 
            // LbH
            // 
            this.LbH.AutoSize = true;
            this.LbH.Location = new System.Drawing.Point(12, 56);
            this.LbH.Name = "LbH";
            this.LbH.Size = new System.Drawing.Size(29, 12);
            this.LbH.TabIndex = 2;
            this.LbH.Text = "水平";
            // 
            // TxHH
            // 
            this.TxHH.Location = new System.Drawing.Point(72, 52);
            this.TxHH.Name = "TxHH";
            this.TxHH.Size = new System.Drawing.Size(100, 21);
            this.TxHH.TabIndex = 3;
            // 
            // LbV
            // 
            this.LbV.AutoSize = true;
            this.LbV.Location = new System.Drawing.Point(12, 86);
            this.LbV.Name = "LbV";
            this.LbV.Size = new System.Drawing.Size(29, 12);
            this.LbV.TabIndex = 4;
            this.LbV.Text = "垂直";
            // 
            // TxVV
            // 
            this.TxVV.Location = new System.Drawing.Point(72, 82);
            this.TxVV.Name = "TxVV";
            this.TxVV.Size = new System.Drawing.Size(100, 21);
            this.TxVV.TabIndex = 5;
            // 
            // LbB
            // 
            this.LbB.AutoSize = true;
            this.LbB.Location = new System.Drawing.Point(180, 71);
            this.LbB.Name = "LbB";
            this.LbB.Size = new System.Drawing.Size(47, 12);
            this.LbB.TabIndex = 6;
            this.LbB.Text = "%/像素";
            // 
            // CbKeepAspectRatio
            // 
            this.CbKeepAspectRatio.AutoSize = true;
            this.CbKeepAspectRatio.Checked = true;
            this.CbKeepAspectRatio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbKeepAspectRatio.Location = new System.Drawing.Point(12, 116);
            this.CbKeepAspectRatio.Name = "CbKeepAspectRatio";
            this.CbKeepAspectRatio.Size = new System.Drawing.Size(84, 16);
            this.CbKeepAspectRatio.TabIndex = 7;
            this.CbKeepAspectRatio.Text = "保持纵横比";
            this.CbKeepAspectRatio.UseVisualStyleBackColor = false;
            // 
            // BtOk
            // 
            this.BtOk.Location = new System.Drawing.Point(94, 164);
            this.BtOk.Name = "BtOk";
            this.BtOk.Size = new System.Drawing.Size(76, 28);
            this.BtOk.TabIndex = 1;
            this.BtOk.Text = "确定";
            this.BtOk.UseVisualStyleBackColor = false;
            // 
            // BtCencel
            // 
            this.BtCencel.Location = new System.Drawing.Point(182, 164);
            this.BtCencel.Name = "BtCencel";
            this.BtCencel.Size = new System.Drawing.Size(76, 28);
            this.BtCencel.TabIndex = 2;
            this.BtCencel.Text = "取消";
            this.BtCencel.UseVisualStyleBackColor = false;
            this.BtCencel.Click += new System.EventHandler(this.BtCencel_Click);
            // 
            // ImageSizeSet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(270, 202);
            this.Controls.Add(this.GroupBoxEx1);
            this.Controls.Add(this.BtOk);
            this.Controls.Add(this.BtCencel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageSizeSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "图像尺寸";
            this.GroupBoxEx1.ResumeLayout(false);
            this.GroupBoxEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public Veltetec.oComponent.GroupBoxEx GroupBoxEx1;
        public System.Windows.Forms.RadioButton RbPre;
        public System.Windows.Forms.RadioButton RbPix;
        public System.Windows.Forms.Label LbH;
        public Veltetec.oComponent.TextBoxEx TxHH;
        public System.Windows.Forms.Label LbV;
        public Veltetec.oComponent.TextBoxEx TxVV;
        public System.Windows.Forms.Label LbB;
        public System.Windows.Forms.CheckBox CbKeepAspectRatio;
        public System.Windows.Forms.Button BtOk;
        public System.Windows.Forms.Button BtCencel;
    }
}
