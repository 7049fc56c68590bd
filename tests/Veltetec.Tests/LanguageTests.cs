using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veltetec;
using Xunit;

// The language switch of Settings > 语言, run in the started program (ProgramHost). A language item
// names its file, which the program reads from setting\Lang in its start folder.
public class LanguageTests : IDisposable
{
    readonly ProgramHost host = new ProgramHost();

    public void Dispose() { host.Dispose(); }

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
