using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm
    {

        #region InitializeComponent/*整個Hide起來*/

        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.myToolStrip2.Location = new System.Drawing.Point(737, 0);
            this.myToolStrip2.Name = "myToolStrip2";
            this.myToolStrip2.ShowItemToolTips = false;
            this.myToolStrip2.Size = new System.Drawing.Size(208, 32);
            this.myToolStrip2.TabIndex = 2;
            this.myToolStrip2.Text = "工具2";
            this.myToolStrip2.ToolStripPanel = this.toolStripPanel1;
            this.myToolStrip2.Paint += myToolStrip2_Paint;
            // 
            // t_zoomin
            // 
            this.t_zoomin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_zoomin.Image = ((System.Drawing.Image)(resources.GetObject("t_zoomin.Image")));
            this.t_zoomin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.t_zoomin.Name = "t_zoomin";
            this.t_zoomin.Size = new System.Drawing.Size(29, 29);
            this.t_zoomin.Text = "放大";
            this.t_zoomin.MouseEnter += new EventHandler(t_zoomin_MouseEnter);
            this.t_zoomin.MouseLeave += new EventHandler(t_zoomin_MouseLeave);
            // 
            // t_zoomdisp
            // 
            this.t_zoomdisp.AutoSize = false;
            this.t_zoomdisp.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.t_zoomdisp.ForeColor = System.Drawing.Color.Black;
            this.t_zoomdisp.Image = ((System.Drawing.Image)(resources.GetObject("t_zoomdisp.Image")));
            this.t_zoomdisp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.t_zoomdisp.Name = "t_zoomdisp";
            this.t_zoomdisp.Size = new System.Drawing.Size(45, 21);
            this.t_zoomdisp.Text = "100";
            this.t_zoomdisp.DropDownOpening += new EventHandler(t_zoomdisp_DropDownOpening);
            this.t_zoomdisp.MouseEnter += new System.EventHandler(t_zoomdisp_MouseEnter);
            this.t_zoomdisp.MouseLeave += new System.EventHandler(t_zoomdisp_MouseLeave);
            // 
            // t_zoomout
            // 
            this.t_zoomout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_zoomout.Image = ((System.Drawing.Image)(resources.GetObject("t_zoomout.Image")));
            this.t_zoomout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.t_zoomout.Name = "t_zoomout";
            this.t_zoomout.Size = new System.Drawing.Size(29, 29);
            this.t_zoomout.Text = "缩小";
            this.t_zoomout.MouseEnter += new EventHandler(t_zoomin_MouseEnter);
            this.t_zoomout.MouseLeave += new EventHandler(t_zoomin_MouseLeave);
            // 
            // t_widthscreen
            // 
            this.t_widthscreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_widthscreen.Image = ((System.Drawing.Image)(resources.GetObject("t_widthscreen.Image")));
            this.t_widthscreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.t_widthscreen.Name = "t_widthscreen";
            this.t_widthscreen.Size = new System.Drawing.Size(29, 29);
            this.t_widthscreen.Text = "全屏";
            this.t_widthscreen.Visible = false;
            this.t_widthscreen.MouseEnter += new EventHandler(t_zoomin_MouseEnter);
            this.t_widthscreen.MouseLeave += new EventHandler(t_zoomin_MouseLeave);
            // 
            // t_ActualSize
            // 
            this.t_ActualSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_ActualSize.Image = ((System.Drawing.Image)(resources.GetObject("t_ActualSize.Image")));
            this.t_ActualSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.t_ActualSize.Name = "t_ActualSize";
            this.t_ActualSize.Size = new System.Drawing.Size(29, 29);
            this.t_ActualSize.Text = "实际大小";
            this.t_ActualSize.MouseEnter += new EventHandler(t_zoomin_MouseEnter);
            this.t_ActualSize.MouseLeave += new EventHandler(t_zoomin_MouseLeave);
            // 
            // t_AdaptSize
            // 
            this.t_AdaptSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_AdaptSize.Image = ((System.Drawing.Image)(resources.GetObject("t_AdaptSize.Image")));
            this.t_AdaptSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.t_AdaptSize.Name = "t_AdaptSize";
            this.t_AdaptSize.Size = new System.Drawing.Size(29, 29);
            this.t_AdaptSize.Text = "适应屏幕";
            this.t_AdaptSize.MouseEnter += new EventHandler(t_zoomin_MouseEnter);
            this.t_AdaptSize.MouseLeave += new EventHandler(t_zoomin_MouseLeave);
            // 
            // t_fullscreen
            // 
            this.t_fullscreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_fullscreen.Image = ((System.Drawing.Image)(resources.GetObject("t_fullscreen.Image")));
            this.t_fullscreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.t_fullscreen.Name = "t_fullscreen";
            this.t_fullscreen.Size = new System.Drawing.Size(29, 29);
            this.t_fullscreen.Text = "全屏";
            this.t_fullscreen.MouseEnter += new EventHandler(t_zoomin_MouseEnter);
            this.t_fullscreen.MouseLeave += new EventHandler(t_zoomin_MouseLeave);
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 32);
            //
            // plcb_image
            //
            this.plcb_image.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.plcb_image.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plcb_image.BackgroundImage")));
            this.plcb_image.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.plcb_image.Location = new System.Drawing.Point(834, 2);
            this.plcb_image.Name = "plcb_image";
            this.plcb_image.Size = new System.Drawing.Size(30, 30);
            this.plcb_image.TabIndex = 97;
            // 
            // btWorkingMode
            //
            this.btWorkingMode.BackColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.btWorkingMode.Exclusion = true;
            this.btWorkingMode.ExclusionContainer = this.spEx3.Panel1;
            this.btWorkingMode.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btWorkingMode.ImageDefault")));
            this.btWorkingMode.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btWorkingMode.ImageDisable")));
            this.btWorkingMode.ImageOver = ((System.Drawing.Image)(resources.GetObject("btWorkingMode.ImageOver")));
            this.btWorkingMode.ImageRect = new System.Drawing.Rectangle(0, 0, 65, 28);
            this.btWorkingMode.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btWorkingMode.ImageSelect")));
            this.btWorkingMode.Location = new System.Drawing.Point(0, 1);
            this.btWorkingMode.Name = "btWorkingMode";
            this.btWorkingMode.SelfLocking = true;
            this.btWorkingMode.Size = new System.Drawing.Size(65, 28);
            this.btWorkingMode.TabIndex = 104;
            this.btWorkingMode.Text = "oButton1";
            this.btWorkingMode.MouseEnter += new EventHandler(btWorkingMode_MouseEnter);
            this.btWorkingMode.MouseLeave += new EventHandler(btWorkingMode_MouseLeave);
            // 
            // btCameraSetting
            //
            this.btCameraSetting.BackColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.btCameraSetting.Exclusion = true;
            this.btCameraSetting.ExclusionContainer = this.pnMainFlag;
            this.btCameraSetting.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btCameraSetting.ImageDefault")));
            this.btCameraSetting.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btCameraSetting.ImageDisable")));
            this.btCameraSetting.ImageOver = ((System.Drawing.Image)(resources.GetObject("btCameraSetting.ImageOver")));
            this.btCameraSetting.ImageRect = new System.Drawing.Rectangle(0, 0, 65, 28);
            this.btCameraSetting.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btCameraSetting.ImageSelect")));
            this.btCameraSetting.Location = new System.Drawing.Point(65, 1);
            this.btCameraSetting.Name = "btCameraSetting";
            this.btCameraSetting.SelfLocking = true;
            this.btCameraSetting.Size = new System.Drawing.Size(65, 28);
            this.btCameraSetting.TabIndex = 104;
            this.btCameraSetting.Text = "oButton1";
            this.btCameraSetting.MouseEnter += new EventHandler(btWorkingMode_MouseEnter);
            this.btCameraSetting.MouseLeave += new EventHandler(btWorkingMode_MouseLeave);
            // 
            // btm_tools
            //
            this.btm_tools.BackColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.btm_tools.Exclusion = true;
            this.btm_tools.ExclusionContainer = this.pnMainFlag;
            this.btm_tools.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btm_tools.ImageDefault")));
            this.btm_tools.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btm_tools.ImageDisable")));
            this.btm_tools.ImageOver = ((System.Drawing.Image)(resources.GetObject("btm_tools.ImageOver")));
            this.btm_tools.ImageRect = new System.Drawing.Rectangle(0, 0, 65, 28);
            this.btm_tools.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btm_tools.ImageSelect")));
            this.btm_tools.Location = new System.Drawing.Point(130, 1);
            this.btm_tools.Name = "btm_tools";
            this.btm_tools.SelfLocking = true;
            this.btm_tools.Size = new System.Drawing.Size(65, 28);
            this.btm_tools.TabIndex = 104;
            this.btm_tools.Text = "oButton1";
            this.btm_tools.MouseEnter += new EventHandler(btWorkingMode_MouseEnter);
            this.btm_tools.MouseLeave += new EventHandler(btWorkingMode_MouseLeave);

            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "microscope_64px.png");
            this.imageList1.Images.SetKeyName(1, "vertical_settings_mixer_64px.png");
            this.imageList1.Images.SetKeyName(2, "design_64px.png");

            toolTip1.ShowAlways = true;
            toolTip1.Draw += toolTip1_Draw;

            plBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            plBottom.Controls.Add(this.plBottom_Pre_Rs);
            plBottom.Controls.Add(this.plBottom_Mouse);
            plBottom.Controls.Add(this.plBottom_fileName);
            plBottom.Location = new System.Drawing.Point(1, 703);
            plBottom.Name = "plBottom";
            plBottom.Size = new System.Drawing.Size(1022, 24);
            plBottom.TabIndex = 105;
            // 
            // plBottom_Pre_Rs
            //
            this.plBottom_Pre_Rs.AutoSize = true;
            this.plBottom_Pre_Rs.Location = new System.Drawing.Point(3, 6);
            this.plBottom_Pre_Rs.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.plBottom_Pre_Rs.Name = "plBottom_Pre_Rs";
            this.plBottom_Pre_Rs.Size = new System.Drawing.Size(17, 12);
            this.plBottom_Pre_Rs.TabIndex = 0;
            this.plBottom_Pre_Rs.Text = "tx";
            this.plBottom_Pre_Rs.Visible = false;
            // 
            // plBottom_Mouse
            //
            this.plBottom_Mouse.AutoSize = true;
            this.plBottom_Mouse.Location = new System.Drawing.Point(26, 6);
            this.plBottom_Mouse.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.plBottom_Mouse.Name = "plBottom_Mouse";
            this.plBottom_Mouse.Size = new System.Drawing.Size(17, 12);
            this.plBottom_Mouse.TabIndex = 0;
            this.plBottom_Mouse.Text = "tx";
            this.plBottom_Mouse.Visible = false;
            // 
            // plBottom_fileName
            //
            this.plBottom_fileName.AutoSize = true;
            this.plBottom_fileName.Location = new System.Drawing.Point(49, 6);
            this.plBottom_fileName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.plBottom_fileName.Name = "plBottom_fileName";
            this.plBottom_fileName.Size = new System.Drawing.Size(17, 12);
            this.plBottom_fileName.TabIndex = 1;
            this.plBottom_fileName.Text = "tx";
            this.plBottom_fileName.Visible = false;
            // 
            // eventLog1
            //
            this.eventLog1.SynchronizingObject = this;
            // 
            // pnDoc1
            //
            this.pnDoc1.Enabled = true;
            this.pnDoc1.Location = new System.Drawing.Point(26, 54);
            this.pnDoc1.Name = "pnDoc1";
            this.pnDoc1.OcxState = ((AxHost.State)(resources.GetObject("pnDoc1.OcxState")));
            this.pnDoc1.Size = new System.Drawing.Size(51, 42);
            this.pnDoc1.TabIndex = 103;
            this.pnDoc1.Visible = false;
            this.pnDoc1.OnRButtonUP += new AxKoDrawLib._DKoDrawEvents_OnRButtonUPEventHandler(this.pnDoc1_OnRButtonUP);
            this.pnDoc1.OnLButtonDown += new AxKoDrawLib._DKoDrawEvents_OnLButtonDownEventHandler(this.pnDoc1_OnLButtonDown);
            this.pnDoc1.OnCursorPosChanged += new AxKoDrawLib._DKoDrawEvents_OnCursorPosChangedEventHandler(this.pnDoc1_OnCursorPosChanged);
            this.pnDoc1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pnDoc1_PreviewKeyDown);
            this.pnDoc1.OnAddCalcEntity += new AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEventHandler(this.pnDoc1_OnAddCalcEntity);
            this.pnDoc1.OnCalcEntityChanged += new AxKoDrawLib._DKoDrawEvents_OnCalcEntityChangedEventHandler(this.pnDoc1_OnCalcEntityChanged);
            this.pnDoc1.OnCreateDemarcate += new AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEventHandler(this.pnDoc1_OnCreateDemarcate);
            this.pnDoc1.OnShowTextEdit += new AxKoDrawLib._DKoDrawEvents_OnShowTextEditEventHandler(this.DocMultipleScreen_OnShowTextEdit);
            // 
            // pnDoc2
            //
            this.pnDoc2.Enabled = true;
            this.pnDoc2.Location = new System.Drawing.Point(95, 54);
            this.pnDoc2.Name = "pnDoc2";
            this.pnDoc2.OcxState = ((AxHost.State)(resources.GetObject("pnDoc2.OcxState")));
            this.pnDoc2.Size = new System.Drawing.Size(51, 42);
            this.pnDoc2.TabIndex = 103;
            this.pnDoc2.Visible = false;
            this.pnDoc2.OnRButtonUP += new AxKoDrawLib._DKoDrawEvents_OnRButtonUPEventHandler(this.pnDoc2_OnRButtonUP);
            this.pnDoc2.OnLButtonDown += new AxKoDrawLib._DKoDrawEvents_OnLButtonDownEventHandler(this.pnDoc2_OnLButtonDown);
            this.pnDoc2.OnCursorPosChanged += new AxKoDrawLib._DKoDrawEvents_OnCursorPosChangedEventHandler(this.pnDoc1_OnCursorPosChanged);
            this.pnDoc2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pnDoc2_PreviewKeyDown);
            this.pnDoc2.OnAddCalcEntity += new AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEventHandler(this.pnDoc2_OnAddCalcEntity);
            this.pnDoc2.OnCalcEntityChanged += new AxKoDrawLib._DKoDrawEvents_OnCalcEntityChangedEventHandler(this.pnDoc2_OnCalcEntityChanged);
            this.pnDoc2.OnCreateDemarcate += new AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEventHandler(this.pnDoc2_OnCreateDemarcate);
            this.pnDoc2.OnShowTextEdit += new AxKoDrawLib._DKoDrawEvents_OnShowTextEditEventHandler(this.DocMultipleScreen_OnShowTextEdit);
            // 
            // pnDoc3
            //
            this.pnDoc3.Enabled = true;
            this.pnDoc3.Location = new System.Drawing.Point(156, 54);
            this.pnDoc3.Name = "pnDoc3";
            this.pnDoc3.OcxState = ((AxHost.State)(resources.GetObject("pnDoc3.OcxState")));
            this.pnDoc3.Size = new System.Drawing.Size(51, 42);
            this.pnDoc3.TabIndex = 103;
            this.pnDoc3.Visible = false;
            this.pnDoc3.OnRButtonUP += new AxKoDrawLib._DKoDrawEvents_OnRButtonUPEventHandler(this.pnDoc3_OnRButtonUP);
            this.pnDoc3.OnLButtonDown += new AxKoDrawLib._DKoDrawEvents_OnLButtonDownEventHandler(this.pnDoc3_OnLButtonDown);
            this.pnDoc3.OnCursorPosChanged += new AxKoDrawLib._DKoDrawEvents_OnCursorPosChangedEventHandler(this.pnDoc1_OnCursorPosChanged);
            this.pnDoc3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pnDoc3_PreviewKeyDown);
            this.pnDoc3.OnAddCalcEntity += new AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEventHandler(this.pnDoc3_OnAddCalcEntity);
            this.pnDoc3.OnCalcEntityChanged += new AxKoDrawLib._DKoDrawEvents_OnCalcEntityChangedEventHandler(this.pnDoc3_OnCalcEntityChanged);
            this.pnDoc3.OnCreateDemarcate += new AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEventHandler(this.pnDoc3_OnCreateDemarcate);
            this.pnDoc3.OnShowTextEdit += new AxKoDrawLib._DKoDrawEvents_OnShowTextEditEventHandler(this.DocMultipleScreen_OnShowTextEdit);
            // 
            // pnDoc4
            //
            this.pnDoc4.Enabled = true;
            this.pnDoc4.Location = new System.Drawing.Point(225, 54);
            this.pnDoc4.Name = "pnDoc4";
            this.pnDoc4.OcxState = ((AxHost.State)(resources.GetObject("pnDoc4.OcxState")));
            this.pnDoc4.Size = new System.Drawing.Size(51, 42);
            this.pnDoc4.TabIndex = 103;
            this.pnDoc4.Visible = false;
            this.pnDoc4.OnRButtonUP += new AxKoDrawLib._DKoDrawEvents_OnRButtonUPEventHandler(this.pnDoc4_OnRButtonUP);
            this.pnDoc4.OnLButtonDown += new AxKoDrawLib._DKoDrawEvents_OnLButtonDownEventHandler(this.pnDoc4_OnLButtonDown);
            this.pnDoc4.OnCursorPosChanged += new AxKoDrawLib._DKoDrawEvents_OnCursorPosChangedEventHandler(this.pnDoc1_OnCursorPosChanged);
            this.pnDoc4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pnDoc4_PreviewKeyDown);
            this.pnDoc4.OnAddCalcEntity += new AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEventHandler(this.pnDoc4_OnAddCalcEntity);
            this.pnDoc4.OnCalcEntityChanged += new AxKoDrawLib._DKoDrawEvents_OnCalcEntityChangedEventHandler(this.pnDoc4_OnCalcEntityChanged);
            this.pnDoc4.OnCreateDemarcate += new AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEventHandler(this.pnDoc4_OnCreateDemarcate);
            this.pnDoc4.OnShowTextEdit += new AxKoDrawLib._DKoDrawEvents_OnShowTextEditEventHandler(this.DocMultipleScreen_OnShowTextEdit);
            // 
            // MultipleScreen
            // 
            this.MultipleScreen.Enabled = true;
            this.MultipleScreen.Location = new System.Drawing.Point(26, 144);
            this.MultipleScreen.Name = "MultipleScreen";
            this.MultipleScreen.OcxState = ((AxHost.State)(resources.GetObject("MultipleScreen.OcxState")));
            this.MultipleScreen.Size = new System.Drawing.Size(51, 42);
            this.MultipleScreen.TabIndex = 103;
            this.MultipleScreen.Visible = false;
            this.MultipleScreen.OnRButtonUP += new AxKoDrawLib._DKoDrawEvents_OnRButtonUPEventHandler(this.MultipleScreen_OnRButtonUP);
            // 
            // PixitPro_left_logo
            //
            this.SymerixPro_left_logo.Location = new System.Drawing.Point(318, 244);
            this.SymerixPro_left_logo.Name = "PixitPro_left_logo";
            this.SymerixPro_left_logo.Size = new System.Drawing.Size(125, 62);
            this.SymerixPro_left_logo.TabIndex = 104;
            this.SymerixPro_left_logo.TabStop = false;
            this.SymerixPro_left_logo.Visible = false;
            // 
            // pixit_pro_A_leftlogo
            //
            this.symerix_pro_A_leftlogo.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.symerix_pro_A_leftlogo.Location = new System.Drawing.Point(18, 12);
            this.symerix_pro_A_leftlogo.Name = "pixit_pro_A_leftlogo";
            this.symerix_pro_A_leftlogo.Size = new System.Drawing.Size(195, 30);
            this.symerix_pro_A_leftlogo.TabIndex = 105;
            this.symerix_pro_A_leftlogo.TabStop = false;
            this.symerix_pro_A_leftlogo.Visible = false;
            // 
            // textProgressBar1
            //
            this.textProgressBar1.Location = new System.Drawing.Point(73, 218);
            this.textProgressBar1.Name = "textProgressBar1";
            this.textProgressBar1.Size = new System.Drawing.Size(228, 24);
            this.textProgressBar1.TabIndex = 105;
            this.textProgressBar1.TextColor = System.Drawing.Color.Black;
            this.textProgressBar1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textProgressBar1.Visible = false;
            this.pd_wireeles_top.Location = new System.Drawing.Point(279, 319);
            this.pd_wireeles_top.Name = "pd_wireeles_top";
            this.pd_wireeles_top.Size = new System.Drawing.Size(125, 62);
            this.pd_wireeles_top.TabIndex = 104;
            this.pd_wireeles_top.TabStop = false;
            this.pd_wireeles_top.Visible = false;
            //
            // Cb_FriendlyName
            //
            this.Cb_FriendlyName.FormattingEnabled = true;
            this.Cb_FriendlyName.Location = new System.Drawing.Point(472, 5);
            this.Cb_FriendlyName.Name = "Cb_FriendlyName";
            this.Cb_FriendlyName.Size = new System.Drawing.Size(240, 20);
            this.Cb_FriendlyName.TabIndex = 106;
            this.Cb_FriendlyName.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.ClientSize = new System.Drawing.Size(1024, 728);
            this.Controls.Add(this.Cb_FriendlyName);
            this.Controls.Add(this.symerix_pro_A_leftlogo);
            this.Controls.Add(this.pb_FullScreen);
            this.Controls.Add(this.plBottom);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabUpperToolbar1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.mnGlobaSet);
            this.Controls.Add(this.btDistortionSetting);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button1);
            this.ForeColor = System.Drawing.Color.Black;
            this.MaximumSize = new System.Drawing.Size(7680, 3200);
            this.MinimumSize = new System.Drawing.Size(1022, 726);
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.ShowSkinBox = true;
            this.TabBarSelectedIndex = 0;
            this.Text = "";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ResizeBegin += new System.EventHandler(this.MainForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.MainForm_Scroll);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.Controls.SetChildIndex(this.tabBar, 0);
            this.Controls.SetChildIndex(this.SkinFormLangSetting, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.button3, 0);
            this.Controls.SetChildIndex(this.btDistortionSetting, 0);
            this.Controls.SetChildIndex(this.mnGlobaSet, 0);
            this.Controls.SetChildIndex(this.pnBot, 0);
            this.Controls.SetChildIndex(this.spEx1, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.pnTop, 0);
            this.Controls.SetChildIndex(this.tabUpperToolbar1, 0);
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.Controls.SetChildIndex(this.plBottom, 0);
            this.Controls.SetChildIndex(this.pb_FullScreen, 0);
            this.Controls.SetChildIndex(this.symerix_pro_A_leftlogo, 0);
            this.Controls.SetChildIndex(this.Cb_FriendlyName, 0);
            this.pnBot.ResumeLayout(false);
            this.pnBot.PerformLayout();
            this.spEx1.Panel1.ResumeLayout(false);
            this.spEx1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spEx1)).EndInit();
            this.spEx1.ResumeLayout(false);
            this.spEx3.Panel1.ResumeLayout(false);
            this.spEx3.Panel1.PerformLayout();
            this.spEx3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spEx3)).EndInit();
            this.spEx3.ResumeLayout(false);
            this.spEx2.Panel1.ResumeLayout(false);
            this.spEx2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spEx2)).EndInit();
            this.spEx2.ResumeLayout(false);
            this.pnTop.ResumeLayout(false);
            this.pnTop.PerformLayout();
            this.pnMainFlag.ResumeLayout(false);
            this.pnMainFlag.PerformLayout();
            this.mnListViewRight.ResumeLayout(false);
            this.mnFullScreenRight.ResumeLayout(false);
            this.tabUpperToolbar.ResumeLayout(false);
            this.tabPage20.ResumeLayout(false);
            this.tabPage22.ResumeLayout(false);
            this.tabLowerToolbar.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabPage21.ResumeLayout(false);
            this.tabTool.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage.ResumeLayout(false);
            this.Page0.ResumeLayout(false);
            this.Page0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plck_hdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plG3_WBfanWeiBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plG3_fw_mode_GBox)).EndInit();
            this.G3_WBfanWeiBox.ResumeLayout(false);
            this.G3_WBfanWeiBox.PerformLayout();
            this.G3_fw_mode_GBox.ResumeLayout(false);
            this.G3_fw_mode_GBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.Page1.ResumeLayout(false);
            this.Page1.PerformLayout();
            this.SSHDK_VideoPram.ResumeLayout(false);
            this.SSHDK_VideoPram.PerformLayout();
            this.Page2.ResumeLayout(false);
            this.Page3.ResumeLayout(false);
            this.Page3.PerformLayout();
            this.Page4.ResumeLayout(false);
            this.Page5.ResumeLayout(false);
            this.Page6.ResumeLayout(false);
            this.Page7.ResumeLayout(false);
            this.Page8.ResumeLayout(false);
            this.Page9.ResumeLayout(false);
            this.Page11.ResumeLayout(false);
            this.Page12.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.Page13.ResumeLayout(false);
            this.Page13.PerformLayout();
            this.Page14.ResumeLayout(false);
            this.Page16.ResumeLayout(false);
            this.Page17.ResumeLayout(false);
            this.Page17.PerformLayout();
            this.Page18.ResumeLayout(false);
            this.Page19.ResumeLayout(false);
            this.mnRightSlideshow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.TabPicMes.ResumeLayout(false);
            this.tabPage28.ResumeLayout(false);
            this.tabPage29.ResumeLayout(false);
            this.tabPage29.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.tabUpperToolbar1.ResumeLayout(false);
            this.tabPage26.ResumeLayout(false);
            this.tabPage27.ResumeLayout(false);
            this.mnGlobaSet.ResumeLayout(false);
            this.mnGlobaSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOCRwait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pb_FullScreen.ResumeLayout(false);
            this.RightMenu.ResumeLayout(false);
            this.RightMenu_userEXP_WB.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripPanel1.ResumeLayout(false);
            this.toolStripPanel1.PerformLayout();
            this.myToolStrip1.ResumeLayout(false);
            this.myToolStrip1.PerformLayout();
            this.myToolStrip6.ResumeLayout(false);
            this.myToolStrip6.PerformLayout();
            this.myToolStrip4.ResumeLayout(false);
            this.myToolStrip4.PerformLayout();
            this.myToolStrip5.ResumeLayout(false);
            this.myToolStrip5.PerformLayout();
            this.myToolStrip3.ResumeLayout(false);
            this.myToolStrip3.PerformLayout();
            this.myToolStrip2.ResumeLayout(false);
            this.myToolStrip2.PerformLayout();
            this.plBottom.ResumeLayout(false);
            this.plBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnDoc1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnDoc2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnDoc3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnDoc4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MultipleScreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymerixPro_left_logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symerix_pro_A_leftlogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pd_wireeles_top)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
