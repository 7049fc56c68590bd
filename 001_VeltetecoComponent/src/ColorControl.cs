/*
 * Combines a ColorTable swatch grid with a tool-strip button that opens a ColorPickerDialog, and
 * re-raises the grid's selection change as its own SelectedColorIndexChanged. The dialog is built
 * once, normally when the control's parent becomes visible, from the SynchroForm in syform or from
 * the hosting form. Clicking the strip shows the dialog modally with this control's Text as its
 * title. Confirming a user colour there adds it to the grid through AddUserColorOK. The font, back
 * colour and fore colour setters pass each value on to the grid, the strip and the tooltip so that
 * the parts stay matched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Veltetec.oComponent.FormEx;



namespace Veltetec.oComponent
{
    [DefaultEvent("SelectedColorIndexChanged")]
    public class ColorControl : UserControl
    {
        #region System external call
        //直接调用SendMessage函数必须添加using system.runtime.InteronpServices  
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(
             IntPtr hwnd,   // handle to destination window   
             int wMsg, // message
             int wParam, // first message parameter
             int lParam // second message parameter  
             );  
        #endregion

        /// <summary>
        /// syform, Iswinform, Lon_x and Lon_y decide which form the dialog is built from and where
        /// it opens. Set them before the parent is shown, since that is normally when the dialog
        /// gets created.
        /// </summary>
        public SynchroForm syform = null;
        public bool Iswinform = false;
        public int Lon_x = 0;
        public int Lon_y = 0;
        public bool IstoolStripButton1 = true;
        const int WM_CorlorRR_ref = 4099;//刷新颜色参数
        string text;
        ToolTipEx tp;
        ColorPickerDialog pikDlg;
        public IntPtr hand;
        public ColorTable colorTable;
        private ToolStrip toolStrip;
        private ToolStripButton toolStripButton1;
        /// <summary>
        /// tp must exist before InitializeComponent runs, because the designer code assigns
        /// BackColor and the BackColor override writes tp.BackColor.
        /// </summary>
        public ColorControl() {
            tp = new ToolTipEx();
            InitializeComponent();
            text = "colorControl";
            // This subscription comes after InitializeComponent because colorTable is created
            // there.
            colorTable.SelectedColorIndexChanged
                += colorTable_SelectedColorIndexChanged;
            tp.Font = Font;
            if (IstoolStripButton1)
                this.toolStripButton1.Visible = true;
            else
            {
                this.toolStripButton1.Visible = false;
            }
        }
        [Category("Custom"), Description("字体")]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                tp.Font = value;
            }
        }
        /// <summary>
        /// Sets the title text and also shows it as the tooltip on the tool strip.
        /// </summary>
        [Category("Custom"), DefaultValue("ColorControl"),
        Description("文本，用于设计器")]
        public string Tiltle {
            get {
                return this.Text;
            }
            set {
                this.Text = value;
                tp.SetToolTip(this.toolStrip, value);
                tp.Text = value;
            }
        }
        /// <summary>
        /// Hides Control.Text, so the value lives only in the text field and is used as the dialog
        /// title. The base Text is left unchanged.
        /// </summary>
        [Description("文本，用于代码")]
        public new string Text {
            get {
                return text;
            }
            set {
                this.text = value;
            }
        }
        [Category("Custom"), Description("背景色")]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set 
            {
                base.BackColor = value;
                colorTable.BackColor = value;
                toolStrip.BackColor = value;
                tp.BackColor = value;
            }
        }
        [Category("Custom"), Description("前景色")]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                colorTable.ForeColor = value;
                toolStrip.ForeColor = value;
                tp.ForeColor = value;
            }
        }

        #region Color Properties and Functions
        [Category("Custom"),
        Description("获取或设置当前选中的颜色")]
        public Color SelectedColor {
            get { return colorTable.SelectedColor; }
            set { colorTable.SelectedColor = value; }
        }
        #endregion

        #region Custom Events
        public event EventHandler SelectedColorIndexChanged;
        /// <summary>
        /// Raised with this control as sender and null event args, so handlers must not read e.
        /// </summary>
        void colorTable_SelectedColorIndexChanged(object sender, EventArgs e)
        {
            if (SelectedColorIndexChanged != null) {
               SelectedColorIndexChanged(this, null);
            }
        }
        #endregion

        /// <summary>
        /// Setter only. A value that is not a SynchroForm, including null, is ignored. Once pikDlg
        /// exists, later values are ignored too, so the same dialog instance is reused and only its
        /// SyncForm is refreshed on each click. The dialog starts on the grid's selection at the
        /// moment it is built.
        /// </summary>
        [Category("Custom"),Description("继承窗体:图标，背景，前景，字体等")]
        private Form InheritForm
        {
            set
            {
                if (value is SynchroForm)
                {
                    if (pikDlg == null)
                    {
                        pikDlg = new ColorPickerDialog(value as SynchroForm);
                        pikDlg.AddUserColorOK += pic_AddUserColorOK;
                        pikDlg.Load += new EventHandler(pikDlg_Load);
                        pikDlg.SelectedRGBColor = colorTable.SelectedColor;
                    }
                }
            }
        }

        /// <summary>
        /// With Iswinform set, only syform is used. Otherwise syform is preferred over FindForm
        /// whenever it is set.
        /// </summary>
        protected override void OnParentVisibleChanged(EventArgs e)
        {
            if (this.Iswinform)
            {
                InheritForm = this.syform;
            }
            else
            {
                if (this.syform == null)
                    InheritForm = this.FindForm();
                else
                    InheritForm = this.syform;
            }
            base.OnParentVisibleChanged(e);
        }

        /// <summary>
        /// Width is the grid plus the strip plus a 1-pixel gap, and height is the grid's height.
        /// With the designer sizes this gives 132 + 40 + 1 = 173 by 42, whatever size was assigned.
        /// </summary>
        private void ResetSize()
        {
            if(this.IstoolStripButton1)
            this.Size = new Size(colorTable.Width+ this.toolStrip.Width+1, colorTable.Height);
            else
                this.Size = new Size(colorTable.Width + this.toolStrip.Width+1, colorTable.Height);
        }

        /// <summary>
        /// Every size change is replaced by ResetSize, so the control's size follows its parts.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            ResetSize();
            base.OnSizeChanged(e);
        }
        /// <summary>
        /// If no dialog exists yet but syform is set, the dialog is built from syform first. If
        /// neither exists, the click does nothing. SyncForm is reset from the hosting form before
        /// each show.
        /// </summary>
        void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (pikDlg != null)
            {
                pikDlg.SyncForm = this.FindForm() as SynchroForm;

                pikDlg.Text = text;
                pikDlg.ShowDialog();
            }
            else
            {
                if (syform != null)
                {
                    InheritForm = syform;
                    pikDlg.SyncForm = this.FindForm() as SynchroForm;
                     pikDlg.Text = text;
                     pikDlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// With Iswinform set, the dialog opens at (Lon_x, Lon_y) in this control's coordinates.
        /// Otherwise it opens 10 pixels right of the control and 240 above its top. Both points are
        /// converted to screen coordinates.
        /// </summary>
        void pikDlg_Load(object sender, EventArgs e)
        {
            Point pt;
            if (this.Iswinform)
            {
                pt = this.PointToScreen(new Point(Lon_x, Lon_y));
                pikDlg.Location = pt;
            }
            else
            {
                pt = this.PointToScreen(
                    new Point(this.Width + 10, -240));
                pikDlg.Location = pt;
            }
        }

        /// <summary>
        /// Adds the colour chosen in the dialog to the grid's custom colours.
        /// </summary>
        void pic_AddUserColorOK(object sender, EventArgs e)
        {
            colorTable.AddCustomColor(pikDlg.SelectedRGBColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Code Created by Designer
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorControl));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.colorTable = new Veltetec.oComponent.ColorTable();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip.CanOverflow = false;
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.toolStrip.Location = new System.Drawing.Point(135, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new System.Drawing.Size(40, 44);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 41);
            // 
            // colorTable
            // 
            this.colorTable.Columns = 7;
            this.colorTable.Location = new System.Drawing.Point(0, 0);
            this.colorTable.Name = "colorTable";
            this.colorTable.SingleBoxSize = new System.Drawing.Size(18, 18);
            this.colorTable.Size = new System.Drawing.Size(132, 42);
            this.colorTable.TabIndex = 0;
            this.colorTable.Text = "colorTable1";
            // 
            // ColorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.colorTable);
            this.Name = "ColorControl";
            this.Size = new System.Drawing.Size(175, 44);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
