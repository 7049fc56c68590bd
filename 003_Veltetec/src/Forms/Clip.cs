/*
 * Freezes one screen into a bitmap at construction and lets the user drag a rectangle over it on a
 * borderless, topmost window. All three public constructors feed the private one, which picks the
 * screen bounds, copies those pixels once and sets the starting selection. Painting redraws that
 * bitmap, not the live screen. Mouse down, move and up reshape rectSelected through the shared
 * dragging and dragStart fields, hiding the tool strip during a drag and placing it again on
 * release. The OK and save buttons copy the selection to the clipboard before raising their
 * events, so handlers can read it there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veltetec.Forms
{
    /// <summary>
    /// 截屏剪辑窗口: 打开时截下所覆盖的屏幕并全屏显示, 用鼠标左键拖出选取框。
    /// 确定、存档先把选取部分放入剪贴板再发出 OKClick、SaveClick; 确定后关闭窗口。
    /// RectSelected 以所覆盖屏幕的左上角为原点。
    /// </summary>
    public partial class Clip : Form
    {
        /// <summary>
        /// Sized to the covered screen and owned by this form; it is disposed in Clip_FormClosed,
        /// so nothing may draw or clone it after closing.
        /// </summary>
        private Bitmap screenImage;
        /// <summary>
        /// In client coordinates, which match screen-relative ones because the form's Bounds equal
        /// the screen. A zero width or height means no selection.
        /// </summary>
        private Rectangle rectSelected;
        private Point dragStart;
        private bool dragging;
        /// <summary>
        /// Stays -1 unless the document constructor stores its argument, which happens even when
        /// only one screen exists and the primary screen is covered.
        /// </summary>
        private int screenIndex = -1;

        public event EventHandler OKClick;
        public event EventHandler SaveClick;
        /// <summary>拖完一个选取框时发出</summary>
        public event EventHandler DrawSelectedRectOk;

        /// <summary>存档的默认目录</summary>
        public string DefaultDir { get; set; }

        public Rectangle RectSelected { get { return rectSelected; } }

        /// <summary>2: 覆盖第二屏幕; -1: 覆盖主屏幕</summary>
        public int selectedScreenIndex { get { return screenIndex; } }

        /// <summary>
        /// 覆盖主屏幕, 没有初始选取框。
        /// </summary>
        public Clip() : this(Screen.PrimaryScreen.Bounds, Rectangle.Empty)
        {
        }

        /// <summary>
        /// 覆盖 rect 所在的屏幕, rect(屏幕坐标)为初始选取框。
        /// </summary>
        public Clip(Rectangle rect) : this(Screen.FromRectangle(rect).Bounds, OnScreen(rect))
        {
        }

        /// <summary>
        /// 文档剪裁: rectSelected 为图像的可画区域(以所覆盖屏幕为原点), 作初始选取框;
        /// screenIndex 为 2 时覆盖第二屏幕, 否则覆盖主屏幕。
        /// </summary>
        public Clip(string filePath, Rectangle rectSelected, MainForm owner, int screenIndex)
            : this(screenIndex == 2 && Screen.AllScreens.Length > 1 ? Screen.AllScreens[1].Bounds : Screen.PrimaryScreen.Bounds, rectSelected)
        {
            this.screenIndex = screenIndex;
        }

        /// <summary>
        /// The copy happens before the form is shown, so the capture holds what was on screen then
        /// and not this window.
        /// </summary>
        private Clip(Rectangle screen, Rectangle selected)
        {
            InitializeComponent();
            this.Bounds = screen;
            screenImage = new Bitmap(screen.Width, screen.Height);
            using (Graphics g = Graphics.FromImage(screenImage))
            {
                g.CopyFromScreen(screen.Location, Point.Empty, screen.Size);
            }
            rectSelected = selected;
            PlaceToolStrip();
        }

        /// <summary>
        /// Example: rect at (2020, 100) on a screen whose bounds start at (1920, 0) becomes (100,
        /// 100).
        /// </summary>
        private static Rectangle OnScreen(Rectangle rect)
        {
            Rectangle screen = Screen.FromRectangle(rect).Bounds;
            rect.Offset(-screen.X, -screen.Y);
            return rect;
        }

        /// <summary>
        /// 工具条放在选取框右下方(放不下时放在框内底部); 没有选取框时放在屏幕右下角。
        /// </summary>
        private void PlaceToolStrip()
        {
            Rectangle area = new Rectangle(Point.Empty, screenImage.Size);
            Point p;
            if (rectSelected.Width > 0 && rectSelected.Height > 0)
            {
                // Example: selection (100, 100, 300, 200) with a 120 by 25 strip gives (280, 304);
                // if 329 passes the screen bottom, Y becomes 200 + 100 - 25 - 4 = 271, inside the
                // box.
                p = new Point(rectSelected.Right - tsClip.Width, rectSelected.Bottom + 4);
                if (p.Y + tsClip.Height > area.Bottom) p.Y = rectSelected.Bottom - tsClip.Height - 4;
            }
            else
            {
                p = new Point(area.Right - tsClip.Width - 8, area.Bottom - tsClip.Height - 8);
            }
            // X is clamped to both screen edges, Y only to the top.
            p.X = Math.Max(0, Math.Min(p.X, area.Right - tsClip.Width));
            p.Y = Math.Max(0, p.Y);
            tsClip.Location = p;
            tsClip.Visible = true;
        }

        /// <summary>
        /// 把选取部分(没有选取框时整个屏幕)放入剪贴板。
        /// </summary>
        private void CopySelection()
        {
            Rectangle area = new Rectangle(Point.Empty, screenImage.Size);
            // Clipping to the bitmap keeps Clone from getting a rectangle that hangs off the
            // image.
            Rectangle r = Rectangle.Intersect(rectSelected, area);
            if (r.Width <= 0 || r.Height <= 0) r = area;
            // 主窗体按 typeof(Bitmap) 取图; 剪贴板可能在取用时才读取图像, 故不释放这份拷贝
            Clipboard.SetDataObject(new DataObject(screenImage.Clone(r, screenImage.PixelFormat)), true);
        }

        private void Clip_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(screenImage, 0, 0);
            // 选取框外加一层半透明暗色
            using (Region shade = new Region(this.ClientRectangle))
            using (Brush brush = new SolidBrush(Color.FromArgb(110, Color.Black)))
            {
                // With an empty selection nothing is excluded, so the whole screen is shaded.
                shade.Exclude(rectSelected);
                e.Graphics.FillRegion(brush, shade);
            }
            if (rectSelected.Width > 0 && rectSelected.Height > 0)
            {
                using (Pen pen = new Pen(Color.DodgerBlue, 2))
                {
                    e.Graphics.DrawRectangle(pen, rectSelected);
                }
            }
        }

        private void Clip_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            dragging = true;
            dragStart = e.Location;
            // Pressing starts a new selection and drops the old one at once.
            rectSelected = new Rectangle(e.Location, Size.Empty);
            tsClip.Visible = false;
            this.Invalidate();
        }

        private void Clip_MouseMove(object sender, MouseEventArgs e)
        {
            if (!dragging) return;
            // 往左上拖时也保持宽高为正
            rectSelected = Rectangle.FromLTRB(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y),
                                              Math.Max(dragStart.X, e.X), Math.Max(dragStart.Y, e.Y));
            this.Invalidate();
        }

        private void Clip_MouseUp(object sender, MouseEventArgs e)
        {
            if (!dragging) return;
            // Reuses the move handler so the release point itself is part of the final rectangle.
            Clip_MouseMove(sender, e);
            dragging = false;
            PlaceToolStrip();
            // A plain click leaves a zero-size rectangle, so no event is raised for it.
            if (rectSelected.Width > 0 && rectSelected.Height > 0 && DrawSelectedRectOk != null)
                DrawSelectedRectOk(this, EventArgs.Empty);
        }

        private void tbtnOK_Click(object sender, EventArgs e)
        {
            CopySelection();
            if (OKClick != null) OKClick(this, e);
            // A handler of OKClick may already have closed and disposed the form.
            if (!this.IsDisposed) this.Close();
        }

        private void tbtnSave_Click(object sender, EventArgs e)
        {
            CopySelection();
            // Unlike OK, saving keeps the window open for further selections.
            if (SaveClick != null) SaveClick(this, e);
        }

        private void tbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Clip_FormClosed(object sender, FormClosedEventArgs e)
        {
            screenImage.Dispose();
        }
    }
}
