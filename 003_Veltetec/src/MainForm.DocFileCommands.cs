/*
 * Runs the document-side commands of the main form: saving to PDF, starting the external OCR
 * program, mailing the current image, deleting a file and moving to the next one, dispatching the
 * edit and drawing toolbars, switching the file list between list and normal layouts, and a timed
 * full-screen slideshow. Most commands act on the drawing window chosen by
 * wnds.SelectedWindowIndex and on the matching entry of frame.CurFilePath. That array is the
 * shared record of which file each window shows, and these methods read and update it. File-list
 * updates go through olv, so the list follows files written or removed on disk. The slideshow is
 * driven by showpictruePath: DocSlideshow seeds it, each timer tick advances it, and a null or
 * empty value ends the show.
 */
using AxKoDrawLib;
using Veltetec.oComponent;
using Veltetec.oTool.TheUpperToolbar;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Win32;

using Outlook = Microsoft.Office.Interop.Outlook;
using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;
using Word = Microsoft.Office.Interop.Word;
using NPOI.XWPF;
using NPOI;
using Veltetec.oTool;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region 換PIC座標 png&jpg period function (error)
        /// <summary>
        /// 不用轉換 PIC 座標，此函數保險用途
        /// </summary>
        /// <param name="image"></param>
        /// <param name="targetArea"></param>
        /// <returns></returns>
        public Rectangle ScaleToFit(Image image, Rectangle targetArea)
        {
            // Starts from the whole target area. Only one dimension is then shrunk, which keeps
            // the image's aspect ratio and centres it along that axis. All arithmetic is integer,
            // so results are truncated.
            Rectangle newSize = new Rectangle(targetArea.Location, targetArea.Size);

            // Compares aspect ratios by cross-multiplying instead of dividing. The test is true
            // when the target is relatively taller than the image. Example: a 400x200 image in
            // target (0,0,300,300) gives 300*400 > 300*200, so this branch runs.
            if (newSize.Height * image.Width > newSize.Width * image.Height)
            {
                // For that example, height becomes 300*200/400 = 150.
                newSize.Height = newSize.Width * image.Height / image.Width;
                // Y moves down by (300-150)/2 = 75, giving (0,75,300,150).
                newSize.Y += (targetArea.Height - newSize.Height) / 2;
            }
            else
            {
                // Otherwise the width is shrunk instead. A 200x400 image in the same target gets
                // width 150 and an X offset of 75.
                newSize.Width = newSize.Height * image.Width / image.Height;
                newSize.X += (targetArea.Width - newSize.Width) / 2;
            }
            return newSize;
        }
        #endregion

        #region SavePDF period function

        // PDF 存檔
        private void DocSaveAsPDF()
        {
            // An empty path means the selected window holds no saved or loaded file. In that case
            // the user gets message 30 instead of a dialog.
            string SourceFilePath = frame.CurFilePath[wnds.SelectedWindowIndex];//儲存此檔案路徑
            if (string.IsNullOrEmpty(SourceFilePath))
            {
                MsgFromIni2(30);
            }
            else
            {
                // The extension is lower-cased, so the match ignores case. Image types, and any
                // extension not listed, fall through to the save dialog. PDF sources and video
                // files stop here with their own messages.
                switch (Path.GetExtension(SourceFilePath.ToLower()))
                {
                    case ".jpg":
                    case ".bmp":
                    case ".png":
                        {
                            break;
                        }
                    case ".pdf":
                        {
                            MsgFromIni2(7);
                            return;
                        }
                    case ".avi":
                    case ".mp4":
                    case ".mkv":
                        {
                            MsgFromIni2(6);
                            return;
                        }
                }

                string PDFSaveFilePath = null;
                {
                    SaveFileDialog save = new SaveFileDialog();
                    save.DefaultExt = "pdf";
                    save.Filter = "Pdf files (*.pdf)|*.pdf|All files|*.*";
                    save.InitialDirectory = frame.PDFSavePath;
                    save.RestoreDirectory = true;

                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        // SaveFileDialog.FileName is already a full path, so Path.Combine returns
                        // it unchanged. The PDF therefore goes where the user chose, not
                        // necessarily into PDFSavePath.
                        PDFSaveFilePath = Path.Combine(frame.PDFSavePath, save.FileName);
                        // Only PDFs saved into the configured PDF folder appear in the file list.
                        // Saved anywhere else, the file is written and the list is left alone.
                        if (frame.PDFSavePath == Path.GetDirectoryName(save.FileName))
                        {
                            // After an overwrite, the existing list entry is refreshed; a new file
                            // is added to the list instead. The save runs before either call so
                            // the list reads the written file.
                            if (File.Exists(PDFSaveFilePath.Trim()))
                            {
                                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(PDFSaveFilePath, 0);
                                olv.WhenFileBeChangedInFolder(PDFSaveFilePath);
                            }
                            else
                            {
                                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(PDFSaveFilePath, 0);
                                olv.LoadDoc2ListView(PDFSaveFilePath, IntPtr.Zero);
                            }
                        }
                        else
                        {
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(PDFSaveFilePath, 0);
                        }
                    }
                }
            }

        }
        #endregion

        #region OCR period function

        /// <summary>
        /// Saves the selected window's image to disk, asking for a name if it has none, and then
        /// hands the file to the external OCR program in a visible window.
        /// </summary>
        public void DocOCR()
        {
            #region test
            // With no current path, the image is first saved under a name the user picks, so
            // OCR.exe has a file to read.
            if (string.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                string ext = "*.jpg|*.jpg|*.bmp|*.bmp|*.png|*.png|*.pdf|*.pdf";
                sfd.InitialDirectory = frame.PictureSavePath;
                sfd.Filter = ext;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // FilterIndex is 1-based, so 4 is the fourth filter pair, PDF, and those files
                    // go into PDFSavePath. Every other choice goes into PictureSavePath.
                    string fdr = sfd.FilterIndex == 4 ? frame.PDFSavePath : frame.PictureSavePath;
                    // Only the typed file name is kept. The folder chosen in the dialog is
                    // replaced by the configured one.
                    sfd.FileName = Path.Combine(fdr, Path.GetFileName(sfd.FileName));
                    if (File.Exists(sfd.FileName.Trim()))
                    {
                        string existingFile = sfd.FileName;
                        // An existing file with that name is first removed through the list view,
                        // so its list entry goes away before the new save.
                        olv.DelteFilesFromFilePath(existingFile);
                    }
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(sfd.FileName, 0);
                    // The path is recorded and listed only when the folder check matches. Because
                    // the earlier step forces one of the two configured folders, one branch
                    // normally applies.
                    if (Path.GetDirectoryName(sfd.FileName) == frame.PictureSavePath)
                    {
                        olv.LoadDoc2ListView(sfd.FileName, IntPtr.Zero);
                        frame.CurFilePath[wnds.SelectedWindowIndex] = sfd.FileName;
                    }
                    else if (Path.GetDirectoryName(sfd.FileName) == frame.PDFSavePath)
                    {
                        olv.LoadDoc2ListView(sfd.FileName, IntPtr.Zero);
                        frame.CurFilePath[wnds.SelectedWindowIndex] = sfd.FileName;
                    }
                }
            }
            // Saves the selected window to its current path, so canvas edits are on disk before
            // OCR reads the file. If the dialog above was cancelled, the path is still empty and
            // the method returns on the check just below.
            wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(frame.CurFilePath[wnds.SelectedWindowIndex], 0);
            string filepath = frame.CurFilePath[wnds.SelectedWindowIndex];
            if (string.IsNullOrEmpty(filepath)) return;
            // Visible mode: RunCmd then passes the fourth parameter unquoted and leaves OCR.exe's
            // window shown.
            HiddenOCR = false;
            string ext1 = Path.GetExtension(filepath).ToLower();
            // Video and PDF files are refused with message 33. Any other extension goes to
            // OCR.exe.
            if (ext1 != ".avi" && ext1 != ".mp4" && ext1 != ".pdf" && ext1 != ".mkv")
            {
                string LangF = frame.LangFileName;
                // RunCmd reads these by position: key, image path, two flags, then the language
                // file name.
                string[] Param = { "OCR_LICENSE_KEY", filepath, "NO", "NO", LangF };

                RunCmd(Param);
            }
            else
            {
                MsgFromIni2(33);
            }
            #endregion
        }

        /// <summary>
        /// Starts OCR.exe from the OCR folder beside the application, with Param's five entries
        /// joined by spaces, and returns without waiting for it. Param needs at least five
        /// elements. A shorter array, like a missing executable, raises an exception that the catch
        /// below shows in a message box.
        /// </summary>
        public void RunCmd(string[] Param)
        {
            try
            {
                // With DocOCR's values and HiddenOCR false, the result is OCR_LICENSE_KEY, the
                // quoted image path, NO, NO, then the language file name, each separated by one
                // space.
                StringBuilder Args = new StringBuilder();
                Args.Append(Param[0]);
                Args.Append(" ");
                Args.Append("\"");
                // The path is always quoted, so spaces inside it do not split it into several
                // arguments.
                Args.Append(Param[1]);
                Args.Append("\"");
                Args.Append(" ");
                Args.Append(Param[2]);
                Args.Append(" ");
                // In hidden mode the fourth value is quoted as well, as a path would need, and the
                // process window is hidden below.
                if (HiddenOCR)
                {
                    Args.Append("\"");
                    Args.Append(Param[3]);
                    Args.Append("\"");
                    Args.Append(" ");
                    Args.Append(Param[4]);
                }
                else
                {
                    Args.Append(Param[3]);
                    Args.Append(" ");
                    Args.Append(Param[4]);
                }
                ProcessStartInfo p = new ProcessStartInfo();
                p.FileName = Application.StartupPath + "\\OCR\\OCR.exe";
                p.Arguments = Args.ToString();
                if (HiddenOCR)
                {
                    p.WindowStyle = ProcessWindowStyle.Hidden;
                }
                Process.Start(p);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        #endregion

        #region send e mail period function

        //寄至 e-mail
        private void SendEmail()
        {
            // Sends the selected window's file by mail. It first saves pending edits, then places
            // a temporary copy where the mail client can attach it.
            string FileFullPath = null;
            // Without a loaded file, the command shows message 30 and stops.
            if (!string.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))//判斷是否正確讀入影像檔
            {
                // A nonzero KoCheckModify means unsaved edits. They are saved and the list entry
                // is refreshed, so the mail carries the current image.
                if (wnds.KoWindows[wnds.SelectedWindowIndex].KoCheckModify() != 0) //判斷影像檔是否修改過
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(frame.CurFilePath[wnds.SelectedWindowIndex], 0);
                    olv.WhenFileBeChangedInFolder(frame.CurFilePath[wnds.SelectedWindowIndex]);
                }
                FileFullPath = frame.CurFilePath[wnds.SelectedWindowIndex];
                #region 換位置
                string fileName = Path.GetFileName(FileFullPath);
                string exten = Path.GetExtension(FileFullPath);
                try
                {
                    // The temporary copy goes to the root of drive C under the same file name. An
                    // older copy there is deleted first.
                    if (File.Exists(@"c:\" + fileName.Trim()))
                    {
                        File.Delete(@"c:\" + fileName);
                    }
                    File.Copy(FileFullPath, @"c:\" + fileName, true);
                    FileFullPath = @"c:\" + fileName;
                }
                catch
                {
                    // If copying to the root fails, for example for lack of rights, the copy goes
                    // into the shared Documents folder returned by SHGetSpecialFolderPath for
                    // CSIDL_COMMON_DOCUMENTS.
                    StringBuilder PIC_CommonFilesPath = new StringBuilder();
                    SHGetSpecialFolderPath(IntPtr.Zero, PIC_CommonFilesPath, CSIDL_COMMON_DOCUMENTS, 1);
                    string mailtmp = PIC_CommonFilesPath.ToString() + "\\" + fileName;
                    File.Copy(FileFullPath, mailtmp, true);
                    FileFullPath = mailtmp;
                }
                #endregion
            }
            else
            {
                MsgFromIni2(30);
                return;
            }
            if (File.Exists(FileFullPath.Trim()))
            {
                // The mail client is found through the mailto protocol handler registered under
                // HKEY_CLASSES_ROOT. If there is no such key, message 28 is shown.
                RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"mailto\shell\open\command");
                if (key != null)
                {
                    // The default value holds the handler's command line. A space is appended so
                    // IndexOf always finds one. Everything from the first space on is then cut and
                    // quotes are removed. Example: "C:\Mail\mail.exe" -url "%1" becomes
                    // C:\Mail\mail.exe, while a value without spaces, such as mail.exe, is kept
                    // whole.
                    string value = key.GetValue("").ToString() + " ";
                    value = value.Substring(0, value.IndexOf(" "));
                    value = value.Replace("\"", "");
                    key.Close();
                    try
                    {
                        // -c IPM.Note with /a and a quoted file are Outlook command-line switches.
                        // They ask for a new message with the file attached.
                        Process CTrueProcess = Process.Start(value, "-c IPM.Note /a \"" + FileFullPath + "\"");

                        // Waits until the client is idle, then one second more, so it has taken
                        // the attachment before the temporary copy is deleted.
                        CTrueProcess.WaitForInputIdle();

                        #region 換位置
                        Thread.Sleep(1000);
                        File.Delete(FileFullPath);
                        #endregion
                    }
                    catch
                    {
                        // Any failure in launching or deleting falls back to GenerateEmail with
                        // the same copy. If that also throws, message 28 is shown.
                        try
                        {
                            GenerateEmail(FileFullPath.ToString());
                        }
                        catch (Exception)
                        {
                            MsgFromIni2(28);
                        }
                    }
                }
                else
                {
                    MsgFromIni2(28);
                }
            }
        }
        #endregion

        #region del file and del file and open next file period function
        // 刪除 ---------------------------------------
        private void DocDel()
        {
            // MsgFromIni2 returns the user's choice. Only 1 goes on to delete; 2, 3 and any other
            // value leave everything unchanged.
            int ret = MsgFromIni2(5);
            switch (ret)
            {
                case 2:
                case 3:
                    break;
                case 1://OK
                    string filepath_tmp = frame.CurFilePath[wnds.SelectedWindowIndex];
                    // The next file is looked up before the deletion, while the current path is
                    // still in the list.
                    string NextFilePath = olv.GetNextFilePath(frame.CurFilePath[wnds.SelectedWindowIndex]);
                    // Windows 0 to 3 are each checked, because the same file may be shown in
                    // several of them. Each window showing it moves to the next file, fitted and
                    // centred, or is emptied when the deleted file was the last one.
                    for (int i = 0; i < 4; i++)
                    {
                        if (frame.CurFilePath[i] == filepath_tmp)
                        {
                            if (!string.IsNullOrEmpty(NextFilePath))
                            {
                                if (Application.ProductName == "JCAM")
                                {
                                    wnds.KoWindows[i].KoSetParam((int)KoPic.KP_CACHE_SIZE, 0, 1);
                                }
                                else
                                {
                                    wnds.KoWindows[i].KoSetParam((int)KoPic.KP_CACHE_SIZE, 0, 1);
                                }
                                wnds.KoWindows[i].KoNewDocument(NextFilePath, 100);
                                wnds.KoWindows[i].KoCanvasZoom(-1, 100);
                                wnds.KoWindows[i].KoCenterCanvas(0);
                                frame.CurFilePath[i] = NextFilePath;
                            }
                            else
                            {
                                if (Application.ProductName == "JCAM")
                                {
                                    wnds.KoWindows[i].KoSetParam((int)KoPic.KP_CACHE_SIZE, 0, 1);
                                }
                                else
                                {
                                    wnds.KoWindows[i].KoSetParam((int)KoPic.KP_CACHE_SIZE, 0, 1);
                                }
                                wnds.KoWindows[i].KoNewDocument(string.Empty, 100);
                                frame.CurFilePath[i] = string.Empty;
                            }    //刪除最後一張影像時，需設定最後一個影像為空
                            // The window's recorded rotation goes back to 0 for whatever it shows
                            // now.
                            frame.rotateDegree[i] = 0;                                 //刪除影像時設定影像目前的角度等於0		
                        }

                    }
                    // The file is removed from disk and list only after no window shows it any
                    // more. An empty path skips this step.
                    if (!string.IsNullOrEmpty(filepath_tmp))
                    {
                        olv.DelteFilesFromFilePath(filepath_tmp);
                    }
                    // Only the selected window's measurement records are cleared, even when other
                    // windows showed the same file.
                    switch (wnds.SelectedWindowIndex)
                    {
                        case 0://1號影像量測紀錄
                            Measured_output1.Clear();
                            Measured_delSave1.Clear();
                            break;
                        case 1://2號影像量測紀錄
                            Measured_output2.Clear();
                            Measured_delSave2.Clear();
                            break;
                        case 2://3號影像量測紀錄
                            Measured_output3.Clear();
                            Measured_delSave3.Clear();
                            break;
                        case 3:
                            Measured_output4.Clear();
                            Measured_delSave4.Clear();
                            break;
                    }
                    tbResult.Text = "";

                    DoctheLowerToolbar.TeRotate.Value = 0;
                    // The handler is detached while the value is reset to 0, so
                    // VideoTeRotate1_ValueChaned does not run for this change. It is reattached
                    // afterwards.
                    DoctheLowerToolbar.VideoTeRotate1.TrackEditBarEx1.TrackValueChaned -= VideoTeRotate1_ValueChaned;
                    DoctheLowerToolbar.VideoTeRotate1.TrackEditBarEx1.Value = 0;
                    DoctheLowerToolbar.VideoTeRotate1.TrackEditBarEx1.TrackValueChaned += VideoTeRotate1_ValueChaned;
                    break;
            }
        }
        #endregion

        #region toolEdit period function
        /// <summary>
        /// Dispatches the chosen edit-toolbar item. Indexes 0 to 11 call the document commands, and
        /// 12 to 14 act on drawn entities in every window.
        /// </summary>
        private void DoctoolEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every item except 14 first runs FindControl on the object tool, the drawing tool and
            // the tab page. Item 14 runs the same calls inside its own case.
            if (DoctoolEdit.SelectedIndex != 14)
            {
                FindControl(objectTool);
                FindControl(DocobjectTool);
                FindControl(tabPage);
            }

            switch (DoctoolEdit.SelectedIndex)
            {
                case 0:
                    DocNew();
                    break;
                case 1:
                    DocOpen();
                    break;
                case 2:
                    DocSave();
                    break;
                case 3:
                    DocSaveAs();
                    break;
                case 4:
                    DocCopy();
                    break;
                case 5:
                    DocCut();
                    break;
                case 6:
                    DocPaste();
                    break;
                case 7:
                    DocPrint();
                    break;
                case 8:
                    DocSaveAsPDF();
                    break;
                case 9:
                    DocOCR();
                    break;
                case 10:
                    SendEmail();
                    break;
                case 11:
                    DocDel();
                    break;

                case 12:
                    FindControl(objectTool);
                    FindControl(DocobjectTool);
                    FindControl(tabPage);
                    foreach (AxKoDrawLib.AxKoDraw axKoDrawWindow in wnds.KoWindows)
                    {
                        // Cut, here, and copy in case 13 apply to all windows. Drawing is then
                        // stopped so no draw tool stays active.
                        axKoDrawWindow.KoEntityOperate((int)KoEntity.KN_CUT, 0);
                        axKoDrawWindow.KoSetFunctionMode((int)KoFunctionMode.KS_DRAW_STOP);
                    }
                    break;
                case 13:
                    FindControl(objectTool);
                    FindControl(DocobjectTool);
                    FindControl(tabPage);
                    foreach (AxKoDrawLib.AxKoDraw axKoDrawWindow in wnds.KoWindows)
                    {
                        axKoDrawWindow.KoEntityOperate((int)KoEntity.KN_COPY, 0);
                        axKoDrawWindow.KoSetFunctionMode((int)KoFunctionMode.KS_DRAW_STOP);
                    }
                    break;
                case 14:
                    FindControl(objectTool);
                    FindControl(DocobjectTool);
                    FindControl(tabPage);
                    foreach (AxKoDrawLib.AxKoDraw axKoDrawWindow in wnds.KoWindows)
                    {
                        // Select all leaves each window's function mode unchanged.
                        axKoDrawWindow.KoEntityOperate((int)KoEntity.KN_SELECT_ALL, 0);
                    }
                    break;
            }
        }
        #endregion

        #region toolDraw period function
        /// <summary>
        /// Handles the drawing toolbar. Items 0 and 3 reset all tools and mark the chosen button.
        /// Items 1 and 2 delete or clear only in the selected window. Items 4 and 5 copy or cut in
        /// all windows.
        /// </summary>
        private void DocobjectTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (DocobjectTool.SelectedIndex)
            {
                case 0:
                    // Puts every window into selection mode after the tools are reset.
                    ReSetInitAlltools();
                    DocobjectTool.Bt0.Selected = true;
                    t_selcet.Checked = true;
                    foreach (AxKoDrawLib.AxKoDraw axKoDrawWindow in wnds.KoWindows)
                    {
                        axKoDrawWindow.KoSetFunctionMode((int)KoFunctionMode.KS_DRAW_MODE_SELECT);
                    }
                    break;
                case 1:
                    FindControl(objectTool);
                    FindControl(DocobjectTool);
                    FindControl(tabPage);
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoEntityOperate((int)KoEntity.KN_DELETE, 0);
                    break;
                case 2:
                    FindControl(objectTool);
                    FindControl(DocobjectTool);
                    FindControl(tabPage);
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoEntityOperate((int)KoEntity.KN_CLEAR, 0);
                    break;
                case 3:
                    // Marks the draw button and stops any drawing operation in every window.
                    ReSetInitAlltools();
                    DocobjectTool.Bt3.Selected = true;
                    t_draw.Checked = true;
                    foreach (AxKoDrawLib.AxKoDraw axKoDrawWindow in wnds.KoWindows)
                    {
                        axKoDrawWindow.KoSetFunctionMode((int)KoFunctionMode.KS_DRAW_STOP);
                    }
                    break;
                case 4:
                    FindControl(objectTool);
                    FindControl(DocobjectTool);
                    FindControl(tabPage);
                    foreach (AxKoDrawLib.AxKoDraw axKoDrawWindow in wnds.KoWindows)
                    {
                        axKoDrawWindow.KoEntityOperate((int)KoEntity.KN_COPY, 0);
                    }
                    break;
                case 5:
                    FindControl(objectTool);
                    FindControl(DocobjectTool);
                    FindControl(tabPage);
                    foreach (AxKoDrawLib.AxKoDraw axKoDrawWindow in wnds.KoWindows)
                    {
                        axKoDrawWindow.KoEntityOperate((int)KoEntity.KN_CUT, 0);
                    }
                    break;
            }
        }
        #endregion

        #region listViewDetails period function
        //檢視模式-----------------------------------------
        private void DoclistViewDetails()
        {
            // Drawing is stopped in all windows before the layout changes.
            foreach (AxKoDrawLib.AxKoDraw axKoDrawWindow in wnds.KoWindows)
            {
                axKoDrawWindow.KoSetFunctionMode((int)KoFunctionMode.KS_DRAW_STOP);
            }
            // Bt0 is the details toggle and Bt1 the icon toggle. This runs after Bt0 has changed
            // state: selected means enter the details list, unselected means return to the normal
            // layout.
            if (DoclistThumbnail.Bt0.Selected)
            {
                spEx3.EnableDragSplitterLine = spEx2.EnableDragSplitterLine = spEx1.EnableDragSplitterLine = false;

                // If the icon list is already on, the layout is already the full list, so only the
                // view style changes.
                if (DoclistThumbnail.Bt1.Selected)
                {
                    lvDoc.View = View.Details;
                }
                else
                {
                    // Splitter values are saved only when nonzero. Otherwise, entering list mode
                    // while spEx3 is already collapsed would overwrite the values used for
                    // restoring with zeros.
                    if (spEx3.Panel1MinSize != 0 || spEx3.SplitterDistance != 0)
                    {
                        frame.Before_spEx3_Panel1MinSize = spEx3.Panel1MinSize;
                        frame.Before_spEx3_SplitterDistance = spEx3.SplitterDistance;
                    }

                    tabMacpictable1_Click(tabMacpic.Bttable1, null);
                    // Collapses panel 1 of spEx3 so the file list fills the area. The edit and
                    // lower toolbars are hidden and tools are disabled while in list mode.
                    spEx3.Panel1MinSize = 0;
                    spEx3.SplitterDistance = 0;

                    spEx3.Dock = DockStyle.Fill;
                    TabPicMes.Dock = DockStyle.Fill;
                    panelEx1.Visible = false;
                    lvDoc.Dock = DockStyle.Fill;
                    lvDoc.View = View.Details;

                    // Small images are shrunk to 1x1 pixels for the details view.
                    lvDoc.SmallImageList.ImageSize = new Size(1, 1);
                    DoctoolEdit.Visible = DoctheLowerToolbar.Visible = false;
                }
                SetToolEnabled_False();
            }
            else//大圖示模式------------------------------------			
            {
                // Restore: splitter dragging comes back and the splitter values saved on entry are
                // put back. TabPicMes is then placed by hand above panelEx3, both spanning
                // panelEx2's width.
                spEx2.EnableDragSplitterLine = spEx3.EnableDragSplitterLine = spEx1.EnableDragSplitterLine = true;
                spEx3.Panel1MinSize = frame.Before_spEx3_Panel1MinSize;
                spEx3.SplitterDistance = frame.Before_spEx3_SplitterDistance;

                spEx3.Dock = DockStyle.Fill;
                TabPicMes.Dock = DockStyle.None;
                panelEx1.Visible = true;
                lvDoc.View = View.LargeIcon;
                lvDoc.SmallImageList.ImageSize = new Size(1, 1);
                DoctoolEdit.Visible = DoctheLowerToolbar.Visible = true;

                TabPicMes.Location = new Point(0, 0);
                TabPicMes.Width = panelEx2.Width;
                // Example: with panelEx2 600 high and panelEx3 100 high, TabPicMes gets height 500
                // and panelEx3 is placed at Y=500.
                TabPicMes.Height = panelEx2.Height - panelEx3.Height;

                panelEx3.Location = new Point(0, TabPicMes.Height);
                panelEx3.Width = panelEx2.Width;
                SetToolEnabled_True();

            }
            // Clearing the other toggle leaves at most one list mode marked.
            DoclistThumbnail.Bt1.Selected = false;
        }
        #endregion

        #region listViewLargeIcon period function

        //略圖模式-----------------------------------------
        private void DoclistViewLargeIcon()
        {
            // Mirrors DoclistViewDetails with Bt0 and Bt1 swapped and the large-icon view. Both
            // methods share the splitter values saved in frame, so switching between the two list
            // modes keeps the normal layout restorable.
            foreach (AxKoDrawLib.AxKoDraw axKoDrawWindow in wnds.KoWindows)
            {
                axKoDrawWindow.KoSetFunctionMode((int)KoFunctionMode.KS_DRAW_STOP);
            }
            if (DoclistThumbnail.Bt1.Selected)
            {
                spEx3.EnableDragSplitterLine = spEx2.EnableDragSplitterLine = spEx1.EnableDragSplitterLine = false;
                // If the details list is already on, only the view style changes.
                if (DoclistThumbnail.Bt0.Selected)
                {
                    lvDoc.View = View.LargeIcon;
                }
                else
                {
                    if (spEx3.Panel1MinSize != 0 || spEx3.SplitterDistance != 0)
                    {
                        frame.Before_spEx3_Panel1MinSize = spEx3.Panel1MinSize;
                        frame.Before_spEx3_SplitterDistance = spEx3.SplitterDistance;
                    }

                    tabMacpictable1_Click(tabMacpic.Bttable1, null);
                    spEx3.Panel1MinSize = 0;
                    spEx3.SplitterDistance = 0;

                    spEx3.Dock = DockStyle.Fill;
                    TabPicMes.Dock = DockStyle.Fill;
                    panelEx1.Visible = false;
                    lvDoc.Dock = DockStyle.Fill;
                    lvDoc.View = View.LargeIcon;

                    lvDoc.SmallImageList.ImageSize = new Size(1, 1);
                    DoctoolEdit.Visible = DoctheLowerToolbar.Visible = false;
                }
                SetToolEnabled_False();
            }
            else//大圖示模式------------------------------------			
            {
                spEx2.EnableDragSplitterLine = spEx3.EnableDragSplitterLine = spEx1.EnableDragSplitterLine = true;
                spEx3.Panel1MinSize = frame.Before_spEx3_Panel1MinSize;
                spEx3.SplitterDistance = frame.Before_spEx3_SplitterDistance;

                spEx3.Dock = DockStyle.Fill;
                TabPicMes.Dock = DockStyle.None;
                panelEx1.Visible = true;
                lvDoc.View = View.LargeIcon;
                lvDoc.SmallImageList.ImageSize = new Size(1, 1);
                DoctoolEdit.Visible = DoctheLowerToolbar.Visible = true;

                TabPicMes.Location = new Point(0, 0);
                TabPicMes.Width = panelEx2.Width;
                TabPicMes.Height = panelEx2.Height - panelEx3.Height;

                panelEx3.Location = new Point(0, TabPicMes.Height);
                panelEx3.Width = panelEx2.Width;
                SetToolEnabled_True();

            }
            // Clears the details toggle so at most one list mode stays marked.
            DoclistThumbnail.Bt0.Selected = false;
        }
        #endregion

        #region listSlideShow period function
        //全螢幕檢視----------------------------------------------
        private void DocSlideshow()
        {
            // Leaves any list mode first. Each selected toggle is cleared and its method called,
            // which then takes its restore branch. DoclistViewDetails clears Bt1 at its end, so at
            // most one of the two calls runs.
            if (DoclistThumbnail.Bt1.Selected || DoclistThumbnail.Bt0.Selected)
            {
                if (DoclistThumbnail.Bt0.Selected)
                {
                    DoclistThumbnail.Bt0.Selected = false;
                    DoclistViewDetails();
                }

                if (DoclistThumbnail.Bt1.Selected)
                {
                    DoclistThumbnail.Bt1.Selected = false;
                    DoclistViewLargeIcon();
                }

                SetToolEnabled_True();
            }
            // The show starts from the first listed file. With an empty list, nothing happens.
            showpictruePath = olv.GetFirstFilePath();//取第一檔名
            if (!string.IsNullOrEmpty(showpictruePath))
            {
                // Removing the handler before adding it keeps it attached only once, even if the
                // show is started repeatedly.
                timerSlideshow.Elapsed -= timerSlideshow_Tick;
                timerSlideshow.Elapsed += timerSlideshow_Tick;
                timerSlideshow.AutoReset = true;
                timerSlideshow.Enabled = true;
                // The selected document is saved before going full screen, so the tick handler can
                // reload it from CurFilePath when the show ends.
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(frame.CurFilePath[wnds.SelectedWindowIndex], 0);
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(1);
                wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
            }
        }
        #endregion

        #region timerSlideShow period function
        //時間到讀取下一張圖檔
        private void timerSlideshow_Tick(object sender, EventArgs e)
        {
            // Each tick shows showpictruePath and then advances it. When GetNextFilePath leaves
            // the path null or empty, the following tick ends the show.
            if (!string.IsNullOrEmpty(showpictruePath))
            {
                // RTF and video files are not displayed, but the path still advances past them.
                // The extension comparison is case-sensitive.
                if (Path.GetExtension(showpictruePath) != ".rtf" && Path.GetExtension(showpictruePath) != ".avi" && Path.GetExtension(showpictruePath) != ".mp4" && Path.GetExtension(showpictruePath) != ".mkv")
                {
                    if (Application.ProductName == "JCAM")
                    {
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)KoPic.KP_CACHE_SIZE, 0, 1);
                    }
                    else
                    {
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)KoPic.KP_CACHE_SIZE, 0, 1);
                    }
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(showpictruePath, 100);
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);

                }
                showpictruePath = olv.GetNextFilePath(showpictruePath);
            }
            else
            {
                // End of the show: leaves full screen, reloads the file that was open before,
                // clears the path, stops the timer and detaches the handler, so a later
                // DocSlideshow starts clean.
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(0);
                if (Application.ProductName == "JCAM")
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)KoPic.KP_CACHE_SIZE, 0, 1);
                }
                else
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)KoPic.KP_CACHE_SIZE, 0, 1);
                }
                wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(frame.CurFilePath[wnds.SelectedWindowIndex], 100);
                wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
                showpictruePath = null;
                timerSlideshow.Enabled = false;
                timerSlideshow.Stop();
                timerSlideshow.Elapsed -= timerSlideshow_Tick;
            }
        }
        #endregion

        #region MnRight
        /// <summary>
        /// Play and pause only start and stop the timer and swap which menu item is enabled.
        /// showpictruePath is kept, so playback resumes from the next file.
        /// </summary>
        private void mnRightPlay_Click(object sender, EventArgs e)
        {
            mnRightPause.Enabled = true;
            mnRightPlay.Enabled = false;
            timerSlideshow.Start();
        }

        private void mnRightPause_Click(object sender, EventArgs e)
        {
            mnRightPause.Enabled = false;
            mnRightPlay.Enabled = true;
            timerSlideshow.Stop();
        }
        #endregion

        #region tabmacpic file period function
        private void Menu1OpenFile_Click(object sender, EventArgs e)
        {
            DocOpen();
        }

        private void btFileMenu1SavePicture_Click(object sender, EventArgs e)
        {
            DocSave();
        }

        private void btFileMenu1SaveAs_Click(object sender, EventArgs e)
        {
            DocSaveAs();
        }

        private void btFileMenu1PDF_Click(object sender, EventArgs e)
        {
            DocSaveAsPDF();
        }

        private void btInputVideoParam_Click(object sender, EventArgs e)
        {
            // Needs a selected camera. The chosen .ini file, browsed from the desktop, is passed
            // to ReadParamFile. FileName is cleared so the dialog does not suggest the previous
            // name.
            if (frame.SelectedCam == null) return;
            string FileFilter = "*.ini|*.ini";
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            openFileDialog1.Filter = FileFilter;
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ReadParamFile(openFileDialog1.FileName.ToString());
            }
        }

        /// <summary>The selected camera's video parameters into a file the user names, which the import reads back.</summary>
        private void btoutputVideoParam_Click(object sender, EventArgs e)
        {
            // Without a selected camera, nothing is written. Otherwise
            // CloseFormSaveVideoParameters writes to the chosen path.
            if (frame.SelectedCam == null) return;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            saveFileDialog.Filter = "*.ini|*.ini";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                CloseFormSaveVideoParameters(saveFileDialog.FileName);
            }
        }

        /// <summary>File > Exit closes the main form as its close box does (OnClosing asks and saves).</summary>
        private void btExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
