// Stand-in for ExcelReport.ToExcel, an outside helper that wrote Excel workbooks through Excel, which
// can't be had here. This small replacement hands the work to NPOI: Open starts a new workbook, cells
// and pictures go where asked, SaveFile writes an .xls. There is no Excel to show it in.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace ExcelReport
{
    public class ToExcel : IDisposable
    {
        private HSSFWorkbook workbook;
        private ISheet sheet;
        private IDrawing drawing;

        public void Open()
        {
            workbook = new HSSFWorkbook();
            sheet = workbook.CreateSheet("Sheet1");
            drawing = sheet.CreateDrawingPatriarch();
        }

        /// <summary>Writes text into the cell row/column places (1-based) from the start cell, e.g. "A1", 2, 3 is C2.</summary>
        public void InsertText(string startCell, int row, int column, string text)
        {
            CellReference start = new CellReference(startCell);
            int r = start.Row + row - 1, c = start.Col + column - 1;
            IRow sheetRow = sheet.GetRow(r) ?? sheet.CreateRow(r);
            (sheetRow.GetCell(c) ?? sheetRow.CreateCell(c)).SetCellValue(text);
        }

        /// <summary>Places the picture file with its top left corner at the cell, sized width x height points.</summary>
        public void InsertPicture(string cell, string fileName, float width, float height)
        {
            byte[] data = File.ReadAllBytes(fileName);
            PictureType type = data.Length > 1 && data[0] == 0x89 ? PictureType.PNG
                : data.Length > 1 && data[0] == 'B' && data[1] == 'M' ? PictureType.DIB : PictureType.JPEG;
            // The far corner is found by walking the columns and rows the size covers (a point is 96/72 pixels).
            CellReference at = new CellReference(cell);
            int col = at.Col, row = at.Row;
            double w = width * 96 / 72, h = height * 96 / 72;
            while (w > ColumnPixels(col)) w -= ColumnPixels(col++);
            while (h > RowPixels(row)) h -= RowPixels(row++);
            drawing.CreatePicture(new HSSFClientAnchor(0, 0, (int)(w * 1023 / ColumnPixels(col)), (int)(h * 255 / RowPixels(row)), at.Col, at.Row, col, row),
                workbook.AddPicture(data, type));
        }

        // Column widths are in 1/256 of a character; a default column of 8 characters shows 64 pixels.
        private double ColumnPixels(int column) { return sheet.GetColumnWidth(column) / 256.0 * 8; }

        private double RowPixels(int row)
        {
            IRow sheetRow = sheet.GetRow(row);
            return (sheetRow != null ? sheetRow.HeightInPoints : sheet.DefaultRowHeightInPoints) * 96 / 72;
        }

        public void SaveFile(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                workbook.Write(stream);
        }

        /// <summary>Would show the workbook in Excel; there is no Excel here.</summary>
        public void DispPlayExcel() { }

        public void Dispose()
        {
            if (workbook != null) workbook.Close();
            workbook = null;
        }
    }
}
