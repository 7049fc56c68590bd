namespace Veltetec
{
    partial class grabberForm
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
            this.pb_ = new System.Windows.Forms.Panel();
            this.pb_Main = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pb_.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_
            // 
            this.pb_.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_.Controls.Add(this.pb_Main);
            this.pb_.Location = new System.Drawing.Point(2, 32);
            this.pb_.Name = "pb_";
            this.pb_.Size = new System.Drawing.Size(496, 466);
            this.pb_.TabIndex = 0;
            // 
            // pb_Main
            // 
            this.pb_Main.Location = new System.Drawing.Point(0, 0);
            this.pb_Main.Name = "pb_Main";
            this.pb_Main.Size = new System.Drawing.Size(496, 466);
            this.pb_Main.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 470);
            this.panel1.TabIndex = 1;
            // 
            // grabberForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(500, 500);
            this.Controls.Add(this.pb_);
            this.Controls.Add(this.panel1);
            this.Name = "grabberForm";
            this.ShowIcon = false;
            this.Text = "";
            this.TopMost = true;
            this.pb_.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel pb_;
        public System.Windows.Forms.Panel pb_Main;
        public System.Windows.Forms.Panel panel1;
    }
}
