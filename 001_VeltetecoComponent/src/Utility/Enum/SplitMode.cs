namespace Veltetec.oComponent.Utility.Enum
{
    /// <summary>
    /// 分屏模式。前三项与分屏选择按钮的序号一一对应(0 单屏, 1 双屏, 2 四屏)。
    /// </summary>
    public enum SplitMode
    {
        /// <summary>单屏</summary>
        OneScreen = 0,
        /// <summary>左右两屏</summary>
        TwoScreen = 1,
        /// <summary>两屏再加两屏, 即 2×2 四屏</summary>
        TwoScreenAdd = 2,
        /// <summary>单屏的其它写法, 按单屏排布</summary>
        One,
        Single,
        oneOne,
        Main,
        AutoMode,
    }
}
