/*
 * Event handlers for the main form's document-mode toolbars, which push color, alpha, eraser,
 * effect, measurement and tool choices into the drawing controls in wnds.KoWindows. Style and
 * measure-type settings go to every window in the list, while tool, effect and clear actions go
 * only to the window at wnds.SelectedWindowIndex. The color and alpha writers share one rule:
 * KodarwParam picks which parameter pair is written, with argSetBackColor swapping the pair. The
 * color handler calls DocTeLineParentValue so that alpha is written again after the color. The
 * eraser handler hands off to toolEarse when tabBar is on page 0, and some measure and toolbar
 * commands first check running process names.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
using AxKoDrawLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Veltetec.oComponent;
using Veltetec.oComponent.FormEx;
using Veltetec.oTool;
using Veltetec.oTool.TheUpperToolbar;

namespace Veltetec
{
	public partial class MainForm : KoPaLayoutForm, IMessageFilter
	{
		/// <summary>
		/// Opens the color dialog modally and then applies whatever SelectedRGBColor holds when
		/// ShowDialog returns. The color goes to every window in several parameter slots, then
		/// alpha is rewritten, then the three setting pickers are updated to match.
		/// </summary>
		private void DocBtColorPick_Click(object sender, EventArgs e)
		{
			ZentatoColorWnd.ShowDialog();
			// Chooses the parameter pair. By default it is (KodarwParam, argSetForeColor). When
			// KodarwParam is argSetBackColor it becomes (argSetForeColor, argSetBackColor), so the
			// call becomes KoSetParam(argSetForeColor, argSetBackColor, color).
			EDrawArgument eDrawArgument = KodarwParam;
			EDrawArgument value2 = EDrawArgument.argSetForeColor;
			if (KodarwParam == EDrawArgument.argSetBackColor)
			{
				eDrawArgument = EDrawArgument.argSetForeColor;
				value2 = EDrawArgument.argSetBackColor;
			}
			foreach (AxKoDraw koWindow in wnds.KoWindows)
			{
				AxKoDraw axKoDraw = koWindow;
				axKoDraw.KoSetParam((int)eDrawArgument, (int)value2, (int)GetCustomColor(ZentatoColorWnd.SelectedRGBColor));
			}
			// Runs between the color writes so every window gets the alpha from Docdrawsetting's
			// picker, using the same KodarwParam swap rule.
			DocTeLineParentValue();
			// The converted color is computed once and reused for parameters 38 and 0 in the loop
			// below.
			int value3 = (int)GetCustomColor(ZentatoColorWnd.SelectedRGBColor);
			foreach (AxKoDraw koWindow2 in wnds.KoWindows)
			{
				AxKoDraw axKoDraw2 = koWindow2;
				// Parameter 38 is set to 1 before parameter 0 receives the color. This order is
				// kept for every window.
				axKoDraw2.KoSetParam(38, 0, 1);
				axKoDraw2.KoSetParam(0, 0, value3);
			}
			foreach (AxKoDraw koWindow3 in wnds.KoWindows)
			{
				AxKoDraw axKoDraw3 = koWindow3;
				// Writes the same color to parameter ids 24 through 28 with second argument 1.
				// DocTeLineParentValue writes alpha to the same ids with second argument 2.
				axKoDraw3.KoSetParam(25, 1, (int)GetCustomColor(ZentatoColorWnd.SelectedRGBColor));
				axKoDraw3.KoSetParam(24, 1, (int)GetCustomColor(ZentatoColorWnd.SelectedRGBColor));
				axKoDraw3.KoSetParam(27, 1, (int)GetCustomColor(ZentatoColorWnd.SelectedRGBColor));
				axKoDraw3.KoSetParam(26, 1, (int)GetCustomColor(ZentatoColorWnd.SelectedRGBColor));
				axKoDraw3.KoSetParam(28, 1, (int)GetCustomColor(ZentatoColorWnd.SelectedRGBColor));
			}
			// Keeps the draw, draw-set and measure-set pickers in step with the dialog. Later
			// alpha reads come from Docdrawsetting's picker.
			Docdrawsetting.KoColorPicker.SelectedRGBColor = ZentatoColorWnd.SelectedRGBColor;
			Docdrawset.KoColorPicker.SelectedRGBColor = ZentatoColorWnd.SelectedRGBColor;
			Docmeasureset.KoColorPicker.SelectedRGBColor = ZentatoColorWnd.SelectedRGBColor;
		}

		/// <summary>
		/// The line-type combo and line-width handlers for the draw and measure panels are thin
		/// forwarders. Each pair shares one setter, which receives the sender so it can tell which
		/// panel raised the event.
		/// </summary>
		private void DocdrawsetCblineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            AllLineType_SetValue(sender);
        }

        private void DocmeasuresetCblineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            AllLineType_SetValue(sender);
        }

        private void DocdrawsetTeLineWidth_ValueChaned(object sender, EventArgs e)
        {
            AllTeLineWidth_SetValue(sender);
        }

        private void DocmeasuresetTeLineWidth_ValueChaned(object sender, EventArgs e)
        {
            AllTeLineWidth_SetValue(sender);
        }

        /// <summary>
        /// Broadcasts the alpha of Docdrawsetting's picker to every window. The parameter pair is
        /// (KodarwParam, argSetLineWidth), or (argSetAlpha, argSetBackColor) when KodarwParam is
        /// argSetBackColor. The alpha is then written to ids 24 through 28 with second argument 2.
        /// </summary>
        private void DocTeLineParentValue()
        {
            EDrawArgument eDrawArgument = KodarwParam;
            EDrawArgument value = EDrawArgument.argSetLineWidth;
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                eDrawArgument = EDrawArgument.argSetAlpha;
                value = EDrawArgument.argSetBackColor;
            }
            foreach (AxKoDraw koWindow in wnds.KoWindows)
            {
                AxKoDraw axKoDraw = koWindow;
                axKoDraw.KoSetParam((int)eDrawArgument, (int)value, Docdrawsetting.KoColorPicker.Alpha);
            }
            foreach (AxKoDraw koWindow2 in wnds.KoWindows)
            {
                AxKoDraw axKoDraw2 = koWindow2;
                // The same five ids written by the color handler, here with selector 2 and the
                // alpha value.
                axKoDraw2.KoSetParam(25, 2, Docdrawsetting.KoColorPicker.Alpha);
                axKoDraw2.KoSetParam(24, 2, Docdrawsetting.KoColorPicker.Alpha);
                axKoDraw2.KoSetParam(27, 2, Docdrawsetting.KoColorPicker.Alpha);
                axKoDraw2.KoSetParam(26, 2, Docdrawsetting.KoColorPicker.Alpha);
                axKoDraw2.KoSetParam(28, 2, Docdrawsetting.KoColorPicker.Alpha);
            }
        }

        /// <summary>
        /// Alpha-slider handlers for both panels forward to the shared AllTeLineParent_SetValue.
        /// </summary>
        private void DocdrawsetTeLineParent_ValueChaned(object sender, EventArgs e)
        {
            AllTeLineParent_SetValue(sender);
        }

        private void DocmeasuresetTeLineParent_ValueChaned(object sender, EventArgs e)
        {
            AllTeLineParent_SetValue(sender);
        }

		/// <summary>
		/// Maps eraser buttons to eraser behavior. Indices 0 to 3 reset all tools and mark their
		/// button. On tabBar page 0 they forward to toolEarse, otherwise every window gets function
		/// mode 5 and an erase type: 0→0, 1→4, 2→3, 3→2. Index 4 clears the selected window
		/// instead.
		/// </summary>
		private void DoctoolEarse_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (DoctoolEarse.SelectedIndex)
			{
			case 0:
				ReSetInitAlltools();
				DoctoolEarse.Bt0.Selected = true;
				if (tabBar.SelectedIndex == 0)
				{
					toolEarse.SelectedIndex = 0;
					// The toolEarse handler is called directly with null EventArgs after its index
					// is set, so that handler must not rely on its e argument.
					toolEarse_SelectedIndexChanged(toolEarse, null);
				}
				else
				{
					foreach (AxKoDraw koWindow in wnds.KoWindows)
					{
						AxKoDraw axKoDraw = koWindow;
						axKoDraw.KoSetFunctionMode(5);
						axKoDraw.KoSetEarseType(0);
					}
				}
				break;
			case 1:
				ReSetInitAlltools();
				DoctoolEarse.Bt1.Selected = true;
				if (tabBar.SelectedIndex == 0)
				{
					toolEarse.SelectedIndex = 1;
					toolEarse_SelectedIndexChanged(toolEarse, null);
				}
				else
				{
					foreach (AxKoDraw koWindow2 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw2 = koWindow2;
						axKoDraw2.KoSetFunctionMode(5);
						axKoDraw2.KoSetEarseType(4);
					}
				}
				break;
			case 2:
				ReSetInitAlltools();
				DoctoolEarse.Bt2.Selected = true;
				if (tabBar.SelectedIndex == 0)
				{
					toolEarse.SelectedIndex = 2;
					toolEarse_SelectedIndexChanged(toolEarse, null);
				}
				else
				{
					foreach (AxKoDraw koWindow3 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw3 = koWindow3;
						axKoDraw3.KoSetFunctionMode(5);
						axKoDraw3.KoSetEarseType(3);
					}
				}
				break;
			case 3:
				ReSetInitAlltools();
				DoctoolEarse.Bt3.Selected = true;
				if (tabBar.SelectedIndex == 0)
				{
					toolEarse.SelectedIndex = 3;
					toolEarse_SelectedIndexChanged(toolEarse, null);
				}
				else
				{
					foreach (AxKoDraw koWindow4 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw4 = koWindow4;
						axKoDraw4.KoSetFunctionMode(5);
						axKoDraw4.KoSetEarseType(2);
					}
				}
				break;
			case 4:
				// Index 4 skips ReSetInitAlltools and does not mark a button. On page 0 it
				// forwards to toolEarse index 4 and stops.
				if (tabBar.SelectedIndex == 0)
				{
					toolEarse.SelectedIndex = 4;
					toolEarse_SelectedIndexChanged(toolEarse, null);
					break;
				}
				// Acts only on the selected window: it runs entity operation 20, resets its status
				// and empties the result box.
				wnds.KoWindows[wnds.SelectedWindowIndex].KoEntityOperate(20, 0);
				wnds.KoWindows[wnds.SelectedWindowIndex].KoResetStatus();
				tbResult.Text = "";
				// Window indices 0 to 3 map to the numbered output and deletion-save lists 1 to 4.
				// Any other index leaves all lists untouched.
				switch (wnds.SelectedWindowIndex)
				{
				case 0:
					Measured_output1.Clear();
					Measured_delSave1.Clear();
					break;
				case 1:
					Measured_output2.Clear();
					Measured_delSave2.Clear();
					break;
				case 2:
					Measured_output3.Clear();
					Measured_delSave3.Clear();
					break;
				case 3:
					Measured_output4.Clear();
					Measured_delSave4.Clear();
					break;
				}
				break;
			}
		}

		/// <summary>
		/// The checkbox state is applied to the four pnDoc controls directly rather than through
		/// wnds.KoWindows. Parameter 44 gets 1 when the box is checked and 0 when it is not.
		/// </summary>
		private void DocCkRemoveBackground_Click(object sender, EventArgs e)
		{
			if (DocCkRemoveBackground1.Checked)
			{
				pnDoc1.KoSetParam(44, 0, 1);
				pnDoc2.KoSetParam(44, 0, 1);
				pnDoc3.KoSetParam(44, 0, 1);
				pnDoc4.KoSetParam(44, 0, 1);
			}
			else
			{
				pnDoc1.KoSetParam(44, 0, 0);
				pnDoc2.KoSetParam(44, 0, 0);
				pnDoc3.KoSetParam(44, 0, 0);
				pnDoc4.KoSetParam(44, 0, 0);
			}
		}

		/// <summary>
		/// FindControl runs on the three toolbars before the switch. Each case then sets a tool and
		/// function mode 6 on the selected window only.
		/// </summary>
		private void DocToolsbar_SelectedIndexChanged(object sender, EventArgs e)
		{
			FindControl(objectTool);
			FindControl(DocobjectTool);
			FindControl(tabPage);
			switch (Doctoolsbar.SelectedIndex)
			{
			case 0:
			{
				// Any running process named "Recorder" is killed before the recorder tool is
				// started, which ends an earlier instance first.
				foreach (Process process in Process.GetProcesses())
				{
					if (process.ProcessName == "Recorder")
					{
						process.Kill();
					}
				}
				eToolType toolID = eToolType.eToolRecorder;
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)toolID);
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
				break;
			}
			case 1:
				// Cases 1 to 4 set the function mode before choosing the tool, while cases 0 and 5
				// to 8 choose the tool first. This order is kept per case.
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(3);
				break;
			case 2:
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(2);
				break;
			case 3:
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(0);
				break;
			case 4:
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(1);
				break;
			case 5:
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(18);
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
				break;
			case 6:
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(14);
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
				break;
			case 7:
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(16);
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
				break;
			case 8:
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(17);
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
				break;
			}
		}

		/// <summary>
		/// Starts osk.exe from the tools folder under the application base directory. It returns
		/// without action if the file is absent, and any exception from ShellExecute is swallowed.
		/// </summary>
		private void ShelloskTool()
		{
			if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\tools\\osk.exe".Trim()))
			{
				return;
			}
			try
			{
				ShellExecute(IntPtr.Zero, "open", AppDomain.CurrentDomain.BaseDirectory + "\\tools\\osk.exe", "", "", 0);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Applies an image effect to the selected window. It needs the window's current file path
		/// to have an extension; otherwise it shows message 30 and returns. Before the effect, the
		/// video-adjust text-color checkbox is cleared and the color-curves slider is reset to 0.
		/// </summary>
		private void DocSpecialEffects_SelectedIndexChanged(object sender, EventArgs e)
		{
			FindControl(objectTool);
			FindControl(DocobjectTool);
			FindControl(tabPage);
			// The extension is lowercased. An empty result means the current file has no
			// extension.
			string text = Path.GetExtension(frame.CurFilePath[wnds.SelectedWindowIndex]).ToLower();
			if (text == "" || text == null)
			{
				MsgFromIni2(30);
				return;
			}
			DocvideoAdj.CktextCorler.Checked = false;
			DocvideoAdj.TzColorCurves.Value = 0;
			try
			{
				// Each index maps to an effect id passed to KoApplyEffect with a fourth argument
				// of 1, for example index 0 → effect 2 and index 3 → effect 0. Only index 1 (first
				// parameter 128) and index 6 (first parameter 100) pass non-zero parameters.
				switch (DocspecialEffects.SelectedIndex)
				{
				case 0:
				{
					int param = 0;
					int param2 = 0;
					wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
					wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(2, param, param2, 1);
					break;
				}
				case 1:
				{
					int param = 128;
					int param2 = 0;
					wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
					wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(1, param, param2, 1);
					break;
				}
				case 2:
				{
					int param = 0;
					int param2 = 0;
					wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
					wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(11, param, param2, 1);
					break;
				}
				case 3:
				{
					int param = 0;
					int param2 = 0;
					wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
					wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(0, param, param2, 1);
					break;
				}
				case 4:
				{
					int param = 0;
					int param2 = 0;
					wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
					wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(7, param, param2, 1);
					break;
				}
				case 5:
				{
					int param = 0;
					int param2 = 0;
					wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
					wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(3, param, param2, 1);
					break;
				}
				case 6:
				{
					int param = 100;
					int param2 = 0;
					wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
					wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(12, param, param2, 1);
					break;
				}
				case 7:
				{
					int param = 0;
					int param2 = 0;
					wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
					wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(6, param, param2, 1);
					break;
				}
				case 8:
				{
					int param = 0;
					int param2 = 0;
					wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
					wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(9, param, param2, 1);
					break;
				}
				case 9:
				{
					int param = 0;
					int param2 = 0;
					wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
					wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(8, param, param2, 1);
					break;
				}
				case 10:
				{
					int param = 0;
					int param2 = 0;
					wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
					wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(10, param, param2, 1);
					break;
				}
				case 11:
				{
					int param = 0;
					int param2 = 0;
					wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
					wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(4, param, param2, 1);
					break;
				}
				case 12:
				{
					int param = 0;
					int param2 = 0;
					wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
					wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect(5, param, param2, 1);
					break;
				}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Selects a measurement mode. Index 0 opens calibration. Indices 1 to 19 switch TabPicMes
		/// to page 1 and put every window in function mode 0 with a per-index entity type. Indices
		/// 20 to 24 start a tool on the selected window and set mode 6 on all windows. Index 25
		/// opens the scale form.
		/// </summary>
		private void DocMeasure_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (Docmeasure.SelectedIndex)
			{
			case 0:
				Docmeasure.Bt0.Selected = true;
				// A null or disposed form means none is showing, so the form is created,
				// configured by CalibrationSetting and shown only once. The entity-type setup
				// below runs either way.
				if (cf == null || cf.IsDisposed)
				{
					cf = new CalibrationForm();
					CalibrationSetting();
					cf.Show(this);
					// Location is set after Show so the form's measured size is used. It is placed
					// so its bottom-right corner lines up with the main form's width and height.
					cf.Location = new System.Drawing.Point(base.Width - cf.Width, base.Height - cf.Height);
				}
				{
					foreach (AxKoDraw koWindow in wnds.KoWindows)
					{
						AxKoDraw axKoDraw = koWindow;
						axKoDraw.KoSetFunctionMode(0);
						axKoDraw.KoSetEntityType(55);
					}
					break;
				}
			case 1:
				Docmeasure.Bt1.Selected = true;
				// Every measure type except calibration switches TabPicMes to page 1 before arming
				// the entity type on all windows.
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow2 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw2 = koWindow2;
						axKoDraw2.KoSetFunctionMode(0);
						axKoDraw2.KoSetEntityType(48);
					}
					break;
				}
			case 2:
				Docmeasure.Bt2.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow3 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw3 = koWindow3;
						axKoDraw3.KoSetFunctionMode(0);
						axKoDraw3.KoSetEntityType(59);
					}
					break;
				}
			case 3:
				Docmeasure.Bt3.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow4 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw4 = koWindow4;
						axKoDraw4.KoSetFunctionMode(0);
						axKoDraw4.KoSetEntityType(90);
					}
					break;
				}
			case 4:
				Docmeasure.Bt4.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow5 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw5 = koWindow5;
						axKoDraw5.KoSetFunctionMode(0);
						axKoDraw5.KoSetEntityType(54);
					}
					break;
				}
			case 5:
				Docmeasure.Bt5.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow6 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw6 = koWindow6;
						axKoDraw6.KoSetFunctionMode(0);
						axKoDraw6.KoSetEntityType(49);
					}
					break;
				}
			case 6:
				Docmeasure.Bt6.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow7 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw7 = koWindow7;
						axKoDraw7.KoSetFunctionMode(0);
						axKoDraw7.KoSetEntityType(53);
					}
					break;
				}
			case 7:
				Docmeasure.Bt7.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow8 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw8 = koWindow8;
						axKoDraw8.KoSetFunctionMode(0);
						axKoDraw8.KoSetEntityType(52);
					}
					break;
				}
			case 8:
				Docmeasure.Bt8.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow9 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw9 = koWindow9;
						axKoDraw9.KoSetFunctionMode(0);
						axKoDraw9.KoSetEntityType(83);
					}
					break;
				}
			case 9:
				Docmeasure.Bt9.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow10 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw10 = koWindow10;
						axKoDraw10.KoSetFunctionMode(0);
						axKoDraw10.KoSetEntityType(91);
					}
					break;
				}
			case 10:
				Docmeasure.Bt10.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow11 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw11 = koWindow11;
						axKoDraw11.KoSetFunctionMode(0);
						axKoDraw11.KoSetEntityType(56);
					}
					break;
				}
			case 11:
				Docmeasure.Bt11.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow12 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw12 = koWindow12;
						axKoDraw12.KoSetFunctionMode(0);
						axKoDraw12.KoSetEntityType(57);
					}
					break;
				}
			case 12:
				Docmeasure.Bt12.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow13 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw13 = koWindow13;
						axKoDraw13.KoSetFunctionMode(0);
						axKoDraw13.KoSetEntityType(50);
					}
					break;
				}
			case 13:
				Docmeasure.Bt13.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow14 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw14 = koWindow14;
						axKoDraw14.KoSetFunctionMode(0);
						axKoDraw14.KoSetEntityType(86);
					}
					break;
				}
			case 14:
				Docmeasure.Bt14.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow15 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw15 = koWindow15;
						axKoDraw15.KoSetFunctionMode(0);
						axKoDraw15.KoSetEntityType(51);
					}
					break;
				}
			case 15:
				Docmeasure.Bt15.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow16 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw16 = koWindow16;
						axKoDraw16.KoSetFunctionMode(0);
						axKoDraw16.KoSetEntityType(85);
					}
					break;
				}
			case 16:
				Docmeasure.Bt16.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow17 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw17 = koWindow17;
						axKoDraw17.KoSetFunctionMode(0);
						axKoDraw17.KoSetEntityType(58);
					}
					break;
				}
			case 17:
				Docmeasure.Bt17.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow18 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw18 = koWindow18;
						axKoDraw18.KoSetFunctionMode(0);
						axKoDraw18.KoSetEntityType(89);
					}
					break;
				}
			case 18:
				Docmeasure.Bt18.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow19 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw19 = koWindow19;
						axKoDraw19.KoSetFunctionMode(0);
						axKoDraw19.KoSetEntityType(88);
					}
					break;
				}
			case 19:
				Docmeasure.Bt19.Selected = true;
				TabPicMes.SelectedIndex = 1;
				{
					foreach (AxKoDraw koWindow20 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw20 = koWindow20;
						axKoDraw20.KoSetFunctionMode(0);
						axKoDraw20.KoSetEntityType(87);
					}
					break;
				}
			case 20:
				// Tool commands change the tool only on the selected window, but set function mode
				// 6 on all windows.
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(6);
				{
					foreach (AxKoDraw koWindow21 in wnds.KoWindows)
					{
						AxKoDraw axKoDraw21 = koWindow21;
						axKoDraw21.KoSetFunctionMode(6);
					}
					break;
				}
			case 21:
			{
				// If a process named wbRuler is already running, the whole handler returns and no
				// tool or mode is changed. Case 24 does the same for Compasses.
				foreach (Process process in Process.GetProcesses())
				{
					if (process.ProcessName == "wbRuler")
					{
						return;
					}
				}
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(8);
				foreach (AxKoDraw koWindow22 in wnds.KoWindows)
				{
					AxKoDraw axKoDraw22 = koWindow22;
					axKoDraw22.KoSetFunctionMode(6);
				}
				break;
			}
			case 22:
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(5);
				foreach (AxKoDraw koWindow23 in wnds.KoWindows)
				{
					AxKoDraw axKoDraw23 = koWindow23;
					axKoDraw23.KoSetFunctionMode(6);
				}
				break;
			case 23:
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(4);
				foreach (AxKoDraw koWindow24 in wnds.KoWindows)
				{
					AxKoDraw axKoDraw24 = koWindow24;
					axKoDraw24.KoSetFunctionMode(6);
				}
				break;
			case 24:
			{
				foreach (Process process2 in Process.GetProcesses())
				{
					if (process2.ProcessName == "Compasses")
					{
						return;
					}
				}
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(7);
				foreach (AxKoDraw koWindow25 in wnds.KoWindows)
				{
					AxKoDraw axKoDraw25 = koWindow25;
					axKoDraw25.KoSetFunctionMode(6);
				}
				break;
			}
			case 25:
				// The scale form is created only if none is open. It also needs at least one item
				// in cbSelectDiaoding; otherwise message 82 is shown. SetScaleFormInit runs before
				// Show.
				if (SetScaleform == null || SetScaleform.IsDisposed)
				{
					if (cbSelectDiaoding.Items.Count == 0)
					{
						MsgFromIni2(82);
						break;
					}
					SetScaleform = new SetScaleForm();
					SetScaleFormInit();
					SetScaleform.Show(this);
				}
				break;
			}
		}
	}
}
