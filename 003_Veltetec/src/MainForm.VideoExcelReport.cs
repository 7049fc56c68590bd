/*
 * Exports the measurement results of a video screen to a spreadsheet together with a snapshot
 * picture, and rebuilds those results from the drawing component's calculation text.
 * VideoChangeDemarcateUnitOutData fills VideoMeasured_output1 (screen 0) or VideoMeasured_output2
 * (screen 1) with one string array per entity and lists them in tbResult; the export methods write
 * whatever it last stored. btOpenExcel writes an .xls through ExcelReport.ToExcel from the list of
 * the displayed screen, while NPOI_Excel writes an .xlsx through NPOI from VideoMeasured_output1
 * only. Both get the picture the same way: with IsIPCAM_mode 0 they download a camera still over
 * HTTP and overlay the screen drawing, otherwise they take the selected device's snapshot, turning
 * a PDF into a temporary JPEG. In every array element 3 and element 2 fill the first two columns
 * and elements from 4 on are joined into the third.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using Veltetec.oComponent;
using Veltetec.oTool;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Drawing.Imaging;

namespace Veltetec
{
	public partial class MainForm : KoPaLayoutForm, IMessageFilter
	{
        #region Excel方法
        /// <summary>
        /// Asks for an .xls path, writes a caption row and one row per non-empty entity of the
        /// screen from GetDispalyScreensIndex, puts the snapshot picture below the data, then saves
        /// and shows the workbook. Cancelling the dialog returns before any workbook is opened. A
        /// failure in SaveFile or DispPlayExcel shows message 41 and still disposes the workbook;
        /// any other exception reaches the outer catch, which disposes the workbook if it exists
        /// and shows message 43.
        /// </summary>
        private void btOpenExcel()
        {
            // Set by whichever snapshot branch runs below and then handed to InsertPicture.
            string picturePath = null;
            // Declared outside the try so the outer catch can dispose it; it stays null if the
            // code fails before the workbook is created.
            ExcelReport.ToExcel excel = null;
            try
            {
                SaveFileDialog s1 = new SaveFileDialog();
                s1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                s1.Filter = "*.xls|*.xls";
                s1.FilterIndex = 1;
                s1.Title = "Excel导出";

                // Cancel or closing the dialog leaves without creating anything.
                if (s1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string filename = s1.FileName;
                excel = new ExcelReport.ToExcel();
                excel.Open();

                // The three caption texts come from the ExportText section of the language ini.
                string t1 = oLang.oReadLangFromIni("ExportText", "text1");
                string t2 = oLang.oReadLangFromIni("ExportText", "text2");
                string t3 = oLang.oReadLangFromIni("ExportText", "text3");


                // Row 1 holds the captions in columns 1 to 3; data rows start at row 2.
                excel.InsertText("A1", 1, 1, t1);
                excel.InsertText("A1", 1, 2, t2);
                excel.InsertText("A1", 1, 3, t3);

                // Only screens 0 and 1 have result lists; for any other value both loops are
                // skipped and only the picture is written.
                int displayflag = GetDispalyScreensIndex();
                // k is the next free sheet row and advances only for written rows, so skipped
                // entries leave no gaps: with five entries of which two are empty placeholders,
                // rows 2 to 4 are filled and k ends at 5.
                int k = 2;
                if (displayflag == 0)
                {
                    // i starts at 2 only so that i - 2 indexes the list; the written row is taken
                    // from k, not from i.
                    for (int i = 2; i < VideoMeasured_output1.Count + 2; i++)
                    {
                        //过滤掉空信息
                        if (VideoMeasured_output1[i - 2][3] == "")
                            continue;
                        string str1 = "";
                        // Element 3 goes to column 1 and element 2 to column 2; elements 0 and 1
                        // are the entity and id lines that VideoChangeDemarcateUnitOutData puts in
                        // front of each block.
                        excel.InsertText("A1", k, 1, VideoMeasured_output1[i - 2][3]);
                        excel.InsertText("A1", k, 2, VideoMeasured_output1[i - 2][2]);
                        // Every element from index 4 on becomes one line of column 3, each
                        // followed by CRLF, so the cell text ends with a line break; an array of
                        // exactly four elements gives an empty third cell.
                        for (int i2 = 4; i2 < VideoMeasured_output1[i - 2].Length; i2++)
                        {
                            str1 += VideoMeasured_output1[i - 2][i2] + "\r\n";
                        }

                        excel.InsertText("A1", k, 3, str1);
                        k = k + 1;

                    }
                }
                // Same loop for screen 1 over VideoMeasured_output2; displayflag holds one value,
                // so at most one of the two loops runs.
                if (displayflag == 1)
                {
                    for (int i = 2; i < VideoMeasured_output2.Count + 2; i++)
                    {
                        //过滤掉空信息
                        if (VideoMeasured_output2[i - 2][3] == "")
                            continue;
                        string str1 = "";
                        excel.InsertText("A1", k, 1, VideoMeasured_output2[i - 2][3]);
                        excel.InsertText("A1", k, 2, VideoMeasured_output2[i - 2][2]);
                        for (int i2 = 4; i2 < VideoMeasured_output2[i - 2].Length; i2++)
                        {
                            str1 += VideoMeasured_output2[i - 2][i2] + "\r\n";
                        }

                        excel.InsertText("A1", k, 3, str1);
                        k = k + 1;

                    }
                }



                // With IsIPCAM_mode 0 the picture is a still downloaded from selectIPCam_IP with
                // the screen drawing laid over it; any other value uses the snapshot file of the
                // selected capture device.
                if (IsIPCAM_mode == 0)
                {
                    // The snapshot controls stay disabled while the temporary files a1 and a2.png
                    // are in use and are re-enabled on each exit of this branch that does not
                    // throw.
                    acquire_capture.Enabled = t_Snapshot.Enabled = false;
                    // Buffers start at 260 characters, the classic Windows path length; a
                    // StringBuilder grows past its capacity when more is appended.
                    StringBuilder saveBuf0 = new StringBuilder(260);
                    StringBuilder saveBuf = new StringBuilder(260);
                    StringBuilder filename1 = new StringBuilder(260);
                    StringBuilder exten1 = new StringBuilder(260);
                    StringBuilder f11 = new StringBuilder(260);
                    StringBuilder f21 = new StringBuilder(260);
                    StringBuilder pficturePath1 = new StringBuilder(260);
                    // Request for the still image, with the login part built by IPCamLogin from
                    // the first stored password key.
                    saveBuf0.Append("http://" + selectIPCam_IP + "/cgi-bin/images_cgi?channel=0&" + IPCamLogin("IPCamPassword"));

                    // Snapshot folder from frame.PictureSavePath, created when missing so the
                    // download and the composite can be written there.
                    saveBuf.Append(frame.PictureSavePath);
                    if (!Directory.Exists(saveBuf.ToString().Trim()))
                        Directory.CreateDirectory(saveBuf.ToString());
                    filename1.Append("a1");
                    // The extension comes from the selected snapshot file type, with .jpg when the
                    // selection text is empty; a null SelectedItem throws and ends in the outer
                    // catch with message 43.
                    exten1.Append(videoAdj.CbSnapFileType.SelectedItem.ToString());

                    if (exten1.ToString() == "")
                    {
                        exten1.Length = 0;
                        exten1.Append(".jpg");
                    }
                    // Temporary download target such as folder\a1.jpg; the fixed name means each
                    // export overwrites the previous temporary file.
                    f11.Append(saveBuf.ToString() + "\\" + filename1.ToString() + exten1.ToString());

                    // A failed first download is retried once with the second password key; the
                    // retry result is not checked, the File.Exists test below decides whether to
                    // go on.
                    bool done1 = DownloadPicture(saveBuf0.ToString(), f11.ToString(), 12000);
                    if (!done1)
                    {
                        saveBuf0.Length = 0;
                        saveBuf0.Append("http://" + selectIPCam_IP + "/cgi-bin/images_cgi?channel=0&" + IPCamLogin("IPCamPassword2"));
                        DownloadPicture(saveBuf0.ToString(), f11.ToString(), 12000);
                    }
                    pficturePath1.Length = 0;
                    pficturePath1.Append(saveBuf.ToString() + "\\a2.png");
                    // MultipleScreen saves the drawn image of screen 0 to a2.png, the layer that
                    // is laid over the downloaded still.
                    MultipleScreen.KoSaveAnyScreenDrawImage(pficturePath1.ToString(), 0);
                    // If either file is missing the export stops without a message: the controls
                    // are re-enabled and the workbook, already holding the text rows, is disposed
                    // without being saved.
                    if (!File.Exists(f11.ToString().Trim()))
                    {
                        acquire_capture.Enabled = t_Snapshot.Enabled = true;
                        excel.Dispose();
                        return;
                    }
                    if (!File.Exists(pficturePath1.ToString().Trim()))
                    {
                        acquire_capture.Enabled = t_Snapshot.Enabled = true;
                        excel.Dispose();
                        return;
                    }

                    // Image.FromFile keeps each file open until its bitmap is disposed, which is
                    // why a1 and a2.png are deleted only after the Dispose calls below.
                    Bitmap bitmap1 = (Bitmap)Image.FromFile(f11.ToString());

                    Bitmap bitmap2 = (Bitmap)Image.FromFile(pficturePath1.ToString());

                    // Fill area covering the whole still, from the origin to its width and height.
                    Rectangle rectangle1 = new Rectangle(0, 0, 0, 0);
                    rectangle1.X = 0;
                    rectangle1.Y = 0;

                    rectangle1.Width = bitmap1.Width;
                    rectangle1.Height = bitmap1.Height;

                    // The composite takes the size of the downloaded still, e.g. 1920 x 1080, in
                    // 32-bit ARGB.
                    Bitmap bitmap3 = new Bitmap(bitmap1.Width, bitmap1.Height, PixelFormat.Format32bppArgb);

                    Graphics graphics1 = Graphics.FromImage(bitmap3);
                    SolidBrush brush = new SolidBrush(Color.White);
                    // White is painted first so that transparent areas of both layers come out
                    // white in the saved file.
                    graphics1.FillRectangle(brush, rectangle1);

                    graphics1.DrawImage(bitmap1, 0, 0, bitmap1.Width, bitmap1.Height);//创建第一个图像

                    // The drawing is scaled to the still's width and height whatever its own size.
                    graphics1.DrawImage(bitmap2, 0, 0, bitmap1.Width, bitmap1.Height);//创建第二个图像

                    filename1.Length = 0;
                    // The composite is named by a 14-digit timestamp to the second, so two exports
                    // within the same second write to the same file name.
                    filename1.Append(DateTime.Now.ToString("yyyyMMddHHmmss"));
                    exten1.Length = 0;
                    exten1.Append(videoAdj.CbSnapFileType.SelectedItem.ToString());

                    if (exten1.ToString() == "")
                    {
                        exten1.Length = 0;
                        exten1.Append(".jpg");
                    }
                    f21.Length = 0;
                    f21.Append(saveBuf.ToString() + "\\" + filename1.ToString() + exten1.ToString());

                    // Saved in the snapshot folder, where it stays after the export.
                    bitmap3.Save(f21.ToString());

                    bitmap1.Dispose();
                    bitmap1 = null;
                    bitmap2.Dispose();
                    bitmap2 = null;
                    bitmap3.Dispose();
                    bitmap3 = null;
                    // The temporary inputs are removed; only the composite remains.
                    if (File.Exists(f11.ToString().Trim()))
                        File.Delete(f11.ToString());
                    if (File.Exists(pficturePath1.ToString().Trim()))
                        File.Delete(pficturePath1.ToString());
                    if (File.Exists(f21.ToString().Trim()))
                        olv.LoadDoc2ListView(f21.ToString(), IntPtr.Zero);
                    acquire_capture.Enabled = t_Snapshot.Enabled = true;
                    picturePath = f21.ToString();
                }
                else
                {
                    // Is_WiresssCam_Top_ selects the stored path WiresssCam_Top_WSnapshot_path;
                    // otherwise oDshowEx fills the buffer with the snapshot path of the selected
                    // device.
                    if (Is_WiresssCam_Top_)
                    {
                        picturePath = WiresssCam_Top_WSnapshot_path;
                    }
                    else
                    {
                        StringBuilder showTempPicturePath1 = new StringBuilder(260);
                        String showTempPicturePath = "";
                        oDshowEx.GetSnapFilePath(frame.SelectedCam.DevPtr, showTempPicturePath1);
                        showTempPicturePath = showTempPicturePath1.ToString();
                        picturePath = showTempPicturePath;
                    }
                    // A PDF cannot be embedded as a picture, so a JPEG copy is saved in the temp
                    // folder.
                    if (System.IO.Path.GetExtension(picturePath.ToLower()) == ".pdf")
                    {
                        picturePath = System.IO.Path.GetTempPath() + System.IO.Path.GetFileNameWithoutExtension(picturePath) + ".jpg";
                        // KoSaveFile of the selected camera's KoWnd writes the JPEG to that temp
                        // path, which then replaces the PDF path as the picture.
                        frame.SelectedCam.KoWnd.KoSaveFile(picturePath, 0);
                    }
                }
                // The picture goes two rows below the next free row, in column B: with k at 5 the
                // anchor cell is B7.
                int new_cols = k + 2;
                if (IsIPCAM_mode == 0)
                {
                    // Size is 30% of the video size of videoInfo[0], or 10% when either side would
                    // exceed 500: 1920 x 1080 gives 576 x 324, too wide, so 192 x 108; 1280 x 720
                    // gives 384 x 216 and stays.
                    int x_pixel = (int)(videoInfo[0].avInfo.nVideoWidth * 0.3);
                    int y_pixel = (int)(videoInfo[0].avInfo.nVideoHeight * 0.3);
                    if (x_pixel > 500 || y_pixel > 500)
                    {
                        x_pixel = (int)(videoInfo[0].avInfo.nVideoWidth * 0.1);
                        y_pixel = (int)(videoInfo[0].avInfo.nVideoHeight * 0.1);
                    }
                    excel.InsertPicture("B" + new_cols, picturePath, x_pixel, y_pixel);
                }
                else
                {
                    int captureHeight = 0, captureWidth = 0;
                    // ReadResToInt parses the selected preview resolution text into width and
                    // height, then the same 30% or 10% rule is applied.
                    ReadResToInt(videoAdj.CbPreviewRes.SelectedItem.ToString(), ref captureWidth, ref captureHeight);
                    int x_pixel = (int)(captureWidth * 0.3);
                    int y_pixel = (int)(captureHeight * 0.3);
                    if (x_pixel > 500 || y_pixel > 500)
                    {
                        x_pixel = (int)(captureWidth * 0.1);
                        y_pixel = (int)(captureHeight * 0.1);
                    }
                    excel.InsertPicture("B" + new_cols, picturePath, x_pixel, y_pixel);
                }

                // Save and display errors are handled here with message 41 and do not reach the
                // outer catch, so the workbook is still disposed just after.
                try
                {
                    excel.SaveFile(filename);
                    excel.DispPlayExcel();

                }
                catch
                {
                    MsgFromIni2(41);
                }
                excel.Dispose();
                excel = null;
            }
            catch
            {
                // Disposes the workbook only if it was created; message 43 covers every other
                // failure, such as a missing selection or an unreadable image.
                if (excel != null)
                    excel.Dispose();
                MsgFromIni2(43);
            }

        }

        /// <summary>
        /// Builds an .xlsx with NPOI from VideoMeasured_output1, whichever screen is selected, adds
        /// the same picture as btOpenExcel, writes the file and opens it with its associated
        /// program. The inner catch closes the stream and rethrows, and the outer catch turns any
        /// failure into message 43.
        /// </summary>
        private void NPOI_Excel()
        {
            string picturePath = null;
            // ToArray copies the list on entry, so the rows written are the list content at that
            // moment.
            string[][] tests = VideoMeasured_output1.ToArray();
            try
            {
                SaveFileDialog s1 = new SaveFileDialog();
                s1.InitialDirectory =
                    Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                s1.Filter = "*.xlsx|*.xlsx";
                s1.FilterIndex = 1;
                s1.Title = "";
                s1.FileName = "";

                //保存到桌面
                if (s1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                NPOI.SS.UserModel.ISheet sheet = null;
                NPOI.SS.UserModel.IWorkbook workbook = null;
                FileStream fs = null;
                string sheetName = "Sheet1"; //默认的
                string fileName = s1.FileName;
                // FileMode.Create overwrites an existing file; the stream is open from here on, so
                // each exit below has to close it.
                fs = new FileStream(fileName, FileMode.Create, System.IO.FileAccess.ReadWrite);

                // .xlsx is tested first because .xls is a prefix of it; with neither extension the
                // workbook stays null, CreateSheet throws, and the export ends with message 43.
                if (fileName.IndexOf(".xlsx") > 0) // 2007版本
                    workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
                else if (fileName.IndexOf(".xls") > 0) // 2003版本
                    workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();


                try
                {
                    sheet = workbook.CreateSheet(sheetName);
                    //设置表背景色：
                    NPOI.SS.UserModel.ICellStyle cellStyle = workbook.CreateCellStyle();
                    cellStyle.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;


                    // NPOI widths are in 1/256 of a character: 5120 is 20 characters, 7680 is 30
                    // and 12800 is 50 for the values column.
                    sheet.SetColumnWidth(0, 5120);
                    sheet.SetColumnWidth(1, 5120 + 2560);
                    sheet.SetColumnWidth(2, 5120 + 5120 + 2560);
                    string text1 = oLang.oReadLangFromIni("ExportText", "text1");
                    string text2 = oLang.oReadLangFromIni("ExportText", "text2");
                    string text3 = oLang.oReadLangFromIni("ExportText", "text3");
                    // The captions go to row index 1, the second sheet row; the first row stays
                    // empty.
                    NPOI.SS.UserModel.IRow headerRow = sheet.CreateRow(1);
                    headerRow.CreateCell(0).SetCellValue(text1);
                    headerRow.CreateCell(1).SetCellValue(text2);
                    headerRow.CreateCell(2).SetCellValue(text3);
                    // Unlike btOpenExcel, the row index follows the list position, so each skipped
                    // placeholder leaves a blank row: with entry 1 empty, entries 0 and 2 land in
                    // rows 2 and 4 and row 3 stays blank.
                    for (int i = 2; i < tests.Length + 2; i++)
                    {
                        //过滤掉空信息
                        if (tests[i - 2][3] == "")
                            continue;
                        string str1 = "";
                        NPOI.SS.UserModel.IRow dataRow = sheet.CreateRow(i);
                        dataRow.CreateCell(0).SetCellValue(tests[i - 2][3]);
                        dataRow.CreateCell(1).SetCellValue(tests[i - 2][2]);
                        NPOI.SS.UserModel.ICell cell = dataRow.CreateCell(2);
                        // Each value cell gets its own wrap-text style so the line breaks inside
                        // it show as separate lines.
                        NPOI.SS.UserModel.ICellStyle style = workbook.CreateCellStyle();
                        style.WrapText = true;
                        for (int i2 = 4; i2 < tests[i - 2].Length; i2++)
                        {
                            // Values are joined with LF alone, which Excel shows as a line break
                            // inside a wrapped cell.
                            str1 += tests[i - 2][i2] + "\n";
                        }
                        cell.SetCellValue(str1.ToString());
                        cell.CellStyle = style;

                    }

                    // Same composite-picture steps as in btOpenExcel; when a file is missing only
                    // the stream is closed before returning, so the file created by
                    // FileMode.Create is left as it is.
                    if (IsIPCAM_mode == 0)
                    {
                        acquire_capture.Enabled = t_Snapshot.Enabled = false;
                        StringBuilder saveBuf0 = new StringBuilder(260);
                        StringBuilder saveBuf = new StringBuilder(260);
                        StringBuilder filename1 = new StringBuilder(260);
                        StringBuilder exten1 = new StringBuilder(260);
                        StringBuilder f11 = new StringBuilder(260);
                        StringBuilder f21 = new StringBuilder(260);
                        StringBuilder pficturePath1 = new StringBuilder(260);
                        saveBuf0.Append("http://" + selectIPCam_IP + "/cgi-bin/images_cgi?channel=0&" + IPCamLogin("IPCamPassword"));

                        saveBuf.Append(frame.PictureSavePath);
                        if (!Directory.Exists(saveBuf.ToString().Trim()))
                            Directory.CreateDirectory(saveBuf.ToString());
                        filename1.Append("a1");
                        exten1.Append(videoAdj.CbSnapFileType.SelectedItem.ToString());

                        if (exten1.ToString() == "")
                        {
                            exten1.Length = 0;
                            exten1.Append(".jpg");
                        }
                        f11.Append(saveBuf.ToString() + "\\" + filename1.ToString() + exten1.ToString());

                        bool done1 = DownloadPicture(saveBuf0.ToString(), f11.ToString(), 12000);
                        if (!done1)
                        {
                            saveBuf0.Length = 0;
                            saveBuf0.Append("http://" + selectIPCam_IP + "/cgi-bin/images_cgi?channel=0&" + IPCamLogin("IPCamPassword2"));
                            DownloadPicture(saveBuf0.ToString(), f11.ToString(), 12000);
                        }
                        pficturePath1.Length = 0;
                        pficturePath1.Append(saveBuf.ToString() + "\\a2.png");
                        MultipleScreen.KoSaveAnyScreenDrawImage(pficturePath1.ToString(), 0);
                        if (!File.Exists(f11.ToString().Trim()))
                        {
                            acquire_capture.Enabled = t_Snapshot.Enabled = true;
                            fs.Close();
                            return;
                        }
                        if (!File.Exists(pficturePath1.ToString().Trim()))
                        {
                            acquire_capture.Enabled = t_Snapshot.Enabled = true;
                            fs.Close();
                            return;
                        }

                        Bitmap bitmap1 = (Bitmap)Image.FromFile(f11.ToString());

                        Bitmap bitmap2 = (Bitmap)Image.FromFile(pficturePath1.ToString());

                        Rectangle rectangle1 = new Rectangle(0, 0, 0, 0);
                        rectangle1.X = 0;
                        rectangle1.Y = 0;

                        rectangle1.Width = bitmap1.Width;
                        rectangle1.Height = bitmap1.Height;

                        Bitmap bitmap3 = new Bitmap(bitmap1.Width, bitmap1.Height, PixelFormat.Format32bppArgb);

                        Graphics graphics1 = Graphics.FromImage(bitmap3);
                        SolidBrush brush = new SolidBrush(Color.White);
                        graphics1.FillRectangle(brush, rectangle1);

                        graphics1.DrawImage(bitmap1, 0, 0, bitmap1.Width, bitmap1.Height);//创建第一个图像

                        graphics1.DrawImage(bitmap2, 0, 0, bitmap1.Width, bitmap1.Height);//创建第二个图像

                        filename1.Length = 0;
                        filename1.Append(DateTime.Now.ToString("yyyyMMddHHmmss"));
                        exten1.Length = 0;
                        exten1.Append(videoAdj.CbSnapFileType.SelectedItem.ToString());

                        if (exten1.ToString() == "")
                        {
                            exten1.Length = 0;
                            exten1.Append(".jpg");
                        }
                        f21.Length = 0;
                        f21.Append(saveBuf.ToString() + "\\" + filename1.ToString() + exten1.ToString());

                        bitmap3.Save(f21.ToString());

                        bitmap1.Dispose();
                        bitmap1 = null;
                        bitmap2.Dispose();
                        bitmap2 = null;
                        bitmap3.Dispose();
                        bitmap3 = null;
                        if (File.Exists(f11.ToString().Trim()))
                            File.Delete(f11.ToString());
                        if (File.Exists(pficturePath1.ToString().Trim()))
                            File.Delete(pficturePath1.ToString());
                        if (File.Exists(f21.ToString().Trim()))
                            olv.LoadDoc2ListView(f21.ToString(), IntPtr.Zero);
                        acquire_capture.Enabled = t_Snapshot.Enabled = true;
                        picturePath = f21.ToString();
                    }
                    else
                    {
                        if (Is_WiresssCam_Top_)
                        {
                            picturePath = WiresssCam_Top_WSnapshot_path;
                        }
                        else
                        {
                            StringBuilder showTempPicturePath1 = new StringBuilder(260);
                            String showTempPicturePath = "";
                            oDshowEx.GetSnapFilePath(frame.SelectedCam.DevPtr, showTempPicturePath1);
                            showTempPicturePath = showTempPicturePath1.ToString();
                            picturePath = showTempPicturePath;
                        }
                        // As in btOpenExcel, a PDF snapshot is re-saved as a JPEG in the temp
                        // folder under its base name, so File.ReadAllBytes below reads image data.
                        if (System.IO.Path.GetExtension(picturePath.ToLower()) == ".pdf")
                        {
                            picturePath = System.IO.Path.GetTempPath() + System.IO.Path.GetFileNameWithoutExtension(picturePath) + ".jpg";
                            frame.SelectedCam.KoWnd.KoSaveFile(picturePath, 0);
                        }

                    }

                    // SetKoaxMesure gets the fields igeWidth and igeHeigh by ref; their values
                    // afterwards give the picture's aspect ratio.
                    SetKoaxMesure(picturePath, ref igeWidth, ref igeHeigh);
                    //这一段代码解决放大多少倍缩小多少倍的问题
                    double number = (double)igeWidth / igeHeigh;
                    int x = 0;
                    int y = 0;
                    if (number > 1.5)
                    {
                        x = 3;
                        y = 20;
                    }
                    else
                    {
                        x = 3;
                        y = 32;
                    }
                    //插入图片代码解决  插入单元格问题
                    byte[] data = System.IO.File.ReadAllBytes(picturePath);
                    int pictureIdx = workbook.AddPicture(data, NPOI.SS.UserModel.PictureType.JPEG);
                    NPOI.XSSF.UserModel.XSSFCreationHelper help = workbook.GetCreationHelper() as NPOI.XSSF.UserModel.XSSFCreationHelper;
                    // The casts target the XSSF types, so they only match the .xlsx workbook.
                    NPOI.XSSF.UserModel.XSSFDrawing patriarch = sheet.CreateDrawingPatriarch() as NPOI.XSSF.UserModel.XSSFDrawing;
                    int row1 = 0;
                    int col1 = tests.Length+2;
                    // In NPOI's order (dx1, dy1, dx2, dy2, col1, row1, col2, row2) the picture
                    // starts at column 0 and row tests.Length + 2 and ends at column 3 and row
                    // tests.Length + 2 + y; with 4 entries and a ratio of 1.78 that is rows 6 to
                    // 26.
                    NPOI.XSSF.UserModel.XSSFClientAnchor anchor = new NPOI.XSSF.UserModel.XSSFClientAnchor(0, 0, 300, 200, row1, col1, row1 + x, col1 + y);
                    NPOI.XSSF.UserModel.XSSFPicture shape = patriarch.CreatePicture(anchor, pictureIdx) as NPOI.XSSF.UserModel.XSSFPicture;
                    // Write puts the whole workbook into the stream, which is closed before
                    // Process.Start so the file on disk is complete.
                    workbook.Write(fs);
                    fs.Close();

                    // Opens the saved file with the program associated with its extension.
                    System.Diagnostics.Process.Start(s1.FileName);
                }
                catch (Exception)
                {
                    // Closes the stream on any failure after it was opened and rethrows, so the
                    // outer catch shows message 43.
                    fs.Close();
                    throw;
                }

            }
            catch
            {
                MsgFromIni2(43);
            }
        }
       #endregion

        /// <summary>
        /// Rebuilds the result list of the selected screen from the calculation text and lists it
        /// in tbResult. With IsIPCAM_mode 0 the text comes from MultipleScreen, otherwise from the
        /// selected camera's KoWnd; the parsing is the same in both branches. Each entity becomes a
        /// string array stored, in read order, in VideoMeasured_output1 for screen 0 or
        /// VideoMeasured_output2 for screen 1, with empty placeholders for skipped types, and these
        /// arrays are what the export methods write.
        /// </summary>
        private void VideoChangeDemarcateUnitOutData()
        {
            if (IsIPCAM_mode == 0)
            {
                tbResult.Text = "";

                // The last selected panel wins and with none selected the index stays 0; for an
                // index other than 0 or 1 nothing is cleared or stored, but tbResult is still
                // filled.
                int index = 0;
                PanelEx[] pnls = frame.openCams.DispalyScreens;
                foreach (PanelEx pnl in pnls)
                {
                    if (pnl.Selected)
                    {
                        index = pnl.Index;
                    }
                }

                //清空历史属性数据
                if (index == 0)
                {
                    VideoMeasured_output1.Clear();
                }
                if (index == 1)
                {
                    VideoMeasured_output2.Clear();
                }
                // The text is read page by page, with the same argument 10 passed to the count and
                // to each page read.
                int j = MultipleScreen.KoGetCalcTextPageCount(10);
                for (int k = 0; k < j; k++)
                {
                    string text = MultipleScreen.KoGetCalcText(k, 10);

                    // Splitting on CRLF followed by id, ignoring case, cuts the text into entity
                    // blocks; piece 0, whatever comes before the first id, is ignored.
                    string[] str1 = Regex.Split(text, "\r\nid", RegexOptions.IgnoreCase);

                    for (int i = 1; i < str1.Length; i++)
                    {
                        string str2 = str1[i];
                        // The split removed its marker, so it is put back with an extra entity
                        // line; after the CRLF split below, element 0 is entity and element 1
                        // begins with id.
                        str1[i] = "\r\nentity\r\nid" + str1[i];
                        // alreadyMesure is set once any entity is found, even one that is skipped
                        // below.
                        alreadyMesure = true;
                        str2 = str1[i];

                        // Entities of these three types are skipped before any text is translated.
                        // Their raw "type=NN" marker must still be present for the check to match,
                        // so these checks have to stay ahead of the Replace calls.
                        // These three types are kept as empty entries, so list positions keep matching the
                        // calculation indexes.
                        if (str2.IndexOf("type=55") > -1 || str2.IndexOf("type=94") > -1 || str2.IndexOf("type=95") > -1)
                        {
                            // Placeholders have four empty elements, so element 3 is empty and
                            // both export methods leave them out.
                            if (index == 0)
                                VideoMeasured_output1.Add(new string[] { "", "", "", "" });
                            if (index == 1)
                                VideoMeasured_output2.Add(new string[] { "", "", "", "" });
                        }
                        int result = str2.IndexOf("type=55");   //使用KoDraw的API获得的类型为55的字符串，为计数的文本输入位置   
                        if (result > -1)
                            continue;

                        int result2 = str2.IndexOf("type=94");   //序列号属性
                        if (result2 > -1)
                            continue;

                        int result3 = str2.IndexOf("type=95");   //条码属性
                        if (result3 > -1)
                            continue;

                        // Replace is ordinal and case-sensitive and runs over the whole block,
                        // values included; a key that appears inside an earlier translation would
                        // be replaced too, so mind the order when adding keys.
                        str2 = str2.Replace("length", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
                        str2 = str2.Replace("perimeter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
                        str2 = str2.Replace("calcCircumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_calcCircumference"));
                        str2 = str2.Replace("circumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_circumference")); ;
                        str2 = str2.Replace("radius", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Radius"));
                        str2 = str2.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                        str2 = str2.Replace("width", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Width"));
                        str2 = str2.Replace("height", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Height"));
                        str2 = str2.Replace("l_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
                        str2 = str2.Replace("s_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_ShortDiameter"));
                        str2 = str2.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                        str2 = str2.Replace("size", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Area"));
                        str2 = str2.Replace("distance", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));

                        // Type markers become tool captions from the measure section; type=57 and
                        // type=91 both map to ToolTipText_bt9.
                        str2 = str2.Replace("type=48", oLang.oReadLangFromIni("measure", "ToolTipText_bt1"));
                        str2 = str2.Replace("type=49", oLang.oReadLangFromIni("measure", "ToolTipText_bt5"));
                        str2 = str2.Replace("type=50", oLang.oReadLangFromIni("measure", "ToolTipText_bt12"));
                        str2 = str2.Replace("type=51", oLang.oReadLangFromIni("measure", "ToolTipText_bt13"));
                        str2 = str2.Replace("type=52", oLang.oReadLangFromIni("measure", "ToolTipText_bt7"));
                        str2 = str2.Replace("type=53", oLang.oReadLangFromIni("measure", "ToolTipText_bt6"));
                        str2 = str2.Replace("type=54", oLang.oReadLangFromIni("measure", "ToolTipText_bt4"));
                        str2 = str2.Replace("type=55", oLang.oReadLangFromIni("measure", "ToolTipText_bt0"));
                        str2 = str2.Replace("type=56", oLang.oReadLangFromIni("measure", "ToolTipText_bt10"));
                        str2 = str2.Replace("type=57", oLang.oReadLangFromIni("measure", "ToolTipText_bt9"));
                        str2 = str2.Replace("type=58", oLang.oReadLangFromIni("measure", "ToolTipText_bt16"));
                        str2 = str2.Replace("type=59", oLang.oReadLangFromIni("measure", "ToolTipText_bt2"));
                        str2 = str2.Replace("type=83", oLang.oReadLangFromIni("measure", "ToolTipText_bt8"));
                        str2 = str2.Replace("type=85", oLang.oReadLangFromIni("measure", "ToolTipText_bt15"));
                        str2 = str2.Replace("type=86", oLang.oReadLangFromIni("measure", "ToolTipText_bt14"));
                        str2 = str2.Replace("type=87", oLang.oReadLangFromIni("measure", "ToolTipText_bt19"));
                        str2 = str2.Replace("type=88", oLang.oReadLangFromIni("measure", "ToolTipText_bt18"));
                        str2 = str2.Replace("type=89", oLang.oReadLangFromIni("measure", "ToolTipText_bt17"));
                        str2 = str2.Replace("type=90", oLang.oReadLangFromIni("measure", "ToolTipText_bt3"));
                        str2 = str2.Replace("type=91", oLang.oReadLangFromIni("measure", "ToolTipText_bt9"));

                        // The index= prefix and [entity] tags are stripped before the block is
                        // split into lines.
                        str2 = str2.Replace("index=", "");
                        str2 = str2.Replace("[entity]", "");

                        // Empty lines are dropped, so element numbers count only non-empty lines.
                        string[] strArray = str2.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        if (index == 0)
                        {
                            VideoMeasured_output1.Add(strArray);
                        }
                        if (index == 1)
                        {
                            VideoMeasured_output2.Add(strArray);
                        }
                        // When the application's product name matches this value only element 2 is
                        // shown as the heading; otherwise element 3 is written right before it, so
                        // the block needs at least four lines there and three here.
                        if (Application.ProductName == "TalmeLix")
                        {
                            tbResult.AppendText(strArray[2]);
                        }
                        else
                        {
                            tbResult.AppendText(strArray[3] + strArray[2]);
                        }
                        tbResult.AppendText("\r\n");

                        // Remaining lines are listed one per line, and a blank line separates
                        // entities.
                        for (int n = 4; n < strArray.Length; n++)
                        {
                            tbResult.AppendText(strArray[n]);
                            tbResult.AppendText("\r\n");
                        }

                        tbResult.AppendText("\r\n");
                    }
                }
            }
            else
            {
                // Same processing as the first branch with the text taken from the selected
                // camera's KoWnd; a change to the parsing has to be made in both branches.
                tbResult.Text = "";
                int index = 0;

                PanelEx[] pnls = frame.openCams.DispalyScreens;
                foreach (PanelEx pnl in pnls)
                {
                    if (pnl.Selected)
                    {
                        index = pnl.Index;
                    }
                }

                //清空历史属性数据
                if (index == 0)
                {
                    VideoMeasured_output1.Clear();
                }
                if (index == 1)
                {
                    VideoMeasured_output2.Clear();
                }


                // Page count and page text come from the selected camera's KoWnd with the same
                // argument 10.
                int j = frame.SelectedCam.KoWnd.KoGetCalcTextPageCount(10);
                for (int k = 0; k < j; k++)
                {
                    string text = frame.SelectedCam.KoWnd.KoGetCalcText(k, 10);

                    string[] str1 = Regex.Split(text, "\r\nid", RegexOptions.IgnoreCase);

                    for (int i = 1; i < str1.Length; i++)
                    {
                        string str2 = str1[i];
                        str1[i] = "\r\nentity\r\nid" + str1[i];
                        alreadyMesure = true;
                        str2 = str1[i];

                        // These three types are kept as empty entries, so list positions keep matching the
                        // calculation indexes.
                        if (str2.IndexOf("type=55") > -1 || str2.IndexOf("type=94") > -1 || str2.IndexOf("type=95") > -1)
                        {
                            // Empty four-element placeholders, as in the first branch, so exports
                            // skip these positions.
                            if (index == 0)
                                VideoMeasured_output1.Add(new string[] { "", "", "", "" });
                            if (index == 1)
                                VideoMeasured_output2.Add(new string[] { "", "", "", "" });
                        }
                        int result = str2.IndexOf("type=55");   //使用KoDraw的API获得的类型为55的字符串，为计数的文本输入位置   
                        if (result > -1)
                            continue;

                        int result2 = str2.IndexOf("type=94");   //序列号属性
                        if (result2 > -1)
                            continue;

                        int result3 = str2.IndexOf("type=95");   //条码属性
                        if (result3 > -1)
                            continue;

                        // Same translation table as in the first branch, in the same order.
                        str2 = str2.Replace("length", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
                        str2 = str2.Replace("perimeter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
                        str2 = str2.Replace("calcCircumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_calcCircumference"));
                        str2 = str2.Replace("circumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_circumference")); ;
                        str2 = str2.Replace("radius", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Radius"));
                        str2 = str2.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                        str2 = str2.Replace("width", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Width"));
                        str2 = str2.Replace("height", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Height"));
                        str2 = str2.Replace("l_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
                        str2 = str2.Replace("s_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_ShortDiameter"));
                        str2 = str2.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                        str2 = str2.Replace("size", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Area"));
                        str2 = str2.Replace("distance", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));

                        str2 = str2.Replace("type=48", oLang.oReadLangFromIni("measure", "ToolTipText_bt1"));
                        str2 = str2.Replace("type=49", oLang.oReadLangFromIni("measure", "ToolTipText_bt5"));
                        str2 = str2.Replace("type=50", oLang.oReadLangFromIni("measure", "ToolTipText_bt12"));
                        str2 = str2.Replace("type=51", oLang.oReadLangFromIni("measure", "ToolTipText_bt13"));
                        str2 = str2.Replace("type=52", oLang.oReadLangFromIni("measure", "ToolTipText_bt7"));
                        str2 = str2.Replace("type=53", oLang.oReadLangFromIni("measure", "ToolTipText_bt6"));
                        str2 = str2.Replace("type=54", oLang.oReadLangFromIni("measure", "ToolTipText_bt4"));
                        str2 = str2.Replace("type=55", oLang.oReadLangFromIni("measure", "ToolTipText_bt0"));
                        str2 = str2.Replace("type=56", oLang.oReadLangFromIni("measure", "ToolTipText_bt10"));
                        str2 = str2.Replace("type=57", oLang.oReadLangFromIni("measure", "ToolTipText_bt9"));
                        str2 = str2.Replace("type=58", oLang.oReadLangFromIni("measure", "ToolTipText_bt16"));
                        str2 = str2.Replace("type=59", oLang.oReadLangFromIni("measure", "ToolTipText_bt2"));
                        str2 = str2.Replace("type=83", oLang.oReadLangFromIni("measure", "ToolTipText_bt8"));
                        str2 = str2.Replace("type=85", oLang.oReadLangFromIni("measure", "ToolTipText_bt15"));
                        str2 = str2.Replace("type=86", oLang.oReadLangFromIni("measure", "ToolTipText_bt14"));
                        str2 = str2.Replace("type=87", oLang.oReadLangFromIni("measure", "ToolTipText_bt19"));
                        str2 = str2.Replace("type=88", oLang.oReadLangFromIni("measure", "ToolTipText_bt18"));
                        str2 = str2.Replace("type=89", oLang.oReadLangFromIni("measure", "ToolTipText_bt17"));
                        str2 = str2.Replace("type=90", oLang.oReadLangFromIni("measure", "ToolTipText_bt3"));
                        str2 = str2.Replace("type=91", oLang.oReadLangFromIni("measure", "ToolTipText_bt9"));

                        str2 = str2.Replace("index=", "");
                        str2 = str2.Replace("[entity]", "");

                        // Line split without empty entries; element numbering matches the first
                        // branch.
                        string[] strArray = str2.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        if (index == 0)
                        {
                            VideoMeasured_output1.Add(strArray);
                        }
                        if (index == 1)
                        {
                            VideoMeasured_output2.Add(strArray);
                        }
                        // Same heading rule as in the first branch, depending on the application's
                        // product name.
                        if (Application.ProductName == "TalmeLix")
                        {
                            tbResult.AppendText(strArray[2]);
                        }
                        else
                        {
                            tbResult.AppendText(strArray[3] + strArray[2]);
                        }
                        tbResult.AppendText("\r\n");

                        for (int n = 4; n < strArray.Length; n++)
                        {
                            tbResult.AppendText(strArray[n]);
                            tbResult.AppendText("\r\n");
                        }

                        tbResult.AppendText("\r\n");
                    }
                }
            }
        }
    }
}
