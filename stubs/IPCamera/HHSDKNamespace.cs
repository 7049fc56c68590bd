// Stand-in for the namespace HHSDK of the network camera SDK (the program writes `using HHSDK;` and
// names these types unqualified), which can't be had here. A namespace can't share the name of the
// class Veltetec.HHSDK's nested types, so HHAV_INFO and HH_CHANNEL_INFO_SIMPLE are declared again here
// and take the class's values by implicit conversion.
using System.Runtime.InteropServices;

namespace HHSDK
{
    /// <summary>The channel a message is about (passed by pointer to the message callback).</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct HH_CHANNEL_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szServerIP;
    }

    public struct HH_CHANNEL_INFO_SIMPLE
    {
        public static implicit operator HH_CHANNEL_INFO_SIMPLE(Veltetec.HHSDK.HH_CHANNEL_INFO_SIMPLE value)
        {
            return new HH_CHANNEL_INFO_SIMPLE();
        }
    }

    public struct HHAV_INFO
    {
        public int nVideoWidth;
        public int nVideoHeight;

        public static implicit operator HHAV_INFO(Veltetec.HHSDK.HHAV_INFO value)
        {
            return new HHAV_INFO { nVideoWidth = value.nVideoWidth, nVideoHeight = value.nVideoHeight };
        }
    }
}
