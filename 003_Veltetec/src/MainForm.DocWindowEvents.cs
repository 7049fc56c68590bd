/*
 * Handles events from the drawing-control windows of the main form and applies their shared setup.
 * Three matching handlers keep each window's list of measurement rows in step with the control's
 * calculation entities: some change types push a copy of a row onto an undo stack and blank it,
 * others restore the latest copy, and each handler then rebuilds the result text box from the
 * whole list. An Escape handler leaves full screen and slideshow and reloads the selected window's
 * file. Other methods reload the last file when nothing is selected, push one parameter set into
 * every window and the multi-screen control, drive a color-curves effect from a slider and
 * checkbox, and open a settings form for a clicked entity. frame.CurFilePath, indexed by
 * wnds.SelectedWindowIndex, is the state most of them share.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

using Veltetec;
using Veltetec.oComponent;
using Veltetec.oTool;

using Message = System.Windows.Forms.Message;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region 站外量測過程工具執行的單位
        /// <summary>
        /// Keeps Measured_output2 in step with the control's calculation entities, using
        /// Measured_delSave2 as a last-in-first-out stack of saved rows. e.nCalcIndex is one-based,
        /// so every access uses row nCalcIndex - 1. The stack is shared by all rows, and a restore
        /// writes the most recent snapshot into whichever row the event names. Saves and restores
        /// must therefore pair in stack order. A restore arriving with the stack empty indexes
        /// Count - 1 = -1 and throws.
        /// </summary>
        private void pnDoc2_OnCalcEntityChanged(object sender, AxKoDrawLib._DKoDrawEvents_OnCalcEntityChangedEvent e)
        {
            // Types 0, 2 and 3 save and blank the row. Types 1 and 4 restore it. Any other type
            // changes no data and only rebuilds the text.
            switch (e.nChangeType)
            {
                case 0:
                case 2:
                case 3:
                    {
                        // The row is cloned before blanking. Without the clone, the stack would
                        // hold the same array and the blanking loop below would wipe the saved
                        // copy too.
                        Measured_delSave2.Add((string[])Measured_output2[e.nCalcIndex - 1].Clone());
                        // Entries 0 and 1 are kept and everything from index 2 on is emptied.
                        // Since [3] becomes empty, the rebuild below drops this row from the text.
                        for (int i = 2; i < Measured_output2[e.nCalcIndex - 1].Length; ++i) { Measured_output2[e.nCalcIndex - 1][i] = ""; }
                        break;
                    }
                case 1:
                case 4:
                    {
                        // Only entries from index 2 on are copied back, so entries 0 and 1 of the
                        // live row stay as they are. The snapshot is then popped.
                        for (int i = 2; i < Measured_output2[e.nCalcIndex - 1].Length; ++i) { Measured_output2[e.nCalcIndex - 1][i] = (string)Measured_delSave2[Measured_delSave2.Count - 1][i].Clone(); }
                        Measured_delSave2.RemoveAt(Measured_delSave2.Count - 1);
                        break;
                    }
            }

            // The box is cleared and refilled from every row on each event, so it always reflects
            // the whole list rather than just the changed row.
            tbResult.Text = "";

            for (int i = 0; i < Measured_output2.Count; ++i)
            {
                // As used here, a row holds a name at [2], a type at [3] and result lines from [4]
                // on. A row whose [3] is empty is skipped entirely, even if later slots hold
                // results.
                if (!string.IsNullOrEmpty(Measured_output2[i][3]))
                { // 量測單位
                    // Under one product name the header is [2] alone. Otherwise it is "[3].[2]";
                    // for example, [3] = "Line" and [2] = "L1" give "Line.L1".
                    if (Application.ProductName == "JinSong")
                    {
                        tbResult.AppendText(Measured_output2[i][2]);
                    }
                    else
                    {

                        tbResult.AppendText(Measured_output2[i][3] + "." + Measured_output2[i][2]); // 項目類型.檔名
                    }
                    tbResult.AppendText("\r\n");

                    // Each non-empty slot from index 4 on becomes its own line, indented by three
                    // spaces. Empty slots are skipped, and a blank line then separates this row
                    // from the next. For example, slots "12.5" and "" give one line "   12.5".
                    for (int j = 4; j < Measured_output2[i].Length; ++j)
                    {
                        if (!string.IsNullOrEmpty(Measured_output2[i][j]))
                        { // 量測結果
                            tbResult.AppendText("   " + Measured_output2[i][j]);
                            tbResult.AppendText("\r\n");
                        }
                    }
                    tbResult.AppendText("\r\n");
                }
            }


        }
        #endregion

        #region 透射量測過程工具執行的單位
        /// <summary>
        /// Same save, restore and rebuild steps as the second window's handler, but on
        /// Measured_output3 and Measured_delSave3. Each window has its own stack, so an undo here
        /// never pops a snapshot saved by another window.
        /// </summary>
        private void pnDoc3_OnCalcEntityChanged(object sender, AxKoDrawLib._DKoDrawEvents_OnCalcEntityChangedEvent e)
        {
            switch (e.nChangeType)
            {
                case 0:
                case 2:
                case 3:
                    {
                        Measured_delSave3.Add((string[])Measured_output3[e.nCalcIndex - 1].Clone());
                        for (int i = 2; i < Measured_output3[e.nCalcIndex - 1].Length; ++i) { Measured_output3[e.nCalcIndex - 1][i] = ""; }
                        break;
                    }
                case 1:
                case 4:
                    {
                        for (int i = 2; i < Measured_output3[e.nCalcIndex - 1].Length; ++i) { Measured_output3[e.nCalcIndex - 1][i] = (string)Measured_delSave3[Measured_delSave3.Count - 1][i].Clone(); }
                        Measured_delSave3.RemoveAt(Measured_delSave3.Count - 1);
                        break;
                    }
            }

            tbResult.Text = "";

            for (int i = 0; i < Measured_output3.Count; ++i)
            {
                // The same layout rule applies: a row appears only when its type slot [3] is
                // non-empty.
                if (!string.IsNullOrEmpty(Measured_output3[i][3]))
                {
                    if (Application.ProductName == "JinSong")
                    {
                        tbResult.AppendText(Measured_output3[i][2]);
                    }
                    else
                    {

                        tbResult.AppendText(Measured_output3[i][3] + "." + Measured_output3[i][2]); // 項目類型.檔名
                    }
                    tbResult.AppendText("\r\n");

                    for (int j = 4; j < Measured_output3[i].Length; ++j)
                    {
                        if (!string.IsNullOrEmpty(Measured_output3[i][j]))
                        { // 量測結果
                            tbResult.AppendText("   " + Measured_output3[i][j]);
                            tbResult.AppendText("\r\n");
                        }
                    }
                    tbResult.AppendText("\r\n");
                }
            }


        }
        #endregion

        #region 反射量測過程工具執行的單位
        /// <summary>
        /// Same steps again for Measured_output4 and Measured_delSave4. All three handlers write to
        /// the one tbResult box, so it shows the list of whichever window fired last.
        /// </summary>
        private void pnDoc4_OnCalcEntityChanged(object sender, AxKoDrawLib._DKoDrawEvents_OnCalcEntityChangedEvent e)
        {
            switch (e.nChangeType)
            {
                case 0:
                case 2:
                case 3:
                    {
                        Measured_delSave4.Add((string[])Measured_output4[e.nCalcIndex - 1].Clone());
                        for (int i = 2; i < Measured_output4[e.nCalcIndex - 1].Length; ++i) { Measured_output4[e.nCalcIndex - 1][i] = ""; }
                        break;
                    }
                case 1:
                case 4:
                    {
                        for (int i = 2; i < Measured_output4[e.nCalcIndex - 1].Length; ++i) { Measured_output4[e.nCalcIndex - 1][i] = (string)Measured_delSave4[Measured_delSave4.Count - 1][i].Clone(); }
                        Measured_delSave4.RemoveAt(Measured_delSave4.Count - 1);
                        break;
                    }
            }

            tbResult.Text = "";

            for (int i = 0; i < Measured_output4.Count; ++i)
            {
                // Rows with an empty [3], including those just blanked by a save, are left out of
                // the text.
                if (!string.IsNullOrEmpty(Measured_output4[i][3]))
                {
                    if (Application.ProductName == "JinSong")
                    {
                        tbResult.AppendText(Measured_output4[i][2]);
                    }
                    else
                    {

                        tbResult.AppendText(Measured_output4[i][3] + "." + Measured_output4[i][2]); // 項目類型.檔名
                    }
                    tbResult.AppendText("\r\n");

                    for (int j = 4; j < Measured_output4[i].Length; ++j)
                    {
                        if (!string.IsNullOrEmpty(Measured_output4[i][j]))
                        {
                            tbResult.AppendText("   " + Measured_output4[i][j]);

                            tbResult.AppendText("\r\n");
                        }
                    }
                    tbResult.AppendText("\r\n");
                }
            }
        }
        #endregion

        #region 按【ESC】鍵編輯文件事件

        /// <summary>
        /// Acts only on Escape, identified by the key's enum name. The full-screen exit and the
        /// slideshow exit are independent checks, so one key press can run both.
        /// </summary>
        private void pnDoc1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode.ToString() == "Escape")
            {
                // Leaves full screen on the selected window, then resets zoom and recenters it
                // before clearing the flag.
                if (IsFullScreen == true)
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(0);
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
                    IsFullScreen = false;
                    // Removing a new EventHandler works because delegate removal matches by target
                    // and method. Once removed, the full-screen context menu items no longer reach
                    // these document handlers until they are attached again.
                    mnRightFullScreenFitWidthScale.Click -= new EventHandler(DocmnRightFullScreenFitWidthScale_Click);
                    mnRightFullScreenActual.Click -= new EventHandler(DocmnRightFullScreenActual_Click);
                    mnRightFullScreenFitSizeScale.Click -= new EventHandler(DocmnRightFullScreenFitSizeScale_Click);
                    mnRightFullScreenQuit.Click -= new EventHandler(DocmnRightFullScreenQuit_Click);
                }

                // A non-empty showpictruePath marks a running slideshow. It is cleared first, so a
                // second Escape skips this block.
                if (!string.IsNullOrEmpty(showpictruePath))
                {
                    showpictruePath = string.Empty;

                    // The timer is disabled, stopped and has its Elapsed handler detached, so no
                    // further slideshow tick can load another picture after the reload below.
                    this.timerSlideshow.Enabled = false;
                    this.timerSlideshow.Stop();
                    this.timerSlideshow.Elapsed -= new System.Timers.ElapsedEventHandler(timerSlideshow_Tick);


                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(0);/*/20110412 復原至非全螢幕mode*/

                    // Both branches set the same parameter before the reload.
                    if (Application.ProductName == "JCAM")
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);//JCAM放大倍率100%時，使用物理大小，其餘等比圖片大小因解析度不同倍率不同
                    else
                    {
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
                    }

                    // Reloads the file recorded for the selected window at 100, then zooms and
                    // centers it. This way the view returns to the current document instead of the
                    // last slideshow picture.
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(frame.CurFilePath[wnds.SelectedWindowIndex], 100);/*/20110412 全螢幕全視窗瀏覽*/
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);/*/20110412 復原顯示後視窗至置中*/
                }
            }
        }
        #endregion

        private void pnDoc2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void pnDoc3_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void pnDoc4_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        #region 文件影像第一次載入時啟用量測工具
        // 載入檔案開始
        private void pnDoc1_OnBeginCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEvent e)
        {

        }

        /// <summary>
        /// 載入檔案結束
        /// </summary>
        private void pnDoc1_OnFinishedCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEvent e)
        {
        }

        private void pnDoc2_OnBeginCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEvent e)
        {

        }
        private void pnDoc2_OnFinishedCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEvent e)
        {
        }

        private void pnDoc3_OnBeginCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEvent e)
        {

        }
        private void pnDoc3_OnFinishedCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEvent e)
        {
        }

        private void pnDoc4_OnBeginCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEvent e)
        {

        }
        private void pnDoc4_OnFinishedCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEvent e)
        {
        }
        /// <summary>
        /// Does anything only when no item in lvDoc is selected. If window 0's path is null, empty
        /// or not on disk, the method falls back to olv.GetLastFilePath(). If that is also empty,
        /// it loads an empty document and records an empty path.
        /// </summary>
        private void RefreshDocLoadPictrue(FrameClass frame)
        {
            if (this.lvDoc.SelectedItems.Count == 0)
            {
                if (frame.CurFilePath[0] == null || frame.CurFilePath[0] == "" || File.Exists(frame.CurFilePath[0]) == false)
                {
                    // The fallback path is not checked for existence here, only for being
                    // non-empty.
                    string lastFilePath = olv.GetLastFilePath();
                    if (!String.IsNullOrEmpty(lastFilePath))
                    {
                        if (Application.ProductName == "JCAM")
                            wnds.KoWindows[0].KoSetParam(72, 0, 1);//JCAM放大倍率100%時，使用物理大小，其餘等比圖片大小因解析度不同倍率不同
                        else
                            wnds.KoWindows[0].KoSetParam(72, 0, 1);
                        // The file is loaded into window 0, while the zoom and center calls that
                        // follow act on the selected window.
                        wnds.KoWindows[0].KoNewDocument(lastFilePath, 100);

                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);

                        // Recording the path means later calls find a file on disk and take the
                        // else branch, with no reload.
                        frame.CurFilePath[0] = lastFilePath;
                    }
                    else
                    {
                        if (Application.ProductName == "JCAM")
                            wnds.KoWindows[0].KoSetParam(72, 0, 1);//JCAM放大倍率100%時，使用物理大小，其餘等比圖片大小因解析度不同倍率不同
                        else
                            wnds.KoWindows[0].KoSetParam(72, 0, 1);
                        // With no last path either, an empty document is loaded and the path is
                        // set to empty rather than left null.
                        wnds.KoWindows[0].KoNewDocument(string.Empty, 100);
                        frame.CurFilePath[0] = string.Empty;
                    }
                    // Both branches finish the same way. SetKoaxMesure gets the current path
                    // (possibly empty) and igeWidth/igeHeigh by ref, so it can update them. Font
                    // size and line width are then reapplied.
                    SetKoaxMesure(frame.CurFilePath[0], ref igeWidth, ref igeHeigh);
                    SetDocFontSizeAndLineWidth();
                }
                else
                {
                    SetKoaxMesure(frame.CurFilePath[0], ref igeWidth, ref igeHeigh);
                    SetDocFontSizeAndLineWidth();
                }
                // Recalculation on the selected window runs whenever nothing is selected, whether
                // or not a file was reloaded.
                wnds.KoWindows[wnds.SelectedWindowIndex].KoUpdateAllCalc();
            }
        }
        #endregion

        /// <summary>設定各狀態之視窗屬性參數</summary>
        public void SetKoWindowDefValue()
        {
            // pnDoc is reused: first for each window in the loop, then for MultipleScreen.
            // strMeasuringMethod is read again for each target.
            AxKoDrawLib.AxKoDraw pnDoc = null;
            String strMeasuringMethod;
            #region 文件視窗屬性參數設定
            // One LOGFONT is built from the system default font name at size 26 and copied into
            // unmanaged memory. The same pointer is passed as a parameter to every window and to
            // the multi-screen control, and it is freed only at the end, after all of them are
            // set.
            LOGFONT logFont = new LOGFONT();
            m_localFont = new Font(SystemFonts.DefaultFont.Name, 26);
            m_localFont.ToLogFont(logFont);
            IntPtr lf = Marshal.AllocHGlobal(Marshal.SizeOf(logFont));
            Marshal.StructureToPtr(logFont, lf, false);
            // Every window in wnds.KoWindows gets the same sequence of settings.
            foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
            {
                pnDoc = item;
                /*參數值的意義請參考【KoaxPictDrawer 開發文件 (KoPictDrawer_Manual).pdf】*/
                pnDoc.KoSetFunctionMode(6);
                pnDoc.KoSetParam(1, 0, (int)GetCustomColor(System.Drawing.Color.Blue));
                pnDoc.KoSetParam(0, 0, (int)GetCustomColor(System.Drawing.Color.Blue));
                pnDoc.KoSetParam(52, 0, (int)GetCustomColor(System.Drawing.Color.Blue));
                pnDoc.KoSetParam(48, 0, (int)GetCustomColor(System.Drawing.Color.Blue));
                /*編輯模式統調色相飽和度亮度設定屬性值2統一為Ｎ;ˋ/24;-/25;=/26; / /27'/28*/
                pnDoc.KoSetParam(3, 0, 8);
                pnDoc.KoSetParam(25, 3, 8);
                pnDoc.KoSetParam(24, 3, 8);
                // Parameter 27 is set alongside 24 through 28.
                pnDoc.KoSetParam(27, 3, 8);
                pnDoc.KoSetParam(26, 3, 8);
                pnDoc.KoSetParam(28, 3, 8);
                pnDoc.KoSetParam(49, 0, 8);
                /*文件視窗顯示等比縮放*/
                pnDoc.KoSetParam(4, 0, 0);

                pnDoc.KoSetParam(43, 0, (int)lf);
                pnDoc.KoSetParam(6, 0, (int)lf);
                pnDoc.KoSetParam(54, 0, (int)lf);
                pnDoc.KoSetParam(66, 0, (int)lf);
                pnDoc.KoSetParam(54, 54, (int)GetCustomColor(System.Drawing.Color.Black));
                pnDoc.KoSetParam(51, 51, 255);

                pnDoc.KoEnableMouseKey(0X3F);
                /*量測結果顯示於畫面*/
                pnDoc.KoSetParam(44, 0, 0);

                /*量測計算方式*/
                strMeasuringMethod = oLang.oReadStringFromIni("m_meaureSettingform", "CaclStyle_value", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
                // The measurement method comes from the app's ini under
                // SettingIniFilePath\setting\app\<AppProductName>.ini. An empty value gives 15,
                // and a value that int.Parse rejects also falls back to 15. For example, "3" sets
                // 3 and "abc" sets 15.
                if (strMeasuringMethod == "")
                {
                    pnDoc.KoSetParam(84, 0, 15);
                }
                else
                {
                    try { int id_MeasuringMethod = int.Parse(strMeasuringMethod); pnDoc.KoSetParam(84, 0, id_MeasuringMethod); }
                    catch (Exception ex) { pnDoc.KoSetParam(84, 0, 15); }
                }

                /*禁用鏡頭旋轉功能*/
                pnDoc.KoSetRotateCameraOnly(0);
                
                /*不顯示標尺*/
                pnDoc.KoSetParam(57, 0, 0);

                /*設定影像等比縮放的比例上限為200%*/
                pnDoc.KoSetMaxZoom(200);

                /*阻絕連續觸發量測(延長觸發間隔時間設定)*/
                pnDoc.KoSetParam(56, 0, 50);

                /*將 Darkroom 之【文件設定】開關 打開*/
                pnDoc.KoSetParam(76, 0, 1);

                pnDoc.KoShowMenuIcon(0);

                // Only under one product name is parameter 64 set to 0. Other products leave it at
                // the control's value.
                if (Application.ProductName == "JinSong")
                {
                    pnDoc.KoSetParam(64, 0, 0);/*20110615 瑕疵檢視才須將全域工具picture1上方六滑鼠功能關閉,解決兩個滑鼠類型共用互相影響問題*/
                }
                #endregion
            }

            #region 
            // The multi-screen control is set up after the loop: scale type, zero bounds, then
            // KoInit, all before any parameter call. It then gets the same color, font and method
            // settings as the windows, plus parameter 72. It does not get the mouse-key, ruler,
            // zoom limit, rotation or menu-icon settings.
            MultipleScreen.KoSetScaleType(1);
            MultipleScreen.SetBounds(0, 0, 0, 0);
            MultipleScreen.KoInit();
           
            pnDoc = MultipleScreen;
            pnDoc.KoSetFunctionMode(6);
            pnDoc.KoSetParam(1, 0, (int)GetCustomColor(System.Drawing.Color.Blue));
            pnDoc.KoSetParam(0, 0, (int)GetCustomColor(System.Drawing.Color.Blue));
            pnDoc.KoSetParam(52, 0, (int)GetCustomColor(System.Drawing.Color.Blue));
            pnDoc.KoSetParam(48, 0, (int)GetCustomColor(System.Drawing.Color.Blue));
            pnDoc.KoSetParam(72, 0, 1);
            /*編輯模式統調色相飽和度亮度設定屬性值2統一為Ｎ;ˋ/24;-/25;=/26; / /27'/28*/
            pnDoc.KoSetParam(3, 0, 8);
            pnDoc.KoSetParam(25, 3, 8);
            pnDoc.KoSetParam(24, 3, 8);
            pnDoc.KoSetParam(27, 3, 8);
            pnDoc.KoSetParam(26, 3, 8);
            pnDoc.KoSetParam(28, 3, 8);
            pnDoc.KoSetParam(49, 0, 8);
            /*文件視窗顯示等比縮放*/
            pnDoc.KoSetParam(4, 0, 0);

            pnDoc.KoSetParam(43, 0, (int)lf);
            pnDoc.KoSetParam(6, 0, (int)lf);
            pnDoc.KoSetParam(54, 0, (int)lf);
            pnDoc.KoSetParam(66, 0, (int)lf);
            pnDoc.KoSetParam(54, 54, (int)GetCustomColor(System.Drawing.Color.Black));
            pnDoc.KoSetParam(51, 51, 255);

            /*量測計算方式*/
            strMeasuringMethod = oLang.oReadStringFromIni("m_meaureSettingform", "CaclStyle_value", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            // Same fallback as in the loop: empty or unparsable ini text gives 15.
            if (strMeasuringMethod == "")
            {
                pnDoc.KoSetParam(84, 0, 15);
            }
            else
            {
                try { int id_MeasuringMethod = int.Parse(strMeasuringMethod); pnDoc.KoSetParam(84, 0, id_MeasuringMethod); }
                catch (Exception ex) { pnDoc.KoSetParam(84, 0, 15); }
            }
            #endregion

            // Freed only here, after both the windows and the multi-screen control have received
            // the pointer.
            Marshal.FreeHGlobal(lf);
        }


        #region  影像 對比度., 影像 亮度，  清晰度調整
        /// <summary>
        /// Returns at once when the selected window has no file path. Otherwise it maps the slider
        /// to a color-curves input-white level and previews it.
        /// </summary>
        private void DoctzPicColorCurves_ValueChaned(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))
            {
                // 若檔案路徑為null則不執行底下參數調整
                return;
            }

            run = false;
            double deimg = 0;



            // The input-white level is 255 - 2.55 × slider value, truncated by the byte cast. For
            // example, 40 gives 153, 0 gives 255, and 33 gives 170.85, which becomes 170.
            deimg = 2.55 * DocvideoAdj.TzColorCurves.Value;
            deimg = 255 - deimg;
            PicColorCurves(0, 0, (byte)deimg, 255, 0, 7, 1, false, EffectApplyType.EffectApplyType_Preview);
        }

        /// <summary>
        /// Marshals the curve arguments into unmanaged memory and applies effect 15 to the selected
        /// window, but only in Doc mode. It then reads the structure back and sets the slider from
        /// the control's computed value. Any exception inside is caught and reported through
        /// MsgFromIni2(55).
        /// </summary>
        private void PicColorCurves(byte inBlack, byte outBlack, byte inWhite, byte outWhite, byte nWhitePrecent, byte channel, byte nFlag, bool bCalcAllFrame, EffectApplyType at)
        {
            try
            {
                Cursor oldCursor = this.Cursor;
                // The old cursor is saved so it can be restored once the effect and slider update
                // are done.
                this.Cursor = Cursors.WaitCursor;
                Effect_ColorCurvesArgInfo info = new Effect_ColorCurvesArgInfo();
                info.nInputB = inBlack;
                info.nOutputB = outBlack;
                info.nInputW = inWhite;
                info.nOutputW = outWhite;
                info.nWhitePrecent = nWhitePrecent;
                info.nFlag = nFlag; // nFlag==0 Dcolor,1 Autoon,2:Autooff
                info.bCalcEveryFrameInPreMode = bCalcAllFrame;
                info.nChannel = channel;
                IntPtr pEffect = Marshal.AllocHGlobal(Marshal.SizeOf(info));
                Marshal.StructureToPtr(info, pEffect, false);
                if (frame.AppMode == AppMode.Doc)  // 檢視模式
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(15, (int)pEffect, 0, (int)at);
                }

                // Copies back into info whatever the control wrote. Outside Doc mode nothing is
                // applied, so the values read back are the ones just written.
                Marshal.PtrToStructure(pEffect, info);
                // 影像微調 --  影像亮度對比度ics
                if (frame.AppMode == AppMode.Doc)
                {
                    System.Text.StringBuilder str1 = new System.Text.StringBuilder();
                    str1.AppendFormat("{0}", info.nCalcValue);
                    int val;
                    string nout = str1.ToString();
                    // nCalcValue is formatted to text and parsed back to an int before conversion.
                    val = Int32.Parse(nout);
                    // This reverses the slider mapping: val = 100 - nCalcValue / 2.55, truncated.
                    // For example, 153 gives 40.
                    val = (int)(100 - (val / 2.55));
                    // The slider handler is detached while Value is set, so the change does not
                    // re-enter DoctzPicColorCurves_ValueChaned and apply the effect again. It is
                    // then reattached.
                    DocvideoAdj.TzColorCurves.TrackValueChaned -= new EventHandler(DoctzPicColorCurves_ValueChaned);
                    DocvideoAdj.TzColorCurves.Value = val;
                    DocvideoAdj.TzColorCurves.TrackValueChaned += new EventHandler(DoctzPicColorCurves_ValueChaned);
                    str1.Remove(0, str1.Length);
                }
                Marshal.FreeHGlobal(pEffect);
                this.Cursor = oldCursor;
            }
            catch (Exception)
            {
                MsgFromIni2(55);
            }
        }
        #endregion

        #region 20170105 單一工具設定==========
        /// <summary>
        /// Stores the entity id and clears the draw-tool and text flags on every call, even when no
        /// form opens. A form is created only when no live settings form exists and entityType is
        /// one of the listed measuring or drawing types. Unlisted types fall to default and open
        /// nothing.
        /// </summary>
        public void OneMeasuringShowForm(int entityId, int entityType, int screenX , int screenY)
        {
            m_nEntityId = entityId;
            Is_drawTool_ = false;
            Is_Text_ = false;
            // If a settings form is still open and not disposed, this call changes only
            // m_nEntityId and the two flags.
            if (OneMeasuringToolSettingsform == null || OneMeasuringToolSettingsform.IsDisposed)
            {
                bool Is_OpenOneMeasuringForm = false;
                string MObjectName = "";
                switch (entityType)
                {
                    #region 站外量測 工具
                    // Types 48 to 59 and 83, 85 to 91 are measuring tools. They open the form with
                    // Is_drawTool_ left false.
                    case 48: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt1"); } break;
                    case 49: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt5"); } break;    
                    case 50: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt12"); } break;   
                    case 51: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt13"); } break;  
                    case 52: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt7"); } break;   
                    case 53: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt6"); } break;   
                    case 54: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt4"); } break;     
                    case 55: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt0"); } break;       
                    case 56: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt10"); } break;      
                    case 57: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt9"); } break;     
                    case 58: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt16"); } break;  
                    case 59: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt2"); } break;     
                    case 83: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt8"); } break;    
                    case 85: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt15"); } break;
                    case 86: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt14"); } break;
                    case 87: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt19"); } break;
                    case 88: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt18"); } break;
                    case 89: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt17"); } break;
                    case 90: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt3"); } break;
                    case 91: { Is_OpenOneMeasuringForm = true; MObjectName = oLang.oReadLangFromIni("measure", "ToolTipText_bt9"); } break;
                    #endregion
                    #region 繪圖 工具
                    // Drawing-tool types set Is_drawTool_ as well.
                    case 1: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true; MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt1"); } break; 
                    case 14: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt3"); } break; 
                    case 15: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt2"); } break; 
                    case 16: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt4"); } break; 
                    case 40: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt5"); } break; 
                    case 12: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt6"); } break; 
                    case 4:  { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt7"); } break; 
                    case 17: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt10"); } break;
                    case 18: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt13"); } break;
                    case 21: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt15"); } break;
                    case 7:  { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt16"); } break;
                    case 22: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt17"); } break;
                    case 19: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt18"); } break;
                    case 8:  { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt19"); } break;
                    case 24: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt20"); } break;
                    case 25: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt21"); } break;
                    case 33: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt22"); } break;
                    case 26: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt23"); } break;
                    case 28: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt24"); } break;
                    case 29: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt25"); } break;
                    case 32: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt26"); } break;
                    case 30: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt27"); } break;
                    case 38: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt28"); } break;
                    case 35: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt29"); } break;
                    case 39: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt30"); } break;
                    case 36: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt31"); } break;
                    case 31: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt32"); } break;
                    case 34: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt33"); } break;
                    case 27: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt34"); } break;
                    case 37: { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true;  MObjectName = oLang.oReadLangFromIni("drawTool", "ToolTipText_bt35"); } break;
                    // Type 9 is the only case that also sets Is_Text_.
                    case 9:  { Is_OpenOneMeasuringForm = true; Is_drawTool_ = true; Is_Text_ = true; MObjectName = oLang.oReadLangFromIni("drawTool", ""); } break;
                    #endregion
                    default: break;
                }

                if (Is_OpenOneMeasuringForm)
                {
                    // The form is built and then initialised by OneMeasuringToolSettingsFormInit,
                    // which runs after m_nEntityId and the flags are set. It is placed 10 pixels
                    // up and left of the given screen point and shown modelessly.
                    OneMeasuringToolSettingsform = new OneMeasuringToolSettingsForm();
                    OneMeasuringToolSettingsFormInit();
                    OneMeasuringToolSettingsform.Location = new Point(screenX - 10, screenY - 10);
                    OneMeasuringToolSettingsform.Show();
                }
            }
        }

        #region 影像 透度
        /// <summary>
        /// Returns when the selected window has no file path. Checking applies the white-percent
        /// value read from the ini and sets run; unchecking applies the same curve with a white
        /// percent of 0.
        /// </summary>
        private void CkDoctextCorler_CheckedChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))
            {
                return;
            }

            // The ini value is read on each change, so edits to the file take effect on the next
            // toggle.
            string corlerValue = oLang.oReadStringFromIni("CktextCorlerValue", "DefaultCorlerValue", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + frame.AppProductName + ".ini");
            if (DocvideoAdj.CktextCorler.Checked == true)
            {
                // A missing or non-numeric ini value gives 0, as on the video path.
                int val;
                // TryParse leaves val at 0 when the text is missing or not a number, so a bad
                // value gives a white percent of 0. For example, "30" gives 30.
                Int32.TryParse(corlerValue, out val);
                PicColorCurves(0, 0, 255, 255, (byte)val, 7, 1, false, EffectApplyType.EffectApplyType_Preview);//ef_ColorCurves
                // run is set true only on the checked path. The slider handler sets it false.
                run = true;
            }
            else if (DocvideoAdj.CktextCorler.Checked == false)
            {
                PicColorCurves(0, 0, 255, 255, 0, 7, 1, false, EffectApplyType.EffectApplyType_Preview);//ef_ColorCurves
            }
        }
        #endregion
        #endregion

        #region 文件影像 拼圖 20130625
        private void OnSplitScreenDoc()
        {
        }
        #endregion
    }
}
