namespace Veltetec.oTool {
    partial class fmSnapShot {

        private Veltetec.oComponent.TipButton bt0;
        private Veltetec.oComponent.TipButton bt1;
        private Veltetec.oComponent.TipButton bt2;
        private Veltetec.oComponent.TipButton bt3;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmSnapShot));
            this.bt0 = new Veltetec.oComponent.TipButton();
            this.bt1 = new Veltetec.oComponent.TipButton();
            this.bt2 = new Veltetec.oComponent.TipButton();
            this.bt3 = new Veltetec.oComponent.TipButton();
            this.SuspendLayout();
            // 
            // bt0
            // 
            this.bt0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt0.BackgroundImage")));
            this.bt0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt0.Exclusion = true;
            this.bt0.ExclusionContainer = this;
            this.bt0.ForeColor = System.Drawing.Color.White;
            this.bt0.ImageDefault = ((System.Drawing.Image)(resources.GetObject("bt0.ImageDefault")));
            this.bt0.ImageDisable = ((System.Drawing.Image)(resources.GetObject("bt0.ImageDisable")));
            this.bt0.ImageOver = ((System.Drawing.Image)(resources.GetObject("bt0.ImageOver")));
            this.bt0.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.bt0.ImageSelect = ((System.Drawing.Image)(resources.GetObject("bt0.ImageSelect")));
            this.bt0.Location = new System.Drawing.Point(4, 4);
            this.bt0.Name = "bt0";
            this.bt0.SelfLocking = true;
            this.bt0.Size = new System.Drawing.Size(30, 30);
            this.bt0.TabIndex = 0;
            this.bt0.Text = "tipButton1";
            // 
            // bt1
            // 
            this.bt1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt1.BackgroundImage")));
            this.bt1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt1.Exclusion = true;
            this.bt1.ExclusionContainer = this;
            this.bt1.ForeColor = System.Drawing.Color.White;
            this.bt1.ImageDefault = ((System.Drawing.Image)(resources.GetObject("bt1.ImageDefault")));
            this.bt1.ImageDisable = ((System.Drawing.Image)(resources.GetObject("bt1.ImageDisable")));
            this.bt1.ImageOver = ((System.Drawing.Image)(resources.GetObject("bt1.ImageOver")));
            this.bt1.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.bt1.ImageSelect = ((System.Drawing.Image)(resources.GetObject("bt1.ImageSelect")));
            this.bt1.Location = new System.Drawing.Point(56, 4);
            this.bt1.Name = "bt1";
            this.bt1.SelfLocking = true;
            this.bt1.Size = new System.Drawing.Size(30, 30);
            this.bt1.TabIndex = 0;
            this.bt1.Text = "tipButton1";
            // 
            // bt2
            // 
            this.bt2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt2.BackgroundImage")));
            this.bt2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt2.Exclusion = true;
            this.bt2.ExclusionContainer = this;
            this.bt2.ForeColor = System.Drawing.Color.White;
            this.bt2.ImageDefault = ((System.Drawing.Image)(resources.GetObject("bt2.ImageDefault")));
            this.bt2.ImageDisable = ((System.Drawing.Image)(resources.GetObject("bt2.ImageDisable")));
            this.bt2.ImageOver = ((System.Drawing.Image)(resources.GetObject("bt2.ImageOver")));
            this.bt2.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.bt2.ImageSelect = ((System.Drawing.Image)(resources.GetObject("bt2.ImageSelect")));
            this.bt2.Location = new System.Drawing.Point(108, 4);
            this.bt2.Name = "bt2";
            this.bt2.SelfLocking = true;
            this.bt2.Size = new System.Drawing.Size(30, 30);
            this.bt2.TabIndex = 0;
            this.bt2.Text = "tipButton1";
            // 
            // bt3
            // 
            this.bt3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt3.BackgroundImage")));
            this.bt3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt3.Exclusion = true;
            this.bt3.ExclusionContainer = this;
            this.bt3.ForeColor = System.Drawing.Color.White;
            this.bt3.ImageDefault = ((System.Drawing.Image)(resources.GetObject("bt3.ImageDefault")));
            this.bt3.ImageDisable = ((System.Drawing.Image)(resources.GetObject("bt3.ImageDisable")));
            this.bt3.ImageOver = ((System.Drawing.Image)(resources.GetObject("bt3.ImageOver")));
            this.bt3.ImageRect = new System.Drawing.Rectangle(0, 0, 46, 22);
            this.bt3.ImageSelect = ((System.Drawing.Image)(resources.GetObject("bt3.ImageSelect")));
            this.bt3.Location = new System.Drawing.Point(160, 4);
            this.bt3.Name = "bt3";
            this.bt3.SelfLocking = true;
            this.bt3.Size = new System.Drawing.Size(46, 22);
            this.bt3.TabIndex = 0;
            this.bt3.Text = "tipButton1";
            // 
            // fmSnapShot
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.bt3);
            this.Controls.Add(this.bt2);
            this.Controls.Add(this.bt1);
            this.Controls.Add(this.bt0);
            this.Name = "fmSnapShot";
            this.Size = new System.Drawing.Size(213, 49);
            this.ResumeLayout(false);
        }
    }
}
