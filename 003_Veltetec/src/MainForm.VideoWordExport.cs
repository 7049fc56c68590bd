/*
 * Exports the current measurement list and a camera snapshot into a Word document, in two separate
 * ways. btOpenword_TalmeLix drives an installed Word through Office interop and writes a .doc,
 * choosing VideoMeasured_output1 or VideoMeasured_output2 by the display index. NPOI_Word builds a
 * .docx in memory with NPOI, needs no Word process, and always reads VideoMeasured_output1. Both
 * ask for a target file first and return without writing if the dialog is cancelled, put the image
 * into a last table row that spans all columns, save, and then open the saved file with its
 * default application. Failures are caught and reported through MsgFromIni2 with a message number
 * instead of being thrown.
 */
using System.Diagnostics;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using System.Threading;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Builds the .doc with a live Word instance: a two-column table with a header row, one row
        /// per measurement and a final merged row holding the snapshot. wordApp is declared outside
        /// the try so the finally block can hand it to QuitWordUnsaved on every exit, including the
        /// early return when the dialog is cancelled and any exception.
        /// </summary>
        private void btOpenword_TalmeLix()
        {
            string savepath=null;
            // Stays null until Word is started and is reset to null after a successful Quit, so
            // QuitWordUnsaved gets a live instance only when the save block did not complete.
            Microsoft.Office.Interop.Word.Application wordApp = null;
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);//设置保存路径为：桌面
                saveFileDialog1.Filter = "*.doc|*.doc";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.Title = "Word导出";                                         // 设置保存对话框的标题
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;             // 判断用户是否正确的选择了文件名
                // Missing.Value is passed for every optional COM parameter so Word applies its own
                // defaults.
                object oMissing = System.Reflection.Missing.Value;             // 定义空状态
                object strName = saveFileDialog1.FileName;                        // 保存文件对话框中输入的文件名
                wordApp = new Microsoft.Office.Interop.Word.Application(); // 实例一个word应用程序对
                Microsoft.Office.Interop.Word.Document doc = wordApp.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                //////////////////////**********视频截图*****///////////
                doc.PageSetup.Orientation = Microsoft.Office.Interop.Word.WdOrientation.wdOrientLandscape;  //横向                  
                // Orientation is set first, then width and height are set explicitly to 21 cm by
                // 29.7 cm, the A4 portrait measurements, converted by CentimetersToPoints into the
                // points Word uses.
                doc.PageSetup.PageWidth = wordApp.CentimetersToPoints((float)21);
                doc.PageSetup.PageHeight = wordApp.CentimetersToPoints((float)29.7);
                wordApp.Selection.ParagraphFormat.LineSpacing = (float) 15;

                // The selection is moved down 14 lines (wdLine units) and a paragraph is typed
                // before the table is placed at the selection's range.
                object count = 14;
                object wdLine = (Microsoft.Office.Interop.Word.WdUnits.wdLine);
                wordApp.Selection.MoveDown(ref wdLine, ref count, ref oMissing);
                wordApp.Selection.TypeParagraph();
                // The table starts with 2 rows and 2 columns: row 1 is the header and row 2
                // becomes the first data row; every later row is added by the loops below.
                Microsoft.Office.Interop.Word.Table table = doc.Tables.Add(wordApp.Selection.Range, 2, 2, ref oMissing, ref oMissing);
                table.Borders.OutsideLineStyle = Microsoft.Office.Interop.Word.WdLineStyle.wdLineStyleThickThinLargeGap;   //表格边框
                table.Borders.InsideLineStyle = Microsoft.Office.Interop.Word.WdLineStyle.wdLineStyleSingle;                   //表格边框
                // Widths are in points: 180 for column 1 and 250 for column 2.
                table.Columns[1].Width = 180;                                                 //列宽
                table.Columns[2].Width = 250;
                wordApp.Selection.Cells.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;//单元格内容垂直居中  
                // Header texts come from the ExportText section of the language ini, keys text2
                // and text3.
                table.Cell(1, 1).Range.Text = oLang.oReadLangFromIni("ExportText", "text2");
                table.Cell(1, 2).Range.Text = oLang.oReadLangFromIni("ExportText", "text3");
                ////////////////////////测量信息//////////////////
                int MeasureType = GetDispalyScreensIndex();
                // The screen index chooses the list that fills the table: 0 reads
                // VideoMeasured_output1, 1 reads VideoMeasured_output2, and any other value leaves
                // only the header row and the empty second row.
                if (MeasureType == 0)
                {
                    // Entry k (from 0) goes into table row k+2, and each iteration, filled or
                    // skipped, appends one row, so the row after the last entry is always present
                    // and empty. Example: with 3 entries rows 2 to 4 are written, the table grows
                    // to 5 rows, and row 5 is merged below for the picture.
                    for (int i = 2; i < VideoMeasured_output1.Count + 2; i++)
                    {
                        // An entry whose field 3 is empty still consumes a row, which is left
                        // blank, so row numbers stay aligned with entry indexes.
                        if (VideoMeasured_output1[i-2][3] == "") { doc.Content.Tables[1].Rows.Add(ref oMissing); continue; }
                            // Column 1 shows field 2; column 2 starts with field 4 and then gets
                            // fields 5 onward appended one by one.
                            table.Cell(i, 1).Range.Text = VideoMeasured_output1[i-2][2];
                        table.Cell(i, 2).Range.Text = VideoMeasured_output1[i-2][4];
                        // Each append re-reads the cell's current Range.Text and writes back the
                        // joined string.
                        for (int j = 5; j < VideoMeasured_output1[i-2].Length; j++)
                        {
                            table.Cell(i, 2).Range.Text = table.Cell(i, 2).Range.Text + VideoMeasured_output1[i-2][j];
                        }
                        doc.Content.Tables[1].Rows.Add(ref oMissing);
                    }
                }
                if (MeasureType == 1 )
                {
                    // Same row layout as the first list, applied to VideoMeasured_output2.
                    for (int i = 2; i < VideoMeasured_output2.Count + 2; i++)
                    {
                        if (VideoMeasured_output2[i - 2][3] == "") { doc.Content.Tables[1].Rows.Add(ref oMissing); continue; }
                        table.Cell(i, 1).Range.Text = VideoMeasured_output2[i - 2][2];
                        table.Cell(i, 2).Range.Text = VideoMeasured_output2[i - 2][4];
                        for (int j = 5; j < VideoMeasured_output2[i - 2].Length; j++)
                        {
                            table.Cell(i, 2).Range.Text = table.Cell(i, 2).Range.Text + VideoMeasured_output2[i - 2][j];
                        }
                        doc.Content.Tables[1].Rows.Add(ref oMissing);
                    }
                }
                /////////////////////////视频截图/////////////////
                StringBuilder strSavePath = new StringBuilder(260);
                // GetSnapFilePath fills the 260-character buffer with the snapshot file path for
                // the selected camera, identified by its DevPtr.
                oDshowEx.GetSnapFilePath(frame.SelectedCam.DevPtr, strSavePath);
                savepath = strSavePath.ToString();
                
                // 如果是PDF文件,那么另存为jpg格式
                if (Path.GetExtension(savepath.ToLower()) == ".pdf")
                {
                    // When the snapshot path ends in .pdf (compared in lower case), KoSaveFile
                    // writes a .jpg with the same base name into the temp folder and that path is
                    // used instead; the thread then pauses 300 ms before the file is read.
                    savepath = Path.GetTempPath() + Path.GetFileNameWithoutExtension(savepath) + ".jpg";
                    frame.SelectedCam.KoWnd.KoSaveFile(savepath, 0);
                    System.Threading.Thread.Sleep(300);
                }

                // The index is read again to pick the same list; its Count + 2 is the trailing
                // empty row, which is merged across both columns and selected so the picture lands
                // there.
                MeasureType = GetDispalyScreensIndex();
                if (MeasureType == 0)
                    {
                    table.Cell(VideoMeasured_output1.Count + 2,1).Merge(table.Cell(VideoMeasured_output1.Count + 2, 2));    //合并单元格
                    table.Cell(VideoMeasured_output1.Count + 2, 1).Select();
                }
                if (MeasureType == 1 )
                {
                    table.Cell(VideoMeasured_output2.Count + 2, 1).Merge(table.Cell(VideoMeasured_output2.Count + 2, 2));    //合并单元格
                    table.Cell(VideoMeasured_output2.Count + 2, 1).Select();
                }
                // Alignment applies to the current selection, which is now the merged cell,
                // centring its content vertically and horizontally.
                wordApp.Selection.Cells.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;//单元格内容垂直居中  
                wordApp.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;     //  水平居中
                string cc = savepath;
                // AddPicture arguments: LinkToFile false and SaveWithDocument true embed the image
                // in the file rather than linking it, and mm is the merged cell's range.
                object wrapR = false;            
                object fff = true;
                object mm = wordApp.Selection.Range;
                wordApp.ActiveDocument.InlineShapes.AddPicture(cc, ref wrapR, ref fff, ref mm);   // true跟进比例     
                // InlineShapes[1] is the picture just added, as this new document has no other
                // inline shape; it is sized to 300 by 200 points regardless of the image's own
                // proportions.
                wordApp.ActiveDocument.InlineShapes[1].Width = 300f;
                wordApp.ActiveDocument.InlineShapes[1].Height = 200f;
                // The inline picture is converted to a floating Shape so that its wrapping can be
                // set to square.
                Microsoft.Office.Interop.Word.Shape thisShape = wordApp.ActiveDocument.InlineShapes[1].ConvertToShape();       //处理文字_图片的环绕问题
                thisShape.WrapFormat.Type = Microsoft.Office.Interop.Word.WdWrapType.wdWrapSquare;

                //保存文档  
                try
                {
                    // SaveAs receives the dialog's file name; every other save option is left at
                    // Word's defaults.
                    doc.SaveAs(ref strName, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);


                    // Word is closed and quit here, and wordApp is set to null so the finally
                    // block does not act on an instance that has already quit.
                    doc.Close(ref oMissing, ref oMissing, ref oMissing);
                    wordApp.Quit(ref oMissing, ref oMissing, ref oMissing);
                    wordApp = null;
                    // Process.Start with a file path opens the saved .doc in the application
                    // registered for that file type.
                    System.Diagnostics.Process.Start(saveFileDialog1.FileName);//打开打印的文件
                }
                catch 
                {
                    // Message 41 reports a failure while saving, closing or opening the file; the
                    // outer handler is not reached in that case.
                    MsgFromIni2(41);
                }
        }
        catch 
            {
                // Message 42 covers any failure before the save step, such as starting Word or
                // filling the table.
                MsgFromIni2(42);
            }
            finally
            {
                // Runs on every exit path; after a successful save it receives null.
                QuitWordUnsaved(wordApp);
            }
}
 /// <summary>
 /// 导出测量数据和截图到文档
 /// </summary>
        private void NPOI_Word()
        {
            // Everything is built in memory with NPOI, so no Word installation is involved. The
            // table always takes its rows from VideoMeasured_output1, copied into an array here,
            // whatever screen is displayed.
            string[][] temp = VideoMeasured_output1.ToArray();
            string savepath = null;
            //设置word文档属性
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);//设置保存路径为：桌面
                saveFileDialog1.Filter = "*.docx|*.docx";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.Title = "";//大标题
                saveFileDialog1.FileName = "";
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;             // 判断用户是否正确的选择了文件名
                // fs is opened later on the picture file; ms collects the finished document before
                // SaveToFile writes it to the chosen path.
                FileStream fs = null;
                MemoryStream ms = new MemoryStream();
                //创建文档对象
                NPOI.XWPF.UserModel.XWPFDocument doc = new NPOI.XWPF.UserModel.XWPFDocument();
                //设置纸张大小为A4
                doc.Document.body.sectPr = new NPOI.OpenXmlFormats.Wordprocessing.CT_SectPr();
                NPOI.OpenXmlFormats.Wordprocessing.CT_SectPr p = doc.Document.body.sectPr;
                // Page size is in twentieths of a point: 11906 by 16838 is the A4 portrait sheet,
                // 210 by 297 mm.
                p.pgSz.h = 16838;
                p.pgSz.w = 11906;

                //添加大标题
                NPOI.OpenXmlFormats.Wordprocessing.CT_P titleP = doc.Document.body.AddNewP();
                // The title paragraph is centred; its run is styled 黑体, size 44 half-points (22
                // pt), bold and red (FF0000).
                titleP.AddNewPPr().AddNewJc().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Jc.center;
                NPOI.XWPF.UserModel.XWPFParagraph titlePar = new NPOI.XWPF.UserModel.XWPFParagraph(titleP, doc);
                NPOI.XWPF.UserModel.XWPFRun titleRun = titlePar.CreateRun();
                titleRun.GetCTR().AddNewRPr().AddNewRFonts().ascii = "黑体";
                titleRun.GetCTR().AddNewRPr().AddNewRFonts().eastAsia = "黑体";
                titleRun.GetCTR().AddNewRPr().AddNewRFonts().hint = NPOI.OpenXmlFormats.Wordprocessing.ST_Hint.eastAsia;
                titleRun.GetCTR().AddNewRPr().AddNewSz().val = 44;
                titleRun.GetCTR().AddNewRPr().AddNewSzCs().val = 44;
                titleRun.GetCTR().AddNewRPr().AddNewB().val = true;
                titleRun.GetCTR().AddNewRPr().AddNewColor().val = "FF0000";


                //添加副标题
                NPOI.OpenXmlFormats.Wordprocessing.CT_P btitleP = doc.Document.body.AddNewP();
                // The second paragraph is justified, with a first-line indent computed by
                // Indentation from the font name, size 21, a count of 2 and the regular style.
                btitleP.AddNewPPr().AddNewJc().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Jc.both;
                NPOI.XWPF.UserModel.XWPFParagraph btitlePar = new NPOI.XWPF.UserModel.XWPFParagraph(btitleP, doc);
                btitlePar.IndentationFirstLine = Indentation("宋体", 21, 2, System.Drawing.FontStyle.Regular);//左缩进 
                // Line spacing 400 with the atLeast rule sets a minimum line height of 400
                // twentieths of a point, that is 20 pt.
                btitleP.AddNewPPr().AddNewSpacing().line = "400";
                btitleP.AddNewPPr().AddNewSpacing().lineRule= NPOI.OpenXmlFormats.Wordprocessing.ST_LineSpacingRule.atLeast;  //最小值
                NPOI.XWPF.UserModel.XWPFRun btitleRun = btitlePar.CreateRun();
                NPOI.OpenXmlFormats.Wordprocessing.CT_RPr qq = btitleRun.GetCTR().AddNewRPr();
                NPOI.OpenXmlFormats.Wordprocessing.CT_Fonts f = qq.AddNewRFonts();
                f.ascii = "微软雅黑";
                f.eastAsia = "微软雅黑";
                // Size 21 is in half-points, 10.5 pt.
                qq.AddNewSz().val = 21;
                qq.AddNewSzCs().val = 21;

                //添加表格
                NPOI.XWPF.UserModel.XWPFTable table1 = doc.CreateTable(temp.Length + 2, 3);
                //设置表格样式
                NPOI.OpenXmlFormats.Wordprocessing.CT_Tbl p1 = doc.Document.body.GetTblArray()[0];
                // The table was created with temp.Length + 2 rows and 3 columns: row 0 for
                // headers, one row per entry and one spare row removed after the loop.
                // GetTblArray()[0] is its underlying XML since it is the first table in the body.
                NPOI.OpenXmlFormats.Wordprocessing.CT_TblPr tblStyle = p1.AddNewTblPr();
                // Table width 8000 in dxa, twentieths of a point, about 5.6 inches.
                tblStyle.AddNewTblW().w = "8000";
                tblStyle.AddNewTblW().type = NPOI.OpenXmlFormats.Wordprocessing.ST_TblWidth.dxa;
                // tblpPr makes the table float: 400 and 365 are its X and Y offsets in twentieths
                // of a point, measured from the page horizontally and from the text vertically,
                // with 180 of clearance on the left and right.
                tblStyle.tblpPr = new NPOI.OpenXmlFormats.Wordprocessing.CT_TblPPr();
                tblStyle.tblpPr.tblpX = "400";
                tblStyle.tblpPr.tblpY = "365";
                tblStyle.tblpPr.leftFromText = 180;
                tblStyle.tblpPr.rightFromText = 180;
                tblStyle.tblpPr.vertAnchor = NPOI.OpenXmlFormats.Wordprocessing.ST_VAnchor.text;//文字对正
                tblStyle.tblpPr.horzAnchor = NPOI.OpenXmlFormats.Wordprocessing.ST_HAnchor.page;//页面对正
                //设置表格第一行的样式
                //设置表格宽度
                var m = table1.GetRow(0).GetCell(0).GetCTTc().AddNewTcPr();
                // Only the first two header cells get an explicit width of 1500 dxa; the third has
                // none set here.
                m.tcW = new NPOI.OpenXmlFormats.Wordprocessing.CT_TblWidth();
                m.tcW.w = "1500";
                m.tcW.type = NPOI.OpenXmlFormats.Wordprocessing.ST_TblWidth.dxa;
                var n = table1.GetRow(0).GetCell(1).GetCTTc().AddNewTcPr();
                n.tcW = new NPOI.OpenXmlFormats.Wordprocessing.CT_TblWidth();
                n.tcW.w = "1500";
                n.tcW.type = NPOI.OpenXmlFormats.Wordprocessing.ST_TblWidth.dxa;
                //为第一行添加内容
                table1.GetRow(0).GetCell(0).SetText(oLang.oReadLangFromIni("ExportText", "text1"));
                // Headers come from the ExportText section, keys text1 to text3, for columns 0 to
                // 2.
                table1.GetRow(0).GetCell(1).SetText(oLang.oReadLangFromIni("ExportText", "text2"));
                table1.GetRow(0).GetCell(2).SetText(oLang.oReadLangFromIni("ExportText", "text3"));
                //添加表格内容。
                for (int i = 2; i < temp.Length + 2; i++)
                {
                    // Entry k (from 0) is written to row k+1, below the header; an entry with an
                    // empty field 3 leaves its row blank but keeps the numbering.
                    if (temp[i - 2][3] == "") { continue; }

                    // Columns hold fields 3, 2 and 4 in that order; fields 5 onward become extra
                    // paragraphs in the third cell, one per field. Example: an entry with 7 fields
                    // gives the third cell field 4 plus two paragraphs for fields 5 and 6.
                    table1.GetRow(i - 1).GetCell(0).SetText(temp[i - 2][3]);
                    table1.GetRow(i - 1).GetCell(1).SetText(temp[i - 2][2]);
                    table1.GetRow(i - 1).GetCell(2).SetText(temp[i - 2][4]);
                    for (int j = 5; j < temp[i - 2].Length; j++)
                    {
                        var para = table1.GetRow(i - 1).GetCell(2).AddParagraph();//多段落表格
                        NPOI.XWPF.UserModel.XWPFRun ppprrr = para.CreateRun();
                        ppprrr.SetText(temp[i - 2][j]);
                    }
                }
                // The spare last row is dropped. Example: with 3 entries the table was created
                // with 5 rows, rows 1 to 3 hold data and row 4 is removed.
                table1.RemoveRow(table1.Rows.Count - 1);//去除一列多余的标签号 
                //为表格添加最后一行--合并单元格
                NPOI.OpenXmlFormats.Wordprocessing.CT_Row row = new NPOI.OpenXmlFormats.Wordprocessing.CT_Row();
                // Two rows are appended, each built from a new CT_Row with one created cell; the
                // first has no span, and the second spans all 3 grid columns through gridSpan and
                // holds the picture.
                NPOI.XWPF.UserModel.XWPFTableRow tableRow = new NPOI.XWPF.UserModel.XWPFTableRow(row, table1);
                table1.AddRow(tableRow);
                NPOI.XWPF.UserModel.XWPFTableCell newCell = tableRow.CreateCell();
                NPOI.OpenXmlFormats.Wordprocessing.CT_Tc tableRowStyle = newCell.GetCTTc();
                NPOI.OpenXmlFormats.Wordprocessing.CT_TcPr tableTcPr = tableRowStyle.AddNewTcPr();

                row = new NPOI.OpenXmlFormats.Wordprocessing.CT_Row();
                tableRow = new NPOI.XWPF.UserModel.XWPFTableRow(row, table1);
                table1.AddRow(tableRow);
                newCell = tableRow.CreateCell();
                tableRowStyle = newCell.GetCTTc();
                tableTcPr = tableRowStyle.AddNewTcPr();
                tableTcPr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                tableTcPr.gridSpan.val = "3";  //此处用gridSpan属性使最后一行3列合并成一列
                //设置表格中间图片 等比例缩放照片尺寸 
                NPOI.XWPF.UserModel.XWPFParagraph p0 = newCell.GetParagraph(newCell.GetCTTc().GetPList()[0]);
                NPOI.XWPF.UserModel.XWPFRun r0 = p0.CreateRun();
                // These DrawingML parts make the picture float: square wrapping on the largest
                // side, a horizontal offset of 2000 EMU from the column and no vertical offset
                // from the paragraph.
                NPOI.OpenXmlFormats.Dml.WordProcessing.CT_WrapSquare ct_wrap = new NPOI.OpenXmlFormats.Dml.WordProcessing.CT_WrapSquare();
                ct_wrap.wrapText = NPOI.OpenXmlFormats.Dml.WordProcessing.ST_WrapText.largest;
                NPOI.OpenXmlFormats.Dml.WordProcessing.CT_PosH ct_h = new NPOI.OpenXmlFormats.Dml.WordProcessing.CT_PosH();
                ct_h.posOffset = 2000;
                ct_h.relativeFrom = NPOI.OpenXmlFormats.Dml.WordProcessing.ST_RelFromH.column;
                NPOI.OpenXmlFormats.Dml.WordProcessing.CT_PosV ct_v = new NPOI.OpenXmlFormats.Dml.WordProcessing.CT_PosV();
                ct_v.posOffset = 0;
                ct_v.relativeFrom = NPOI.OpenXmlFormats.Dml.WordProcessing.ST_RelFromV.paragraph;

                NPOI.OpenXmlFormats.Dml.WordProcessing.CT_Anchor ct_anchor = new NPOI.OpenXmlFormats.Dml.WordProcessing.CT_Anchor();
                // All text distances are 0, layoutInCell keeps the picture laid out inside the
                // table cell, and behindDoc false draws it in front of text.
                ct_anchor.distB = 0;
                ct_anchor.distL = 0;
                ct_anchor.distR = 0;
                ct_anchor.distT = 0;
                ct_anchor.relativeHeight = 251658240;
                ct_anchor.behindDoc = false;
                ct_anchor.locked = false;
                ct_anchor.layoutInCell = true;
                ct_anchor.allowOverlap = true;
                NPOI.OpenXmlFormats.Dml.CT_Point2D ct_positive = NPOI.OpenXmlFormats.Dml.CT_Point2D.Parse(new System.Xml.XmlDocument().CreateElement("wp:simplePos", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing"), null); // parsed so NPOI writes it as wp:simplePos
                ct_positive.x = 0;
                ct_positive.y = 0;
                // Zero effect extents add no extra space around the drawing.
                NPOI.OpenXmlFormats.Dml.WordProcessing.CT_EffectExtent ct_effect = new NPOI.OpenXmlFormats.Dml.WordProcessing.CT_EffectExtent();
                ct_effect.b = 0;
                ct_effect.l = 0;
                ct_effect.r = 0;
                ct_effect.t = 0;
                // With IsIPCAM_mode equal to 0 the image is composed from a camera download and
                // the drawn overlay; otherwise an existing snapshot file is used.
                if (IsIPCAM_mode == 0)
                {
                    // acquire_capture and t_Snapshot are disabled while the files are produced and
                    // re-enabled on each of the three normal exits of this block.
                    acquire_capture.Enabled = t_Snapshot.Enabled = false;
                    StringBuilder file_images_cgi_url = new StringBuilder(260);
                    StringBuilder file_images_cgi_pwd1 = new StringBuilder(260);
                    StringBuilder file_images_cgi_pwd2 = new StringBuilder(260);
                    StringBuilder SnapShotDir = new StringBuilder(260);
                    StringBuilder subset_saveEXT_video = new StringBuilder(260);
                    StringBuilder file_images_cgi_save = new StringBuilder(260);
                    StringBuilder file_images_cgi_save2 = new StringBuilder(260);
                    StringBuilder file_images_cgi_save3 = new StringBuilder(260);

                    // The first download uses the camera's images_cgi URL with the login from
                    // IPCamLogin("IPCamPassword"); a second login key is tried if that download
                    // reports failure.
                    file_images_cgi_url.Append(@"http://" + selectIPCam_IP + "/cgi-bin/images_cgi?channel=0&" + IPCamLogin("IPCamPassword"));
                    //***********************保存路径设定，提示信息*************************

                    SnapShotDir.Append(frame.PictureSavePath);
                    // The snapshot folder is frame.PictureSavePath, created if it does not exist.
                    if (!Directory.Exists(SnapShotDir.ToString().Trim())) Directory.CreateDirectory(SnapShotDir.ToString());
                    file_images_cgi_pwd1.Append(@"a1");
                    // The extension comes from the selected snap file type, falling back to .jpg
                    // when the item's text is empty; the camera image is saved as a1 plus that
                    // extension.
                    subset_saveEXT_video.Append(this.videoAdj.CbSnapFileType.SelectedItem.ToString());
                    if (subset_saveEXT_video.ToString() == "")
                    {
                        subset_saveEXT_video.Length = 0;
                        subset_saveEXT_video.Append(@".jpg");
                    }
                    file_images_cgi_save.Append(SnapShotDir.ToString() + @"\" + file_images_cgi_pwd1.ToString() + subset_saveEXT_video.ToString()); //合并文件的保存路径
                    // DownloadPicture is given 12000 as its last argument; the retry's result is
                    // not used, and the File.Exists check below decides whether to continue.
                    Boolean ggg = DownloadPicture(file_images_cgi_url.ToString(), file_images_cgi_save.ToString(), 12000);  //用户名密码 admin 和admin123各试一下
                    if (!ggg)
                    {
                        file_images_cgi_url.Length = 0;
                        file_images_cgi_url.Append(@"http://" + selectIPCam_IP + "/cgi-bin/images_cgi?channel=0&" + IPCamLogin("IPCamPassword2"));
                        DownloadPicture(file_images_cgi_url.ToString(), file_images_cgi_save.ToString(), 12000);
                    }
                    //***********************保存路径设定，保存画图界面照片*************************
                    file_images_cgi_save2.Length = 0;  //保存尺子图片，系统主动生成的照片文件名
                    file_images_cgi_save2.Append(SnapShotDir + @"\a2.png");
                    // The overlay is saved as a2.png in the same folder through
                    // KoSaveAnyScreenDrawImage with argument 0.
                    MultipleScreen.KoSaveAnyScreenDrawImage(file_images_cgi_save2.ToString(), 0);//将尺子写入照片，save不指定格式，则为*.png格式
                    //***********************保存文件存在的情况下才合并文件*************************
                    //已尺子图片为主，背景和尺子图片尺寸需要一致，格式往前添加
                    if (!File.Exists(file_images_cgi_save.ToString().Trim()))
                    {
                        // If either file is missing the method returns with the controls
                        // re-enabled, and no document is written.
                        acquire_capture.Enabled = t_Snapshot.Enabled = true;
                        return;
                    }
                    if (!File.Exists(file_images_cgi_save2.ToString().Trim()))
                    {
                        acquire_capture.Enabled = t_Snapshot.Enabled = true;
                        return;
                    }
                    // The composite uses image1's size; image2 is drawn stretched to it, so an
                    // overlay of another size is scaled rather than cropped.
                    var image1 = (Bitmap)Image.FromFile(file_images_cgi_save.ToString());
                    var image2 = (Bitmap)Image.FromFile(file_images_cgi_save2.ToString());
                    Rectangle rect = new Rectangle(0, 0, 0, 0);
                    rect.X = rect.Y = 0;
                    rect.Width = image1.Width;
                    rect.Height = image1.Height;
                    //以1为背景
                    Bitmap map = new Bitmap(image1.Width, image1.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);//透明的32位位图
                    // Drawing order matters: white fill first, then the camera image, then the
                    // overlay on top, so transparent overlay pixels show the camera image.
                    Graphics g = Graphics.FromImage(map);
                    SolidBrush sdBrush = new SolidBrush(Color.White);//白色画刷
                    g.FillRectangle(sdBrush, rect);    //填充白色背景
                    g.DrawImage(image1, 0, 0, image1.Width, image1.Height);
                    g.DrawImage(image2, 0, 0, image1.Width, image1.Height);
                    //***********************保存路径设定，保存上面生成的背景+所有标记的照片*************************
                    file_images_cgi_pwd2.Length = 0;
                    //合成图片保存文件名
                    file_images_cgi_pwd2.Append(DateTime.Now.ToString("yyyyMMddHHmmss"));
                    //合成图片格式,同视频截图格式
                    subset_saveEXT_video.Length = 0;
                    // The composite is named from the current time, yyyyMMddHHmmss, with the same
                    // extension rule as the camera image.
                    subset_saveEXT_video.Append(this.videoAdj.CbSnapFileType.SelectedItem.ToString());
                    if (subset_saveEXT_video.ToString() == "")
                    {
                        subset_saveEXT_video.Length = 0;
                        subset_saveEXT_video.Append(@".jpg");
                    }
                    file_images_cgi_save3.Length = 0;
                    file_images_cgi_save3.Append(SnapShotDir.ToString() + @"\" + file_images_cgi_pwd2.ToString() + subset_saveEXT_video.ToString());
                    // Saved in the snapshot folder; this file, not a temporary one, is what goes
                    // into the document.
                    map.Save(file_images_cgi_save3.ToString());

                    // Image.FromFile keeps its source file open until the image is disposed, so
                    // both images are disposed before the temporary files are deleted below.
                    image1.Dispose();
                    image1 = null;
                    image2.Dispose();
                    image2 = null;
                    map.Dispose();
                    map = null;
                    /////////////////////删除临时文件///////////////////////////////////////////  
                    if (File.Exists(file_images_cgi_save.ToString().Trim()))
                        File.Delete(file_images_cgi_save.ToString());
                    // Only the temporary a1 and a2 files are removed; the composite stays and is
                    // added to the list through olv.LoadDoc2ListView.
                    if (File.Exists(file_images_cgi_save2.ToString().Trim()))
                        File.Delete(file_images_cgi_save2.ToString());
                    if (File.Exists(file_images_cgi_save3.ToString().Trim())) olv.LoadDoc2ListView(file_images_cgi_save3.ToString(), IntPtr.Zero);
                    acquire_capture.Enabled = t_Snapshot.Enabled = true;
                    savepath = file_images_cgi_save3.ToString();
                }
                else
                {
                    if (Is_WiresssCam_Top_)//如果是龙眼相机且上视图，则savepath=WiresssCam_Top_WSnapshot_path
                    {
                        savepath = WiresssCam_Top_WSnapshot_path;
                    }
                    else
                    {
                        // Otherwise the selected camera's snapshot path is read into a
                        // 260-character buffer.
                        StringBuilder strSavePath = new StringBuilder(260);
                        oDshowEx.GetSnapFilePath(frame.SelectedCam.DevPtr, strSavePath);
                        savepath = strSavePath.ToString();
                    }
                    
                    // 如果是PDF文件,那么另存为jpg格式
                    if (Path.GetExtension(savepath.ToLower()) == ".pdf")
                    {
                        // As in the interop export, a .pdf snapshot is replaced by a .jpg of the
                        // same base name in the temp folder, written by KoSaveFile and followed by
                        // a 300 ms pause.
                        savepath = Path.GetTempPath() + Path.GetFileNameWithoutExtension(savepath) + ".jpg";
                        frame.SelectedCam.KoWnd.KoSaveFile(savepath, 0);
                        System.Threading.Thread.Sleep(300);
                    }
                }
                // SetKoaxMesure fills igeWidth and igeHeigh for the chosen file; only their ratio
                // is used below.
                SetKoaxMesure(savepath, ref igeWidth, ref igeHeigh);//获取原图尺寸
                //缩放图片
                double aspect_ratio = (double) igeWidth / (double) igeHeigh;
                int aa = 0;
                int bb = 0;
                if (aspect_ratio > 1.5)
                {
                    aa = 3000000;
                    bb = 1500000;
                }
                else
                {
                    aa = 3000000;
                    bb = 2500000;
                }
                fs = new FileStream(savepath, FileMode.Open, FileAccess.Read);           //直接用图片路径初始化有占用
                // AddPicture embeds the stream data with type PNG, the name 1.jpg and the chosen
                // EMU size.
                r0.AddPicture(fs, (int) NPOI.XWPF.UserModel.PictureType.PNG, "1.jpg", aa, bb);//第2个参数是图片的类型
                var ct_drawing = r0.GetCTR().GetDrawingArray(0); var ct_inline = ct_drawing.inline[0]; // NPOI adds it inline: move it into the floating anchor
                // Extent, docPr and graphic carry over from the inline drawing so size and image
                // data stay the same; the inline entry is cleared so only the anchor remains.
                ct_anchor.simplePos = ct_positive; ct_anchor.positionH = ct_h; ct_anchor.positionV = ct_v; ct_anchor.wrapSquare = ct_wrap; ct_anchor.effectExtent = ct_effect;
                ct_anchor.extent = ct_inline.extent; ct_anchor.docPr = ct_inline.docPr; ct_anchor.graphic = ct_inline.graphic;
                ct_drawing.inline.Clear(); ct_drawing.anchor = new System.Collections.Generic.List<NPOI.OpenXmlFormats.Dml.WordProcessing.CT_Anchor> { ct_anchor };
                // The stream is closed only after the document has taken the picture data.
                fs.Close();

                // The document is serialized into ms and SaveToFile writes it to the chosen path
                // before the file is opened with its default application.
                doc.Write(ms);
                ms.Flush();
                SaveToFile(ms, saveFileDialog1.FileName);

                System.Diagnostics.Process.Start(saveFileDialog1.FileName);//打开打印的文件
            }
            catch
            {
                // Any failure in building or saving is reported as message 42, the same number the
                // interop export uses for its general failures.
                MsgFromIni2(42);
            }
        }

    }
}
