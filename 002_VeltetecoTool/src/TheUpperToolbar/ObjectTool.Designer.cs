namespace Veltetec.oTool.TheUpperToolbar
{
    partial class ObjectTool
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
            this.bt3 = new Veltetec.oComponent.TipButton();
            this.bt4 = new Veltetec.oComponent.TipButton();
            this.bt5 = new Veltetec.oComponent.TipButton();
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
            this.bt0.Text = "对象1";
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
            this.bt1.Text = "对象2";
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
            this.bt2.Text = "对象3";
            // 
            // bt3
            // 
            this.bt3.Exclusion = true;
            this.bt3.ExclusionContainer = this;
            this.bt3.ForeColor = System.Drawing.Color.White;
            this.bt3.Location = new System.Drawing.Point(112, 2);
            this.bt3.Name = "bt3";
            this.bt3.SelfLocking = true;
            this.bt3.Size = new System.Drawing.Size(30, 30);
            this.bt3.TabIndex = 3;
            this.bt3.Text = "对象4";
            // 
            // bt4
            // 
            this.bt4.Exclusion = true;
            this.bt4.ExclusionContainer = this;
            this.bt4.ForeColor = System.Drawing.Color.White;
            this.bt4.Location = new System.Drawing.Point(148, 2);
            this.bt4.Name = "bt4";
            this.bt4.SelfLocking = true;
            this.bt4.Size = new System.Drawing.Size(30, 30);
            this.bt4.TabIndex = 4;
            this.bt4.Text = "对象5";
            // 
            // bt5
            // 
            this.bt5.Exclusion = true;
            this.bt5.ExclusionContainer = this;
            this.bt5.ForeColor = System.Drawing.Color.White;
            this.bt5.Location = new System.Drawing.Point(184, 2);
            this.bt5.Name = "bt5";
            this.bt5.SelfLocking = true;
            this.bt5.Size = new System.Drawing.Size(30, 30);
            this.bt5.TabIndex = 5;
            this.bt5.Text = "远程摄像头";
            // 
            // ObjectTool
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.bt0);
            this.Controls.Add(this.bt1);
            this.Controls.Add(this.bt2);
            this.Controls.Add(this.bt3);
            this.Controls.Add(this.bt4);
            this.Controls.Add(this.bt5);
            this.Name = "ObjectTool";
            this.Size = new System.Drawing.Size(220, 34);
            this.ResumeLayout(false);
        }

        #endregion

        private Veltetec.oComponent.TipButton bt0;
        private Veltetec.oComponent.TipButton bt1;
        private Veltetec.oComponent.TipButton bt2;
        private Veltetec.oComponent.TipButton bt3;
        private Veltetec.oComponent.TipButton bt4;
        private Veltetec.oComponent.TipButton bt5;
    }
}
