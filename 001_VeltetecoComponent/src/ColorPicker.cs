/*
 * Links a swatch table, a colour wheel, an opacity bar, a preview box and a value editor so that
 * all of them show one selected colour. Each child's change handler calls back into
 * SelectedRGBColor. That property keeps an opaque base colour and takes its alpha from the opacity
 * bar's percent, pushes the colour to the children and then raises SelectedColorChanged. The
 * applyingColor flag stops those pushes from echoing back through the children's own change
 * events. The control's size is pinned to the wheel's right edge and the value editor's bottom.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veltetec.oComponent
{
    [DefaultEvent("SelectedColorChanged")]
    public class ColorPicker : UserControl
    {
        private ColorTableEx colorTableEx;
        private ColorWheel colorWheel;
        private ColorBar opacitySlider;
        private ColorBox colorBox;
        private ColorValue colorValue;

    #region System Initialize

        /// <summary>
        /// 控件初始化
        /// </summary>
        public ColorPicker()
        {
            // InitializeComponent must run before InitMembers, which reads colorTableEx and sets
            // opacitySlider.
            InitializeComponent();
            
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            InitMembers();
        }

        /// <summary>
        /// Shows the table's designer-selected colour at start. appliedAlpha is still -1 here, so
        /// the setter always runs this first time.
        /// </summary>
        private void InitMembers() {
            this.SelectedRGBColor =
                this.colorTableEx.SelectedColor;
            this.opacitySlider.Percent = 1.0f;
        }
        #endregion
        #region Color Functions
        public void AddUserColor(Color c) {
            this.colorTableEx.AddCustomColor(c);
        }
        public bool ColorExsitsUserColors(Color c) {
          return this.colorTableEx.ColorExsitsUserColors(c);
        }
        [Category("Custom"),
        Description("设置或获取颜色显示框的颜色"),
        DefaultValue(typeof(Color),"Black")]
        public Color SelectedRGBColor {
            get {
                // The alpha comes from the current Opacity, not from the stored base colour, which
                // is always kept opaque.
                return BaseRGB2ARGB(SelectedBaseRGBColor);
            }
            set {
                // Skips all work while a colour is being applied, or when Util.IsSameRGBColor reports
                // a match and the alpha is the one last applied. The first ends the round trip when
                // a child's change event calls back into this setter.
                if (!applyingColor && (!Util.IsSameRGBColor(SelectedRGBColor, value) || value.A != appliedAlpha)) {
                    applyingColor = true;
                    appliedAlpha = value.A;
                    // The base colour is stored with alpha 255, and the alpha is carried only by
                    // Opacity. The table's selection changes only when the colour is one of its
                    // swatches; otherwise the table keeps its old selection.
                    Color c = SelectedBaseRGBColor = Color.FromArgb(255, value);
                    this.colorWheel.SelectedRGBColor = c;
                    if (this.colorTableEx.ColorExist(c)) {
                        this.colorTableEx.SelectedColor = c;
                    }
                    // colorValue and colorBox receive the colour with its alpha, while the wheel
                    // gets only the opaque one.
                    this.colorValue.Color = value;
                    this.colorBox.Color = value;
                    this.Opacity = value.A / 255.0f;
                    // The flag is cleared before the event is raised, so a handler that sets a new
                    // colour has it applied.
                    applyingColor = false;

                    if (SelectedColorChanged != null) {
                        SelectedColorChanged(this, null);
                    }
                }
            } 
        }

        [Category("Custom"), Description("获取当前颜色亮度")]
        public double SelectedColorLightness { get {
            return this.colorWheel.SelectedHSLColor.Lightness;
        } }

        [Category("Custom"),
        Description("设置或获取当前显示色的透明度%0~100%"),
        DefaultValue(1.0f)]
        public float Opacity {
            get {
                return opacitySlider.Percent;
            }
            set {
                opacitySlider.Percent = value;
            }
        }
        
        /// <summary>
        /// Alpha reads as floor(255 * Opacity), so an Opacity of 0.5 gives 127. The setter assigns
        /// Opacity a second time from the Alpha it reads back, so the two end up consistent.
        /// </summary>
        [Category("Custom"),
        Description("设置或获取当前显示色的Alpha值 0~255"),
        DefaultValue(typeof(int),"255")]
        public int Alpha {
            get {
                return (int)Math.Floor(255 * this.Opacity);
            }
            set {
                Opacity = value / 255.0f;
                this.Opacity = this.Alpha / 255.0f;
            }
        }

        /// <summary>
        /// The designer assigns BackColor only after creating the children, which this setter
        /// needs. The value goes to four children; colorBox keeps its own.
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor;}
            set
            {
                base.BackColor = value;
                colorTableEx.BackColor = colorWheel.BackColor = opacitySlider.BackColor =
                    colorValue.BackColor = value;
            }
        }
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                colorTableEx.ForeColor = colorWheel.ForeColor = opacitySlider.ForeColor =
                    colorValue.ForeColor = value;
            }
        }

        [Category("Custom"), Description("选择的颜色改变时触发事件")]
        public event EventHandler SelectedColorChanged;
        #endregion

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
        }

        /// <summary>
        /// This handler and the table and value handlers below replace the child's alpha with the
        /// current Opacity before setting SelectedRGBColor, so picking a colour in these children
        /// keeps the current transparency.
        /// </summary>
        private void colorWheel_SelectedColorChanged(object sender, EventArgs e)
        {
            this.SelectedRGBColor = BaseRGB2ARGB(this.colorWheel.SelectedRGBColor);
        }
        
        private void colorTableEx_SelectedColorIndexChanged(object sender, EventArgs e)
        {
            this.SelectedRGBColor = BaseRGB2ARGB(this.colorTableEx.SelectedColor);
        }

        private void colorValue_ColorValueChaned(object sender, EventArgs e)
        {
            this.SelectedRGBColor = BaseRGB2ARGB(this.colorValue.Color);
        }

        /// <summary>
        /// Combines the slider's new percent with the stored base colour: 0.5 with red (255,0,0)
        /// gives alpha 127.
        /// </summary>
        private void opacitySlider_SelectedValueChanged(object sender, EventArgs e)
        {
            this.SelectedRGBColor = Color.FromArgb((int)Math.Floor(255 * this.Opacity), this.SelectedBaseRGBColor);
        }

        private Color selectedBaseRGBColor;
        private bool applyingColor;
        /// <summary>
        /// -1 can match no colour's alpha, so the first assignment to SelectedRGBColor is never
        /// skipped.
        /// </summary>
        private int appliedAlpha = -1;
        private Color SelectedBaseRGBColor { get { return selectedBaseRGBColor; }
        set { selectedBaseRGBColor = value; } }
        private Color BaseRGB2ARGB(Color baseColor) { return Color.FromArgb((int)Math.Floor(255 * this.Opacity), baseColor); }

        /// <summary>
        /// colorValue is null until InitializeComponent creates it, so early size changes pass
        /// through. After that, the designer layout gives a width of 209 + 222 + 2 = 433 and a
        /// height of 168 + 80 + 2 = 250.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (colorValue != null)
            {
                this.Width = this.colorWheel.Right + 2;
                this.Height = this.colorValue.Bottom + 2;
            }
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// The value is also passed to colorValue, as comma-separated text according to the
        /// description.
        /// </summary>
        [Category("Custom"), Description("设置控件显示的的文字，通过英文逗号分割")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                colorValue.Text = value;
            }
        }
        #region Code Created by Designer
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Code Created by Designer
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。</summary>
        /// 
        private void InitializeComponent()
        {
            this.opacitySlider = new Veltetec.oComponent.ColorBar();
            this.colorWheel = new Veltetec.oComponent.ColorWheel();
            this.colorTableEx = new Veltetec.oComponent.ColorTableEx();
            this.colorBox = new Veltetec.oComponent.ColorBox();
            this.colorValue = new Veltetec.oComponent.ColorValue();
            this.SuspendLayout();
            // 
            // opacitySlider
            // 
            this.opacitySlider.BarPadding = new System.Windows.Forms.Padding(12, 5, 24, 10);
            this.opacitySlider.Location = new System.Drawing.Point(77, 104);
            this.opacitySlider.Name = "opacitySlider";
            this.opacitySlider.Percent = 1F;
            this.opacitySlider.Size = new System.Drawing.Size(202, 13);
            this.opacitySlider.TabIndex = 4;
            this.opacitySlider.TabStop = false;
            this.opacitySlider.Text = "";
            this.opacitySlider.Visible = false;
            this.opacitySlider.SelectedValueChanged += new System.EventHandler(this.opacitySlider_SelectedValueChanged);
            // 
            // colorWheel
            // 
            this.colorWheel.Location = new System.Drawing.Point(209, 0);
            this.colorWheel.Name = "colorWheel";
            this.colorWheel.SelectedRGBColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.colorWheel.Size = new System.Drawing.Size(222, 164);
            this.colorWheel.TabIndex = 3;
            this.colorWheel.TabStop = false;
            this.colorWheel.SelectedColorChanged += new System.EventHandler(this.colorWheel_SelectedColorChanged);
            // 
            // colorTableEx
            // 
            this.colorTableEx.Columns = 8;
            this.colorTableEx.Location = new System.Drawing.Point(5, 3);
            this.colorTableEx.Name = "colorTableEx";
            this.colorTableEx.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.colorTableEx.SingleBoxSize = new System.Drawing.Size(24, 20);
            this.colorTableEx.Size = new System.Drawing.Size(198, 126);
            this.colorTableEx.TabIndex = 2;
            this.colorTableEx.TabStop = false;
            this.colorTableEx.SelectedColorIndexChanged += new System.EventHandler(this.colorTableEx_SelectedColorIndexChanged);
            // 
            // colorBox
            // 
            this.colorBox.Exclusion = false;
            this.colorBox.FrameWidth = 1;
            this.colorBox.Location = new System.Drawing.Point(6, 135);
            this.colorBox.Name = "colorBox";
            this.colorBox.Selected = false;
            this.colorBox.Size = new System.Drawing.Size(197, 29);
            this.colorBox.TabIndex = 5;
            this.colorBox.TabStop = false;
            this.colorBox.Text = "colorBox1";
            // 
            // colorValue
            // 
            this.colorValue.Location = new System.Drawing.Point(6, 168);
            this.colorValue.Name = "colorValue";
            this.colorValue.Size = new System.Drawing.Size(197, 80);
            this.colorValue.TabIndex = 6;
            this.colorValue.ColorValueChaned += new System.EventHandler(this.colorValue_ColorValueChaned);
            // 
            // ColorPicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.opacitySlider);
            this.Controls.Add(this.colorWheel);
            this.Controls.Add(this.colorTableEx);
            this.Controls.Add(this.colorBox);
            this.Controls.Add(this.colorValue);
            this.Name = "ColorPicker";
            this.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.Size = new System.Drawing.Size(436, 253);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
