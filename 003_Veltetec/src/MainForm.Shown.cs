/*
 * Finishes start-up once the main form is first shown, so all work runs against a form that
 * already has a window handle and its real size. It maximizes the window, loads fonts and ini
 * settings, and, for a fixed list of product names, restyles the toolbars, menus and panels and
 * builds the hosted line-style controls. It then starts background threads for camera connection,
 * the bottom status bar and UDP listening. It also acts on a one-time restart flag stored in the
 * product's ini file and reloads saved calibration entries into cbSelectDiaoding. Settings shared
 * with other code are read through the frame object and ini files under
 * AppSetZentatoId.Variables.SettingIniFilePath.
 */
#region using

using System;
using System.Text;
using System.Drawing;
using System.ComponentModel.Design;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.Resources;

using System.Drawing.Imaging;

using AxKoDrawLib;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using FloatingToolStrip;

using Veltetec.oTool;
using Veltetec.oComponent;
#endregion

namespace Veltetec
{
    /// <summary>
    /// MainForm is the application's main form.
    /// </summary>
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
#region MainForm Event

        #region Shown

        /// <summary>
        /// Handler for the form's Shown event. Steps run in a fixed order: layout and styling
        /// first, then InitVariable and the camera threads, then SetAllParameters before the
        /// calibration string is read from the first drawing window, and the network listeners
        /// last.
        /// </summary>
        private void MainForm_Shown(object sender, System.EventArgs e)
        {
            // Skipped in the designer, so the design surface is not maximized.
            if (!DesignMode)
            {
                // The window is maximized only when frame.IsWindowNoShowOpenFail is false. Both
                // the custom WindowStage value and the standard WindowState are set so that the
                // two stay in step.
                if (!frame.IsWindowNoShowOpenFail)
                {
                    WindowStage = WindowStage.MAXIMIZED;
                    WindowState = FormWindowState.Maximized;
                }
            }
            // Fonts and ini settings are loaded before any styling below, which reads
            // frame.CurFont and the colour fields.
            font_setup();
            ReadIniFile();
            IsSystem_64X = Is64Bit();
            // This product-name list is repeated word for word further down. Any name added to one
            // list must also be added to the other, or that product gets the new styling without
            // the matching 10-pixel layout shift.
            if (Application.ProductName == "Pixit Pro" || Application.ProductName == "KoPa Pro" || Application.ProductName == "KoPa Capture" || Application.ProductName == "Micro Capture" || Application.ProductName == "鑫丽维康" || Application.ProductName == "GXCapture-O" || Application.ProductName == "Pixit Pro.A" || Application.ProductName == "LIOO光学显微镜相机" || Application.ProductName == "3R Anyty Microscope" || Application.ProductName == "LW Scientific" || Application.ProductName == "Prime Cam" || Application.ProductName == "Apresys" || Application.ProductName == "Anyty microscope adapter" || Application.ProductName == "Collimator Capture" || Application.ProductName == "PTI Micro Capture" || Application.ProductName == "SKYE View 2" || Application.ProductName == "Micro USB" || Application.ProductName == "MDS-5G WIFI" || Application.ProductName == "MIRACRO CAPTURE" || Application.ProductName == "JC Cam" || Application.ProductName == "Image Capture" || Application.ProductName == "Pixit Pro.A4")
            {
                // Prefix of the embedded-resource names. Each icon name below is appended to it,
                // and all four button states of a button use the same image.
                string imgPath = "oTool.Resources.Pixit_Pro.";
                btWorkingMode.isImage_Center = true;
                btWorkingMode.isImage_size = new System.Drawing.Size(21, 21);
                btWorkingMode.isSelect_Color = System.Drawing.Color.FromArgb(255, 217, 217, 217);
                btWorkingMode.isNo_Select_Color = m_Color_TopTools;
                btWorkingMode.is_biangguan_Color = Color.FromArgb(255, 123, 123, 123);
                btWorkingMode.ImageDefault = Rs.GetEmbeddedResourceImage(imgPath + "microscope_64px.png");
                btWorkingMode.ImageOver = Rs.GetEmbeddedResourceImage(imgPath + "microscope_64px.png");
                btWorkingMode.ImageSelect = Rs.GetEmbeddedResourceImage(imgPath + "microscope_64px.png");
                btWorkingMode.ImageDisable = Rs.GetEmbeddedResourceImage(imgPath + "microscope_64px.png");
                // The working-mode button starts in the selected state, so it is highlighted when
                // the form first appears.
                btWorkingMode.Selected = true;

                // The handler is removed before it is added, so the button keeps exactly one
                // subscription even if the handler was already attached. The same pattern is used
                // for the other buttons and controls below.
                btWorkingMode.Click -= new System.EventHandler(this.btWorkingMode_Click);
                btWorkingMode.Click += new System.EventHandler(this.btWorkingMode_Click);

                btCameraSetting.isImage_Center = true;
                btCameraSetting.isImage_size = new System.Drawing.Size(21, 21);
                btCameraSetting.isSelect_Color = System.Drawing.Color.FromArgb(255, 217, 217, 217);
                btCameraSetting.isNo_Select_Color = m_Color_TopTools;
                btCameraSetting.is_biangguan_Color = Color.FromArgb(255, 123, 123, 123);
                btCameraSetting.ImageDefault = Rs.GetEmbeddedResourceImage(imgPath + "horizontal_settings_mixer_64px.png");
                btCameraSetting.ImageOver = Rs.GetEmbeddedResourceImage(imgPath + "horizontal_settings_mixer_64px.png");
                btCameraSetting.ImageSelect = Rs.GetEmbeddedResourceImage(imgPath + "horizontal_settings_mixer_64px.png");
                btCameraSetting.ImageDisable = Rs.GetEmbeddedResourceImage(imgPath + "horizontal_settings_mixer_64px.png");
                btCameraSetting.Click -= new System.EventHandler(this.btCameraSetting_Click);
                btCameraSetting.Click += new System.EventHandler(this.btCameraSetting_Click);

                btm_tools.isImage_Center = true;
                btm_tools.isImage_size = new System.Drawing.Size(21, 21);
                btm_tools.isSelect_Color = System.Drawing.Color.FromArgb(255, 217, 217, 217);
                // The measure-unit combos and both line-type combos of the measure settings get
                // the same light grey as the toolbar button selection colour.
                this.cbMeasureUnit.BackColor = this.measureset.CblineType.BackColor = this.DoccbMeasureUnit.BackColor = this.Docmeasureset.CblineType.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
                btm_tools.isNo_Select_Color = m_Color_TopTools;
                btm_tools.is_biangguan_Color = Color.FromArgb(255, 123, 123, 123);
                btm_tools.ImageDefault = Rs.GetEmbeddedResourceImage(imgPath + "测量A.png");
                btm_tools.ImageOver = Rs.GetEmbeddedResourceImage(imgPath + "测量A.png");
                btm_tools.ImageSelect = Rs.GetEmbeddedResourceImage(imgPath + "测量A.png");
                btm_tools.ImageDisable = Rs.GetEmbeddedResourceImage(imgPath + "测量A.png");
                btm_tools.Click -= new System.EventHandler(this.btm_tools_Click);
                btm_tools.Click += new System.EventHandler(this.btm_tools_Click);

                this.spEx3.Panel1.BackColor = Color.FromArgb(64, 64, 64);
                // Every top toolbar and its surrounding panel share m_Color_TopTools, so hosted
                // controls can copy their toolbar's colour later on.
                this.plcb_image.BackColor = this.toolStripPanel1.BackColor = this.myToolStrip1.BackColor = this.myToolStrip2.BackColor = this.myToolStrip3.BackColor = this.myToolStrip4.BackColor = this.myToolStrip5.BackColor = this.myToolStrip6.BackColor = m_Color_TopTools;
                tabUpperToolbar.Visible = tabUpperToolbar1.Visible = false;

                // myToolStrip2 is the only strip that gets MyMenuRender2. The other strips and
                // toolStrip1 use MyMenuRender.
                this.toolStrip1.Renderer = new MyMenuRender();
                this.myToolStrip1.Renderer = new MyMenuRender();
                this.myToolStrip2.Renderer = new MyMenuRender2();
                this.myToolStrip3.Renderer = new MyMenuRender();
                this.myToolStrip4.Renderer = new MyMenuRender();
                this.myToolStrip5.Renderer = new MyMenuRender();
                this.myToolStrip6.Renderer = new MyMenuRender();


                this.mnGlobaSet.Visible = false;
                tabBar.Visible = false;
                // Top-level menu captions are set to black text on the toolbar colour. The loops
                // below repeat this for each menu's drop-down items.
                this.MenuFile.ForeColor = this.btEdit.ForeColor = this.btView.ForeColor = this.btAcquire.ForeColor = this.btProcess.ForeColor = this.btMeasure.ForeColor = this.btReport.ForeColor = this.btAbort.ForeColor = this.toolStrip1.ForeColor = this.btlayform.ForeColor = this.btsetup.ForeColor = this.M_Engish.ForeColor = this.M_French.ForeColor = this.M_China.ForeColor = this.M_Language.ForeColor = System.Drawing.Color.Black;

                this.MenuFile.BackColor = this.btEdit.BackColor = this.btView.BackColor = this.btAcquire.BackColor = this.btProcess.BackColor = this.btMeasure.BackColor = this.btReport.BackColor = this.btAbort.BackColor = this.toolStrip1.BackColor = this.btlayform.BackColor = this.btsetup.BackColor = this.M_Engish.BackColor = this.M_French.BackColor = this.M_China.BackColor = this.M_Language.BackColor = m_Color_TopTools;

                this.MenuFile.Font = frame.CurFont;
                // Only direct drop-down items are restyled. Items of nested submenus keep their
                // own colours and font.
                for (int i = 0; i < this.MenuFile.DropDownItems.Count; i++)
                {
                    this.MenuFile.DropDownItems[i].BackColor = m_Color_TopTools;
                    this.MenuFile.DropDownItems[i].ForeColor = System.Drawing.Color.Black;
                    this.MenuFile.DropDownItems[i].Font = frame.CurFont;
                }
                this.btEdit.Font = frame.CurFont;
                for (int i = 0; i < this.btEdit.DropDownItems.Count; i++)
                {
                    this.btEdit.DropDownItems[i].BackColor = m_Color_TopTools;
                    this.btEdit.DropDownItems[i].ForeColor = System.Drawing.Color.Black;
                    this.btEdit.DropDownItems[i].Font = frame.CurFont;
                }
                this.btView.Font = frame.CurFont;
                for (int i = 0; i < this.btView.DropDownItems.Count; i++)
                {
                    this.btView.DropDownItems[i].BackColor = m_Color_TopTools;
                    this.btView.DropDownItems[i].ForeColor = System.Drawing.Color.Black;
                    this.btView.DropDownItems[i].Font = frame.CurFont;
                }
                this.btAcquire.Font = frame.CurFont;
                for (int i = 0; i < this.btAcquire.DropDownItems.Count; i++)
                {
                    this.btAcquire.DropDownItems[i].BackColor = m_Color_TopTools;
                    this.btAcquire.DropDownItems[i].ForeColor = System.Drawing.Color.Black;
                    this.btAcquire.DropDownItems[i].Font = frame.CurFont;
                }
                this.btProcess.Font = frame.CurFont;
                for (int i = 0; i < this.btProcess.DropDownItems.Count; i++)
                {
                    this.btProcess.DropDownItems[i].BackColor = m_Color_TopTools;
                    this.btProcess.DropDownItems[i].ForeColor = System.Drawing.Color.Black;
                    this.btProcess.DropDownItems[i].Font = frame.CurFont;
                }
                this.btMeasure.Font = frame.CurFont;
                for (int i = 0; i < this.btMeasure.DropDownItems.Count; i++)
                {
                    this.btMeasure.DropDownItems[i].BackColor = m_Color_TopTools;
                    this.btMeasure.DropDownItems[i].ForeColor = System.Drawing.Color.Black;
                    this.btMeasure.DropDownItems[i].Font = frame.CurFont;
                }
                this.btReport.Font = frame.CurFont;
                for (int i = 0; i < this.btReport.DropDownItems.Count; i++)
                {
                    this.btReport.DropDownItems[i].BackColor = m_Color_TopTools;
                    this.btReport.DropDownItems[i].ForeColor = System.Drawing.Color.Black;
                    this.btReport.DropDownItems[i].Font = frame.CurFont;
                }
                this.btlayform.Font = frame.CurFont;
                for (int i = 0; i < this.btlayform.DropDownItems.Count; i++)
                {
                    this.btlayform.DropDownItems[i].BackColor = m_Color_TopTools;
                    this.btlayform.DropDownItems[i].ForeColor = System.Drawing.Color.Black;
                    this.btlayform.DropDownItems[i].Font = frame.CurFont;
                }
                this.btsetup.Font = frame.CurFont;
                for (int i = 0; i < this.btsetup.DropDownItems.Count; i++)
                {
                    this.btsetup.DropDownItems[i].BackColor = m_Color_TopTools;
                    this.btsetup.DropDownItems[i].ForeColor = System.Drawing.Color.Black;
                    this.btsetup.DropDownItems[i].Font = frame.CurFont;
                }
                this.btAbort.Font = frame.CurFont;
                for (int i = 0; i < this.btAbort.DropDownItems.Count; i++)
                {
                    this.btAbort.DropDownItems[i].BackColor = m_Color_TopTools;
                    this.btAbort.DropDownItems[i].ForeColor = System.Drawing.Color.Black;
                    this.btAbort.DropDownItems[i].Font = frame.CurFont;
                }
                // myToolStrip2 is a tool strip rather than a menu, so its Items are restyled
                // instead of DropDownItems.
                this.myToolStrip2.Font = frame.CurFont;
                for (int i = 0; i < this.myToolStrip2.Items.Count; i++)
                {
                    this.myToolStrip2.Items[i].BackColor = m_Color_TopTools;
                    this.myToolStrip2.Items[i].ForeColor = System.Drawing.Color.Black;
                    this.myToolStrip2.Items[i].Font = frame.CurFont;
                }
                this.panelEx3.BackColor = this.TabPicMes.BackColor = this.BackColor;
                // Controls hosted inside myToolStrip6 take the strip's back colour, which was set
                // to m_Color_TopTools above.
                foreach (Control c in myToolStrip6.Controls)
                {
                    c.BackColor = myToolStrip6.BackColor;
                }
                mm_fontSetting.Click -= new System.EventHandler(this.DocBtSetFontSize_Click);
                mm_fontSetting.Click += new System.EventHandler(this.DocBtSetFontSize_Click);

                // The line-type combo is created in code and hosted in myToolStrip6 at index 1.
                // Its selection handler is detached before SelectedIndex is set to 0 and attached
                // again afterwards, so that initial selection does not run
                // DocdrawsetCblineType_SelectedIndexChanged.
                cmbLineType = new Veltetec.oComponent.ComboBoxExLineX();
                cmbLineType.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbLineType.FlatStyle = FlatStyle.Popup;
                cmbLineType.SelectedIndexChanged -= new System.EventHandler(this.DocdrawsetCblineType_SelectedIndexChanged);
                cmbLineType.Text = oLang.oReadLangFromIni("measureset", "Text_lblinetype");
                // The five items carry no data of their own. With OwnerDrawFixed, what each entry
                // shows comes from cmbLineType_DrawItem.
                for (int i = 0; i < 5; i++)
                {
                    cmbLineType.Items.Add(0);
                }
                cmbLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                cmbLineType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbLineType_DrawItem);
                cmbLineType.SelectedIndex = 0;
                System.Windows.Forms.ToolStripControlHost toolStripControlHost9 = new System.Windows.Forms.ToolStripControlHost(cmbLineType);
                this.myToolStrip6.Items.Insert(1, toolStripControlHost9);
                cmbLineType.SelectedIndexChanged += new System.EventHandler(this.DocdrawsetCblineType_SelectedIndexChanged);

                // The line-width slider covers values 1 to 10. Its value, font, size and text
                // colour are copied from Docmeasureset.TeLineWidth while its change handler is
                // detached, so the copy does not count as a user change. It is then hosted as the
                // first entry of the mm_lineWidth drop-down.
                TeLineWidth = new Veltetec.oComponent.TrackEditBarEx();

                TeLineWidth.TrackValueChaned -= new System.EventHandler(this.DocmeasuresetTeLineWidth_ValueChaned);
                TeLineWidth.Max = 10;
                TeLineWidth.Min = 1;
                TeLineWidth.Value = Docmeasureset.TeLineWidth.Value;
                TeLineWidth.Font = Docmeasureset.TeLineWidth.Font;
                TeLineWidth.Width = Docmeasureset.TeLineWidth.Width;
                TeLineWidth.Height = Docmeasureset.TeLineWidth.Height;
                TeLineWidth.ForeColor = Docmeasureset.TeLineWidth.ForeColor;

                TeLineWidth.BackColor = System.Drawing.Color.FromArgb(255, 217, 217, 217);
                TeLineWidth.TrackValueChaned += new System.EventHandler(this.DocmeasuresetTeLineWidth_ValueChaned);
                System.Windows.Forms.ToolStripControlHost toolStripControlHost7 = new System.Windows.Forms.ToolStripControlHost(TeLineWidth);
                mm_lineWidth.DropDownItems.Insert(0, toolStripControlHost7);

                // Same setup for the second slider, with a 0 to 100 range, copied from
                // Docmeasureset.TeLineParent and placed first in the mm_LinePirlt drop-down.
                TeLineParent = new Veltetec.oComponent.TrackEditBarEx();

                TeLineParent.TrackValueChaned -= new System.EventHandler(this.DocmeasuresetTeLineParent_ValueChaned);
                TeLineParent.Max = 100;
                TeLineParent.Min = 0;
                TeLineParent.Value = Docmeasureset.TeLineParent.Value;
                TeLineParent.Font = Docmeasureset.TeLineParent.Font;
                TeLineParent.Width = Docmeasureset.TeLineParent.Width;
                TeLineParent.Height = Docmeasureset.TeLineParent.Height;
                TeLineParent.ForeColor = Docmeasureset.TeLineParent.ForeColor;

                TeLineParent.BackColor = System.Drawing.Color.FromArgb(255, 217, 217, 217);
                TeLineParent.TrackValueChaned += new System.EventHandler(this.DocmeasuresetTeLineParent_ValueChaned);
                System.Windows.Forms.ToolStripControlHost toolStripControlHost6 = new System.Windows.Forms.ToolStripControlHost(TeLineParent);
                mm_LinePirlt.DropDownItems.Insert(0, toolStripControlHost6);



                // The colour picker is sized like Docmeasureset.TeLineParent so it lines up with
                // the sliders. It receives this form and its Handle, so reading Handle here also
                // requires the form's window to exist, which it does by the time Shown fires. It
                // is placed first in the mm_lineColor drop-down.
                LineColor = new Veltetec.oComponent.ColorControl();

                LineColor.SelectedColorIndexChanged -= new System.EventHandler(this.DocmeasuresetccColor_ColorChanged);
                LineColor.Font = Docmeasureset.ccColor.Font;
                LineColor.Width = Docmeasureset.TeLineParent.Width;
                LineColor.Height = Docmeasureset.TeLineParent.Height;
                LineColor.Iswinform = true;
                LineColor.hand = this.Handle;
                LineColor.syform = this;
                LineColor.IstoolStripButton1 = false;
                LineColor.ForeColor = Docmeasureset.TeLineParent.ForeColor;
                LineColor.BackColor = System.Drawing.Color.FromArgb(255, 217, 217, 217);
                LineColor.MouseEnter -= new System.EventHandler(this.LineColor_MouseEnter);
                LineColor.MouseEnter += new System.EventHandler(this.LineColor_MouseEnter);
                
                LineColor.SelectedColorIndexChanged += new System.EventHandler(this.DocmeasuresetccColor_ColorChanged);
                System.Windows.Forms.ToolStripControlHost toolStripControlHost5 = new System.Windows.Forms.ToolStripControlHost(LineColor);
                mm_lineColor.DropDownItems.Insert(0, toolStripControlHost5);


                // One light grey is used for the document list, tab pages, splitters, video
                // panels, measure panels and labels, so the side panels contrast with the darker
                // image area.
                System.Drawing.Color BackColorg = System.Drawing.Color.FromArgb(255, 217, 217, 217);
                this.lvDoc.BackColor = BackColorg;
                tabPage.BackColor = BackColorg;
                spEx2.BackColor = BackColorg;
                videoAdj.BackColor = videoParam.BackColor = Docmeasureset.BackColor = measureset.BackColor = BackColorg;


                panelEx2.BackColor = this.lbbiaoding.BackColor = this.lbSle.BackColor = this.lbmest.BackColor = this.lbbiaodingdanwei.BackColor = this.lbDocbiaoding.BackColor = this.lbDocbiaodingdanwei.BackColor = BackColorg;
                measure.BackColor = this.btResLock.BackColor = this.pictureBox2.BackColor = this.tbResult.BackColor = BackColorg;

                G3_fw_mode_GBox.ForeColor = this.G3_WBfanWeiBox.ForeColor = this.ck_hdr.ForeColor = this.ForeColor;
                G3_fw_mode_GBox.BackColor = this.G3_WBfanWeiBox.BackColor = this.ck_hdr.BackColor = BackColorg;

                // Each tab page is painted separately, because setting a TabControl's BackColor
                // alone does not repaint its pages.
                for (int i = 0; i < tabPage.TabPages.Count; i++)
                {
                    tabPage.TabPages[i].BackColor = BackColorg;
                }

                for (int i = 0; i < TabPicMes.TabPages.Count; i++)
                {
                    TabPicMes.TabPages[i].BackColor = BackColorg;
                }

                // The left pane is fixed at 196 pixels and spEx3 gets the form width minus 196
                // twice. For example, a maximized width of 1920 gives 1920 - 196 - 196 = 1528.
                // Because this reads Width, it depends on the maximize step above having taken
                // effect.
                spEx1.SplitterDistance = 196;
                spEx3.SplitterDistance = this.Width - spEx1.SplitterDistance - 196;

                Refresh();
            }
            // Runs for every product, not only inside the styled branch. It is followed by
            // variable set-up, focus on the working-mode button, and IP camera initialisation.
            Refresh();
            InitVariable();
            btWorkingMode.Focus();

