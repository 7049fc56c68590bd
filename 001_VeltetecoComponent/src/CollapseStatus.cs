namespace Veltetec.oComponent
{
    /// <summary>
    /// 分隔容器的折叠状态
    /// </summary>
    public enum CollapseStatus
    {
        /// <summary>两个面板都展开</summary>
        Expand,
        /// <summary>第一个面板折叠</summary>
        CollapseFirst,
        /// <summary>第二个面板折叠</summary>
        Collapsed,
    }
}
