namespace Veltetec
{
    partial class ShowMessageForm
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
            this.Label1 = new System.Windows.Forms.Label();
            this.ManualSingleClip = new System.Windows.Forms.CheckBox();
            this.OK = new System.Windows.Forms.Button();
            this.OK2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(12, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(276, 44);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "";
            // 
            // ManualSingleClip
            // 
            this.ManualSingleClip.AutoSize = true;
            this.ManualSingleClip.Location = new System.Drawing.Point(14, 64);
            this.ManualSingleClip.Name = "ManualSingleClip";
            this.ManualSingleClip.Size = new System.Drawing.Size(96, 16);
            this.ManualSingleClip.TabIndex = 1;
            this.ManualSingleClip.Text = "手动单一切割";
            this.ManualSingleClip.UseVisualStyleBackColor = false;
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(212, 84);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(76, 28);
            this.OK.TabIndex = 2;
            this.OK.Text = "确定";
            this.OK.UseVisualStyleBackColor = false;
            // 
            // OK2
            // 
            this.OK2.Location = new System.Drawing.Point(212, 84);
            this.OK2.Name = "OK2";
            this.OK2.Size = new System.Drawing.Size(76, 28);
            this.OK2.TabIndex = 3;
            this.OK2.Text = "确定";
            this.OK2.UseVisualStyleBackColor = false;
            this.OK2.Visible = false;
            // 
            // ShowMessageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(300, 124);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.ManualSingleClip);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.OK2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowMessageForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.CheckBox ManualSingleClip;
        public System.Windows.Forms.Button OK;
        public System.Windows.Forms.Button OK2;
    }
}
