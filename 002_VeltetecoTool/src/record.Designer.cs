namespace Veltetec.oTool {
    partial class record {

        private Veltetec.oComponent.TipButton bt0;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent() {
            this.bt0 = new Veltetec.oComponent.TipButton();
            this.SuspendLayout();
            // 
            // bt0
            // 
            this.bt0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt0.ForeColor = System.Drawing.Color.White;
            this.bt0.ImageDefault = null;
            this.bt0.ImageDisable = null;
            this.bt0.ImageOver = null;
            this.bt0.ImageSelect = null;
            this.bt0.Location = new System.Drawing.Point(0, 4);
            this.bt0.Name = "bt0";
            this.bt0.SelfLocking = true;
            this.bt0.Size = new System.Drawing.Size(22, 22);
            this.bt0.TabIndex = 26;
            this.bt0.Text = "TipButton1";
            // 
            // record
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.bt0);
            this.Name = "record";
            this.Size = new System.Drawing.Size(31, 32);
            this.ResumeLayout(false);
        }
    }
}
