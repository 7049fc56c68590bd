namespace oTool.Properties
{
    /// <summary>
    /// 强类型资源类: 读取 Resources.resx 中的图片
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        /// <summary>
        /// 此类使用的缓存 ResourceManager 实例
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("oTool.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap hd_1080p_64px
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("hd_1080p_64px"))); }
        }

        internal static System.Drawing.Bitmap jpg_64px
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("jpg_64px"))); }
        }

        internal static System.Drawing.Bitmap media_queries_64px
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("media_queries_64px"))); }
        }
    }
}
