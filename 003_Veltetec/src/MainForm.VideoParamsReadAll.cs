  /*
   * Reads a camera's sensor and image settings into a set of ref parameters, taking one of two
   * routes. When the form is not logged on to a server, the whole request is handed to
   * HttpGetVideoParamsALl with the selected camera's IP. Otherwise HHSDK.GetServerConfig fills a
   * VIDEO_IN_SENSOR_S structure through the given server handle, and its fields are copied out one
   * by one. The maximum exposure time from that structure is also turned into a 0–255 index,
   * expValue, by a long chain of range tests split into three bands of different step width. The
   * boolean result reports success, and on the SDK route no ref parameter is written until the SDK
   * call has succeeded.
   */
  using Microsoft.Office.Interop.Word;
  using Newtonsoft.Json;
  using Newtonsoft.Json.Linq;
  using NPOI.SS.UserModel;
  using NPOI.XSSF.UserModel;
  using Veltetec;
  using System;
  using System.Drawing.Drawing2D;
  using System.Drawing.Imaging;
  using System.IO.Ports;
  using System.Net.Sockets;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using System.Xml.Serialization;


  namespace Veltetec {

      public partial class MainForm : KoPaLayoutForm, IMessageFilter {

          #region 设备 - 得到视频参数（普通摄像机） 

          /// <summary>
          /// 得到视频参数（普通摄像机）
          /// </summary>
          private bool GetVideoParamsAll(IntPtr mServerHandle, ref byte isAEC, ref uint expValue, ref uint wExpTimeMax,
              ref byte isAwb, ref ushort wbR, ref ushort wbG, ref ushort wbB, ref byte BRIGHTNESS, ref byte HUE, ref byte CONTRAST, 
              ref byte SHARPNESS, ref byte GAMMA, ref byte SATURATION, ref byte AUTOBLC, ref byte BLCLEVEL, ref byte ANTIFOG, ref byte AGCLEVEL) {

              // The logon flag picks the route. Without a server logon the values come over HTTP,
              // keyed by selectIPCam_IP, and mServerHandle is never looked at, so a zero handle
              // does not make this branch fail.
              if (!this.Is_LogonServer) {
                  // Every ref parameter is forwarded in the same order it was received, so this
                  // call must stay in step with the helper's signature. That includes expValue,
                  // which this method derives itself on the SDK route but only passes along here.
                  bool re = HttpGetVideoParamsALl(this.selectIPCam_IP, ref isAEC, ref expValue, ref wExpTimeMax, ref isAwb, ref wbR, ref wbG, ref wbB, 
                      ref        BRIGHTNESS, ref             HUE, ref             CONTRAST, ref            SHARPNESS, ref              GAMMA, ref         SATURATION,
                      ref         AUTOBLC, ref            BLCLEVEL, ref              ANTIFOG, ref              AGCLEVEL);
                  // The helper's result is returned as is. None of the SDK code below runs on this
                  // route, so the expValue range mapping further down only applies when logged on
                  // to a server.
                  return re;
              }
              // A zero handle leaves nothing to query. Returning false here, before any ref
              // parameter is touched, leaves every caller-supplied value exactly as it was.
              if (mServerHandle == IntPtr.Zero) {
                  return false;
              }

              // dummy exists only to receive the SDK call's last out argument, and its value is
              // not read afterwards.
              byte dummy = 0;
              // A default structure is passed by ref into the SDK call, and its fields
              // (byAgcLevel, byAwbRed, wExpTimeMax and the rest) are the source of every output
              // copied below.
              HHSDK.VIDEO_IN_SENSOR_S serverConfig = new HHSDK.VIDEO_IN_SENSOR_S();

              //取得网络视频参数
              int size = System.Runtime.InteropServices.Marshal.SizeOf(serverConfig);
              // The NETCMD_GET_VI_SENSOR command selects which configuration block is read. size
              // is first set to the marshalled size of the structure and then passed as an out
              // argument, so whatever the call stores there replaces that initial value.
              HHSDK.HHERR_CODE error = HHSDK.GetServerConfig(
                                        mServerHandle,
                                        HHSDK.HHCMD_NET.NETCMD_GET_VI_SENSOR,
                                        ref serverConfig,
                                        out size,
                                        out dummy);
              // Any code other than HHERR_SUCCESS ends the read with false. Like the zero-handle
              // check, this happens before the copy-out, so on failure the caller holds only its
              // own starting values and must not treat them as device data.
              if (error != HHSDK.HHERR_CODE.HHERR_SUCCESS) {
                  return false;
              }

              serverConfig.eValidSetting = HHSDK.VIDEO_IN_SENSOR_E.VIS_ALL;
              // Each assignment from here copies one structure field into its ref parameter. None
              // of them reads another output, so their order does not matter, and each value is
              // passed through without scaling.
              AGCLEVEL = serverConfig.byAgcLevel;
              AUTOBLC = (serverConfig.byAutoBlc);
              BLCLEVEL = serverConfig.byBlcLevel;
              ANTIFOG = serverConfig.byAntiFog;
              // isAEC is filled from byAutoExposureEx and isAwb from byAutoAwb. Both are copied as
              // raw bytes, and this method does not interpret them as flags.
              isAEC = serverConfig.byAutoExposureEx;
              isAwb = serverConfig.byAutoAwb;
              // The three white-balance components land in ushort parameters. The values are
              // copied as they are, so their range is whatever the device reports.
              wbR = serverConfig.byAwbRed;
              wbG = serverConfig.byAwbGreen;
              wbB = serverConfig.byAwBblue;
              BRIGHTNESS = serverConfig.byBrightness;
              HUE = serverConfig.byHue;
              CONTRAST = serverConfig.byContrast;
              SHARPNESS = serverConfig.bySharpness;
              GAMMA = serverConfig.byGamma;
              SATURATION = serverConfig.bySaturation;
              // The raw maximum exposure time is returned unchanged in wExpTimeMax, next to the
              // index derived from it below. Callers therefore get both the device value and its
              // 0–255 position.
              wExpTimeMax = serverConfig.wExpTimeMax;
              BLCLEVEL = serverConfig.byBlcLevel;
              // From here wExpTimeMax is mapped to expValue by testing ranges of the form (lower,
              // upper] in ascending order, and the first match wins. Three bands are used above
              // the 0–30 floor. Above 30 up to 450, the index rises by one every two or three
              // units, reaching 164. Above 450 up to 3000, each step is 41 or 42 units wide,
              // giving 165 to 226. Above 3000 up to 8000, each step is 172 or 173 units wide,
              // giving 227 to 255.
              if (serverConfig.wExpTimeMax >= 0 && serverConfig.wExpTimeMax <= 30) {
                  // Everything from 0 to 30 inclusive collapses to index 0. For example, a device
                  // value of 12 and one of 30 both give expValue = 0.
                  expValue = 0;
              } else if (serverConfig.wExpTimeMax > 30 && serverConfig.wExpTimeMax <= 33) {
                  // The first band starts here: 31, 32 and 33 all give 1. Widths alternate between
                  // three and two units, so (33,35] gives 2 and (35,38] gives 3.
                  expValue = 1;
              } else if (serverConfig.wExpTimeMax > 33 && serverConfig.wExpTimeMax <= 35) {
                  expValue = 2;
              } else if (serverConfig.wExpTimeMax > 35 && serverConfig.wExpTimeMax <= 38) {
                  expValue = 3;
              } else if (serverConfig.wExpTimeMax > 38 && serverConfig.wExpTimeMax <= 40) {
                  // Worked example: a device value of 40 fails every earlier test, passes > 38 and
                  // <= 40, and so yields expValue = 4.
                  expValue = 4;
              } else if (serverConfig.wExpTimeMax > 40 && serverConfig.wExpTimeMax <= 43) {
                  expValue = 5;
              } else if (serverConfig.wExpTimeMax > 43 && serverConfig.wExpTimeMax <= 45) {
                  expValue = 6;
              } else if (serverConfig.wExpTimeMax > 45 && serverConfig.wExpTimeMax <= 48) {
                  // (45,48] gives 7. Each lower bound repeats the previous upper bound, so
                  // inserting or moving a range means editing both neighbouring tests to keep the
                  // ranges gap-free.
                  expValue = 7;
              } else if (serverConfig.wExpTimeMax > 48 && serverConfig.wExpTimeMax <= 50) {
                  expValue = 8;
              } else if (serverConfig.wExpTimeMax > 50 && serverConfig.wExpTimeMax <= 53) {
                  expValue = 9;
              } else if (serverConfig.wExpTimeMax > 53 && serverConfig.wExpTimeMax <= 55) {
                  // A value of 55 sits in (53,55] and yields 10.
                  expValue = 10;
              } else if (serverConfig.wExpTimeMax > 55 && serverConfig.wExpTimeMax <= 58) {
                  expValue = 11;
              } else if (serverConfig.wExpTimeMax > 58 && serverConfig.wExpTimeMax <= 61) {
                  expValue = 12;
              } else if (serverConfig.wExpTimeMax > 61 && serverConfig.wExpTimeMax <= 63) {
                  expValue = 13;
              } else if (serverConfig.wExpTimeMax > 63 && serverConfig.wExpTimeMax <= 66) {
                  expValue = 14;
              } else if (serverConfig.wExpTimeMax > 66 && serverConfig.wExpTimeMax <= 68) {
                  expValue = 15;
              } else if (serverConfig.wExpTimeMax > 68 && serverConfig.wExpTimeMax <= 71) {
                  // (68,71] gives 16. All bounds are written out as literals rather than computed,
                  // so changing the device's range means editing them by hand.
                  expValue = 16;
              } else if (serverConfig.wExpTimeMax > 71 && serverConfig.wExpTimeMax <= 73) {
                  expValue = 17;
              } else if (serverConfig.wExpTimeMax > 73 && serverConfig.wExpTimeMax <= 76) {
                  expValue = 18;
              } else if (serverConfig.wExpTimeMax > 76 && serverConfig.wExpTimeMax <= 78) {
                  expValue = 19;
              } else if (serverConfig.wExpTimeMax > 78 && serverConfig.wExpTimeMax <= 81) {
                  expValue = 20;
              } else if (serverConfig.wExpTimeMax > 81 && serverConfig.wExpTimeMax <= 83) {
                  expValue = 21;
              } else if (serverConfig.wExpTimeMax > 83 && serverConfig.wExpTimeMax <= 86) {
                  expValue = 22;
              } else if (serverConfig.wExpTimeMax > 86 && serverConfig.wExpTimeMax <= 89) {
                  // Two three-unit widths sometimes appear in a row, as (83,86] then (86,89] here,
                  // which gives 23. This keeps the first band's steps averaging a little over 2.5
                  // units.
                  expValue = 23;
              } else if (serverConfig.wExpTimeMax > 89 && serverConfig.wExpTimeMax <= 91) {
                  expValue = 24;
              } else if (serverConfig.wExpTimeMax > 91 && serverConfig.wExpTimeMax <= 94) {
                  expValue = 25;
              } else if (serverConfig.wExpTimeMax > 94 && serverConfig.wExpTimeMax <= 96) {
                  expValue = 26;
              } else if (serverConfig.wExpTimeMax > 96 && serverConfig.wExpTimeMax <= 99) {
                  expValue = 27;
              } else if (serverConfig.wExpTimeMax > 99 && serverConfig.wExpTimeMax <= 101) {
                  expValue = 28;
              } else if (serverConfig.wExpTimeMax > 101 && serverConfig.wExpTimeMax <= 104) {
                  expValue = 29;
              } else if (serverConfig.wExpTimeMax > 104 && serverConfig.wExpTimeMax <= 106) {
                  expValue = 30;
              } else if (serverConfig.wExpTimeMax > 106 && serverConfig.wExpTimeMax <= 109) {
                  expValue = 31;
              } else if (serverConfig.wExpTimeMax > 109 && serverConfig.wExpTimeMax <= 111) {
                  // (109,111] gives 32.
                  expValue = 32;
              } else if (serverConfig.wExpTimeMax > 111 && serverConfig.wExpTimeMax <= 114) {
                  expValue = 33;
              } else if (serverConfig.wExpTimeMax > 114 && serverConfig.wExpTimeMax <= 117) {
                  expValue = 34;
              } else if (serverConfig.wExpTimeMax > 117 && serverConfig.wExpTimeMax <= 119) {
                  expValue = 35;
              } else if (serverConfig.wExpTimeMax > 119 && serverConfig.wExpTimeMax <= 122) {
                  expValue = 36;
              } else if (serverConfig.wExpTimeMax > 122 && serverConfig.wExpTimeMax <= 124) {
                  // (122,124] gives 37.
                  expValue = 37;
              } else if (serverConfig.wExpTimeMax > 124 && serverConfig.wExpTimeMax <= 127) {
                  expValue = 38;
              } else if (serverConfig.wExpTimeMax > 127 && serverConfig.wExpTimeMax <= 129) {
                  expValue = 39;
              } else if (serverConfig.wExpTimeMax > 129 && serverConfig.wExpTimeMax <= 132) {
                  expValue = 40;
              } else if (serverConfig.wExpTimeMax > 132 && serverConfig.wExpTimeMax <= 134) {
                  expValue = 41;
              } else if (serverConfig.wExpTimeMax > 134 && serverConfig.wExpTimeMax <= 137) {
                  expValue = 42;
              } else if (serverConfig.wExpTimeMax > 137 && serverConfig.wExpTimeMax <= 139) {
                  expValue = 43;
              } else if (serverConfig.wExpTimeMax > 139 && serverConfig.wExpTimeMax <= 142) {
                  expValue = 44;
              } else if (serverConfig.wExpTimeMax > 142 && serverConfig.wExpTimeMax <= 145) {
                  expValue = 45;
              } else if (serverConfig.wExpTimeMax > 145 && serverConfig.wExpTimeMax <= 147) {
                  expValue = 46;
              } else if (serverConfig.wExpTimeMax > 147 && serverConfig.wExpTimeMax <= 150) {
                  expValue = 47;
              } else if (serverConfig.wExpTimeMax > 150 && serverConfig.wExpTimeMax <= 152) {
                  expValue = 48;
              } else if (serverConfig.wExpTimeMax > 152 && serverConfig.wExpTimeMax <= 155) {
                  expValue = 49;
              } else if (serverConfig.wExpTimeMax > 155 && serverConfig.wExpTimeMax <= 157) {
                  // A value of 156 falls in (155,157] and gives 50.
                  expValue = 50;
              } else if (serverConfig.wExpTimeMax > 157 && serverConfig.wExpTimeMax <= 160) {
                  expValue = 51;
              } else if (serverConfig.wExpTimeMax > 160 && serverConfig.wExpTimeMax <= 162) {
                  expValue = 52;
              } else if (serverConfig.wExpTimeMax > 162 && serverConfig.wExpTimeMax <= 165) {
                  expValue = 53;
              } else if (serverConfig.wExpTimeMax > 165 && serverConfig.wExpTimeMax <= 167) {
                  expValue = 54;
              } else if (serverConfig.wExpTimeMax > 167 && serverConfig.wExpTimeMax <= 170) {
                  expValue = 55;
              } else if (serverConfig.wExpTimeMax > 170 && serverConfig.wExpTimeMax <= 173) {
                  expValue = 56;
              } else if (serverConfig.wExpTimeMax > 173 && serverConfig.wExpTimeMax <= 175) {
                  expValue = 57;
              } else if (serverConfig.wExpTimeMax > 175 && serverConfig.wExpTimeMax <= 178) {
                  expValue = 58;
              } else if (serverConfig.wExpTimeMax > 178 && serverConfig.wExpTimeMax <= 180) {
                  expValue = 59;
              } else if (serverConfig.wExpTimeMax > 180 && serverConfig.wExpTimeMax <= 183) {
                  expValue = 60;
              } else if (serverConfig.wExpTimeMax > 183 && serverConfig.wExpTimeMax <= 185) {
                  expValue = 61;
              } else if (serverConfig.wExpTimeMax > 185 && serverConfig.wExpTimeMax <= 188) {
                  // (185,188] gives 62. Because the tests are checked one after another, a value
                  // this high has already failed about sixty earlier conditions.
                  expValue = 62;
              } else if (serverConfig.wExpTimeMax > 188 && serverConfig.wExpTimeMax <= 190) {
                  expValue = 63;
              } else if (serverConfig.wExpTimeMax > 190 && serverConfig.wExpTimeMax <= 193) {
                  expValue = 64;
              } else if (serverConfig.wExpTimeMax > 193 && serverConfig.wExpTimeMax <= 195) {
                  expValue = 65;
              } else if (serverConfig.wExpTimeMax > 195 && serverConfig.wExpTimeMax <= 198) {
                  expValue = 66;
              } else if (serverConfig.wExpTimeMax > 198 && serverConfig.wExpTimeMax <= 201) {
                  expValue = 67;
              } else if (serverConfig.wExpTimeMax > 201 && serverConfig.wExpTimeMax <= 203) {
                  expValue = 68;
              } else if (serverConfig.wExpTimeMax > 203 && serverConfig.wExpTimeMax <= 206) {
                  expValue = 69;
              } else if (serverConfig.wExpTimeMax > 206 && serverConfig.wExpTimeMax <= 208) {
                  expValue = 70;
              } else if (serverConfig.wExpTimeMax > 208 && serverConfig.wExpTimeMax <= 211) {
                  expValue = 71;
              } else if (serverConfig.wExpTimeMax > 211 && serverConfig.wExpTimeMax <= 213) {
                  expValue = 72;
              } else if (serverConfig.wExpTimeMax > 213 && serverConfig.wExpTimeMax <= 216) {
                  expValue = 73;
              } else if (serverConfig.wExpTimeMax > 216 && serverConfig.wExpTimeMax <= 218) {
                  expValue = 74;
              } else if (serverConfig.wExpTimeMax > 218 && serverConfig.wExpTimeMax <= 221) {
                  // (218,221] gives 75.
                  expValue = 75;
              } else if (serverConfig.wExpTimeMax > 221 && serverConfig.wExpTimeMax <= 223) {
                  expValue = 76;
              } else if (serverConfig.wExpTimeMax > 223 && serverConfig.wExpTimeMax <= 226) {
                  expValue = 77;
              } else if (serverConfig.wExpTimeMax > 226 && serverConfig.wExpTimeMax <= 229) {
                  expValue = 78;
              } else if (serverConfig.wExpTimeMax > 229 && serverConfig.wExpTimeMax <= 231) {
                  expValue = 79;
              } else if (serverConfig.wExpTimeMax > 231 && serverConfig.wExpTimeMax <= 234) {
                  expValue = 80;
              } else if (serverConfig.wExpTimeMax > 234 && serverConfig.wExpTimeMax <= 236) {
                  expValue = 81;
              } else if (serverConfig.wExpTimeMax > 236 && serverConfig.wExpTimeMax <= 239) {
                  expValue = 82;
              } else if (serverConfig.wExpTimeMax > 239 && serverConfig.wExpTimeMax <= 241) {
                  expValue = 83;
              } else if (serverConfig.wExpTimeMax > 241 && serverConfig.wExpTimeMax <= 244) {
                  expValue = 84;
              } else if (serverConfig.wExpTimeMax > 244 && serverConfig.wExpTimeMax <= 246) {
                  expValue = 85;
              } else if (serverConfig.wExpTimeMax > 246 && serverConfig.wExpTimeMax <= 249) {
                  expValue = 86;
              } else if (serverConfig.wExpTimeMax > 249 && serverConfig.wExpTimeMax <= 251) {
                  // (249,251] gives 87. The index here only happens to sit near the device value;
                  // it does not track the value by any simple ratio.
                  expValue = 87;
              } else if (serverConfig.wExpTimeMax > 251 && serverConfig.wExpTimeMax <= 254) {
                  expValue = 88;
              } else if (serverConfig.wExpTimeMax > 254 && serverConfig.wExpTimeMax <= 257) {
                  expValue = 89;
              } else if (serverConfig.wExpTimeMax > 257 && serverConfig.wExpTimeMax <= 259) {
                  expValue = 90;
              } else if (serverConfig.wExpTimeMax > 259 && serverConfig.wExpTimeMax <= 262) {
                  expValue = 91;
              } else if (serverConfig.wExpTimeMax > 262 && serverConfig.wExpTimeMax <= 264) {
                  expValue = 92;
              } else if (serverConfig.wExpTimeMax > 264 && serverConfig.wExpTimeMax <= 267) {
                  expValue = 93;
              } else if (serverConfig.wExpTimeMax > 267 && serverConfig.wExpTimeMax <= 269) {
                  expValue = 94;
              } else if (serverConfig.wExpTimeMax > 269 && serverConfig.wExpTimeMax <= 272) {
                  expValue = 95;
              } else if (serverConfig.wExpTimeMax > 272 && serverConfig.wExpTimeMax <= 274) {
                  expValue = 96;
              } else if (serverConfig.wExpTimeMax > 274 && serverConfig.wExpTimeMax <= 277) {
                  expValue = 97;
              } else if (serverConfig.wExpTimeMax > 277 && serverConfig.wExpTimeMax <= 279) {
                  expValue = 98;
              } else if (serverConfig.wExpTimeMax > 279 && serverConfig.wExpTimeMax <= 282) {
                  expValue = 99;
              } else if (serverConfig.wExpTimeMax > 282 && serverConfig.wExpTimeMax <= 285) {
                  // (282,285] gives 100.
                  expValue = 100;
              } else if (serverConfig.wExpTimeMax > 285 && serverConfig.wExpTimeMax <= 287) {
                  expValue = 101;
              } else if (serverConfig.wExpTimeMax > 287 && serverConfig.wExpTimeMax <= 290) {
                  expValue = 102;
              } else if (serverConfig.wExpTimeMax > 290 && serverConfig.wExpTimeMax <= 292) {
                  expValue = 103;
              } else if (serverConfig.wExpTimeMax > 292 && serverConfig.wExpTimeMax <= 295) {
                  expValue = 104;
              } else if (serverConfig.wExpTimeMax > 295 && serverConfig.wExpTimeMax <= 297) {
                  expValue = 105;
              } else if (serverConfig.wExpTimeMax > 297 && serverConfig.wExpTimeMax <= 300) {
                  expValue = 106;
              } else if (serverConfig.wExpTimeMax > 300 && serverConfig.wExpTimeMax <= 302) {
                  expValue = 107;
              } else if (serverConfig.wExpTimeMax > 302 && serverConfig.wExpTimeMax <= 305) {
                  expValue = 108;
              } else if (serverConfig.wExpTimeMax > 305 && serverConfig.wExpTimeMax <= 307) {
                  expValue = 109;
              } else if (serverConfig.wExpTimeMax > 307 && serverConfig.wExpTimeMax <= 310) {
                  expValue = 110;
              } else if (serverConfig.wExpTimeMax > 310 && serverConfig.wExpTimeMax <= 313) {
                  expValue = 111;
              } else if (serverConfig.wExpTimeMax > 313 && serverConfig.wExpTimeMax <= 315) {
                  expValue = 112;
              } else if (serverConfig.wExpTimeMax > 315 && serverConfig.wExpTimeMax <= 318) {
                  // (315,318] gives 113.
                  expValue = 113;
              } else if (serverConfig.wExpTimeMax > 318 && serverConfig.wExpTimeMax <= 320) {
                  expValue = 114;
              } else if (serverConfig.wExpTimeMax > 320 && serverConfig.wExpTimeMax <= 323) {
                  expValue = 115;
              } else if (serverConfig.wExpTimeMax > 323 && serverConfig.wExpTimeMax <= 325) {
                  expValue = 116;
              } else if (serverConfig.wExpTimeMax > 325 && serverConfig.wExpTimeMax <= 328) {
                  expValue = 117;
              } else if (serverConfig.wExpTimeMax > 328 && serverConfig.wExpTimeMax <= 330) {
                  expValue = 118;
              } else if (serverConfig.wExpTimeMax > 330 && serverConfig.wExpTimeMax <= 333) {
                  expValue = 119;
              } else if (serverConfig.wExpTimeMax > 333 && serverConfig.wExpTimeMax <= 335) {
                  // (333,335] gives 120.
                  expValue = 120;
              } else if (serverConfig.wExpTimeMax > 335 && serverConfig.wExpTimeMax <= 338) {
                  expValue = 121;
              } else if (serverConfig.wExpTimeMax > 338 && serverConfig.wExpTimeMax <= 341) {
                  expValue = 122;
              } else if (serverConfig.wExpTimeMax > 341 && serverConfig.wExpTimeMax <= 343) {
                  expValue = 123;
              } else if (serverConfig.wExpTimeMax > 343 && serverConfig.wExpTimeMax <= 346) {
                  expValue = 124;
              } else if (serverConfig.wExpTimeMax > 346 && serverConfig.wExpTimeMax <= 348) {
                  expValue = 125;
              } else if (serverConfig.wExpTimeMax > 348 && serverConfig.wExpTimeMax <= 351) {
                  expValue = 126;
              } else if (serverConfig.wExpTimeMax > 351 && serverConfig.wExpTimeMax <= 353) {
                  expValue = 127;
              } else if (serverConfig.wExpTimeMax > 353 && serverConfig.wExpTimeMax <= 356) {
                  expValue = 128;
              } else if (serverConfig.wExpTimeMax > 356 && serverConfig.wExpTimeMax <= 358) {
                  expValue = 129;
              } else if (serverConfig.wExpTimeMax > 358 && serverConfig.wExpTimeMax <= 361) {
                  expValue = 130;
              } else if (serverConfig.wExpTimeMax > 361 && serverConfig.wExpTimeMax <= 363) {
                  expValue = 131;
              } else if (serverConfig.wExpTimeMax > 363 && serverConfig.wExpTimeMax <= 366) {
                  expValue = 132;
              } else if (serverConfig.wExpTimeMax > 366 && serverConfig.wExpTimeMax <= 369) {
                  expValue = 133;
              } else if (serverConfig.wExpTimeMax > 369 && serverConfig.wExpTimeMax <= 371) {
                  expValue = 134;
              } else if (serverConfig.wExpTimeMax > 371 && serverConfig.wExpTimeMax <= 374) {
                  expValue = 135;
              } else if (serverConfig.wExpTimeMax > 374 && serverConfig.wExpTimeMax <= 376) {
                  expValue = 136;
              } else if (serverConfig.wExpTimeMax > 376 && serverConfig.wExpTimeMax <= 379) {
                  expValue = 137;
              } else if (serverConfig.wExpTimeMax > 379 && serverConfig.wExpTimeMax <= 381) {
                  // (379,381] gives 138.
                  expValue = 138;
              } else if (serverConfig.wExpTimeMax > 381 && serverConfig.wExpTimeMax <= 384) {
                  expValue = 139;
              } else if (serverConfig.wExpTimeMax > 384 && serverConfig.wExpTimeMax <= 386) {
                  expValue = 140;
              } else if (serverConfig.wExpTimeMax > 386 && serverConfig.wExpTimeMax <= 389) {
                  expValue = 141;
              } else if (serverConfig.wExpTimeMax > 389 && serverConfig.wExpTimeMax <= 391) {
                  expValue = 142;
              } else if (serverConfig.wExpTimeMax > 391 && serverConfig.wExpTimeMax <= 394) {
                  expValue = 143;
              } else if (serverConfig.wExpTimeMax > 394 && serverConfig.wExpTimeMax <= 397) {
                  expValue = 144;
              } else if (serverConfig.wExpTimeMax > 397 && serverConfig.wExpTimeMax <= 399) {
                  expValue = 145;
              } else if (serverConfig.wExpTimeMax > 399 && serverConfig.wExpTimeMax <= 402) {
                  expValue = 146;
              } else if (serverConfig.wExpTimeMax > 402 && serverConfig.wExpTimeMax <= 404) {
                  expValue = 147;
              } else if (serverConfig.wExpTimeMax > 404 && serverConfig.wExpTimeMax <= 407) {
                  expValue = 148;
              } else if (serverConfig.wExpTimeMax > 407 && serverConfig.wExpTimeMax <= 409) {
                  expValue = 149;
              } else if (serverConfig.wExpTimeMax > 409 && serverConfig.wExpTimeMax <= 412) {
                  // (409,412] gives 150.
                  expValue = 150;
              } else if (serverConfig.wExpTimeMax > 412 && serverConfig.wExpTimeMax <= 414) {
                  expValue = 151;
              } else if (serverConfig.wExpTimeMax > 414 && serverConfig.wExpTimeMax <= 417) {
                  expValue = 152;
              } else if (serverConfig.wExpTimeMax > 417 && serverConfig.wExpTimeMax <= 419) {
                  expValue = 153;
              } else if (serverConfig.wExpTimeMax > 419 && serverConfig.wExpTimeMax <= 422) {
                  expValue = 154;
              } else if (serverConfig.wExpTimeMax > 422 && serverConfig.wExpTimeMax <= 425) {
                  expValue = 155;
              } else if (serverConfig.wExpTimeMax > 425 && serverConfig.wExpTimeMax <= 427) {
                  expValue = 156;
              } else if (serverConfig.wExpTimeMax > 427 && serverConfig.wExpTimeMax <= 430) {
                  expValue = 157;
              } else if (serverConfig.wExpTimeMax > 430 && serverConfig.wExpTimeMax <= 432) {
                  expValue = 158;
              } else if (serverConfig.wExpTimeMax > 432 && serverConfig.wExpTimeMax <= 435) {
                  expValue = 159;
              } else if (serverConfig.wExpTimeMax > 435 && serverConfig.wExpTimeMax <= 437) {
                  expValue = 160;
              } else if (serverConfig.wExpTimeMax > 437 && serverConfig.wExpTimeMax <= 440) {
                  expValue = 161;
              } else if (serverConfig.wExpTimeMax > 440 && serverConfig.wExpTimeMax <= 442) {
                  expValue = 162;
              } else if (serverConfig.wExpTimeMax > 442 && serverConfig.wExpTimeMax <= 445) {
                  // (442,445] gives 163, the last of the two-or-three-unit steps.
                  expValue = 163;
              } else if (serverConfig.wExpTimeMax > 445 && serverConfig.wExpTimeMax <= 450) {
                  // The last step of the first band is five units wide, from 445 to 450, so 446
                  // through 450 all give 164.
                  expValue = 164;
              } else if (serverConfig.wExpTimeMax > 450 && serverConfig.wExpTimeMax <= 491) {
                  // The second band begins. Each index now covers about 41 units, so 451 through
                  // 491 all give 165. Worked example: a device value of 500 passes > 491 and <=
                  // 532 and yields 166.
                  expValue = 165;
              } else if (serverConfig.wExpTimeMax > 491 && serverConfig.wExpTimeMax <= 532) {
                  expValue = 166;
              } else if (serverConfig.wExpTimeMax > 532 && serverConfig.wExpTimeMax <= 573) {
                  expValue = 167;
              } else if (serverConfig.wExpTimeMax > 573 && serverConfig.wExpTimeMax <= 615) {
                  expValue = 168;
              } else if (serverConfig.wExpTimeMax > 615 && serverConfig.wExpTimeMax <= 656) {
                  expValue = 169;
              } else if (serverConfig.wExpTimeMax > 656 && serverConfig.wExpTimeMax <= 697) {
                  expValue = 170;
              } else if (serverConfig.wExpTimeMax > 697 && serverConfig.wExpTimeMax <= 738) {
                  expValue = 171;
              } else if (serverConfig.wExpTimeMax > 738 && serverConfig.wExpTimeMax <= 779) {
                  expValue = 172;
              } else if (serverConfig.wExpTimeMax > 779 && serverConfig.wExpTimeMax <= 820) {
                  // (779,820] gives 173.
                  expValue = 173;
              } else if (serverConfig.wExpTimeMax > 820 && serverConfig.wExpTimeMax <= 861) {
                  expValue = 174;
              } else if (serverConfig.wExpTimeMax > 861 && serverConfig.wExpTimeMax <= 902) {
                  expValue = 175;
              } else if (serverConfig.wExpTimeMax > 902 && serverConfig.wExpTimeMax <= 944) {
                  expValue = 176;
              } else if (serverConfig.wExpTimeMax > 944 && serverConfig.wExpTimeMax <= 985) {
                  expValue = 177;
              } else if (serverConfig.wExpTimeMax > 985 && serverConfig.wExpTimeMax <= 1026) {
                  expValue = 178;
              } else if (serverConfig.wExpTimeMax > 1026 && serverConfig.wExpTimeMax <= 1067) {
                  expValue = 179;
              } else if (serverConfig.wExpTimeMax > 1067 && serverConfig.wExpTimeMax <= 1108) {
                  expValue = 180;
              } else if (serverConfig.wExpTimeMax > 1108 && serverConfig.wExpTimeMax <= 1149) {
                  expValue = 181;
              } else if (serverConfig.wExpTimeMax > 1149 && serverConfig.wExpTimeMax <= 1190) {
                  expValue = 182;
              } else if (serverConfig.wExpTimeMax > 1190 && serverConfig.wExpTimeMax <= 1231) {
                  // (1190,1231] gives 183. Every so often a step is 42 units rather than 41, as in
                  // (1231,1273] next, which spreads the band's 62 steps across 450 to 3000.
                  expValue = 183;
              } else if (serverConfig.wExpTimeMax > 1231 && serverConfig.wExpTimeMax <= 1273) {
                  expValue = 184;
              } else if (serverConfig.wExpTimeMax > 1273 && serverConfig.wExpTimeMax <= 1314) {
                  expValue = 185;
              } else if (serverConfig.wExpTimeMax > 1314 && serverConfig.wExpTimeMax <= 1355) {
                  expValue = 186;
              } else if (serverConfig.wExpTimeMax > 1355 && serverConfig.wExpTimeMax <= 1396) {
                  expValue = 187;
              } else if (serverConfig.wExpTimeMax > 1396 && serverConfig.wExpTimeMax <= 1437) {
                  expValue = 188;
              } else if (serverConfig.wExpTimeMax > 1437 && serverConfig.wExpTimeMax <= 1478) {
                  expValue = 189;
              } else if (serverConfig.wExpTimeMax > 1478 && serverConfig.wExpTimeMax <= 1519) {
                  expValue = 190;
              } else if (serverConfig.wExpTimeMax > 1519 && serverConfig.wExpTimeMax <= 1560) {
                  expValue = 191;
              } else if (serverConfig.wExpTimeMax > 1560 && serverConfig.wExpTimeMax <= 1602) {
                  expValue = 192;
              } else if (serverConfig.wExpTimeMax > 1602 && serverConfig.wExpTimeMax <= 1643) {
                  // (1602,1643] gives 193.
                  expValue = 193;
              } else if (serverConfig.wExpTimeMax > 1643 && serverConfig.wExpTimeMax <= 1684) {
                  expValue = 194;
              } else if (serverConfig.wExpTimeMax > 1684 && serverConfig.wExpTimeMax <= 1725) {
                  expValue = 195;
              } else if (serverConfig.wExpTimeMax > 1725 && serverConfig.wExpTimeMax <= 1766) {
                  expValue = 196;
              } else if (serverConfig.wExpTimeMax > 1766 && serverConfig.wExpTimeMax <= 1807) {
                  expValue = 197;
              } else if (serverConfig.wExpTimeMax > 1807 && serverConfig.wExpTimeMax <= 1848) {
                  expValue = 198;
              } else if (serverConfig.wExpTimeMax > 1848 && serverConfig.wExpTimeMax <= 1890) {
                  expValue = 199;
              } else if (serverConfig.wExpTimeMax > 1890 && serverConfig.wExpTimeMax <= 1931) {
                  // (1890,1931] gives 200.
                  expValue = 200;
              } else if (serverConfig.wExpTimeMax > 1931 && serverConfig.wExpTimeMax <= 1972) {
                  expValue = 201;
              } else if (serverConfig.wExpTimeMax > 1972 && serverConfig.wExpTimeMax <= 2013) {
                  expValue = 202;
              } else if (serverConfig.wExpTimeMax > 2013 && serverConfig.wExpTimeMax <= 2054) {
                  expValue = 203;
              } else if (serverConfig.wExpTimeMax > 2054 && serverConfig.wExpTimeMax <= 2095) {
                  expValue = 204;
              } else if (serverConfig.wExpTimeMax > 2095 && serverConfig.wExpTimeMax <= 2136) {
                  expValue = 205;
              } else if (serverConfig.wExpTimeMax > 2136 && serverConfig.wExpTimeMax <= 2177) {
                  expValue = 206;
              } else if (serverConfig.wExpTimeMax > 2177 && serverConfig.wExpTimeMax <= 2219) {
                  expValue = 207;
              } else if (serverConfig.wExpTimeMax > 2219 && serverConfig.wExpTimeMax <= 2260) {
                  expValue = 208;
              } else if (serverConfig.wExpTimeMax > 2260 && serverConfig.wExpTimeMax <= 2301) {
                  expValue = 209;
              } else if (serverConfig.wExpTimeMax > 2301 && serverConfig.wExpTimeMax <= 2342) {
                  expValue = 210;
              } else if (serverConfig.wExpTimeMax > 2342 && serverConfig.wExpTimeMax <= 2383) {
                  expValue = 211;
              } else if (serverConfig.wExpTimeMax > 2383 && serverConfig.wExpTimeMax <= 2424) {
                  // (2383,2424] gives 212.
                  expValue = 212;
              } else if (serverConfig.wExpTimeMax > 2424 && serverConfig.wExpTimeMax <= 2465) {
                  expValue = 213;
              } else if (serverConfig.wExpTimeMax > 2465 && serverConfig.wExpTimeMax <= 2506) {
                  expValue = 214;
              } else if (serverConfig.wExpTimeMax > 2506 && serverConfig.wExpTimeMax <= 2548) {
                  expValue = 215;
              } else if (serverConfig.wExpTimeMax > 2548 && serverConfig.wExpTimeMax <= 2589) {
                  expValue = 216;
              } else if (serverConfig.wExpTimeMax > 2589 && serverConfig.wExpTimeMax <= 2630) {
                  expValue = 217;
              } else if (serverConfig.wExpTimeMax > 2630 && serverConfig.wExpTimeMax <= 2671) {
                  expValue = 218;
              } else if (serverConfig.wExpTimeMax > 2671 && serverConfig.wExpTimeMax <= 2712) {
                  // (2671,2712] gives 219.
                  expValue = 219;
              } else if (serverConfig.wExpTimeMax > 2712 && serverConfig.wExpTimeMax <= 2753) {
                  expValue = 220;
              } else if (serverConfig.wExpTimeMax > 2753 && serverConfig.wExpTimeMax <= 2794) {
                  expValue = 221;
              } else if (serverConfig.wExpTimeMax > 2794 && serverConfig.wExpTimeMax <= 2835) {
                  expValue = 222;
              } else if (serverConfig.wExpTimeMax > 2835 && serverConfig.wExpTimeMax <= 2877) {
                  expValue = 223;
              } else if (serverConfig.wExpTimeMax > 2877 && serverConfig.wExpTimeMax <= 2918) {
                  expValue = 224;
              } else if (serverConfig.wExpTimeMax > 2918 && serverConfig.wExpTimeMax <= 2959) {
                  expValue = 225;
              } else if (serverConfig.wExpTimeMax > 2959 && serverConfig.wExpTimeMax <= 3000) {
                  // The second band ends exactly at 3000, which gives 226. A value of 3001 moves
                  // into the next band.
                  expValue = 226;
              } else if (serverConfig.wExpTimeMax > 3000 && serverConfig.wExpTimeMax <= 3172) {
                  // The third band begins. Each index now covers 172 or 173 units, with 29 steps
                  // spread over 3000 to 8000, so 3001 through 3172 all give 227.
                  expValue = 227;
              } else if (serverConfig.wExpTimeMax > 3172 && serverConfig.wExpTimeMax <= 3345) {
                  expValue = 228;
              } else if (serverConfig.wExpTimeMax > 3345 && serverConfig.wExpTimeMax <= 3517) {
                  expValue = 229;
              } else if (serverConfig.wExpTimeMax > 3517 && serverConfig.wExpTimeMax <= 3690) {
                  expValue = 230;
              } else if (serverConfig.wExpTimeMax > 3690 && serverConfig.wExpTimeMax <= 3862) {
                  expValue = 231;
              } else if (serverConfig.wExpTimeMax > 3862 && serverConfig.wExpTimeMax <= 4034) {
                  expValue = 232;
              } else if (serverConfig.wExpTimeMax > 4034 && serverConfig.wExpTimeMax <= 4207) {
                  // (4034,4207] gives 233.
                  expValue = 233;
              } else if (serverConfig.wExpTimeMax > 4207 && serverConfig.wExpTimeMax <= 4379) {
                  expValue = 234;
              } else if (serverConfig.wExpTimeMax > 4379 && serverConfig.wExpTimeMax <= 4552) {
                  expValue = 235;
              } else if (serverConfig.wExpTimeMax > 4552 && serverConfig.wExpTimeMax <= 4724) {
                  expValue = 236;
              } else if (serverConfig.wExpTimeMax > 4724 && serverConfig.wExpTimeMax <= 4897) {
                  expValue = 237;
              } else if (serverConfig.wExpTimeMax > 4897 && serverConfig.wExpTimeMax <= 5069) {
                  // Worked example: a device value of 5000 passes > 4897 and <= 5069 and yields
                  // 238.
                  expValue = 238;
              } else if (serverConfig.wExpTimeMax > 5069 && serverConfig.wExpTimeMax <= 5241) {
                  expValue = 239;
              } else if (serverConfig.wExpTimeMax > 5241 && serverConfig.wExpTimeMax <= 5414) {
                  expValue = 240;
              } else if (serverConfig.wExpTimeMax > 5414 && serverConfig.wExpTimeMax <= 5586) {
                  expValue = 241;
              } else if (serverConfig.wExpTimeMax > 5586 && serverConfig.wExpTimeMax <= 5759) {
                  expValue = 242;
              } else if (serverConfig.wExpTimeMax > 5759 && serverConfig.wExpTimeMax <= 5931) {
                  expValue = 243;
              } else if (serverConfig.wExpTimeMax > 5931 && serverConfig.wExpTimeMax <= 6103) {
                  expValue = 244;
              } else if (serverConfig.wExpTimeMax > 6103 && serverConfig.wExpTimeMax <= 6276) {
                  // (6103,6276] gives 245.
                  expValue = 245;
              } else if (serverConfig.wExpTimeMax > 6276 && serverConfig.wExpTimeMax <= 6448) {
                  expValue = 246;
              } else if (serverConfig.wExpTimeMax > 6448 && serverConfig.wExpTimeMax <= 6621) {
                  expValue = 247;
              } else if (serverConfig.wExpTimeMax > 6621 && serverConfig.wExpTimeMax <= 6793) {
                  expValue = 248;
              } else if (serverConfig.wExpTimeMax > 6793 && serverConfig.wExpTimeMax <= 6966) {
                  expValue = 249;
              } else if (serverConfig.wExpTimeMax > 6966 && serverConfig.wExpTimeMax <= 7138) {
                  // (6966,7138] gives 250.
                  expValue = 250;
              } else if (serverConfig.wExpTimeMax > 7138 && serverConfig.wExpTimeMax <= 7310) {
                  expValue = 251;
              } else if (serverConfig.wExpTimeMax > 7310 && serverConfig.wExpTimeMax <= 7483) {
                  expValue = 252;
              } else if (serverConfig.wExpTimeMax > 7483 && serverConfig.wExpTimeMax <= 7655) {
                  expValue = 253;
              } else if (serverConfig.wExpTimeMax > 7655 && serverConfig.wExpTimeMax <= 7828) {
                  // (7655,7828] gives 254, the step below the highest index.
                  expValue = 254;
              } else if (serverConfig.wExpTimeMax > 7828 && serverConfig.wExpTimeMax <= 8000) {
                  // 8000 is the top of the last band and gives the highest index, 255. No branch
                  // covers values above 8000, so for such a value expValue is not assigned here
                  // and keeps whatever the caller passed in.
                  expValue = 255;
              }

              // Reaching this point means the SDK call succeeded and every other output has been
              // written. True is returned even when wExpTimeMax matched no range and expValue was
              // left as the caller supplied it.
              return true;
          }

          #endregion
      }
  }
