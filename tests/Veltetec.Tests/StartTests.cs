using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Veltetec;
using Xunit;

// The program's start as Program.Main runs it (under Xvfb): the product's main form, hot-plug set
// up, shown, and StartPreview with the selected camera. The virtual camera has no serial number,
// so the program's own camera check refuses it with its modal message 79 and closes it; a timer
// closes that box as a user would. The settings come from the program's build, in a folder of the
// test's own: the test host is not beside the exe, so the language setting names the shipped
// language file by its full path, and the album folder is the test's.
public class StartTests : IDisposable
{
    readonly string root = AppSetZentatoId.Variables.SettingIniFilePath;
    readonly string dir = Path.Combine(Path.GetTempPath(), "VeltetecStart." + Guid.NewGuid().ToString("N"));
    readonly string pictures;
    readonly Timer closer = new Timer { Interval = 200 };
    SymerixProForm form;
    string boxText;

    public StartTests()
    {
        pictures = Path.Combine(dir, "Picture");
        Directory.CreateDirectory(pictures);
        Directory.CreateDirectory(Path.Combine(dir, "setting", "app"));
        string ini = Path.Combine(dir, "setting", "app", "Micro Capture.ini");
        File.Copy(Path.Combine(root, "setting", "app", "Micro Capture.ini"), ini);
        oLang.WritePrivateProfileString("Micro Capture", "Language", Path.GetFullPath(Path.Combine("setting", "Lang", "0x0409.ini")), ini);
        oLang.WritePrivateProfileString("Micro Capture", "PictureSavePath", pictures, ini);
        AppSetZentatoId.Variables.SettingIniFilePath = dir;
        // The program's modal boxes are closed as they appear; the text of the last one is kept.
        closer.Tick += delegate
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Modal);
            if (box == null) return;
            boxText = string.Join("|", box.Controls.OfType<Label>().Select(l => l.Text));
            box.Close();
        };
    }

    public void Dispose()
    {
        closer.Dispose();
        if (form != null)
        {
            oDshowEx.EndHotPlug();
            form.Dispose();
            oDshowEx.LibRelease();
        }
        AppSetZentatoId.Variables.SettingIniFilePath = root;
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    void Start()
    {
        oDshowEx.LibInit(oCommon.FilterType.oAll);
        form = new SymerixProForm();
        oDshowEx.InitHotPlug(form.Handle, 0);
        closer.Start();
        form.Show();
        Application.DoEvents();
        if (form.frame.SelectedCam != null) form.StartPreview(form.frame.SelectedCam);
        Application.DoEvents();
    }

    [Fact]
    public void MainForm_StartsAsProgramMainDoesAndItsCameraCheckRefusesTheVirtualCamera()
    {
        Start();

        string shipped = File.ReadAllLines(Path.Combine("setting", "Lang", "0x0409.ini")).First(l => l.StartsWith("79="));
        Assert.Equal(shipped.Split('/').Last(), boxText);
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
        Assert.Equal(10, ((ToolStrip)form.Controls.Find("toolStrip1", true)[0]).Items.Count);
    }

    [Fact]
    public void ImageSizeSet_KeepsTheAspectRatioWhenOneSideIsTyped()
    {
        using (Bitmap b = new Bitmap(1600, 1200)) b.Save(Path.Combine(pictures, "a.jpg"));
        Start();
        // The album lists the picture folder; a double click opens the picture in the document pane.
        ListView album = (ListView)form.Controls.Find("lvDoc", true)[0];
        Stopwatch wait = Stopwatch.StartNew();
        while (album.Items.Count == 0 && wait.ElapsedMilliseconds < 10000) Application.DoEvents();
        album.Items.Cast<ListViewItem>().First(i => i.Text == "a.jpg").Selected = true;
        typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(album, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0) });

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
    }
}
