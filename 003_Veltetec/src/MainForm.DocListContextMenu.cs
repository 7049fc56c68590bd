/*
 * Handles the document file list of the main form. Double-clicking an entry either opens it in the
 * system's associated program (videos and RTF text) or loads it into the selected drawing window
 * (images and PDFs). The right-click menu opens, copies, cuts, pastes, deletes, renames and merges
 * the selected files, and most of the list work is handed to olv. Loading into a window always
 * runs KoSetParam(72, 0, 1), KoNewDocument, KoCanvasZoom and KoCenterCanvas, then records the path
 * in frame.CurFilePath at that window's index. PictureRefreshValueReset usually follows: it stops
 * the grabber thread, returns adjustment controls to their defaults, clears that window's
 * measurement lists and rebuilds the calibration combo box from KoGetDemarcate text.
 * frame.CurFilePath, frame.rotateDegree and the four Measured_output/Measured_delSave pairs are
 * indexed by window number 0 to 3 and are updated by both the open and the delete handlers.
 */
using AxKoDrawLib;
using System.Security.Cryptography;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Veltetec.oComponent;
using Veltetec.oTool;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace Veltetec
{
    public partial class MainForm
    {
        /// <summary>
        /// The double-clicked entry is chosen by the suffix of its text, compared
        /// case-insensitively. .avi, .mp4 and .mkv are started from VideoSavePath, .rtf from
        /// OCRSavePath, and .jpg, .bmp, .png, .pdf and .tiff are loaded into the selected drawing
        /// window; any other suffix does nothing. Every exception raised anywhere in the handler is
        /// caught and ignored, so a failure part way leaves the form in whatever state it had
        /// reached.
        /// </summary>
        private void lvDoc_MouseDoubleClick(Object sender, MouseEventArgs e)
        {
            try
            {
                // For this product name the double-click is ignored entirely, before any camera or
                // selection check.
                if (Application.ProductName == "GlassQM")
                {
                    return;
                }
                // A recording camera blocks the open: message 3 is shown and the handler ends. A
                // paused camera instead gets the preview-button handler invoked and a 100 ms Delay
                // before the file is opened.
                if (frame.SelectedCam != null)
                {
                    if (frame.SelectedCam.VideoStatus == VideoStatus.Recording)
                    {
                        MsgFromIni2(3);
                        return;
                    }
                    else if (frame.SelectedCam.VideoStatus == VideoStatus.Pausing)
                    {
                        acquire_Preview_Click(t_Preview, null);
                        Delay(100);
                    }
                }
                
                // With no selected list item nothing further happens, although the camera handling
                // above has already run.
                if (lvDoc.SelectedItems.Count > 0)//如果点中项
                {
                    FindControl(objectTool);
                    FindControl(DocobjectTool);
                    FindControl(tabPage);
                    DoctheLowerToolbar.ChangeScreen.Bt2.Selected = true;
                    // When Bt0 of the document object toolbar is selected, every drawing window is
                    // switched to function mode 6 before the new file is loaded.
                    if (DocobjectTool.Bt0.Selected)
                    {
                        foreach (AxKoDraw r in wnds.KoWindows)
                        {
                            r.KoSetFunctionMode(6);
                        }
                    }
                    // Only the first selected item is used, even when several items are selected.
                    string strtxt = lvDoc.SelectedItems[0].Text;
                    FileInfo fi;
                    //如果为视频则用默认处理
                    if (strtxt.EndsWith(".avi", true, null) || strtxt.EndsWith(".mp4", true, null))
                    {
                        // Only the file name of the item text is kept and joined to VideoSavePath,
                        // so any directory part in the text is dropped. Process.Start then hands
                        // the full path to the shell, which opens it with the associated program.
                        fi = new FileInfo(strtxt);
                        strtxt = Path.Combine(frame.VideoSavePath, fi.Name);
                        Process.Start(strtxt);
                    }
                    else if (strtxt.EndsWith(".mkv", true, null))
                    {
                        // .mkv files take the same route as .avi and .mp4.
                        fi = new FileInfo(strtxt);
                        strtxt = Path.Combine(frame.VideoSavePath, fi.Name);
                        Process.Start(strtxt);
                    }
                    else if (strtxt.EndsWith(".rtf", true, null))
                    {
                        // RTF entries are joined directly to OCRSavePath, so any relative
                        // directory part in the item text is kept.
                        strtxt = Path.Combine(frame.OCRSavePath, strtxt);
                        Process.Start(strtxt);
                    }
                    else if (strtxt.EndsWith(".jpg", true, null) || strtxt.EndsWith(".bmp", true, null) || strtxt.EndsWith(".png", true, null) ||
                        strtxt.EndsWith(".pdf", true, null) || strtxt.EndsWith(".tiff", true, null))
                    {
                        // Path.Combine returns its later argument unchanged when that argument is
                        // rooted. A PDF path made rooted by this combine therefore passes through
                        // the PictureSavePath combine below unchanged. A non-rooted result gets
                        // PictureSavePath prepended as well.
                        if (strtxt.EndsWith(".pdf", true, null))
                            strtxt = Path.Combine(frame.PDFSavePath, strtxt);
                        //工作模式切换到doc模式显示图片
                        strtxt = Path.Combine(frame.PictureSavePath, strtxt);
                        // If either thumbnail button is active, it is cleared first. Bt0 switches
                        // the list to details view and Bt1 to large-icon view, and
                        // SetToolEnabled_True then re-enables the tools.
                        if (DoclistThumbnail.Bt1.Selected || DoclistThumbnail.Bt0.Selected)
                        {
                            if (DoclistThumbnail.Bt0.Selected)
                            {
                                DoclistThumbnail.Bt0.Selected = false;//大图标按钮
                                DoclistViewDetails();
                            }
                            if (DoclistThumbnail.Bt1.Selected)
                            {
                                DoclistThumbnail.Bt1.Selected = false;//大图标按钮
                                DoclistViewLargeIcon();
                            }
                            SetToolEnabled_True();
                        }
                        // In document mode the file replaces the content of the selected window,
                        // subject to a modification check. In every other mode the form switches
                        // to the document tab and loads the file with no prompt.
                        if (frame.AppMode == AppMode.Doc)
                        {
                            // Same path as the window already shows: an unmodified window is left
                            // alone and the handler returns; a modified window asks message 25
                            // what to do.
                            if (strtxt == frame.CurFilePath[wnds.SelectedWindowIndex])
                            {
                                //如果点选为打开文件
                                if (wnds.KoWindows[wnds.SelectedWindowIndex].KoCheckModify() == 0 ? false : true)
                                {
                                    // Results 0 and 2 leave the window untouched. Result 1 reloads
                                    // the window's current path, which here equals strtxt, at 100
                                    // percent and centred, then clears the result box and resets
                                    // the refresh state.
                                    switch (MsgFromIni2(25) )
                                    {
                                        case 0:
                                        case 2:
                                            return;
                                        case 1:
                                            // Both product branches here run the same calls in the
                                            // same order. A change meant for both must be made in
                                            // each.
                                            if(Application.ProductName =="JCAM")
                                            {
                                                wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);//不要页面自动填充
                                                wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(frame.CurFilePath[wnds.SelectedWindowIndex], 100);//打开已经修改过的文档
                                                wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);//100%缩放
                                                wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);//中间显示
                                                frame.CurFilePath[wnds.SelectedWindowIndex] = strtxt;
                                                tbResult.Text = null;
                                                PictureRefreshValueReset();
                                            }
                                           
                                            else
                                            {
                                                wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);//不要页面自动填充
                                                wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(frame.CurFilePath[wnds.SelectedWindowIndex], 100);//打开已经修改过的文档
                                                wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);//100%缩放
                                                wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);//中间显示
                                                frame.CurFilePath[wnds.SelectedWindowIndex] = strtxt;
                                                tbResult.Text = null;
                                                PictureRefreshValueReset();
                                            }
                                            break;
                                    }
                                }
                                else
                                    return;
                            }
                            else
                            {
                                // The window holds a different file. A modified window asks
                                // message 17 first; an unmodified one is replaced directly.
                                if (!string.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))
                                {
                                    //如果窗口已经设定文件，点选,处理方法，退出，打开，保存，打开
                                    if (wnds.KoWindows[wnds.SelectedWindowIndex].KoCheckModify() == 0 ? false : true)
                                    {
                                        // 0 and 3 cancel. 2 opens the selected file without saving
                                        // the current one. 1 saves the current file to its
                                        // existing path, reports that path to the list view
                                        // through WhenFileBeChangedInFolder, then opens the
                                        // selected file.
                                        switch (MsgFromIni2(17))
                                        {
                                            case 0:
                                            case 3:
                                                return;
                                            case 2:
                                                if (Application.ProductName == "JCAM") {
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);//不要页面自动填充
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(strtxt, 100);//打开选定文档
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);//100%缩放
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);//中间显示
                                                    frame.CurFilePath[wnds.SelectedWindowIndex] = strtxt;
                                                    tbResult.Text = null;
                                                    PictureRefreshValueReset();
                                                }
                                                else
                                                {
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);//不要页面自动填充
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(strtxt, 100);//打开选定文档
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);//100%缩放
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);//中间显示
                                                    frame.CurFilePath[wnds.SelectedWindowIndex] = strtxt;
                                                    tbResult.Text = null;
                                                    PictureRefreshValueReset();
                                                }
                                                
                                                break;
                                            case 1:
                                                if (Application.ProductName == "JCAM") {
                                                    // The save must happen before CurFilePath is
                                                    // overwritten with strtxt a few calls later, because
                                                    // the save path is read from CurFilePath.
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(frame.CurFilePath[wnds.SelectedWindowIndex], 0);
                                                    olv.WhenFileBeChangedInFolder(frame.CurFilePath[wnds.SelectedWindowIndex]);
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);//不要页面自动填充
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(strtxt, 100);//打开选定文档
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);//100%缩放
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);//中间显示
                                                    frame.CurFilePath[wnds.SelectedWindowIndex] = strtxt;
                                                    tbResult.Text = null;
                                                    PictureRefreshValueReset();
                                                }
                                                else
                                                {
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(frame.CurFilePath[wnds.SelectedWindowIndex], 0);
                                                    olv.WhenFileBeChangedInFolder(frame.CurFilePath[wnds.SelectedWindowIndex]);
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);//不要页面自动填充
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(strtxt, 100);//打开选定文档
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);//100%缩放
                                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);//中间显示
                                                    frame.CurFilePath[wnds.SelectedWindowIndex] = strtxt;
                                                    tbResult.Text = null;
                                                    PictureRefreshValueReset();
                                                }
                                                break;

                                        }
                                    }
                                    else
                                    {
                                        // In this unmodified branch, the result box and the
                                        // refresh reset are handled once, after whichever product
                                        // branch ran.
                                        if (Application.ProductName == "JCAM") {
                                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);//不要页面自动填充
                                            wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(strtxt, 100);//打开选定文档
                                            wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);//100%缩放
                                            wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);//中间显示
                                            frame.CurFilePath[wnds.SelectedWindowIndex] = strtxt;
                                        }
                                    
                                        else
                                        {
                                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);//不要页面自动填充
                                            wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(strtxt, 100);//打开选定文档
                                            wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);//100%缩放
                                            wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);//中间显示
                                            frame.CurFilePath[wnds.SelectedWindowIndex] = strtxt;
                                        }
                                        tbResult.Text = null;
                                        PictureRefreshValueReset();
                                    }
                                }
                                else
                                {
                                    //如果窗口没有设置过文件，直接打开                                       
                                    if (Application.ProductName == "JCAM")
                                    {
                                        // The window has never held a file, so the selected one is
                                        // loaded with no prompt.
                                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);//不要页面自动填充
                                        wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(strtxt, 100);//打开选定文档
                                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);//100%缩放
                                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);//中间显示
                                        frame.CurFilePath[wnds.SelectedWindowIndex] = strtxt;
                                        tbResult.Text = null;
                                        PictureRefreshValueReset();
                                    }
                                    else
                                    {
                                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);//不要页面自动填充
                                        wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(strtxt, 100);//打开选定文档
                                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);//100%缩放
                                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);//中间显示
                                        frame.CurFilePath[wnds.SelectedWindowIndex] = strtxt;
                                        tbResult.Text = null;
                                        PictureRefreshValueReset();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The current result text is kept in VideoSaveMeasuringData before the
                            // box is filled with DocSaveMeasuringData. Each mode thus keeps its
                            // own measurement text across the switch.
                            if (tbResult.Text != null)
                            {
                                frame.VideoSaveMeasuringData = tbResult.Text.ToString();
                            }
                           
                            tbResult.Text = frame.DocSaveMeasuringData;
                            // Setting TabBarSelectedIndex to 1 moves the form to the document tab
                            // before the file is loaded.
                            TabBarSelectedIndex = 1;//切换doc显示模式
                            if(Application.ProductName =="JCAM")
                            {
                                wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);//不要页面自动填充
                            }
                            else
                            {
                                wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);//不要页面自动填充
                            }

                            wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(strtxt, 100);//打开选定文档
                            // The zoom track bar's handler is detached while its range (1 to 200)
                            // and value are set, so the assignments do not run
                            // DocTezoom_ValueChaned. Value takes what KoCanvasZoom(-1, 100)
                            // returns. The handler is attached again after the canvas is centred
                            // and recalculated.
                            DoctheLowerToolbar.Tezoom.TrackValueChaned -= new EventHandler(DocTezoom_ValueChaned);
                            DoctheLowerToolbar.Tezoom.Max = 200;
                            DoctheLowerToolbar.Tezoom.Min = 1;
                            DoctheLowerToolbar.Tezoom.Value= wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);//100%缩放                          
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);//中间显示
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoUpdateAllCalc();//页面重绘                    
                            DoctheLowerToolbar.Tezoom.TrackValueChaned += new EventHandler(DocTezoom_ValueChaned);
                            // This mode-switch path records the path but does not call
                            // PictureRefreshValueReset.
                            frame.CurFilePath[wnds.SelectedWindowIndex] = strtxt;
                        }
                        // Every image branch that did not return continues here. The window's
                        // rotation goes back to 0. SetKoaxMesure receives the path together with
                        // igeWidth and igeHeigh by reference. Font size and line width are then
                        // applied, and the window's measurement lists are cleared.
                        frame.rotateDegree[wnds.SelectedWindowIndex] = 0;
                        SetKoaxMesure(strtxt, ref igeWidth, ref igeHeigh);

                        SetDocFontSizeAndLineWidth();   
                        // Window indexes 0 to 3 map to the numbered list pairs 1 to 4; any other
                        // index clears nothing.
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
                    }
                }
            }           
            catch (Exception)
            { }
        }

        /// <summary>
        /// Runs each time the context menu opens. It sets which items are shown and enabled from
        /// the current list selection, the thumbnail buttons and the clipboard contents.
        /// </summary>
        private void mnRight_Opening(object sender, CancelEventArgs e)
        {
            // Delete is hidden while either thumbnail button is selected and shown otherwise. When
            // shown, it is still enabled only if something is selected.
            if (DoclistThumbnail.Bt0.Selected || DoclistThumbnail.Bt1.Selected)
            {
                mnRightDel.Visible = false;
            }
            else
            {
                mnRightDel.Visible = true;
            }

            // Open, open-folder, copy, cut, delete, rename and refresh all follow whether olv
            // reports a selected item.
            bool flag = olv.IsSelectedItem();
            mnRightOpen.Enabled = flag;
            mnRightOpenPath.Enabled = flag;
            mnRightCopy.Enabled = flag;
            mnRightCut.Enabled = flag;
            mnRightDel.Enabled = flag;
            mnRightRename.Enabled = flag;
            SelectedFilePathsOlv = olv.GetSlectedFilePaths();

            // Merging to PDF needs more than one path, and email at most one. For example, three
            // selected files enable PDF and disable email, while a single selected file does the
            // reverse. A null path collection disables both.
            if (SelectedFilePathsOlv != null)
            {
                if (SelectedFilePathsOlv.Count > 1)
                {
                    mnRightEmail.Enabled = false;
                    mnRightToPdf.Enabled = true;
                }
                else
                {
                    mnRightEmail.Enabled = flag;
                    mnRightToPdf.Enabled = false;
                }
            }
            else
            {
                mnRightEmail.Enabled = false;
                mnRightToPdf.Enabled = false;
            }

            
            mnRightrefresh.Enabled = flag;
            // Paste is enabled only when the clipboard holds files with one of the listed
            // extensions. The flag variable is reused from here on for other checks.
            flag = fs.IsFilesInClipBoard(new string[] { ".pdf", ".bmp", ".jpg", ".png", ".avi", ".mp4", ".mkv" });
            mnRightPaste.Enabled = flag;
            // The OCR item is hidden regardless of this check. The check only affects refresh:
            // when no OCR-able file is selected, refresh is forced on; otherwise it keeps the
            // selection state set above.
            flag = olv.IsCanOcrFile();
            //隐藏ocr
            mnRightOCR.Visible = false;
            if (!flag)
            {
                mnRightrefresh.Enabled = true;//一直为可选
            }
        }
        /// <summary>
        /// The selection is opened with the system default application only when lvDoc has a
        /// selected item. Exceptions are swallowed without a message.
        /// </summary>
        private void mnRightOpen_Click(System.Object sender, EventArgs e)
        {
            try
            {
               if(lvDoc.SelectedItems.Count > 0)//如果点中项
                olv.OpenFileWithDefaulSystemApp();
            }
            catch (Exception)
            { }            
        }

        private void mnRightOpenPath_Click(System.Object sender, EventArgs e)
        {
            olv.OpenWindwosDirectoryFromSelect();
        }

        private void mnRightCut_Click(System.Object sender, EventArgs e)
        {
            olv.CopyCutFiles2Clipboard(true);
        }

        private void mnRightCopy_Click(System.Object sender, EventArgs e)
        {
            olv.CopyCutFiles2Clipboard(false);
        }

        /// <summary>
        /// olv pastes using the four save folders for pictures, PDFs, videos and OCR output. Any
        /// exception shows message 8 instead of propagating.
        /// </summary>
        private void mnRightPaste_Click(System.Object sender, EventArgs e)
        {
            try
            {
                olv.PasteFilesFromClipboard(false, new string[] { frame.PictureSavePath, frame.PDFSavePath, frame.VideoSavePath, frame.OCRSavePath });
            }
            catch (Exception)
            {
                MsgFromIni2(8);
            }
        }

        /// <summary>
        /// Deletes the selected files. On tab index 1, each path is first moved out of every one of
        /// the four windows that shows it, so no window keeps the file open when it is deleted.
        /// </summary>
        private void mnRightDel_Click(object sender, EventArgs e)
        {
            StringCollection strings = null;
            strings = olv.GetSlectedFilePaths();
            if (strings != null)
            {
                foreach (string item in strings)
                {
                    if (tabBar.SelectedIndex == 1)
                    {
                        string strCurrent2;
                        int i;                  
                        //处理当前路径
                        strCurrent2 = olv.GetNextFilePath(item);
                        if(string.IsNullOrEmpty(strCurrent2))
                            strCurrent2 = olv.GetPreFilePath(item);
                        // All four windows are checked, because the same file may be open in more
                        // than one of them.
                        for (i = 0; i < 4; i++)
                        {
                            //如果删除的是当前文件当前文件下一页面如果为空，直接取消操作，上一页面向前进一页
                            if (frame.CurFilePath[i] == item)
                            {
                               // With a neighbour available, the window loads it at 100 percent,
                               // centred, with its rotation reset. Without one, the window gets an
                               // empty document and its CurFilePath becomes empty.
                               if (!string.IsNullOrEmpty(strCurrent2))
                                {
                                    if (Application.ProductName == "JCAM")
                                    {
                                        wnds.KoWindows[i].KoSetParam(72, 0, 1);//不要页面自动填充
                                        wnds.KoWindows[i].KoNewDocument(strCurrent2, 100);//打开下一页页面        
                                        wnds.KoWindows[i].KoCanvasZoom(-1, 100);//100%缩放
                                        wnds.KoWindows[i].KoCenterCanvas(0);//中间显示
                                        frame.CurFilePath[i] = strCurrent2;
                                    }                                 
                                    else
                                    {
                                        wnds.KoWindows[i].KoSetParam(72, 0, 1);//不要页面自动填充
                                        wnds.KoWindows[i].KoNewDocument(strCurrent2, 100);//打开下一页页面                                                                  
                                        wnds.KoWindows[i].KoCanvasZoom(-1, 100);//100%缩放
                                        wnds.KoWindows[i].KoCenterCanvas(0);//中间显示
                                        frame.CurFilePath[i] = strCurrent2;
                                    }                               
                                    frame.rotateDegree[i] = 0;
                                    PictureRefreshValueReset();
                                }
                                else//空文件应该像doc方式打开新建
                                {
                                    if (Application.ProductName == "JCAM") {
                                        wnds.KoWindows[i].KoSetParam(72, 0, 1);//不要页面自动填充
                                    }                                 
                                    else {
                                        wnds.KoWindows[i].KoSetParam(72, 0, 1);//不要页面自动填充
                                    }                               
                                    wnds.KoWindows[i].KoNewDocument(string.Empty, 100);
                                    frame.CurFilePath[i] = string.Empty;
                                    PictureRefreshValueReset();
                                }                               
                            }
                        }
                    }                  
                    // DeleteFiles is called inside the loop over paths, after that path's windows
                    // have been moved off it.
                    olv.DeleteFiles();                 
                }
            }
        }
        
        /// <summary>
        /// Returns image adjustments and measurements to their defaults after the displayed file
        /// changes. It then adds calibration entries to cbSelectDiaoding and may select one,
        /// choosing the source by the current application mode. The grabber thread is closed first.
        /// </summary>
        private void PictureRefreshValueReset()
        {
            Close_grabberThread();
            //图像修正恢复到默认状态
            DocvideoAdj.CktextCorler.CheckedChanged -= new System.EventHandler(CkDoctextCorler_CheckedChanged);
            DocvideoAdj.CktextCorler.Checked = false;
            DocvideoAdj.CktextCorler.CheckedChanged += new System.EventHandler(CkDoctextCorler_CheckedChanged);

            DocvideoAdj.TzColorCurves.TrackValueChaned -= new System.EventHandler(DoctzPicColorCurves_ValueChaned);
            DocvideoAdj.TzColorCurves.Value = 0;
            DocvideoAdj.TzColorCurves.TrackValueChaned += new System.EventHandler(DoctzPicColorCurves_ValueChaned);

            DoctheLowerToolbar.TeRotate.TrackValueChaned -= new System.EventHandler(DocTeRotate_ValueChaned);
            DoctheLowerToolbar.TeRotate.Value = 0;
            DoctheLowerToolbar.TeRotate.TrackValueChaned += new System.EventHandler(DocTeRotate_ValueChaned);

            //视频中右侧滑动条
            DoctheLowerToolbar.VideoTeRotate1.TrackEditBarEx1.TrackValueChaned -= new System.EventHandler(VideoTeRotate1_ValueChaned);
            DoctheLowerToolbar.VideoTeRotate1.TrackEditBarEx1.Value = 0;
            DoctheLowerToolbar.VideoTeRotate1.TrackEditBarEx1.TrackValueChaned += new System.EventHandler(VideoTeRotate1_ValueChaned);

            // The same per-window list clearing as in the double-click handler; only indexes 0 to
            // 3 clear anything.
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

            // The selected window is redrawn after its measurements are cleared.
            wnds.KoWindows[wnds.SelectedWindowIndex].KoUpdateAllCalc();//页面重绘

            string strdemarcate;
            string[] strdemarcate_temp;
            string[] strdemarcate_data;
            int index_k;
            string Second;
            float maxval;
            string[] Second_parts;

            string[] strpara_data;
            string demarcateIndex, demarcateLevel, demarcatePara,demarcateunit_value, demarcateunit_text, demarcateMark;
            object[] objects;
            bool isContain;

            // The calibration text has a different source per mode. In preview it comes from
            // MultipleScreen when IsIPCAM_mode is 0, otherwise from the selected camera's window.
            // In document mode it comes from window 0 and is stored in the strDemarcate field.
            // Empty text adds nothing.
            if (frame.AppMode == AppMode.Preview)
            {
                if(IsIPCAM_mode == 0)
                {
                    strdemarcate = wnds.KoWindows[0].KoGetDemarcate();
                    // The value just read from window 0 is replaced immediately by the
                    // MultipleScreen result.
                    strdemarcate = MultipleScreen.KoGetDemarcate();
                    if (strdemarcate != "")
                    {
                        // The text is split on '\n'. The first line holds two comma fields, an
                        // integer and a number. The number is parsed by hand from its integer and
                        // fraction digits: "12.05" gives part1 12, part2 5 and digit 2, so maxval
                        // is 12 + 5/100 = 12.05.
                        strdemarcate_temp = strdemarcate.Split('\n');
                        Second = strdemarcate_temp[0];
                        strdemarcate_data = Second.Split(',');
                        index_k = int.Parse(strdemarcate_data[0]);
                        if (!strdemarcate_data[1].Contains("."))
                        {
                            maxval = int.Parse(strdemarcate_data[1]);
                        }
                        else
                        {
                            Second_parts = strdemarcate_data[1].Split('.');
                            int digit = Second_parts[1].Length;
                            int part1 = int.Parse(Second_parts[0].ToString());
                            int part2 = int.Parse(Second_parts[1].ToString());
                            maxval = part1 + part2 / (float)Math.Pow(10, digit);
                        }
                        //读取调焦
                        for (int i = 1; i < strdemarcate_temp.Length - 1; i++)
                        {
                            // Field 2 goes through StringToFloat. Field 8 is also read for kept
                            // lines, so such a line needs at least nine comma-separated fields.
                            strpara_data = strdemarcate_temp[i].Split(',');
                            demarcateIndex = strpara_data[0];
                            demarcateLevel = (i).ToString();
                            demarcatePara = strpara_data[1];
                            demarcateunit_value = StringToFloat(strpara_data[2]).ToString();
                            demarcateMark = strpara_data[3];
                            demarcateunit_text = strpara_data[4];
                            // Lines with unit code 6 are skipped. Codes 0 to 5 become mm, cm,
                            // inch, μm, mil and thou, and any other code keeps its raw text. Lines
                            // whose name field equals the literal checked here are skipped too.
                            if (int.Parse(strpara_data[4]) == 6)
                                continue;
                            if (strpara_data[5] != "defaut.defalut")
                            {
                                switch (int.Parse(strpara_data[4]))
                                {
                                    case 0:
                                        demarcateunit_text = "mm";
                                        break;
                                    case 1:
                                        demarcateunit_text = "cm";
                                        break;
                                    case 2:
                                        demarcateunit_text = "inch";
                                        break;
                                    case 3:
                                        demarcateunit_text = "μm";
                                        break;
                                    case 4:
                                        demarcateunit_text = "mil";
                                        break;
                                    case 5:
                                        demarcateunit_text = "thou";
                                        break;
                                    default:

                                        break;

                                }
                                string demarcateIndexToName = strpara_data[5];
                                string demarcatezoomvalue = strpara_data[8];
                                objects = new object[] { demarcateIndex, demarcateIndexToName, demarcateunit_value, demarcatePara, demarcateunit_text, null, null, demarcatezoomvalue, demarcateMark };
                                isContain = false;

                                // An entry is added only if no existing combo item has the same
                                // text before its first '_'. For example, with "2_Lens" already
                                // present, a new line with index 2 is ignored whatever its name.
                                for (int i1 = 0; i1 < cbSelectDiaoding.Items.Count; i1++)
                                {
                                    string[] cbSelectDiaoding_temp = cbSelectDiaoding.Items[i1].ToString().Split('_');
                                    if (cbSelectDiaoding_temp[0].ToString() == demarcateIndex.ToString())
                                    {
                                        isContain = true;
                                        break;
                                    }

                                }
                                if (isContain)
                                    continue;
                                // Items are stored as "index_name"; the selection step below
                                // matches on the index part.
                                cbSelectDiaoding.Items.Add(demarcateIndex.ToString() + "_" + demarcateIndexToName.ToString());//不与usb,ip相冲突，显示当前打开数量最近的那个
                            }
                        }
                    }
                }
                else
                {
                    strdemarcate = wnds.KoWindows[0].KoGetDemarcate();
                    CamUi _camui = frame.SelectedCam;
                    // With no selected camera the method returns here, so the selection step below
                    // is skipped.
                    if (_camui == null)
                        return;

                    strdemarcate = _camui.KoWnd.KoGetDemarcate();
                    if (strdemarcate != "")
                    {
                        strdemarcate_temp = strdemarcate.Split('\n');
                        Second = strdemarcate_temp[0];
                        strdemarcate_data = Second.Split(',');
                        index_k = int.Parse(strdemarcate_data[0]);
                        if (!strdemarcate_data[1].Contains("."))
                        {
                            maxval = int.Parse(strdemarcate_data[1]);
                        }
                        else
                        {
                            Second_parts = strdemarcate_data[1].Split('.');
                            int digit = Second_parts[1].Length;
                            int part1 = int.Parse(Second_parts[0].ToString());
                            int part2 = int.Parse(Second_parts[1].ToString());
                            maxval = part1 + part2 / (float)Math.Pow(10, digit);
                        }
                        //读取调焦
                        for (int i = 1; i < strdemarcate_temp.Length - 1; i++)
                        {
                            strpara_data = strdemarcate_temp[i].Split(',');
                            demarcateIndex = strpara_data[0];
                            demarcateLevel = (i).ToString();
                            demarcatePara = strpara_data[1];
                            demarcateunit_value = StringToFloat(strpara_data[2]).ToString();
                            demarcateMark = strpara_data[3];
                            demarcateunit_text = strpara_data[4];
                            if (int.Parse(strpara_data[4]) == 6)
                                continue;
                            if (strpara_data[5] != "defaut.defalut")
                            {
                                switch (int.Parse(strpara_data[4]))
                                {
                                    case 0:
                                        demarcateunit_text = "mm";
                                        break;
                                    case 1:
                                        demarcateunit_text = "cm";
                                        break;
                                    case 2:
                                        demarcateunit_text = "inch";
                                        break;
                                    case 3:
                                        demarcateunit_text = "μm";
                                        break;
                                    case 4:
                                        demarcateunit_text = "mil";
                                        break;
                                    case 5:
                                        demarcateunit_text = "thou";
                                        break;
                                    default:

                                        break;

                                }

                                string demarcateIndexToName = strpara_data[5];
                                string demarcatezoomvalue = strpara_data[8];
                                objects = new object[] { demarcateIndex, demarcateIndexToName, demarcateunit_value, demarcatePara, demarcateunit_text, null, null, demarcatezoomvalue, demarcateMark };
                                isContain = false;

                                for (int i1 = 0; i1 < cbSelectDiaoding.Items.Count; i1++)
                                {
                                    string[] cbSelectDiaoding_temp = cbSelectDiaoding.Items[i1].ToString().Split('_');
                                    if (cbSelectDiaoding_temp[0].ToString() == demarcateIndex.ToString())
                                    {
                                        isContain = true;
                                        break;
                                    }

                                }
                                if (isContain)
                                    continue;
                                cbSelectDiaoding.Items.Add(demarcateIndex.ToString() + "_" + demarcateIndexToName.ToString());//不与usb,ip相冲突，显示当前打开数量最近的那个
                            }
                        }
                    }
                 }

                // Unless this is the first display, the item whose index part equals VideoIdflag
                // is selected. When several items match, the last one wins.
                if (!IsFirstOpenVideDis)
                {
                    for (int p = 0; p < cbSelectDiaoding.Items.Count; p++)
                    {
                        string[] strs_para = cbSelectDiaoding.Items[p].ToString().Split('_');
                        if (strs_para[0].ToString() == VideoIdflag.ToString())
                        {
                            cbSelectDiaoding.SelectedIndex = p;
                        }
                    }
                }

            }
            else if (frame.AppMode == AppMode.Doc)
            {
                strDemarcate = wnds.KoWindows[0].KoGetDemarcate();

                // Document mode parses the text with the same rules as the preview branches above.
                if (strDemarcate != "")
                {
                    //将校正配置文件读出显示
                    strdemarcate_temp = strDemarcate.Split('\n');
                    Second = strdemarcate_temp[0];
                    strdemarcate_data = Second.Split(',');
                    index_k = int.Parse(strdemarcate_data[0]);
                    if (!strdemarcate_data[1].Contains("."))
                    {
                        maxval = int.Parse(strdemarcate_data[1]);
                    }
                    else
                    {
                        Second_parts = strdemarcate_data[1].Split('.');
                        int digit = Second_parts[1].Length;
                        int part1 = int.Parse(Second_parts[0].ToString());
                        int part2 = int.Parse(Second_parts[1].ToString());
                        maxval = part1 + part2 / (float)Math.Pow(10, digit);
                    }
                    //读取调焦
                    for (int i = 1; i < strdemarcate_temp.Length - 1; i++)
                    {
                        strpara_data = strdemarcate_temp[i].Split(',');
                        demarcateIndex = strpara_data[0];
                        demarcateLevel = (i).ToString();
                        demarcatePara = strpara_data[1];
                        demarcateunit_value = StringToFloat(strpara_data[2]).ToString();
                        demarcateMark = strpara_data[3];
                        demarcateunit_text = strpara_data[4];
                        if (int.Parse(strpara_data[4]) == 6)
                            continue;
                        if (strpara_data[5] != "defaut.defalut")
                        {
                            switch (int.Parse(strpara_data[4]))
                            {
                                case 0:
                                    demarcateunit_text = "mm";
                                    break;
                                case 1:
                                    demarcateunit_text = "cm";
                                    break;
                                case 2:
                                    demarcateunit_text = "inch";
                                    break;
                                case 3:
                                    demarcateunit_text = "μm";
                                    break;
                                case 4:
                                    demarcateunit_text = "mil";
                                    break;
                                case 5:
                                    demarcateunit_text = "thou";
                                    break;
                                default:

                                    break;

                            }
                            string demarcateIndexToName = strpara_data[5];
                            string demarcatezoomvalue = strpara_data[8];
                            objects = new object[] { demarcateIndex, demarcateIndexToName, demarcateunit_value, demarcatePara, demarcateunit_text, null, null, demarcatezoomvalue, demarcateMark };
                            isContain = false;

                            for (int i1 = 0; i1 < cbSelectDiaoding.Items.Count; i1++)
                            {
                                string[] cbSelectDiaoding_temp = cbSelectDiaoding.Items[i1].ToString().Split('_');
                                if (cbSelectDiaoding_temp[0].ToString() == demarcateIndex.ToString())
                                {
                                    isContain = true;
                                    break;
                                }

                            }
                            if (isContain)
                                continue;
                            cbSelectDiaoding.Items.Add(demarcateIndex.ToString() + "_" + demarcateIndexToName.ToString());//不与usb,ip相冲突，显示当前打开数量最近的那个
                        }
                    }
                }
                // Unless this is the first document display, the item whose index part equals
                // DocIdflag is selected. When several match, the last one wins.
                if (!IsFirstOpenDocDis)
                {
                    for (int p = 0; p < cbSelectDiaoding.Items.Count; p++)
                    {
                        string[] strs_para = cbSelectDiaoding.Items[p].ToString().Split('_');
                        if (strs_para[0].ToString() == DocIdflag.ToString())
                        {
                            cbSelectDiaoding.SelectedIndex = p;
                        }
                    }
                }
            }          
        }

        /// <summary>
        /// Merges the selected files into one new PDF in PDFSavePath. The file is named with the
        /// current local time in yyyyMMddHHmmss format, so two merges within the same second
        /// produce the same name.
        /// </summary>
        public void mnRightToPdf_Click(object sender, EventArgs e)
        {
            StringBuilder strpath = new StringBuilder();
            SelectedFilePathsOlv = olv.GetSlectedFilePaths();
           
            // Paths are joined with ';' and the trailing ';' is removed, giving for example
            // "a.jpg;b.png" for two files.
            foreach (string filePath in SelectedFilePathsOlv)           
                strpath.AppendFormat("{0};", filePath);           
            strpath.Remove(strpath.Length - 1, 1);
            string strOutPath = frame.PDFSavePath + "\\" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
            // Preview mode merges through the selected camera's window, and document mode through
            // window 0. Other modes do nothing. The new file is added to the list only if it
            // exists after the merge.
            if (frame.AppMode == AppMode.Preview)
            {
                if (frame.SelectedCam != null)
                {
                    if (frame.SelectedCam.KoWnd != null)
                    {
                        frame.SelectedCam.KoWnd.KoMergeImageEx(strpath.ToString(), strOutPath, 0, 20);
                        if (File.Exists(strOutPath.ToString().Trim()))
                        {
                            olv.LoadDoc2ListView(strOutPath.ToString(), IntPtr.Zero);
                        }
                    }
                }
            }
            else if (frame.AppMode == AppMode.Doc)
            {
                wnds.KoWindows[0].KoMergeImageEx(strpath.ToString(), strOutPath, 0, 20);
                if (File.Exists(strOutPath.ToString().Trim()))
                {
                    olv.LoadDoc2ListView(strOutPath.ToString(), IntPtr.Zero);
                }
            }

        }
        public void mnRightRename_Click(object sender, EventArgs e)
        {
            olv.RenameFIles();
        }

        public void tabMacpictable1_Click(object sender, EventArgs e)
        {
            TabPicMes.SelectedIndex = 0;
        }

        public void tabMacpictable2_Click(object sender, EventArgs e)
        {
            TabPicMes.SelectedIndex = 1;
        }

        public void mnRightOCR_Click(object sender, EventArgs e)
        {
            string filePath = null;
            filePath = olv.GetFirstSelectedFilePath();
            string extension = Path.GetExtension(filePath).ToLower();
        }
    }
}
