// Stand-in for the UvcCam part of the outside DirectShow USB camera library: the full-screen form
// and the callback that receives the video window's messages.
using System.Windows.Forms;

namespace UvcCam
{
    /// <summary>Receives each message of a camera's video window (HwndVideo) before the window handles it.</summary>
    public delegate void CallbackDelegateUserWndProc(ref Message m);

    /// <summary>Borderless maximised form that the camera panel is moved into; its controls fill it.</summary>
    public class FullScreenForm : Form
    {
        public FullScreenForm()
        {
            Name = "FullScreenForm";
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            BackColor = System.Drawing.Color.Black;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Bounds = ClientRectangle;
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            foreach (Control c in Controls) c.Bounds = ClientRectangle;
        }
    }
}
