using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace oPhotoAlbum2
{
    /// <summary>
    /// 生成固定大小的缩略图: 原图按比例缩小后居中, 四周留白。
    /// </summary>
    public class Thumbnail
    {
        private readonly int width;
        private readonly int height;

        public Thumbnail(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Thumbnail of the image file, or of the bitmap hbit when hbit is not IntPtr.Zero. Null
        /// when the file is missing or is not an image.
        /// </summary>
        public Image GetThumbnail(string path, IntPtr hbit)
        {
            Image source = null;
            try
            {
                if (hbit != IntPtr.Zero)
                    source = Image.FromHbitmap(hbit);
                else
                {
                    if (!File.Exists(path)) return null;
                    // Read through a copy in memory so the file is not kept locked.
                    using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(path)))
                    using (Image img = Image.FromStream(ms))
                        source = new Bitmap(img);
                }
                float scale = Math.Min((float)width / source.Width, (float)height / source.Height);
                if (scale > 1) scale = 1;
                int w = Math.Max(1, (int)(source.Width * scale));
                int h = Math.Max(1, (int)(source.Height * scale));
                Bitmap thumb = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(thumb))
                {
                    g.Clear(Color.White);
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(source, (width - w) / 2, (height - h) / 2, w, h);
                }
                return thumb;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (source != null) source.Dispose();
            }
        }
    }

    /// <summary>
    /// 图像文件的辅助方法。
    /// </summary>
    public static class oImageHelper
    {
        /// <summary>
        /// Pixel size of the image file, read without decoding the pixels. Throws when the file
        /// is not a readable image.
        /// </summary>
        public static Size GetImageSize(FileInfo file)
        {
            using (FileStream fs = file.OpenRead())
            using (Image img = Image.FromStream(fs, false, false))
                return img.Size;
        }
    }
}
