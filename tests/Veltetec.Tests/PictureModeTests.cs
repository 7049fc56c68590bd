/*
 * Exercises picture mode of the started program via ProgramHost, using blank 400x300 bitmaps
 * written into its picture folder. The tests rotate and save an opened picture, tick the colour
 * curve after a second picture is opened, return to the preview page, and filter the album by file
 * type. Each test starts its own host, which Dispose shuts down.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veltetec;
using Xunit;

// Picture (document) mode, run as a user runs it in the started program (ProgramHost): a picture
// opened from the album, the View menu on it, the way back to the preview, the album's type filter.
public class PictureModeTests : System.IDisposable
{
    readonly ProgramHost host = new ProgramHost();

    public void Dispose() { host.Dispose(); }

    /// <summary>A white 400x300 picture in the album's picture folder.</summary>
    string Picture(string name)
    {
        string path = Path.Combine(host.Pictures, name);
        // The tests here rely only on the picture's size, not its pixels.
        using (Bitmap b = new Bitmap(400, 300)) b.Save(path);
        return path;
    }

    [Fact]
    public void PictureMode_ViewClockwiseTurnsTheOpenedPictureAndFileSaveWritesItTurned()
    {
        string a = Picture("a.png");
        host.Start();
        host.Open("a.png");
        // The document page shows its own lower toolbar.
        Assert.Equal(1, host.Find<TabControl>("tabLowerToolbar").SelectedIndex);

        host.Field<ToolStripMenuItem>("view_clockwise").PerformClick();
        host.Field<ToolStripMenuItem>("btFileMenu1SavePicture").PerformClick();

        // A clockwise turn swaps the sides, so the 400x300 picture saved back to its own path
        // reads as 300x400.
        using (Bitmap saved = new Bitmap(a)) Assert.Equal(new Size(300, 400), saved.Size);
    }

    [Fact]
    public void ColourCurve_TickedWithNoStoredValueOnTheSecondOpenedPicture()
    {
        Picture("a.png");
        Picture("b.png");
        host.Start();
        host.Album(2);
        host.Open("a.png");
        host.Open("b.png");
        // The box is taken after b.png is opened, so ticking it covers a second picture with
        // nothing stored for the curve.
        CheckBox curve = host.Field<Veltetec.oTool.VideoAdj>("DocvideoAdj").CktextCorler;

        curve.Checked = true;

        // The tick must survive the box's change handling.
        Assert.True(curve.Checked);
    }

    [Fact]
    public void PreviewCommand_BringsPictureModeBackToThePreviewPage()
    {
        Picture("a.png");
        host.Start();
        host.Open("a.png");
        Assert.Equal(AppMode.Doc, host.Form.frame.AppMode);

        host.Field<ToolStripMenuItem>("acquire_Preview").PerformClick();

        Assert.Equal(AppMode.Preview, host.Form.frame.AppMode);
        // Index 0 is the preview's lower toolbar page, where the document page uses 1.
        Assert.Equal(0, host.Find<TabControl>("tabLowerToolbar").SelectedIndex);
    }

    [Fact]
    public void AlbumFilter_ListsOnlyTheChosenType()
    {
        Picture("a.png");
        // The PDF folder goes into the ini before Start, so the album lists b.pdf beside a.png,
        // giving the two items Album(2) expects.
        string pdfs = Directory.CreateDirectory(Path.Combine(host.Dir, "PDF")).FullName;
        File.WriteAllText(Path.Combine(pdfs, "b.pdf"), "%PDF-1.4\n%%EOF\n");
        oLang.WritePrivateProfileString("Micro Capture", "PDFSavePath", pdfs, Path.Combine(host.Dir, "setting", "app", "Micro Capture.ini"));
        host.Start();
        ListView album = host.Album(2);

        host.Find<ComboBox>("cbFileTypeFilter").SelectedIndex = 2;
        // The list may refill after the filter changes, so events are pumped until it holds one
        // item or five seconds pass, and the assert then shows what was listed.
        Stopwatch wait = Stopwatch.StartNew();
        while (album.Items.Count != 1 && wait.ElapsedMilliseconds < 5000) Application.DoEvents();

        Assert.Equal(new[] { "b.pdf" }, album.Items.Cast<ListViewItem>().Select(i => i.Text));
    }
}
