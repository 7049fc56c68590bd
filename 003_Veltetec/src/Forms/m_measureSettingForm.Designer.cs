namespace Veltetec
{
    partial class m_measureSettingForm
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
            this.CalcStyle_ShowName = new System.Windows.Forms.CheckBox();
            this.CalcStyle_ShowUnit = new System.Windows.Forms.CheckBox();
            this.CalcStyle_ShowDate = new System.Windows.Forms.CheckBox();
            this.CalcStyle_ShowLegWire = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CalcStyle_ShowName
            // 
            this.CalcStyle_ShowName.AutoSize = true;
            this.CalcStyle_ShowName.Checked = true;
            this.CalcStyle_ShowName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CalcStyle_ShowName.Location = new System.Drawing.Point(14, 14);
            this.CalcStyle_ShowName.Name = "CalcStyle_ShowName";
            this.CalcStyle_ShowName.Size = new System.Drawing.Size(72, 16);
            this.CalcStyle_ShowName.TabIndex = 0;
            this.CalcStyle_ShowName.Text = "显示名称";
            this.CalcStyle_ShowName.UseVisualStyleBackColor = false;
            // 
            // CalcStyle_ShowUnit
            // 
            this.CalcStyle_ShowUnit.AutoSize = true;
            this.CalcStyle_ShowUnit.Checked = true;
            this.CalcStyle_ShowUnit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CalcStyle_ShowUnit.Location = new System.Drawing.Point(14, 40);
            this.CalcStyle_ShowUnit.Name = "CalcStyle_ShowUnit";
            this.CalcStyle_ShowUnit.Size = new System.Drawing.Size(72, 16);
            this.CalcStyle_ShowUnit.TabIndex = 1;
            this.CalcStyle_ShowUnit.Text = "显示单位";
            this.CalcStyle_ShowUnit.UseVisualStyleBackColor = false;
            // 
            // CalcStyle_ShowDate
            // 
            this.CalcStyle_ShowDate.AutoSize = true;
            this.CalcStyle_ShowDate.Checked = true;
            this.CalcStyle_ShowDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CalcStyle_ShowDate.Location = new System.Drawing.Point(14, 66);
            this.CalcStyle_ShowDate.Name = "CalcStyle_ShowDate";
            this.CalcStyle_ShowDate.Size = new System.Drawing.Size(72, 16);
            this.CalcStyle_ShowDate.TabIndex = 2;
            this.CalcStyle_ShowDate.Text = "显示日期";
            this.CalcStyle_ShowDate.UseVisualStyleBackColor = false;
            // 
            // CalcStyle_ShowLegWire
            // 
            this.CalcStyle_ShowLegWire.AutoSize = true;
            this.CalcStyle_ShowLegWire.Checked = true;
            this.CalcStyle_ShowLegWire.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CalcStyle_ShowLegWire.Location = new System.Drawing.Point(14, 92);
            this.CalcStyle_ShowLegWire.Name = "CalcStyle_ShowLegWire";
            this.CalcStyle_ShowLegWire.Size = new System.Drawing.Size(72, 16);
            this.CalcStyle_ShowLegWire.TabIndex = 3;
            this.CalcStyle_ShowLegWire.Text = "显示引线";
            this.CalcStyle_ShowLegWire.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(64, 126);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(76, 28);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = false;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(148, 126);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(76, 28);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // m_measureSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(236, 166);
            this.Controls.Add(this.CalcStyle_ShowName);
            this.Controls.Add(this.CalcStyle_ShowUnit);
            this.Controls.Add(this.CalcStyle_ShowDate);
            this.Controls.Add(this.CalcStyle_ShowLegWire);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "m_measureSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "测量设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.CheckBox CalcStyle_ShowName;
        public System.Windows.Forms.CheckBox CalcStyle_ShowUnit;
        public System.Windows.Forms.CheckBox CalcStyle_ShowDate;
        public System.Windows.Forms.CheckBox CalcStyle_ShowLegWire;
        public System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Button btCancel;
    }
}
