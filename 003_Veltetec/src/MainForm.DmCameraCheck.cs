/*
 * Checks whether a camera matches any of three hard-coded identifier pairs passed to IsDevice, one
 * pair per model.
 */
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Interop.Word;
using NPOI.Util;
using NPOI.XSSF.UserModel;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {


        /// <summary>
        /// Returns true when the camera matches any of the three pairs.
        /// </summary>
        private bool IsDM200_DM500_DM800(CamUi cam)
        {
            bool bRc = false;
            // The chain stops at the first match; if none match, bRc stays false.
            if (cam.IsDevice("1bcf", "8101")) // for DM200
                bRc = true;
            else if (cam.IsDevice("04f2", "300d")) // for DM500
                bRc = true;
            else if (cam.IsDevice("04f2", "4002")) // for DM800
                bRc = true;
            return bRc;
        }
    }
}
