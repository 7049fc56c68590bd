/*
 * Drives the started program through ProgramHost to measure on 400x300 bitmaps saved into its
 * picture folder. One test drags a Measure-menu line tool on the opened picture. Another opens a
 * second picture while a measurement exists and answers Cancel. The third confirms the measure
 * settings form with OK. Each test has its own host, which Dispose releases.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AxKoDrawLib;
using Veltetec;
using Xunit;

// Measuring through the started program (ProgramHost): a tool of the Measure menu on an opened
// picture, and the measure settings form.
public class MeasureTests : IDisposable
{
    readonly ProgramHost host = new ProgramHost();

    public void Dispose() { host.Dispose(); }

    [Fact]
    public void Measure_AMenuToolDraggedOnTheOpenedPictureAddsAResultRowBeforeAnyCalibration()
    {
        using (Bitmap b = new Bitmap(400, 300)) b.Save(Path.Combine(host.Pictures, "a.png"));
        host.Start();
        host.Open("a.png");
        AxKoDraw w = host.Form.wnds.KoWindows[0];

        // 测量 > 测量 > 直线测量, then a line dragged on the picture.
        host.Field<ToolStripMenuItem>("直线测量ToolStripMenuItem").PerformClick();
        ProgramHost.Drag(w, new Point(20, 20), new Point(120, 20));

        // The calibration form is never opened, so the row is produced with no calibration.
        Assert.Null(host.Form.cf);
        // The result begins with row number 1, the tool's text from the language file, and CRLF,
        // so the check holds in any active language.
        Assert.StartsWith("1." + oLang.oReadLangFromIni("measure", "ToolTipText_bt1") + "\r\n", host.Field<TextBox>("tbResult").Text);
    }

    [Fact]
    public void Measure_OpeningAnotherPictureAnsweredCancelKeepsTheMeasuredOne()
    {
        using (Bitmap b = new Bitmap(400, 300)) b.Save(Path.Combine(host.Pictures, "a.png"));
        using (Bitmap b = new Bitmap(400, 300)) b.Save(Path.Combine(host.Pictures, "b.png"));
        host.Start();
        host.Album(2);
        host.Open("a.png");
        host.Field<ToolStripMenuItem>("直线测量ToolStripMenuItem").PerformClick();
        ProgramHost.Drag(host.Form.wnds.KoWindows[0], new Point(20, 20), new Point(120, 20));

        // Cancel, answered to the message box that opening b.png raises, must leave a.png open
        // with its one row in Measured_output1.
        host.Answer = "Cancel";
        host.Open("b.png");

        Assert.Equal(ProgramHost.Message(17), host.BoxText);
        Assert.Equal(Path.Combine(host.Pictures, "a.png"), host.Form.frame.CurFilePath[0]);
        Assert.Single(host.Field<System.Collections.Generic.List<string[]>>("Measured_output1"));
    }

    [Fact]
    public void MeasureSettings_OkWritesTheStyleAndAppliesItToThePictureWindows()
    {
        host.Start();
        host.Field<ToolStripMenuItem>("m_mesaureSetting").PerformClick();
        // The form is read from the main form's field after the click, because the click is what
        // shows it.
        m_measureSettingForm form = host.Field<m_measureSettingForm>("m_meaureSettingform");
        Assert.True(form.Visible);

        form.CalcStyle_ShowDate.Checked = false;
        form.btOK.PerformClick();

        // Unit 1, name 4 and leader line 8 stay; the date (2) is off.
        string ini = Path.Combine(host.Dir, "setting", "app", "Micro Capture.ini");
        Assert.Equal("False", oLang.oReadStringFromIni("m_meaureSettingform", "CalcStyle_ShowDate", ini));
        // 13 is 1 + 4 + 8, the sum without the date's 2; the first window's parameter 84 must
        // return the same number.
        Assert.Equal("13", oLang.oReadStringFromIni("m_meaureSettingform", "CaclStyle_value", ini));
        Assert.Equal(13, host.Form.wnds.KoWindows[0].KoGetParam(84, 0));
        // OK also closes and disposes the form.
        Assert.True(form.IsDisposed);
    }
}
