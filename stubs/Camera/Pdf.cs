// Stand-in for the PDF output of the outside camera library (PDF snapshots) and of the KoDraw
// control (stubs/KoDraw compiles this file too: PDF saving and merging): pictures as PDF pages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Veltetec
{
    internal static class Pdf
    {
        /// <summary>A PDF with a page for each picture, showing it as a JPEG at one point per pixel.</summary>
        public static void Write(Stream s, IList<Image> pictures)
        {
            int n = pictures.Count, size = 3 + 3 * n;
            long[] at = new long[size];
            Action<string> put = t => { byte[] b = Encoding.ASCII.GetBytes(t); s.Write(b, 0, b.Length); };
            var kids = new StringBuilder();
            for (int i = 0; i < n; i++) kids.Append(3 + 3 * i).Append(" 0 R ");
            put("%PDF-1.4\n");
            at[1] = s.Position; put("1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
            at[2] = s.Position; put("2 0 obj\n<< /Type /Pages /Kids [" + kids + "] /Count " + n + " >>\nendobj\n");
            for (int i = 0; i < n; i++)
            {
                // Page i is object o, its image o+1 and its content o+2.
                int o = 3 + 3 * i, w = pictures[i].Width, h = pictures[i].Height;
                var jpg = new MemoryStream();
                pictures[i].Save(jpg, ImageFormat.Jpeg);
                string content = "q " + w + " 0 0 " + h + " 0 0 cm /Im0 Do Q";
                at[o] = s.Position; put(o + " 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + w + " " + h
                    + "] /Resources << /XObject << /Im0 " + (o + 1) + " 0 R >> >> /Contents " + (o + 2) + " 0 R >>\nendobj\n");
                at[o + 1] = s.Position; put((o + 1) + " 0 obj\n<< /Type /XObject /Subtype /Image /Width " + w + " /Height " + h
                    + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpg.Length + " >>\nstream\n");
                jpg.WriteTo(s);
                put("\nendstream\nendobj\n");
                at[o + 2] = s.Position; put((o + 2) + " 0 obj\n<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream\nendobj\n");
            }
            long xref = s.Position;
            put("xref\n0 " + size + "\n0000000000 65535 f \n");
            for (int i = 1; i < size; i++) put(at[i].ToString("D10") + " 00000 n \n");
            put("trailer\n<< /Size " + size + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
        }
    }
}
