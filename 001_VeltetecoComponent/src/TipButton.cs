using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 工具栏图片按钮: 鼠标停留时以提示框显示 Text。
    /// IsDefaultButton 时作为普通按钮, 只随鼠标经过/按下变化, 不显示选中状态。
    /// </summary>
    public class TipButton : oButton
    {
        private ToolTip tip;
        private bool isDefaultButton;

        [Category("Custom"), DefaultValue(false)]
        public bool IsDefaultButton
        {
            get { return isDefaultButton; }
            set { isDefaultButton = value; Invalidate(); }
        }

        protected override bool ShowSelected { get { return !isDefaultButton && Selected; } }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (!string.IsNullOrEmpty(Text))
            {
                if (tip == null) tip = new ToolTip();
                tip.SetToolTip(this, Text);
            }
            base.OnMouseEnter(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && tip != null)
            {
                tip.Dispose();
                tip = null;
            }
            base.Dispose(disposing);
        }
    }
}
