/*
 * Fourteen parameterless methods of the partial MainForm each load one fixed table of four entries
 * into the drawing controls. Each method sets a screen width and height, then walks indexes 0 to
 * 3. For each index it fills a seven-slot object array from literals and passes the converted
 * values to KoAddDemarcate, first on every AxKoDraw in wnds.KoWindows and then on MultipleScreen.
 * The methods share only those two targets, none calls another, and none reads anything left
 * behind by an earlier one. Each method name carries a resolution, and it matches the nScreenCX
 * and nScreenCY that method passes.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using AxKoDrawLib;
using Veltetec;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;

using System.Runtime.CompilerServices;
using System.Security.Cryptography;
#pragma warning disable CS1591

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Loads the four CX23-named entries for a 1920 by 1080 screen. Each loop pass builds one
        /// entry and hands it to every target before the next index starts, so every target
        /// receives index 0 first and index 3 last.
        /// </summary>
        private void USB_1200_olympus_cx23N2_Res1920x1080_Default_DiaoDin()
        {
            // The screen width and height sent with all four entries. They are locals, so changing
            // them touches only this method's table.
            int nScreenCX = 1920, nScreenCY = 1080;
            // Indexes 0 to 3 map one to one onto the switch cases below. The index also becomes
            // the first KoAddDemarcate argument, so entries are keyed 0, 1, 2, 3 in that order.
            for (int i = 0; i < 4; i++)
            {
                // Slot layout read by the calls below: 0 is the index text, 1 the entry name, 2
                // the text parsed as the float argument, 3 the text converted to the second (int)
                // argument, 4 the text for the fifth argument, 5 the tag string, and 6 a boxed
                // int. A fresh array per pass keeps one entry's values from carrying into the
                // next.
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        // Index 0 traces to KoAddDemarcate(0, 550, 1000f, 3, 0, "CX23_4X", 1920,
                        // 1080, "#EDU#DiaoDin"). The text "550" in slot 3 becomes the int 550, and
                        // "1000" in slot 2 becomes the float 1000.
                        obj[0] = i.ToString(); obj[1] = "CX23_4X"; obj[2] = "1000".ToString(); obj[3] = "550".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        obj[0] = i.ToString(); obj[1] = "CX23_10X"; obj[2] = "1000".ToString(); obj[3] = "1366".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        // Slots 4, 5 and 6 hold "0", "#EDU#DiaoDin" and 3 in every row of every
                        // table here. Only the name, the float and the int second argument change
                        // from row to row.
                        obj[0] = i.ToString(); obj[1] = "CX23_40X"; obj[2] = "100".ToString(); obj[3] = "550".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        obj[0] = i.ToString(); obj[1] = "CX23_100X"; obj[2] = "100".ToString(); obj[3] = "1360".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    // Never reached while the loop stops at 3. If the bound were raised, obj would
                    // stay all null: Convert.ToInt32(null) gives 0 for the first two arguments,
                    // but obj[2].ToString() then throws NullReferenceException, so no target would
                    // receive that index.
                    default:
                        break;
                }
                // wnds.KoWindows may hold any number of controls, and each gets its own call with
                // identical arguments. If it is empty, only MultipleScreen receives the entry.
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    // Argument order differs from slot order: slot 3 goes second, slot 2 third,
                    // and slot 6 fourth, ahead of slot 4. Slot 0 round-trips i through text and
                    // back to the same int, and slot 6 turns 3 into "3" and back to 3. float.Parse
                    // uses the current culture; the whole-number texts here read the same in any
                    // culture, but a fractional value would depend on the decimal separator.
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                // Called after the per-window loop with the same arguments, so MultipleScreen is
                // updated once per index, after all windows have that entry.
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());

            }
        }
        /// <summary>
        /// The same loop as the CX23 table, but with EiE100-named entries and a 4000 by 3000
        /// screen.
        /// </summary>
        private void USB_1200_NiKon_EiE100N2_Res4000x3000_Default_DiaoDin()
        {
            int nScreenCX = 4000, nScreenCY = 3000;
            // Four passes, one per name suffix in the order 4X, 10X, 40X, 100X.
            for (int i = 0; i < 4; i++)
            {
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        // Index 0 traces to KoAddDemarcate(0, 1217, 1000f, 3, 0, "EiE100_4X",
                        // 4000, 3000, "#EDU#DiaoDin").
                        obj[0] = i.ToString(); obj[1] = "EiE100_4X"; obj[2] = "1000".ToString(); obj[3] = "1217".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        obj[0] = i.ToString(); obj[1] = "EiE100_10X"; obj[2] = "1000".ToString(); obj[3] = "3070".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        // Indexes 0 and 1 pass the float 1000 and indexes 2 and 3 pass 100. Every
                        // USB table in this class follows that split; the IPC tables use other
                        // splits.
                        obj[0] = i.ToString(); obj[1] = "EiE100_40X"; obj[2] = "100".ToString(); obj[3] = "1226".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        obj[0] = i.ToString(); obj[1] = "EiE100_100X"; obj[2] = "100".ToString(); obj[3] = "3087".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    default:
                        break;
                }
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
            }
        }
        /// <summary>
        /// EiE100 entries for a 3840 by 2160 screen. Apart from the screen size, only the slot-3
        /// integers differ from the 4000 by 3000 table.
        /// </summary>
        private void USB_1200_NiKon_EiE100N2_Res3840x2160_Default_DiaoDin()
        {
            int nScreenCX = 3840, nScreenCY = 2160;
            for (int i = 0; i < 4; i++)
            {
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        // Index 0 passes 584 here, where the 4000 by 3000 table passes 1217. Each
                        // table carries its own literal integers, and nothing in this code scales
                        // one resolution's values into another.
                        obj[0] = i.ToString(); obj[1] = "EiE100_4X"; obj[2] = "1000".ToString(); obj[3] = "584".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        obj[0] = i.ToString(); obj[1] = "EiE100_10X"; obj[2] = "1000".ToString(); obj[3] = "2699".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        obj[0] = i.ToString(); obj[1] = "EiE100_40X"; obj[2] = "100".ToString(); obj[3] = "1177".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        obj[0] = i.ToString(); obj[1] = "EiE100_100X"; obj[2] = "100".ToString(); obj[3] = "2963".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    default:
                        break;
                }
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
            }
        }
        /// <summary>
        /// EiE100 entries for a 2592 by 1944 screen, with the usual 1000, 1000, 100, 100 floats.
        /// </summary>
        private void USB_1200_NiKon_EiE100N2_Res2592x1944_Default_DiaoDin()
        {
            int nScreenCX = 2592, nScreenCY = 1944;
            for (int i = 0; i < 4; i++)
            {
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        obj[0] = i.ToString(); obj[1] = "EiE100_4X"; obj[2] = "1000".ToString(); obj[3] = "1051".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        obj[0] = i.ToString(); obj[1] = "EiE100_10X"; obj[2] = "1000".ToString(); obj[3] = "2002".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        // Index 2 traces to KoAddDemarcate(2, 794, 100f, 3, 0, "EiE100_40X", 2592,
                        // 1944, "#EDU#DiaoDin").
                        obj[0] = i.ToString(); obj[1] = "EiE100_40X"; obj[2] = "100".ToString(); obj[3] = "794".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        obj[0] = i.ToString(); obj[1] = "EiE100_100X"; obj[2] = "100".ToString(); obj[3] = "2000".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    default:
                        break;
                }
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
            }
        }
        /// <summary>
        /// EiE100 entries for 1920 by 1080, the same screen size as the CX23 table at the top. The
        /// two tables differ only in their names and slot-3 integers.
        /// </summary>
        private void USB_1200_NiKon_EiE100N2_Res1920x1080_Default_DiaoDin()
        {
            int nScreenCX = 1920, nScreenCY = 1080;
            for (int i = 0; i < 4; i++)
            {
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        obj[0] = i.ToString(); obj[1] = "EiE100_4X"; obj[2] = "1000".ToString(); obj[3] = "437".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        obj[0] = i.ToString(); obj[1] = "EiE100_10X"; obj[2] = "1000".ToString(); obj[3] = "1484".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        obj[0] = i.ToString(); obj[1] = "EiE100_40X"; obj[2] = "100".ToString(); obj[3] = "588".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        // Index 3 traces to KoAddDemarcate(3, 1481, 100f, 3, 0, "EiE100_100X",
                        // 1920, 1080, "#EDU#DiaoDin").
                        obj[0] = i.ToString(); obj[1] = "EiE100_100X"; obj[2] = "100".ToString(); obj[3] = "1481".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    default:
                        break;
                }
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
            }
        }
        //800相机
        private void USB_800_NiKon_EiE100N2_Res3840x2160_Default_DiaoDin()
        {
            // USB_800 EiE100 table for 3840 by 2160. Indexes 0 and 2 share the integer 954 and
            // indexes 1 and 3 share 2411, so only the float (1000 versus 100) and the name set
            // each pair apart.
            int nScreenCX = 3840, nScreenCY = 2160;
            for (int i = 0; i < 4; i++)
            {
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        obj[0] = i.ToString(); obj[1] = "EiE100_4X"; obj[2] = "1000".ToString(); obj[3] = "954".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        obj[0] = i.ToString(); obj[1] = "EiE100_10X"; obj[2] = "1000".ToString(); obj[3] = "2411".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        // Same integer as index 0, but with float 100 instead of 1000, so this
                        // call is KoAddDemarcate(2, 954, 100f, 3, 0, "EiE100_40X", 3840, 2160,
                        // "#EDU#DiaoDin").
                        obj[0] = i.ToString(); obj[1] = "EiE100_40X"; obj[2] = "100".ToString(); obj[3] = "954".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        obj[0] = i.ToString(); obj[1] = "EiE100_100X"; obj[2] = "100".ToString(); obj[3] = "2411".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    default:
                        break;
                }
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
            }
        }
        /// <summary>
        /// USB_800 table for 2592 by 1944. It nearly follows the 3840 pairing: index 2 passes 860
        /// against 857 at index 0, while indexes 1 and 3 both pass 2170.
        /// </summary>
        private void USB_800_NiKon_EiE100N2_Res2592x1944_Default_DiaoDin()
        {
            int nScreenCX = 2592, nScreenCY = 1944;
            for (int i = 0; i < 4; i++)
            {
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        obj[0] = i.ToString(); obj[1] = "EiE100_4X"; obj[2] = "1000".ToString(); obj[3] = "857".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        obj[0] = i.ToString(); obj[1] = "EiE100_10X"; obj[2] = "1000".ToString(); obj[3] = "2170".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        obj[0] = i.ToString(); obj[1] = "EiE100_40X"; obj[2] = "100".ToString(); obj[3] = "860".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        obj[0] = i.ToString(); obj[1] = "EiE100_100X"; obj[2] = "100".ToString(); obj[3] = "2170".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    default:
                        break;
                }
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
            }
        }
        /// <summary>
        /// USB_800 table for 1920 by 1080. It pairs 479 for indexes 0 and 2 with 1206 for indexes 1
        /// and 3, just as the 3840 table pairs its values.
        /// </summary>
        private void USB_800_NiKon_EiE100N2_Res1920x1080_Default_DiaoDin()
        {
            int nScreenCX = 1920, nScreenCY = 1080;
            for (int i = 0; i < 4; i++)
            {
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        obj[0] = i.ToString(); obj[1] = "EiE100_4X"; obj[2] = "1000".ToString(); obj[3] = "479".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        obj[0] = i.ToString(); obj[1] = "EiE100_10X"; obj[2] = "1000".ToString(); obj[3] = "1206".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        // Index 2 repeats index 0's 479 with the float lowered to 100.
                        obj[0] = i.ToString(); obj[1] = "EiE100_40X"; obj[2] = "100".ToString(); obj[3] = "479".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        obj[0] = i.ToString(); obj[1] = "EiE100_100X"; obj[2] = "100".ToString(); obj[3] = "1206".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    default:
                        break;
                }
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
            }
        }
        //500相机
        private void USB_500_NiKon_EiE100N2_Res2592x1944_Default_DiaoDin()
        {
            // USB_500 table for 2592 by 1944. Each index passes its own integer (881, 2206, 874,
            // 2200) with the 1000, 1000, 100, 100 floats.
            int nScreenCX = 2592, nScreenCY = 1944;
            for (int i = 0; i < 4; i++)
            {
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        obj[0] = i.ToString(); obj[1] = "EiE100_4X"; obj[2] = "1000".ToString(); obj[3] = "881".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        obj[0] = i.ToString(); obj[1] = "EiE100_10X"; obj[2] = "1000".ToString(); obj[3] = "2206".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        // Index 2 traces to KoAddDemarcate(2, 874, 100f, 3, 0, "EiE100_40X", 2592,
                        // 1944, "#EDU#DiaoDin").
                        obj[0] = i.ToString(); obj[1] = "EiE100_40X"; obj[2] = "100".ToString(); obj[3] = "874".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        obj[0] = i.ToString(); obj[1] = "EiE100_100X"; obj[2] = "100".ToString(); obj[3] = "2200".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    default:
                        break;
                }
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
            }
        }
        /// <summary>
        /// USB_500 table for 1920 by 1080, with integers 652, 1634, 649 and 1630 in index order.
        /// </summary>
        private void USB_500_NiKon_EiE100N2_Res1920x1080_Default_DiaoDin()
        {
            int nScreenCX = 1920, nScreenCY = 1080;
            for (int i = 0; i < 4; i++)
            {
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        obj[0] = i.ToString(); obj[1] = "EiE100_4X"; obj[2] = "1000".ToString(); obj[3] = "652".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        // Index 1 traces to KoAddDemarcate(1, 1634, 1000f, 3, 0, "EiE100_10X",
                        // 1920, 1080, "#EDU#DiaoDin").
                        obj[0] = i.ToString(); obj[1] = "EiE100_10X"; obj[2] = "1000".ToString(); obj[3] = "1634".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        obj[0] = i.ToString(); obj[1] = "EiE100_40X"; obj[2] = "100".ToString(); obj[3] = "649".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        obj[0] = i.ToString(); obj[1] = "EiE100_100X"; obj[2] = "100".ToString(); obj[3] = "1630".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    default:
                        break;
                }
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
            }
        }

        //IPC相机标定数据
        private void IPC_1200_olympus_cx23N2_Res4000x3000_Default_DiaoDin()
        {
            // IPC_1200 CX23 table for 4000 by 3000. Its floats run 100, 1000, 100, 100, so index 0
            // traces to KoAddDemarcate(0, 93, 100f, 3, 0, "CX23_4X", 4000, 3000, "#EDU#DiaoDin").
            int nScreenCX = 4000, nScreenCY = 3000;
            for (int i = 0; i < 4; i++)
            {
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        obj[0] = i.ToString(); obj[1] = "CX23_4X"; obj[2] = "100".ToString(); obj[3] = "93".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        obj[0] = i.ToString(); obj[1] = "CX23_10X"; obj[2] = "1000".ToString(); obj[3] = "2325".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        // Index 2 passes 930 with float 100, while index 0 passes 93 with the same
                        // float.
                        obj[0] = i.ToString(); obj[1] = "CX23_40X"; obj[2] = "100".ToString(); obj[3] = "930".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        obj[0] = i.ToString(); obj[1] = "CX23_100X"; obj[2] = "100".ToString(); obj[3] = "2325".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    default:
                        break;
                }
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
            }
        }
        /// <summary>
        /// Every slot value matches the 4000 by 3000 IPC_1200 table, and only nScreenCX and
        /// nScreenCY differ. The literals are separate copies, so editing one table leaves the
        /// other unchanged.
        /// </summary>
        private void IPC_1200_olympus_cx23N2_Res3840x2160_Default_DiaoDin()
        {
            int nScreenCX = 3840, nScreenCY = 2160;
            for (int i = 0; i < 4; i++)
            {
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        obj[0] = i.ToString(); obj[1] = "CX23_4X"; obj[2] = "100".ToString(); obj[3] = "93".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        obj[0] = i.ToString(); obj[1] = "CX23_10X"; obj[2] = "1000".ToString(); obj[3] = "2325".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        // Identical to index 2 of the 4000 by 3000 IPC_1200 table: 930 with float
                        // 100.
                        obj[0] = i.ToString(); obj[1] = "CX23_40X"; obj[2] = "100".ToString(); obj[3] = "930".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        obj[0] = i.ToString(); obj[1] = "CX23_100X"; obj[2] = "100".ToString(); obj[3] = "2325".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    default:
                        break;
                }
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
            }
        }
        /// <summary>
        /// IPC_1200 table for 2592 by 1944, with floats 10000, 1000, 1000, 100. Indexes 0 and 2
        /// both pass 6028 and indexes 1 and 3 both pass 1507; the floats and names tell each pair
        /// apart.
        /// </summary>
        private void IPC_1200_olympus_cx23N2_Res2592x1944_Default_DiaoDin()
        {
            int nScreenCX = 2592, nScreenCY = 1944;
            for (int i = 0; i < 4; i++)
            {
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        // Index 0 traces to KoAddDemarcate(0, 6028, 10000f, 3, 0, "CX23_4X", 2592,
                        // 1944, "#EDU#DiaoDin"). The text "10000" parses to exactly 10000, well
                        // within the range where float holds integers exactly.
                        obj[0] = i.ToString(); obj[1] = "CX23_4X"; obj[2] = "10000".ToString(); obj[3] = "6028".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        obj[0] = i.ToString(); obj[1] = "CX23_10X"; obj[2] = "1000".ToString(); obj[3] = "1507".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        // Index 2 repeats index 0's 6028 with the float one tenth as large, 1000
                        // instead of 10000.
                        obj[0] = i.ToString(); obj[1] = "CX23_40X"; obj[2] = "1000".ToString(); obj[3] = "6028".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        obj[0] = i.ToString(); obj[1] = "CX23_100X"; obj[2] = "100".ToString(); obj[3] = "1507".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    default:
                        break;
                }
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
            }
        }
        //800相机
        private void IPC_800_olympus_cx23N2_Res3840x2160_Default_DiaoDin()
        {
            // IPC_800 table for 3840 by 2160, with floats 1000, 100, 100, 100. Indexes 0 and 2
            // both pass 1052, index 1 passes 263 and index 3 passes 2630.
            int nScreenCX = 3840, nScreenCY = 2160;
            for (int i = 0; i < 4; i++)
            {
                object[] obj = new object[7];
                switch (i)
                {
                    case 0:
                        obj[0] = i.ToString(); obj[1] = "CX23_4X"; obj[2] = "1000".ToString(); obj[3] = "1052".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 1:
                        obj[0] = i.ToString(); obj[1] = "CX23_10X"; obj[2] = "100".ToString(); obj[3] = "263".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 2:
                        // Same integer as index 0, but float 100 instead of 1000, giving
                        // KoAddDemarcate(2, 1052, 100f, 3, 0, "CX23_40X", 3840, 2160,
                        // "#EDU#DiaoDin").
                        obj[0] = i.ToString(); obj[1] = "CX23_40X"; obj[2] = "100".ToString(); obj[3] = "1052".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    case 3:
                        obj[0] = i.ToString(); obj[1] = "CX23_100X"; obj[2] = "100".ToString(); obj[3] = "2630".ToString(); obj[4] = "0".ToString(); obj[5] = "#EDU#DiaoDin"; obj[6] = 3;
                        break;
                    default:
                        break;
                }
                foreach (AxKoDraw ads in wnds.KoWindows)
                {
                    // As in every table, each window gets the entry before MultipleScreen does.
                    // Nothing here catches exceptions, so a throw from any KoAddDemarcate call
                    // ends the method, and the remaining targets and later indexes never receive
                    // their entries.
                    ads.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
                }
                MultipleScreen.KoAddDemarcate((int)(Convert.ToInt32(obj[0])), (int)(Convert.ToInt32(obj[3])), float.Parse(obj[2].ToString()), (int)(Convert.ToInt32(obj[6].ToString())), (int)(Convert.ToInt32(obj[4])), obj[1].ToString(), nScreenCX, nScreenCY, obj[5].ToString());
            }
        }
    }
}
