// Stand-in for oUac, the audio capture device class of the outside DirectShow USB camera library.
// No audio capture device is present here, so oDshowEx.EnumAudios() is 0.
using System;

namespace Veltetec
{
    public class oUac : IDisposable
    {
        internal static readonly string[] Devices = new string[0];

        public oUac(int index) { DeviceName = Devices[index]; }

        public string DeviceName { get; private set; }

        /// <summary>True when the device name contains both words (without case).</summary>
        public bool IsDevice(string a, string b)
        {
            string n = DeviceName.ToLowerInvariant();
            return n.Contains(a.ToLowerInvariant()) && n.Contains(b.ToLowerInvariant());
        }

        /// <summary>Leaves the object usable (it may still be bound to a camera).</summary>
        public void Dispose() { }
    }
}
