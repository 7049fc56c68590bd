
/*
 * Reads the sensor configuration structure of the device behind an SDK handle, changes the
 * exposure-related fields, and writes the whole structure back through the HHSDK wrapper. A number
 * from 0 to 255 picks a wExpTimeMax value from a fixed table written as a switch. When the caller
 * asks for it, the form's own wExpTimeMax value is used instead of the table. The auto-exposure
 * byte comes from the caller, and the exposure slider IPCam_teExp is moved to the same number with
 * its change handler detached for that one assignment. The read has to come before the edit and
 * the write, because the edit and the early-return checks both work on what the read returned.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

using Veltetec.Forms;

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Returns false when either SDK call reports anything other than HHERR_SUCCESS. Returns
        /// true in two cases: when the table value already equals the device's current wExpTimeMax,
        /// or when SetServerConfig succeeds. isAEC is stored in byAutoExposureEx as one byte.
        /// expValue picks a table entry only when isToexpValue is true, but it always becomes the
        /// slider position once the method gets past the switch. No check is made on mServerHandle
        /// here; a bad handle shows up only as a failed GetServerConfig.
        /// </summary>
        private bool SetVideoParamsExposure(IntPtr mServerHandle, int isAEC, uint expValue, Boolean isToexpValue)
        {
            // The structure is passed by ref to GetServerConfig and later to SetServerConfig. Any
            // field this method does not assign therefore goes back to the device carrying
            // whatever the read left in it, not a default value.
            var struVideoIn = new HHSDK.VIDEO_IN_SENSOR_S();
            // nBuffSize is an out argument of GetServerConfig. The size later handed to
            // SetServerConfig is whatever the get call leaves in this variable, so the two calls
            // stay paired on the same buffer size.
            var nBuffSize = Marshal.SizeOf(struVideoIn);
            // rebootflag is also filled as an out value by the read. It is passed unchanged to the
            // write, so the method never chooses this flag itself.
            Byte rebootflag = 0;
            // The read comes first for two reasons. The write sends back the complete structure,
            // so untouched fields must hold the device's current values. Every table case also
            // compares against the wExpTimeMax the device reported here, which is what makes the
            // early return possible.
            var ret = HHSDK.GetServerConfig(mServerHandle,
                HHSDK.HHCMD_NET.NETCMD_GET_VI_SENSOR,
                ref struVideoIn, out nBuffSize, out rebootflag);
            // A failed read ends the call at once. The slider is not moved, byAutoExposureEx is
            // not set, and SetServerConfig is never called, so the device and the form both stay
            // as they were.
            if (ret != HHSDK.HHERR_CODE.HHERR_SUCCESS) return false;

            // The mask read from the device is replaced, not extended. The three named flags are
            // OR-ed into one value and assigned, so any other bit the read put in eValidSetting is
            // dropped before the write. This also shows that VIDEO_IN_SENSOR_E values are combined
            // as bit flags. Adding a further field to the write means OR-ing its flag into this
            // same expression.
            struVideoIn.eValidSetting = HHSDK.VIDEO_IN_SENSOR_E.VIDEO_IN_SENSOR_EXPTIME | HHSDK.VIDEO_IN_SENSOR_E.VIDEO_IN_NOISE_CUT_ON | HHSDK.VIDEO_IN_SENSOR_E.VIDEO_IN_SENSOR_EX_AEC;
            #region "曝光ms"
            // The if has no braces, so the whole switch is its single statement and the else below
            // belongs to this if. With isToexpValue true, expValue selects a case. With false, the
            // else copies the form's wExpTimeMax, and expValue is used only for the slider.
            if (isToexpValue)
                switch (expValue)
                {
                    // Every case has the same shape. If the device already holds the case's value,
                    // the method returns true at once, skipping the AEC byte, the slider and
                    // SetServerConfig. Otherwise the value goes into the local structure and break
                    // leads on to the write. Index 0 gives the smallest entry, 30.
                    case 0:
                        #region 
                        // This return happens before byAutoExposureEx is set, so a call whose
                        // exposure index already matches the device changes nothing else either.
                        // For example, expValue 0 with isAEC 1 while the device reports 30 returns
                        // true with no write. The new AEC value is then never sent, and the slider
                        // is not moved.
                        if (struVideoIn.wExpTimeMax == 30) return true;
                        // The assignment only changes the local copy. The device sees it only
                        // through SetServerConfig after the switch, and only if that call is
                        // reached and succeeds.
                        struVideoIn.wExpTimeMax = 30;
                        break;
                        #endregion
                    // Cases 0 to 11 climb 30, 33, 35, 38, 40, 43, 45, 48, 50, 53, 55, 58, mostly
                    // in alternating steps of +3 and +2. Because the table is strictly increasing,
                    // no two indices share a value, so a device value can match the comparison in
                    // at most one case.
                    case 1:
                        #region 
                        if (struVideoIn.wExpTimeMax == 33) return true;
                        struVideoIn.wExpTimeMax = 33;
                        break;
                        #endregion
                    case 2:
                        #region 
                        if (struVideoIn.wExpTimeMax == 35) return true;
                        struVideoIn.wExpTimeMax = 35;
                        break;
                        #endregion
                    case 3:
                        #region 
                        if (struVideoIn.wExpTimeMax == 38) return true;
                        struVideoIn.wExpTimeMax = 38;
                        break;
                        #endregion
                    case 4:
                        #region 
                        if (struVideoIn.wExpTimeMax == 40) return true;
                        struVideoIn.wExpTimeMax = 40;
                        break;
                        #endregion
                    case 5:
                        #region 
                        // Index 5 gives 43, which is 30 plus 13 over five steps. The low segment
                        // rises by about 2.56 per index on average, so the index times 2.56 plus
                        // 30 lands close to each entry here: 5 × 2.56 + 30 = 42.8.
                        if (struVideoIn.wExpTimeMax == 43) return true;
                        struVideoIn.wExpTimeMax = 43;
                        break;
                        #endregion
                    case 6:
                        #region 
                        if (struVideoIn.wExpTimeMax == 45) return true;
                        struVideoIn.wExpTimeMax = 45;
                        break;
                        #endregion
                    case 7:
                        #region 
                        if (struVideoIn.wExpTimeMax == 48) return true;
                        struVideoIn.wExpTimeMax = 48;
                        break;
                        #endregion
                    case 8:
                        #region 
                        if (struVideoIn.wExpTimeMax == 50) return true;
                        struVideoIn.wExpTimeMax = 50;
                        break;
                        #endregion
                    case 9:
                        #region 
                        if (struVideoIn.wExpTimeMax == 53) return true;
                        struVideoIn.wExpTimeMax = 53;
                        break;
                        #endregion
                    case 10:
                        #region 
                        if (struVideoIn.wExpTimeMax == 55) return true;
                        struVideoIn.wExpTimeMax = 55;
                        break;
                        #endregion
                    case 11:
                        #region 
                        if (struVideoIn.wExpTimeMax == 58) return true;
                        struVideoIn.wExpTimeMax = 58;
                        break;
                        #endregion

                    // Cases 12 to 23 run 61 to 89. The alternation slips now and then: 55→58→61 at
                    // indices 11 and 12, and 83→86→89 at indices 22 and 23, are two +3 steps in a
                    // row. These paired steps keep the low segment on its average slope instead of
                    // drifting down to 2.5 per index.
                    case 12:
                        #region 
                        if (struVideoIn.wExpTimeMax == 61) return true;
                        struVideoIn.wExpTimeMax = 61;
                        break;
                        #endregion
                    case 13:
                        #region 
                        if (struVideoIn.wExpTimeMax == 63) return true;
                        struVideoIn.wExpTimeMax = 63;
                        break;
                        #endregion
                    case 14:
                        #region 
                        if (struVideoIn.wExpTimeMax == 66) return true;
                        struVideoIn.wExpTimeMax = 66;
                        break;
                        #endregion
                    case 15:
                        #region 
                        if (struVideoIn.wExpTimeMax == 68) return true;
                        struVideoIn.wExpTimeMax = 68;
                        break;
                        #endregion
                    case 16:
                        #region 
                        if (struVideoIn.wExpTimeMax == 71) return true;
                        struVideoIn.wExpTimeMax = 71;
                        break;
                        #endregion
                    case 17:
                        #region 
                        if (struVideoIn.wExpTimeMax == 73) return true;
                        struVideoIn.wExpTimeMax = 73;
                        break;
                        #endregion
                    case 18:
                        #region 
                        if (struVideoIn.wExpTimeMax == 76) return true;
                        struVideoIn.wExpTimeMax = 76;
                        break;
                        #endregion
                    case 19:
                        #region 
                        if (struVideoIn.wExpTimeMax == 78) return true;
                        struVideoIn.wExpTimeMax = 78;
                        break;
                        #endregion
                    case 20:
                        #region 
                        if (struVideoIn.wExpTimeMax == 81) return true;
                        struVideoIn.wExpTimeMax = 81;
                        break;
                        #endregion
                    case 21:
                        #region 
                        if (struVideoIn.wExpTimeMax == 83) return true;
                        struVideoIn.wExpTimeMax = 83;
                        break;
                        #endregion
                    case 22:
                        #region 
                        if (struVideoIn.wExpTimeMax == 86) return true;
                        struVideoIn.wExpTimeMax = 86;
                        break;
                        #endregion
                    case 23:
                        #region 
                        if (struVideoIn.wExpTimeMax == 89) return true;
                        struVideoIn.wExpTimeMax = 89;
                        break;
                        #endregion

                    // Cases 24 to 33 run 91 to 114. To change an entry, both literals in its case
                    // must be edited together. If the comparison and the assignment differ, the
                    // early return tests one number while the write sends another. A repeated call
                    // with the same index would then write every time, or return early on the
                    // wrong value.
                    case 24:
                        #region 
                        if (struVideoIn.wExpTimeMax == 91) return true;
                        struVideoIn.wExpTimeMax = 91;
                        break;
                        #endregion
                    case 25:
                        #region 
                        if (struVideoIn.wExpTimeMax == 94) return true;
                        struVideoIn.wExpTimeMax = 94;
                        break;
                        #endregion
                    case 26:
                        #region 
                        if (struVideoIn.wExpTimeMax == 96) return true;
                        struVideoIn.wExpTimeMax = 96;
                        break;
                        #endregion
                    case 27:
                        #region 
                        if (struVideoIn.wExpTimeMax == 99) return true;
                        struVideoIn.wExpTimeMax = 99;
                        break;
                        #endregion
                    case 28:
                        #region 
                        if (struVideoIn.wExpTimeMax == 101) return true;
                        struVideoIn.wExpTimeMax = 101;
                        break;
                        #endregion
                    case 29:
                        #region 
                        if (struVideoIn.wExpTimeMax == 104) return true;
                        struVideoIn.wExpTimeMax = 104;
                        break;
                        #endregion
                    case 30:
                        #region 
                        if (struVideoIn.wExpTimeMax == 106) return true;
                        struVideoIn.wExpTimeMax = 106;
                        break;
                        #endregion
                    case 31:
                        #region 
                        if (struVideoIn.wExpTimeMax == 109) return true;
                        struVideoIn.wExpTimeMax = 109;
                        break;
                        #endregion
                    case 32:
                        #region 
                        if (struVideoIn.wExpTimeMax == 111) return true;
                        struVideoIn.wExpTimeMax = 111;
                        break;
                        #endregion
                    case 33:
                        #region 
                        if (struVideoIn.wExpTimeMax == 114) return true;
                        struVideoIn.wExpTimeMax = 114;
                        break;
                        #endregion

                    // Cases 34 to 42 cover 117 to 137. The test is exact equality, so a device
                    // that reports a value between two entries never returns early. For instance,
                    // 118 matches neither case 34 (117) nor case 35 (119), and the call goes on to
                    // write the table value for the requested index.
                    case 34:
                        #region 
                        if (struVideoIn.wExpTimeMax == 117) return true;
                        struVideoIn.wExpTimeMax = 117;
                        break;
                        #endregion
                    case 35:
                        #region 
                        if (struVideoIn.wExpTimeMax == 119) return true;
                        struVideoIn.wExpTimeMax = 119;
                        break;
                        #endregion
                    case 36:
                        #region 
                        if (struVideoIn.wExpTimeMax == 122) return true;
                        struVideoIn.wExpTimeMax = 122;
                        break;
                        #endregion
                    case 37:
                        #region 
                        if (struVideoIn.wExpTimeMax == 124) return true;
                        struVideoIn.wExpTimeMax = 124;
                        break;
                        #endregion
                    case 38:
                        #region 
                        if (struVideoIn.wExpTimeMax == 127) return true;
                        struVideoIn.wExpTimeMax = 127;
                        break;
                        #endregion
                    case 39:
                        #region 
                        if (struVideoIn.wExpTimeMax == 129) return true;
                        struVideoIn.wExpTimeMax = 129;
                        break;
                        #endregion
                    case 40:
                        #region 
                        if (struVideoIn.wExpTimeMax == 132) return true;
                        struVideoIn.wExpTimeMax = 132;
                        break;
                        #endregion
                    case 41:
                        #region 
                        if (struVideoIn.wExpTimeMax == 134) return true;
                        struVideoIn.wExpTimeMax = 134;
                        break;
                        #endregion
                    case 42:
                        #region 
                        if (struVideoIn.wExpTimeMax == 137) return true;
                        struVideoIn.wExpTimeMax = 137;
                        break;
                        #endregion

                    // Cases 43 to 51 give 139, 142, 145, 147, 150, 152, 155, 157, 160. Across
                    // these nine cases the eight steps add up to 21: +3, +3, +2, +3, +2, +3, +2,
                    // +3. That is the same mix seen earlier, with 139→142→145 as another pair of
                    // +3 steps.
                    case 43:
                        #region 
                        if (struVideoIn.wExpTimeMax == 139) return true;
                        struVideoIn.wExpTimeMax = 139;
                        break;
                        #endregion
                    case 44:
                        #region 
                        if (struVideoIn.wExpTimeMax == 142) return true;
                        struVideoIn.wExpTimeMax = 142;
                        break;
                        #endregion
                    case 45:
                        #region 
                        if (struVideoIn.wExpTimeMax == 145) return true;
                        struVideoIn.wExpTimeMax = 145;
                        break;
                        #endregion
                    case 46:
                        #region 
                        if (struVideoIn.wExpTimeMax == 147) return true;
                        struVideoIn.wExpTimeMax = 147;
                        break;
                        #endregion
                    case 47:
                        #region 
                        if (struVideoIn.wExpTimeMax == 150) return true;
                        struVideoIn.wExpTimeMax = 150;
                        break;
                        #endregion
                    case 48:
                        #region 
                        if (struVideoIn.wExpTimeMax == 152) return true;
                        struVideoIn.wExpTimeMax = 152;
                        break;
                        #endregion
                    case 49:
                        #region 
                        if (struVideoIn.wExpTimeMax == 155) return true;
                        struVideoIn.wExpTimeMax = 155;
                        break;
                        #endregion
                    case 50:
                        #region 
                        if (struVideoIn.wExpTimeMax == 157) return true;
                        struVideoIn.wExpTimeMax = 157;
                        break;
                        #endregion
                    case 51:
                        #region 
                        if (struVideoIn.wExpTimeMax == 160) return true;
                        struVideoIn.wExpTimeMax = 160;
                        break;
                        #endregion

                    // Cases 52 to 59 give 162 to 180. Because the table only increases, a larger
                    // expValue always gives a larger wExpTimeMax when isToexpValue is true. So the
                    // slider position set later and the value sent to the device move in the same
                    // direction.
                    case 52:
                        #region 
                        if (struVideoIn.wExpTimeMax == 162) return true;
                        struVideoIn.wExpTimeMax = 162;
                        break;
                        #endregion
                    case 53:
                        #region 
                        if (struVideoIn.wExpTimeMax == 165) return true;
                        struVideoIn.wExpTimeMax = 165;
                        break;
                        #endregion
                    case 54:
                        #region 
                        if (struVideoIn.wExpTimeMax == 167) return true;
                        struVideoIn.wExpTimeMax = 167;
                        break;
                        #endregion
                    case 55:
                        #region 
                        if (struVideoIn.wExpTimeMax == 170) return true;
                        struVideoIn.wExpTimeMax = 170;
                        break;
                        #endregion
                    case 56:
                        #region 
                        if (struVideoIn.wExpTimeMax == 173) return true;
                        struVideoIn.wExpTimeMax = 173;
                        break;
                        #endregion
                    case 57:
                        #region 
                        if (struVideoIn.wExpTimeMax == 175) return true;
                        struVideoIn.wExpTimeMax = 175;
                        break;
                        #endregion
                    case 58:
                        #region 
                        if (struVideoIn.wExpTimeMax == 178) return true;
                        struVideoIn.wExpTimeMax = 178;
                        break;
                        #endregion
                    case 59:
                        #region 
                        if (struVideoIn.wExpTimeMax == 180) return true;
                        struVideoIn.wExpTimeMax = 180;
                        break;
                        #endregion


                    // Cases 60 to 68 give 183 to 203. Index 67 steps 198→201 (+3) right after
                    // 195→198 (+3), another place where two +3 steps sit together. The rest of
                    // this run alternates as before.
                    case 60:
                        #region 
                        if (struVideoIn.wExpTimeMax == 183) return true;
                        struVideoIn.wExpTimeMax = 183;
                        break;
                        #endregion
                    case 61:
                        #region 
                        if (struVideoIn.wExpTimeMax == 185) return true;
                        struVideoIn.wExpTimeMax = 185;
                        break;
                        #endregion
                    case 62:
                        #region 
                        if (struVideoIn.wExpTimeMax == 188) return true;
                        struVideoIn.wExpTimeMax = 188;
                        break;
                        #endregion
                    case 63:
                        #region 
                        if (struVideoIn.wExpTimeMax == 190) return true;
                        struVideoIn.wExpTimeMax = 190;
                        break;
                        #endregion
                    case 64:
                        #region 
                        if (struVideoIn.wExpTimeMax == 193) return true;
                        struVideoIn.wExpTimeMax = 193;
                        break;
                        #endregion
                    case 65:
                        #region 
                        if (struVideoIn.wExpTimeMax == 195) return true;
                        struVideoIn.wExpTimeMax = 195;
                        break;
                        #endregion
                    case 66:
                        #region 
                        if (struVideoIn.wExpTimeMax == 198) return true;
                        struVideoIn.wExpTimeMax = 198;
                        break;
                        #endregion
                    case 67:
                        #region 
                        if (struVideoIn.wExpTimeMax == 201) return true;
                        struVideoIn.wExpTimeMax = 201;
                        break;
                        #endregion
                    case 68:
                        #region 
                        if (struVideoIn.wExpTimeMax == 203) return true;
                        struVideoIn.wExpTimeMax = 203;
                        break;
                        #endregion

                    // Cases 69 to 73 give 206, 208, 211, 213, 216, which is the plain alternating
                    // +2/+3 pattern with no doubled step.
                    case 69:
                        #region 
                        if (struVideoIn.wExpTimeMax == 206) return true;
                        struVideoIn.wExpTimeMax = 206;
                        break;
                        #endregion
                    case 70:
                        #region 
                        if (struVideoIn.wExpTimeMax == 208) return true;
                        struVideoIn.wExpTimeMax = 208;
                        break;
                        #endregion
                    case 71:
                        #region 
                        if (struVideoIn.wExpTimeMax == 211) return true;
                        struVideoIn.wExpTimeMax = 211;
                        break;
                        #endregion
                    case 72:
                        #region 
                        if (struVideoIn.wExpTimeMax == 213) return true;
                        struVideoIn.wExpTimeMax = 213;
                        break;
                        #endregion
                    case 73:
                        #region 
                        if (struVideoIn.wExpTimeMax == 216) return true;
                        struVideoIn.wExpTimeMax = 216;
                        break;
                        #endregion

                    // Cases 74 to 82 give 218 to 239. 223→226→229 at indices 77 and 78 is another
                    // doubled +3. After that the run returns to strict alternation up to 239 at
                    // index 82.
                    case 74:
                        #region 
                        if (struVideoIn.wExpTimeMax == 218) return true;
                        struVideoIn.wExpTimeMax = 218;
                        break;
                        #endregion
                    case 75:
                        #region 
                        if (struVideoIn.wExpTimeMax == 221) return true;
                        struVideoIn.wExpTimeMax = 221;
                        break;
                        #endregion
                    case 76:
                        #region 
                        if (struVideoIn.wExpTimeMax == 223) return true;
                        struVideoIn.wExpTimeMax = 223;
                        break;
                        #endregion
                    case 77:
                        #region 
                        if (struVideoIn.wExpTimeMax == 226) return true;
                        struVideoIn.wExpTimeMax = 226;
                        break;
                        #endregion
                    case 78:
                        #region 
                        if (struVideoIn.wExpTimeMax == 229) return true;
                        struVideoIn.wExpTimeMax = 229;
                        break;
                        #endregion
                    case 79:
                        #region 
                        if (struVideoIn.wExpTimeMax == 231) return true;
                        struVideoIn.wExpTimeMax = 231;
                        break;
                        #endregion
                    case 80:
                        #region 
                        if (struVideoIn.wExpTimeMax == 234) return true;
                        struVideoIn.wExpTimeMax = 234;
                        break;
                        #endregion
                    case 81:
                        #region 
                        if (struVideoIn.wExpTimeMax == 236) return true;
                        struVideoIn.wExpTimeMax = 236;
                        break;
                        #endregion
                    case 82:
                        #region 
                        if (struVideoIn.wExpTimeMax == 239) return true;
                        struVideoIn.wExpTimeMax = 239;
                        break;
                        #endregion

                    // Cases 83 to 90 give 241 to 259. 251→254→257 at indices 88 and 89 pairs two
                    // +3 steps again. Index 90 ends this run at 259.
                    case 83:
                        #region 
                        if (struVideoIn.wExpTimeMax == 241) return true;
                        struVideoIn.wExpTimeMax = 241;
                        break;
                        #endregion
                    case 84:
                        #region 
                        if (struVideoIn.wExpTimeMax == 244) return true;
                        struVideoIn.wExpTimeMax = 244;
                        break;
                        #endregion
                    case 85:
                        #region 
                        if (struVideoIn.wExpTimeMax == 246) return true;
                        struVideoIn.wExpTimeMax = 246;
                        break;
                        #endregion
                    case 86:
                        #region 
                        if (struVideoIn.wExpTimeMax == 249) return true;
                        struVideoIn.wExpTimeMax = 249;
                        break;
                        #endregion
                    case 87:
                        #region 
                        if (struVideoIn.wExpTimeMax == 251) return true;
                        struVideoIn.wExpTimeMax = 251;
                        break;
                        #endregion
                    case 88:
                        #region 
                        if (struVideoIn.wExpTimeMax == 254) return true;
                        struVideoIn.wExpTimeMax = 254;
                        break;
                        #endregion
                    case 89:
                        #region 
                        if (struVideoIn.wExpTimeMax == 257) return true;
                        struVideoIn.wExpTimeMax = 257;
                        break;
                        #endregion
                    case 90:
                        #region 
                        if (struVideoIn.wExpTimeMax == 259) return true;
                        struVideoIn.wExpTimeMax = 259;
                        break;
                        #endregion

                    // Cases 91 to 99 give 262 to 282. The doubled +3 falls across this run and the
                    // next: 279 at index 98, 282 at index 99, then 285 at index 100.
                    case 91:
                        #region 
                        if (struVideoIn.wExpTimeMax == 262) return true;
                        struVideoIn.wExpTimeMax = 262;
                        break;
                        #endregion
                    case 92:
                        #region 
                        if (struVideoIn.wExpTimeMax == 264) return true;
                        struVideoIn.wExpTimeMax = 264;
                        break;
                        #endregion
                    case 93:
                        #region 
                        if (struVideoIn.wExpTimeMax == 267) return true;
                        struVideoIn.wExpTimeMax = 267;
                        break;
                        #endregion
                    case 94:
                        #region 
                        if (struVideoIn.wExpTimeMax == 269) return true;
                        struVideoIn.wExpTimeMax = 269;
                        break;
                        #endregion
                    case 95:
                        #region 
                        if (struVideoIn.wExpTimeMax == 272) return true;
                        struVideoIn.wExpTimeMax = 272;
                        break;
                        #endregion
                    case 96:
                        #region 
                        if (struVideoIn.wExpTimeMax == 274) return true;
                        struVideoIn.wExpTimeMax = 274;
                        break;
                        #endregion
                    case 97:
                        #region 
                        if (struVideoIn.wExpTimeMax == 277) return true;
                        struVideoIn.wExpTimeMax = 277;
                        break;
                        #endregion
                    case 98:
                        #region 
                        if (struVideoIn.wExpTimeMax == 279) return true;
                        struVideoIn.wExpTimeMax = 279;
                        break;
                        #endregion
                    case 99:
                        #region 
                        if (struVideoIn.wExpTimeMax == 282) return true;
                        struVideoIn.wExpTimeMax = 282;
                        break;
                        #endregion

                    // Cases 100 to 108 give 285 to 305. Index 106 lands on 300, and the
                    // straight-line estimate 30 + 106 × 2.56 ≈ 301.4 shows the entries staying
                    // within a couple of units of that slope this far up.
                    case 100:
                        #region 
                        if (struVideoIn.wExpTimeMax == 285) return true;
                        struVideoIn.wExpTimeMax = 285;
                        break;
                        #endregion
                    case 101:
                        #region 
                        if (struVideoIn.wExpTimeMax == 287) return true;
                        struVideoIn.wExpTimeMax = 287;
                        break;
                        #endregion
                    case 102:
                        #region 
                        if (struVideoIn.wExpTimeMax == 290) return true;
                        struVideoIn.wExpTimeMax = 290;
                        break;
                        #endregion
                    case 103:
                        #region 
                        if (struVideoIn.wExpTimeMax == 292) return true;
                        struVideoIn.wExpTimeMax = 292;
                        break;
                        #endregion
                    case 104:
                        #region 
                        if (struVideoIn.wExpTimeMax == 295) return true;
                        struVideoIn.wExpTimeMax = 295;
                        break;
                        #endregion
                    case 105:
                        #region 
                        if (struVideoIn.wExpTimeMax == 297) return true;
                        struVideoIn.wExpTimeMax = 297;
                        break;
                        #endregion
                    case 106:
                        #region 
                        if (struVideoIn.wExpTimeMax == 300) return true;
                        struVideoIn.wExpTimeMax = 300;
                        break;
                        #endregion
                    case 107:
                        #region 
                        if (struVideoIn.wExpTimeMax == 302) return true;
                        struVideoIn.wExpTimeMax = 302;
                        break;
                        #endregion
                    case 108:
                        #region 
                        if (struVideoIn.wExpTimeMax == 305) return true;
                        struVideoIn.wExpTimeMax = 305;
                        break;
                        #endregion

                    // Cases 109 to 116 give 307 to 325. 307→310→313 at indices 110 and 111 is
                    // another pair of +3 steps, and then +2/+3 alternation resumes.
                    case 109:
                        #region 
                        if (struVideoIn.wExpTimeMax == 307) return true;
                        struVideoIn.wExpTimeMax = 307;
                        break;
                        #endregion
                    case 110:
                        #region 
                        if (struVideoIn.wExpTimeMax == 310) return true;
                        struVideoIn.wExpTimeMax = 310;
                        break;
                        #endregion
                    case 111:
                        #region 
                        if (struVideoIn.wExpTimeMax == 313) return true;
                        struVideoIn.wExpTimeMax = 313;
                        break;
                        #endregion
                    case 112:
                        #region 
                        if (struVideoIn.wExpTimeMax == 315) return true;
                        struVideoIn.wExpTimeMax = 315;
                        break;
                        #endregion
                    case 113:
                        #region 
                        if (struVideoIn.wExpTimeMax == 318) return true;
                        struVideoIn.wExpTimeMax = 318;
                        break;
                        #endregion
                    case 114:
                        #region 
                        if (struVideoIn.wExpTimeMax == 320) return true;
                        struVideoIn.wExpTimeMax = 320;
                        break;
                        #endregion
                    case 115:
                        #region 
                        if (struVideoIn.wExpTimeMax == 323) return true;
                        struVideoIn.wExpTimeMax = 323;
                        break;
                        #endregion
                    case 116:
                        #region 
                        if (struVideoIn.wExpTimeMax == 325) return true;
                        struVideoIn.wExpTimeMax = 325;
                        break;
                        #endregion

                    // Cases 117 to 122 give 328 to 341. 335→338→341 at indices 121 and 122 pairs
                    // two +3 steps.
                    case 117:
                        #region 
                        if (struVideoIn.wExpTimeMax == 328) return true;
                        struVideoIn.wExpTimeMax = 328;
                        break;
                        #endregion
                    case 118:
                        #region 
                        if (struVideoIn.wExpTimeMax == 330) return true;
                        struVideoIn.wExpTimeMax = 330;
                        break;
                        #endregion
                    case 119:
                        #region 
                        if (struVideoIn.wExpTimeMax == 333) return true;
                        struVideoIn.wExpTimeMax = 333;
                        break;
                        #endregion
                    case 120:
                        #region 
                        if (struVideoIn.wExpTimeMax == 335) return true;
                        struVideoIn.wExpTimeMax = 335;
                        break;
                        #endregion
                    case 121:
                        #region 
                        if (struVideoIn.wExpTimeMax == 338) return true;
                        struVideoIn.wExpTimeMax = 338;
                        break;
                        #endregion
                    case 122:
                        #region 
                        if (struVideoIn.wExpTimeMax == 341) return true;
                        struVideoIn.wExpTimeMax = 341;
                        break;
                        #endregion

                    // Cases 123 to 129 give 343 to 358. Take index 125 as an example. If the
                    // device reports 346, the case writes 348 and the call goes on to
                    // SetServerConfig. If the device already reports 348, the method returns true
                    // without any write.
                    case 123:
                        #region 
                        if (struVideoIn.wExpTimeMax == 343) return true;
                        struVideoIn.wExpTimeMax = 343;
                        break;
                        #endregion
                    case 124:
                        #region 
                        if (struVideoIn.wExpTimeMax == 346) return true;
                        struVideoIn.wExpTimeMax = 346;
                        break;
                        #endregion
                    case 125:
                        #region 
                        if (struVideoIn.wExpTimeMax == 348) return true;
                        struVideoIn.wExpTimeMax = 348;
                        break;
                        #endregion
                    case 126:
                        #region 
                        if (struVideoIn.wExpTimeMax == 351) return true;
                        struVideoIn.wExpTimeMax = 351;
                        break;
                        #endregion
                    case 127:
                        #region 
                        if (struVideoIn.wExpTimeMax == 353) return true;
                        struVideoIn.wExpTimeMax = 353;
                        break;
                        #endregion
                    case 128:
                        #region 
                        if (struVideoIn.wExpTimeMax == 356) return true;
                        struVideoIn.wExpTimeMax = 356;
                        break;
                        #endregion
                    case 129:
                        #region 
                        if (struVideoIn.wExpTimeMax == 358) return true;
                        struVideoIn.wExpTimeMax = 358;
                        break;
                        #endregion

                    // Cases 130 to 139 give 361 to 384. 363→366→369 at indices 132 and 133 pairs
                    // two +3 steps.
                    case 130:
                        #region 
                        if (struVideoIn.wExpTimeMax == 361) return true;
                        struVideoIn.wExpTimeMax = 361;
                        break;
                        #endregion
                    case 131:
                        #region 
                        if (struVideoIn.wExpTimeMax == 363) return true;
                        struVideoIn.wExpTimeMax = 363;
                        break;
                        #endregion
                    case 132:
                        #region 
                        if (struVideoIn.wExpTimeMax == 366) return true;
                        struVideoIn.wExpTimeMax = 366;
                        break;
                        #endregion
                    case 133:
                        #region 
                        if (struVideoIn.wExpTimeMax == 369) return true;
                        struVideoIn.wExpTimeMax = 369;
                        break;
                        #endregion
                    case 134:
                        #region 
                        if (struVideoIn.wExpTimeMax == 371) return true;
                        struVideoIn.wExpTimeMax = 371;
                        break;
                        #endregion
                    case 135:
                        #region 
                        if (struVideoIn.wExpTimeMax == 374) return true;
                        struVideoIn.wExpTimeMax = 374;
                        break;
                        #endregion
                    case 136:
                        #region 
                        if (struVideoIn.wExpTimeMax == 376) return true;
                        struVideoIn.wExpTimeMax = 376;
                        break;
                        #endregion
                    case 137:
                        #region 
                        if (struVideoIn.wExpTimeMax == 379) return true;
                        struVideoIn.wExpTimeMax = 379;
                        break;
                        #endregion
                    case 138:
                        #region 
                        if (struVideoIn.wExpTimeMax == 381) return true;
                        struVideoIn.wExpTimeMax = 381;
                        break;
                        #endregion
                    case 139:
                        #region 
                        if (struVideoIn.wExpTimeMax == 384) return true;
                        struVideoIn.wExpTimeMax = 384;
                        break;
                        #endregion

                    // Cases 140 to 149 give 386 to 409. 391→394→397 at indices 143 and 144 pairs
                    // two +3 steps.
                    case 140:
                        #region 
                        if (struVideoIn.wExpTimeMax == 386) return true;
                        struVideoIn.wExpTimeMax = 386;
                        break;
                        #endregion
                    case 141:
                        #region 
                        if (struVideoIn.wExpTimeMax == 389) return true;
                        struVideoIn.wExpTimeMax = 389;
                        break;
                        #endregion
                    case 142:
                        #region 
                        if (struVideoIn.wExpTimeMax == 391) return true;
                        struVideoIn.wExpTimeMax = 391;
                        break;
                        #endregion
                    case 143:
                        #region 
                        if (struVideoIn.wExpTimeMax == 394) return true;
                        struVideoIn.wExpTimeMax = 394;
                        break;
                        #endregion
                    case 144:
                        #region 
                        if (struVideoIn.wExpTimeMax == 397) return true;
                        struVideoIn.wExpTimeMax = 397;
                        break;
                        #endregion
                    case 145:
                        #region 
                        if (struVideoIn.wExpTimeMax == 399) return true;
                        struVideoIn.wExpTimeMax = 399;
                        break;
                        #endregion
                    case 146:
                        #region 
                        if (struVideoIn.wExpTimeMax == 402) return true;
                        struVideoIn.wExpTimeMax = 402;
                        break;
                        #endregion
                    case 147:
                        #region 
                        if (struVideoIn.wExpTimeMax == 404) return true;
                        struVideoIn.wExpTimeMax = 404;
                        break;
                        #endregion
                    case 148:
                        #region 
                        if (struVideoIn.wExpTimeMax == 407) return true;
                        struVideoIn.wExpTimeMax = 407;
                        break;
                        #endregion
                    case 149:
                        #region 
                        if (struVideoIn.wExpTimeMax == 409) return true;
                        struVideoIn.wExpTimeMax = 409;
                        break;
                        #endregion


                    // Cases 150 to 159 give 412 to 435. 419→422→425 at indices 154 and 155 pairs
                    // two +3 steps.
                    case 150:
                        #region 
                        if (struVideoIn.wExpTimeMax == 412) return true;
                        struVideoIn.wExpTimeMax = 412;
                        break;
                        #endregion
                    case 151:
                        #region 
                        if (struVideoIn.wExpTimeMax == 414) return true;
                        struVideoIn.wExpTimeMax = 414;
                        break;
                        #endregion
                    case 152:
                        #region 
                        if (struVideoIn.wExpTimeMax == 417) return true;
                        struVideoIn.wExpTimeMax = 417;
                        break;
                        #endregion
                    case 153:
                        #region 
                        if (struVideoIn.wExpTimeMax == 419) return true;
                        struVideoIn.wExpTimeMax = 419;
                        break;
                        #endregion
                    case 154:
                        #region 
                        if (struVideoIn.wExpTimeMax == 422) return true;
                        struVideoIn.wExpTimeMax = 422;
                        break;
                        #endregion
                    case 155:
                        #region 
                        if (struVideoIn.wExpTimeMax == 425) return true;
                        struVideoIn.wExpTimeMax = 425;
                        break;
                        #endregion
                    case 156:
                        #region 
                        if (struVideoIn.wExpTimeMax == 427) return true;
                        struVideoIn.wExpTimeMax = 427;
                        break;
                        #endregion
                    case 157:
                        #region 
                        if (struVideoIn.wExpTimeMax == 430) return true;
                        struVideoIn.wExpTimeMax = 430;
                        break;
                        #endregion
                    case 158:
                        #region 
                        if (struVideoIn.wExpTimeMax == 432) return true;
                        struVideoIn.wExpTimeMax = 432;
                        break;
                        #endregion
                    case 159:
                        #region 
                        if (struVideoIn.wExpTimeMax == 435) return true;
                        struVideoIn.wExpTimeMax = 435;
                        break;
                        #endregion

                    // Cases 160 to 163 keep the small steps: 437, 440, 442, 445.
                    case 160:
                        #region 
                        if (struVideoIn.wExpTimeMax == 437) return true;
                        struVideoIn.wExpTimeMax = 437;
                        break;
                        #endregion
                    case 161:
                        #region 
                        if (struVideoIn.wExpTimeMax == 440) return true;
                        struVideoIn.wExpTimeMax = 440;
                        break;
                        #endregion
                    case 162:
                        #region 
                        if (struVideoIn.wExpTimeMax == 442) return true;
                        struVideoIn.wExpTimeMax = 442;
                        break;
                        #endregion
                    case 163:
                        #region 
                        if (struVideoIn.wExpTimeMax == 445) return true;
                        struVideoIn.wExpTimeMax = 445;
                        break;
                        #endregion
                    // Case 164 breaks the pattern with a +5 step, 445 to 450. It is the last entry
                    // of the fine segment, so indices 0 to 164 together span 30 to 450.
                    case 164:
                        #region 
                        if (struVideoIn.wExpTimeMax == 450) return true;
                        struVideoIn.wExpTimeMax = 450;
                        break;
                        #endregion




                    // From index 165 the step grows to 41 or 42: 450→491→532→573. Each index here
                    // changes wExpTimeMax about sixteen times as much as in the first segment, 41
                    // against roughly 2.56.
                    case 165:
                        #region 
                        if (struVideoIn.wExpTimeMax == 491) return true;
                        struVideoIn.wExpTimeMax = 491;
                        break;
                        #endregion
                    case 166:
                        #region 
                        if (struVideoIn.wExpTimeMax == 532) return true;
                        struVideoIn.wExpTimeMax = 532;
                        break;
                        #endregion
                    case 167:
                        #region 
                        if (struVideoIn.wExpTimeMax == 573) return true;
                        struVideoIn.wExpTimeMax = 573;
                        break;
                        #endregion
                    // Index 168 is the first +42 step, 573 to 615. Later +42 steps fall at indices
                    // 176, 184, 192, 199, 207, 215 and 223, roughly every seven or eight indices.
                    case 168:
                        #region 
                        if (struVideoIn.wExpTimeMax == 615) return true;
                        struVideoIn.wExpTimeMax = 615;
                        break;
                        #endregion
                    case 169:
                        #region 
                        if (struVideoIn.wExpTimeMax == 656) return true;
                        struVideoIn.wExpTimeMax = 656;
                        break;
                        #endregion

                    // Cases 170 to 179 give 697 to 1067 in +41 steps, except the +42 at index 176
                    // (902 to 944). Index 178 is the first entry above 1000.
                    case 170:
                        #region 
                        if (struVideoIn.wExpTimeMax == 697) return true;
                        struVideoIn.wExpTimeMax = 697;
                        break;
                        #endregion
                    case 171:
                        #region 
                        if (struVideoIn.wExpTimeMax == 738) return true;
                        struVideoIn.wExpTimeMax = 738;
                        break;
                        #endregion
                    case 172:
                        #region 
                        if (struVideoIn.wExpTimeMax == 779) return true;
                        struVideoIn.wExpTimeMax = 779;
                        break;
                        #endregion
                    case 173:
                        #region 
                        if (struVideoIn.wExpTimeMax == 820) return true;
                        struVideoIn.wExpTimeMax = 820;
                        break;
                        #endregion
                    case 174:
                        #region 
                        if (struVideoIn.wExpTimeMax == 861) return true;
                        struVideoIn.wExpTimeMax = 861;
                        break;
                        #endregion
                    case 175:
                        #region 
                        if (struVideoIn.wExpTimeMax == 902) return true;
                        struVideoIn.wExpTimeMax = 902;
                        break;
                        #endregion
                    case 176:
                        #region 
                        if (struVideoIn.wExpTimeMax == 944) return true;
                        struVideoIn.wExpTimeMax = 944;
                        break;
                        #endregion
                    case 177:
                        #region 
                        if (struVideoIn.wExpTimeMax == 985) return true;
                        struVideoIn.wExpTimeMax = 985;
                        break;
                        #endregion
                    case 178:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1026) return true;
                        struVideoIn.wExpTimeMax = 1026;
                        break;
                        #endregion
                    case 179:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1067) return true;
                        struVideoIn.wExpTimeMax = 1067;
                        break;
                        #endregion

                    // Cases 180 to 189 give 1108 to 1478. The one +42 step is at index 184 (1231
                    // to 1273); every other step is +41.
                    case 180:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1108) return true;
                        struVideoIn.wExpTimeMax = 1108;
                        break;
                        #endregion
                    case 181:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1149) return true;
                        struVideoIn.wExpTimeMax = 1149;
                        break;
                        #endregion
                    case 182:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1190) return true;
                        struVideoIn.wExpTimeMax = 1190;
                        break;
                        #endregion
                    case 183:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1231) return true;
                        struVideoIn.wExpTimeMax = 1231;
                        break;
                        #endregion
                    case 184:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1273) return true;
                        struVideoIn.wExpTimeMax = 1273;
                        break;
                        #endregion
                    case 185:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1314) return true;
                        struVideoIn.wExpTimeMax = 1314;
                        break;
                        #endregion
                    case 186:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1355) return true;
                        struVideoIn.wExpTimeMax = 1355;
                        break;
                        #endregion
                    case 187:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1396) return true;
                        struVideoIn.wExpTimeMax = 1396;
                        break;
                        #endregion
                    case 188:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1437) return true;
                        struVideoIn.wExpTimeMax = 1437;
                        break;
                        #endregion
                    case 189:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1478) return true;
                        struVideoIn.wExpTimeMax = 1478;
                        break;
                        #endregion

                    // Cases 190 to 199 give 1519 to 1890. Two +42 steps fall here: index 192 (1560
                    // to 1602) and index 199 (1848 to 1890).
                    case 190:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1519) return true;
                        struVideoIn.wExpTimeMax = 1519;
                        break;
                        #endregion
                    case 191:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1560) return true;
                        struVideoIn.wExpTimeMax = 1560;
                        break;
                        #endregion
                    case 192:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1602) return true;
                        struVideoIn.wExpTimeMax = 1602;
                        break;
                        #endregion
                    case 193:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1643) return true;
                        struVideoIn.wExpTimeMax = 1643;
                        break;
                        #endregion
                    case 194:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1684) return true;
                        struVideoIn.wExpTimeMax = 1684;
                        break;
                        #endregion
                    case 195:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1725) return true;
                        struVideoIn.wExpTimeMax = 1725;
                        break;
                        #endregion
                    case 196:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1766) return true;
                        struVideoIn.wExpTimeMax = 1766;
                        break;
                        #endregion
                    case 197:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1807) return true;
                        struVideoIn.wExpTimeMax = 1807;
                        break;
                        #endregion
                    case 198:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1848) return true;
                        struVideoIn.wExpTimeMax = 1848;
                        break;
                        #endregion
                    case 199:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1890) return true;
                        struVideoIn.wExpTimeMax = 1890;
                        break;
                        #endregion

                    // Cases 200 to 208 give 1931 to 2260, with +42 at index 207 (2177 to 2219).
                    // Over the whole middle segment, the 62 steps from 450 to 3000 average 2550 /
                    // 62 ≈ 41.13. Eight steps of +42 and the rest of +41 account for that.
                    case 200:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1931) return true;
                        struVideoIn.wExpTimeMax = 1931;
                        break;
                        #endregion
                    case 201:
                        #region 
                        if (struVideoIn.wExpTimeMax == 1972) return true;
                        struVideoIn.wExpTimeMax = 1972;
                        break;
                        #endregion
                    case 202:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2013) return true;
                        struVideoIn.wExpTimeMax = 2013;
                        break;
                        #endregion
                    case 203:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2054) return true;
                        struVideoIn.wExpTimeMax = 2054;
                        break;
                        #endregion
                    case 204:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2095) return true;
                        struVideoIn.wExpTimeMax = 2095;
                        break;
                        #endregion
                    case 205:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2136) return true;
                        struVideoIn.wExpTimeMax = 2136;
                        break;
                        #endregion
                    case 206:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2177) return true;
                        struVideoIn.wExpTimeMax = 2177;
                        break;
                        #endregion
                    case 207:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2219) return true;
                        struVideoIn.wExpTimeMax = 2219;
                        break;
                        #endregion
                    case 208:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2260) return true;
                        struVideoIn.wExpTimeMax = 2260;
                        break;
                        #endregion

                    // Cases 209 to 216 give 2301 to 2589, with +42 at index 215 (2506 to 2548).
                    case 209:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2301) return true;
                        struVideoIn.wExpTimeMax = 2301;
                        break;
                        #endregion
                    case 210:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2342) return true;
                        struVideoIn.wExpTimeMax = 2342;
                        break;
                        #endregion
                    case 211:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2383) return true;
                        struVideoIn.wExpTimeMax = 2383;
                        break;
                        #endregion
                    case 212:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2424) return true;
                        struVideoIn.wExpTimeMax = 2424;
                        break;
                        #endregion
                    case 213:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2465) return true;
                        struVideoIn.wExpTimeMax = 2465;
                        break;
                        #endregion
                    case 214:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2506) return true;
                        struVideoIn.wExpTimeMax = 2506;
                        break;
                        #endregion
                    case 215:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2548) return true;
                        struVideoIn.wExpTimeMax = 2548;
                        break;
                        #endregion
                    case 216:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2589) return true;
                        struVideoIn.wExpTimeMax = 2589;
                        break;
                        #endregion

                    // Cases 217 to 225 give 2630 to 2959, with +42 at index 223 (2835 to 2877).
                    case 217:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2630) return true;
                        struVideoIn.wExpTimeMax = 2630;
                        break;
                        #endregion
                    case 218:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2671) return true;
                        struVideoIn.wExpTimeMax = 2671;
                        break;
                        #endregion
                    case 219:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2712) return true;
                        struVideoIn.wExpTimeMax = 2712;
                        break;
                        #endregion
                    case 220:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2753) return true;
                        struVideoIn.wExpTimeMax = 2753;
                        break;
                        #endregion
                    case 221:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2794) return true;
                        struVideoIn.wExpTimeMax = 2794;
                        break;
                        #endregion
                    case 222:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2835) return true;
                        struVideoIn.wExpTimeMax = 2835;
                        break;
                        #endregion
                    case 223:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2877) return true;
                        struVideoIn.wExpTimeMax = 2877;
                        break;
                        #endregion
                    case 224:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2918) return true;
                        struVideoIn.wExpTimeMax = 2918;
                        break;
                        #endregion
                    case 225:
                        #region 
                        if (struVideoIn.wExpTimeMax == 2959) return true;
                        struVideoIn.wExpTimeMax = 2959;
                        break;
                        #endregion
                    // Index 226 closes the middle segment on exactly 3000, a +41 step from 2959.
                    case 226:
                        #region 
                        if (struVideoIn.wExpTimeMax == 3000) return true;
                        struVideoIn.wExpTimeMax = 3000;
                        break;
                        #endregion
                    // The top segment steps by 172 or 173: 3000→3172→3345→3517→3690. That is about
                    // 4.2 times the middle step, so the last 29 indices, 227 to 255, cover 3000 to
                    // 8000.
                    case 227:
                        #region 
                        if (struVideoIn.wExpTimeMax == 3172) return true;
                        struVideoIn.wExpTimeMax = 3172;
                        break;
                        #endregion
                    case 228:
                        #region 
                        if (struVideoIn.wExpTimeMax == 3345) return true;
                        struVideoIn.wExpTimeMax = 3345;
                        break;
                        #endregion
                    case 229:
                        #region 
                        if (struVideoIn.wExpTimeMax == 3517) return true;
                        struVideoIn.wExpTimeMax = 3517;
                        break;
                        #endregion
                    case 230:
                        #region 
                        if (struVideoIn.wExpTimeMax == 3690) return true;
                        struVideoIn.wExpTimeMax = 3690;
                        break;
                        #endregion
                    case 231:
                        #region 
                        if (struVideoIn.wExpTimeMax == 3862) return true;
                        struVideoIn.wExpTimeMax = 3862;
                        break;
                        #endregion
                    // Index 232 is 4034, a +172 after 3862 at index 231. The +173 steps in this
                    // segment fall at indices 228, 230, 233, 235, 237, 240, 242, 245, 247, 249,
                    // 252 and 254. That gives 12 steps of +173 and 17 of +172, which sum to
                    // exactly 5000.
                    case 232:
                        #region 
                        if (struVideoIn.wExpTimeMax == 4034) return true;
                        struVideoIn.wExpTimeMax = 4034;
                        break;
                        #endregion
                    case 233:
                        #region 
                        if (struVideoIn.wExpTimeMax == 4207) return true;
                        struVideoIn.wExpTimeMax = 4207;
                        break;
                        #endregion
                    case 234:
                        #region 
                        if (struVideoIn.wExpTimeMax == 4379) return true;
                        struVideoIn.wExpTimeMax = 4379;
                        break;
                        #endregion
                    case 235:
                        #region 
                        if (struVideoIn.wExpTimeMax == 4552) return true;
                        struVideoIn.wExpTimeMax = 4552;
                        break;
                        #endregion
                    case 236:
                        #region 
                        if (struVideoIn.wExpTimeMax == 4724) return true;
                        struVideoIn.wExpTimeMax = 4724;
                        break;
                        #endregion
                    case 237:
                        #region 
                        if (struVideoIn.wExpTimeMax == 4897) return true;
                        struVideoIn.wExpTimeMax = 4897;
                        break;
                        #endregion
                    case 238:
                        #region 
                        if (struVideoIn.wExpTimeMax == 5069) return true;
                        struVideoIn.wExpTimeMax = 5069;
                        break;
                        #endregion
                    case 239:
                        #region 
                        if (struVideoIn.wExpTimeMax == 5241) return true;
                        struVideoIn.wExpTimeMax = 5241;
                        break;
                        #endregion
                    // From index 237 the values run 4897, 5069, 5241, 5414, 5586, 5759, 5931,
                    // 6103. The two +172 steps in a row at 238 and 239, and again at 243 and 244,
                    // hold the average near 172.4 rather than letting it reach 172.5.
                    case 240:
                        #region 
                        if (struVideoIn.wExpTimeMax == 5414) return true;
                        struVideoIn.wExpTimeMax = 5414;
                        break;
                        #endregion
                    case 241:
                        #region 
                        if (struVideoIn.wExpTimeMax == 5586) return true;
                        struVideoIn.wExpTimeMax = 5586;
                        break;
                        #endregion
                    case 242:
                        #region 
                        if (struVideoIn.wExpTimeMax == 5759) return true;
                        struVideoIn.wExpTimeMax = 5759;
                        break;
                        #endregion
                    case 243:
                        #region 
                        if (struVideoIn.wExpTimeMax == 5931) return true;
                        struVideoIn.wExpTimeMax = 5931;
                        break;
                        #endregion
                    case 244:
                        #region 
                        if (struVideoIn.wExpTimeMax == 6103) return true;
                        struVideoIn.wExpTimeMax = 6103;
                        break;
                        #endregion
                    case 245:
                        #region 
                        if (struVideoIn.wExpTimeMax == 6276) return true;
                        struVideoIn.wExpTimeMax = 6276;
                        break;
                        #endregion
                    case 246:
                        #region 
                        if (struVideoIn.wExpTimeMax == 6448) return true;
                        struVideoIn.wExpTimeMax = 6448;
                        break;
                        #endregion
                    case 247:
                        #region 
                        if (struVideoIn.wExpTimeMax == 6621) return true;
                        struVideoIn.wExpTimeMax = 6621;
                        break;
                        #endregion
                    case 248:
                        #region 
                        if (struVideoIn.wExpTimeMax == 6793) return true;
                        struVideoIn.wExpTimeMax = 6793;
                        break;
                        #endregion
                    case 249:
                        #region 
                        if (struVideoIn.wExpTimeMax == 6966) return true;
                        struVideoIn.wExpTimeMax = 6966;
                        break;
                        #endregion
                    // Indices 250 and 251 are another pair of +172 steps, 6966→7138→7310. From
                    // there the table alternates +173 and +172 to the top.
                    case 250:
                        #region 
                        if (struVideoIn.wExpTimeMax == 7138) return true;
                        struVideoIn.wExpTimeMax = 7138;
                        break;
                        #endregion
                    case 251:
                        #region 
                        if (struVideoIn.wExpTimeMax == 7310) return true;
                        struVideoIn.wExpTimeMax = 7310;
                        break;
                        #endregion
                    case 252:
                        #region 
                        if (struVideoIn.wExpTimeMax == 7483) return true;
                        struVideoIn.wExpTimeMax = 7483;
                        break;
                        #endregion
                    case 253:
                        #region 
                        if (struVideoIn.wExpTimeMax == 7655) return true;
                        struVideoIn.wExpTimeMax = 7655;
                        break;
                        #endregion
                    case 254:
                        #region 
                        if (struVideoIn.wExpTimeMax == 7828) return true;
                        struVideoIn.wExpTimeMax = 7828;
                        break;
                        #endregion
                    // Index 255 is the largest entry, 8000. An expValue above 255 matches no case,
                    // so the switch leaves wExpTimeMax as the read returned it. The method then
                    // still sets the AEC byte, moves the slider to (int)expValue and writes the
                    // structure.
                    case 255:
                        #region 
                        if (struVideoIn.wExpTimeMax == 8000) return true;
                        struVideoIn.wExpTimeMax = 8000;
                        break;
                        #endregion
                }
            else
                struVideoIn.wExpTimeMax = wExpTimeMax;
            #endregion

            // The cast keeps only the low byte of isAEC in the default unchecked context: 1 stays
            // 1, 256 becomes 0 and -1 becomes 255. This line runs only after the switch or the
            // else, so a matching table entry that returns early never sends a changed AEC value.
            struVideoIn.byAutoExposureEx = (byte)isAEC;         //自动曝光
            // The handler is detached while Value is assigned, so any TrackValueChaned event
            // raised by that assignment does not reach IPCam_teExp_TrackValueChaned. Removing a
            // delegate built from the same method and target undoes a matching earlier
            // subscription. If none was attached, -= does nothing and the += below still adds one.
            IPCam_teExp.TrackValueChaned -= new EventHandler(IPCam_teExp_TrackValueChaned);
            // The slider takes expValue itself, not the table value, so on either branch it holds
            // the selector number. This assignment runs before SetServerConfig, so the slider
            // shows expValue whether or not the write that follows succeeds.
            IPCam_teExp.Value = (int)expValue;
            // Re-attaching right after the assignment restores the handler for later value
            // changes. Detach, assign, attach must stay in this order with nothing between them
            // that could throw, or the handler would be left detached.
            IPCam_teExp.TrackValueChaned += new EventHandler(IPCam_teExp_TrackValueChaned);
            // The write uses the same handle and structure type as the read, with the command
            // switched from NETCMD_GET_VI_SENSOR to NETCMD_SET_VI_SENSOR. It passes along the
            // buffer size and reboot flag that the read produced.
            ret = HHSDK.SetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_SET_VI_SENSOR,
                ref struVideoIn, nBuffSize, rebootflag);

            // A failed write returns false. Nothing set earlier is undone: the slider keeps
            // expValue, and the device keeps its previous configuration, as far as this method can
            // tell.
            if (ret != HHSDK.HHERR_CODE.HHERR_SUCCESS) return false;

            // Reaching this line means SetServerConfig accepted the structure carrying the chosen
            // wExpTimeMax, the three-flag mask and the AEC byte.
            return true;
        }
    }
}
