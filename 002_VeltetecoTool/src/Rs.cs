using System.Drawing;
using System.IO;
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    /// <summary>
    /// 读取嵌入本程序集的图片资源
    /// </summary>
    public static class Rs
    {
        /// <summary>
        /// 按清单资源名(如 "oTool.Resources.Record.record_default.png")取出嵌入的图片,
        /// 没有这个资源时返回 null
        /// </summary>
        public static Image GetEmbeddedResourceImage(string manifestName)
        {
            // GDI+ reads the image lazily from its stream, so the stream stays open with it.
            Stream stream = typeof(Rs).Assembly.GetManifestResourceStream(manifestName);
            return stream == null ? null : Image.FromStream(stream);
        }

        /// <summary>
        /// 按钮的图片: name + ".png" 为默认/禁用状态, name + "_down.png" 为经过/选中状态
        /// </summary>
        internal static void SetImages(TipButton bt, string name)
        {
            bt.ImageDefault = bt.ImageDisable = GetEmbeddedResourceImage(name + ".png");
            bt.ImageOver = bt.ImageSelect = GetEmbeddedResourceImage(name + "_down.png");
        }
    }
}
