/*
 * Shows a grid of color cells, lets a click pick one, and raises SelectedColorIndexChanged when
 * the selection moves. All colors live in one list: either a built-in 48-entry palette in 8
 * columns or a caller's array. The list's starting length is kept as InitColorCount, and colors
 * added later with AddCustomColor go after that mark in up to four slots. Cell size, column count,
 * a 2-pixel padding and a 1-pixel border together give TotalSize, and OnResize forces the control
 * back to that size. Painting draws the border, then every cell row by row, then the selected cell
 * enlarged by one pixel with a dotted outline in the inverted color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 可移植颜色表
    /// </summary>
    [DefaultEvent("SelectedColorIndexChanged")]
    public class ColorTableEx : Control
    {
        public ColorTableEx()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // 初始化成员变量等等
            this.InitMembers();
        }

        private void InitMembers()
        {
            // Used by the parameterless constructor, and by the array constructor when it receives
            // fewer than three colors; both end with this 48-color palette.
            this.listColor = new List<Color>();

            this.columns = 0;
            this.singleBoxSize = new Size(24, 20);
            selectedIndex = 0;
            colorSortMode = ColorSortMode.Brightness;

            // 添加调色板颜色
            #region equipment palatte
            listColor.Add(Color.FromArgb(255, 128, 128));
            listColor.Add(Color.FromArgb(255, 255, 128));
            listColor.Add(Color.FromArgb(128, 255, 128));
            listColor.Add(Color.FromArgb(0, 255, 128));
            listColor.Add(Color.FromArgb(128, 255, 255));
            listColor.Add(Color.FromArgb(0, 128, 255));
            listColor.Add(Color.FromArgb(255, 128, 192));
            listColor.Add(Color.FromArgb(255, 128, 255));
            listColor.Add(Color.FromArgb(255, 0, 0));
            listColor.Add(Color.FromArgb(255, 255, 0));
            listColor.Add(Color.FromArgb(128, 255, 0));
            listColor.Add(Color.FromArgb(0, 255, 64));
            listColor.Add(Color.FromArgb(0, 255, 255));
            listColor.Add(Color.FromArgb(0, 128, 192));
            listColor.Add(Color.FromArgb(128, 128, 192));
            listColor.Add(Color.FromArgb(255, 0, 255));
            listColor.Add(Color.FromArgb(128, 64, 64));
            listColor.Add(Color.FromArgb(255, 128, 64));
            listColor.Add(Color.FromArgb(0, 255, 0));
            listColor.Add(Color.FromArgb(0, 128, 128));
            listColor.Add(Color.FromArgb(0, 64, 128));
            listColor.Add(Color.FromArgb(128, 128, 255));
            listColor.Add(Color.FromArgb(128, 0, 64));
            listColor.Add(Color.FromArgb(255, 0, 128));
            listColor.Add(Color.FromArgb(128, 0, 0));
            listColor.Add(Color.FromArgb(255, 128, 0));
            listColor.Add(Color.FromArgb(0, 128, 0));
            listColor.Add(Color.FromArgb(0, 128, 64));
            listColor.Add(Color.FromArgb(0, 0, 255));
            listColor.Add(Color.FromArgb(0, 0, 160));
            listColor.Add(Color.FromArgb(128, 0, 128));
            listColor.Add(Color.FromArgb(128, 0, 255));
            listColor.Add(Color.FromArgb(64, 0, 0));
            listColor.Add(Color.FromArgb(128, 64, 0));
            listColor.Add(Color.FromArgb(0, 64, 0));
            listColor.Add(Color.FromArgb(0, 64, 64));
            listColor.Add(Color.FromArgb(0, 0, 128));
            listColor.Add(Color.FromArgb(0, 0, 64));
            listColor.Add(Color.FromArgb(64, 0, 64));
            listColor.Add(Color.FromArgb(64, 0, 128));
            listColor.Add(Color.FromArgb(0, 0, 0));
            listColor.Add(Color.FromArgb(128, 128, 0));
            listColor.Add(Color.FromArgb(128, 128, 64));
            listColor.Add(Color.FromArgb(128, 128, 128));
            listColor.Add(Color.FromArgb(64, 128, 128));
            listColor.Add(Color.FromArgb(192, 192, 192));
            listColor.Add(Color.FromArgb(64, 0, 64));
            listColor.Add(Color.FromArgb(255, 255, 255));

            // 48 colors in 8 columns give 6 full rows. InitColorCount becomes 48, so every entry
            // added afterwards counts as a custom color.
            columns = 8;
            InitColorCount = listColor.Count;
            #endregion
        }

        public ColorTableEx(Color[] colors)
        {
            // 在构造函数中调用SetStyle方法设置是否支持 透明背景色 属性
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            this.singleBoxSize = new Size(24, 20);

            // Arrays of fewer than three colors fall back to the built-in palette and its 8
            // columns.
            if (colors.Length < 3) { InitMembers(); return; }

            if (colors != null)
                listColor = new List<Color>(colors);

            selectedIndex = 0;

            InitColorCount = listColor.Count;
            // The column count is half the array length, rounded down. For example, 10 colors give
            // 5 columns and 2 rows.
            columns = colors.Length / 2;
        }

        private List<Color> listColor = null;

        private int columns;
        [Description("获取或设置颜色表的列总数")]
        [DefaultValue(16)]
        [Category("Custom")]
        public int Columns
        {
            get
            {
                return columns;
            }
            set
            {
                if (columns != value)
                {
                    columns = value;
                    this.Invalidate();
                }
            }
        }

        private Size singleBoxSize;

        [DefaultValue(typeof(Color), "Black")]
        [Category("Custom")]
        [Description("获取或设置当前选中的颜色")]
        public Color SelectedColor
        {
            get
            {
                // Indexes the list directly, so SelectedIndex must stay inside the list's range.
                return this.listColor[SelectedIndex];
            }

            set
            {
                Color selectedColor = this.listColor[SelectedIndex];
                // Setting a color whose RGB already matches the current selection does nothing.
                // Otherwise the first entry that Util.IsSameRGBColor reports as matching becomes
                // selected, and a color with no match leaves the selection as it is.
                if (!Util.IsSameRGBColor(selectedColor, value))
                {
                    int index = GetColorIndexFromList(value);
                    if (index < 0) return;
                    SelectedIndex = index;
                }
            }
        }

        [Description("设置或获取每个颜色矩形框大小:默认12×12 像素")]
        [DefaultValue(typeof(Size), "12, 12")]
        [Category("Custom")]
        public Size SingleBoxSize
        {
            get { return this.singleBoxSize; }

            set
            {
                // Neither repaints nor resizes here; the new size takes effect on the next paint
                // or resize.
                this.singleBoxSize = value;
            }
        }

        // 颜色排序方式
        private ColorSortMode colorSortMode = ColorSortMode.Brightness;
        [DefaultValue(typeof(ColorSortMode), "Brightness")]
        [Description("获取或设置颜色排序方式")]
        [Category("Custom")]
        private ColorSortMode ColorSortMode
        {
            get
            {
                return colorSortMode;
            }
            set
            {
                // Setting Brightness while it is already the recorded mode does nothing, so the
                // list keeps its insertion order until a different mode is chosen.
                if (colorSortMode != value)
                {
                    this.SetColorSortMode(value);
                }
            }
        }

        [Description("获取当前颜色表所有颜色")]
        [Category("Custom")]
        public Color[] Colors
        {
            get
            {
                // ToArray returns a new array, so changes to it do not reach the grid's list.
                return this.listColor.ToArray();
            }
        }

        private int InitColorCount { get; set; }

        #region Private Properties

        private Padding Padding
        {
            get
            {
                return new Padding(2,2,2,2);

            }
        }

        private int BorderWidth
        {
            get { return 1; }
        }

        // 行数
        private int Rows
        {
            get
            {
                // Integer division plus one row for any remainder. For example, 10 colors in 7
                // columns give 1 + 1 = 2 rows.
                int rows = this.listColor.Count / this.Columns;
                if (this.listColor.Count % this.columns != 0)
                    rows++;
                return rows;
            }
        }

        // 总大小
        private Size TotalSize
        {
            get
            {
                // Cells plus two border pixels plus padding on both sides. The default palette
                // gives 8×24+2+4 = 198 by 6×20+2+4 = 126.
                int width = this.Columns * this.SingleBoxSize.Width + this.BorderWidth * 2 + this.Padding.Horizontal;
                int height = this.Rows * this.SingleBoxSize.Height + this.BorderWidth *2 + this.Padding.Vertical;
                return new Size(width, height);
            }
        } 

        // 边框
        private Rectangle BorderRect
        {
            // One pixel is taken off each dimension because DrawRectangle draws one pixel past
            // width and height; this keeps the outline inside the control.
            get { return new Rectangle(0, 0, TotalSize.Width - 1, TotalSize.Height - 1); }
        }

        // 边框颜色
        private Color BorderColor
        {
            get 
            {
                // Derived from BackColor through Util.MiddleColor and Util.InvertColor, so the
                // border follows the background color.
                return Util.MiddleColor(this.BackColor, Util.InvertColor(this.BackColor));
            }
        }


        // 选中索引
        private int selectedIndex;
        private int SelectedIndex
        {
            get { return this.selectedIndex; }
            set
            {
                // The event fires only when the index actually changes, and it passes null instead
                // of an EventArgs.
                if (this.selectedIndex != value)
                {
                    this.selectedIndex = value;
                    this.Invalidate();

                    if (this.SelectedColorIndexChanged != null)
                        this.SelectedColorIndexChanged(this, null);
                }
            }
        }

        // 选中原始矩形
        private Rectangle SelectedOrigRect
        {
            get
            {
                int index = this.SelectedIndex;

                // 行
                int Row = index / this.Columns;
                // 列
                int column = index - Row * this.Columns;
                Size sz = this.SingleBoxSize;
                int x = column * sz.Width + 1;
                int y = Row * sz.Height + 1;


                return new Rectangle( new Point(x, y), sz);
            }
        }


        // 膨胀矩形,向所有的方向扩大一个像素(inflate一个像素的宽度(1*2个像素)和高度1*2像素，总大小增加2个像素)
        private Rectangle SelectedBulgeRect 
        {  get
            {
                Rectangle rc = SelectedOrigRect;
                // Grows the rectangle by one pixel on each side, so a 24×20 cell becomes 26×22 and
                // the selected color overlaps its neighbours' edges.
                rc.Inflate(1, 1);
                return rc;
            }
        }

        // 鼠标下颜色， 鼠标不在颜色上(边框空白处)返回当前选择的颜色
        private int MouseDownIndex
        {
            get
            {
                // Reads the current cursor position rather than event coordinates. For example,
                // the point (30,25) gives col = (30−2−1)/24 = 1 and row = (25−3)/20 = 1, so index
                // = 1×8+1 = 9.
                Point pt = this.PointToClient(Cursor.Position);
                Padding pdg = this.Padding;
                int bwidth = this.BorderWidth;
                Size size = this.SingleBoxSize;

                int col = (pt.X - pdg.Left - bwidth) / size.Width;
                int row = (pt.Y - pdg.Top - bwidth) / size.Height;

                int index = row * this.Columns + col;

                // Hits past the last color, such as empty cells in the final row, keep the current
                // selection.
                if (index < 0 || index >= this.listColor.Count)
                    return this.SelectedIndex;
                
                return index;
            }            
        }
        #endregion
        
        #region Overrides

         protected override void OnPaint(PaintEventArgs e)
         {
             // The order matters: the selected cell is drawn last so its enlarged box covers the
             // neighbouring cells.
             base.OnPaint(e);

             Graphics g = e.Graphics;

             // 绘制边框
             DrawBorder(g);

             // 绘制颜色面板
             DrawColors(g);

             // 绘制已选中的颜色
             DrawSelectedColor(g);
         }
        #endregion

         #region Private Methods

         private void DrawBorder(Graphics g)
         {
             Pen borderPen = new Pen(this.BorderColor);
             g.DrawRectangle(borderPen, this.BorderRect);
             borderPen.Dispose();
             borderPen = null;
         }

         // 绘制所有颜色单元
         private void DrawColors(Graphics g)
         {
             int curIndex = 0;
             for (int i = 0; i < this.Rows; i++)
             {
                 for (int j = 0; j < this.Columns; j++)
                 {
                     if (curIndex >= this.listColor.Count)
                     {
                         break;
                     }

                     Rectangle box = GetRectangle(i, j);
                     using (SolidBrush brush = new SolidBrush(this.listColor[curIndex++]))
                     {
                         int margin = 0;
                         // With empty Text, each box moves up-left by 2 and shrinks by 2. For
                         // example, (3,3,24,20) becomes (1,1,22,18), leaving a visible gap between
                         // cells.
                         if (this.Text == "") margin = 2;
                         box.X = box.X - margin;
                         box.Y = box.Y - margin;
                         box.Width = box.Width - margin;
                         box.Height = box.Height - margin;

                         g.FillRectangle(brush, box);
                     }
                 }
             }

         }


         private void DrawSelectedColor(Graphics g)
         {
             // 选中的颜色
             Color SelColor = SelectedColor;
             SolidBrush brush = new SolidBrush(SelColor);       
             Rectangle rect = this.SelectedBulgeRect;

             g.FillRectangle(brush, rect);

             // 绘制虚线外框
             Pen pen = new Pen(Util.InvertColor(SelColor));
             pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
             g.DrawRectangle(pen, rect);

             pen.Dispose();
             pen = null;
             brush.Dispose();
             brush = null;
         }

         protected override void OnMouseDown(MouseEventArgs e)
         {
             base.OnMouseDown(e);
             Focus();
             // Clicking the already selected cell changes nothing and raises no event.
             if (this.SelectedOrigRect.Contains(e.Location))
                 return;
             this.SelectedIndex = MouseDownIndex;            

         }

         protected override void OnGotFocus(EventArgs e)
         {
             base.OnGotFocus(e);
             this.Invalidate();
         }

         protected override void OnLostFocus(EventArgs e)
         {
             base.OnLostFocus(e);
             this.Invalidate();
         }

         protected override void OnResize(EventArgs e)
         {
             // Any size change snaps back to TotalSize, so the control's size always follows the
             // columns, rows and box size.
             this.Size = TotalSize;
             base.OnResize(e);
         }

         private int GetColorIndexFromList(Color c)
         {
             int index = -1;
             // Returns the first RGB match or −1, so duplicate colors always resolve to the
             // earlier index.
             for (int i = 0; i < this.listColor.Count; i++)
             {
                 if (Util.IsSameRGBColor(listColor[i], c))
                 {
                     index = i;
                     break;
                 }
             }
             return index;
         }


         // 亮度
         #region Compare Color
         private int CompareColorByBrightness(Color c1, Color c2)
         {
             float f1 = c1.GetBrightness();
             float f2 = c2.GetBrightness();
             if (f1 < f2) return -1;
             else if (f1 > f2) return 1;
             else return 0;
         }

         private int CompareColorByValue(Color c1, Color c2)
         {
             // Packs RGB into one 24-bit number and orders from high to low. For example, red
             // (0xFF0000) sorts before blue (0x0000FF).
             int v1 = (c1.R << 16) | (c1.G << 8) | (c1.B);
             int v2 = (c2.R << 16) | (c2.G << 8) | (c2.B);
             if (v1 > v2) return -1;
             else if (v1 < v2) return 1;

             return 0;
         }

         private int CompareColorByHue(Color c1, Color c2)
         {
             float f1 = c1.GetHue();
             float f2 = c2.GetHue();
             if (f1 < f2) return -1;
             else if (f1 > f2) return 1;
             else return 0;
         }
         #endregion

         /// <summary>
         /// 设置颜色排序方式
         /// </summary>
         /// <param name="mode"></param>
         private void SetColorSortMode(ColorSortMode mode)
         {
             
             // List.Sort is not stable, so colors that compare equal may swap places.
             if (mode == colorSortMode) return;

             if (mode == ColorSortMode.Value)
             {
                 listColor.Sort(this.CompareColorByValue);
             }
             else if (mode == ColorSortMode.Brightness)
             {
                 listColor.Sort(this.CompareColorByBrightness);
             }
             else if (mode == ColorSortMode.Hue)
             {
                 listColor.Sort(this.CompareColorByHue);
             }

             colorSortMode = mode;
             this.Invalidate();
         }

         #endregion

         #region Delegates And Events
         public event EventHandler SelectedColorIndexChanged;

         #endregion Delegates And Events
         
         #region Public methods
         /// <summary>
         /// 已存在此颜色
         /// </summary>
         /// <param name="c"></param>
         /// <returns></returns>
         public bool ColorExist(Color c)
         {
             foreach (Color cExsit in this.listColor)
             {
                 // Compares all four ARGB channels across the whole list, unlike
                 // ColorExsitsUserColors, which checks RGB only among custom colors.
                 if (cExsit.A == c.A && cExsit.R == c.R && cExsit.G == c.G && cExsit.B == c.B)
                     return true;
             }
             return false;
         }

         /// <summary>
         /// 已存在此颜色
         /// </summary>
         /// <param name="c"></param>
         /// <returns></returns>
         public bool ColorExsitsUserColors(Color c)
         {
             // Searches only the entries added after the starting palette, from InitColorCount to
             // the end.
             int start = this.InitColorCount;
             int end = this.listColor.Count;
             for (int j = start; j < end; j++)
             {
                 if (Util.IsSameRGBColor(listColor[j], c))
                     return true;
             }
             return false;
         }

         /// <summary>
         /// 添加自订颜色
         /// </summary>
         /// <param name="color"></param>
         public void AddCustomColor(Color color)
         {
             int positionIndex = this.listColor.Count;
             if (!this.ColorExsitsUserColors(color))
             {
                 // Custom colors fill up to four slots after InitColorCount. Once four exist, the
                 // entry at InitColorCount is removed and the new color is inserted there. For
                 // example, custom [a,b,c,d] plus e gives [e,b,c,d], and adding f then gives
                 // [f,b,c,d].
                 if (positionIndex >= this.InitColorCount + 4)
                 {
                     positionIndex = this.InitColorCount;
                     this.listColor.RemoveAt(positionIndex);
                 }
                 this.listColor.Insert(positionIndex, color);
                 // The resize comes before the selection change, so a new row is already laid out
                 // when the event fires and the repaint happens.
                 this.Size = TotalSize;
                 this.SelectedIndex = positionIndex;
             }
         }

         private Rectangle GetRectangle(int row, int column)
         {
             Size sz = this.SingleBoxSize;

             // Places a cell after the border and left/top padding. For example, row 1, column 2
             // with 24×20 cells gives x = 48+1+2 = 51 and y = 20+1+2 = 23.
             int x = column * sz.Width + this.BorderWidth + this.Padding.Left;
             int y = row * sz.Height + this.BorderWidth + this.Padding.Top;
             return new Rectangle(new Point(x, y), sz);
         }
        #endregion
    }
}
