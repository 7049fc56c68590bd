/*
 * Runs a strip of three image buttons that records the last-pressed button as an index and reports
 * it through SelectedIndexChanged. The constructor builds the designer controls, turns on
 * double-buffered user painting, then InitMember loads each button's state images and hooks
 * MouseDown on every child. A press sets the backing field directly and raises the event, while
 * assigning SelectedIndex from code only marks the matching button selected and raises nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veltetec.oTool.TheUpperToolbar
{
    public partial class ListThumbnail : UserControl
    {
        public ListThumbnail()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.DoubleBuffered = true;//双缓冲
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            InitMember();
        }

        private void InitMember()
        {
            // Prefix for embedded resource names; each button uses one image for default and
            // disabled and a second image for hover and select.
            const string rootDir = "oTool.Resources.Pixit_Pro.ListThumbnail.";

            bt0.ImageDefault = Rs.GetEmbeddedResourceImage(rootDir + "详细信息.png");
            bt0.ImageOver = Rs.GetEmbeddedResourceImage(rootDir + "详细信息选中状态.png");
            bt0.ImageSelect = Rs.GetEmbeddedResourceImage(rootDir + "详细信息选中状态.png");
            bt0.ImageDisable = Rs.GetEmbeddedResourceImage(rootDir + "详细信息.png");

            bt1.ImageDefault = Rs.GetEmbeddedResourceImage(rootDir + "缩略图.png");
            bt1.ImageOver = Rs.GetEmbeddedResourceImage(rootDir + "缩略图选中状态.png");
            bt1.ImageSelect = Rs.GetEmbeddedResourceImage(rootDir + "缩略图选中状态.png");
            bt1.ImageDisable = Rs.GetEmbeddedResourceImage(rootDir + "缩略图.png");

            bt2.ImageDefault = Rs.GetEmbeddedResourceImage(rootDir + "幻灯片.png");
            bt2.ImageOver = Rs.GetEmbeddedResourceImage(rootDir + "幻灯片选中状态.png");
            bt2.ImageSelect = Rs.GetEmbeddedResourceImage(rootDir + "幻灯片选中状态.png");
            bt2.ImageDisable = Rs.GetEmbeddedResourceImage(rootDir + "幻灯片.png");

            // Every child control must be a TipButton, because the loop casts each one and any
            // other control type would throw.
            foreach (oComponent.TipButton item in this.Controls)
            {
                item.MouseDown += new MouseEventHandler(bt_MouseDown);
            }

            // -1 means no button chosen yet, matching the DefaultValue on SelectedIndex.
            selectedIndex = -1;
        }

        void bt_MouseDown(object sender, MouseEventArgs e)
        {
            var bt = (sender as oComponent.TipButton);
            int index = 0;

            foreach (var item in this.Controls)
            {
                if (bt.Name.Equals((item as oComponent.TipButton).Name))
                {
                    // The index comes from the button name: "bt1" splits on 't' into "b" and "1",
                    // which parses to 1.
                    index = int.Parse((item as oComponent.TipButton).Name.Split('t')[1]);
                }
            }

            // Writes the field, not the property, so OnSelect is skipped and the event fires even
            // when the index is unchanged.
            selectedIndex = index;

            // Handlers receive null instead of an EventArgs instance.
            if (SelectedIndexChanged != null) { SelectedIndexChanged(this, null); }
        }

        /// <summary>
        /// Sets Selected only on the matching button and clears none of the others; an index
        /// outside 0 to 2, such as -1, changes nothing.
        /// </summary>
        void OnSelect(int index)
        {
            if (index == 0)
            {
                bt0.Selected = true;
            }
            else if (index == 1)
            {
                bt1.Selected = true;
            }
            else if (index == 2)
            {
                bt2.Selected = true;
            }
        }

        [DefaultValue(-1)]
        [Category("Custom")]
        [Description("获取或设置当前点击/选中的按钮")]
        public int SelectedIndex
        {
            set
            {
                // Assigning the current value again is ignored, so OnSelect does not run twice.
                if (selectedIndex != value)
                {
                    selectedIndex = value;
                    OnSelect(selectedIndex);
                }
            }
            get
            {
                return selectedIndex;
            }
        }

        int selectedIndex;

        ///<summary>
        ///列表缩略图按钮0
        ///</summary>
        public oComponent.TipButton Bt0
        {
            get { return bt0; }
        }
        ///<summary>
        ///列表缩略图按钮1
        ///</summary>
        public oComponent.TipButton Bt1
        {
            get { return bt1; }
        }
        ///<summary>
        ///列表缩略图按钮2
        ///</summary>
        public oComponent.TipButton Bt2
        {
            get { return bt2; }
        }

        [Description("分屏模式改变后发生")]
        [Category("Custom")]
        public event EventHandler SelectedIndexChanged;
    }
}
