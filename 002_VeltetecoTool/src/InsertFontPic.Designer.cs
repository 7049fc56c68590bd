namespace Veltetec.oTool
{
    partial class InsertFontPic
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertFontPic));
            this.ckCapHide = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btInsertFont = new Veltetec.oComponent.TipButton();
            this.fontColorSet = new Veltetec.oComponent.ColorControl();
            this.btInsertTable = new Veltetec.oComponent.TipButton();
            this.btColorPick = new Veltetec.oComponent.TipButton();
            this.btSetFontSize = new Veltetec.oComponent.TipButton();
            this.btInsertPic = new Veltetec.oComponent.TipButton();
            this.btToClipBoard = new Veltetec.oComponent.TipButton();
            this.btScreenShots4 = new Veltetec.oComponent.TipButton();
            this.btScreenShots2 = new Veltetec.oComponent.TipButton();
            this.btClip = new Veltetec.oComponent.TipButton();
            this.btScreenShots3 = new Veltetec.oComponent.TipButton();
            this.btScreenShots1 = new Veltetec.oComponent.TipButton();
            this.SuspendLayout();
            // 
            // ckCapHide
            // 
            this.ckCapHide.ForeColor = System.Drawing.Color.White;
            this.ckCapHide.Location = new System.Drawing.Point(15, 95);
            this.ckCapHide.Name = "ckCapHide";
            this.ckCapHide.Size = new System.Drawing.Size(167, 37);
            this.ckCapHide.TabIndex = 25;
            this.ckCapHide.Text = "截图时隐藏当前窗口";
            this.ckCapHide.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(13, 224);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 26;
            this.label1.Text = "字体";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(13, 289);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 26;
            this.label2.Text = "颜色";
            this.label2.Visible = false;
            // 
            // btInsertFont
            // 
            this.btInsertFont.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btInsertFont.Exclusion = true;
            this.btInsertFont.ExclusionContainer = this;
            this.btInsertFont.ForeColor = System.Drawing.Color.White;
            this.btInsertFont.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btInsertFont.ImageDefault")));
            this.btInsertFont.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btInsertFont.ImageDisable")));
            this.btInsertFont.ImageOver = ((System.Drawing.Image)(resources.GetObject("btInsertFont.ImageOver")));
            this.btInsertFont.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.btInsertFont.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btInsertFont.ImageSelect")));
            this.btInsertFont.Location = new System.Drawing.Point(14, 16);
            this.btInsertFont.Name = "btInsertFont";
            this.btInsertFont.SelfLocking = true;
            this.btInsertFont.Size = new System.Drawing.Size(30, 30);
            this.btInsertFont.TabIndex = 24;
            this.btInsertFont.Text = "TipButton1";
            // 
            // fontColorSet
            // 
            this.fontColorSet.BackColor = System.Drawing.Color.Black;
            this.fontColorSet.Location = new System.Drawing.Point(14, 304);
            this.fontColorSet.Name = "fontColorSet";
            this.fontColorSet.SelectedColor = System.Drawing.Color.Black;
            this.fontColorSet.Size = new System.Drawing.Size(173, 42);
            this.fontColorSet.TabIndex = 34;
            this.fontColorSet.Tiltle = "编辑颜色";
            this.fontColorSet.Visible = false;
            // 
            // btInsertTable
            // 
            this.btInsertTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btInsertTable.ExclusionContainer = this;
            this.btInsertTable.ForeColor = System.Drawing.Color.White;
            this.btInsertTable.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btInsertTable.ImageDefault")));
            this.btInsertTable.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btInsertTable.ImageDisable")));
            this.btInsertTable.ImageOver = ((System.Drawing.Image)(resources.GetObject("btInsertTable.ImageOver")));
            this.btInsertTable.ImageRect = new System.Drawing.Rectangle(0, 0, 40, 22);
            this.btInsertTable.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btInsertTable.ImageSelect")));
            this.btInsertTable.Location = new System.Drawing.Point(142, 59);
            this.btInsertTable.Name = "btInsertTable";
            this.btInsertTable.Size = new System.Drawing.Size(40, 22);
            this.btInsertTable.TabIndex = 28;
            this.btInsertTable.Text = "TipButton1";
            this.btInsertTable.Visible = false;
            // 
            // btColorPick
            // 
            this.btColorPick.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btColorPick.ExclusionContainer = this;
            this.btColorPick.ForeColor = System.Drawing.Color.White;
            this.btColorPick.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btColorPick.ImageDefault")));
            this.btColorPick.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btColorPick.ImageDisable")));
            this.btColorPick.ImageOver = ((System.Drawing.Image)(resources.GetObject("btColorPick.ImageOver")));
            this.btColorPick.ImageRect = new System.Drawing.Rectangle(0, 0, 40, 22);
            this.btColorPick.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btColorPick.ImageSelect")));
            this.btColorPick.Location = new System.Drawing.Point(142, 202);
            this.btColorPick.Name = "btColorPick";
            this.btColorPick.Size = new System.Drawing.Size(40, 22);
            this.btColorPick.TabIndex = 27;
            this.btColorPick.Text = "TipButton1";
            this.btColorPick.Visible = false;
            // 
            // btSetFontSize
            // 
            this.btSetFontSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btSetFontSize.ExclusionContainer = this;
            this.btSetFontSize.ForeColor = System.Drawing.Color.White;
            this.btSetFontSize.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btSetFontSize.ImageDefault")));
            this.btSetFontSize.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btSetFontSize.ImageDisable")));
            this.btSetFontSize.ImageOver = ((System.Drawing.Image)(resources.GetObject("btSetFontSize.ImageOver")));
            this.btSetFontSize.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.btSetFontSize.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btSetFontSize.ImageSelect")));
            this.btSetFontSize.Location = new System.Drawing.Point(30, 251);
            this.btSetFontSize.Name = "btSetFontSize";
            this.btSetFontSize.Size = new System.Drawing.Size(30, 30);
            this.btSetFontSize.TabIndex = 24;
            this.btSetFontSize.Text = "TipButton1";
            this.btSetFontSize.Visible = false;
            // 
            // btInsertPic
            // 
            this.btInsertPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btInsertPic.ExclusionContainer = this;
            this.btInsertPic.ForeColor = System.Drawing.Color.White;
            this.btInsertPic.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btInsertPic.ImageDefault")));
            this.btInsertPic.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btInsertPic.ImageDisable")));
            this.btInsertPic.ImageOver = ((System.Drawing.Image)(resources.GetObject("btInsertPic.ImageOver")));
            this.btInsertPic.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.btInsertPic.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btInsertPic.ImageSelect")));
            this.btInsertPic.Location = new System.Drawing.Point(14, 59);
            this.btInsertPic.Name = "btInsertPic";
            this.btInsertPic.Size = new System.Drawing.Size(30, 30);
            this.btInsertPic.TabIndex = 24;
            this.btInsertPic.Text = "TipButton1";
            // 
            // btToClipBoard
            // 
            this.btToClipBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btToClipBoard.ExclusionContainer = this;
            this.btToClipBoard.ForeColor = System.Drawing.Color.White;
            this.btToClipBoard.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btToClipBoard.ImageDefault")));
            this.btToClipBoard.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btToClipBoard.ImageDisable")));
            this.btToClipBoard.ImageOver = ((System.Drawing.Image)(resources.GetObject("btToClipBoard.ImageOver")));
            this.btToClipBoard.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.btToClipBoard.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btToClipBoard.ImageSelect")));
            this.btToClipBoard.Location = new System.Drawing.Point(78, 59);
            this.btToClipBoard.Name = "btToClipBoard";
            this.btToClipBoard.Size = new System.Drawing.Size(30, 30);
            this.btToClipBoard.TabIndex = 24;
            this.btToClipBoard.Text = "TipButton1";
            // 
            // btScreenShots4
            // 
            this.btScreenShots4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btScreenShots4.Exclusion = true;
            this.btScreenShots4.ExclusionContainer = this;
            this.btScreenShots4.ForeColor = System.Drawing.Color.White;
            this.btScreenShots4.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btScreenShots4.ImageDefault")));
            this.btScreenShots4.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btScreenShots4.ImageDisable")));
            this.btScreenShots4.ImageOver = ((System.Drawing.Image)(resources.GetObject("btScreenShots4.ImageOver")));
            this.btScreenShots4.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.btScreenShots4.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btScreenShots4.ImageSelect")));
            this.btScreenShots4.Location = new System.Drawing.Point(14, 184);
            this.btScreenShots4.Name = "btScreenShots4";
            this.btScreenShots4.SelfLocking = true;
            this.btScreenShots4.Size = new System.Drawing.Size(30, 30);
            this.btScreenShots4.TabIndex = 24;
            this.btScreenShots4.Text = "TipButton1";
            // 
            // btScreenShots2
            // 
            this.btScreenShots2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btScreenShots2.Exclusion = true;
            this.btScreenShots2.ExclusionContainer = this;
            this.btScreenShots2.ForeColor = System.Drawing.Color.White;
            this.btScreenShots2.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btScreenShots2.ImageDefault")));
            this.btScreenShots2.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btScreenShots2.ImageDisable")));
            this.btScreenShots2.ImageOver = ((System.Drawing.Image)(resources.GetObject("btScreenShots2.ImageOver")));
            this.btScreenShots2.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.btScreenShots2.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btScreenShots2.ImageSelect")));
            this.btScreenShots2.Location = new System.Drawing.Point(78, 144);
            this.btScreenShots2.Name = "btScreenShots2";
            this.btScreenShots2.SelfLocking = true;
            this.btScreenShots2.Size = new System.Drawing.Size(30, 30);
            this.btScreenShots2.TabIndex = 24;
            this.btScreenShots2.Text = "TipButton1";
            // 
            // btClip
            // 
            this.btClip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btClip.ExclusionContainer = this;
            this.btClip.ForeColor = System.Drawing.Color.White;
            this.btClip.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btClip.ImageDefault")));
            this.btClip.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btClip.ImageDisable")));
            this.btClip.ImageOver = ((System.Drawing.Image)(resources.GetObject("btClip.ImageOver")));
            this.btClip.ImageRect = new System.Drawing.Rectangle(0, 0, 40, 22);
            this.btClip.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btClip.ImageSelect")));
            this.btClip.Location = new System.Drawing.Point(142, 87);
            this.btClip.Name = "btClip";
            this.btClip.Size = new System.Drawing.Size(40, 22);
            this.btClip.TabIndex = 24;
            this.btClip.Text = "TipButton1";
            this.btClip.Visible = false;
            // 
            // btScreenShots3
            // 
            this.btScreenShots3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btScreenShots3.Exclusion = true;
            this.btScreenShots3.ExclusionContainer = this;
            this.btScreenShots3.ForeColor = System.Drawing.Color.White;
            this.btScreenShots3.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btScreenShots3.ImageDefault")));
            this.btScreenShots3.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btScreenShots3.ImageDisable")));
            this.btScreenShots3.ImageOver = ((System.Drawing.Image)(resources.GetObject("btScreenShots3.ImageOver")));
            this.btScreenShots3.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.btScreenShots3.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btScreenShots3.ImageSelect")));
            this.btScreenShots3.Location = new System.Drawing.Point(142, 144);
            this.btScreenShots3.Name = "btScreenShots3";
            this.btScreenShots3.SelfLocking = true;
            this.btScreenShots3.Size = new System.Drawing.Size(30, 30);
            this.btScreenShots3.TabIndex = 24;
            this.btScreenShots3.Text = "TipButton1";
            // 
            // btScreenShots1
            // 
            this.btScreenShots1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btScreenShots1.Exclusion = true;
            this.btScreenShots1.ExclusionContainer = this;
            this.btScreenShots1.ForeColor = System.Drawing.Color.White;
            this.btScreenShots1.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btScreenShots1.ImageDefault")));
            this.btScreenShots1.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btScreenShots1.ImageDisable")));
            this.btScreenShots1.ImageOver = ((System.Drawing.Image)(resources.GetObject("btScreenShots1.ImageOver")));
            this.btScreenShots1.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.btScreenShots1.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btScreenShots1.ImageSelect")));
            this.btScreenShots1.Location = new System.Drawing.Point(14, 144);
            this.btScreenShots1.Name = "btScreenShots1";
            this.btScreenShots1.SelfLocking = true;
            this.btScreenShots1.Size = new System.Drawing.Size(30, 30);
            this.btScreenShots1.TabIndex = 24;
            this.btScreenShots1.Text = "TipButton1";
            // 
            // InsertFontPic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Controls.Add(this.btInsertFont);
            this.Controls.Add(this.fontColorSet);
            this.Controls.Add(this.btInsertTable);
            this.Controls.Add(this.btColorPick);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ckCapHide);
            this.Controls.Add(this.btSetFontSize);
            this.Controls.Add(this.btInsertPic);
            this.Controls.Add(this.btToClipBoard);
            this.Controls.Add(this.btScreenShots4);
            this.Controls.Add(this.btScreenShots2);
            this.Controls.Add(this.btClip);
            this.Controls.Add(this.btScreenShots3);
            this.Controls.Add(this.btScreenShots1);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "InsertFontPic";
            this.Size = new System.Drawing.Size(197, 352);
            this.Load += new System.EventHandler(this.InsertFontPic_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Veltetec.oComponent.TipButton btScreenShots1;
        private Veltetec.oComponent.TipButton btInsertPic;
        private Veltetec.oComponent.TipButton btSetFontSize;
        private Veltetec.oComponent.TipButton btScreenShots2;
        private Veltetec.oComponent.TipButton btScreenShots3;
        private Veltetec.oComponent.TipButton btScreenShots4;
        private Veltetec.oComponent.TipButton btClip;
        private Veltetec.oComponent.TipButton btToClipBoard;
        private System.Windows.Forms.CheckBox ckCapHide;
        private Veltetec.oComponent.TipButton btColorPick;
        private Veltetec.oComponent.TipButton btInsertTable;
        private Veltetec.oComponent.ColorControl fontColorSet;
        private Veltetec.oComponent.TipButton btInsertFont;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label2;
    }
}
