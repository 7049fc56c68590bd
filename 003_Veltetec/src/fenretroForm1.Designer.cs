namespace Veltetec
{
    partial class fenretroForm1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fenretroForm1));
            this.lvDoc = new Veltetec.oComponent.ListViewEx();
            this.Header1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Header2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Header3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Header4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Header5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.CK_mode0 = new System.Windows.Forms.CheckBox();
            this.CK_mode1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btSnapshot = new Veltetec.oComponent.ButtonEx();
            this.btEDFO = new Veltetec.oComponent.ButtonEx();
            this.btdeleImage = new Veltetec.oComponent.ButtonEx();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btdeleAllImage = new Veltetec.oComponent.TipButton();
            this.btoutputAllImage = new Veltetec.oComponent.TipButton();
            this.btOutputImage = new Veltetec.oComponent.TipButton();
            this.btcayonghe = new Veltetec.oComponent.TipButton();
            this.btRedo = new Veltetec.oComponent.TipButton();
            this.lbMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // lvDoc
            // 
            this.lvDoc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvDoc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Header1,
            this.Header2,
            this.Header3,
            this.Header4,
            this.Header5});
            this.lvDoc.Filter = ".folder.stc.jpg.bmp.png.tiff.gif.avi.mkv.mp4.wmv.asf.doc.docx.xlsrtf";
            this.lvDoc.HideSelection = false;
            this.lvDoc.LabelEdit = true;
            this.lvDoc.Location = new System.Drawing.Point(466, 35);
            this.lvDoc.Name = "lvDoc";
            this.lvDoc.Size = new System.Drawing.Size(163, 340);
            this.lvDoc.TabIndex = 2;
            this.lvDoc.UseCompatibleStateImageBehavior = false;
            // 
            // Header1
            // 
            this.Header1.Width = 200;
            // 
            // Header2
            // 
            this.Header2.Width = 100;
            // 
            // Header3
            // 
            this.Header3.Width = 150;
            // 
            // Header4
            // 
            this.Header4.Width = 100;
            // 
            // Header5
            // 
            this.Header5.Width = 100;
            // 
            // CK_mode0
            // 
            this.CK_mode0.AutoSize = true;
            this.CK_mode0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CK_mode0.Location = new System.Drawing.Point(7, 388);
            this.CK_mode0.Name = "CK_mode0";
            this.CK_mode0.Size = new System.Drawing.Size(72, 16);
            this.CK_mode0.TabIndex = 3;
            this.CK_mode0.Text = "相位模式";
            this.CK_mode0.UseVisualStyleBackColor = true;
            // 
            // CK_mode1
            // 
            this.CK_mode1.AutoSize = true;
            this.CK_mode1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CK_mode1.Location = new System.Drawing.Point(7, 411);
            this.CK_mode1.Name = "CK_mode1";
            this.CK_mode1.Size = new System.Drawing.Size(72, 16);
            this.CK_mode1.TabIndex = 3;
            this.CK_mode1.Text = "特征模式";
            this.CK_mode1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(129, 470);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "配准方式";
            this.label1.Visible = false;
            // 
            // btSnapshot
            // 
            this.btSnapshot.Location = new System.Drawing.Point(8, 182);
            this.btSnapshot.Name = "btSnapshot";
            this.btSnapshot.Size = new System.Drawing.Size(75, 26);
            this.btSnapshot.TabIndex = 64;
            this.btSnapshot.Text = "拍照";
            this.btSnapshot.Visible = false;
            // 
            // btEDFO
            // 
            this.btEDFO.Location = new System.Drawing.Point(89, 182);
            this.btEDFO.Name = "btEDFO";
            this.btEDFO.Size = new System.Drawing.Size(75, 26);
            this.btEDFO.TabIndex = 65;
            this.btEDFO.Text = "景深合成";
            this.btEDFO.Visible = false;
            // 
            // btdeleImage
            // 
            this.btdeleImage.Location = new System.Drawing.Point(120, 527);
            this.btdeleImage.Name = "btdeleImage";
            this.btdeleImage.Size = new System.Drawing.Size(122, 26);
            this.btdeleImage.TabIndex = 64;
            this.btdeleImage.Text = "删除选中图片";
            this.btdeleImage.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(8, 35);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(452, 340);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 67;
            this.pictureBox3.TabStop = false;
            // 
            // btdeleAllImage
            // 
            this.btdeleAllImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btdeleAllImage.ExclusionContainer = this;
            this.btdeleAllImage.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btdeleAllImage.ImageDefault")));
            this.btdeleAllImage.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btdeleAllImage.ImageDisable")));
            this.btdeleAllImage.ImageOver = ((System.Drawing.Image)(resources.GetObject("btdeleAllImage.ImageOver")));
            this.btdeleAllImage.ImageRect = new System.Drawing.Rectangle(0, 0, 29, 29);
            this.btdeleAllImage.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btdeleAllImage.ImageSelect")));
            this.btdeleAllImage.Location = new System.Drawing.Point(470, 400);
            this.btdeleAllImage.Name = "btdeleAllImage";
            this.btdeleAllImage.Size = new System.Drawing.Size(29, 29);
            this.btdeleAllImage.TabIndex = 68;
            this.btdeleAllImage.Text = "清空图片";
            // 
            // btoutputAllImage
            // 
            this.btoutputAllImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btoutputAllImage.ExclusionContainer = this;
            this.btoutputAllImage.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btoutputAllImage.ImageDefault")));
            this.btoutputAllImage.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btoutputAllImage.ImageDisable")));
            this.btoutputAllImage.ImageOver = ((System.Drawing.Image)(resources.GetObject("btoutputAllImage.ImageOver")));
            this.btoutputAllImage.ImageRect = new System.Drawing.Rectangle(0, 0, 29, 29);
            this.btoutputAllImage.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btoutputAllImage.ImageSelect")));
            this.btoutputAllImage.Location = new System.Drawing.Point(598, 400);
            this.btoutputAllImage.Name = "btoutputAllImage";
            this.btoutputAllImage.Size = new System.Drawing.Size(29, 29);
            this.btoutputAllImage.TabIndex = 69;
            this.btoutputAllImage.Text = "拍照";
            // 
            // btOutputImage
            // 
            this.btOutputImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btOutputImage.ExclusionContainer = this;
            this.btOutputImage.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btOutputImage.ImageDefault")));
            this.btOutputImage.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btOutputImage.ImageDisable")));
            this.btOutputImage.ImageOver = ((System.Drawing.Image)(resources.GetObject("btOutputImage.ImageOver")));
            this.btOutputImage.ImageRect = new System.Drawing.Rectangle(0, 0, 29, 29);
            this.btOutputImage.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btOutputImage.ImageSelect")));
            this.btOutputImage.Location = new System.Drawing.Point(533, 400);
            this.btOutputImage.Name = "btOutputImage";
            this.btOutputImage.Size = new System.Drawing.Size(29, 29);
            this.btOutputImage.TabIndex = 70;
            this.btOutputImage.Text = "拍照";
            // 
            // btcayonghe
            // 
            this.btcayonghe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btcayonghe.ExclusionContainer = this;
            this.btcayonghe.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btcayonghe.ImageDefault")));
            this.btcayonghe.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btcayonghe.ImageDisable")));
            this.btcayonghe.ImageOver = ((System.Drawing.Image)(resources.GetObject("btcayonghe.ImageOver")));
            this.btcayonghe.ImageRect = new System.Drawing.Rectangle(0, 0, 29, 29);
            this.btcayonghe.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btcayonghe.ImageSelect")));
            this.btcayonghe.Location = new System.Drawing.Point(343, 400);
            this.btcayonghe.Name = "btcayonghe";
            this.btcayonghe.Size = new System.Drawing.Size(29, 29);
            this.btcayonghe.TabIndex = 71;
            this.btcayonghe.Text = "拍照";
            // 
            // btRedo
            // 
            this.btRedo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btRedo.ExclusionContainer = this;
            this.btRedo.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btRedo.ImageDefault")));
            this.btRedo.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btRedo.ImageDisable")));
            this.btRedo.ImageOver = ((System.Drawing.Image)(resources.GetObject("btRedo.ImageOver")));
            this.btRedo.ImageRect = new System.Drawing.Rectangle(0, 0, 29, 29);
            this.btRedo.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btRedo.ImageSelect")));
            this.btRedo.Location = new System.Drawing.Point(405, 400);
            this.btRedo.Name = "btRedo";
            this.btRedo.Size = new System.Drawing.Size(29, 29);
            this.btRedo.TabIndex = 72;
            this.btRedo.Text = "撤消";
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Location = new System.Drawing.Point(141, 497);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(101, 12);
            this.lbMsg.TabIndex = 73;
            this.lbMsg.Text = "最大取图数为30张";
            // 
            // fenretroForm1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(635, 440);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.btdeleAllImage);
            this.Controls.Add(this.btoutputAllImage);
            this.Controls.Add(this.btOutputImage);
            this.Controls.Add(this.btcayonghe);
            this.Controls.Add(this.btRedo);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.btEDFO);
            this.Controls.Add(this.btdeleImage);
            this.Controls.Add(this.btSnapshot);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CK_mode1);
            this.Controls.Add(this.CK_mode0);
            this.Controls.Add(this.lvDoc);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fenretroForm1";
            this.ShowIcon = false;
            this.Text = "fenretroForm1";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Veltetec.oComponent.ListViewEx lvDoc;
        public System.Windows.Forms.ColumnHeader Header1;
        public System.Windows.Forms.ColumnHeader Header2;
        public System.Windows.Forms.ColumnHeader Header3;
        public System.Windows.Forms.ColumnHeader Header4;
        public System.Windows.Forms.ColumnHeader Header5;
        public System.Windows.Forms.CheckBox CK_mode0;
        public System.Windows.Forms.CheckBox CK_mode1;
        private System.Windows.Forms.Label label1;
        public Veltetec.oComponent.ButtonEx btSnapshot;
        public Veltetec.oComponent.ButtonEx btEDFO;
        public Veltetec.oComponent.ButtonEx btdeleImage;
        public System.Windows.Forms.PictureBox pictureBox3;
        public Veltetec.oComponent.TipButton btdeleAllImage;
        public Veltetec.oComponent.TipButton btoutputAllImage;
        public Veltetec.oComponent.TipButton btOutputImage;
        public Veltetec.oComponent.TipButton btcayonghe;
        public Veltetec.oComponent.TipButton btRedo;
        private System.Windows.Forms.Label lbMsg;
    }
}
