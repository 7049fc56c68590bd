using Veltetec.oComponent;
using Veltetec.oComponent.FormEx;

namespace Veltetec
{
    // C# Windows 窗体
    public class WBForm1:BaseForm
    {
        public System.Windows.Forms.Button btOK;
        public System.Windows.Forms.RadioButton rd3;
        public System.Windows.Forms.RadioButton rd2;
        public System.Windows.Forms.RadioButton rd1;
        public System.Windows.Forms.RadioButton rd4;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Button btB3;
        public System.Windows.Forms.Button btG3;
        public System.Windows.Forms.TextBox txtB3;
        public System.Windows.Forms.TextBox txtG3;
        public System.Windows.Forms.Button btR3;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button btB2;
        public System.Windows.Forms.Button btG2;
        public System.Windows.Forms.TextBox txtB2;
        public System.Windows.Forms.TextBox txtR3;
        public System.Windows.Forms.TextBox txtG2;
        public System.Windows.Forms.Label lbB3;
        public System.Windows.Forms.Button btR2;
        public System.Windows.Forms.Label lbG3;
        public System.Windows.Forms.Button btB1;
        public System.Windows.Forms.TextBox txtR2;
        public System.Windows.Forms.Button btG1;
        public System.Windows.Forms.Label lbB2;
        public System.Windows.Forms.Label lbR3;
        public System.Windows.Forms.Label lbG2;
        public System.Windows.Forms.TextBox txtB1;
        public System.Windows.Forms.Button btR1;
        public System.Windows.Forms.TextBox txtG1;
        public System.Windows.Forms.Label lbB1;
        public System.Windows.Forms.Label lbR2;
        public System.Windows.Forms.Label lbG1;
        public System.Windows.Forms.TextBox txtR1;
        public System.Windows.Forms.Label lbR1;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.RadioButton rd1920;
        public System.Windows.Forms.RadioButton rd2592;
        public System.Windows.Forms.Button btsetRs;
        public System.Windows.Forms.RadioButton rd3840;
        public System.Windows.Forms.RadioButton rd5;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.TextBox txtLed_y;
        public System.Windows.Forms.TextBox txtLed_x;
        private System.Windows.Forms.Label lbled_y;
        public System.Windows.Forms.Label lbled_x;
        public System.Windows.Forms.Button btLed_Set;
        public System.Windows.Forms.RadioButton rd0;
        #region 组件自动生成代码
        public WBForm1()
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            btOK = new System.Windows.Forms.Button();
            rd3 = new System.Windows.Forms.RadioButton();
            rd2 = new System.Windows.Forms.RadioButton();
            rd1 = new System.Windows.Forms.RadioButton();
            rd0 = new System.Windows.Forms.RadioButton();
            rd4 = new System.Windows.Forms.RadioButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            btB3 = new System.Windows.Forms.Button();
            btG3 = new System.Windows.Forms.Button();
            txtB3 = new System.Windows.Forms.TextBox();
            txtG3 = new System.Windows.Forms.TextBox();
            btR3 = new System.Windows.Forms.Button();
            button1 = new System.Windows.Forms.Button();
            btB2 = new System.Windows.Forms.Button();
            btG2 = new System.Windows.Forms.Button();
            txtB2 = new System.Windows.Forms.TextBox();
            txtR3 = new System.Windows.Forms.TextBox();
            txtG2 = new System.Windows.Forms.TextBox();
            lbB3 = new System.Windows.Forms.Label();
            btR2 = new System.Windows.Forms.Button();
            lbG3 = new System.Windows.Forms.Label();
            btB1 = new System.Windows.Forms.Button();
            txtR2 = new System.Windows.Forms.TextBox();
            btG1 = new System.Windows.Forms.Button();
            lbB2 = new System.Windows.Forms.Label();
            lbR3 = new System.Windows.Forms.Label();
            lbG2 = new System.Windows.Forms.Label();
            txtB1 = new System.Windows.Forms.TextBox();
            btR1 = new System.Windows.Forms.Button();
            txtG1 = new System.Windows.Forms.TextBox();
            lbB1 = new System.Windows.Forms.Label();
            lbR2 = new System.Windows.Forms.Label();
            lbG1 = new System.Windows.Forms.Label();
            txtR1 = new System.Windows.Forms.TextBox();
            lbR1 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            rd1920 = new System.Windows.Forms.RadioButton();
            rd2592 = new System.Windows.Forms.RadioButton();
            btsetRs = new System.Windows.Forms.Button();
            rd3840 = new System.Windows.Forms.RadioButton();
            rd5 = new System.Windows.Forms.RadioButton();
            panel2 = new System.Windows.Forms.Panel();
            btLed_Set = new System.Windows.Forms.Button();
            lbled_x = new System.Windows.Forms.Label();
            lbled_y = new System.Windows.Forms.Label();
            txtLed_x = new System.Windows.Forms.TextBox();
            txtLed_y = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(30, 296);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(117, 41);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // rd3
            // 
            this.rd3.AutoSize = true;
            this.rd3.Location = new System.Drawing.Point(45, 182);
            this.rd3.Name = "rd3";
            this.rd3.Size = new System.Drawing.Size(125, 16);
            this.rd3.TabIndex = 2;
            this.rd3.TabStop = true;
            this.rd3.Text = "乌丝灯效果(指令3)";
            this.rd3.UseVisualStyleBackColor = true;
            // 
            // rd2
            // 
            this.rd2.AutoSize = true;
            this.rd2.Location = new System.Drawing.Point(45, 139);
            this.rd2.Name = "rd2";
            this.rd2.Size = new System.Drawing.Size(101, 16);
            this.rd2.TabIndex = 3;
            this.rd2.TabStop = true;
            this.rd2.Text = "全范围(指令2)";
            this.rd2.UseVisualStyleBackColor = true;
            // 
            // rd1
            // 
            this.rd1.AutoSize = true;
            this.rd1.Location = new System.Drawing.Point(45, 93);
            this.rd1.Name = "rd1";
            this.rd1.Size = new System.Drawing.Size(131, 16);
            this.rd1.TabIndex = 4;
            this.rd1.TabStop = true;
            this.rd1.Text = "4000K~7500K(指令1)";
            this.rd1.UseVisualStyleBackColor = true;
            // 
            // rd0
            // 
            this.rd0.AutoSize = true;
            this.rd0.Location = new System.Drawing.Point(45, 51);
            this.rd0.Name = "rd0";
            this.rd0.Size = new System.Drawing.Size(131, 16);
            this.rd0.TabIndex = 5;
            this.rd0.TabStop = true;
            this.rd0.Text = "2500K~4000K(指令0)";
            this.rd0.UseVisualStyleBackColor = true;
            // 
            // rd4
            // 
            this.rd4.AutoSize = true;
            this.rd4.Location = new System.Drawing.Point(45, 219);
            this.rd4.Name = "rd4";
            this.rd4.Size = new System.Drawing.Size(107, 16);
            this.rd4.TabIndex = 2;
            this.rd4.TabStop = true;
            this.rd4.Text = "LED范围(指令4)";
            this.rd4.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btB3);
            this.groupBox1.Controls.Add(this.btG3);
            this.groupBox1.Controls.Add(this.txtB3);
            this.groupBox1.Controls.Add(this.txtG3);
            this.groupBox1.Controls.Add(this.btR3);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.btB2);
            this.groupBox1.Controls.Add(this.btG2);
            this.groupBox1.Controls.Add(this.txtB2);
            this.groupBox1.Controls.Add(this.txtR3);
            this.groupBox1.Controls.Add(this.txtG2);
            this.groupBox1.Controls.Add(this.lbB3);
            this.groupBox1.Controls.Add(this.btR2);
            this.groupBox1.Controls.Add(this.lbG3);
            this.groupBox1.Controls.Add(this.btB1);
            this.groupBox1.Controls.Add(this.txtR2);
            this.groupBox1.Controls.Add(this.btG1);
            this.groupBox1.Controls.Add(this.lbB2);
            this.groupBox1.Controls.Add(this.lbR3);
            this.groupBox1.Controls.Add(this.lbG2);
            this.groupBox1.Controls.Add(this.txtB1);
            this.groupBox1.Controls.Add(this.btR1);
            this.groupBox1.Controls.Add(this.txtG1);
            this.groupBox1.Controls.Add(this.lbB1);
            this.groupBox1.Controls.Add(this.lbR2);
            this.groupBox1.Controls.Add(this.lbG1);
            this.groupBox1.Controls.Add(this.txtR1);
            this.groupBox1.Controls.Add(this.lbR1);
            this.groupBox1.Location = new System.Drawing.Point(451, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(554, 262);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // btB3
            // 
            this.btB3.Location = new System.Drawing.Point(464, 143);
            this.btB3.Name = "btB3";
            this.btB3.Size = new System.Drawing.Size(38, 31);
            this.btB3.TabIndex = 2;
            this.btB3.Text = "确定";
            this.btB3.UseVisualStyleBackColor = true;
            this.btB3.Visible = false;
            // 
            // btG3
            // 
            this.btG3.Location = new System.Drawing.Point(464, 81);
            this.btG3.Name = "btG3";
            this.btG3.Size = new System.Drawing.Size(38, 31);
            this.btG3.TabIndex = 2;
            this.btG3.Text = "确定";
            this.btG3.UseVisualStyleBackColor = true;
            this.btG3.Visible = false;
            // 
            // txtB3
            // 
            this.txtB3.Location = new System.Drawing.Point(397, 149);
            this.txtB3.Name = "txtB3";
            this.txtB3.Size = new System.Drawing.Size(61, 21);
            this.txtB3.TabIndex = 1;
            // 
            // txtG3
            // 
            this.txtG3.Location = new System.Drawing.Point(397, 87);
            this.txtG3.Name = "txtG3";
            this.txtG3.Size = new System.Drawing.Size(61, 21);
            this.txtG3.TabIndex = 1;
            // 
            // btR3
            // 
            this.btR3.Location = new System.Drawing.Point(464, 20);
            this.btR3.Name = "btR3";
            this.btR3.Size = new System.Drawing.Size(38, 31);
            this.btR3.TabIndex = 2;
            this.btR3.Text = "确定";
            this.btR3.UseVisualStyleBackColor = true;
            this.btR3.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(376, 221);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(98, 31);
            this.button1.TabIndex = 2;
            this.button1.Text = "生效";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // btB2
            // 
            this.btB2.Location = new System.Drawing.Point(281, 143);
            this.btB2.Name = "btB2";
            this.btB2.Size = new System.Drawing.Size(38, 31);
            this.btB2.TabIndex = 2;
            this.btB2.Text = "确定";
            this.btB2.UseVisualStyleBackColor = true;
            this.btB2.Visible = false;
            // 
            // btG2
            // 
            this.btG2.Location = new System.Drawing.Point(281, 81);
            this.btG2.Name = "btG2";
            this.btG2.Size = new System.Drawing.Size(38, 31);
            this.btG2.TabIndex = 2;
            this.btG2.Text = "确定";
            this.btG2.UseVisualStyleBackColor = true;
            this.btG2.Visible = false;
            // 
            // txtB2
            // 
            this.txtB2.Location = new System.Drawing.Point(214, 149);
            this.txtB2.Name = "txtB2";
            this.txtB2.Size = new System.Drawing.Size(61, 21);
            this.txtB2.TabIndex = 1;
            // 
            // txtR3
            // 
            this.txtR3.Location = new System.Drawing.Point(397, 26);
            this.txtR3.Name = "txtR3";
            this.txtR3.Size = new System.Drawing.Size(61, 21);
            this.txtR3.TabIndex = 1;
            // 
            // txtG2
            // 
            this.txtG2.Location = new System.Drawing.Point(214, 87);
            this.txtG2.Name = "txtG2";
            this.txtG2.Size = new System.Drawing.Size(61, 21);
            this.txtG2.TabIndex = 1;
            // 
            // lbB3
            // 
            this.lbB3.AutoSize = true;
            this.lbB3.Location = new System.Drawing.Point(374, 152);
            this.lbB3.Name = "lbB3";
            this.lbB3.Size = new System.Drawing.Size(17, 12);
            this.lbB3.TabIndex = 0;
            this.lbB3.Text = "B3";
            // 
            // btR2
            // 
            this.btR2.Location = new System.Drawing.Point(281, 20);
            this.btR2.Name = "btR2";
            this.btR2.Size = new System.Drawing.Size(38, 31);
            this.btR2.TabIndex = 2;
            this.btR2.Text = "确定";
            this.btR2.UseVisualStyleBackColor = true;
            this.btR2.Visible = false;
            // 
            // lbG3
            // 
            this.lbG3.AutoSize = true;
            this.lbG3.Location = new System.Drawing.Point(374, 90);
            this.lbG3.Name = "lbG3";
            this.lbG3.Size = new System.Drawing.Size(17, 12);
            this.lbG3.TabIndex = 0;
            this.lbG3.Text = "G3";
            // 
            // btB1
            // 
            this.btB1.Location = new System.Drawing.Point(117, 143);
            this.btB1.Name = "btB1";
            this.btB1.Size = new System.Drawing.Size(38, 31);
            this.btB1.TabIndex = 2;
            this.btB1.Text = "确定";
            this.btB1.UseVisualStyleBackColor = true;
            this.btB1.Visible = false;
            // 
            // txtR2
            // 
            this.txtR2.Location = new System.Drawing.Point(214, 26);
            this.txtR2.Name = "txtR2";
            this.txtR2.Size = new System.Drawing.Size(61, 21);
            this.txtR2.TabIndex = 1;
            // 
            // btG1
            // 
            this.btG1.Location = new System.Drawing.Point(117, 81);
            this.btG1.Name = "btG1";
            this.btG1.Size = new System.Drawing.Size(38, 31);
            this.btG1.TabIndex = 2;
            this.btG1.Text = "确定";
            this.btG1.UseVisualStyleBackColor = true;
            this.btG1.Visible = false;
            // 
            // lbB2
            // 
            this.lbB2.AutoSize = true;
            this.lbB2.Location = new System.Drawing.Point(191, 152);
            this.lbB2.Name = "lbB2";
            this.lbB2.Size = new System.Drawing.Size(17, 12);
            this.lbB2.TabIndex = 0;
            this.lbB2.Text = "B2";
            // 
            // lbR3
            // 
            this.lbR3.AutoSize = true;
            this.lbR3.Location = new System.Drawing.Point(374, 29);
            this.lbR3.Name = "lbR3";
            this.lbR3.Size = new System.Drawing.Size(17, 12);
            this.lbR3.TabIndex = 0;
            this.lbR3.Text = "R3";
            // 
            // lbG2
            // 
            this.lbG2.AutoSize = true;
            this.lbG2.Location = new System.Drawing.Point(191, 90);
            this.lbG2.Name = "lbG2";
            this.lbG2.Size = new System.Drawing.Size(17, 12);
            this.lbG2.TabIndex = 0;
            this.lbG2.Text = "G2";
            // 
            // txtB1
            // 
            this.txtB1.Location = new System.Drawing.Point(50, 149);
            this.txtB1.Name = "txtB1";
            this.txtB1.Size = new System.Drawing.Size(61, 21);
            this.txtB1.TabIndex = 1;
            // 
            // btR1
            // 
            this.btR1.Location = new System.Drawing.Point(117, 20);
            this.btR1.Name = "btR1";
            this.btR1.Size = new System.Drawing.Size(38, 31);
            this.btR1.TabIndex = 2;
            this.btR1.Text = "确定";
            this.btR1.UseVisualStyleBackColor = true;
            this.btR1.Visible = false;
            // 
            // txtG1
            // 
            this.txtG1.Location = new System.Drawing.Point(50, 87);
            this.txtG1.Name = "txtG1";
            this.txtG1.Size = new System.Drawing.Size(61, 21);
            this.txtG1.TabIndex = 1;
            // 
            // lbB1
            // 
            this.lbB1.AutoSize = true;
            this.lbB1.Location = new System.Drawing.Point(27, 152);
            this.lbB1.Name = "lbB1";
            this.lbB1.Size = new System.Drawing.Size(17, 12);
            this.lbB1.TabIndex = 0;
            this.lbB1.Text = "B1";
            // 
            // lbR2
            // 
            this.lbR2.AutoSize = true;
            this.lbR2.Location = new System.Drawing.Point(191, 29);
            this.lbR2.Name = "lbR2";
            this.lbR2.Size = new System.Drawing.Size(17, 12);
            this.lbR2.TabIndex = 0;
            this.lbR2.Text = "R2";
            // 
            // lbG1
            // 
            this.lbG1.AutoSize = true;
            this.lbG1.Location = new System.Drawing.Point(27, 90);
            this.lbG1.Name = "lbG1";
            this.lbG1.Size = new System.Drawing.Size(17, 12);
            this.lbG1.TabIndex = 0;
            this.lbG1.Text = "G1";
            // 
            // txtR1
            // 
            this.txtR1.Location = new System.Drawing.Point(50, 26);
            this.txtR1.Name = "txtR1";
            this.txtR1.Size = new System.Drawing.Size(61, 21);
            this.txtR1.TabIndex = 1;
            // 
            // lbR1
            // 
            this.lbR1.AutoSize = true;
            this.lbR1.Location = new System.Drawing.Point(27, 29);
            this.lbR1.Name = "lbR1";
            this.lbR1.Size = new System.Drawing.Size(17, 12);
            this.lbR1.TabIndex = 0;
            this.lbR1.Text = "R1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rd1920);
            this.panel1.Controls.Add(this.rd2592);
            this.panel1.Controls.Add(this.btsetRs);
            this.panel1.Controls.Add(this.rd3840);
            this.panel1.Location = new System.Drawing.Point(166, 319);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(355, 131);
            this.panel1.TabIndex = 8;
            this.panel1.Visible = false;
            // 
            // rd1920
            // 
            this.rd1920.AutoSize = true;
            this.rd1920.Location = new System.Drawing.Point(19, 85);
            this.rd1920.Name = "rd1920";
            this.rd1920.Size = new System.Drawing.Size(77, 16);
            this.rd1920.TabIndex = 6;
            this.rd1920.TabStop = true;
            this.rd1920.Text = "1920*1080";
            this.rd1920.UseVisualStyleBackColor = true;
            // 
            // rd2592
            // 
            this.rd2592.AutoSize = true;
            this.rd2592.Location = new System.Drawing.Point(19, 48);
            this.rd2592.Name = "rd2592";
            this.rd2592.Size = new System.Drawing.Size(77, 16);
            this.rd2592.TabIndex = 7;
            this.rd2592.TabStop = true;
            this.rd2592.Text = "2592*1944";
            this.rd2592.UseVisualStyleBackColor = true;
            // 
            // btsetRs
            // 
            this.btsetRs.Location = new System.Drawing.Point(222, 60);
            this.btsetRs.Name = "btsetRs";
            this.btsetRs.Size = new System.Drawing.Size(117, 41);
            this.btsetRs.TabIndex = 6;
            this.btsetRs.Text = "确定";
            this.btsetRs.UseVisualStyleBackColor = true;
            // 
            // rd3840
            // 
            this.rd3840.AutoSize = true;
            this.rd3840.Location = new System.Drawing.Point(19, 14);
            this.rd3840.Name = "rd3840";
            this.rd3840.Size = new System.Drawing.Size(77, 16);
            this.rd3840.TabIndex = 8;
            this.rd3840.TabStop = true;
            this.rd3840.Text = "3840*2160";
            this.rd3840.UseVisualStyleBackColor = true;
            // 
            // rd5
            // 
            this.rd5.AutoSize = true;
            this.rd5.Location = new System.Drawing.Point(45, 258);
            this.rd5.Name = "rd5";
            this.rd5.Size = new System.Drawing.Size(137, 16);
            this.rd5.TabIndex = 2;
            this.rd5.TabStop = true;
            this.rd5.Text = "生物的全范围(指令5)";
            this.rd5.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtLed_y);
            this.panel2.Controls.Add(this.txtLed_x);
            this.panel2.Controls.Add(this.lbled_y);
            this.panel2.Controls.Add(this.lbled_x);
            this.panel2.Controls.Add(this.btLed_Set);
            this.panel2.Location = new System.Drawing.Point(554, 319);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(345, 131);
            this.panel2.TabIndex = 8;
            // 
            // btLed_Set
            // 
            this.btLed_Set.Location = new System.Drawing.Point(209, 60);
            this.btLed_Set.Name = "btLed_Set";
            this.btLed_Set.Size = new System.Drawing.Size(117, 41);
            this.btLed_Set.TabIndex = 6;
            this.btLed_Set.Text = "确定";
            this.btLed_Set.UseVisualStyleBackColor = true;
            // 
            // lbled_x
            // 
            this.lbled_x.AutoSize = true;
            this.lbled_x.Location = new System.Drawing.Point(19, 16);
            this.lbled_x.Name = "lbled_x";
            this.lbled_x.Size = new System.Drawing.Size(35, 12);
            this.lbled_x.TabIndex = 7;
            this.lbled_x.Text = "led_x";
            // 
            // lbled_y
            // 
            this.lbled_y.AutoSize = true;
            this.lbled_y.Location = new System.Drawing.Point(19, 74);
            this.lbled_y.Name = "lbled_y";
            this.lbled_y.Size = new System.Drawing.Size(35, 12);
            this.lbled_y.TabIndex = 7;
            this.lbled_y.Text = "led_y";
            // 
            // txtLed_x
            // 
            this.txtLed_x.Location = new System.Drawing.Point(23, 35);
            this.txtLed_x.Name = "txtLed_x";
            this.txtLed_x.Size = new System.Drawing.Size(180, 21);
            this.txtLed_x.TabIndex = 8;
            // 
            // txtLed_y
            // 
            this.txtLed_y.Location = new System.Drawing.Point(21, 98);
            this.txtLed_y.Name = "txtLed_y";
            this.txtLed_y.Size = new System.Drawing.Size(180, 21);
            this.txtLed_y.TabIndex = 8;
            // 
            // WBForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1089, 469);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.rd5);
            this.Controls.Add(this.rd4);
            this.Controls.Add(this.rd3);
            this.Controls.Add(this.rd2);
            this.Controls.Add(this.rd1);
            this.Controls.Add(this.rd0);
            this.Name = "WBForm1";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
