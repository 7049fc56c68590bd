/*
 * Sets up document marking and document handling for the selected drawing window: stamp tools,
 * new, open, save, save as, clipboard operations on entities, and printing. The window is always
 * wnds.KoWindows[wnds.SelectedWindowIndex], and the same index selects its entry in
 * frame.CurFilePath, frame.rotateDegree and the per-window measurement lists, so those collections
 * must stay in step with the window list. A file joins the olv list view only when it is written
 * directly into frame.PictureSavePath or frame.PDFSavePath; files saved elsewhere are written but
 * not listed. DocPrint saves the current document, attaches printDt1_PrintPage and shows a
 * preview. printDt1_PrintPage then reads the saved file from disk, or a temporary JPG export for
 * PDFs, and draws it inside the page margins.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using AxKoDrawLib;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Runs when the marking tool bar selection changes. For indices 0 to 12 it does one of two
        /// things. If the matching button is selected, it puts every drawing window into
        /// stamp-creation mode with that button's image. If the button is not selected, the tool
        /// was toggled off, so every window returns to select mode. Index 13 is a one-shot action
        /// rather than a tool. Any other index does nothing.
        /// </summary>
        private void DocMarkingTools_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cases 0 to 12 run the same steps and differ only in the button they test and the PNG
            // name they load. For example, index 2 with Bt2 selected gives every window
            // sanjiao.png as its stamp image.
            switch (DocmarkingTools.SelectedIndex)
            {
                case 0:
                    // Selected is read after the click has toggled it, so false here means the
                    // user has just switched this stamp tool off.
                    if (DocmarkingTools.Bt0.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        // The button is marked selected again after the three FindControl calls,
                        // so it stays selected whatever state those calls leave the tool bars in.
                        DocmarkingTools.Bt0.Selected = true;
                        // Every window is configured, not only the selected one, so switching
                        // windows keeps the same stamp tool active.
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            // The parameters and the stamp image path are set before the function
                            // mode and entity type change, so the windows already hold this image
                            // when create mode for stamps begins.
                            wnd.KoSetParam((int)KD_OPR_PARAM.KD_PARAM_DOC_TYPE, 0, 2);
                            var stringBuider = new System.Text.StringBuilder();
                            // The path is built from Application.StartupPath, so the stamp images
                            // must sit in data\Stamp beside the executable. The file is not
                            // checked for existence here.
                            stringBuider.AppendFormat(@"{0}\data\Stamp\dui.png", Application.StartupPath);
                            wnd.KoSetStringParam(33, 0, stringBuider.ToString());
                            wnd.KoSetParam(21, 0, 1);
                            wnd.KoSetParam(22, 0, 1);
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_CREATE);
                            wnd.KoSetEntityType((int)KD_ENTY_TYPE.ET_STAMP);
                        }
                    }
                    else
                    {
                        // Going back to FUNC_SELECT in every window ends stamp creation
                        // everywhere, matching the all-window setup above.
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
                        }
                    }
                    break;
                // Same steps as index 0, using Bt1 and cuo.png.
                case 1:
                    if (DocmarkingTools.Bt1.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        DocmarkingTools.Bt1.Selected = true;
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetParam((int)KD_OPR_PARAM.KD_PARAM_DOC_TYPE, 0, 2);
                            var stringBuider = new System.Text.StringBuilder();
                            stringBuider.AppendFormat(@"{0}\data\Stamp\cuo.png", Application.StartupPath);
                            wnd.KoSetStringParam(33, 0, stringBuider.ToString());
                            wnd.KoSetParam(21, 0, 1);
                            wnd.KoSetParam(22, 0, 1);
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_CREATE);
                            wnd.KoSetEntityType((int)KD_ENTY_TYPE.ET_STAMP);
                        }
                    }
                    else
                    {
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
                        }
                    }
                    break;
                // Same steps as index 0, using Bt2 and sanjiao.png.
                case 2:
                    if (DocmarkingTools.Bt2.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        DocmarkingTools.Bt2.Selected = true;
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetParam((int)KD_OPR_PARAM.KD_PARAM_DOC_TYPE, 0, 2);
                            var stringBuider = new System.Text.StringBuilder();
                            stringBuider.AppendFormat(@"{0}\data\Stamp\sanjiao.png", Application.StartupPath);
                            wnd.KoSetStringParam(33, 0, stringBuider.ToString());
                            wnd.KoSetParam(21, 0, 1);
                            wnd.KoSetParam(22, 0, 1);
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_CREATE);
                            wnd.KoSetEntityType((int)KD_ENTY_TYPE.ET_STAMP);
                        }
                    }
                    else
                    {
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
                        }
                    }
                    break;
                case 3:
                    if (DocmarkingTools.Bt3.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        DocmarkingTools.Bt3.Selected = true;
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetParam((int)KD_OPR_PARAM.KD_PARAM_DOC_TYPE, 0, 2);
                            var stringBuider = new System.Text.StringBuilder();
                            stringBuider.AppendFormat(@"{0}\data\Stamp\yuan.png", Application.StartupPath);
                            wnd.KoSetStringParam(33, 0, stringBuider.ToString());
                            wnd.KoSetParam(21, 0, 1);
                            wnd.KoSetParam(22, 0, 1);
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_CREATE);
                            wnd.KoSetEntityType((int)KD_ENTY_TYPE.ET_STAMP);
                        }
                    }
                    else
                    {
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
                        }
                    }
                    break;
                case 4:
                    if (DocmarkingTools.Bt4.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        DocmarkingTools.Bt4.Selected = true;
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetParam((int)KD_OPR_PARAM.KD_PARAM_DOC_TYPE, 0, 2);
                            var stringBuider = new System.Text.StringBuilder();
                            stringBuider.AppendFormat(@"{0}\data\Stamp\wenhao.png", Application.StartupPath);
                            wnd.KoSetStringParam(33, 0, stringBuider.ToString());
                            wnd.KoSetParam(21, 0, 1);
                            wnd.KoSetParam(22, 0, 1);
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_CREATE);
                            wnd.KoSetEntityType((int)KD_ENTY_TYPE.ET_STAMP);
                        }
                    }
                    else
                    {
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
                        }
                    }
                    break;
                // Same steps as index 0, using Bt5 and gantan.png.
                case 5:
                    if (DocmarkingTools.Bt5.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        DocmarkingTools.Bt5.Selected = true;
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetParam((int)KD_OPR_PARAM.KD_PARAM_DOC_TYPE, 0, 2);
                            var stringBuider = new System.Text.StringBuilder();
                            stringBuider.AppendFormat(@"{0}\data\Stamp\gantan.png", Application.StartupPath);
                            wnd.KoSetStringParam(33, 0, stringBuider.ToString());
                            wnd.KoSetParam(21, 0, 1);
                            wnd.KoSetParam(22, 0, 1);
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_CREATE);
                            wnd.KoSetEntityType((int)KD_ENTY_TYPE.ET_STAMP);
                        }
                    }
                    else
                    {
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
                        }
                    }
                    break;
                case 6:
                    if (DocmarkingTools.Bt6.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        DocmarkingTools.Bt6.Selected = true;
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetParam((int)KD_OPR_PARAM.KD_PARAM_DOC_TYPE, 0, 2);
                            var stringBuider = new System.Text.StringBuilder();
                            stringBuider.AppendFormat(@"{0}\data\Stamp\jiahao.png", Application.StartupPath);
                            wnd.KoSetStringParam(33, 0, stringBuider.ToString());
                            wnd.KoSetParam(21, 0, 1);
                            wnd.KoSetParam(22, 0, 1);
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_CREATE);
                            wnd.KoSetEntityType((int)KD_ENTY_TYPE.ET_STAMP);
                        }
                    }
                    else
                    {
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
                        }
                    }
                    break;
                case 7:
                    if (DocmarkingTools.Bt7.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        DocmarkingTools.Bt7.Selected = true;
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetParam((int)KD_OPR_PARAM.KD_PARAM_DOC_TYPE, 0, 2);
                            var stringBuider = new System.Text.StringBuilder();
                            stringBuider.AppendFormat(@"{0}\data\Stamp\jianhao.png", Application.StartupPath);
                            wnd.KoSetStringParam(33, 0, stringBuider.ToString());
                            wnd.KoSetParam(21, 0, 1);
                            wnd.KoSetParam(22, 0, 1);
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_CREATE);
                            wnd.KoSetEntityType((int)KD_ENTY_TYPE.ET_STAMP);
                        }
                    }
                    else
                    {
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
                        }
                    }
                    break;
                case 8:
                    if (DocmarkingTools.Bt8.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        DocmarkingTools.Bt8.Selected = true;
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetParam((int)KD_OPR_PARAM.KD_PARAM_DOC_TYPE, 0, 2);
                            var stringBuider = new System.Text.StringBuilder();
                            stringBuider.AppendFormat(@"{0}\data\Stamp\you.png", Application.StartupPath);
                            wnd.KoSetStringParam(33, 0, stringBuider.ToString());
                            wnd.KoSetParam(21, 0, 1);
                            wnd.KoSetParam(22, 0, 1);
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_CREATE);
                            wnd.KoSetEntityType((int)KD_ENTY_TYPE.ET_STAMP);
                        }
                    }
                    else
                    {
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
                        }
                    }
                    break;
                case 9:
                    if (DocmarkingTools.Bt9.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        DocmarkingTools.Bt9.Selected = true;
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetParam((int)KD_OPR_PARAM.KD_PARAM_DOC_TYPE, 0, 2);
                            var stringBuider = new System.Text.StringBuilder();
                            stringBuider.AppendFormat(@"{0}\data\Stamp\liang.png", Application.StartupPath);
                            wnd.KoSetStringParam(33, 0, stringBuider.ToString());
                            wnd.KoSetParam(21, 0, 1);
                            wnd.KoSetParam(22, 0, 1);
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_CREATE);
                            wnd.KoSetEntityType((int)KD_ENTY_TYPE.ET_STAMP);
                        }
                    }
                    else
                    {
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
                        }
                    }
                    break;
                case 10:
                    if (DocmarkingTools.Bt10.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        DocmarkingTools.Bt10.Selected = true;
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetParam((int)KD_OPR_PARAM.KD_PARAM_DOC_TYPE, 0, 2);
                            var stringBuider = new System.Text.StringBuilder();
                            stringBuider.AppendFormat(@"{0}\data\Stamp\cha.png", Application.StartupPath);
                            wnd.KoSetStringParam(33, 0, stringBuider.ToString());
                            wnd.KoSetParam(21, 0, 1);
                            wnd.KoSetParam(22, 0, 1);
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_CREATE);
                            wnd.KoSetEntityType((int)KD_ENTY_TYPE.ET_STAMP);
                        }
                    }
                    else
                    {
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
                        }
                    }
                    break;
                case 11:
                    if (DocmarkingTools.Bt11.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        DocmarkingTools.Bt11.Selected = true;
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetParam((int)KD_OPR_PARAM.KD_PARAM_DOC_TYPE, 0, 2);
                            var stringBuider = new System.Text.StringBuilder();
                            stringBuider.AppendFormat(@"{0}\data\Stamp\jige.png", Application.StartupPath);
                            wnd.KoSetStringParam(33, 0, stringBuider.ToString());
                            wnd.KoSetParam(21, 0, 1);
                            wnd.KoSetParam(22, 0, 1);
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_CREATE);
                            wnd.KoSetEntityType((int)KD_ENTY_TYPE.ET_STAMP);
                        }
                    }
                    else
                    {
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
                        }
                    }
                    break;
                // Index 12 is the last stamp case; it follows the same steps with Bt12 and
                // bujige.png.
                case 12:
                    if (DocmarkingTools.Bt12.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        DocmarkingTools.Bt12.Selected = true;
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetParam((int)KD_OPR_PARAM.KD_PARAM_DOC_TYPE, 0, 2);
                            var stringBuider = new System.Text.StringBuilder();
                            stringBuider.AppendFormat(@"{0}\data\Stamp\bujige.png", Application.StartupPath);
                            wnd.KoSetStringParam(33, 0, stringBuider.ToString());
                            wnd.KoSetParam(21, 0, 1);
                            wnd.KoSetParam(22, 0, 1);
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_CREATE);
                            wnd.KoSetEntityType((int)KD_ENTY_TYPE.ET_STAMP);
                        }
                    }
                    else
                    {
                        foreach (AxKoDraw wnd in wnds.KoWindows)
                        {
                            wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
                        }
                    }
                    break;
                // Unlike the stamp cases, index 13 checks no button state and acts every time it
                // is selected.
                case 13:
                    FindControl(objectTool);
                    FindControl(DocobjectTool);
                    FindControl(tabPage);
                    // The file name is built from Application.ProductName under the Windows
                    // folder, so the path depends on the product name the program runs under.
                    var filePath2 = @"C:\Windows\" + Application.ProductName + @"RegsvrDLL\size.dat";
                    // The existence check trims the path. Message 66 appears only when a file was
                    // actually found and deleted; if there is no file, nothing is shown.
                    if (File.Exists(filePath2.Trim()))
                    {
                        File.Delete(filePath2);
                        MsgFromIni2(66);
                    }
                    break;
            }
        }

        /// <summary>
        /// Replaces the selected window's document with a blank one. Before that, it lets the user
        /// save, discard or keep unsaved changes. After the reset, the window has no current path,
        /// its rotation is zero, its measurement lists are empty and the result box is cleared.
        /// </summary>
        private void DocNew()
        {
            // KoCheckModify returns nonzero when the window has unsaved changes. When it returns
            // zero, the prompt is skipped and the method goes straight to the reset below.
            if (wnds.KoWindows[wnds.SelectedWindowIndex].KoCheckModify() != 0)
            {
                // Abort and None end the new-document request and leave the modified document as
                // it is. Cancel throws the changes away and starts a new page at once. OK saves
                // first and then falls through to the reset below; a cancelled save dialog ends
                // the request.
                switch ((DialogResult)MsgFromIni2(27))
                {
                    case DialogResult.None:
                    case DialogResult.Abort:
                        return;
                    case DialogResult.Cancel:
                        if (Application.ProductName == "JCAM")
                        {
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)KD_OPR_PARAM.KD_PARAM_PAGE_PUBLIC, 0, 1);
                        }
                        else
                        {
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)KD_OPR_PARAM.KD_PARAM_PAGE_PUBLIC, 0, 1);

                        }
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(String.Empty, 100);
                        frame.CurFilePath[wnds.SelectedWindowIndex] = String.Empty;
                        frame.rotateDegree[wnds.SelectedWindowIndex] = 0;
                        break;
                    case DialogResult.OK:
                        if (String.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))
                        {
                            // With no current path, the user must pick one. Filter index 1 is jpg,
                            // 2 bmp, 3 png and 4 pdf, and the dialog opens in the picture folder.
                            var saveFileDialog = new SaveFileDialog();
                            var filter = @"*.jpg|*.jpg|*.bmp|*.bmp|*.png|*.png|*.pdf|*.pdf";
                            saveFileDialog.InitialDirectory = frame.PictureSavePath;
                            saveFileDialog.Filter = filter;
                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {

                                // When the chosen file already exists, it goes to
                                // olv.DelteFilesFromFilePath before KoSaveFile writes the new
                                // content to the same name.
                                if (File.Exists(saveFileDialog.FileName.Trim()))
                                {
                                var filePath = saveFileDialog.FileName;
                                olv.DelteFilesFromFilePath(filePath);
                                }
                                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(saveFileDialog.FileName, 0);
                                // Only a file saved directly into the picture or PDF folder is
                                // added to the list view and becomes the window's current path.
                                // The test is an exact string comparison with GetDirectoryName's
                                // result, so the folder settings must be written the same way that
                                // method returns them.
                                if (Path.GetDirectoryName(saveFileDialog.FileName) == frame.PictureSavePath ||
                                    Path.GetDirectoryName(saveFileDialog.FileName) == frame.PDFSavePath)
                                {
                                    olv.LoadDoc2ListView(saveFileDialog.FileName, IntPtr.Zero);
                                    frame.CurFilePath[wnds.SelectedWindowIndex] = saveFileDialog.FileName;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // A document that already has a path is overwritten in place. olv is
                            // then told the file changed, so it does not add a second entry.
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(
                                frame.CurFilePath[wnds.SelectedWindowIndex], 0);
                            olv.WhenFileBeChangedInFolder(frame.CurFilePath[wnds.SelectedWindowIndex]);
                        }
                        break;
                }
            }
            // Both branches set the same page parameter before KoNewDocument, so the setting is
            // the same whichever product name is running.
            if (Application.ProductName == "JCAM")
            {
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)KD_OPR_PARAM.KD_PARAM_PAGE_PUBLIC, 0, 1);
            }
            else
            {
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)KD_OPR_PARAM.KD_PARAM_PAGE_PUBLIC, 0, 1);
            }
            // An empty file name with KoNewDocument gives a blank page. CurFilePath and
            // rotateDegree are cleared with it so later saves ask for a new name.
            wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(String.Empty, 100);
            frame.CurFilePath[wnds.SelectedWindowIndex] = String.Empty;
            frame.rotateDegree[wnds.SelectedWindowIndex] = 0;
            // Window indices 0 to 3 map to measurement lists 1 to 4. Any other index leaves all
            // measurement lists untouched.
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
            // The result box is shared by all windows, so it is cleared whichever window was
            // reset.
            tbResult.Text = "";
        }

        /// <summary>
        /// Loads a file chosen by the user into the selected window. Files from the program's own
        /// storage tree are opened in place. Files from anywhere else are imported: loaded, then
        /// saved into the picture or PDF folder, and that copy becomes the window's document.
        /// </summary>
        private void DocOpen()
        {
            //当录像的时候，不能打开文档
            if (frame.SelectedCam != null && frame.SelectedCam.VideoStatus == VideoStatus.Recording)
            {
                MsgFromIni2(3);
                return;
            }

            if (wnds.KoWindows[wnds.SelectedWindowIndex].KoCheckModify() != 0)
            {
                // Unlike DocNew, only OK acts here. Every other answer, and a cancelled save
                // dialog inside OK, still goes on to the open dialog, so unsaved changes are
                // dropped when a file is then opened.
                switch ((DialogResult)MsgFromIni2(20))
                {
                    case DialogResult.OK:
                        //Save again
                        if (String.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))
                        {
                            var saveFileDialog = new SaveFileDialog();
                            // The first filter entry combines all supported types; the rest each
                            // show one type. The extra first entry moves pdf to filter index 5 in
                            // this dialog.
                            var filter = @"*.bmp;*.jpg;*.png;*.pdf|*.bmp;*.jpg;*.png;*.pdf|*.jpg|*.jpg|*.bmp|*.bmp|*.png|*.png|*.pdf|*.pdf";
                            saveFileDialog.InitialDirectory = frame.PictureSavePath;
                            saveFileDialog.Filter = filter;
                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {

                                if (File.Exists(saveFileDialog.FileName.Trim()))
                                {
                                var filePath = saveFileDialog.FileName;
                                olv.DelteFilesFromFilePath(filePath);
                                }
                                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(saveFileDialog.FileName, 0);
                                if (Path.GetDirectoryName(saveFileDialog.FileName) == frame.PictureSavePath ||
                                    Path.GetDirectoryName(saveFileDialog.FileName) == frame.PDFSavePath)
                                {
                                    olv.LoadDoc2ListView(saveFileDialog.FileName, IntPtr.Zero);
                                    frame.CurFilePath[wnds.SelectedWindowIndex] = saveFileDialog.FileName;
                                }
                            }
                        }
                        else
                        {
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(
                                frame.CurFilePath[wnds.SelectedWindowIndex],0);
                            olv.WhenFileBeChangedInFolder(frame.CurFilePath[wnds.SelectedWindowIndex]);
                        }
                        break;
                    case DialogResult.Cancel:
                        break;
                    case DialogResult.Abort:
                        break;
                    case DialogResult.None:
                        break;
                    default:
                        break;
                }
            }
            
            // The open filter also accepts tiff, which none of the save dialogs in this class
            // offer.
            var filter1 = @"*.tiff;*.bmp;*.jpg;*.png;*.pdf|*.tiff;*.bmp;*.jpg;*.png;*.pdf|*.jpg|*.jpg|*.bmp|*.bmp|*.png|*.png|*.pdf|*.pdf|*.tiff|*.tiff";
            openFileDialog1.Filter = filter1;
            // FileName is cleared so the dialog does not pre-fill the previously opened file.
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Applying GetDirectoryName twice gives the parent of the file's folder. For
                // example, with PictureSavePath set to Root\Pictures, opening Root\PDF\a.pdf gives
                // Root. That equals the parent of PictureSavePath, so the file is opened in place.
                // Any folder directly under Root matches the same way.
                var openDirectoryName = Path.GetDirectoryName(Path.GetDirectoryName(openFileDialog1.FileName));
                if (openDirectoryName == Path.GetDirectoryName(frame.PictureSavePath))
                {
                    if (Application.ProductName =="JCAM")
                    {
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)KD_OPR_PARAM.KD_PARAM_PAGE_PUBLIC, 0, 1);
                    }
                    else
                    {
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)KD_OPR_PARAM.KD_PARAM_PAGE_PUBLIC, 0, 1);
                    }
                    // KoNewDocument with a file name loads that file. The window's current path
                    // then points at the original file, so later saves write back to it.
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(openFileDialog1.FileName, 100);
                    frame.CurFilePath[wnds.SelectedWindowIndex] = openFileDialog1.FileName;
                    frame.rotateDegree[wnds.SelectedWindowIndex] = 0;
                    //获得图片宽度
                    SetKoaxMesure(openFileDialog1.FileName, ref igeWidth, ref igeHeigh);
                    // The tab switch happens after the image size has been read into igeWidth and
                    // igeHeigh.
                    TabBarSelectedIndex = 1;
                    //重置缓存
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
                    tbResult.Text = "";
                }
                else
                {
                    // The target folder depends on the extension, compared case-insensitively. For
                    // example, D:\scan\A.PDF goes to PDFSavePath\A.PDF, while a .tiff or .jpg file
                    // goes to PictureSavePath.
                    var saveFolder = Path.GetExtension(openFileDialog1.FileName).ToLower() == ".pdf" ? frame.PDFSavePath : frame.PictureSavePath;
                    var filePath = Path.Combine(saveFolder, Path.GetFileName(openFileDialog1.FileName));
                    if (File.Exists(filePath.Trim()))
                    {
                        // A name clash asks message 39. OK removes the existing entry through olv
                        // before the copy is written. None, Cancel and Abort leave the window
                        // untouched. Any other result continues without removing anything.
                        switch ((DialogResult)MsgFromIni2(39))
                        {
                            case DialogResult.OK:
                                olv.DelteFilesFromFilePath(filePath);
                                break;
                            case DialogResult.None:
                            case DialogResult.Cancel:
                            case DialogResult.Abort:
                                return;
                        }
                    }
                    if (Application.ProductName == "JCAM")
                    {
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)KD_OPR_PARAM.KD_PARAM_PAGE_PUBLIC, 0, 1);
                    }
                    else
                    {
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)KD_OPR_PARAM.KD_PARAM_PAGE_PUBLIC, 0, 1);
                    }
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(openFileDialog1.FileName, 100);
                    var fileName =
                        Path.GetExtension(openFileDialog1.FileName.ToLower()) == ".pdf"
                            ? Path.Combine(frame.PDFSavePath, Path.GetFileName(openFileDialog1.FileName))
                            : Path.Combine(frame.PictureSavePath, Path.GetFileName(openFileDialog1.FileName));
                    // The loaded document is written into the save folder under the original file
                    // name. From then on CurFilePath names this copy, so the source file is never
                    // changed by later saves.
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(fileName,0);
                    frame.CurFilePath[wnds.SelectedWindowIndex] = fileName;
                    frame.rotateDegree[wnds.SelectedWindowIndex] = 0;
                    // The list view and the measurement size both use the copy, not the source
                    // file.
                    olv.LoadDoc2ListView(fileName,IntPtr.Zero);
                    SetKoaxMesure(fileName, ref igeWidth, ref igeHeigh);
                    TabBarSelectedIndex = 1;
                    //重置缓存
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
                    tbResult.Text = "";
                }
            }
        }

        /// <summary>
        /// Saves the selected window's document. A known path is overwritten and olv is notified.
        /// Without a path, the user names the file, and it is placed in the PDF or picture folder
        /// whatever folder was browsed to. Finally every window returns to select mode, even when
        /// the dialog was cancelled.
        /// </summary>
        private void DocSave()
        {
            if (!String.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))
            {

                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(frame.CurFilePath[wnds.SelectedWindowIndex], 0);
                olv.WhenFileBeChangedInFolder(frame.CurFilePath[wnds.SelectedWindowIndex]);
            }
            else
            {
                var saveFileDialog = new SaveFileDialog();
                var filter = @"*.jpg|*.jpg|*.bmp|*.bmp|*.png|*.png|*.pdf|*.pdf";
                saveFileDialog.InitialDirectory = frame.PictureSavePath;
                saveFileDialog.Filter = filter;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // FilterIndex counts from 1, and 4 is the pdf entry of this filter. For
                    // example, choosing the pdf filter and typing report gives report.pdf, because
                    // SaveFileDialog adds the filter's extension by default. The file is then
                    // moved to PDFSavePath\report.pdf, and only the file name of the browsed path
                    // is kept.
                    var folderPath = saveFileDialog.FilterIndex == 4 ? frame.PDFSavePath: frame.PictureSavePath;
                    saveFileDialog.FileName = Path.Combine(folderPath, Path.GetFileName(saveFileDialog.FileName));
                        // An existing file of that name is handed to olv.DelteFilesFromFilePath
                        // before being overwritten, as in DocNew.
                        if (File.Exists(saveFileDialog.FileName.Trim()))
                        {
                            var filePath = saveFileDialog.FileName;
                            olv.DelteFilesFromFilePath(filePath);
                        }
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(saveFileDialog.FileName,0);
                    if (Path.GetDirectoryName(saveFileDialog.FileName) == frame.PictureSavePath ||
                        Path.GetDirectoryName(saveFileDialog.FileName) == frame.PDFSavePath)
                    {
                        olv.LoadDoc2ListView(saveFileDialog.FileName, IntPtr.Zero);
                        frame.CurFilePath[wnds.SelectedWindowIndex] = saveFileDialog.FileName;
                    }
                }
            }
            // Resetting every window to FUNC_SELECT ends any stamp tool left active from
            // DocMarkingTools_SelectedIndexChanged.
            foreach (AxKoDraw wnd in wnds.KoWindows)
            {
                wnd.KoSetFunctionMode((int)KD_OPR_FUNCTION.FUNC_SELECT);
            }
        }

        /// <summary>
        /// Saves a copy of the selected window's document under a new name. The document must
        /// already have a path, otherwise message 30 is shown. CurFilePath is not changed, so a
        /// later DocSave still writes to the original file.
        /// </summary>
        private void DocSaveAs()
        {
            if (String.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))
            {
                MsgFromIni2(30);
            }
            else
            {
                var saveFileDialog = new SaveFileDialog();
                var filter = @"*.jpg|*.jpg|*.bmp|*.bmp|*.png|*.png|*.pdf|*.pdf";
                // The comparison with ".pdf" is case-sensitive, so a current file ending in .PDF
                // opens in the picture folder with the jpg filter.
                saveFileDialog.InitialDirectory = Path.GetExtension(frame.CurFilePath[wnds.SelectedWindowIndex]) == ".pdf"
                    ? frame.PDFSavePath
                    : frame.PictureSavePath;
                saveFileDialog.Filter = filter;
                saveFileDialog.FilterIndex = Path.GetExtension(frame.CurFilePath[wnds.SelectedWindowIndex]) == ".pdf"
                    ? 4
                    : 1;
                // Only the name without extension is pre-filled, so the extension comes from the
                // filter the user picks.
                saveFileDialog.FileName =
                    Path.GetFileNameWithoutExtension(frame.CurFilePath[wnds.SelectedWindowIndex]);
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The same storage-tree test as in DocOpen. A target anywhere under the parent
                    // of the picture folder is redirected into the PDF or picture folder by its
                    // extension.
                    if (Path.GetDirectoryName(Path.GetDirectoryName(saveFileDialog.FileName)) ==
                        Path.GetDirectoryName(frame.PictureSavePath))
                    {
                        var fileName =
                            Path.GetExtension(saveFileDialog.FileName) == ".pdf"
                                ? Path.Combine(frame.PDFSavePath, Path.GetFileName(saveFileDialog.FileName))
                                : Path.Combine(frame.PictureSavePath, Path.GetFileName(saveFileDialog.FileName));
                        // An existing target is overwritten, and olv is told it changed. A new
                        // target is added to the list view instead, so the list gets no duplicate
                        // entry.
                        if (File.Exists(fileName.Trim()))
                        {
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(fileName, 0);
                            olv.WhenFileBeChangedInFolder(fileName);
                        }
                        else
                        {
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(fileName, 0);
                            olv.LoadDoc2ListView(fileName, IntPtr.Zero);
                        }
                    }
                    else
                    {
                        // Outside the storage tree, the file is written exactly where the user
                        // chose and the list view is not updated.
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(saveFileDialog.FileName, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Copy, cut and paste act on entities in the selected window only; KoEntityOperate
        /// receives the operation code with 0 as its second argument.
        /// </summary>
        private void DocCopy()
        {
            wnds.KoWindows[wnds.SelectedWindowIndex].KoEntityOperate((int)KD_OPR_ENTYBT.OB_COPY, 0);
        }

        private void DocCut()
        {
            wnds.KoWindows[wnds.SelectedWindowIndex].KoEntityOperate((int)KD_OPR_ENTYBT.OB_CUT, 0);
        }

        private void DocPaste()
        {
            wnds.KoWindows[wnds.SelectedWindowIndex].KoEntityOperate((int)KD_OPR_ENTYBT.OB_PASTE, 0);
        }

        /// <summary>
        /// Prints the selected window's document after saving it. printDt1_PrintPage reads the file
        /// from disk, so saving first makes the printout match what is on screen. A document
        /// without a path shows message 30 instead.
        /// </summary>
        private void DocPrint()
        {
            if (String.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))
            {
                MsgFromIni2(30);
            }
            else
            {
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(frame.CurFilePath[wnds.SelectedWindowIndex],0);
                // Detaching before attaching keeps exactly one subscription however often DocPrint
                // runs; removing a handler that is not attached does nothing.
                printDt1.PrintPage -= printDt1_PrintPage;
                printDt1.PrintPage += printDt1_PrintPage;
                try
                {
                    var pDialog = new PrintDialog { Document = printDt1 };
                    // OK in the print dialog only stores the printer choice. The page is produced
                    // when the user prints from the preview that follows.
                    if (pDialog.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    var pDialogPreview = new PrintPreviewDialog { Document = printDt1 };
                    pDialogPreview.ShowDialog();
                }
                catch
                {
                    // Any exception from either dialog is reported as message 53 instead of
                    // propagating.
                    MsgFromIni2(53);
                }
            }
        }

        public void printDt1_BeginPrint(object sender, PrintEventArgs e)
        {
        }

        /// <summary>
        /// PrintDialog writes the chosen printer into printDt1.PrinterSettings on OK, so later
        /// print and preview calls use that printer.
        /// </summary>
        private void PrinterSelection()
        {
            var pDialog = new PrintDialog{ Document = printDt1 };
            if (pDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }            
        }

        /// <summary>
        /// Sends printDt1 straight to the chosen printer with no preview; its pages come from
        /// whatever PrintPage handlers printDt1 has at that moment.
        /// </summary>
        private void btnPrint2_Click(object sender, EventArgs e)
        {
            var pDialog = new PrintDialog { Document = printDt1 };
            if (pDialog.ShowDialog() == DialogResult.OK)
            {
                printDt1.Print();
            }
        }

        /// <summary>
        /// Paper and margin changes go into printDt1's default page settings, which set the
        /// MarginBounds that printDt1_PrintPage draws into.
        /// </summary>
        private void btnPrintSet_Click(object sender, EventArgs e)
        {
            var pDialog = new PageSetupDialog { Document = printDt1 };
            pDialog.ShowDialog();
        }


        /// <summary>
        /// Draws the selected window's saved file as a single page, because HasMorePages is never
        /// set. PDFs are exported to a JPG first. Wide images are rotated upright, and the image is
        /// drawn at the size ScaleToFit returns for the margin rectangle.
        /// </summary>
        private void printDt1_PrintPage(object sender, PrintPageEventArgs e)
        {
            var leftMargin = e.MarginBounds.Left;
            var topMargin = e.MarginBounds.Top;
            float width = e.MarginBounds.Width;
            float height = e.MarginBounds.Height;
            // The rectangle is the margin area moved by one unit. For example, Letter paper with
            // one-inch margins has MarginBounds of (100, 100, 650, 900) in hundredths of an inch,
            // which gives a rect of (101, 101, 650, 900).
            var rect = new Rectangle((int)leftMargin + 1, (int)topMargin + 1, (int)width, (int)height);
            var graphics = e.Graphics;
            var printFile = frame.CurFilePath[wnds.SelectedWindowIndex];

            if (Path.GetExtension(frame.CurFilePath[wnds.SelectedWindowIndex]).ToLower() == ".pdf") //pdf格式先转换，再打印
            {
                var mPrintPic = Path.GetFileNameWithoutExtension(frame.CurFilePath[wnds.SelectedWindowIndex]) + ".jpg";
                
                // The JPG goes to the temp folder under the document's name, so printing two PDFs
                // with the same name reuses one temp file. KoSaveFile receives 100 here, while
                // ordinary saves pass 0.
                var pDFPicTemp = Path.Combine(Path.GetTempPath(), mPrintPic);
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(pDFPicTemp,100);
                printFile = pDFPicTemp;
            }

            Image image = null;
            // With an empty path nothing is drawn and the page prints blank.
            if (!String.IsNullOrEmpty(printFile))
            {
                image = Image.FromFile(printFile);
                //打印的时候旋转
                if (image.Width > image.Height)
                {
                    image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                graphics.DrawImage(image, ScaleToFit(image, rect));
            }
            
            if (image != null)
            {
                // Image.FromFile keeps the file open until the image is disposed. Disposing it
                // here releases the saved file, or the temp JPG, for later saves.
                image.Dispose();
                image = null;
            }
        }
    }
}
