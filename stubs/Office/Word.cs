// Stand-in for Microsoft.Office.Interop.Word (Word automation through COM), which can't be had here.
// Only the members the program's "save as Word" reports call. It keeps the paragraphs, tables, cell
// texts and pictures it is given, in order, and SaveAs writes them to the given path as a plain HTML
// document (pictures embedded). There is no Word window: Quit and Close end nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdOrientation { wdOrientLandscape = 1 }
    public enum WdUnits { wdLine = 5 }
    public enum WdLineStyle { wdLineStyleSingle = 1, wdLineStyleThickThinLargeGap = 16 }
    public enum WdCellVerticalAlignment { wdCellAlignVerticalCenter = 1 }
    public enum WdParagraphAlignment { wdAlignParagraphCenter = 1 }
    public enum WdWrapType { wdWrapSquare = 0 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0 }

    public class _Application
    {
        private readonly Documents documents;
        private readonly Selection selection = new Selection();

        public _Application() { documents = new Documents(this); }
        public Documents Documents { get { return documents; } }
        public Selection Selection { get { return selection; } }
        public Document ActiveDocument { get; internal set; }
        public Application Application { get { return (Application)this; } }

        public float CentimetersToPoints(float Centimeters) { return Centimeters * 72f / 2.54f; }
        /// <summary>
        /// Does nothing in this stub; Word's Quit ends the Word application, saving documents or
        /// not as SaveChanges says.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class Application : _Application { }
    public class ApplicationClass : Application { }

    public class Documents
    {
        private readonly _Application app;
        internal Documents(_Application app) { this.app = app; }

        /// <summary>
        /// Template, NewTemplate, DocumentType and Visible are ignored, so the new document is
        /// always blank, whereas Word bases it on the template given.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            Document doc = new Document(app.Selection);
            app.ActiveDocument = doc;
            app.Selection.Cell = null;
            return doc;
        }
    }

    public class _Document
    {
        internal readonly List<object> Blocks = new List<object>();   // string paragraphs and Tables, in order
        internal readonly Selection Selection;
        private readonly Tables tables;
        private readonly InlineShapes inlineShapes;
        private readonly PageSetup pageSetup = new PageSetup();

        internal _Document(Selection selection)
        {
            Selection = selection;
            selection.Document = this;
            tables = new Tables(this);
            inlineShapes = new InlineShapes(this);
        }

        public PageSetup PageSetup { get { return pageSetup; } }
        public Tables Tables { get { return tables; } }
        public InlineShapes InlineShapes { get { return inlineShapes; } }
        public Range Content { get { return new Range(this, null); } }

        /// <summary>
        /// Every argument but FileName is ignored, so the file is always HTML in UTF-8 without a
        /// byte-order mark, whereas Word writes the format that FileFormat names.
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><style>@page{size:");
            html.Append(Pt(pageSetup.PageWidth)).Append(' ').Append(Pt(pageSetup.PageHeight)).Append("}</style></head><body>\n");
            foreach (object block in Blocks)
            {
                Table table = block as Table;
                if (table == null) { html.Append("<p>").Append(Encode((string)block)).Append("</p>\n"); continue; }
                html.Append(table.Borders.OutsideLineStyle != 0 || table.Borders.InsideLineStyle != 0
                    ? "<table border=\"1\" style=\"border-collapse:collapse\">" : "<table>");
                foreach (List<Cell> row in table.RowList)
                {
                    html.Append("<tr>");
                    foreach (Cell cell in row)
                    {
                        html.Append("<td");
                        if (cell.Span > 1) html.Append(" colspan=\"").Append(cell.Span).Append('"');
                        else if (table.Columns[cell.Column].Width > 0) html.Append(" style=\"width:").Append(Pt(table.Columns[cell.Column].Width)).Append('"');
                        if (cell.VerticalAlignment == WdCellVerticalAlignment.wdCellAlignVerticalCenter) html.Append(" valign=\"middle\"");
                        if (cell.Alignment == WdParagraphAlignment.wdAlignParagraphCenter) html.Append(" align=\"center\"");
                        html.Append('>').Append(Encode(cell.Text));
                        foreach (InlineShape picture in cell.Pictures) AppendPicture(html, picture);
                        html.Append("</td>");
                    }
                    html.Append("</tr>\n");
                }
                html.Append("</table>\n");
            }
            foreach (InlineShape picture in inlineShapes.Items)
                if (picture.Cell == null) AppendPicture(html, picture);
            html.Append("</body></html>\n");
            File.WriteAllText(FileName.ToString(), html.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// Does nothing in this stub; Word's Close closes the document.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }

        private static string Pt(float points) { return points.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt"; }

        private static string Encode(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r\n", "<br>").Replace("\r", "<br>").Replace("\n", "<br>");
        }

        private static void AppendPicture(StringBuilder html, InlineShape picture)
        {
            byte[] data = picture.Data;
            string mime = data.Length > 1 && data[0] == 0x89 ? "image/png" : data.Length > 1 && data[0] == 'B' && data[1] == 'M' ? "image/bmp" : "image/jpeg";
            html.Append("<img src=\"data:").Append(mime).Append(";base64,").Append(Convert.ToBase64String(data)).Append("\" style=\"");
            if (picture.Width > 0) html.Append("width:").Append(Pt(picture.Width)).Append(';');
            if (picture.Height > 0) html.Append("height:").Append(Pt(picture.Height)).Append(';');
            if (picture.Floating != null && picture.Floating.WrapFormat.Type == WdWrapType.wdWrapSquare) html.Append("float:left;");
            html.Append("\">");
        }
    }

    public class Document : _Document
    {
        internal Document(Selection selection) : base(selection) { }
    }

    public class PageSetup
    {
        /// <summary>
        /// Setting it only stores the value, whereas Word also swaps PageWidth and PageHeight when
        /// the orientation changes. Both sizes start at 0 here, while in Word they start at the
        /// document's real page size.
        /// </summary>
        public WdOrientation Orientation { get; set; }
        public float PageWidth { get; set; }
        public float PageHeight { get; set; }
    }

    /// <summary>The insertion point: the end of the document, or a cell once one is selected.</summary>
    public class Selection
    {
        internal _Document Document;
        internal Cell Cell;

        public Range Range { get { return new Range(Document, Cell); } }
        public Cells Cells { get { return new Cells(this); } }
        public ParagraphFormat ParagraphFormat { get; private set; }

        public Selection() { ParagraphFormat = new ParagraphFormat(this); }

        /// <summary>Moves down by lines; at the end of the document there is nothing below, so it moves 0.</summary>
        public int MoveDown(ref object Unit, ref object Count, ref object Extend) { return 0; }

        public void TypeParagraph()
        {
            if (Cell != null) Cell.Text += "\r";
            else Document.Blocks.Add("");
        }
    }

    public class Cells
    {
        private readonly Selection selection;
        internal Cells(Selection selection) { this.selection = selection; }
        public WdCellVerticalAlignment VerticalAlignment
        {
            get { return selection.Cell == null ? 0 : selection.Cell.VerticalAlignment; }
            set { if (selection.Cell != null) selection.Cell.VerticalAlignment = value; }
        }
    }

    public class ParagraphFormat
    {
        private readonly Selection selection;
        internal ParagraphFormat(Selection selection) { this.selection = selection; }
        /// <summary>
        /// Only stored and never read by SaveAs, so unlike in Word it has no effect on the output.
        /// </summary>
        public float LineSpacing { get; set; }
        /// <summary>
        /// Outside a table cell this reads 0 and ignores a set, whereas Word aligns the selected
        /// paragraphs wherever they are.
        /// </summary>
        public WdParagraphAlignment Alignment
        {
            get { return selection.Cell == null ? 0 : selection.Cell.Alignment; }
            set { if (selection.Cell != null) selection.Cell.Alignment = value; }
        }
    }

    public class Range
    {
        private readonly _Document document;
        private readonly Cell cell;
        internal Range(_Document document, Cell cell) { this.document = document; this.cell = cell; }
        internal Cell Cell { get { return cell; } }

        /// <summary>
        /// Gives every table of the document, whereas Word gives only the tables inside the range.
        /// </summary>
        public Tables Tables { get { return document.Tables; } }

        public string Text
        {
            get
            {
                if (cell != null) return cell.Text;
                StringBuilder all = new StringBuilder();
                foreach (object block in document.Blocks) if (block is string) all.Append((string)block).Append('\r');
                return all.ToString();
            }
            // Outside a cell this appends a new paragraph. In Word, setting a range's text
            // replaces what the range holds, so Content.Text there replaces the whole document.
            set
            {
                if (cell != null) cell.Text = value;
                else document.Blocks.Add(value);
            }
        }
    }

    public class Tables
    {
        private readonly _Document document;
        private readonly List<Table> items = new List<Table>();
        internal Tables(_Document document) { this.document = document; }

        public Table this[int index] { get { return items[index - 1]; } }

        /// <summary>Adds a table at the end of the document and puts the selection in its first cell.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            // The Range argument is ignored and the table always goes at the end of the document,
            // whereas Word puts it at the range, in place of its contents.
            Table table = new Table(NumRows, NumColumns, document.Selection);
            items.Add(table);
            document.Blocks.Add(table);
            document.Selection.Cell = table.Cell(1, 1);
            return table;
        }
    }

    public class Table
    {
        internal readonly List<List<Cell>> RowList = new List<List<Cell>>();
        internal readonly Selection Selection;
        private readonly Columns columns;

        internal Table(int rows, int columns, Selection selection)
        {
            Selection = selection;
            this.columns = new Columns(columns);
            Rows = new Rows(this);
            for (int r = 0; r < rows; r++) AddRow();
        }

        public Borders Borders { get; } = new Borders();
        public Columns Columns { get { return columns; } }
        public Rows Rows { get; private set; }

        /// <summary>The cell at a 1-based row and column; like Word, a cell that does not exist is an error.</summary>
        public Cell Cell(int Row, int Column)
        {
            if (Row < 1 || Row > RowList.Count || Column < 1 || Column > RowList[Row - 1].Count)
                throw new COMException("The requested member of the collection does not exist.");
            return RowList[Row - 1][Column - 1];
        }

        internal void AddRow()
        {
            List<Cell> row = new List<Cell>();
            for (int c = 1; c <= columns.Count; c++) row.Add(new Cell(this, row, c));
            RowList.Add(row);
        }
    }

    public class Cell
    {
        private readonly Table table;
        private readonly List<Cell> row;
        internal readonly int Column;
        internal int Span = 1;
        internal string Text = "";
        internal WdCellVerticalAlignment VerticalAlignment;
        internal WdParagraphAlignment Alignment;
        internal readonly List<InlineShape> Pictures = new List<InlineShape>();

        internal Cell(Table table, List<Cell> row, int column) { this.table = table; this.row = row; Column = column; }

        public Range Range { get { return new Range(table.Selection.Document, this); } }

        /// <summary>Merges the cells from this one to MergeTo (same row) into this one, keeping their texts.</summary>
        public void Merge(Cell MergeTo)
        {
            // A MergeTo in another row gives IndexOf −1, and then nothing is merged, whereas Word
            // merges the whole rectangle between the two cells.
            int from = row.IndexOf(this), to = row.IndexOf(MergeTo);
            for (int i = to; i > from; i--)
            {
                Span += row[i].Span;
                if (row[i].Text.Length > 0) Text += "\r" + row[i].Text;
                row.RemoveAt(i);
            }
        }

        public void Select() { table.Selection.Cell = this; }
    }

    public class Rows
    {
        private readonly Table table;
        internal Rows(Table table) { this.table = table; }

        /// <summary>Adds a row at the end of the table (BeforeRow is always left out by the callers).</summary>
        public void Add(ref object BeforeRow) { table.AddRow(); }
    }

    public class Columns
    {
        private readonly List<Column> items = new List<Column>();
        internal Columns(int count) { for (int i = 0; i < count; i++) items.Add(new Column()); }
        internal int Count { get { return items.Count; } }
        public Column this[int index] { get { return items[index - 1]; } }
    }

    public class Column
    {
        public float Width { get; set; }
    }

    public class Borders
    {
        public WdLineStyle InsideLineStyle { get; set; }
        public WdLineStyle OutsideLineStyle { get; set; }
    }

    public class InlineShapes
    {
        private readonly _Document document;
        internal readonly List<InlineShape> Items = new List<InlineShape>();
        internal InlineShapes(_Document document) { this.document = document; }

        public InlineShape this[int index] { get { return Items[index - 1]; } }

        /// <summary>Reads the picture file now (as Word embeds it) and places it in the cell the range is in, or at the end.</summary>
        public InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            Range range = Range as Range;
            InlineShape picture = new InlineShape(File.ReadAllBytes(FileName), range == null ? null : range.Cell);
            if (picture.Cell != null) picture.Cell.Pictures.Add(picture);
            Items.Add(picture);
            return picture;
        }
    }

    public class InlineShape
    {
        internal readonly byte[] Data;
        internal readonly Cell Cell;
        internal Shape Floating;
        internal InlineShape(byte[] data, Cell cell) { Data = data; Cell = cell; }

        public float Width { get; set; }
        public float Height { get; set; }

        public Shape ConvertToShape()
        {
            if (Floating == null) Floating = new Shape();
            return Floating;
        }
    }

    public class Shape
    {
        public WrapFormat WrapFormat { get; } = new WrapFormat();
    }

    public class WrapFormat
    {
        public WdWrapType Type { get; set; }
    }
}
