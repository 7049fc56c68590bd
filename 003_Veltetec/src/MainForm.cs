/*
 * Sets up the main form at startup. InitVariable stores the window handle in the shared frame
 * object and passes control to InitAppUI. InitAppUI applies fonts and wires the document-page
 * handlers through InitSoftware, then picks the window title and icon by matching
 * Application.ProductName against a fixed list of names, and finally selects the working page.
 * OnSetMainFunction reads frame.AppMode, moves the tab bar to it with its change handler detached,
 * and runs the preview or document page. Later tab clicks write the new index back into AppMode
 * and take the same path.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Veltetec;
using Veltetec.oComponent;
using Veltetec.oTool;
using Veltetec.Properties;
using Newtonsoft.Json.Linq;



namespace Veltetec
{
    public partial class MainForm
    {
        #region Variables


        /// <summary>
        /// Entry point of the startup chain. Everything below runs synchronously from here in this
        /// order: InitAppFrame, InitAppUI, InitSoftware, the title and icon choice, then
        /// OnSetMainFunction.
        /// </summary>
        public void InitVariable()
        {
            InitAppFrame(frame);
        }

        /// <summary>
        /// Reading Handle creates the native window if it does not exist yet, so the frame holds a
        /// valid handle before any UI setup runs.
        /// </summary>
        private void InitAppFrame(FrameClass frame)
        {
            //基本參數
            frame.UserMsgWnd = Handle;       // 本視窗句柄
            InitAppUI(frame);
        }

        /// <summary>
        /// Owner-draw handler for the line-style combo. Each item is drawn as a sample line in the
        /// dash style at the same position in adsLine, so the item order must match adsLine.
        /// </summary>
        private void cmbLineType_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // An index of -1 means there is no item to paint, for example when nothing is
            // selected. Only the background is drawn and adsLine is never indexed with -1.
            if (e.Index == -1)
            {
                return;
            }
            // A 3-pixel opaque grey pen is used for every item. Only its DashStyle varies with the
            // item index.
            Pen oPen = new Pen(Color.FromArgb(0xFF, 122, 122, 122), 3);
            oPen.DashStyle = adsLine[e.Index];
            // The sample line is drawn at the vertical centre of the item. For Bounds.Y = 20 and
            // Height = 16 the line runs along y = 28, starting 5 pixels in from Bounds.X.
            e.Graphics.DrawLine(oPen, e.Bounds.X + 5, e.Bounds.Y + e.Bounds.Height / 2, e.Bounds.Width - 5, e.Bounds.Y + e.Bounds.Height / 2);
        }


        /// <summary>
        /// Chooses the window title and icon from the product name, then hands off to page
        /// selection. InitSoftware runs first, so fonts and handlers are in place before any page
        /// is shown.
        /// </summary>
        private void InitAppUI(FrameClass frame)
        {
            //圖示、標題...
            InitSoftware();
            if (Application.ProductName == "SelneZo Capture" && Application.ProductVersion == "9.9.9.9")
            {
                Text = string.Format("{0:s} Version{1:s}.{2:s}{3:s}{4:s}{5:s}", frame.AppProductName, frame.VerMajor, frame.VerMinor, frame.VerSub1, frame.VerSub2, frame.VerExt);
            }
            else if (Application.ProductName == "Pixit Pro.A" || Application.ProductName == "Pixit Pro.A4")
            {
                // These two product names show the bare product name with no version suffix.
                Text = frame.AppProductName;
            }
            else
            {
                // Default title: name, "Ver", major, a dot, then the minor, sub and extension
                // parts joined with no separators. With the parts "2", "1", "0", "3" and an empty
                // extension, the title reads "<name> Ver2.103".
                Text = string.Format("{0:s} Ver{1:s}.{2:s}{3:s}{4:s}{5:s}", frame.AppProductName, frame.VerMajor, frame.VerMinor, frame.VerSub1, frame.VerSub2, frame.VerExt);
            }

            // The icon is shown by default. Only the ISM branches below turn it off.
            ShowIcon = true;
            // Names are compared exactly, and the first matching branch wins. A product name that
            // matches no branch keeps the icon the form already has and leaves tsmnAbout and
            // btAbort as they were.
            if (Application.ProductName == "CL Scanner")
            {
                Icon = Resources.CL_Scanner;
            }
            else if (Application.ProductName == "CL Capture")
            {
                Icon = Resources.CL_Scanner;
            }
            else if (Application.ProductName == "CL Scope")
            {
                Icon = Resources.CL_Scanner;
            }
            else if (Application.ProductName == "dorrevex")
            {
                Icon = Resources.dorrevex;
            }
            else if (Application.ProductName == "Ixrozo")
            {
                Icon = Resources.Ixrozo;
                // Branches change only the visibility of the controls they name. In this one
                // tsmnAbout is hidden and btAbort shown, while branches that do not mention these
                // controls leave them untouched.
                tsmnAbout.Visible = false;
                btAbort.Visible = true;

            }

            else if (Application.ProductName == "Valmelin microscope adapter")
            {
                Icon = Resources.Valmelin_microscope_adapter_桌面图标;
                tsmnAbout.Visible = false;
                btAbort.Visible = true;
            }

            else if (Application.ProductName == "BelveVio Micro Capture")
            {
                Icon = Resources.BelveVio_Micro_Capture_1;
            }
            else if (Application.ProductName == "SPI Microscope")
            {
                Icon = Resources.SPI_MicroscopeICO666;
            }
            else if (Application.ProductName == "3R Valmelin Microscope")
            {
                Icon = Resources._3R_Valmelin__Microscope_03U;
                tsmnAbout.Visible = false;
                btAbort.Visible = true;
            }
            else if (Application.ProductName == "LW Scientific")
            {
                Icon = Resources.LW_Scientific;
                tsmnAbout.Visible = false;
                btAbort.Visible = true;
            }
            else if (Application.ProductName == "Micro Capture" || Application.ProductName == "Micro Scanner" || Application.ProductName == "Micro Scope" || Application.ProductName == "Micro Zoom" || Application.ProductName == "JCAM" || Application.ProductName == "GR Cam" || Application.ProductName == "selvanor" || Application.ProductName == "Micro Capture SQ" || Application.ProductName == "Collimator Capture")
            {
                Icon = Resources.WiFi_Lab_桌面图标50;
                tsmnAbout.Visible = false;
                btAbort.Visible = true;
            }
            else if (Application.ProductName == "MDS-5G WIFI")
            {
                Icon = Resources.MDS_5_WIFI;
                tsmnAbout.Visible = false;
                btAbort.Visible = true;
            }
            else if (Application.ProductName == "BELNORIX CAPTURE")
            {
                Icon = Resources.BELNORIX_CAPTURE;
                tsmnAbout.Visible = false;
                btAbort.Visible = true;
            }
            else if (Application.ProductName == "Image Capture")
            {
                Icon = Resources.ImageCapture_ICO;
                tsmnAbout.Visible = false;
                btAbort.Visible = true;
            }
            else if (Application.ProductName == "BRAREREX View 2")
            {
                Icon = Resources.BRAREREX_WiFi_2;
            }

            else if (Application.ProductName == "Micro USB")
            {
                Icon = Resources.Micro_USBIcon50;
                tsmnAbout.Visible = false;
                // Unlike the other branches that hide tsmnAbout, Micro USB also hides btAbort
                // explicitly.
                btAbort.Visible = false;
            }
            else if (Application.ProductName == "D-eyes")
            {
                Icon = Resources.D_eyes;
                tsmnAbout.Visible = false;
            }


            else if (Application.ProductName == "QuadeNia")
            {
                Icon = Resources.QuadeNia;
                tsmnAbout.Visible = false;
            }

            else if (Application.ProductName == "ValmelinWiFiMicroscope")
            {
                Icon = Resources.Valmelin_Microscope_1;

            }
            else if (Application.ProductName == "ZALLARIO")
            {
                string file_path = Path.GetDirectoryName(frame.CompanyLogoPath);
                string file_name = Path.GetFileNameWithoutExtension(frame.CompanyLogoPath);
                // The icon is loaded from disk rather than from resources. The folder comes from
                // frame.CompanyLogoPath and the file name is fixed to ZALLARIO.ico. If that file
                // is absent, the Icon constructor throws and the rest of InitAppUI does not run.
                Icon = new Icon(file_path + "\\" + "ZALLARIO" + ".ico");
                tsmnAbout.Visible = false;
            }
            else if (Application.ProductName == "TalmeLix")
            {
                Icon = Resources.TalmeLix;
            }
            else if (Application.ProductName == "dorreria")
            {
                string file_path = Path.GetDirectoryName(frame.CompanyLogoPath);
                string file_name = Path.GetFileNameWithoutExtension(frame.CompanyLogoPath);
                // The icon path is the company logo path with its extension swapped for .ico. For
                // example, a logo at C:\App\logo.png gives C:\App\logo.ico. The file must exist
                // beside the logo.
                Icon = new Icon(file_path + "\\" + file_name + ".ico");
            }
            else if (Application.ProductName == "CalvoTra")
            {
                string file_path = Path.GetDirectoryName(frame.CompanyLogoPath);
                string file_name = Path.GetFileNameWithoutExtension(frame.CompanyLogoPath);
                Icon = new Icon(file_path + "\\" + file_name + ".ico");
            }
            else if (Application.ProductName == "JC Cam")
            {
                Icon = Resources.JC_Cam;
            }
            else if (Application.ProductName == "LIOO光学显微镜相机")
            {
                Icon = Resources.LIOO光学显微镜相机;
            }
            else if (Application.ProductName == "西格图像采集系统")
            {
                Icon = Resources.西格显微镜相机;
            }
            else if (Application.ProductName == "ISM-DM40")
            {
                // For the ISM models the caption icon is hidden, but an icon is still assigned to
                // the form.
                ShowIcon = false;
                Icon = Resources.ELRILOR_ISM_DM40Ico透明;
            }
            else if (Application.ProductName == "ISM-ZS60")
            {
                ShowIcon = false;
                Icon = Resources.ELRILOR_ISM_DM40Ico透明;
            }
            else if (Application.ProductName == "GARVENEX-WIFI")
            {
                Icon = Resources.GARVENEX_WIFI;
            }
            else if (Application.ProductName == "PTI Micro Capture")
            {
                Icon = Resources.PTI_Micro_Capture;
            }
            else if (Application.ProductName == "Oasis Scientific")
            {
                Icon = Resources.Oasis1;
            }
            else if (Application.ProductName == "Pixit Pro")
            {
                Icon = Resources.Pixit_Pro_New;
            }
            else if (Application.ProductName == "Pixit Pro.A" || Application.ProductName == "Pixit Pro.A4")
            {
                // "Pixit Pro.A" reaches this branch, not the earlier "Pixit Pro" one, because the
                // comparisons are exact string matches.
                Icon = Resources.Pixit_Pro_A1;
            }
            else if (Application.ProductName == "SelneZo Pro")
            {
                Icon = Resources.AppLogo;
            }
            else if (Application.ProductName == "Pixit Sync")
            {
                Icon = Resources.Pixit_Sync;
            }
            else if (Application.ProductName == "CYDEVIO CAM")
            {
                Icon = Resources.Micro_Capture;
            }
            else if (Application.ProductName == "MelbeTor-O")
            {
                Icon = Resources.MELBETOR_O_Icon;
            }
            else if (Application.ProductName == "ValmelinScope")
            {
                Icon = Resources.ValmelinScope;
                tsmnAbout.Visible = false;
            }
            else if (Application.ProductName == "山东友谊体育")
            {
                Icon = Resources.友谊体育ICO;
            }
            else if (Application.ProductName == "Selvalix Capture")
            {
                Icon = Resources.Selvalix_CaptureICO;
            }
            else if (Application.ProductName == "Valmelin Microscope")
            {
                Icon = Resources.Valmelin_Microscope;
            }
            else if (Application.ProductName == "Valmelin Mini Scan")
            {
                Icon = Resources.Valmelin_Mini_ScanIco;
            }
            else if (Application.ProductName == "UCam")
            {
                Icon = Resources.UCamIco;
            }
            else if (Application.ProductName == "LIOO光学")
            {
                Icon = Resources.LIOO光学;
            }
            else if (Application.ProductName == "Valmelin FILM READER")
            {
                string file_path = Path.GetDirectoryName(frame.CompanyLogoPath);
                string file_name = Path.GetFileNameWithoutExtension(frame.CompanyLogoPath);

                // Same path rule as the dorreria branch: the logo's folder and base name with an
                // .ico extension.
                Icon = new Icon(file_path + "\\" + file_name + ".ico");
            }
            else if (Application.ProductName == "3R Valmelin  Microscope 03U")
            {
                string file_path = Path.GetDirectoryName(frame.CompanyLogoPath);
                string file_name = Path.GetFileNameWithoutExtension(frame.CompanyLogoPath);

                Icon = new Icon(file_path + "\\" + file_name + ".ico");
            }
            else if (Application.ProductName == "3R Valmelin  Microscope 03W")
            {
                string file_path = Path.GetDirectoryName(frame.CompanyLogoPath);
                string file_name = Path.GetFileNameWithoutExtension(frame.CompanyLogoPath);

                Icon = new Icon(file_path + "\\" + file_name + ".ico");
            }
            else if (Application.ProductName == "3R Valmelin SSDT Microscope")
            {
                string file_path = Path.GetDirectoryName(frame.CompanyLogoPath);
                string file_name = Path.GetFileNameWithoutExtension(frame.CompanyLogoPath);

                Icon = new Icon(file_path + "\\" + file_name + ".ico");
            }
            else if (Application.ProductName == "TP Capture")
            {
                string file_path = Path.GetDirectoryName(frame.CompanyLogoPath);
                string file_name = Path.GetFileNameWithoutExtension(frame.CompanyLogoPath);

                Icon = new Icon(file_path + "\\" + file_name + ".ico");
            }
            else if (Application.ProductName == "DaldaRo")
            {
                Icon = Resources.DaldaRo;
            }
            else if (Application.ProductName == "Prime Cam")
            {
                Icon = Resources.Prime_Cam_Qualatix_50;
            }
            else if (Application.ProductName == "SelneZo Capture" || Application.ProductName == "SelneZo Scanner" || Application.ProductName == "SelneZo Scope" || Application.ProductName == "SelneZo Cam" || Application.ProductName == "SelneZo Zoom")
            {
                // The SelneZo family shares one icon. This includes "SelneZo Capture", which also
                // had the special title check above.
                Icon = Resources.SelneZo_WiFi_Lab_桌面图标50;
            }



            // Runs for every product, matched or not, so page selection always follows the title
            // and icon setup.
            OnSetMainFunction(frame);

        }

        /// <summary>
        /// Syncs the tab bar to frame.AppMode and then starts the matching page. Any AppMode other
        /// than Preview or Doc only moves the tab bar and starts no page.
        /// </summary>
        private void OnSetMainFunction(FrameClass frame)
        {
            InitTabControl(frame);

            AppMode eAppMode = frame.AppMode;
            if (eAppMode == AppMode.Preview)
                OnRunPreviewPage(frame);
            else if (eAppMode == AppMode.Doc)
                OnRunDocPage(frame);

        }

        /// <summary>
        /// Sets the tab bar's selection without raising its change event. If the event fired here,
        /// its handler would call OnSetMainFunction again, which calls this method again.
        /// </summary>
        private void InitTabControl(FrameClass frame)
        {
            // 離開事件，避免設定時觸發事件
            TabBarSelectedIndexChanged -= MainForm_TabBarSelectedIndexChanged;

            // The cast requires AppMode values to equal tab indexes. If Doc is 1, the second tab
            // is selected.
            TabBarSelectedIndex = (int)frame.AppMode;

            // 啟動事件
            TabBarSelectedIndexChanged += MainForm_TabBarSelectedIndexChanged;
        }

        /// <summary>
        /// Handles a tab change made by the user. The new index is cast back to AppMode, so tab
        /// order and enum values must stay in step.
        /// </summary>
        private void MainForm_TabBarSelectedIndexChanged(object sender, EventArgs e)
        {
            FrameClass tframe = frame;

            tframe.AppMode = (AppMode)TabBarSelectedIndex;
            // This repeats the startup path. InitTabControl writes back the same index with the
            // handler detached, so no second event is raised.
            OnSetMainFunction(tframe);
        }
        #endregion



        #region 我的DOC



        /// <summary>
        /// Does no setup and always reports success.
        /// </summary>
        private bool InitDocUi()
        {
            return true;
        }




        /// <summary>
        /// Applies the frame's font and wires the document page's list, template, export and tool
        /// handlers. Most pairs remove a handler before adding it, so a repeated run leaves each
        /// handler subscribed once.
        /// </summary>
        private void InitSoftware()
        {

            // 主視窗字型
            this.Font = frame.CurFont;

            // 各子元件字型
            foreach (Control c in Controls)
            {
                // Only the form's direct child controls are assigned the font here. Nested
                // controls are not visited by this loop.
                c.Font = frame.CurFont;
            }


            // 文档档案列表切换
            InitloadDoc();
            // The document list loader is started, and its menu handlers wired, before
            // InitAdSeting runs.
            InitAdSeting(frame);


            // 文档模板切换 MacPic风格预设值 强制合并单元格
            tabMacpic.Click -= tabMacpictable1_Click; //解除事件
            // The first table template is marked selected while tabMacpictable1_Click is off
            // tabMacpic.Click. Afterwards that handler is attached to tabMacpic.Click, in addition
            // to the Bttable1.Click wiring done in InitloadDoc.
            tabMacpic.Bttable1.Selected = true;
            tabMacpic.Click += tabMacpictable1_Click; //注册事件

            // 文档导出 
            ExportTool.BtExportWord.Click -= btSaveAsWord_Click; //解除事件
            // Removing a handler that is not attached does nothing. The remove-then-add pair
            // therefore always ends with exactly one subscription.
            ExportTool.BtExportWord.Click += btSaveAsWord_Click; //注册事件

            ExportTool.BtExportExcel.Click -= btSaveAsExcel_Click; //解除事件
            ExportTool.BtExportExcel.Click += btSaveAsExcel_Click; //注册事件

            // 文档工具: the document page's tool panels get the Doc handlers, as RefreshPropSetting
            // wires the video page's panels of the same types.
            DocinsertFontPic.BtInsertFont.Click -= DocBtInsertFont_Click;
            DocinsertFontPic.BtInsertFont.Click += DocBtInsertFont_Click;
            DocinsertFontPic.BtInsertPic.Click -= DocBtInsertPic_Click;
            DocinsertFontPic.BtInsertPic.Click += DocBtInsertPic_Click;
            DocinsertFontPic.BtSetFontSize.Click -= DocBtSetFontSize_Click;
            DocinsertFontPic.BtSetFontSize.Click += DocBtSetFontSize_Click;
            DocinsertFontPic.BtSetFontSize.MouseEnter -= DocinsertFontPic_BtSetFontSize_MouseEnter;
            DocinsertFontPic.BtSetFontSize.MouseEnter += DocinsertFontPic_BtSetFontSize_MouseEnter;
            DocinsertFontPic.BtSetFontSize.MouseLeave -= DocinsertFontPic_BtSetFontSize_MouseLeave;
            DocinsertFontPic.BtSetFontSize.MouseLeave += DocinsertFontPic_BtSetFontSize_MouseLeave;
            DocinsertFontPic.BtScreenShots1.Click -= DocBtScreenShots1_Click;
            DocinsertFontPic.BtScreenShots1.Click += DocBtScreenShots1_Click;
            DocinsertFontPic.BtScreenShots2.Click -= DocBtScreenShots2_Click;
            DocinsertFontPic.BtScreenShots2.Click += DocBtScreenShots2_Click;
            DocinsertFontPic.BtScreenShots3.Click -= DocBtScreenShots3_Click;
            DocinsertFontPic.BtScreenShots3.Click += DocBtScreenShots3_Click;
            DocinsertFontPic.BtScreenShots4.Click -= DocBtScreenShots4_Click;
            DocinsertFontPic.BtScreenShots4.Click += DocBtScreenShots4_Click;
            DocinsertFontPic.BtClip.Click -= DocBtClip_Click;
            DocinsertFontPic.BtClip.Click += DocBtClip_Click;
            DocinsertFontPic.BtToClipBoard.Click -= DocBtToClipBoard_Click;
            DocinsertFontPic.BtToClipBoard.Click += DocBtToClipBoard_Click;
            DocinsertFontPic.CkCapHide.CheckedChanged -= DocinsertFontPic_CkCapHide_CheckedChanged;
            DocinsertFontPic.CkCapHide.CheckedChanged += DocinsertFontPic_CkCapHide_CheckedChanged;
            DocinsertFontPic.BtColorPick.Click -= DocBtColorPick_Click;
            DocinsertFontPic.BtColorPick.Click += DocBtColorPick_Click;
            DocinsertFontPic.BtInsertTable.Click -= DocBtInsterTable_Click;
            DocinsertFontPic.BtInsertTable.Click += DocBtInsterTable_Click;
            DoccrossRulesetting.BtCrossRule.Click -= DocBtCrossRule_Click;
            DoccrossRulesetting.BtCrossRule.Click += DocBtCrossRule_Click;
            DoccrossRulesetting.BtSetCrossRuleFontSize.Click -= DocBtSetCrossRuleFontSize_Click;
            DoccrossRulesetting.BtSetCrossRuleFontSize.Click += DocBtSetCrossRuleFontSize_Click;
            // The video page's cross-rule panel is wired here too, with its own handlers, next to
            // the document page's DoccrossRulesetting.
            crossRulesetting.ccColor.SelectedColorIndexChanged -= CrossRulesettingCcColor_SelectedColorIndexChanged;
            crossRulesetting.ccColor.SelectedColorIndexChanged += CrossRulesettingCcColor_SelectedColorIndexChanged;
            crossRulesetting.TeCrossRuleParent.TrackValueChaned -= TeCrossRuleParent_ValueChaned;
            crossRulesetting.TeCrossRuleParent.TrackValueChaned += TeCrossRuleParent_ValueChaned;
            DoccrossRulesetting.ccColor.SelectedColorIndexChanged -= DocCrossRulesettingCcColor_SelectedColorIndexChanged;
            DoccrossRulesetting.ccColor.SelectedColorIndexChanged += DocCrossRulesettingCcColor_SelectedColorIndexChanged;
            DoccrossRulesetting.TeCrossRuleParent.TrackValueChaned -= DocTeCrossRuleParent_ValueChaned;
            DoccrossRulesetting.TeCrossRuleParent.TrackValueChaned += DocTeCrossRuleParent_ValueChaned;
            // The draw and measure panels share the same layer up/down handlers, so a layer click
            // behaves the same whichever panel raised it.
            foreach (drawsetting ds in new drawsetting[] { Docdrawset, Docmeasureset })
            {
                ds.Btuplayer.Click -= DocBtuplayer_Click;
                ds.Btuplayer.Click += DocBtuplayer_Click;
                ds.Btdownlayer.Click -= DocBtdownlayer_Click;
                ds.Btdownlayer.Click += DocBtdownlayer_Click;
            }
            // 测量 > 测量: its items name the measure panel's tools bt1-bt19 in order; View's FileMenubtetCalc* items name the same tools.
            ToolStripItem[] viewCalc = { FileMenubtetCalcLine, FileMenubtetCalcParallelDist, FileMenubtetCalcParallelDist2, null, FileMenubtetCalcRectangle, FileMenubtetCalcPolygon, FileMenubtetCalcPie, FileMenubtetCalc3PtVertical, FileMenubtetCalc4PtAngle2, FileMenubtetCalc3PtAngle2, null, FileMenubtetCalcEllipse, FileMenubtetCalcRound, FileMenubtetCalcRound2, FileMenubtetCalc3PtRound, null, FileMenubtetCalcCenterDist2, FileMenubtetCalc3PtCenterDist, FileMenubtetCalcCirque };
            // For each position i, the Measure dropdown item and the View item at i both get Tag i
            // + 1 and the same click handler. For example, i = 4 tags the Rectangle items with 5.
            // The nulls at positions 3, 10 and 15 skip only the View side, and the dropdown needs
            // at least 19 items. These handlers are added without a prior removal.
            for (int i = 0; i < viewCalc.Length; i++)
                foreach (ToolStripItem item in new[] { m_mesaure.DropDownItems[i], viewCalc[i] })
                    if (item != null) { item.Tag = i + 1; item.Click += MeasureTool_Click; }
            // Colour changes in the document drawing panel go to the document-specific colour
            // handler.
            Docdrawsetting.KoColorPicker.SelectedColorChanged -= DocKoColorPicker_ColorChanged;
            Docdrawsetting.KoColorPicker.SelectedColorChanged += DocKoColorPicker_ColorChanged;
            docVideoTool.Bt1.MouseEnter -= docVideoTool_bt1_MouseEnter;
            // Only the hover event of the document video tool's first button is wired here.
            docVideoTool.Bt1.MouseEnter += docVideoTool_bt1_MouseEnter;
            // 文档下方工具条: 分屏, 同步, 显示比例, 缩放, 翻转, 镜像
            DoctheLowerToolbar.SplitDocScreen.SelectedIndexChanged -= SplitDocScreen_SelectedIndexChanged;
            // The document page's lower toolbar covers split screen, sync, display ratio, zoom,
            // flip and mirror. Each control gets a Doc-specific handler.
            DoctheLowerToolbar.SplitDocScreen.SelectedIndexChanged += SplitDocScreen_SelectedIndexChanged;
            DoctheLowerToolbar.BtScreenSyn.Click -= DocbtScreenSyn_Click;
            DoctheLowerToolbar.BtScreenSyn.Click += DocbtScreenSyn_Click;
            DoctheLowerToolbar.ChangeScreen.SelectedIndexChanged -= DocChangeScreen_SelectedIndexChanged;
            DoctheLowerToolbar.ChangeScreen.SelectedIndexChanged += DocChangeScreen_SelectedIndexChanged;
            DoctheLowerToolbar.ZoomControl.SelectedIndexChanged -= DocZoomControl_SelectedIndexChanged;
            DoctheLowerToolbar.ZoomControl.SelectedIndexChanged += DocZoomControl_SelectedIndexChanged;
            DoctheLowerToolbar.Flip.SelectedIndexChanged -= DocFlit_SelectedIndexChanged;
            DoctheLowerToolbar.Flip.SelectedIndexChanged += DocFlit_SelectedIndexChanged;
            DoctheLowerToolbar.FitMirror.SelectedIndexChanged -= DocFitMirrow_SelectedIndexChanged;
            DoctheLowerToolbar.FitMirror.SelectedIndexChanged += DocFitMirrow_SelectedIndexChanged;

            btResLock.ImageDefault = Resources.NewLock1A;
            // The same image is used for the normal and hover states, so the resolution lock
            // button does not change when the mouse passes over it.
            btResLock.ImageOver = Resources.NewLock1A;


            //实时预览默认值
            this.DoctheLowerToolbar.ChangeScreen.Bt2.Selected = true;

            //MacPic
            this.theLowerToolbar.ChangeScreen.Bt2.Selected = true;

        }



        /// <summary>
        /// Starts the background document loader and wires the file list's context menu,
        /// double-click, type filter and template buttons.
        /// </summary>
        private void InitloadDoc()
        {
            // This static setting turns off, for every control in the process, the exception
            // WinForms raises when a control is used from a thread other than the one that created
            // it. With it off, code on the loader thread can touch controls without that
            // exception.
            Control.CheckForIllegalCrossThreadCalls = false;

            //启动线程
            oThread = new Thread(new ThreadStart(Tread_LoadDoc));
            // As a background thread, the loader does not keep the process alive once the main
            // form closes. Each call replaces the oThread reference with a new thread.
            oThread.IsBackground = true;
            // The thread starts before the menu and list handlers below are wired, so loading can
            // already be in progress while they are attached.
            oThread.Start();


            mnListViewRight.Opening -= mnRight_Opening; //解除事件
            // Opening is wired so mnRight_Opening runs each time the list's context menu is about
            // to appear.
            mnListViewRight.Opening += mnRight_Opening; //注册事件

            mnRightOpen.Click -= mnRightOpen_Click; //解除事件
            mnRightOpen.Click += mnRightOpen_Click; //注册事件

            mnRightOpenPath.Click -= mnRightOpenPath_Click; //解除事件
            mnRightOpenPath.Click += mnRightOpenPath_Click; //注册事件

            mnRightCut.Click -= mnRightCut_Click; //解除事件
            mnRightCut.Click += mnRightCut_Click; //注册事件

            mnRightCopy.Click -= mnRightCopy_Click; //解除事件
            mnRightCopy.Click += mnRightCopy_Click; //注册事件

            mnRightPaste.Click -= mnRightPaste_Click; //解除事件
            mnRightPaste.Click += mnRightPaste_Click; //注册事件

            mnRightDel.Click -= mnRightDel_Click; //解除事件
            mnRightDel.Click += mnRightDel_Click; //注册事件

            mnRightOCR.Click -= mnRightOCR_Click; //解除事件
            mnRightOCR.Click += mnRightOCR_Click; //注册事件

            mnRightEmail.Click -= mnRightEmail_Click; //解除事件
            mnRightEmail.Click += mnRightEmail_Click; //注册事件

            mnRightrefresh.Click -= mnRightrefresh_Click; //解除事件
            mnRightrefresh.Click += mnRightrefresh_Click; //注册事件 

            mnRightRename.Click -= mnRightRename_Click; //解除事件
            mnRightRename.Click += mnRightRename_Click; //注册事件 

            mnRightToPdf.Click -= mnRightToPdf_Click; //解除事件
            mnRightToPdf.Click += mnRightToPdf_Click; //注册事件 

            lvDoc.MouseDoubleClick -= lvDoc_MouseDoubleClick; //解除事件
            // Double-clicking an entry in the document list is handled by lvDoc_MouseDoubleClick.
            lvDoc.MouseDoubleClick += lvDoc_MouseDoubleClick; //注册事件 

            cbFileTypeFilter.SelectedIndexChanged -= cbFileTypeFilter_SelectedIndexChanged; //解除事件
            // A change of the file type filter is routed to cbFileTypeFilter_SelectedIndexChanged.
            cbFileTypeFilter.SelectedIndexChanged += cbFileTypeFilter_SelectedIndexChanged; //注册事件

            //文档模板设定

            tabMacpic.Bttable1.Click -= tabMacpictable1_Click; //解除事件
            // Each template button gets its own click handler. Bttable1 shares
            // tabMacpictable1_Click with the tabMacpic.Click wiring done later in InitSoftware.
            tabMacpic.Bttable1.Click += tabMacpictable1_Click; //注册事件 

            tabMacpic.Bttable2.Click -= tabMacpictable2_Click; //解除事件
            tabMacpic.Bttable2.Click += tabMacpictable2_Click; //注册事件 
        }

        #endregion

    }
}
