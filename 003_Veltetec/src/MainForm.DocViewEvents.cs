/*
 * Handles events from four document drawing windows (pnDoc1 to pnDoc4) and from the lower
 * toolbar's zoom and rotate trackbars, keeping per-window zoom in frame.DocZoomValue and rotation
 * in frame.rotateDegree in step with the toolbar. Zoom flows two ways: the zoom-step control, the
 * trackbar and the timer push the toolbar value into the windows listed in
 * wnds.OperationWindowIndex, while each window's OnZoomChanged pushes its zoom back into the
 * toolbar. Handlers detach DocTezoom_ValueChaned, and sometimes the windows' zoom handlers, before
 * writing values and reattach them afterward. Left clicks load the clicked window's stored zoom
 * and rotation into the toolbar and list its measurement rows in tbResult; right clicks pick a
 * menu or action from the form's state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Veltetec.oComponent;
using Veltetec.oTool;
using Veltetec.oTool.TheUpperToolbar;

namespace Veltetec
{
    public partial class MainForm
    {

        /// <summary>
        /// 縮放bar value change事件
        /// </summary>
        private void DocZoomControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);
            // Index 0 steps the zoom down by one and index 1 steps it up by one; any other index
            // leaves everything unchanged.
            switch (DoctheLowerToolbar.ZoomControl.SelectedIndex)
            {
                case 0:
                    // With ordinary event semantics each -= drops at most one copy of the handler
                    // and does nothing once none is left, so these repeated removals clear up to
                    // six duplicate subscriptions; exactly one is added back after the zoom is
                    // applied.
                    DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
                    DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
                    DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
                    DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
                    DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
                    DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
                    // Detaching the window zoom handlers as well keeps the Tezoom.Value change and
                    // the KoCanvasZoom calls below from reaching either set of handlers while the
                    // step is applied.
                    this.pnDoc4.OnZoomChanged -= this.pnDoc4_OnZoomChanged;
                    this.pnDoc3.OnZoomChanged -= this.pnDoc3_OnZoomChanged;
                    this.pnDoc2.OnZoomChanged -= this.pnDoc2_OnZoomChanged;
                    this.pnDoc1.OnZoomChanged -= this.pnDoc1_OnZoomChanged;


                    // Lower bound is 1: a value of 1 stays 1 and a value of 50 becomes 49.
                    if (DoctheLowerToolbar.Tezoom.Value <= 1)
                    {
                        DoctheLowerToolbar.Tezoom.Value = 1;
                    }
                    else
                    {
                        DoctheLowerToolbar.Tezoom.Value -= 1;
                    }
                    // Unlocked windows all take the shared toolbar value; locked windows each step
                    // their own stored value, so two windows at 30 and 80 become 29 and 79 and
                    // keep their difference.
                    foreach (int _int in wnds.OperationWindowIndex)
                    {
                        int i = _int;
                        if (wnds.Locked_Style == KoWindow.LockedStyle.None)
                        {
                            // Each window is zoomed, re-centered and then put into function mode
                            // 6, the same mode the trackbar handler sets on every window.
                            wnds.KoWindows[i].KoCanvasZoom(DoctheLowerToolbar.Tezoom.Value, 200);
                            wnds.KoWindows[i].KoCenterCanvas(0);
                            wnds.KoWindows[i].KoSetFunctionMode(6);
                        }
                        else
                        {
                            // Decrement first, then clamp: a stored 1 becomes 0 and is pulled back
                            // to 1.
                            frame.DocZoomValue[i] -= 1;
                            frame.DocZoomValue[i] = frame.DocZoomValue[i] <= 1 ? 1 : frame.DocZoomValue[i];
                            wnds.KoWindows[i].KoCanvasZoom(frame.DocZoomValue[i], 200);
                            wnds.KoWindows[i].KoCenterCanvas(0);
                            wnds.KoWindows[i].KoSetFunctionMode(6);
                        }
                    }

                    // Reattaches one subscription of each handler, so later trackbar moves and
                    // window zoom changes are handled again.
                    DoctheLowerToolbar.Tezoom.TrackValueChaned += DocTezoom_ValueChaned;
                    this.pnDoc4.OnZoomChanged += this.pnDoc4_OnZoomChanged;
                    this.pnDoc3.OnZoomChanged += this.pnDoc3_OnZoomChanged;
                    this.pnDoc2.OnZoomChanged += this.pnDoc2_OnZoomChanged;
                    this.pnDoc1.OnZoomChanged += this.pnDoc1_OnZoomChanged;
                    break;
                case 1:
                    // Same six removals as the step-down case, for the same reason.
                    DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
                    DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
                    DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
                    DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
                    DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
                    DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
                    this.pnDoc4.OnZoomChanged -= this.pnDoc4_OnZoomChanged;
                    this.pnDoc3.OnZoomChanged -= this.pnDoc3_OnZoomChanged;
                    this.pnDoc2.OnZoomChanged -= this.pnDoc2_OnZoomChanged;
                    this.pnDoc1.OnZoomChanged -= this.pnDoc1_OnZoomChanged;

                    // Upper bound is 200: 199 becomes 200 and 200 stays 200.
                    if (DoctheLowerToolbar.Tezoom.Value >= 200)
                    {
                        DoctheLowerToolbar.Tezoom.Value = 200;
                    }
                    else
                    {
                        DoctheLowerToolbar.Tezoom.Value += 1;
                    }
                    foreach (int _int in wnds.OperationWindowIndex)
                    {
                        int i = _int;
                        if (wnds.Locked_Style == KoWindow.LockedStyle.None)
                        {
                            wnds.KoWindows[i].KoCanvasZoom(DoctheLowerToolbar.Tezoom.Value, 200);
                            wnds.KoWindows[i].KoCenterCanvas(0);
                            wnds.KoWindows[i].KoSetFunctionMode(6);
                        }
                        else
                        {
                            // Increment first, then clamp: a stored 200 becomes 201 and is pulled
                            // back to 200.
                            frame.DocZoomValue[i] += 1;
                            frame.DocZoomValue[i] = frame.DocZoomValue[i] >= 200 ? 200 : frame.DocZoomValue[i];
                            wnds.KoWindows[i].KoCanvasZoom(frame.DocZoomValue[i], 200);
                            wnds.KoWindows[i].KoCenterCanvas(0);
                            wnds.KoWindows[i].KoSetFunctionMode(6);
                        }
                    }

                    DoctheLowerToolbar.Tezoom.TrackValueChaned += DocTezoom_ValueChaned;
                    this.pnDoc4.OnZoomChanged += this.pnDoc4_OnZoomChanged;
                    this.pnDoc3.OnZoomChanged += this.pnDoc3_OnZoomChanged;
                    this.pnDoc2.OnZoomChanged += this.pnDoc2_OnZoomChanged;
                    this.pnDoc1.OnZoomChanged += this.pnDoc1_OnZoomChanged;
                    break;
            }
        }
        /// <summary>
        /// 縮放bar value change事件
        /// </summary>
        private void DocTezoom_ValueChaned(object sender, EventArgs e)
        {
            // Values outside the trackbar's current Min to Max range are ignored, with no window
            // touched.
            if (DoctheLowerToolbar.Tezoom.Value > DoctheLowerToolbar.Tezoom.Max || DoctheLowerToolbar.Tezoom.Value < DoctheLowerToolbar.Tezoom.Min) return;
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);

            // Every window, not only those in the operation list, is put into function mode 6
            // before any zoom is applied.
            foreach (AxKoDrawLib.AxKoDraw axKoDraw in wnds.KoWindows)
            {
                axKoDraw.KoSetFunctionMode(6);
            }
            foreach (int index in wnds.OperationWindowIndex)
            {
                // Uses the transition zoom rather than KoCanvasZoom and records the value per
                // operating window, so a later left click on that window restores it into the
                // toolbar.
                wnds.KoWindows[index].KoCanvasTransitionZoom(DoctheLowerToolbar.Tezoom.Value, 200);
                frame.DocZoomValue[index] = DoctheLowerToolbar.Tezoom.Value;
            }
            // The selected window is set to mode 6 again once the operating windows have been
            // zoomed.
            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
        }
        /// <summary>
        /// 縮放bar
        /// </summary>
        private void tmrZoom_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each enable of the timer yield a single tick.
            tmrZoom.Enabled = false;
            foreach (int index in wnds.OperationWindowIndex)
            {
                // Applies the toolbar value with a plain zoom and re-centering to every operating
                // window and stores it as that window's zoom.
                wnds.KoWindows[index].KoCanvasZoom(DoctheLowerToolbar.Tezoom.Value, 200);
                wnds.KoWindows[index].KoCenterCanvas(0);
                frame.DocZoomValue[index] = DoctheLowerToolbar.Tezoom.Value;
            }
        }

        /// <summary>
        /// 底部狀態欄滑鼠座標
        /// </summary>
        private void pnDoc1_OnCursorPosChanged(object sender, AxKoDrawLib._DKoDrawEvents_OnCursorPosChangedEvent e)
        {
            // Coordinates are shown only when the first tab is not selected.
            if (tabBar.SelectedIndex != 0)
            {
                System.Drawing.Point pt = new System.Drawing.Point(e.picX, e.picY);
                // Point.ToString gives the form {X=..,Y=..}, so picX 120 and picY 45 produce the
                // localized label, a colon and {X=120,Y=45}.
                this.plBottom_Mouse.Text = oLang.oReadLangFromIni("toolStrip1", "Text_plBottom_Mouse") + ":" + pt.ToString();
            }
        }

        /// <summary>
        /// 單一影像操作視窗 滑鼠左鍵按下
        /// </summary>
        private void pnDoc1_OnLButtonDown(object sender, AxKoDrawLib._DKoDrawEvents_OnLButtonDownEvent e)
        {
            // Both trackbar handlers are detached so that loading stored values into the trackbars
            // does not push those values back into the windows.
            DoctheLowerToolbar.TeRotate.TrackValueChaned -= DocTeRotate_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            // Uses the currently selected window index rather than a fixed slot; an index outside
            // 0 to 3 leaves the toolbar as it was.
            switch (wnds.SelectedWindowIndex)
            {
                case 0:
                    DoctheLowerToolbar.TeRotate.Value = frame.rotateDegree[0];
                    DoctheLowerToolbar.Tezoom.Value = frame.DocZoomValue[0];
                    // The zoom label shows the stored value with a percent sign, for example 75
                    // becomes "75%".
                    t_zoomdisp.Text = frame.DocZoomValue[0].ToString() + "%";
                    break;
                case 1:
                    DoctheLowerToolbar.TeRotate.Value = frame.rotateDegree[1];
                    DoctheLowerToolbar.Tezoom.Value = frame.DocZoomValue[1];
                    t_zoomdisp.Text = frame.DocZoomValue[1].ToString() + "%";
                    break;
                case 2:
                    DoctheLowerToolbar.TeRotate.Value = frame.rotateDegree[2];
                    DoctheLowerToolbar.Tezoom.Value = frame.DocZoomValue[2];
                    t_zoomdisp.Text = frame.DocZoomValue[2].ToString() + "%";
                    break;
                case 3:
                    DoctheLowerToolbar.TeRotate.Value = frame.rotateDegree[3];
                    DoctheLowerToolbar.Tezoom.Value = frame.DocZoomValue[3];
                    t_zoomdisp.Text = frame.DocZoomValue[3].ToString() + "%";
                    break;
            }
            DoctheLowerToolbar.TeRotate.TrackValueChaned += DocTeRotate_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned += DocTezoom_ValueChaned;
            //換單一影像操作視窗
            if (SaveSelectedWindowsIndex != wnds.SelectedWindowIndex)
            {
                // Each of the four selected-window indexes has its own measurement list, copied to
                // an array of rows.
                string[][] result = null;
                tbResult.Text = "";
                switch (wnds.SelectedWindowIndex)
                {
                    case 0:
                        result = Measured_output1.ToArray();
                        break;
                    case 1:
                        result = Measured_output2.ToArray();
                        break;
                    case 2:
                        result = Measured_output3.ToArray();
                        break;
                    case 3:
                        result = Measured_output4.ToArray();
                        break;
                }
                // For each row, column 2 is written alone when the product name is "TalmeLix",
                // otherwise column 3 and column 2 are joined with no separator; then every
                // non-empty column from 4 onward goes on its own line, and a blank line separates
                // rows.
                if (result.Length > 0)
                {
                    for (int i = 0; i < result.Length; i++)
                    {
                        if (Application.ProductName == "TalmeLix")
                            tbResult.AppendText(result[i][2]);
                        else
                            tbResult.AppendText(result[i][3] + result[i][2]);
                        tbResult.AppendText("\r\n");
                        for (int ii = 4; ii < result[i].Length; ii++)
                        {
                            if (!String.IsNullOrEmpty(result[i][ii]))
                            {
                                tbResult.AppendText(result[i][ii]);
                                tbResult.AppendText("\r\n");
                            }
                        }
                        tbResult.AppendText("\r\n");
                    }
                }
            }
            // The chained assignment stores the current selected index in both fields, which is
            // what the comparison above checks on the next click.
            bClearResult = SaveSelectedWindowsIndex = wnds.SelectedWindowIndex;


            // The cross-rule button mirrors the per-window flag stored for the selected window.
            if (frame.Doc_bShowCrossRule[wnds.SelectedWindowIndex])
                DoccrossRulesetting.BtCrossRule.Selected = true;
            else
                DoccrossRulesetting.BtCrossRule.Selected = false;
        }
        /// <summary>
        /// Unlike the first window's handler, this one always loads the toolbar from slot 1, leaves
        /// the zoom label unchanged, and rebuilds tbResult on every click without checking the
        /// saved index.
        /// </summary>
        private void pnDoc2_OnLButtonDown(object sender, AxKoDrawLib._DKoDrawEvents_OnLButtonDownEvent e)
        {
            // Detaching around the two assignments keeps the stored rotation and zoom from being
            // applied back to the windows.
            DoctheLowerToolbar.TeRotate.TrackValueChaned -= DocTeRotate_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.TeRotate.Value = frame.rotateDegree[1];
            DoctheLowerToolbar.Tezoom.Value = frame.DocZoomValue[1];
            DoctheLowerToolbar.TeRotate.TrackValueChaned += DocTeRotate_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned += DocTezoom_ValueChaned;
            string[][] result = null;
            tbResult.Text = "";
            // The result list is still chosen by the selected window index, not by this window's
            // own slot.
            switch (wnds.SelectedWindowIndex)
            {
                case 0:
                    result = Measured_output1.ToArray();
                    break;
                case 1:
                    result = Measured_output2.ToArray();
                    break;
                case 2:
                    result = Measured_output3.ToArray();
                    break;
                case 3:
                    result = Measured_output4.ToArray();
                    break;
            }
            // Rows are formatted exactly as in the first window's handler: column 2, optionally
            // prefixed by column 3, then non-empty columns from 4 on, then a blank line.
            if (result.Length > 0)
            {
                for (int i = 0; i < result.Length; i++)
                {
                    if (Application.ProductName == "TalmeLix")
                        tbResult.AppendText(result[i][2]);
                    else
                        tbResult.AppendText(result[i][3] + result[i][2]);
                    tbResult.AppendText("\r\n");
                    for (int ii = 4; ii < result[i].Length; ii++)
                    {
                        if (!String.IsNullOrEmpty(result[i][ii]))
                        {
                            tbResult.AppendText(result[i][ii]);
                            tbResult.AppendText("\r\n");
                        }
                    }
                    tbResult.AppendText("\r\n");
                }
            }
        }
        /// <summary>
        /// Same as the second window's handler, but the toolbar is loaded from slot 2.
        /// </summary>
        private void pnDoc3_OnLButtonDown(object sender, AxKoDrawLib._DKoDrawEvents_OnLButtonDownEvent e)
        {
            DoctheLowerToolbar.TeRotate.TrackValueChaned -= DocTeRotate_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.TeRotate.Value = frame.rotateDegree[2];
            DoctheLowerToolbar.Tezoom.Value = frame.DocZoomValue[2];
            DoctheLowerToolbar.TeRotate.TrackValueChaned += DocTeRotate_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned += DocTezoom_ValueChaned;
            string[][] result = null;
            tbResult.Text = "";
            switch (wnds.SelectedWindowIndex)
            {
                case 0:
                    result = Measured_output1.ToArray();
                    break;
                case 1:
                    result = Measured_output2.ToArray();
                    break;
                case 2:
                    result = Measured_output3.ToArray();
                    break;
                case 3:
                    result = Measured_output4.ToArray();
                    break;
            }
            if (result.Length > 0)
            {
                for (int i = 0; i < result.Length; i++)
                {
                    if (Application.ProductName == "TalmeLix")
                        tbResult.AppendText(result[i][2]);
                    else
                        tbResult.AppendText(result[i][3] + result[i][2]);
                    tbResult.AppendText("\r\n");
                    for (int ii = 4; ii < result[i].Length; ii++)
                    {
                        if (!String.IsNullOrEmpty(result[i][ii]))
                        {
                            tbResult.AppendText(result[i][ii]);
                            tbResult.AppendText("\r\n");
                        }
                    }
                    tbResult.AppendText("\r\n");
                }
            }
        }
        /// <summary>
        /// Same as the second window's handler, but the toolbar is loaded from slot 3.
        /// </summary>
        private void pnDoc4_OnLButtonDown(object sender, AxKoDrawLib._DKoDrawEvents_OnLButtonDownEvent e)
        {
            DoctheLowerToolbar.TeRotate.TrackValueChaned -= DocTeRotate_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.TeRotate.Value = frame.rotateDegree[3];
            DoctheLowerToolbar.Tezoom.Value = frame.DocZoomValue[3];
            DoctheLowerToolbar.TeRotate.TrackValueChaned += DocTeRotate_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned += DocTezoom_ValueChaned;
            string[][] result = null;
            tbResult.Text = "";
            switch (wnds.SelectedWindowIndex)
            {
                case 0:
                    result = Measured_output1.ToArray();
                    break;
                case 1:
                    result = Measured_output2.ToArray();
                    break;
                case 2:
                    result = Measured_output3.ToArray();
                    break;
                case 3:
                    result = Measured_output4.ToArray();
                    break;
            }
            if (result.Length > 0)
            {
                for (int i = 0; i < result.Length; i++)
                {
                    if (Application.ProductName == "TalmeLix")
                        tbResult.AppendText(result[i][2]);
                    else
                        tbResult.AppendText(result[i][3] + result[i][2]);
                    tbResult.AppendText("\r\n");
                    for (int ii = 4; ii < result[i].Length; ii++)
                    {
                        if (!String.IsNullOrEmpty(result[i][ii]))
                        {
                            tbResult.AppendText(result[i][ii]);
                            tbResult.AppendText("\r\n");
                        }
                    }
                    tbResult.AppendText("\r\n");
                }
            }
        }

        private void pnDoc1_OnZoomChanged(object sender, AxKoDrawLib._DKoDrawEvents_OnZoomChangedEvent e)
        {
            // Ten removals clear any duplicate subscriptions before the trackbar value is set from
            // the window; one subscription is restored at the end.
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            // Resets the trackbar range to 1 through 200 on every zoom event.
            DoctheLowerToolbar.Tezoom.Max = 200;
            DoctheLowerToolbar.Tezoom.Min = 1;
            // The reported zoom is clamped to 0 through 200: 250 becomes 200, -5 becomes 0, and
            // 120 passes through.
            if (e.nZoom >= 200)
            {
                e.nZoom = 200;
            }
            else if (e.nZoom <= 0)
            {
                e.nZoom = 0;
            }
            // The percent label is updated only when IsIPCAM_mode is 0; the trackbar and stored
            // value are updated in either mode.
            if (this.IsIPCAM_mode == 0)
            {
                t_zoomdisp.Text = e.nZoom.ToString() + "%";
            }
            // Writes to slot 0 however the handler was reached; the zoom-step handler attaches
            // this handler to the first window only, and each other window to its own handler
            // and slot.
            frame.DocZoomValue[0] = DoctheLowerToolbar.Tezoom.Value = e.nZoom;
            // Restores one subscription so later trackbar moves zoom the windows again.
            DoctheLowerToolbar.Tezoom.TrackValueChaned += DocTezoom_ValueChaned;
        }
        private void pnDoc2_OnZoomChanged(object sender, AxKoDrawLib._DKoDrawEvents_OnZoomChangedEvent e)
        {
            // Eleven removals, then the same range reset and clamping as the first window's
            // handler.
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.Max = 200;
            DoctheLowerToolbar.Tezoom.Min = 1;
            if (e.nZoom >= 200)
            {
                e.nZoom = 200;
            }
            else if (e.nZoom <= 0)
            {
                e.nZoom = 0;
            }
            if (this.IsIPCAM_mode == 0)
            {
                t_zoomdisp.Text = e.nZoom.ToString() + "%";
            }
            // Records the clamped zoom in slot 1 and moves the trackbar to it.
            frame.DocZoomValue[1] = DoctheLowerToolbar.Tezoom.Value = e.nZoom;
            DoctheLowerToolbar.Tezoom.TrackValueChaned += DocTezoom_ValueChaned;
        }
        /// <summary>
        /// Same as the first window's handler, but writes slot 2.
        /// </summary>
        private void pnDoc3_OnZoomChanged(object sender, AxKoDrawLib._DKoDrawEvents_OnZoomChangedEvent e)
        {
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.Max = 200;
            DoctheLowerToolbar.Tezoom.Min = 1;
            if (e.nZoom >= 200)
            {
                e.nZoom = 200;
            }
            else if (e.nZoom <= 0)
            {
                e.nZoom = 0;
            }
            if (this.IsIPCAM_mode == 0)
            {
                t_zoomdisp.Text = e.nZoom.ToString() + "%";
            }
            frame.DocZoomValue[2] = DoctheLowerToolbar.Tezoom.Value = e.nZoom;
            DoctheLowerToolbar.Tezoom.TrackValueChaned += DocTezoom_ValueChaned;
        }
        /// <summary>
        /// Same as the first window's handler, but writes slot 3.
        /// </summary>
        private void pnDoc4_OnZoomChanged(object sender, AxKoDrawLib._DKoDrawEvents_OnZoomChangedEvent e)
        {
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.TrackValueChaned -= DocTezoom_ValueChaned;
            DoctheLowerToolbar.Tezoom.Max = 200;
            DoctheLowerToolbar.Tezoom.Min = 1;
            if (e.nZoom >= 200)
            {
                e.nZoom = 200;
            }
            else if (e.nZoom <= 0)
            {
                e.nZoom = 0;
            }
            if (this.IsIPCAM_mode == 0)
            {
                t_zoomdisp.Text = e.nZoom.ToString() + "%";
            }
            frame.DocZoomValue[3] = DoctheLowerToolbar.Tezoom.Value = e.nZoom;
            DoctheLowerToolbar.Tezoom.TrackValueChaned += DocTezoom_ValueChaned;
        }

        private void MultipleScreen_OnRButtonUP(object sender, AxKoDrawLib._DKoDrawEvents_OnRButtonUPEvent e)
        {
            // A nonzero entity id opens the measuring form for that entity at the cursor; an id of
            // 0 does nothing.
            if (e.entityId != 0)
            {
                OneMeasuringShowForm(e.entityId, e.entityType, Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        private void pnDoc1_OnRButtonUP(object sender, AxKoDrawLib._DKoDrawEvents_OnRButtonUPEvent e)
        {
            // Only the first matching branch runs: full-screen menu, then slideshow menu when a
            // picture path is set, then the measuring form for a clicked entity, then the
            // open-file action when the first tab is not selected.
            if (IsFullScreen)
            {
                this.mnFullScreenRight.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (!String.IsNullOrEmpty(showpictruePath))
            {
                this.mnRightSlideshow.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (e.entityId != 0)
            {
                OneMeasuringShowForm(e.entityId, e.entityType, Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (tabBar.SelectedIndex != 0)
            {
                // Calls the open-file click handler directly, passing t_Open as sender and null
                // event args.
                Menu1OpenFile_Click(t_Open, null);
            }
        }
        /// <summary>
        /// Same order of checks as the first window's right-click handler.
        /// </summary>
        private void pnDoc2_OnRButtonUP(object sender, AxKoDrawLib._DKoDrawEvents_OnRButtonUPEvent e)
        {
            if (IsFullScreen)
            {
                this.mnFullScreenRight.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (!String.IsNullOrEmpty(showpictruePath))
            {
                this.mnRightSlideshow.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (e.entityId != 0)
            {
                OneMeasuringShowForm(e.entityId, e.entityType, Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (tabBar.SelectedIndex != 0)
            {
                Menu1OpenFile_Click(t_Open, null);
            }
        }
        /// <summary>
        /// Same order of checks as the first window's right-click handler.
        /// </summary>
        private void pnDoc3_OnRButtonUP(object sender, AxKoDrawLib._DKoDrawEvents_OnRButtonUPEvent e)
        {
            if (IsFullScreen)
            {
                this.mnFullScreenRight.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (!String.IsNullOrEmpty(showpictruePath))
            {
                this.mnRightSlideshow.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (e.entityId != 0)
            {
                OneMeasuringShowForm(e.entityId, e.entityType, Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (tabBar.SelectedIndex != 0)
            {
                Menu1OpenFile_Click(t_Open, null);
            }
        }
        /// <summary>
        /// Same order of checks as the first window's right-click handler.
        /// </summary>
        private void pnDoc4_OnRButtonUP(object sender, AxKoDrawLib._DKoDrawEvents_OnRButtonUPEvent e)
        {
            if (IsFullScreen)
            {
                this.mnFullScreenRight.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (!String.IsNullOrEmpty(showpictruePath))
            {
                this.mnRightSlideshow.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (e.entityId != 0)
            {
                OneMeasuringShowForm(e.entityId, e.entityType, Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (tabBar.SelectedIndex != 0)
            {
                Menu1OpenFile_Click(t_Open, null);
            }
        }

        private void pnDoc1_OnCanvasMoving(object sender, AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEvent e)
        {
        }
        private void pnDoc2_OnCanvasMoving(object sender, AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEvent e)
        {
        }
        private void pnDoc3_OnCanvasMoving(object sender, AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEvent e)
        {
        }
        private void pnDoc4_OnCanvasMoving(object sender, AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEvent e)
        {
        }

        /// <summary>
        /// Clears the length, name and text fields of cf and shows the screen length reported by
        /// the event in cfPix.
        /// </summary>
        private void pnDoc1_OnDemarcateChanged(object sender, AxKoDrawLib._DKoDrawEvents_OnDemarcateChangedEvent e)
        {
            this.cf.cfleangth.Text = "";
            this.cf.cfname.Text = "";
            this.cf.cfPix.Text = e.screen_length.ToString();
            this.cf.cftxt.Text = "";
        }
        /// <summary>
        /// Creating a demarcation fills cf exactly as a change does: three fields cleared and the
        /// screen length shown.
        /// </summary>
        private void pnDoc1_OnCreateDemarcate(object sender, AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEvent e)
        {
            this.cf.cfleangth.Text = "";
            this.cf.cfname.Text = "";
            this.cf.cfPix.Text = e.screen_length.ToString();
            this.cf.cftxt.Text = "";
        }
        /// <summary>
        /// Same as the first window's create handler, driven by the second window's event.
        /// </summary>
        private void pnDoc2_OnCreateDemarcate(object sender, AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEvent e)
        {
            this.cf.cfleangth.Text = "";
            this.cf.cfname.Text = "";
            this.cf.cfPix.Text = e.screen_length.ToString();
            this.cf.cftxt.Text = "";
        }
    }
}
