/*
 * Loads the settings dialog for one selected measuring or drawing entity, identified by
 * m_nEntityId. It copies MainForm's colors and font onto the dialog and fills its captions from
 * the language file. It takes slider ranges from measureset or Docmeasureset, depending on
 * frame.AppMode. Is_drawTool_ and Is_Text_ decide which control groups are hidden and how far the
 * rest move up. The entity's current style is then read from MultipleScreen or the selected camera
 * window in Preview mode, or from the selected document window in Doc mode. Each change handler is
 * detached while its control is set, then reattached.
 */
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Text;
using System.IO.Ports;
using System.Net.Cache;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using Newtonsoft.Json;
using Veltetec.oComponent;
using Veltetec.oTool;
using Application = Microsoft.Office.Interop.Word.Application;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;

namespace Veltetec
{
	public partial class MainForm : KoPaLayoutForm, IMessageFilter
	{
		/// <summary>
		/// Must run after m_nEntityId, Is_drawTool_, Is_Text_ and IsIPCAM_mode describe the entity
		/// being edited, because every branch below reads them. If frame.AppMode is neither Preview
		/// nor Doc, the slider ranges and the entity values are not loaded, and only colors,
		/// captions and layout are applied.
		/// </summary>
		public void OneMeasuringToolSettingsFormInit()
		{
			// Chained assignment runs right to left, so both panels end up with the same ForeColor
			// as the form itself.
			OneMeasuringToolSettingsform.panel1.ForeColor = OneMeasuringToolSettingsform.panel2.ForeColor =
				OneMeasuringToolSettingsform.ForeColor = ForeColor;
			OneMeasuringToolSettingsform.panel1.BackColor = OneMeasuringToolSettingsform.panel2.BackColor =
				OneMeasuringToolSettingsform.BackColor = BackColor;
			// The loop visits only the dialog's direct children. Controls nested in panel1 or
			// panel2 take the font through normal WinForms ambient font inheritance, unless they
			// set their own.
			OneMeasuringToolSettingsform.Font = frame.CurFont;
			foreach (Control lb in OneMeasuringToolSettingsform.Controls)
				lb.Font = frame.CurFont;
			// The title uses a MainForm language key rather than one under the dialog's own
			// section.
			OneMeasuringToolSettingsform.Text = oLang.oReadLangFromIni("MainForm", "Text_mnSetting");
			// Font sizes shown in the dialog are limited to 1 through 600. A value loaded later
			// that falls outside this range is rejected by the control.
			OneMeasuringToolSettingsform.btFontSizeSet.Maximum = 600;
			OneMeasuringToolSettingsform.btFontSizeSet.Minimum = 1;
			OneMeasuringToolSettingsform.btFontSizeSet.ForeColor = OneMeasuringToolSettingsform.lbbtSetFontSize.ForeColor =
				ForeColor;
			OneMeasuringToolSettingsform.btFontSizeSet.BackColor = OneMeasuringToolSettingsform.lbbtSetFontSize.BackColor =
				BackColor;
			OneMeasuringToolSettingsform.lbbtSetFontSize.Text = oLang.oReadLangFromIni("OneMeasuringToolSettingsform",
				"Text_lbbtSetFontSize");
			// Removing the handler before adding it keeps exactly one subscription when this
			// method runs again on the same dialog instance. Each `-=`/`+=` pair below follows the
			// same rule.
			OneMeasuringToolSettingsform.btFontSizeSet.ValueChanged -=
				OneMeasuringToolSettingsformbtFontSizeSet_ValueChanged;
			OneMeasuringToolSettingsform.btFontSizeSet.ValueChanged +=
				OneMeasuringToolSettingsformbtFontSizeSet_ValueChanged;


			OneMeasuringToolSettingsform.btFontColorSet.ForeColor = ForeColor;
			OneMeasuringToolSettingsform.btFontColorSet.BackColor = BackColor;
			OneMeasuringToolSettingsform.btFontColorSet.SelectedColorIndexChanged -=
				OneMeasuringToolSettingsformbtColorSet_SelectedColorIndexChanged;
			OneMeasuringToolSettingsform.btFontColorSet.SelectedColorIndexChanged +=
				OneMeasuringToolSettingsformbtColorSet_SelectedColorIndexChanged;
			OneMeasuringToolSettingsform.lbbtFontColorSet.Text = oLang.oReadLangFromIni("OneMeasuringToolSettingsform",
				"Text_lbbtFontColorSet");
			OneMeasuringToolSettingsform.btFontColorSet.ForeColor = OneMeasuringToolSettingsform.lbbtFontColorSet.ForeColor =
				ForeColor;
			OneMeasuringToolSettingsform.btFontColorSet.BackColor = OneMeasuringToolSettingsform.lbbtFontColorSet.BackColor =
				BackColor;

			// Line types are painted by OneMeasuringToolSettingsform_cblineType_DrawItem, so the
			// combo is owner-drawn only when the entity is not text. Text entities never show the
			// combo.
			if (!Is_Text_)
			{
				OneMeasuringToolSettingsform.lblinetype.ForeColor = ForeColor;
				OneMeasuringToolSettingsform.lblinetype.BackColor = BackColor;
				// The caption is copied from the drawsetting panel, so both places show the same
				// wording.
				OneMeasuringToolSettingsform.lblinetype.Text = drawsetting.lblinetype.Text;
				OneMeasuringToolSettingsform.cblineType.DrawMode = DrawMode.OwnerDrawFixed;
				OneMeasuringToolSettingsform.cblineType.DrawItem -= OneMeasuringToolSettingsform_cblineType_DrawItem;
				OneMeasuringToolSettingsform.cblineType.DrawItem += OneMeasuringToolSettingsform_cblineType_DrawItem;
			}

			// The line width slider takes its bounds from the settings object of the current mode.
			// Preview uses measureset and Doc uses Docmeasureset, so the dialog cannot go beyond
			// what the main settings panel allows.
			if (frame.AppMode == AppMode.Preview)
			{
				OneMeasuringToolSettingsform.teLineWidth.Max = measureset.TeLineWidth.Max;
				OneMeasuringToolSettingsform.teLineWidth.Min = measureset.TeLineWidth.Min;
			}
			else if (frame.AppMode == AppMode.Doc)
			{

				OneMeasuringToolSettingsform.teLineWidth.Max = Docmeasureset.TeLineWidth.Max;
				OneMeasuringToolSettingsform.teLineWidth.Min = Docmeasureset.TeLineWidth.Min;
			}
			OneMeasuringToolSettingsform.teLineWidth.ForeColor =
				OneMeasuringToolSettingsform.lbteLineWidth.ForeColor = ForeColor;
			OneMeasuringToolSettingsform.teLineWidth.BackColor =
				OneMeasuringToolSettingsform.lbteLineWidth.BackColor = BackColor;
			OneMeasuringToolSettingsform.lbteLineWidth.Text = oLang.oReadLangFromIni("OneMeasuringToolSettingsform",
				"Text_lbteLineWidth");
			OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned -=
				OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;
			OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned +=
				OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;

			// The telineParent slider, which is later filled from the entity's line alpha, gets
			// its bounds the same way as the line width slider.
			if (frame.AppMode == AppMode.Preview)
			{
				OneMeasuringToolSettingsform.telineParent.Max = measureset.TeLineParent.Max;
				OneMeasuringToolSettingsform.telineParent.Min = measureset.TeLineParent.Min;
			}
			else if (frame.AppMode == AppMode.Doc)
			{
				OneMeasuringToolSettingsform.telineParent.Max = Docmeasureset.TeLineParent.Max;
				OneMeasuringToolSettingsform.telineParent.Min = Docmeasureset.TeLineParent.Min;
			}

			OneMeasuringToolSettingsform.telineParent.ForeColor =
				OneMeasuringToolSettingsform.lbteLineWidth.ForeColor = ForeColor;
			OneMeasuringToolSettingsform.telineParent.BackColor =
				OneMeasuringToolSettingsform.lbteLineWidth.BackColor = BackColor;
			OneMeasuringToolSettingsform.lbtelineParent.Text = drawsetting.lbteLineParent.Text;
			OneMeasuringToolSettingsform.telineParent.TrackValueChaned -=
				OneMeasuringToolSettingsformtelineParent_TrackValueChaned;
			OneMeasuringToolSettingsform.telineParent.TrackValueChaned +=
				OneMeasuringToolSettingsformtelineParent_TrackValueChaned;


			OneMeasuringToolSettingsform.btlineColorSet.ForeColor = OneMeasuringToolSettingsform.lbbtlineColorSet.ForeColor =
				ForeColor;
			OneMeasuringToolSettingsform.btlineColorSet.BackColor = OneMeasuringToolSettingsform.lbbtlineColorSet.BackColor =
				BackColor;
			OneMeasuringToolSettingsform.lbbtlineColorSet.Text = oLang.oReadLangFromIni("OneMeasuringToolSettingsform",
				"Text_lbbtlineColorSet");
			OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged -=
				OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;
			OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged +=
				OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;



			// The closing handler is attached with the same remove-then-add pattern, so closing
			// the dialog triggers it only once.
			OneMeasuringToolSettingsform.FormClosing -= OneMeasuringToolSettingsform_FormClosing;
			OneMeasuringToolSettingsform.FormClosing += OneMeasuringToolSettingsform_FormClosing;

			// A non-text drawing tool has no font settings. Its font controls are hidden, and
			// every control below them, plus panel2, moves up by the same amount.
			if (Is_drawTool_ && !Is_Text_)
			{
				OneMeasuringToolSettingsform.lbbtSetFontSize.Visible = false;
				OneMeasuringToolSettingsform.btFontSizeSet.Visible = false;
				OneMeasuringToolSettingsform.lbbtFontColorSet.Visible = false;
				OneMeasuringToolSettingsform.btFontColorSet.Visible = false;

				// The 120-pixel shift is subtracted from each control's current position and from
				// the form height. The layout therefore assumes the dialog starts from its
				// designed positions.
				var wh = 120;
				OneMeasuringToolSettingsform.lblinetype.Location = new Point(OneMeasuringToolSettingsform.lblinetype.Location.X,
					OneMeasuringToolSettingsform.lblinetype.Location.Y - wh);
				OneMeasuringToolSettingsform.cblineType.Location = new Point(OneMeasuringToolSettingsform.cblineType.Location.X,
					OneMeasuringToolSettingsform.cblineType.Location.Y - wh);
				OneMeasuringToolSettingsform.lbteLineWidth.Location = new Point(
					OneMeasuringToolSettingsform.lbteLineWidth.Location.X,
					OneMeasuringToolSettingsform.lbteLineWidth.Location.Y - wh);
				OneMeasuringToolSettingsform.teLineWidth.Location = new Point(OneMeasuringToolSettingsform.teLineWidth.Location.X,
					OneMeasuringToolSettingsform.teLineWidth.Location.Y - wh);
				OneMeasuringToolSettingsform.lbtelineParent.Location = new Point(
					OneMeasuringToolSettingsform.lbtelineParent.Location.X,
					OneMeasuringToolSettingsform.lbtelineParent.Location.Y - wh);
				OneMeasuringToolSettingsform.telineParent.Location = new Point(
					OneMeasuringToolSettingsform.telineParent.Location.X, OneMeasuringToolSettingsform.telineParent.Location.Y - wh);
				OneMeasuringToolSettingsform.lbbtlineColorSet.Location = new Point(
					OneMeasuringToolSettingsform.lbbtlineColorSet.Location.X,
					OneMeasuringToolSettingsform.lbbtlineColorSet.Location.Y - wh);
				OneMeasuringToolSettingsform.btlineColorSet.Location = new Point(
					OneMeasuringToolSettingsform.btlineColorSet.Location.X, OneMeasuringToolSettingsform.btlineColorSet.Location.Y - wh);
				OneMeasuringToolSettingsform.panel2.Location = new Point(OneMeasuringToolSettingsform.panel2.Location.X,
					OneMeasuringToolSettingsform.panel2.Location.Y - wh);
				// The form shrinks by the same 120 pixels, so no empty band is left at the bottom.
				OneMeasuringToolSettingsform.Height = OneMeasuringToolSettingsform.Height - wh;
			}
			else if (Is_Text_ && Is_drawTool_)
			{
				// The LOGFONT is marshalled into unmanaged memory of its own size, so the native
				// side gets a buffer to fill. The pointer is passed as an int in the call below.
				var logFont = new LOGFONT();
				var lpLogfont = Marshal.AllocHGlobal(Marshal.SizeOf(logFont));
				Marshal.StructureToPtr(logFont, lpLogfont, false);
				// The entity is looked up in the same place as in the value-loading section below.
				// In Preview that is MultipleScreen when IsIPCAM_mode is 0, otherwise the selected
				// camera's window. In Doc it is the selected document window.
				if (frame.AppMode == AppMode.Preview)
				{
					if (IsIPCAM_mode == 0)
					{
						MultipleScreen.KoGetEntityParam(m_nEntityId, (int) ENUM.ENTITYPARAM.ENTITYPARAM_LOGFONT,
							(int) lpLogfont);
					}
					else
					{
						frame.SelectedCam.KoWnd.KoGetEntityParam(m_nEntityId,
							(int) ENUM.ENTITYPARAM.ENTITYPARAM_LOGFONT, (int) lpLogfont);
					}
				}
				else
				{
					wnds.KoWindows[wnds.SelectedWindowIndex].KoGetEntityParam(m_nEntityId,
						(int) ENUM.ENTITYPARAM.ENTITYPARAM_LOGFONT, (int) lpLogfont);
				}

				// Copies the filled unmanaged buffer back into logFont. The buffer is freed right
				// after, so lpLogfont must not be used past this point.
				Marshal.PtrToStructure(lpLogfont, logFont);
				Marshal.FreeHGlobal(lpLogfont);
				// The entity's font as read here is kept in dangchang_logFont for use outside this
				// method.
				dangchang_logFont = logFont;
				// Detached so that showing the current size does not run the size-changed handler.
				OneMeasuringToolSettingsform.btFontSizeSet.ValueChanged -=
					OneMeasuringToolSettingsformbtFontSizeSet_ValueChanged;
				// The DC is used only to read the screen's vertical resolution and is released
				// straight after, as GetDC requires.
				var hdc = GetDC(OneMeasuringToolSettingsform.Handle);
				// GetDeviceCaps index 88 is LOGPIXELSY, the pixels per logical inch vertically. A
				// negative lfHeight is the character height in pixels, so points = pixels × 72 /
				// dpi. For example, lfHeight −16 at 96 dpi gives 16×72/96 = 12. Integer division
				// truncates, so −13 at 96 dpi gives 936/96 = 9.
				var curFontSize = -logFont.lfHeight * 72 / GetDeviceCaps(hdc, 88);
				ReleaseDC(OneMeasuringToolSettingsform.Handle, hdc);
				OneMeasuringToolSettingsform.btFontSizeSet.Value = curFontSize;
				OneMeasuringToolSettingsform.btFontSizeSet.ValueChanged +=
					OneMeasuringToolSettingsformbtFontSizeSet_ValueChanged;
				// The line type, width and alpha controls do not apply to text, so they are
				// hidden. Only the color picker stays below the font controls.
				OneMeasuringToolSettingsform.lbteLineWidth.Visible = false;
				OneMeasuringToolSettingsform.teLineWidth.Visible = false;
				OneMeasuringToolSettingsform.lbtelineParent.Visible = false;
				OneMeasuringToolSettingsform.telineParent.Visible = false;
				OneMeasuringToolSettingsform.lblinetype.Visible = false;
				OneMeasuringToolSettingsform.cblineType.Visible = false;
				// A larger shift of 230 pixels closes the gap left by the three hidden line rows.
				var wh = 230;
				// The remaining color picker now sets the text color, so it borrows the color-pick
				// caption from Docdrawsetting.
				OneMeasuringToolSettingsform.lbbtlineColorSet.Text = Docdrawsetting.lbbtColorPick.Text;
				OneMeasuringToolSettingsform.lbbtlineColorSet.Location = new Point(
					OneMeasuringToolSettingsform.lbbtlineColorSet.Location.X,
					OneMeasuringToolSettingsform.lbbtlineColorSet.Location.Y - wh);
				OneMeasuringToolSettingsform.btlineColorSet.Location = new Point(
					OneMeasuringToolSettingsform.btlineColorSet.Location.X, OneMeasuringToolSettingsform.btlineColorSet.Location.Y - wh);
				OneMeasuringToolSettingsform.panel2.Location = new Point(OneMeasuringToolSettingsform.panel2.Location.X,
					OneMeasuringToolSettingsform.panel2.Location.Y - wh);
				// The height changes by −230 + 5, a net 225 pixels, so the form keeps a 5-pixel
				// margin below the moved panel.
				OneMeasuringToolSettingsform.Height = OneMeasuringToolSettingsform.Height - wh + 5;
			}

			// Second pass: fill the visible controls with the entity's current values. In Preview
			// the owner is MultipleScreen when IsIPCAM_mode is 0 and the selected camera window
			// otherwise. The two sub-branches read the same parameters from different owners.
			if (frame.AppMode == AppMode.Preview)
			{
				// Drawing tools store their style as entity parameters, read with KoGetEntityParam
				// and a trailing 0. Measurement entities read most of theirs with
				// KoGetCalcEntityParam.
				if (Is_drawTool_)
				{
					// For non-text tools this repeats the hiding done by the layout block. Text
					// tools keep the size control, which the layout block already filled from the
					// LOGFONT.
					if (!Is_Text_)
					{
						OneMeasuringToolSettingsform.lbbtSetFontSize.Visible = false;
						OneMeasuringToolSettingsform.btFontSizeSet.Visible = false;
					}

					// Font color is hidden for every drawing tool, text included. Text color is
					// edited through the line color picker instead.
					OneMeasuringToolSettingsform.lbbtFontColorSet.Visible = false;
					OneMeasuringToolSettingsform.btFontColorSet.Visible = false;
					if (IsIPCAM_mode == 0)
					{
						// Setting SelectedIndex in code raises SelectedIndexChanged, so the
						// handler is detached until the stored line style is shown. The returned
						// style is used directly as the combo index.
						OneMeasuringToolSettingsform.cblineType.SelectedIndexChanged -=
							OneMeasuringToolSettingsform_cblineType_SelectedIndex;
						OneMeasuringToolSettingsform.cblineType.SelectedIndex = MultipleScreen.KoGetEntityParam(m_nEntityId,
							(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINESTYLE, 0);
						OneMeasuringToolSettingsform.cblineType.SelectedIndexChanged +=
							OneMeasuringToolSettingsform_cblineType_SelectedIndex;
						OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned -=
							OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;
						// The line width parameter is shown on the slider exactly as returned,
						// with no scaling.
						OneMeasuringToolSettingsform.teLineWidth.Value = MultipleScreen.KoGetEntityParam(m_nEntityId,
							(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINEWIDTH, 0);
						OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned +=
							OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;
						OneMeasuringToolSettingsform.telineParent.TrackValueChaned -=
							OneMeasuringToolSettingsformtelineParent_TrackValueChaned;
						// The alpha is assumed to be in 0–255. It maps to slider = (1 − alpha/255)
						// × 100, truncated, so higher slider values mean lower alpha. For example,
						// 255 → 0, 0 → 100, and 128 → 0.498 × 100 → 49.
						var tealpa = MultipleScreen.KoGetEntityParam(m_nEntityId, (int) ENUM.ENTITYPARAM.ENTITYPARAM_LINEALPHA, 0);
						var alpaToList = (float) tealpa / 255;
						var alpaToTe = (1 - alpaToList) * 100;
						OneMeasuringToolSettingsform.telineParent.Value = (int) alpaToTe;
						OneMeasuringToolSettingsform.telineParent.TrackValueChaned +=
							OneMeasuringToolSettingsformtelineParent_TrackValueChaned;
						OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged -=
							OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;
						// The stored color is an integer RGB value and is turned into a Color by
						// RgbToColor before the picker can show it.
						var LineColor = MultipleScreen.KoGetEntityParam(m_nEntityId, (int) ENUM.ENTITYPARAM.ENTITYPARAM_LINECOLOR, 0);
						OneMeasuringToolSettingsform.btlineColorSet.SelectedColor = RgbToColor(LineColor);
						OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged +=
							OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;
					}
					else
					{
						// Same steps as the branch above, but the entity belongs to the selected
						// camera's own window instead of MultipleScreen.
						OneMeasuringToolSettingsform.cblineType.SelectedIndexChanged -=
							OneMeasuringToolSettingsform_cblineType_SelectedIndex;
						OneMeasuringToolSettingsform.cblineType.SelectedIndex = frame.SelectedCam.KoWnd.KoGetEntityParam(m_nEntityId,
							(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINESTYLE, 0);
						OneMeasuringToolSettingsform.cblineType.SelectedIndexChanged +=
							OneMeasuringToolSettingsform_cblineType_SelectedIndex;
						OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned -=
							OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;
						OneMeasuringToolSettingsform.teLineWidth.Value = frame.SelectedCam.KoWnd.KoGetEntityParam(m_nEntityId,
							(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINEWIDTH, 0);
						OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned +=
							OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;
						OneMeasuringToolSettingsform.telineParent.TrackValueChaned -=
							OneMeasuringToolSettingsformtelineParent_TrackValueChaned;
						var tealpa = frame.SelectedCam.KoWnd.KoGetEntityParam(m_nEntityId,
							(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINEALPHA, 0);
						var alpaToList = (float) tealpa / 255;
						var alpaToTe = (1 - alpaToList) * 100;
						OneMeasuringToolSettingsform.telineParent.Value = (int) alpaToTe;
						OneMeasuringToolSettingsform.telineParent.TrackValueChaned +=
							OneMeasuringToolSettingsformtelineParent_TrackValueChaned;
						OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged -=
							OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;
						var LineColor = frame.SelectedCam.KoWnd.KoGetEntityParam(m_nEntityId,
							(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINECOLOR, 0);
						OneMeasuringToolSettingsform.btlineColorSet.SelectedColor = RgbToColor(LineColor);
						OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged +=
							OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;
					}
				}
				else
				{
					// Measurement entities keep font size, font color, line width and line color
					// as calculator parameters. Line style and alpha still come from entity
					// parameters, so both getters are needed here.
					if (IsIPCAM_mode == 0)
					{
						OneMeasuringToolSettingsform.btFontSizeSet.ValueChanged -=
							OneMeasuringToolSettingsformbtFontSizeSet_ValueChanged;
						// The calculator value is cast to decimal because the size control's Value
						// is decimal. It must also fall within the 1–600 range set above.
						OneMeasuringToolSettingsform.btFontSizeSet.Value = (decimal) MultipleScreen.KoGetCalcEntityParam(m_nEntityId,
							(int) ENUM.CALCULATORPARAMS.CALCULATOR_FONTPARAM_FontSize);
						OneMeasuringToolSettingsform.btFontSizeSet.ValueChanged +=
							OneMeasuringToolSettingsformbtFontSizeSet_ValueChanged;
						OneMeasuringToolSettingsform.btFontColorSet.SelectedColorIndexChanged -=
							OneMeasuringToolSettingsformbtColorSet_SelectedColorIndexChanged;
						// Font color is read under CALCULATOR_LINEPARAM_FontColor and converted
						// with RgbToColor, like the line colors.
						var FontColor = MultipleScreen.KoGetCalcEntityParam(m_nEntityId,
							(int) ENUM.CALCULATORPARAMS.CALCULATOR_LINEPARAM_FontColor);
						OneMeasuringToolSettingsform.btFontColorSet.SelectedColor = RgbToColor(FontColor);
						OneMeasuringToolSettingsform.btFontColorSet.SelectedColorIndexChanged +=
							OneMeasuringToolSettingsformbtColorSet_SelectedColorIndexChanged;
						OneMeasuringToolSettingsform.cblineType.SelectedIndexChanged -=
							OneMeasuringToolSettingsform_cblineType_SelectedIndex;
						// Line style is not a calculator parameter, so it is read with
						// KoGetEntityParam even for measurements.
						OneMeasuringToolSettingsform.cblineType.SelectedIndex = MultipleScreen.KoGetEntityParam(m_nEntityId,
							(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINESTYLE, 0);
						OneMeasuringToolSettingsform.cblineType.SelectedIndexChanged +=
							OneMeasuringToolSettingsform_cblineType_SelectedIndex;
						OneMeasuringToolSettingsform.telineParent.TrackValueChaned -=
							OneMeasuringToolSettingsformtelineParent_TrackValueChaned;
						var tealpa = MultipleScreen.KoGetEntityParam(m_nEntityId, (int) ENUM.ENTITYPARAM.ENTITYPARAM_LINEALPHA, 0);
						var alpaToList = (float) tealpa / 255;
						var alpaToTe = (1 - alpaToList) * 100;
						OneMeasuringToolSettingsform.telineParent.Value = (int) alpaToTe;
						OneMeasuringToolSettingsform.telineParent.TrackValueChaned +=
							OneMeasuringToolSettingsformtelineParent_TrackValueChaned;
						OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned -=
							OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;
						// The width slider shows CALCULATOR_LINEPARAM_LineWidthType. Its bounds
						// come from the same measureset or Docmeasureset range as for drawing
						// tools.
						OneMeasuringToolSettingsform.teLineWidth.Value =
							MultipleScreen.KoGetCalcEntityParam(m_nEntityId,
								(int) ENUM.CALCULATORPARAMS.CALCULATOR_LINEPARAM_LineWidthType);
						OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned +=
							OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;
						OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged -=
							OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;
						// Line color for measurements comes from the calculator parameters, unlike
						// the LINECOLOR entity parameter used for drawing tools.
						var LineColor = MultipleScreen.KoGetCalcEntityParam(m_nEntityId,
							(int) ENUM.CALCULATORPARAMS.CALCULATOR_LINEPARAM_LineColor);
						OneMeasuringToolSettingsform.btlineColorSet.SelectedColor = RgbToColor(LineColor);
						OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged +=
							OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;
					}
					else
					{
						// Camera-window version of the measurement branch. It reads the same six
						// values in the same order from frame.SelectedCam.KoWnd.
						OneMeasuringToolSettingsform.btFontSizeSet.ValueChanged -=
							OneMeasuringToolSettingsformbtFontSizeSet_ValueChanged;
						OneMeasuringToolSettingsform.btFontSizeSet.Value =
							(decimal) frame.SelectedCam.KoWnd.KoGetCalcEntityParam(m_nEntityId,
								(int) ENUM.CALCULATORPARAMS.CALCULATOR_FONTPARAM_FontSize);
						OneMeasuringToolSettingsform.btFontSizeSet.ValueChanged +=
							OneMeasuringToolSettingsformbtFontSizeSet_ValueChanged;
						OneMeasuringToolSettingsform.btFontColorSet.SelectedColorIndexChanged -=
							OneMeasuringToolSettingsformbtColorSet_SelectedColorIndexChanged;
						var FontColor = frame.SelectedCam.KoWnd.KoGetCalcEntityParam(m_nEntityId,
							(int) ENUM.CALCULATORPARAMS.CALCULATOR_LINEPARAM_FontColor);
						OneMeasuringToolSettingsform.btFontColorSet.SelectedColor = RgbToColor(FontColor);

						OneMeasuringToolSettingsform.btFontColorSet.SelectedColorIndexChanged +=
							OneMeasuringToolSettingsformbtColorSet_SelectedColorIndexChanged;
						OneMeasuringToolSettingsform.cblineType.SelectedIndexChanged -=
							OneMeasuringToolSettingsform_cblineType_SelectedIndex;
						OneMeasuringToolSettingsform.cblineType.SelectedIndex = frame.SelectedCam.KoWnd.KoGetEntityParam(m_nEntityId,
							(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINESTYLE, 0);
						OneMeasuringToolSettingsform.cblineType.SelectedIndexChanged +=
							OneMeasuringToolSettingsform_cblineType_SelectedIndex;
						OneMeasuringToolSettingsform.telineParent.TrackValueChaned -=
							OneMeasuringToolSettingsformtelineParent_TrackValueChaned;
						var tealpa = frame.SelectedCam.KoWnd.KoGetEntityParam(m_nEntityId,
							(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINEALPHA, 0);
						var alpaToList = (float) tealpa / 255;
						var alpaToTe = (1 - alpaToList) * 100;
						OneMeasuringToolSettingsform.telineParent.Value = (int) alpaToTe;
						OneMeasuringToolSettingsform.telineParent.TrackValueChaned +=
							OneMeasuringToolSettingsformtelineParent_TrackValueChaned;
						OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned -=
							OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;
						OneMeasuringToolSettingsform.teLineWidth.Value = frame.SelectedCam.KoWnd.KoGetCalcEntityParam(
							m_nEntityId, (int) ENUM.CALCULATORPARAMS.CALCULATOR_LINEPARAM_LineWidthType);
						OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned +=
							OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;
						OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged -=
							OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;
						var LineColor = frame.SelectedCam.KoWnd.KoGetCalcEntityParam(m_nEntityId,
							(int) ENUM.CALCULATORPARAMS.CALCULATOR_LINEPARAM_LineColor);
						OneMeasuringToolSettingsform.btlineColorSet.SelectedColor = RgbToColor(LineColor);
						OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged +=
							OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;
					}
				}
			}
			else if (frame.AppMode == AppMode.Doc)
			{
				// Doc drawing tools have no camera split and read the same four entity parameters
				// as the Preview branch.
				if (Is_drawTool_)
				{
					if (!Is_Text_)
					{
						OneMeasuringToolSettingsform.lbbtSetFontSize.Visible = false;
						OneMeasuringToolSettingsform.btFontSizeSet.Visible = false;
					}

					OneMeasuringToolSettingsform.lbbtFontColorSet.Visible = false;
					OneMeasuringToolSettingsform.btFontColorSet.Visible = false;
					OneMeasuringToolSettingsform.cblineType.SelectedIndexChanged -=
						OneMeasuringToolSettingsform_cblineType_SelectedIndex;
					// The returned line style is again used directly as the combo's SelectedIndex,
					// with the handler detached meanwhile.
					OneMeasuringToolSettingsform.cblineType.SelectedIndex = wnds.KoWindows[wnds.SelectedWindowIndex].KoGetEntityParam(m_nEntityId,
						(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINESTYLE, 0);
					OneMeasuringToolSettingsform.cblineType.SelectedIndexChanged +=
						OneMeasuringToolSettingsform_cblineType_SelectedIndex;
					OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned -=
						OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;
					OneMeasuringToolSettingsform.teLineWidth.Value = wnds.KoWindows[wnds.SelectedWindowIndex].KoGetEntityParam(m_nEntityId,
						(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINEWIDTH, 0);
					OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned +=
						OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;
					OneMeasuringToolSettingsform.telineParent.TrackValueChaned -=
						OneMeasuringToolSettingsformtelineParent_TrackValueChaned;
					// Same alpha-to-slider conversion as in Preview: (1 − alpha/255) × 100,
					// truncated toward zero.
					var tealpa = wnds.KoWindows[wnds.SelectedWindowIndex].KoGetEntityParam(m_nEntityId,
						(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINEALPHA, 0);
					var alpaToList = (float) tealpa / 255;
					var alpaToTe = (1 - alpaToList) * 100;
					OneMeasuringToolSettingsform.telineParent.Value = (int) alpaToTe;
					OneMeasuringToolSettingsform.telineParent.TrackValueChaned +=
						OneMeasuringToolSettingsformtelineParent_TrackValueChaned;
					OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged -=
						OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;
					var LineColor = wnds.KoWindows[wnds.SelectedWindowIndex].KoGetEntityParam(m_nEntityId,
						(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINECOLOR, 0);
					OneMeasuringToolSettingsform.btlineColorSet.SelectedColor = RgbToColor(LineColor);
					OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged +=
						OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;
				}
				else
				{
					// Doc measurement branch. Font size, font color, width and line color come
					// from calculator parameters, and line style and alpha from entity parameters,
					// as in Preview.
					OneMeasuringToolSettingsform.btFontSizeSet.ValueChanged -=
						OneMeasuringToolSettingsformbtFontSizeSet_ValueChanged;
					OneMeasuringToolSettingsform.btFontSizeSet.Value = (decimal) wnds.KoWindows[wnds.SelectedWindowIndex].KoGetCalcEntityParam(
						m_nEntityId, (int) ENUM.CALCULATORPARAMS.CALCULATOR_FONTPARAM_FontSize);
					OneMeasuringToolSettingsform.btFontSizeSet.ValueChanged +=
						OneMeasuringToolSettingsformbtFontSizeSet_ValueChanged;
					OneMeasuringToolSettingsform.btFontColorSet.SelectedColorIndexChanged -=
						OneMeasuringToolSettingsformbtColorSet_SelectedColorIndexChanged;
					var FontColor = wnds.KoWindows[wnds.SelectedWindowIndex].KoGetCalcEntityParam(m_nEntityId,
						(int) ENUM.CALCULATORPARAMS.CALCULATOR_LINEPARAM_FontColor);
					OneMeasuringToolSettingsform.btFontColorSet.SelectedColor = RgbToColor(FontColor);
					OneMeasuringToolSettingsform.btFontColorSet.SelectedColorIndexChanged +=
						OneMeasuringToolSettingsformbtColorSet_SelectedColorIndexChanged;
					OneMeasuringToolSettingsform.cblineType.SelectedIndexChanged -=
						OneMeasuringToolSettingsform_cblineType_SelectedIndex;
					OneMeasuringToolSettingsform.cblineType.SelectedIndex = wnds.KoWindows[wnds.SelectedWindowIndex].KoGetEntityParam(m_nEntityId,
						(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINESTYLE, 0);
					OneMeasuringToolSettingsform.cblineType.SelectedIndexChanged +=
						OneMeasuringToolSettingsform_cblineType_SelectedIndex;
					OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned -=
						OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;
					// Width is read as CALCULATOR_LINEPARAM_LineWidthType, matching the Preview
					// measurement branches.
					OneMeasuringToolSettingsform.teLineWidth.Value = wnds.KoWindows[wnds.SelectedWindowIndex].KoGetCalcEntityParam(m_nEntityId,
						(int) ENUM.CALCULATORPARAMS.CALCULATOR_LINEPARAM_LineWidthType);
					OneMeasuringToolSettingsform.teLineWidth.TrackValueChaned +=
						OneMeasuringToolSettingsformteLineWidth_TrackValueChaned;
					OneMeasuringToolSettingsform.telineParent.TrackValueChaned -=
						OneMeasuringToolSettingsformtelineParent_TrackValueChaned;
					var tealpa = wnds.KoWindows[wnds.SelectedWindowIndex].KoGetEntityParam(m_nEntityId,
						(int) ENUM.ENTITYPARAM.ENTITYPARAM_LINEALPHA, 0);
					var alpaToList = (float) tealpa / 255;
					var alpaToTe = (1 - alpaToList) * 100;
					OneMeasuringToolSettingsform.telineParent.Value = (int) alpaToTe;
					OneMeasuringToolSettingsform.telineParent.TrackValueChaned +=
						OneMeasuringToolSettingsformtelineParent_TrackValueChaned;
					OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged -=
						OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;
					// The picker is set while its handler is detached, so showing the stored color
					// does not count as a user change.
					var LineColor = wnds.KoWindows[wnds.SelectedWindowIndex].KoGetCalcEntityParam(m_nEntityId,
						(int) ENUM.CALCULATORPARAMS.CALCULATOR_LINEPARAM_LineColor);
					OneMeasuringToolSettingsform.btlineColorSet.SelectedColor = RgbToColor(LineColor);
					OneMeasuringToolSettingsform.btlineColorSet.SelectedColorIndexChanged +=
						OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged;
				}
			}
		}
	}
}
