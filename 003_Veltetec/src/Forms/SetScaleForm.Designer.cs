namespace Veltetec
{
    partial class SetScaleForm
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
            this.lbScaleUnit = new System.Windows.Forms.Label();
            this.cbScaleUnit = new Veltetec.oComponent.ComboBoxEx();
            this.lbLength = new System.Windows.Forms.Label();
            this.txtLength = new Veltetec.oComponent.TextBoxEx();
            this.lbWidth = new System.Windows.Forms.Label();
            this.txtWidth = new Veltetec.oComponent.TextBoxEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbColor = new System.Windows.Forms.Label();
            this.colorControl1 = new Veltetec.oComponent.ColorControl();
            this.ckbackdrop = new System.Windows.Forms.CheckBox();
            this.lbbackdropColor = new System.Windows.Forms.Label();
            this.colorControl2 = new Veltetec.oComponent.ColorControl();
            this.btbiaoding = new System.Windows.Forms.Button();
            this.btRedo = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbScaleUnit
            // 
            this.lbScaleUnit.AutoSize = true;
            this.lbScaleUnit.Location = new System.Drawing.Point(12, 15);
            this.lbScaleUnit.Name = "lbScaleUnit";
            this.lbScaleUnit.Size = new System.Drawing.Size(29, 12);
            this.lbScaleUnit.TabIndex = 0;
            this.lbScaleUnit.Text = "单位";
            // 
            // cbScaleUnit
            // 
            this.cbScaleUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScaleUnit.FormattingEnabled = true;
            this.cbScaleUnit.Items.AddRange(new object[] {
            "mm",
            "cm",
            "inch",
            "μm",
            "mil",
            "thou"});
            this.cbScaleUnit.Location = new System.Drawing.Point(96, 12);
            this.cbScaleUnit.Name = "cbScaleUnit";
            this.cbScaleUnit.Size = new System.Drawing.Size(174, 20);
            this.cbScaleUnit.TabIndex = 1;
            // 
            // lbLength
            // 
            this.lbLength.AutoSize = true;
            this.lbLength.Location = new System.Drawing.Point(12, 45);
            this.lbLength.Name = "lbLength";
            this.lbLength.Size = new System.Drawing.Size(29, 12);
            this.lbLength.TabIndex = 2;
            this.lbLength.Text = "长度";
            // 
            // txtLength
            // 
            this.txtLength.Location = new System.Drawing.Point(96, 42);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(174, 21);
            this.txtLength.TabIndex = 3;
            // 
            // lbWidth
            // 
            this.lbWidth.AutoSize = true;
            this.lbWidth.Location = new System.Drawing.Point(12, 75);
            this.lbWidth.Name = "lbWidth";
            this.lbWidth.Size = new System.Drawing.Size(29, 12);
            this.lbWidth.TabIndex = 4;
            this.lbWidth.Text = "线宽";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(96, 72);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(174, 21);
            this.txtWidth.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbColor);
            this.panel1.Controls.Add(this.colorControl1);
            this.panel1.Controls.Add(this.ckbackdrop);
            this.panel1.Controls.Add(this.lbbackdropColor);
            this.panel1.Controls.Add(this.colorControl2);
            this.panel1.Location = new System.Drawing.Point(12, 102);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 150);
            this.panel1.TabIndex = 6;
            // 
            // lbColor
            // 
            this.lbColor.AutoSize = true;
            this.lbColor.Location = new System.Drawing.Point(0, 0);
            this.lbColor.Name = "lbColor";
            this.lbColor.Size = new System.Drawing.Size(29, 12);
            this.lbColor.TabIndex = 0;
            this.lbColor.Text = "颜色";
            // 
            // colorControl1
            // 
            this.colorControl1.BackColor = System.Drawing.Color.Black;
            this.colorControl1.Location = new System.Drawing.Point(0, 16);
            this.colorControl1.Name = "colorControl1";
            this.colorControl1.SelectedColor = System.Drawing.Color.Red;
            this.colorControl1.Size = new System.Drawing.Size(173, 42);
            this.colorControl1.TabIndex = 1;
            this.colorControl1.Tiltle = "编辑颜色";
            // 
            // ckbackdrop
            // 
            this.ckbackdrop.AutoSize = true;
            this.ckbackdrop.Location = new System.Drawing.Point(0, 64);
            this.ckbackdrop.Name = "ckbackdrop";
            this.ckbackdrop.Size = new System.Drawing.Size(48, 16);
            this.ckbackdrop.TabIndex = 2;
            this.ckbackdrop.Text = "背景";
            this.ckbackdrop.UseVisualStyleBackColor = false;
            // 
            // lbbackdropColor
            // 
            this.lbbackdropColor.AutoSize = true;
            this.lbbackdropColor.Location = new System.Drawing.Point(0, 86);
            this.lbbackdropColor.Name = "lbbackdropColor";
            this.lbbackdropColor.Size = new System.Drawing.Size(29, 12);
            this.lbbackdropColor.TabIndex = 3;
            this.lbbackdropColor.Text = "颜色";
            // 
            // colorControl2
            // 
            this.colorControl2.BackColor = System.Drawing.Color.Black;
            this.colorControl2.Location = new System.Drawing.Point(0, 102);
            this.colorControl2.Name = "colorControl2";
            this.colorControl2.SelectedColor = System.Drawing.Color.White;
            this.colorControl2.Size = new System.Drawing.Size(173, 42);
            this.colorControl2.TabIndex = 4;
            this.colorControl2.Tiltle = "编辑颜色";
            // 
            // btbiaoding
            // 
            this.btbiaoding.Location = new System.Drawing.Point(12, 262);
            this.btbiaoding.Name = "btbiaoding";
            this.btbiaoding.Size = new System.Drawing.Size(60, 28);
            this.btbiaoding.TabIndex = 7;
            this.btbiaoding.Text = "标尺";
            this.btbiaoding.UseVisualStyleBackColor = false;
            // 
            // btRedo
            // 
            this.btRedo.Location = new System.Drawing.Point(78, 262);
            this.btRedo.Name = "btRedo";
            this.btRedo.Size = new System.Drawing.Size(60, 28);
            this.btRedo.TabIndex = 8;
            this.btRedo.Text = "重绘";
            this.btRedo.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(144, 262);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(60, 28);
            this.btOK.TabIndex = 9;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = false;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(210, 262);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(60, 28);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // SetScaleForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(282, 300);
            this.Controls.Add(this.lbScaleUnit);
            this.Controls.Add(this.cbScaleUnit);
            this.Controls.Add(this.lbLength);
            this.Controls.Add(this.txtLength);
            this.Controls.Add(this.lbWidth);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btbiaoding);
            this.Controls.Add(this.btRedo);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetScaleForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "比例尺";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lbScaleUnit;
        public Veltetec.oComponent.ComboBoxEx cbScaleUnit;
        public System.Windows.Forms.Label lbLength;
        public Veltetec.oComponent.TextBoxEx txtLength;
        public System.Windows.Forms.Label lbWidth;
        public Veltetec.oComponent.TextBoxEx txtWidth;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label lbColor;
        public Veltetec.oComponent.ColorControl colorControl1;
        public System.Windows.Forms.CheckBox ckbackdrop;
        public System.Windows.Forms.Label lbbackdropColor;
        public Veltetec.oComponent.ColorControl colorControl2;
        public System.Windows.Forms.Button btbiaoding;
        public System.Windows.Forms.Button btRedo;
        public System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Button btCancel;
    }
}
