/*
 * A five-button tool panel: a UserControl that lays out five TipButtons with a caption label for
 * each, loads their normal, hover, selected and disabled images from embedded resources, and
 * reports which button was pressed. The constructor builds the controls, then InitMember replaces
 * the images and wires a shared MouseDown handler to each button. That handler works out the
 * pressed button's index from its name, stores it in the selectedIndex field and raises
 * SelectedIndexChanged. Setting SelectedIndex from code instead marks a button selected through
 * OnSelect, without raising the event. Colour changes on the panel are pushed down to all five
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using Veltetec.oComponent;

namespace Veltetec.oTool
{
    public class toolEarse : UserControl
    {
        /// <summary>
        /// Backing field shared by the SelectedIndex property and bt_MouseDown; -1 means no button
        /// has been picked, and InitMember sets it to -1 at the end of construction.
        /// </summary>
        int selectedIndex;

        [Category("Custom"), DefaultValue(-1), Description("获取或设置当前点击/选中的按钮")]
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                // Only a real change reaches OnSelect, so assigning the current index again leaves
                // the buttons untouched; this path never raises SelectedIndexChanged.
                if (selectedIndex != value)
                {
                    selectedIndex = value;
                    OnSelect(selectedIndex);
                }
            }
        }

        [Category("Custom")]
        [DefaultValue(false)]
        [Description("前景色")]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                // Each button gets the same colour so the panel reads as one surface; Bt0 and Bt1
                // go through the public getters, which return the same bt0 and bt1 objects.
                base.ForeColor = value;
                Bt0.ForeColor = value;
                Bt1.ForeColor = value;
                bt2.ForeColor = value;
                bt3.ForeColor = value;
                bt4.ForeColor = value;
            }
        }


        [Description("背景色")]
        [Category("Custom")]
        [DefaultValue(false)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                Bt0.BackColor = value;
                Bt1.BackColor = value;
                bt2.BackColor = value;
                bt3.BackColor = value;
                bt4.BackColor = value;
            }
        }
        public TipButton Bt0
        {
            get { return bt0; }
        }

        public TipButton Bt1
        {
            get { return bt1; }
        }

        public TipButton Bt2
        {
            get { return bt2; }
        }

        public TipButton Bt3
        {
            get { return bt3; }
        }

        public TipButton Bt4
        {
            get { return bt4; }
        }

        /// <summary>
        /// Delegate list behind the custom SelectedIndexChanged accessors; bt_MouseDown reads this
        /// field directly to raise the event.
        /// </summary>
        EventHandler selectedIndexChanged;

        [Category("Custom")]
        [Description("分屏模式改变后发生")]
        public event EventHandler SelectedIndexChanged
        {
            // Lock-free subscribe: combine the handler into a snapshot and publish it with
            // CompareExchange; if another thread replaced the delegate in between, the returned
            // value differs from the snapshot and the loop retries from that newer value.
            add
            {
                EventHandler current = this.selectedIndexChanged;
                EventHandler sold;
                do
                {
                    sold = current;
                    EventHandler snew = (EventHandler)Delegate.Combine(sold, value);
                    current = Interlocked.CompareExchange(ref this.selectedIndexChanged, snew, sold);
                }
                while (current != sold);
            }
            // Same retry loop as add, using Delegate.Remove; removing a handler that was never
            // added leaves the list as it was.
            remove
            {
                EventHandler current = this.selectedIndexChanged;
                EventHandler sold;
                do
                {
                    sold = current;
                    EventHandler snew = (EventHandler)Delegate.Remove(sold, value);
                    current = Interlocked.CompareExchange(ref this.selectedIndexChanged, snew, sold);
                }
                while (current != sold);
            }
         }






        public toolEarse()
        {
            // Must run before InitMember, which reads the buttons and walks Controls, both of
            // which exist only after this call.
            InitializeComponent();

            // Transparent back colour support plus double-buffered user painting keeps the panel
            // from flickering when it repaints.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer, true);
            InitMember();

        }

        void InitMember()
        {
            // Common prefix of the embedded resource names. Each button's plain image also serves
            // as its disabled image, and its second image serves for both hover and selected.
            // These images replace the ones InitializeComponent assigned from the resx a moment
            // earlier.
            string s = "oTool.Resources.Pixit_Pro.toolbar.";
            lb4.TextAlign = lb3.TextAlign = lb2.TextAlign = lb1.TextAlign = lb0.TextAlign = ContentAlignment.MiddleLeft;

            bt0.ImageDefault = Rs.GetEmbeddedResourceImage(s + "橡皮擦.png");
            bt0.ImageOver = Rs.GetEmbeddedResourceImage(s + "橡皮擦1.png");
            bt0.ImageSelect = Rs.GetEmbeddedResourceImage(s + "橡皮擦1.png");
            bt0.ImageDisable = Rs.GetEmbeddedResourceImage(s + "橡皮擦.png");

            bt1.ImageDefault = Rs.GetEmbeddedResourceImage(s + "矩形区域擦除.png");
            bt1.ImageOver = Rs.GetEmbeddedResourceImage(s + "矩形区域擦除1.png");
            bt1.ImageSelect = Rs.GetEmbeddedResourceImage(s + "矩形区域擦除1.png");
            bt1.ImageDisable = Rs.GetEmbeddedResourceImage(s + "矩形区域擦除.png");

            bt2.ImageDefault = Rs.GetEmbeddedResourceImage(s + "任意形状擦除.png");
            bt2.ImageOver = Rs.GetEmbeddedResourceImage(s + "任意形状擦除1.png");
            bt2.ImageSelect = Rs.GetEmbeddedResourceImage(s + "任意形状擦除1.png");
            bt2.ImageDisable = Rs.GetEmbeddedResourceImage(s + "任意形状擦除.png");

            bt3.ImageDefault = Rs.GetEmbeddedResourceImage(s + "对象擦除.png");
            bt3.ImageOver = Rs.GetEmbeddedResourceImage(s + "对象擦除1.png");
            bt3.ImageSelect = Rs.GetEmbeddedResourceImage(s + "对象擦除1.png");
            bt3.ImageDisable = Rs.GetEmbeddedResourceImage(s + "对象擦除.png");

            bt4.ImageDefault = Rs.GetEmbeddedResourceImage(s + "全部对象擦除.png");
            bt4.ImageOver = Rs.GetEmbeddedResourceImage(s + "全部对象擦除1.png");
            bt4.ImageSelect = Rs.GetEmbeddedResourceImage(s + "全部对象擦除1.png");
            bt4.ImageDisable = Rs.GetEmbeddedResourceImage(s + "全部对象擦除.png");




            // Only the five TipButtons have names containing "bt" (the labels are lb0 to lb4), so
            // only they get the shared handler.
            foreach (Control o in this.Controls)
            {
                if (o.Name.Contains("bt"))
                    o.MouseDown += new MouseEventHandler(bt_MouseDown);
            }
            // Sets the field directly so OnSelect does not run during construction.
            selectedIndex = -1;
        }

        void bt_MouseDown(object sender, MouseEventArgs e)
        {
            TipButton tb = sender as TipButton;
            // Stays 0 if no child's name matches the sender.
            int index = 0;
            foreach (Control o in this.Controls)
            {
                if (o.Name.Contains("bt"))
                    if (tb.Name.Equals(o.Name))
                    {
                        // Splitting "bt3" on 't' gives "b" and "3", so the index becomes 3; this
                        // relies on the name being "bt" followed by digits only.
                        string[] ss = o.Name.Split('t');
                        index = int.Parse(ss[1]);
                        break;
                    }
            }
            // Writes the field, not the property, so OnSelect does not run on a click.
            selectedIndex = index;

            if (selectedIndexChanged != null)
            {
                // Passes null as the EventArgs, so handlers should read SelectedIndex rather than
                // the arguments.
                selectedIndexChanged(this, null);
            }

        }

        /// <summary>
        /// Marks the button for index 0 to 3 as selected; any other index, including 4 and -1,
        /// changes no button.
        /// </summary>
        void OnSelect(int index)
        {
            if (index == 0)
            {
                bt0.Selected = true;
            }
            else
                if (index == 1)
                {
                    bt1.Selected = true;
                }
                else
                    if (index == 2)
                    {
                        bt2.Selected = true;
                    }
                    else
                        if (index == 3)
                        {
                            bt3.Selected = true;
                        }

        }

        /// <summary>
        /// Designer layout on a 185 by 254 panel: bt0, bt3 and bt1 sit in a row at y 69 under lb0,
        /// lb3 and lb1, and bt2 and bt4 sit at y 192 under lb2 and lb4.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(toolEarse));
            this.lb0 = new System.Windows.Forms.Label();
            this.lb3 = new System.Windows.Forms.Label();
            this.lb1 = new System.Windows.Forms.Label();
            this.lb2 = new System.Windows.Forms.Label();
            this.lb4 = new System.Windows.Forms.Label();
            this.bt2 = new Veltetec.oComponent.TipButton();
            this.bt4 = new Veltetec.oComponent.TipButton();
            this.bt3 = new Veltetec.oComponent.TipButton();
            this.bt1 = new Veltetec.oComponent.TipButton();
            this.bt0 = new Veltetec.oComponent.TipButton();
            this.SuspendLayout();
            // 
            // lb0
            // 
            this.lb0.AutoEllipsis = true;
            this.lb0.Location = new System.Drawing.Point(7, 9);
            this.lb0.Name = "lb0";
            this.lb0.Size = new System.Drawing.Size(42, 55);
            this.lb0.TabIndex = 2;
            this.lb0.Text = "label1";
            // 
            // lb3
            // 
            this.lb3.AutoEllipsis = true;
            this.lb3.Location = new System.Drawing.Point(72, 9);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(42, 55);
            this.lb3.TabIndex = 2;
            this.lb3.Text = "label1";
            // 
            // lb1
            // 
            this.lb1.AutoEllipsis = true;
            this.lb1.Location = new System.Drawing.Point(137, 9);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(41, 55);
            this.lb1.TabIndex = 2;
            this.lb1.Text = "label1";
            // 
            // lb2
            // 
            this.lb2.AutoEllipsis = true;
            this.lb2.Location = new System.Drawing.Point(8, 132);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(42, 55);
            this.lb2.TabIndex = 2;
            this.lb2.Text = "label1";
            // 
            // lb4
            // 
            this.lb4.AutoEllipsis = true;
            this.lb4.Location = new System.Drawing.Point(71, 133);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(42, 55);
            this.lb4.TabIndex = 2;
            this.lb4.Text = "label1";
            // 
            // bt2
            // 
            this.bt2.BackColor = System.Drawing.Color.Gray;
            this.bt2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt2.ExclusionContainer = this;
            this.bt2.ForeColor = System.Drawing.Color.White;
            this.bt2.ImageDefault = ((System.Drawing.Image)(resources.GetObject("bt2.ImageDefault")));
            this.bt2.ImageDisable = ((System.Drawing.Image)(resources.GetObject("bt2.ImageDisable")));
            this.bt2.ImageOver = ((System.Drawing.Image)(resources.GetObject("bt2.ImageOver")));
            this.bt2.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.bt2.ImageSelect = ((System.Drawing.Image)(resources.GetObject("bt2.ImageSelect")));
            this.bt2.IsDefaultButton = true;
            this.bt2.Location = new System.Drawing.Point(15, 192);
            this.bt2.Name = "bt2";
            this.bt2.Selected = true;
            this.bt2.SelfLocking = true;
            this.bt2.Size = new System.Drawing.Size(30, 30);
            this.bt2.TabIndex = 1;
            this.bt2.Text = "TipButton1";
            // 
            // bt4
            // 
            this.bt4.BackColor = System.Drawing.Color.Gray;
            this.bt4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt4.ExclusionContainer = this;
            this.bt4.ForeColor = System.Drawing.Color.White;
            this.bt4.ImageDefault = ((System.Drawing.Image)(resources.GetObject("bt4.ImageDefault")));
            this.bt4.ImageDisable = ((System.Drawing.Image)(resources.GetObject("bt4.ImageDisable")));
            this.bt4.ImageOver = ((System.Drawing.Image)(resources.GetObject("bt4.ImageOver")));
            this.bt4.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.bt4.ImageSelect = ((System.Drawing.Image)(resources.GetObject("bt4.ImageSelect")));
            this.bt4.IsDefaultButton = true;
            this.bt4.Location = new System.Drawing.Point(78, 192);
            this.bt4.Name = "bt4";
            this.bt4.Selected = true;
            this.bt4.Size = new System.Drawing.Size(30, 30);
            this.bt4.TabIndex = 1;
            this.bt4.Text = "TipButton1";
            // 
            // bt3
            // 
            this.bt3.BackColor = System.Drawing.Color.Gray;
            this.bt3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt3.ExclusionContainer = this;
            this.bt3.ForeColor = System.Drawing.Color.White;
            this.bt3.ImageDefault = ((System.Drawing.Image)(resources.GetObject("bt3.ImageDefault")));
            this.bt3.ImageDisable = ((System.Drawing.Image)(resources.GetObject("bt3.ImageDisable")));
            this.bt3.ImageOver = ((System.Drawing.Image)(resources.GetObject("bt3.ImageOver")));
            this.bt3.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.bt3.ImageSelect = ((System.Drawing.Image)(resources.GetObject("bt3.ImageSelect")));
            this.bt3.IsDefaultButton = true;
            this.bt3.Location = new System.Drawing.Point(78, 69);
            this.bt3.Name = "bt3";
            this.bt3.Selected = true;
            this.bt3.SelfLocking = true;
            this.bt3.Size = new System.Drawing.Size(30, 30);
            this.bt3.TabIndex = 1;
            this.bt3.Text = "TipButton1";
            // 
            // bt1
            // 
            this.bt1.BackColor = System.Drawing.Color.Gray;
            this.bt1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt1.ExclusionContainer = this;
            this.bt1.ForeColor = System.Drawing.Color.White;
            this.bt1.ImageDefault = ((System.Drawing.Image)(resources.GetObject("bt1.ImageDefault")));
            this.bt1.ImageDisable = ((System.Drawing.Image)(resources.GetObject("bt1.ImageDisable")));
            this.bt1.ImageOver = ((System.Drawing.Image)(resources.GetObject("bt1.ImageOver")));
            this.bt1.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.bt1.ImageSelect = ((System.Drawing.Image)(resources.GetObject("bt1.ImageSelect")));
            this.bt1.IsDefaultButton = true;
            this.bt1.Location = new System.Drawing.Point(143, 69);
            this.bt1.Name = "bt1";
            this.bt1.Selected = true;
            this.bt1.SelfLocking = true;
            this.bt1.Size = new System.Drawing.Size(30, 30);
            this.bt1.TabIndex = 1;
            this.bt1.Text = "TipButton1";
            // 
            // bt0
            // 
            this.bt0.BackColor = System.Drawing.Color.Gray;
            this.bt0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt0.ExclusionContainer = this;
            this.bt0.ForeColor = System.Drawing.Color.White;
            this.bt0.ImageDefault = ((System.Drawing.Image)(resources.GetObject("bt0.ImageDefault")));
            this.bt0.ImageDisable = ((System.Drawing.Image)(resources.GetObject("bt0.ImageDisable")));
            this.bt0.ImageOver = ((System.Drawing.Image)(resources.GetObject("bt0.ImageOver")));
            this.bt0.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.bt0.ImageSelect = ((System.Drawing.Image)(resources.GetObject("bt0.ImageSelect")));
            this.bt0.IsDefaultButton = true;
            this.bt0.Location = new System.Drawing.Point(15, 69);
            this.bt0.Name = "bt0";
            this.bt0.Selected = true;
            this.bt0.SelfLocking = true;
            this.bt0.Size = new System.Drawing.Size(30, 30);
            this.bt0.TabIndex = 1;
            this.bt0.Text = "TipButton1";
            this.bt0.TextChanged += new System.EventHandler(this.bt0_TextChanged);
            this.bt0.VisibleChanged += new System.EventHandler(this.bt0_VisibleChanged);
            this.bt0.Click += new System.EventHandler(this.bt0_Click);
            // 
            // toolEarse
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Controls.Add(this.lb4);
            this.Controls.Add(this.lb2);
            this.Controls.Add(this.lb1);
            this.Controls.Add(this.lb3);
            this.Controls.Add(this.lb0);
            this.Controls.Add(this.bt2);
            this.Controls.Add(this.bt4);
            this.Controls.Add(this.bt3);
            this.Controls.Add(this.bt1);
            this.Controls.Add(this.bt0);
            this.Name = "toolEarse";
            this.Size = new System.Drawing.Size(185, 254);
            this.ResumeLayout(false);

        }

        private void bt0_Click(object sender, EventArgs e)
        {

        }

        private TipButton bt0;

        private TipButton bt1;

        private TipButton bt2;

        private TipButton bt3;

        private TipButton bt4;

        /// <summary>
        /// The caption labels are public so callers can restyle them; their text is refreshed from
        /// the buttons' Text by the bt0 handlers below.
        /// </summary>
        public Label lb4;

        public Label lb2;

        public Label lb1;

        public Label lb3;

        public Label lb0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Copies every button's Text into its label when bt0's visibility changes. Only bt0's
        /// events are wired, so a text change on another button shows up only on bt0's next
        /// visibility or text change.
        /// </summary>
        private void bt0_VisibleChanged(object sender, EventArgs e)
        {
            lb0.Text = bt0.Text;
            lb1.Text = bt1.Text;
            lb2.Text = bt2.Text;
            lb3.Text = bt3.Text;
            lb4.Text = bt4.Text;
        }




        /// <summary>
        /// Same label refresh, triggered when bt0's Text changes.
        /// </summary>
        private void bt0_TextChanged(object sender, EventArgs e)
        {
            lb0.Text = bt0.Text;
            lb1.Text = bt1.Text;
            lb2.Text = bt2.Text;
            lb3.Text = bt3.Text;
            lb4.Text = bt4.Text;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent leaves components null, so this branch is skipped and
            // base.Dispose disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
