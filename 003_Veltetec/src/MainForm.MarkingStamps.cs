/*
 * Handles a change of selection in the MarkingTools strip for the currently selected camera. For
 * indexes 0 to 12, a selected button loads one PNG from the data\Stamp folder under the startup
 * path into the KoWnd drawing window, sets one image in each direction and switches to function
 * mode 0 with entity type 11. A deselected button switches KoWnd to function mode 6 and hands
 * messages and a Hand cursor back to the video window. Index 13 instead deletes a size.dat file
 * under the Windows folder, and any exception in the handler is reported through MsgFromIni2 with
 * 55.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Threading;

using System.Net.Sockets;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Veltetec.oComponent;

using Microsoft.Office.Interop.Word;
using Veltetec.oTool.TheUpperToolbar;

namespace Veltetec
{
public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Reads the camera from frame.SelectedCam on every call, so stamp settings go only to
        /// whichever camera is selected at that moment, and the handler keeps no state of its own
        /// between calls.
        /// </summary>
        private void MarkingTools_SelectedIndexChanged(object sender, EventArgs e)
            {
                // The whole body sits in one try block, so a failure in any KoWnd call, in
                // building the path or in File.Delete stops the handler at that step, leaves the
                // settings already sent in place, and goes to the catch.
                try
                {
                    CamUi cam = this.frame.SelectedCam;
                    // With no selected camera the handler returns silently, before any cursor or
                    // KoWnd change and without a message; the return is inside the try, so the
                    // catch is not reached.
                    if (cam == null) return;
                    // Arrow is set on every path first; only the deselect branches of cases 0 to
                    // 12 change it again, so case 13 and any index outside 0 to 13 leave the Arrow
                    // cursor in place.
                    cam.CursorFunction = CursorFunction.Arrow;

                    // Routes the camera's system messages to the KoWnd view window before the
                    // switch; the deselect branches put HwndVideo back, while case 13 and
                    // unmatched indexes keep the view window as the target.
                    cam.HwndSystemMsg = (IntPtr)cam.KoWnd.KoGetViewHWnd();
                    // Sends the current zoom rate as parameter 23 on every call, whichever index
                    // was chosen and whether the button ends up selected or not, so it always
                    // precedes the stamp setup below.
                    cam.KoWnd.KoSetParam(23, 0, cam.GetZoomRateToKodraw);
                    // Cases 0 to 12 run the same steps and differ only in the button they test and
                    // the image file they load; there is no default case, so any other index does
                    // nothing beyond the setup above.
                    switch (MarkingTools.SelectedIndex)
                    {
                    case 0:
                        // The Selected flag of the button matching the index picks the branch:
                        // true sets up stamping with this case's image, false returns the view to
                        // video handling.
                        if (MarkingTools.Bt0.Selected)
                        {
                            // FindControl is called with objectTool, DocobjectTool and tabPage in
                            // that order before any stamp parameter is sent; the same three calls
                            // open every selected branch and case 13.
                            this.FindControl(objectTool);
                            this.FindControl(DocobjectTool);
                            this.FindControl(tabPage);
                            // The flag was already true on entry to this branch, so setting it
                            // again only matters if one of the three FindControl calls above
                            // cleared it.
                            MarkingTools.Bt0.Selected = true;
                            //墨盒水印模式设定
                            cam.KoWnd.KoSetParam(32, 0, 2);
                            // The path is built from Application.StartupPath, so the image is
                            // looked up beside the executable rather than in the working
                            // directory; with a startup path of D:\App the string becomes
                            // D:\App\data\Stamp\dui.png.
                            StringBuilder sb = new StringBuilder();
                            sb.AppendFormat("{0}\\data\\Stamp\\dui.png", System.Windows.Forms.Application.StartupPath);
                            // Parameter 33 takes the path as a string; it is sent after mode
                            // parameter 32 and before the image counts, the function mode and the
                            // entity type.
                            cam.KoWnd.KoSetStringParam(33, 0, sb.ToString());
                            // Blocks the UI thread for 300 ms after the path is handed over, so
                            // the following KoWnd calls come no sooner than that and the form
                            // processes no input or repaint meanwhile; every selected branch
                            // repeats this pause.
                            System.Threading.Thread.Sleep(300);
                            // Both counts are 1 in every case, giving a 1 by 1 layout of the
                            // chosen image.
                            cam.KoWnd.KoSetParam(21, 0, 1);     //x方向图片数量
                            cam.KoWnd.KoSetParam(22, 0, 1);     //y方向图片数量
                            //墨盒模式开启
                            cam.KoWnd.KoSetFunctionMode(0);
                            //绘制墨盒图片设置
                            cam.KoWnd.KoSetEntityType(11);
                        }
                        else
                        {
                            // Mode 6 is sent instead of mode 0; no path, counts or entity type are
                            // sent in this branch, so values sent by an earlier stamp selection
                            // are not reset here.
                            cam.KoWnd.KoSetFunctionMode(6);
                            // Moves message routing from the view window chosen at the top back to
                            // the video window, undoing that step for the deselected button.
                            cam.HwndSystemMsg = cam.HwndVideo;
                            // Hand replaces the Arrow set at the top of the handler; this is the
                            // only later place where the cursor changes.
                            cam.CursorFunction = CursorFunction.Hand;
                        }
                        break;

                    case 1:
                        // Case 1 repeats case 0 step for step, testing Bt1 instead of Bt0.
                        if (MarkingTools.Bt1.Selected)
                        {
                            this.FindControl(objectTool);
                            this.FindControl(DocobjectTool);
                            this.FindControl(tabPage);
                            MarkingTools.Bt1.Selected = true;
                            //墨盒水印模式设定
                            cam.KoWnd.KoSetParam(32, 0, 2);
                            StringBuilder sb = new StringBuilder();
                            // Only this file name and the button Bt1 set this case apart, so
                            // changing this stamp's image means editing this literal.
                            sb.AppendFormat("{0}\\data\\Stamp\\cuo.png", System.Windows.Forms.Application.StartupPath);
                            cam.KoWnd.KoSetStringParam(33, 0, sb.ToString());
                            System.Threading.Thread.Sleep(300);
                            cam.KoWnd.KoSetParam(21, 0, 1);     //x方向图片数量
                            cam.KoWnd.KoSetParam(22, 0, 1);     //y方向图片数量
                            //墨盒模式开启
                            cam.KoWnd.KoSetFunctionMode(0);
                            //绘制墨盒图片设置
                            cam.KoWnd.KoSetEntityType(11);
                        }
                        else
                        {
                            cam.KoWnd.KoSetFunctionMode(6);
                            cam.HwndSystemMsg = cam.HwndVideo;
                            cam.CursorFunction = CursorFunction.Hand;
                        }
                        break;

                    case 2:
                        // Case 2 tests Bt2 and loads sanjiao.png; the rest matches case 0.
                        if (MarkingTools.Bt2.Selected)
                        {
                            this.FindControl(objectTool);
                            this.FindControl(DocobjectTool);
                            this.FindControl(tabPage);
                            MarkingTools.Bt2.Selected = true;
                            //墨盒水印模式设定
                            cam.KoWnd.KoSetParam(32, 0, 2);
                            StringBuilder sb = new StringBuilder();
                            sb.AppendFormat("{0}\\data\\Stamp\\sanjiao.png", System.Windows.Forms.Application.StartupPath);
                            cam.KoWnd.KoSetStringParam(33, 0, sb.ToString());
                            System.Threading.Thread.Sleep(300);
                            cam.KoWnd.KoSetParam(21, 0, 1);     //x方向图片数量
                            cam.KoWnd.KoSetParam(22, 0, 1);     //y方向图片数量
                            //墨盒模式开启
                            cam.KoWnd.KoSetFunctionMode(0);
                            //绘制墨盒图片设置
                            cam.KoWnd.KoSetEntityType(11);
                        }
                        else
                        {
                            cam.KoWnd.KoSetFunctionMode(6);
                            cam.HwndSystemMsg = cam.HwndVideo;
                            cam.CursorFunction = CursorFunction.Hand;
                        }
                        break;

                case 3:
                    // Case 3 tests Bt3 and loads yuan.png with the same steps as case 0.
                    if (MarkingTools.Bt3.Selected)
                    {
                        this.FindControl(objectTool);
                        this.FindControl(DocobjectTool);
                        this.FindControl(tabPage);
                        MarkingTools.Bt3.Selected = true;
                        //墨盒水印模式设定
                        cam.KoWnd.KoSetParam(32, 0, 2);
                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat("{0}\\data\\Stamp\\yuan.png", System.Windows.Forms.Application.StartupPath);
                        cam.KoWnd.KoSetStringParam(33, 0, sb.ToString());
                        System.Threading.Thread.Sleep(300);
                        cam.KoWnd.KoSetParam(21, 0, 1);     //x方向图片数量
                        cam.KoWnd.KoSetParam(22, 0, 1);     //y方向图片数量
                        //墨盒模式开启
                        cam.KoWnd.KoSetFunctionMode(0);
                        //绘制墨盒图片设置
                        cam.KoWnd.KoSetEntityType(11);
                    }
                    else
                    {
                        cam.KoWnd.KoSetFunctionMode(6);
                        cam.HwndSystemMsg = cam.HwndVideo;
                        cam.CursorFunction = CursorFunction.Hand;
                    }
                    break;

                    case 4:
                        // Case 4 tests Bt4 and loads wenhao.png.
                        if (MarkingTools.Bt4.Selected)
                        {
                            this.FindControl(objectTool);
                            this.FindControl(DocobjectTool);
                            this.FindControl(tabPage);
                            MarkingTools.Bt4.Selected = true;
                            //墨盒水印模式设定
                            cam.KoWnd.KoSetParam(32, 0, 2);
                            StringBuilder sb = new StringBuilder();
                            sb.AppendFormat("{0}\\data\\Stamp\\wenhao.png", System.Windows.Forms.Application.StartupPath);
                            cam.KoWnd.KoSetStringParam(33, 0, sb.ToString());
                            System.Threading.Thread.Sleep(300);
                            cam.KoWnd.KoSetParam(21, 0, 1);     //x方向图片数量
                            cam.KoWnd.KoSetParam(22, 0, 1);     //y方向图片数量
                            //墨盒模式开启
                            cam.KoWnd.KoSetFunctionMode(0);
                            //绘制墨盒图片设置
                            cam.KoWnd.KoSetEntityType(11);
                        }
                        else
                        {
                            // As in every case, deselecting sends mode 6 and hands control back to
                            // HwndVideo, whichever image was loaded before.
                            cam.KoWnd.KoSetFunctionMode(6);
                            cam.HwndSystemMsg = cam.HwndVideo;
                            cam.CursorFunction = CursorFunction.Hand;
                        }
                        break;

                    case 5:
                        // Case 5 tests Bt5 and loads gantan.png.
                        if (MarkingTools.Bt5.Selected)
                        {
                            this.FindControl(objectTool);
                            this.FindControl(DocobjectTool);
                            this.FindControl(tabPage);
                            MarkingTools.Bt5.Selected = true;
                            //墨盒水印模式设定
                            cam.KoWnd.KoSetParam(32, 0, 2);
                            StringBuilder sb = new StringBuilder();
                            sb.AppendFormat("{0}\\data\\Stamp\\gantan.png", System.Windows.Forms.Application.StartupPath);
                            cam.KoWnd.KoSetStringParam(33, 0, sb.ToString());
                            System.Threading.Thread.Sleep(300);
                            cam.KoWnd.KoSetParam(21, 0, 1);     //x方向图片数量
                            cam.KoWnd.KoSetParam(22, 0, 1);     //y方向图片数量
                            //墨盒模式开启
                            cam.KoWnd.KoSetFunctionMode(0);
                            //绘制墨盒图片设置
                            cam.KoWnd.KoSetEntityType(11);
                        }
                        else
                        {
                            cam.KoWnd.KoSetFunctionMode(6);
                            cam.HwndSystemMsg = cam.HwndVideo;
                            cam.CursorFunction = CursorFunction.Hand;
                        }
                        break;

                    case 6:
                        // Case 6 tests Bt6 and loads jiahao.png.
                        if (MarkingTools.Bt6.Selected)
                        {
                            this.FindControl(objectTool);
                            this.FindControl(DocobjectTool);
                            this.FindControl(tabPage);
                            MarkingTools.Bt6.Selected = true;
                            //墨盒水印模式设定
                            cam.KoWnd.KoSetParam(32, 0, 2);
                            StringBuilder sb = new StringBuilder();
                            sb.AppendFormat("{0}\\data\\Stamp\\jiahao.png", System.Windows.Forms.Application.StartupPath);
                            cam.KoWnd.KoSetStringParam(33, 0, sb.ToString());
                            System.Threading.Thread.Sleep(300);
                            cam.KoWnd.KoSetParam(21, 0, 1);     //x方向图片数量
                            cam.KoWnd.KoSetParam(22, 0, 1);     //y方向图片数量
                            //墨盒模式开启
                            cam.KoWnd.KoSetFunctionMode(0);
                            //绘制墨盒图片设置
                            cam.KoWnd.KoSetEntityType(11);
                        }
                        else
                        {
                            cam.KoWnd.KoSetFunctionMode(6);
                            cam.HwndSystemMsg = cam.HwndVideo;
                            cam.CursorFunction = CursorFunction.Hand;
                        }
                        break;

                    case 7:
                        // Case 7 tests Bt7 and loads jianhao.png.
                        if (MarkingTools.Bt7.Selected)
                        {
                            this.FindControl(objectTool);
                            this.FindControl(DocobjectTool);
                            this.FindControl(tabPage);
                            MarkingTools.Bt7.Selected = true;
                            //墨盒水印模式设定
                            cam.KoWnd.KoSetParam(32, 0, 2);
                            StringBuilder sb = new StringBuilder();
                            sb.AppendFormat("{0}\\data\\Stamp\\jianhao.png", System.Windows.Forms.Application.StartupPath);
                            cam.KoWnd.KoSetStringParam(33, 0, sb.ToString());
                            System.Threading.Thread.Sleep(300);
                            cam.KoWnd.KoSetParam(21, 0, 1);     //x方向图片数量
                            cam.KoWnd.KoSetParam(22, 0, 1);     //y方向图片数量
                            //墨盒模式开启
                            cam.KoWnd.KoSetFunctionMode(0);
                            //绘制墨盒图片设置
                            cam.KoWnd.KoSetEntityType(11);
                        }
                        else
                        {
                            cam.KoWnd.KoSetFunctionMode(6);
                            cam.HwndSystemMsg = cam.HwndVideo;
                            cam.CursorFunction = CursorFunction.Hand;
                        }
                        break;

                    case 8:
                        // Case 8 tests Bt8 and loads you.png.
                        if (MarkingTools.Bt8.Selected)
                        {
                            this.FindControl(objectTool);
                            this.FindControl(DocobjectTool);
                            this.FindControl(tabPage);
                            MarkingTools.Bt8.Selected = true;
                            //墨盒水印模式设定
                            cam.KoWnd.KoSetParam(32, 0, 2);
                            StringBuilder sb = new StringBuilder();
                            sb.AppendFormat("{0}\\data\\Stamp\\you.png", System.Windows.Forms.Application.StartupPath);
                            cam.KoWnd.KoSetStringParam(33, 0, sb.ToString());
                            System.Threading.Thread.Sleep(300);
                            cam.KoWnd.KoSetParam(21, 0, 1);     //x方向图片数量
                            cam.KoWnd.KoSetParam(22, 0, 1);     //y方向图片数量
                            //墨盒模式开启
                            cam.KoWnd.KoSetFunctionMode(0);
                            //绘制墨盒图片设置
                            cam.KoWnd.KoSetEntityType(11);
                        }
                        else
                        {
                            cam.KoWnd.KoSetFunctionMode(6);
                            cam.HwndSystemMsg = cam.HwndVideo;
                            cam.CursorFunction = CursorFunction.Hand;
                        }
                        break;

                    case 9:
                        // Case 9 tests Bt9 and loads liang.png.
                        if (MarkingTools.Bt9.Selected)
                    {
                        this.FindControl(objectTool);
                        this.FindControl(DocobjectTool);
                        this.FindControl(tabPage);
                        MarkingTools.Bt9.Selected = true;
                        //墨盒水印模式设定
                        cam.KoWnd.KoSetParam(32, 0, 2);
                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat("{0}\\data\\Stamp\\liang.png", System.Windows.Forms.Application.StartupPath);
                        cam.KoWnd.KoSetStringParam(33, 0, sb.ToString());
                        System.Threading.Thread.Sleep(300);
                        cam.KoWnd.KoSetParam(21, 0, 1);     //x方向图片数量
                        cam.KoWnd.KoSetParam(22, 0, 1);     //y方向图片数量
                        //墨盒模式开启
                        cam.KoWnd.KoSetFunctionMode(0);
                        //绘制墨盒图片设置
                        cam.KoWnd.KoSetEntityType(11);
                    }
                    else
                    {
                        cam.KoWnd.KoSetFunctionMode(6);
                        cam.HwndSystemMsg = cam.HwndVideo;
                        cam.CursorFunction = CursorFunction.Hand;
                    }
                    break;

                case 10:
                    // Case 10 tests Bt10 and loads cha.png.
                    if (MarkingTools.Bt10.Selected)
                    {
                        this.FindControl(objectTool);
                        this.FindControl(DocobjectTool);
                        this.FindControl(tabPage);
                        MarkingTools.Bt10.Selected = true;
                        //墨盒水印模式设定
                        cam.KoWnd.KoSetParam(32, 0, 2);
                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat("{0}\\data\\Stamp\\cha.png", System.Windows.Forms.Application.StartupPath);
                        cam.KoWnd.KoSetStringParam(33, 0, sb.ToString());
                        System.Threading.Thread.Sleep(300);
                        cam.KoWnd.KoSetParam(21, 0, 1);     //x方向图片数量
                        cam.KoWnd.KoSetParam(22, 0, 1);     //y方向图片数量
                        //墨盒模式开启
                        cam.KoWnd.KoSetFunctionMode(0);
                        //绘制墨盒图片设置
                        cam.KoWnd.KoSetEntityType(11);
                    }
                    else
                    {
                        cam.KoWnd.KoSetFunctionMode(6);
                        cam.HwndSystemMsg = cam.HwndVideo;
                        cam.CursorFunction = CursorFunction.Hand;
                    }
                    break;

                case 11:
                    // Case 11 tests Bt11 and loads jige.png.
                    if (MarkingTools.Bt11.Selected)
                    {
                        this.FindControl(objectTool);
                        this.FindControl(DocobjectTool);
                        this.FindControl(tabPage);
                        MarkingTools.Bt11.Selected = true;
                        //墨盒水印模式设定
                        cam.KoWnd.KoSetParam(32, 0, 2);
                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat("{0}\\data\\Stamp\\jige.png", System.Windows.Forms.Application.StartupPath);
                        cam.KoWnd.KoSetStringParam(33, 0, sb.ToString());
                        System.Threading.Thread.Sleep(300);
                        cam.KoWnd.KoSetParam(21, 0, 1);     //x方向图片数量
                        cam.KoWnd.KoSetParam(22, 0, 1);     //y方向图片数量
                        //墨盒模式开启
                        cam.KoWnd.KoSetFunctionMode(0);
                        //绘制墨盒图片设置
                        cam.KoWnd.KoSetEntityType(11);
                    }
                    else
                    {
                        cam.KoWnd.KoSetFunctionMode(6);
                        cam.HwndSystemMsg = cam.HwndVideo;
                        cam.CursorFunction = CursorFunction.Hand;
                    }
                    break;

                case 12:
                    // Case 12 tests Bt12 and loads bujige.png, the last of the image stamps.
                    if (MarkingTools.Bt12.Selected)
                    {
                        this.FindControl(objectTool);
                        this.FindControl(DocobjectTool);
                        this.FindControl(tabPage);
                        MarkingTools.Bt12.Selected = true;
                        //墨盒水印模式设定
                        cam.KoWnd.KoSetParam(32, 0, 2);
                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat("{0}\\data\\Stamp\\bujige.png", System.Windows.Forms.Application.StartupPath);
                        cam.KoWnd.KoSetStringParam(33, 0, sb.ToString());
                        System.Threading.Thread.Sleep(300);
                        cam.KoWnd.KoSetParam(21, 0, 1);     //x方向图片数量
                        cam.KoWnd.KoSetParam(22, 0, 1);     //y方向图片数量
                        //墨盒模式开启
                        cam.KoWnd.KoSetFunctionMode(0);
                        //绘制墨盒图片设置
                        cam.KoWnd.KoSetEntityType(11);
                    }
                    else
                    {
                        cam.KoWnd.KoSetFunctionMode(6);
                        cam.HwndSystemMsg = cam.HwndVideo;
                        cam.CursorFunction = CursorFunction.Hand;
                    }
                    break;

                // Index 13 has no button check and no KoWnd setup; on every selection it runs the
                // same three FindControl calls and then tries to remove size.dat.
                case 13:
                    this.FindControl(objectTool);
                    this.FindControl(DocobjectTool);
                    this.FindControl(tabPage);
                    // The product name is joined directly to RegsvrDLL with no separator, so a
                    // product name of Demo gives C:\Windows\DemoRegsvrDLL\size.dat; the drive and
                    // Windows folder are written into the string, not read from the system.
                    string filePath = @"C:\Windows\" + System.Windows.Forms.Application.ProductName + "RegsvrDLL\\size.dat";
                    // The string starts with C: and ends with size.dat, so Trim changes nothing
                    // here and Exists and Delete see the same path.
                    if (File.Exists(filePath.Trim()))//判断文件是否存在
                    {
                        // If the file is absent, nothing is deleted and no message is shown; if
                        // Delete throws, for example on a read-only file or denied access, control
                        // goes to the catch and message 55 appears instead of 66.
                        File.Delete(filePath);
                        // Message 66 is reached only after Delete returns without an exception.
                        MsgFromIni2(66);
                    }
                    break;
                }

                }
                catch
            {
                            // Every exception from the try block ends here, including a null KoWnd
                            // on the selected camera or a failed delete in case 13; the exception
                            // itself is discarded, only message 55 is shown, and settings sent
                            // before the failing step are not undone.
                            MsgFromIni2(55);
            }


        }
    }

}
