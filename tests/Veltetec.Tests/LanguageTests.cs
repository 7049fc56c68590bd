using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veltetec;
using Xunit;

// The language switch of Settings > 语言, run in the started program (ProgramHost). A language item
// names its file, which the program reads from setting\Lang in its start folder; the start folder
// of the test host is not the exe's, so the shipped language files are put there for the test, as
// the build puts them beside Veltetec.exe.
public class LanguageTests : IDisposable
{
    readonly ProgramHost host = new ProgramHost();
    readonly string settingDir = Path.Combine(Application.StartupPath, "setting");
    readonly bool settingDirMade;
    readonly string[] placed;

    public LanguageTests()
    {
        string langDir = Path.Combine(settingDir, "Lang");
        settingDirMade = !Directory.Exists(settingDir);
        Directory.CreateDirectory(langDir);
        placed = new[] { "0x0409.ini", "0x0804.ini" }.Select(f => Path.Combine(langDir, f)).Where(f => !File.Exists(f)).ToArray();
        foreach (string f in placed) File.Copy(Path.Combine("setting", "Lang", Path.GetFileName(f)), f);
    }

    public void Dispose()
    {
        host.Dispose();
        foreach (string f in placed) File.Delete(f);
        if (settingDirMade) Directory.Delete(settingDir, true);
    }

    string LanguageSetting()
    {
        return oLang.oReadStringFromIni("Micro Capture", "Language", Path.Combine(host.Dir, "setting", "app", "Micro Capture.ini"));
    }

    [Fact]
    public void SimplifiedChinese_IsStoredAndShownInTheMenus_AndEnglishBringsTheEnglishTextsBack()
    {
        host.Start();
        ToolStripMenuItem language = host.Field<ToolStripMenuItem>("M_Language");
        Assert.Equal("Language", language.Text);

        host.Field<ToolStripMenuItem>("M_China").PerformClick();
        Assert.Equal("0x0804.ini", LanguageSetting());
        Assert.Equal("语言", language.Text);

        host.Field<ToolStripMenuItem>("M_Engish").PerformClick();
        Assert.Equal("0x0409.ini", LanguageSetting());
        Assert.Equal("Language", language.Text);
    }
}
