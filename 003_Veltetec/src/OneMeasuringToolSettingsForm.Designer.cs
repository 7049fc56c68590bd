namespace Veltetec
{
    partial class OneMeasuringToolSettingsForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btFontColorSet = new Veltetec.oComponent.ColorControl();
            this.lbbtFontColorSet = new System.Windows.Forms.Label();
            this.lbbtSetFontSize = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbbtlineColorSet = new System.Windows.Forms.Label();
            this.btlineColorSet = new Veltetec.oComponent.ColorControl();
            this.teLineWidth = new Veltetec.oComponent.TrackEditBarEx();
            this.lbteLineWidth = new System.Windows.Forms.Label();
            this.btFontSizeSet = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbtelineParent = new System.Windows.Forms.Label();
            this.telineParent = new Veltetec.oComponent.TrackEditBarEx();
            this.cblineType = new Veltetec.oComponent.ComboBoxExLineX();
            this.lblinetype = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btFontSizeSet)).BeginInit();
            this.SuspendLayout();
            // 
            // btFontColorSet
            // 
            this.btFontColorSet.BackColor = System.Drawing.Color.Black;
            this.btFontColorSet.Location = new System.Drawing.Point(8, 102);
            this.btFontColorSet.Name = "btFontColorSet";
            this.btFontColorSet.SelectedColor = System.Drawing.Color.Black;
            this.btFontColorSet.Size = new System.Drawing.Size(173, 42);
            this.btFontColorSet.TabIndex = 38;
            this.btFontColorSet.Tiltle = "编辑颜色";
            // 
            // lbbtFontColorSet
            // 
            this.lbbtFontColorSet.AutoSize = true;
            this.lbbtFontColorSet.ForeColor = System.Drawing.Color.Black;
            this.lbbtFontColorSet.Location = new System.Drawing.Point(7, 87);
            this.lbbtFontColorSet.Name = "lbbtFontColorSet";
            this.lbbtFontColorSet.Size = new System.Drawing.Size(53, 12);
            this.lbbtFontColorSet.TabIndex = 36;
            this.lbbtFontColorSet.Text = "字体颜色";
            // 
            // lbbtSetFontSize
            // 
            this.lbbtSetFontSize.AutoSize = true;
            this.lbbtSetFontSize.ForeColor = System.Drawing.Color.Black;
            this.lbbtSetFontSize.Location = new System.Drawing.Point(7, 37);
            this.lbbtSetFontSize.Name = "lbbtSetFontSize";
            this.lbbtSetFontSize.Size = new System.Drawing.Size(29, 12);
            this.lbbtSetFontSize.TabIndex = 37;
            this.lbbtSetFontSize.Text = "字体";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.panel1.Location = new System.Drawing.Point(141, 102);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(42, 42);
            this.panel1.TabIndex = 39;
            // 
            // lbbtlineColorSet
            // 
            this.lbbtlineColorSet.AutoSize = true;
            this.lbbtlineColorSet.ForeColor = System.Drawing.Color.Black;
            this.lbbtlineColorSet.Location = new System.Drawing.Point(7, 312);
            this.lbbtlineColorSet.Name = "lbbtlineColorSet";
            this.lbbtlineColorSet.Size = new System.Drawing.Size(41, 12);
            this.lbbtlineColorSet.TabIndex = 36;
            this.lbbtlineColorSet.Text = "线颜色";
            // 
            // btlineColorSet
            // 
            this.btlineColorSet.BackColor = System.Drawing.Color.Black;
            this.btlineColorSet.Location = new System.Drawing.Point(9, 327);
            this.btlineColorSet.Name = "btlineColorSet";
            this.btlineColorSet.SelectedColor = System.Drawing.Color.Black;
            this.btlineColorSet.Size = new System.Drawing.Size(173, 42);
            this.btlineColorSet.TabIndex = 38;
            this.btlineColorSet.Tiltle = "编辑颜色";
            // 
            // teLineWidth
            // 
            this.teLineWidth.BackColor = System.Drawing.Color.Black;
            this.teLineWidth.ForeColor = System.Drawing.Color.White;
            this.teLineWidth.Location = new System.Drawing.Point(9, 222);
            this.teLineWidth.MinimumSize = new System.Drawing.Size(100, 20);
            this.teLineWidth.Name = "teLineWidth";
            this.teLineWidth.Percent = 0.8F;
            this.teLineWidth.Size = new System.Drawing.Size(168, 20);
            this.teLineWidth.TabIndex = 41;
            this.teLineWidth.Value = 8;
            this.teLineWidth.ValueText = "8";
            // 
            // lbteLineWidth
            // 
            this.lbteLineWidth.AutoSize = true;
            this.lbteLineWidth.ForeColor = System.Drawing.Color.Black;
            this.lbteLineWidth.Location = new System.Drawing.Point(7, 207);
            this.lbteLineWidth.Name = "lbteLineWidth";
            this.lbteLineWidth.Size = new System.Drawing.Size(29, 12);
            this.lbteLineWidth.TabIndex = 40;
            this.lbteLineWidth.Text = "线宽";
            // 
            // btFontSizeSet
            // 
            this.btFontSizeSet.Location = new System.Drawing.Point(12, 52);
            this.btFontSizeSet.Name = "btFontSizeSet";
            this.btFontSizeSet.Size = new System.Drawing.Size(124, 21);
            this.btFontSizeSet.TabIndex = 42;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.panel2.Location = new System.Drawing.Point(141, 328);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(42, 44);
            this.panel2.TabIndex = 39;
            // 
            // lbtelineParent
            // 
            this.lbtelineParent.AutoSize = true;
            this.lbtelineParent.ForeColor = System.Drawing.Color.Black;
            this.lbtelineParent.Location = new System.Drawing.Point(7, 260);
            this.lbtelineParent.Name = "lbtelineParent";
            this.lbtelineParent.Size = new System.Drawing.Size(29, 12);
            this.lbtelineParent.TabIndex = 40;
            this.lbtelineParent.Text = "线宽";
            // 
            // telineParent
            // 
            this.telineParent.BackColor = System.Drawing.Color.Black;
            this.telineParent.ForeColor = System.Drawing.Color.White;
            this.telineParent.Location = new System.Drawing.Point(9, 275);
            this.telineParent.MinimumSize = new System.Drawing.Size(100, 20);
            this.telineParent.Name = "telineParent";
            this.telineParent.Percent = 0.8F;
            this.telineParent.Size = new System.Drawing.Size(168, 20);
            this.telineParent.TabIndex = 41;
            this.telineParent.Value = 8;
            this.telineParent.ValueText = "8";
            // 
            // cblineType
            // 
            this.cblineType.BellSizeF = new System.Drawing.SizeF(0F, 0F);
            this.cblineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cblineType.Font = new System.Drawing.Font("宋体", 9.5F);
            this.cblineType.FormattingEnabled = true;
            this.cblineType.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.cblineType.Location = new System.Drawing.Point(33, 172);
            this.cblineType.Name = "cblineType";
            this.cblineType.Size = new System.Drawing.Size(113, 21);
            this.cblineType.TabIndex = 44;
            // 
            // lblinetype
            // 
            this.lblinetype.AutoSize = true;
            this.lblinetype.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblinetype.Location = new System.Drawing.Point(7, 157);
            this.lblinetype.Name = "lblinetype";
            this.lblinetype.Size = new System.Drawing.Size(29, 12);
            this.lblinetype.TabIndex = 43;
            this.lblinetype.Text = "线型";
            // 
            // OneMeasuringToolSettingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(188, 380);
            this.Controls.Add(this.cblineType);
            this.Controls.Add(this.lblinetype);
            this.Controls.Add(this.btFontSizeSet);
            this.Controls.Add(this.telineParent);
            this.Controls.Add(this.lbtelineParent);
            this.Controls.Add(this.teLineWidth);
            this.Controls.Add(this.lbteLineWidth);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btlineColorSet);
            this.Controls.Add(this.lbbtlineColorSet);
            this.Controls.Add(this.btFontColorSet);
            this.Controls.Add(this.lbbtFontColorSet);
            this.Controls.Add(this.lbbtSetFontSize);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(30, 30);
            this.Name = "OneMeasuringToolSettingsForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.OneMeasuringToolSettingsForm_Deactivate);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OneMeasuringToolSettingsForm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.btFontSizeSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Veltetec.oComponent.ColorControl btFontColorSet;
        public System.Windows.Forms.Label lbbtFontColorSet;
        public System.Windows.Forms.Label lbbtSetFontSize;
        public System.Windows.Forms.Panel panel1;
        public Veltetec.oComponent.ColorControl btlineColorSet;
        public System.Windows.Forms.Label lbbtlineColorSet;
        public Veltetec.oComponent.TrackEditBarEx teLineWidth;
        public System.Windows.Forms.Label lbteLineWidth;
        public System.Windows.Forms.NumericUpDown btFontSizeSet;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label lbtelineParent;
        public Veltetec.oComponent.TrackEditBarEx telineParent;
        public Veltetec.oComponent.ComboBoxExLineX cblineType;
        public System.Windows.Forms.Label lblinetype;
    }
}
