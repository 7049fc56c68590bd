namespace Veltetec.oComponent
{
    /// <summary>
    /// 线型组合框: 各项由使用者在 DrawItem 中自绘
    /// </summary>
    public class ComboBoxExLineX : ComboBoxEx
    {
    }
}
