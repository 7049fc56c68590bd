using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxKoDrawLib;
using Veltetec;
using Xunit;

// Jobs of the program (003) that stand without MainForm, driven through its own classes. The INI
// calls go through the native stand-in (stubs/win32), mapped by Veltetec.exe.config.
public class ProgramTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "VeltetecTests." + Guid.NewGuid().ToString("N"));

    public ProgramTests() { Directory.CreateDirectory(dir); }

    public void Dispose() { Directory.Delete(dir, true); }

    /// <summary>
    /// Application.ProductName as the program's code sees it: Mono answers the product of the
    /// calling assembly when there is no entry assembly (the test's AppDomain), i.e. "Micro Capture".
    /// </summary>
    static readonly string Product = typeof(FrameClass).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;

    [Fact]
    public void OLang_ReadsBackWhatItWroteAndTheDefaultForAMissingKey()
    {
        string ini = Path.Combine(dir, "Micro Capture.ini");

        oLang.WritePrivateProfileString("Micro Capture", "Language", "0x0804.ini", ini);
        oLang.WritePrivateProfileString("Micro Capture", "CompanyName", "显微镜 Lab", ini);

        Assert.Equal("0x0804.ini", oLang.oReadStringFromIni("Micro Capture", "Language", ini));
        Assert.Equal("显微镜 Lab", oLang.oReadStringFromIni("Micro Capture", "CompanyName", ini));
        Assert.Equal("", oLang.oReadStringFromIni("Micro Capture", "VerExt", ini));
    }

    [Fact]
    public void FrameClass_ReadsTheSettingsIniItIsGivenWithDefaultsForMissingKeys()
    {
        string ini = Path.Combine(dir, "product.ini");
        // The save folders go under the test's folder rather than the user's documents.
        foreach (string key in new[] { "PictureSavePath", "PDFSavePath", "VideoSavePath", "OCRSavePath" })
            oLang.WritePrivateProfileString(Product, key, Path.Combine(dir, key), ini);
        oLang.WritePrivateProfileString("AdsetForm", "IsWiFi", "true", ini);

        FrameClass frame = new FrameClass(ini);

        Assert.True(frame.IsWiFi);
        Assert.Equal(Path.Combine(dir, "PictureSavePath"), frame.PictureSavePath);
        Assert.True(Directory.Exists(frame.PictureSavePath));
        Assert.Equal(typeof(FrameClass).Assembly.GetName().Version.Major.ToString(), frame.VerMajor);
    }

    [Theory]
    [InlineData(1, new[] { 0 })]
    [InlineData(2, new[] { 0, 1 })]
    [InlineData(4, new[] { 0, 1, 2, 3 })]
    public void KoWindow_ShowsAsManyPanesAsScreenNumber(int screens, int[] shown)
    {
        using (Form form = new Form { ClientSize = new System.Drawing.Size(400, 300) })
        {
            Panel panel = new Panel { Dock = DockStyle.Fill };
            form.Controls.Add(panel);
            AxKoDraw[] views = Enumerable.Range(0, 4).Select(i => new AxKoDraw()).ToArray();
            panel.Controls.AddRange(views);
            form.Show();
            KoWindow window = new KoWindow(panel, views);

            window.ScreenNumber = screens;

            Assert.Equal(shown, Enumerable.Range(0, 4).Where(i => views[i].Visible).ToArray());
            Assert.Equal(shown, window.VisibleWindowIndex.ToArray());
        }
    }

    [Fact]
    public void CamUi_KeepsACameraInTheProductsTableAndDropsOneThatIsNot()
    {
        // The virtual camera is 04f2/1601; the product's table is MicroCamKeyList.
        KeyList[] table = KeyList.MicroCamKeyList;
        using (CamUi cam = new CamUi(0))
        {
            try
            {
                Assert.True(cam.IsDriverSupported);
                Assert.Equal("04f21601", cam.VIDPID);

                KeyList.MicroCamKeyList = table.Where(k => k.Key1 + k.Key2 != "04f21601").ToArray();
                Assert.False(cam.IsDriverSupported);
            }
            finally
            {
                KeyList.MicroCamKeyList = table;
            }
        }
    }

    [Fact]
    public void NetSetting_ReadsTheCameraAddressFromTheProductIniElseTheCodesOwn()
    {
        // The settings path is joined with '\'; test.runsettings sets MONO_IOMAP=all as the start command does.
        string root = AppSetZentatoId.Variables.SettingIniFilePath;
        AppSetZentatoId.Variables.SettingIniFilePath = dir;
        try
        {
            Directory.CreateDirectory(Path.Combine(dir, "setting", "app"));
            oLang.WritePrivateProfileString("AdsetForm", "WifiCameraIP", "127.0.0.1", dir + "\\setting\\app\\" + Product + ".ini");

            Assert.Equal("127.0.0.1", MainForm.NetSetting("WifiCameraIP", "10.10.1.1"));
            Assert.Equal("192.168.1.255", MainForm.NetSetting("IPCamBroadcastIP2", "192.168.1.255"));
        }
        finally
        {
            AppSetZentatoId.Variables.SettingIniFilePath = root;
        }
    }
}
