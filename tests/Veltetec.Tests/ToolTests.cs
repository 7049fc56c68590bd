/*
 * Tests of the tool panels in the assembly that holds Rs, each built on its own and driven the way
 * a user's input reaches it. Raise calls a control's protected On... method by reflection, and
 * Press, Click and Child are built on it. Each test then checks which events the panel raised, in
 * which order, or which images and visible states it holds. The list of panels is found by
 * reflection, so the first two tests cover every public UserControl type of that assembly except
 * ButtonSelector itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Veltetec.oComponent;
using Veltetec.oTool;
using Xunit;

// Jobs of the tool panels (002), each driven through the panel as the program uses it.
public class ToolTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    /// <summary>
    /// Looks up the overload whose single parameter is exactly the runtime type of e. So a
    /// MouseEventArgs finds OnMouseDown(MouseEventArgs), and EventArgs.Empty finds
    /// OnClick(EventArgs).
    /// </summary>
    static void Raise(Control c, string method, EventArgs e)
    {
        c.GetType().GetMethod(method, Any, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
    }

    /// <summary>
    /// A down and up at (5,5) inside the button, with no message pumping, so every handler runs on
    /// the test's thread before Press returns.
    /// </summary>
    static void Press(Control bt)
    {
        Raise(bt, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        Raise(bt, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
    }

    static void Click(Control c) { Raise(c, "OnClick", EventArgs.Empty); }

    /// <summary>
    /// Searches all depths, and Single throws unless exactly one control has that name.
    /// </summary>
    static Control Child(Control panel, string name) { return panel.Controls.Find(name, true).Single(); }

    /// <summary>The panel's own children, without the insides of the component library's user controls.</summary>
    static IEnumerable<Control> Parts(Control c)
    {
        // Each child is yielded before its own children. A user control from the component library
        // is still yielded, but its insides are not walked.
        foreach (Control child in c.Controls)
        {
            yield return child;
            if (!(child is UserControl && child.GetType().Assembly == typeof(TipButton).Assembly))
                foreach (Control part in Parts(child)) yield return part;
        }
    }

    /// <summary>
    /// Built once for the class, when its static fields are initialised.
    /// </summary>
    static readonly Type[] Panels = typeof(Rs).Assembly.GetTypes()
        .Where(t => t.IsPublic && typeof(UserControl).IsAssignableFrom(t) && t != typeof(ButtonSelector))
        .ToArray();

    [Fact]
    public void Selector_panels_report_each_pressed_button_and_only_mark_an_index_set_by_code()
    {
        foreach (Type t in Panels.Where(t => typeof(ButtonSelector).IsAssignableFrom(t)))
        {
            using (ButtonSelector panel = (ButtonSelector)Activator.CreateInstance(t))
            {
                int raised = 0;
                panel.SelectedIndexChanged += (s, e) => raised++;
                // Counts the panel's direct TipButtons whose names start with "bt", so four
                // buttons bt0..bt3 give last = 3. The count must match their numbering, because
                // Controls["bt" + last] looks only among direct children.
                int last = panel.Controls.OfType<TipButton>().Count(b => b.Name.StartsWith("bt")) - 1;

                Press(panel.Controls["bt" + last]);
                Assert.True(panel.SelectedIndex == last && raised == 1, t.Name + ": bt" + last);
                Press(panel.Controls["bt0"]);
                Assert.True(panel.SelectedIndex == 0 && raised == 2, t.Name + ": bt0");

                // The program sets the index to show a tool as chosen, and calls its own handler.
                panel.SelectedIndex = last;
                // Setting the index from code marks the button but leaves the count at 2, unlike
                // the two presses.
                Assert.True(((TipButton)panel.Controls["bt" + last]).Selected && raised == 2, t.Name + ": set");
            }
        }
    }

    [Fact]
    public void Every_panel_is_created_with_its_button_images()
    {
        foreach (Type t in Panels)
        {
            using (Control panel = (Control)Activator.CreateInstance(t))
            {
                // VideoParam's two debug buttons show their text (the values the program writes there).
                foreach (TipButton b in Parts(panel).OfType<TipButton>().Where(b => b.Name != "BtSingExp" && b.Name != "BtSingWB"))
                    Assert.True(b.ImageDefault != null && b.ImageSelect != null, t.Name + "." + b.Name);
            }
        }
        // A separate check on one panel's header icon, which is a PictureBox and so not covered by
        // the TipButton loop.
        using (VideoAdj adj = new VideoAdj())
        {
            // The header icons come from oTool.Properties.Resources.
            Assert.NotNull(adj.pllbcbPreviewRes.Controls.OfType<PictureBox>().Single().BackgroundImage);
        }
    }

    [Fact]
    public void VideoAdj_keeps_a_list_header_with_its_list_and_reports_the_HDMI_choice()
    {
        using (Form f = new Form())
        {
            VideoAdj adj = new VideoAdj();
            f.Controls.Add(adj);
            // Visible reads false for a control whose form is not shown, so the form must be shown
            // before either assertion can tell the header's state.
            f.Show();
            adj.CbSnapRes.Visible = true;
            Assert.True(adj.pllbcbSnapRes.Visible);
            adj.CbSnapRes.Visible = false;
            Assert.False(adj.pllbcbSnapRes.Visible);

            int raised = 0;
            adj.cbHDMI_Rs.SelectedIndexChanged += (s, e) => raised++;
            // The handler is attached through the field, but the change goes through the control
            // found by name. A count of 1 therefore shows that the two raise the same event.
            ComboBox hdmi = (ComboBox)Child(adj, "cbHDMI_Rs");
            hdmi.Items.Add("1920×1080P60");
            hdmi.SelectedIndex = 0;
            Assert.Equal(1, raised);
            Assert.Same(adj.plHDMI_Rs, Child(adj, "plHDMI_Rs"));
        }
    }

    [Fact]
    public void CrossRulesetting_raises_the_click_slider_and_check_the_program_wires()
    {
        using (CrossRulesetting cross = new CrossRulesetting())
        {
            List<string> raised = new List<string>();
            cross.BtCrossRule.Click += (s, e) => raised.Add("rule");
            cross.BtSetCrossRuleFontSize.Click += (s, e) => raised.Add("font");
            cross.TeCrossRuleParent.TrackValueChaned += (s, e) => raised.Add("parent");
            cross.ck_crossRulese_visble.CheckedChanged += (s, e) => raised.Add("visible");

            Click(Child(cross, "btCrossRule"));
            Click(Child(cross, "btSetCrossRuleFontSize"));
            ((TrackEditBarEx)Child(cross, "teCrossRuleParent")).Value = 40;
            CheckBox visible = (CheckBox)Child(cross, "ck_crossRulese_visble");
            // Flipping the box raises CheckedChanged whatever state it starts in.
            visible.Checked = !visible.Checked;

            // Assert.Equal also compares order, so the events must come in the order they were
            // triggered.
            Assert.Equal(new[] { "rule", "font", "parent", "visible" }, raised);
        }
    }

    [Fact]
    public void InsertFontPic_raises_the_clicks_the_program_wires()
    {
        using (InsertFontPic insert = new InsertFontPic())
        {
            List<string> raised = new List<string>();
            insert.BtInsertFont.Click += (s, e) => raised.Add("btInsertFont");
            insert.BtInsertPic.Click += (s, e) => raised.Add("btInsertPic");
            insert.BtSetFontSize.Click += (s, e) => raised.Add("btSetFontSize");
            insert.BtScreenShots1.Click += (s, e) => raised.Add("btScreenShots1");
            insert.BtScreenShots2.Click += (s, e) => raised.Add("btScreenShots2");
            insert.BtScreenShots3.Click += (s, e) => raised.Add("btScreenShots3");
            insert.BtScreenShots4.Click += (s, e) => raised.Add("btScreenShots4");
            insert.BtClip.Click += (s, e) => raised.Add("btClip");
            insert.BtToClipBoard.Click += (s, e) => raised.Add("btToClipBoard");

            string[] names = { "btInsertFont", "btInsertPic", "btSetFontSize", "btScreenShots1", "btScreenShots2",
                               "btScreenShots3", "btScreenShots4", "btClip", "btToClipBoard" };
            foreach (string name in names) Click(Child(insert, name));
            Assert.Equal(names, raised);
        }
    }

    [Fact]
    public void Picture_step_panels_raise_their_Click_when_their_button_is_clicked()
    {
        using (BtNextPictrue next = new BtNextPictrue())
        using (BtPrePictrue pre = new BtPrePictrue())
        {
            List<object> raised = new List<object>();
            next.Click += (s, e) => raised.Add(s);
            pre.Click += (s, e) => raised.Add(s);
            Click(Child(next, "btNext"));
            Click(Child(pre, "btPre"));
            // The sender of each Click is the panel itself, not the inner button that was clicked.
            Assert.Equal(new object[] { next, pre }, raised);
        }
    }
}
