using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AxKoDrawLib;

namespace Veltetec
{
    /// <summary>
    /// 文档视图窗口: 同一个面板 (koParent) 里的四个 KoDraw 视图, 按 ScreenNumber 显示 1、2 或 4 个画面。
    /// 点中的视图成为 SelectedWindowIndex。
    /// </summary>
    public class KoWindow
    {
        /// <summary>
        /// 画面同步: None 时只操作选中的视图, Locked 时操作所有显示的视图。
        /// </summary>
        public enum LockedStyle
        {
            None,
            Locked,
        }

        /// <summary>Space between two panes, in pixels.</summary>
        const int Gap = 2;

        private int screenNumber = 1;
        private int firstVisible;
        private bool bindWindow;

        public KoWindow(Control parent, AxKoDraw[] windows)
        {
            koParent = parent;
            KoWindows = windows;
            for (int i = 0; i < windows.Length; i++)
            {
                int index = i;
                windows[i].Enter += (s, e) => SelectedWindowIndex = index;
                windows[i].MouseDown += (s, e) => SelectedWindowIndex = index;
            }
            parent.Resize += (s, e) => Arrange();
        }

        /// <summary>The document views, in pane order.</summary>
        public AxKoDraw[] KoWindows { get; private set; }

        /// <summary>The panel the views are laid out in.</summary>
        public Control koParent { get; private set; }

        public int SelectedWindowIndex { get; set; }

        public LockedStyle Locked_Style { get; set; }

        /// <summary>
        /// Number of panes shown: 1 (the selected view fills the panel), 2 (side by side, the
        /// selected view and the one after it) or 4 (two rows of two). Setting it binds the views
        /// to the panel and lays them out.
        /// </summary>
        public int ScreenNumber
        {
            get { return screenNumber; }
            set
            {
                screenNumber = value;
                firstVisible = Math.Max(0, Math.Min(SelectedWindowIndex, KoWindows.Length - screenNumber));
                bindWindow = true;
                Arrange();
            }
        }

        /// <summary>
        /// While true the views follow the panel's size and ScreenNumber; false leaves them as
        /// they are (the preview page hides them).
        /// </summary>
        public bool BindWindow
        {
            get { return bindWindow; }
            set
            {
                bindWindow = value;
                Arrange();
            }
        }

        /// <summary>Indexes of the views shown for ScreenNumber.</summary>
        public IEnumerable<int> VisibleWindowIndex
        {
            get
            {
                for (int i = 0; i < screenNumber; i++)
                    yield return firstVisible + i;
            }
        }

        /// <summary>
        /// Indexes of the views an operation (zoom, rotate, flip ...) applies to: the selected
        /// one, or every shown view while Locked.
        /// </summary>
        public IEnumerable<int> OperationWindowIndex
        {
            get
            {
                if (Locked_Style == LockedStyle.None)
                    return new int[] { SelectedWindowIndex };
                return VisibleWindowIndex;
            }
        }

        /// <summary>
        /// Shows the visible views in a grid over the panel (one row for 1 and 2 panes, two rows
        /// for 4) and hides the others.
        /// </summary>
        private void Arrange()
        {
            if (!bindWindow) return;
            Rectangle area = koParent.ClientRectangle;
            int columns = screenNumber == 1 ? 1 : 2;
            int rows = (screenNumber + columns - 1) / columns;
            int w = (area.Width - Gap * (columns - 1)) / columns;
            int h = (area.Height - Gap * (rows - 1)) / rows;
            for (int i = 0; i < KoWindows.Length; i++)
            {
                int pane = i - firstVisible;
                if (pane < 0 || pane >= screenNumber)
                {
                    KoWindows[i].Visible = false;
                    continue;
                }
                KoWindows[i].Bounds = new Rectangle(area.X + (pane % columns) * (w + Gap),
                    area.Y + (pane / columns) * (h + Gap), Math.Max(w, 1), Math.Max(h, 1));
                KoWindows[i].Visible = true;
            }
        }
    }
}
