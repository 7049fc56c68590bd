namespace Veltetec.oTool
{
    partial class drawTool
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
            this.bt26 = new Veltetec.oComponent.TipButton();
            this.bt27 = new Veltetec.oComponent.TipButton();
            this.bt28 = new Veltetec.oComponent.TipButton();
            this.bt29 = new Veltetec.oComponent.TipButton();
            this.bt30 = new Veltetec.oComponent.TipButton();
            this.bt31 = new Veltetec.oComponent.TipButton();
            this.bt32 = new Veltetec.oComponent.TipButton();
            this.bt33 = new Veltetec.oComponent.TipButton();
            this.bt34 = new Veltetec.oComponent.TipButton();
            this.bt35 = new Veltetec.oComponent.TipButton();
            this.bt36 = new Veltetec.oComponent.TipButton();
            this.bt37 = new Veltetec.oComponent.TipButton();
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
            this.bt0.Text = "绘图1";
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
            this.bt1.Text = "椭圆";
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
            this.bt2.Text = "圆形";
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
            this.bt3.Text = "椭圆";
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
            this.bt4.Text = "矩形";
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
            this.bt5.Text = "文本";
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
            this.bt6.Text = "文本";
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
            this.bt7.Text = "直线";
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
            this.bt8.Text = "直线";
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
            this.bt9.Text = "直线";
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
            this.bt10.Text = "多边形";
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
            this.bt11.Text = "多边形";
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
            this.bt12.Text = "多边形";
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
            this.bt13.Text = "曲线";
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
            this.bt14.Text = "曲线";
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
            this.bt15.Text = "任意四点圆";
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
            this.bt16.Text = "画笔";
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
            this.bt17.Text = "毛笔";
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
            this.bt18.Text = "云镜";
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
            this.bt19.Text = "橡皮";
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
            this.bt20.Text = "单线提示";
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
            this.bt21.Text = "锚点";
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
            this.bt22.Text = "标签面板";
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
            this.bt23.Text = "风格化毛笔";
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
            this.bt24.Text = "图案面板";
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
            this.bt25.Text = "绘图26";
            // 
            // bt26
            // 
            this.bt26.Exclusion = true;
            this.bt26.ExclusionContainer = this;
            this.bt26.ForeColor = System.Drawing.Color.White;
            this.bt26.Location = new System.Drawing.Point(40, 184);
            this.bt26.Name = "bt26";
            this.bt26.SelfLocking = true;
            this.bt26.Size = new System.Drawing.Size(30, 30);
            this.bt26.TabIndex = 26;
            this.bt26.Text = "实体管理";
            // 
            // bt27
            // 
            this.bt27.Exclusion = true;
            this.bt27.ExclusionContainer = this;
            this.bt27.ForeColor = System.Drawing.Color.White;
            this.bt27.Location = new System.Drawing.Point(76, 184);
            this.bt27.Name = "bt27";
            this.bt27.SelfLocking = true;
            this.bt27.Size = new System.Drawing.Size(30, 30);
            this.bt27.TabIndex = 27;
            this.bt27.Text = "裁剪";
            // 
            // bt28
            // 
            this.bt28.Exclusion = true;
            this.bt28.ExclusionContainer = this;
            this.bt28.ForeColor = System.Drawing.Color.White;
            this.bt28.Location = new System.Drawing.Point(112, 184);
            this.bt28.Name = "bt28";
            this.bt28.SelfLocking = true;
            this.bt28.Size = new System.Drawing.Size(30, 30);
            this.bt28.TabIndex = 28;
            this.bt28.Text = "马赛克";
            // 
            // bt29
            // 
            this.bt29.Exclusion = true;
            this.bt29.ExclusionContainer = this;
            this.bt29.ForeColor = System.Drawing.Color.White;
            this.bt29.Location = new System.Drawing.Point(148, 184);
            this.bt29.Name = "bt29";
            this.bt29.SelfLocking = true;
            this.bt29.Size = new System.Drawing.Size(30, 30);
            this.bt29.TabIndex = 29;
            this.bt29.Text = "贴图";
            // 
            // bt30
            // 
            this.bt30.Exclusion = true;
            this.bt30.ExclusionContainer = this;
            this.bt30.ForeColor = System.Drawing.Color.White;
            this.bt30.Location = new System.Drawing.Point(4, 220);
            this.bt30.Name = "bt30";
            this.bt30.SelfLocking = true;
            this.bt30.Size = new System.Drawing.Size(30, 30);
            this.bt30.TabIndex = 30;
            this.bt30.Text = "化学结构式";
            // 
            // bt31
            // 
            this.bt31.Exclusion = true;
            this.bt31.ExclusionContainer = this;
            this.bt31.ForeColor = System.Drawing.Color.White;
            this.bt31.Location = new System.Drawing.Point(40, 220);
            this.bt31.Name = "bt31";
            this.bt31.SelfLocking = true;
            this.bt31.Size = new System.Drawing.Size(30, 30);
            this.bt31.TabIndex = 31;
            this.bt31.Text = "连续编号";
            // 
            // bt32
            // 
            this.bt32.Exclusion = true;
            this.bt32.ExclusionContainer = this;
            this.bt32.ForeColor = System.Drawing.Color.White;
            this.bt32.Location = new System.Drawing.Point(76, 220);
            this.bt32.Name = "bt32";
            this.bt32.SelfLocking = true;
            this.bt32.Size = new System.Drawing.Size(30, 30);
            this.bt32.TabIndex = 32;
            this.bt32.Text = "变形";
            // 
            // bt33
            // 
            this.bt33.Exclusion = true;
            this.bt33.ExclusionContainer = this;
            this.bt33.ForeColor = System.Drawing.Color.White;
            this.bt33.Location = new System.Drawing.Point(112, 220);
            this.bt33.Name = "bt33";
            this.bt33.SelfLocking = true;
            this.bt33.Size = new System.Drawing.Size(30, 30);
            this.bt33.TabIndex = 33;
            this.bt33.Text = "同步指引线";
            // 
            // bt34
            // 
            this.bt34.Exclusion = true;
            this.bt34.ExclusionContainer = this;
            this.bt34.ForeColor = System.Drawing.Color.White;
            this.bt34.Location = new System.Drawing.Point(148, 220);
            this.bt34.Name = "bt34";
            this.bt34.SelfLocking = true;
            this.bt34.Size = new System.Drawing.Size(30, 30);
            this.bt34.TabIndex = 34;
            this.bt34.Text = "虚线边后组合";
            // 
            // bt35
            // 
            this.bt35.Exclusion = true;
            this.bt35.ExclusionContainer = this;
            this.bt35.ForeColor = System.Drawing.Color.White;
            this.bt35.Location = new System.Drawing.Point(4, 256);
            this.bt35.Name = "bt35";
            this.bt35.SelfLocking = true;
            this.bt35.Size = new System.Drawing.Size(30, 30);
            this.bt35.TabIndex = 35;
            this.bt35.Text = "绘图36";
            // 
            // bt36
            // 
            this.bt36.Exclusion = true;
            this.bt36.ExclusionContainer = this;
            this.bt36.ForeColor = System.Drawing.Color.White;
            this.bt36.Location = new System.Drawing.Point(40, 256);
            this.bt36.Name = "bt36";
            this.bt36.SelfLocking = true;
            this.bt36.Size = new System.Drawing.Size(30, 30);
            this.bt36.TabIndex = 36;
            this.bt36.Text = "绘图37";
            // 
            // bt37
            // 
            this.bt37.Exclusion = true;
            this.bt37.ExclusionContainer = this;
            this.bt37.ForeColor = System.Drawing.Color.White;
            this.bt37.Location = new System.Drawing.Point(76, 256);
            this.bt37.Name = "bt37";
            this.bt37.SelfLocking = true;
            this.bt37.Size = new System.Drawing.Size(30, 30);
            this.bt37.TabIndex = 37;
            this.bt37.Text = "绘图38";
            // 
            // drawTool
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
            this.Controls.Add(this.bt26);
            this.Controls.Add(this.bt27);
            this.Controls.Add(this.bt28);
            this.Controls.Add(this.bt29);
            this.Controls.Add(this.bt30);
            this.Controls.Add(this.bt31);
            this.Controls.Add(this.bt32);
            this.Controls.Add(this.bt33);
            this.Controls.Add(this.bt34);
            this.Controls.Add(this.bt35);
            this.Controls.Add(this.bt36);
            this.Controls.Add(this.bt37);
            this.Name = "drawTool";
            this.Size = new System.Drawing.Size(184, 290);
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
        private Veltetec.oComponent.TipButton bt26;
        private Veltetec.oComponent.TipButton bt27;
        private Veltetec.oComponent.TipButton bt28;
        private Veltetec.oComponent.TipButton bt29;
        private Veltetec.oComponent.TipButton bt30;
        private Veltetec.oComponent.TipButton bt31;
        private Veltetec.oComponent.TipButton bt32;
        private Veltetec.oComponent.TipButton bt33;
        private Veltetec.oComponent.TipButton bt34;
        private Veltetec.oComponent.TipButton bt35;
        private Veltetec.oComponent.TipButton bt36;
        private Veltetec.oComponent.TipButton bt37;
    }
}
