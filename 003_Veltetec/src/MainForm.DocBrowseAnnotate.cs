/*
 * Lets the user browse document files and annotate them in the selected drawing window. It can
 * step to the next or previous file, pick an annotation tool, open the image size dialog and read
 * the display scaling factor. The navigation and tool handlers share state through
 * wnds.SelectedWindowIndex, which indexes wnds.KoWindows, frame.CurFilePath and frame.rotateDegree
 * together, so one index ties a canvas to its file path and its rotation. Navigation asks olv for
 * the neighbouring path and checks the selected window for unsaved edits. It then, per the user's
 * answer, saves as TIFF, loads the new file, fits and centres it, and records the new path. Tool
 * selection puts every AxKoDraw window into entity mode with a chosen entity type, or back into
 * text mode when the tool button is deselected.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using AxKoDrawLib;
using Newtonsoft.Json;
using Veltetec.oComponent;
using Veltetec.oTool.TheUpperToolbar;
using Path = System.IO.Path;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Calls FindControl on seven tool, eraser and tab controls, then leaves t_selcet and
        /// t_draw both unchecked. Call this when every tool group should be returned to its
        /// starting state at once.
        /// </summary>
        private void ReSetInitAlltools()
        {
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(DocdrawTool);
            FindControl(tabPage);
            FindControl(DocinsertFontPic);
            FindControl(DoctoolEarse);
            FindControl(toolEarse);
            // The chained assignment gives t_draw and then t_selcet the value false in a single
            // statement.
            t_selcet.Checked = t_draw.Checked = false;
        }
   
        /// <summary>
        /// Moves the selected window to the file that olv lists after the current one. Every window
        /// is first set to text function mode, so a tool chosen through Docfunction stops being
        /// active even if the move is later cancelled. When the window has unsaved edits, the value
        /// returned for message 17 picks the outcome: 1 saves and moves, 2 moves without saving, 0
        /// or 3 stays put.
        /// </summary>
        private void btNextPictrue_Click(object sender, EventArgs e)
        {//下一页图片            
            // The same three FindControl calls open the previous-page handler and every selected
            // branch of Docfunction_SelectedIndexChanged, ahead of any mode change.
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);
            // The loop covers all windows, not only the selected one, so every canvas leaves
            // entity drawing mode together.
            foreach (AxKoDraw a in wnds.KoWindows)
            {
                a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
            }
            // The lookup runs before the empty-path test below, so olv receives the current path
            // even when no file is open; the result is only used once that test passes.
            var postion = this.olv.GetNextFilePath(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]);
            // An empty current path means the selected window has no file to step from, and
            // message 9 is shown instead of navigating.
            if (!string.IsNullOrEmpty(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]))
            {
                // An empty result from olv means there is no next file. That case is reported
                // through message 22, and the window keeps its document.
                if (!string.IsNullOrEmpty(postion))
                {
                    // A nonzero KoCheckModify result is treated as unsaved edits and leads to the
                    // prompt. Zero skips the prompt and goes straight to loading.
                    if (this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCheckModify() != 0)
                    {
                        // The integer returned by MsgFromIni2 selects the branch below. 1 saves
                        // then loads, 2 loads without saving, and 0 or 3 leave the current
                        // document, path and rotation unchanged.
                        int Result = MsgFromIni2(17);
                        switch (Result)
                        {
                            // Cases 0 and 3 share this empty body, so cancelling keeps the edited
                            // document open with its edits intact.
                            case 0:
                            case 3:
                                
                                break;
                            case 2:
                                // Both sides of the product-name check set parameter 72 with
                                // arguments 0 and 1 on the selected window, and this comes before
                                // the new document is created.
                                if (Application.ProductName == "JCAM")
                                {
                                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
                                }
                                else
                                {
                                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
                                }
                                // Loads the neighbouring file into the selected window; the second
                                // argument 100 is the same in every load path of both navigation
                                // handlers.
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoNewDocument(postion, 100);
                                // Zoom -1 with 100, followed by centring, is the sequence every
                                // load path uses, so the page is sized and placed before its path
                                // is recorded.
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-1f, 100);
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCenterCanvas(0);
                                // CurFilePath must hold the new file, because the next press of
                                // either navigation button asks olv for neighbours of this stored
                                // value.
                                this.frame.CurFilePath[this.wnds.SelectedWindowIndex] = postion;
                                // rotateDegree is kept per window index and goes back to 0 for the
                                // file just loaded.
                                this.frame.rotateDegree[this.wnds.SelectedWindowIndex] = 0;
                                // tbResult is cleared in the save and discard branches; the
                                // unmodified branch further down leaves its text as it was.
                                tbResult.Text = null;
                                // Called last in each load path, after the path and rotation for
                                // this window have been updated.
                                PictureRefreshValueReset();
                                break;
                            case 1:
                                // Writes the edited canvas in TIFF format to the current path
                                // before anything else in this branch, so the old file is replaced
                                // on disk before the window moves on.
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSaveFile(this.frame.CurFilePath[this.wnds.SelectedWindowIndex], KO_SAVE_FORMAT.KO_SF_TIFF);                                
                                // olv is given the saved path. This must happen before CurFilePath
                                // is overwritten with postion, or the new file's path would be
                                // passed instead.
                                this.olv.WhenFileBeChangedInFolder(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]);
                                if (Application.ProductName == "JCAM")
                                {
                                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
                                }
                                else
                                {
                                   this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
                                }
                                // From here the steps match the discard branch, so a saved
                                // document and a discarded one end in the same window state apart
                                // from the file on disk.
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoNewDocument(postion, 100);
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-1f, 100);
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCenterCanvas(0);
                                this.frame.CurFilePath[this.wnds.SelectedWindowIndex] = postion;
                                this.frame.rotateDegree[this.wnds.SelectedWindowIndex] = 0;
                                tbResult.Text = null;
                                PictureRefreshValueReset();
                                break;
                        }                                               
                    }
                    else
                    {//未修改时
                        // With no unsaved edits there is no prompt; the neighbouring file is
                        // loaded with the same parameter, zoom and centring steps as the branches
                        // above.
                        if (Application.ProductName == "JCAM")
                        {
                            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
                        }
                        else
                        {
                            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
                        }
                        this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoNewDocument(postion, 100);
                        this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-1f, 100);
                        this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCenterCanvas(0);
                        // The path and rotation are updated here as in the prompted branches, so
                        // the next navigation starts from the file just shown.
                        this.frame.CurFilePath[this.wnds.SelectedWindowIndex] = postion;
                        this.frame.rotateDegree[this.wnds.SelectedWindowIndex] = 0;
                        PictureRefreshValueReset();
                    }             
                }
                else
                   MsgFromIni2(22);
            }
            else
               MsgFromIni2(9);            
        }

        /// <summary>
        /// Mirrors btNextPictrue_Click but asks olv for the previous file. It differs only in that
        /// lookup and in reporting message 21 when there is no earlier file. Any change to the load
        /// sequence or to the meaning of the prompt values should be made in both handlers to keep
        /// them matched.
        /// </summary>
        private void btPrePictrue_Click(object sender, EventArgs e)
        {//上一页图片
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);
            foreach (AxKoDraw a in wnds.KoWindows)
            {
                a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
            }
            // As in the next-page handler, this lookup runs before the check that a file is open.
            var prePosition = this.olv.GetPreFilePath(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]);
            if (!string.IsNullOrEmpty(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]))
            {
                if (!string.IsNullOrEmpty(prePosition))
                {
                    // A nonzero KoCheckModify result means edits would be lost by loading
                    // prePosition, so the user is asked first.
                    if (this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCheckModify() != 0)
                    {
                        // num follows the same mapping as Result in the next-page handler: 1 saves
                        // then loads, 2 loads without saving, 0 or 3 stay on the current file.
                        int num = this.MsgFromIni2(17);
                        switch (num)
                        {
                            case 0:
                            case 3:
                                break;
                            case 2:
                                if (Application.ProductName == "JCAM")
                                {
                                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
                                }
                                else
                                {
                                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
                                }
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoNewDocument(prePosition, 100);
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-1f, 100);
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCenterCanvas(0);
                                this.frame.CurFilePath[this.wnds.SelectedWindowIndex] = prePosition;
                                this.frame.rotateDegree[this.wnds.SelectedWindowIndex] = 0;
                                tbResult.Text = null;
                                PictureRefreshValueReset();
                                break;
                            case 1:
                                // Saves the current canvas as TIFF over its own path before the
                                // earlier file is loaded.
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSaveFile(this.frame.CurFilePath[this.wnds.SelectedWindowIndex], KO_SAVE_FORMAT.KO_SF_TIFF);
                                // Notifies olv with the saved path while CurFilePath still holds
                                // it, before prePosition replaces it.
                                this.olv.WhenFileBeChangedInFolder(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]);
                                if (Application.ProductName == "JCAM")
                                {
                                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
                                }
                                else
                                {
                                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
                                }
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoNewDocument(prePosition, 100);
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-1f, 100);
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCenterCanvas(0);
                                this.frame.CurFilePath[this.wnds.SelectedWindowIndex] = prePosition;
                                this.frame.rotateDegree[this.wnds.SelectedWindowIndex] = 0;
                                tbResult.Text = null;
                                PictureRefreshValueReset();
                                break;
                        }
                    }
                    else
                    {//未修改时
                        // No edits to lose, so the earlier file loads without a prompt; tbResult
                        // is left unchanged on this path.
                        if (Application.ProductName == "JCAM")
                        {
                            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
                        }
                        else
                        {
                            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
                        }
                        this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoNewDocument(prePosition, 100);
                        this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-1f, 100);
                        this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCenterCanvas(0);
                        this.frame.CurFilePath[this.wnds.SelectedWindowIndex] = prePosition;
                        this.frame.rotateDegree[this.wnds.SelectedWindowIndex] = 0;
                        PictureRefreshValueReset();
                    }

                }
                else
                {
                    // Message 21 is shown when olv returns no earlier file, and the window keeps
                    // its document.
                    this.MsgFromIni2(21);
                }
            }
            else
            {
                // Message 9 covers the case where the selected window has no current file path at
                // all.
                this.MsgFromIni2(9);
            }

        }
        /// <summary>
        /// Turns the Docfunction button at SelectedIndex into a drawing tool on every canvas. For
        /// index N, if button BtN is now selected, the handler calls FindControl on the three
        /// shared controls, re-selects BtN, and puts every window into entity mode with that
        /// index's entity type. If BtN is not selected, every window goes back to text mode. For
        /// example, index 1 with Bt1 selected makes all windows draw KO_RECT, and clicking it again
        /// so Bt1 is cleared returns them to text mode.
        /// </summary>
        private void Docfunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // There is no default case, so an index outside 0 to 21, such as -1 when nothing is
            // selected, changes neither the buttons nor the windows' modes.
            switch(Docfunction.SelectedIndex)
            {
                case 0:
                    // The branch reads the button's Selected state, so the same index both turns
                    // the tool on and, when deselected, turns it off.
                    if (Docfunction.Bt0.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        // Selected is assigned after the FindControl calls, so the button ends up
                        // selected whatever those calls did to it.
                        Docfunction.Bt0.Selected = true;
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            // Every case of this switch sets function mode before entity type, on
                            // each window in turn.
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY); 
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_LINE);                            
                        }
                        
                    }
                    else
                    {
                        // Deselecting the tool returns all windows to text mode, the same mode the
                        // navigation handlers set before loading a file.
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            
                    break;
                case 1:
                    // Same pattern as case 0; only the button checked and the entity type differ.
                    if (Docfunction.Bt1.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt1.Selected = true;
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_RECT);
                            
                        }
                        
                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }                       
                    break;
                case 2:
                    if (Docfunction.Bt2.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt2.Selected = true;                        
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_ELLIPSE);
                            
                        }
                           
                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                case 3:
                    if (Docfunction.Bt3.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt3.Selected = true;                        
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_TEXT);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }                         
                            break;
                case 4:
                    if (Docfunction.Bt4.Selected)
                    { 
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt4.Selected = true;                       
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_FREEHAND);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                             
                    break;
                case 5:
                    if (Docfunction.Bt5.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt5.Selected = true;                      
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_COLORARROW);                          
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                // From here on each case keeps the same order: FindControl calls, re-selection,
                // then entity mode and type for each window.
                case 6:
                    if (Docfunction.Bt6.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt6.Selected = true;                        
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_POLYGON);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                case 7:
                    if (Docfunction.Bt7.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt7.Selected = true;                       
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_SYMBOL_PARTIALE);

                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                case 8:
                    if (Docfunction.Bt8.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt8.Selected = true;                      
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_REVISION_CCW);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                case 9:
                    if (Docfunction.Bt9.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt9.Selected = true;                        
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_REVISION_CW);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                // Index 10 follows the common pattern, setting KO_SYMBOL_INSPECTION on every
                // window when Bt10 is selected.
                case 10:
                    if (Docfunction.Bt10.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt10.Selected = true;                        
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_SYMBOL_INSPECTION);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                case 11:
                    if (Docfunction.Bt11.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt11.Selected = true;                       
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_SYMBOL_PARTMARK);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                case 12:
                    if (Docfunction.Bt12.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt12.Selected = true;                       
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_SYMBOL_NAVIGATION_START);
                            
                        }

                    } 
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                case 13:
                    if (Docfunction.Bt13.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt13.Selected = true;                        
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_SYMBOL_CTRLPOINT);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                case 14:
                    if (Docfunction.Bt14.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt14.Selected = true;                        
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_SYMBOL_BULLET);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                case 15:
                    if (Docfunction.Bt15.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt15.Selected = true;                        
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_SYMBOL_REWORK);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                case 16:
                    if (Docfunction.Bt16.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt16.Selected = true;                        
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_POLYLINE);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                // Index 17 applies KO_SYMBOL_CLEAN to every window while Bt17 is selected.
                case 17:
                    if (Docfunction.Bt17.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt17.Selected = true;                        
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_SYMBOL_CLEAN);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                case 18:
                    if (Docfunction.Bt18.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt18.Selected = true;                        
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_COLORARROW);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                case 19:
                    if (Docfunction.Bt19.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt19.Selected = true;                        
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                               
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                case 20:
                    if (Docfunction.Bt20.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt20.Selected = true;                       
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_SYMBOL_HIGH_LINK);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
                // Index 21, the highest index handled, applies KO_IMAGE to every window when Bt21
                // is selected and text mode when it is not.
                case 21:
                    if (Docfunction.Bt21.Selected)
                    {
                        FindControl(objectTool);
                        FindControl(DocobjectTool);
                        FindControl(tabPage);
                        Docfunction.Bt21.Selected = true;                        
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_ENTITY);
                            a.KoSetEntityType((int)KO_ENTITY_TYPE.KO_IMAGE);
                            
                        }

                    }
                    else
                    {
                        foreach (AxKoDraw a in wnds.KoWindows)
                        {
                            a.KoSetFunctionMode((int)KO_FUNCTION_MODE.KO_FUNCTION_TEXT);
                        }
                    }
                            break;
            }      
         }
        /// <summary>
        /// Opens the image size dialog for the selected window's file, unless that file is a PDF or
        /// its path has no extension. Only one dialog exists at a time, because a new ImageSizeSet
        /// is created only when iss is null or has been disposed.
        /// </summary>
        private void DocBtImageSizeSet_Click(object sender, EventArgs e)
        {
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);
            // ToLower makes the PDF check case-insensitive, so ".PDF" and ".pdf" both take the
            // message-65 branch.
            var extendsion = Path.GetExtension(frame.CurFilePath[wnds.SelectedWindowIndex]).ToLower();
            if (extendsion == ".pdf")
            {
                this.MsgFromIni2(65);
            }
            else if (string.IsNullOrEmpty(extendsion))
            {
                // Path.GetExtension returns an empty string for a path without an extension, which
                // reports message 30 instead of opening the dialog.
                this.MsgFromIni2(30);
            }
            else if (iss == null || iss.IsDisposed)
            {
                iss = new ImageSizeSet();
                // ImageSizesetting runs after iss is assigned and before Show, so the dialog is
                // set up before it first appears.
                ImageSizesetting();
                // Show with this as owner opens the dialog modelessly, so the main form stays
                // usable while it is open.
                iss.Show(this);
            }            
        }
        /// <summary>
        /// Returns a scale factor from the horizontal DPI of a Graphics object created for this
        /// form. The four DPI values 96, 120, 144 and 192 map to 1, 1.25, 1.5 and 2, and any other
        /// DPI falls back to 1. For example, 144 DPI returns 1.5, while 168 DPI matches no branch
        /// and returns 1.
        /// </summary>
        public float GetWinScaling()
        {           
            Int32 dc;
            float scaling; 
            Graphics g; 
            g = this.CreateGraphics();
            // DpiX is a float, and the int cast drops any fraction before the exact comparisons
            // below, so 96.0 becomes 96 and matches the first branch.
            dc = (int)g.DpiX;
            if (dc == 96) {//100%
                scaling = 1f;
            }
            else if (dc == 120) {//125%
                scaling = 1.25f;
            }
            else if (dc == 144) {//150%
                scaling = 1.5f;
            }
            else if (dc == 192) {//200%
                scaling = 2f;
            }
            else {
                // Any DPI outside the four listed values, including ones between them, is treated
                // as no scaling.
                scaling = 1f;
            }
            return scaling;
        }
      
    }
    
}
