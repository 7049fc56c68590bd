using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Veltetec;
using Xunit;

// The start as Program.Main runs it (ProgramHost). The virtual camera has no serial number, so the
// program's own camera check refuses it with its modal message 79 and closes it; the host closes
// that box as a user would.
public class StartTests : IDisposable
{
    readonly ProgramHost host = new ProgramHost();

    public void Dispose() { host.Dispose(); }

    [Fact]
    public void MainForm_StartsAsProgramMainDoesAndItsCameraCheckRefusesTheVirtualCamera()
    {
        host.Start();
        SymerixProForm form = host.Form;

        Assert.Equal(ProgramHost.Message(79), host.BoxText);
        CamUi cam = form.frame.SelectedCam;
        Assert.Equal(OpenStatus.Close, cam.OpenStatus);
        Assert.Equal(VideoStatus.Stoping, cam.VideoStatus);
        Assert.Equal(IntPtr.Zero, cam.HwndVideo);
        Assert.StartsWith("Micro Capture Ver", form.Text);
        // Menus, tool panels, preview screen, album.
        foreach (string name in new[] { "toolStrip1", "tabPage", "videoAdj", "screen0", "tabMacpic", "lvDoc" })
        {
            Control[] found = form.Controls.Find(name, true);
            Assert.True(found.Length > 0 && found[0].Visible, name);
        }
        Assert.Equal(10, host.Find<ToolStrip>("toolStrip1").Items.Count);
    }

    [Fact]
    public void DepthOfFieldTool_MissingIsReportedAndItsProgressPictureRemoved()
    {
        host.Start();
        host.BoxText = null;

        host.Field<ToolStripMenuItem>("btfenretro").PerformClick();

        Assert.NotNull(host.BoxText);
        Assert.False(host.Field<Control>("pb_SSKDK0").Visible);
        Assert.False(host.Field<bool>("Is_Open_grabberThread"));
    }

    [Fact]
    public void ImageSizeSet_KeepsTheAspectRatioWhenOneSideIsTyped()
    {
        using (Bitmap b = new Bitmap(1600, 1200)) b.Save(Path.Combine(host.Pictures, "a.jpg"));
        host.Start();
        // The album lists the picture folder; a double click opens the picture in the document pane.
        host.Open("a.jpg");
        SymerixProForm form = host.Form;

        // As MainForm's DocBtImageSizeSet_Click opens the dialog for the pane's picture.
        form.iss = new ImageSizeSet();
        form.ImageSizesetting();
        form.iss.Show(form);

        form.iss.CbKeepAspectRatio.Checked = true;
        form.iss.TxHH.Text = "800";
        Assert.Equal("600", form.iss.TxVV.Text);
        form.iss.CbKeepAspectRatio.Checked = false;
        form.iss.TxHH.Text = "400";
        Assert.Equal("600", form.iss.TxVV.Text);
        // In percent both sides start at 100; with the height box cleared, a typed width is taken
        // for both.
        form.iss.RbPre.PerformClick();
        form.iss.TxVV.Text = "";
        form.iss.TxHH.Text = "50";
        Assert.Equal("50", form.iss.TxVV.Text);
    }

    [Fact]
    public void WifiCameraCheck_EndsWithTheCameraOfflineWhenNoneAnswers()
    {
        host.Start();
        // StartPreview runs this check on its own thread for a Wi-Fi camera; nothing answers at
        // the settings' camera address.
        System.Threading.Thread check = new System.Threading.Thread(host.Form.Tread_WifiMsgChcek) { IsBackground = true };
        check.Start();

        Assert.True(check.Join(3000));
        Assert.False(host.Form.IsWifiMsgChcekOK);
    }
}
