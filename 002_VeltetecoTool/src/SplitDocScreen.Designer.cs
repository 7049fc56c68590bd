namespace Veltetec.oTool
{
    partial class SplitDocScreen
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.bt0 = new Veltetec.oComponent.TipButton();
            this.bt1 = new Veltetec.oComponent.TipButton();
            this.bt2 = new Veltetec.oComponent.TipButton();
            this.SuspendLayout();
            // 
            // bt0
            // 
            this.bt0.Exclusion = true;
            this.bt0.ExclusionContainer = this;
            this.bt0.ForeColor = System.Drawing.Color.White;
            this.bt0.Location = new System.Drawing.Point(4, 2);
            this.bt0.Name = "bt0";
            this.bt0.SelfLocking = true;
            this.bt0.Size = new System.Drawing.Size(30, 30);
            this.bt0.TabIndex = 0;
            this.bt0.Text = "单屏";
            // 
            // bt1
            // 
            this.bt1.Exclusion = true;
            this.bt1.ExclusionContainer = this;
            this.bt1.ForeColor = System.Drawing.Color.White;
            this.bt1.Location = new System.Drawing.Point(40, 2);
            this.bt1.Name = "bt1";
            this.bt1.SelfLocking = true;
            this.bt1.Size = new System.Drawing.Size(30, 30);
            this.bt1.TabIndex = 1;
            this.bt1.Text = "双屏";
            // 
            // bt2
            // 
            this.bt2.Exclusion = true;
            this.bt2.ExclusionContainer = this;
            this.bt2.ForeColor = System.Drawing.Color.White;
            this.bt2.Location = new System.Drawing.Point(76, 2);
            this.bt2.Name = "bt2";
            this.bt2.SelfLocking = true;
            this.bt2.Size = new System.Drawing.Size(30, 30);
            this.bt2.TabIndex = 2;
            this.bt2.Text = "四屏";
            // 
            // SplitDocScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.bt0);
            this.Controls.Add(this.bt1);
            this.Controls.Add(this.bt2);
            this.Name = "SplitDocScreen";
            this.Size = new System.Drawing.Size(112, 34);
            this.ResumeLayout(false);
        }

        #endregion

        private Veltetec.oComponent.TipButton bt0;
        private Veltetec.oComponent.TipButton bt1;
        private Veltetec.oComponent.TipButton bt2;
    }
}
