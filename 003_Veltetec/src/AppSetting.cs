using System.Configuration;

namespace Veltetec
{
    /// <summary>
    /// 读取程序配置文件 (Veltetec.exe.config) 的 appSettings。
    /// </summary>
    public static class AppSetting
    {
        /// <summary>
        /// Returns the value of the key in appSettings, or null when the key is not there.
        /// </summary>
        public static string GetSetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
