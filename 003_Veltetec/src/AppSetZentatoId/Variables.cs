using System;

namespace AppSetZentatoId
{
    /// <summary>
    /// Static settings shared across the whole process. Every reader and writer sees the same
    /// values.
    /// </summary>
    public class Variables
    {
        /// <summary>
        /// This value is used to identify the display card in which development software can be installed.
        /// If this value has set different, then use reg,that you can see/change where software will be installed.
        /// </summary>
        public static int ZentatoId = 0;

        /// <summary>
        /// This usage is no used now.
        /// </summary>
        public static Boolean IsTeRotateing = false;

        /// <summary>
        /// According this value to see if support hot plug.
        /// </summary>
        public static Boolean IsHotPlug = false;

        /// <summary>
        /// This usage is no used now.
        /// </summary>
        public static Boolean IsPausing = false;

        /// <summary>
        /// Ini Set file path.
        /// </summary>
        public static string SettingIniFilePath = @"C:\Users\Public\Documents";

        /// <summary>
        /// Starts false. Nothing here sets it.
        /// </summary>
        public static Boolean IsFirstRunSoft = false;

        /// <summary>
        /// Set MaForm handle.
        /// </summary>
        public static IntPtr MaFormHandle = System.IntPtr.Zero;


    }
}
