namespace Veltetec.oTool
{
    partial class VideoAdj
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoAdj));
            this.fpnVideoAdjust = new System.Windows.Forms.FlowLayoutPanel();
            this.ckWireless = new System.Windows.Forms.CheckBox();
            this.lbtzColorCurves = new System.Windows.Forms.Label();
            this.cktextCorler = new System.Windows.Forms.CheckBox();
            this.pllbcbPreviewRes = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbcbPreviewRes = new System.Windows.Forms.Label();
            this.pllbcbSnapRes = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lbcbSnapRes = new System.Windows.Forms.Label();
            this.pllbcbSnapFileType = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lbcbSnapFileType = new System.Windows.Forms.Label();
            this.Ck_ImageAdd_4K_3840 = new System.Windows.Forms.CheckBox();
            this.displayCtrlW = new System.Windows.Forms.Label();
            this.pixit_pro_A_left_logo = new System.Windows.Forms.PictureBox();
            this.tzColorCurves = new oComponent.TrackEditBarEx();
            this.KoWndClipBox = new oComponent.GroupBoxEx();
            this.ckManualSingleClip = new oComponent.RadioButtonEx();
            this.ckNoClip = new oComponent.RadioButtonEx();
            this.ckMutilClip = new oComponent.RadioButtonEx();
            this.ckSingleClip = new oComponent.RadioButtonEx();
            this.TwoCamBox = new oComponent.GroupBoxEx();
            this.ckPic2 = new oComponent.RadioButtonEx();
            this.ckPic0 = new oComponent.RadioButtonEx();
            this.ckPic1 = new oComponent.RadioButtonEx();
            this.cbPreviewRes = new oComponent.ComboBoxEx();
            this.cbSnapRes = new oComponent.ComboBoxEx();
            this.cbSnapFileType = new oComponent.ComboBoxEx();
            this.plHDMI_Rs = new System.Windows.Forms.Panel();
            this.lbcbHDMI_Rs = new System.Windows.Forms.Label();
            this.cbHDMI_Rs = new oComponent.ComboBoxEx();
            this.btCA800_LanStat = new oComponent.TipButton();
            this.dpibox = new oComponent.GroupBoxEx();
            this.radioButtonEx1 = new oComponent.RadioButtonEx();
            this.rdDeviceDpi = new oComponent.RadioButtonEx();
            this.rdA4Dpi = new oComponent.RadioButtonEx();
            this.fpnVideoAdjust.SuspendLayout();
            this.pllbcbPreviewRes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pllbcbSnapRes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pllbcbSnapFileType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pixit_pro_A_left_logo)).BeginInit();
            this.KoWndClipBox.SuspendLayout();
            this.TwoCamBox.SuspendLayout();
            this.dpibox.SuspendLayout();
            this.plHDMI_Rs.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpnVideoAdjust
            // 
            this.fpnVideoAdjust.Controls.Add(this.ckWireless);
            this.fpnVideoAdjust.Controls.Add(this.lbtzColorCurves);
            this.fpnVideoAdjust.Controls.Add(this.cktextCorler);
            this.fpnVideoAdjust.Controls.Add(this.tzColorCurves);
            this.fpnVideoAdjust.Controls.Add(this.KoWndClipBox);
            this.fpnVideoAdjust.Controls.Add(this.TwoCamBox);
            this.fpnVideoAdjust.Controls.Add(this.pllbcbPreviewRes);
            this.fpnVideoAdjust.Controls.Add(this.cbPreviewRes);
            this.fpnVideoAdjust.Controls.Add(this.pllbcbSnapRes);
            this.fpnVideoAdjust.Controls.Add(this.cbSnapRes);
            this.fpnVideoAdjust.Controls.Add(this.pllbcbSnapFileType);
            this.fpnVideoAdjust.Controls.Add(this.cbSnapFileType);
            this.fpnVideoAdjust.Controls.Add(this.plHDMI_Rs);
            this.fpnVideoAdjust.Controls.Add(this.cbHDMI_Rs);
            this.fpnVideoAdjust.Controls.Add(this.Ck_ImageAdd_4K_3840);
            this.fpnVideoAdjust.Controls.Add(this.btCA800_LanStat);
            this.fpnVideoAdjust.Controls.Add(this.dpibox);
            this.fpnVideoAdjust.Controls.Add(this.displayCtrlW);
            this.fpnVideoAdjust.Controls.Add(this.pixit_pro_A_left_logo);
            this.fpnVideoAdjust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnVideoAdjust.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fpnVideoAdjust.Location = new System.Drawing.Point(0, 0);
            this.fpnVideoAdjust.Name = "fpnVideoAdjust";
            this.fpnVideoAdjust.Padding = new System.Windows.Forms.Padding(10, 7, 0, 0);
            this.fpnVideoAdjust.Size = new System.Drawing.Size(215, 560);
            this.fpnVideoAdjust.TabIndex = 0;
            // 
            // ckWireless
            // 
            this.ckWireless.Location = new System.Drawing.Point(13, 12);
            this.ckWireless.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.ckWireless.Name = "ckWireless";
            this.ckWireless.Size = new System.Drawing.Size(160, 16);
            this.ckWireless.TabIndex = 114;
            this.ckWireless.Text = "连接无线设备";
            this.ckWireless.UseVisualStyleBackColor = true;
            this.ckWireless.Visible = false;
            // 
            // lbtzColorCurves
            // 
            this.lbtzColorCurves.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbtzColorCurves.Location = new System.Drawing.Point(13, 36);
            this.lbtzColorCurves.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lbtzColorCurves.Name = "lbtzColorCurves";
            this.lbtzColorCurves.Size = new System.Drawing.Size(160, 12);
            this.lbtzColorCurves.TabIndex = 113;
            this.lbtzColorCurves.Text = "智能增强";
            // 
            // cktextCorler
            // 
            this.cktextCorler.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cktextCorler.Location = new System.Drawing.Point(13, 51);
            this.cktextCorler.Name = "cktextCorler";
            this.cktextCorler.Size = new System.Drawing.Size(160, 16);
            this.cktextCorler.TabIndex = 112;
            this.cktextCorler.Text = "一键智能";
            this.cktextCorler.UseVisualStyleBackColor = true;
            // 
            // pllbcbPreviewRes
            // 
            this.pllbcbPreviewRes.Controls.Add(this.pictureBox1);
            this.pllbcbPreviewRes.Controls.Add(this.lbcbPreviewRes);
            this.pllbcbPreviewRes.Location = new System.Drawing.Point(13, 309);
            this.pllbcbPreviewRes.Name = "pllbcbPreviewRes";
            this.pllbcbPreviewRes.Size = new System.Drawing.Size(202, 22);
            this.pllbcbPreviewRes.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::oTool.Properties.Resources.media_queries_64px;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(3, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 118;
            this.pictureBox1.TabStop = false;
            // 
            // lbcbPreviewRes
            // 
            this.lbcbPreviewRes.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbcbPreviewRes.Location = new System.Drawing.Point(26, 5);
            this.lbcbPreviewRes.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lbcbPreviewRes.Name = "lbcbPreviewRes";
            this.lbcbPreviewRes.Size = new System.Drawing.Size(160, 12);
            this.lbcbPreviewRes.TabIndex = 117;
            this.lbcbPreviewRes.Text = "预览分辨率";
            // 
            // pllbcbSnapRes
            // 
            this.pllbcbSnapRes.Controls.Add(this.pictureBox2);
            this.pllbcbSnapRes.Controls.Add(this.lbcbSnapRes);
            this.pllbcbSnapRes.Location = new System.Drawing.Point(13, 361);
            this.pllbcbSnapRes.Name = "pllbcbSnapRes";
            this.pllbcbSnapRes.Size = new System.Drawing.Size(202, 22);
            this.pllbcbSnapRes.TabIndex = 126;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::oTool.Properties.Resources.hd_1080p_64px;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(3, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.TabIndex = 118;
            this.pictureBox2.TabStop = false;
            // 
            // lbcbSnapRes
            // 
            this.lbcbSnapRes.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbcbSnapRes.Location = new System.Drawing.Point(26, 6);
            this.lbcbSnapRes.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lbcbSnapRes.Name = "lbcbSnapRes";
            this.lbcbSnapRes.Size = new System.Drawing.Size(160, 12);
            this.lbcbSnapRes.TabIndex = 116;
            this.lbcbSnapRes.Text = "拍照分辨率";
            // 
            // pllbcbSnapFileType
            // 
            this.pllbcbSnapFileType.Controls.Add(this.pictureBox3);
            this.pllbcbSnapFileType.Controls.Add(this.lbcbSnapFileType);
            this.pllbcbSnapFileType.Location = new System.Drawing.Point(13, 413);
            this.pllbcbSnapFileType.Name = "pllbcbSnapFileType";
            this.pllbcbSnapFileType.Size = new System.Drawing.Size(202, 22);
            this.pllbcbSnapFileType.TabIndex = 127;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::oTool.Properties.Resources.jpg_64px;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(3, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 118;
            this.pictureBox3.TabStop = false;
            // 
            // lbcbSnapFileType
            // 
            this.lbcbSnapFileType.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbcbSnapFileType.Location = new System.Drawing.Point(26, 5);
            this.lbcbSnapFileType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lbcbSnapFileType.Name = "lbcbSnapFileType";
            this.lbcbSnapFileType.Size = new System.Drawing.Size(160, 12);
            this.lbcbSnapFileType.TabIndex = 115;
            this.lbcbSnapFileType.Text = "拍照文件类型";
            // 
            // Ck_ImageAdd_4K_3840
            // 
            this.Ck_ImageAdd_4K_3840.AutoSize = true;
            this.Ck_ImageAdd_4K_3840.Location = new System.Drawing.Point(16, 478);
            this.Ck_ImageAdd_4K_3840.Margin = new System.Windows.Forms.Padding(6, 16, 0, 3);
            this.Ck_ImageAdd_4K_3840.Name = "Ck_ImageAdd_4K_3840";
            this.Ck_ImageAdd_4K_3840.Size = new System.Drawing.Size(78, 16);
            this.Ck_ImageAdd_4K_3840.TabIndex = 128;
            this.Ck_ImageAdd_4K_3840.Text = "checkBox1";
            this.Ck_ImageAdd_4K_3840.UseVisualStyleBackColor = true;
            this.Ck_ImageAdd_4K_3840.Visible = false;
            // 
            // displayCtrlW
            // 
            this.displayCtrlW.AutoSize = true;
            this.displayCtrlW.Location = new System.Drawing.Point(221, 89);
            this.displayCtrlW.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.displayCtrlW.Name = "displayCtrlW";
            this.displayCtrlW.Size = new System.Drawing.Size(149, 12);
            this.displayCtrlW.TabIndex = 125;
            this.displayCtrlW.Text = "显示/隐藏 快捷键Ctrl + W";
            this.displayCtrlW.Visible = false;
            // 
            // pixit_pro_A_left_logo
            // 
            this.pixit_pro_A_left_logo.Location = new System.Drawing.Point(221, 104);
            this.pixit_pro_A_left_logo.Name = "pixit_pro_A_left_logo";
            this.pixit_pro_A_left_logo.Size = new System.Drawing.Size(195, 50);
            this.pixit_pro_A_left_logo.TabIndex = 129;
            this.pixit_pro_A_left_logo.TabStop = false;
            this.pixit_pro_A_left_logo.Visible = false;
            // 
            // tzColorCurves
            // 
            this.tzColorCurves.BackColor = System.Drawing.SystemColors.Control;
            this.tzColorCurves.ForeColor = System.Drawing.Color.White;
            this.tzColorCurves.Location = new System.Drawing.Point(13, 73);
            this.tzColorCurves.Max = 100;
            this.tzColorCurves.MinimumSize = new System.Drawing.Size(100, 20);
            this.tzColorCurves.Name = "tzColorCurves";
            this.tzColorCurves.Percent = 0F;
            this.tzColorCurves.PercentMode = true;
            this.tzColorCurves.Size = new System.Drawing.Size(174, 20);
            this.tzColorCurves.TabIndex = 118;
            this.tzColorCurves.ValueText = "0";
            // 
            // KoWndClipBox
            // 
            this.KoWndClipBox.Controls.Add(this.ckManualSingleClip);
            this.KoWndClipBox.Controls.Add(this.ckNoClip);
            this.KoWndClipBox.Controls.Add(this.ckMutilClip);
            this.KoWndClipBox.Controls.Add(this.ckSingleClip);
            this.KoWndClipBox.Location = new System.Drawing.Point(10, 96);
            this.KoWndClipBox.Margin = new System.Windows.Forms.Padding(0);
            this.KoWndClipBox.Name = "KoWndClipBox";
            this.KoWndClipBox.Padding = new System.Windows.Forms.Padding(0);
            this.KoWndClipBox.Size = new System.Drawing.Size(198, 113);
            this.KoWndClipBox.TabIndex = 123;
            this.KoWndClipBox.TabStop = false;
            this.KoWndClipBox.Text = "自动裁切";
            // 
            // ckManualSingleClip
            // 
            this.ckManualSingleClip.AutoSize = true;
            this.ckManualSingleClip.Location = new System.Drawing.Point(14, 93);
            this.ckManualSingleClip.Name = "ckManualSingleClip";
            this.ckManualSingleClip.Size = new System.Drawing.Size(47, 16);
            this.ckManualSingleClip.TabIndex = 3;
            this.ckManualSingleClip.Text = "多图";
            this.ckManualSingleClip.UseVisualStyleBackColor = true;
            // 
            // ckNoClip
            // 
            this.ckNoClip.AutoSize = true;
            this.ckNoClip.Checked = true;
            this.ckNoClip.Location = new System.Drawing.Point(14, 28);
            this.ckNoClip.Name = "ckNoClip";
            this.ckNoClip.Size = new System.Drawing.Size(59, 16);
            this.ckNoClip.TabIndex = 2;
            this.ckNoClip.TabStop = true;
            this.ckNoClip.Text = "不裁切";
            this.ckNoClip.UseVisualStyleBackColor = true;
            // 
            // ckMutilClip
            // 
            this.ckMutilClip.AutoSize = true;
            this.ckMutilClip.Location = new System.Drawing.Point(14, 71);
            this.ckMutilClip.Name = "ckMutilClip";
            this.ckMutilClip.Size = new System.Drawing.Size(47, 16);
            this.ckMutilClip.TabIndex = 1;
            this.ckMutilClip.Text = "多图";
            this.ckMutilClip.UseVisualStyleBackColor = true;
            // 
            // ckSingleClip
            // 
            this.ckSingleClip.AutoSize = true;
            this.ckSingleClip.Location = new System.Drawing.Point(14, 49);
            this.ckSingleClip.Name = "ckSingleClip";
            this.ckSingleClip.Size = new System.Drawing.Size(47, 16);
            this.ckSingleClip.TabIndex = 0;
            this.ckSingleClip.Text = "单图";
            this.ckSingleClip.UseVisualStyleBackColor = true;
            // 
            // TwoCamBox
            // 
            this.TwoCamBox.Controls.Add(this.ckPic2);
            this.TwoCamBox.Controls.Add(this.ckPic0);
            this.TwoCamBox.Controls.Add(this.ckPic1);
            this.TwoCamBox.Location = new System.Drawing.Point(10, 214);
            this.TwoCamBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.TwoCamBox.Name = "TwoCamBox";
            this.TwoCamBox.Padding = new System.Windows.Forms.Padding(0);
            this.TwoCamBox.Size = new System.Drawing.Size(198, 92);
            this.TwoCamBox.TabIndex = 119;
            this.TwoCamBox.TabStop = false;
            this.TwoCamBox.Text = "双摄像头拍照";
            // 
            // ckPic2
            // 
            this.ckPic2.Location = new System.Drawing.Point(17, 73);
            this.ckPic2.Name = "ckPic2";
            this.ckPic2.Size = new System.Drawing.Size(178, 16);
            this.ckPic2.TabIndex = 1;
            this.ckPic2.Text = "拍照图片上下合并";
            this.ckPic2.UseVisualStyleBackColor = true;
            // 
            // ckPic0
            // 
            this.ckPic0.Checked = true;
            this.ckPic0.Location = new System.Drawing.Point(17, 28);
            this.ckPic0.Name = "ckPic0";
            this.ckPic0.Size = new System.Drawing.Size(178, 16);
            this.ckPic0.TabIndex = 1;
            this.ckPic0.TabStop = true;
            this.ckPic0.Text = "拍照图片不合并";
            this.ckPic0.UseVisualStyleBackColor = true;
            // 
            // ckPic1
            // 
            this.ckPic1.Location = new System.Drawing.Point(17, 50);
            this.ckPic1.Name = "ckPic1";
            this.ckPic1.Size = new System.Drawing.Size(178, 16);
            this.ckPic1.TabIndex = 1;
            this.ckPic1.Text = "拍照图片左右合并";
            this.ckPic1.UseVisualStyleBackColor = true;
            // 
            // cbPreviewRes
            // 
            this.cbPreviewRes.BellSizeF = new System.Drawing.SizeF(0F, 0F);
            this.cbPreviewRes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreviewRes.FormattingEnabled = true;
            this.cbPreviewRes.Location = new System.Drawing.Point(33, 335);
            this.cbPreviewRes.Margin = new System.Windows.Forms.Padding(23, 1, 3, 3);
            this.cbPreviewRes.Name = "cbPreviewRes";
            this.cbPreviewRes.Size = new System.Drawing.Size(110, 20);
            this.cbPreviewRes.TabIndex = 120;
            // 
            // cbSnapRes
            // 
            this.cbSnapRes.BellSizeF = new System.Drawing.SizeF(0F, 0F);
            this.cbSnapRes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSnapRes.FormattingEnabled = true;
            this.cbSnapRes.Location = new System.Drawing.Point(33, 387);
            this.cbSnapRes.Margin = new System.Windows.Forms.Padding(23, 1, 3, 3);
            this.cbSnapRes.Name = "cbSnapRes";
            this.cbSnapRes.Size = new System.Drawing.Size(110, 20);
            this.cbSnapRes.TabIndex = 122;
            this.cbSnapRes.VisibleChanged += new System.EventHandler(this.cbSnapRes_VisibleChanged);
            // 
            // cbSnapFileType
            // 
            this.cbSnapFileType.BellSizeF = new System.Drawing.SizeF(0F, 0F);
            this.cbSnapFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSnapFileType.FormattingEnabled = true;
            this.cbSnapFileType.Location = new System.Drawing.Point(33, 439);
            this.cbSnapFileType.Margin = new System.Windows.Forms.Padding(23, 1, 3, 3);
            this.cbSnapFileType.Name = "cbSnapFileType";
            this.cbSnapFileType.Size = new System.Drawing.Size(110, 20);
            this.cbSnapFileType.TabIndex = 121;
            this.cbSnapFileType.Visible = false;
            this.cbSnapFileType.VisibleChanged += new System.EventHandler(this.cbSnapFileType_VisibleChanged);
            // 
            // plHDMI_Rs
            // 
            this.plHDMI_Rs.Controls.Add(this.lbcbHDMI_Rs);
            this.plHDMI_Rs.Location = new System.Drawing.Point(13, 462);
            this.plHDMI_Rs.Name = "plHDMI_Rs";
            this.plHDMI_Rs.Size = new System.Drawing.Size(202, 22);
            this.plHDMI_Rs.TabIndex = 131;
            this.plHDMI_Rs.Visible = false;
            // 
            // lbcbHDMI_Rs
            // 
            this.lbcbHDMI_Rs.Location = new System.Drawing.Point(23, 4);
            this.lbcbHDMI_Rs.Name = "lbcbHDMI_Rs";
            this.lbcbHDMI_Rs.Size = new System.Drawing.Size(170, 14);
            this.lbcbHDMI_Rs.TabIndex = 0;
            this.lbcbHDMI_Rs.Text = "HDMI分辨率";
            // 
            // cbHDMI_Rs
            // 
            this.cbHDMI_Rs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHDMI_Rs.FormattingEnabled = true;
            this.cbHDMI_Rs.Location = new System.Drawing.Point(33, 485);
            this.cbHDMI_Rs.Margin = new System.Windows.Forms.Padding(23, 1, 3, 3);
            this.cbHDMI_Rs.Name = "cbHDMI_Rs";
            this.cbHDMI_Rs.Size = new System.Drawing.Size(110, 20);
            this.cbHDMI_Rs.TabIndex = 132;
            this.cbHDMI_Rs.Visible = false;
            // 
            // btCA800_LanStat
            // 
            this.btCA800_LanStat.Exclusion = true;
            this.btCA800_LanStat.ExclusionContainer = this.fpnVideoAdjust;
            this.btCA800_LanStat.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btCA800_LanStat.ImageDefault")));
            this.btCA800_LanStat.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btCA800_LanStat.ImageDisable")));
            this.btCA800_LanStat.ImageOver = ((System.Drawing.Image)(resources.GetObject("btCA800_LanStat.ImageOver")));
            this.btCA800_LanStat.ImageRect = new System.Drawing.Rectangle(0, 0, 32, 32);
            this.btCA800_LanStat.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btCA800_LanStat.ImageSelect")));
            this.btCA800_LanStat.Location = new System.Drawing.Point(13, 500);
            this.btCA800_LanStat.Name = "btCA800_LanStat";
            this.btCA800_LanStat.SelfLocking = true;
            this.btCA800_LanStat.Size = new System.Drawing.Size(32, 32);
            this.btCA800_LanStat.TabIndex = 130;
            this.btCA800_LanStat.Text = "tooltip";
            this.btCA800_LanStat.Visible = false;
            // 
            // dpibox
            // 
            this.dpibox.Controls.Add(this.radioButtonEx1);
            this.dpibox.Controls.Add(this.rdDeviceDpi);
            this.dpibox.Controls.Add(this.rdA4Dpi);
            this.dpibox.Location = new System.Drawing.Point(218, 12);
            this.dpibox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.dpibox.Name = "dpibox";
            this.dpibox.Padding = new System.Windows.Forms.Padding(0);
            this.dpibox.Size = new System.Drawing.Size(198, 67);
            this.dpibox.TabIndex = 124;
            this.dpibox.TabStop = false;
            this.dpibox.Text = "拍照文件Dpi设置1";
            this.dpibox.Visible = false;
            // 
            // radioButtonEx1
            // 
            this.radioButtonEx1.Location = new System.Drawing.Point(17, 73);
            this.radioButtonEx1.Name = "radioButtonEx1";
            this.radioButtonEx1.Size = new System.Drawing.Size(178, 16);
            this.radioButtonEx1.TabIndex = 1;
            this.radioButtonEx1.Text = "拍照图片上下合并";
            this.radioButtonEx1.UseVisualStyleBackColor = true;
            // 
            // rdDeviceDpi
            // 
            this.rdDeviceDpi.Checked = true;
            this.rdDeviceDpi.Location = new System.Drawing.Point(17, 28);
            this.rdDeviceDpi.Name = "rdDeviceDpi";
            this.rdDeviceDpi.Size = new System.Drawing.Size(178, 16);
            this.rdDeviceDpi.TabIndex = 1;
            this.rdDeviceDpi.TabStop = true;
            this.rdDeviceDpi.Text = "默认(从设备设置)1";
            this.rdDeviceDpi.UseVisualStyleBackColor = true;
            // 
            // rdA4Dpi
            // 
            this.rdA4Dpi.Location = new System.Drawing.Point(17, 50);
            this.rdA4Dpi.Name = "rdA4Dpi";
            this.rdA4Dpi.Size = new System.Drawing.Size(178, 16);
            this.rdA4Dpi.TabIndex = 1;
            this.rdA4Dpi.Text = "从A4纸尺寸设置1";
            this.rdA4Dpi.UseVisualStyleBackColor = true;
            // 
            // VideoAdj
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.fpnVideoAdjust);
            this.Name = "VideoAdj";
            this.Size = new System.Drawing.Size(215, 560);
            this.fpnVideoAdjust.ResumeLayout(false);
            this.fpnVideoAdjust.PerformLayout();
            this.pllbcbPreviewRes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pllbcbSnapRes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pllbcbSnapFileType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pixit_pro_A_left_logo)).EndInit();
            this.KoWndClipBox.ResumeLayout(false);
            this.KoWndClipBox.PerformLayout();
            this.TwoCamBox.ResumeLayout(false);
            this.dpibox.ResumeLayout(false);
            this.plHDMI_Rs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel fpnVideoAdjust;
        private oComponent.GroupBoxEx TwoCamBox;
        private oComponent.RadioButtonEx ckPic2;
        private oComponent.RadioButtonEx ckPic0;
        private oComponent.RadioButtonEx ckPic1;
        private oComponent.ComboBoxEx cbSnapFileType;
        private oComponent.ComboBoxEx cbSnapRes;
        private oComponent.ComboBoxEx cbPreviewRes;
        private oComponent.TrackEditBarEx tzColorCurves;
        private System.Windows.Forms.Label lbcbSnapFileType;
        private System.Windows.Forms.CheckBox ckWireless;
        private System.Windows.Forms.Label lbtzColorCurves;
        private System.Windows.Forms.CheckBox cktextCorler;
        private oComponent.GroupBoxEx KoWndClipBox;
        private oComponent.RadioButtonEx ckNoClip;
        private oComponent.RadioButtonEx ckMutilClip;
        private oComponent.RadioButtonEx ckSingleClip;
        private oComponent.RadioButtonEx ckManualSingleClip;
        private oComponent.GroupBoxEx dpibox;
        private oComponent.RadioButtonEx radioButtonEx1;
        private oComponent.RadioButtonEx rdDeviceDpi;
        private oComponent.RadioButtonEx rdA4Dpi;
        private System.Windows.Forms.Label displayCtrlW;
        public System.Windows.Forms.Label lbcbPreviewRes;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pllbcbSnapFileType;
        private System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.Panel pllbcbPreviewRes;
        public System.Windows.Forms.Panel pllbcbSnapRes;
        public System.Windows.Forms.CheckBox Ck_ImageAdd_4K_3840;
        public System.Windows.Forms.Label lbcbSnapRes;
        public System.Windows.Forms.PictureBox pixit_pro_A_left_logo;
        public oComponent.TipButton btCA800_LanStat;
        /// <summary>
        /// HDMI 输出分辨率: 标题栏与下拉框, 由主窗体按设备显示并填入选项
        /// </summary>
        public System.Windows.Forms.Panel plHDMI_Rs;
        private System.Windows.Forms.Label lbcbHDMI_Rs;
        public oComponent.ComboBoxEx cbHDMI_Rs;
    }
}
