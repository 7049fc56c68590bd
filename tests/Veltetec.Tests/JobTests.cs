using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxKoDrawLib;
using Veltetec;
using Xunit;

// The program's jobs that need no camera, each run as a user runs it in the started program
// (ProgramHost): the album, drawing on an opened picture and saving it, calibration, and the
// report export's refusal. The exports themselves ask for their file in a system SaveFileDialog
// and are not run here.
public class JobTests : IDisposable
{
    readonly ProgramHost host = new ProgramHost();

    public void Dispose() { host.Dispose(); }

    /// <summary>A white picture in the album's picture folder.</summary>
    string Picture(string name)
    {
        string path = Path.Combine(host.Pictures, name);
        using (Bitmap b = new Bitmap(400, 300))
        {
            using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.White);
            b.Save(path, ImageFormat.Png);
        }
        return path;
    }

    string[] Listed()
    {
        return host.Find<ListView>("lvDoc").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray();
    }

    /// <summary>A drag across the middle of the document window.</summary>
    static void DragAcross(AxKoDraw w)
    {
        Size s = w.ClientSize;
        ProgramHost.Drag(w, new Point(s.Width / 2 - 50, s.Height / 2), new Point(s.Width / 2 + 50, s.Height / 2));
    }

    [Fact]
    public void Album_ListsThePictureFolderAndItsMenuDeletesTheOpenedPictureFromDisk()
    {
        string a = Picture("a.png"), b = Picture("b.png");
        host.Start();
        ListView album = host.Album(2);
        Assert.Equal(new[] { "a.png", "b.png" }, Listed());
        host.Open("a.png");

        // Right click, Delete: the file goes, and the document window moves on to the other picture.
        album.ContextMenuStrip.Show(album, new Point(10, 10));
        host.Field<ToolStripMenuItem>("mnRightDel").PerformClick();
        Application.DoEvents();

        Assert.False(File.Exists(a));
        Assert.True(File.Exists(b));
        Assert.Equal(new[] { "b.png" }, Listed());
        Assert.Equal(b, host.Form.frame.CurFilePath[0]);
    }

    [Fact]
    public void Album_ListsAJpegCutOffAfterAMarkerWithTheSizeItsHeaderGives()
    {
        // Start of image, fill, a frame header of 37x21 pixels, then a marker with no length.
        byte[] frame = { 0xFF, 0xC0, 0, 17, 8, 0, 21, 0, 37, 3, 1, 0x11, 0, 2, 0x11, 0, 3, 0x11, 0 };
        File.WriteAllBytes(Path.Combine(host.Pictures, "cut.jpg"),
            new byte[] { 0xFF, 0xD8 }.Concat(new byte[300]).Concat(frame).Concat(new byte[] { 0xFF, 0xDB }).ToArray());
        host.Start();
        ListView album = host.Album(1);
        Assert.False(host.Field<System.Threading.Thread>("oThread").IsAlive);
        Assert.Equal("37*21", album.Items[0].SubItems[4].Text);
    }

    [Fact]
    public void Drawing_ALineDrawnOnTheOpenedPictureIsSavedIntoItsFile()
    {
        string a = Picture("a.png");
        host.Start();
        host.Open("a.png");
        AxKoDraw w = host.Form.wnds.KoWindows[0];

        // The line tool of the document's drawing panel, a drag across the picture, File > Save.
        ProgramHost.Press(host.Field<Control>("DocdrawTool"), 5);
        DragAcross(w);
        Assert.Equal(1, w.KoCheckModify());
        host.Field<ToolStripMenuItem>("btFileMenu1SavePicture").PerformClick();

        Assert.Equal(0, w.KoCheckModify());
        using (Bitmap saved = new Bitmap(a))
        {
            Assert.Equal(new Size(400, 300), saved.Size);
            // The line crosses the middle of the picture; its corner stays white.
            Assert.Contains(Enumerable.Range(140, 20), y => saved.GetPixel(200, y).ToArgb() != Color.White.ToArgb());
            Assert.Equal(Color.White.ToArgb(), saved.GetPixel(10, 10).ToArgb());
        }
    }

    [Fact]
    public void Drawing_ANewPageWhoseSaveDialogIsCancelledKeepsTheDrawing()
    {
        Picture("a.png");
        host.Start();
        host.Open("a.png");
        AxKoDraw w = host.Form.wnds.KoWindows[0];
        ProgramHost.Press(host.Field<Control>("DocdrawTool"), 5);
        DragAcross(w);
        host.Form.frame.CurFilePath[0] = "";

        // New page, Yes to saving the changes, then the save dialog is cancelled.
        host.Answer = "Yes";
        ProgramHost.Press(host.Field<Control>("DoctoolEdit"), 0);

        Assert.Equal(1, w.KoCheckModify());
    }

    [Fact]
    public void Calibration_AddedInItsFormIsListedAgainWhenTheFormReopensAndIsApplied()
    {
        Picture("a.png");
        host.Start();
        host.Open("a.png");
        AxKoDraw w = host.Form.wnds.KoWindows[0];
        Control measure = host.Field<Control>("Docmeasure");

        // The calibration button opens the form; a line drawn on the picture gives its pixel length.
        ProgramHost.Press(measure, 0);
        CalibrationForm cf = host.Form.cf;
        DragAcross(w);
        string pixels = cf.cfPix.Text;
        Assert.NotEqual("", pixels);
        cf.cfname.Text = "ten";
        cf.cfleangth.Text = "2.5";
        cf.BtcfAdd.PerformClick();
        cf.Close();
        Application.DoEvents();

        // Opened again, the form lists it from the document windows.
        ProgramHost.Press(measure, 0);
        cf = host.Form.cf;
        ListViewItem row = cf.dataGV.Items.Cast<ListViewItem>().Single();
        Assert.Equal(new[] { "ten", "2.5", pixels, "mm" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(4).Select(s => s.Text));
        // OK applies it: the picture's calibration choice offers it.
        row.Selected = true;
        cf.BtOk.PerformClick();
        Assert.Equal(row.Text + "_ten", host.Form.cbSelectDiaoding.SelectedItem);
    }

    [Fact]
    public void Calibration_ALengthEndingInAPointIsAddedAndAnEditKeepsTheRowsNumber()
    {
        Picture("a.png");
        host.Start();
        host.Open("a.png");
        ProgramHost.Press(host.Field<Control>("Docmeasure"), 0);
        CalibrationForm cf = host.Form.cf;
        AxKoDraw w = host.Form.wnds.KoWindows[0];
        DragAcross(w);
        cf.cfname.Text = "ten";
        cf.cfleangth.Text = "12.";
        cf.BtcfAdd.PerformClick();
        ListViewItem row = cf.dataGV.Items.Cast<ListViewItem>().Single();
        Assert.Contains("\n" + row.Text + "," + cf.cfPix.Text + ",12,", w.KoGetDemarcate());

        // Edited, the row keeps its number and its calibration is replaced, not added again.
        int lines = w.KoGetDemarcate().Split('\n').Length;
        row.Selected = true;
        cf.cfname.Text = "eleven";
        cf.BtcfEdit.PerformClick();
        Assert.Equal(row.Text, cf.dataGV.Items.Cast<ListViewItem>().Single().Text);
        Assert.Equal(lines, w.KoGetDemarcate().Split('\n').Length);
        Assert.Contains(",eleven,", w.KoGetDemarcate());
    }

    [Fact]
    public void Calibration_WithoutANameIsRefusedAndNothingIsAdded()
    {
        Picture("a.png");
        host.Start();
        host.Open("a.png");
        ProgramHost.Press(host.Field<Control>("Docmeasure"), 0);
        CalibrationForm cf = host.Form.cf;
        string before = host.Form.wnds.KoWindows[0].KoGetDemarcate();
        DragAcross(host.Form.wnds.KoWindows[0]);
        cf.cfleangth.Text = "2.5";

        cf.BtcfAdd.PerformClick();

        Assert.Equal(ProgramHost.Message(57), host.BoxText);
        Assert.Empty(cf.dataGV.Items);
        Assert.Equal(before, host.Form.wnds.KoWindows[0].KoGetDemarcate());
    }

    [Fact]
    public void Report_ExportWithNoPictureOpenIsRefused()
    {
        host.Start();
        host.Form.TabBarSelectedIndex = 1;
        Application.DoEvents();
        Assert.Equal(AppMode.Doc, host.Form.frame.AppMode);
        host.BoxText = null;

        ProgramHost.Raise(host.Field<Veltetec.oTool.ExportTool>("ExportTool").BtExportWord, "OnClick", EventArgs.Empty);

        Assert.Equal(ProgramHost.Message(30), host.BoxText);
    }
}
