namespace Veltetec.oTool
{
    partial class SpecialEffects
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
            this.lb0 = new System.Windows.Forms.Label();
            this.lb1 = new System.Windows.Forms.Label();
            this.lb2 = new System.Windows.Forms.Label();
            this.lb3 = new System.Windows.Forms.Label();
            this.lb4 = new System.Windows.Forms.Label();
            this.lb5 = new System.Windows.Forms.Label();
            this.lb6 = new System.Windows.Forms.Label();
            this.lb7 = new System.Windows.Forms.Label();
            this.lb8 = new System.Windows.Forms.Label();
            this.lb9 = new System.Windows.Forms.Label();
            this.lb10 = new System.Windows.Forms.Label();
            this.lb11 = new System.Windows.Forms.Label();
            this.lb12 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bt0
            // 
            this.bt0.Exclusion = true;
            this.bt0.ExclusionContainer = this;
            this.bt0.ForeColor = System.Drawing.Color.White;
            this.bt0.Location = new System.Drawing.Point(19, 4);
            this.bt0.Name = "bt0";
            this.bt0.SelfLocking = true;
            this.bt0.Size = new System.Drawing.Size(30, 30);
            this.bt0.TabIndex = 0;
            this.bt0.Text = "特效1";
            // 
            // bt1
            // 
            this.bt1.Exclusion = true;
            this.bt1.ExclusionContainer = this;
            this.bt1.ForeColor = System.Drawing.Color.White;
            this.bt1.Location = new System.Drawing.Point(83, 4);
            this.bt1.Name = "bt1";
            this.bt1.SelfLocking = true;
            this.bt1.Size = new System.Drawing.Size(30, 30);
            this.bt1.TabIndex = 1;
            this.bt1.Text = "特效2";
            // 
            // bt2
            // 
            this.bt2.Exclusion = true;
            this.bt2.ExclusionContainer = this;
            this.bt2.ForeColor = System.Drawing.Color.White;
            this.bt2.Location = new System.Drawing.Point(147, 4);
            this.bt2.Name = "bt2";
            this.bt2.SelfLocking = true;
            this.bt2.Size = new System.Drawing.Size(30, 30);
            this.bt2.TabIndex = 2;
            this.bt2.Text = "特效3";
            // 
            // bt3
            // 
            this.bt3.Exclusion = true;
            this.bt3.ExclusionContainer = this;
            this.bt3.ForeColor = System.Drawing.Color.White;
            this.bt3.Location = new System.Drawing.Point(19, 56);
            this.bt3.Name = "bt3";
            this.bt3.SelfLocking = true;
            this.bt3.Size = new System.Drawing.Size(30, 30);
            this.bt3.TabIndex = 3;
            this.bt3.Text = "特效4";
            // 
            // bt4
            // 
            this.bt4.Exclusion = true;
            this.bt4.ExclusionContainer = this;
            this.bt4.ForeColor = System.Drawing.Color.White;
            this.bt4.Location = new System.Drawing.Point(83, 56);
            this.bt4.Name = "bt4";
            this.bt4.SelfLocking = true;
            this.bt4.Size = new System.Drawing.Size(30, 30);
            this.bt4.TabIndex = 4;
            this.bt4.Text = "特效5";
            // 
            // bt5
            // 
            this.bt5.Exclusion = true;
            this.bt5.ExclusionContainer = this;
            this.bt5.ForeColor = System.Drawing.Color.White;
            this.bt5.Location = new System.Drawing.Point(147, 56);
            this.bt5.Name = "bt5";
            this.bt5.SelfLocking = true;
            this.bt5.Size = new System.Drawing.Size(30, 30);
            this.bt5.TabIndex = 5;
            this.bt5.Text = "特效6";
            // 
            // bt6
            // 
            this.bt6.Exclusion = true;
            this.bt6.ExclusionContainer = this;
            this.bt6.ForeColor = System.Drawing.Color.White;
            this.bt6.Location = new System.Drawing.Point(19, 108);
            this.bt6.Name = "bt6";
            this.bt6.SelfLocking = true;
            this.bt6.Size = new System.Drawing.Size(30, 30);
            this.bt6.TabIndex = 6;
            this.bt6.Text = "特效7";
            // 
            // bt7
            // 
            this.bt7.Exclusion = true;
            this.bt7.ExclusionContainer = this;
            this.bt7.ForeColor = System.Drawing.Color.White;
            this.bt7.Location = new System.Drawing.Point(83, 108);
            this.bt7.Name = "bt7";
            this.bt7.SelfLocking = true;
            this.bt7.Size = new System.Drawing.Size(30, 30);
            this.bt7.TabIndex = 7;
            this.bt7.Text = "特效8";
            // 
            // bt8
            // 
            this.bt8.Exclusion = true;
            this.bt8.ExclusionContainer = this;
            this.bt8.ForeColor = System.Drawing.Color.White;
            this.bt8.Location = new System.Drawing.Point(147, 108);
            this.bt8.Name = "bt8";
            this.bt8.SelfLocking = true;
            this.bt8.Size = new System.Drawing.Size(30, 30);
            this.bt8.TabIndex = 8;
            this.bt8.Text = "特效9";
            // 
            // bt9
            // 
            this.bt9.Exclusion = true;
            this.bt9.ExclusionContainer = this;
            this.bt9.ForeColor = System.Drawing.Color.White;
            this.bt9.Location = new System.Drawing.Point(19, 160);
            this.bt9.Name = "bt9";
            this.bt9.SelfLocking = true;
            this.bt9.Size = new System.Drawing.Size(30, 30);
            this.bt9.TabIndex = 9;
            this.bt9.Text = "特效10";
            // 
            // bt10
            // 
            this.bt10.Exclusion = true;
            this.bt10.ExclusionContainer = this;
            this.bt10.ForeColor = System.Drawing.Color.White;
            this.bt10.Location = new System.Drawing.Point(83, 160);
            this.bt10.Name = "bt10";
            this.bt10.SelfLocking = true;
            this.bt10.Size = new System.Drawing.Size(30, 30);
            this.bt10.TabIndex = 10;
            this.bt10.Text = "特效11";
            // 
            // bt11
            // 
            this.bt11.Exclusion = true;
            this.bt11.ExclusionContainer = this;
            this.bt11.ForeColor = System.Drawing.Color.White;
            this.bt11.Location = new System.Drawing.Point(147, 160);
            this.bt11.Name = "bt11";
            this.bt11.SelfLocking = true;
            this.bt11.Size = new System.Drawing.Size(30, 30);
            this.bt11.TabIndex = 11;
            this.bt11.Text = "特效12";
            // 
            // bt12
            // 
            this.bt12.Exclusion = true;
            this.bt12.ExclusionContainer = this;
            this.bt12.ForeColor = System.Drawing.Color.White;
            this.bt12.Location = new System.Drawing.Point(19, 212);
            this.bt12.Name = "bt12";
            this.bt12.SelfLocking = true;
            this.bt12.Size = new System.Drawing.Size(30, 30);
            this.bt12.TabIndex = 12;
            this.bt12.Text = "特效13";
            // 
            // lb0
            // 
            this.lb0.AutoEllipsis = true;
            this.lb0.Location = new System.Drawing.Point(4, 36);
            this.lb0.Name = "lb0";
            this.lb0.Size = new System.Drawing.Size(60, 16);
            this.lb0.TabIndex = 13;
            this.lb0.Text = "特效1";
            this.lb0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb1
            // 
            this.lb1.AutoEllipsis = true;
            this.lb1.Location = new System.Drawing.Point(68, 36);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(60, 16);
            this.lb1.TabIndex = 14;
            this.lb1.Text = "特效2";
            this.lb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb2
            // 
            this.lb2.AutoEllipsis = true;
            this.lb2.Location = new System.Drawing.Point(132, 36);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(60, 16);
            this.lb2.TabIndex = 15;
            this.lb2.Text = "特效3";
            this.lb2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb3
            // 
            this.lb3.AutoEllipsis = true;
            this.lb3.Location = new System.Drawing.Point(4, 88);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(60, 16);
            this.lb3.TabIndex = 16;
            this.lb3.Text = "特效4";
            this.lb3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb4
            // 
            this.lb4.AutoEllipsis = true;
            this.lb4.Location = new System.Drawing.Point(68, 88);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(60, 16);
            this.lb4.TabIndex = 17;
            this.lb4.Text = "特效5";
            this.lb4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb5
            // 
            this.lb5.AutoEllipsis = true;
            this.lb5.Location = new System.Drawing.Point(132, 88);
            this.lb5.Name = "lb5";
            this.lb5.Size = new System.Drawing.Size(60, 16);
            this.lb5.TabIndex = 18;
            this.lb5.Text = "特效6";
            this.lb5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb6
            // 
            this.lb6.AutoEllipsis = true;
            this.lb6.Location = new System.Drawing.Point(4, 140);
            this.lb6.Name = "lb6";
            this.lb6.Size = new System.Drawing.Size(60, 16);
            this.lb6.TabIndex = 19;
            this.lb6.Text = "特效7";
            this.lb6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb7
            // 
            this.lb7.AutoEllipsis = true;
            this.lb7.Location = new System.Drawing.Point(68, 140);
            this.lb7.Name = "lb7";
            this.lb7.Size = new System.Drawing.Size(60, 16);
            this.lb7.TabIndex = 20;
            this.lb7.Text = "特效8";
            this.lb7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb8
            // 
            this.lb8.AutoEllipsis = true;
            this.lb8.Location = new System.Drawing.Point(132, 140);
            this.lb8.Name = "lb8";
            this.lb8.Size = new System.Drawing.Size(60, 16);
            this.lb8.TabIndex = 21;
            this.lb8.Text = "特效9";
            this.lb8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb9
            // 
            this.lb9.AutoEllipsis = true;
            this.lb9.Location = new System.Drawing.Point(4, 192);
            this.lb9.Name = "lb9";
            this.lb9.Size = new System.Drawing.Size(60, 16);
            this.lb9.TabIndex = 22;
            this.lb9.Text = "特效10";
            this.lb9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb10
            // 
            this.lb10.AutoEllipsis = true;
            this.lb10.Location = new System.Drawing.Point(68, 192);
            this.lb10.Name = "lb10";
            this.lb10.Size = new System.Drawing.Size(60, 16);
            this.lb10.TabIndex = 23;
            this.lb10.Text = "特效11";
            this.lb10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb11
            // 
            this.lb11.AutoEllipsis = true;
            this.lb11.Location = new System.Drawing.Point(132, 192);
            this.lb11.Name = "lb11";
            this.lb11.Size = new System.Drawing.Size(60, 16);
            this.lb11.TabIndex = 24;
            this.lb11.Text = "特效12";
            this.lb11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb12
            // 
            this.lb12.AutoEllipsis = true;
            this.lb12.Location = new System.Drawing.Point(4, 244);
            this.lb12.Name = "lb12";
            this.lb12.Size = new System.Drawing.Size(60, 16);
            this.lb12.TabIndex = 25;
            this.lb12.Text = "特效13";
            this.lb12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SpecialEffects
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lb0);
            this.Controls.Add(this.lb1);
            this.Controls.Add(this.lb2);
            this.Controls.Add(this.lb3);
            this.Controls.Add(this.lb4);
            this.Controls.Add(this.lb5);
            this.Controls.Add(this.lb6);
            this.Controls.Add(this.lb7);
            this.Controls.Add(this.lb8);
            this.Controls.Add(this.lb9);
            this.Controls.Add(this.lb10);
            this.Controls.Add(this.lb11);
            this.Controls.Add(this.lb12);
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
            this.Name = "SpecialEffects";
            this.Size = new System.Drawing.Size(196, 268);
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
        public System.Windows.Forms.Label lb0;
        public System.Windows.Forms.Label lb1;
        public System.Windows.Forms.Label lb2;
        public System.Windows.Forms.Label lb3;
        public System.Windows.Forms.Label lb4;
        public System.Windows.Forms.Label lb5;
        public System.Windows.Forms.Label lb6;
        public System.Windows.Forms.Label lb7;
        public System.Windows.Forms.Label lb8;
        public System.Windows.Forms.Label lb9;
        public System.Windows.Forms.Label lb10;
        public System.Windows.Forms.Label lb11;
        public System.Windows.Forms.Label lb12;
    }
}
