/*
 * Exports the selected window's measurement table, with a picture of that window's file, to a Word
 * document and then opens it. NPOI_DOC_Word builds a .docx in memory with NPOI. btDocOpenword and
 * btDocOpenword_TalmeLix drive a separate Word instance through COM and save a .doc with three or
 * two columns. All three run in the same order: check the current path, save the window to it,
 * pick Measured_output1 to 4 by SelectedWindowIndex, ask for a target file, fill the table,
 * resolve the image path (a temporary .jpg for PDF sources), add the picture, save and open the
 * result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.Office.Interop.Word;


using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.HPSF;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;
using System.Security.Cryptography;
using NPOI.OpenXmlFormats.Dml.WordProcessing;
using NPOI.OpenXmlFormats.Dml;

namespace Veltetec
{
    partial class MainForm
    {
        /// <summary>
        /// Builds the .docx with NPOI: a title paragraph, a body paragraph, and a table with a
        /// header row and one row per measurement entry. A final row with merged cells carries the
        /// picture as a floating anchor. Any exception after the path check ends in message 42.
        /// That includes a SelectedWindowIndex outside 0 to 3, which leaves inMeasured_output null,
        /// and an entry with fewer than five strings.
        /// </summary>
        private void NPOI_DOC_Word()
        {
            // Without a current file there is nothing to export, so message 30 is shown and no
            // dialog opens.
            if (string.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))
            {
                MsgFromIni2(30);
                return;
            }
            else
            {
                // The window is saved back to its own path first, because for non-PDF files the
                // picture is later read from this same path.
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(frame.CurFilePath[wnds.SelectedWindowIndex], 0);

                olv.WhenFileBeChangedInFolder(frame.CurFilePath[wnds.SelectedWindowIndex]);

                string templatePath = null;
                string[][] inMeasured_output = null;
                // Index 0 to 3 maps to Measured_output1 to 4. Any other index leaves the array
                // null, and the first Length read inside the try then throws.
                switch (wnds.SelectedWindowIndex)
                {
                    case 0:
                        inMeasured_output = Measured_output1.ToArray();
                        break;
                    case 1:
                        inMeasured_output = Measured_output2.ToArray();
                        break;
                    case 2:
                        inMeasured_output = Measured_output3.ToArray();
                        break;
                    case 3:
                        inMeasured_output = Measured_output4.ToArray();
                        break;
                }

                try
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    saveFileDialog.Filter = "*.docx|*.docx";//设置文件类型
                    saveFileDialog.FilterIndex = 1;  //设置默认文件类型显示顺序  
                    saveFileDialog.Title = "";    //指定标题
                    saveFileDialog.FileName = "";  //指定文件名
                    
                    // Cancelling the dialog returns before any document is built or written.
                    if (saveFileDialog.ShowDialog() != DialogResult.OK) return;               //指定OK键可用。

                    FileStream fs = null;

                    MemoryStream ms = new MemoryStream();
                    //创建Document
                    XWPFDocument doc = new XWPFDocument();
                    //创建CT对象
                    doc.Document.body.sectPr = new CT_SectPr();
                    //获得CT对象---再通过这个对象设置页面大小
                    CT_SectPr m_SectPr = doc.Document.body.sectPr;
                    //设置宽度和高度就搞定了
                    m_SectPr.pgSz.h = (UInt32)16838;
                    // Page size is in twentieths of a point, so 11906 x 16838 is 210 x 297 mm,
                    // portrait.
                    m_SectPr.pgSz.w = (UInt32)11906;


                    CT_P p = doc.Document.body.AddNewP();
                    // The first paragraph is centred. Its run gets font size 44 half-points (22
                    // pt), bold, and red.
                    p.AddNewPPr().AddNewJc().val = ST_Jc.center;
                    XWPFParagraph tf = new XWPFParagraph(p, doc);
                    XWPFRun r = tf.CreateRun();
                    r.GetCTR().AddNewRPr().AddNewRFonts().ascii = "黑体";
                    r.GetCTR().AddNewRPr().AddNewRFonts().eastAsia = "黑体";
                    r.GetCTR().AddNewRPr().AddNewRFonts().hint = ST_Hint.eastAsia;
                    r.GetCTR().AddNewRPr().AddNewSz().val = (UInt32)44;
                    r.GetCTR().AddNewRPr().AddNewSzCs().val = (UInt32)44;
                    r.GetCTR().AddNewRPr().AddNewB().val = true;//黑体字
                    r.GetCTR().AddNewRPr().AddNewColor().val = "FF0000";


                    p = doc.Document.body.AddNewP();
                    p.AddNewPPr().AddNewJc().val = ST_Jc.both;//段落两端对齐
                    tf = new XWPFParagraph(p, doc);
                    tf.IndentationFirstLine = Indentation("宋体", 21, 2, System.Drawing.FontStyle.Regular);//首行缩进2个字符
                    p.AddNewPPr().AddNewSpacing().line = "400";//最小行距20磅
                    p.AddNewPPr().AddNewSpacing().lineRule = ST_LineSpacingRule.atLeast;
                    r = tf.CreateRun();
                    CT_RPr m_rPr = r.GetCTR().AddNewRPr();
                    CT_Fonts m_fonts = m_rPr.AddNewRFonts();
                    m_fonts.ascii = "微软雅黑";
                    m_fonts.eastAsia = "微软雅黑";
                    // Sizes are in half-points, so 21 gives 10.5 pt.
                    m_rPr.AddNewSz().val = (UInt32)21;
                    m_rPr.AddNewSzCs().val = (UInt32)21;
                    


                    // The table gets Length + 2 rows. Row 0 holds the headers and row i - 1 holds
                    // entry i - 2, which leaves one spare row that is removed after the loop.
                    XWPFTable table = doc.CreateTable(inMeasured_output.Length + 2, 3);//3列
                    // The new body holds only this table, so index 0 is the table just created.
                    CT_Tbl m_Tbl = doc.Document.body.GetTblArray()[0];
                    CT_TblPr m_TblPr = m_Tbl.AddNewTblPr();
                    // Widths of type dxa are twentieths of a point: 8000 is 400 pt overall, and
                    // each 1500 below is 75 pt.
                    m_TblPr.AddNewTblW().w = "8000";//总宽
                    m_TblPr.AddNewTblW().type = ST_TblWidth.dxa;
                    CT_TblPr ct_tblpr = m_TblPr;
                    ct_tblpr.tblpPr = new CT_TblPPr();
                    // tblpPr makes the table floating, offset 400 horizontally from the page and
                    // 365 vertically from the surrounding text, with 180 clearance to text on both
                    // sides.
                    ct_tblpr.tblpPr.tblpX = "400";
                    ct_tblpr.tblpPr.tblpY = "365";
                    ct_tblpr.tblpPr.leftFromText = (UInt32)180;
                    ct_tblpr.tblpPr.rightFromText = (UInt32)180;
                    ct_tblpr.tblpPr.vertAnchor = ST_VAnchor.text;
                    ct_tblpr.tblpPr.horzAnchor = ST_HAnchor.page;
                    // Only the header cells of the first two columns get an explicit width; the
                    // third column takes whatever remains of the table width.
                    CT_TcPr m_tcpr = table.GetRow(0).GetCell(0).GetCTTc().AddNewTcPr();
                    m_tcpr.tcW = new CT_TblWidth();
                    m_tcpr.tcW.w = "1500";//设置第0列宽
                    m_tcpr.tcW.type = ST_TblWidth.dxa;
                    m_tcpr = table.GetRow(0).GetCell(1).GetCTTc().AddNewTcPr();
                    m_tcpr.tcW = new CT_TblWidth();
                    m_tcpr.tcW.w = "1500";//设置第1列宽
                    m_tcpr.tcW.type = ST_TblWidth.dxa;
                    
                    // Header captions come from the ExportText section of the language file, keys
                    // text1 to text3.
                    table.GetRow(0).GetCell(0).SetText(oLang.oReadLangFromIni("ExportText", "text1"));
                    table.GetRow(0).GetCell(1).SetText(oLang.oReadLangFromIni("ExportText", "text2"));
                    table.GetRow(0).GetCell(2).SetText(oLang.oReadLangFromIni("ExportText", "text3"));

                    for (int i = 2; i < inMeasured_output.Length + 2; i++)
                    {
                        // An entry whose element 3 is empty leaves its row blank instead of being
                        // dropped, so later entries keep their row positions.
                        if (inMeasured_output[i - 2][3] == "")
                        {
                            continue; ;
                        }
                        else
                        {
                            // Columns take element 3, element 2 and element 4 in that order. Each
                            // entry needs at least five strings, or the index throws and the whole
                            // export ends in message 42.
                            table.GetRow(i - 1).GetCell(0).SetText(inMeasured_output[i - 2][3]);
                            table.GetRow(i - 1).GetCell(1).SetText(inMeasured_output[i - 2][2]);
                            table.GetRow(i - 1).GetCell(2).SetText(inMeasured_output[i - 2][4]);
                            // Each element from index 5 on becomes its own paragraph below element
                            // 4 in the third cell.
                            for (int i1 = 5; i1 < inMeasured_output[i - 2].Length; i1++)
                            {
                                XWPFRun r5 = table.GetRow(i - 1).GetCell(2).AddParagraph().CreateRun();
                                r5.SetText(inMeasured_output[i - 2][i1]);
                            }

                        }

                    }
                    // Trace with 3 entries: rows 0 to 4 exist, the entries fill rows 1 to 3, and
                    // row 4 is the spare row removed here.
                    table.RemoveRow(table.Rows.Count - 1);//删除多余行


                    // The whole path is lowered before the extension is taken, so .PDF matches as
                    // well. For run.pdf, the window is saved as run.jpg in the temp folder and
                    // that image is used. Otherwise the current file itself is the picture source.
                    if (Path.GetExtension(frame.CurFilePath[wnds.SelectedWindowIndex].ToLower()) == ".pdf")
                    {
                        templatePath = Path.GetTempPath() + Path.GetFileNameWithoutExtension(frame.CurFilePath[wnds.SelectedWindowIndex]) + ".jpg";
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(templatePath, 0);
                    }
                    else
                        templatePath = frame.CurFilePath[wnds.SelectedWindowIndex];

                    //以下为一段落并添加“试验图标”图片
                    CT_Row m_Row1 = new CT_Row();
                    // An extra row is appended before the picture row; it has one cell with empty
                    // cell properties.
                    XWPFTableRow row1 = new XWPFTableRow(m_Row1, table);
                    table.AddRow(row1);
                    XWPFTableCell cell = row1.CreateCell();
                    CT_Tc ctTc = cell.GetCTTc();
                    CT_TcPr tcpr = ctTc.AddNewTcPr();

                    CT_Row m_Row2 = new CT_Row();
                    XWPFTableRow row2 = new XWPFTableRow(m_Row2, table);
                    table.AddRow(row2);
                    cell= row2.CreateCell();
                    ctTc = cell.GetCTTc();
                    tcpr = ctTc.AddNewTcPr();
                    // gridSpan 3 stretches the single cell of the picture row across all three
                    // grid columns.
                    tcpr.gridSpan = new CT_DecimalNumber();
                    tcpr.gridSpan.val = "3";//合并单元格3列
                    // The run that receives the picture is created in the new cell's first
                    // paragraph.
                    tf = cell.GetParagraph(cell.GetCTTc().GetPList()[0]);
                    r = tf.CreateRun();

                    CT_Anchor Anchor = new CT_Anchor();

                    CT_WrapSquare square = new CT_WrapSquare();
                    // Square wrapping with wrapText largest lets text flow only on the wider side
                    // of the picture.
                    square.wrapText = ST_WrapText.largest;

                    CT_PosH posH = new CT_PosH();
                    // Offsets are in EMU, 914400 per inch, so 2000 from the column edge is about
                    // 0.16 pt.
                    posH.posOffset =  2000;//设置用户所选择的图片的水平位置   图片水平位移（浮点型）
                    posH.relativeFrom = ST_RelFromH.column;

                    CT_PosV posV = new CT_PosV();
                    posV.posOffset = 0;//设置用户所选择的图片的垂直位置   图片垂直位移（浮点型）
                    posV.relativeFrom = ST_RelFromV.paragraph;
                    Anchor.distB = 0;
                    Anchor.distL = 0;
                    Anchor.distR = 0;
                    Anchor.distT = 0;
                    // relativeHeight orders overlapping drawings. With behindDoc false the picture
                    // sits in front of text, and layoutInCell makes its position count from inside
                    // the table cell.
                    Anchor.relativeHeight = 251658240;
                    Anchor.behindDoc = false;
                    Anchor.locked = false;
                    Anchor.layoutInCell = true;
                    Anchor.allowOverlap = true;

                    CT_Point2D extent = CT_Point2D.Parse(new System.Xml.XmlDocument().CreateElement("wp:simplePos", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing"), null); // parsed so NPOI writes it as wp:simplePos
                    extent.x = 0;
                    extent.y = 0;
                    CT_EffectExtent effectExtent = new CT_EffectExtent();
                    effectExtent.b = 0;
                    effectExtent.l = 0;
                    effectExtent.r = 0;
                    effectExtent.t = 0;

                    // SetKoaxMesure fills the igeWidth and igeHeigh members through ref; only
                    // their ratio is used below.
                    SetKoaxMesure(templatePath, ref igeWidth, ref igeHeigh);//// 获取指定jpg图片的宽度和高度  
                    double proportion_x_y = (double)igeWidth / (double)igeHeigh;
                    int image_width = 0;
                    int image_height = 0;
                    // Sizes are EMU, so 3000000 is about 8.3 cm wide. A ratio above 1.5 gets 8.3 x
                    // 4.2 cm, otherwise 8.3 x 6.9 cm. For example, 1600 x 900 gives 1.78 and the
                    // wide box, while 800 x 600 gives 1.33 and the taller one. A zero height gives
                    // an infinite ratio and the wide box; both zero give NaN and the taller box.
                    if (proportion_x_y> 1.5)
                    {
                        image_width = 3000000;
                        image_height = 1500000;
                    }
                    else
                    {
                        image_width = 3000000;
                        image_height = 2500000;
                    }


                    // The stream is opened just before AddPicture reads the image and is closed
                    // once the drawing has been moved to the anchor.
                    fs = new FileStream(templatePath, FileMode.Open, FileAccess.Read);
                    r.AddPicture(fs, (int)NPOI.XWPF.UserModel.PictureType.PNG, "1.jpg", image_width, image_height);
                    var ct_drawing = r.GetCTR().GetDrawingArray(0); var ct_inline = ct_drawing.inline[0]; // NPOI adds it inline: move it into the floating anchor
                    // The anchor takes the prepared position, wrap and margins, plus the size, id
                    // and graphic from the inline drawing. The inline list is then cleared, so
                    // only the anchored form is written.
                    Anchor.simplePos = extent; Anchor.positionH = posH; Anchor.positionV = posV; Anchor.wrapSquare = square; Anchor.effectExtent = effectExtent;
                    Anchor.extent = ct_inline.extent; Anchor.docPr = ct_inline.docPr; Anchor.graphic = ct_inline.graphic;
                    ct_drawing.inline.Clear(); ct_drawing.anchor = new System.Collections.Generic.List<CT_Anchor> { Anchor };
                    fs.Close();
                    // The finished document is written to memory and handed, with the chosen path,
                    // to SaveToFile. The file is then opened with the program registered for
                    // .docx.
                    doc.Write(ms);
                    ms.Flush();
                    SaveToFile(ms, saveFileDialog.FileName);
                    Process.Start(saveFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    // Only message 42 appears and the exception text is dropped. This also happens
                    // when the file was saved but opening it failed.
                    MsgFromIni2(42);
                }

            }

        }

        /// <summary>
        /// Builds a three-column .doc in a separate Word instance. The table grows by one row per
        /// entry, and a last row is merged into one cell that holds the picture as a floating
        /// shape. Errors while saving show message 41 and any other failure shows message 42, each
        /// followed by the full exception text in a message box.
        /// </summary>
        private void btDocOpenword() //word
        {
            if (string.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))
            {
                MsgFromIni2(30);
                return;
            }
            else
            {
                // As in the .docx export, the window is saved first, because the non-PDF picture
                // is read from this path.
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(frame.CurFilePath[wnds.SelectedWindowIndex], 0);

                olv.WhenFileBeChangedInFolder(frame.CurFilePath[wnds.SelectedWindowIndex]);
                string templatePath = null;
                string[][] inMeasured_output = null;
                switch (wnds.SelectedWindowIndex)
                {
                    case 0:
                        inMeasured_output = Measured_output1.ToArray();
                        break;
                    case 1:
                        inMeasured_output = Measured_output2.ToArray();
                        break;
                    case 2:
                        inMeasured_output = Measured_output3.ToArray();
                        break;
                    case 3:
                        inMeasured_output = Measured_output4.ToArray();
                        break;
                }

                Microsoft.Office.Interop.Word._Application wordApplication = null;
                try
                {

                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    saveFileDialog.Filter = "*.doc|*.doc";//设置文件类型
                    saveFileDialog.FilterIndex = 1;  //设置默认文件类型显示顺序  
                    saveFileDialog.Title = "Word导出";    //指定标题
                    saveFileDialog.FileName = "";  //指定文件名
                    // Cancelling returns from inside the try, so the finally block still runs,
                    // with wordApplication still null.
                    if (saveFileDialog.ShowDialog() != DialogResult.OK) return;               //指定OK键可用。 
                    object missing = System.Reflection.Missing.Value;
                    object fileName1 = saveFileDialog.FileName;
                    // Starts a separate Word instance. It is quit further down, or at the end of this
                    // method on any other path.
                    wordApplication = new Microsoft.Office.Interop.Word.ApplicationClass();
                    Microsoft.Office.Interop.Word._Document Document = wordApplication.Documents.Add(ref missing, ref missing, ref missing, ref missing);
                    // PageWidth and PageHeight are set after the orientation, and Word converts
                    // the 21 x 29.7 cm to points.
                    Document.PageSetup.Orientation = WdOrientation.wdOrientLandscape;//文档横排列
                    Document.PageSetup.PageWidth = wordApplication.CentimetersToPoints((float)21.0);//纸张宽度：21公分
                    Document.PageSetup.PageHeight = wordApplication.CentimetersToPoints((float)29.7);//纸张高度：29.7公分
                    wordApplication.Selection.ParagraphFormat.LineSpacing = (float)15;
                    // In MoveDown, unit holds the count (14) and spaceNum0 the kind (lines).
                    // TypeParagraph then inserts a paragraph break at the selection, and the table
                    // is added at that selection's range.
                    object unit = 14; ;
                    object spaceNum0 = WdUnits.wdLine; //设置移动单位为“行”
                    wordApplication.Selection.MoveDown(ref spaceNum0, ref unit, ref missing);
                    wordApplication.Selection.TypeParagraph();
                    //信息块

                    Microsoft.Office.Interop.Word.Table table = Document.Tables.Add(wordApplication.Selection.Range, 2, 3, ref missing, ref missing);//行数:高，列数：宽
                    table.Borders.OutsideLineStyle = WdLineStyle.wdLineStyleThickThinLargeGap;//表格外框加边框,会覆盖下条语句
                    table.Borders.InsideLineStyle = WdLineStyle.wdLineStyleSingle;//表格内框加边框
                                                                                  //设置文档中表格的宽度
                    table.Columns[1].Width = 40;//设置第1列宽
                    // Column widths are in points: 40 + 180 + 250 gives a table 470 pt wide.
                    table.Columns[2].Width = 180;//设置第2列宽
                    table.Columns[3].Width = 250;//设置第3列宽
                    wordApplication.Selection.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    table.Cell(1, 1).Range.Text = oLang.oReadLangFromIni("ExportText", "text1");
                    table.Cell(1, 2).Range.Text = oLang.oReadLangFromIni("ExportText", "text2");
                    table.Cell(1, 3).Range.Text = oLang.oReadLangFromIni("ExportText", "text3");
                    // Word table rows are numbered from 1, and row 1 holds the headers, so entry i
                    // - 2 goes to row i. The table starts with 2 rows and every entry appends
                    // exactly one, so row i always exists when it is written. Trace with 3
                    // entries: rows 2 to 4 are filled and the table ends with 5 rows. The last of
                    // these, row Length + 2, stays empty for the picture; with no entries that row
                    // is row 2.
                    for (int i = 2; i < inMeasured_output.Length + 2; i++)
                    {
                        // A row is appended for an empty element 3 as well, so the skipped row
                        // stays blank and row numbers stay in step with the entries.
                        if (inMeasured_output[i - 2][3] == "")
                        {
                            Document.Content.Tables[1].Rows.Add(ref missing);
                            continue; ;
                        }
                        else
                        {
                            // The column mapping matches the .docx export (elements 3, 2, 4), and
                            // each entry needs at least five strings.
                            table.Cell(i, 1).Range.Text = inMeasured_output[i - 2][3];
                            table.Cell(i, 2).Range.Text = inMeasured_output[i - 2][2];
                            table.Cell(i, 3).Range.Text = inMeasured_output[i - 2][4];
                            for (int i1 = 5; i1 < inMeasured_output[i - 2].Length; i1++)
                            {
                                // Elements from index 5 on are joined onto the third cell's text
                                // rather than added as separate paragraphs.
                                table.Cell(i, 3).Range.Text += inMeasured_output[i - 2][i1];
                            }

                            Document.Content.Tables[1].Rows.Add(ref missing);
                        }
                    }


                    // The image choice matches the .docx export: a PDF source is saved as a .jpg
                    // with the same base name in the temp folder.
                    if (Path.GetExtension(frame.CurFilePath[wnds.SelectedWindowIndex].ToLower()) == ".pdf")
                    {
                        templatePath = Path.GetTempPath() + Path.GetFileNameWithoutExtension(frame.CurFilePath[wnds.SelectedWindowIndex]) + ".jpg";
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(templatePath, 0);
                    }
                    else
                        templatePath = frame.CurFilePath[wnds.SelectedWindowIndex];
                    // Merges the row after the data rows (index Length+2) into a single cell and places the selection
                    // there, so the picture is inserted into that cell, centred.
                    table.Cell(inMeasured_output.Length + 2, 1).Merge(table.Cell(inMeasured_output.Length + 2, 3));
                    table.Cell(inMeasured_output.Length + 2, 1).Select();

                    wordApplication.Selection.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    wordApplication.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                    // oType is passed as LinkToFile (false) and oLink as SaveWithDocument (true),
                    // so the picture is embedded. That is why the temporary .jpg can be deleted
                    // after saving.
                    string sImagePath = templatePath;
                    object oType = false;
                    object oLink = true;
                    // The insertion range is the current selection, which is the merged cell
                    // selected above.
                    object Selection = ((_Application)wordApplication.Application).Selection.Range;
                    ((_Document)((_Application)wordApplication.Application).ActiveDocument).InlineShapes.AddPicture(sImagePath, ref oType, ref oLink, ref Selection);
                    ((_Document)((_Application)wordApplication.Application).ActiveDocument).InlineShapes[1].Width = (float)300;
                    ((_Document)((_Application)wordApplication.Application).ActiveDocument).InlineShapes[1].Height = (float)200;
                    // The picture is the document's first inline shape. It is set to 300 x 200 pt
                    // whatever its own proportions, and then ConvertToShape turns it into a
                    // floating shape with square wrapping.
                    Microsoft.Office.Interop.Word.Shape shape = ((_Document)((_Application)wordApplication.Application).ActiveDocument).InlineShapes[1].ConvertToShape();
                    shape.WrapFormat.Type = WdWrapType.wdWrapSquare;

                    try
                    {
                        // SaveAs gets only the file name; every other argument is Missing, so
                        // Word's defaults apply.
                        Document.SaveAs(ref fileName1, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing);
                        Document.Close(ref missing, ref missing, ref missing);
                        wordApplication.Quit(ref missing, ref missing, ref missing);
                        // Clearing the reference after Quit keeps the finally block from acting on
                        // the instance that has already been closed.
                        wordApplication = null;
                        // The path differs from the current file only in the PDF case, so only the
                        // temporary .jpg is removed and the user's own file is kept.
                        if (templatePath != frame.CurFilePath[wnds.SelectedWindowIndex])
                        {
                            File.Delete(templatePath);
                        }
                        Process.Start(saveFileDialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        // If saving or closing fails, the temporary .jpg stays in place and
                        // wordApplication is still set, so the finally block receives the running
                        // instance.
                        MsgFromIni2(41);
                        MessageBox.Show(ex.ToString());
                    }
                }
                catch (Exception ex)
                {
                    MsgFromIni2(42);
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    // Runs on every exit from the try, including the cancel return. It receives
                    // null whenever Word was quit above or never started.
                    QuitWordUnsaved(wordApplication);
                }

            }

        }


        /// <summary>
        /// Two-column variant of btDocOpenword. Element 3 has no column of its own but still
        /// decides whether a row stays blank. The headers are text2 and text3. Both catch blocks
        /// show only message 41 or 42, without the exception text.
        /// </summary>
        private void btDocOpenword_TalmeLix() //word
        {
            if (string.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))
            {
                MsgFromIni2(30);
                return;
            }
            else
            {
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(frame.CurFilePath[wnds.SelectedWindowIndex], 0);

                olv.WhenFileBeChangedInFolder(frame.CurFilePath[wnds.SelectedWindowIndex]);
                string templatePath = null;
                string[][] inMeasured_output = null;
                switch (wnds.SelectedWindowIndex)
                {
                    case 0:
                        inMeasured_output = Measured_output1.ToArray();
                        break;
                    case 1:
                        inMeasured_output = Measured_output2.ToArray();
                        break;
                    case 2:
                        inMeasured_output = Measured_output3.ToArray();
                        break;
                    case 3:
                        inMeasured_output = Measured_output4.ToArray();
                        break;
                }

                Microsoft.Office.Interop.Word._Application wordApplication = null;
                try
                {

                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    saveFileDialog.Filter = "*.doc|*.doc";//设置文件类型
                    saveFileDialog.FilterIndex = 1;  //设置默认文件类型显示顺序  
                    saveFileDialog.Title = "Word导出";    //指定标题
                    saveFileDialog.FileName = "";  //指定文件名
                    // Cancelling returns inside the try, so the finally block runs with
                    // wordApplication still null.
                    if (saveFileDialog.ShowDialog() != DialogResult.OK) return;               //指定OK键可用。 
                    object missing = System.Reflection.Missing.Value;
                    object fileName1 = saveFileDialog.FileName;
                    wordApplication =
                        new Microsoft.Office.Interop.Word.ApplicationClass();
                    Microsoft.Office.Interop.Word._Document Document = wordApplication.Documents.Add(
                        ref missing, ref missing, ref missing, ref missing);
                    Document.PageSetup.Orientation = Microsoft.Office.Interop.Word.WdOrientation.wdOrientLandscape;//文档横排列
                    Document.PageSetup.PageWidth = wordApplication.CentimetersToPoints((float)21.0);//纸张宽度：21公分
                    Document.PageSetup.PageHeight = wordApplication.CentimetersToPoints((float)29.7);//纸张高度：29.7公分
                    wordApplication.Selection.ParagraphFormat.LineSpacing = (float)15;
                    object unit = 14; ;
                    object spaceNum0 = WdUnits.wdLine; //设置移动单位为“行”
                    wordApplication.Selection.MoveDown(ref spaceNum0, ref unit, ref missing);
                    wordApplication.Selection.TypeParagraph();
                    //信息块

                    Microsoft.Office.Interop.Word.Table table = Document.Tables.Add(wordApplication.Selection.Range, 2, 2, ref missing, ref missing);//行数:高，列数：宽
                    table.Borders.OutsideLineStyle = WdLineStyle.wdLineStyleThickThinLargeGap;//表格外框加边框,会覆盖下条语句
                    table.Borders.InsideLineStyle = WdLineStyle.wdLineStyleSingle;//表格内框加边框
                                                                                  //设置文档中表格的宽度
                    table.Columns[1].Width = 180;//设置第1列宽
                    table.Columns[2].Width = 250;//设置第2列宽
                    wordApplication.Selection.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    table.Cell(1, 1).Range.Text = oLang.oReadLangFromIni("ExportText", "text2");
                    table.Cell(1, 2).Range.Text = oLang.oReadLangFromIni("ExportText", "text3");
                    // Rows grow as in the three-column table: starting from 2 rows, each entry
                    // appends one, so row Length + 2 is the empty row merged below for the
                    // picture.
                    for (int i = 2; i < inMeasured_output.Length + 2; i++)
                    {
                        if (inMeasured_output[i - 2][3] == "")
                        {
                            Document.Content.Tables[1].Rows.Add(ref missing);
                            continue; ;
                        }
                        else
                        {
                            // Element 2 goes to the first column. Element 4, followed by every
                            // element from index 5 on, goes to the second.
                            table.Cell(i, 1).Range.Text = inMeasured_output[i - 2][2];
                            table.Cell(i, 2).Range.Text = inMeasured_output[i - 2][4];
                            for (int i1 = 5; i1 < inMeasured_output[i - 2].Length; i1++)
                            {
                                table.Cell(i, 2).Range.Text += inMeasured_output[i - 2][i1];
                            }

                            Document.Content.Tables[1].Rows.Add(ref missing);
                        }
                    }


                    // A PDF source is again saved as a same-named .jpg in the temp folder; any
                    // other file is used as the image directly.
                    if (Path.GetExtension(frame.CurFilePath[wnds.SelectedWindowIndex].ToLower()) == ".pdf")
                    {
                        templatePath = Path.GetTempPath() + Path.GetFileNameWithoutExtension(frame.CurFilePath[wnds.SelectedWindowIndex]) + ".jpg";
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(templatePath, 0);
                    }
                    else
                        templatePath = frame.CurFilePath[wnds.SelectedWindowIndex];
                    // Merging both columns and selecting the result puts the insertion point for
                    // the centred picture in that cell.
                    table.Cell(inMeasured_output.Length + 2, 1).Merge(table.Cell(inMeasured_output.Length + 2, 2));
                    table.Cell(inMeasured_output.Length + 2, 1).Select();

                    wordApplication.Selection.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    wordApplication.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                    string sImagePath = templatePath;
                    // LinkToFile false and SaveWithDocument true embed the image, so the temporary
                    // .jpg can be deleted after saving.
                    object oType = false;
                    object oLink = true;
                    object Selection = ((_Application)wordApplication.Application).Selection.Range;
                    ((_Document)((_Application)wordApplication.Application).ActiveDocument).InlineShapes.AddPicture(sImagePath, ref oType, ref oLink, ref Selection);
                    ((_Document)((_Application)wordApplication.Application).ActiveDocument).InlineShapes[1].Width = (float)300;
                    ((_Document)((_Application)wordApplication.Application).ActiveDocument).InlineShapes[1].Height = (float)200;
                    Microsoft.Office.Interop.Word.Shape shape = ((_Document)((_Application)wordApplication.Application).ActiveDocument).InlineShapes[1].ConvertToShape();
                    shape.WrapFormat.Type = Microsoft.Office.Interop.Word.WdWrapType.wdWrapSquare;

                    try
                    {
                        Document.SaveAs(ref fileName1, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing);
                        Document.Close(ref missing, ref missing, ref missing);
                        wordApplication.Quit(ref missing, ref missing, ref missing);
                        wordApplication = null;
                        // Only the PDF case produces a path that differs from the current file, so
                        // only the temporary .jpg is deleted.
                        if (templatePath != frame.CurFilePath[wnds.SelectedWindowIndex])
                        {
                            File.Delete(templatePath);
                        }
                        Process.Start(saveFileDialog.FileName);
                    }
                    catch
                    {
                        // The exception is discarded and message 41 alone reports the failed save;
                        // Word is then left for the finally block.
                        MsgFromIni2(41);
                    }
                }
                catch
                {
                    MsgFromIni2(42);
                }
                finally
                {
                    // Receives null after a successful Quit or a cancelled dialog, and the running
                    // instance on any failure path.
                    QuitWordUnsaved(wordApplication);
                }

            }
        }




    }



}
