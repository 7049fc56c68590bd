/*
 * Turns a 16-bit exposure reading into a position from 0 to 255 through a chain of ascending range
 * tests, and talks to a network camera over plain HTTP GET. One request reads six picture
 * settings, sent as key=value lines, into ref bytes supplied by the caller. Another request sends
 * a single command and pulls out the integer between ctrl tags. Before sending that command, the
 * command path calls the reflection helper that flips the framework's internal header-parsing
 * flag. That flag is process-wide, so any later request in the process, the settings read
 * included, also runs with it. The lookup holds no state and does not depend on the HTTP methods.
 */
using System;
using System.Net;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region 변수 선언

        //1/3 Shutter Speed wExpTimeMax
        private int aExpShortToInt(ushort wExpTimeMax)
        {
            // Stays 0 when no band matches, so any value above 8000 also maps to 0, the same as
            // the shortest exposures.
            int nSpeedSlow = 0;

            // Each band's lower bound is exclusive and its upper bound inclusive, so a boundary
            // value such as 33 falls in the lower band (1), not the next one. The ">= 0" test
            // always holds for a ushort.
            if (wExpTimeMax >= 0 && wExpTimeMax <= 30)
            {
                // Band 0 is the widest band of the fine stage, with 31 values (0 to 30). For
                // example, 0, 15 and 30 all return 0, and 31 is the first value that returns 1.
                nSpeedSlow = 0;
            }
            else if (wExpTimeMax > 30 && wExpTimeMax <= 33)
            {
                // Positions 1 to 163 cover 31 through 445, which is 415 values over 163 positions,
                // or about 2.55 each. Each upper bound is 30 + n × 415 / 163 rounded to the
                // nearest whole number. For n = 1 that is 32.55, so 33.
                nSpeedSlow = 1;
            }
            else if (wExpTimeMax > 33 && wExpTimeMax <= 35)
            {
                nSpeedSlow = 2;
            }
            else if (wExpTimeMax > 35 && wExpTimeMax <= 38)
            {
                nSpeedSlow = 3;
            }
            else if (wExpTimeMax > 38 && wExpTimeMax <= 40)
            {
                nSpeedSlow = 4;
            }
            else if (wExpTimeMax > 40 && wExpTimeMax <= 43)
            {
                // Widths mostly alternate 3, 2 because of that rounding. Position 5 gives 30 + 5 ×
                // 2.546 = 42.73, so 43, and the band holds 41, 42 and 43.
                nSpeedSlow = 5;
            }
            else if (wExpTimeMax > 43 && wExpTimeMax <= 45)
            {
                nSpeedSlow = 6;
            }
            else if (wExpTimeMax > 45 && wExpTimeMax <= 48)
            {
                nSpeedSlow = 7;
            }
            else if (wExpTimeMax > 48 && wExpTimeMax <= 50)
            {
                nSpeedSlow = 8;
            }
            else if (wExpTimeMax > 50 && wExpTimeMax <= 53)
            {
                // Worked example: an input of 52 fails every earlier test, and 50 < 52 <= 53
                // holds, so the method returns 9.
                nSpeedSlow = 9;
            }
            else if (wExpTimeMax > 53 && wExpTimeMax <= 55)
            {
                nSpeedSlow = 10;
            }
            else if (wExpTimeMax > 55 && wExpTimeMax <= 58)
            {
                nSpeedSlow = 11;
            }
            else if (wExpTimeMax > 58 && wExpTimeMax <= 61)
            {
                // Two 3-wide bands sit side by side here (56–58, then 59–61). Position 11 gives
                // 58.006, rounded to 58, and position 12 gives 60.55, rounded to 61.
                nSpeedSlow = 12;
            }
            else if (wExpTimeMax > 61 && wExpTimeMax <= 63)
            {
                nSpeedSlow = 13;
            }
            else if (wExpTimeMax > 63 && wExpTimeMax <= 66)
            {
                nSpeedSlow = 14;
            }
            else if (wExpTimeMax > 66 && wExpTimeMax <= 68)
            {
                nSpeedSlow = 15;
            }
            else if (wExpTimeMax > 68 && wExpTimeMax <= 71)
            {
                nSpeedSlow = 16;
            }
            else if (wExpTimeMax > 71 && wExpTimeMax <= 73)
            {
                nSpeedSlow = 17;
            }
            else if (wExpTimeMax > 73 && wExpTimeMax <= 76)
            {
                nSpeedSlow = 18;
            }
            else if (wExpTimeMax > 76 && wExpTimeMax <= 78)
            {
                nSpeedSlow = 19;
            }
            else if (wExpTimeMax > 78 && wExpTimeMax <= 81)
            {
                // Check of the rule: 30 + 20 × 415 / 163 is about 80.92, which rounds to the 81
                // used as this band's upper bound.
                nSpeedSlow = 20;
            }
            else if (wExpTimeMax > 81 && wExpTimeMax <= 83)
            {
                nSpeedSlow = 21;
            }
            else if (wExpTimeMax > 83 && wExpTimeMax <= 86)
            {
                nSpeedSlow = 22;
            }
            else if (wExpTimeMax > 86 && wExpTimeMax <= 89)
            {
                nSpeedSlow = 23;
            }
            else if (wExpTimeMax > 89 && wExpTimeMax <= 91)
            {
                nSpeedSlow = 24;
            }
            else if (wExpTimeMax > 91 && wExpTimeMax <= 94)
            {
                nSpeedSlow = 25;
            }
            else if (wExpTimeMax > 94 && wExpTimeMax <= 96)
            {
                nSpeedSlow = 26;
            }
            else if (wExpTimeMax > 96 && wExpTimeMax <= 99)
            {
                nSpeedSlow = 27;
            }
            else if (wExpTimeMax > 99 && wExpTimeMax <= 101)
            {
                // An input of 100 returns 28, since 99 < 100 <= 101. This band holds only 100 and
                // 101.
                nSpeedSlow = 28;
            }
            else if (wExpTimeMax > 101 && wExpTimeMax <= 104)
            {
                nSpeedSlow = 29;
            }
            else if (wExpTimeMax > 104 && wExpTimeMax <= 106)
            {
                nSpeedSlow = 30;
            }
            else if (wExpTimeMax > 106 && wExpTimeMax <= 109)
            {
                nSpeedSlow = 31;
            }
            else if (wExpTimeMax > 109 && wExpTimeMax <= 111)
            {
                nSpeedSlow = 32;
            }
            else if (wExpTimeMax > 111 && wExpTimeMax <= 114)
            {
                nSpeedSlow = 33;
            }
            else if (wExpTimeMax > 114 && wExpTimeMax <= 117)
            {
                nSpeedSlow = 34;
            }
            else if (wExpTimeMax > 117 && wExpTimeMax <= 119)
            {
                nSpeedSlow = 35;
            }
            else if (wExpTimeMax > 119 && wExpTimeMax <= 122)
            {
                nSpeedSlow = 36;
            }
            else if (wExpTimeMax > 122 && wExpTimeMax <= 124)
            {
                nSpeedSlow = 37;
            }
            else if (wExpTimeMax > 124 && wExpTimeMax <= 127)
            {
                nSpeedSlow = 38;
            }
            else if (wExpTimeMax > 127 && wExpTimeMax <= 129)
            {
                nSpeedSlow = 39;
            }
            else if (wExpTimeMax > 129 && wExpTimeMax <= 132)
            {
                nSpeedSlow = 40;
            }
            else if (wExpTimeMax > 132 && wExpTimeMax <= 134)
            {
                nSpeedSlow = 41;
            }
            else if (wExpTimeMax > 134 && wExpTimeMax <= 137)
            {
                nSpeedSlow = 42;
            }
            else if (wExpTimeMax > 137 && wExpTimeMax <= 139)
            {
                nSpeedSlow = 43;
            }
            else if (wExpTimeMax > 139 && wExpTimeMax <= 142)
            {
                nSpeedSlow = 44;
            }
            else if (wExpTimeMax > 142 && wExpTimeMax <= 145)
            {
                nSpeedSlow = 45;
            }
            else if (wExpTimeMax > 145 && wExpTimeMax <= 147)
            {
                nSpeedSlow = 46;
            }
            else if (wExpTimeMax > 147 && wExpTimeMax <= 150)
            {
                nSpeedSlow = 47;
            }
            else if (wExpTimeMax > 150 && wExpTimeMax <= 152)
            {
                nSpeedSlow = 48;
            }
            else if (wExpTimeMax > 152 && wExpTimeMax <= 155)
            {
                nSpeedSlow = 49;
            }
            else if (wExpTimeMax > 155 && wExpTimeMax <= 157)
            {
                // Position 50 ends at 157 because 30 + 50 × 2.546 is about 157.3. An input of 156
                // or 157 returns 50.
                nSpeedSlow = 50;
            }
            else if (wExpTimeMax > 157 && wExpTimeMax <= 160)
            {
                nSpeedSlow = 51;
            }
            else if (wExpTimeMax > 160 && wExpTimeMax <= 162)
            {
                nSpeedSlow = 52;
            }
            else if (wExpTimeMax > 162 && wExpTimeMax <= 165)
            {
                nSpeedSlow = 53;
            }
            else if (wExpTimeMax > 165 && wExpTimeMax <= 167)
            {
                nSpeedSlow = 54;
            }
            else if (wExpTimeMax > 167 && wExpTimeMax <= 170)
            {
                nSpeedSlow = 55;
            }
            else if (wExpTimeMax > 170 && wExpTimeMax <= 173)
            {
                nSpeedSlow = 56;
            }
            else if (wExpTimeMax > 173 && wExpTimeMax <= 175)
            {
                nSpeedSlow = 57;
            }
            else if (wExpTimeMax > 175 && wExpTimeMax <= 178)
            {
                nSpeedSlow = 58;
            }
            else if (wExpTimeMax > 178 && wExpTimeMax <= 180)
            {
                nSpeedSlow = 59;
            }
            else if (wExpTimeMax > 180 && wExpTimeMax <= 183)
            {
                nSpeedSlow = 60;
            }
            else if (wExpTimeMax > 183 && wExpTimeMax <= 185)
            {
                nSpeedSlow = 61;
            }
            else if (wExpTimeMax > 185 && wExpTimeMax <= 188)
            {
                nSpeedSlow = 62;
            }
            else if (wExpTimeMax > 188 && wExpTimeMax <= 190)
            {
                nSpeedSlow = 63;
            }
            else if (wExpTimeMax > 190 && wExpTimeMax <= 193)
            {
                nSpeedSlow = 64;
            }
            else if (wExpTimeMax > 193 && wExpTimeMax <= 195)
            {
                nSpeedSlow = 65;
            }
            else if (wExpTimeMax > 195 && wExpTimeMax <= 198)
            {
                nSpeedSlow = 66;
            }
            else if (wExpTimeMax > 198 && wExpTimeMax <= 201)
            {
                // Position 67 gives 30 + 67 × 415 / 163 ≈ 200.58, so the band ends at 201 and
                // spans 199 to 201.
                nSpeedSlow = 67;
            }
            else if (wExpTimeMax > 201 && wExpTimeMax <= 203)
            {
                nSpeedSlow = 68;
            }
            else if (wExpTimeMax > 203 && wExpTimeMax <= 206)
            {
                nSpeedSlow = 69;
            }
            else if (wExpTimeMax > 206 && wExpTimeMax <= 208)
            {
                nSpeedSlow = 70;
            }
            else if (wExpTimeMax > 208 && wExpTimeMax <= 211)
            {
                nSpeedSlow = 71;
            }
            else if (wExpTimeMax > 211 && wExpTimeMax <= 213)
            {
                nSpeedSlow = 72;
            }
            else if (wExpTimeMax > 213 && wExpTimeMax <= 216)
            {
                nSpeedSlow = 73;
            }
            else if (wExpTimeMax > 216 && wExpTimeMax <= 218)
            {
                nSpeedSlow = 74;
            }
            else if (wExpTimeMax > 218 && wExpTimeMax <= 221)
            {
                nSpeedSlow = 75;
            }
            else if (wExpTimeMax > 221 && wExpTimeMax <= 223)
            {
                nSpeedSlow = 76;
            }
            else if (wExpTimeMax > 223 && wExpTimeMax <= 226)
            {
                nSpeedSlow = 77;
            }
            else if (wExpTimeMax > 226 && wExpTimeMax <= 229)
            {
                nSpeedSlow = 78;
            }
            else if (wExpTimeMax > 229 && wExpTimeMax <= 231)
            {
                nSpeedSlow = 79;
            }
            else if (wExpTimeMax > 231 && wExpTimeMax <= 234)
            {
                nSpeedSlow = 80;
            }
            else if (wExpTimeMax > 234 && wExpTimeMax <= 236)
            {
                nSpeedSlow = 81;
            }
            else if (wExpTimeMax > 236 && wExpTimeMax <= 239)
            {
                nSpeedSlow = 82;
            }
            else if (wExpTimeMax > 239 && wExpTimeMax <= 241)
            {
                nSpeedSlow = 83;
            }
            else if (wExpTimeMax > 241 && wExpTimeMax <= 244)
            {
                nSpeedSlow = 84;
            }
            else if (wExpTimeMax > 244 && wExpTimeMax <= 246)
            {
                nSpeedSlow = 85;
            }
            else if (wExpTimeMax > 246 && wExpTimeMax <= 249)
            {
                nSpeedSlow = 86;
            }
            else if (wExpTimeMax > 249 && wExpTimeMax <= 251)
            {
                nSpeedSlow = 87;
            }
            else if (wExpTimeMax > 251 && wExpTimeMax <= 254)
            {
                nSpeedSlow = 88;
            }
            else if (wExpTimeMax > 254 && wExpTimeMax <= 257)
            {
                nSpeedSlow = 89;
            }
            else if (wExpTimeMax > 257 && wExpTimeMax <= 259)
            {
                nSpeedSlow = 90;
            }
            else if (wExpTimeMax > 259 && wExpTimeMax <= 262)
            {
                nSpeedSlow = 91;
            }
            else if (wExpTimeMax > 262 && wExpTimeMax <= 264)
            {
                nSpeedSlow = 92;
            }
            else if (wExpTimeMax > 264 && wExpTimeMax <= 267)
            {
                nSpeedSlow = 93;
            }
            else if (wExpTimeMax > 267 && wExpTimeMax <= 269)
            {
                nSpeedSlow = 94;
            }
            else if (wExpTimeMax > 269 && wExpTimeMax <= 272)
            {
                nSpeedSlow = 95;
            }
            else if (wExpTimeMax > 272 && wExpTimeMax <= 274)
            {
                nSpeedSlow = 96;
            }
            else if (wExpTimeMax > 274 && wExpTimeMax <= 277)
            {
                nSpeedSlow = 97;
            }
            else if (wExpTimeMax > 277 && wExpTimeMax <= 279)
            {
                nSpeedSlow = 98;
            }
            else if (wExpTimeMax > 279 && wExpTimeMax <= 282)
            {
                nSpeedSlow = 99;
            }
            else if (wExpTimeMax > 282 && wExpTimeMax <= 285)
            {
                // Position 100 ends at 285, since 30 + 100 × 415 / 163 ≈ 284.6 rounds up to it.
                nSpeedSlow = 100;
            }
            else if (wExpTimeMax > 285 && wExpTimeMax <= 287)
            {
                nSpeedSlow = 101;
            }
            else if (wExpTimeMax > 287 && wExpTimeMax <= 290)
            {
                nSpeedSlow = 102;
            }
            else if (wExpTimeMax > 290 && wExpTimeMax <= 292)
            {
                nSpeedSlow = 103;
            }
            else if (wExpTimeMax > 292 && wExpTimeMax <= 295)
            {
                nSpeedSlow = 104;
            }
            else if (wExpTimeMax > 295 && wExpTimeMax <= 297)
            {
                nSpeedSlow = 105;
            }
            else if (wExpTimeMax > 297 && wExpTimeMax <= 300)
            {
                nSpeedSlow = 106;
            }
            else if (wExpTimeMax > 300 && wExpTimeMax <= 302)
            {
                nSpeedSlow = 107;
            }
            else if (wExpTimeMax > 302 && wExpTimeMax <= 305)
            {
                nSpeedSlow = 108;
            }
            else if (wExpTimeMax > 305 && wExpTimeMax <= 307)
            {
                nSpeedSlow = 109;
            }
            else if (wExpTimeMax > 307 && wExpTimeMax <= 310)
            {
                nSpeedSlow = 110;
            }
            else if (wExpTimeMax > 310 && wExpTimeMax <= 313)
            {
                nSpeedSlow = 111;
            }
            else if (wExpTimeMax > 313 && wExpTimeMax <= 315)
            {
                nSpeedSlow = 112;
            }
            else if (wExpTimeMax > 315 && wExpTimeMax <= 318)
            {
                nSpeedSlow = 113;
            }
            else if (wExpTimeMax > 318 && wExpTimeMax <= 320)
            {
                nSpeedSlow = 114;
            }
            else if (wExpTimeMax > 320 && wExpTimeMax <= 323)
            {
                nSpeedSlow = 115;
            }
            else if (wExpTimeMax > 323 && wExpTimeMax <= 325)
            {
                nSpeedSlow = 116;
            }
            else if (wExpTimeMax > 325 && wExpTimeMax <= 328)
            {
                nSpeedSlow = 117;
            }
            else if (wExpTimeMax > 328 && wExpTimeMax <= 330)
            {
                nSpeedSlow = 118;
            }
            else if (wExpTimeMax > 330 && wExpTimeMax <= 333)
            {
                nSpeedSlow = 119;
            }
            else if (wExpTimeMax > 333 && wExpTimeMax <= 335)
            {
                nSpeedSlow = 120;
            }
            else if (wExpTimeMax > 335 && wExpTimeMax <= 338)
            {
                nSpeedSlow = 121;
            }
            else if (wExpTimeMax > 338 && wExpTimeMax <= 341)
            {
                nSpeedSlow = 122;
            }
            else if (wExpTimeMax > 341 && wExpTimeMax <= 343)
            {
                nSpeedSlow = 123;
            }
            else if (wExpTimeMax > 343 && wExpTimeMax <= 346)
            {
                nSpeedSlow = 124;
            }
            else if (wExpTimeMax > 346 && wExpTimeMax <= 348)
            {
                nSpeedSlow = 125;
            }
            else if (wExpTimeMax > 348 && wExpTimeMax <= 351)
            {
                nSpeedSlow = 126;
            }
            else if (wExpTimeMax > 351 && wExpTimeMax <= 353)
            {
                nSpeedSlow = 127;
            }
            else if (wExpTimeMax > 353 && wExpTimeMax <= 356)
            {
                nSpeedSlow = 128;
            }
            else if (wExpTimeMax > 356 && wExpTimeMax <= 358)
            {
                nSpeedSlow = 129;
            }
            else if (wExpTimeMax > 358 && wExpTimeMax <= 361)
            {
                nSpeedSlow = 130;
            }
            else if (wExpTimeMax > 361 && wExpTimeMax <= 363)
            {
                nSpeedSlow = 131;
            }
            else if (wExpTimeMax > 363 && wExpTimeMax <= 366)
            {
                // Position 132 gives 30 + 336.07 = 366.07, so the bound is 366 and the band holds
                // 364, 365 and 366.
                nSpeedSlow = 132;
            }
            else if (wExpTimeMax > 366 && wExpTimeMax <= 369)
            {
                nSpeedSlow = 133;
            }
            else if (wExpTimeMax > 369 && wExpTimeMax <= 371)
            {
                nSpeedSlow = 134;
            }
            else if (wExpTimeMax > 371 && wExpTimeMax <= 374)
            {
                nSpeedSlow = 135;
            }
            else if (wExpTimeMax > 374 && wExpTimeMax <= 376)
            {
                nSpeedSlow = 136;
            }
            else if (wExpTimeMax > 376 && wExpTimeMax <= 379)
            {
                nSpeedSlow = 137;
            }
            else if (wExpTimeMax > 379 && wExpTimeMax <= 381)
            {
                nSpeedSlow = 138;
            }
            else if (wExpTimeMax > 381 && wExpTimeMax <= 384)
            {
                nSpeedSlow = 139;
            }
            else if (wExpTimeMax > 384 && wExpTimeMax <= 386)
            {
                nSpeedSlow = 140;
            }
            else if (wExpTimeMax > 386 && wExpTimeMax <= 389)
            {
                nSpeedSlow = 141;
            }
            else if (wExpTimeMax > 389 && wExpTimeMax <= 391)
            {
                nSpeedSlow = 142;
            }
            else if (wExpTimeMax > 391 && wExpTimeMax <= 394)
            {
                nSpeedSlow = 143;
            }
            else if (wExpTimeMax > 394 && wExpTimeMax <= 397)
            {
                nSpeedSlow = 144;
            }
            else if (wExpTimeMax > 397 && wExpTimeMax <= 399)
            {
                nSpeedSlow = 145;
            }
            else if (wExpTimeMax > 399 && wExpTimeMax <= 402)
            {
                nSpeedSlow = 146;
            }
            else if (wExpTimeMax > 402 && wExpTimeMax <= 404)
            {
                nSpeedSlow = 147;
            }
            else if (wExpTimeMax > 404 && wExpTimeMax <= 407)
            {
                nSpeedSlow = 148;
            }
            else if (wExpTimeMax > 407 && wExpTimeMax <= 409)
            {
                nSpeedSlow = 149;
            }
            else if (wExpTimeMax > 409 && wExpTimeMax <= 412)
            {
                nSpeedSlow = 150;
            }
            else if (wExpTimeMax > 412 && wExpTimeMax <= 414)
            {
                nSpeedSlow = 151;
            }
            else if (wExpTimeMax > 414 && wExpTimeMax <= 417)
            {
                nSpeedSlow = 152;
            }
            else if (wExpTimeMax > 417 && wExpTimeMax <= 419)
            {
                nSpeedSlow = 153;
            }
            else if (wExpTimeMax > 419 && wExpTimeMax <= 422)
            {
                nSpeedSlow = 154;
            }
            else if (wExpTimeMax > 422 && wExpTimeMax <= 425)
            {
                nSpeedSlow = 155;
            }
            else if (wExpTimeMax > 425 && wExpTimeMax <= 427)
            {
                nSpeedSlow = 156;
            }
            else if (wExpTimeMax > 427 && wExpTimeMax <= 430)
            {
                nSpeedSlow = 157;
            }
            else if (wExpTimeMax > 430 && wExpTimeMax <= 432)
            {
                nSpeedSlow = 158;
            }
            else if (wExpTimeMax > 432 && wExpTimeMax <= 435)
            {
                nSpeedSlow = 159;
            }
            else if (wExpTimeMax > 435 && wExpTimeMax <= 437)
            {
                nSpeedSlow = 160;
            }
            else if (wExpTimeMax > 437 && wExpTimeMax <= 440)
            {
                nSpeedSlow = 161;
            }
            else if (wExpTimeMax > 440 && wExpTimeMax <= 442)
            {
                nSpeedSlow = 162;
            }
            else if (wExpTimeMax > 442 && wExpTimeMax <= 445)
            {
                // The last fine step ends at 445, and 30 + 163 × 415 / 163 is exactly 445, so the
                // fine stage's bounds land on a whole number with no rounding.
                nSpeedSlow = 163;
            }
            else if (wExpTimeMax > 445 && wExpTimeMax <= 450)
            {
                // This band is wider (446–450) than the 2–3 step bands before it. It closes the
                // fine stage exactly at 450, where the 41-step stage begins.
                nSpeedSlow = 164;
            }
            else if (wExpTimeMax > 450 && wExpTimeMax <= 491)
            {
                // From here each position covers about 41 units. 62 positions (165–226) span 450
                // to 3000, and (3000 - 450) / 62 is about 41.1, which is why some bands are 42
                // wide.
                nSpeedSlow = 165;
            }
            else if (wExpTimeMax > 491 && wExpTimeMax <= 532)
            {
                // The middle stage's upper bounds follow 450 + (n − 164) × 2550 / 62, rounded. For
                // n = 166 that is 450 + 2 × 41.13 = 532.26, giving 532.
                nSpeedSlow = 166;
            }
            else if (wExpTimeMax > 532 && wExpTimeMax <= 573)
            {
                nSpeedSlow = 167;
            }
            else if (wExpTimeMax > 573 && wExpTimeMax <= 615)
            {
                // For n = 168 the rule gives 450 + 4 × 41.13 = 614.5, which rounds to 615. That
                // makes this band 42 wide (574 to 615) instead of 41.
                nSpeedSlow = 168;
            }
            else if (wExpTimeMax > 615 && wExpTimeMax <= 656)
            {
                nSpeedSlow = 169;
            }
            else if (wExpTimeMax > 656 && wExpTimeMax <= 697)
            {
                nSpeedSlow = 170;
            }
            else if (wExpTimeMax > 697 && wExpTimeMax <= 738)
            {
                nSpeedSlow = 171;
            }
            else if (wExpTimeMax > 738 && wExpTimeMax <= 779)
            {
                nSpeedSlow = 172;
            }
            else if (wExpTimeMax > 779 && wExpTimeMax <= 820)
            {
                nSpeedSlow = 173;
            }
            else if (wExpTimeMax > 820 && wExpTimeMax <= 861)
            {
                nSpeedSlow = 174;
            }
            else if (wExpTimeMax > 861 && wExpTimeMax <= 902)
            {
                nSpeedSlow = 175;
            }
            else if (wExpTimeMax > 902 && wExpTimeMax <= 944)
            {
                nSpeedSlow = 176;
            }
            else if (wExpTimeMax > 944 && wExpTimeMax <= 985)
            {
                nSpeedSlow = 177;
            }
            else if (wExpTimeMax > 985 && wExpTimeMax <= 1026)
            {
                // An input of 1000 returns 178, since 985 < 1000 <= 1026.
                nSpeedSlow = 178;
            }
            else if (wExpTimeMax > 1026 && wExpTimeMax <= 1067)
            {
                nSpeedSlow = 179;
            }
            else if (wExpTimeMax > 1067 && wExpTimeMax <= 1108)
            {
                nSpeedSlow = 180;
            }
            else if (wExpTimeMax > 1108 && wExpTimeMax <= 1149)
            {
                nSpeedSlow = 181;
            }
            else if (wExpTimeMax > 1149 && wExpTimeMax <= 1190)
            {
                nSpeedSlow = 182;
            }
            else if (wExpTimeMax > 1190 && wExpTimeMax <= 1231)
            {
                nSpeedSlow = 183;
            }
            else if (wExpTimeMax > 1231 && wExpTimeMax <= 1273)
            {
                nSpeedSlow = 184;
            }
            else if (wExpTimeMax > 1273 && wExpTimeMax <= 1314)
            {
                nSpeedSlow = 185;
            }
            else if (wExpTimeMax > 1314 && wExpTimeMax <= 1355)
            {
                nSpeedSlow = 186;
            }
            else if (wExpTimeMax > 1355 && wExpTimeMax <= 1396)
            {
                nSpeedSlow = 187;
            }
            else if (wExpTimeMax > 1396 && wExpTimeMax <= 1437)
            {
                nSpeedSlow = 188;
            }
            else if (wExpTimeMax > 1437 && wExpTimeMax <= 1478)
            {
                nSpeedSlow = 189;
            }
            else if (wExpTimeMax > 1478 && wExpTimeMax <= 1519)
            {
                nSpeedSlow = 190;
            }
            else if (wExpTimeMax > 1519 && wExpTimeMax <= 1560)
            {
                nSpeedSlow = 191;
            }
            else if (wExpTimeMax > 1560 && wExpTimeMax <= 1602)
            {
                nSpeedSlow = 192;
            }
            else if (wExpTimeMax > 1602 && wExpTimeMax <= 1643)
            {
                nSpeedSlow = 193;
            }
            else if (wExpTimeMax > 1643 && wExpTimeMax <= 1684)
            {
                nSpeedSlow = 194;
            }
            else if (wExpTimeMax > 1684 && wExpTimeMax <= 1725)
            {
                nSpeedSlow = 195;
            }
            else if (wExpTimeMax > 1725 && wExpTimeMax <= 1766)
            {
                nSpeedSlow = 196;
            }
            else if (wExpTimeMax > 1766 && wExpTimeMax <= 1807)
            {
                nSpeedSlow = 197;
            }
            else if (wExpTimeMax > 1807 && wExpTimeMax <= 1848)
            {
                nSpeedSlow = 198;
            }
            else if (wExpTimeMax > 1848 && wExpTimeMax <= 1890)
            {
                nSpeedSlow = 199;
            }
            else if (wExpTimeMax > 1890 && wExpTimeMax <= 1931)
            {
                // For n = 200 the rule gives 450 + 36 × 41.13 ≈ 1930.6, so the band ends at 1931.
                // An input of 1900 returns 200.
                nSpeedSlow = 200;
            }
            else if (wExpTimeMax > 1931 && wExpTimeMax <= 1972)
            {
                nSpeedSlow = 201;
            }
            else if (wExpTimeMax > 1972 && wExpTimeMax <= 2013)
            {
                nSpeedSlow = 202;
            }
            else if (wExpTimeMax > 2013 && wExpTimeMax <= 2054)
            {
                nSpeedSlow = 203;
            }
            else if (wExpTimeMax > 2054 && wExpTimeMax <= 2095)
            {
                nSpeedSlow = 204;
            }
            else if (wExpTimeMax > 2095 && wExpTimeMax <= 2136)
            {
                nSpeedSlow = 205;
            }
            else if (wExpTimeMax > 2136 && wExpTimeMax <= 2177)
            {
                nSpeedSlow = 206;
            }
            else if (wExpTimeMax > 2177 && wExpTimeMax <= 2219)
            {
                nSpeedSlow = 207;
            }
            else if (wExpTimeMax > 2219 && wExpTimeMax <= 2260)
            {
                nSpeedSlow = 208;
            }
            else if (wExpTimeMax > 2260 && wExpTimeMax <= 2301)
            {
                nSpeedSlow = 209;
            }
            else if (wExpTimeMax > 2301 && wExpTimeMax <= 2342)
            {
                nSpeedSlow = 210;
            }
            else if (wExpTimeMax > 2342 && wExpTimeMax <= 2383)
            {
                nSpeedSlow = 211;
            }
            else if (wExpTimeMax > 2383 && wExpTimeMax <= 2424)
            {
                nSpeedSlow = 212;
            }
            else if (wExpTimeMax > 2424 && wExpTimeMax <= 2465)
            {
                nSpeedSlow = 213;
            }
            else if (wExpTimeMax > 2465 && wExpTimeMax <= 2506)
            {
                nSpeedSlow = 214;
            }
            else if (wExpTimeMax > 2506 && wExpTimeMax <= 2548)
            {
                nSpeedSlow = 215;
            }
            else if (wExpTimeMax > 2548 && wExpTimeMax <= 2589)
            {
                nSpeedSlow = 216;
            }
            else if (wExpTimeMax > 2589 && wExpTimeMax <= 2630)
            {
                nSpeedSlow = 217;
            }
            else if (wExpTimeMax > 2630 && wExpTimeMax <= 2671)
            {
                nSpeedSlow = 218;
            }
            else if (wExpTimeMax > 2671 && wExpTimeMax <= 2712)
            {
                nSpeedSlow = 219;
            }
            else if (wExpTimeMax > 2712 && wExpTimeMax <= 2753)
            {
                nSpeedSlow = 220;
            }
            else if (wExpTimeMax > 2753 && wExpTimeMax <= 2794)
            {
                nSpeedSlow = 221;
            }
            else if (wExpTimeMax > 2794 && wExpTimeMax <= 2835)
            {
                nSpeedSlow = 222;
            }
            else if (wExpTimeMax > 2835 && wExpTimeMax <= 2877)
            {
                nSpeedSlow = 223;
            }
            else if (wExpTimeMax > 2877 && wExpTimeMax <= 2918)
            {
                nSpeedSlow = 224;
            }
            else if (wExpTimeMax > 2918 && wExpTimeMax <= 2959)
            {
                nSpeedSlow = 225;
            }
            else if (wExpTimeMax > 2959 && wExpTimeMax <= 3000)
            {
                // The rule gives exactly 450 + 62 × 2550 / 62 = 3000 here, so the middle stage
                // ends on a round bound.
                nSpeedSlow = 226;
            }
            else if (wExpTimeMax > 3000 && wExpTimeMax <= 3172)
            {
                // From here each position covers about 172 units. 29 positions (227–255) span 3000
                // to 8000, and (8000 - 3000) / 29 is about 172.4, so band widths alternate between
                // 172 and 173.
                nSpeedSlow = 227;
            }
            else if (wExpTimeMax > 3172 && wExpTimeMax <= 3345)
            {
                // The last stage's upper bounds follow 3000 + (n − 226) × 5000 / 29, rounded. For
                // n = 228 that is 3344.83, so 3345, which makes a 173-wide band after the 172-wide
                // one.
                nSpeedSlow = 228;
            }
            else if (wExpTimeMax > 3345 && wExpTimeMax <= 3517)
            {
                nSpeedSlow = 229;
            }
            else if (wExpTimeMax > 3517 && wExpTimeMax <= 3690)
            {
                nSpeedSlow = 230;
            }
            else if (wExpTimeMax > 3690 && wExpTimeMax <= 3862)
            {
                nSpeedSlow = 231;
            }
            else if (wExpTimeMax > 3862 && wExpTimeMax <= 4034)
            {
                nSpeedSlow = 232;
            }
            else if (wExpTimeMax > 4034 && wExpTimeMax <= 4207)
            {
                nSpeedSlow = 233;
            }
            else if (wExpTimeMax > 4207 && wExpTimeMax <= 4379)
            {
                nSpeedSlow = 234;
            }
            else if (wExpTimeMax > 4379 && wExpTimeMax <= 4552)
            {
                nSpeedSlow = 235;
            }
            else if (wExpTimeMax > 4552 && wExpTimeMax <= 4724)
            {
                nSpeedSlow = 236;
            }
            else if (wExpTimeMax > 4724 && wExpTimeMax <= 4897)
            {
                nSpeedSlow = 237;
            }
            else if (wExpTimeMax > 4897 && wExpTimeMax <= 5069)
            {
                // An input of 5000 returns 238, since 4897 < 5000 <= 5069. The 4897 bound is 3000
                // + 11 × 172.41 = 4896.6, rounded.
                nSpeedSlow = 238;
            }
            else if (wExpTimeMax > 5069 && wExpTimeMax <= 5241)
            {
                nSpeedSlow = 239;
            }
            else if (wExpTimeMax > 5241 && wExpTimeMax <= 5414)
            {
                nSpeedSlow = 240;
            }
            else if (wExpTimeMax > 5414 && wExpTimeMax <= 5586)
            {
                nSpeedSlow = 241;
            }
            else if (wExpTimeMax > 5586 && wExpTimeMax <= 5759)
            {
                nSpeedSlow = 242;
            }
            else if (wExpTimeMax > 5759 && wExpTimeMax <= 5931)
            {
                nSpeedSlow = 243;
            }
            else if (wExpTimeMax > 5931 && wExpTimeMax <= 6103)
            {
                nSpeedSlow = 244;
            }
            else if (wExpTimeMax > 6103 && wExpTimeMax <= 6276)
            {
                nSpeedSlow = 245;
            }
            else if (wExpTimeMax > 6276 && wExpTimeMax <= 6448)
            {
                nSpeedSlow = 246;
            }
            else if (wExpTimeMax > 6448 && wExpTimeMax <= 6621)
            {
                nSpeedSlow = 247;
            }
            else if (wExpTimeMax > 6621 && wExpTimeMax <= 6793)
            {
                nSpeedSlow = 248;
            }
            else if (wExpTimeMax > 6793 && wExpTimeMax <= 6966)
            {
                nSpeedSlow = 249;
            }
            else if (wExpTimeMax > 6966 && wExpTimeMax <= 7138)
            {
                nSpeedSlow = 250;
            }
            else if (wExpTimeMax > 7138 && wExpTimeMax <= 7310)
            {
                nSpeedSlow = 251;
            }
            else if (wExpTimeMax > 7310 && wExpTimeMax <= 7483)
            {
                nSpeedSlow = 252;
            }
            else if (wExpTimeMax > 7483 && wExpTimeMax <= 7655)
            {
                nSpeedSlow = 253;
            }
            else if (wExpTimeMax > 7655 && wExpTimeMax <= 7828)
            {
                // For n = 254 the rule gives 3000 + 28 × 172.41 ≈ 7827.6, so the band spans 7656
                // to 7828.
                nSpeedSlow = 254;
            }
            else if (wExpTimeMax > 7828 && wExpTimeMax <= 8000)
            {
                // 8000 is the largest value with a slider position, and it maps to 255, the top of
                // the slider.
                nSpeedSlow = 255;
            }
            // The result always lies in 0..255. For inputs from 0 to 8000, a larger input never
            // gives a smaller position. Tests run in ascending order, so an input near 8000 passes
            // through about 256 comparisons before it matches.
            return nSpeedSlow;
        }

        /// <summary>
        /// Reads the camera's picture settings in one HTTP GET and writes each one it finds into
        /// the matching ref byte. A setting missing from the response leaves the caller's value as
        /// it was. Returns false on any network or parse exception, and true otherwise, even when
        /// the response contained none of the keys.
        /// </summary>
        private bool HttpGetVideoParameter(string sIP, ref byte BRIGHTNESS, ref byte HUE, ref byte CONTRAST, ref byte SHARPNESS, ref byte GAMMA, ref byte SATURATION)
        {
            // Everything from building the URL to parsing runs inside this try. A failure at any
            // step, including an exception thrown by IPCamLogin, returns false rather than
            // reaching the caller.
            try
            {
                // The timeout is in milliseconds, so a camera that does not answer within 5
                // seconds makes GetResponse throw, and the method returns false.
                int nTimeout = 5000;
                string url = "";

                // sIP becomes the host part of the URL, so a value with a ":port" suffix is
                // carried through. Whatever IPCamLogin returns is appended after the final '&' as
                // the rest of the query.
                url = "http://" + sIP + "/cgi-bin/videoparameter_cgi?action=get&channel=0&" + IPCamLogin("IPCamPassword");

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "text/html;charset=UTF-8";
                // KeepAlive is off and HTTP/1.0 is used, so each call opens and closes its own
                // connection rather than reusing one.
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ProtocolVersion = HttpVersion.Version10;
                httpWebRequest.Timeout = nTimeout;
                // Passed below as the flag for byte order mark detection. When the reply has no
                // byte order mark, this StreamReader constructor reads it as UTF-8.
                bool usingResponseStreamReader = true;

                string responseDataString;
                // The response and the reader are both disposed when this block ends, which
                // releases the connection even if ReadToEnd throws partway.
                using (HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                // The second argument makes the reader detect the encoding from a byte order mark
                // in the response when one is present.
                using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream(), usingResponseStreamReader))
                {
                    // The whole body is buffered as one string before any parsing begins.
                    responseDataString = streamReader.ReadToEnd();
                }

                // The response is read as one key=value pair per line. If lines end in CRLF, a
                // trailing '\r' is left on each value. byte.TryParse accepts it as trailing white
                // space under the default integer style.
                string[] values = responseDataString.Split('\n');
                // Keys are matched case-sensitively and must begin the line, so " Brightness=10"
                // with a leading space matches nothing. If a key appears twice, the later line
                // wins, because each match overwrites the ref value.
                for (int i = 0; i < values.Length; i++)
                {
                    // Only the first matching prefix is used for each line. Lines that match no
                    // known prefix are ignored.
                    if (values[i].StartsWith("Brightness="))
                    {
                        // The prefix that just matched contains '=', so Split yields at least two
                        // parts. For "Brightness=128", values1[1] is "128" and BRIGHTNESS becomes
                        // 128. If the value held a second '=', only the text before it would be
                        // parsed.
                        string[] values1 = values[i].Split('=');
                        // If the text after '=' is not a number from 0 to 255, TryParse sets the
                        // out value to 0. In that case a present but unparseable key overwrites
                        // the caller's value with 0 rather than leaving it unchanged.
                        byte.TryParse(values1[1], out BRIGHTNESS);
                    }
                    else if (values[i].StartsWith("Contrast="))
                    {
                        string[] values1 = values[i].Split('=');
                        // A value above 255, such as "Contrast=300", fails TryParse and sets
                        // CONTRAST to 0, the same as text that is not a number.
                        byte.TryParse(values1[1], out CONTRAST);
                    }
                    else if (values[i].StartsWith("Saturation="))
                    {
                        string[] values1 = values[i].Split('=');
                        // Same pattern: the text after '=' goes to SATURATION, or 0 if it does not
                        // parse as a byte.
                        byte.TryParse(values1[1], out SATURATION);
                    }
                    else if (values[i].StartsWith("Gamma="))
                    {
                        string[] values1 = values[i].Split('=');
                        // The Gamma line fills GAMMA the same way.
                        byte.TryParse(values1[1], out GAMMA);
                    }
                    else if (values[i].StartsWith("Chroma="))
                    {
                        string[] values1 = values[i].Split('=');
                        // The camera's Chroma key fills the HUE parameter, so key names and
                        // parameter names do not line up one to one.
                        byte.TryParse(values1[1], out HUE);
                    }
                    else if (values[i].StartsWith("Acutance="))
                    {
                        string[] values1 = values[i].Split('=');
                        // Likewise, the Acutance key fills SHARPNESS.
                        byte.TryParse(values1[1], out SHARPNESS);
                    }
                }
                // A caller that needs to know which of the six values actually arrived has to
                // compare them against what it passed in.
                return true;
            }
            catch (Exception)
            {
                // GetResponse throws a WebException on a timeout or on an error status such as
                // 404, so those cases end here. Such failures occur before parsing starts, so the
                // ref values keep their incoming contents.
                return false;
            }
        }

        /// <summary>
        /// Allows processing of HTTP headers without validation, like Mono does.
        /// </summary>
        public static bool SetAllowUnsafeHeaderParsing20(bool useUnsafe)
        {
            //Get the assembly that contains the internal class
            try
            {
                // SettingsSection is a public type, used here only to locate the System.Net
                // assembly that holds the internal class.
                Assembly aNetAssembly = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
                // Each reflection step is null-checked, so a missing piece falls through to the
                // final return false instead of throwing.
                if (aNetAssembly != null)
                {
                    //Use the assembly in order to get the internal type for the internal class
                    Type aSettingsSectionInternalClass = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                    // GetType by name returns null rather than throwing when the internal type is
                    // absent, and that case also ends in false.
                    if (aSettingsSectionInternalClass != null)
                    {
                        //Use the internal static property to get an instance of the internal settings class.
                        //If the static instance isn't created allready the property will create it for us.
                        object anInstance = aSettingsSectionInternalClass.InvokeMember("Section",
                        BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });
                        // The field is an instance field, so it must be set on the object returned
                        // by the static Section property and not on the type itself.
                        if (anInstance != null)
                        {
                            //Locate the private bool field that tells the framework if unsafe header parsing is allowed
                            FieldInfo aUseUnsafeHeaderParsing = aSettingsSectionInternalClass.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                            // GetField returns null if no private instance field has this exact
                            // name. Nothing is then changed, and the method returns false.
                            if (aUseUnsafeHeaderParsing != null)
                            {
                                // The setting affects HttpWebRequest in the whole process, not
                                // just the request that follows, and it stays set until changed
                                // again.
                                aUseUnsafeHeaderParsing.SetValue(anInstance, useUnsafe);
                                // True is returned only after SetValue has written useUnsafe.
                                // Calling again with false through the same path turns the relaxed
                                // parsing back off.
                                return true;
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            // Reached when any lookup returns null or any reflection call throws. The catch
            // swallows the exception, so callers see only false and the framework flag keeps its
            // previous value.
            return false;
        }

        /// <summary>
        /// Sends the command named by paramcmd to the camera. Back in the document, this command
        /// resets one video setting to its default. On success, value receives the integer the
        /// camera returns between &lt;ctrl&gt; and &lt;/ctrl&gt;. On any failure, the exception
        /// text is shown in a message box, value is left unchanged, and the method returns false.
        /// </summary>
        private bool HttpSetVideoParams_To_Defulat(string sIP, string paramcmd, ref int value)
        {
            // As in the settings read, one try covers the whole exchange, but here the catch also
            // reports the error.
            try
            {
                // This must run before GetResponse, because the relaxed header parsing only
                // applies to responses read after it is set. The camera's reply headers would
                // otherwise make the request throw. The result is not checked, so the request is
                // sent either way.
                SetAllowUnsafeHeaderParsing20(true);
                // This is the same 5-second limit used by the settings read.
                int nTimeout = 5000;
                string url = "";

                // paramcmd is put into the query string as given, without escaping, so callers
                // must pass a value that is already valid in a URL.
                url = "http://" + sIP + "/webs/btnSettingEx?flag=1000&paramchannel=0&paramcmd=" + paramcmd + "&paramctrl=11000&paramstep=0&paramreserved=0&UserID=87535955&UserID=87535955";

                // The request setup mirrors the settings read: a GET over HTTP/1.0 with keep-alive
                // off, so each call uses a fresh connection.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "text/html;charset=UTF-8";
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ProtocolVersion = HttpVersion.Version10;
                httpWebRequest.Timeout = nTimeout;
                bool usingResponseStreamReader = true;

                // The empty value is replaced by ReadToEnd before it is used, because any failure
                // in GetResponse skips straight to the catch.
                string responseDataString = "";
                using (HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream(), usingResponseStreamReader))
                {
                    // The whole body is read first; the value is extracted from the full text
                    // afterwards.
                    responseDataString = streamReader.ReadToEnd();
                }
                // Skips past the opening tag so that the substring starts at the first character
                // of the value.
                int nCutIndex = responseDataString.IndexOf("<ctrl>") + "<ctrl>".Length;
                // Worked example: for the reply "xx<ctrl>42</ctrl>", IndexOf gives 2 and adding
                // the tag length of 6 gives 8, so the text that remains is "42</ctrl>".
                responseDataString = responseDataString.Substring(nCutIndex, responseDataString.Length - nCutIndex);
                // The search runs in the already-shortened text, so the index counts from the
                // start of the value. In the example it is 2, and Substring(0, 2) then leaves
                // "42".
                int nCutIndex2 = responseDataString.IndexOf("</ctrl>");
                // If "</ctrl>" is absent, IndexOf returns -1 and Substring throws. That ends in
                // the catch block and the method returns false.
                responseDataString = responseDataString.Substring(0, nCutIndex2);

                // int.Parse throws on an empty or non-numeric value, and that also ends in the
                // catch block. This differs from the settings read above, which use TryParse and
                // never throw on bad numbers.
                value = int.Parse(responseDataString);

                // int.Parse accepts a leading sign and surrounding white space, so a reply such as
                // "<ctrl> -3 </ctrl>" returns true with value −3.
                return true;
            }
            catch (Exception e)
            {
                // Unlike the settings read, this path tells the user about the failure instead of
                // only returning false. Because it calls MessageBox.Show, it must run on the UI
                // thread.
                MessageBox.Show(e.ToString());

                // The message box is modal, so the caller receives false only after the user
                // dismisses it.
                return false;
            }
        }

        #endregion
    }
}
