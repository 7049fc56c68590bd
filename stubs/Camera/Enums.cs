// Stand-in for the enums of the outside DirectShow USB camera library (oUvc / oDshowEx).
namespace Veltetec
{
    public enum VideoStatus { Stoping, Previewing, Pausing, Recording }
    public enum OpenStatus { Close, Open }
    public enum SnapShotRegion { Full, SingleClip, MutilClip, DCamFull_LeftRight, DCamFull_TopBottom, SingleCamFull_TopBottom, IdentityCard }
    public enum EdgeCheckStatus { None, Auto, Manual }
    public enum CursorFunction { Arrow, Hand, CursorFunc_KodrawMouseIco }
    public enum UserExp_Mode { E_None_Exp, E_User_Exp }
    public enum UserWB_Mode { E_None_WB, E_User_WB }
    public enum UserExp_WB_Draw_Refish_Mode { E_None_NoRefish, E_User_WBRefish, E_User_ExpRefish }
    public enum ScreenMode { Normal, FullScreen }
    public enum ZoomMode { FitSize, FitWidthScale, Actual }
    public enum PreGraphType { DynamicEditClip_F1, EditClipDistortion, FrameDynamicEditClip }
    public enum RecordGraphType { Avi, AviF1, AviNoCom, GrabberRecord }
    [System.Flags]
    public enum HardwareFunction { NULL = 0, Frame = 1, Ov580 = 2, Polarized = 4, Ov580_Time = 8 }
    public enum ExternalPipeFunction { NULL, Edge }
    /// <summary>Values of a property's Flag: 1 = automatic, 2 = manual.</summary>
    public enum SettingMode { Auto = 1, Manual = 2 }
    public enum SupportStatus { Support = 1 }
    /// <summary>Result of oDshowEx.OnFilterDeviceChange; None when the message is not about a capture device.</summary>
    public enum HotPlugMsg { None, CaptureVideoDeviceArrival, CaptureVideoDeviceRemove, CaptureAudioDeviceArrival, CaptureAudioDeviceRemove }
}

namespace oCommon
{
    public enum FilterType { oAll }
}
