/*
 * Exports measurement results to Word and Excel reports, each pairing a table of result entries
 * with a picture of the current image. The Word export drives Word through COM. It fills a
 * three-column table from the video result list of the displayed screen, then gets a snapshot: for
 * a network camera, a downloaded frame with the on-screen drawing layered over it. The snapshot
 * goes into a merged last row, and the document is saved and opened. The Excel exports read the
 * result list of the selected window or screen and skip entries whose field 3 is empty. They write
 * rows through ToExcel, or through NPOI in NPOI_DOC_Excel, and place the image below the rows. A
 * PDF source is first saved again as a JPEG in the temp folder, so the reports always receive a
 * raster file, and most failures are caught and reported through MsgFromIni2 codes.
 */
namespace Veltetec
{
    using AxKoDrawLib;
    using ExcelReport;
    using Microsoft.Office.Interop.Word;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using NPOI;
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;
    using NPOI.XSSF.UserModel;
    using Veltetec.oTool;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Builds the Word report for the displayed screen: a header row, one row per entry of
        /// VideoMeasured_output1 or VideoMeasured_output2, and a last row merged across all three
        /// columns that holds the snapshot. Nothing is created when the dialog is cancelled.
        /// </summary>
        private void btOpenword()
        {
            // Ends up holding the picture file that is inserted into the last table row.
            string path = null;
            // Declared outside the try so the finally block can quit a Word instance left running
            // after an early return or an exception. It is set to null once Word has been quit
            // after a successful save.
            _Application application = null;
            try
            {
                SaveFileDialog dialog = new SaveFileDialog
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                    Filter = "*.doc|*.doc",
                    FilterIndex = 1,
                    Title = "Word导出"
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Missing.Value fills every optional COM argument. readOnly holds the chosen
                    // file name, boxed as object because SaveAs takes its arguments by reference.
                    object missingType = Missing.Value;
                    object readOnly = dialog.FileName;
                    // Word is started through COM; it is quit on the save path below, or at the end
                    // of this method on any other path.
                    application = new ApplicationClass();
                    _Document document = application.Documents.Add(ref missingType, ref missingType, ref missingType, ref missingType);
                    document.PageSetup.Orientation = WdOrientation.wdOrientLandscape;
                    // Page sizes are given in centimetres and converted to points, the unit
                    // PageSetup works in.
                    document.PageSetup.PageWidth = application.CentimetersToPoints(21f);
                    document.PageSetup.PageHeight = application.CentimetersToPoints(29.7f);
                    // The selection gets 15-point line spacing, moves down by 14 lines and types a
                    // paragraph; the table below is then inserted at the selection's range.
                    application.Selection.ParagraphFormat.LineSpacing = 15f;
                    object count = 14;
                    object unit = WdUnits.wdLine;
                    application.Selection.MoveDown(ref unit, ref count, ref missingType);
                    application.Selection.TypeParagraph();
                    // The table starts with two rows: the header and the first data row. Each
                    // result entry below adds one more.
                    Microsoft.Office.Interop.Word.Table table = document.Tables.Add(application.Selection.Range, 2, 3, ref missingType, ref missingType);
                    table.Borders.OutsideLineStyle = WdLineStyle.wdLineStyleThickThinLargeGap;
                    table.Borders.InsideLineStyle = WdLineStyle.wdLineStyleSingle;
                    // Column widths are in points, 470 in total across the three columns.
                    table.Columns[1].Width = 40f;
                    table.Columns[2].Width = 180;
                    table.Columns[3].Width = 250;
                    application.Selection.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    // Header texts are read by key from the ExportText section through oLang; the
                    // Excel exports use the same keys.
                    table.Cell(1, 1).Range.Text = oLang.oReadLangFromIni("ExportText", "text1");
                    table.Cell(1, 2).Range.Text = oLang.oReadLangFromIni("ExportText", "text2");
                    table.Cell(1, 3).Range.Text = oLang.oReadLangFromIni("ExportText", "text3");
                    // Only screens 0 and 1 have result lists here. For any other index no data
                    // rows are written and the table keeps its two initial rows.
                    int index = this.GetDispalyScreensIndex();
                    if (index == 0)
                    {
                        // Table row num4 shows entry num4 - 2, so data starts at row 2 under the
                        // header. Example: with three entries rows 2, 3 and 4 are filled and a row
                        // is added after each, so the table ends with five rows and the fifth is
                        // left for the picture.
                        int num4 = 2;
                        while (num4 < (this.VideoMeasured_output1.Count + 2))
                        {
                            // Entries whose name in column 3 is empty are left blank, though a
                            // row is still added for them.
                            if (this.VideoMeasured_output1[num4 - 2][3] == "")
                            {
                                document.Content.Tables[1].Rows.Add(ref missingType);
                                num4++;
                            }
                            else
                            {
                                // Column 1 takes field 3 and column 2 field 2. Column 3 takes
                                // field 4, and every later field is then appended to column 3 in
                                // order.
                                table.Cell(num4, 1).Range.Text = this.VideoMeasured_output1[num4 - 2][3];
                                table.Cell(num4, 2).Range.Text = this.VideoMeasured_output1[num4 - 2][2];
                                table.Cell(num4, 3).Range.Text = this.VideoMeasured_output1[num4 - 2][4];
                                for (int i = 5; i < this.VideoMeasured_output1[num4 - 2].Length; i++)
                                {
                                    table.Cell(num4, 3).Range.Text = table.Cell(num4, 3).Range.Text + this.VideoMeasured_output1[num4 - 2][i];
                                }
                                document.Content.Tables[1].Rows.Add(ref missingType);
                                num4++;
                            }
                        }
                    }
                    if (index == 1)
                    {
                        // Same filling as for the first screen, reading the second screen's list.
                        int num5 = 2;
                        while (num5 < (this.VideoMeasured_output2.Count + 2))
                        {
                            if (this.VideoMeasured_output2[num5 - 2][3] == "")
                            {
                                document.Content.Tables[1].Rows.Add(ref missingType);
                                num5++;
                            }
                            else
                            {
                                table.Cell(num5, 1).Range.Text = this.VideoMeasured_output2[num5 - 2][3];
                                table.Cell(num5, 2).Range.Text = this.VideoMeasured_output2[num5 - 2][2];
                                table.Cell(num5, 3).Range.Text = this.VideoMeasured_output2[num5 - 2][4];
                                for (int j = 5; j < this.VideoMeasured_output2[num5 - 2].Length; j++)
                                {
                                    table.Cell(num5, 3).Range.Text = table.Cell(num5, 3).Range.Text + this.VideoMeasured_output2[num5 - 2][j];
                                }
                                document.Content.Tables[1].Rows.Add(ref missingType);
                                num5++;
                            }
                        }
                    }
                    String WSnapshotImagePath = null;
                    // In this mode the picture is built from a frame downloaded from the network
                    // camera plus the drawing currently on screen. The other modes reuse a
                    // snapshot file that already exists.
                    if (IsIPCAM_mode == 0) //网络摄像头快照
                    {
                        // t_Snapshot and acquire_capture are disabled while the temporary files
                        // are in use, and re-enabled before each return and at the end of this
                        // block.
                        t_Snapshot.Enabled = acquire_capture.Enabled = false;
                        StringBuilder sourceFile = new StringBuilder(260);
                        StringBuilder path4 = new StringBuilder(260);
                        StringBuilder fileName = new StringBuilder(260);
                        StringBuilder strCbFileType = new StringBuilder(260);
                        StringBuilder sourceFilePath = new StringBuilder(260);
                        StringBuilder targetFilePath = new StringBuilder(260);
                        StringBuilder resultFilePath = new StringBuilder(260);

                        // The frame is requested over HTTP from selectIPCam_IP with a login string
                        // from IPCamLogin. If DownloadPicture reports failure, the same request is
                        // repeated once with the second login setting to the same file.
                        sourceFile.Append("http://" + selectIPCam_IP + "/cgi-bin/images_cgi?channel=0&" + IPCamLogin("IPCamPassword"));
                        path4.Append(this.frame.PictureSavePath);
                        if (!Directory.Exists(path4.ToString().Trim()))
                        {
                            Directory.CreateDirectory(path4.ToString());
                        }
                        // The download is named a1 plus the extension chosen in CbSnapFileType,
                        // inside PictureSavePath, which is created first if missing. An empty
                        // extension falls back to .jpg.
                        fileName.Append("a1");
                        strCbFileType.Append(this.videoAdj.CbSnapFileType.SelectedItem.ToString());
                        if (strCbFileType.ToString() == "")
                        {
                            strCbFileType.Length = 0;
                            strCbFileType.Append(".jpg");
                        }
                        sourceFilePath.Append(path4.ToString() + @"\" + fileName.ToString() + strCbFileType.ToString());
                        Boolean isDownloadSuccessful = DownloadPicture(sourceFile.ToString(), sourceFilePath.ToString(), 12000);
                        if (!isDownloadSuccessful)
                        {
                            sourceFile.Length = 0;
                            sourceFile.Append("http://" + selectIPCam_IP + "/cgi-bin/images_cgi?channel=0&" + IPCamLogin("IPCamPassword2"));
                            DownloadPicture(sourceFile.ToString(), sourceFilePath.ToString(), 12000);
                        }
                        targetFilePath.Length = 0;
                        // KoSaveAnyScreenDrawImage writes the screen's drawing to a2.png in the
                        // same folder; this file becomes the overlay layer.
                        targetFilePath.Append(path4.ToString() + @"\" + "a2.png");
                        MultipleScreen.KoSaveAnyScreenDrawImage(targetFilePath.ToString(), 0);
                        // If either the frame or the overlay file is missing, the export stops
                        // here. The return still runs the finally block, which quits Word without
                        // saving.
                        if (!File.Exists(sourceFilePath.ToString().Trim()))
                        {
                            t_Snapshot.Enabled = acquire_capture.Enabled = true;
                            return;
                        }
                        if (!File.Exists(targetFilePath.ToString().Trim()))
                        {
                            t_Snapshot.Enabled = acquire_capture.Enabled = true;
                            return;
                        }
                        Bitmap image = (Bitmap)Bitmap.FromFile(sourceFilePath.ToString());
                        Bitmap bitmap2 = (Bitmap)Bitmap.FromFile(targetFilePath.ToString());
                        // The rectangle covers the whole downloaded frame, and the frame's size
                        // sets the size of the composite.
                        System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(0, 0, 0, 0)
                        {
                            X = 0,
                            Y = 0,
                            Width = image.Width,
                            Height = image.Height
                        };
                        // The composite is drawn in three layers: a white background, the camera
                        // frame, then the overlay scaled to the frame's width and height whatever
                        // its own size.
                        Bitmap bitmap3 = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
                        Graphics graphics = Graphics.FromImage(bitmap3);
                        SolidBrush brush = new SolidBrush(Color.White);
                        graphics.FillRectangle(brush, rectangle);
                        graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                        graphics.DrawImage(bitmap2, 0, 0, image.Width, image.Height);
                        fileName.Length = 0;
                        // The composite gets a timestamp name of fourteen digits, local time down
                        // to the second, with the same extension rule as the download.
                        fileName.Append(DateTime.Now.ToString("yyyyMMddHHmmss"));
                        strCbFileType.Length = 0;
                        strCbFileType.Append(this.videoAdj.CbSnapFileType.SelectedItem.ToString());
                        if (strCbFileType.ToString() == "")
                        {
                            strCbFileType.Length = 0;
                            strCbFileType.Append(".jpg");
                        }
                        resultFilePath.Length = 0;
                        resultFilePath.Append(path4.ToString() + @"\" + fileName.ToString() + strCbFileType.ToString());
                        bitmap3.Save(resultFilePath.ToString());
                        // The source bitmaps are disposed before their files are deleted, because
                        // an image loaded with Bitmap.FromFile keeps its file locked while it is
                        // alive.
                        image.Dispose();
                        image = null;
                        bitmap2.Dispose();
                        bitmap2 = null;
                        bitmap3.Dispose();
                        bitmap3 = null;
                        if (System.IO.File.Exists(sourceFilePath.ToString().Trim()))
                        {
                            System.IO.File.Delete(sourceFilePath.ToString());
                        }
                        if (System.IO.File.Exists(targetFilePath.ToString().Trim()))
                        {
                            System.IO.File.Delete(targetFilePath.ToString());
                        }
                        if (File.Exists(resultFilePath.ToString().Trim()))
                        {
                            // The saved composite is also added to the file list view.
                            this.olv.LoadDoc2ListView(resultFilePath.ToString(), IntPtr.Zero);
                        }
                        t_Snapshot.Enabled = acquire_capture.Enabled = true;
                        path = resultFilePath.ToString();
                    }
                    else
                    {
                        // Is_WiresssCam_Top_ selects a stored snapshot path. Otherwise oDshowEx
                        // writes the selected camera's snapshot path into a 260-character buffer.
                        if (Is_WiresssCam_Top_)
                        {
                            path = WiresssCam_Top_WSnapshot_path;
                        }
                        else
                        {
                            StringBuilder builder4 = new StringBuilder(260);
                            oDshowEx.GetSnapFilePath(this.frame.SelectedCam.DevPtr, builder4);
                            path = builder4.ToString();
                        }
                        // A PDF snapshot cannot go into Word as a picture, so the view is saved as
                        // a JPEG under the same base name in the temp folder.
                        if (Path.GetExtension(path.ToLower()) == ".pdf")
                        {
                            path = Path.GetTempPath() + Path.GetFileNameWithoutExtension(path) + ".jpg";
                            this.frame.SelectedCam.KoWnd.KoSaveFile(path, 0);
                            Thread.Sleep(300);
                        }
                    }
                    // The last row, Count + 2, is the empty row added after the final entry. Its
                    // three cells are merged and selected so the picture is inserted there,
                    // centred. Example: three entries give row 5.
                    index = this.GetDispalyScreensIndex();
                    if (index == 0)
                    {
                        table.Cell(this.VideoMeasured_output1.Count + 2, 1).Merge(table.Cell(this.VideoMeasured_output1.Count + 2, 3));
                        table.Cell(this.VideoMeasured_output1.Count + 2, 1).Select();
                    }
                    if (index == 1)
                    {
                        table.Cell(this.VideoMeasured_output2.Count + 2, 1).Merge(table.Cell(this.VideoMeasured_output2.Count + 2, 3));
                        table.Cell(this.VideoMeasured_output2.Count + 2, 1).Select();
                    }
                    application.Selection.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    application.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    Object fileName2 = path;
                    Object confirmConversions = false;
                    Object match = true;
                    Object savedRangeType = application.Selection.Range;
                    // The selection's range anchors the picture. By position, the false and true
                    // arguments are LinkToFile and SaveWithDocument, so the picture is embedded in
                    // the document rather than linked to path.
                    application.ActiveDocument.InlineShapes.AddPicture(path, ref confirmConversions, ref match, ref savedRangeType);
                    // Picture size in points is 30% of the source resolution, dropping to 10% when
                    // either side would pass 500. Example: 1920 x 1080 gives 576 x 324, which is
                    // too wide, so 192 x 108 is used; 1280 x 720 gives 384 x 216 and is kept.
                    int widh = 0, height = 0;
                    if (IsIPCAM_mode == 0)  //网络摄像头
                    {
                        // The network camera's resolution comes from the first videoInfo entry
                        // only.
                        widh = (int)(videoInfo[0].avInfo.nVideoWidth * 0.3);
                        height = (int)(videoInfo[0].avInfo.nVideoHeight * 0.3);
                        if (widh > 500 || height > 500)
                        {
                            widh = (int)(videoInfo[0].avInfo.nVideoWidth * 0.1);
                            height = (int)(videoInfo[0].avInfo.nVideoHeight * 0.1);
                        }
                    }
                    else  //非网络摄像头
                    {
                        int w = 0, h = 0;
                        // ReadResToInt parses the selected preview resolution text into w and h.
                        ReadResToInt(videoAdj.CbPreviewRes.SelectedItem.ToString(), ref w, ref h);
                        widh = (int)(w * 0.3);
                        height = (int)(h * 0.3);
                        if (widh > 500 || height > 500)
                        {
                            widh = (int)(w * 0.1);
                            height = (int)(h * 0.1);
                        }
                    }
                    // InlineShapes[1] is the document's first inline shape, here the picture just
                    // added. It is sized, then turned into a floating shape with square text
                    // wrapping.
                    application.ActiveDocument.InlineShapes[1].Width = widh;
                    application.ActiveDocument.InlineShapes[1].Height = height;
                    Microsoft.Office.Interop.Word.Shape shape = application.ActiveDocument.InlineShapes[1].ConvertToShape();
                    shape.WrapFormat.Type = WdWrapType.wdWrapSquare;
                    try
                    {
                        // After a successful save Word quits and application is cleared so the
                        // finally block has nothing left to do. The saved file is then opened with
                        // its associated program.
                        document.SaveAs(ref readOnly, ref missingType, ref missingType, ref missingType, ref missingType, ref missingType, ref missingType, ref missingType, ref missingType, ref missingType, ref missingType, ref missingType, ref missingType, ref missingType, ref missingType, ref missingType);
                        document.Close(ref missingType, ref missingType, ref missingType);
                        application.Quit(ref missingType, ref missingType, ref missingType);
                        application = null;
                        System.Diagnostics.Process.Start(dialog.FileName);
                    }
                    catch (Exception exception4)
                    {
                        // A failed save or open shows message 0x29 and the full exception text;
                        // Word is then quit unsaved in the finally block.
                        this.MsgFromIni2(0x29);
                        MessageBox.Show(exception4.ToString());
                    }
                }
            }
            catch (Exception exception5)
            {
                // Any earlier failure, including in the snapshot steps, shows message 0x2a with
                // the exception text.
                this.MsgFromIni2(0x2a);
                MessageBox.Show(exception5.ToString());
            }
            finally
            {
                QuitWordUnsaved(application);
            }
        }

        /// <summary>Quits a Word instance that an export left running, without saving its document.</summary>
        private static void QuitWordUnsaved(_Application application)
        {
            if (application != null)
            {
                object doNotSave = WdSaveOptions.wdDoNotSaveChanges;
                object missing = Missing.Value;
                // Any exception from Quit is ignored, so this cleanup never throws over the
                // outcome of the export that called it.
                try { application.Quit(ref doNotSave, ref missing, ref missing); } catch (Exception) { }
            }
        }

        /// <summary>
        /// Exports the selected window's results to an .xls file through ToExcel, with three
        /// columns per entry whose field 3 is not empty and the window's image below them.
        /// </summary>
        private void btDocOpenExcel()
        {
            // With no file open in the selected window, message 0x1e is shown and nothing is
            // exported.
            if (string.IsNullOrEmpty(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]))
            {
                this.MsgFromIni2(0x1e);
            }
            else
            {
                // The window is saved to its own file first, so the picture taken from that file
                // later matches the current view, and olv is told that the file changed.
                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSaveFile(this.frame.CurFilePath[this.wnds.SelectedWindowIndex], 0);
                this.olv.WhenFileBeChangedInFolder(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]);
                string[][] strArray3 = null;
                try
                {
                    string str = null;
                    // Windows 0 to 3 map to Measured_output1 to Measured_output4. For any other
                    // index strArray3 stays null, and the first use of it fails inside the try,
                    // ending in message 0x2b.
                    switch (this.wnds.SelectedWindowIndex)
                    {
                        case 0:
                            strArray3 = this.Measured_output1.ToArray();
                            break;

                        case 1:
                            strArray3 = this.Measured_output2.ToArray();
                            break;

                        case 2:
                            strArray3 = this.Measured_output3.ToArray();
                            break;

                        case 3:
                            strArray3 = this.Measured_output4.ToArray();
                            break;
                    }
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    dialog.Filter = "*.xls|*.xls";
                    dialog.FilterIndex = 1;
                    dialog.Title = "Excel导出";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        object missingType = Missing.Value;
                        string readOnly = dialog.FileName;
                        ToExcel excel = new ToExcel();
                        excel.Open();
                        string content = oLang.oReadLangFromIni("ExportText", "text1");
                        string str5 = oLang.oReadLangFromIni("ExportText", "text2");
                        string str6 = oLang.oReadLangFromIni("ExportText", "text3");
                        excel.InsertText("A1", 1, 1, content);
                        excel.InsertText("A1", 1, 2, str5);
                        excel.InsertText("A1", 1, 3, str6);
                        // num4 is the next free sheet row and num5 walks the entries offset by 2.
                        // Skipped entries use no sheet row, so written rows stay together.
                        // Example: entries A, empty, B go to rows 2 and 3.
                        int num4 = 2;
                        int num5 = 2;
                        while (num5 < (strArray3.Length + 2))
                        {
                            if (strArray3[num5 - 2][3] == "")
                            {
                                num5++;
                            }
                            else
                            {
                                string str7 = "";
                                excel.InsertText("A1", num4, 1, strArray3[num5 - 2][3]);
                                excel.InsertText("A1", num4, 2, strArray3[num5 - 2][2]);
                                // Column 3 joins field 4 onward, each followed by CR LF, so each
                                // field sits on its own line and the text ends with a line break.
                                for (int i = 4; i < strArray3[num5 - 2].Length; i++)
                                {
                                    str7 = str7 + strArray3[num5 - 2][i] + "\r\n";
                                }
                                excel.InsertText("A1", num4, 3, str7);
                                num4++;
                                num5++;
                            }
                        }
                        // A PDF view is saved again as a JPEG with the same base name in the temp
                        // folder; any other file is inserted as it is.
                        if (Path.GetExtension(this.frame.CurFilePath[this.wnds.SelectedWindowIndex].ToLower()) == ".pdf")
                        {
                            str = Path.GetTempPath() + Path.GetFileNameWithoutExtension(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]) + ".jpg";
                            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSaveFile(str, 0);
                        }
                        else
                        {
                            str = this.frame.CurFilePath[this.wnds.SelectedWindowIndex];
                        }
                        // The picture goes in column B, two rows below the next free row. Example:
                        // two written entries leave num4 at 4, so the picture is at B6.
                        int rowIndex = (num4 + 2);
                        excel.InsertPicture("B" + rowIndex, str, 300f, 200f);
                        // Save and display errors show message 0x29, and the ToExcel object is
                        // disposed in either case.
                        try
                        {
                            excel.SaveFile(readOnly);
                            excel.DispPlayExcel();
                        }
                        catch
                        {
                            this.MsgFromIni2(0x29);
                        }
                        excel.Dispose();
                    }
                }
                catch
                {
                    this.MsgFromIni2(0x2b);
                }
            }
        }
        /// <summary>
        /// Same export as btDocOpenExcel but written with NPOI to an .xlsx file. The picture height
        /// in rows follows the image's aspect ratio.
        /// </summary>
        private void NPOI_DOC_Excel()
        {
            if (string.IsNullOrEmpty(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]))
            {
                this.MsgFromIni2(0x1e);
            }
            else
            {
                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSaveFile(this.frame.CurFilePath[this.wnds.SelectedWindowIndex], 0);
                this.olv.WhenFileBeChangedInFolder(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]);
                string path = null;
                string[][] strArray3 = null;
                try
                {
                    switch (this.wnds.SelectedWindowIndex)
                    {
                        case 0:
                            strArray3 = this.Measured_output1.ToArray();
                            break;

                        case 1:
                            strArray3 = this.Measured_output2.ToArray();
                            break;

                        case 2:
                            strArray3 = this.Measured_output3.ToArray();
                            break;

                        case 3:
                            strArray3 = this.Measured_output4.ToArray();
                            break;
                    }
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    dialog.Filter = "*.xlsx|*.xlsx";
                    dialog.FilterIndex = 1;
                    dialog.Title = "";
                    dialog.FileName = "";       //导出表输出文件名
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        int num4 = 0;
                        ISheet sheet = null;
                        IWorkbook workbook = null;
                        FileStream stream = null;
                        string sheetName = "Sheet1";
                        bool bcreated = true;
                        string strBookName = dialog.FileName;
                        // Create replaces any existing file; the workbook is written into this
                        // stream at the end.
                        stream = new FileStream(strBookName, FileMode.Create, FileAccess.ReadWrite);
                        // .xlsx is tested first because ".xls" is also found inside every ".xlsx"
                        // name. Any other name leaves workbook null, so CreateSheet throws and the
                        // catch below runs.
                        if (strBookName.IndexOf(".xlsx") > 0)
                        {
                            workbook = new XSSFWorkbook();  //*.xlsx
                        }
                        else if (strBookName.IndexOf(".xls") > 0)
                        {
                            workbook = new HSSFWorkbook();  //*.xls
                        }
                        try
                        {
                            sheet = workbook.CreateSheet(sheetName);
                            ICellStyle style = workbook.CreateCellStyle();
                            style.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                            // NPOI column widths are in 1/256 of a character, so the three columns
                            // are 20, 30 and 50 characters wide.
                            sheet.SetColumnWidth(0, 0x1400);
                            sheet.SetColumnWidth(1, 0x1e00);
                            sheet.SetColumnWidth(2, 0x3200);
                            string value = oLang.oReadLangFromIni("ExportText", "text1");
                            string str6 = oLang.oReadLangFromIni("ExportText", "text2");
                            string str7 = oLang.oReadLangFromIni("ExportText", "text3");
                            // Row indexes are zero-based, so the header lands on the sheet's
                            // second row and the first row stays empty.
                            IRow row = sheet.CreateRow(1);
                            row.CreateCell(0).SetCellValue(value);
                            row.CreateCell(1).SetCellValue(str6);
                            row.CreateCell(2).SetCellValue(str7);
                            // Entry i always goes to sheet row i + 2, so a skipped entry leaves an
                            // empty row. Example: entries 0 and 2 with entry 1 empty fill rows 2
                            // and 4.
                            int num5 = 2;
                            while (num5 < (strArray3.Length + 2))
                            {
                                if (strArray3[num5 - 2][3] == "")
                                {
                                    num5++;
                                }
                                else
                                {
                                    string str8 = "";
                                    IRow row3 = sheet.CreateRow(num5);
                                    ICell cell = row3.CreateCell(0);
                                    cell.SetCellValue(strArray3[num5 - 2][3]);
                                    ICell cell2 = row3.CreateCell(1);
                                    cell2.SetCellValue(strArray3[num5 - 2][2]);
                                    ICell cell3 = row3.CreateCell(2);
                                    // Each data row gets a new wrap-text style, so the "\n"-joined
                                    // fields in column 3 show on separate lines.
                                    ICellStyle style2 = workbook.CreateCellStyle();
                                    style2.WrapText = true;
                                    for (int i = 4; i < strArray3[num5 - 2].Length; i++)
                                    {
                                        str8 = str8 + strArray3[num5 - 2][i] + "\n";
                                    }
                                    cell3.SetCellValue(str8.ToString());
                                    cell3.CellStyle = style2;
                                    num5++;
                                }
                            }
                            if (Path.GetExtension(this.frame.CurFilePath[this.wnds.SelectedWindowIndex].ToLower()) == ".pdf")
                            {
                                path = Path.GetTempPath() + Path.GetFileNameWithoutExtension(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]) + ".jpg";
                                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSaveFile(path, 0);
                            }
                            else
                            {
                                path = this.frame.CurFilePath[this.wnds.SelectedWindowIndex];
                            }
                            //判断图片的宽高比(可以用来控制Excel导出时的图片的大小)
                            SetKoaxMesure(path, ref igeWidth, ref igeHeigh);
                            double AspectRatio = (double)igeWidth / (double)igeHeigh;
                            int imgCol = 0, imgRows = 0;
                            // Example: 1920 x 1080 gives 1.78, so 20 rows; 1280 x 1024 gives 1.25,
                            // so 32 rows. Double division by a zero height throws nothing: a
                            // positive width gives infinity and 20 rows, and a zero width gives
                            // NaN, which fails the test, so 32 rows.
                            if (AspectRatio > 1.5)
                            {
                                imgCol = 3;
                                imgRows = 20;
                            }
                            else
                            {
                                imgCol = 3;
                                imgRows = 32;
                            }
                            // The whole image file is read into memory and registered with the
                            // workbook as a JPEG; pictureIdx refers to that copy.
                            byte[] value2 = File.ReadAllBytes(path);
                            int pictureIdx = workbook.AddPicture(value2, NPOI.SS.UserModel.PictureType.JPEG);     //将图片加到工作薄  
                            XSSFCreationHelper helper = workbook.GetCreationHelper() as XSSFCreationHelper;
                            XSSFDrawing patriarch = sheet.CreateDrawingPatriarch() as XSSFDrawing;
                            int col = 0;
                            // The anchor starts at column 0, row Length + 2, just below the last
                            // row a data entry can use (Length + 1). It ends three columns across
                            // and imgRows further down.
                            int row2 = strArray3.Length + 2;
                            XSSFClientAnchor anchor = new XSSFClientAnchor(0, 0, 300, 200, col, row2, col + imgCol, row2 + imgRows);
                            XSSFPicture picture = patriarch.CreatePicture(anchor, pictureIdx) as XSSFPicture;
                            // The stream is closed after the write, and the finished file is then
                            // opened with its associated program.
                            workbook.Write(stream);
                            stream.Close();
                            System.Diagnostics.Process.Start(dialog.FileName);
                        }
                        catch (Exception)
                        {
                            // On failure the stream is closed and the exception rethrown to the
                            // outer catch, which shows message 0x2b.
                            stream.Close();
                            throw;
                        }
                    }
                }
                catch
                {
                    this.MsgFromIni2(0x2b);
                }
            }
        }
        /// <summary>
        /// Two-column form of btDocOpenExcel. Column 1 holds field 2 and column 2 holds fields 4
        /// onward joined with CR LF; field 3 only decides which entries are skipped. The headers
        /// are text2 and text3, and the picture placement is the same.
        /// </summary>
        private void btDocOpenExcel_TalmeLix()
        {
            if (string.IsNullOrEmpty(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]))
            {
                this.MsgFromIni2(0x1e);
            }
            else
            {
                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSaveFile(this.frame.CurFilePath[this.wnds.SelectedWindowIndex], 0);
                this.olv.WhenFileBeChangedInFolder(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]);
                string[][] strArray3 = null;
                try
                {
                    string str = null;
                    switch (this.wnds.SelectedWindowIndex)
                    {
                        case 0:
                            strArray3 = this.Measured_output1.ToArray();
                            break;

                        case 1:
                            strArray3 = this.Measured_output2.ToArray();
                            break;

                        case 2:
                            strArray3 = this.Measured_output3.ToArray();
                            break;

                        case 3:
                            strArray3 = this.Measured_output4.ToArray();
                            break;
                    }
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    dialog.Filter = "*.xls|*.xls";
                    dialog.FilterIndex = 1;
                    dialog.Title = "Excel导出";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        object missingType = Missing.Value;
                        string readOnly = dialog.FileName;
                        ToExcel excel = new ToExcel();
                        excel.Open();
                        string content = oLang.oReadLangFromIni("ExportText", "text2");
                        string str5 = oLang.oReadLangFromIni("ExportText", "text3");
                        excel.InsertText("A1", 1, 1, content);
                        excel.InsertText("A1", 1, 2, str5);
                        int num4 = 2;
                        int num5 = 2;
                        while (num5 < (strArray3.Length + 2))
                        {
                            if (strArray3[num5 - 2][3] == "")
                            {
                                num5++;
                            }
                            else
                            {
                                string str7 = "";
                                // num4 advances only for written entries, so rows stay together,
                                // as in btDocOpenExcel.
                                excel.InsertText("A1", num4, 1, strArray3[num5 - 2][2]);
                                for (int i = 4; i < strArray3[num5 - 2].Length; i++)
                                {
                                    str7 = str7 + strArray3[num5 - 2][i] + "\r\n";
                                }
                                excel.InsertText("A1", num4, 2, str7);
                                num4++;
                                num5++;
                            }
                        }
                        if (Path.GetExtension(this.frame.CurFilePath[this.wnds.SelectedWindowIndex].ToLower()) == ".pdf")
                        {
                            str = Path.GetTempPath() + Path.GetFileNameWithoutExtension(this.frame.CurFilePath[this.wnds.SelectedWindowIndex]) + ".jpg";
                            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSaveFile(str, 0);
                        }
                        else
                        {
                            str = this.frame.CurFilePath[this.wnds.SelectedWindowIndex];
                        }
                        // The picture goes in column B, two rows below the next free row; three
                        // written entries put it at B7.
                        int rowIndex = (num4 + 2);
                        excel.InsertPicture("B" + rowIndex, str, 300f, 200f);
                        try
                        {
                            excel.SaveFile(readOnly);
                            excel.DispPlayExcel();
                        }
                        catch
                        {
                            // Save and display errors show 0x29, and everything else inside the
                            // outer try shows 0x2b.
                            this.MsgFromIni2(0x29);
                        }
                        excel.Dispose();
                    }
                }
                catch
                {
                    this.MsgFromIni2(0x2b);
                }
            }
        }
        /// <summary>
        /// Two-column Excel export from the displayed screen's video result list, with the selected
        /// camera's snapshot file placed below the rows.
        /// </summary>
        private void btOpenExcel_TalmeLix()
        {
            string path = null;
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                dialog.Filter = "*.xls|*.xls";
                dialog.FilterIndex = 1;
                dialog.Title = "Excel导出";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    object missingType = Missing.Value;
                    string readOnly = dialog.FileName;
                    ToExcel excel = new ToExcel();
                    excel.Open();
                    string content = oLang.oReadLangFromIni("ExportText", "text2");
                    string str4 = oLang.oReadLangFromIni("ExportText", "text3");
                    excel.InsertText("A1", 1, 1, content);
                    excel.InsertText("A1", 1, 2, str4);
                    int index = this.GetDispalyScreensIndex();
                    // rowIndex is shared by both screen branches as the next free row. For an
                    // index other than 0 or 1 only the header is written, and the picture lands at
                    // B4.
                    int rowIndex = 2;
                    if (index == 0)
                    {
                        int num3 = 2;
                        // Entries with an empty field 3 are skipped without using a row. Column 1
                        // gets field 2 and column 2 gets fields 4 onward, one per line.
                        while (num3 < (this.VideoMeasured_output1.Count + 2))
                        {
                            if (this.VideoMeasured_output1[num3 - 2][3] == "")
                            {
                                num3++;
                            }
                            else
                            {
                                string str6 = "";
                                excel.InsertText("A1", rowIndex, 1, this.VideoMeasured_output1[num3 - 2][2]);
                                for (int i = 4; i < this.VideoMeasured_output1[num3 - 2].Length; i++)
                                {
                                    str6 = str6 + this.VideoMeasured_output1[num3 - 2][i] + "\r\n";
                                }
                                excel.InsertText("A1", rowIndex, 2, str6);
                                rowIndex++;
                                num3++;
                            }
                        }
                    }
                    if (index == 1)
                    {
                        int num4 = 2;
                        // Same filling for the second screen's list.
                        while (num4 < (this.VideoMeasured_output2.Count + 2))
                        {
                            if (this.VideoMeasured_output2[num4 - 2][3] == "")
                            {
                                num4++;
                            }
                            else
                            {
                                string str8 = "";
                                excel.InsertText("A1", rowIndex, 1, this.VideoMeasured_output2[num4 - 2][2]);
                                for (int j = 4; j < this.VideoMeasured_output2[num4 - 2].Length; j++)
                                {
                                    str8 = str8 + this.VideoMeasured_output2[num4 - 2][j] + "\r\n";
                                }
                                excel.InsertText("A1", rowIndex, 2, str8);
                                rowIndex++;
                                num4++;
                            }
                        }
                    }
                    StringBuilder builder3 = new StringBuilder(260);
                    //获取图像文件的路径
                    oDshowEx.GetSnapFilePath(this.frame.SelectedCam.DevPtr, builder3);
                    path = builder3.ToString();
                    // A PDF snapshot is replaced by a JPEG of the view with the same base name,
                    // saved in the temp folder.
                    if (Path.GetExtension(path.ToLower()) == ".pdf")
                    {
                        path = Path.GetTempPath() + Path.GetFileNameWithoutExtension(path) + ".jpg";
                        this.frame.SelectedCam.KoWnd.KoSaveFile(path, 0);
                    }
                    // The picture goes in column B, two rows below the next free row. Example:
                    // three written entries leave rowIndex at 5, so the picture is at B7.
                    int num5 = (rowIndex + 2);
                    excel.InsertPicture("B" + num5, path, 300f, 200f);
                    try
                    {
                        excel.SaveFile(readOnly);
                        excel.DispPlayExcel();
                    }
                    catch
                    {
                        // Save and display errors show 0x29, and failures before this point show
                        // 0x2b.
                        this.MsgFromIni2(0x29);
                    }
                    excel.Dispose();
                }
            }
            catch
            {
                this.MsgFromIni2(0x2b);
            }
        }
    }
}
