using System.Runtime.InteropServices;

namespace Veltetec
{
    /// <summary>
    /// Win32 LOGFONT. A class, so that Font.ToLogFont and Marshal.PtrToStructure fill it in place.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class LOGFONT
    {
        public int lfHeight;
        public int lfWidth;
        public int lfEscapement;
        public int lfOrientation;
        public int lfWeight;
        public byte lfItalic;
        public byte lfUnderline;
        public byte lfStrikeOut;
        public byte lfCharSet;
        public byte lfOutPrecision;
        public byte lfClipPrecision;
        public byte lfQuality;
        public byte lfPitchAndFamily;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string lfFaceName;
    }

    /// <summary>
    /// 矩形 (Win32 RECT 布局), 由 KoDraw 的 KoGetParam 填写。
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CRect
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// KoApplyEffect 效果 15 (色阶曲线) 的参数。KoDraw 计算后写回 nCalcValue。
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class Effect_ColorCurvesArgInfo
    {
        public byte nInputB;
        public byte nOutputB;
        public byte nInputW;
        public byte nOutputW;
        public byte nWhitePrecent;
        public byte nFlag;                      // 0 Dcolor, 1 Autoon, 2 Autooff
        public bool bCalcEveryFrameInPreMode;
        public byte nChannel;
        public int nCalcValue;
    }
}
