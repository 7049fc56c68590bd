namespace Veltetec
{
    partial class AboutSetForm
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
            this.lklbWebSite = new System.Windows.Forms.LinkLabel();
            this.DIGIPHOT7 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lklbWebSite
            // 
            this.lklbWebSite.AutoSize = true;
            this.lklbWebSite.Location = new System.Drawing.Point(14, 20);
            this.lklbWebSite.Name = "lklbWebSite";
            this.lklbWebSite.Size = new System.Drawing.Size(0, 12);
            this.lklbWebSite.TabIndex = 0;
            // 
            // DIGIPHOT7
            // 
            this.DIGIPHOT7.AutoSize = true;
            this.DIGIPHOT7.Location = new System.Drawing.Point(14, 50);
            this.DIGIPHOT7.Name = "DIGIPHOT7";
            this.DIGIPHOT7.Size = new System.Drawing.Size(0, 12);
            this.DIGIPHOT7.TabIndex = 1;
            // 
            // AboutSetForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(300, 84);
            this.Controls.Add(this.lklbWebSite);
            this.Controls.Add(this.DIGIPHOT7);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutSetForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.LinkLabel lklbWebSite;
        public System.Windows.Forms.LinkLabel DIGIPHOT7;
    }
}
