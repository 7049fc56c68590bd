// Stand-in for the frame source and file writers of the outside DirectShow USB camera library:
// generates the virtual camera's moving test picture and writes it as image, PDF or MJPEG-AVI files.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Veltetec
{
    internal static class TestPattern
    {
        // Colour bars (RGB) scrolling sideways, crossed by a grey ramp band moving down.
        static readonly int[] Bars = { 0xC0C0C0, 0xC0C000, 0x00C0C0, 0x00C000, 0xC000C0, 0xC00000, 0x0000C0, 0x101010 };

        /// <summary>Frame number n at w×h as 24-bit BGR rows of w*3 bytes, top-down or bottom-up.</summary>
        public static byte[] Render(int w, int h, long n, bool bottomUp)
        {
            int stride = w * 3;
            byte[] bars = new byte[stride], ramp = new byte[stride], px = new byte[stride * h];
            int shift = (int)(n * 8 % w);
            for (int x = 0; x < w; x++)
            {
                int c = Bars[(int)((long)((x + shift) % w) * Bars.Length / w)];
                bars[x * 3] = (byte)c; bars[x * 3 + 1] = (byte)(c >> 8); bars[x * 3 + 2] = (byte)(c >> 16);
                ramp[x * 3] = ramp[x * 3 + 1] = ramp[x * 3 + 2] = (byte)(x * 255 / Math.Max(1, w - 1));
            }
            int band = Math.Max(1, h / 8);
            int top = (int)(n * Math.Max(1, h / 60) % (h + band)) - band;
            for (int y = 0; y < h; y++)
                Buffer.BlockCopy(y >= top && y < top + band ? ramp : bars, 0, px, (bottomUp ? h - 1 - y : y) * stride, stride);
            return px;
        }

        public static Bitmap ToBitmap(int w, int h, long n)
        {
            byte[] px = Render(w, h, n, false);
            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < h; y++)
                Marshal.Copy(px, y * w * 3, IntPtr.Add(bd.Scan0, y * bd.Stride), w * 3);
            bmp.UnlockBits(bd);
            return bmp;
        }

        public static byte[] Jpeg(Bitmap bmp)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>Writes bmp to path in the format its extension names (.jpg, .bmp, .png, .tif/.tiff, .pdf).</summary>
        public static void Save(Bitmap bmp, string path)
        {
            string ext = Path.GetExtension(path).ToLowerInvariant();
            using (FileStream fs = File.Create(path))
            {
                if (ext == ".pdf")
                    Pdf.Write(fs, new Image[] { bmp });
                else
                    bmp.Save(fs, ext == ".bmp" ? ImageFormat.Bmp : ext == ".png" ? ImageFormat.Png
                        : ext == ".tif" || ext == ".tiff" ? ImageFormat.Tiff : ImageFormat.Jpeg);
            }
        }
    }

    /// <summary>An AVI file with one MJPEG video stream; the frame rate is measured when it is closed.</summary>
    internal sealed class AviWriter : IDisposable
    {
        readonly FileStream fs;
        readonly BinaryWriter bw;
        readonly List<long> offsets = new List<long>();
        readonly List<int> sizes = new List<int>();
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly long riffSize, usPerFrame, maxBytesPerSec, totalFrames, bufSize1, scale, rate, length, bufSize2, moviSize, movi;
        int maxChunk;

        public AviWriter(string path, int w, int h)
        {
            fs = File.Create(path);
            bw = new BinaryWriter(fs);
            Fcc("RIFF"); riffSize = Int(0); Fcc("AVI ");
            Fcc("LIST"); Int(192); Fcc("hdrl");
            Fcc("avih"); Int(56);
            usPerFrame = Int(0); maxBytesPerSec = Int(0); Int(0); Int(0x10 /*AVIF_HASINDEX*/);
            totalFrames = Int(0); Int(0); Int(1); bufSize1 = Int(0); Int(w); Int(h); Int(0); Int(0); Int(0); Int(0);
            Fcc("LIST"); Int(116); Fcc("strl");
            Fcc("strh"); Int(56); Fcc("vids"); Fcc("MJPG"); Int(0); Int(0); Int(0);
            scale = Int(1); rate = Int(10); Int(0); length = Int(0); bufSize2 = Int(0); Int(-1); Int(0);
            bw.Write((short)0); bw.Write((short)0); bw.Write((short)w); bw.Write((short)h);
            Fcc("strf"); Int(40); Int(40); Int(w); Int(h); bw.Write((short)1); bw.Write((short)24); Fcc("MJPG");
            Int(w * h * 3); Int(0); Int(0); Int(0); Int(0);
            Fcc("LIST"); moviSize = Int(0); movi = fs.Position; Fcc("movi");
        }

        void Fcc(string s) { bw.Write(Encoding.ASCII.GetBytes(s)); }
        long Int(int v) { long at = fs.Position; bw.Write(v); return at; }
        void Patch(long at, long v) { fs.Position = at; bw.Write((int)v); }

        public void AddFrame(byte[] jpg)
        {
            offsets.Add(fs.Position - movi);
            sizes.Add(jpg.Length);
            maxChunk = Math.Max(maxChunk, jpg.Length);
            Fcc("00dc"); bw.Write(jpg.Length); bw.Write(jpg);
            if ((jpg.Length & 1) != 0) bw.Write((byte)0);
        }

        public void Dispose()
        {
            long moviEnd = fs.Position;
            Fcc("idx1"); bw.Write(sizes.Count * 16);
            for (int i = 0; i < sizes.Count; i++)
            {
                Fcc("00dc"); bw.Write(0x10 /*AVIIF_KEYFRAME*/); bw.Write((int)offsets[i]); bw.Write(sizes[i]);
            }
            int n = sizes.Count;
            long us = n > 0 ? Math.Max(1L, (long)(clock.Elapsed.TotalMilliseconds * 1000 / n)) : 100000;
            Patch(riffSize, fs.Length - 8);
            Patch(moviSize, moviEnd - movi);
            Patch(usPerFrame, us);
            Patch(maxBytesPerSec, maxChunk * 1000000L / us);
            Patch(totalFrames, n);
            Patch(bufSize1, maxChunk);
            Patch(scale, us);
            Patch(rate, 1000000);
            Patch(length, n);
            Patch(bufSize2, maxChunk);
            bw.Close();
        }
    }
}