            IPCamOnInit();
            // The automatic connection loop runs on a background thread, so it does not keep the
            // process alive after the main form closes.
            oThread_AutoApcConinte = new Thread(AutoApcConinte) { IsBackground = true };
            oThread_AutoApcConinte.Start();
            // Cleared after start-up, so later code can tell a first run from later ones.
            frame.IsFirstRunSoftware = false;


            // Calibration unit names are refreshed for every product except one.
            if (Application.ProductName != "EduSkan")
            {
                ChangDemarcateUnitName();
            }

            // For one product, a timer for extra button handling is started.
            if (Application.ProductName == "Proscope Capture")
            {
                SelvaLixButtonTimer.Start();
            }
            // For one product, calibration data is loaded and a stored password value is read from
            // the product's ini file. An empty value falls back to a fixed default. Any read error
            // is swallowed, leaving GlassQMPassWordVaule as it was.
            if (Application.ProductName == "GlassQM")
            {
                GetCalibrationData();
                try
                {
                    GlassQMPassWordVaule = oLang.oReadStringFromIni(frame.AppProductName, "GlassQMword", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                    if (GlassQMPassWordVaule == "") GlassQMPassWordVaule = "<DEFAULT_PASSWORD>";
                }
                catch (Exception) { }
            }
            this.tabBar.SendToBack();

            // The restart flag is compared case-insensitively with "true". Any other value,
            // including an empty read, leaves the flag untouched.
            StringBuilder s = new StringBuilder(260);
            s.Length = 0;
            s.Append(oLang.oReadStringFromIni("AdsetForm", "RestartTheMainProgram", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini"));
            if (s.ToString().ToLower() == "true")
            {
                // The flag is written back as "false" before acting on it, so the WiFi fallback
                // below runs only on the first launch after the flag was set.
                Util.WriteIniString(AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + frame.AppProductName + ".ini", "AdsetForm", "RestartTheMainProgram", "false");
                // The fallback applies only when no camera is selected and the IP camera list is
                // empty. In that case a large notice label is centred in the image panel; for
                // example, a 1000 by 600 panel and a 200 by 50 label place it at (400, 275).
                if (frame.SelectedCam == null && mIPCamApc.Count == 0)
                {
                    lbWiFiConond.Font = new Font(frame.CurFont.Name, 30);
                    lbWiFiConond.Location = new Point(spEx3.Panel1.Width / 2 - lbWiFiConond.Width / 2, spEx3.Panel1.Height / 2 - lbWiFiConond.Height / 2);
                    lbWiFiConond.Visible = true;
                    lbWiFiConond.BringToFront();
                    Refresh();
                    // "WiFiCamera" is selected with the commit handler detached, so setting
                    // SelectedItem does not trigger it. The handler is then called once directly,
                    // with cbVideoDevice as sender, so the switch runs exactly once.
                    frame.camUiCtl.cbUvcEnum.SelectionChangeCommitted -= new EventHandler(cbUvcEnum_SelectionChangeCommitted);
                    frame.camUiCtl.cbUvcEnum.SelectedItem = "WiFiCamera";
                    frame.camUiCtl.cbUvcEnum.SelectionChangeCommitted += new EventHandler(cbUvcEnum_SelectionChangeCommitted);
                    cbUvcEnum_SelectionChangeCommitted(cbVideoDevice, null);
                }
            }

            // The null check ensures only one status-bar thread is started. The three bottom
            // panels are made visible before that thread starts updating them.
            if (oThreadPlBotton == null)
            {
                this.plBottom_Pre_Rs.Visible = true;
                this.plBottom_Mouse.Visible = true;
                this.plBottom_fileName.Visible = true;
                oThreadPlBotton = new Thread(plBottom_timeer) { IsBackground = true };
                oThreadPlBotton.Start();
            }
            if (Application.ProductName == "Pixit Pro" || Application.ProductName == "KoPa Pro" || Application.ProductName == "KoPa Capture" || Application.ProductName == "Micro Capture" || Application.ProductName == "鑫丽维康" || Application.ProductName == "GXCapture-O" || Application.ProductName == "Pixit Pro.A" || Application.ProductName == "LIOO光学显微镜相机" || Application.ProductName == "3R Anyty Microscope" || Application.ProductName == "LW Scientific" || Application.ProductName == "Prime Cam" || Application.ProductName == "Apresys" || Application.ProductName == "Anyty microscope adapter" || Application.ProductName == "Collimator Capture" || Application.ProductName == "PTI Micro Capture" || Application.ProductName == "SKYE View 2" || Application.ProductName == "Micro USB" || Application.ProductName == "MDS-5G WIFI" || Application.ProductName == "MIRACRO CAPTURE" || Application.ProductName == "JC Cam" || Application.ProductName == "Image Capture" || Application.ProductName == "Pixit Pro.A4")
            {
                // For the same product list as above, the video, measure and unit controls are
                // moved 10 pixels left (the video panel also moves 5 up). panelEx3 and tabMacpic
                // are stretched to the width of spEx3's right panel, with tabMacpic at its
                // top-left corner.
                int a = 10;
                videoParam.Location = new Point(videoParam.Location.X - a, videoParam.Location.Y - 5);
                this.SSHDK_VideoPram.Location = new Point(this.SSHDK_VideoPram.Location.X - a, this.SSHDK_VideoPram.Location.Y);
                measure.Location = new Point(measure.Location.X - a, measure.Location.Y);
                lbbiaodingdanwei.Location = new Point(lbbiaodingdanwei.Location.X - a, lbbiaodingdanwei.Location.Y);
                cbMeasureUnit.Location = new Point(cbMeasureUnit.Location.X - a, cbMeasureUnit.Location.Y);
                measureset.Location = new Point(measureset.Location.X - a, measureset.Location.Y);
                panelEx3.Width = tabMacpic.Width = spEx3.Panel2.Width;
                panelEx3.Height = tabMacpic.Height;
                tabMacpic.Location = new Point(0, 0);
            }

            SetAllParameters();
            strDemarcate = wnds.KoWindows[0].KoGetDemarcate();
            if (strDemarcate != "")
            {
                string[] strings = strDemarcate.Split('\n');
                string[] strName = strings[0].Split(',');
                int datapoint = int.Parse(strName[0]);
                string chagedPixon = strName[1];
                float pix;
                // The pixel value is rebuilt from its whole and fractional digit groups. For
                // example, "12.05" gives 12 + 5 / 10^2 = 12.05, and "7" with no dot gives 7. A
                // non-numeric part makes int.Parse throw.
                if (!chagedPixon.Contains("."))
                {
                    pix = (int.Parse(strName[1]));
                }
                else
                {
                    string[] pixcel = chagedPixon.Split('.');
                    int weishu = pixcel[1].Length;
                    int pixs1 = int.Parse(pixcel[0].ToString());
                    int pixs2 = int.Parse(pixcel[1].ToString());
                    pix = pixs1 + pixs2 / (float)(Math.Pow(10, weishu));

                }

                // The loop starts at 1 to skip the header, and stops before the last split
                // element, so text ending in a newline leaves no empty row to parse.
                for (int i = 1; i < strings.Length - 1; i++)
                {
                    string[] strValue = strings[i].Split(',');
                    string name = strValue[0];
                    string indexs = i.ToString();
                    string dispixel = strValue[1];
                    // Field layout of a row: 0 is the name, 1 the display pixels, 2 the pixel
                    // value read through StringToFloat, 3 the unit index, 4 the unit code, 5 the
                    // unit name and 8 the unit pixels. Rows that reach the switch need at least
                    // nine fields, or indexing throws.
                    string PixcelValues = StringToFloat(strValue[2]).ToString();
                    string unitsindex = strValue[3];
                    string unitsValue = strValue[4];
                    if ((int.Parse(strValue[4])) == 6)
                    {
                    }
                    else
                    {
                        // Rows whose unit name equals this marker are skipped and never listed.
                        if (strValue[5] == "defaut.defalut") continue;
                        // Unit codes 0 to 5 map to mm, cm, inch, μm, mil and thou. Any other code
                        // keeps the raw number as its text.
                        switch (int.Parse(strValue[4]))
                        {
                            case 0:
                                unitsValue = "mm";
                                break;
                            case 1:
                                unitsValue = "cm";
                                break;
                            case 2:
                                unitsValue = "inch";
                                break;
                            case 3:
                                unitsValue = "μm";
                                break;
                            case 4:
                                unitsValue = "mil";
                                break;
                            case 5:
                                unitsValue = "thou";
                                break;
                        }
                        string unitsName = strValue[5];
                        string unitsPixcel = strValue[8];

                        object[] value =
						{
							name,unitsName,
							PixcelValues, dispixel,
							unitsValue, null,
							null, unitsPixcel, unitsindex 
						};
                        // Items are stored as "name_unitName". A row is skipped when the text
                        // before the first underscore of an existing item equals its name, so the
                        // first row seen with a given name is the one kept.
                        bool isHavevalue = false;
                        for (int b = 0; b < cbSelectDiaoding.Items.Count; b++)
                        {
                            string[] str = cbSelectDiaoding.Items[b].ToString().Split('_');
                            if (str[0].ToString() == name.ToString())
                            {
                                isHavevalue = true;
                                break;
                            }
                        }
                        if (isHavevalue) continue;
                        cbSelectDiaoding.Items.Add(name.ToString() + "_" + unitsName.ToString());
                    }
                }
                // The last listed calibration is selected with the change handler detached, so the
                // start-up selection does not run cbSelectDiaoding_SelectedIndexChanged. With no
                // items the index becomes -1, which clears the selection.
                cbSelectDiaoding.SelectedIndexChanged -= new System.EventHandler(this.cbSelectDiaoding_SelectedIndexChanged);
                cbSelectDiaoding.SelectedIndex = cbSelectDiaoding.Items.Count - 1;
                cbSelectDiaoding.SelectedIndexChanged += new System.EventHandler(this.cbSelectDiaoding_SelectedIndexChanged);
            }

            pb_SSKDK0.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);

            // For each network card reported by HHSDK, its local IP is recorded in listNetCards,
            // and a UdpClient is bound to that address on port 8299. Each client gets its own
            // background thread running receiveUdpMsg with the client as the thread parameter.
            // IPAddress.Parse throws on text that is not an address, and the bind throws a
            // SocketException if the port is already taken on that address.
            int cardNetNum = HHSDK.GetNetCardNo();
            if (cardNetNum > 0)
            {
                listNetCards.Clear();
                for (int i = 0; i < cardNetNum; i++)
                {
                    StringBuilder ip = new StringBuilder(50);
                    HHSDK.GetLocalIPFromCardIndex((uint)i, ip);
                    listNetCards.Add(ip.ToString());
                    AppSetZentatoId.Variables.MaFormHandle = this.Handle;
                    IPAddress ipa = IPAddress.Parse(ip.ToString());
                    UdpClient u = new UdpClient(new IPEndPoint(ipa, 8299));
                    new System.Threading.Thread(receiveUdpMsg) { IsBackground = true }.Start(u);
                }
            }
            // The WiFi camera address list is cleared before listening starts, so it only collects
            // replies from this session. udpServer starts an asynchronous receive that calls
            // Received, with the client itself passed as state for the callback.
            WiFiCameraIPList.Clear();
            IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 8196);
            udpServer.BeginReceive(new AsyncCallback(Received), udpServer);
            // Any earlier WiFiCamera_UDP_ thread is aborted before a new background one is
            // started, so only one such thread is kept in WiFiCamera_UDP_oThread.
            if (WiFiCamera_UDP_oThread != null) WiFiCamera_UDP_oThread.Abort();
            WiFiCamera_UDP_oThread = new Thread(WiFiCamera_UDP_) { IsBackground = true };
            WiFiCamera_UDP_oThread.Start();
        }

        #endregion

#endregion

    }
}
