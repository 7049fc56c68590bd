namespace Veltetec.oTool
{
    partial class drawsetting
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
            this.lbbtColorPick = new System.Windows.Forms.Label();
            this.colorControl1 = new Veltetec.oComponent.ColorControl();
            this.koColorPicker = new Veltetec.oComponent.ColorPicker();
            this.lbteLineWidth = new System.Windows.Forms.Label();
            this.teLineWidth = new Veltetec.oComponent.TrackEditBarEx();
            this.lbteLineParent = new System.Windows.Forms.Label();
            this.teLineParent = new Veltetec.oComponent.TrackEditBarEx();
            this.lblinetype = new System.Windows.Forms.Label();
            this.cblineType = new Veltetec.oComponent.ComboBoxExLineX();
            this.rbLineFontz = new Veltetec.oComponent.RadioButtonEx();
            this.rbLineFontdz = new Veltetec.oComponent.RadioButtonEx();
            this.rbLineFontx = new Veltetec.oComponent.RadioButtonEx();
            this.rbLineFontdx = new Veltetec.oComponent.RadioButtonEx();
            this.rbLineFontdsdz = new Veltetec.oComponent.RadioButtonEx();
            this.btuplayer = new Veltetec.oComponent.TipButton();
            this.btdownlayer = new Veltetec.oComponent.TipButton();
            this.SuspendLayout();
            // 
            // lbbtColorPick
            // 
            this.lbbtColorPick.Location = new System.Drawing.Point(9, 4);
            this.lbbtColorPick.Name = "lbbtColorPick";
            this.lbbtColorPick.Size = new System.Drawing.Size(60, 16);
            this.lbbtColorPick.TabIndex = 0;
            this.lbbtColorPick.Text = "颜色";
            // 
            // colorControl1
            // 
            this.colorControl1.Location = new System.Drawing.Point(9, 22);
            this.colorControl1.Name = "colorControl1";
            this.colorControl1.SelectedColor = System.Drawing.Color.Red;
            this.colorControl1.Size = new System.Drawing.Size(173, 42);
            this.colorControl1.TabIndex = 1;
            this.colorControl1.Tiltle = "编辑颜色";
            // 
            // koColorPicker
            // 
            this.koColorPicker.Location = new System.Drawing.Point(9, 66);
            this.koColorPicker.Name = "koColorPicker";
            this.koColorPicker.TabIndex = 2;
            this.koColorPicker.Visible = false;
            // 
            // lbteLineWidth
            // 
            this.lbteLineWidth.Location = new System.Drawing.Point(9, 68);
            this.lbteLineWidth.Name = "lbteLineWidth";
            this.lbteLineWidth.Size = new System.Drawing.Size(60, 16);
            this.lbteLineWidth.TabIndex = 3;
            this.lbteLineWidth.Text = "线宽";
            // 
            // teLineWidth
            // 
            this.teLineWidth.BackColor = System.Drawing.SystemColors.Control;
            this.teLineWidth.ForeColor = System.Drawing.Color.White;
            this.teLineWidth.Location = new System.Drawing.Point(9, 86);
            this.teLineWidth.Max = 20;
            this.teLineWidth.Min = 1;
            this.teLineWidth.MinimumSize = new System.Drawing.Size(100, 20);
            this.teLineWidth.Name = "teLineWidth";
            this.teLineWidth.Size = new System.Drawing.Size(175, 20);
            this.teLineWidth.TabIndex = 4;
            this.teLineWidth.Value = 2;
            this.teLineWidth.ValueText = "2";
            // 
            // lbteLineParent
            // 
            this.lbteLineParent.Location = new System.Drawing.Point(9, 110);
            this.lbteLineParent.Name = "lbteLineParent";
            this.lbteLineParent.Size = new System.Drawing.Size(60, 16);
            this.lbteLineParent.TabIndex = 5;
            this.lbteLineParent.Text = "透明度";
            // 
            // teLineParent
            // 
            this.teLineParent.BackColor = System.Drawing.SystemColors.Control;
            this.teLineParent.ForeColor = System.Drawing.Color.White;
            this.teLineParent.Location = new System.Drawing.Point(9, 128);
            this.teLineParent.Max = 100;
            this.teLineParent.Min = 0;
            this.teLineParent.MinimumSize = new System.Drawing.Size(100, 20);
            this.teLineParent.Name = "teLineParent";
            this.teLineParent.Percent = 1F;
            this.teLineParent.PercentMode = true;
            this.teLineParent.Size = new System.Drawing.Size(175, 20);
            this.teLineParent.TabIndex = 6;
            this.teLineParent.Value = 100;
            this.teLineParent.ValueText = "100";
            // 
            // lblinetype
            // 
            this.lblinetype.Location = new System.Drawing.Point(9, 152);
            this.lblinetype.Name = "lblinetype";
            this.lblinetype.Size = new System.Drawing.Size(60, 16);
            this.lblinetype.TabIndex = 7;
            this.lblinetype.Text = "线型";
            // 
            // cblineType
            // 
            this.cblineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cblineType.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.cblineType.Location = new System.Drawing.Point(9, 170);
            this.cblineType.Name = "cblineType";
            this.cblineType.Size = new System.Drawing.Size(175, 20);
            this.cblineType.TabIndex = 8;
            // 
            // rbLineFontz
            // 
            this.rbLineFontz.Checked = true;
            this.rbLineFontz.Location = new System.Drawing.Point(9, 198);
            this.rbLineFontz.Name = "rbLineFontz";
            this.rbLineFontz.Size = new System.Drawing.Size(56, 16);
            this.rbLineFontz.TabIndex = 9;
            this.rbLineFontz.TabStop = true;
            this.rbLineFontz.Text = "样式1";
            this.rbLineFontz.UseVisualStyleBackColor = true;
            // 
            // rbLineFontdz
            // 
            this.rbLineFontdz.Location = new System.Drawing.Point(69, 198);
            this.rbLineFontdz.Name = "rbLineFontdz";
            this.rbLineFontdz.Size = new System.Drawing.Size(56, 16);
            this.rbLineFontdz.TabIndex = 10;
            this.rbLineFontdz.Text = "样式2";
            this.rbLineFontdz.UseVisualStyleBackColor = true;
            // 
            // rbLineFontx
            // 
            this.rbLineFontx.Location = new System.Drawing.Point(129, 198);
            this.rbLineFontx.Name = "rbLineFontx";
            this.rbLineFontx.Size = new System.Drawing.Size(56, 16);
            this.rbLineFontx.TabIndex = 11;
            this.rbLineFontx.Text = "样式3";
            this.rbLineFontx.UseVisualStyleBackColor = true;
            // 
            // rbLineFontdx
            // 
            this.rbLineFontdx.Location = new System.Drawing.Point(9, 218);
            this.rbLineFontdx.Name = "rbLineFontdx";
            this.rbLineFontdx.Size = new System.Drawing.Size(56, 16);
            this.rbLineFontdx.TabIndex = 12;
            this.rbLineFontdx.Text = "样式4";
            this.rbLineFontdx.UseVisualStyleBackColor = true;
            // 
            // rbLineFontdsdz
            // 
            this.rbLineFontdsdz.Location = new System.Drawing.Point(69, 218);
            this.rbLineFontdsdz.Name = "rbLineFontdsdz";
            this.rbLineFontdsdz.Size = new System.Drawing.Size(56, 16);
            this.rbLineFontdsdz.TabIndex = 13;
            this.rbLineFontdsdz.Text = "样式5";
            this.rbLineFontdsdz.UseVisualStyleBackColor = true;
            // 
            // btuplayer
            // 
            this.btuplayer.ForeColor = System.Drawing.Color.White;
            this.btuplayer.Location = new System.Drawing.Point(9, 242);
            this.btuplayer.Name = "btuplayer";
            this.btuplayer.Size = new System.Drawing.Size(30, 30);
            this.btuplayer.TabIndex = 14;
            this.btuplayer.Text = "上移一层";
            // 
            // btdownlayer
            // 
            this.btdownlayer.ForeColor = System.Drawing.Color.White;
            this.btdownlayer.Location = new System.Drawing.Point(45, 242);
            this.btdownlayer.Name = "btdownlayer";
            this.btdownlayer.Size = new System.Drawing.Size(30, 30);
            this.btdownlayer.TabIndex = 15;
            this.btdownlayer.Text = "下移一层";
            // 
            // drawsetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btdownlayer);
            this.Controls.Add(this.btuplayer);
            this.Controls.Add(this.rbLineFontdsdz);
            this.Controls.Add(this.rbLineFontdx);
            this.Controls.Add(this.rbLineFontx);
            this.Controls.Add(this.rbLineFontdz);
            this.Controls.Add(this.rbLineFontz);
            this.Controls.Add(this.cblineType);
            this.Controls.Add(this.lblinetype);
            this.Controls.Add(this.teLineParent);
            this.Controls.Add(this.lbteLineParent);
            this.Controls.Add(this.teLineWidth);
            this.Controls.Add(this.lbteLineWidth);
            this.Controls.Add(this.koColorPicker);
            this.Controls.Add(this.colorControl1);
            this.Controls.Add(this.lbbtColorPick);
            this.Name = "drawsetting";
            this.Size = new System.Drawing.Size(197, 278);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Label lbbtColorPick;
        private Veltetec.oComponent.ColorControl colorControl1;
        private Veltetec.oComponent.ColorPicker koColorPicker;
        private System.Windows.Forms.Label lbteLineWidth;
        private Veltetec.oComponent.TrackEditBarEx teLineWidth;
        public System.Windows.Forms.Label lbteLineParent;
        private Veltetec.oComponent.TrackEditBarEx teLineParent;
        public System.Windows.Forms.Label lblinetype;
        private Veltetec.oComponent.ComboBoxExLineX cblineType;
        private Veltetec.oComponent.RadioButtonEx rbLineFontz;
        private Veltetec.oComponent.RadioButtonEx rbLineFontdz;
        private Veltetec.oComponent.RadioButtonEx rbLineFontx;
        private Veltetec.oComponent.RadioButtonEx rbLineFontdx;
        private Veltetec.oComponent.RadioButtonEx rbLineFontdsdz;
        private Veltetec.oComponent.TipButton btuplayer;
        private Veltetec.oComponent.TipButton btdownlayer;
    }
}
