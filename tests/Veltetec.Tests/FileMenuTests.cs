using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using Veltetec;
using Veltetec.oComponent;
using Xunit;

// The File menu's parameter export and exit, and About, run as a user runs them in the started
// program (ProgramHost); the file dialogs get their name typed in.
public class FileMenuTests : IDisposable
{
    readonly ProgramHost host = new ProgramHost();

    public void Dispose() { host.Dispose(); }

    static string Setting(string dir, string section, string key)
    {
        return oLang.oReadStringFromIni(section, key, Path.Combine(dir, "setting", "app", "Micro Capture.ini"));
    }

    [Fact]
    public void ExportParameters_WritesTheCameraValuesThatTheImportSetsAgain()
    {
        host.Start();
        CamUi cam = host.Form.frame.SelectedCam;
        cam.OpenStatus = OpenStatus.Open;
        host.Form.StartPreview(cam);
        // The camera's parameter page, where its sliders are shown.
        ProgramHost.Press(host.Field<Control>("videoTool"), 1);
        TrackEditBarEx brightness = host.Form.frame.VideoParam.TeBrightness, contrast = host.Form.frame.VideoParam.TeContrast;
        brightness.Value = 10;
        contrast.Value = 20;
        string file = Path.Combine(host.Dir, "camera.ini");

        host.FileName = file;
        host.Field<ToolStripMenuItem>("btoutputVideoParam").PerformClick();
        brightness.Value = 30;
        contrast.Value = 40;
        host.FileName = file;
        host.Field<ToolStripMenuItem>("btInputVideoParam").PerformClick();

        Assert.Equal(new[] { 10, 20 }, new[] { brightness.Value, contrast.Value });
        Assert.Equal(new[] { 10, 20 }, new[] { (int)cam.Brightness.Val, (int)cam.Contrast.Val });
    }

    [Fact]
    public void About_ShowsTheProductNameAndVersionOfTheTitle()
    {
        host.Start();
        host.Field<ToolStripDropDownButton>("btAbort").PerformClick();

        Assert.StartsWith("Micro Capture Ver", host.Form.Text);
        Assert.Contains(host.Form.Text, host.BoxText);
    }

    /// <summary>
    /// Run in a child process by Exit_...: once the settings are written, the program's close
    /// (MainForm.OnClosing) kills its own process.
    /// </summary>
    public static void ExitWithYes()
    {
        ProgramHost host = new ProgramHost();
        Console.WriteLine(host.Dir);
        host.Start();
        host.Answer = "Yes";
        host.Field<ToolStripMenuItem>("btExit").PerformClick();
    }

    [Fact]
    public void Exit_AnsweredYesEndsTheProgramWithTheSettingsWritten()
    {
        // A one-call program (Main calls ExitWithYes) run by Mono beside this assembly.
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExitWithYes.exe");
        AssemblyBuilder asm = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("ExitWithYes"), AssemblyBuilderAccess.Save, Path.GetDirectoryName(exe));
        asm.SetCustomAttribute(new CustomAttributeBuilder(typeof(AssemblyProductAttribute).GetConstructor(new[] { typeof(string) }), new object[] { typeof(MainForm).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product }));
        TypeBuilder type = asm.DefineDynamicModule("ExitWithYes", "ExitWithYes.exe").DefineType("Job");
        MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static);
        main.GetILGenerator().Emit(OpCodes.Call, typeof(FileMenuTests).GetMethod("ExitWithYes"));
        main.GetILGenerator().Emit(OpCodes.Ret);
        type.CreateType();
        asm.SetEntryPoint(main);
        asm.Save("ExitWithYes.exe");

        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
        using (Process child = Process.Start(start))
        {
            string dir = child.StandardOutput.ReadLine();
            try
            {
                Assert.True(child.WaitForExit(120000));
                // The measuring tool's red and the document drawing tool's width replace the shipped "unset" (99999).
                Assert.Equal(new[] { "255", "255", "0", "0" }, new[] { "A", "R", "G", "B" }.Select(c => Setting(dir, "VideoMeasure", "ccColor" + c)));
                Assert.Equal("2", Setting(dir, "DocDrawTool", "teLineWidth"));
            }
            finally
            {
                if (!child.HasExited) child.Kill();
                Directory.Delete(dir, true);
            }
        }
    }
}
