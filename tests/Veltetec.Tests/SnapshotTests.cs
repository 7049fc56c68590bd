using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veltetec;
using Xunit;

// A snapshot of the virtual camera, behind the program's camera check: the selected camera is
// opened and previewed as Program.Main does, then Acquire > 拍照 as a user takes it. The program
// plays Res\SnapVoice.wav from its start folder (Application.StartupPath), which in a test is the
// test host's folder: the build's Res folder is put there for the test and removed after it.
public class SnapshotTests : IDisposable
{
    readonly ProgramHost host = new ProgramHost();
    readonly string res = Path.Combine(Application.StartupPath, "Res");
    readonly bool placed;

    public SnapshotTests()
    {
        placed = !Directory.Exists(res);
        if (!placed) return;
        Directory.CreateDirectory(res);
        foreach (string f in Directory.GetFiles("Res")) File.Copy(f, Path.Combine(res, Path.GetFileName(f)));
    }

    public void Dispose()
    {
        host.Dispose();
        if (placed) Directory.Delete(res, true);
    }

    [Fact]
    public void Capture_WritesTheChosenFileTypeAtTheChosenSnapshotResolutionIntoThePictureFolder()
    {
        host.Start();
        CamUi cam = host.Form.frame.SelectedCam;
        cam.OpenStatus = OpenStatus.Open;
        host.Form.StartPreview(cam);
        host.Form.videoAdj.CbSnapFileType.SelectedItem = ".bmp";
        host.Form.videoAdj.CbSnapRes.SelectedItem = "640×480";

        host.Field<ToolStripMenuItem>("acquire_capture").PerformClick();

        string shot = Directory.GetFiles(host.Pictures).Single();
        Assert.Equal(".bmp", Path.GetExtension(shot));
        using (Bitmap b = new Bitmap(shot)) Assert.Equal(new Size(640, 480), b.Size);
    }
}
