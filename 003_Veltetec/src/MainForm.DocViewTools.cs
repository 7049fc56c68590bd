/*
 * Drives the document-view tab of the main form: it enables or disables the toolbars and floating
 * tool windows, picks a one, two or four-pane layout, and sets zoom, full screen, rotation and
 * flipping for the image windows held in wnds. Most handlers first call FindControl on the same
 * three containers, then act either on wnds.SelectedWindowIndex or on every index in
 * wnds.OperationWindowIndex. wnds.Locked_Style decides the scope of rotation: with None only the
 * selected window turns, otherwise all operation windows follow. Per-window state lives in frame,
 * where CurFilePath, rotateDegree and Doc_bShowCrossRule are arrays indexed by window number.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using AxKoDrawLib;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Veltetec.oComponent;
using Veltetec.oTool;
using Veltetec.oTool.TheUpperToolbar;
using FloatingToolStrip;

namespace Veltetec
{
    partial class MainForm
    {
        #region 程序部分控制状态
        /// <summary>
        /// Turns the editing interface back on; it is the mirror of SetToolEnabled_False below, so
        /// a control added to one should be added to the other.
        /// </summary>
        private void SetToolEnabled_True()
        {
            this.MaximizeBox = true;

            myToolStrip2.Enabled = true;
            myToolStrip3.Enabled = true;
            myToolStrip4.Enabled = true;
            myToolStrip5.Enabled = true;
            myToolStrip6.Enabled = true;

            // File commands are enabled here, while the live-capture commands just below are set
            // the same way in both methods: preview on, the rest off until a preview starts.
            t_Open.Enabled = true;
            t_Save.Enabled = true;
            t_SaveExcel.Enabled = true;
            t_SaveWord.Enabled = true;
            t_DelectImage.Enabled = true;

            t_Preview.Enabled = true;
            t_StopPreview.Enabled = false;
            t_Snapshot.Enabled = false;
            t_record.Enabled = false;
            t_timerSnapshot.Enabled = false;

            toolStrip1.Enabled = true;

            tabPage.Enabled = true;

            btWorkingMode.Enabled = true;
            btCameraSetting.Enabled = true;
            btm_tools.Enabled = true;

            // When a tab other than the first is selected, myToolStrip4 is switched off, the Delay
            // helper runs for 10, and then the strip is switched on again.
            if (tabBar.SelectedIndex != 0)
            {
                this.myToolStrip4.Enabled = false;
                #region Delay延迟
                Delay(10);
                #endregion
                this.myToolStrip4.Enabled = true;
            }

            // Each floating tool form is touched only if it exists and is not disposed, so forms
            // that were never opened or were already closed are skipped. Only the direct children
            // in each form's Controls collection are changed; nested controls keep their own
            // Enabled value, although a disabled parent still greys them out.
            Control c;
            if (drawToolform != null)
                if (!drawToolform.IsDisposed)
                    foreach (var vcs in drawToolform.Controls)
                    {
                        // The cast assumes every item in Controls is a Control, which holds for
                        // WinForms control collections.
                        c = (Control)vcs; c.Enabled = true;
                    }


            if (CrossRulesform != null)
                if (!CrossRulesform.IsDisposed)
                    foreach (var vcs in CrossRulesform.Controls)
                    {
                        c = (Control)vcs; c.Enabled = true;
                    }

            if (annotationtoolsform != null)
                if (!annotationtoolsform.IsDisposed)
                    foreach (var vcs in annotationtoolsform.Controls)
                    {
                        c = (Control)vcs; c.Enabled = true;
                    }

            if (eraserform != null)
                if (!eraserform.IsDisposed)
                    foreach (var vcs in eraserform.Controls)
                    {
                        c = (Control)vcs; c.Enabled = true;
                    }

            if (Imagefiltersform != null)
                if (!Imagefiltersform.IsDisposed)
                    foreach (var vcs in Imagefiltersform.Controls)
                    {
                        c = (Control)vcs; c.Enabled = true;
                    }

            if (cf != null)
                if (!cf.IsDisposed)
                    foreach (var vcs in cf.Controls)
                    {
                        c = (Control)vcs; c.Enabled = true;
                    }

            if (SetScaleform != null)
                if (!SetScaleform.IsDisposed)
                    foreach (var vcs in SetScaleform.Controls)
                    {
                        c = (Control)vcs; c.Enabled = true;
                    }

            if (iss != null)
                if (!iss.IsDisposed)
                    foreach (var vcs in iss.Controls)
                    {
                        c = (Control)vcs; c.Enabled = true;
                    }
        }
        /// <summary>
        /// Locks the interface by disabling the main window's maximize box, the toolstrips, the
        /// file commands, the tab page and the buttons. It leaves t_Preview enabled as the one
        /// capture command still available, and it disables the children of each open floating tool
        /// form.
        /// </summary>
        private void SetToolEnabled_False()
        {
            this.MaximizeBox = false;

            myToolStrip2.Enabled = false;
            myToolStrip3.Enabled = false;
            myToolStrip4.Enabled = true;
            myToolStrip4.Enabled = false;
            myToolStrip5.Enabled = false;
            myToolStrip6.Enabled = false;

            t_Open.Enabled = false;
            t_Save.Enabled = false;
            t_SaveExcel.Enabled = false;
            t_SaveWord.Enabled = false;
            t_DelectImage.Enabled = false;

            t_Preview.Enabled = true;
            t_StopPreview.Enabled = false;
            t_Snapshot.Enabled = false;
            t_record.Enabled = false;
            t_timerSnapshot.Enabled = false;

            toolStrip1.Enabled = false;

            tabPage.Enabled = false;

            btWorkingMode.Enabled = false;
            btCameraSetting.Enabled = false;
            btm_tools.Enabled = false;


            // The same null and IsDisposed guards as in SetToolEnabled_True apply, so forms that
            // are closed or never created are ignored.
            Control c;
            if (drawToolform != null)
                if (!drawToolform.IsDisposed)
                    foreach (var vcs in drawToolform.Controls)
                    {
                        c = (Control)vcs; c.Enabled = false;
                    }


            if (CrossRulesform != null)
                if (!CrossRulesform.IsDisposed)
                    foreach (var vcs in CrossRulesform.Controls)
                    {
                        c = (Control)vcs; c.Enabled = false;
                    }

            if (annotationtoolsform != null)
                if (!annotationtoolsform.IsDisposed)
                    foreach (var vcs in annotationtoolsform.Controls)
                    {
                        c = (Control)vcs; c.Enabled = false;
                    }

            if (eraserform != null)
                if (!eraserform.IsDisposed)
                    foreach (var vcs in eraserform.Controls)
                    {
                        c = (Control)vcs; c.Enabled = false;
                    }

            if (Imagefiltersform != null)
                if (!Imagefiltersform.IsDisposed)
                    foreach (var vcs in Imagefiltersform.Controls)
                    {
                        c = (Control)vcs; c.Enabled = false;
                    }

            if (cf != null)
                if (!cf.IsDisposed)
                    foreach (var vcs in cf.Controls)
                    {
                        c = (Control)vcs; c.Enabled = false;
                    }

            if (SetScaleform != null)
                if (!SetScaleform.IsDisposed)
                    foreach (var vcs in SetScaleform.Controls)
                    {
                        c = (Control)vcs; c.Enabled = false;
                    }
            if (iss != null)
                if (!iss.IsDisposed)
                    foreach (var vcs in iss.Controls)
                    {
                        c = (Control)vcs; c.Enabled = false;
                    }
        }
        #endregion

        #region 缩略图显示方式
        /// <summary>
        /// Switches the thumbnail list between three display modes. Indexes 0, 1 and 2 map to
        /// details, large icons and slideshow, and any other index does nothing beyond the
        /// FindControl calls.
        /// </summary>
        private void DoclistThumbnail_SelectedIndexChanged(object sender, EventArgs e)
        {
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);

            switch (DoclistThumbnail.SelectedIndex)
            {
                case 0:
                    DoclistViewDetails();
                    break;
                case 1:
                    DoclistViewLargeIcon();
                    break;
                case 2:
                    DocSlideshow();
                    break;
            }
        }
        #endregion

        #region 视图预览

        #region 视图模式
        //单屏
        private void DocOnScreen(FrameClass frame)
        {
            // Only the pane count is set before the refit. In locked mode nothing else happens
            // here.
            wnds.ScreenNumber = 1;
            if (wnds.Locked_Style == KoWindow.LockedStyle.None)
            {
                // Refits every visible window with the same zoom arguments that the fit-view
                // option of DocChangeScreen uses, then centres it.
                foreach (int inde in wnds.VisibleWindowIndex)
                {
                    wnds.KoWindows[inde].KoCanvasZoom(-1, 100);
                    wnds.KoWindows[inde].KoCenterCanvas(0);
                }
            }
            else//锁定则2/4个视图会显示同一个文档
            {
            }
        }
        //双屏
        private void DocTwoScreen(FrameClass frame)
        {
            // The second pane is the window just after the selected one, or the selected window
            // itself when it is the last slot. For example, with selected index 0 and four path
            // slots, index is 1. With selected index 3 and four slots, 3 + 1 is not below 4, so
            // index stays 3.
            wnds.ScreenNumber = 2;
            int index = 0;
            if (wnds.SelectedWindowIndex + 1 < frame.CurFilePath.Length)
                index = wnds.SelectedWindowIndex + 1;
            else
                index = wnds.SelectedWindowIndex;
            // A pane with no recorded path gets a file: the one after the selected window's file
            // in the olv list, or an empty document if there is none. Either way the path is
            // written back to frame.CurFilePath so later layout changes know what the pane holds.
            if (string.IsNullOrEmpty(frame.CurFilePath[index]))
            {
                //找到该窗口选中图片的下一张图片
                string nextfile = olv.GetNextFilePath(frame.CurFilePath[wnds.SelectedWindowIndex]);
                if (!String.IsNullOrEmpty(nextfile))
                {
                    if (System.Windows.Forms.Application.ProductName == "JCAM")
                    {
                        wnds.KoWindows[index].KoSetParam(72, 0, 1);//动画播放 加载视频无需转码
                    }
                    else
                    {
                        wnds.KoWindows[index].KoSetParam(72, 0, 1);//加载视频无需转码
                    }
                    wnds.KoWindows[index].KoNewDocument(nextfile, -1);
                    frame.CurFilePath[index] = nextfile;
                }
                else
                {
                    if (System.Windows.Forms.Application.ProductName == "JCAM")
                    {
                        wnds.KoWindows[index].KoSetParam(72, 0, 1);//非动画播放下
                    }
                    else
                    {
                        wnds.KoWindows[index].KoSetParam(72, 0, 1);
                    }
                    wnds.KoWindows[index].KoNewDocument(String.Empty, -1);
                    frame.CurFilePath[index] = String.Empty;
                }
            }
            else
            {
                // A pane that already shows a file is only refitted and centred, not reloaded.
                wnds.KoWindows[index].KoCanvasZoom(-1, 100);
                wnds.KoWindows[index].KoCenterCanvas(0);
            }
            // Every visible window, including the one just loaded, is then refitted and centred so
            // the panes match.
            foreach (int inde in wnds.VisibleWindowIndex)
            {
                wnds.KoWindows[inde].KoCanvasZoom(-1, 100);
                wnds.KoWindows[inde].KoCenterCanvas(0);
            }
        }
        //四屏
        private void DocFourScreen(FrameClass frame)
        {
            // Panes 1 to 3 are filled only when slot 2 is null. A slot set to String.Empty by an
            // earlier run counts as filled, so that run's empty panes are not reloaded.
            wnds.ScreenNumber = 4;
            if (frame.CurFilePath[2] == null)
            {
                //找到第1张图像到第4张图像的下一张图片
                string nextfile = olv.GetNextFilePath(frame.CurFilePath[0]);
                // nextfile moves one step on each pass, even when slot k is already filled, so
                // window k gets the k-th file after window 0's file. With a list A, B, C, D, E and
                // window 0 on B, windows 1, 2 and 3 get C, D and E.
                for (int k = 1; k <= 3; k++)
                {
                    if (frame.CurFilePath[k] == null)
                    {
                        if (!String.IsNullOrEmpty(nextfile))
                        {
                            if (System.Windows.Forms.Application.ProductName == "JCAM")
                            {
                                wnds.KoWindows[k].KoSetParam(72, 0, 1);//动画播放 加载视频无需转码
                            }
                            else
                            {
                                wnds.KoWindows[k].KoSetParam(72, 0, 1);//加载视频无需转码
                            }
                            wnds.KoWindows[k].KoNewDocument(nextfile, 100);
                            frame.CurFilePath[k] = nextfile;
                        }
                        else
                        {
                            if (System.Windows.Forms.Application.ProductName == "JCAM")
                            {
                                wnds.KoWindows[k].KoSetParam(72, 0, 1);//非动画播放下
                            }
                            else
                            {
                                wnds.KoWindows[k].KoSetParam(72, 0, 1);
                            }
                            wnds.KoWindows[k].KoNewDocument(String.Empty, 100);
                            frame.CurFilePath[k] = String.Empty;
                        }
                    }
                    // The walk goes on from the file just chosen, or from the empty result once
                    // the list has run out.
                    nextfile = olv.GetNextFilePath(nextfile);
                }
            }
            foreach (int inde in wnds.VisibleWindowIndex)
            {
                int i = inde;
                wnds.KoWindows[i].KoCanvasZoom(-1, 100);
                wnds.KoWindows[i].KoCenterCanvas(0);
            }
        }
        #endregion

        #region 视图工具箱
        /// <summary>
        /// On the first tab the click is passed to the shared BtCrossRule_Click, with the document
        /// toolbar's button as sender. On other tabs only the selected window's flag flips, and the
        /// window is told 1 to show or 0 to hide.
        /// </summary>
        private void DocBtCrossRule_Click(object sender, EventArgs e)
        {
            if (tabBar.SelectedIndex == 0)
            {
                BtCrossRule_Click(DoccrossRulesetting.BtCrossRule, null);
            }
            else
            {
                frame.Doc_bShowCrossRule[wnds.SelectedWindowIndex]
                    = !frame.Doc_bShowCrossRule[wnds.SelectedWindowIndex];
                //显示十字标线 只有单屏时，统一十字轴
                wnds.KoWindows[wnds.SelectedWindowIndex]
                    .KoShowCrossRule(frame.Doc_bShowCrossRule[wnds.SelectedWindowIndex] ? 1 : 0);
            }
        }
        /// <summary>
        /// Forwards the picker to the shared CrossRuleColor_SetValue, which reads the chosen colour
        /// from sender.
        /// </summary>
        private void DocCrossRulesettingCcColor_SelectedColorIndexChanged(object sender, System.EventArgs e)
        {
            CrossRuleColor_SetValue(sender);
        }
        /// <summary>
        /// Forwards the changed control to the shared crossRuleParent_SetValue.
        /// </summary>
        private void DocTeCrossRuleParent_ValueChaned(object sender, EventArgs e)
        {
            crossRuleParent_SetValue(sender);
        }
        /// <summary>
        /// The dialog is preset to 黑体 at size 36 each time it opens. The chosen font is applied
        /// only when the user confirms with OK; Cancel changes nothing.
        /// </summary>
        private void DocBtSetCrossRuleFontSize_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = new Font("黑体", 36);
            LOGFONT lf = new LOGFONT();
            if (fontDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CrossRuleFontSize_SetValue(fontDialog1);
            }
        }
        #region 屏幕同步
        /// <summary>
        /// Toggles wnds.Locked_Style between None and Locked, so two clicks return to the start
        /// state.
        /// </summary>
        private void DocbtScreenSyn_Click(object sender, EventArgs e)
        {
            wnds.Locked_Style = (wnds.Locked_Style == KoWindow.LockedStyle.None ?
                KoWindow.LockedStyle.Locked : KoWindow.LockedStyle.None);
            bool tf;
            TrackEditBarEx te1 = DoctheLowerToolbar.TeRotate;
            TrackEditBarEx te2 = DoctheLowerToolbar.Tezoom;
            // The rotate and zoom sliders are visible only while unlocked and hidden while the
            // panes are locked together.
            tf = (wnds.Locked_Style != KoWindow.LockedStyle.None ? false : true);
            te2.Visible = tf;
            te1.Visible = tf;
        }
        #endregion
        #region 切换屏幕
        /// <summary>
        /// The sync button's Selected state is cleared on every layout change before the new layout
        /// is applied.
        /// </summary>
        private void SplitDocScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);
            DoctheLowerToolbar.BtScreenSyn.Selected = false;
            switch (DoctheLowerToolbar.SplitDocScreen.SelectedIndex)
            {
                case 0://单屏
                    // When moving to one pane from a locked layout, the sync toggle is run once to
                    // unlock, which also shows the sliders again. DocOnScreen therefore always
                    // takes its unlocked refit path.
                    if (wnds.Locked_Style != KoWindow.LockedStyle.None)
                    {
                        DocbtScreenSyn_Click(DoctheLowerToolbar.BtScreenSyn, e);
                        DoctheLowerToolbar.BtScreenSyn.Selected = false;
                        TrackEditBarEx te1 = DoctheLowerToolbar.TeRotate;
                        TrackEditBarEx te2 = DoctheLowerToolbar.Tezoom;
                        te2.Visible = true;
                        te1.Visible = true;
                    }
                    // Sync is hidden in single-pane mode. The previous and next picture buttons
                    // are shown only in this layout and hidden in the two multi-pane cases.
                    DoctheLowerToolbar.BtScreenSyn.Visible = false;
                    btPrePictrue.Visible = btNextPicture.Visible = true;
                    DocOnScreen(frame);
                    break;
                case 1://双屏
                    btPrePictrue.Visible = btNextPicture.Visible = false;
                    DoctheLowerToolbar.BtScreenSyn.Visible = true;
                    DocTwoScreen(frame);
                    break;
                case 2://四屏
                    btPrePictrue.Visible = btNextPicture.Visible = false;
                    DoctheLowerToolbar.BtScreenSyn.Visible = true;
                    DocFourScreen(frame);
                    break;
            }
        }
        #endregion

        #region 改变屏幕比例
        /// <summary>
        /// Sets the zoom of every operation window to actual size, fit width or fit view, or hands
        /// off to full screen for index 3. All windows are put into function mode 6 before the
        /// switch, and each window is set to it again after its zoom.
        /// </summary>
        private void DocChangeScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);
            foreach (AxKoDraw KDialog in wnds.KoWindows)
                KDialog.KoSetFunctionMode(6);
            switch (DoctheLowerToolbar.ChangeScreen.SelectedIndex)
            {
                case 0://实际尺寸
                    foreach (int i in wnds.OperationWindowIndex)
                    {
                        wnds.KoWindows[i].KoCanvasZoom(100, -1);
                        wnds.KoWindows[i].KoCenterCanvas(0);
                        wnds.KoWindows[i].KoSetFunctionMode(6);
                        // For each window, SetKoaxMesure is given the first window's file path and
                        // updates igeWidth and igeHeigh by reference. Font size and line width are
                        // then recalculated from those fields.
                        SetKoaxMesure(frame.CurFilePath[0]
                            , ref igeWidth, ref igeHeigh);
                        SetDocFontSizeAndLineWidth();
                    }
                    break;
                case 1://适宽比例
                    foreach (int i in wnds.OperationWindowIndex)
                    {
                        wnds.KoWindows[i].KoCanvasZoom(-2, 100);
                        wnds.KoWindows[i].KoCenterCanvas(0);
                        wnds.KoWindows[i].KoSetFunctionMode(6);
                        SetKoaxMesure(frame.CurFilePath[0]
                            , ref igeWidth, ref igeHeigh);
                        SetDocFontSizeAndLineWidth();
                    }
                    break;
                case 2://适合视图
                    foreach (int i in wnds.OperationWindowIndex)
                    {
                        wnds.KoWindows[i].KoCanvasZoom(-1, 100);
                        wnds.KoWindows[i].KoCenterCanvas(0);
                        wnds.KoWindows[i].KoSetFunctionMode(6);
                        SetKoaxMesure(frame.CurFilePath[0]
                            , ref igeWidth, ref igeHeigh);
                        SetDocFontSizeAndLineWidth();
                    }
                    break;
                case 3://全屏
                    // Index 3 passes this handler's sender and arguments straight on to the
                    // full-screen handler.
                    DocbtFullsen_Click(sender, e);
                    break;
                default:
                    break;
            }
        }
        #endregion

      
        #region 菜单条中的属性设置

        //全屏显示
        private void DocbtFullsen_Click(object sender, EventArgs e)
        {
            // Enters full screen for the selected window only and hides the main form. The
            // IsFullScreen flag set here is cleared again by DocmnRightFullScreenQuit_Click.
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);
            foreach (AxKoDraw KDialog in wnds.KoWindows)
                KDialog.KoSetFunctionMode(6);
            IsFullScreen = true;
            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(1);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
            this.Visible = false;
            // Each context-menu handler is removed before it is added. Removing a delegate that is
            // not subscribed does nothing, so entering full screen again never attaches a second
            // copy that would run twice per click.
            mnRightFullScreenFitWidthScale.Click -= new EventHandler(DocmnRightFullScreenFitWidthScale_Click);
            mnRightFullScreenFitWidthScale.Click += new EventHandler(DocmnRightFullScreenFitWidthScale_Click);
            mnRightFullScreenActual.Click -= new EventHandler(DocmnRightFullScreenActual_Click);
            mnRightFullScreenActual.Click += new EventHandler(DocmnRightFullScreenActual_Click);
            mnRightFullScreenFitSizeScale.Click -= new EventHandler(DocmnRightFullScreenFitSizeScale_Click);
            mnRightFullScreenFitSizeScale.Click += new EventHandler(DocmnRightFullScreenFitSizeScale_Click);
            mnRightFullScreenQuit.Click -= new EventHandler(DocmnRightFullScreenQuit_Click);
            mnRightFullScreenQuit.Click += new EventHandler(DocmnRightFullScreenQuit_Click);
        }
        #region 右键菜单
        /// <summary>
        /// Context-menu action in full screen: refits the selected window to fit width and centres
        /// it.
        /// </summary>
        private void DocmnRightFullScreenFitWidthScale_Click(object sender, EventArgs e)
        {
            wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-2, 100);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
        }
        /// <summary>
        /// Context-menu action in full screen: shows the selected window at actual size and centres
        /// it.
        /// </summary>
        private void DocmnRightFullScreenActual_Click(object sender, EventArgs e)
        {
            wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(100, -1);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
        }
        /// <summary>
        /// Context-menu action in full screen: refits the selected window to the view and centres
        /// it.
        /// </summary>
        private void DocmnRightFullScreenFitSizeScale_Click(object sender, EventArgs e)
        {
            wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
        }
        //退出全屏右键菜单
        private void DocmnRightFullScreenQuit_Click(object sender, EventArgs e)
        {
            // Leaving full screen undoes DocbtFullsen_Click step by step. The window drops full
            // screen and is refitted, the flag is cleared and the form is shown, and all four menu
            // handlers are detached so the menu does nothing outside full screen.
            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(0);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
            IsFullScreen = false;
            this.Visible = true;
            mnRightFullScreenFitWidthScale.Click -= new EventHandler(DocmnRightFullScreenFitWidthScale_Click);
            mnRightFullScreenActual.Click -= new EventHandler(DocmnRightFullScreenActual_Click);
            mnRightFullScreenFitSizeScale.Click -= new EventHandler(DocmnRightFullScreenFitSizeScale_Click);
            mnRightFullScreenQuit.Click -= new EventHandler(DocmnRightFullScreenQuit_Click);
            // After the form is restored, SetMainForm_FullScreen(true) runs, and then the drag
            // tool is chosen as if t_draw had been clicked.
            SetMainForm_FullScreen(true);
            _edit_drag_Click(t_draw, null);
        }
        #endregion
        //调整旋转角度
        private void VideoTeRotate1_ValueChaned(object sender, EventArgs e)
        {
            // Copies the video toolbar's rotation slider into TeRotate. DocTeRotate_ValueChaned
            // detaches this handler while writing the other way, so the two sliders do not feed
            // each other in a loop.
            DoctheLowerToolbar.TeRotate.Value = DoctheLowerToolbar.VideoTeRotate1.TrackEditBarEx1.Value;
        }
        #region 视图工具箱下面修改旋转角度的
        private void DocTeRotate_ValueChaned(object sender, EventArgs e)
        {
            // Unlocked, only the selected window rotates and stores its angle. Locked, every
            // operation window takes the same slider angle, which overwrites any angles they held
            // before.
            if (wnds.Locked_Style == KoWindow.LockedStyle.None)
            {
                wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasRotate(DoctheLowerToolbar.TeRotate.Value);
                frame.rotateDegree[wnds.SelectedWindowIndex] = DoctheLowerToolbar.TeRotate.Value;
            }
            else
            {
                foreach (int i in wnds.OperationWindowIndex)
                {
                    wnds.KoWindows[i].KoCanvasRotate(DoctheLowerToolbar.TeRotate.Value);
                    frame.rotateDegree[i] = DoctheLowerToolbar.TeRotate.Value;
                }
            }
            // The video slider is updated with this handler detached and then reattached, so
            // VideoTeRotate1_ValueChaned is not triggered by this write and cannot write back into
            // TeRotate.
            DoctheLowerToolbar.VideoTeRotate1.TrackEditBarEx1.TrackValueChaned -= new System.EventHandler(this.VideoTeRotate1_ValueChaned);
            DoctheLowerToolbar.VideoTeRotate1.TrackEditBarEx1.Value = DoctheLowerToolbar.TeRotate.Value;
            DoctheLowerToolbar.VideoTeRotate1.TrackEditBarEx1.TrackValueChaned += new System.EventHandler(this.VideoTeRotate1_ValueChaned);
        }
        /// <summary>
        /// Snaps an angle to the next multiple of 90 turning counterclockwise, wrapping within -180
        /// to 180. Examples: -45 gives -90, 0 gives -90, -90 gives -180, -180 gives 90, 45 and 90
        /// give 0, and 135 and 180 give 90. Values outside -180 to 180 are returned unchanged.
        /// </summary>
        private int CounterClockwise(int Degree)
        {
            //0>--0~90   ---   90>0-90
            //90>0--90~180   ---   0>-90-180
            //    -180--180   ---   90>0-90
            if (-90 < Degree && Degree <= 0)
                Degree = -90;
            else if (-180 < Degree && Degree <= -90)
                Degree = -180;
            else if (Degree == -180)
                Degree = 90;
            else if (0 < Degree && Degree <= 90)
                Degree = 0;
            else if (90 < Degree && Degree <= 180)
                Degree = 90;
            return Degree;
        }
        /// <summary>
        /// Snaps an angle to the next multiple of 90 turning clockwise. Examples: -135 and -180
        /// give -90, -45 and -90 give 0, 0 and 45 give 90, 90 and 135 give 180, and 180 wraps to
        /// -90. Values outside -180 to 180 are returned unchanged.
        /// </summary>
        private int Clockwise(int Degree)
        {
            //90>0--0~90  ---   0>-90-0
            //0>-90   -90~-180  ---  90>0-90
            //90>-  90~180  ---  -180>-90
            //-180   -180  ---  90>0-90
            if (-90 <= Degree && Degree < 0)
                Degree = 0;
            else if (-180 <= Degree && Degree < -90)
                Degree = -90;
            else if (0 <= Degree && Degree < 90)
                Degree = 90;
            else if (90 <= Degree && Degree < 180)
                Degree = 180;
            else if (Degree == 180)
                Degree = -90;
            return Degree;
        }
        #endregion

        #region 镜像翻转
        /// <summary>
        /// Rotates by a quarter turn. Index 0 turns left and index 1 turns right. The unlocked path
        /// moves the slider by 90 degrees from its current value, and the locked path snaps each
        /// window's stored angle with CounterClockwise or Clockwise.
        /// </summary>
        private void DocFlit_SelectedIndexChanged(object sender, EventArgs e)
        {
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);
            foreach (AxKoDraw KDialog in wnds.KoWindows)
                KDialog.KoSetFunctionMode(6);
            int temp = 0;
            switch (DoctheLowerToolbar.Flip.SelectedIndex)
            {
                case 0:///左旋
                    if (wnds.Locked_Style == KoWindow.LockedStyle.None)
                    {
                        #region
                        // The slider range is -180 to 180, so a result below -180 wraps by adding
                        // 360. For example, a slider at -150 gives temp -240, and the slider is
                        // set to 360 - 240 = 120.
                        temp = DoctheLowerToolbar.TeRotate.Value - 90;
                        // The window parent is hidden while the selected window is zoomed to
                        // actual size, rotated and then refitted. Only the final fitted, rotated
                        // canvas is drawn when it is shown again.
                        wnds.koParent.Visible = false;
                        wnds.koParent.Refresh();
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(100, -1);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
                        if (temp < -180)
                        {
                            DoctheLowerToolbar.TeRotate.Value = 360 - Math.Abs(temp);
                        }
                        else
                        {
                            DoctheLowerToolbar.TeRotate.Value = DoctheLowerToolbar.TeRotate.Value - 90;
                        }
                        DocTeRotate_ValueChaned(DoctheLowerToolbar.TeRotate, null);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
                        wnds.koParent.Visible = true;
                        wnds.koParent.Refresh();
                        #endregion
                    }
                    else
                    {
                        // Inside this branch each operation window's own angle in
                        // frame.rotateDegree is snapped counterclockwise, applied, refitted and
                        // centred.
                        foreach (int i in wnds.OperationWindowIndex)
                        {
                            if (wnds.Locked_Style == KoWindow.LockedStyle.None)
                                frame.rotateDegree[i] = CounterClockwise(DoctheLowerToolbar.TeRotate.Value);
                            else frame.rotateDegree[i] = CounterClockwise(frame.rotateDegree[i]);
                            wnds.KoWindows[i].KoCanvasRotate(frame.rotateDegree[i]);
                            wnds.KoWindows[i].KoCanvasZoom(-1, 100);
                            wnds.KoWindows[i].KoCenterCanvas(0);
                        }
                        // The selected window's angle is copied to the slider, with 180 and -180
                        // swapped; both describe the same orientation. The handler call below then
                        // applies the slider value to every operation window, so all locked
                        // windows end at the selected window's angle. For example, selected at 0
                        // becomes -90 everywhere.
                        if (frame.rotateDegree[wnds.SelectedWindowIndex] == 180)
                        {
                            DoctheLowerToolbar.TeRotate.Value = -180;
                        }
                        else if (frame.rotateDegree[wnds.SelectedWindowIndex] == -180)
                        {
                            DoctheLowerToolbar.TeRotate.Value = 180;
                        }
                        else DoctheLowerToolbar.TeRotate.Value = frame.rotateDegree[wnds.SelectedWindowIndex];
                    }
                    // Case 0 calls the rotation handler here on both paths, so the unlocked path
                    // applies its new value a second time.
                    DocTeRotate_ValueChaned(DoctheLowerToolbar.TeRotate, null);
                    break;
                case 1://右旋
                    if (wnds.Locked_Style == KoWindow.LockedStyle.None)
                    {
                        #region
                        // Mirror of the left turn. A result above 180 wraps by subtracting 360, so
                        // a slider at 150 gives temp 240 and the slider is set to 240 - 360 =
                        // -120.
                        temp = DoctheLowerToolbar.TeRotate.Value + 90;
                        wnds.koParent.Visible = false;
                        wnds.koParent.Refresh();
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(100, -1);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
                        if (temp > 180)
                        {
                            DoctheLowerToolbar.TeRotate.Value = -360 + Math.Abs(temp);
                        }
                        else
                        {
                            DoctheLowerToolbar.TeRotate.Value = DoctheLowerToolbar.TeRotate.Value + 90;
                        }
                        DocTeRotate_ValueChaned(DoctheLowerToolbar.TeRotate, null);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
                        wnds.koParent.Visible = true;
                        wnds.koParent.Refresh();
                        #endregion
                    }
                    else
                    {
                        // Each operation window's stored angle is snapped clockwise, applied,
                        // refitted and centred. The slider and the handler call below then bring
                        // all windows to the selected window's angle.
                        foreach (int i in wnds.OperationWindowIndex)
                        {
                            if (wnds.Locked_Style == KoWindow.LockedStyle.None)
                                frame.rotateDegree[i] = Clockwise(DoctheLowerToolbar.TeRotate.Value);
                            else frame.rotateDegree[i] = Clockwise(frame.rotateDegree[i]);
                            wnds.KoWindows[i].KoCanvasRotate(frame.rotateDegree[i]);
                            wnds.KoWindows[i].KoCanvasZoom(-1, 100);
                            wnds.KoWindows[i].KoCenterCanvas(0);
                        }
                        if (frame.rotateDegree[wnds.SelectedWindowIndex] == 180)
                        {
                            DoctheLowerToolbar.TeRotate.Value = -180;
                        }
                        else if (frame.rotateDegree[wnds.SelectedWindowIndex] == -180)
                        {
                            DoctheLowerToolbar.TeRotate.Value = 180;
                        }
                        else DoctheLowerToolbar.TeRotate.Value = frame.rotateDegree[wnds.SelectedWindowIndex];
                        DocTeRotate_ValueChaned(DoctheLowerToolbar.TeRotate, null);
                    }
                    break;
            }
        }
        #endregion
        #region 上下左右翻转
        /// <summary>
        /// Mirrors every operation window: index 0 horizontally and index 1 vertically. Any other
        /// index does nothing, and frame.rotateDegree and the sliders are left unchanged.
        /// </summary>
        private void DocFitMirrow_SelectedIndexChanged(object sender, EventArgs e)
        {
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);
            foreach (AxKoDraw KDialog in wnds.KoWindows)
                KDialog.KoSetFunctionMode(6);
            switch (DoctheLowerToolbar.FitMirror.SelectedIndex)
            {
                case 0://横向翻转
                    foreach (int i in wnds.OperationWindowIndex)
                    {
                        wnds.KoWindows[i].KoFlip(0);
                    }
                    break;
                case 1://纵向翻转
                    foreach (int i in wnds.OperationWindowIndex)
                    {
                        wnds.KoWindows[i].KoFlip(1);
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
