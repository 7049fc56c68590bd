namespace Veltetec.oTool
{
    partial class measure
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
            this.bt14 = new Veltetec.oComponent.TipButton();
            this.bt15 = new Veltetec.oComponent.TipButton();
            this.bt16 = new Veltetec.oComponent.TipButton();
            this.bt17 = new Veltetec.oComponent.TipButton();
            this.bt18 = new Veltetec.oComponent.TipButton();
            this.bt19 = new Veltetec.oComponent.TipButton();
            this.bt20 = new Veltetec.oComponent.TipButton();
            this.bt21 = new Veltetec.oComponent.TipButton();
            this.bt22 = new Veltetec.oComponent.TipButton();
            this.bt23 = new Veltetec.oComponent.TipButton();
            this.bt24 = new Veltetec.oComponent.TipButton();
            this.bt25 = new Veltetec.oComponent.TipButton();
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
            this.bt0.Text = "测量1";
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
            this.bt1.Text = "测量2";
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
            this.bt2.Text = "测量3";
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
            this.bt3.Text = "测量4";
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
            this.bt4.Text = "测量5";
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
            this.bt5.Text = "测量6";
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
            this.bt6.Text = "测量7";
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
            this.bt7.Text = "测量8";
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
            this.bt8.Text = "测量9";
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
            this.bt9.Text = "测量10";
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
            this.bt10.Text = "测量11";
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
            this.bt11.Text = "测量12";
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
            this.bt12.Text = "测量13";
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
            this.bt13.Text = "测量14";
            // 
            // bt14
            // 
            this.bt14.Exclusion = true;
            this.bt14.ExclusionContainer = this;
            this.bt14.ForeColor = System.Drawing.Color.White;
            this.bt14.Location = new System.Drawing.Point(148, 76);
            this.bt14.Name = "bt14";
            this.bt14.SelfLocking = true;
            this.bt14.Size = new System.Drawing.Size(30, 30);
            this.bt14.TabIndex = 14;
            this.bt14.Text = "测量15";
            // 
            // bt15
            // 
            this.bt15.Exclusion = true;
            this.bt15.ExclusionContainer = this;
            this.bt15.ForeColor = System.Drawing.Color.White;
            this.bt15.Location = new System.Drawing.Point(4, 112);
            this.bt15.Name = "bt15";
            this.bt15.SelfLocking = true;
            this.bt15.Size = new System.Drawing.Size(30, 30);
            this.bt15.TabIndex = 15;
            this.bt15.Text = "测量16";
            // 
            // bt16
            // 
            this.bt16.Exclusion = true;
            this.bt16.ExclusionContainer = this;
            this.bt16.ForeColor = System.Drawing.Color.White;
            this.bt16.Location = new System.Drawing.Point(40, 112);
            this.bt16.Name = "bt16";
            this.bt16.SelfLocking = true;
            this.bt16.Size = new System.Drawing.Size(30, 30);
            this.bt16.TabIndex = 16;
            this.bt16.Text = "测量17";
            // 
            // bt17
            // 
            this.bt17.Exclusion = true;
            this.bt17.ExclusionContainer = this;
            this.bt17.ForeColor = System.Drawing.Color.White;
            this.bt17.Location = new System.Drawing.Point(76, 112);
            this.bt17.Name = "bt17";
            this.bt17.SelfLocking = true;
            this.bt17.Size = new System.Drawing.Size(30, 30);
            this.bt17.TabIndex = 17;
            this.bt17.Text = "测量18";
            // 
            // bt18
            // 
            this.bt18.Exclusion = true;
            this.bt18.ExclusionContainer = this;
            this.bt18.ForeColor = System.Drawing.Color.White;
            this.bt18.Location = new System.Drawing.Point(112, 112);
            this.bt18.Name = "bt18";
            this.bt18.SelfLocking = true;
            this.bt18.Size = new System.Drawing.Size(30, 30);
            this.bt18.TabIndex = 18;
            this.bt18.Text = "测量19";
            // 
            // bt19
            // 
            this.bt19.Exclusion = true;
            this.bt19.ExclusionContainer = this;
            this.bt19.ForeColor = System.Drawing.Color.White;
            this.bt19.Location = new System.Drawing.Point(148, 112);
            this.bt19.Name = "bt19";
            this.bt19.SelfLocking = true;
            this.bt19.Size = new System.Drawing.Size(30, 30);
            this.bt19.TabIndex = 19;
            this.bt19.Text = "测量20";
            // 
            // bt20
            // 
            this.bt20.Exclusion = true;
            this.bt20.ExclusionContainer = this;
            this.bt20.ForeColor = System.Drawing.Color.White;
            this.bt20.Location = new System.Drawing.Point(4, 148);
            this.bt20.Name = "bt20";
            this.bt20.SelfLocking = true;
            this.bt20.Size = new System.Drawing.Size(30, 30);
            this.bt20.TabIndex = 20;
            this.bt20.Text = "测量21";
            // 
            // bt21
            // 
            this.bt21.Exclusion = true;
            this.bt21.ExclusionContainer = this;
            this.bt21.ForeColor = System.Drawing.Color.White;
            this.bt21.Location = new System.Drawing.Point(40, 148);
            this.bt21.Name = "bt21";
            this.bt21.SelfLocking = true;
            this.bt21.Size = new System.Drawing.Size(30, 30);
            this.bt21.TabIndex = 21;
            this.bt21.Text = "测量22";
            // 
            // bt22
            // 
            this.bt22.Exclusion = true;
            this.bt22.ExclusionContainer = this;
            this.bt22.ForeColor = System.Drawing.Color.White;
            this.bt22.Location = new System.Drawing.Point(76, 148);
            this.bt22.Name = "bt22";
            this.bt22.SelfLocking = true;
            this.bt22.Size = new System.Drawing.Size(30, 30);
            this.bt22.TabIndex = 22;
            this.bt22.Text = "测量23";
            // 
            // bt23
            // 
            this.bt23.Exclusion = true;
            this.bt23.ExclusionContainer = this;
            this.bt23.ForeColor = System.Drawing.Color.White;
            this.bt23.Location = new System.Drawing.Point(112, 148);
            this.bt23.Name = "bt23";
            this.bt23.SelfLocking = true;
            this.bt23.Size = new System.Drawing.Size(30, 30);
            this.bt23.TabIndex = 23;
            this.bt23.Text = "测量24";
            // 
            // bt24
            // 
            this.bt24.Exclusion = true;
            this.bt24.ExclusionContainer = this;
            this.bt24.ForeColor = System.Drawing.Color.White;
            this.bt24.Location = new System.Drawing.Point(148, 148);
            this.bt24.Name = "bt24";
            this.bt24.SelfLocking = true;
            this.bt24.Size = new System.Drawing.Size(30, 30);
            this.bt24.TabIndex = 24;
            this.bt24.Text = "测量25";
            // 
            // bt25
            // 
            this.bt25.Exclusion = true;
            this.bt25.ExclusionContainer = this;
            this.bt25.ForeColor = System.Drawing.Color.White;
            this.bt25.Location = new System.Drawing.Point(4, 184);
            this.bt25.Name = "bt25";
            this.bt25.SelfLocking = true;
            this.bt25.Size = new System.Drawing.Size(30, 30);
            this.bt25.TabIndex = 25;
            this.bt25.Text = "测量26";
            // 
            // measure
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
            this.Controls.Add(this.bt14);
            this.Controls.Add(this.bt15);
            this.Controls.Add(this.bt16);
            this.Controls.Add(this.bt17);
            this.Controls.Add(this.bt18);
            this.Controls.Add(this.bt19);
            this.Controls.Add(this.bt20);
            this.Controls.Add(this.bt21);
            this.Controls.Add(this.bt22);
            this.Controls.Add(this.bt23);
            this.Controls.Add(this.bt24);
            this.Controls.Add(this.bt25);
            this.Name = "measure";
            this.Size = new System.Drawing.Size(184, 218);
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
        private Veltetec.oComponent.TipButton bt14;
        private Veltetec.oComponent.TipButton bt15;
        private Veltetec.oComponent.TipButton bt16;
        private Veltetec.oComponent.TipButton bt17;
        private Veltetec.oComponent.TipButton bt18;
        private Veltetec.oComponent.TipButton bt19;
        private Veltetec.oComponent.TipButton bt20;
        private Veltetec.oComponent.TipButton bt21;
        private Veltetec.oComponent.TipButton bt22;
        private Veltetec.oComponent.TipButton bt23;
        private Veltetec.oComponent.TipButton bt24;
        private Veltetec.oComponent.TipButton bt25;
    }
}
