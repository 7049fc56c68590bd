namespace Veltetec.oComponent
{
    /// <summary>
    /// 颜色表的排序方式
    /// </summary>
    public enum ColorSortMode
    {
        Value,
        Brightness,
        Hue,
    }
}
