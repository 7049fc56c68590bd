/*
 * Defines mouse event kinds as distinct single-bit integer flags that can be combined with bitwise
 * OR and tested with AND.
 */
using System.Windows.Forms;

namespace Veltetec
{
    public class MouseKey
    {
        public const int MouseKey_LButton = 0x01;
        public const int MouseKey_MouseMove = 0x02;
        public const int MouseKey_RButton = 0x04;
        public const int MouseKey_LButtonDblClick = 0x08;
        public const int MouseKey_RButtonDblClick = 0x10;
        public const int MouseKey_MouseWheel = 0x20;
        /// <summary>
        /// 0x3F is the OR of all six flags (1+2+4+8+16+32 = 63).
        /// </summary>
        public const int MouseKey_All = 0x3F;
    }
}
