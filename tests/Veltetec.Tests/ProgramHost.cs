using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Veltetec;

// The program's start as Program.Main runs it (under Xvfb), shared by the tests that start it:
// the product's main form, hot-plug set up, shown, and StartPreview with the selected camera.
// The settings come from the program's build, in a folder of the test's own, with the test's save
// folders. The program reads Res\, data\ and setting\Lang\ in its start folder
// (Application.StartupPath), which in a test is the test host's: the build's copies are put there
// while the program runs. The program's modal boxes are closed as they appear.
// The program's own background loops (status bar, network-camera reconnection, Wi-Fi camera
// search) run until its process ends: its close kills the process (MainForm.IPCamPlaybackAndClosing.cs). Here the
// process is the test host, so each start would leave them running beside the next ones, touching
// disposed controls from their threads, until Mono aborted them all at the end of the run. The
// host ends them as the program ends such a thread itself (Thread.Abort), while the form is still
// there. The network-camera search's UDP receive thread (MainForm.Shown.cs) is kept by nothing and
// stays blocked in its receive; its socket is not closed, since that would throw on its thread.
// The status-bar loop and the Wi-Fi camera search set controls and pump messages from their own
// threads, and the album is filled from a loading thread: under Mono that runs beside the test's
// thread on the one X connection and libgdiplus and corrupted the host's heap now and then
// (README, "Build and test"). So the host lets the start finish and the album load, then ends those
// two loops; it waits for the album's loading again before it reads the album and before disposing.
sealed class ProgramHost : IDisposable
{
    readonly string root = AppSetZentatoId.Variables.SettingIniFilePath;
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "VeltetecStart." + Guid.NewGuid().ToString("N"));
    public readonly string Pictures;
    readonly Timer closer = new Timer { Interval = 200 };
    readonly string[] placed = new[] { "Res", "data", "setting" }.Where(d => !Directory.Exists(Path.Combine(Application.StartupPath, d))).ToArray();
    public SymerixProForm Form;
    /// <summary>The text of the last box the program showed.</summary>
    public string BoxText;
    /// <summary>The button pressed in the boxes that follow, instead of closing them.</summary>
    public string Answer;
    /// <summary>The name typed into the next file dialog, which is then accepted.</summary>
    public string FileName;
    /// <summary>Run once that name is accepted, before the program goes on from its dialog.</summary>
    public Action FileAccepted;

    public ProgramHost()
    {
        Pictures = Path.Combine(Dir, "Picture");
        Directory.CreateDirectory(Pictures);
        // The program's file dialogs open on the desktop folder. Mono's dialog refuses a folder
        // that does not exist unless the last folder it remembers (~/.mono/mwf_config) does.
        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        Directory.CreateDirectory(Path.Combine(Dir, "setting", "app"));
        string ini = Path.Combine(Dir, "setting", "app", "Micro Capture.ini");
        File.Copy(Path.Combine(root, "setting", "app", "Micro Capture.ini"), ini);
        oLang.WritePrivateProfileString("Micro Capture", "PictureSavePath", Pictures, ini);
        AppSetZentatoId.Variables.SettingIniFilePath = Dir;
        foreach (string f in placed.SelectMany(d => Directory.GetFiles(d, "*", SearchOption.AllDirectories)))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Application.StartupPath, f)));
            File.Copy(f, Path.Combine(Application.StartupPath, f));
        }
        closer.Tick += delegate
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && f.Modal);
            if (box == null) return;
            BoxText = string.Join("|", box.Controls.OfType<Label>().Select(l => l.Text));
            ComboBox name = box.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            Button answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == Answer);
            if (name != null && FileName != null)
            {
                name.Text = FileName;
                FileName = null;
                ((Button)box.AcceptButton).PerformClick();
                if (FileAccepted != null) FileAccepted();
                FileAccepted = null;
            }
            else if (answer != null) answer.PerformClick();
            else box.Close();
        };
    }

    /// <summary>The shipped text of a message of the program's language file.</summary>
    public static string Message(int number)
    {
        string line = File.ReadAllLines(Path.Combine("setting", "Lang", "0x0409.ini")).First(l => l.StartsWith(number + "="));
        return line.Split('/').Last();
    }

    public void Start()
    {
        oDshowEx.LibInit(oCommon.FilterType.oAll);
        Form = new SymerixProForm();
        oDshowEx.InitHotPlug(Form.Handle, 0);
        closer.Start();
        Form.Show();
        Application.DoEvents();
        if (Form.frame.SelectedCam != null) Form.StartPreview(Form.frame.SelectedCam);
        Application.DoEvents();
        AlbumLoaded();
        EndThreads("oThreadPlBotton", "WiFiCamera_UDP_oThread");
    }

    /// <summary>Ends the program's threads of these names as it ends its threads itself.</summary>
    void EndThreads(params string[] names)
    {
        foreach (string name in names)
        {
            System.Threading.Thread thread = Field<System.Threading.Thread>(name);
            if (thread == null) continue;
            thread.Abort();
            thread.Join();
        }
    }

    /// <summary>Waits, pumping the window's messages, until the album's loading thread has ended.</summary>
    void AlbumLoaded()
    {
        System.Threading.Thread loader = Field<System.Threading.Thread>("oThread");
        Stopwatch wait = Stopwatch.StartNew();
        while (loader != null && loader.IsAlive && wait.ElapsedMilliseconds < 10000) Application.DoEvents();
    }

    public T Find<T>(string name) where T : Control
    {
        return (T)Form.Controls.Find(name, true)[0];
    }

    /// <summary>Calls a control's own On... method, as Windows does for a user's input.</summary>
    public static void Raise(Control c, string method, EventArgs e)
    {
        c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { e.GetType() }, null)
            .Invoke(c, new object[] { e });
    }

    /// <summary>Presses a tool panel's button (bt0, bt1 ...).</summary>
    public static void Press(Control panel, int button)
    {
        Control bt = panel.Controls.Find("bt" + button, true)[0];
        Raise(bt, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        Raise(bt, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        Application.DoEvents();
    }

    /// <summary>A left-button drag over a control, in its client coordinates.</summary>
    public static void Drag(Control c, Point from, Point to)
    {
        Raise(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
        Raise(c, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
        Raise(c, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        Application.DoEvents();
    }

    /// <summary>A member of the main form by name (its designer fields are private).</summary>
    public T Field<T>(string name)
    {
        return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Form);
    }

    /// <summary>The album once its loading thread has listed the picture folder.</summary>
    public ListView Album(int items)
    {
        ListView album = Find<ListView>("lvDoc");
        Stopwatch wait = Stopwatch.StartNew();
        while (album.Items.Count < items && wait.ElapsedMilliseconds < 10000) Application.DoEvents();
        AlbumLoaded();
        return album;
    }

    /// <summary>Selects a picture of the album and double-clicks it, which opens it in the document pane.</summary>
    public void Open(string name)
    {
        ListView album = Album(1);
        album.SelectedItems.Clear();
        album.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
        typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(album, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0) });
        Application.DoEvents();
    }

    public void Dispose()
    {
        closer.Dispose();
        if (Form != null)
        {
            AlbumLoaded();
            EndThreads("oThreadPlBotton", "oThread_AutoApcConinte", "WiFiCamera_UDP_oThread");
            oDshowEx.EndHotPlug();
            Form.Dispose();
            oDshowEx.LibRelease();
        }
        AppSetZentatoId.Variables.SettingIniFilePath = root;
        foreach (string d in placed) Directory.Delete(Path.Combine(Application.StartupPath, d), true);
        try { Directory.Delete(Dir, true); } catch (IOException) { }
    }
}
