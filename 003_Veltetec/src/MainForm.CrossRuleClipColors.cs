/*
 * Handles the cross-rule overlay, saving clipboard captures, the object toolbar and spreading
 * picked colors across the main form's drawing windows. Cross-rule toggles and font and color
 * changes read the settings controls. They push the values through KoShowCrossRule,
 * KoSetCrossRuleFont and KoSetCrossRuleParam to the KoDraw windows, MultipleScreen and the
 * selected camera's window. The clip form opened by BtToClipBoard_Click raises SaveClick; its
 * handlers read a Bitmap from the clipboard, write it under a name not yet taken, close the clip
 * form and list files that land in PictureSavePath. Color pickers are copied onto their sibling
 * pickers with handlers detached, so one pick does not re-enter the propagation.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using Veltetec.oComponent;
using System.Net.Mail;//用于邮件发送配置。
using System.Net.Configuration;
using System.Security.Authentication;//登录邮箱认证
using System.Security.Cryptography.X509Certificates;
namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Toggles the cross rule for one display slot. The flag in frame.bShowCrossRule is flipped
        /// and the new state is sent to the selected camera's KoWnd, so each slot keeps its own
        /// on/off state.
        /// </summary>
        void BtCrossRule_Click(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            // Starts at slot 0, so when no screen reports Selected the first slot's flag is
            // toggled; when several are selected, the last one in DispalyScreens wins.
            int index = 0;
            foreach (PanelEx ex in frame.openCams.DispalyScreens)
            {
                if (ex.Selected)
                    index = ex.Index;
            }
            // Example: if bShowCrossRule[2] was false it becomes true and KoShowCrossRule receives
            // OCOMPARE.TRUE; a second click sends OCOMPARE.FALSE.
            frame.bShowCrossRule[index] = !frame.bShowCrossRule[index];
            cam.KoWnd.KoShowCrossRule(frame.bShowCrossRule[index] ? OCOMPARE.TRUE : OCOMPARE.FALSE);
        }

        /// <summary>
        /// Routes a cross-rule color pick through CrossRuleColor_SetValue, which copies the color
        /// to both cross-rule pickers and applies it to every drawing window.
        /// </summary>
        private void CrossRulesettingCcColor_SelectedColorIndexChanged(object sender, EventArgs e)
        {
            CrossRuleColor_SetValue(sender);
        }
        /// <summary>
        /// The TeCrossRuleParent slider value is the percentage that BtSetCrossRuleFontSize and
        /// CrossRuleColor_SetValue turn into a 0–255 value; its changes are forwarded with the
        /// slider as sender.
        /// </summary>
        private void TeCrossRuleParent_ValueChaned(object sender, EventArgs e)
        {
            crossRuleParent_SetValue(sender);
        }
        private void ck_crossRulese_visble_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the cross size on the selected camera's drawing window; nothing
            // happens without a selected camera or when its KoWnd is null.
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            if (cam.KoWnd == null) return;
            CheckBox cb = sender as CheckBox;
            // argSetShowCrossSize receives 1 when checked and 0 when cleared; the middle argument
            // stays 0 in both cases.
            if (cb.Checked)
            {
                cam.KoWnd.KoSetParam((int)EDrawArgument.argSetShowCrossSize, 0, 1);
            }
            else
            {
                cam.KoWnd.KoSetParam((int)EDrawArgument.argSetShowCrossSize, 0, 0);
            }
        }
        private void BtSetCrossRuleFontSize_Click(object sender, EventArgs e)
        {
            // Lets the user pick the cross-rule font, then resends the full cross-rule parameters
            // so the new size takes effect together with the current slider value and color.
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            // Preloads the dialog with the 黑体 face at 36 points on every click, so the dialog does
            // not start from the previously chosen font.
            fontDialog1.Font = new Font("黑体", 36);
            LOGFONT lf = new LOGFONT();
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                m_localFont = fontDialog1.Font;
                // ToLogFont fills the LOGFONT instance in place; the chosen font is also kept in
                // m_localFont.
                m_localFont.ToLogFont(lf);
                // The LOGFONT is copied into unmanaged memory because KoSetCrossRuleFont takes a
                // raw address. The block is freed right after the call, so the pointer is valid
                // only while that call runs.
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(lf));
                Marshal.StructureToPtr(lf, ptr, false);
                cam.KoWnd.KoSetCrossRuleFont((int)ptr);
                Marshal.FreeHGlobal(ptr);
                // The point size is truncated to an int, e.g. 10.5 becomes 10; this stored value
                // is reused by every later KoSetCrossRuleParam call in this form.
                SaveCrossRuleFontSize = (int)m_localFont.Size;

                // Turns the percentage slider into an inverted 0–255 value: 0 gives 255, 40 gives
                // (1 - 0.4) * 255 = 153, and 100 gives 0. The same color, in the byte order built
                // by GetCustomColor, is passed for both color arguments.
                double int1 = crossRulesetting.TeCrossRuleParent.Value;
                int1 = (1 - int1 / 100) * 255;
                cam.KoWnd.KoSetCrossRuleParam((int)int1, (int)GetCustomColor(crossRulesetting.ccColor.SelectedColor), (int)GetCustomColor(crossRulesetting.ccColor.SelectedColor), SaveCrossRuleFontSize);
            }
        }

        /// <summary>
        /// Opens a fresh clip form for a capture. The form's Save button is wired to
        /// capForm_SaveClick, which writes the clipboard image to disk.
        /// </summary>
        private void BtToClipBoard_Click(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            Control c = FindControl(this.tabPage);

            Control cc = FindControl(this.objectTool);

            Control c_cc = FindControl(this.tabUpperToolbar);
            capForm = new Forms.Clip();
            // Removing the handler before adding it keeps exactly one subscription of
            // capForm_SaveClick on this form instance.
            capForm.SaveClick -= new EventHandler(this.capForm_SaveClick);
            capForm.SaveClick += new EventHandler(this.capForm_SaveClick);
            // Tooltips come from the language INI under the MainForm section, so the clip form
            // follows the current UI language.
            capForm.tbtnClose.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnClose");
            capForm.tbtnSave.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnSave");
            capForm.tbtnOK.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnOK");
            // Show is non-modal, so this method returns at once; the save handlers run later, when
            // the user clicks in the clip form.
            capForm.Show();

        }
        /// <summary>
        /// Saves the clipboard image without asking, as a timestamped JPEG in PictureSavePath, then
        /// closes the clip form and lists the file.
        /// </summary>
        void capForm_PreviewOKClick(object sender, EventArgs e)
        {
            string file = null;
            // The name is the local time to the second, 14 digits, so two saves within one second
            // give the same name and go through the renaming loop below.
            file = frame.PictureSavePath + @"\" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg";
            int i = 1;
            // Each pass appends "_" plus i, which stays 1, to the current name. So "a.jpg" becomes
            // "a_1.jpg", then "a_1_1.jpg", until no file of that name exists.
            while (File.Exists(file.Trim()))
            {
                string dirctory = System.IO.Path.GetDirectoryName(file);
                file = System.IO.Path.GetFileNameWithoutExtension(file) + "_" + i + System.IO.Path.GetExtension(file);
                file = System.IO.Path.Combine(dirctory, file);
            }
            Image img;                          //声明Image变量
            // Reads the clipboard as a Bitmap; the capture must have put an image there before
            // this handler runs.
            System.Windows.Forms.IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();
            img = (System.Drawing.Image)iData.GetData(typeof(System.Drawing.Bitmap));
            System.Drawing.Graphics gg = System.Drawing.Graphics.FromImage(img);
            // GetThumbnailImage at the image's own width and height gives a separate image of the
            // same size, and that copy is the one written to disk.
            Image iii = img.GetThumbnailImage(img.Width, img.Height, null, System.IntPtr.Zero);//指定缩略图的大小和质量
            string extension = System.IO.Path.GetExtension(file).ToUpper();

            // Only .JPG, .BMP and .PNG are written, compared upper-cased, so ".jpg" matches
            // ".JPG". Here the name is built with .jpg, so the JPEG branch is taken.
            switch (extension)
            {
                case ".JPG": iii.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg); break;
                case ".BMP": iii.Save(file, System.Drawing.Imaging.ImageFormat.Bmp); break;
                case ".PNG": iii.Save(file, System.Drawing.Imaging.ImageFormat.Png); break;
            }
            img = null;
            iii = null;
            capForm.Close();
            // The file goes to the list view only when its folder equals PictureSavePath, compared
            // case-insensitively; files saved elsewhere are written but not listed.
            if (file != null)
            {
                if (System.IO.Path.GetDirectoryName(file).ToLower() == frame.PictureSavePath.ToLower())
                olv.LoadDoc2ListView(file, System.IntPtr.Zero);
            }

            // Detaches capForm_SaveClick from the clip form once the image has been handled.
            capForm.SaveClick -= new EventHandler(this.capForm_SaveClick);
   
            

        }
        /// <summary>
        /// Works like the save handler below, but requires a selected camera and ignores a blank
        /// file name. The user picks the path, and a clashing name gets "_1" suffixes instead of
        /// being overwritten.
        /// </summary>
        void capForm_PreviewSaveClick(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            string file = null;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Files(*.JPG)|*.jpg|Files(*.BMP)|*.bmp|Files(*.PNG)|*.png";
            dlg.DefaultExt = "jpg";
            dlg.InitialDirectory = frame.PictureSavePath;
            dlg.RestoreDirectory = true;
            // OverwritePrompt is off because the loop below renames clashing files rather than
            // replacing them.
            dlg.OverwritePrompt = false;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // A name of only spaces ends the handler before the clipboard is read or the clip
                // form is closed.
                if (dlg.FileName.Trim() == "")
                    return;
                file = dlg.FileName;
                int i = 1;
                while (File.Exists(file.Trim()))
                {
                    string dirctory = System.IO.Path.GetDirectoryName(file);
                    file = System.IO.Path.GetFileNameWithoutExtension(file) + "_" + i + System.IO.Path.GetExtension(file);
                    file = System.IO.Path.Combine(dirctory, file);
                }
            }
            else
            {
                // Cancelling the dialog leaves the clip form open and the clipboard untouched.
                return;
            }
           
            Image img;                          //声明Image变量
            System.Windows.Forms.IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();
            img = (System.Drawing.Image)iData.GetData(typeof(System.Drawing.Bitmap));
            System.Drawing.Graphics gg = System.Drawing.Graphics.FromImage(img);
            Image iii = img.GetThumbnailImage(img.Width, img.Height, null, System.IntPtr.Zero);//指定缩略图的大小和质量
            string extension = System.IO.Path.GetExtension(file);
           
            // An extension other than .jpg, .bmp or .png matches no case, so no file is written;
            // the clip form is still closed and the listing check below still runs.
            switch (System.IO.Path.GetExtension(file).ToUpper())
            {
                case ".JPG": iii.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg); break;
                case ".BMP": iii.Save(file, System.Drawing.Imaging.ImageFormat.Bmp); break;
                case ".PNG": iii.Save(file, System.Drawing.Imaging.ImageFormat.Png); break;
            }
            img = null; iii = null;
            capForm.Close();
            if (file != null)
            {
                if (System.IO.Path.GetDirectoryName(file).ToLower() == frame.PictureSavePath.ToLower())
                olv.LoadDoc2ListView(file, System.IntPtr.Zero);
            }
            // Detaches this handler from the clip form's SaveClick after the save.
            capForm.SaveClick -= new EventHandler(this.capForm_PreviewSaveClick);
        }
        /// <summary>
        /// Handles the clip form's Save button. It asks for a path, picks a free name, writes the
        /// clipboard image in the format of the chosen extension, closes the clip form and lists
        /// the file when it sits in PictureSavePath.
        /// </summary>
        void capForm_SaveClick(object sender, EventArgs e)
        {
            string file = null;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Files(*.JPG)|*.jpg|Files(*.BMP)|*.bmp|Files(*.PNG)|*.png";
            dlg.DefaultExt = "jpg";
            dlg.InitialDirectory = frame.PictureSavePath;
            dlg.RestoreDirectory = true;
            dlg.OverwritePrompt = false;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                file = dlg.FileName;
                int i = 1;
                // Keeps appending "_1" until the name is free, e.g. "shot.png" then "shot_1.png",
                // since OverwritePrompt is off and existing files are not replaced.
                while (File.Exists(file.Trim()))
                {
                    string dirctory = System.IO.Path.GetDirectoryName(file);
                    file = System.IO.Path.GetFileNameWithoutExtension(file) + "_" + i + System.IO.Path.GetExtension(file);
                    file = System.IO.Path.Combine(dirctory, file);
                }
            }
            else
            { 
                return; 
            }

            Image img;                          //声明Image变量
            System.Windows.Forms.IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();
            img = (System.Drawing.Image)iData.GetData(typeof(System.Drawing.Bitmap));
            System.Drawing.Graphics gg = System.Drawing.Graphics.FromImage(img);
            Image iii = img.GetThumbnailImage(img.Width, img.Height, null, System.IntPtr.Zero);//指定缩略图的大小和质量
            string extension = System.IO.Path.GetExtension(file);
           
            switch (System.IO.Path.GetExtension(file).ToUpper())
            {
                case ".JPG": iii.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg); break;
                case ".BMP": iii.Save(file, System.Drawing.Imaging.ImageFormat.Bmp); break;
                case ".PNG": iii.Save(file, System.Drawing.Imaging.ImageFormat.Png); break;
            }
            img = null; iii = null;
            // The dialog is disposed only on the OK path, because a cancel returns earlier.
            dlg.Dispose();
            capForm.Close();
            if (file != null)
            {
                if (System.IO.Path.GetDirectoryName(file).ToLower() == frame.PictureSavePath.ToLower())
                 olv.LoadDoc2ListView(file, System.IntPtr.Zero);
            }
            // Detaches this handler so this clip form instance no longer calls back into the form.
            capForm.SaveClick -= new EventHandler(this.capForm_SaveClick);
        }

         /// <summary>
         /// Runs the object toolbar button chosen by index: 0 select, 1 and 2 move the selected
         /// entity one layer up or down, 3 enters a drawing or pointer mode, 4 and 5 bring to front
         /// or send to back. Local cameras act on MultipleScreen and remote ones on the selected
         /// camera's KoWnd; any exception is reported through MsgFromIni2(55).
         /// </summary>
         void objectTool_SelectedIndexChanged(object sender, EventArgs e)
        {
          
            try
            {
                // With IsIPCAM_mode 0 the shared MultipleScreen is driven. Its working mode is
                // switched to video measure only when it differs, and the mouse is put in select
                // state before any button's action.
                if (IsIPCAM_mode == 0) //本地摄像头
                {
                    if (MultipleScreen.KoGetWorkingMode() != EDrawMode.mdVideoMeasure) 
                        MultipleScreen.KoSetWorkingMode(EDrawMode.mdVideoMeasure);
                    MultipleScreen.KoSetMouseState(MOUSE_STATE.STATE_SELECT);
                    switch (objectTool.SelectedIndex)
                    {
                        case 0:
                            // ReSetInitAlltools clears the toolbar state first, so only Bt0 and
                            // t_selcet end up selected.
                            ReSetInitAlltools();
                            this.objectTool.Bt0.Selected = true;
                            this.t_selcet.Checked = true;
                            MultipleScreen.KoSetFunctionMode(EDrawFunction.fuSelect);
                            break;
                        case 1:
                            // The layer buttons are momentary: a background thread runs
                            // Tread_ButtonReset while the layer move is applied. IsBackground lets
                            // the process exit without waiting for it, and oThread holds only the
                            // latest thread.
                            oThread = new System.Threading.Thread(new System.Threading.ThreadStart(Tread_ButtonReset));
                            oThread.IsBackground = true;
                            oThread.Start();
                            MultipleScreen.KoEntityOperate(OPERATE.opUpLayer, 0);
                            break;
                        case 2:
                            oThread = new System.Threading.Thread(new System.Threading.ThreadStart(Tread_ButtonReset));
                            oThread.IsBackground = true;
                            oThread.Start();
                            MultipleScreen.KoEntityOperate(OPERATE.opDownLayer, 0);
                            break;
                        case 3:
                            ReSetInitAlltools();
                            this.objectTool.Bt3.Selected = true;
                            this.t_draw.Checked = true;
                            // Local draw mode needs both the draw mouse state and the auto-fit
                            // line function; this overrides the STATE_SELECT set above.
                            MultipleScreen.KoSetMouseState(MOUSE_STATE.STATE_DRAW);
                            MultipleScreen.KoSetFunctionMode(EDrawFunction.fuAutoFitLine);
                            break;
                        case 4:
                            Control cb = FindControl(this.objectTool);
                            Control cc = FindControl(this.DocobjectTool);
                            Control cd = FindControl(this.tabPage);
                            this.objectTool.Bt4.Selected = true;
                            MultipleScreen.KoEntityOperate(OPERATE.opFront, 0);
                            break;
                        case 5:
                            Control co = FindControl(this.objectTool);
                            Control co_ = FindControl(this.DocobjectTool);
                            Control co_c = FindControl(this.tabPage);
                            this.objectTool.Bt5.Selected = true;
                            MultipleScreen.KoEntityOperate(OPERATE.opBack, 0);
                            break;

                        default: break;
                    }
                } 

                else//远程摄像头
                {
                    // The remote branch needs a selected camera. Message routing is pointed at the
                    // drawing view window and the zoom maximum is refreshed before any button's
                    // action.
                    CamUi cam = frame.SelectedCam; if (cam == null) return;
                    cam.HwndSystemMsg = (IntPtr)cam.KoWnd.KoGetViewHWnd();
                    cam.KoWnd.KoSetParam((int)EDrawArgument.argSetZoomMax, 0, cam.GetZoomRateToKodraw);
                    switch (objectTool.SelectedIndex)
                    {
                        case 0:
                            ReSetInitAlltools();
                            this.objectTool.Bt0.Selected = true;
                            this.t_selcet.Checked = true;
                            IntPtr camShow = frame.SelectedCam.HwndVideo;
                            Rectangle lpRect = new Rectangle(0, 0, 0, 0);
                            // GetWindowRect writes screen coordinates. Only Location, the left and
                            // top fields, is read, then converted into the first selected screen's
                            // client coordinates.
                            GetWindowRect(camShow, ref lpRect);
                            Point pt = this.frame.openCams.SelectedScreens[0].PointToClient(lpRect.Location);
                            // Places the overlay one pixel up and left of the video window's
                            // corner, e.g. a corner at client (11, 21) puts KoWnd at (10, 20).
                            pt.X = pt.X - 1;
                            pt.Y = pt.Y - 1;
                            this.frame.SelectedCam.KoWnd.Location = pt;
                            cam.KoWnd.KoSetParam((int)EDrawArgument.argSetZoomMax, 0, cam.GetZoomRateToKodraw);
                            cam.KoWnd.KoSetFunctionMode(EDrawFunction.fuSelect);
                            // On G3 firmware, an active user exposure or white balance mode is
                            // cleared along with edge check, so select mode does not keep those
                            // tools running.
                            if (IsG3_FW)
                            {
                                if (cam.UserExp_Mode == UserExp_Mode.E_User_Exp || cam.UserWB_Mode == UserWB_Mode.E_User_WB)
                                {
                                    cam.EdgeCheckStatus = EdgeCheckStatus.None;
                                    cam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                                    cam.UserWB_Mode = UserWB_Mode.E_None_WB;
                                    cam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                                }
                            }
                            break;
                        case 1:
                            oThread = new System.Threading.Thread(new System.Threading.ThreadStart(Tread_ButtonReset));
                            oThread.IsBackground = true;
                            oThread.Start();
                            cam.KoWnd.KoEntityOperate(OPERATE.opUpLayer, 0);
                            break;
                        case 2:
                            oThread = new System.Threading.Thread(new System.Threading.ThreadStart(Tread_ButtonReset));
                            oThread.IsBackground = true;
                            oThread.Start();
                            cam.KoWnd.KoEntityOperate(OPERATE.opDownLayer, 0);
                            break;
                        case 3:
                            ReSetInitAlltools();
                            this.objectTool.Bt3.Selected = true;
                            this.t_draw.Checked = true;
                            // Remote draw mode switches to the arrow function, routes messages to
                            // the video window and sets the hand cursor.
                            cam.KoWnd.KoSetFunctionMode(EDrawFunction.fuArrow);
                            cam.HwndSystemMsg = cam.HwndVideo;
                            cam.CursorFunction = CursorFunction.Hand;
                            
                            break;
                        case 4:
                            Control ce = FindControl(this.objectTool);
                            Control cf = FindControl(this.DocobjectTool);
                            Control cg = FindControl(this.tabPage);
                            this.objectTool.Bt4.Selected = true;
                            cam.KoWnd.KoEntityOperate(OPERATE.opFront, 0);
                            break;
                        case 5:
                            Control ch = FindControl(this.objectTool);
                            Control ci = FindControl(this.DocobjectTool);
                            Control cj = FindControl(this.tabPage);
                            this.objectTool.Bt5.Selected = true;
                            cam.KoWnd.KoEntityOperate(OPERATE.opBack, 0);
                            break;

                        default: break;
                    }
                    // After any button, an active user exposure or white balance mode is cleared,
                    // and its buttons and Bt3 are deselected. Case 0 has already cleared the
                    // modes, so this block does not run after it.
                    if (IsG3_FW)
                    {
                        if (cam.UserExp_Mode == UserExp_Mode.E_User_Exp
                            || cam.UserWB_Mode == UserWB_Mode.E_User_WB
                            )
                        {
                            cam.EdgeCheckStatus = EdgeCheckStatus.None;
                            cam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                            cam.UserWB_Mode = UserWB_Mode.E_None_WB;
                            cam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;
                            TipButton exp = videoParam.btUserExp;
                            TipButton wb = videoParam.btUserWB;
                            int temp = 0;
                            // temp is 0, so both buttons get Selected = false.
                            exp.Selected =  wb.Selected =  temp != 0;
                            this.objectTool.Bt3.Selected = false;

                        }
                    }
                }
            }
            catch { MsgFromIni2(55); }
        }

        /// <summary>
        /// Brings the selected entity on the camera's drawing window to the front, then returns to
        /// the arrow function.
        /// </summary>
        void Btuplayer_Click(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            Control cc = FindControl(this.objectTool);
            Control c = FindControl(this.DocobjectTool);
            Control cd = FindControl(this.tabPage);
            cam.KoWnd.KoEntityOperate(OPERATE.opFront, 0);
            cam.KoWnd.KoSetFunctionMode(EDrawFunction.fuArrow);
        }
         /// <summary>
         /// Sends the selected entity to the back, then returns to the arrow function.
         /// </summary>
         void Btdownlayer_Click(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null) return;
            Control cc = FindControl(this.objectTool);
            Control c = FindControl(this.DocobjectTool);
            Control cd = FindControl(this.tabPage);
            cam.KoWnd.KoEntityOperate(OPERATE.opBack, 0);
            cam.KoWnd.KoSetFunctionMode(EDrawFunction.fuArrow);
        }
        /// <summary>
        /// Repacks a Color into 0x00BBGGRR, the Win32 COLORREF layout. ToArgb gives 0xAARRGGBB; its
        /// low byte (blue) moves to bits 16–23, green stays, red moves to the low byte, and alpha
        /// is dropped. Example: Color.Red, 0xFFFF0000, becomes 0x000000FF = 255.
        /// </summary>
        uint GetCustomColor(System.Drawing.Color color)
        {
            uint result;
            int tem = color.ToArgb();
            int rr = tem & 0xff;
            int gg = (tem >> 8) & 0xff;
            int bb = (tem >> 16) & 0xff;
            result = Convert.ToUInt32((rr << 16) | (gg << 8) | (bb));
            return result;
        }
        /// <summary>
        /// 选择颜色时，刷新其他颜色为同一颜色
        /// 改变开窗线 - 颜色
        /// </summary>
       void CrossRuleColor_SetValue(object sender)
        {
            // Copies the picked cross-rule color into both cross-rule pickers. It then applies the
            // slider value, color and font size to the selected window, every window in
            // wnds.KoWindows, MultipleScreen and the selected camera's KoWnd.
            ColorControl cc = sender as ColorControl;
            // The handler is detached while SelectedColor is set, so the assignment does not raise
            // the change event and re-enter this method.
            crossRulesetting.ccColor.SelectedColorIndexChanged -= new EventHandler(CrossRulesettingCcColor_SelectedColorIndexChanged);
            crossRulesetting.ccColor.SelectedColor = cc.SelectedColor;
            // If the assignment did not take, the color is added to the picker's custom colors.
            if (crossRulesetting.ccColor.SelectedColor != cc.SelectedColor) crossRulesetting.ccColor.colorTable.AddCustomColor(cc.SelectedColor);
            crossRulesetting.ccColor.SelectedColorIndexChanged += new EventHandler(CrossRulesettingCcColor_SelectedColorIndexChanged);

            DoccrossRulesetting.ccColor.SelectedColorIndexChanged -= new EventHandler(DocCrossRulesettingCcColor_SelectedColorIndexChanged);
            DoccrossRulesetting.ccColor.SelectedColor = cc.SelectedColor;
            if (DoccrossRulesetting.ccColor.SelectedColor != cc.SelectedColor) DoccrossRulesetting.ccColor.colorTable.AddCustomColor(cc.SelectedColor);
            DoccrossRulesetting.ccColor.SelectedColorIndexChanged += new EventHandler(DocCrossRulesettingCcColor_SelectedColorIndexChanged);

            // The value is read from DoccrossRulesetting's slider and inverted into 0–255: 25
            // percent gives (1 - 0.25) * 255 = 191.25, truncated to 191.
            double int1 = DoccrossRulesetting.TeCrossRuleParent.Value;
            int1 = (1 - int1 / 100) * 255;
            // The selected window is set here and again in the loop below, because the loop covers
            // every window in wnds.KoWindows.
            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetCrossRuleParam((int)int1, (int)GetCustomColor(cc.SelectedColor), (int)GetCustomColor(cc.SelectedColor), SaveCrossRuleFontSize);
          
            foreach (AxKoDrawLib.AxKoDraw ax in wnds.KoWindows)
            {
                ax.KoSetCrossRuleParam((int)int1, (int)GetCustomColor(cc.SelectedColor), (int)GetCustomColor(cc.SelectedColor), SaveCrossRuleFontSize);
            }
      
            int1 = DoccrossRulesetting.TeCrossRuleParent.Value;
            int1 = (1 - int1 / 100) * 255;
            MultipleScreen.KoSetCrossRuleParam((int)int1, (int)GetCustomColor(cc.SelectedColor), (int)GetCustomColor(cc.SelectedColor), SaveCrossRuleFontSize);

            // The camera window is updated only when a camera is selected and has a KoWnd.
            if (frame.SelectedCam != null)
            {
                if (frame.SelectedCam.KoWnd != null)
                {
                    int1 = DoccrossRulesetting.TeCrossRuleParent.Value;
                    int1 = (1 - int1 / 100) * 255;
                    frame.SelectedCam.KoWnd.KoSetCrossRuleParam((int)int1, (int)GetCustomColor(cc.SelectedColor), (int)GetCustomColor(cc.SelectedColor), SaveCrossRuleFontSize);
                }
            }
        }
         /// <summary>
         /// Applies one picked color across the form. It is copied into the draw, measure and font
         /// pickers of both panels and into LineColor. It is then sent as fore, font,
         /// 3D-correction, pen, calculation-font and text color to every window, to MultipleScreen
         /// and to the selected camera's window, and to their selected entities.
         /// </summary>
         void AllColor_SetValue(object sender)
        {

            ColorControl cc = sender as ColorControl;
            // Each picker's handler is detached around the assignment, so setting it does not
            // raise its change event and loop back into this method.
            drawset.ccColor.SelectedColorIndexChanged -= new EventHandler(drawsetccColor_SelectedColorIndexChanged);
            drawset.ccColor.SelectedColor = cc.SelectedColor;
            if (drawset.ccColor.SelectedColor != cc.SelectedColor) drawset.ccColor.colorTable.AddCustomColor(cc.SelectedColor);
            drawset.ccColor.SelectedColorIndexChanged += new EventHandler(drawsetccColor_SelectedColorIndexChanged);
            measureset.ccColor.SelectedColorIndexChanged -= new EventHandler(measuresetccColor_SelectedColorIndexChanged);
            measureset.ccColor.SelectedColor = cc.SelectedColor;
            if (measureset.ccColor.SelectedColor != cc.SelectedColor) measureset.ccColor.colorTable.AddCustomColor(cc.SelectedColor);
            measureset.ccColor.SelectedColorIndexChanged += new EventHandler(measuresetccColor_SelectedColorIndexChanged);
            insertFontPic.FontColorset.SelectedColorIndexChanged -= new EventHandler(FontColorSet_SelectedColorIndexChanged);
            insertFontPic.FontColorset.SelectedColor = cc.SelectedColor;
            if (insertFontPic.FontColorset.SelectedColor != cc.SelectedColor) insertFontPic.FontColorset.colorTable.AddCustomColor(cc.SelectedColor);
            insertFontPic.FontColorset.SelectedColorIndexChanged += new EventHandler(FontColorSet_SelectedColorIndexChanged);

            Docdrawset.ccColor.SelectedColorIndexChanged -= new EventHandler(DocdrawsetccColor_ColorChanged);
            Docdrawset.ccColor.SelectedColor = cc.SelectedColor;
            if (Docdrawset.ccColor.SelectedColor != cc.SelectedColor) Docdrawset.ccColor.colorTable.AddCustomColor(cc.SelectedColor);
            Docdrawset.ccColor.SelectedColorIndexChanged += new EventHandler(DocdrawsetccColor_ColorChanged);
            Docmeasureset.ccColor.SelectedColorIndexChanged -= new EventHandler(DocmeasuresetccColor_ColorChanged);
            Docmeasureset.ccColor.SelectedColor = cc.SelectedColor;
            if (Docmeasureset.ccColor.SelectedColor != cc.SelectedColor) Docmeasureset.ccColor.colorTable.AddCustomColor(cc.SelectedColor);
            Docmeasureset.ccColor.SelectedColorIndexChanged += new EventHandler(DocmeasuresetccColor_ColorChanged);
            DocinsertFontPic.FontColorset.SelectedColorIndexChanged -= new EventHandler(DocFontColorSet_ColorChanged);
            DocinsertFontPic.FontColorset.SelectedColor = cc.SelectedColor;
            if (DocinsertFontPic.FontColorset.SelectedColor != cc.SelectedColor) DocinsertFontPic.FontColorset.colorTable.AddCustomColor(cc.SelectedColor);
            DocinsertFontPic.FontColorset.SelectedColorIndexChanged += new EventHandler(DocFontColorSet_ColorChanged);

            // LineColor is wrapped with the DocmeasuresetccColor_ColorChanged handler rather than
            // one of its own.
            LineColor.SelectedColorIndexChanged -= new EventHandler(DocmeasuresetccColor_ColorChanged);
            LineColor.SelectedColor = cc.SelectedColor;
            if (LineColor.SelectedColor != cc.SelectedColor) LineColor.colorTable.AddCustomColor(cc.SelectedColor);
            LineColor.SelectedColorIndexChanged += new EventHandler(DocmeasuresetccColor_ColorChanged);

            // KodarwParam picks the first two KoSetParam arguments: normally (KodarwParam,
            // argSetForeColor), and (argSetForeColor, argSetBackColor) when KodarwParam is
            // argSetBackColor.
            EDrawArgument eara = KodarwParam;
            EDrawArgument earb = EDrawArgument.argSetForeColor;
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                eara = EDrawArgument.argSetForeColor;
                earb = EDrawArgument.argSetBackColor;
            }
            foreach (AxKoDrawLib.AxKoDraw draw in wnds.KoWindows)
            {
                draw.KoSetParam((int)eara, (int)earb, (int)GetCustomColor(cc.SelectedColor));
            }
            bool bResult = false;
            // The font color for the windows and MultipleScreen comes from DocGetCustomColor,
            // while the selected camera's window below uses GetCustomColor.
            int font1 = (int)DocGetCustomColor(cc.SelectedColor);
            foreach (AxKoDrawLib.AxKoDraw draw in wnds.KoWindows)
            {
                draw.KoSetParam((int)EDrawArgument.argSetFont, 0, 1);
                draw.KoSetParam((int)EDrawArgument.argSetForeColor, 0, font1);
            }
            
             bResult = false;
            foreach (AxKoDrawLib.AxKoDraw draw in wnds.KoWindows)
            {
                // All five 3D-correction sides (top, left, default, right and bottom) get the same
                // color, with 1 as the middle argument.
                draw.KoSetParam((int)EDrawArgument.argSetColor3dCorrectTop, 1, (int)GetCustomColor(cc.SelectedColor));
                draw.KoSetParam((int)EDrawArgument.argSetColor3dCorrectLeft, 1, (int)GetCustomColor(cc.SelectedColor));
                draw.KoSetParam((int)EDrawArgument.argSetColor3dCorrectDefault, 1, (int)GetCustomColor(cc.SelectedColor));
                draw.KoSetParam((int)EDrawArgument.argSetColor3dCorrectRight, 1, (int)GetCustomColor(cc.SelectedColor));
                draw.KoSetParam((int)EDrawArgument.argSetColor3dCorrectBottom, 1, (int)GetCustomColor(cc.SelectedColor));
            }

            eara = KodarwParam;
            earb = EDrawArgument.argSetForeColor;
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                eara = EDrawArgument.argSetForeColor;
                earb = EDrawArgument.argSetBackColor;
            }
            MultipleScreen.KoSetParam((int)eara, (int)earb, (int)GetCustomColor(cc.SelectedColor));
            bResult = false;
             font1 = (int)DocGetCustomColor(cc.SelectedColor);
            MultipleScreen.KoSetParam((int)EDrawArgument.argSetFont, 0, 1);
            MultipleScreen.KoSetParam((int)EDrawArgument.argSetForeColor, 0, font1);
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                eara = EDrawArgument.argSetForeColor;
                earb = EDrawArgument.argSetBackColor;
            }
            MultipleScreen.KoSetParam((int)EDrawArgument.argSetColor3dCorrectTop, 1, (int)GetCustomColor(cc.SelectedColor));
            MultipleScreen.KoSetParam((int)EDrawArgument.argSetColor3dCorrectLeft, 1, (int)GetCustomColor(cc.SelectedColor));
            MultipleScreen.KoSetParam((int)EDrawArgument.argSetColor3dCorrectDefault, 1, (int)GetCustomColor(cc.SelectedColor));
            MultipleScreen.KoSetParam((int)EDrawArgument.argSetColor3dCorrectRight, 1, (int)GetCustomColor(cc.SelectedColor));
            MultipleScreen.KoSetParam((int)EDrawArgument.argSetColor3dCorrectBottom, 1, (int)GetCustomColor(cc.SelectedColor));
            eara = KodarwParam;
            earb = EDrawArgument.argSetCalcFontColor;
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                eara = EDrawArgument.argSetCalcFontColor;
                earb = EDrawArgument.argSetBackColor;
            }
            foreach (AxKoDrawLib.AxKoDraw draw in wnds.KoWindows)
            {
                // Sets the pen and calculation-font colors for new drawing, and also recolors
                // entities already selected in each window through KoSetSelectedEntityParam.
                draw.KoSetParam((int)EDrawArgument.argSetPenColor, 0, (int)GetCustomColor(cc.SelectedColor));
                draw.KoSetParam((int)EDrawArgument.argSetCalcFontColor, 0, (int)GetCustomColor(cc.SelectedColor));
                draw.KoSetSelectedEntityParam(EUpdateOption.upSelEntityPenColor, (int)GetCustomColor(cc.SelectedColor), 0);
                draw.KoSetSelectedEntityParam(EUpdateOption.upSelEntityCalcFontColor, (int)GetCustomColor(cc.SelectedColor), 0);
            }
            eara = KodarwParam;
            earb = EDrawArgument.argSetCalcFontColor;
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                eara = EDrawArgument.argSetCalcFontColor;
                earb = EDrawArgument.argSetBackColor;
            }
            MultipleScreen.KoSetParam((int)EDrawArgument.argSetPenColor, 0, (int)GetCustomColor(cc.SelectedColor));
            MultipleScreen.KoSetParam((int)EDrawArgument.argSetCalcFontColor, 0, (int)GetCustomColor(cc.SelectedColor));
            MultipleScreen.KoSetSelectedEntityParam(EUpdateOption.upSelEntityPenColor, (int)GetCustomColor(cc.SelectedColor), 0);
            MultipleScreen.KoSetSelectedEntityParam(EUpdateOption.upSelEntityCalcFontColor, (int)GetCustomColor(cc.SelectedColor), 0);
            eara = KodarwParam;
            // Text color follows the same pairing: (KodarwParam, argSetTextColor), or
            // (argSetTextColor, argSetBackColor) when KodarwParam is argSetBackColor.
            earb = EDrawArgument.argSetTextColor;
            if (KodarwParam == EDrawArgument.argSetBackColor)
            {
                eara = EDrawArgument.argSetTextColor;
                earb = EDrawArgument.argSetBackColor;
            }
            foreach (AxKoDrawLib.AxKoDraw draw in wnds.KoWindows)
            {
                draw.KoSetParam((int)eara, (int)earb, (int)GetCustomColor(cc.SelectedColor));
            }
            MultipleScreen.KoSetParam((int)eara, (int)earb, (int)GetCustomColor(cc.SelectedColor));
            // The selected camera's window gets the same sequence, but only when a camera is
            // selected and its KoWnd exists.
            if (frame.SelectedCam != null)
            {
                if (frame.SelectedCam.KoWnd != null)
                {
                    eara = KodarwParam;
                    earb = EDrawArgument.argSetForeColor;
                    if (KodarwParam == EDrawArgument.argSetBackColor)
                    {
                        eara = EDrawArgument.argSetForeColor;
                        earb = EDrawArgument.argSetBackColor;
                    }
                    frame.SelectedCam.KoWnd.KoSetParam((int)eara, (int)earb, (int)GetCustomColor(cc.SelectedColor));
                    bResult = false;
                    font1 = (int)GetCustomColor(cc.SelectedColor);
                    frame.SelectedCam.KoWnd.KoSetParam((int)EDrawArgument.argSetFont, 0, 1);
                    frame.SelectedCam.KoWnd.KoSetParam((int)EDrawArgument.argSetForeColor, 0, font1);
                    bResult = false;
                    frame.SelectedCam.KoWnd.KoSetParam((int)EDrawArgument.argSetColor3dCorrectTop, 1, (int)GetCustomColor(cc.SelectedColor));
                    frame.SelectedCam.KoWnd.KoSetParam((int)EDrawArgument.argSetColor3dCorrectLeft, 1, (int)GetCustomColor(cc.SelectedColor));
                    frame.SelectedCam.KoWnd.KoSetParam((int)EDrawArgument.argSetColor3dCorrectDefault, 1, (int)GetCustomColor(cc.SelectedColor));
                    frame.SelectedCam.KoWnd.KoSetParam((int)EDrawArgument.argSetColor3dCorrectRight, 1, (int)GetCustomColor(cc.SelectedColor));
                    frame.SelectedCam.KoWnd.KoSetParam((int)EDrawArgument.argSetColor3dCorrectBottom, 1, (int)GetCustomColor(cc.SelectedColor));
                    eara = KodarwParam;
                    earb = EDrawArgument.argSetCalcFontColor;
                    if (KodarwParam == EDrawArgument.argSetBackColor)
                    {
                        eara = EDrawArgument.argSetCalcFontColor;
                        earb = EDrawArgument.argSetBackColor;
                    }
                    frame.SelectedCam.KoWnd.KoSetParam((int)EDrawArgument.argSetPenColor, 0, (int)GetCustomColor(cc.SelectedColor));
                    frame.SelectedCam.KoWnd.KoSetParam((int)EDrawArgument.argSetCalcFontColor, 0, (int)GetCustomColor(cc.SelectedColor));
                    frame.SelectedCam.KoWnd.KoSetSelectedEntityParam(EUpdateOption.upSelEntityPenColor, (int)GetCustomColor(cc.SelectedColor), 0);
                    frame.SelectedCam.KoWnd.KoSetSelectedEntityParam(EUpdateOption.upSelEntityCalcFontColor, (int)GetCustomColor(cc.SelectedColor), 0);
                    eara = KodarwParam;
                    earb = EDrawArgument.argSetTextColor;
                    if (KodarwParam == EDrawArgument.argSetBackColor)
                    {
                        eara = EDrawArgument.argSetTextColor;
                        earb = EDrawArgument.argSetBackColor;
                    }
                    frame.SelectedCam.KoWnd.KoSetParam((int)eara, (int)earb, (int)GetCustomColor(cc.SelectedColor));

                }
            }
        }

        /// <summary>
        /// 改变测量颜色
        /// </summary>
        void measuresetccColor_SelectedColorIndexChanged(object sender, EventArgs e)
        {
            // A measure color change goes through AllColor_SetValue, so it recolors every mirrored
            // picker and window, not only measurements.
            AllColor_SetValue(sender);

        }

        /// <summary>
        /// 改变绘画、选择颜色
        /// </summary>
        void drawsetccColor_SelectedColorIndexChanged(object sender, EventArgs e)
        {
             // A draw color pick takes the same path, so it also sets the measure pickers and
             // measure-related window colors.
             AllColor_SetValue(sender);
        }
    }
}
