namespace Veltetec.oTool
{
    partial class MarkingTools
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
            this.bt6 = new Veltetec.oComponent.TipButton();
            this.bt7 = new Veltetec.oComponent.TipButton();
            this.bt8 = new Veltetec.oComponent.TipButton();
            this.bt9 = new Veltetec.oComponent.TipButton();
            this.bt10 = new Veltetec.oComponent.TipButton();
            this.bt11 = new Veltetec.oComponent.TipButton();
            this.bt12 = new Veltetec.oComponent.TipButton();
            this.bt13 = new Veltetec.oComponent.TipButton();
            this.SuspendLayout();
            // 
            // bt0
            // 
            this.bt0.Exclusion = true;
            this.bt0.ExclusionContainer = this;
            this.bt0.ForeColor = System.Drawing.Color.White;
            this.bt0.Location = new System.Drawing.Point(4, 4);
            this.bt0.Name = "bt0";
            this.bt0.SelfLocking = true;
            this.bt0.Size = new System.Drawing.Size(30, 30);
            this.bt0.TabIndex = 0;
            this.bt0.Text = "标记1";
            // 
            // bt1
            // 
            this.bt1.Exclusion = true;
            this.bt1.ExclusionContainer = this;
            this.bt1.ForeColor = System.Drawing.Color.White;
            this.bt1.Location = new System.Drawing.Point(40, 4);
            this.bt1.Name = "bt1";
            this.bt1.SelfLocking = true;
            this.bt1.Size = new System.Drawing.Size(30, 30);
            this.bt1.TabIndex = 1;
            this.bt1.Text = "标记2";
            // 
            // bt2
            // 
            this.bt2.Exclusion = true;
            this.bt2.ExclusionContainer = this;
            this.bt2.ForeColor = System.Drawing.Color.White;
            this.bt2.Location = new System.Drawing.Point(76, 4);
            this.bt2.Name = "bt2";
            this.bt2.SelfLocking = true;
            this.bt2.Size = new System.Drawing.Size(30, 30);
            this.bt2.TabIndex = 2;
            this.bt2.Text = "标记3";
            // 
            // bt3
            // 
            this.bt3.Exclusion = true;
            this.bt3.ExclusionContainer = this;
            this.bt3.ForeColor = System.Drawing.Color.White;
            this.bt3.Location = new System.Drawing.Point(112, 4);
            this.bt3.Name = "bt3";
            this.bt3.SelfLocking = true;
            this.bt3.Size = new System.Drawing.Size(30, 30);
            this.bt3.TabIndex = 3;
            this.bt3.Text = "标记4";
            // 
            // bt4
            // 
            this.bt4.Exclusion = true;
            this.bt4.ExclusionContainer = this;
            this.bt4.ForeColor = System.Drawing.Color.White;
            this.bt4.Location = new System.Drawing.Point(148, 4);
            this.bt4.Name = "bt4";
            this.bt4.SelfLocking = true;
            this.bt4.Size = new System.Drawing.Size(30, 30);
            this.bt4.TabIndex = 4;
            this.bt4.Text = "标记5";
            // 
            // bt5
            // 
            this.bt5.Exclusion = true;
            this.bt5.ExclusionContainer = this;
            this.bt5.ForeColor = System.Drawing.Color.White;
            this.bt5.Location = new System.Drawing.Point(4, 40);
            this.bt5.Name = "bt5";
            this.bt5.SelfLocking = true;
            this.bt5.Size = new System.Drawing.Size(30, 30);
            this.bt5.TabIndex = 5;
            this.bt5.Text = "标记6";
            // 
            // bt6
            // 
            this.bt6.Exclusion = true;
            this.bt6.ExclusionContainer = this;
            this.bt6.ForeColor = System.Drawing.Color.White;
            this.bt6.Location = new System.Drawing.Point(40, 40);
            this.bt6.Name = "bt6";
            this.bt6.SelfLocking = true;
            this.bt6.Size = new System.Drawing.Size(30, 30);
            this.bt6.TabIndex = 6;
            this.bt6.Text = "标记7";
            // 
            // bt7
            // 
            this.bt7.Exclusion = true;
            this.bt7.ExclusionContainer = this;
            this.bt7.ForeColor = System.Drawing.Color.White;
            this.bt7.Location = new System.Drawing.Point(76, 40);
            this.bt7.Name = "bt7";
            this.bt7.SelfLocking = true;
            this.bt7.Size = new System.Drawing.Size(30, 30);
            this.bt7.TabIndex = 7;
            this.bt7.Text = "标记8";
            // 
            // bt8
            // 
            this.bt8.Exclusion = true;
            this.bt8.ExclusionContainer = this;
            this.bt8.ForeColor = System.Drawing.Color.White;
            this.bt8.Location = new System.Drawing.Point(112, 40);
            this.bt8.Name = "bt8";
            this.bt8.SelfLocking = true;
            this.bt8.Size = new System.Drawing.Size(30, 30);
            this.bt8.TabIndex = 8;
            this.bt8.Text = "标记9";
            // 
            // bt9
            // 
            this.bt9.Exclusion = true;
            this.bt9.ExclusionContainer = this;
            this.bt9.ForeColor = System.Drawing.Color.White;
            this.bt9.Location = new System.Drawing.Point(148, 40);
            this.bt9.Name = "bt9";
            this.bt9.SelfLocking = true;
            this.bt9.Size = new System.Drawing.Size(30, 30);
            this.bt9.TabIndex = 9;
            this.bt9.Text = "标记10";
            // 
            // bt10
            // 
            this.bt10.Exclusion = true;
            this.bt10.ExclusionContainer = this;
            this.bt10.ForeColor = System.Drawing.Color.White;
            this.bt10.Location = new System.Drawing.Point(4, 76);
            this.bt10.Name = "bt10";
            this.bt10.SelfLocking = true;
            this.bt10.Size = new System.Drawing.Size(30, 30);
            this.bt10.TabIndex = 10;
            this.bt10.Text = "标记11";
            // 
            // bt11
            // 
            this.bt11.Exclusion = true;
            this.bt11.ExclusionContainer = this;
            this.bt11.ForeColor = System.Drawing.Color.White;
            this.bt11.Location = new System.Drawing.Point(40, 76);
            this.bt11.Name = "bt11";
            this.bt11.SelfLocking = true;
            this.bt11.Size = new System.Drawing.Size(30, 30);
            this.bt11.TabIndex = 11;
            this.bt11.Text = "标记12";
            // 
            // bt12
            // 
            this.bt12.Exclusion = true;
            this.bt12.ExclusionContainer = this;
            this.bt12.ForeColor = System.Drawing.Color.White;
            this.bt12.Location = new System.Drawing.Point(76, 76);
            this.bt12.Name = "bt12";
            this.bt12.SelfLocking = true;
            this.bt12.Size = new System.Drawing.Size(30, 30);
            this.bt12.TabIndex = 12;
            this.bt12.Text = "标记13";
            // 
            // bt13
            // 
            this.bt13.Exclusion = true;
            this.bt13.ExclusionContainer = this;
            this.bt13.ForeColor = System.Drawing.Color.White;
            this.bt13.Location = new System.Drawing.Point(112, 76);
            this.bt13.Name = "bt13";
            this.bt13.SelfLocking = true;
            this.bt13.Size = new System.Drawing.Size(30, 30);
            this.bt13.TabIndex = 13;
            this.bt13.Text = "标记14";
            // 
            // MarkingTools
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.bt0);
            this.Controls.Add(this.bt1);
            this.Controls.Add(this.bt2);
            this.Controls.Add(this.bt3);
            this.Controls.Add(this.bt4);
            this.Controls.Add(this.bt5);
            this.Controls.Add(this.bt6);
            this.Controls.Add(this.bt7);
            this.Controls.Add(this.bt8);
            this.Controls.Add(this.bt9);
            this.Controls.Add(this.bt10);
            this.Controls.Add(this.bt11);
            this.Controls.Add(this.bt12);
            this.Controls.Add(this.bt13);
            this.Name = "MarkingTools";
            this.Size = new System.Drawing.Size(184, 110);
            this.ResumeLayout(false);
        }

        #endregion

        private Veltetec.oComponent.TipButton bt0;
        private Veltetec.oComponent.TipButton bt1;
        private Veltetec.oComponent.TipButton bt2;
        private Veltetec.oComponent.TipButton bt3;
        private Veltetec.oComponent.TipButton bt4;
        private Veltetec.oComponent.TipButton bt5;
        private Veltetec.oComponent.TipButton bt6;
        private Veltetec.oComponent.TipButton bt7;
        private Veltetec.oComponent.TipButton bt8;
        private Veltetec.oComponent.TipButton bt9;
        private Veltetec.oComponent.TipButton bt10;
        private Veltetec.oComponent.TipButton bt11;
        private Veltetec.oComponent.TipButton bt12;
        private Veltetec.oComponent.TipButton bt13;
    }
}
