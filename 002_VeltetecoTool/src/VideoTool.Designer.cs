namespace Veltetec.oTool
{
    partial class VideoTool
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
            this.bt0.Text = "影像调整";
            // 
            // bt1
            // 
            this.bt1.Exclusion = true;
            this.bt1.ExclusionContainer = this;
            this.bt1.ForeColor = System.Drawing.Color.White;
            this.bt1.Location = new System.Drawing.Point(4, 60);
            this.bt1.Name = "bt1";
            this.bt1.SelfLocking = true;
            this.bt1.Size = new System.Drawing.Size(30, 30);
            this.bt1.TabIndex = 1;
            this.bt1.Text = "影像参数";
            // 
            // bt2
            // 
            this.bt2.Exclusion = true;
            this.bt2.ExclusionContainer = this;
            this.bt2.ForeColor = System.Drawing.Color.White;
            this.bt2.Location = new System.Drawing.Point(4, 116);
            this.bt2.Name = "bt2";
            this.bt2.SelfLocking = true;
            this.bt2.Size = new System.Drawing.Size(30, 30);
            this.bt2.TabIndex = 2;
            this.bt2.Text = "绘图";
            // 
            // bt3
            // 
            this.bt3.Exclusion = true;
            this.bt3.ExclusionContainer = this;
            this.bt3.ForeColor = System.Drawing.Color.White;
            this.bt3.Location = new System.Drawing.Point(4, 172);
            this.bt3.Name = "bt3";
            this.bt3.SelfLocking = true;
            this.bt3.Size = new System.Drawing.Size(30, 30);
            this.bt3.TabIndex = 3;
            this.bt3.Text = "测量";
            // 
            // bt4
            // 
            this.bt4.Exclusion = true;
            this.bt4.ExclusionContainer = this;
            this.bt4.ForeColor = System.Drawing.Color.White;
            this.bt4.Location = new System.Drawing.Point(4, 228);
            this.bt4.Name = "bt4";
            this.bt4.SelfLocking = true;
            this.bt4.Size = new System.Drawing.Size(30, 30);
            this.bt4.TabIndex = 4;
            this.bt4.Text = "功能";
            // 
            // bt5
            // 
            this.bt5.Exclusion = true;
            this.bt5.ExclusionContainer = this;
            this.bt5.ForeColor = System.Drawing.Color.White;
            this.bt5.Location = new System.Drawing.Point(4, 284);
            this.bt5.Name = "bt5";
            this.bt5.SelfLocking = true;
            this.bt5.Size = new System.Drawing.Size(30, 30);
            this.bt5.TabIndex = 5;
            this.bt5.Text = "特效";
            // 
            // bt6
            // 
            this.bt6.Exclusion = true;
            this.bt6.ExclusionContainer = this;
            this.bt6.ForeColor = System.Drawing.Color.White;
            this.bt6.Location = new System.Drawing.Point(4, 340);
            this.bt6.Name = "bt6";
            this.bt6.SelfLocking = true;
            this.bt6.Size = new System.Drawing.Size(30, 30);
            this.bt6.TabIndex = 6;
            this.bt6.Text = "工具栏";
            // 
            // bt7
            // 
            this.bt7.Exclusion = true;
            this.bt7.ExclusionContainer = this;
            this.bt7.ForeColor = System.Drawing.Color.White;
            this.bt7.Location = new System.Drawing.Point(4, 396);
            this.bt7.Name = "bt7";
            this.bt7.SelfLocking = true;
            this.bt7.Size = new System.Drawing.Size(30, 30);
            this.bt7.TabIndex = 7;
            this.bt7.Text = "橡皮擦";
            // 
            // bt8
            // 
            this.bt8.Exclusion = true;
            this.bt8.ExclusionContainer = this;
            this.bt8.ForeColor = System.Drawing.Color.White;
            this.bt8.Location = new System.Drawing.Point(4, 452);
            this.bt8.Name = "bt8";
            this.bt8.SelfLocking = true;
            this.bt8.Size = new System.Drawing.Size(30, 30);
            this.bt8.TabIndex = 8;
            this.bt8.Text = "插入";
            // 
            // bt9
            // 
            this.bt9.Exclusion = true;
            this.bt9.ExclusionContainer = this;
            this.bt9.ForeColor = System.Drawing.Color.White;
            this.bt9.Location = new System.Drawing.Point(4, 508);
            this.bt9.Name = "bt9";
            this.bt9.SelfLocking = true;
            this.bt9.Size = new System.Drawing.Size(30, 30);
            this.bt9.TabIndex = 9;
            this.bt9.Text = "十字线";
            // 
            // bt10
            // 
            this.bt10.Exclusion = true;
            this.bt10.ExclusionContainer = this;
            this.bt10.ForeColor = System.Drawing.Color.White;
            this.bt10.Location = new System.Drawing.Point(4, 564);
            this.bt10.Name = "bt10";
            this.bt10.SelfLocking = true;
            this.bt10.Size = new System.Drawing.Size(30, 30);
            this.bt10.TabIndex = 10;
            this.bt10.Text = "标记";
            // 
            // lb0
            // 
            this.lb0.AutoEllipsis = true;
            this.lb0.Location = new System.Drawing.Point(42, 4);
            this.lb0.Name = "lb0";
            this.lb0.Size = new System.Drawing.Size(114, 30);
            this.lb0.TabIndex = 11;
            this.lb0.Text = "影像调整";
            this.lb0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb1
            // 
            this.lb1.AutoEllipsis = true;
            this.lb1.Location = new System.Drawing.Point(42, 60);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(114, 30);
            this.lb1.TabIndex = 12;
            this.lb1.Text = "影像参数";
            this.lb1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb2
            // 
            this.lb2.AutoEllipsis = true;
            this.lb2.Location = new System.Drawing.Point(42, 116);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(114, 30);
            this.lb2.TabIndex = 13;
            this.lb2.Text = "绘图";
            this.lb2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb3
            // 
            this.lb3.AutoEllipsis = true;
            this.lb3.Location = new System.Drawing.Point(42, 172);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(114, 30);
            this.lb3.TabIndex = 14;
            this.lb3.Text = "测量";
            this.lb3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb4
            // 
            this.lb4.AutoEllipsis = true;
            this.lb4.Location = new System.Drawing.Point(42, 228);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(114, 30);
            this.lb4.TabIndex = 15;
            this.lb4.Text = "功能";
            this.lb4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb5
            // 
            this.lb5.AutoEllipsis = true;
            this.lb5.Location = new System.Drawing.Point(42, 284);
            this.lb5.Name = "lb5";
            this.lb5.Size = new System.Drawing.Size(114, 30);
            this.lb5.TabIndex = 16;
            this.lb5.Text = "特效";
            this.lb5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb6
            // 
            this.lb6.AutoEllipsis = true;
            this.lb6.Location = new System.Drawing.Point(42, 340);
            this.lb6.Name = "lb6";
            this.lb6.Size = new System.Drawing.Size(114, 30);
            this.lb6.TabIndex = 17;
            this.lb6.Text = "工具栏";
            this.lb6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb7
            // 
            this.lb7.AutoEllipsis = true;
            this.lb7.Location = new System.Drawing.Point(42, 396);
            this.lb7.Name = "lb7";
            this.lb7.Size = new System.Drawing.Size(114, 30);
            this.lb7.TabIndex = 18;
            this.lb7.Text = "橡皮擦";
            this.lb7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb8
            // 
            this.lb8.AutoEllipsis = true;
            this.lb8.Location = new System.Drawing.Point(42, 452);
            this.lb8.Name = "lb8";
            this.lb8.Size = new System.Drawing.Size(114, 30);
            this.lb8.TabIndex = 19;
            this.lb8.Text = "插入";
            this.lb8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb9
            // 
            this.lb9.AutoEllipsis = true;
            this.lb9.Location = new System.Drawing.Point(42, 508);
            this.lb9.Name = "lb9";
            this.lb9.Size = new System.Drawing.Size(114, 30);
            this.lb9.TabIndex = 20;
            this.lb9.Text = "十字线";
            this.lb9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb10
            // 
            this.lb10.AutoEllipsis = true;
            this.lb10.Location = new System.Drawing.Point(42, 564);
            this.lb10.Name = "lb10";
            this.lb10.Size = new System.Drawing.Size(114, 30);
            this.lb10.TabIndex = 21;
            this.lb10.Text = "标记";
            this.lb10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VideoTool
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
            this.Name = "VideoTool";
            this.Size = new System.Drawing.Size(164, 624);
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
        private System.Windows.Forms.Label lb0;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.Label lb3;
        private System.Windows.Forms.Label lb4;
        private System.Windows.Forms.Label lb5;
        private System.Windows.Forms.Label lb6;
        private System.Windows.Forms.Label lb7;
        private System.Windows.Forms.Label lb8;
        private System.Windows.Forms.Label lb9;
        private System.Windows.Forms.Label lb10;
    }
}
