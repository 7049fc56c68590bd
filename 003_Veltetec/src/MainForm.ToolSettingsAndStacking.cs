/*
 * Handlers for a measuring-tool settings form push the chosen line style, line colour, line
 * transparency, line width, text colour and font size to the entity identified by m_nEntityId.
 * Each handler picks its target the same way: MultipleScreen in Preview mode when IsIPCAM_mode is
 * 0, the selected camera's KoWnd in other Preview cases, or the selected document window in Doc
 * mode. Any other AppMode changes nothing. The 曝光拼接 region sets up the fenretroform capture window
 * and a temporary EDOF folder under the picture save path, and handles undo, delete, mode
 * switching and export. It also starts and stops the grabber thread and adds drag-to-resize mouse
 * handlers on pb_FullScreenMain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections.Generic;
using System.Collections.Specialized;
using oPhotoAlbum2;

using AxKoDrawLib;
using Veltetec;
using Veltetec.oComponent;

namespace Veltetec
{
    using TEdit = Veltetec.oComponent.TextBoxEx;

    //---------------------------------------------------------
    // Main Window (Document Window)
    //---------------------------------------------------------

    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Owner-draw painter for the line-type combo box: each item is shown as a sample line in
        /// its dash style rather than as text.
        /// </summary>
        private void OneMeasuringToolSettingsform_cblineType_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Paints the normal or highlighted item background first, so the sample line is drawn
            // on top of it.
            e.DrawBackground();

            // Index is -1 when the box has no item to paint, such as an empty edit area, and
            // adsLine must not be indexed with it.
            if (e.Index == -1)  //没有值,退出
                return;

            //获取选项的并显示出来
            Pen lineTypePen = new Pen(Color.FromArgb(255, 122, 122, 122), 3);
            // These three product names get a black 3-pixel pen; every other product keeps the
            // grey (122,122,122) pen.
            if (Application.ProductName == "3R Anyty  Microscope 03U" || Application.ProductName == "3R Anyty  Microscope 03W" || Application.ProductName == "3R Anyty SSDT Microscope")
            {
                lineTypePen = new Pen(Color.Black, 3);
            }
            else
            {
                lineTypePen = new Pen(Color.FromArgb(255, 122, 122, 122), 3);
            }
            // The item index picks the dash style, so adsLine needs at least as many entries as
            // the combo has items, in the same order.
            lineTypePen.DashStyle = adsLine[e.Index];

            // Draws a horizontal line through the vertical middle of the item, starting 5 pixels
            // in from its left edge.
            e.Graphics.DrawLine(
                lineTypePen,
                e.Bounds.X + 5,
                e.Bounds.Y + e.Bounds.Height / 2,
                e.Bounds.Width - 5,
                e.Bounds.Y + e.Bounds.Height / 2);
        }

        /// <summary>
        /// Sends the selected combo index itself as the LINESTYLE value, so the combo's item order
        /// is the value the entity receives. The same index picks the adsLine dash style in the
        /// preview above.
        /// </summary>
        private void OneMeasuringToolSettingsform_cblineType_SelectedIndex(object sender, EventArgs e)
        {
            if (frame.AppMode == AppMode.Preview)
            {
                // IsIPCAM_mode 0 targets MultipleScreen; any other value targets the camera
                // currently selected in frame.
                if (IsIPCAM_mode == 0)
                {
                    MultipleScreen.KoSetEntityParam(m_nEntityId, (int)ProrertyKind.LINESTYLE, OneMeasuringToolSettingsform.cblineType.SelectedIndex, 0);
                }
                else
                {
                    CamUi ui = frame.SelectedCam;
                    // With no selected camera there is no window to update, so the change is
                    // dropped.
                    if (ui == null) return;
                    ui.KoWnd.KoSetEntityParam(m_nEntityId, (int)ProrertyKind.LINESTYLE, OneMeasuringToolSettingsform.cblineType.SelectedIndex, 0);

                }
            }
            else if (frame.AppMode == AppMode.Doc)
            {

                // In Doc mode the change goes to the window at wnds.SelectedWindowIndex, so that
                // index must be valid when this runs.
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSetEntityParam(m_nEntityId, (int)ProrertyKind.LINESTYLE, OneMeasuringToolSettingsform.cblineType.SelectedIndex, 0);
            }
        }

        /// <summary>
        /// Unpacks a colour stored as 0x00BBGGRR, with red in the low byte. For example 0x00FF8040
        /// gives R=64, G=128, B=255. The high byte is ignored, and the three-argument FromArgb
        /// gives alpha 255.
        /// </summary>
        public static Color RgbToColor(int color)
        {
            return Color.FromArgb(color & 0xff, (color & 0xff00) >> 8, (color & 0xff0000) >> 16);
        }
        private void OneMeasuringToolSettingsform_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// Is_drawTool_ picks the route: drawing tools set LINECOLOR through KoSetEntityParam, and
        /// other tools set CALIBRATIONLINECOLOR through KoSetCalcEntityParam. The colour passes
        /// through GetCustomARGBColor in every branch.
        /// </summary>
        private void OneMeasuringToolSettingsformbtlineColorSet_SelectedColorIndexChanged(object sender, EventArgs e)
        {

            if (frame.AppMode == AppMode.Preview)
            {

                if (IsIPCAM_mode == 0)
                {
                    if (Is_drawTool_)
                    {
                        MultipleScreen.KoSetEntityParam(m_nEntityId, (int)ProrertyKind.LINECOLOR, GetCustomARGBColor(OneMeasuringToolSettingsform.btlineColorSet.SelectedColor), 0);
                    }
                    else
                    {
                        MultipleScreen.KoSetCalcEntityParam(m_nEntityId, (int)ProrertyKind.CALIBRATIONLINECOLOR, GetCustomARGBColor(OneMeasuringToolSettingsform.btlineColorSet.SelectedColor));
                    }
                }
                else
                {
                    CamUi ui = frame.SelectedCam;
                    if (ui == null) return;
                    if (Is_drawTool_)
                    {
                        ui.KoWnd.KoSetEntityParam(m_nEntityId, (int)ProrertyKind.LINECOLOR, GetCustomARGBColor(OneMeasuringToolSettingsform.btlineColorSet.SelectedColor), 0);

                    }
                    else
                    {
                        ui.KoWnd.KoSetCalcEntityParam(m_nEntityId, (int)ProrertyKind.CALIBRATIONLINECOLOR, GetCustomARGBColor(OneMeasuringToolSettingsform.btlineColorSet.SelectedColor));

                    }
                }
            }
            else if (frame.AppMode == AppMode.Doc)
            {
                if (Is_drawTool_)
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetEntityParam(m_nEntityId, (int)ProrertyKind.LINECOLOR, GetCustomARGBColor(OneMeasuringToolSettingsform.btlineColorSet.SelectedColor), 0);
                }
                else
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetCalcEntityParam(m_nEntityId, (int)ProrertyKind.CALIBRATIONLINECOLOR, GetCustomARGBColor(OneMeasuringToolSettingsform.btlineColorSet.SelectedColor));
                }

            }

        }
        /// <summary>
        /// Converts the slider value, read as a transparency percentage, to an alpha byte with (1 -
        /// v/100) * 255. For example 0 gives 255, 40 gives 153, and 100 gives 0. A value of 50
        /// gives 127.5, which the int cast truncates to 127.
        /// </summary>
        private void OneMeasuringToolSettingsformtelineParent_TrackValueChaned(object sender, EventArgs e)
        {

            // Declared as double so that v / 100 is a floating-point division and not an integer
            // one.
            double v;
            if (frame.AppMode == AppMode.Preview)
            {

                if (IsIPCAM_mode == 0)
                {
                    v = OneMeasuringToolSettingsform.telineParent.Value;
                    v = (1 - v / 100) * 255;
                    MultipleScreen.KoSetEntityParam(m_nEntityId, (int)ProrertyKind.LINECOLORALPHA, (int)v, 0);
                }
                else
                {
                    CamUi ui = frame.SelectedCam;
                    if (ui == null) return;
                    v = OneMeasuringToolSettingsform.telineParent.Value;
                    v = (1 - v / 100) * 255;
                    ui.KoWnd.KoSetEntityParam(m_nEntityId, (int)ProrertyKind.LINECOLORALPHA, (int)v, 0);
                }
            }
            else if (frame.AppMode == AppMode.Doc)
            {
                v = OneMeasuringToolSettingsform.telineParent.Value;
                v = (1 - v / 100) * 255;
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSetEntityParam(m_nEntityId, (int)ProrertyKind.LINECOLORALPHA, (int)v, 0);
            }
        }

        /// <summary>
        /// The width slider value is sent unchanged. Drawing tools receive it as LINEWIDTH, and
        /// other tools receive it as CHILDLINEWIDTH through KoSetCalcEntityParam.
        /// </summary>
        private void OneMeasuringToolSettingsformteLineWidth_TrackValueChaned(object sender, EventArgs e)
        {
            if (frame.AppMode == AppMode.Preview)
            {
                if (IsIPCAM_mode == 0)
                {
                    if (Is_drawTool_)
                    {

                        MultipleScreen.KoSetEntityParam(m_nEntityId, (int)ProrertyKind.LINEWIDTH, OneMeasuringToolSettingsform.teLineWidth.Value, 0);
                    }
                    else
                    {
                        MultipleScreen.KoSetCalcEntityParam(m_nEntityId, (int)ProrertyKind.CHILDLINEWIDTH, OneMeasuringToolSettingsform.teLineWidth.Value);
                    }
                }
                else
                {
                    CamUi ui = frame.SelectedCam;
                    if (ui == null) return;
                    if (Is_drawTool_)
                    {

                        ui.KoWnd.KoSetEntityParam(m_nEntityId, (int)ProrertyKind.LINEWIDTH, OneMeasuringToolSettingsform.teLineWidth.Value, 0);
                    }
                    else
                    {
                        ui.KoWnd.KoSetCalcEntityParam(m_nEntityId, (int)ProrertyKind.CHILDLINEWIDTH, OneMeasuringToolSettingsform.teLineWidth.Value);
                    }
                }
            }
            else if (frame.AppMode == AppMode.Doc)
            {
                if (Is_drawTool_)
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetEntityParam(m_nEntityId, (int)ProrertyKind.LINEWIDTH, OneMeasuringToolSettingsform.teLineWidth.Value, 0);
                }
                else
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetCalcEntityParam(m_nEntityId, (int)ProrertyKind.CHILDLINEWIDTH, OneMeasuringToolSettingsform.teLineWidth.Value);
                }
            }

        }

        /// <summary>
        /// Sets only the calibration text colour; unlike the line colour handler, Is_drawTool_
        /// plays no part here.
        /// </summary>
        private void OneMeasuringToolSettingsformbtColorSet_SelectedColorIndexChanged(object sender, EventArgs e)
        {

            if (frame.AppMode == AppMode.Preview)
            {
                if (IsIPCAM_mode == 0)
                {
                    MultipleScreen.KoSetCalcEntityParam(m_nEntityId, (int)ProrertyKind.CALIBRATIONTEXTCOLOR, GetCustomARGBColor(OneMeasuringToolSettingsform.btFontColorSet.SelectedColor));
                }
                else
                {
                    CamUi ui = frame.SelectedCam;
                    if (ui == null) return;
                    ui.KoWnd.KoSetCalcEntityParam(m_nEntityId, (int)ProrertyKind.CALIBRATIONTEXTCOLOR, GetCustomARGBColor(OneMeasuringToolSettingsform.btFontColorSet.SelectedColor));
                }
            }
            else if (frame.AppMode == AppMode.Doc)
            {
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSetCalcEntityParam(m_nEntityId, (int)ProrertyKind.CALIBRATIONTEXTCOLOR, GetCustomARGBColor(OneMeasuringToolSettingsform.btFontColorSet.SelectedColor));
            }
        }

        /// <summary>
        /// For text entities (Is_Text_), builds a whole font description and passes it as
        /// TEXTFONTHANDLE. For other entities, only the numeric size is sent as
        /// CALIBRATIONFONTSIZE.
        /// </summary>
        private void OneMeasuringToolSettingsformbtFontSizeSet_ValueChanged(object sender, EventArgs e)
        {
            LOGFONT _localLogfont;
            IntPtr ptr;
            if (frame.AppMode == AppMode.Preview)
            {

                if (IsIPCAM_mode == 0)
                {
                    if (Is_Text_)
                    {
                        // Keeps the face name from dangchang_logFont and changes only the size.
                        // The size value is truncated to int, so 12.5 becomes 12.
                        m_localFont = new Font(dangchang_logFont.lfFaceName.ToString(), (int)OneMeasuringToolSettingsform.btFontSizeSet.Value);

                        _localLogfont = new LOGFONT();
                        // Copies the managed Font's settings into the LOGFONT object so they can
                        // be marshalled.
                        m_localFont.ToLogFont(_localLogfont);
                        // Allocates unmanaged memory of LOGFONT size and copies the structure into
                        // it. The pointer, cast to int, is what the entity receives as the font
                        // handle.
                        ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_localLogfont));
                        Marshal.StructureToPtr(_localLogfont, ptr, false);
                        MultipleScreen.KoSetEntityParam(m_nEntityId, (int)ProrertyKind.TEXTFONTHANDLE, (int)ptr, 0);
                    }
                    else
                    {
                        MultipleScreen.KoSetCalcEntityParam(m_nEntityId, (int)ProrertyKind.CALIBRATIONFONTSIZE, (int)OneMeasuringToolSettingsform.btFontSizeSet.Value);
                    }
                }
                else
                {
                    CamUi ui = frame.SelectedCam;
                    if (ui == null) return;
                    if (Is_Text_)
                    {
                        m_localFont = new Font(dangchang_logFont.lfFaceName.ToString(), (int)OneMeasuringToolSettingsform.btFontSizeSet.Value);

                        _localLogfont = new LOGFONT();
                        m_localFont.ToLogFont(_localLogfont);
                        ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_localLogfont));
                        Marshal.StructureToPtr(_localLogfont, ptr, false);
                        ui.KoWnd.KoSetEntityParam(m_nEntityId, (int)ProrertyKind.TEXTFONTHANDLE, (int)ptr, 0);
                    }
                    else
                    {
                        ui.KoWnd.KoSetCalcEntityParam(m_nEntityId, (int)ProrertyKind.CALIBRATIONFONTSIZE, (int)OneMeasuringToolSettingsform.btFontSizeSet.Value);
                    }
                }
            }
            else if (frame.AppMode == AppMode.Doc)
            {
                if (Is_Text_)
                {
                    m_localFont = new Font(dangchang_logFont.lfFaceName.ToString(), (int)OneMeasuringToolSettingsform.btFontSizeSet.Value);

                    _localLogfont = new LOGFONT();
                    m_localFont.ToLogFont(_localLogfont);
                    ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_localLogfont));
                    Marshal.StructureToPtr(_localLogfont, ptr, false);
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetEntityParam(m_nEntityId, (int)ProrertyKind.TEXTFONTHANDLE, (int)ptr, 0);
                }
                else
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetCalcEntityParam(m_nEntityId, (int)ProrertyKind.CALIBRATIONFONTSIZE, (int)OneMeasuringToolSettingsform.btFontSizeSet.Value);
                }
            }

        }


        #region 曝光拼接

        /// <summary>
        /// Prepares the stacking window before it is shown: it sets styling, button images,
        /// localized texts and event wiring, resets the counters, and empties or creates the EDOF
        /// working folder.
        /// </summary>
        public void fenretroInit()
        {
            // Gives every direct child control the application's current font and the main form's
            // background colour.
            foreach (Control c in this.fenretroform.Controls)
            {
                c.Font = frame.CurFont;
                c.BackColor = this.BackColor;
            }

            this.fenretroform.Icon = this.Icon;
            this.fenretroform.BackColor = this.BackColor;
            this.fenretroform.lvDoc.BackColor = Color.FromArgb(217, 217, 217);
            this.fenretroform.pictureBox3.BackColor = Color.FromArgb(64, 64, 64);
            fenretroform.TopMost = true;
            // Wraps the list view in an oListView helper, which the single-image delete handler
            // later uses for selection and deletion.
            EDFOolv=new oListView(fenretroform.lvDoc);

            edfoCount = 0;
            this.fenretroform.Text = "";
            // Records the system temp directory in tmeppath and resets temp_count for this
            // session.
            tmeppath = Path.GetTempPath();
            temp_count = 0;
            // 图片加载
            string s = "oTool.Resources.AdSetting.";
            // Each button uses its A image for the default and disabled states and its B image for
            // hover and pressed. The undo button instead uses 撤销.png and 撤销B.png.
            fenretroform.btcayonghe.ImageDefault = oTool.Rs.GetEmbeddedResourceImage(s + "拍照A.png");
            fenretroform.btcayonghe.ImageOver = oTool.Rs.GetEmbeddedResourceImage(s + "拍照B.png");
            fenretroform.btcayonghe.ImageSelect = oTool.Rs.GetEmbeddedResourceImage(s + "拍照B.png");
            fenretroform.btcayonghe.ImageDisable = oTool.Rs.GetEmbeddedResourceImage(s + "拍照A.png");

            fenretroform.btRedo.ImageDefault = oTool.Rs.GetEmbeddedResourceImage(s + "撤销.png");
            fenretroform.btRedo.ImageOver = oTool.Rs.GetEmbeddedResourceImage(s + "撤销B.png");
            fenretroform.btRedo.ImageSelect = oTool.Rs.GetEmbeddedResourceImage(s + "撤销B.png");
            fenretroform.btRedo.ImageDisable = oTool.Rs.GetEmbeddedResourceImage(s + "撤销.png");

            fenretroform.btdeleAllImage.ImageDefault = oTool.Rs.GetEmbeddedResourceImage(s + "删除A.png");
            fenretroform.btdeleAllImage.ImageOver = oTool.Rs.GetEmbeddedResourceImage(s + "删除B.png");
            fenretroform.btdeleAllImage.ImageSelect = oTool.Rs.GetEmbeddedResourceImage(s + "删除B.png");
            fenretroform.btdeleAllImage.ImageDisable = oTool.Rs.GetEmbeddedResourceImage(s + "删除A.png");

            fenretroform.btOutputImage.ImageDefault = oTool.Rs.GetEmbeddedResourceImage(s + "确定A.png");
            fenretroform.btOutputImage.ImageOver = oTool.Rs.GetEmbeddedResourceImage(s + "确定B.png");
            fenretroform.btOutputImage.ImageSelect = oTool.Rs.GetEmbeddedResourceImage(s + "确定B.png");
            fenretroform.btOutputImage.ImageDisable = oTool.Rs.GetEmbeddedResourceImage(s + "确定A.png");

            fenretroform.btoutputAllImage.ImageDefault = oTool.Rs.GetEmbeddedResourceImage(s + "导出A.png");
            fenretroform.btoutputAllImage.ImageOver = oTool.Rs.GetEmbeddedResourceImage(s + "导出B.png");
            fenretroform.btoutputAllImage.ImageSelect = oTool.Rs.GetEmbeddedResourceImage(s + "导出B.png");
            fenretroform.btoutputAllImage.ImageDisable = oTool.Rs.GetEmbeddedResourceImage(s + "导出A.png");

            // Each handler is removed before it is added. Delegates built on the same method and
            // instance compare equal, so calling this init again does not stack duplicate click
            // handlers.
            fenretroform.btRedo.Click -= new EventHandler(this.fenretroform_btRedo_Click);
            fenretroform.btRedo.Click += new EventHandler(this.fenretroform_btRedo_Click);

            fenretroform.btoutputAllImage.Click -= new EventHandler(this.fenretroform_btoutputAllImage_Click);
            fenretroform.btoutputAllImage.Click += new EventHandler(this.fenretroform_btoutputAllImage_Click);


            fenretroform.btSnapshot.Click -= new EventHandler(this.fenretroform_btSnapshot_Click);
            fenretroform.btSnapshot.Click += new EventHandler(this.fenretroform_btSnapshot_Click);

            fenretroform.btdeleImage.Click -= new EventHandler(this.fenretroform_btdeleImage_Click);
            fenretroform.btdeleImage.Click += new EventHandler(this.fenretroform_btdeleImage_Click);

            fenretroform.btdeleAllImage.Click -= new EventHandler(this.fenretroform_btdeleAllImage_Click);
            fenretroform.btdeleAllImage.Click += new EventHandler(this.fenretroform_btdeleAllImage_Click);

            fenretroform.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.fenretroform_FormClosing);
            fenretroform.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fenretroform_FormClosing);

            fenretroform.btcayonghe.Click -= new EventHandler(this.fenretroform_btcayonghe_Click);
            fenretroform.btcayonghe.Click += new EventHandler(this.fenretroform_btcayonghe_Click);

            fenretroform.btOutputImage.Click -= new EventHandler(this.fenretroform_btOutputImage_Click);
            fenretroform.btOutputImage.Click += new EventHandler(this.fenretroform_btOutputImage_Click);

            // Captions come from the "pinje" section of the language ini file.
            fenretroform.CK_mode0.Text = oLang.oReadLangFromIni("pinje", "Text_CK_mode0");
            fenretroform.CK_mode1.Text = oLang.oReadLangFromIni("pinje", "Text_CK_mode1");

            fenretroform.btcayonghe.Text = oLang.oReadLangFromIni("pinje", "Text_btSnapshot");
            fenretroform.btRedo.Text = oLang.oReadLangFromIni("pinje", "Text_btRedo");
            fenretroform.btdeleAllImage.Text = oLang.oReadLangFromIni("pinje", "Text_btdelAllImage");
            fenretroform.btOutputImage.Text = oLang.oReadLangFromIni("pinje", "Text_btOutputImage");
            fenretroform.btoutputAllImage.Text = oLang.oReadLangFromIni("pinje", "Text_btoutputAllImage");


            // The checkbox handlers are detached while the initial state is set, so the
            // programmatic Checked changes do not fire them and flip the pair back.
            fenretroform.CK_mode0.CheckedChanged -= new EventHandler(this.fenretroform_CK_mode1_CheckedChanged);
            fenretroform.CK_mode1.CheckedChanged -= new EventHandler(this.fenretroform_CK_mode2_CheckedChanged);
            // The initial mode follows the main form's RdGongYe radio button: checked selects
            // CK_mode0, and unchecked selects CK_mode1.
            if (this.RdGongYe.Checked)
            {
                fenretroform.CK_mode1.Checked = false;
                fenretroform.CK_mode0.Checked = true;
            }
            else
            {
                fenretroform.CK_mode0.Checked = false;
                fenretroform.CK_mode1.Checked = true;
            }
            fenretroform.CK_mode0.CheckedChanged += new EventHandler(this.fenretroform_CK_mode1_CheckedChanged);
            fenretroform.CK_mode1.CheckedChanged += new EventHandler(this.fenretroform_CK_mode2_CheckedChanged);

            // The working folder is PictureSavePath\EDOF. It is created if missing; otherwise its
            // current contents are passed to DeleteFolder so the session starts empty.
            EDFO_wfile = frame.PictureSavePath + "\\EDOF";
            if (!Directory.Exists(EDFO_wfile.Trim()))
                Directory.CreateDirectory(EDFO_wfile);
            else
                DeleteFolder(EDFO_wfile);
            // With no current stacked image, the output button does nothing until an image is set
            // again.
            fenretro_img = null;

            fenretroform.StartPosition = FormStartPosition.CenterScreen;
        }


        /// <summary>
        /// Undo for the stacking session. Savefenretrofeilename holds the history of result image
        /// paths, and the list view holds one item per captured file in EDFO_wfile.
        /// </summary>
        public  void fenretroform_btRedo_Click(object sender, EventArgs e)
        {
            try
            {
                // Early case with fewer than two history entries and at most two list items. The
                // preview and history are cleared, the newest captured file and its list item are
                // removed, and nothing else is restored.
                if (Savefenretrofeilename.Count < 2 && this.fenretroform.lvDoc.Items.Count <= 2)
                {
                    this.fenretroform.pictureBox3.Image = null;
                    Savefenretrofeilename.Clear();
                    // The file to delete is named by the text of the last list view item, resolved
                    // inside the working folder.
                    string s = EDFO_wfile + "\\" + this.fenretroform.lvDoc.Items[this.fenretroform.lvDoc.Items.Count - 1].Text.ToString();
                    if (File.Exists(s.Trim()))
                    {
                        System.IO.FileInfo file = new System.IO.FileInfo(s);
                        // File.Delete refuses read-only files, so the ReadOnly flag, found by name
                        // in the attribute string, is cleared first.
                        if (file.Attributes.ToString().IndexOf("ReadOnly") != -1)
                            file.Attributes = FileAttributes.Normal;
                        File.Delete(s);
                    }
                    this.fenretroform.lvDoc.Items[this.fenretroform.lvDoc.Items.Count - 1].Remove();
                    return;
                }
                else if (Savefenretrofeilename.Count < 2)
                    return;
                // Normal case, with history [a, b, c]: image b is loaded and shown, and c is
                // dropped, leaving [a, b]. Image.FromFile keeps b's file open while the bitmap is
                // in use.
                fenretro_img = Image.FromFile(Savefenretrofeilename[Savefenretrofeilename.Count - 2]) as Bitmap;
                 // List.Remove drops the first entry equal to the last path, so if the same path
                 // appears more than once, an earlier copy is the one removed.
                 Savefenretrofeilename.Remove(Savefenretrofeilename[Savefenretrofeilename.Count - 1]);
                this.fenretroform.pictureBox3.Image = fenretro_img;
                string str = EDFO_wfile + "\\" + this.fenretroform.lvDoc.Items[this.fenretroform.lvDoc.Items.Count - 1].Text.ToString();
                if (File.Exists(str.Trim()))
                {
                    System.IO.FileInfo file = new System.IO.FileInfo(str);
                    if (file.Attributes.ToString().IndexOf("ReadOnly") != -1)
                        file.Attributes = FileAttributes.Normal;
                    File.Delete(str);
                }
                // On an empty list view, the Items[Count - 1] lookups throw, and the empty catch
                // turns the click into a no-op.
                this.fenretroform.lvDoc.Items[this.fenretroform.lvDoc.Items.Count - 1].Remove();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only clears the Is_Open_grabberThread flag and hides pb_SSKDK0; no join or abort of
        /// grabberThread happens here.
        /// </summary>
        private void Close_grabberThread()
        {
            try
            {
                Is_Open_grabberThread = false;
                this.pb_SSKDK0.Dock = DockStyle.None;
                this.pb_SSKDK0.Visible = false;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Shows the live view panel and a new grabber form, then starts QscanDataThread in the
        /// background. Both flags are set before the thread starts, so it sees them true from its
        /// first pass.
        /// </summary>
        private void Open_grabberThread()
        {
            IsGetImage = true;
            Is_Open_grabberThread = true;
            this.pb_SSKDK0.Dock = DockStyle.Fill;
            this.pb_SSKDK0.Visible = true;
            grabberform = new grabberForm();
            grabberformInit();
            grabberform.Show();

            grabberThread = new System.Threading.Thread(QscanDataThread);
            // A background thread does not keep the process alive once the foreground threads have
            // ended.
            grabberThread.IsBackground = true;
            grabberThread.Start();
            // Briefly yields the UI thread after the start so the new thread can begin running.
            Thread.Sleep(1);
        }

        /// <summary>
        /// Replaces the pb_SSKDK0 mouse handlers on pb_FullScreenMain with the Open_grabber ones,
        /// which turn a left-button drag into a resize. The Open_grabber handlers are added without
        /// a prior removal, so each call adds another subscription.
        /// </summary>
        private void AddEvents()
        {
            pb_FullScreenMain.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.pb_SSKDK0_MouseDown);
            pb_FullScreenMain.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.pb_SSKDK0_MouseMove);
            pb_FullScreenMain.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.pb_SSKDK0_MouseUp);

            pb_FullScreenMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Open_grabber_MouseDown);
            pb_FullScreenMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Open_grabber_MouseMove);
            pb_FullScreenMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Open_grabber_MouseUp);
        }
        /// <summary>
        /// 绘制拖动边框信息
        /// </summary>
        /// <param name="ctrl"></param>
        public static void DrawDragBound(Control ctrl)
        {
            // Refresh repaints the control first, which erases any outline drawn earlier. The
            // outline drawn through CreateGraphics is not kept and disappears at the next repaint.
            ctrl.Refresh();
            Graphics g = ctrl.CreateGraphics();
            int w = ctrl.Width;
            int h = ctrl.Height;
            // Pixels run from 0 to w-1 and 0 to h-1, so these corners sit on the outermost pixels.
            // Repeating the first point closes the rectangle.
            Point[] pts = new Point[]{
            new Point(0,0),//左上
            new Point(w-1,0),//右上
            new Point(w-1,h-1),//右下
            new Point(0,h-1),//左下
            new Point(0,0)};//左上
            g.DrawLines(new Pen(System.Drawing.Color.Black), pts);
        }
        private void Open_grabber_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Stores the start point in screen coordinates, so later deltas do not depend on the
            // control's own position while it is being resized.
            pPoint = System.Windows.Forms.Cursor.Position;
        }
        private void Open_grabber_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Cursor.Current = Cursors.SizeAll;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                cPoint = System.Windows.Forms.Cursor.Position;

                // The delta is taken from the previous move, not from the press. For example, from
                // (100,100) to (110,95) the width grows by 10 and the height shrinks by 5.
                int dX = cPoint.X - pPoint.X;
                int dY = cPoint.Y - pPoint.Y;

                pb_FullScreenMain.Width = pb_FullScreenMain.Width + dX;
                pb_FullScreenMain.Height = pb_FullScreenMain.Height + dY;
                // Advancing pPoint makes each move apply only its own increment, so the resize
                // does not accumulate.
                pPoint = cPoint;
            }
        }
        private void Open_grabber_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Repaints the control once the drag ends.
            pb_FullScreenMain.Refresh();

        }

        /// <summary>
        /// Closing the window clears the grabber flag, hides the live panel and empties the working
        /// folder. Any error is swallowed so the close still goes ahead.
        /// </summary>
        private void fenretroform_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Close_grabberThread();
                DeleteFolder(EDFO_wfile);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resets both counters, the list view, the working folder and the preview. The
        /// Savefenretrofeilename history is left unchanged.
        /// </summary>
        public void fenretroform_btdeleAllImage_Click(object sender, EventArgs e)
        {
            try
            {
                temp_count = 0;
                edfoCount = 0;
                this.fenretroform.lvDoc.Items.Clear();
                DeleteFolder(EDFO_wfile);
                this.fenretroform.pictureBox3.Image = null;
            }
            catch (Exception)
            {
            }
        }
        public void fenretroform_btdeleImage_Click(object sender, EventArgs e)
        {
            // Nothing happens when no selection is reported as null. Otherwise EDFOolv.DeleteFiles
            // is called once for each selected path.
            StringCollection SCOn = null;
            SCOn = EDFOolv.GetSlectedFilePaths();
            if (SCOn != null)
            {
                foreach (string s in SCOn)
                {
                    EDFOolv.DeleteFiles();
                }
            }
        }
        /// <summary>
        /// Keeps the two mode checkboxes mutually exclusive. Any change to CK_mode0 leaves it
        /// checked and CK_mode1 unchecked, even an attempt to uncheck it. The handlers are detached
        /// so these assignments do not re-enter either handler.
        /// </summary>
        public void fenretroform_CK_mode1_CheckedChanged(object sender, EventArgs e)
        {
            fenretroform.CK_mode0.CheckedChanged -= new EventHandler(this.fenretroform_CK_mode1_CheckedChanged);
            fenretroform.CK_mode1.CheckedChanged -= new EventHandler(this.fenretroform_CK_mode2_CheckedChanged);
            fenretroform.CK_mode1.Checked = false;
            fenretroform.CK_mode0.Checked = true;
            fenretroform.CK_mode0.CheckedChanged += new EventHandler(this.fenretroform_CK_mode1_CheckedChanged);
            fenretroform.CK_mode1.CheckedChanged += new EventHandler(this.fenretroform_CK_mode2_CheckedChanged);
        }

        /// <summary>
        /// Mirror of the CK_mode0 handler: any change to CK_mode1 forces CK_mode1 on and CK_mode0
        /// off.
        /// </summary>
        public void fenretroform_CK_mode2_CheckedChanged(object sender, EventArgs e)
        {
            fenretroform.CK_mode0.CheckedChanged -= new EventHandler(this.fenretroform_CK_mode1_CheckedChanged);
            fenretroform.CK_mode1.CheckedChanged -= new EventHandler(this.fenretroform_CK_mode2_CheckedChanged);
            fenretroform.CK_mode0.Checked = false;
            fenretroform.CK_mode1.Checked = true;
            fenretroform.CK_mode0.CheckedChanged += new EventHandler(this.fenretroform_CK_mode1_CheckedChanged);
            fenretroform.CK_mode1.CheckedChanged += new EventHandler(this.fenretroform_CK_mode2_CheckedChanged);
        }
        /// <summary>
        /// Saves the current stacked image as PictureSavePath\EDOF_ followed by a yyyyMMddHHmmss
        /// time stamp and .jpg. Two exports in the same second get the same file name.
        /// </summary>
        public  void fenretroform_btOutputImage_Click(object sender, EventArgs e)
        {
            if (fenretro_img == null) return;
            string strftime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            string localfilespath = frame.PictureSavePath + "\\EDOF_" + strftime.ToString() + ".jpg";
            fenretro_img.Save(localfilespath);
            // The file is added to the main list view only if it actually exists after the save.
            if (File.Exists(localfilespath.Trim()))
            {
                olv.LoadDoc2ListView(localfilespath.ToString(), IntPtr.Zero);
            }
        }


        #endregion
    }
}
