using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Lays out side panels, menus and previews; the full-screen preview shares pb_SSKDK0's
        /// paint and mouse handlers.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

            this.Doctoolsbar.Size = new System.Drawing.Size(197, 195);
            this.Doctoolsbar.TabIndex = 91;
            // 
            // tabPage17
            // 
            this.Page17.Controls.Add(this.DocCkRemoveBackground1);
            this.Page17.Controls.Add(this.DoctoolEarse);
            this.Page17.Controls.Add(this.Docdrawsetting);
            this.Page17.Location = new System.Drawing.Point(4, 41);
            this.Page17.Name = "Page17";
            this.Page17.Size = new System.Drawing.Size(222, 539);
            this.Page17.TabIndex = 17;
            this.Page17.Text = "tabPage17";
            this.Page17.UseVisualStyleBackColor = true;
            // 
            // DocCkRemoveBackground1
            // 
            this.DocCkRemoveBackground1.AutoSize = true;
            this.DocCkRemoveBackground1.Location = new System.Drawing.Point(25, 26);
            this.DocCkRemoveBackground1.Name = "DocCkRemoveBackground1";
            this.DocCkRemoveBackground1.Size = new System.Drawing.Size(72, 16);
            this.DocCkRemoveBackground1.TabIndex = 94;
            this.DocCkRemoveBackground1.Text = "擦除底色";
            this.DocCkRemoveBackground1.UseVisualStyleBackColor = true;
            // 
            // DoctoolEarse
            // 
            this.DoctoolEarse.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.DoctoolEarse.ForeColor = System.Drawing.Color.Black;
            this.DoctoolEarse.Location = new System.Drawing.Point(9, 1);
            this.DoctoolEarse.Margin = new System.Windows.Forms.Padding(4);
            this.DoctoolEarse.Name = "DoctoolEarse";
            this.DoctoolEarse.Size = new System.Drawing.Size(197, 145);
            this.DoctoolEarse.TabIndex = 92;
            // 
            // Docdrawsetting
            // 
            this.Docdrawsetting.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Docdrawsetting.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Docdrawsetting.Location = new System.Drawing.Point(-4, 236);
            this.Docdrawsetting.Margin = new System.Windows.Forms.Padding(1);
            this.Docdrawsetting.Name = "Docdrawsetting";
            this.Docdrawsetting.Size = new System.Drawing.Size(197, 102);
            this.Docdrawsetting.TabIndex = 91;
            this.Docdrawsetting.Visible = false;
           
            // 
            // tabPage18
            // 
            this.Page18.Controls.Add(this.DocinsertFontPic);
            this.Page18.Location = new System.Drawing.Point(4, 41);
            this.Page18.Name = "Page18";
            this.Page18.Size = new System.Drawing.Size(222, 539);
            this.Page18.TabIndex = 18;
            this.Page18.Text = "tabPage18";
            this.Page18.UseVisualStyleBackColor = true;
            // 
            // DocinsertFontPic
            // 
            this.DocinsertFontPic.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.DocinsertFontPic.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.DocinsertFontPic.Location = new System.Drawing.Point(4, 0);
            this.DocinsertFontPic.Margin = new System.Windows.Forms.Padding(1);
            this.DocinsertFontPic.Name = "DocinsertFontPic";
            this.DocinsertFontPic.Size = new System.Drawing.Size(197, 346);
            this.DocinsertFontPic.TabIndex = 91;

            // 
            // tabPage19
            // 
            this.Page19.Controls.Add(this.DoccrossRulesetting);
            this.Page19.Controls.Add(this.DocmarkingTools);
            this.Page19.Location = new System.Drawing.Point(4, 41);
            this.Page19.Name = "Page19";
            this.Page19.Size = new System.Drawing.Size(222, 539);
            this.Page19.TabIndex = 19;
            this.Page19.Text = "tabPage30";
            this.Page19.UseVisualStyleBackColor = true;
            // 
            // DoccrossRulesetting
            // 
            this.DoccrossRulesetting.BackColor = System.Drawing.SystemColors.Control;
            this.DoccrossRulesetting.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.DoccrossRulesetting.Location = new System.Drawing.Point(3, 1);
            this.DoccrossRulesetting.Margin = new System.Windows.Forms.Padding(4);
            this.DoccrossRulesetting.Name = "DoccrossRulesetting";
            this.DoccrossRulesetting.Size = new System.Drawing.Size(200, 252);
            this.DoccrossRulesetting.TabIndex = 2;
            // 
            // DocmarkingTools
            // 
            this.DocmarkingTools.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.DocmarkingTools.Location = new System.Drawing.Point(8, 350);
            this.DocmarkingTools.Margin = new System.Windows.Forms.Padding(4);
            this.DocmarkingTools.Name = "DocmarkingTools";
            this.DocmarkingTools.Size = new System.Drawing.Size(192, 208);
            this.DocmarkingTools.TabIndex = 0;
            this.DocmarkingTools.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // fontDialog1
            // 
            this.fontDialog1.Color = System.Drawing.SystemColors.ControlText;
            this.fontDialog1.FixedPitchOnly = true;
            this.fontDialog1.FontMustExist = true;
            // 
            // lbRecordTime
            // 
            this.lbRecordTime.AutoSize = true;
            this.lbRecordTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbRecordTime.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRecordTime.ForeColor = System.Drawing.Color.Red;
            this.lbRecordTime.Location = new System.Drawing.Point(472, 0);
            this.lbRecordTime.Name = "lbRecordTime";
            this.lbRecordTime.Size = new System.Drawing.Size(89, 19);
            this.lbRecordTime.TabIndex = 89;
            this.lbRecordTime.Text = "00:00:00";
            this.lbRecordTime.Visible = false;
            // 
            // mnRightSlideshow
            // 
            this.mnRightSlideshow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnRightPlay,
            this.mnRightPause,
            this.mnRightStop});
            this.mnRightSlideshow.Name = "mnRightExAdaptSize";
            this.mnRightSlideshow.ShowImageMargin = false;
            this.mnRightSlideshow.Size = new System.Drawing.Size(76, 70);
            // 
            // mnRightPlay
            // 
            this.mnRightPlay.Enabled = false;
            this.mnRightPlay.Name = "mnRightPlay";
            this.mnRightPlay.Size = new System.Drawing.Size(75, 22);
            this.mnRightPlay.Text = "播放";
            // 
            // mnRightPause
            // 
            this.mnRightPause.Name = "mnRightPause";
            this.mnRightPause.Size = new System.Drawing.Size(75, 22);
            this.mnRightPause.Text = "暂停";
            // 
            // mnRightStop
            // 
            this.mnRightStop.Name = "mnRightStop";
            this.mnRightStop.Size = new System.Drawing.Size(75, 22);
            this.mnRightStop.Text = "停止";
            // 
            // tmrZoom
            // 
            this.tmrZoom.Interval = 300;
            // 
            // printDt1
            // 
            this.printDt1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDt1_BeginPrint);
            // 
            // txtInsertText
            // 
            this.txtInsertText.ForeColor = System.Drawing.Color.Black;
            this.txtInsertText.Location = new System.Drawing.Point(116, 123);
            this.txtInsertText.Multiline = true;
            this.txtInsertText.Name = "txtInsertText";
            this.txtInsertText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInsertText.Size = new System.Drawing.Size(211, 63);
            this.txtInsertText.TabIndex = 91;
            this.txtInsertText.Visible = false;
            // 
            // lbVideoToolsText
            // 
            this.lbVideoToolsText.AutoSize = true;
            this.lbVideoToolsText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbVideoToolsText.ForeColor = System.Drawing.Color.White;
            this.lbVideoToolsText.Location = new System.Drawing.Point(21, 6);
            this.lbVideoToolsText.Name = "lbVideoToolsText";
            this.lbVideoToolsText.Size = new System.Drawing.Size(41, 12);
            this.lbVideoToolsText.TabIndex = 0;
            this.lbVideoToolsText.Text = "label1";
            this.lbVideoToolsText.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(10, 16);
            this.pictureBox1.TabIndex = 93;
            this.pictureBox1.TabStop = false;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Black;
            this.panelEx1.BoarderStyle = System.Windows.Forms.AnchorStyles.None;
            this.panelEx1.Controls.Add(this.ExportTool);
            this.panelEx1.Controls.Add(this.cbFileTypeFilter);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Index = 0;
            this.panelEx1.LabelLocation = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.panelEx1.LableText = "";
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.ShowLabel = true;
            this.panelEx1.Size = new System.Drawing.Size(174, 30);
            this.panelEx1.TabIndex = 2;
            this.panelEx1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEx1_Paint);
            // 
            // ExportTool
            // 
            this.ExportTool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ExportTool.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ExportTool.Location = new System.Drawing.Point(36, 3);
            this.ExportTool.Margin = new System.Windows.Forms.Padding(4);
            this.ExportTool.Name = "ExportTool";
            this.ExportTool.Size = new System.Drawing.Size(123, 25);
            this.ExportTool.TabIndex = 16;
            this.ExportTool.Visible = false;
            // 
            // cbFileTypeFilter
            // 
            this.cbFileTypeFilter.BackColor = System.Drawing.SystemColors.MenuText;
            this.cbFileTypeFilter.BellSizeF = new System.Drawing.SizeF(0F, 0F);
            this.cbFileTypeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFileTypeFilter.Font = new System.Drawing.Font("宋体", 9F);
            this.cbFileTypeFilter.FormattingEnabled = true;
            this.cbFileTypeFilter.Items.AddRange(new object[] {
            "0",
            "0",
            "0",
            "0",
            "0"});
            this.cbFileTypeFilter.Location = new System.Drawing.Point(4, 4);
            this.cbFileTypeFilter.Name = "cbFileTypeFilter";
            this.cbFileTypeFilter.Size = new System.Drawing.Size(177, 20);
            this.cbFileTypeFilter.TabIndex = 1;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.Black;
            this.panelEx2.BoarderStyle = System.Windows.Forms.AnchorStyles.None;
            this.panelEx2.Controls.Add(this.TabPicMes);
            this.panelEx2.Controls.Add(this.panelEx3);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Index = 0;
            this.panelEx2.LabelLocation = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.panelEx2.LableText = "";
            this.panelEx2.Location = new System.Drawing.Point(0, 30);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.ShowLabel = true;
            this.panelEx2.Size = new System.Drawing.Size(174, 543);
            this.panelEx2.TabIndex = 3;
            this.panelEx2.SizeChanged += new System.EventHandler(this.panelEx2_SizeChanged);
            // 
            // TabPicMes
            // 
            this.TabPicMes.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.TabPicMes.Controls.Add(this.tabPage28);
            this.TabPicMes.Controls.Add(this.tabPage29);
            this.TabPicMes.ItemSize = new System.Drawing.Size(0, 1);
            this.TabPicMes.Location = new System.Drawing.Point(21, 78);
            this.TabPicMes.Margin = new System.Windows.Forms.Padding(0);
            this.TabPicMes.Multiline = true;
            this.TabPicMes.Name = "TabPicMes";
            this.TabPicMes.Padding = new System.Drawing.Point(0, 0);
            this.TabPicMes.SelectedIndex = 0;
            this.TabPicMes.Size = new System.Drawing.Size(110, 411);
            this.TabPicMes.TabIndex = 1;
            this.TabPicMes.SelectedIndexChanged += new System.EventHandler(this.TabPicMes_SelectedIndexChanged);
            // 
            // tabPage28
            // 
            this.tabPage28.Controls.Add(this.lvDoc);
            this.tabPage28.Location = new System.Drawing.Point(4, 9);
            this.tabPage28.Name = "tabPage28";
            this.tabPage28.Size = new System.Drawing.Size(102, 398);
            this.tabPage28.TabIndex = 0;
            this.tabPage28.Text = "tabPage28";
            this.tabPage28.UseVisualStyleBackColor = true;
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
            this.lvDoc.ContextMenuStrip = this.mnListViewRight;
            this.lvDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDoc.Filter = ".folder.stc.jpg.bmp.png.tiff.gif.avi.mkv.mp4.wmv.asf.doc.docx.xlsrtf";
            this.lvDoc.HideSelection = false;
            this.lvDoc.LabelEdit = true;
            this.lvDoc.Location = new System.Drawing.Point(0, 0);
            this.lvDoc.Name = "lvDoc";
            this.lvDoc.Size = new System.Drawing.Size(102, 398);
            this.lvDoc.TabIndex = 1;
            this.lvDoc.UseCompatibleStateImageBehavior = false;
            this.lvDoc.SelectedIndexChanged += new System.EventHandler(this.lvDoc_SelectedIndexChanged);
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
            // tabPage29
            // 
            this.tabPage29.Controls.Add(this.tbResult);
            this.tabPage29.Location = new System.Drawing.Point(4, 9);
            this.tabPage29.Name = "tabPage29";
            this.tabPage29.Size = new System.Drawing.Size(102, 398);
            this.tabPage29.TabIndex = 1;
            this.tabPage29.Text = "tabPage29";
            this.tabPage29.UseVisualStyleBackColor = true;
            // 
            // tbResult
            // 
            this.tbResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbResult.ForeColor = System.Drawing.SystemColors.Window;
            this.tbResult.Location = new System.Drawing.Point(0, 0);
            this.tbResult.Multiline = true;
            this.tbResult.Name = "tbResult";
            this.tbResult.ReadOnly = true;
            this.tbResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbResult.Size = new System.Drawing.Size(102, 398);
            this.tbResult.TabIndex = 10;
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelEx3.BackColor = System.Drawing.Color.Black;
            this.panelEx3.BoarderStyle = System.Windows.Forms.AnchorStyles.None;
            this.panelEx3.Controls.Add(this.tabMacpic);
            this.panelEx3.Index = 0;
            this.panelEx3.LabelLocation = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.panelEx3.LableText = "";
            this.panelEx3.Location = new System.Drawing.Point(19, 508);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(115, 35);
            this.panelEx3.TabIndex = 4;
            // 
            // tabMacpic
            // 
            this.tabMacpic.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tabMacpic.BackColor = System.Drawing.Color.Red;
            this.tabMacpic.Location = new System.Drawing.Point(-37, 0);
            this.tabMacpic.MaximumSize = new System.Drawing.Size(300, 300);
            this.tabMacpic.Name = "tabMacpic";
            this.tabMacpic.Size = new System.Drawing.Size(190, 35);
            this.tabMacpic.TabIndex = 2;
            // 
            // tabUpperToolbar1
            // 
            this.tabUpperToolbar1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabUpperToolbar1.Controls.Add(this.tabPage26);
            this.tabUpperToolbar1.Controls.Add(this.tabPage27);
            this.tabUpperToolbar1.ItemSize = new System.Drawing.Size(0, 1);
            this.tabUpperToolbar1.Location = new System.Drawing.Point(774, 60);
            this.tabUpperToolbar1.Margin = new System.Windows.Forms.Padding(0);
            this.tabUpperToolbar1.Multiline = true;
            this.tabUpperToolbar1.Name = "tabUpperToolbar1";
            this.tabUpperToolbar1.Padding = new System.Drawing.Point(0, 0);
            this.tabUpperToolbar1.SelectedIndex = 0;
            this.tabUpperToolbar1.Size = new System.Drawing.Size(58, 30);
            this.tabUpperToolbar1.TabIndex = 0;
            // 
            // tabPage26
            // 
            this.tabPage26.Controls.Add(this.ToolEdit);
            this.tabPage26.Location = new System.Drawing.Point(4, 9);
            this.tabPage26.Name = "tabPage26";
            this.tabPage26.Size = new System.Drawing.Size(50, 17);
            this.tabPage26.TabIndex = 0;
            this.tabPage26.Text = "tabPage0";
            this.tabPage26.UseVisualStyleBackColor = true;
            // 
            // ToolEdit
            // 
            this.ToolEdit.Location = new System.Drawing.Point(27, -8);
            this.ToolEdit.Name = "ToolEdit";
            this.ToolEdit.Size = new System.Drawing.Size(577, 33);
            this.ToolEdit.TabIndex = 98;
            // 
            // tabPage27
            // 
            this.tabPage27.Controls.Add(this.DoctoolEdit);
            this.tabPage27.Location = new System.Drawing.Point(4, 9);
            this.tabPage27.Name = "tabPage27";
            this.tabPage27.Size = new System.Drawing.Size(50, 17);
            this.tabPage27.TabIndex = 1;
            this.tabPage27.Text = "tabPage1";
            this.tabPage27.UseVisualStyleBackColor = true;
            // 
            // DoctoolEdit
            // 
            this.DoctoolEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DoctoolEdit.Location = new System.Drawing.Point(2, -10);
            this.DoctoolEdit.Margin = new System.Windows.Forms.Padding(4);
            this.DoctoolEdit.Name = "DoctoolEdit";
            this.DoctoolEdit.Size = new System.Drawing.Size(578, 33);
            this.DoctoolEdit.TabIndex = 3;
            // 
            // cbVideoDevice
            // 
            this.cbVideoDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbVideoDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.cbVideoDevice.BellSizeF = new System.Drawing.SizeF(0F, 0F);
            this.cbVideoDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideoDevice.ForeColor = System.Drawing.Color.White;
            this.cbVideoDevice.FormattingEnabled = true;
            this.cbVideoDevice.Location = new System.Drawing.Point(865, 7);
            this.cbVideoDevice.Name = "cbVideoDevice";
            this.cbVideoDevice.Size = new System.Drawing.Size(151, 20);
            this.cbVideoDevice.TabIndex = 96;
            this.cbVideoDevice.DropDown += new System.EventHandler(this.cbVideoDevice_DropDown);
            this.cbVideoDevice.VisibleChanged += new System.EventHandler(this.cbVideoDevice_VisibleChanged);
            // 
            // mnGlobaSet
            // 
            this.mnGlobaSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mnGlobaSet.BackColor = System.Drawing.Color.Transparent;
            this.mnGlobaSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mnGlobaSet.Dock = System.Windows.Forms.DockStyle.None;
            this.mnGlobaSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mnGlobaSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnAdVancedSetting});
            this.mnGlobaSet.Location = new System.Drawing.Point(867, 2);
            this.mnGlobaSet.Name = "mnGlobaSet";
            this.mnGlobaSet.Padding = new System.Windows.Forms.Padding(6, 3, 0, 3);
            this.mnGlobaSet.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mnGlobaSet.Size = new System.Drawing.Size(43, 25);
            this.mnGlobaSet.TabIndex = 77;
            this.mnGlobaSet.Text = "mnGlobaSet";
            // 
            // mnAdVancedSetting
            // 
            this.mnAdVancedSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mnAdVancedSetting.BackgroundImage")));
            this.mnAdVancedSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.mnAdVancedSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnAdVancedSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSetting,
            this.mnGlassQMSetting,
            this.mnLanguage,
            this.tsmnHelp,
            this.tsmnAbout});
            this.mnAdVancedSetting.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.mnAdVancedSetting.Image = ((System.Drawing.Image)(resources.GetObject("mnAdVancedSetting.Image")));
            this.mnAdVancedSetting.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnAdVancedSetting.Name = "mnAdVancedSetting";
            this.mnAdVancedSetting.Size = new System.Drawing.Size(35, 19);
            this.mnAdVancedSetting.Tag = "";
            this.mnAdVancedSetting.Text = "高级选项";
            // 
            // mnSetting
            // 
            this.mnSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnSetting.Name = "mnSetting";
            this.mnSetting.Size = new System.Drawing.Size(124, 22);
            this.mnSetting.Text = "设置";
            // 
            // mnGlassQMSetting
            // 
            this.mnGlassQMSetting.Name = "mnGlassQMSetting";
            this.mnGlassQMSetting.Size = new System.Drawing.Size(124, 22);
            this.mnGlassQMSetting.Text = "内部参数";
            this.mnGlassQMSetting.Visible = false;
            // 
            // mnLanguage
            // 
            this.mnLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnChinesePRC,
            this.tsmnChineseTai,
            this.tsmnEgnlish,
            this.tsmnJapanese,
            this.tsmnSweden,
            this.tsmnDeutsch,
            this.tsmnRussian,
            this.tsmnPolish,
            this.tsmnGerman,
            this.tsmnFrench,
            this.tsmnCzech});
            this.mnLanguage.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.mnLanguage.Name = "mnLanguage";
            this.mnLanguage.Size = new System.Drawing.Size(124, 22);
            this.mnLanguage.Text = "语言";
            // 
            // tsmnChinesePRC
            // 
            this.tsmnChinesePRC.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmnChinesePRC.Name = "tsmnChinesePRC";
            this.tsmnChinesePRC.Size = new System.Drawing.Size(125, 22);
            this.tsmnChinesePRC.Text = "中文简体";
            // 
            // tsmnChineseTai
            // 
            this.tsmnChineseTai.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmnChineseTai.Name = "tsmnChineseTai";
            this.tsmnChineseTai.Size = new System.Drawing.Size(125, 22);
            this.tsmnChineseTai.Text = "中文繁体";
            // 
            // tsmnEgnlish
            // 
            this.tsmnEgnlish.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmnEgnlish.Name = "tsmnEgnlish";
            this.tsmnEgnlish.Size = new System.Drawing.Size(125, 22);
            this.tsmnEgnlish.Text = "英语";
            // 
            // tsmnJapanese
            // 
            this.tsmnJapanese.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmnJapanese.Name = "tsmnJapanese";
            this.tsmnJapanese.Size = new System.Drawing.Size(125, 22);
            this.tsmnJapanese.Text = "日语";
            // 
            // tsmnSweden
            // 
            this.tsmnSweden.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmnSweden.Name = "tsmnSweden";
            this.tsmnSweden.Size = new System.Drawing.Size(125, 22);
            this.tsmnSweden.Text = "svenska";
            this.tsmnSweden.Visible = false;
            // 
            // tsmnDeutsch
            // 
            this.tsmnDeutsch.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmnDeutsch.Name = "tsmnDeutsch";
            this.tsmnDeutsch.Size = new System.Drawing.Size(125, 22);
            this.tsmnDeutsch.Text = "Deutsch";
            this.tsmnDeutsch.Visible = false;
            // 
            // tsmnRussian
            // 
            this.tsmnRussian.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmnRussian.Name = "tsmnRussian";
            this.tsmnRussian.Size = new System.Drawing.Size(125, 22);
            this.tsmnRussian.Text = "русский";
            this.tsmnRussian.Visible = false;
            // 
            // tsmnPolish
            // 
            this.tsmnPolish.Name = "tsmnPolish";
            this.tsmnPolish.Size = new System.Drawing.Size(125, 22);
            this.tsmnPolish.Text = "Polski";
            this.tsmnPolish.Visible = false;
            // 
            // tsmnGerman
            // 
            this.tsmnGerman.Name = "tsmnGerman";
            this.tsmnGerman.Size = new System.Drawing.Size(125, 22);
            this.tsmnGerman.Text = "German";
            // 
            // tsmnFrench
            // 
            this.tsmnFrench.Name = "tsmnFrench";
            this.tsmnFrench.Size = new System.Drawing.Size(125, 22);
            this.tsmnFrench.Text = "French";
            // 
            // tsmnCzech
            // 
            this.tsmnCzech.Name = "tsmnCzech";
            this.tsmnCzech.Size = new System.Drawing.Size(125, 22);
            this.tsmnCzech.Text = "Čeština";
            this.tsmnCzech.Visible = false;
            // 
            // tsmnHelp
            // 
            this.tsmnHelp.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmnHelp.Name = "tsmnHelp";
            this.tsmnHelp.Size = new System.Drawing.Size(124, 22);
            this.tsmnHelp.Text = "帮助";
            this.tsmnHelp.Visible = false;
            this.tsmnHelp.Click += new System.EventHandler(this.tsmnHelp_Click);
            // 
            // tsmnAbout
            // 
            this.tsmnAbout.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmnAbout.Name = "tsmnAbout";
            this.tsmnAbout.Size = new System.Drawing.Size(124, 22);
            this.tsmnAbout.Text = "关于";
            // 
            // pbOCRwait
            // 
            this.pbOCRwait.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pbOCRwait.BackColor = System.Drawing.Color.Transparent;
            this.pbOCRwait.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbOCRwait.Image = ((System.Drawing.Image)(resources.GetObject("pbOCRwait.Image")));
            this.pbOCRwait.Location = new System.Drawing.Point(2923, 217);
            this.pbOCRwait.Name = "pbOCRwait";
            this.pbOCRwait.Size = new System.Drawing.Size(129, 130);
            this.pbOCRwait.TabIndex = 56;
            this.pbOCRwait.TabStop = false;
            this.pbOCRwait.Visible = false;
            // 
            // DoclistThumbnail
            // 
            this.DoclistThumbnail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DoclistThumbnail.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.DoclistThumbnail.Location = new System.Drawing.Point(888, 4);
            this.DoclistThumbnail.Margin = new System.Windows.Forms.Padding(4);
            this.DoclistThumbnail.Name = "DoclistThumbnail";
            this.DoclistThumbnail.Size = new System.Drawing.Size(122, 26);
            this.DoclistThumbnail.TabIndex = 1;
            // 
            // btNextPicture
            // 
            this.btNextPicture.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btNextPicture.BackColor = System.Drawing.Color.Transparent;
            this.btNextPicture.Location = new System.Drawing.Point(5027, 272);
            this.btNextPicture.Name = "btNextPicture";
            this.btNextPicture.Size = new System.Drawing.Size(41, 44);
            this.btNextPicture.TabIndex = 96;
            this.btNextPicture.Visible = false;
            // 
            // btPrePictrue
            // 
            this.btPrePictrue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btPrePictrue.BackColor = System.Drawing.Color.Transparent;
            this.btPrePictrue.Location = new System.Drawing.Point(3, 272);
            this.btPrePictrue.Name = "btPrePictrue";
            this.btPrePictrue.Size = new System.Drawing.Size(46, 44);
            this.btPrePictrue.TabIndex = 97;
            this.btPrePictrue.Visible = false;
            // 
            // trmAFtrue
            // 
            this.trmAFtrue.Interval = 8000;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(749, 2);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(125, 28);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 78;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // AfOK
            // 
            this.AfOK.Interval = 10000;
            // 
            // btDistortionSetting
            // 
            this.btDistortionSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btDistortionSetting.Location = new System.Drawing.Point(196, 2);
            this.btDistortionSetting.Name = "btDistortionSetting";
            this.btDistortionSetting.Size = new System.Drawing.Size(112, 26);
            this.btDistortionSetting.TabIndex = 19;
            this.btDistortionSetting.Text = "崎形娇正设置";
            this.btDistortionSetting.UseVisualStyleBackColor = true;
            this.btDistortionSetting.Visible = false;
            this.btDistortionSetting.Click += new System.EventHandler(this.button3_Click);
            // 
            // ProScopeButtonTimer
            // 
            this.SelvaLixButtonTimer.Interval = 3000;
            // 
            // button3
            // 
            this.button3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button3.Location = new System.Drawing.Point(619, 1);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(124, 26);
            this.button3.TabIndex = 19;
            this.button3.Text = "接收数据包";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.TextChanged += new System.EventHandler(this.button3_TextChanged);
            this.button3.Click += new System.EventHandler(this.button3_Click_2);
            // 
            // WifiLedTimer
            // 
            this.WifiLedTimer.Interval = 200;
            // 
            // lbWiFiConond
            // 
            this.lbWiFiConond.AutoSize = true;
            this.lbWiFiConond.BackColor = System.Drawing.Color.Transparent;
            this.lbWiFiConond.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbWiFiConond.ForeColor = System.Drawing.Color.Red;
            this.lbWiFiConond.Location = new System.Drawing.Point(18, 6);
            this.lbWiFiConond.Name = "lbWiFiConond";
            this.lbWiFiConond.Size = new System.Drawing.Size(178, 24);
            this.lbWiFiConond.TabIndex = 99;
            this.lbWiFiConond.Text = "连接无线设备中";
            this.lbWiFiConond.Visible = false;
            // 
            // pb_SSKDK0
            // 
            this.pb_SSKDK0.BackColor = System.Drawing.Color.Transparent;
            this.pb_SSKDK0.Location = new System.Drawing.Point(131, 395);
            this.pb_SSKDK0.Name = "pb_SSKDK0";
            this.pb_SSKDK0.Size = new System.Drawing.Size(227, 110);
            this.pb_SSKDK0.TabIndex = 101;
            this.pb_SSKDK0.Visible = false;
            this.pb_SSKDK0.LocationChanged += new System.EventHandler(this.pb_SSKDK0_LocationChanged);
            this.pb_SSKDK0.SizeChanged += new System.EventHandler(this.pb_SSKDK0_SizeChanged);
            this.pb_SSKDK0.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_SSKDK0_Paint);
            this.pb_SSKDK0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_SSKDK0_MouseDown);
            this.pb_SSKDK0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_SSKDK0_MouseMove);
            this.pb_SSKDK0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_SSKDK0_MouseUp);
            // 
            // IPCam_lbZoom
            // 
            this.IPCam_lbZoom.AutoSize = true;
            this.IPCam_lbZoom.BackColor = System.Drawing.Color.Transparent;
            this.IPCam_lbZoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IPCam_lbZoom.Location = new System.Drawing.Point(454, 445);
            this.IPCam_lbZoom.Name = "IPCam_lbZoom";
            this.IPCam_lbZoom.Size = new System.Drawing.Size(23, 12);
            this.IPCam_lbZoom.TabIndex = 0;
            this.IPCam_lbZoom.Text = "10%";
            this.IPCam_lbZoom.Visible = false;
            this.IPCam_lbZoom.VisibleChanged += new System.EventHandler(this.IPCam_lbZoom_VisibleChanged);
            // 
            // pb_FullScreenMain
            // 
            this.pb_FullScreenMain.BackColor = System.Drawing.Color.Black;
            this.pb_FullScreenMain.Location = new System.Drawing.Point(17, 39);
            this.pb_FullScreenMain.Name = "pb_FullScreenMain";
            this.pb_FullScreenMain.Size = new System.Drawing.Size(100, 74);
            this.pb_FullScreenMain.TabIndex = 101;
            this.pb_FullScreenMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_SSKDK0_Paint);
            this.pb_FullScreenMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_SSKDK0_MouseDown);
            this.pb_FullScreenMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_SSKDK0_MouseMove);
            this.pb_FullScreenMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_SSKDK0_MouseUp);
            // 
            // pb_FullScreen
            // 
            this.pb_FullScreen.Controls.Add(this.pb_FullScreenMain);
            this.pb_FullScreen.Location = new System.Drawing.Point(534, 34);
            this.pb_FullScreen.Name = "pb_FullScreen";
            this.pb_FullScreen.Size = new System.Drawing.Size(132, 157);
            this.pb_FullScreen.TabIndex = 102;
            this.pb_FullScreen.Visible = false;
            // 
            // IPCam_cbWifiList
            // 
            this.IPCam_cbWifiList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IPCam_cbWifiList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.IPCam_cbWifiList.BellSizeF = new System.Drawing.SizeF(0F, 0F);
            this.IPCam_cbWifiList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IPCam_cbWifiList.ForeColor = System.Drawing.Color.White;
            this.IPCam_cbWifiList.FormattingEnabled = true;
            this.IPCam_cbWifiList.Location = new System.Drawing.Point(867, 7);
            this.IPCam_cbWifiList.Name = "IPCam_cbWifiList";
            this.IPCam_cbWifiList.Size = new System.Drawing.Size(151, 20);
            this.IPCam_cbWifiList.TabIndex = 96;
            this.IPCam_cbWifiList.Visible = false;
            
            // 
            // G3_Hdr_sanpshot_Msg
            // 
            this.G3_Hdr_sanpshot_Msg.AutoSize = true;
            this.G3_Hdr_sanpshot_Msg.Location = new System.Drawing.Point(114, 329);
            this.G3_Hdr_sanpshot_Msg.Name = "G3_Hdr_sanpshot_Msg";
            this.G3_Hdr_sanpshot_Msg.Size = new System.Drawing.Size(83, 12);
            this.G3_Hdr_sanpshot_Msg.TabIndex = 102;
            this.G3_Hdr_sanpshot_Msg.Text = "处理中,请稍等";
            this.G3_Hdr_sanpshot_Msg.Visible = false;
            // 
            // RightMenu
            // 
            this.RightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightMenu_Exit});
            this.RightMenu.Name = "mnRightExAdaptSize";
            this.RightMenu.ShowImageMargin = false;
            this.RightMenu.Size = new System.Drawing.Size(76, 26);
            // 
            // rightMenu_Exit
            // 
            this.rightMenu_Exit.Name = "rightMenu_Exit";
            this.rightMenu_Exit.Size = new System.Drawing.Size(75, 22);
            this.rightMenu_Exit.Text = "退出";
            // 
            // RightMenu_userEXP_WB
            // 
            this.RightMenu_userEXP_WB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.RightMenu_userEXP_WB.Name = "mnRightExAdaptSize";
            this.RightMenu_userEXP_WB.ShowImageMargin = false;
            this.RightMenu_userEXP_WB.Size = new System.Drawing.Size(76, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(75, 22);
            this.toolStripMenuItem1.Text = "退出";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.btEdit,
            this.btView,
            this.btAcquire,
            this.btProcess,
            this.btMeasure,
            this.btReport,
            this.btlayform,
            this.btsetup,
            this.btAbort});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(3, 33);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.ShowItemToolTips = false;
            this.toolStrip1.Size = new System.Drawing.Size(418, 25);
            this.toolStrip1.TabIndex = 104;
            this.toolStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip1_Paint);
            // 
            // MenuFile
            // 
            this.MenuFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu1OpenFile,
            this.btFileMenu1SavePicture,
            this.btFileMenu1SaveAs,
            this.btFileMenu1PDF,
            this.btFileMenu1PrintSetting,
            this.btFileMenu1PrintPre,
            this.btInputVideoParam,
            this.btoutputVideoParam,
            this.btFileMenu1Print,
            this.btExit});
            this.MenuFile.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.MenuFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.ShowDropDownArrow = false;
            this.MenuFile.Size = new System.Drawing.Size(34, 22);
            this.MenuFile.Text = "文件";
            this.MenuFile.DropDownOpening += new System.EventHandler(this.MenuFile_DropDownOpening);
            // 
            // Menu1OpenFile
            // 
            this.Menu1OpenFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.Menu1OpenFile.ForeColor = System.Drawing.Color.White;
            this.Menu1OpenFile.Image = ((System.Drawing.Image)(resources.GetObject("Menu1OpenFile.Image")));
            this.Menu1OpenFile.Name = "Menu1OpenFile";
            this.Menu1OpenFile.Size = new System.Drawing.Size(148, 22);
            this.Menu1OpenFile.Text = "打开";
            // 
            // btFileMenu1SavePicture
            // 
            this.btFileMenu1SavePicture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btFileMenu1SavePicture.ForeColor = System.Drawing.Color.White;
            this.btFileMenu1SavePicture.Image = ((System.Drawing.Image)(resources.GetObject("btFileMenu1SavePicture.Image")));
            this.btFileMenu1SavePicture.Name = "btFileMenu1SavePicture";
            this.btFileMenu1SavePicture.Size = new System.Drawing.Size(148, 22);
            this.btFileMenu1SavePicture.Text = "保存";
            // 
            // btFileMenu1SaveAs
            // 
            this.btFileMenu1SaveAs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btFileMenu1SaveAs.ForeColor = System.Drawing.Color.White;
            this.btFileMenu1SaveAs.Image = ((System.Drawing.Image)(resources.GetObject("btFileMenu1SaveAs.Image")));
            this.btFileMenu1SaveAs.Name = "btFileMenu1SaveAs";
            this.btFileMenu1SaveAs.Size = new System.Drawing.Size(148, 22);
            this.btFileMenu1SaveAs.Text = "另存为";
            // 
            // btFileMenu1PDF
            // 
            this.btFileMenu1PDF.Image = ((System.Drawing.Image)(resources.GetObject("btFileMenu1PDF.Image")));
            this.btFileMenu1PDF.Name = "btFileMenu1PDF";
            this.btFileMenu1PDF.Size = new System.Drawing.Size(148, 22);
            this.btFileMenu1PDF.Text = "转换为PDF";
            this.btFileMenu1PDF.Visible = false;
            // 
            // btFileMenu1PrintSetting
            // 
            this.btFileMenu1PrintSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btFileMenu1PrintSetting.ForeColor = System.Drawing.Color.White;
            this.btFileMenu1PrintSetting.Name = "btFileMenu1PrintSetting";
            this.btFileMenu1PrintSetting.Size = new System.Drawing.Size(148, 22);
            this.btFileMenu1PrintSetting.Text = "打印设置";
            this.btFileMenu1PrintSetting.Visible = false;
            // 
            // btFileMenu1PrintPre
            // 
            this.btFileMenu1PrintPre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btFileMenu1PrintPre.ForeColor = System.Drawing.Color.White;
            this.btFileMenu1PrintPre.Name = "btFileMenu1PrintPre";
            this.btFileMenu1PrintPre.Size = new System.Drawing.Size(148, 22);
            this.btFileMenu1PrintPre.Text = "打印预览";
            this.btFileMenu1PrintPre.Visible = false;
            // 
            // btInputVideoParam
            // 
            this.btInputVideoParam.Image = ((System.Drawing.Image)(resources.GetObject("btInputVideoParam.Image")));
            this.btInputVideoParam.Name = "btInputVideoParam";
            this.btInputVideoParam.Size = new System.Drawing.Size(148, 22);
            this.btInputVideoParam.Text = "导入参数文件1";
            // 
            // btoutputVideoParam
            // 
            this.btoutputVideoParam.Image = ((System.Drawing.Image)(resources.GetObject("btoutputVideoParam.Image")));
            this.btoutputVideoParam.Name = "btoutputVideoParam";
            this.btoutputVideoParam.Size = new System.Drawing.Size(148, 22);
            this.btoutputVideoParam.Text = "导出参数文件2";
            // 
            // btFileMenu1Print
            // 
            this.btFileMenu1Print.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btFileMenu1Print.ForeColor = System.Drawing.Color.White;
            this.btFileMenu1Print.Name = "btFileMenu1Print";
            this.btFileMenu1Print.Size = new System.Drawing.Size(148, 22);
            this.btFileMenu1Print.Text = "打印";
            this.btFileMenu1Print.Visible = false;
            // 
            // btExit
            // 
            this.btExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btExit.ForeColor = System.Drawing.Color.White;
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(148, 22);
            this.btExit.Text = "退出";
            // 
            // btEdit
            // 
            this.btEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.btEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._edit_select,
            this._edit_drag,
            this._edit_undo,
            this._edit_redo,
            this._edit_bringforward,
            this._edit_sendbackword,
            this._edit_copy,
            this._edit_crop,
            this._edit_paste,
            this._edit_delete});
            this.btEdit.ForeColor = System.Drawing.Color.Black;
            this.btEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEdit.Name = "btEdit";
            this.btEdit.ShowDropDownArrow = false;
            this.btEdit.Size = new System.Drawing.Size(36, 22);
            this.btEdit.Text = "编缉";
            // 
            // _edit_select
            // 
            this._edit_select.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this._edit_select.ForeColor = System.Drawing.Color.White;
            this._edit_select.Image = ((System.Drawing.Image)(resources.GetObject("_edit_select.Image")));
            this._edit_select.Name = "_edit_select";
            this._edit_select.Size = new System.Drawing.Size(152, 26);
            this._edit_select.Text = "选择对象";
            // 
            // _edit_drag
            // 
            this._edit_drag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this._edit_drag.ForeColor = System.Drawing.Color.White;
            this._edit_drag.Image = ((System.Drawing.Image)(resources.GetObject("_edit_drag.Image")));
            this._edit_drag.Name = "_edit_drag";
            this._edit_drag.Size = new System.Drawing.Size(152, 26);
            this._edit_drag.Text = "拖动";
            // 
            // _edit_undo
            // 
            this._edit_undo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this._edit_undo.ForeColor = System.Drawing.Color.White;
            this._edit_undo.Image = ((System.Drawing.Image)(resources.GetObject("_edit_undo.Image")));
            this._edit_undo.Name = "_edit_undo";
            this._edit_undo.Size = new System.Drawing.Size(152, 26);
            this._edit_undo.Text = "撤消";
            // 
            // _edit_redo
            // 
            this._edit_redo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this._edit_redo.ForeColor = System.Drawing.Color.White;
            this._edit_redo.Image = ((System.Drawing.Image)(resources.GetObject("_edit_redo.Image")));
            this._edit_redo.Name = "_edit_redo";
            this._edit_redo.Size = new System.Drawing.Size(152, 26);
            this._edit_redo.Text = "重做";
            // 
            // _edit_bringforward
            // 
            this._edit_bringforward.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this._edit_bringforward.ForeColor = System.Drawing.Color.White;
            this._edit_bringforward.Image = ((System.Drawing.Image)(resources.GetObject("_edit_bringforward.Image")));
            this._edit_bringforward.Name = "_edit_bringforward";
            this._edit_bringforward.Size = new System.Drawing.Size(152, 26);
            this._edit_bringforward.Text = "对象上翻一层";
            this._edit_bringforward.Visible = false;
            // 
            // _edit_sendbackword
            // 
            this._edit_sendbackword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this._edit_sendbackword.ForeColor = System.Drawing.Color.White;
            this._edit_sendbackword.Image = ((System.Drawing.Image)(resources.GetObject("_edit_sendbackword.Image")));
            this._edit_sendbackword.Name = "_edit_sendbackword";
            this._edit_sendbackword.Size = new System.Drawing.Size(152, 26);
            this._edit_sendbackword.Text = "对象下翻一层";
            this._edit_sendbackword.Visible = false;
            // 
            // _edit_copy
            // 
            this._edit_copy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this._edit_copy.ForeColor = System.Drawing.Color.White;
            this._edit_copy.Image = ((System.Drawing.Image)(resources.GetObject("_edit_copy.Image")));
            this._edit_copy.Name = "_edit_copy";
            this._edit_copy.Size = new System.Drawing.Size(152, 26);
            this._edit_copy.Text = "复制";
            this._edit_copy.Visible = false;
            // 
            // _edit_crop
            // 
            this._edit_crop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this._edit_crop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btCamRotate});
            this._edit_crop.ForeColor = System.Drawing.Color.White;
            this._edit_crop.Image = ((System.Drawing.Image)(resources.GetObject("_edit_crop.Image")));
            this._edit_crop.Name = "_edit_crop";
            this._edit_crop.Size = new System.Drawing.Size(152, 26);
            this._edit_crop.Text = "剪切";
            // 
            // btCamRotate
            // 
            this.btCamRotate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.camRotate90,
            this.camRotate180,
            this.toolStripMenuItem7,
            this.toolStripMenuItem6,
            this.toolStripMenuItem5,
            this.btCamHorizontalFilp,
            this.camRotate270,
            this.btCamVerticalFlip});
            this.btCamRotate.Name = "btCamRotate";
            this.btCamRotate.Size = new System.Drawing.Size(100, 22);
            this.btCamRotate.Text = "旋转";
            this.btCamRotate.Visible = false;
            // 
            // camRotate90
            // 
            this.camRotate90.Name = "camRotate90";
            this.camRotate90.Size = new System.Drawing.Size(192, 22);
            this.camRotate90.Text = "toolStripMenuItem5";
            this.camRotate90.Visible = false;
            // 
            // camRotate180
            // 
            this.camRotate180.Name = "camRotate180";
            this.camRotate180.Size = new System.Drawing.Size(192, 22);
            this.camRotate180.Text = "toolStripMenuItem6";
            this.camRotate180.Visible = false;
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem7.Text = "toolStripMenuItem8";
            this.toolStripMenuItem7.Visible = false;
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem6.Text = "toolStripMenuItem6";
            this.toolStripMenuItem6.Visible = false;
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem5.Text = "toolStripMenuItem5";
            this.toolStripMenuItem5.Visible = false;
            // 
            // btCamHorizontalFilp
            // 
            this.btCamHorizontalFilp.Name = "btCamHorizontalFilp";
            this.btCamHorizontalFilp.Size = new System.Drawing.Size(192, 22);
            this.btCamHorizontalFilp.Text = "toolStripMenuItem8";
            this.btCamHorizontalFilp.Visible = false;
            // 
            // camRotate270
            // 
            this.camRotate270.Name = "camRotate270";
            this.camRotate270.Size = new System.Drawing.Size(192, 22);
            this.camRotate270.Text = "toolStripMenuItem7";
            this.camRotate270.Visible = false;
            // 
            // btCamVerticalFlip
            // 
            this.btCamVerticalFlip.Name = "btCamVerticalFlip";
            this.btCamVerticalFlip.Size = new System.Drawing.Size(192, 22);
            this.btCamVerticalFlip.Text = "toolStripMenuItem9";
            this.btCamVerticalFlip.Visible = false;
            // 
            // _edit_paste
            // 
            this._edit_paste.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this._edit_paste.ForeColor = System.Drawing.Color.White;
            this._edit_paste.Image = ((System.Drawing.Image)(resources.GetObject("_edit_paste.Image")));
            this._edit_paste.Name = "_edit_paste";
            this._edit_paste.Size = new System.Drawing.Size(152, 26);
            this._edit_paste.Text = "粘贴";
            this._edit_paste.Visible = false;
            // 
            // _edit_delete
            // 
            this._edit_delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this._edit_delete.ForeColor = System.Drawing.Color.White;
            this._edit_delete.Image = ((System.Drawing.Image)(resources.GetObject("_edit_delete.Image")));
            this._edit_delete.Name = "_edit_delete";
            this._edit_delete.Size = new System.Drawing.Size(152, 26);
            this._edit_delete.Text = "删除";
            this._edit_delete.Visible = false;
            // 
            // btView
            // 
            this.btView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.view_zoomin,
            this.view_zoomout,
            this.view_zoom100,
            this.view_zoomfit,
            this.view_aptertoscreen,
            this.view_fullscreen,
            this.view_counterclockwise,
            this.view_clockwise,
            this.view_filp,
            this.view_mirror});
            this.btView.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btView.ForeColor = System.Drawing.Color.Black;
            this.btView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btView.Name = "btView";
            this.btView.ShowDropDownArrow = false;
            this.btView.Size = new System.Drawing.Size(36, 22);
            this.btView.Text = "视图";
            // 
            // view_zoomin
            // 
            this.view_zoomin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.view_zoomin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenubtefModifyReSize,
            this.FileMenubtefMoveScreen,
            this.FileMenubtDemarcate,
            this.btAngle,
            this.FileMenubtetCalcLine,
            this.FileMenubtetCalcParallelDist,
            this.FileMenubtetCalcParallelDist2,
            this.FileMenubtetCalcEllipse,
            this.FileMenubtetCalcRectangle,
            this.FileMenubtetCalc3PtVertical,
            this.btCircular,
            this.FileMenubtetCalcCirque,
            this.btDoubleCircle,
            this.FileMenubtetCalcPie,
            this.FileMenubtetText,
            this.FileMenubtetCalcPolygon,
            this.FileMenubtMeSetting,
            this.btdelobj});
            this.view_zoomin.ForeColor = System.Drawing.Color.White;
            this.view_zoomin.Image = ((System.Drawing.Image)(resources.GetObject("view_zoomin.Image")));
            this.view_zoomin.Name = "view_zoomin";
            this.view_zoomin.Size = new System.Drawing.Size(136, 22);
            this.view_zoomin.Text = "放大";

            // 
            // FileMenubtefModifyReSize
            // 
            this.FileMenubtefModifyReSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.FileMenubtefModifyReSize.ForeColor = System.Drawing.Color.White;
            this.FileMenubtefModifyReSize.Image = ((System.Drawing.Image)(resources.GetObject("FileMenubtefModifyReSize.Image")));
            this.FileMenubtefModifyReSize.Name = "FileMenubtefModifyReSize";
            this.FileMenubtefModifyReSize.Size = new System.Drawing.Size(124, 22);
            this.FileMenubtefModifyReSize.Text = "选择";
            this.FileMenubtefModifyReSize.Visible = false;
            // 
            // FileMenubtefMoveScreen
            // 
            this.FileMenubtefMoveScreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.FileMenubtefMoveScreen.ForeColor = System.Drawing.Color.White;
            this.FileMenubtefMoveScreen.Image = ((System.Drawing.Image)(resources.GetObject("FileMenubtefMoveScreen.Image")));
            this.FileMenubtefMoveScreen.Name = "FileMenubtefMoveScreen";
            this.FileMenubtefMoveScreen.Size = new System.Drawing.Size(124, 22);
            this.FileMenubtefMoveScreen.Text = "拖动";
            this.FileMenubtefMoveScreen.Visible = false;
            // 
            // FileMenubtDemarcate
            // 
            this.FileMenubtDemarcate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.FileMenubtDemarcate.ForeColor = System.Drawing.Color.White;
            this.FileMenubtDemarcate.Image = ((System.Drawing.Image)(resources.GetObject("FileMenubtDemarcate.Image")));
            this.FileMenubtDemarcate.Name = "FileMenubtDemarcate";
            this.FileMenubtDemarcate.Size = new System.Drawing.Size(124, 22);
            this.FileMenubtDemarcate.Text = "标定";
            this.FileMenubtDemarcate.Visible = false;
            //
            // btAngle
            // 
            this.btAngle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btAngle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenubtetCalc3PtAngle2,
            this.FileMenubtetCalc4PtAngle2});
            this.btAngle.ForeColor = System.Drawing.Color.White;
            this.btAngle.Image = ((System.Drawing.Image)(resources.GetObject("btAngle.Image")));
            this.btAngle.Name = "btAngle";
            this.btAngle.Size = new System.Drawing.Size(124, 22);
            this.btAngle.Text = "角度";
            this.btAngle.Visible = false;
            // 
            // FileMenubtetCalc3PtAngle2
            // 
            this.FileMenubtetCalc3PtAngle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.FileMenubtetCalc3PtAngle2.ForeColor = System.Drawing.Color.White;
            this.FileMenubtetCalc3PtAngle2.Name = "FileMenubtetCalc3PtAngle2";
            this.FileMenubtetCalc3PtAngle2.Size = new System.Drawing.Size(127, 22);
            this.FileMenubtetCalc3PtAngle2.Text = "角度(3点)";
            // 
            // FileMenubtetCalc4PtAngle2
            // 
            this.FileMenubtetCalc4PtAngle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.FileMenubtetCalc4PtAngle2.ForeColor = System.Drawing.Color.White;
            this.FileMenubtetCalc4PtAngle2.Name = "FileMenubtetCalc4PtAngle2";
            this.FileMenubtetCalc4PtAngle2.Size = new System.Drawing.Size(127, 22);
            this.FileMenubtetCalc4PtAngle2.Text = "角度(4点)";

            // 
            // FileMenubtetCalcLine
            // 
            this.FileMenubtetCalcLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.FileMenubtetCalcLine.ForeColor = System.Drawing.Color.White;
            this.FileMenubtetCalcLine.Image = ((System.Drawing.Image)(resources.GetObject("FileMenubtetCalcLine.Image")));
            this.FileMenubtetCalcLine.Name = "FileMenubtetCalcLine";
            this.FileMenubtetCalcLine.Size = new System.Drawing.Size(124, 22);
            this.FileMenubtetCalcLine.Text = "直线";
            this.FileMenubtetCalcLine.Visible = false;
            // 
            // FileMenubtetCalcParallelDist
            // 
            this.FileMenubtetCalcParallelDist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.FileMenubtetCalcParallelDist.ForeColor = System.Drawing.Color.White;
            this.FileMenubtetCalcParallelDist.Image = ((System.Drawing.Image)(resources.GetObject("FileMenubtetCalcParallelDist.Image")));
            this.FileMenubtetCalcParallelDist.Name = "FileMenubtetCalcParallelDist";
            this.FileMenubtetCalcParallelDist.Size = new System.Drawing.Size(124, 22);
            this.FileMenubtetCalcParallelDist.Text = "平行线";
            this.FileMenubtetCalcParallelDist.Visible = false;
            // 
            // FileMenubtetCalcParallelDist2
            // 
            this.FileMenubtetCalcParallelDist2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.FileMenubtetCalcParallelDist2.ForeColor = System.Drawing.Color.White;
            this.FileMenubtetCalcParallelDist2.Image = ((System.Drawing.Image)(resources.GetObject("FileMenubtetCalcParallelDist2.Image")));
            this.FileMenubtetCalcParallelDist2.Name = "FileMenubtetCalcParallelDist2";
            this.FileMenubtetCalcParallelDist2.Size = new System.Drawing.Size(124, 22);
            this.FileMenubtetCalcParallelDist2.Text = "双平行线";
            this.FileMenubtetCalcParallelDist2.Visible = false;
            // 
            // FileMenubtetCalcEllipse
            // 
            this.FileMenubtetCalcEllipse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.FileMenubtetCalcEllipse.ForeColor = System.Drawing.Color.White;
            this.FileMenubtetCalcEllipse.Image = ((System.Drawing.Image)(resources.GetObject("FileMenubtetCalcEllipse.Image")));
            this.FileMenubtetCalcEllipse.Name = "FileMenubtetCalcEllipse";
            this.FileMenubtetCalcEllipse.Size = new System.Drawing.Size(124, 22);
            this.FileMenubtetCalcEllipse.Text = "椭圆";
            this.FileMenubtetCalcEllipse.Visible = false;
            // 
            // FileMenubtetCalcRectangle
            // 
            this.FileMenubtetCalcRectangle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.FileMenubtetCalcRectangle.ForeColor = System.Drawing.Color.White;
            this.FileMenubtetCalcRectangle.Image = ((System.Drawing.Image)(resources.GetObject("FileMenubtetCalcRectangle.Image")));
            this.FileMenubtetCalcRectangle.Name = "FileMenubtetCalcRectangle";
            this.FileMenubtetCalcRectangle.Size = new System.Drawing.Size(124, 22);
            this.FileMenubtetCalcRectangle.Text = "矩形";
            this.FileMenubtetCalcRectangle.Visible = false;


        }   //  InitializeComponentPart3

    }   //  class MainForm

}   //  namespace

//  end of file
