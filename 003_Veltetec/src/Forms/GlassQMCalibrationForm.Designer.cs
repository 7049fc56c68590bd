namespace Veltetec
{
    partial class GlassQMCalibrationForm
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
            this.lbGlassQMCalibrationFormName = new System.Windows.Forms.Label();
            this.lbGlassQM_cfleangth = new System.Windows.Forms.Label();
            this.GlassQM_cfleangth = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbGlassQM_cfPix = new System.Windows.Forms.Label();
            this.GlassQM_cfPix = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbGlassQMCalibrationFormName
            // 
            this.lbGlassQMCalibrationFormName.AutoSize = true;
            this.lbGlassQMCalibrationFormName.Location = new System.Drawing.Point(12, 12);
            this.lbGlassQMCalibrationFormName.Name = "lbGlassQMCalibrationFormName";
            this.lbGlassQMCalibrationFormName.Size = new System.Drawing.Size(53, 12);
            this.lbGlassQMCalibrationFormName.TabIndex = 0;
            this.lbGlassQMCalibrationFormName.Text = "QM 标定";
            // 
            // lbGlassQM_cfleangth
            // 
            this.lbGlassQM_cfleangth.AutoSize = true;
            this.lbGlassQM_cfleangth.Location = new System.Drawing.Point(12, 44);
            this.lbGlassQM_cfleangth.Name = "lbGlassQM_cfleangth";
            this.lbGlassQM_cfleangth.Size = new System.Drawing.Size(53, 12);
            this.lbGlassQM_cfleangth.TabIndex = 1;
            this.lbGlassQM_cfleangth.Text = "实际长度";
            // 
            // GlassQM_cfleangth
            // 
            this.GlassQM_cfleangth.Location = new System.Drawing.Point(96, 40);
            this.GlassQM_cfleangth.Name = "GlassQM_cfleangth";
            this.GlassQM_cfleangth.Size = new System.Drawing.Size(130, 21);
            this.GlassQM_cfleangth.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(232, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "μm";
            // 
            // lbGlassQM_cfPix
            // 
            this.lbGlassQM_cfPix.AutoSize = true;
            this.lbGlassQM_cfPix.Location = new System.Drawing.Point(12, 74);
            this.lbGlassQM_cfPix.Name = "lbGlassQM_cfPix";
            this.lbGlassQM_cfPix.Size = new System.Drawing.Size(53, 12);
            this.lbGlassQM_cfPix.TabIndex = 4;
            this.lbGlassQM_cfPix.Text = "像素长度";
            // 
            // GlassQM_cfPix
            // 
            this.GlassQM_cfPix.Location = new System.Drawing.Point(96, 70);
            this.GlassQM_cfPix.Name = "GlassQM_cfPix";
            this.GlassQM_cfPix.Size = new System.Drawing.Size(130, 21);
            this.GlassQM_cfPix.TabIndex = 5;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(108, 112);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(76, 28);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = false;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(192, 112);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(76, 28);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // GlassQMCalibrationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(280, 152);
            this.Controls.Add(this.lbGlassQMCalibrationFormName);
            this.Controls.Add(this.lbGlassQM_cfleangth);
            this.Controls.Add(this.GlassQM_cfleangth);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbGlassQM_cfPix);
            this.Controls.Add(this.GlassQM_cfPix);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GlassQMCalibrationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QM 标定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lbGlassQMCalibrationFormName;
        public System.Windows.Forms.Label lbGlassQM_cfleangth;
        public System.Windows.Forms.TextBox GlassQM_cfleangth;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbGlassQM_cfPix;
        public System.Windows.Forms.TextBox GlassQM_cfPix;
        public System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Button btCancel;
    }
}
