/*
 * Drives the component library's controls without a user. Protected handlers such as OnMouseDown
 * are invoked by reflection through Raise and Down, and private child controls are fetched by
 * field name through Field. Modal dialogs are answered from inside their own message loop, either
 * through WhenShown or through a timer. Each test builds its controls, drives one job (picking a
 * colour, pressing a button, clamping a value, laying out screens) and checks both the resulting
 * state and how many times the change event fired. Some tests first put the control on a shown
 * form; the rest work on bare controls.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Veltetec.oComponent;
using Veltetec.oComponent.Controls;
using Veltetec.oComponent.FormEx;
using Veltetec.oComponent.Utility.Enum;
using Xunit;

// Jobs of the component library (001), each driven through the control itself.
public class ComponentTests
{
    /// <summary>
    /// Includes NonPublic so that protected On* handlers and private fields are found; Static is
    /// left out, so only instance members match.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    /// <summary>
    /// Looks up the method by name and by the exact runtime type of e, so OnMouseDown is found with
    /// a MouseEventArgs. A name or type that matches nothing makes GetMethod return null, and
    /// Invoke then fails with a NullReferenceException that fails the test. Invoking the handler
    /// directly needs no message loop and no real mouse.
    /// </summary>
    static void Raise(Control c, string method, EventArgs e)
    {
        c.GetType().GetMethod(method, Any, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
    }

    /// <summary>
    /// A single left click with no wheel delta, at control-relative coordinates.
    /// </summary>
    static void Down(Control c, int x, int y) { Raise(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }

    /// <summary>
    /// A misspelt field name gives null from GetField and a NullReferenceException, not a default
    /// value.
    /// </summary>
    static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, Any).GetValue(o);
    }

    /// <summary>Runs act when the next modal dialog is shown, then shows it with show.</summary>
    static void WhenShown(Form dlg, Action act, Action show)
    {
        EventHandler h = null;
        // The handler unhooks itself first, so a later showing of the same dialog does not run act
        // again. BeginInvoke posts act to run after Shown returns, inside the modal loop, where it
        // can close the dialog and let show() return.
        h = (s, e) => { dlg.Shown -= h; dlg.BeginInvoke(act); };
        dlg.Shown += h;
        show();
    }

    [Fact]
    public void ColorTableEx_click_on_a_box_selects_its_colour_once()
    {
        using (Form f = new Form())
        {
            ColorTableEx table = new ColorTableEx();
            f.Controls.Add(table);
            f.Show();
            int raised = 0;
            table.SelectedColorIndexChanged += (s, e) => raised++;
            // Box 10 = row 1, column 2 in the 8-column grid of 24x20 boxes (border 1, padding 2).
            Point inBox = new Point(3 + 2 * 24 + 12, 3 + 1 * 20 + 10);
            // Moves the real pointer onto the box too, so the click lands there whether the
            // control reads the event's coordinates or the cursor position.
            Cursor.Position = table.PointToScreen(inBox);
            Down(table, inBox.X, inBox.Y);
            Assert.Equal(table.Colors[10], table.SelectedColor);
            Assert.Equal(1, raised);
            // Clicking the box that is already selected must not raise the event a second time.
            Down(table, inBox.X, inBox.Y);
            Assert.Equal(1, raised);
        }
    }

    [Fact]
    public void ColorPicker_follows_wheel_value_box_and_opacity_bar()
    {
        ColorPicker picker = new ColorPicker();
        int raised = 0;
        picker.SelectedColorChanged += (s, e) => raised++;

        // Near the right edge of the 163-pixel wheel at mid height: hue ~0, saturation ~1 = red,
        // at the lightness of the starting palette colour (255,128,128), which the wheel shows.
        ColorWheel wheel = Field<ColorWheel>(picker, "colorWheel");
        Assert.Equal(Color.FromArgb(255, 255, 128, 128), wheel.SelectedRGBColor);
        Down(wheel, 162, 81);
        Color red = picker.SelectedRGBColor;
        Assert.Equal(wheel.SelectedRGBColor, red);
        Assert.True(red.R > 245 && red.G > 120 && red.G < 136 && red.B > 120 && red.B < 136, red.ToString());
        // HSL lightness of (255,128,128) is (1.0 + 0.502) / 2 = 0.751, so picking a hue on the
        // wheel keeps the starting lightness.
        Assert.Equal(0.75, picker.SelectedColorLightness, 2);
        Assert.Equal(1, raised);
        // The brightness bar right of the wheel: its top is white.
        Down(wheel, 183, 0);
        Assert.Equal(Color.FromArgb(255, 255, 255, 255), picker.SelectedRGBColor);

        // Typing 0 into the B box of the value control turns white into yellow; the wheel follows.
        ColorValue value = Field<ColorValue>(picker, "colorValue");
        // The third NumericUpDown in the value control's Controls order is the B box; setting
        // Value goes through its change event just as typing would.
        value.Controls.OfType<NumericUpDown>().ElementAt(2).Value = 0;
        Assert.Equal(Color.FromArgb(255, 255, 255, 0), picker.SelectedRGBColor);
        Assert.Equal(Color.FromArgb(255, 255, 255, 0), wheel.SelectedRGBColor);

        // The bar sets the opacity, which becomes the alpha of the colour.
        ColorBar bar = Field<ColorBar>(picker, "opacitySlider");
        bar.Percent = 0.5f;
        // 0.5 × 255 = 127.5 is expected to come out as 127, so the percent is truncated into alpha
        // rather than rounded.
        Assert.Equal(127, picker.Alpha);
        Assert.Equal(127, picker.SelectedRGBColor.A);
    }

    [Fact]
    public void ColorControl_takes_the_colour_chosen_with_OK_in_its_dialog()
    {
        using (SynchroForm f = new SynchroForm())
        {
            ColorControl cc = new ColorControl();
            f.Controls.Add(cc);
            f.Show();
            int raised = 0;
            cc.SelectedColorIndexChanged += (s, e) => raised++;
            Color chosen = Color.FromArgb(255, 12, 34, 56);
            // The dialog is the control's own private instance, so WhenShown can hook its Shown
            // event before the strip click opens it.
            ColorPickerDialog dlg = Field<ColorPickerDialog>(cc, "pikDlg");
            ToolStrip strip = Field<ToolStrip>(cc, "toolStrip");
            WhenShown(dlg, () =>
            {
                dlg.Controls.OfType<ColorPicker>().Single().SelectedRGBColor = chosen;
                dlg.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            }, () => Raise(strip, "OnItemClicked", new ToolStripItemClickedEventArgs(strip.Items[0])));
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal(chosen.ToArgb(), cc.SelectedColor.ToArgb());
            Assert.Equal(1, raised);
        }
    }

    [Fact]
    public void ColorPickerDialog_cancel_keeps_the_old_colour()
    {
        using (SynchroForm owner = new SynchroForm())
        using (ColorPickerDialog dlg = new ColorPickerDialog(owner))
        {
            // Set before showing, this is the colour that Cancel has to leave in place.
            dlg.SelectedRGBColor = Color.FromArgb(255, 200, 10, 10);
            bool added = false;
            dlg.AddUserColorOK += (s, e) => added = true;
            WhenShown(dlg, () =>
            {
                dlg.Controls.OfType<ColorPicker>().Single().SelectedRGBColor = Color.Blue;
                dlg.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
            }, () => dlg.ShowDialog());
            // The blue chosen inside the dialog is dropped on Cancel, and AddUserColorOK stays
            // unraised.
            Assert.Equal(Color.FromArgb(255, 200, 10, 10), dlg.SelectedRGBColor);
            Assert.False(added);
        }
    }

    [Fact]
    public void ButtonEx_state_follows_mouse_enter_down_up_leave()
    {
        ButtonEx bt = new ButtonEx();
        // Read by reflection because ButtonStatus need not be public; Any finds it either way.
        PropertyInfo status = typeof(ButtonEx).GetProperty("ButtonStatus", Any);
        Raise(bt, "OnMouseEnter", EventArgs.Empty);
        Assert.Equal(ButtonStatus.Over, status.GetValue(bt));
        Down(bt, 5, 5);
        Assert.Equal(ButtonStatus.Selected_Down, status.GetValue(bt));
        Raise(bt, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        // Releasing the button with the pointer still over it returns to Over, not to Default.
        Assert.Equal(ButtonStatus.Over, status.GetValue(bt));
        Raise(bt, "OnMouseLeave", EventArgs.Empty);
        Assert.Equal(ButtonStatus.Default, status.GetValue(bt));
    }

    [Fact]
    public void TipButton_selecting_one_clears_the_others_of_its_exclusion_container()
    {
        Panel container = new Panel();
        FlowLayoutPanel inner = new FlowLayoutPanel();
        // The buttons sit one level below their ExclusionContainer, so exclusion has to reach
        // buttons nested inside that container.
        container.Controls.Add(inner);
        TipButton[] bts = Enumerable.Range(0, 3).Select(i => new TipButton
        {
            Exclusion = true, SelfLocking = true, ExclusionContainer = container
        }).ToArray();
        inner.Controls.AddRange(bts);
        TipButton free = new TipButton { SelfLocking = true };
        inner.Controls.Add(free);

        Down(bts[0], 1, 1);
        // free has no exclusion container, so selecting it leaves bts[0] selected.
        Down(free, 1, 1);
        Assert.True(bts[0].Selected);
        Down(bts[2], 1, 1);
        // Selecting bts[2] clears bts[0]; free is outside the group and stays selected.
        Assert.Equal(new[] { false, false, true }, bts.Select(b => b.Selected));
        Assert.True(free.Selected);
        // A self-locking button outside any exclusion toggles.
        Down(free, 1, 1);
        Assert.False(free.Selected);
    }

    [Fact]
    public void TrackEditBarEx_clamps_and_raises_once_per_change()
    {
        TrackEditBarEx te = new TrackEditBarEx();
        // Max is set before Min, so the default range is widened before it is narrowed.
        te.Max = 100;
        te.Min = 10;
        int raised = 0;
        te.TrackValueChaned += (s, e) => raised++;
        // 150 is clamped to Max 100; this is the first raise.
        te.Value = 150;
        Assert.Equal(100, te.Value);
        // Setting the value it already holds does not raise, so the count stays at 1.
        te.Value = 100;
        Assert.Equal(1, raised);
        // The text is parsed and clamped up to Min 10, and the text box is rewritten to "10"; this
        // is raise 2.
        te.ValueText = "-5";
        Assert.Equal(10, te.Value);
        Assert.Equal("10", te.ValueText);
        // Percent maps onto the range: 10 + 0.5 × (100 − 10) = 55. This is raise 3.
        te.Percent = 0.5f;
        Assert.Equal(55, te.Value);
        Assert.Equal(3, raised);
        te.PercentMode = true;
        // In percent mode the text shows (55 − 10) / 90 = 0.5 as "50".
        Assert.Equal("50", te.ValueText);
        // Text that does not parse is dropped: the value stays 55 and nothing is raised.
        te.ValueText = "abc";
        Assert.Equal(55, te.Value);
        Assert.Equal(3, raised);
    }

    [Fact]
    public void ScreenPanelEx_lays_out_one_two_or_four_screens()
    {
        // With a 4-pixel split line, two columns take (404 − 4) / 2 = 200 each, the second
        // starting at 204; two rows take (304 − 4) / 2 = 150, the second starting at 154.
        ScreenPanelEx sp = new ScreenPanelEx { Size = new Size(404, 304), SplitLineWidth = 4 };
        int modeChanged = 0;
        sp.SplitModeChanged += (s, e) => modeChanged++;

        Assert.Equal(new Rectangle(0, 0, 404, 304), sp.DispalyScreens.Single().Bounds);

        sp.SplitMode = SplitMode.TwoScreen;
        Assert.Equal(new[] { new Rectangle(0, 0, 200, 304), new Rectangle(204, 0, 200, 304) },
            sp.DispalyScreens.Select(p => p.Bounds));

        sp.SplitMode = SplitMode.TwoScreenAdd;
        Assert.Equal(new[] { new Rectangle(0, 0, 200, 150), new Rectangle(204, 0, 200, 150),
                             new Rectangle(0, 154, 200, 150), new Rectangle(204, 154, 200, 150) },
            sp.DispalyScreens.Select(p => p.Bounds));
        Assert.Equal(new[] { 0, 1, 2, 3 }, sp.DispalyScreens.Select(p => p.Index));
        // Counts the switches to TwoScreen and to TwoScreenAdd; the switch back to OneScreen comes
        // after this check.
        Assert.Equal(2, modeChanged);

        sp.SplitMode = SplitMode.OneScreen;
        Assert.Single(sp.DispalyScreens);
        // Back in one-screen mode, the first screen again fills the whole panel.
        Assert.Equal(new Rectangle(0, 0, 404, 304), sp.Screens[0].Bounds);
    }

    [Fact]
    public void ScreenPanelEx_click_selects_one_screen_and_reports_it()
    {
        ScreenPanelEx sp = new ScreenPanelEx { Size = new Size(400, 300), SplitMode = SplitMode.TwoScreenAdd };
        int raised = 0;
        sp.SelectedSplitScreenIndexChanged += (s, e) => raised++;
        // Before any click, the first screen is the one selected.
        Assert.Same(sp.Screens[0], sp.SelectedScreens.Single());
        Down(sp.Screens[2], 5, 5);
        Assert.Same(sp.Screens[2], sp.SelectedScreens.Single());
        Assert.Equal(1, raised);
        // Clicking the screen that is already selected raises nothing more.
        Down(sp.Screens[2], 5, 5);
        Assert.Equal(1, raised);
        // Going back to one screen leaves the first screen selected.
        sp.SplitMode = SplitMode.OneScreen;
        Assert.Same(sp.Screens[0], sp.SelectedScreens.Single());
    }

    [Fact]
    public void SplitContainerEx_collapse_status_hides_the_named_panel()
    {
        SplitContainerEx sc = new SplitContainerEx();
        // CollapseFirst hides only Panel1.
        sc.CollapseStatus = CollapseStatus.CollapseFirst;
        Assert.True(sc.Panel1Collapsed);
        // Collapsed is expected to hide Panel2 and bring Panel1 back.
        sc.CollapseStatus = CollapseStatus.Collapsed;
        Assert.False(sc.Panel1Collapsed);
        Assert.True(sc.Panel2Collapsed);
        sc.CollapseStatus = CollapseStatus.Expand;
        Assert.False(sc.Panel1Collapsed || sc.Panel2Collapsed);
    }

    [Fact]
    public void MsgBox_returns_the_number_of_the_pressed_button()
    {
        // A WinForms timer ticks on the UI thread, so it keeps firing inside the message loop that
        // MsgBox.Show runs while it waits.
        Timer t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            // Ticks that come before the box has opened find no form titled "caption" and simply
            // wait for the next tick.
            Form box = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Text == "caption");
            if (box == null) return;
            t.Stop();
            box.Controls.OfType<Button>().Single(b => b.Text == "No").PerformClick();
        };
        t.Start();
        // Buttons are numbered from 1 in the order given, so "No", the second, gives 2.
        int r = MsgBox.Show(null, "caption", "text", "Yes", "No", "Cancel", SystemFonts.DefaultFont);
        t.Dispose();
        Assert.Equal(2, r);
    }
}
