/*
 * Pushes exposure, white-balance and image-tuning settings to a network camera by sending HTTP GET
 * requests to CGI endpoints at the address the caller passes in. HttpSetVideoParamsAll_To_Defulat
 * is the batch path. It calls the white balance and auto exposure setters, then a combined
 * camera-setting request, then a reset for each of seven video parameter IDs, and tries each step
 * once more if it fails. HttpSetAutoExp and HttpSetExp each build one query string that includes
 * the result of IPCamLogin. They send it over HTTP/1.0 without keep-alive and with a five-second
 * timeout, then read the reply and throw it away. Success means only that a response arrived
 * without an exception; the reply content is never inspected.
 */
#region Using directives

using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Security.Permissions;
using Timer = System.Windows.Forms.Timer;


#endregion Using directives

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region Camera Class & Variable / Method
        /// <summary>
        /// Resets camera image settings in a fixed order: white balance and exposure modes first,
        /// then the AntiFog/ColorToBlack request, then the seven parameter resets. Each step gets a
        /// second try if its first call returns false. For the camera-setting and video-parameter
        /// steps, the retry's result overwrites boolRet. The returned value is therefore the
        /// outcome of the STRONGLIGHT_ID step alone, and a failure in any earlier step does not
        /// change what the caller sees.
        /// </summary>
        private bool HttpSetVideoParamsAll_To_Defulat(string sip)
        {
            // Passed by reference to all seven HttpSetVideoParams_To_Defulat calls. This method
            // never reads it, so whatever the last call leaves in it is dropped on return.
            int ret = 0;
            // Holds only the result of the most recent attempt; each later assignment replaces it.
            bool boolRet = false;

            // The retry's return value is not stored, so boolRet keeps the first attempt's result
            // until the exposure step overwrites it.
            boolRet = HttpSetAutoWb(sip, 0);
            if (boolRet == false) HttpSetAutoWb(sip, 0);

            // A value of 1 makes HttpSetAutoExp send AutoExp=auto. As with the white-balance step,
            // the retry's result is discarded.
            boolRet = HttpSetAutoExp(sip, 1);
            if (boolRet == false) HttpSetAutoExp(sip, 1);

            // Both settings are passed in one string as ampersand-joined pairs, so they go out as
            // a single call and succeed or fail together.
            boolRet = HttpSetCameraSetting(sip, "AntiFog=close&ColorToBlack=Color");
            if (boolRet == false) boolRet = HttpSetCameraSetting(sip, "AntiFog=close&ColorToBlack=Color");

            // Every parameter reset follows the same try-then-retry pattern. A parameter that
            // fails twice leaves boolRet false only until the next parameter's call overwrites it.
            boolRet = HttpSetVideoParams_To_Defulat(sip, BRIGHTNESS_ID, ref ret);
            if (boolRet == false) boolRet = HttpSetVideoParams_To_Defulat(sip, BRIGHTNESS_ID, ref ret);

            boolRet = HttpSetVideoParams_To_Defulat(sip, CONTRAST_ID, ref ret);
            if (boolRet == false) boolRet = HttpSetVideoParams_To_Defulat(sip, CONTRAST_ID, ref ret);

            boolRet = HttpSetVideoParams_To_Defulat(sip, SATURATION_ID, ref ret);
            if (boolRet == false) boolRet = HttpSetVideoParams_To_Defulat(sip, SATURATION_ID, ref ret);

            boolRet = HttpSetVideoParams_To_Defulat(sip, ACUTANCE_ID, ref ret);
            if (boolRet == false) boolRet = HttpSetVideoParams_To_Defulat(sip, ACUTANCE_ID, ref ret);

            boolRet = HttpSetVideoParams_To_Defulat(sip, CHROMA_ID, ref ret);
            if (boolRet == false) boolRet = HttpSetVideoParams_To_Defulat(sip, CHROMA_ID, ref ret);

            boolRet = HttpSetVideoParams_To_Defulat(sip, GAMMA_ID, ref ret);
            if (boolRet == false) boolRet = HttpSetVideoParams_To_Defulat(sip, GAMMA_ID, ref ret);

            // This is the last assignment to boolRet, so this step's success or failure decides
            // the method's return value.
            boolRet = HttpSetVideoParams_To_Defulat(sip, STRONGLIGHT_ID, ref ret);
            if (boolRet == false) boolRet = HttpSetVideoParams_To_Defulat(sip, STRONGLIGHT_ID, ref ret);

            return boolRet;
        }
        /// <summary>
        /// Switches the camera between manual and automatic exposure with a single GET to
        /// expparam_cgi. An isAec of 0 selects manual and any other value selects auto. HttpSetExp
        /// gives its own zero flag the opposite meaning, so a flag value cannot be passed unchanged
        /// from one method to the other. Returns true once a response has been received and read,
        /// and false on any exception.
        /// </summary>
        private bool HttpSetAutoExp(string sIP, byte isAec)
        {
            try
            {
                // The value is in milliseconds, as HttpWebRequest.Timeout expects. The camera has
                // five seconds to answer GetResponse before a WebException turns the call into
                // false.
                int iTimeout = 5000;
                string URL = "";
                string autoMode = "";
                // Only 0 means manual; 1, 255 or any other byte selects auto.
                if (isAec == 0)
                    autoMode = "manual";
                else
                    autoMode = "auto";

                // The IPCamLogin result sits between "action=set&" and "&AutoExp", so it must
                // already be query pairs with no leading or trailing ampersand, or the URL gets
                // "&&". Because sIP is inserted straight after the scheme, it may carry a port as
                // host:port.
                URL = "http://" + sIP + "/cgi-bin/expparam_cgi?action=set&" + IPCamLogin("IPCamPassword") + "&AutoExp=" + autoMode;

                System.Net.HttpWebRequest Req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(URL);
                Req.Method = "GET";
                Req.ContentType = "text/html;charset=UTF-8";
                // KeepAlive false together with HTTP/1.0 asks for the connection to close after
                // each reply, so each call opens its own connection instead of reusing a pooled
                // one.
                Req.KeepAlive = false;
                Req.ProtocolVersion = System.Net.HttpVersion.Version10;
                Req.Timeout = iTimeout;

                // Lets StreamReader choose the encoding from a byte order mark in the reply;
                // without one it reads the body as UTF-8.
                bool detectEncoding = true;
                // GetResponse throws a WebException on timeouts, refused connections and
                // non-success HTTP status codes, so reaching the body means the camera answered
                // with success. Both using blocks dispose the reader and the response even if
                // reading throws.
                using (System.Net.HttpWebResponse Res = (System.Net.HttpWebResponse)Req.GetResponse())
                using (System.IO.StreamReader sr = new System.IO.StreamReader(Res.GetResponseStream(), detectEncoding))
                {
                    // The body is read to the end and then dropped, and its content is never
                    // checked. A camera that answers 200 with an error message in the body still
                    // counts as success.
                    String Result = sr.ReadToEnd();
                }

                // Reached only when a response came back and its body was read without throwing.
                return true;
            }
            catch (System.Exception)
            {
                // Every failure, from building the URL to reading the reply, collapses into false
                // with no detail. Callers can only retry, as HttpSetVideoParamsAll_To_Defulat
                // does.
                return false;
            }
        }
        /// <summary>
        /// Sets the exposure mode and, in manual mode, an exposure time taken from a 256-entry
        /// table indexed by expValue. An isAEC of 0 sends AutoExp=auto. A nonzero isAEC with
        /// expValue 999999 sends AutoExp=manual with no time. Any other nonzero case sends manual
        /// plus ExpTime. The request setup and error handling match HttpSetAutoExp: true after a
        /// successful response, false on any exception.
        /// </summary>
        private bool HttpSetExp(string sIP, byte isAEC, uint expValue)
        {
            try
            {
                // Starts at 0 and is set only by the switch below. An expValue above 255 matches
                // no case, so Value stays 0, and the manual branch sends ExpTime=0 unless expValue
                // is exactly 999999.
                int Value = 0;
                // The table is piecewise linear in three bands. Indexes 0 to 163 climb from 30 to
                // 445, mostly in steps of 2 or 3. From 164 at 450 to 226 at 3000, each step adds
                // 41 or 42. From 226 to 255, each step adds 172 or 173, ending at 8000.
                switch (expValue)
                {
                    // Worked case: expValue 0 stores 30, which is sent as ExpTime=30 when isAEC is
                    // nonzero. Every case only stores a value and breaks, so the switch itself
                    // never sends anything.
                    case 0: if (Value == 30) return true; Value = 30; break;
                    case 1: if (Value == 33) return true; Value = 33; break;
                    case 2: if (Value == 35) return true; Value = 35; break;
                    case 3: if (Value == 38) return true; Value = 38; break;
                    case 4: if (Value == 40) return true; Value = 40; break;
                    case 5: if (Value == 43) return true; Value = 43; break;
                    case 6: if (Value == 45) return true; Value = 45; break;
                    case 7: if (Value == 48) return true; Value = 48; break;
                    case 8: if (Value == 50) return true; Value = 50; break;
                    case 9: if (Value == 53) return true; Value = 53; break;
                    case 10: if (Value == 55) return true; Value = 55; break;
                    case 11: if (Value == 58) return true; Value = 58; break;
                    case 12: if (Value == 61) return true; Value = 61; break;
                    case 13: if (Value == 63) return true; Value = 63; break;
                    case 14: if (Value == 66) return true; Value = 66; break;
                    case 15: if (Value == 68) return true; Value = 68; break;
                    case 16: if (Value == 71) return true; Value = 71; break;
                    case 17: if (Value == 73) return true; Value = 73; break;
                    case 18: if (Value == 76) return true; Value = 76; break;
                    case 19: if (Value == 78) return true; Value = 78; break;
                    case 20: if (Value == 81) return true; Value = 81; break;
                    case 21: if (Value == 83) return true; Value = 83; break;
                    case 22: if (Value == 86) return true; Value = 86; break;
                    case 23: if (Value == 89) return true; Value = 89; break;
                    case 24: if (Value == 91) return true; Value = 91; break;
                    case 25: if (Value == 94) return true; Value = 94; break;
                    case 26: if (Value == 96) return true; Value = 96; break;
                    case 27: if (Value == 99) return true; Value = 99; break;
                    case 28: if (Value == 101) return true; Value = 101; break;
                    case 29: if (Value == 104) return true; Value = 104; break;
                    case 30: if (Value == 106) return true; Value = 106; break;
                    case 31: if (Value == 109) return true; Value = 109; break;
                    case 32: if (Value == 111) return true; Value = 111; break;
                    case 33: if (Value == 114) return true; Value = 114; break;
                    case 34: if (Value == 117) return true; Value = 117; break;
                    case 35: if (Value == 119) return true; Value = 119; break;
                    case 36: if (Value == 122) return true; Value = 122; break;
                    case 37: if (Value == 124) return true; Value = 124; break;
                    case 38: if (Value == 127) return true; Value = 127; break;
                    case 39: if (Value == 129) return true; Value = 129; break;
                    case 40: if (Value == 132) return true; Value = 132; break;
                    case 41: if (Value == 134) return true; Value = 134; break;
                    case 42: if (Value == 137) return true; Value = 137; break;
                    case 43: if (Value == 139) return true; Value = 139; break;
                    case 44: if (Value == 142) return true; Value = 142; break;
                    case 45: if (Value == 145) return true; Value = 145; break;
                    case 46: if (Value == 147) return true; Value = 147; break;
                    case 47: if (Value == 150) return true; Value = 150; break;
                    case 48: if (Value == 152) return true; Value = 152; break;
                    case 49: if (Value == 155) return true; Value = 155; break;
                    case 50: if (Value == 157) return true; Value = 157; break;
                    case 51: if (Value == 160) return true; Value = 160; break;
                    case 52: if (Value == 162) return true; Value = 162; break;
                    case 53: if (Value == 165) return true; Value = 165; break;
                    case 54: if (Value == 167) return true; Value = 167; break;
                    case 55: if (Value == 170) return true; Value = 170; break;
                    case 56: if (Value == 173) return true; Value = 173; break;
                    case 57: if (Value == 175) return true; Value = 175; break;
                    case 58: if (Value == 178) return true; Value = 178; break;
                    case 59: if (Value == 180) return true; Value = 180; break;
                    case 60: if (Value == 183) return true; Value = 183; break;
                    case 61: if (Value == 185) return true; Value = 185; break;
                    case 62: if (Value == 188) return true; Value = 188; break;
                    case 63: if (Value == 190) return true; Value = 190; break;
                    case 64: if (Value == 193) return true; Value = 193; break;
                    case 65: if (Value == 195) return true; Value = 195; break;
                    case 66: if (Value == 198) return true; Value = 198; break;
                    case 67: if (Value == 201) return true; Value = 201; break;
                    case 68: if (Value == 203) return true; Value = 203; break;
                    case 69: if (Value == 206) return true; Value = 206; break;
                    case 70: if (Value == 208) return true; Value = 208; break;
                    case 71: if (Value == 211) return true; Value = 211; break;
                    case 72: if (Value == 213) return true; Value = 213; break;
                    case 73: if (Value == 216) return true; Value = 216; break;
                    case 74: if (Value == 218) return true; Value = 218; break;
                    case 75: if (Value == 221) return true; Value = 221; break;
                    case 76: if (Value == 223) return true; Value = 223; break;
                    case 77: if (Value == 226) return true; Value = 226; break;
                    case 78: if (Value == 229) return true; Value = 229; break;
                    case 79: if (Value == 231) return true; Value = 231; break;
                    case 80: if (Value == 234) return true; Value = 234; break;
                    case 81: if (Value == 236) return true; Value = 236; break;
                    case 82: if (Value == 239) return true; Value = 239; break;
                    case 83: if (Value == 241) return true; Value = 241; break;
                    case 84: if (Value == 244) return true; Value = 244; break;
                    case 85: if (Value == 246) return true; Value = 246; break;
                    case 86: if (Value == 249) return true; Value = 249; break;
                    case 87: if (Value == 251) return true; Value = 251; break;
                    case 88: if (Value == 254) return true; Value = 254; break;
                    case 89: if (Value == 257) return true; Value = 257; break;
                    case 90: if (Value == 259) return true; Value = 259; break;
                    case 91: if (Value == 262) return true; Value = 262; break;
                    case 92: if (Value == 264) return true; Value = 264; break;
                    case 93: if (Value == 267) return true; Value = 267; break;
                    case 94: if (Value == 269) return true; Value = 269; break;
                    case 95: if (Value == 272) return true; Value = 272; break;
                    case 96: if (Value == 274) return true; Value = 274; break;
                    case 97: if (Value == 277) return true; Value = 277; break;
                    case 98: if (Value == 279) return true; Value = 279; break;
                    case 99: if (Value == 282) return true; Value = 282; break;
                    case 100: if (Value == 285) return true; Value = 285; break;
                    case 101: if (Value == 287) return true; Value = 287; break;
                    case 102: if (Value == 290) return true; Value = 290; break;
                    case 103: if (Value == 292) return true; Value = 292; break;
                    case 104: if (Value == 295) return true; Value = 295; break;
                    case 105: if (Value == 297) return true; Value = 297; break;
                    case 106: if (Value == 300) return true; Value = 300; break;
                    case 107: if (Value == 302) return true; Value = 302; break;
                    case 108: if (Value == 305) return true; Value = 305; break;
                    case 109: if (Value == 307) return true; Value = 307; break;
                    case 110: if (Value == 310) return true; Value = 310; break;
                    case 111: if (Value == 313) return true; Value = 313; break;
                    case 112: if (Value == 315) return true; Value = 315; break;
                    case 113: if (Value == 318) return true; Value = 318; break;
                    case 114: if (Value == 320) return true; Value = 320; break;
                    case 115: if (Value == 323) return true; Value = 323; break;
                    case 116: if (Value == 325) return true; Value = 325; break;
                    case 117: if (Value == 328) return true; Value = 328; break;
                    case 118: if (Value == 330) return true; Value = 330; break;
                    case 119: if (Value == 333) return true; Value = 333; break;
                    case 120: if (Value == 335) return true; Value = 335; break;
                    case 121: if (Value == 338) return true; Value = 338; break;
                    case 122: if (Value == 341) return true; Value = 341; break;
                    case 123: if (Value == 343) return true; Value = 343; break;
                    case 124: if (Value == 346) return true; Value = 346; break;
                    case 125: if (Value == 348) return true; Value = 348; break;
                    case 126: if (Value == 351) return true; Value = 351; break;
                    case 127: if (Value == 353) return true; Value = 353; break;
                    case 128: if (Value == 356) return true; Value = 356; break;
                    case 129: if (Value == 358) return true; Value = 358; break;
                    case 130: if (Value == 361) return true; Value = 361; break;
                    case 131: if (Value == 361) return true; Value = 361; break;
                    case 132: if (Value == 366) return true; Value = 366; break;
                    case 133: if (Value == 369) return true; Value = 369; break;
                    case 134: if (Value == 371) return true; Value = 371; break;
                    case 135: if (Value == 374) return true; Value = 374; break;
                    case 136: if (Value == 376) return true; Value = 376; break;
                    case 137: if (Value == 379) return true; Value = 379; break;
                    case 138: if (Value == 381) return true; Value = 381; break;
                    case 139: if (Value == 384) return true; Value = 384; break;
                    case 140: if (Value == 386) return true; Value = 386; break;
                    case 141: if (Value == 389) return true; Value = 389; break;
                    case 142: if (Value == 391) return true; Value = 391; break;
                    case 143: if (Value == 394) return true; Value = 394; break;
                    case 144: if (Value == 397) return true; Value = 397; break;
                    case 145: if (Value == 399) return true; Value = 399; break;
                    case 146: if (Value == 402) return true; Value = 402; break;
                    case 147: if (Value == 404) return true; Value = 404; break;
                    case 148: if (Value == 407) return true; Value = 407; break;
                    case 149: if (Value == 409) return true; Value = 409; break;
                    case 150: if (Value == 412) return true; Value = 412; break;
                    case 151: if (Value == 414) return true; Value = 414; break;
                    case 152: if (Value == 417) return true; Value = 417; break;
                    case 153: if (Value == 419) return true; Value = 419; break;
                    case 154: if (Value == 422) return true; Value = 422; break;
                    case 155: if (Value == 425) return true; Value = 425; break;
                    case 156: if (Value == 427) return true; Value = 427; break;
                    case 157: if (Value == 430) return true; Value = 430; break;
                    case 158: if (Value == 432) return true; Value = 432; break;
                    case 159: if (Value == 435) return true; Value = 435; break;
                    case 160: if (Value == 437) return true; Value = 437; break;
                    case 161: if (Value == 440) return true; Value = 440; break;
                    case 162: if (Value == 442) return true; Value = 442; break;
                    case 163: if (Value == 445) return true; Value = 445; break;
                    // Boundary between the first two bands: 163 gives 445 and 164 gives 450. After
                    // this, each index adds about 41, so 165 gives 491.
                    case 164: if (Value == 450) return true; Value = 450; break;
                    case 165: if (Value == 491) return true; Value = 491; break;
                    case 166: if (Value == 532) return true; Value = 532; break;
                    case 167: if (Value == 573) return true; Value = 573; break;
                    case 168: if (Value == 615) return true; Value = 615; break;
                    case 169: if (Value == 656) return true; Value = 656; break;
                    case 170: if (Value == 697) return true; Value = 697; break;
                    case 171: if (Value == 738) return true; Value = 738; break;
                    case 172: if (Value == 779) return true; Value = 779; break;
                    case 173: if (Value == 820) return true; Value = 820; break;
                    case 174: if (Value == 861) return true; Value = 861; break;
                    case 175: if (Value == 902) return true; Value = 902; break;
                    case 176: if (Value == 944) return true; Value = 944; break;
                    case 177: if (Value == 985) return true; Value = 985; break;
                    case 178: if (Value == 1026) return true; Value = 1026; break;
                    case 179: if (Value == 1067) return true; Value = 1067; break;
                    case 180: if (Value == 1108) return true; Value = 1108; break;
                    case 181: if (Value == 1149) return true; Value = 1149; break;
                    case 182: if (Value == 1190) return true; Value = 1190; break;
                    case 183: if (Value == 1231) return true; Value = 1231; break;
                    case 184: if (Value == 1273) return true; Value = 1273; break;
                    case 185: if (Value == 1314) return true; Value = 1314; break;
                    case 186: if (Value == 1355) return true; Value = 1355; break;
                    case 187: if (Value == 1396) return true; Value = 1396; break;
                    case 188: if (Value == 1437) return true; Value = 1437; break;
                    case 189: if (Value == 1478) return true; Value = 1478; break;
                    case 190: if (Value == 1519) return true; Value = 1519; break;
                    case 191: if (Value == 1560) return true; Value = 1560; break;
                    case 192: if (Value == 1602) return true; Value = 1602; break;
                    case 193: if (Value == 1643) return true; Value = 1643; break;
                    case 194: if (Value == 1684) return true; Value = 1684; break;
                    case 195: if (Value == 1725) return true; Value = 1725; break;
                    case 196: if (Value == 1766) return true; Value = 1766; break;
                    case 197: if (Value == 1807) return true; Value = 1807; break;
                    case 198: if (Value == 1848) return true; Value = 1848; break;
                    case 199: if (Value == 1890) return true; Value = 1890; break;
                    case 200: if (Value == 1931) return true; Value = 1931; break;
                    case 201: if (Value == 1972) return true; Value = 1972; break;
                    case 202: if (Value == 2013) return true; Value = 2013; break;
                    case 203: if (Value == 2054) return true; Value = 2054; break;
                    case 204: if (Value == 2095) return true; Value = 2095; break;
                    case 205: if (Value == 2136) return true; Value = 2136; break;
                    case 206: if (Value == 2177) return true; Value = 2177; break;
                    case 207: if (Value == 2219) return true; Value = 2219; break;
                    case 208: if (Value == 2260) return true; Value = 2260; break;
                    case 209: if (Value == 2301) return true; Value = 2301; break;
                    case 210: if (Value == 2342) return true; Value = 2342; break;
                    case 211: if (Value == 2383) return true; Value = 2383; break;
                    case 212: if (Value == 2424) return true; Value = 2424; break;
                    case 213: if (Value == 2465) return true; Value = 2465; break;
                    case 214: if (Value == 2506) return true; Value = 2506; break;
                    case 215: if (Value == 2548) return true; Value = 2548; break;
                    case 216: if (Value == 2589) return true; Value = 2589; break;
                    case 217: if (Value == 2630) return true; Value = 2630; break;
                    case 218: if (Value == 2671) return true; Value = 2671; break;
                    case 219: if (Value == 2712) return true; Value = 2712; break;
                    case 220: if (Value == 2753) return true; Value = 2753; break;
                    case 221: if (Value == 2794) return true; Value = 2794; break;
                    case 222: if (Value == 2835) return true; Value = 2835; break;
                    case 223: if (Value == 2877) return true; Value = 2877; break;
                    case 224: if (Value == 2918) return true; Value = 2918; break;
                    case 225: if (Value == 2959) return true; Value = 2959; break;
                    case 226: if (Value == 3000) return true; Value = 3000; break;
                    // Start of the last band: from 3000 at index 226, each index adds about 172,
                    // so 227 gives 3172 and 228 gives 3345.
                    case 227: if (Value == 3172) return true; Value = 3172; break;
                    case 228: if (Value == 3345) return true; Value = 3345; break;
                    case 229: if (Value == 3517) return true; Value = 3517; break;
                    case 230: if (Value == 3690) return true; Value = 3690; break;
                    case 231: if (Value == 3862) return true; Value = 3862; break;
                    case 232: if (Value == 4034) return true; Value = 4034; break;
                    case 233: if (Value == 4207) return true; Value = 4207; break;
                    case 234: if (Value == 4379) return true; Value = 4379; break;
                    case 235: if (Value == 4552) return true; Value = 4552; break;
                    case 236: if (Value == 4724) return true; Value = 4724; break;
                    case 237: if (Value == 4897) return true; Value = 4897; break;
                    case 238: if (Value == 5069) return true; Value = 5069; break;
                    case 239: if (Value == 5241) return true; Value = 5241; break;
                    case 240: if (Value == 5414) return true; Value = 5414; break;
                    case 241: if (Value == 5586) return true; Value = 5586; break;
                    case 242: if (Value == 5759) return true; Value = 5759; break;
                    case 243: if (Value == 5931) return true; Value = 5931; break;
                    case 244: if (Value == 6103) return true; Value = 6103; break;
                    case 245: if (Value == 6276) return true; Value = 6276; break;
                    case 246: if (Value == 6448) return true; Value = 6448; break;
                    case 247: if (Value == 6621) return true; Value = 6621; break;
                    case 248: if (Value == 6793) return true; Value = 6793; break;
                    case 249: if (Value == 6966) return true; Value = 6966; break;
                    case 250: if (Value == 7138) return true; Value = 7138; break;
                    case 251: if (Value == 7310) return true; Value = 7310; break;
                    case 252: if (Value == 7483) return true; Value = 7483; break;
                    case 253: if (Value == 7655) return true; Value = 7655; break;
                    case 254: if (Value == 7828) return true; Value = 7828; break;
                    // This is the highest index the table covers. Values of 256 and above fall
                    // through with Value still 0.
                    case 255: if (Value == 8000) return true; Value = 8000; break;
                }

                // Same five-second limit in milliseconds as HttpSetAutoExp.
                int iTimeout = 5000;
                string URL = "";
                // The switch has already run even when isAEC is 0, but only the last branch uses
                // Value. Example: isAEC 1 with expValue 2 yields AutoExp=manual&ExpTime=35, while
                // isAEC 0 with any expValue yields AutoExp=auto. The login fragment follows the
                // same placement rule as in HttpSetAutoExp.
                if (isAEC == 0)
                    URL = "http://" + sIP + "/cgi-bin/expparam_cgi?action=set&" + IPCamLogin("IPCamPassword") + "&AutoExp=auto";
                else if (isAEC != 0 && expValue == 999999)
                    URL = "http://" + sIP + "/cgi-bin/expparam_cgi?action=set&" + IPCamLogin("IPCamPassword") + "&AutoExp=manual";
                else
                    URL = "http://" + sIP + "/cgi-bin/expparam_cgi?action=set&" + IPCamLogin("IPCamPassword") + "&AutoExp=manual&ExpTime=" + Value.ToString();

                // The request settings match HttpSetAutoExp: GET over HTTP/1.0 without keep-alive,
                // so each call uses its own connection. A malformed sIP makes Create throw, which
                // the catch turns into false.
                System.Net.HttpWebRequest Req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(URL);
                Req.Method = "GET";
                Req.ContentType = "text/html;charset=UTF-8";
                Req.KeepAlive = false;
                Req.ProtocolVersion = System.Net.HttpVersion.Version10;
                Req.Timeout = iTimeout;

                // Uses a byte order mark to pick the encoding and falls back to UTF-8 when there
                // is none.
                bool detectEncoding = true;
                // A non-success status, refused connection or timeout throws here and lands in the
                // catch, which is the only path that returns false.
                using (System.Net.HttpWebResponse Res = (System.Net.HttpWebResponse)Req.GetResponse())
                using (System.IO.StreamReader sr = new System.IO.StreamReader(Res.GetResponseStream(), detectEncoding))
                {
                    // The reply text is read and discarded, so any successful status counts as
                    // success, whatever the camera reports in its body.
                    String Result = sr.ReadToEnd();
                }

                // Reached only after the response has been read, and both using blocks have
                // already disposed the reader and the response.
                return true;

            }
            catch (System.Exception)
            {
                // The switch cannot throw, so false here always comes from building the request,
                // sending it, or reading its reply.
                return false;
            }
        }
        #endregion Camera Class & Variable / Method
    }
}
