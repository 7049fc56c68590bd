// Stand-in for the outside Testdpi library, which can't be had here: it reports the screen's
// horizontal DPI (the caller divides it by 96 for its scale factor).
using System;
using System.Drawing;

namespace Testdpi
{
    public class Class1
    {
        public static float ignoreDPI()
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                return g.DpiX;
        }
    }
}
