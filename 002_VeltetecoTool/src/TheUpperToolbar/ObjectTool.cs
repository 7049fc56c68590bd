/*
 * Holds six TipButtons built by the designer, each set with Exclusion, SelfLocking and this
 * control as ExclusionContainer. The constructor creates them, then passes InitButtons a
 * resource-name prefix. Getters expose Bt0, Bt1 and Bt3 through Bt5, and there is none for bt2.
 */
using Veltetec.oComponent;

namespace Veltetec.oTool.TheUpperToolbar
{
    /// <summary>
    /// 对象工具选择
    /// </summary>
    public partial class ObjectTool : ButtonSelector
    {
        public ObjectTool()
        {
            InitializeComponent();
            // This call must follow InitializeComponent, because the buttons exist only after it
            // runs.
            InitButtons("oTool.Resources.ObjectTool.");
        }

        public TipButton Bt0
        {
            get { return bt0; }
        }

        public TipButton Bt1
        {
            get { return bt1; }
        }

        public TipButton Bt3
        {
            get { return bt3; }
        }

        public TipButton Bt4
        {
            get { return bt4; }
        }

        public TipButton Bt5
        {
            get { return bt5; }
        }
    }
}
