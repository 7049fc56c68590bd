/*
 * Turns calculation results from the drawing control of four document panels into localized text,
 * keeping one list of line arrays per panel in Measured_output1 to Measured_output4 and writing
 * one panel's results to tbResult. The add handlers parse one new entity each, translate its field
 * names and type code through oLang, store it and print it. Before that, they replay the stored
 * list when bClearResult shows another panel was on screen. DocChangeDemarcateUnitOutData rebuilds
 * the selected panel's list from the full calculation text. pnDoc1_OnCalcEntityChanged hides or
 * restores entries by list position, using Measured_delSave1 as a last-in first-out store.
 */
using System;
using System.Media;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.XPath;

using AxKoDrawLib;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Clears cfleangth, cfname and cftxt and puts the event's screen_length, as text, into
        /// cfPix, so after each event only that one field holds a value.
        /// </summary>
        private void pnDoc3_OnCreateDemarcate(object sender, _DKoDrawEvents_OnCreateDemarcateEvent e)
        {
            cf.cfleangth.Text = "";
            cf.cfname.Text = "";
            cf.cfPix.Text = e.screen_length.ToString();
            cf.cftxt.Text = "";
        }

        /// <summary>
        /// Same reset as the pnDoc3 handler, driven by the fourth panel's event: three fields
        /// emptied, cfPix set to the screen length.
        /// </summary>
        private void pnDoc4_OnCreateDemarcate(object sender, _DKoDrawEvents_OnCreateDemarcateEvent e)
        {
            cf.cfleangth.Text = "";
            cf.cfname.Text = "";
            cf.cfPix.Text = e.screen_length.ToString();
            cf.cftxt.Text = "";
        }

        /// <summary>
        /// Rebuilds the selected window's result list and tbResult from the control's complete
        /// calculation text instead of from single events. The list is cleared first, so afterwards
        /// it holds one entry per entity segment read, placeholders included, in page order and
        /// then segment order.
        /// </summary>
        private void DocChangeDemarcateUnitOutData()
        {
            // The box is emptied rather than appended to, because every entry that should be
            // visible is written again from the page text below.
            tbResult.Text = "";
            // Window indexes 0 to 3 pair with Measured_output1 to Measured_output4, the same
            // pairing the four add handlers use with their panel numbers; any other index matches
            // no case here or in the Add switch below.
            switch (wnds.SelectedWindowIndex)
            {
                case 0:
                    Measured_output1.Clear();
                    break;
                case 1:
                    Measured_output2.Clear();
                    break;
                case 2:
                    Measured_output3.Clear();
                    break;
                case 3:
                    Measured_output4.Clear();
                    break;
            }

            // The page count is converted to a string here and parsed back to an int on every loop
            // check. The same second argument, 10, is passed here and to KoGetCalcText, so the
            // count and the pages read are asked for with the same value.
            String sRetCalcTextIndex = wnds.KoWindows[wnds.SelectedWindowIndex].KoGetCalcTextPageCount(Convert.ToInt32(10)).ToString();
            StringBuilder sb1 = new StringBuilder();
            // Pages are read from 0 up to the count minus one; a count of zero leaves the list
            // empty and tbResult blank.
            for (int i = 0; i < Convert.ToInt32(sRetCalcTextIndex); i++)
            {
                // Each page is handled on its own, but entries from all pages go into the one
                // list, so list positions run on from one page to the next.
                string strBuffer = wnds.KoWindows[wnds.SelectedWindowIndex].KoGetCalcText(i, Convert.ToInt32(10));
                string[] results;
                // Splitting on a line break followed by "id", ignoring case, cuts the page into
                // one segment per entity. Any text before the first such break becomes segment 0,
                // which the loop below never reads. The delimiter itself is consumed by the split.
                results = Regex.Split(strBuffer, "\r\nid", RegexOptions.IgnoreCase);//修改
                for (int l = 1; l < results.Length; l++)
                {
                    // Puts back the consumed line break and "id" and adds an "entity" line in
                    // front. After the later split on line breaks, parts[0] is then "entity",
                    // parts[1] begins with "id", and the segment's following lines start at index
                    // 2, the layout the add handlers also index into.
                    results[l] = "\r\nentity\r\nid" + results[l];
                    // Set before the type checks, so a page holding only skipped types still sets
                    // it.
                    alreadyMesure = true;
                    // strS is the working copy that every later check and replacement changes;
                    // results[l] keeps the prefixed text untranslated.
                    string strS = results[l];
                    // Types 55, 94 and 95 are skipped before any translation, so they are stored
                    // only as empty placeholders and not shown. This check has to run first, because the type replacement
                    // below would remove the "type=55" text it looks for.
                    int nResult = strS.IndexOf("type=55");
                    // IndexOf looks through the whole segment, so the match counts wherever the
                    // text appears, not only on the type line.
                    if (nResult > -1){
                        //标注线
                        AddSkippedEntityPlaceholder();
                        // continue moves on to the next segment, so a skipped entity gets no
                        // translation and no text in tbResult.
                        continue;
                    }
                    //测量
                    int mResult = strS.IndexOf("type=94");
                    if (mResult > -1)
                    {
                        AddSkippedEntityPlaceholder();
                        continue;
                    }
                    int mResult2 = strS.IndexOf("type=95");
                    if (mResult2 > -1)
                    {
                        AddSkippedEntityPlaceholder();
                        continue;
                    }
                    // These are plain, case-sensitive substring replacements applied in this fixed
                    // order to the whole segment. A key therefore also changes inside longer
                    // words, and each later key is also applied to text inserted by an earlier
                    // translation.
                    strS = strS.Replace("length", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
                    strS = strS.Replace("perimeter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
                    strS = strS.Replace("calcCircumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_calcCircumference"));
                    strS = strS.Replace("circumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_circumference"));
                    strS = strS.Replace("radius", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Radius"));
                    strS = strS.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                    strS = strS.Replace("width", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Width"));
                    strS = strS.Replace("height", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Height"));
                    strS = strS.Replace("l_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
                    strS = strS.Replace("s_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_ShortDiameter"));
                    strS = strS.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                    strS = strS.Replace("size", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Area"));
                    // "distance" is given the same ini key as "length", so distance values are
                    // labelled like lengths.
                    strS = strS.Replace("distance", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
                    // Type codes become tooltip texts from the measure section, again by substring
                    // replacement over the whole segment, unlike the add handlers, which translate
                    // only an exact match on parts[2]. A code with no line here, such as type=84,
                    // stays as raw text.
                    strS = strS.Replace("type=48", oLang.oReadLangFromIni("measure", "ToolTipText_bt1"));
                    strS = strS.Replace("type=49", oLang.oReadLangFromIni("measure", "ToolTipText_bt5"));
                    strS = strS.Replace("type=50", oLang.oReadLangFromIni("measure", "ToolTipText_bt12"));
                    strS = strS.Replace("type=51", oLang.oReadLangFromIni("measure", "ToolTipText_bt13"));
                    strS = strS.Replace("type=52", oLang.oReadLangFromIni("measure", "ToolTipText_bt7"));
                    strS = strS.Replace("type=53", oLang.oReadLangFromIni("measure", "ToolTipText_bt6"));
                    strS = strS.Replace("type=54", oLang.oReadLangFromIni("measure", "ToolTipText_bt4"));
                    strS = strS.Replace("type=55", oLang.oReadLangFromIni("measure", "ToolTipText_bt0"));
                    strS = strS.Replace("type=56", oLang.oReadLangFromIni("measure", "ToolTipText_bt10"));
                    strS = strS.Replace("type=57", oLang.oReadLangFromIni("measure", "ToolTipText_bt9"));
                    strS = strS.Replace("type=58", oLang.oReadLangFromIni("measure", "ToolTipText_bt16"));
                    strS = strS.Replace("type=59", oLang.oReadLangFromIni("measure", "ToolTipText_bt2"));
                    strS = strS.Replace("type=83", oLang.oReadLangFromIni("measure", "ToolTipText_bt8"));
                    strS = strS.Replace("type=85", oLang.oReadLangFromIni("measure", "ToolTipText_bt15"));
                    strS = strS.Replace("type=86", oLang.oReadLangFromIni("measure", "ToolTipText_bt14"));
                    strS = strS.Replace("type=87", oLang.oReadLangFromIni("measure", "ToolTipText_bt19"));
                    strS = strS.Replace("type=88", oLang.oReadLangFromIni("measure", "ToolTipText_bt18"));
                    strS = strS.Replace("type=89", oLang.oReadLangFromIni("measure", "ToolTipText_bt17"));
                    strS = strS.Replace("type=90", oLang.oReadLangFromIni("measure", "ToolTipText_bt3"));
                    // type=91 reads the same key as type=57, so both types show the same label.
                    strS = strS.Replace("type=91", oLang.oReadLangFromIni("measure", "ToolTipText_bt9"));
                    // Removing "index=" leaves only the number on the index line, which the output
                    // below prints before the type label.
                    strS = strS.Replace("index=", "");
                    // If the marker stood on a line of its own, that line is now empty and the
                    // split below discards it, so it cannot shift the part indexes.
                    strS = strS.Replace("[entity]", "");//添加
                    // RemoveEmptyEntries drops blank lines, including the one from the leading
                    // line break, so indexes count only non-empty lines. parts[2] and parts[3] are
                    // read below without a length check, so a segment yielding fewer than four
                    // lines throws IndexOutOfRangeException.
                    string[] parts = strS.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    //change demark
                    switch (wnds.SelectedWindowIndex)
                    {
                        // Uses the same window index that chose the list cleared at the top, so
                        // entries go back into that list in segment order.
                        case 0:
                            Measured_output1.Add(parts);
                            break;
                        case 1:
                            Measured_output2.Add(parts);
                            break;
                        case 2:
                            Measured_output3.Add(parts);
                            break;
                        case 3:
                            Measured_output4.Add(parts);
                            break;
                    }
                    // The TalmeLix product name selects label-only output; otherwise the index
                    // value is written directly before the label with no separator, while the add
                    // handlers put a dot between them.
                    if (Application.ProductName == "TalmeLix")
                    {
                        tbResult.AppendText(parts[2]);          
                    }
                    else
                    {
                        tbResult.AppendText(parts[3] + parts[2]);
                    }
                    tbResult.AppendText("\r\n");
                    // Lines from index 4 on are the translated values; each goes on its own line
                    // without the three-space indent the add handlers use, and one more line break
                    // separates entities.
                    for (int j = 4; j < parts.Length; j++)
                    {
                        tbResult.AppendText(parts[j]);
                        tbResult.AppendText("\r\n");
                    }
                    tbResult.AppendText("\r\n");
                }
            }
        }
        

        /// <summary>
        /// Stores an empty entry for a skipped entity so list positions keep matching the
        /// calculation indexes. Its blank index line keeps it hidden.
        /// </summary>
        private void AddSkippedEntityPlaceholder()
        {
            // Four elements cover indexes 0 to 3, the highest fixed index any reader here uses, so
            // code reading parts[2] or parts[3] never runs past the end, and the value loops that
            // start at 4 print nothing for it.
            string[] placeholder = new string[] { "", "", "", "" };
            // Chooses the list by the same window index as DocChangeDemarcateUnitOutData, so the
            // placeholder lands in the list that method is filling.
            switch (wnds.SelectedWindowIndex)
            {
                case 0:
                    Measured_output1.Add(placeholder);
                    break;
                case 1:
                    Measured_output2.Add(placeholder);
                    break;
                case 2:
                    Measured_output3.Add(placeholder);
                    break;
                case 3:
                    Measured_output4.Add(placeholder);
                    break;
            }
        }

        /// <summary>
        /// Handles one new calculation entity on the first panel. e.sContent is translated and
        /// split into lines, stored as one entry in Measured_output1, printed at the end of
        /// tbResult, and then the result tab is brought forward. The other three panels' handlers
        /// repeat these steps with their own list and panel number.
        /// </summary>
        private void pnDoc1_OnAddCalcEntity(object sender, _DKoDrawEvents_OnAddCalcEntityEvent e)
        {
            // This panel's number, compared with bClearResult, which holds the number of the panel
            // whose results tbResult last showed.
            int measureType = 0;
            // When the box shows another panel, it is cleared and refilled from this panel's
            // stored entries before the new one is added, so it lists one panel at a time. For
            // example, after an add on the second panel, bClearResult is 1; an add here then
            // clears the box, sets it to 0 and replays Measured_output1.
            if (bClearResult != measureType)
            {
                tbResult.Text = "";
                bClearResult = 0;
                // With an empty list the box simply stays cleared and only the new entry is
                // printed.
                if (Measured_output1.Count > 0)
                {
                    for (int j = 0; j < Measured_output1.Count; j++)
                    {
                        // The replay format differs from the live one below: index and label are
                        // joined with no dot and end in a colon, and value lines get no indent.
                        // Entries are not filtered, so a placeholder or a hidden entry prints as a
                        // line holding only a colon.
                        tbResult.AppendText(Measured_output1[j][3] + Measured_output1[j][2] + ":");
                        tbResult.AppendText("\r\n");
                        for (int i = 4; i < Measured_output1[j].Length; i++)
                        {
                            tbResult.AppendText(Measured_output1[j][i]);
                            tbResult.AppendText("\r\n");
                        }
                        tbResult.AppendText("\r\n");
                    }
                }
            }
            // Field names are translated with the same ordered substring replacements as in
            // DocChangeDemarcateUnitOutData; the type code is handled after the split instead.
            string sRet = e.sContent;
            sRet = sRet.Replace("length", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
            sRet = sRet.Replace("perimeter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
            sRet = sRet.Replace("calcCircumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_calcCircumference"));
            sRet = sRet.Replace("circumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_circumference"));
            sRet = sRet.Replace("radius", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Radius"));
            sRet = sRet.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
            sRet = sRet.Replace("width", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Width"));
            sRet = sRet.Replace("height", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Height"));
            sRet = sRet.Replace("l_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
            sRet = sRet.Replace("s_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_ShortDiameter"));
            sRet = sRet.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
            sRet = sRet.Replace("size", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Area"));
            sRet = sRet.Replace("distance", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
            // parts[2] is expected to be the whole type line and parts[3] the index line; content
            // with fewer than four non-empty lines throws IndexOutOfRangeException on the next
            // statement.
            string[] parts = sRet.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Only an exact match of the whole line is translated, and type=55 is translated here
            // rather than skipped. A line matching no case, for example type=94, is stored and
            // shown unchanged.
            switch (parts[2])
            {
                case "type=48":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt1");
                    break;
                case "type=49":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt5");
                    break;
                case "type=50":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt12");
                    break;
                case "type=51":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt13");
                    break;
                case "type=52":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt7");
                    break;

                case "type=53":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt6");
                    break;
                case "type=54":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt4");
                    break;
                case "type=55":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt0");
                    break;
                case "type=56":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt10");
                    break;
                case "type=57":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt9");
                    break;

                case "type=58":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt16");
                    break;
                case "type=59":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt2");
                    break;
                case "type=83":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt8");
                    break;
                case "type=85":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt15");
                    break;
                case "type=86":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt14");
                    break;

                case "type=87":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt19");
                    break;
                case "type=88":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt18");
                    break;
                case "type=89":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt17");
                    break;
                case "type=90":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt3");
                    break;
                case "type=91":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt9");
                    break;
            }
            // Only the index line loses "index=". For example, lines entity, id=7, type=48,
            // index=2, length=10 give parts[3] "2", parts[2] the ToolTipText_bt1 text and parts[4]
            // the translated length word followed by "=10".
            parts[3] = parts[3].Replace("index=", "");
            // The array itself is stored, so the blanking in pnDoc1_OnCalcEntityChanged later
            // edits this same entry in place. That handler reaches it as nCalcIndex minus one.
            Measured_output1.Add(parts);
            if (Application.ProductName == "TalmeLix")
            {
                tbResult.AppendText(parts[2]);
                tbResult.AppendText("\r\n");
            }
            else
            {
                // Live output puts a dot between index and label and indents each value line by
                // three spaces; the example above prints "2." followed by the label, then the
                // indented length line.
                tbResult.AppendText(parts[3] + "." + parts[2]);
                tbResult.AppendText("\r\n");
            }
            for (int i = 4; i < parts.Length; i++)
            {
                tbResult.AppendText("   " + parts[i]);
                tbResult.AppendText("\r\n");
            }
            tbResult.AppendText("\r\n");
            // Tab 1 of TabPicMes is selected so the new result is in view; the check only avoids
            // setting an index that is already selected.
            if (TabPicMes.SelectedIndex != 1)
            {
                TabPicMes.SelectedIndex=1;
            }
        }

        /// <summary>
        /// Second-panel form of the add handler: panel number 1 and list Measured_output2, with the
        /// same parsing, translation, storage and output steps as the first panel.
        /// </summary>
        private void pnDoc2_OnAddCalcEntity(object sender, _DKoDrawEvents_OnAddCalcEntityEvent e)
        {
            int measureType = 1;
            // A change from another panel replays Measured_output2 in the colon format before the
            // new entry is appended.
            if (bClearResult != measureType)
            {
                tbResult.Text = "";
                bClearResult = 1;
                if (Measured_output2.Count > 0)
                {
                    for (int j = 0; j < Measured_output2.Count; j++)
                    {
                        tbResult.AppendText(Measured_output2[j][3] + Measured_output2[j][2] + ":");
                        tbResult.AppendText("\r\n");
                        for (int i = 4; i < Measured_output2[j].Length; i++)
                        {
                            tbResult.AppendText(Measured_output2[j][i]);
                            tbResult.AppendText("\r\n");
                        }
                        tbResult.AppendText("\r\n");
                    }
                }
            }
            string sRet = e.sContent;
            sRet = sRet.Replace("length", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
            sRet = sRet.Replace("perimeter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
            sRet = sRet.Replace("calcCircumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_calcCircumference"));
            sRet = sRet.Replace("circumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_circumference"));
            sRet = sRet.Replace("radius", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Radius"));
            sRet = sRet.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
            sRet = sRet.Replace("width", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Width"));
            sRet = sRet.Replace("height", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Height"));
            sRet = sRet.Replace("l_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
            sRet = sRet.Replace("s_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_ShortDiameter"));
            sRet = sRet.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
            sRet = sRet.Replace("size", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Area"));
            sRet = sRet.Replace("distance", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
            string[] parts = sRet.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Same exact-line type translation as on the first panel; codes with no case keep
            // their raw type= text.
            switch (parts[2])
            {
                case "type=48":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt1");
                    break;
                case "type=49":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt5");
                    break;
                case "type=50":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt12");
                    break;
                case "type=51":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt13");
                    break;
                case "type=52":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt7");
                    break;

                case "type=53":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt6");
                    break;
                case "type=54":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt4");
                    break;
                case "type=55":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt0");
                    break;
                case "type=56":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt10");
                    break;
                case "type=57":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt9");
                    break;

                case "type=58":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt16");
                    break;
                case "type=59":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt2");
                    break;
                case "type=83":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt8");
                    break;
                case "type=85":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt15");
                    break;
                case "type=86":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt14");
                    break;

                case "type=87":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt19");
                    break;
                case "type=88":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt18");
                    break;
                case "type=89":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt17");
                    break;
                case "type=90":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt3");
                    break;
                case "type=91":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt9");
                    break;
            }
            parts[3] = parts[3].Replace("index=", "");
            Measured_output2.Add(parts);
            if (Application.ProductName == "TalmeLix")
            {
                tbResult.AppendText(parts[2]);
                tbResult.AppendText("\r\n");
            }
            else
            {
                tbResult.AppendText(parts[3] + "." + parts[2]);
                tbResult.AppendText("\r\n");
            }
            for (int i = 4; i < parts.Length; i++)
            {
                tbResult.AppendText("   " + parts[i]);
                tbResult.AppendText("\r\n");
            }
            tbResult.AppendText("\r\n");
            if (TabPicMes.SelectedIndex != 1)
            {
                TabPicMes.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Third-panel form of the add handler, with panel number 2 and Measured_output3.
        /// </summary>
        private void pnDoc3_OnAddCalcEntity(object sender, _DKoDrawEvents_OnAddCalcEntityEvent e)
        {
            int measureType = 2;
            if (bClearResult != measureType)
            {
                tbResult.Text = "";
                // From here on, further adds on this panel only append, with no replay, until
                // another panel's add changes bClearResult.
                bClearResult = 2;
                if (Measured_output3.Count > 0)
                {
                    for (int j = 0; j < Measured_output3.Count; j++)
                    {
                        tbResult.AppendText(Measured_output3[j][3] + Measured_output3[j][2] + ":");
                        tbResult.AppendText("\r\n");
                        for (int i = 4; i < Measured_output3[j].Length; i++)
                        {
                            tbResult.AppendText(Measured_output3[j][i]);
                            tbResult.AppendText("\r\n");
                        }
                        tbResult.AppendText("\r\n");
                    }
                }
            }
            string sRet = e.sContent;
            sRet = sRet.Replace("length", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
            sRet = sRet.Replace("perimeter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
            sRet = sRet.Replace("calcCircumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_calcCircumference"));
            sRet = sRet.Replace("circumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_circumference"));
            sRet = sRet.Replace("radius", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Radius"));
            sRet = sRet.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
            sRet = sRet.Replace("width", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Width"));
            sRet = sRet.Replace("height", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Height"));
            sRet = sRet.Replace("l_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
            sRet = sRet.Replace("s_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_ShortDiameter"));
            sRet = sRet.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
            sRet = sRet.Replace("size", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Area"));
            sRet = sRet.Replace("distance", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
            string[] parts = sRet.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            switch (parts[2])
            {
                case "type=48":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt1");
                    break;
                case "type=49":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt5");
                    break;
                case "type=50":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt12");
                    break;
                case "type=51":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt13");
                    break;
                case "type=52":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt7");
                    break;

                case "type=53":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt6");
                    break;
                case "type=54":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt4");
                    break;
                case "type=55":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt0");
                    break;
                case "type=56":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt10");
                    break;
                case "type=57":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt9");
                    break;

                case "type=58":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt16");
                    break;
                case "type=59":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt2");
                    break;
                case "type=83":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt8");
                    break;
                case "type=85":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt15");
                    break;
                case "type=86":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt14");
                    break;

                case "type=87":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt19");
                    break;
                case "type=88":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt18");
                    break;
                case "type=89":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt17");
                    break;
                case "type=90":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt3");
                    break;
                case "type=91":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt9");
                    break;
            }
            parts[3] = parts[3].Replace("index=", "");
            Measured_output3.Add(parts);
            // The product-name check chooses label-only output here as on the other panels.
            if (Application.ProductName == "TalmeLix")
            {
                tbResult.AppendText(parts[2]);
                tbResult.AppendText("\r\n");
            }
            else
            {
                tbResult.AppendText(parts[3] + "." + parts[2]);
                tbResult.AppendText("\r\n");
            }
            for (int i = 4; i < parts.Length; i++)
            {
                tbResult.AppendText("   " + parts[i]);
                tbResult.AppendText("\r\n");
            }
            tbResult.AppendText("\r\n");
            if (TabPicMes.SelectedIndex != 1)
            {
                TabPicMes.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Fourth-panel form of the add handler, with panel number 3 and Measured_output4.
        /// </summary>
        private void pnDoc4_OnAddCalcEntity(object sender, _DKoDrawEvents_OnAddCalcEntityEvent e)
        {
            int measureType = 3;
            if (bClearResult != measureType)
            {
                tbResult.Text = "";
                bClearResult = 3;
                if (Measured_output4.Count > 0)
                {
                    for (int j = 0; j < Measured_output4.Count; j++)
                    {
                        tbResult.AppendText(Measured_output4[j][3] + Measured_output4[j][2] + ":");
                        tbResult.AppendText("\r\n");
                        for (int i = 4; i < Measured_output4[j].Length; i++)
                        {
                            tbResult.AppendText(Measured_output4[j][i]);
                            tbResult.AppendText("\r\n");
                        }
                        tbResult.AppendText("\r\n");
                    }
                }
            }
            string sRet = e.sContent;
            sRet = sRet.Replace("length", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
            sRet = sRet.Replace("perimeter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
            sRet = sRet.Replace("calcCircumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_calcCircumference"));
            sRet = sRet.Replace("circumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_circumference"));
            sRet = sRet.Replace("radius", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Radius"));
            sRet = sRet.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
            sRet = sRet.Replace("width", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Width"));
            sRet = sRet.Replace("height", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Height"));
            sRet = sRet.Replace("l_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
            sRet = sRet.Replace("s_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_ShortDiameter"));
            sRet = sRet.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
            sRet = sRet.Replace("size", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Area"));
            sRet = sRet.Replace("distance", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
            string[] parts = sRet.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            switch (parts[2])
            {
                case "type=48":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt1");
                    break;
                case "type=49":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt5");
                    break;
                case "type=50":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt12");
                    break;
                case "type=51":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt13");
                    break;
                case "type=52":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt7");
                    break;

                case "type=53":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt6");
                    break;
                case "type=54":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt4");
                    break;
                case "type=55":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt0");
                    break;
                case "type=56":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt10");
                    break;
                case "type=57":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt9");
                    break;

                case "type=58":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt16");
                    break;
                case "type=59":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt2");
                    break;
                case "type=83":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt8");
                    break;
                case "type=85":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt15");
                    break;
                case "type=86":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt14");
                    break;

                case "type=87":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt19");
                    break;
                case "type=88":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt18");
                    break;
                case "type=89":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt17");
                    break;
                case "type=90":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt3");
                    break;
                case "type=91":
                    parts[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt9");
                    break;
            }
            parts[3] = parts[3].Replace("index=", "");
            Measured_output4.Add(parts);
            if (Application.ProductName == "TalmeLix")
            {
                tbResult.AppendText(parts[2]);
                tbResult.AppendText("\r\n");
            }
            else
            {
                tbResult.AppendText(parts[3] + "." + parts[2]);
                tbResult.AppendText("\r\n");
            }
            for (int i = 4; i < parts.Length; i++)
            {
                tbResult.AppendText("   " + parts[i]);
                tbResult.AppendText("\r\n");
            }
            tbResult.AppendText("\r\n");
            if (TabPicMes.SelectedIndex != 1)
            {
                TabPicMes.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Keeps Measured_output1 and tbResult in step when an existing calculation entity on the
        /// first panel changes. e.nCalcIndex is treated as 1-based, so index 1 is list position 0;
        /// an index of 0 or above Count throws ArgumentOutOfRangeException from the list.
        /// </summary>
        private void pnDoc1_OnCalcEntityChanged(object sender, _DKoDrawEvents_OnCalcEntityChangedEvent e)
        {
            //change demark data 
            switch (e.nChangeType)
            {
                // Change types 0, 2 and 3 hide the entry: a copy of the array is pushed onto
                // Measured_delSave1, then elements from index 2 on are set to empty. Elements 0
                // and 1 stay and the entry keeps its slot, so later positions do not move. With
                // nCalcIndex 3, position 2 becomes entity, its id line, then empty strings.
                case 0:
                case 2:
                case 3:
                    // Clone makes a new array, so blanking the stored entry leaves the saved copy
                    // intact.
                    Measured_delSave1.Add((string[])Measured_output1[(e.nCalcIndex - 1)].Clone());
                    for (int i = 2; i < Measured_output1[(e.nCalcIndex - 1)].Length; i++)
                    {
                        Measured_output1[(e.nCalcIndex - 1)][i] = "";
                    }
                    break;
                // Change types 1 and 4 copy the most recent saved array back into elements 2
                // onward of the given entry and pop it. The copy is picked by stack position, not
                // by nCalcIndex, so restores must arrive in the reverse order of the hides; an
                // empty Measured_delSave1 makes the index -1 and throws.
                case 1:
                case 4:
                    for (int i = 2; i < Measured_output1[(e.nCalcIndex - 1)].Length; i++)
                    {
                        // String.Clone returns the same instance, so this copies references, which
                        // is enough because strings cannot change.
                        Measured_output1[(e.nCalcIndex - 1)][i] = (string)Measured_delSave1[Measured_delSave1.Count - 1][i].Clone();
                    }
                    Measured_delSave1.RemoveAt(Measured_delSave1.Count - 1);
                    break;
            }
            // Any other change type leaves the list as it is but still redraws the box. The redraw
            // writes Measured_output1 whatever bClearResult holds, and bClearResult is not changed
            // here.
            tbResult.Text = "";
            for (int j = 0; j < Measured_output1.Count; j++)
            {
                // Entries whose index element is empty are left out: both hidden entries and
                // placeholders from DocChangeDemarcateUnitOutData have one, so they produce no
                // lines.
                if (!string.IsNullOrEmpty(Measured_output1[j][3]))
                {
                    
                    // The same TalmeLix rule as in the add handlers: label only, otherwise index,
                    // a dot and the label.
                    if (Application.ProductName == "TalmeLix")
                    {
                        tbResult.AppendText(Measured_output1[j][2]);
                        tbResult.AppendText("\r\n");
                    }
                    else
                    {
                        tbResult.AppendText(Measured_output1[j][3] + "." + Measured_output1[j][2]);
                        tbResult.AppendText("\r\n");
                    }
                    for (int i = 4; i < Measured_output1[j].Length; i++)
                    {
                        if (!string.IsNullOrEmpty(Measured_output1[j][i]))
                        {
                           
                            tbResult.AppendText("   " + Measured_output1[j][i]);
                            tbResult.AppendText("\r\n");
                        }
                    }
                    // A blank line after each shown entry keeps the spacing the add handlers
                    // produce.
                    tbResult.AppendText("\r\n");
                }
            }
        }

    }
}
