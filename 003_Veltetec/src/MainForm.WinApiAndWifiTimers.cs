/*
 * Partial MainForm code that restores the document drawing settings from the product INI file,
 * saves camera resolutions, and syncs the measurement-unit combo boxes with a window's calibration
 * text. It also starts the M8 camera, places the insert-text box, and polls a wireless camera's
 * LED over UDP. Values read from the INI file are pushed into every drawing window through
 * KoSetParam and then shown in the matching settings control. Each control's change handler is
 * detached while it is written, so showing a value does not fire the handler. Resolutions move
 * around as "W×H" strings that several methods parse with ReadResToInt. The autofocus wait sleeps
 * on its own thread and hands its control updates back with BeginInvoke.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

using Veltetec.oTool;
using Veltetec.oComponent;

using AxKoDrawLib;
using Uvc8M;
using System.Net;
using System.Net.Sockets;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        private const int VK_ESCAPE = 27;
        public FrameClass frame;
        public KoWindow wnds;
        /// <summary>
        /// True while txtInsertText is editing an existing text entity; that entity's id is then
        /// held in txtInsertText.Tag and passed to KoAddText when the edit is committed.
        /// </summary>
        public bool m_bEdit = false;

        private Veltetec.oComponent.TrackEditBarEx TeLineParent;
        private Veltetec.oComponent.TrackEditBarEx TeLineWidth;
        public InsertFontPic insertFontPic;
        public TheLowerToolbar theLowerToolbar;
        public System.Windows.Forms.TextBox txtInsertText;

        public drawsetting Docdrawset;

        public Veltetec.oComponent.ComboBoxEx cbMeasureUnit;
        public Veltetec.oComponent.ComboBoxEx DoccbMeasureUnit;
        /// <summary>
        /// Calibration ids taken from the first calibration record when the matching first-open
        /// flag is set; `new int()` starts each at 0. Only VideoIdflag is compared against record
        /// ids in ChangDemarcateUnitName.
        /// </summary>
        int DocIdflag = new int();
        int VideoIdflag = new int();

        #region

        static AsyncCallback f;

        /// <summary>
        /// Converts a point from screen coordinates to the client coordinates of the window with
        /// handle hwnd, in place; ClientToScreen below does the reverse.
        /// </summary>
        [DllImport("user32")]
        static public extern int ScreenToClient(int hwnd, ref POINTAPI lpPoint);

        [DllImport("user32")]
        static public extern int ClientToScreen(int hwnd, ref POINTAPI lpPoint);

        // The other Windows calls and message numbers MainForm uses.
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MOUSEWHEEL = 0x020A;
        private const int WM_FindWiFiCamera = 0x0400 + 100;   // WM_USER + n: the program's own messages
        private const int WM_IPCamPreRs = 0x0400 + 101;
        private const int CSIDL_COMMON_DOCUMENTS = 0x002E;
        private const int VK_SPACE = 0x20;

        [DllImport("user32")]
        static extern bool GetWindowRect(IntPtr hWnd, ref System.Drawing.Rectangle lpRect);
        [DllImport("user32")]
        static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);
        [DllImport("user32")]
        static extern IntPtr SetFocus(IntPtr hWnd);
        [DllImport("user32")]
        static extern bool GetCursorPos(out POINT lpPoint);
        [DllImport("user32")]
        static extern bool SetCursorPos(int X, int Y);
        [DllImport("user32")]
        static extern void mouse_event(int dwFlags, int dx, int dy, int dwData, IntPtr dwExtraInfo);
        [DllImport("user32")]
        static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32")]
        static extern bool PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32")]
        static extern int GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);
        [DllImport("user32")]
        static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("gdi32")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        [DllImport("user32")]
        static extern bool UnregisterHotKey(IntPtr hWnd, int id);
        [DllImport("shell32")]
        static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);
        [DllImport("shell32")]
        static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, StringBuilder lpszPath, int nFolder, int fCreate);
        [DllImport("kernel32")]
        static extern bool SetProcessWorkingSetSize(IntPtr hProcess, int dwMinimumWorkingSetSize, int dwMaximumWorkingSetSize);
        [DllImport("psapi")]
        static extern bool EmptyWorkingSet(IntPtr hProcess);

        #endregion
        /// <summary>
        /// Reads each drawing setting from the [DocDrawTool] section of the product INI file and
        /// applies it to every drawing window, then shows it in Docdrawset. A value that
        /// Convert.ToInt32 cannot parse throws, and the empty catch then ends the method quietly,
        /// so any settings after it are skipped.
        /// </summary>
        public void SetDocDrawToolParameters()
        {
            try
            {
                // The INI path is the settings folder, then \setting\app\, then the product name
                // plus ".ini"; the other reads and writes in this file build the same path.
                string cblineType = oLang.oReadStringFromIni("DocDrawTool", "cblineType", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                // "99999" and an empty string both mean no stored value, so the windows and the
                // combo box keep what they already have.
                if ((cblineType != "99999") && (cblineType != ""))
                {
                    // Each window gets the value in six parameter slots under the same sub-index,
                    // so every slot reflects the stored line type.
                    foreach (AxKoDraw wnd in wnds.KoWindows)
                    {
                        // The same value is pushed to several drawing parameter slots, each with
                        // the same sub-index.
                        wnd.KoSetParam(4, 4, Convert.ToInt32(cblineType));
                        wnd.KoSetParam(25, 4, Convert.ToInt32(cblineType));
                        wnd.KoSetParam(24, 4, Convert.ToInt32(cblineType));
                        wnd.KoSetParam(27, 4, Convert.ToInt32(cblineType));
                        wnd.KoSetParam(26, 4, Convert.ToInt32(cblineType));
                        wnd.KoSetParam(28, 4, Convert.ToInt32(cblineType));
                    }
                    // The handler is removed before SelectedIndex is set and added back
                    // afterwards, so showing the restored value does not run the handler as if the
                    // user had chosen it.
                    Docdrawset.CblineType.SelectedIndexChanged -= new EventHandler(DocdrawsetCblineType_SelectedIndexChanged);
                    Docdrawset.CblineType.SelectedIndex = Convert.ToInt32(cblineType);
                    Docdrawset.CblineType.SelectedIndexChanged += new EventHandler(DocdrawsetCblineType_SelectedIndexChanged);
                }
                // Line width follows the same pattern as the line type, using sub-index 3 in place
                // of 4.
                string teLineWidth = oLang.oReadStringFromIni("DocDrawTool", "teLineWidth", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                if ((teLineWidth != "99999") && (teLineWidth != "")) 
                {
                    foreach (AxKoDraw wnd in wnds.KoWindows)
                    {
                        wnd.KoSetParam(3, 3, Convert.ToInt32(teLineWidth));
                        wnd.KoSetParam(25, 3, Convert.ToInt32(teLineWidth));
                        wnd.KoSetParam(24, 3, Convert.ToInt32(teLineWidth));
                        wnd.KoSetParam(27, 3, Convert.ToInt32(teLineWidth));
                        wnd.KoSetParam(26, 3, Convert.ToInt32(teLineWidth));
                        wnd.KoSetParam(28, 3, Convert.ToInt32(teLineWidth));
                    }
                    Docdrawset.TeLineWidth.TrackValueChaned -= new EventHandler(DocdrawsetTeLineWidth_ValueChaned);
                    Docdrawset.TeLineWidth.Value = Convert.ToInt32(teLineWidth);
                    Docdrawset.TeLineWidth.TrackValueChaned += new EventHandler(DocdrawsetTeLineWidth_ValueChaned);
                }

                string teLineParent = oLang.oReadStringFromIni("DocDrawTool", "teLineParent", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                if ((teLineParent != "99999") && (teLineParent != ""))
                {
                    int value_Dow = Convert.ToInt32(teLineParent);
                    float value_Dow1 = value_Dow;
                    // The stored value is a percentage that is turned into a 0–255 level in
                    // reverse. For example, 20 gives 1 − 0.20 = 0.80, and 0.80 × 255 = 204; 0
                    // gives 255 and 100 gives 0. The cast to int below drops any fraction.
                    float value = 1.000f - value_Dow1 / 100;

                    float newvalue = value * 255;

                    foreach (AxKoDraw wnd in wnds.KoWindows)
                    {     
                        wnd.KoSetParam(2, 2, (int)newvalue);
                        wnd.KoSetParam(25, 2, (int)newvalue);
                        wnd.KoSetParam(24, 2, (int)newvalue);
                        wnd.KoSetParam(27, 2, (int)newvalue);
                        wnd.KoSetParam(26, 2, (int)newvalue);
                        wnd.KoSetParam(28, 2, (int)newvalue);
                    }				
                    Docdrawset.TeLineParent.TrackValueChaned -= new EventHandler(DocdrawsetTeLineParent_ValueChaned);
                    // The slider shows the raw percentage from the file, not the converted 0–255
                    // level sent to the windows.
                    Docdrawset.TeLineParent.Value = Convert.ToInt32(teLineParent);
                    Docdrawset.TeLineParent.TrackValueChaned += new EventHandler(DocdrawsetTeLineParent_ValueChaned);
                }


                string ccColorA = oLang.oReadStringFromIni("DocDrawTool", "ccColorA", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                string ccColorR = oLang.oReadStringFromIni("DocDrawTool", "ccColorR", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                string ccColorG = oLang.oReadStringFromIni("DocDrawTool", "ccColorG", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                string ccColorB = oLang.oReadStringFromIni("DocDrawTool", "ccColorB", AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                // The block runs if any one of the four channels is stored. A channel that is
                // still "99999" then reaches Color.FromArgb, which throws for values outside
                // 0–255, and the catch ends the method.
                if ((ccColorA != "99999") || (ccColorR != "99999") || (ccColorG != "99999") || (ccColorB != "99999"))
                {
                    int A = Convert.ToInt32(ccColorA);
                    int R = Convert.ToInt32(ccColorR);
                    int G = Convert.ToInt32(ccColorG);
                    int B = Convert.ToInt32(ccColorB);
                    System.Drawing.Color[] mDefaultColors = new System.Drawing.Color[1];
                    mDefaultColors[0] = Color.FromArgb(A, R, G, B);
                    bool bCustom = false;
                    int color;
                    color = (int)DocGetCustomColor(mDefaultColors[0]);
                    foreach (AxKoDraw wnd in wnds.KoWindows)
                    {
                        // Sub-index 0 gets DocGetCustomColor's conversion, while the six slots
                        // below get GetCustomColor's conversion of the same color.
                        wnd.KoSetParam(38, 0, 1);
                        wnd.KoSetParam(0, 0, color);
                    }
                    foreach (AxKoDraw wnd in wnds.KoWindows)
                    {                                             
                        wnd.KoSetParam(1, 1, (int)GetCustomColor(mDefaultColors[0]));
                        wnd.KoSetParam(25, 1, (int)GetCustomColor(mDefaultColors[0]));
                        wnd.KoSetParam(24, 1, (int)GetCustomColor(mDefaultColors[0]));
                        wnd.KoSetParam(27, 1, (int)GetCustomColor(mDefaultColors[0]));
                        wnd.KoSetParam(26, 1, (int)GetCustomColor(mDefaultColors[0]));
                        wnd.KoSetParam(28, 1, (int)GetCustomColor(mDefaultColors[0]));
                    }
                    Docdrawset.ccColor.SelectedColorIndexChanged -= new EventHandler(DocdrawsetccColor_ColorChanged);
                    Docdrawset.ccColor.SelectedColor =mDefaultColors[0];
                    Docdrawset.ccColor.SelectedColorIndexChanged += new EventHandler(DocdrawsetccColor_ColorChanged);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the selected preview and snapshot resolutions to [DefaultCam] only when both combo
        /// boxes have a selection. For example, "1280×720" stores 1280 under ...ResW and 720 under
        /// ...ResH: ReadResToInt puts the first number in cy or iy and the second in cx or ix.
        /// </summary>
        private void HotOutSaveVideoParameters()
        {
            int cx = 0;
            int cy = 0;
            int ix = 0;
            int iy = 0;
            if (videoAdj.CbPreviewRes.SelectedItem != null && videoAdj.CbSnapRes.SelectedItem != null)
            {
                ReadResToInt(videoAdj.CbPreviewRes.SelectedItem.ToString(), ref cy, ref cx);
                ReadResToInt(videoAdj.CbSnapRes.SelectedItem.ToString(), ref iy, ref ix);
                oLang.WritePrivateProfileString("DefaultCam", "DefaultCamPreviewResH", cx.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                oLang.WritePrivateProfileString("DefaultCam", "DefaultCamPreviewResW", cy.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                oLang.WritePrivateProfileString("DefaultCam", "DefaultCamSnapResH", ix.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
                oLang.WritePrivateProfileString("DefaultCam", "DefaultCamSnapResW", iy.ToString(), AppSetZentatoId.Variables.SettingIniFilePath + @"\setting\app\" + frame.AppProductName + ".ini");
            }
        }


        /// <summary>
        /// Reads the selected window's calibration text, a list of records separated by '\n', and
        /// sets both measurement-unit combo boxes from the record whose id matches VideoIdflag. An
        /// empty string leaves the combo boxes unchanged.
        /// </summary>
        private void ChangDemarcateUnitName()
        {
            string demarcate = wnds.KoWindows[wnds.SelectedWindowIndex].KoGetDemarcate();
            if (demarcate != "")
            {
                string[] arrayDemarcate = demarcate.Split('\n');

                // The first record holds only an id and a value, such as "3,12.5"; every later
                // record has at least six comma-separated fields.
                string[] datas = arrayDemarcate[0].Split(',');
                int id = int.Parse(datas[0]);
                float value = new float();
                try
                {
                    string str = datas[1];
                    if (!str.Contains("."))
                    {
                        value = int.Parse(datas[1]);
                    }
                    else
                    {
                        string[] dataArr = str.Split('.');
                        int n = dataArr[1].Length;
                        int b = int.Parse(dataArr[0].ToString());
                        int f = int.Parse(dataArr[1].ToString());
                        // The number is rebuilt from its two parts. For example, "12.05" splits
                        // into b = 12 and f = 5 with n = 2 digits, giving 12 + 5 / 100 = 12.05.
                        // Any parse failure is swallowed and value stays 0.
                        value = b + f / (float)Math.Pow(10, n);
                    }
                }
                catch (Exception ex)
                {
                }

                string dataId = "0";
                string dataValue = "0";
                string units = "0";
                string measure = "0";
                string perpixelUnit = "0";
                string opixelunitIndex = "0";

                // On the first open of a view, the id of the first record becomes the id to match.
                if (IsFirstOpenVideDis) VideoIdflag = int.Parse(datas[0].ToString());
                if (IsFirstOpenDocDis) DocIdflag = int.Parse(datas[0].ToString());

                // The loop starts after the first record and stops before the last split element,
                // so a text ending in '\n' never tries to parse its empty tail.
                for (int i = 1; i < arrayDemarcate.Length - 1; i++)
                {
                    string[] newdatas = arrayDemarcate[i].Split(',');
                    dataId = newdatas[0];
                    dataValue = newdatas[1];
                    units = newdatas[2];
                    measure = newdatas[3];
                    perpixelUnit = newdatas[4];
                    opixelunitIndex = newdatas[5];

                    if (VideoIdflag == int.Parse(dataId))
                    {
                        DoccbMeasureUnit.SelectedIndexChanged -= new EventHandler(DocmeasurecbMeasureUnit_SelectedIndexChanged);
                        cbMeasureUnit.SelectedIndexChanged -= new EventHandler(measurecbMeasureUnit_SelectedIndexChanged);
                        // Field 4 is the unit index. Both combo boxes are set to it with their
                        // handlers detached, so the switch does not trigger a unit change.
                        SaveDemarcateUnit = int.Parse(perpixelUnit);
                        switch (int.Parse(perpixelUnit))
                        {
                            case 0:
                                cbMeasureUnit.SelectedIndex = 0;                              
                                DoccbMeasureUnit.SelectedIndex = 0;
                                break;
                            case 1:
                                cbMeasureUnit.SelectedIndex = 1;
                                DoccbMeasureUnit.SelectedIndex = 1;
                                break;
                            case 2:
                                cbMeasureUnit.SelectedIndex = 2;
                                DoccbMeasureUnit.SelectedIndex = 2;
                                break;
                            case 3:
                                cbMeasureUnit.SelectedIndex = 3;
                                DoccbMeasureUnit.SelectedIndex = 3;
                                break;
                            case 4:
                                // Indices 4 and 5 are set only when the list has that many items;
                                // otherwise that box keeps its current selection.
                                if (cbMeasureUnit.Items.Count >= 5)
                                    cbMeasureUnit.SelectedIndex = 4;
                                if (DoccbMeasureUnit.Items.Count >= 5)
                                    DoccbMeasureUnit.SelectedIndex = 4;
                                break;
                            case 5:
                                if (cbMeasureUnit.Items.Count >= 6)
                                    cbMeasureUnit.SelectedIndex = 5;
                                if (DoccbMeasureUnit.Items.Count >= 6)
                                    DoccbMeasureUnit.SelectedIndex = 5;
                                break;
                        }
                        DoccbMeasureUnit.SelectedIndexChanged += new EventHandler(DocmeasurecbMeasureUnit_SelectedIndexChanged);
                        cbMeasureUnit.SelectedIndexChanged += new EventHandler(measurecbMeasureUnit_SelectedIndexChanged);
                        // Only the first matching record is applied.
                        return;
                    }


                }

            }
        }

        /// <summary>
        /// Restarts the M8 camera. Preview is stopped and the device closed before it is reopened
        /// by VID/PID, and all parameters are set before StartPreview, so preview starts with the
        /// new settings.
        /// </summary>
        private void M8InitDevice()
        {
            M8.StopPrevew();				// 首先停止画面显示
            M8.CloseDevice();				// 关闭视频设备
            (spEx3).Panel1.Invalidate();

            // 以设备 ID 打开设备，VID PID 参考 8M SDK 开发手册
            M8.OpenDeviceByID((int)EnumUSBInfos.VID.USBVID_VELTETEC, (int)EnumUSBInfos.PID.USBPID_M8_Camera, 0);
            M8InitDeviceParams();

            M8.StartPreview();
        }

        private void M8InitDeviceParams()
        {
            // With no selected camera the device stays open but unconfigured, and StartPreview
            // still runs afterwards.
            if (frame.SelectedCam == null)
                return;
            // 视频预览参数
            string tmpStr = (String)videoAdj.CbPreviewRes.SelectedItem;
            // The preview combo box text is split at the '×' sign. For example, "1600×1200" gives
            // previewW = 1600 and previewH = 1200; a string without '×' makes Substring throw.
            int previewW = Int32.Parse(tmpStr.Substring(0, tmpStr.IndexOf("×")));
            int previewH = Int32.Parse(tmpStr.Substring(tmpStr.IndexOf("×") + 1));
            M8.InitPreviewMediaType((int)M8.PHOTO_TYPE.PHOTO_TYPE_MJPG, previewW, previewH);
            // Video is drawn into spEx3's first panel, fitted to the panel's client area.
            M8.InitVideoWindow((spEx3).Panel1.Handle, M8.VIEW_MODE.ViewImageMode_Adapt, (spEx3).Panel1.ClientRectangle);

            // 拍照参数
            M8.InitSnapMediaType((int)M8.PHOTO_TYPE.PHOTO_TYPE_MJPG, 3200, 2400);
            // Snapshots are fixed at 3200×2400 MJPG regardless of the preview size. Files go to
            // frame.PictureSavePath, and the form's handle is passed to the SDK.
            M8.InitSnapFileParams(m8SnapFormat, 75, frame.PictureSavePath, "", this.Handle);

            // 录像参数
            M8.InitRecordParam();

            // 帧处理参数
            M8.InitFrameParam(false, 0);
        }

        /// <summary>
        /// Splits a "W×H" resolution on the multiplication sign '×', not the letter x. For example,
        /// "640×480" sets w = 640 and h = 480. Text with no '×' throws IndexOutOfRangeException,
        /// and non-numeric parts throw FormatException.
        /// </summary>
        public void ReadResToInt(string res, ref int w, ref int h)
        {
            string[] str = res.Split('×');
            w = int.Parse(str[0]);
            h = int.Parse(str[1]);
        }

        #region 方法

        /// <summary>
        /// 延时s
        /// </summary>
        /// <param name="delayTime">秒</param>
        public static bool DelaySeconds(int delayTime)
        {

            // Waits by polling the clock instead of blocking. Application.DoEvents keeps the UI
            // responding, so other event handlers can run inside the wait, and the 1 ms sleep
            // keeps the loop from spinning the CPU. A delay of 0 or less still makes one pass. The
            // method always returns true.
            DateTime past = DateTime.Now;
            double thisSecond;
            do
            {
                TimeSpan thisspan = DateTime.Now - past;
                thisSecond = thisspan.TotalSeconds;
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
            while (thisSecond < delayTime);
            return true;
        }


        /// <summary>
        /// 延时ms
        /// </summary>
        /// <param name="delayTime">ms</param>
        public static bool Delay(int delayTime)
        {

            // Same loop as DelaySeconds, but it compares TotalMilliseconds, so for example
            // Delay(500) returns after about half a second.
            DateTime past = DateTime.Now;
            double thisSecond;
            do
            {
                TimeSpan thisspan = DateTime.Now - past;
                thisSecond = thisspan.TotalMilliseconds;
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
            while (thisSecond < delayTime);
            return true;
        }

        /// <summary>
        /// Handles the drawing control's request to show or hide the text editor. It commits any
        /// text already typed, or positions and opens txtInsertText over the video for new or
        /// existing text.
        /// </summary>
        private void KoWnd_OnShowTextEdit(object sender, _DKoDrawEvents_OnShowTextEditEvent e)
        {
            string text = txtInsertText.Text;
            Rectangle rect = txtInsertText.Bounds;
            txtInsertText.BackColor = Color.White;

            POINTAPI p1 = new POINTAPI();
            p1.x = e.x;
            p1.y = e.y;
            // e.x and e.y arrive in screen coordinates and are converted to openCams client
            // coordinates. The result p is where a new text box is placed.
            ScreenToClient(frame.openCams.Handle.ToInt32(), ref p1);
            Point p = new Point(p1.x, p1.y);
            Point pp = new Point(rect.Left, rect.Top);
            // The text box's top-left corner goes from openCams client coordinates to screen
            // coordinates, then to the video window's client coordinates. This pp is the point at
            // which KoAddText places committed text.
            pp = frame.openCams.PointToScreen(pp);
            POINTAPI p11 = new POINTAPI();
            p11.x = pp.X;
            p11.y = pp.Y;
            ScreenToClient((int)frame.SelectedCam.HwndVideo, ref p11);
            pp.X = p11.x;
            pp.Y = p11.y;

            // An edit of existing text reuses the entity id saved in Tag on the earlier show; new
            // text uses 0.
            int id = m_bEdit ? (int)(txtInsertText.Tag) : 0;
            // bShow == 0 closes the editor: non-empty text is committed first, and the box is
            // always cleared and hidden.
            if (e.bShow == 0)
            {
                if (text != "")
                {
                    frame.SelectedCam.KoWnd.KoAddText(text, pp.X, pp.Y, id);
                }
                txtInsertText.Text = "";
                txtInsertText.Visible = false;
                m_bEdit = false;
            }
            else
            {
                // A show request while text is still pending commits that text and hides the box
                // instead of opening a new editor. The editor therefore opens only when the box is
                // empty.
                if (text != "")
                {
                    frame.SelectedCam.KoWnd.KoAddText(text, pp.X, pp.Y, id);
                    txtInsertText.Visible = false;
                    txtInsertText.Text = "";
                    m_bEdit = false;
                }
                else
                {
                    if (e.bEdit == 1)
                    {
                        POINTAPI p2 = new POINTAPI();
                        p2.x = e.editX;
                        p2.y = e.editY;
                        // Existing text: its position in the video window's client coordinates is
                        // converted to screen and then to openCams client coordinates, so the box
                        // covers the text being edited, prefilled with its original string.
                        ClientToScreen((int)frame.SelectedCam.HwndVideo, ref p2);
                        POINTAPI p3 = new POINTAPI();
                        p3.x = p2.x;
                        p3.y = p2.y;
                        ScreenToClient(frame.openCams.Handle.ToInt32(), ref p3);
                        rect.Offset(p3.x - rect.Left, p3.y - rect.Top);
                        txtInsertText.Text = e.orgText;
                    }
                    else
                    {
                        txtInsertText.Text = "";
                        rect.Offset(p.X - rect.Left, p.Y - rect.Top);
                        // New text starts at the click point, 400 pixels wide.
                        rect.Width = 400;
                    }
                    txtInsertText.Bounds = rect;

                    StringBuilder mystr = new StringBuilder();
                    mystr.AppendFormat("#{0:X6}", e.textColor);
                    txtInsertText.ForeColor = (insertFontPic).FontColorset.SelectedColor;

                    LOGFONT font2 = new LOGFONT();
                    // The font is fetched through an unmanaged buffer: the LOGFONT is copied out,
                    // KoGetFont fills the buffer, and the result is copied back before the buffer
                    // is freed. The pointer is passed as a 32-bit int.
                    IntPtr pFont2 = Marshal.AllocHGlobal(Marshal.SizeOf(font2));
                    Marshal.StructureToPtr(font2, pFont2, false);
                    frame.SelectedCam.KoWnd.KoGetFont((int)(Global.PropertyType.InsertText), pFont2.ToInt32());
                    Marshal.PtrToStructure(pFont2, font2);
                    Marshal.FreeHGlobal(pFont2);
                    Font font = Font.FromLogFont(font2);
                    txtInsertText.Font = font;

                    txtInsertText.Visible = true;
                    txtInsertText.Focus();

                    // Saved for the next call, when the typed text is committed under this entity
                    // id.
                    m_bEdit = e.bEdit == 1 ? true : false;
                    txtInsertText.Tag = e.nEntityId;
                }
            }
        }

        /// <summary>
        /// 拍照事件
        /// </summary>
        private void OnSnapShot()
        {
            // The exists check uses a path relative to the current directory, while playback uses
            // the startup folder. PlaySync blocks until the sound ends, so the snapshot is taken
            // after it.
            if (File.Exists(@"Res\SnapVoice.wav".Trim()))
            {
                System.Media.SoundPlayer simpleSound = new System.Media.SoundPlayer(Application.StartupPath + @"\Res\SnapVoice.wav");
                simpleSound.PlaySync();
            }
            if (!frame.SelectedCam.SnapShot())
            {
            }
        }


        /// <summary>
        /// 设置拍照区域
        /// </summary>
        /// <param name="region"></param>
        private void OnSetSnapShotRegion(SnapShotRegion region)
        {
            oUvc cam = frame.SelectedCam;
            PreGraphType gType = cam.PreGraphType;

            // The region is written only when it differs from the current one.
            if (cam.SnapShotRegion != region)
            {
                cam.SnapShotRegion = region;
            }
        }

        /// <summary>
        /// Returns the Index of the last selected display screen in the loop, or 0 when none is
        /// selected.
        /// </summary>
        public int GetDispalyScreensIndex()
        {
            int selectIndex = 0;
            foreach (PanelEx screen in frame.openCams.DispalyScreens)
            {
                if (screen.Selected)
                {
                    selectIndex = screen.Index;
                }
            }
            return selectIndex;
        }

        private void SetZoomControlDisplay()
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            // For "Proscope Capture", zoom controls follow only the camera's zoom support flag.
            if (Application.ProductName == "Proscope Capture")
            {
                if (cam.Zoom.Support == 1)
                {
                    theLowerToolbar.ZoomControl.Visible = theLowerToolbar.Tezoom.Visible = true;
                }
                else
                {
                    theLowerToolbar.ZoomControl.Visible = theLowerToolbar.Tezoom.Visible = false;
                }
            }
            else
            {
                // The combo boxes are first synced to the camera's stored preview, snapshot and
                // file-type values.
                videoAdj.CbPreviewRes.SelectedItem = cam.PreviewRes;
                videoAdj.CbSnapRes.SelectedItem = cam.SnapRes;
                videoAdj.CbSnapFileType.SelectedItem = cam.SnapFileType;

                string prering = cam.PreviewRes;
                string snapres = cam.SnapRes;
                int PreH = 0;
                int PreW = 0;
                ReadResToInt(prering, ref PreW, ref PreH);
                int SnapH = 0;
                int SnapW = 0;
                ReadResToInt(snapres, ref SnapW, ref SnapH);
                // With the snapshot combo hidden, the snapshot size is taken to equal the preview
                // size.
                if (videoAdj.CbSnapRes.Visible == false)
                {
                    SnapW = PreW;
                    SnapH = PreH;
                }
                // Any dimension over 1024 hides the zoom controls, so 1280×720 hides them and
                // 1024×768 does not. At 1024 or below, zoom shows only if supported; when it is
                // not, visibility is left as it was.
                if (PreH > 1024 || PreW > 1024 || SnapH > 1024 || SnapW > 1024)
                {
                    theLowerToolbar.ZoomControl.Visible = theLowerToolbar.Tezoom.Visible = false;
                    if (IsG3_FW)
                        theLowerToolbar.btVideoImageMove.Visible = false;
                }
                else
                {
                    if (cam.Zoom.Support == 1)
                    {
                        theLowerToolbar.ZoomControl.Visible = theLowerToolbar.Tezoom.Visible = true;
                        if (IsG3_FW && !Is_1200UsbCamera)
                            theLowerToolbar.btVideoImageMove.Visible = true;
                    }
                }

            }
        }
        public void WifiAfOKTimer_Chcek()
        {
            CamUi mUc = frame.SelectedCam;
            if (mUc == null) return;
            mUc.Focus.Flag = 1;
            int CamWith = 0;
            int CamHigth = 0;
            ReadResToInt(mUc.PreviewRes, ref CamWith, ref CamHigth);
            // Sleeps 10 s for preview sizes of 1280 or more and 5 s otherwise on its own thread
            // (StartPreview starts it), marking focus flag 1 before and 2 after; the controls are
            // then set on the window's thread.
            if (CamHigth >= 1280 || CamWith >= 1280)
            {
                Thread.Sleep(10000);
            }
            else
            {
                Thread.Sleep(5000);
            }
            mUc.Focus.Flag = 2;
            // The checkbox and button belong to the UI thread, so they are updated through
            // BeginInvoke. The handler is detached so clearing the box does not start autofocus
            // again.
            BeginInvoke(new MethodInvoker(delegate
            {
                videoParam.Ckautoaf.CheckedChanged -= new EventHandler(Ckautoaf_CheckedChanged);
                videoParam.Ckautoaf.Checked = false;
                videoParam.Ckautoaf.CheckedChanged += new EventHandler(Ckautoaf_CheckedChanged);

                theLowerToolbar.BtTraf.Enabled = true;
            }));
        }
        /// <summary>
        /// Polls the wireless camera's LED level once a second in an endless loop. The loop ends
        /// only when an exception is thrown, for example from an unparsable reply or a network
        /// error, and the catch swallows it.
        /// </summary>
        public void WifiLedTimer_Chcek()
        {
            CamUi mUc = frame.SelectedCam;
            if (mUc == null)
                return;
            if (mUc.IsDevice("wireless", "cam"))
            {
                try
                {
                    //接收服务器返回的灯的状态
                    while (true)
                    {
                        Thread.Sleep(1000);
                        // This socket has no receive timeout, so Receive waits until the camera
                        // answers.
                        UdpClient udpClient1 = new UdpClient();
                        IPAddress hostip1 = IPAddress.Parse(WifiCameraIP_selcet);
                        IPEndPoint ipEndPoint1 = new IPEndPoint(hostip1, 8196);
                        byte[] getStatus = new byte[200];
                        getStatus = Encoding.ASCII.GetBytes("led");
                        udpClient1.Send(getStatus, getStatus.Length, ipEndPoint1);
                        byte[] recByte1 = new byte[200];
                        recByte1 = udpClient1.Receive(ref ipEndPoint1);
                        string receiveMsg = Encoding.ASCII.GetString(recByte1);
                        udpClient1.Close();
                        videoParam.TeLed.TrackValueChaned -= new EventHandler(TeLed_ValueChaned);
                        // The reply is ASCII decimal text. For example, "35" sets the slider to 35
                        // and checks the box, and "0" unchecks it. The controls are written from
                        // the calling thread with their handlers detached.
                        videoParam.TeLed.Value = Convert.ToInt32(receiveMsg);
                        videoParam.TeLed.TrackValueChaned += new EventHandler(TeLed_ValueChaned);

                        if (Convert.ToInt32(receiveMsg) == 0)
                        {
                            videoParam.CkLed.CheckedChanged -= new EventHandler(CkLed_CheckedChanged);
                            videoParam.CkLed.Checked = false;
                            videoParam.CkLed.CheckedChanged += new EventHandler(CkLed_CheckedChanged);
                        }
                        else
                        {
                            videoParam.CkLed.CheckedChanged -= new EventHandler(CkLed_CheckedChanged);
                            videoParam.CkLed.Checked = true;
                            videoParam.CkLed.CheckedChanged += new EventHandler(CkLed_CheckedChanged);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Asks the wireless camera for its LED level over UDP port 8196 and mirrors it in the
        /// slider and the on/off box; 0 means off. The tick waits up to the timer's 200 ms for the
        /// reply, and each tick's socket is closed.
        /// </summary>
        private void WifiLedTimer_Tick(object sender, EventArgs e)
        {
            CamUi mUc = frame.SelectedCam;
            if (mUc == null)
                return;
            if (mUc.IsDevice("wireless", "cam"))
            {
                UdpClient udpClient = null;
                try
                {
                    udpClient = new UdpClient();
                    // If no reply arrives in time, Receive throws a SocketException, the catch
                    // swallows it, and the tick leaves the controls unchanged.
                    udpClient.Client.ReceiveTimeout = 200;
                    //设置要发送的主机的Ip和端口
                    IPAddress hostip = IPAddress.Parse(WifiCameraIP_selcet);
                    IPEndPoint ipEndPoint = new IPEndPoint(hostip, 8196);
                    //首先发送一个请求指定摄像头灯的状态
                    byte[] sendByte = Encoding.ASCII.GetBytes("led");
                    //发送数据
                    udpClient.Send(sendByte, sendByte.Length, ipEndPoint);
                    //接收服务器返回的灯的状态
                    byte[] recByte = udpClient.Receive(ref ipEndPoint);
                    string receiveMsg = Encoding.ASCII.GetString(recByte);
                    videoParam.TeLed.TrackValueChaned -= new EventHandler(TeLed_ValueChaned);
                    // A reply that is not a whole number makes Convert.ToInt32 throw, and that
                    // tick also leaves the controls as they were.
                    videoParam.TeLed.Value = Convert.ToInt32(receiveMsg);
                    videoParam.TeLed.TrackValueChaned += new EventHandler(TeLed_ValueChaned);
                    if (Convert.ToInt32(receiveMsg) == 0)
                    {
                        videoParam.CkLed.CheckedChanged -= new EventHandler(CkLed_CheckedChanged);
                        videoParam.CkLed.Checked = false;
                        videoParam.CkLed.CheckedChanged += new EventHandler(CkLed_CheckedChanged);
                    }
                    else
                    {
                        videoParam.CkLed.CheckedChanged -= new EventHandler(CkLed_CheckedChanged);
                        videoParam.CkLed.Checked = true;
                        videoParam.CkLed.CheckedChanged += new EventHandler(CkLed_CheckedChanged);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The socket is closed in finally, so a timeout or parse failure does not
                    // leave one open per tick.
                    if (udpClient != null) udpClient.Close();
                }
            }
        }

        private void videoParam_TeBacklightComp_VisibleChanged(object sender, EventArgs e)
        {
            // The backlight panel mirrors the slider's visibility, so hiding the slider hides its
            // whole row.
            TrackEditBarEx sender1 = sender as TrackEditBarEx;
            videoParam.plBacklightComp.Visible = sender1.Visible;
        }


        #endregion
    }
}
