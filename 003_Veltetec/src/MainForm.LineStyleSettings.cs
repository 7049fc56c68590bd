/*
 * Partial MainForm event handlers that copy line style settings from whichever settings panel the
 * user changed into its sibling panels, then push them into the AxKoDraw controls. The settings
 * handled here are colour, line type, the radio-button choice held in FontType, line width and the
 * cross-rule value. Most values go to each window in wnds.KoWindows, to MultipleScreen and to the
 * selected camera's KoWnd. Colour and FontType reach only the selected camera. Every KoSetParam
 * pair is chosen from the shared KodarwParam field, and line type and width are also saved per
 * display screen in frame arrays indexed by the selected panel. Sibling controls are updated with
 * their change handlers detached, so copying a value does not start the same update again.
 */
#region Namespaces

using System;
using System.Windows.Forms;

using Veltetec.oComponent;
using Veltetec.oTool;

#endregion
namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Applies the picked colour to the selected camera's KoWnd only and returns at once when
        /// no camera is selected. Each use converts drawsetting.KoColorPicker.SelectedRGBColor
        /// through GetCustomColor and casts the result to int.
        /// </summary>
        private void KoColorPicker_ColorChanged(object sender, EventArgs e)
        {
            CamUi c;

            c = frame.SelectedCam;
            if (c == null)
                return;

            EDrawArgument ColorCodarwParam;
            EDrawArgument LineTypeKodarwParam;
            

            // When KodarwParam is argSetBackColor, argSetForeColor goes first and argSetBackColor
            // second. Otherwise KodarwParam goes first and argSetForeColor second, so KodarwParam
            // always occupies the first slot unless it is argSetBackColor.
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                ColorCodarwParam = EDrawArgument.argSetForeColor;
                LineTypeKodarwParam = EDrawArgument.argSetBackColor;
            }
            else
            {
                ColorCodarwParam = KodarwParam;
                LineTypeKodarwParam = EDrawArgument.argSetForeColor;
            }
            c.KoWnd.KoSetParam((int)ColorCodarwParam, (int)LineTypeKodarwParam, (int)GetCustomColor(drawsetting.KoColorPicker.SelectedRGBColor));
            int LineType;

            // LineType here holds the converted colour value, the same int sent on the line above,
            // and not a combo-box index.
            LineType = (int)GetCustomColor(drawsetting.KoColorPicker.SelectedRGBColor);
            c.KoWnd.KoSetParam(38, 0, 1);
            c.KoWnd.KoSetParam(0, 0, LineType);

            // The colour goes to ids 25, 24, 27, 26 and 28 with second argument 1. The line-type
            // handlers use these ids with 4, and the width handler uses them with 3.
            c.KoWnd.KoSetParam(25, 1, (int)GetCustomColor(drawsetting.KoColorPicker.SelectedRGBColor));
            c.KoWnd.KoSetParam(24, 1, (int)GetCustomColor(drawsetting.KoColorPicker.SelectedRGBColor));
            c.KoWnd.KoSetParam(27, 1, (int)GetCustomColor(drawsetting.KoColorPicker.SelectedRGBColor));
            c.KoWnd.KoSetParam(26, 1, (int)GetCustomColor(drawsetting.KoColorPicker.SelectedRGBColor));
            c.KoWnd.KoSetParam(28, 1, (int)GetCustomColor(drawsetting.KoColorPicker.SelectedRGBColor));
        }

        /// <summary>
        /// The draw panel's line-type combo shares AllLineType_SetValue with the measure panel's
        /// combo, so both follow one update path.
        /// </summary>
        private void drawCblineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            AllLineType_SetValue(sender);
        }

        /// <summary>
        /// Reads the draw panel's radio buttons, ticks the matching button on the measure panel and
        /// sends the chosen FontType to the selected camera's KoWnd. Nothing happens when no camera
        /// is selected.
        /// </summary>
        private void drawRbLineFontx_CheckedChanged(object sender, EventArgs e)
        {
            CamUi c;

            c = frame.SelectedCam;
            if (c == null)
                return;

            int FontType;
            EDrawArgument ColorCodarwParam;
            EDrawArgument LineTypeKodarwParam;

            FontType = 0;
            // Same pair rule as the colour handler, but with argSetLineType in place of
            // argSetForeColor.
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                ColorCodarwParam = EDrawArgument.argSetLineType;
                LineTypeKodarwParam = EDrawArgument.argSetBackColor;
            }
            else
            {
                ColorCodarwParam = KodarwParam;
                LineTypeKodarwParam = EDrawArgument.argSetLineType;
            }

            // Each measure-panel button is detached from measureRbLineFontx_CheckedChanged before
            // it is ticked and reattached afterwards. Without this, ticking it would run that
            // handler, which writes back into this panel. The checks run in the order z, x, dz,
            // dx, dsdz and yield 0, 2, 1, 3, 4. A later checked button overrides an earlier one,
            // and FontType stays 0 if none is checked.
            if (drawset.RbLineFontz.Checked)
            {
                measureset.RbLineFontz.CheckedChanged -= new System.EventHandler(this.measureRbLineFontx_CheckedChanged);
                measureset.RbLineFontz.Checked = true;
                measureset.RbLineFontz.CheckedChanged += new System.EventHandler(this.measureRbLineFontx_CheckedChanged);
                FontType = 0;
            }
            if (drawset.RbLineFontx.Checked)
            {
                measureset.RbLineFontx.CheckedChanged -= new System.EventHandler(this.measureRbLineFontx_CheckedChanged);
                measureset.RbLineFontx.Checked = true;
                measureset.RbLineFontx.CheckedChanged += new System.EventHandler(this.measureRbLineFontx_CheckedChanged);
                FontType = 2;
            }
            if (drawset.RbLineFontdz.Checked)
            {
                measureset.RbLineFontdz.CheckedChanged -= new System.EventHandler(this.measureRbLineFontx_CheckedChanged);
                measureset.RbLineFontdz.Checked = true;
                measureset.RbLineFontdz.CheckedChanged += new System.EventHandler(this.measureRbLineFontx_CheckedChanged);
                FontType = 1;
            }
            if (drawset.RbLineFontdx.Checked)
            {
                measureset.RbLineFontdx.CheckedChanged -= new System.EventHandler(this.measureRbLineFontx_CheckedChanged);
                measureset.RbLineFontdx.Checked = true;
                measureset.RbLineFontdx.CheckedChanged += new System.EventHandler(this.measureRbLineFontx_CheckedChanged);
                FontType = 3;
            }
            if (drawset.RbLineFontdsdz.Checked)
            {
                measureset.RbLineFontdsdz.CheckedChanged -= new System.EventHandler(this.measureRbLineFontx_CheckedChanged);
                measureset.RbLineFontdsdz.Checked = true;
                measureset.RbLineFontdsdz.CheckedChanged += new System.EventHandler(this.measureRbLineFontx_CheckedChanged);
                FontType = 4;
            }
            // FontType is sent once under the computed pair, then under fixed ids 25, 24, 27, 26,
            // 28, 31 and 4, each with second argument 4.
            c.KoWnd.KoSetParam((int)ColorCodarwParam, (int)LineTypeKodarwParam, FontType);
            c.KoWnd.KoSetParam(25, 4, FontType);
            c.KoWnd.KoSetParam(24, 4, FontType);
            c.KoWnd.KoSetParam(27, 4, FontType);
            c.KoWnd.KoSetParam(26, 4, FontType);
            c.KoWnd.KoSetParam(28, 4, FontType);
            c.KoWnd.KoSetParam(31, 4, FontType);
            c.KoWnd.KoSetParam(4, 4, FontType);
        }
        /// <summary>
        /// Shared by the line-type combo handlers. The sender must be a ComboBoxExLineX, because
        /// the first c.SelectedIndex read depends on the cast. The method syncs five combo boxes,
        /// then sends the index as a line type to every window, MultipleScreen and the selected
        /// camera, and finally records it for the selected display screen.
        /// </summary>
        private void AllLineType_SetValue(object sender)
        {
            AxKoDrawLib.AxKoDraw KW;
            int LineType;
            EDrawArgument ColorCodarwParam;
            EDrawArgument LineTypeKodarwParam;
            ComboBoxExLineX c = sender as ComboBoxExLineX;

            // Each combo's handler is detached while its SelectedIndex is set and reattached
            // afterwards. The draw and measure handlers both call back into this method, so
            // setting the index with the handler attached would run the whole update again.
            drawset.CblineType.SelectedIndexChanged -= new System.EventHandler(this.drawCblineType_SelectedIndexChanged);
            drawset.CblineType.SelectedIndex = c.SelectedIndex;
            drawset.CblineType.SelectedIndexChanged += new System.EventHandler(this.drawCblineType_SelectedIndexChanged);

            measureset.CblineType.SelectedIndexChanged -= new System.EventHandler(this.measureCblineType_SelectedIndexChanged);
            measureset.CblineType.SelectedIndex = c.SelectedIndex;
            measureset.CblineType.SelectedIndexChanged += new System.EventHandler(this.measureCblineType_SelectedIndexChanged);

            Docdrawset.CblineType.SelectedIndexChanged -= new System.EventHandler(this.DocdrawsetCblineType_SelectedIndexChanged);
            Docdrawset.CblineType.SelectedIndex = c.SelectedIndex;
            Docdrawset.CblineType.SelectedIndexChanged += new System.EventHandler(this.DocdrawsetCblineType_SelectedIndexChanged);

            Docmeasureset.CblineType.SelectedIndexChanged -= new System.EventHandler(this.DocmeasuresetCblineType_SelectedIndexChanged);
            Docmeasureset.CblineType.SelectedIndex = c.SelectedIndex;
            Docmeasureset.CblineType.SelectedIndexChanged += new System.EventHandler(this.DocmeasuresetCblineType_SelectedIndexChanged);

            cmbLineType.SelectedIndexChanged -= new System.EventHandler(this.DocmeasuresetCblineType_SelectedIndexChanged);
            cmbLineType.SelectedIndex = c.SelectedIndex;
            cmbLineType.SelectedIndexChanged += new System.EventHandler(this.DocmeasuresetCblineType_SelectedIndexChanged);

            LineType = 0;

            // When KodarwParam is argSetBackColor, the pair is (argSetLineType, argSetBackColor);
            // otherwise it is (KodarwParam, argSetLineType). This pair is not used before it is
            // reassigned below.
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                ColorCodarwParam = EDrawArgument.argSetLineType;
                LineTypeKodarwParam = EDrawArgument.argSetBackColor;
            }
            else
            {
                ColorCodarwParam = KodarwParam;
                LineTypeKodarwParam = EDrawArgument.argSetLineType;
            }
            // Indices 0 to 4 map to the same line type. Any other index, such as -1 when nothing
            // is selected, leaves LineType at 0.
            switch (c.SelectedIndex)
            {
                case 0: LineType = 0; break;
                case 1: LineType = 1; break;
                case 2: LineType = 2; break;
                case 3: LineType = 3; break;
                case 4: LineType = 4; break;
            }
            
            // Every window gets fixed ids 4, 25, 24, 27, 26 and 28 with second argument 4. It also
            // gets KoSetSelectedEntityParam with 4 and the line type.
            foreach (AxKoDrawLib.AxKoDraw KoWnd in wnds.KoWindows)
            {
                KW = KoWnd as AxKoDrawLib.AxKoDraw;
                KW.KoSetParam(4, 4, LineType);
                KW.KoSetParam(25, 4, LineType);
                KW.KoSetParam(24, 4, LineType);
                KW.KoSetParam(27, 4, LineType);
                KW.KoSetParam(26, 4, LineType);
                KW.KoSetParam(28, 4, LineType);
                KW.KoSetSelectedEntityParam(4, LineType, 0);
            }
            // Moves keyboard focus to videoTool before MultipleScreen receives the same fixed ids
            // and selected-entity call as each window.
            videoTool.Focus();
            MultipleScreen.KoSetParam(4, 4, LineType);
            MultipleScreen.KoSetParam(25, 4, LineType);
            MultipleScreen.KoSetParam(24, 4, LineType);
            MultipleScreen.KoSetParam(27, 4, LineType);
            MultipleScreen.KoSetParam(26, 4, LineType);
            MultipleScreen.KoSetParam(28, 4, LineType);
            MultipleScreen.KoSetSelectedEntityParam(4, LineType, 0); 


            LineType = 0;

            // Second pass: the pair switches to argSetCalcLineType, either (argSetCalcLineType,
            // argSetBackColor) or (KodarwParam, argSetCalcLineType), and is sent to MultipleScreen
            // only.
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                ColorCodarwParam = EDrawArgument.argSetCalcLineType;
                LineTypeKodarwParam = EDrawArgument.argSetBackColor;
            }
            else
            {
                ColorCodarwParam = KodarwParam;
                LineTypeKodarwParam = EDrawArgument.argSetCalcLineType;
            }

            switch (c.SelectedIndex)
            {
                case 0: LineType = 0; break;
                case 1: LineType = 1; break;
                case 2: LineType = 2; break;
                case 3: LineType = 3; break;
                case 4: LineType = 4; break;
            }
            MultipleScreen.KoSetParam((int)ColorCodarwParam, (int)LineTypeKodarwParam, LineType);

            LineType = 0;

            // Third pass: the argSetCalcLineType pair is recomputed the same way and sent to every
            // window in wnds.KoWindows.
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                ColorCodarwParam = EDrawArgument.argSetCalcLineType;
                LineTypeKodarwParam = EDrawArgument.argSetBackColor;
            }
            else
            {
                ColorCodarwParam = KodarwParam;
                LineTypeKodarwParam = EDrawArgument.argSetCalcLineType;
            }

            switch (c.SelectedIndex)
            {
                case 0: LineType = 0; break;
                case 1: LineType = 1; break;
                case 2: LineType = 2; break;
                case 3: LineType = 3; break;
                case 4: LineType = 4; break;
            }
            foreach (AxKoDrawLib.AxKoDraw KoWnd in wnds.KoWindows)
            {
                KW = KoWnd as AxKoDrawLib.AxKoDraw;
                KW.KoSetParam((int)ColorCodarwParam, (int)LineTypeKodarwParam, LineType);
            }

            // Runs only when a camera is selected and it has a KoWnd. That KoWnd gets the
            // argSetLineType pair, the fixed ids including 31, the selected-entity call and, last,
            // the argSetCalcLineType pair.
            if (frame.SelectedCam != null)
            {
                if (frame.SelectedCam.KoWnd != null)
                {
                    LineType = 0;

                    if (KodarwParam == EDrawArgument.argSetBackColor)
                    {
                        ColorCodarwParam = EDrawArgument.argSetLineType;
                        LineTypeKodarwParam = EDrawArgument.argSetBackColor;
                    }
                    else
                    {
                        ColorCodarwParam = KodarwParam;
                        LineTypeKodarwParam = EDrawArgument.argSetLineType;
                    }
                    switch (c.SelectedIndex)
                    {
                        case 0: LineType = 0; break;
                        case 1: LineType = 1; break;
                        case 2: LineType = 2; break;
                        case 3: LineType = 3; break;
                        case 4: LineType = 4; break;
                    }
                    frame.SelectedCam.KoWnd.KoSetParam((int)ColorCodarwParam, (int)LineTypeKodarwParam, LineType);
                    frame.SelectedCam.KoWnd.KoSetParam(25, 4, LineType);
                    frame.SelectedCam.KoWnd.KoSetParam(24, 4, LineType);
                    frame.SelectedCam.KoWnd.KoSetParam(27, 4, LineType);
                    frame.SelectedCam.KoWnd.KoSetParam(26, 4, LineType);
                    frame.SelectedCam.KoWnd.KoSetParam(28, 4, LineType);
                    frame.SelectedCam.KoWnd.KoSetParam(31, 4, LineType);
                    frame.SelectedCam.KoWnd.KoSetParam(4, 4, LineType);
                    frame.SelectedCam.KoWnd.KoSetSelectedEntityParam(4, LineType, 0);
                    // Scans the display panels and keeps the Index of the last selected one. For
                    // example, with panels of Index 0 to 3 and panel 2 selected, Cnt becomes 2. If
                    // none is selected, Cnt stays 0 and slot 0 is written.
                    int Cnt = 0;
                    foreach (PanelEx p in frame.openCams.DispalyScreens)
                    {
                        if (p.Selected == true)
                        {
                            Cnt = p.Index;
                        }
                    }
                    // drawset.CblineType was set to c.SelectedIndex at the top, so this stores the
                    // new index whichever combo raised the event.
                    frame.drawsetTeLineType[Cnt] = drawset.CblineType.SelectedIndex;
                    LineType = 0;

                    if (KodarwParam == EDrawArgument.argSetBackColor)
                    {
                        ColorCodarwParam = EDrawArgument.argSetCalcLineType;
                        LineTypeKodarwParam = EDrawArgument.argSetBackColor;
                    }
                    else
                    {
                        ColorCodarwParam = KodarwParam;
                        LineTypeKodarwParam = EDrawArgument.argSetCalcLineType;
                    }
                    switch (c.SelectedIndex)
                    {
                        case 0: LineType = 0; break;
                        case 1: LineType = 1; break;
                        case 2: LineType = 2; break;
                        case 3: LineType = 3; break;
                        case 4: LineType = 4; break;
                    }
                    frame.SelectedCam.KoWnd.KoSetParam((int)ColorCodarwParam, (int)LineTypeKodarwParam, LineType);
                }
            }
        }
        /// <summary>
        /// The measure panel's combo uses the same shared path as the draw panel's combo.
        /// </summary>
        private void measureCblineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            AllLineType_SetValue(sender);
        }
        /// <summary>
        /// Mirror of drawRbLineFontx_CheckedChanged with the roles swapped. It reads the measure
        /// panel and ticks the draw panel's buttons while their drawRbLineFontx_CheckedChanged
        /// handler is detached. It returns early when no camera is selected.
        /// </summary>
        private void measureRbLineFontx_CheckedChanged(object sender, EventArgs e)
        {
            CamUi c;

            c = frame.SelectedCam;
            if (c == null)
                return;

            int FontType;
            EDrawArgument ColorCodarwParam;
            EDrawArgument LineTypeKodarwParam;

            FontType = 0;
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                ColorCodarwParam = EDrawArgument.argSetLineType;
                LineTypeKodarwParam = EDrawArgument.argSetBackColor;
            }
            else
            {
                ColorCodarwParam = KodarwParam;
                LineTypeKodarwParam = EDrawArgument.argSetLineType;
            }

            // Same order and values as the draw handler: z gives 0, x gives 2, dz gives 1, dx
            // gives 3 and dsdz gives 4. The last checked button wins, and the default is 0.
            if (measureset.RbLineFontz.Checked)
            {
                drawset.RbLineFontz.CheckedChanged -= new System.EventHandler(this.drawRbLineFontx_CheckedChanged);
                drawset.RbLineFontz.Checked = true;
                drawset.RbLineFontz.CheckedChanged += new System.EventHandler(this.drawRbLineFontx_CheckedChanged);
                FontType = 0;
            }
            if (measureset.RbLineFontx.Checked)
            {
                drawset.RbLineFontx.CheckedChanged -= new System.EventHandler(this.drawRbLineFontx_CheckedChanged);
                drawset.RbLineFontx.Checked = true;
                drawset.RbLineFontx.CheckedChanged += new System.EventHandler(this.drawRbLineFontx_CheckedChanged);
                FontType = 2;
            }
            if (measureset.RbLineFontdz.Checked)
            {
                drawset.RbLineFontdz.CheckedChanged -= new System.EventHandler(this.drawRbLineFontx_CheckedChanged);
                drawset.RbLineFontdz.Checked = true;
                drawset.RbLineFontdz.CheckedChanged += new System.EventHandler(this.drawRbLineFontx_CheckedChanged);
                FontType = 1;
            }
            if (measureset.RbLineFontdx.Checked)
            {
                drawset.RbLineFontdx.CheckedChanged -= new System.EventHandler(this.drawRbLineFontx_CheckedChanged);
                drawset.RbLineFontdx.Checked = true;
                drawset.RbLineFontdx.CheckedChanged += new System.EventHandler(this.drawRbLineFontx_CheckedChanged);
                FontType = 3;
            }
            if (measureset.RbLineFontdsdz.Checked)
            {
                drawset.RbLineFontdsdz.CheckedChanged -= new System.EventHandler(this.drawRbLineFontx_CheckedChanged);
                drawset.RbLineFontdsdz.Checked = true;
                drawset.RbLineFontdsdz.CheckedChanged += new System.EventHandler(this.drawRbLineFontx_CheckedChanged);
                FontType = 4;
            }
            // The selected camera gets FontType under the computed pair, then under ids 25, 24,
            // 27, 26, 28, 31 and 4 with second argument 4, as in the draw handler.
            c.KoWnd.KoSetParam((int)ColorCodarwParam, (int)LineTypeKodarwParam, FontType);
            c.KoWnd.KoSetParam(25, 4, FontType);
            c.KoWnd.KoSetParam(24, 4, FontType);
            c.KoWnd.KoSetParam(27, 4, FontType);
            c.KoWnd.KoSetParam(26, 4, FontType);
            c.KoWnd.KoSetParam(28, 4, FontType);
            c.KoWnd.KoSetParam(31, 4, FontType);
            c.KoWnd.KoSetParam(4, 4, FontType);
        }
        /// <summary>
        /// The draw panel's width track bar routes to the shared width update.
        /// </summary>
        private void drawTeLineWidth_ValueChaned(object sender, EventArgs e)
        {
            AllTeLineWidth_SetValue(sender);
        }

        /// <summary>
        /// Shared by the width track-bar handlers. The sender must be a TrackEditBarEx, whose Value
        /// is used unchanged as the width. The value is copied into five track bars and sent as
        /// both calc line width and line width to the windows, MultipleScreen and the selected
        /// camera. It is then saved in two per-screen arrays.
        /// </summary>
        private void AllTeLineWidth_SetValue(object sender)
        {
            // Delay(30) runs before anything else, including the first read of c.Value.
            Delay(30);

            AxKoDrawLib.AxKoDraw KW;
            EDrawArgument ColorCodarwParam;
            EDrawArgument LineTypeKodarwParam;

            TrackEditBarEx c = sender as TrackEditBarEx;

            // Each track bar is detached from its TrackValueChaned handler while Value is set and
            // reattached afterwards. This stops the copied value from raising the width update
            // again.
            Docdrawset.TeLineWidth.TrackValueChaned -= new System.EventHandler(this.DocdrawsetTeLineWidth_ValueChaned);
            Docdrawset.TeLineWidth.Value = c.Value;
            Docdrawset.TeLineWidth.TrackValueChaned += new System.EventHandler(this.DocdrawsetTeLineWidth_ValueChaned);

            Docmeasureset.TeLineWidth.TrackValueChaned -= new System.EventHandler(this.DocmeasuresetTeLineWidth_ValueChaned);
            Docmeasureset.TeLineWidth.Value = c.Value;
            Docmeasureset.TeLineWidth.TrackValueChaned += new System.EventHandler(this.DocmeasuresetTeLineWidth_ValueChaned);

            drawset.TeLineWidth.TrackValueChaned -= new System.EventHandler(this.drawTeLineWidth_ValueChaned);
            drawset.TeLineWidth.Value = c.Value;
            drawset.TeLineWidth.TrackValueChaned += new System.EventHandler(this.drawTeLineWidth_ValueChaned);

            measureset.TeLineWidth.TrackValueChaned -= new System.EventHandler(this.measureTeLineWidth_ValueChaned);
            measureset.TeLineWidth.Value = c.Value;
            measureset.TeLineWidth.TrackValueChaned += new System.EventHandler(this.measureTeLineWidth_ValueChaned);

            TeLineWidth.TrackValueChaned -= new System.EventHandler(this.DocmeasuresetTeLineWidth_ValueChaned);
            TeLineWidth.Value = c.Value;
            TeLineWidth.TrackValueChaned += new System.EventHandler(this.DocmeasuresetTeLineWidth_ValueChaned);

            // When KodarwParam is argSetBackColor, the pair is (argSetCalcLineWidth,
            // argSetBackColor); otherwise it is (KodarwParam, argSetCalcLineWidth).
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                ColorCodarwParam = EDrawArgument.argSetCalcLineWidth;
                LineTypeKodarwParam = EDrawArgument.argSetBackColor;
            }
            else
            {
                ColorCodarwParam = KodarwParam;
                LineTypeKodarwParam = EDrawArgument.argSetCalcLineWidth;
            }

            // Each window gets the calc-width pair and KoSetSelectedEntityParam with 3 and the
            // width. The line-type path uses 4 in the same call.
            foreach (AxKoDrawLib.AxKoDraw KoWnd in wnds.KoWindows)
            {
                KW = KoWnd as AxKoDrawLib.AxKoDraw;
                KW.KoSetParam((int)ColorCodarwParam, (int)LineTypeKodarwParam, c.Value);
                KW.KoSetSelectedEntityParam(3, c.Value, 0);
            }

            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                ColorCodarwParam = EDrawArgument.argSetCalcLineWidth;
                LineTypeKodarwParam = EDrawArgument.argSetBackColor;
            }
            else
            {
                ColorCodarwParam = KodarwParam;
                LineTypeKodarwParam = EDrawArgument.argSetCalcLineWidth;
            }
            // MultipleScreen receives the same calc-width pair and selected-entity call as each
            // window.
            MultipleScreen.KoSetParam((int)ColorCodarwParam, (int)LineTypeKodarwParam, c.Value);
            MultipleScreen.KoSetSelectedEntityParam(3, c.Value, 0);

            // Switches to argSetLineWidth, using the same rule with argSetLineWidth in place of
            // the calc variant.
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                ColorCodarwParam = EDrawArgument.argSetLineWidth;
                LineTypeKodarwParam = EDrawArgument.argSetBackColor;
            }
            else
            {
                ColorCodarwParam = KodarwParam;
                LineTypeKodarwParam = EDrawArgument.argSetLineWidth;
            }

            foreach (AxKoDrawLib.AxKoDraw KoWnd in wnds.KoWindows)
            {
                KW = KoWnd as AxKoDrawLib.AxKoDraw;
                KW.KoSetParam((int)ColorCodarwParam, (int)LineTypeKodarwParam, c.Value);
            }
            // Each window then gets fixed ids 25, 24, 27, 26 and 28 with second argument 3 and the
            // width.
            foreach (AxKoDrawLib.AxKoDraw KoWnd in wnds.KoWindows)
            {
                KW = KoWnd as AxKoDrawLib.AxKoDraw;
                KW.KoSetParam(25, 3, c.Value);
                KW.KoSetParam(24, 3, c.Value);
                KW.KoSetParam(27, 3, c.Value);
                KW.KoSetParam(26, 3, c.Value);
                KW.KoSetParam(28, 3, c.Value);
            }

            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                ColorCodarwParam = EDrawArgument.argSetLineWidth;
                LineTypeKodarwParam = EDrawArgument.argSetBackColor;
            }
            else
            {
                ColorCodarwParam = KodarwParam;
                LineTypeKodarwParam = EDrawArgument.argSetLineWidth;
            }

            foreach (AxKoDrawLib.AxKoDraw KoWnd in wnds.KoWindows)
            {
                KW = KoWnd as AxKoDrawLib.AxKoDraw;
                MultipleScreen.KoSetParam((int)ColorCodarwParam, (int)LineTypeKodarwParam, c.Value);
            }

            // MultipleScreen gets the same fixed ids with second argument 3 that each window
            // received.
            MultipleScreen.KoSetParam(25, 3, c.Value);
            MultipleScreen.KoSetParam(24, 3, c.Value);
            MultipleScreen.KoSetParam(27, 3, c.Value);
            MultipleScreen.KoSetParam(26, 3, c.Value);
            MultipleScreen.KoSetParam(28, 3, c.Value);


            // Runs only when a camera is selected and has a KoWnd. The selected camera gets the
            // calc-width pair and selected-entity call, then the line-width pair and fixed ids.
            if (frame.SelectedCam != null)
            {
                if (frame.SelectedCam.KoWnd != null)
                {
                    if (KodarwParam == EDrawArgument.argSetBackColor)
                    {
                        ColorCodarwParam = EDrawArgument.argSetCalcLineWidth;
                        LineTypeKodarwParam = EDrawArgument.argSetBackColor;
                    }
                    else
                    {
                        ColorCodarwParam = KodarwParam;
                        LineTypeKodarwParam = EDrawArgument.argSetCalcLineWidth;
                    }

                    frame.SelectedCam.KoWnd.KoSetParam((int)ColorCodarwParam, (int)LineTypeKodarwParam, c.Value);
                    frame.SelectedCam.KoWnd.KoSetSelectedEntityParam(3, c.Value, 0);
                    // Finds the last selected display panel, as in the line-type update, and
                    // writes slot 0 when none is selected.
                    int Cnt = 0;
                    foreach (PanelEx p in frame.openCams.DispalyScreens)
                    {
                        if (p.Selected == true)
                        {
                            Cnt = p.Index;
                        }
                    }
                    // Both MeasuresetTeLineWidthVaule and drawsetTeLineWidthVaule end up holding
                    // the same width for this screen.
                    frame.MeasuresetTeLineWidthVaule[Cnt] = c.Value;

                    if (KodarwParam == EDrawArgument.argSetBackColor)
                    {
                        ColorCodarwParam = EDrawArgument.argSetLineWidth;
                        LineTypeKodarwParam = EDrawArgument.argSetBackColor;
                    }
                    else
                    {
                        ColorCodarwParam = KodarwParam;
                        LineTypeKodarwParam = EDrawArgument.argSetLineWidth;
                    }
                    frame.SelectedCam.KoWnd.KoSetParam((int)ColorCodarwParam, (int)LineTypeKodarwParam, c.Value);
                    frame.SelectedCam.KoWnd.KoSetParam(25, 3, c.Value);
                    frame.SelectedCam.KoWnd.KoSetParam(24, 3, c.Value);
                    frame.SelectedCam.KoWnd.KoSetParam(27, 3, c.Value);
                    frame.SelectedCam.KoWnd.KoSetParam(26, 3, c.Value);
                    frame.SelectedCam.KoWnd.KoSetParam(28, 3, c.Value);
                    // Repeats the same panel scan, and nothing in between changes the selection,
                    // so Cnt gets the same value.
                    Cnt = 0;
                    foreach (PanelEx p in frame.openCams.DispalyScreens)
                    {
                        if (p.Selected == true)
                        {
                            Cnt = p.Index;
                        }
                    }
                    frame.drawsetTeLineWidthVaule[Cnt] = c.Value;
                }
            }

        }

        /// <summary>
        /// The measure panel's width track bar routes to the same shared update as the draw
        /// panel's.
        /// </summary>
        private void measureTeLineWidth_ValueChaned(object sender, EventArgs e)
        {
            AllTeLineWidth_SetValue(sender);
        }

        /// <summary>
        /// Forwards the draw panel's track-bar change to AllTeLineParent_SetValue.
        /// </summary>
        private void drawsetTeLineParent_ValueChaned(object sender, EventArgs e)
        {
            AllTeLineParent_SetValue(sender);
        }



        /// <summary>
        /// Syncs the two cross-rule track bars with their handlers detached. It then turns the
        /// percentage into a 0 to 255 value and sends it, with the chosen colour and
        /// SaveCrossRuleFontSize, to the windows, MultipleScreen and the selected camera.
        /// </summary>
        private void crossRuleParent_SetValue(object sender)
        {
            Delay(30);
            TrackEditBarEx c = sender as TrackEditBarEx;

            crossRulesetting.TeCrossRuleParent.TrackValueChaned -= new System.EventHandler(this.TeCrossRuleParent_ValueChaned);
            crossRulesetting.TeCrossRuleParent.Value = c.Value;
            crossRulesetting.TeCrossRuleParent.TrackValueChaned += new System.EventHandler(this.TeCrossRuleParent_ValueChaned);

            DoccrossRulesetting.TeCrossRuleParent.TrackValueChaned -= new System.EventHandler(this.DocTeCrossRuleParent_ValueChaned);
            DoccrossRulesetting.TeCrossRuleParent.Value = c.Value;
            DoccrossRulesetting.TeCrossRuleParent.TrackValueChaned += new System.EventHandler(this.DocTeCrossRuleParent_ValueChaned);

            // The value is inverted and scaled from 0 to 100 onto 255 to 0. For example, 40 gives
            // (1 - 0.4) * 255 = 153, and 0 gives 255. 33 gives about 170.85, which the int cast
            // truncates to 170.
            double CrossRuleSetting = c.Value;
            CrossRuleSetting = (1 - CrossRuleSetting / 100) * 255;
            // The window at wnds.SelectedWindowIndex is set first. Both colour arguments come from
            // the same DoccrossRulesetting.ccColor.SelectedColor conversion.
            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetCrossRuleParam((int)CrossRuleSetting, (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor), (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor), SaveCrossRuleFontSize);

            // Every window, including the selected one, gets the same cross-rule call followed by
            // KoUpdateAllEntity(2).
            foreach (AxKoDrawLib.AxKoDraw KoWnd in wnds.KoWindows)
            {
                KoWnd.KoSetCrossRuleParam((int)CrossRuleSetting, (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor), (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor), SaveCrossRuleFontSize);
                KoWnd.KoUpdateAllEntity(2);
            }

            // Recomputes the same inverted value from c.Value before MultipleScreen receives it.
            CrossRuleSetting = c.Value;
            CrossRuleSetting = (1 - CrossRuleSetting / 100) * 255;

            MultipleScreen.KoSetCrossRuleParam((int)CrossRuleSetting, (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor), (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor), SaveCrossRuleFontSize);

            // The selected camera's KoWnd, when present, gets the same cross-rule values and a
            // KoUpdateAllEntity(2) call.
            if (frame.SelectedCam != null)
            {
                if (frame.SelectedCam.KoWnd != null)
                {
                    CrossRuleSetting = c.Value;
                    CrossRuleSetting = (1 - CrossRuleSetting / 100) * 255;
                    frame.SelectedCam.KoWnd.KoSetCrossRuleParam((int)CrossRuleSetting, (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor), (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor), SaveCrossRuleFontSize);
                    frame.SelectedCam.KoWnd.KoUpdateAllEntity(2);
                }
            }
        }
    }
}
