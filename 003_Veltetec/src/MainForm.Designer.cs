using System;
using System.Drawing;
using System.Windows.Forms;
namespace Veltetec
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.button1 = new System.Windows.Forms.Button();
            this.mnListViewRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnRightOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightOpenPath = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnRightCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnRightDel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightOCR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightToPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnRightrefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnFullScreenRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnRightFullScreenFitWidthScale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightFullScreenActual = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightFullScreenFitSizeScale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightFullScreenQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.tabUpperToolbar = new Veltetec.oComponent.TabControlEx();
            this.tabPage20 = new System.Windows.Forms.TabPage();
            this.objectTool = new Veltetec.oTool.TheUpperToolbar.ObjectTool();
            this.tabPage22 = new System.Windows.Forms.TabPage();
            this.DocobjectTool = new Veltetec.oTool.TheUpperToolbar.ObjectTool();
            this.tabLowerToolbar = new Veltetec.oComponent.TabControlEx();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.theLowerToolbar = new Veltetec.oTool.TheLowerToolbar();
            this.tabPage21 = new System.Windows.Forms.TabPage();
            this.DoctheLowerToolbar = new Veltetec.oTool.DoctheLowerToolbar();
            this.tabTool = new Veltetec.oComponent.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.videoTool = new Veltetec.oTool.VideoTool();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.docVideoTool = new Veltetec.oTool.DocVideoTool();
            this.tabPage = new Veltetec.oComponent.TabControlEx();
            this.Page0 = new System.Windows.Forms.TabPage();
            this.plck_hdr = new System.Windows.Forms.PictureBox();
            this.plG3_WBfanWeiBox = new System.Windows.Forms.PictureBox();
            this.plG3_fw_mode_GBox = new System.Windows.Forms.PictureBox();
            this.ck_hdr = new System.Windows.Forms.CheckBox();
            this.G3_WBfanWeiBox = new Veltetec.oComponent.GroupBoxEx();
            this.lbrd4000 = new System.Windows.Forms.Label();
            this.lbrdlowlight = new System.Windows.Forms.Label();
            this.rdlowlight = new Veltetec.oComponent.RadioButtonEx();
            this.rd7500 = new Veltetec.oComponent.RadioButtonEx();
            this.rd4000 = new Veltetec.oComponent.RadioButtonEx();
            this.G3_fw_mode_GBox = new Veltetec.oComponent.GroupBoxEx();
            this.RdZinXian = new Veltetec.oComponent.RadioButtonEx();
            this.RdGongYe = new Veltetec.oComponent.RadioButtonEx();
            this.RdShenWu = new Veltetec.oComponent.RadioButtonEx();
            this.btResLock = new Veltetec.oComponent.TipButton();
            this.button2 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.videoAdj = new Veltetec.oTool.VideoAdj();
            this.Page1 = new System.Windows.Forms.TabPage();
            this.TopMsgText = new System.Windows.Forms.Label();
            this.SSHDK_VideoPram = new System.Windows.Forms.Panel();
            this.CK_ColorToBlack = new System.Windows.Forms.CheckBox();
            this.CK_ANTIFOG = new System.Windows.Forms.CheckBox();
            this.IPCam_BtHeightMode = new Veltetec.oComponent.TipButton();
            this.IPCam_BtSpeedMode = new Veltetec.oComponent.TipButton();
            this.IPCam_btDefaultPam = new Veltetec.oComponent.TipButton();
            this.lbBLCLEVEL = new System.Windows.Forms.Label();
            this.lbGAMMA = new System.Windows.Forms.Label();
            this.lbSHARPNESS = new System.Windows.Forms.Label();
            this.IPCam_lbSaturation = new System.Windows.Forms.Label();
            this.IPCam_lbContrast = new System.Windows.Forms.Label();
            this.IPCam_lbBrightness = new System.Windows.Forms.Label();
            this.IPCam_lbB = new System.Windows.Forms.Label();
            this.IPCam_lbG = new System.Windows.Forms.Label();
            this.IPCam_lbR = new System.Windows.Forms.Label();
            this.teBLCLEVEL = new Veltetec.oComponent.TrackEditBarEx();
            this.teGAMMA = new Veltetec.oComponent.TrackEditBarEx();
            this.teSHARPNESS = new Veltetec.oComponent.TrackEditBarEx();
            this.IPCam_teSaturation = new Veltetec.oComponent.TrackEditBarEx();
            this.IPCam_teBrightness = new Veltetec.oComponent.TrackEditBarEx();
            this.IPCam_teContrast = new Veltetec.oComponent.TrackEditBarEx();
            this.IPCam_teB = new Veltetec.oComponent.TrackEditBarEx();
            this.IPCam_teG = new Veltetec.oComponent.TrackEditBarEx();
            this.IPCam_teR = new Veltetec.oComponent.TrackEditBarEx();
            this.IPCam_ckAwb = new System.Windows.Forms.CheckBox();
            this.IPCam_teExp = new Veltetec.oComponent.TrackEditBarEx();
            this.ckHeightSnapShot = new System.Windows.Forms.CheckBox();
            this.IPCam_ckExp = new System.Windows.Forms.CheckBox();
            this.videoParam = new Veltetec.oTool.VideoParam();
            this.Page2 = new System.Windows.Forms.TabPage();
            this.drawset = new Veltetec.oTool.drawsetting();
            this.drawTool = new Veltetec.oTool.drawTool();
            this.Page3 = new System.Windows.Forms.TabPage();
            this.cbSelectDiaoding = new Veltetec.oComponent.ComboBoxEx();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.dst_line1 = new System.Windows.Forms.Panel();
            this.cbMeasureUnit = new Veltetec.oComponent.ComboBoxEx();
            this.lbmest = new System.Windows.Forms.Label();
            this.lbSle = new System.Windows.Forms.Label();
            this.lbbiaoding = new System.Windows.Forms.Label();
            this.lbbiaodingdanwei = new System.Windows.Forms.Label();
            this.measureset = new Veltetec.oTool.drawsetting();
            this.measure = new Veltetec.oTool.measure();
            this.Page4 = new System.Windows.Forms.TabPage();
            this.function = new Veltetec.oTool.Function();
            this.Page5 = new System.Windows.Forms.TabPage();
            this.specialEffects = new Veltetec.oTool.SpecialEffects();
            this.Page6 = new System.Windows.Forms.TabPage();
            this.toolsbar = new Veltetec.oTool.toolsbar();
            this.Page7 = new System.Windows.Forms.TabPage();
            this.toolEarse = new Veltetec.oTool.toolEarse();
            this.drawsetting = new Veltetec.oTool.drawsetting();
            this.Page8 = new System.Windows.Forms.TabPage();
            this.insertFontPic = new Veltetec.oTool.InsertFontPic();
            this.Page9 = new System.Windows.Forms.TabPage();
            this.crossRulesetting = new Veltetec.oTool.CrossRulesetting();
            this.MarkingTools = new Veltetec.oTool.MarkingTools();
            this.Page10 = new System.Windows.Forms.TabPage();
            this.Page11 = new System.Windows.Forms.TabPage();
            this.Docdrawset = new Veltetec.oTool.drawsetting();
            this.DocdrawTool = new Veltetec.oTool.drawTool();
            this.Page12 = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.DocvideoAdj = new Veltetec.oTool.VideoAdj();
            this.clipSizeAdj = new Veltetec.oTool.ClipSizeAdj();
            this.DocspecialEffects = new Veltetec.oTool.SpecialEffects();
            this.Page13 = new System.Windows.Forms.TabPage();
            this.DoccbMeasureUnit = new Veltetec.oComponent.ComboBoxEx();
            this.lbDocbiaodingdanwei = new System.Windows.Forms.Label();
            this.lbDocbiaoding = new System.Windows.Forms.Label();
            this.Docmeasureset = new Veltetec.oTool.drawsetting();
            this.Docmeasure = new Veltetec.oTool.measure();
            this.Page14 = new System.Windows.Forms.TabPage();
            this.Docfunction = new Veltetec.oTool.Function();
            this.Page15 = new System.Windows.Forms.TabPage();
            this.Page16 = new System.Windows.Forms.TabPage();
            this.Doctoolsbar = new Veltetec.oTool.toolsbar();
            this.Page17 = new System.Windows.Forms.TabPage();
            this.DocCkRemoveBackground1 = new System.Windows.Forms.CheckBox();
            this.DoctoolEarse = new Veltetec.oTool.toolEarse();
            this.Docdrawsetting = new Veltetec.oTool.drawsetting();
            this.Page18 = new System.Windows.Forms.TabPage();
            this.DocinsertFontPic = new Veltetec.oTool.InsertFontPic();
            this.Page19 = new System.Windows.Forms.TabPage();
            this.DoccrossRulesetting = new Veltetec.oTool.CrossRulesetting();
            this.DocmarkingTools = new Veltetec.oTool.MarkingTools();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.lbRecordTime = new System.Windows.Forms.Label();
            this.mnRightSlideshow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnRightPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightPause = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightStop = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrZoom = new System.Windows.Forms.Timer(this.components);
            this.printDt1 = new System.Drawing.Printing.PrintDocument();
            this.txtInsertText = new System.Windows.Forms.TextBox();
            this.lbVideoToolsText = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelEx1 = new Veltetec.oComponent.PanelEx();
            this.ExportTool = new Veltetec.oTool.ExportTool();
            this.cbFileTypeFilter = new Veltetec.oComponent.ComboBoxEx();
            this.panelEx2 = new Veltetec.oComponent.PanelEx();
            this.TabPicMes = new Veltetec.oComponent.TabControlEx();
            this.tabPage28 = new System.Windows.Forms.TabPage();
            this.lvDoc = new Veltetec.oComponent.ListViewEx();
            this.Header1 = new System.Windows.Forms.ColumnHeader();
            this.Header2 = new System.Windows.Forms.ColumnHeader();
            this.Header3 = new System.Windows.Forms.ColumnHeader();
            this.Header4 = new System.Windows.Forms.ColumnHeader();
            this.Header5 = new System.Windows.Forms.ColumnHeader();
            this.tabPage29 = new System.Windows.Forms.TabPage();
            this.tbResult = new System.Windows.Forms.TextBox();
            this.panelEx3 = new Veltetec.oComponent.PanelEx();
            this.tabMacpic = new Veltetec.oTool.TabMacpic();
            this.tabUpperToolbar1 = new Veltetec.oComponent.TabControlEx();
            this.tabPage26 = new System.Windows.Forms.TabPage();
            this.ToolEdit = new Veltetec.oTool.TheUpperToolbar.VideoToolEdit();
            this.tabPage27 = new System.Windows.Forms.TabPage();
            this.DoctoolEdit = new Veltetec.oTool.TheUpperToolbar.ToolEdit();
            this.cbVideoDevice = new Veltetec.oComponent.ComboBoxEx();
            this.mnGlobaSet = new System.Windows.Forms.MenuStrip();
            this.mnAdVancedSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnGlassQMSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnChinesePRC = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnChineseTai = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnEgnlish = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnJapanese = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnSweden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnDeutsch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnRussian = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnPolish = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnGerman = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnFrench = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnCzech = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.pbOCRwait = new System.Windows.Forms.PictureBox();
            this.DoclistThumbnail = new Veltetec.oTool.TheUpperToolbar.ListThumbnail();
            this.btNextPicture = new Veltetec.oTool.BtNextPictrue();
            this.btPrePictrue = new Veltetec.oTool.BtPrePictrue();
            this.trmAFtrue = new System.Windows.Forms.Timer(this.components);
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.AfOK = new System.Windows.Forms.Timer(this.components);
            this.btDistortionSetting = new System.Windows.Forms.Button();
            this.SelvaLixButtonTimer = new System.Windows.Forms.Timer(this.components);
            this.button3 = new System.Windows.Forms.Button();
            this.WifiLedTimer = new System.Windows.Forms.Timer(this.components);
            this.lbWiFiConond = new System.Windows.Forms.Label();
            this.pb_SSKDK0 = new System.Windows.Forms.Panel();
            this.IPCam_lbZoom = new System.Windows.Forms.Label();
            this.pb_FullScreenMain = new System.Windows.Forms.Panel();
            this.pb_FullScreen = new System.Windows.Forms.Panel();
            this.IPCam_cbWifiList = new Veltetec.oComponent.ComboBoxEx();
            this.G3_Hdr_sanpshot_Msg = new System.Windows.Forms.Label();
            this.RightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rightMenu_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.RightMenu_userEXP_WB = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripDropDownButton();
            this.Menu1OpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.btFileMenu1SavePicture = new System.Windows.Forms.ToolStripMenuItem();
            this.btFileMenu1SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.btFileMenu1PDF = new System.Windows.Forms.ToolStripMenuItem();
            this.btFileMenu1PrintSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.btFileMenu1PrintPre = new System.Windows.Forms.ToolStripMenuItem();
            this.btInputVideoParam = new System.Windows.Forms.ToolStripMenuItem();
            this.btoutputVideoParam = new System.Windows.Forms.ToolStripMenuItem();
            this.btFileMenu1Print = new System.Windows.Forms.ToolStripMenuItem();
            this.btExit = new System.Windows.Forms.ToolStripMenuItem();
            this.btEdit = new System.Windows.Forms.ToolStripDropDownButton();
            this._edit_select = new System.Windows.Forms.ToolStripMenuItem();
            this._edit_drag = new System.Windows.Forms.ToolStripMenuItem();
            this._edit_undo = new System.Windows.Forms.ToolStripMenuItem();
            this._edit_redo = new System.Windows.Forms.ToolStripMenuItem();
            this._edit_bringforward = new System.Windows.Forms.ToolStripMenuItem();
            this._edit_sendbackword = new System.Windows.Forms.ToolStripMenuItem();
            this._edit_copy = new System.Windows.Forms.ToolStripMenuItem();
            this._edit_crop = new System.Windows.Forms.ToolStripMenuItem();
            this.btCamRotate = new System.Windows.Forms.ToolStripMenuItem();
            this.camRotate90 = new System.Windows.Forms.ToolStripMenuItem();
            this.camRotate180 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.btCamHorizontalFilp = new System.Windows.Forms.ToolStripMenuItem();
            this.camRotate270 = new System.Windows.Forms.ToolStripMenuItem();
            this.btCamVerticalFlip = new System.Windows.Forms.ToolStripMenuItem();
            this._edit_paste = new System.Windows.Forms.ToolStripMenuItem();
            this._edit_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.btView = new System.Windows.Forms.ToolStripDropDownButton();
            this.view_zoomin = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtefModifyReSize = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtefMoveScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtDemarcate = new System.Windows.Forms.ToolStripMenuItem();
            this.btAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalc3PtAngle2 = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalc4PtAngle2 = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalcLine = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalcParallelDist = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalcParallelDist2 = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalcEllipse = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalcRectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalc3PtVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.btCircular = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalcRound2 = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalcRound = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalc3PtRound = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalcCirque = new System.Windows.Forms.ToolStripMenuItem();
            this.btDoubleCircle = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalcCenterDist2 = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalc3PtCenterDist = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalcPie = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetText = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtetCalcPolygon = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenubtMeSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.btdelobj = new System.Windows.Forms.ToolStripMenuItem();
            this.view_zoomout = new System.Windows.Forms.ToolStripMenuItem();
            this.view_zoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.view_zoomfit = new System.Windows.Forms.ToolStripMenuItem();
            this.view_aptertoscreen = new System.Windows.Forms.ToolStripMenuItem();
            this.view_fullscreen = new System.Windows.Forms.ToolStripMenuItem();
            this.view_counterclockwise = new System.Windows.Forms.ToolStripMenuItem();
            this.view_clockwise = new System.Windows.Forms.ToolStripMenuItem();
            this.view_filp = new System.Windows.Forms.ToolStripMenuItem();
            this.view_mirror = new System.Windows.Forms.ToolStripMenuItem();
            this.btAcquire = new System.Windows.Forms.ToolStripDropDownButton();
            this.acquire_Preview = new System.Windows.Forms.ToolStripMenuItem();
            this.acquire_ = new System.Windows.Forms.ToolStripMenuItem();
            this.acquire_capture = new System.Windows.Forms.ToolStripMenuItem();
            this.acquire_timecapture = new System.Windows.Forms.ToolStripMenuItem();
            this.view_record = new System.Windows.Forms.ToolStripMenuItem();
            this.view_setupDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.btfenretro = new System.Windows.Forms.ToolStripMenuItem();
            this.btpinze = new System.Windows.Forms.ToolStripMenuItem();
            this.btProcess = new System.Windows.Forms.ToolStripDropDownButton();
            this.Process_imagefilters = new System.Windows.Forms.ToolStripMenuItem();
            this.Process_drawTools = new System.Windows.Forms.ToolStripMenuItem();
            this.process_annotationtools = new System.Windows.Forms.ToolStripMenuItem();
            this.process_eraser = new System.Windows.Forms.ToolStripMenuItem();
            this.btMeasure = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_calibration = new System.Windows.Forms.ToolStripMenuItem();
            this.m_scale = new System.Windows.Forms.ToolStripMenuItem();
            this.m_corss = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mesaure = new System.Windows.Forms.ToolStripMenuItem();
            this.直线测量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.平行线距ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.双平行线距ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.折线测量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矩形测量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.多边形测量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.弧形ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.三点垂直线测量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.四点测角度ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.角度测量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.四角度测量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.椭圆形测量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.圆形测量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.圆心半径画圆ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.三点画圆测量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.同心圆画圆ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.圆心半径圆心距画圆ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.三点画圆圆心距测量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.圆环测量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mesaureSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.btReport = new System.Windows.Forms.ToolStripDropDownButton();
            this.btWord = new System.Windows.Forms.ToolStripMenuItem();
            this.btExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.btlayform = new System.Windows.Forms.ToolStripDropDownButton();
            this.disp_myToolStrip1 = new System.Windows.Forms.ToolStripMenuItem();
            this.disp_myToolStrip2 = new System.Windows.Forms.ToolStripMenuItem();
            this.disp_myToolStrip3 = new System.Windows.Forms.ToolStripMenuItem();
            this.disp_myToolStrip4 = new System.Windows.Forms.ToolStripMenuItem();
            this.disp_myToolStrip5 = new System.Windows.Forms.ToolStripMenuItem();
            this.disp_myToolStrip6 = new System.Windows.Forms.ToolStripMenuItem();
            this.disp_lifttools = new System.Windows.Forms.ToolStripMenuItem();
            this.disp_righttools = new System.Windows.Forms.ToolStripMenuItem();
            this.btsetup = new System.Windows.Forms.ToolStripDropDownButton();
            this.M_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.M_China = new System.Windows.Forms.ToolStripMenuItem();
            this.M_Engish = new System.Windows.Forms.ToolStripMenuItem();
            this.M_French = new System.Windows.Forms.ToolStripMenuItem();
            this.M_ChineseTai = new System.Windows.Forms.ToolStripMenuItem();
            this.M_PuTaoYa = new System.Windows.Forms.ToolStripMenuItem();
            this.M_hanguo = new System.Windows.Forms.ToolStripMenuItem();
            this.M_Japanese = new System.Windows.Forms.ToolStripMenuItem();
            this.M_XiBanYa = new System.Windows.Forms.ToolStripMenuItem();
            this.M_PicthurePath = new System.Windows.Forms.ToolStripMenuItem();
            this.btAbort = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripPanel1 = new System.Windows.Forms.ToolStripPanel();
            this.myToolStrip1 = new FloatingToolStrip.MyToolStrip();
            this.t_Open = new System.Windows.Forms.ToolStripButton();
            this.t_Save = new System.Windows.Forms.ToolStripButton();
            this.t_SaveExcel = new System.Windows.Forms.ToolStripButton();
            this.t_SaveWord = new System.Windows.Forms.ToolStripButton();
            this.t_DelectImage = new System.Windows.Forms.ToolStripButton();
            this.t_Preview = new System.Windows.Forms.ToolStripButton();
            this.t_StopPreview = new System.Windows.Forms.ToolStripButton();
            this.t_Snapshot = new System.Windows.Forms.ToolStripButton();
            this.t_timerSnapshot = new System.Windows.Forms.ToolStripButton();
            this.t_record = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.myToolStrip6 = new FloatingToolStrip.MyToolStrip();
            this.mm_fontSetting = new System.Windows.Forms.ToolStripButton();
            this.mm_lineWidth = new System.Windows.Forms.ToolStripDropDownButton();
            this.mm_LinePirlt = new System.Windows.Forms.ToolStripDropDownButton();
            this.mm_lineColor = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.myToolStrip4 = new FloatingToolStrip.MyToolStrip();
            this.t_oneScreen = new System.Windows.Forms.ToolStripButton();
            this.t_twoScreen = new System.Windows.Forms.ToolStripButton();
            this.t_fourScreen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.myToolStrip5 = new FloatingToolStrip.MyToolStrip();
            this.t_imagefilters = new System.Windows.Forms.ToolStripButton();
            this.t_drawTools = new System.Windows.Forms.ToolStripButton();
            this.t_annotationtools = new System.Windows.Forms.ToolStripButton();
            this.t_eraser = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.myToolStrip3 = new FloatingToolStrip.MyToolStrip();
            this.t_leftRota = new System.Windows.Forms.ToolStripButton();
            this.t_rightRota = new System.Windows.Forms.ToolStripButton();
            this.t_filp = new System.Windows.Forms.ToolStripButton();
            this.t_mirror = new System.Windows.Forms.ToolStripButton();
            this.t_undo = new System.Windows.Forms.ToolStripButton();
            this.t_redo = new System.Windows.Forms.ToolStripButton();
            this.t_selcet = new System.Windows.Forms.ToolStripButton();
            this.t_draw = new System.Windows.Forms.ToolStripButton();
            this.t_top = new System.Windows.Forms.ToolStripButton();
            this.t_booton = new System.Windows.Forms.ToolStripButton();
            this.t_deltelOdjte = new System.Windows.Forms.ToolStripButton();
            this.t_copy = new System.Windows.Forms.ToolStripButton();
            this.t_pase = new System.Windows.Forms.ToolStripButton();
            this.t_cut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.myToolStrip2 = new FloatingToolStrip.MyToolStrip();
            this.t_zoomin = new System.Windows.Forms.ToolStripButton();
            this.t_zoomdisp = new System.Windows.Forms.ToolStripSplitButton();
            this.t_zoomout = new System.Windows.Forms.ToolStripButton();
            this.t_widthscreen = new System.Windows.Forms.ToolStripButton();
            this.t_ActualSize = new System.Windows.Forms.ToolStripButton();
            this.t_AdaptSize = new System.Windows.Forms.ToolStripButton();
            this.t_fullscreen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.plcb_image = new System.Windows.Forms.Panel();
            this.btWorkingMode = new Veltetec.oComponent.oButton();
            this.btCameraSetting = new Veltetec.oComponent.oButton();
            this.btm_tools = new Veltetec.oComponent.oButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.plBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.plBottom_Pre_Rs = new System.Windows.Forms.Label();
            this.plBottom_Mouse = new System.Windows.Forms.Label();
            this.plBottom_fileName = new System.Windows.Forms.Label();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this.eventLog1 = new System.Diagnostics.EventLog();
            this.pnDoc1 = new AxKoDrawLib.AxKoDraw();
            this.pnDoc2 = new AxKoDrawLib.AxKoDraw();
            this.pnDoc3 = new AxKoDrawLib.AxKoDraw();
            this.pnDoc4 = new AxKoDrawLib.AxKoDraw();
            this.MultipleScreen = new AxKoDrawLib.AxKoDraw();
            this.SymerixPro_left_logo = new System.Windows.Forms.PictureBox();
            this.symerix_pro_A_leftlogo = new System.Windows.Forms.PictureBox();
            this.textProgressBar1 = new textProgressBar();
            this.pd_wireeles_top = new System.Windows.Forms.PictureBox();
            this.Cb_FriendlyName = new System.Windows.Forms.ComboBox();
            this.pnBot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spEx1)).BeginInit();
            this.spEx1.Panel1.SuspendLayout();
            this.spEx1.Panel2.SuspendLayout();
            this.spEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spEx3)).BeginInit();
            this.spEx3.Panel1.SuspendLayout();
            this.spEx3.Panel2.SuspendLayout();
            this.spEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spEx2)).BeginInit();
            this.spEx2.Panel1.SuspendLayout();
            this.spEx2.Panel2.SuspendLayout();
            this.spEx2.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.pnMainFlag.SuspendLayout();
            this.mnListViewRight.SuspendLayout();
            this.mnFullScreenRight.SuspendLayout();
            this.tabUpperToolbar.SuspendLayout();
            this.tabPage20.SuspendLayout();
            this.tabPage22.SuspendLayout();
            this.tabLowerToolbar.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage21.SuspendLayout();
            this.tabTool.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage.SuspendLayout();
            this.Page0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plck_hdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plG3_WBfanWeiBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plG3_fw_mode_GBox)).BeginInit();
            this.G3_WBfanWeiBox.SuspendLayout();
            this.G3_fw_mode_GBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.Page1.SuspendLayout();
            this.SSHDK_VideoPram.SuspendLayout();
            this.Page2.SuspendLayout();
            this.Page3.SuspendLayout();
            this.Page4.SuspendLayout();
            this.Page5.SuspendLayout();
            this.Page6.SuspendLayout();
            this.Page7.SuspendLayout();
            this.Page8.SuspendLayout();
            this.Page9.SuspendLayout();
            this.Page11.SuspendLayout();
            this.Page12.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.Page13.SuspendLayout();
            this.Page14.SuspendLayout();
            this.Page16.SuspendLayout();
            this.Page17.SuspendLayout();
            this.Page18.SuspendLayout();
            this.Page19.SuspendLayout();
            this.mnRightSlideshow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.TabPicMes.SuspendLayout();
            this.tabPage28.SuspendLayout();
            this.tabPage29.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.tabUpperToolbar1.SuspendLayout();
            this.tabPage26.SuspendLayout();
            this.tabPage27.SuspendLayout();
            this.mnGlobaSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOCRwait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pb_FullScreen.SuspendLayout();
            this.RightMenu.SuspendLayout();
            this.RightMenu_userEXP_WB.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStripPanel1.SuspendLayout();
            this.myToolStrip1.SuspendLayout();
            this.myToolStrip6.SuspendLayout();
            this.myToolStrip4.SuspendLayout();
            this.myToolStrip5.SuspendLayout();
            this.myToolStrip3.SuspendLayout();
            this.myToolStrip2.SuspendLayout();
            this.plBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnDoc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnDoc2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnDoc3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnDoc4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MultipleScreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymerixPro_left_logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symerix_pro_A_leftlogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pd_wireeles_top)).BeginInit();
            this.SuspendLayout();
            // 
            // pnBot
            // 
            this.pnBot.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.pnBot.Controls.Add(this.tabLowerToolbar);
            this.pnBot.Location = new System.Drawing.Point(1, 668);
            this.pnBot.ShowLabel = true;
            this.pnBot.Size = new System.Drawing.Size(1022, 37);
            // 
            // spEx1
            // 
            this.spEx1.Location = new System.Drawing.Point(1, 95);
            this.spEx1.Size = new System.Drawing.Size(1022, 573);
            // 
            // spEx3
            // 
            this.spEx3.Panel1.BackColor = System.Drawing.Color.Black;
            this.spEx3.Panel1.Controls.Add(this.textProgressBar1);
            this.spEx3.Panel1.Controls.Add(this.pd_wireeles_top);
            this.spEx3.Panel1.Controls.Add(this.SymerixPro_left_logo);
            this.spEx3.Panel1.Controls.Add(this.pnDoc4);
            this.spEx3.Panel1.Controls.Add(this.pnDoc3);
            this.spEx3.Panel1.Controls.Add(this.pnDoc2);
            this.spEx3.Panel1.Controls.Add(this.MultipleScreen);
            this.spEx3.Panel1.Controls.Add(this.pnDoc1);
            this.spEx3.Panel1.Controls.Add(this.btNextPicture);
            this.spEx3.Panel1.Controls.Add(this.G3_Hdr_sanpshot_Msg);
            this.spEx3.Panel1.Controls.Add(this.IPCam_lbZoom);
            this.spEx3.Panel1.Controls.Add(this.pb_SSKDK0);
            this.spEx3.Panel1.Controls.Add(this.lbWiFiConond);
            this.spEx3.Panel1.Controls.Add(this.pbOCRwait);
            this.spEx3.Panel1.Controls.Add(this.txtInsertText);
            this.spEx3.Panel1.Controls.Add(this.lbRecordTime);
            this.spEx3.Panel1.Controls.Add(this.btPrePictrue);
            this.spEx3.Panel1.SizeChanged += new System.EventHandler(this.spEx3_Panel1_SizeChanged);
            this.spEx3.Panel1.Resize += new System.EventHandler(this.spEx3_Panel1_Resize);
            // 
            // spEx3.Panel2
            // 
            this.spEx3.Panel2.Controls.Add(this.panelEx2);
            this.spEx3.Panel2.Controls.Add(this.panelEx1);
            this.spEx3.Size = new System.Drawing.Size(736, 573);
            this.spEx3.SplitterDistance = 561;
            // 
            // spEx2
            // 
            this.spEx2.Panel1.Controls.Add(this.tabTool);
            this.spEx2.Panel2.Controls.Add(this.tabPage);
            this.spEx2.Size = new System.Drawing.Size(285, 567);
            this.spEx2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.spEx2_SplitterMoved);
            // 
            // pnTop
            // 
            this.pnTop.Controls.Add(this.plcb_image);
            this.pnTop.Controls.Add(this.toolStripPanel1);
            this.pnTop.Controls.Add(this.IPCam_cbWifiList);
            this.pnTop.Controls.Add(this.tabUpperToolbar);
            this.pnTop.Controls.Add(this.DoclistThumbnail);
            this.pnTop.Controls.Add(this.cbVideoDevice);
            this.pnTop.Location = new System.Drawing.Point(1, 60);
            // 
            // pnMainFlag
            // 
            this.pnMainFlag.Controls.Add(this.btm_tools);
            this.pnMainFlag.Controls.Add(this.btCameraSetting);
            this.pnMainFlag.Controls.Add(this.btWorkingMode);
            this.pnMainFlag.Controls.Add(this.pictureBox1);
            this.pnMainFlag.Controls.Add(this.lbVideoToolsText);
            // 
            // tabBar
            // 
            this.tabBar.SelectedIndex = 0;
            this.tabBar.Visible = false;
            // 
            // button1
            // 
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(314, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 26);
            this.button1.TabIndex = 19;
            this.button1.Text = "内部测试按钮";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // mnListViewRight
            // 
            this.mnListViewRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnRightOpen,
            this.mnRightOpenPath,
            this.toolStripSeparator1,
            this.mnRightCut,
            this.mnRightCopy,
            this.mnRightPaste,
            this.toolStripSeparator2,
            this.mnRightDel,
            this.mnRightRename,
            this.mnRightOCR,
            this.mnRightEmail,
            this.mnRightToPdf,
            this.toolStripSeparator3,
            this.mnRightrefresh});
            this.mnListViewRight.Name = "contextMenuStrip4";
            this.mnListViewRight.ShowImageMargin = false;
            this.mnListViewRight.Size = new System.Drawing.Size(110, 264);
            // 
            // mnRightOpen
            // 
            this.mnRightOpen.Name = "mnRightOpen";
            this.mnRightOpen.Size = new System.Drawing.Size(109, 22);
            this.mnRightOpen.Text = "打开";
            // 
            // mnRightOpenPath
            // 
            this.mnRightOpenPath.Name = "mnRightOpenPath";
            this.mnRightOpenPath.Size = new System.Drawing.Size(109, 22);
            this.mnRightOpenPath.Text = "打开目录";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(106, 6);
            // 
            // mnRightCut
            // 
            this.mnRightCut.Name = "mnRightCut";
            this.mnRightCut.Size = new System.Drawing.Size(109, 22);
            this.mnRightCut.Text = "剪切";
            this.mnRightCut.Visible = false;
            // 
            // mnRightCopy
            // 
            this.mnRightCopy.Name = "mnRightCopy";
            this.mnRightCopy.Size = new System.Drawing.Size(109, 22);
            this.mnRightCopy.Text = "复制";
            // 
            // mnRightPaste
            // 
            this.mnRightPaste.Name = "mnRightPaste";
            this.mnRightPaste.Size = new System.Drawing.Size(109, 22);
            this.mnRightPaste.Text = "粘贴";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(106, 6);
            // 
            // mnRightDel
            // 
            this.mnRightDel.Name = "mnRightDel";
            this.mnRightDel.Size = new System.Drawing.Size(109, 22);
            this.mnRightDel.Text = "删除";
            // 
            // mnRightRename
            // 
            this.mnRightRename.Name = "mnRightRename";
            this.mnRightRename.Size = new System.Drawing.Size(109, 22);
            this.mnRightRename.Text = "重命名";
            // 
            // mnRightOCR
            // 
            this.mnRightOCR.Name = "mnRightOCR";
            this.mnRightOCR.Size = new System.Drawing.Size(109, 22);
            this.mnRightOCR.Text = "OCR";
            // 
            // mnRightEmail
            // 
            this.mnRightEmail.Enabled = false;
            this.mnRightEmail.Name = "mnRightEmail";
            this.mnRightEmail.Size = new System.Drawing.Size(109, 22);
            this.mnRightEmail.Text = "Email";
            // 
            // mnRightToPdf
            // 
            this.mnRightToPdf.Name = "mnRightToPdf";
            this.mnRightToPdf.Size = new System.Drawing.Size(109, 22);
            this.mnRightToPdf.Text = "合并成PDF";
            this.mnRightToPdf.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(106, 6);
            // 
            // mnRightrefresh
            // 
            this.mnRightrefresh.Enabled = false;
            this.mnRightrefresh.Name = "mnRightrefresh";
            this.mnRightrefresh.Size = new System.Drawing.Size(109, 22);
            this.mnRightrefresh.Text = "刷新";
            // 
            // mnFullScreenRight
            // 
            this.mnFullScreenRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnRightFullScreenFitWidthScale,
            this.mnRightFullScreenActual,
            this.mnRightFullScreenFitSizeScale,
            this.mnRightFullScreenQuit});
            this.mnFullScreenRight.Name = "mnRightExAdaptSize";
            this.mnFullScreenRight.ShowImageMargin = false;
            this.mnFullScreenRight.Size = new System.Drawing.Size(100, 92);
            // 
            // mnRightFullScreenFitWidthScale
            // 
            this.mnRightFullScreenFitWidthScale.Name = "mnRightFullScreenFitWidthScale";
            this.mnRightFullScreenFitWidthScale.Size = new System.Drawing.Size(99, 22);
            this.mnRightFullScreenFitWidthScale.Text = "适应宽度";
            // 
            // mnRightFullScreenActual
            // 
            this.mnRightFullScreenActual.Name = "mnRightFullScreenActual";
            this.mnRightFullScreenActual.Size = new System.Drawing.Size(99, 22);
            this.mnRightFullScreenActual.Text = "实际大小";
            // 
            // mnRightFullScreenFitSizeScale
            // 
            this.mnRightFullScreenFitSizeScale.Name = "mnRightFullScreenFitSizeScale";
            this.mnRightFullScreenFitSizeScale.Size = new System.Drawing.Size(99, 22);
            this.mnRightFullScreenFitSizeScale.Text = "适合大小";
            // 
            // mnRightFullScreenQuit
            // 
            this.mnRightFullScreenQuit.Name = "mnRightFullScreenQuit";
            this.mnRightFullScreenQuit.Size = new System.Drawing.Size(99, 22);
            this.mnRightFullScreenQuit.Text = "退出";
            // 
            // tabUpperToolbar
            // 
            this.tabUpperToolbar.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabUpperToolbar.Controls.Add(this.tabPage20);
            this.tabUpperToolbar.Controls.Add(this.tabPage22);
            this.tabUpperToolbar.ItemSize = new System.Drawing.Size(0, 1);
            this.tabUpperToolbar.Location = new System.Drawing.Point(42, 1);
            this.tabUpperToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.tabUpperToolbar.Multiline = true;
            this.tabUpperToolbar.Name = "tabUpperToolbar";
            this.tabUpperToolbar.Padding = new System.Drawing.Point(0, 0);
            this.tabUpperToolbar.SelectedIndex = 0;
            this.tabUpperToolbar.Size = new System.Drawing.Size(214, 35);
            this.tabUpperToolbar.TabIndex = 0;
            // 
            // tabPage20
            // 
            this.tabPage20.Controls.Add(this.objectTool);
            this.tabPage20.Location = new System.Drawing.Point(4, 5);
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Size = new System.Drawing.Size(206, 26);
            this.tabPage20.TabIndex = 0;
            this.tabPage20.Text = "tabPage0";
            this.tabPage20.UseVisualStyleBackColor = true;
            // 
            // objectTool
            // 
            this.objectTool.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.objectTool.Location = new System.Drawing.Point(1, 0);
            this.objectTool.Margin = new System.Windows.Forms.Padding(4);
            this.objectTool.Name = "objectTool";
            this.objectTool.Size = new System.Drawing.Size(209, 26);
            this.objectTool.TabIndex = 0;
            this.objectTool.Visible = false;
            // 
            // tabPage22
            // 
            this.tabPage22.Controls.Add(this.DocobjectTool);
            this.tabPage22.Location = new System.Drawing.Point(4, 5);
            this.tabPage22.Name = "tabPage22";
            this.tabPage22.Size = new System.Drawing.Size(206, 26);
            this.tabPage22.TabIndex = 1;
            this.tabPage22.Text = "tabPage1";
            this.tabPage22.UseVisualStyleBackColor = true;
            // 
            // DocobjectTool
            // 
            this.DocobjectTool.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DocobjectTool.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.DocobjectTool.Location = new System.Drawing.Point(1, 0);
            this.DocobjectTool.Margin = new System.Windows.Forms.Padding(4);
            this.DocobjectTool.Name = "DocobjectTool";
            this.DocobjectTool.Size = new System.Drawing.Size(253, 26);
            this.DocobjectTool.TabIndex = 0;
            // 
            // tabLowerToolbar
            // 
            this.tabLowerToolbar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tabLowerToolbar.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabLowerToolbar.Controls.Add(this.tabPage12);
            this.tabLowerToolbar.Controls.Add(this.tabPage21);
            this.tabLowerToolbar.ItemSize = new System.Drawing.Size(0, 1);
            this.tabLowerToolbar.Location = new System.Drawing.Point(13, 0);
            this.tabLowerToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.tabLowerToolbar.Multiline = true;
            this.tabLowerToolbar.Name = "tabLowerToolbar";
            this.tabLowerToolbar.Padding = new System.Drawing.Point(0, 0);
            this.tabLowerToolbar.SelectedIndex = 0;
            this.tabLowerToolbar.Size = new System.Drawing.Size(1028, 35);
            this.tabLowerToolbar.TabIndex = 0;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.theLowerToolbar);
            this.tabPage12.Location = new System.Drawing.Point(4, 5);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(1020, 26);
            this.tabPage12.TabIndex = 0;
            this.tabPage12.Text = "tabPage0";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // theLowerToolbar
            // 
            this.theLowerToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.theLowerToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.theLowerToolbar.ForeColor = System.Drawing.Color.Yellow;
            this.theLowerToolbar.Location = new System.Drawing.Point(0, -3);
            this.theLowerToolbar.Margin = new System.Windows.Forms.Padding(4);
            this.theLowerToolbar.Name = "theLowerToolbar";
            this.theLowerToolbar.Size = new System.Drawing.Size(999, 33);
            this.theLowerToolbar.TabIndex = 0;
            // 
            // tabPage21
            // 
            this.tabPage21.Controls.Add(this.DoctheLowerToolbar);
            this.tabPage21.Location = new System.Drawing.Point(4, 5);
            this.tabPage21.Name = "tabPage21";
            this.tabPage21.Size = new System.Drawing.Size(1020, 26);
            this.tabPage21.TabIndex = 1;
            this.tabPage21.Text = "tabPage1";
            this.tabPage21.UseVisualStyleBackColor = true;
            // 
            // DoctheLowerToolbar
            // 
            this.DoctheLowerToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.DoctheLowerToolbar.ForeColor = System.Drawing.Color.Yellow;
            this.DoctheLowerToolbar.Location = new System.Drawing.Point(74, -3);
            this.DoctheLowerToolbar.Margin = new System.Windows.Forms.Padding(4);
            this.DoctheLowerToolbar.Name = "DoctheLowerToolbar";
            this.DoctheLowerToolbar.Size = new System.Drawing.Size(916, 31);
            this.DoctheLowerToolbar.TabIndex = 0;
            // 
            // tabTool
            // 
            this.tabTool.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.tabTool.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabTool.Controls.Add(this.tabPage1);
            this.tabTool.Controls.Add(this.tabPage2);
            this.tabTool.ItemSize = new System.Drawing.Size(0, 1);
            this.tabTool.Location = new System.Drawing.Point(-2, 2);
            this.tabTool.Margin = new System.Windows.Forms.Padding(0);
            this.tabTool.Multiline = true;
            this.tabTool.Name = "tabTool";
            this.tabTool.Padding = new System.Drawing.Point(0, 0);
            this.tabTool.SelectedIndex = 0;
            this.tabTool.Size = new System.Drawing.Size(180, 3527);
            this.tabTool.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.videoTool);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(172, 3518);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // videoTool
            // 
            this.videoTool.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.videoTool.ForeColor = System.Drawing.Color.White;
            this.videoTool.Location = new System.Drawing.Point(0, 0);
            this.videoTool.Margin = new System.Windows.Forms.Padding(1);
            this.videoTool.Name = "videoTool";
            this.videoTool.Size = new System.Drawing.Size(166, 641);
            this.videoTool.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.docVideoTool);
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(172, 3518);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // docVideoTool
            // 
            this.docVideoTool.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.docVideoTool.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.docVideoTool.Location = new System.Drawing.Point(3, 0);
            this.docVideoTool.Margin = new System.Windows.Forms.Padding(1);
            this.docVideoTool.Name = "docVideoTool";
            this.docVideoTool.Size = new System.Drawing.Size(194, 624);
            this.docVideoTool.TabIndex = 0;
            // 
            // tabPage
            // 
            this.tabPage.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabPage.Controls.Add(this.Page0);
            this.tabPage.Controls.Add(this.Page1);
            this.tabPage.Controls.Add(this.Page2);
            this.tabPage.Controls.Add(this.Page3);
            this.tabPage.Controls.Add(this.Page4);
            this.tabPage.Controls.Add(this.Page5);
            this.tabPage.Controls.Add(this.Page6);
            this.tabPage.Controls.Add(this.Page7);
            this.tabPage.Controls.Add(this.Page8);
            this.tabPage.Controls.Add(this.Page9);
            this.tabPage.Controls.Add(this.Page10);
            this.tabPage.Controls.Add(this.Page11);
            this.tabPage.Controls.Add(this.Page12);
            this.tabPage.Controls.Add(this.Page13);
            this.tabPage.Controls.Add(this.Page14);
            this.tabPage.Controls.Add(this.Page15);
            this.tabPage.Controls.Add(this.Page16);
            this.tabPage.Controls.Add(this.Page17);
            this.tabPage.Controls.Add(this.Page18);
            this.tabPage.Controls.Add(this.Page19);
            this.tabPage.ItemSize = new System.Drawing.Size(0, 1);
            this.tabPage.Location = new System.Drawing.Point(0, -35);
            this.tabPage.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage.Multiline = true;
            this.tabPage.Name = "tabPage";
            this.tabPage.Padding = new System.Drawing.Point(0, 0);
            this.tabPage.SelectedIndex = 0;
            this.tabPage.Size = new System.Drawing.Size(230, 584);
            this.tabPage.TabIndex = 2;
            // 
            // Page0
            // 
            this.Page0.Controls.Add(this.plck_hdr);
            this.Page0.Controls.Add(this.plG3_WBfanWeiBox);
            this.Page0.Controls.Add(this.plG3_fw_mode_GBox);
            this.Page0.Controls.Add(this.ck_hdr);
            this.Page0.Controls.Add(this.G3_WBfanWeiBox);
            this.Page0.Controls.Add(this.G3_fw_mode_GBox);
            this.Page0.Controls.Add(this.btResLock);
            this.Page0.Controls.Add(this.button2);
            this.Page0.Controls.Add(this.pictureBox2);
            this.Page0.Controls.Add(this.videoAdj);
            this.Page0.Location = new System.Drawing.Point(4, 41);
            this.Page0.Name = "Page0";
            this.Page0.Size = new System.Drawing.Size(222, 539);
            this.Page0.TabIndex = 0;
            this.Page0.Text = "Page0";
            this.Page0.UseVisualStyleBackColor = true;
            // 
            // plck_hdr
            // 
            this.plck_hdr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.plck_hdr.Image = ((System.Drawing.Image)(resources.GetObject("plck_hdr.Image")));
            this.plck_hdr.Location = new System.Drawing.Point(3, 283);
            this.plck_hdr.Name = "plck_hdr";
            this.plck_hdr.Size = new System.Drawing.Size(20, 20);
            this.plck_hdr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.plck_hdr.TabIndex = 115;
            this.plck_hdr.TabStop = false;
            this.plck_hdr.Visible = false;
            // 
            // plG3_WBfanWeiBox
            // 
            this.plG3_WBfanWeiBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.plG3_WBfanWeiBox.Image = ((System.Drawing.Image)(resources.GetObject("plG3_WBfanWeiBox.Image")));
            this.plG3_WBfanWeiBox.Location = new System.Drawing.Point(1, 483);
            this.plG3_WBfanWeiBox.Name = "plG3_WBfanWeiBox";
            this.plG3_WBfanWeiBox.Size = new System.Drawing.Size(20, 20);
            this.plG3_WBfanWeiBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.plG3_WBfanWeiBox.TabIndex = 115;
            this.plG3_WBfanWeiBox.TabStop = false;
            this.plG3_WBfanWeiBox.Visible = false;
            // 
            // plG3_fw_mode_GBox
            // 
            this.plG3_fw_mode_GBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.plG3_fw_mode_GBox.Image = ((System.Drawing.Image)(resources.GetObject("plG3_fw_mode_GBox.Image")));
            this.plG3_fw_mode_GBox.Location = new System.Drawing.Point(1, 404);
            this.plG3_fw_mode_GBox.Name = "plG3_fw_mode_GBox";
            this.plG3_fw_mode_GBox.Size = new System.Drawing.Size(20, 20);
            this.plG3_fw_mode_GBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.plG3_fw_mode_GBox.TabIndex = 115;
            this.plG3_fw_mode_GBox.TabStop = false;
            this.plG3_fw_mode_GBox.Visible = false;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
