/*
 * Handles the image-processing, screen-output, text, picture, font, screenshot and clip commands
 * of the main form by driving the KoDraw control of the selected camera view, or the
 * MultipleScreen control when not in camera mode. Most handlers share one sequence: take
 * frame.SelectedCam and stop if it is null, make the three FindControl calls on objectTool,
 * DocobjectTool and tabPage, switch the cursor to an arrow, route HwndSystemMsg to the KoDraw view
 * window, then pick a function mode, entity type or tool on the control. Text placement spans
 * several calls: BtInsertFont_Click subscribes DocMultipleScreen_OnShowTextEdit, and that handler
 * keeps the popup form instrfont, the anchor point pt and the m_bEdit flag between events, so each
 * event either opens the box or commits what was typed before. Font and colour values cross to the
 * control as unmanaged LOGFONT buffers and integer colours. Several handlers catch any exception
 * and show message 55 from the ini file instead of failing.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using System.Threading;
using System.Diagnostics;
using System.Xml.Linq;
using AxKoDrawLib;
using Veltetec.oComponent;
using Veltetec.oTool;
using Veltetec.Forms;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security;

namespace Veltetec
{
    // Main Windows Program Class
    public partial class MainForm : KoPaLayoutForm, IMessageFilter  
    {
        #region 錄影、影像處理與螢幕輸出視窗

        #region 影像處理
        /// <summary>
        /// Turns one image-processing button on or off on the selected camera's KoDraw view. Every
        /// case first checks its own button: if it is selected, the control enters draw mode with
        /// the entity type that case pairs with it. If it is not, the view goes back to view mode,
        /// messages go back to the video window and the cursor becomes a hand. The common setup
        /// before the switch is done on both paths, so the off path undoes the cursor and message
        /// routing that setup just applied.
        /// </summary>
        private void function_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //select/交換 video port
                CamUi c = frame.SelectedCam;
                // With no selected camera, nothing is changed and no message is shown.
                if (c == null) return;

                //CLOSED function                
                c.CursorFunction = CursorFunction.Arrow;
                c.HwndSystemMsg = (IntPtr)c.KoWnd.KoGetViewHWnd();
                // The current zoom rate is handed to the control before any entity type is chosen,
                // so what is drawn next uses the zoom the view shows now.
                c.KoWnd.KoSetParam((int)KoDrawWnd.eParamType.eParamTypeZoomResolution, 0, c.GetZoomRateToKodraw);

                // The index picks the tool; each case reads the Selected flag of the matching BtN
                // button, e.g. index 3 reads Bt3 and chooses eDrawAEAG.
                switch (function.SelectedIndex)
                {
                    case 0: //8bit灰階
                        // The Selected flag, not the index alone, decides whether a click turns
                        // the tool on or off.
                        if (function.Bt0.Selected)
                        {
                            // The same three FindControl calls come before draw mode in nearly
                            // every handler of this form.
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            // The button is marked selected again after the FindControl calls, so
                            // whatever state those calls leave, the chosen button ends up
                            // selected.
                            function.Bt0.Selected = true;
                            // Draw mode is set before the entity type, and the entity type says
                            // what a drag on the view creates.
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawGraySample);
                        }
                        else
                        {
                            // Off path: view mode, with messages sent to the video window instead
                            // of the KoDraw view.
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    // Same on/off pattern as case 0, with Bt1 and the colour-sample entity.
                    case 1: //色彩取樣
                        if (function.Bt1.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt1.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawColorSample);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 2: //淡色背景
                        if (function.Bt2.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt2.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawColorFadeView);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    // Same pattern; Bt3 chooses eDrawAEAG.
                    case 3: //自動曝光
                        if (function.Bt3.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt3.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawAEAG);                         
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 4:	// gain                    
                        if (function.Bt4.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt4.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawBrightness);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 5: //RGB
                        if (function.Bt5.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt5.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawRGB);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 6: //自動白平衡                
                        if (function.Bt6.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt6.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawAWB);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    // Same pattern; Bt7 chooses eDrawAF.
                    case 7: //自動對焦
                        if (function.Bt7.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt7.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawAF);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 8: //邊緣偵測
                        if (function.Bt8.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt8.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawFindEdge);                         
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 9: //中值濾波
                        if (function.Bt9.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt9.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawMedian);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    // Same pattern; Bt10 chooses eDrawFrame.
                    case 10: //暗場平均
                        if (function.Bt10.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt10.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawFrame);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 11: //背景平均
                        if (function.Bt11.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt11.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawTexture);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 12: //自動檢查 Sharpness                
                        if (function.Bt12.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt12.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawSharpness);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    // Same pattern; Bt13 chooses eDrawDistance.
                    case 13: //線段測量
                        if (function.Bt13.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt13.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawDistance);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 14: //直線
                        if (function.Bt14.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt14.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawLine);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 15: //橢圓         
                        if (function.Bt15.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt15.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawEllipse);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 16: //矩形
                        if (function.Bt16.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt16.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawRectangle);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 17: //矩形量測
                        if (function.Bt17.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt17.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawRectangleArea);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 18: //矩形縮放
                        if (function.Bt18.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt18.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawRGB);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 19: //十字線
                        if (function.Bt19.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt19.Selected = true;
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    case 20: //文字編輯
                        if (function.Bt20.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt20.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawText);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                    // Last handled index; any index above 21 matches no case, so only the common
                    // setup before the switch takes effect.
                    case 21: //折線圖
                        if (function.Bt21.Selected)
                        {
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            function.Bt21.Selected = true;
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                            c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawCurve);
                        }
                        else
                        {
                            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                            c.HwndSystemMsg = c.HwndVideo;
                            c.CursorFunction = CursorFunction.Hand;
                        }
                        break;
                }
            }
            catch
            {
                // Any exception in the setup or a case shows message 55; settings already made
                // before the throw stay in place.
                MsgFromIni2(55);//影像處理設定失敗
            }
        }
        #endregion

        #region 螢幕輸出
        /// <summary>
        /// Runs one screen-output tool on the selected camera's KoDraw view. Unlike
        /// function_SelectedIndexChanged, there is no on/off check. The FindControl calls, the
        /// arrow cursor and the routing to the view HWND happen for every index before the switch,
        /// and each case then calls KoUseTool and returns the control to view mode.
        /// </summary>
        private void toolsbar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //select/交換 video port
                CamUi c = frame.SelectedCam;
                // No selected camera means nothing is changed.
                if (c == null) return;

                FindControl(objectTool);
                FindControl(DocobjectTool);
                FindControl(tabPage);
                c.CursorFunction = CursorFunction.Arrow;
                c.HwndSystemMsg = (IntPtr)c.KoWnd.KoGetViewHWnd();
                // Cases 1 to 4 set view mode before the tool, while cases 0 and 5 to 8 start the
                // tool first and then set view mode.
                switch (toolsbar.SelectedIndex)
                {
                    case 0: //錄影

                        //關閉錄影PROCESS
                        Process[] plist = Process.GetProcesses();
                       
                        // Every running process whose name is exactly "Recorder" is ended before
                        // the recorder tool opens. ProcessName leaves out ".exe", and the
                        // comparison is case-sensitive.
                        foreach (Process proc in plist)
                        {
                            if (proc.ProcessName == "Recorder")
                            {
                                // Kill can throw, for example for a process this user may not end.
                                // The catch below then shows message 55, and the recorder tool is
                                // not opened.
                                proc.Kill();
                            }
                        }


                        // The recorder uses the eToolType enum, not KoDrawWnd.eTool like the other
                        // cases; both are passed to KoUseTool as an int.
                        eToolType ty = eToolType.eToolRecorder;
                        c.KoWnd.KoUseTool((int)ty);//開啟錄影器                    
                        c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                        break;
                    case 1: //抽格						
                        c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                        c.KoWnd.KoUseTool((int)KoDrawWnd.eTool.eToolSimpleColorMatrix);
                        break;
                    case 2: //畫線
                        c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                        c.KoWnd.KoUseTool((int)KoDrawWnd.eTool.eToolGrid); 
                        break;
                    case 3: //設定影像處理相關參數
                        c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                        c.KoWnd.KoUseTool((int)KoDrawWnd.eTool.eToolConfig);
                        break;
                    case 4: //大頭針圖控
                        c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);
                        c.KoWnd.KoUseTool((int)KoDrawWnd.eTool.eToolPin);
                        break;
                    case 5: //角度圖控
                        c.KoWnd.KoUseTool((int)KoDrawWnd.eTool.eToolAngle);
                        c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);                       
                        break;
                    case 6: //圓形圖控
                        c.KoWnd.KoUseTool((int)KoDrawWnd.eTool.eToolCircle);
                        c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);                       
                        break;
                    case 7: //矩形圖控
                        c.KoWnd.KoUseTool((int)KoDrawWnd.eTool.eToolRectangle); 
                        c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);                         
                        break;
                    case 8: //自動Retry圖控
                        c.KoWnd.KoUseTool((int)KoDrawWnd.eTool.eToolRetry);
                        c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);                        
                        break;
                }
            }
            catch
            {
                // Failures in any tool case end here with message 55.
                MsgFromIni2(55);//影像輸出功能異常
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Shows the main form again when the control reports a finished capture, so a capture
        /// taken while the form was hidden leaves it visible.
        /// </summary>
        private void ScreenShots_OnFinishedCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEvent e)
        {
            this.Show();
        }
       
        #region 全螢幕文字視窗
        /// <summary>
        /// Splits a packed integer colour into a Color with no alpha argument, so the alpha is
        /// opaque: the low byte becomes the red component, the second byte green and the third byte
        /// blue, and any high byte is dropped. Example: 0x00FF8000 gives low byte 0x00 as red, 0x80
        /// as green and 0xFF as blue.
        /// </summary>
        private Color intToColor(int color)
        {
            // Only the low 24 bits are read, so a value with a high byte still gives a valid
            // colour.
            int blueColor = color & 0xFF;
            int greenColor = (color >> 8) & 0xFF;
            int redColor = (color >> 16) & 0xFF;

            // The first argument of Color.FromArgb(int, int, int) is red, so the low byte held in
            // blueColor ends up as red.
            return Color.FromArgb(blueColor, greenColor, redColor);
        }     
        #endregion

        #region 螢幕輸出-輸入文字
        /// <summary>
        /// Handles the control's request to show or close the floating text box used to place text
        /// on the window that asks (the screen-output window or a document window).
        /// </summary>
        private void DocMultipleScreen_OnShowTextEdit(object sender, AxKoDrawLib._DKoDrawEvents_OnShowTextEditEvent e)
        {
            // The sender is the control that raised the event, so text goes back into that same
            // window; the cast throws if any other object is the sender.
            AxKoDrawLib.AxKoDraw ko = (AxKoDrawLib.AxKoDraw)sender;
            // The popup is created lazily and again after it has been closed and disposed; it
            // starts hidden at the mouse position.
            if (instrfont == null || instrfont.IsDisposed)
            {
                instrfont = new fullScreenInstrFontForm();
                instrfont.Visible = false;
                instrfont.Location = new Point(MousePosition.X, MousePosition.Y);
                instrfont.Visible = false;
            }
            // The box text as it stands before this event decides the branch: non-empty text is
            // pending input that this event will commit.
            String strDefaultContent = instrfont.txtInsertText.Text;
            Rectangle rect = instrfont.txtInsertText.Bounds;//設定TextBox座標
            instrfont.txtInsertText.BackColor = Color.White;//設定TextBox 背景色

            //change 1107-------------------------------------
            if (e.bEdit == 1)
            {
                // For an edit of existing text, the event's x and y are replaced by the entity's
                // own position, so the code below treats both cases alike.
                e.x = e.editX;
                e.y = e.editY;
            }
            //------------------------------------
            if (strDefaultContent == "")//如果只浮動TextBox內容為空白   
            {
                // pt is a form field and only moves while the box is empty. Pending text therefore
                // keeps the point where typing began: opened at (100,50), typed "AB", the next
                // event at (300,200) still adds "AB" at (100,50).
                pt.x = e.x;
                pt.y = e.y;
            }
            //建立新的 Point 傳給游標x y 位置
            Point pntPostion = new Point(pt.x, pt.y);

            // When the last opening was an edit, k is the entity id stored in the box's Tag at the
            // end of that opening; otherwise it is 0. KoAddText receives it as its last argument.
            int k = m_bEdit ? (int)instrfont.txtInsertText.Tag : 0;

            // bShow 0 closes the box: pending text is written, then the box is cleared, hidden and
            // moved to pt, and the edit flag is reset.
            if (e.bShow == 0)                   //為0時，針對還沒寫入的文字，會寫在截圖上,EraseText
            {
                if (strDefaultContent != "")
                {                   
                    ko.KoAddText(strDefaultContent, pntPostion.X, pntPostion.Y, k);//將在TextBox輸入的文字，寫入螢幕輸出視窗 
                }
                instrfont.txtInsertText.Text = "";
                instrfont.txtInsertText.Visible = false;
                instrfont.Location = new Point(pt.x, pt.y);
                instrfont.Visible = false;
                m_bEdit = false;
            }
            else                                //為1時，第一次寫入新文字會啟動TextBox
            {
                // A show request while text is pending commits that text and hides the box; no new
                // box is opened in this same event.
                if (strDefaultContent != "")
                {                   
                    ko.KoAddText(strDefaultContent, pntPostion.X, pntPostion.Y, k);//將在TextBox輸入的文字，寫入螢幕輸出視窗 
                    instrfont.txtInsertText.Visible = false;
                    instrfont.Location = new Point(pt.x, pt.y);
                    instrfont.Visible = false;
                    instrfont.txtInsertText.Text = "";
                    m_bEdit = false;
                }
                else
                {
                    //欲設定內容為空白的TextBox
                    if (e.bEdit == 1)
                    {
                        instrfont.txtInsertText.Text = e.orgText;
                    }
                    else
                    {                      
                        // New text starts empty in a box 400 pixels wide; the width change reaches
                        // the box through the Bounds assignment below.
                        instrfont.txtInsertText.Text = "";
                        rect.Width = 400;//設定TextBox寬度
                        instrfont.Show();
                    }

                    instrfont.txtInsertText.Bounds = rect;

                    #region 設定螢幕輸出文字標籤

                    //設定螢幕輸出文字標籤
                    StringBuilder strColor = new StringBuilder();
                    strColor.AppendFormat("#{0:X6}", e.textColor);
                    // The box's text colour is taken from the control's current font colour,
                    // converted by intToColor.
                    int clr = ko.KoGetParam((int)KoDrawWnd.eParamType.eParamTypeFontColor, 0); ;
                    Color clrinit = intToColor(clr);
                    instrfont.txtInsertText.ForeColor = clrinit;

                    // The control fills a LOGFONT through a raw address: an unmanaged buffer is
                    // allocated, the empty struct is copied in, the control writes to it, the
                    // result is read back into the same object and the buffer is freed.
                    // PtrToStructure with an existing object needs LOGFONT to be a class.
                    LOGFONT logFontInit = new LOGFONT();
                    IntPtr lpLogFontInit = Marshal.AllocHGlobal(Marshal.SizeOf(logFontInit));
                    Marshal.StructureToPtr(logFontInit, lpLogFontInit, false);
                    ko.KoGetFont((int)KoDrawWnd.eParamType.eParamTypeFont, (int)lpLogFontInit);  //0918                    
                    Marshal.PtrToStructure(lpLogFontInit, logFontInit);
                    Marshal.FreeHGlobal(lpLogFontInit);
                    // Mono's Font.FromLogFont takes only its own LOGFONT type: there the box keeps its font.
                    try { instrfont.txtInsertText.Font = Font.FromLogFont(logFontInit); } catch (InvalidCastException) { }

                    // The form is placed at the anchor point worked out above, not at the current
                    // mouse position.
                    instrfont.Location = new Point(pntPostion.X, pntPostion.Y);
                    instrfont.Visible = true;
                    instrfont.txtInsertText.Visible = true;//設定TextBox可視性為顯示
                    instrfont.txtInsertText.Focus();//設定TextBox 聚焦
                    // m_bEdit and the Tag are saved together here and read together when the next
                    // event computes k.
                    m_bEdit = e.bEdit == 1 ? true : false;
                    instrfont.txtInsertText.Tag = e.nEntityId;
                    #endregion
                }
            }
        }
        #endregion

        #region 插入文字、插入圖片
        /// <summary>
        /// Arms text insertion. With IsIPCAM_mode 0 it targets the MultipleScreen control and its
        /// handler DocMultipleScreen_OnShowTextEdit; otherwise it targets the selected camera's
        /// KoWnd and subscribes KoWnd_OnShowTextEdit. In both paths the insert-font button is
        /// marked selected and the control enters draw mode with the text entity.
        /// </summary>
        private void BtInsertFont_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsIPCAM_mode == 0)
                {
                    FindControl(objectTool);
                    FindControl(DocobjectTool);
                    FindControl(tabPage);
                    insertFontPic.BtInsertFont.Selected = true;
                    // Refresh repaints the button at once so the new selected state shows straight
                    // away.
                    insertFontPic.BtInsertFont.Refresh();
                    
                    // The working mode is switched to editor only when the control does not
                    // already report mode 4.
                    if (!(4 == MultipleScreen.KoGetWorkingMode()))
                        MultipleScreen.KoSetWorkingMode((int)KoDrawWnd.eWorkingMode.eEditor);//1214

                    MultipleScreen.KoSetMouseState((int)KoDrawWnd.eMouseState.eMouseAdd);//0217

                    // The handler is removed before it is added, so clicking many times still
                    // leaves a single subscription; removing a handler that is not attached does
                    // nothing.
                    MultipleScreen.OnShowTextEdit -= new AxKoDrawLib._DKoDrawEvents_OnShowTextEditEventHandler(DocMultipleScreen_OnShowTextEdit);

                    MultipleScreen.OnShowTextEdit += new AxKoDrawLib._DKoDrawEvents_OnShowTextEditEventHandler(DocMultipleScreen_OnShowTextEdit);

                    MultipleScreen.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);

                    // With draw mode and the text entity set, the text-box requests from this
                    // control go to the handler subscribed just above.
                    MultipleScreen.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawText);	//設定插入文字	        //1107
                }
                else//0828以影像為主圖控所使用的螢幕輸出功能
                {
                    CamUi c = frame.SelectedCam;
                    // Camera path: both the camera and its KoWnd must exist, or the click does
                    // nothing.
                    if (c == null) return;
                    if (c.KoWnd == null) return;
                    FindControl(objectTool);
                    FindControl(DocobjectTool);
                    FindControl(tabPage);
                    insertFontPic.BtInsertFont.Selected = true;
                    insertFontPic.BtInsertFont.Refresh();
                    c.CursorFunction = CursorFunction.Arrow;
                    c.HwndSystemMsg = (IntPtr)c.KoWnd.KoGetViewHWnd();
                    // As in function_SelectedIndexChanged, the zoom rate is passed before drawing
                    // begins.
                    c.KoWnd.KoSetParam((int)KoDrawWnd.eParamType.eParamTypeZoomResolution, 0, c.GetZoomRateToKodraw);


                    c.KoWnd.OnShowTextEdit -= new AxKoDrawLib._DKoDrawEvents_OnShowTextEditEventHandler(KoWnd_OnShowTextEdit);
                    c.KoWnd.OnShowTextEdit += new AxKoDrawLib._DKoDrawEvents_OnShowTextEditEventHandler(KoWnd_OnShowTextEdit);
                    c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeDraw);
                    c.KoWnd.KoSetEntityType((int)KoDrawWnd.eEntityType.eDrawText);	//設定插入文字
                }
            }
            catch
            {
                // Any failure in either path shows message 55.
                MsgFromIni2(55);//圖片文字輸出功能異常
            }
        }

        //改成插入圖片後還可以移動---------------------------------0217
        private void BtInsertPic_Click(object sender, EventArgs e)
        {
            // Picks an image file and inserts it into the selected camera's view, sized to the
            // preview resolution scaled by the current zoom.
            try
            {
                CamUi c = frame.SelectedCam;
                if (c == null) return;

               
                FindControl(objectTool);
                FindControl(DocobjectTool);
                FindControl(tabPage);
                // The filter has four entries: all three types together, then bmp, jpg and png on
                // their own.
                String file_filter = "*.bmp;*.jpg;*.png|*.bmp;*.jpg;*.png|*.bmp|*.bmp|*.jpg|*.jpg|*.png|*.png";
                openFileDialog1.Filter = file_filter;
                openFileDialog1.FileName = "";
                // Cancelling skips the insert, but the control is still put into view mode below.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    int width = 0;
                    int height = 0;
                    //設定圖片插入時的大小
                    ReadResToInt(frame.SelectedCam.PreviewRes, ref width, ref height);
                    int zoomrate = c.GetZoomRateToKodraw;
                    // The zoom rate is a percentage and is divided by 100.0, so integer division
                    // is avoided: 75 gives 0.75.
                    float nIndex = (float)(zoomrate / 100.0);
                    // Example: a 1280x720 preview at zoom 50 is inserted at 640x360; fractional
                    // results are truncated, so 1281 × 0.5 gives 640.
                    width = (int)(width * (float)nIndex);
                    height = (int)(height * (float)nIndex);
                    c.KoWnd.KoInsertImage(openFileDialog1.FileName, width, height, (int)KoDrawWnd.eEntityType.eDrawImg);
                }
                // View mode is set whether or not an image was inserted.
                c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);//企圖解決插入影像暫存檔問題
            }
            catch
            {
                MsgFromIni2(55);
            }
        }
        #endregion

        #region 全螢幕文字輸出設定字型與顏色和輸入文字

        /// <summary>
        /// Lets the user pick a font and applies it to the selected camera's control as its
        /// drawing, edit and file-player font. The dialog is preloaded from the control's current
        /// font. There is no try block, so exceptions from the control or the dialog are not caught
        /// here.
        /// </summary>
        private void BtSetFontSize_Click(object sender, EventArgs e)
        {
            CamUi c = frame.SelectedCam;
            if (c == null) return;
            
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);
            // Same LOGFONT round trip as in the text-edit handler: the control writes its current
            // font into a temporary unmanaged buffer.
            LOGFONT logFontInit = new LOGFONT();
            IntPtr lpLogFontInit = Marshal.AllocHGlobal(Marshal.SizeOf(logFontInit));
            Marshal.StructureToPtr(logFontInit, lpLogFontInit, false);
            c.KoWnd.KoGetFont((int)KoDrawWnd.eParamType.eParamTypeFont, (int)lpLogFontInit);  //0619                   
            Marshal.PtrToStructure(lpLogFontInit, logFontInit);
            Marshal.FreeHGlobal(lpLogFontInit);
            // Font.FromLogFont converts the returned LOGFONT into a managed Font.
            Font fInit = Font.FromLogFont(logFontInit);

            fontDialog1.Font = fInit;//設定fontDialog1默認字型
            fontDialog1.Font = new Font("黑体", 36);//設定fontDialog1預設顯示0619

            // Cancelling the dialog leaves every font setting unchanged.
            if (fontDialog1.ShowDialog() == DialogResult.OK)     //選擇字型設定之後
            {
                // The chosen font is kept in two form fields, m_localFont and SaveVideoFontSize,
                // besides being sent to the control.
                m_localFont = fontDialog1.Font;
                SaveVideoFontSize = fontDialog1.Font;
                // ToLogFont overwrites the existing logFontInit object, so the same object carries
                // the new font into the buffer.
                m_localFont.ToLogFont(logFontInit);
                IntPtr lpLogFont = Marshal.AllocHGlobal(Marshal.SizeOf(logFontInit));
                Marshal.StructureToPtr(logFontInit, lpLogFont, false);
                // One buffer address is passed for three font parameters. It is valid only until
                // FreeHGlobal below, so the control has to copy the data during these calls.
                c.KoWnd.KoSetParam((int)KoDrawWnd.eParamType.eParamTypeFont, 0, (int)lpLogFont);
                c.KoWnd.KoSetParam((int)KoDrawWnd.eParamType.eParamTypeEditFont, 0, (int)lpLogFont);
                c.KoWnd.KoSetParam((int)KoDrawWnd.eParamType.eParamTypeFilePlayerFont, 0, (int)lpLogFont);             
                Marshal.FreeHGlobal(lpLogFont);
                //文字LIST加入已編輯的文字
                frame.SelectedCam.KoWnd.KoUpdateAllText();
            }
        }
        /// <summary>
        /// Clicks the left mouse button once at the screen point (x, y), then puts the cursor back
        /// where it was. The restore sits in finally, so it runs even if a call before it throws.
        /// </summary>
        private void AutoMouseLeftDown(int x, int y)
        {

            POINT orgcursorpos = new POINT();
            GetCursorPos(out orgcursorpos);      //紀錄目前segment的游標位置
            try
            {
                // The cursor is moved first, and mouse_event gets zero coordinates, so the press
                // and release happen at the new cursor position.
                SetCursorPos(x, y);
                //按左鍵
                mouse_event(((int)SendInputEventType.LeftDown),0,0,0,IntPtr.Zero);     
                
                //鬆開
                mouse_event(((int)SendInputEventType.LeftUp),0,0,0,IntPtr.Zero);
            }
            finally
            {
                SetCursorPos(orgcursorpos.X, orgcursorpos.Y);
            }
        }
        #endregion

        #region 螢幕輸出-截圖

        /// <summary>
        /// Starts a screenshot tool on the selected camera's control. With CkCapHide checked, the
        /// form is hidden and the thread sleeps 300 ms before the tool starts, and the form is
        /// shown with another 300 ms sleep afterwards. Both sleeps block the UI thread. With it
        /// unchecked, a synthetic click is sent at the current mouse position instead.
        /// </summary>
        private void BtScreenShots1_Click(object sender, EventArgs e)
        {
            CamUi c = frame.SelectedCam;
            if (c == null) return;

            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);

            if (insertFontPic.CkCapHide.Checked)
            {
                this.Hide();
                // The pause gives the hidden window time to disappear before capture starts.
                Thread.Sleep(300);
            }

            c.CursorFunction = CursorFunction.Arrow;
            c.HwndSystemMsg = (IntPtr)c.KoWnd.KoGetViewHWnd();
            c.KoWnd.KoSetParam((int)KoDrawWnd.eParamType.eParamTypeZoomResolution, 0, c.GetZoomRateToKodraw);
            // AutoMouseLeftDown receives the current mouse position, so the click lands where the
            // cursor already is.
            if (!insertFontPic.CkCapHide.Checked) AutoMouseLeftDown(MousePosition.X, MousePosition.Y);//用這種方式截圖游標會重複按Click
            c.KoWnd.KoUseTool((int)KoDrawWnd.eTool.eToolScreenShots1);//截圖
            // After the tool starts, the control is returned to view mode.
            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);

            if (insertFontPic.CkCapHide.Checked)
            {
                this.Show();
                Thread.Sleep(300);
            }
        }
        /// <summary>
        /// Same sequence as BtScreenShots1_Click, using eToolScreenShots2.
        /// </summary>
        private void BtScreenShots2_Click(object sender, EventArgs e)            //截全螢幕
        {
            CamUi c = frame.SelectedCam;
            if (c == null) return;

            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);

            if (insertFontPic.CkCapHide.Checked)
            {
                this.Hide();
                Thread.Sleep(300);
            }

            c.CursorFunction = CursorFunction.Arrow;
            c.HwndSystemMsg = (IntPtr)c.KoWnd.KoGetViewHWnd();            
            c.KoWnd.KoSetParam((int)KoDrawWnd.eParamType.eParamTypeZoomResolution, 0, c.GetZoomRateToKodraw);
            if (!insertFontPic.CkCapHide.Checked) AutoMouseLeftDown(MousePosition.X, MousePosition.Y);
            c.KoWnd.KoUseTool((int)KoDrawWnd.eTool.eToolScreenShots2);//截圖
            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);

            if (insertFontPic.CkCapHide.Checked)
            {
                this.Show();
                Thread.Sleep(300);
            }
        }
        /// <summary>
        /// Same sequence as BtScreenShots1_Click, using eToolScreenShots3.
        /// </summary>
        private void BtScreenShots3_Click(object sender, EventArgs e) //截圓形固定直徑
        {
            CamUi c = frame.SelectedCam;
            if (c == null) return;

            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);

            if (insertFontPic.CkCapHide.Checked)
            {
                this.Hide();
                Thread.Sleep(300);
            }

            c.CursorFunction = CursorFunction.Arrow;
            c.HwndSystemMsg = (IntPtr)c.KoWnd.KoGetViewHWnd();            
            c.KoWnd.KoSetParam((int)KoDrawWnd.eParamType.eParamTypeZoomResolution, 0, c.GetZoomRateToKodraw);
            if (!insertFontPic.CkCapHide.Checked) AutoMouseLeftDown(MousePosition.X, MousePosition.Y);
            c.KoWnd.KoUseTool((int)KoDrawWnd.eTool.eToolScreenShots3);//截圖
            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);

            if (insertFontPic.CkCapHide.Checked)
            {
                this.Show();
                Thread.Sleep(300);
            }
        }
        /// <summary>
        /// Same sequence as BtScreenShots1_Click, using eToolScreenShots4.
        /// </summary>
        private void BtScreenShots4_Click(object sender, EventArgs e) //截正方形固定邊長
        {
            CamUi c = frame.SelectedCam;
            if (c == null) return;

            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);

            if (insertFontPic.CkCapHide.Checked)
            {
                this.Hide();
                Thread.Sleep(300);
            }

            c.CursorFunction = CursorFunction.Arrow;
            c.HwndSystemMsg = (IntPtr)c.KoWnd.KoGetViewHWnd();
            c.KoWnd.KoSetParam((int)KoDrawWnd.eParamType.eParamTypeZoomResolution, 0, c.GetZoomRateToKodraw);
            if (!insertFontPic.CkCapHide.Checked) AutoMouseLeftDown(MousePosition.X, MousePosition.Y);
            c.KoWnd.KoUseTool((int)KoDrawWnd.eTool.eToolScreenShots4);//截圖
            c.KoWnd.KoSetFunctionMode((int)KoDrawWnd.eFunctionMode.eFunctionModeView);

            if (insertFontPic.CkCapHide.Checked)
            {
                this.Show();
                Thread.Sleep(300);
            }
        }

        /// <summary>
        /// Opens a new Clip window over the screen rectangle of frame.openCams, wired to the
        /// preview OK and save handlers and given the picture save folder and language tooltips.
        /// </summary>
        private void BtClip_Click(object sender, EventArgs e)
        {
            CamUi c = frame.SelectedCam;
            if (c == null) return;

            //取得客戶端視窗
            CRect crect = new CRect();
            // The control writes a CRect through the buffer address passed with parameter 46; the
            // buffer is copied back into crect and freed.
            IntPtr lpCRect = Marshal.AllocHGlobal(Marshal.SizeOf(crect));
            Marshal.StructureToPtr(crect, lpCRect, false);
            c.KoWnd.KoGetParam(46, (int)lpCRect);           
            int execute = c.KoWnd.KoGetParam(46, (int)lpCRect);//0728
            Marshal.PtrToStructure(lpCRect, crect);
            Marshal.FreeHGlobal(lpCRect);

            //顯示螢幕輸出視窗位置與大小0627--------------------------------
            Point Client = frame.openCams.PointToScreen(new Point(0, 0));
            int ClientTop =frame.openCams.Top;
            int ClientLeft = frame.openCams.Left;
            int ClientRight = frame.openCams.Right;
            int ClientBottom = frame.openCams.Bottom;

            // The rectangle is the screen point of the openCams client origin, offset by its Left
            // and Top, and sized Right-Left by Bottom-Top. Example: origin (200,100), Left 10, Top
            // 20, Right 810, Bottom 620 gives (210,120) with size 800×600.
            Rectangle rect=new Rectangle(Client.X+ClientLeft,Client.Y+ClientTop,ClientRight-ClientLeft,ClientBottom-ClientTop);
            //-------------------------------------------------------------------

            //將取得的客戶視窗大小 傳到Clip視窗 畫出螢幕與客戶端視窗的大小
            capForm = new Clip(rect);                
            // On a newly built Clip the removals do nothing, and each handler ends up attached
            // once.
            capForm.OKClick -= new EventHandler(capForm_PreviewOKClick);
            capForm.OKClick += new EventHandler(capForm_PreviewOKClick);
            capForm.SaveClick -= new EventHandler(capForm_PreviewSaveClick);
            capForm.SaveClick += new EventHandler(capForm_PreviewSaveClick);
            //---------------------將視窗大小傳到clip---------------                          
            capForm.DefaultDir = frame.PictureSavePath;
            capForm.tbtnClose.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnClose");//關閉剪輯視窗
            capForm.tbtnSave.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnSave");//存檔
            capForm.tbtnOK.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnOK");//送出
            capForm.Show();
        }
        #endregion

        /// <summary>
        /// Passes the colour picker that raised the event to AllColor_SetValue, which applies the
        /// chosen colour.
        /// </summary>
        private void FontColorSet_SelectedColorIndexChanged(object sender, EventArgs e)
        {
            AllColor_SetValue(sender);
        }
    }
}
