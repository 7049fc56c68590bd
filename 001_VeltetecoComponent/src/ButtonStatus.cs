namespace Veltetec.oComponent
{
    /// <summary>
    /// 按钮的显示状态
    /// </summary>
    public enum ButtonStatus
    {
        Default,
        Normal,
        Over,
        Selected_Down,
        Dsiable,
    }
}
