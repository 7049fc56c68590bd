using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AxKoDrawLib;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;
using Veltetec;
using Xunit;

// The program's jobs that turn an opened picture into files, run as a user runs them in the started
// program (ProgramHost): flipping and saving, PDF conversion, the album's merge into one PDF, and
// measuring with its Word report. The file a job asks for in its SaveFileDialog is typed into that
// dialog (ProgramHost.FileName).
public class PictureOutputTests : IDisposable
{
    readonly ProgramHost host = new ProgramHost();

    public void Dispose() { host.Dispose(); }

    /// <summary>A white picture in the album's picture folder with its top left quarter in a colour.</summary>
    string Picture(string name, Color corner)
    {
        string path = Path.Combine(host.Pictures, name);
        using (Bitmap b = new Bitmap(400, 300))
        {
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.White);
                using (Brush brush = new SolidBrush(corner)) g.FillRectangle(brush, 0, 0, 200, 150);
            }
            b.Save(path, ImageFormat.Png);
        }
        return path;
    }

    /// <summary>Whether a pixel is near a colour (JPEG pages are not exact).</summary>
    static bool Near(Bitmap b, int x, int y, Color c)
    {
        Color p = b.GetPixel(x, y);
        return Math.Abs(p.R - c.R) + Math.Abs(p.G - c.G) + Math.Abs(p.B - c.B) < 60;
    }

    /// <summary>The pictures of a PDF's pages, read from their JPEG streams.</summary>
    static List<Bitmap> PdfPages(string path)
    {
        byte[] pdf = File.ReadAllBytes(path);
        string text = Encoding.ASCII.GetString(pdf);
        Assert.StartsWith("%PDF", text);
        Assert.Contains("/Count " + Regex.Matches(text, "/Type /Page ").Count + " ", text);
        return Regex.Matches(text, @"/DCTDecode /Length (\d+) >>\nstream\n").Cast<Match>()
            .Select(m => new Bitmap(new MemoryStream(pdf, m.Index + m.Length, int.Parse(m.Groups[1].Value)))).ToList();
    }

    /// <summary>A measuring line dragged to the right from the middle of the document window.</summary>
    static void Measure(AxKoDraw w, int length)
    {
        Size s = w.ClientSize;
        ProgramHost.Drag(w, new Point(s.Width / 2 - 100, s.Height / 2), new Point(s.Width / 2 - 100 + length, s.Height / 2));
    }

    [Fact]
    public void Flip_TheMirroredAndFlippedPictureIsSavedSo()
    {
        string a = Picture("a.png", Color.Red);
        host.Start();
        host.Open("a.png");
        Control mirror = host.Field<Veltetec.oTool.DoctheLowerToolbar>("DoctheLowerToolbar").FitMirror;
        ToolStripMenuItem save = host.Field<ToolStripMenuItem>("btFileMenu1SavePicture");

        // Left-right, File > Save: the coloured quarter is top right.
        ProgramHost.Press(mirror, 0);
        save.PerformClick();
        using (Bitmap saved = new Bitmap(a))
        {
            Assert.True(Near(saved, 300, 75, Color.Red));
            Assert.True(Near(saved, 100, 75, Color.White));
        }

        // Top-bottom, File > Save: it is bottom right.
        ProgramHost.Press(mirror, 1);
        save.PerformClick();
        using (Bitmap saved = new Bitmap(a))
        {
            Assert.True(Near(saved, 300, 225, Color.Red));
            Assert.True(Near(saved, 300, 75, Color.White));
        }
    }

    [Fact]
    public void PdfConversion_WritesAPdfPageHoldingThePicture()
    {
        Picture("a.png", Color.Red);
        host.Start();
        host.Open("a.png");
        string pdf = Path.Combine(host.Dir, "a.pdf");

        // File > PDF, saved under the name typed into its dialog.
        host.FileName = pdf;
        host.Field<ToolStripMenuItem>("btFileMenu1PDF").PerformClick();

        Bitmap page = PdfPages(pdf).Single();
        Assert.Equal(new Size(400, 300), page.Size);
        Assert.True(Near(page, 100, 75, Color.Red));
        Assert.True(Near(page, 300, 225, Color.White));
    }

    [Fact]
    public void AlbumMerge_WritesOnePdfWithAPageForEachSelectedPicture()
    {
        Picture("a.png", Color.Red);
        Picture("b.png", Color.Blue);
        string folder = Path.Combine(host.Dir, "PDF");
        Directory.CreateDirectory(folder);
        oLang.WritePrivateProfileString("Micro Capture", "PDFSavePath", folder, Path.Combine(host.Dir, "setting", "app", "Micro Capture.ini"));
        host.Start();
        ListView album = host.Album(2);

        // Both selected, right click, merge to PDF.
        foreach (ListViewItem item in album.Items) item.Selected = true;
        album.ContextMenuStrip.Show(album, new Point(10, 10));
        host.Field<ToolStripMenuItem>("mnRightToPdf").PerformClick();
        Application.DoEvents();

        List<Bitmap> pages = PdfPages(Directory.GetFiles(folder, "*.pdf").Single());
        Assert.Equal(2, pages.Count);
        Assert.Equal(new[] { Color.Red, Color.Blue }, pages.Select(p => Near(p, 100, 75, Color.Red) ? Color.Red : Near(p, 100, 75, Color.Blue) ? Color.Blue : Color.Empty));
    }

    [Fact]
    public void Measuring_ALineShowsItsLengthInTheCalibrationAndTwiceItWhenTwiceAsLong()
    {
        Picture("a.png", Color.Red);
        host.Start();
        host.Open("a.png");
        AxKoDraw w = host.Form.wnds.KoWindows[0];
        Control measure = host.Field<Control>("Docmeasure");

        // A calibration: a line of 80 window pixels is 2.5 mm, added and applied with OK.
        ProgramHost.Press(measure, 0);
        CalibrationForm cf = host.Form.cf;
        Measure(w, 80);
        cf.cfname.Text = "ten";
        cf.cfleangth.Text = "2.5";
        cf.BtcfAdd.PerformClick();
        cf.dataGV.Items[0].Selected = true;
        cf.BtOk.PerformClick();

        // The line tool of the document's measure panel: a line as long, and one twice as long.
        ProgramHost.Press(measure, 1);
        Measure(w, 80);
        Measure(w, 160);

        List<string[]> rows = host.Field<List<string[]>>("Measured_output1");
        Assert.Equal(new[] { "2.5mm", "5mm" }, rows.Select(r => Regex.Match(r[4], @"[\d.]+\w+$").Value));
        Assert.Contains(rows[1][4], host.Field<TextBox>("tbResult").Text);
    }

    [Fact]
    public void WordReport_WritesTheMeasurementRows()
    {
        Picture("a.png", Color.Red);
        host.Start();
        host.Open("a.png");
        // A line measured with the measure panel's line tool.
        ProgramHost.Press(host.Field<Control>("Docmeasure"), 1);
        Measure(host.Form.wnds.KoWindows[0], 80);
        string row = host.Field<List<string[]>>("Measured_output1").Single()[4];
        string docx = Path.Combine(host.Dir, "report.docx");

        // The export panel's Word button, saved under the name typed into its dialog.
        host.FileName = docx;
        ProgramHost.Raise(host.Field<Veltetec.oTool.ExportTool>("ExportTool").BtExportWord, "OnClick", EventArgs.Empty);

        using (FileStream fs = File.OpenRead(docx))
        {
            XWPFDocument written = new XWPFDocument(fs);
            Assert.Equal("1", written.Tables[0].GetRow(1).GetCell(0).GetText());
            Assert.Equal(row, written.Tables[0].GetRow(1).GetCell(2).GetText());
            // The title's colour is written as hex, as the file format takes it.
            Assert.Equal("FF0000", written.Paragraphs[0].Runs[0].GetColor());
        }
    }

    [Fact]
    public void ExcelReport_ReplacesALargerFileOfTheChosenName()
    {
        Picture("a.png", Color.Red);
        host.Start();
        host.Open("a.png");
        ProgramHost.Press(host.Field<Control>("Docmeasure"), 1);
        Measure(host.Form.wnds.KoWindows[0], 80);
        string row = host.Field<List<string[]>>("Measured_output1").Single()[4];
        string xlsx = Path.Combine(host.Dir, "report.xlsx");

        // A larger file of that name is there by the time the report is written.
        host.FileName = xlsx;
        host.FileAccepted = () => File.WriteAllBytes(xlsx, new byte[200000]);
        ProgramHost.Raise(host.Field<Veltetec.oTool.ExportTool>("ExportTool").BtExportExcel, "OnClick", EventArgs.Empty);

        Assert.True(new FileInfo(xlsx).Length < 200000);
        using (FileStream fs = File.OpenRead(xlsx))
        {
            NPOI.SS.UserModel.ISheet sheet = new XSSFWorkbook(fs).GetSheetAt(0);
            Assert.Contains(Enumerable.Range(0, 10).Select(r => sheet.GetRow(r)).Where(r => r != null)
                .SelectMany(r => r.Cells), c => c.ToString().Contains(row));
        }
    }
}
