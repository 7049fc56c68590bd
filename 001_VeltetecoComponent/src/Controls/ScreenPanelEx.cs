using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veltetec.oComponent.Utility.Enum;

namespace Veltetec.oComponent.Controls
{
    /// <summary>
    /// 分屏面板: 按 SplitMode 排出 1 个(单屏)、2 个(左右)或 4 个(2×2)屏幕, 屏幕之间留 SplitLineWidth 宽的分隔线。
    /// 点击屏幕即选中它(其余取消)并触发 SelectedSplitScreenIndexChanged。
    /// ShowFrame 时每个屏幕画边框; DrawOneScreenFlag 时在分隔线上标出选中的屏幕;
    /// LockScreen 为 false 时可拖动分隔线改变各屏大小。
    /// </summary>
    public class ScreenPanelEx : Panel
    {
        private const int ScreenCount = 4;
        private readonly PanelEx[] screens = new PanelEx[ScreenCount];
        private SplitMode splitMode = SplitMode.OneScreen;
        private float splitLineWidth = 2f;
        private bool lockScreen, showFrame = true, drawOneScreenFlag;
        private float ratioX = 0.5f, ratioY = 0.5f;
        private bool dragging;

        public ScreenPanelEx()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            for (int i = 0; i < ScreenCount; i++)
            {
                PanelEx p = new PanelEx();
                p.Index = i;
                p.Name = "screen" + i;
                p.BackColor = Color.Black;
                p.ForeColor = Color.White;
                p.MouseDown += Screen_MouseDown;
                screens[i] = p;
                Controls.Add(p);
            }
            screens[0].Selected = true;
            LayoutScreens();
        }

        [Category("Custom")]
        public event EventHandler SplitModeChanged;

        [Category("Custom")]
        public event EventHandler SelectedSplitScreenIndexChanged;

        [Category("Custom"), DefaultValue(SplitMode.OneScreen)]
        public SplitMode SplitMode
        {
            get { return splitMode; }
            set
            {
                if (splitMode == value) return;
                splitMode = value;
                LayoutScreens();
                EventHandler h = SplitModeChanged;
                if (h != null) h(this, EventArgs.Empty);
            }
        }

        /// <summary>全部屏幕(含未显示的)</summary>
        [Browsable(false)]
        public PanelEx[] Screens { get { return screens; } }

        /// <summary>当前模式下显示的屏幕</summary>
        [Browsable(false)]
        public PanelEx[] DispalyScreens
        {
            get
            {
                PanelEx[] shown = new PanelEx[DisplayCount];
                Array.Copy(screens, shown, shown.Length);
                return shown;
            }
        }

        /// <summary>显示的屏幕中被选中的; 没有选中的时为第一个屏幕</summary>
        [Browsable(false)]
        public PanelEx[] SelectedScreens
        {
            get
            {
                List<PanelEx> list = new List<PanelEx>();
                foreach (PanelEx p in DispalyScreens)
                    if (p.Selected) list.Add(p);
                if (list.Count == 0) list.Add(screens[0]);
                return list.ToArray();
            }
        }

        [Category("Custom"), DefaultValue(false)]
        public bool LockScreen { get { return lockScreen; } set { lockScreen = value; } }

        [Category("Custom"), DefaultValue(true)]
        public bool ShowFrame { get { return showFrame; } set { showFrame = value; LayoutScreens(); } }

        [Category("Custom"), DefaultValue(2f)]
        public float SplitLineWidth
        {
            get { return splitLineWidth; }
            set { splitLineWidth = Math.Max(0f, value); LayoutScreens(); }
        }

        [Category("Custom"), DefaultValue(false)]
        public bool DrawOneScreenFlag { get { return drawOneScreenFlag; } set { drawOneScreenFlag = value; Invalidate(); } }

        private int DisplayCount
        {
            get { return splitMode == SplitMode.TwoScreen ? 2 : splitMode == SplitMode.TwoScreenAdd ? 4 : 1; }
        }

        private int Gap { get { return (int)Math.Round(splitLineWidth); } }

        private void LayoutScreens()
        {
            if (screens[ScreenCount - 1] == null) return; // 基类构造期间屏幕尚未建立
            Rectangle rc = ClientRectangle;
            int n = DisplayCount, gap = n > 1 ? Gap : 0;
            int w1 = (int)Math.Round((rc.Width - gap) * ratioX), h1 = (int)Math.Round((rc.Height - gap) * ratioY);
            Rectangle[] cells;
            if (n == 1)
                cells = new[] { rc };
            else if (n == 2)
                cells = new[] { new Rectangle(0, 0, w1, rc.Height), new Rectangle(w1 + gap, 0, rc.Width - w1 - gap, rc.Height) };
            else
                cells = new[] {
                    new Rectangle(0, 0, w1, h1), new Rectangle(w1 + gap, 0, rc.Width - w1 - gap, h1),
                    new Rectangle(0, h1 + gap, w1, rc.Height - h1 - gap), new Rectangle(w1 + gap, h1 + gap, rc.Width - w1 - gap, rc.Height - h1 - gap) };
            bool anySelected = false;
            for (int i = 0; i < ScreenCount; i++)
            {
                PanelEx p = screens[i];
                if (i < n)
                {
                    p.Bounds = cells[i];
                    p.BoarderStyle = showFrame ? AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right : AnchorStyles.None;
                    p.Visible = true;
                    anySelected |= p.Selected;
                }
                else
                {
                    p.Visible = false;
                    p.Selected = false;
                }
            }
            if (!anySelected) screens[0].Selected = true;
            Invalidate();
        }

        private void Screen_MouseDown(object sender, MouseEventArgs e)
        {
            PanelEx hit = (PanelEx)sender;
            bool changed = false;
            foreach (PanelEx p in DispalyScreens)
            {
                bool sel = p == hit;
                if (p.Selected != sel) { p.Selected = sel; changed = true; }
            }
            if (!changed) return;
            Invalidate();
            EventHandler h = SelectedSplitScreenIndexChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            LayoutScreens();
            base.OnSizeChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!drawOneScreenFlag) return;
            foreach (PanelEx p in DispalyScreens)
                if (p.Selected)
                    using (Pen pen = new Pen(p.ForeColor, Math.Max(1, Gap)))
                    {
                        Rectangle r = p.Bounds;
                        int o = Math.Max(1, Gap) / 2;
                        r.Inflate(o, o);
                        e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                    }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragging = !lockScreen && e.Button == MouseButtons.Left && DisplayCount > 1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!dragging || Width <= 0 || Height <= 0) return;
            ratioX = Math.Max(0.1f, Math.Min(0.9f, (float)e.X / Width));
            if (DisplayCount == 4) ratioY = Math.Max(0.1f, Math.Min(0.9f, (float)e.Y / Height));
            LayoutScreens();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }
    }
}
