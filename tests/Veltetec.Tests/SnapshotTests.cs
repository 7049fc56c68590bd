using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veltetec;
using Xunit;

// A snapshot of the virtual camera, behind the program's camera check: the selected camera is
// opened and previewed as Program.Main does, then Acquire > 拍照 as a user takes it.
public class SnapshotTests : IDisposable
{
    readonly ProgramHost host = new ProgramHost();

    public void Dispose() { host.Dispose(); }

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
