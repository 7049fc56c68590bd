using System.ComponentModel;
using System.Windows.Forms;

namespace Veltetec.oComponent
{
    /// <summary>
    /// 可折叠的分隔容器。CollapseFirst 折叠 Panel1; Collapsed 折叠固定面板(FixedPanel 为 Panel1 时折叠 Panel1,
    /// 否则折叠 Panel2); Expand 两个面板都显示。EnableDragSplitterLine 为 false 时分隔线不能拖动。
    /// </summary>
    public class SplitContainerEx : SplitContainer
    {
        private CollapseStatus collapseStatus = CollapseStatus.Expand;

        [Category("Custom"), DefaultValue(CollapseStatus.Expand)]
        public CollapseStatus CollapseStatus
        {
            get { return collapseStatus; }
            set
            {
                collapseStatus = value;
                bool first = value == CollapseStatus.CollapseFirst ||
                    (value == CollapseStatus.Collapsed && FixedPanel == FixedPanel.Panel1);
                bool second = value == CollapseStatus.Collapsed && !first;
                // 先展开再折叠, 避免两个面板同时折叠
                Panel1Collapsed = false;
                Panel2Collapsed = false;
                if (first) Panel1Collapsed = true;
                if (second) Panel2Collapsed = true;
            }
        }

        [Category("Custom"), DefaultValue(true)]
        public bool EnableDragSplitterLine
        {
            get { return !IsSplitterFixed; }
            set { IsSplitterFixed = !value; }
        }
    }
}
