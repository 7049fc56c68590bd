/*
 * Applies, removes and highlights demarcation entries for the main form's measuring windows, and
 * routes the Word and Excel export buttons. A row chosen in cf.dataGV supplies an id and a unit.
 * Its id goes through KoSetDemarcate to every document window and to the active camera display,
 * either MultipleScreen or the selected network camera's KoWnd. Afterwards the demarcation text of
 * one window is parsed to rebuild cbSelectDiaoding, whose items are "name_std" strings matched on
 * the part before '_'. DocIdflag, VideoIdflag, IsFirstOpenDocDis and strDemarcate are shared
 * between these handlers, and StartSetHeaderFlag only paints Doc rows after btDocOK_Click has
 * cleared IsFirstOpenDocDis.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using Veltetec;
using System.Runtime;
using System.IO;
using oPhotoAlbum2;
using System.Runtime.InteropServices;
using AxKoDrawLib;
using System.Drawing.Imaging;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.OpenXmlFormats.Dml;
using NPOI.OpenXmlFormats.Dml.Chart;
using Word = Microsoft.Office.Interop.Word;
using System.Net.Sockets;
using System.Drawing.Drawing2D;
namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region "标定"

        #region Document  标定方法栏

        /// <summary>
        /// Reads the first selected row of cf.dataGV: column 0 is the id, 1 a name, 2 a length, 3
        /// an integer and 4 the unit text. There is no try block, so a non-numeric id, column 3 or
        /// length makes int.Parse throw out of the click handler before any window is changed.
        /// </summary>
        private void btDocOK_Click(object sender, EventArgs e) //Document
        {
            // With no selected row the outermost else shows message 38 through MsgFromIni2 and
            // nothing else happens.
            if (cf.dataGV.SelectedItems.Count != 0)
            {
                if (cf.dataGV.SelectedItems[0].Text != null)
                {
                    int flag;
                    float fDst_length = 0;

                    string strDst_value = cf.dataGV.SelectedItems[0].SubItems[2].Text;
                    // Text without a dot is parsed as a whole integer, so "12" gives 12.0.
                    // Otherwise the integer part and the fraction digits are parsed on their own.
                    if (!strDst_value.Contains("."))
                    {
                        fDst_length = int.Parse(cf.dataGV.SelectedItems[0].SubItems[2].Text);
                    }
                    else
                    {
                        string[] sArr = strDst_value.Split('.');
                        int a = sArr[1].Length;
                        int b = int.Parse(sArr[0].ToString());
                        int c = int.Parse(sArr[1].ToString());
                        // The fraction digits are scaled by ten to the power of their count, so
                        // leading zeros survive. For "12.05": a = 2, b = 12, c = 5, giving 12 + 5
                        // / 100 = 12.05.
                        fDst_length = b + c / (float)Math.Pow(10, a);
                    }

                    if (cf.dataGV.SelectedItems[0].SubItems[2].Text != null)
                    {

                        // The id is kept in DocIdflag and also reused below as VideoIdflag, so
                        // document and camera windows end up on the same demarcation.
                        DocIdflag = flag = int.Parse(cf.dataGV.SelectedItems[0].Text);
                        // Column 3 must parse as an integer. Otherwise the handler throws here,
                        // before the unit selector or any window is touched.
                        int Unitflag = int.Parse(cf.dataGV.SelectedItems[0].SubItems[3].Text);
                        string Name = cf.dataGV.SelectedItems[0].SubItems[1].Text;
                        // Unit text is lower-cased and mapped to selector index 0 to 5 (mm, cm,
                        // inch, μm, mil, thou). That is the same order as the unit codes 0 to 5 in
                        // the parsed data lines further down.
                        switch (cf.dataGV.SelectedItems[0].SubItems[4].Text.ToLower())
                        {
                            case "mm":

                                SetMesureSize = 0;
                                // The handler is detached while the index is set from code, so
                                // DocmeasurecbMeasureUnit_SelectedIndexChanged does not run for
                                // this change. Each -= / += pair leaves the subscription as it
                                // was.
                                DoccbMeasureUnit.SelectedIndexChanged -= DocmeasurecbMeasureUnit_SelectedIndexChanged;
                                DoccbMeasureUnit.SelectedIndex = 0;
                                DoccbMeasureUnit.SelectedIndexChanged += DocmeasurecbMeasureUnit_SelectedIndexChanged;
                                break;
                            case "cm":

                                SetMesureSize = 1;
                                DoccbMeasureUnit.SelectedIndexChanged -= DocmeasurecbMeasureUnit_SelectedIndexChanged;
                                DoccbMeasureUnit.SelectedIndex = 1;
                                DoccbMeasureUnit.SelectedIndexChanged += DocmeasurecbMeasureUnit_SelectedIndexChanged;
                                break;
                            case "inch":

                                SetMesureSize = 2;
                                DoccbMeasureUnit.SelectedIndexChanged -= DocmeasurecbMeasureUnit_SelectedIndexChanged;
                                DoccbMeasureUnit.SelectedIndex = 2;
                                DoccbMeasureUnit.SelectedIndexChanged += DocmeasurecbMeasureUnit_SelectedIndexChanged;
                                break;
                            case "μm":

                                SetMesureSize = 3;
                                DoccbMeasureUnit.SelectedIndexChanged -= DocmeasurecbMeasureUnit_SelectedIndexChanged;
                                DoccbMeasureUnit.SelectedIndex = 3;
                                DoccbMeasureUnit.SelectedIndexChanged += DocmeasurecbMeasureUnit_SelectedIndexChanged;
                                break;
                            case "mil":

                                SetMesureSize = 4;
                                DoccbMeasureUnit.SelectedIndexChanged -= DocmeasurecbMeasureUnit_SelectedIndexChanged;
                                DoccbMeasureUnit.SelectedIndex = 4;
                                DoccbMeasureUnit.SelectedIndexChanged += DocmeasurecbMeasureUnit_SelectedIndexChanged;
                                break;
                            case "thou":
                                SetMesureSize = 5;
                                DoccbMeasureUnit.SelectedIndexChanged -= DocmeasurecbMeasureUnit_SelectedIndexChanged;
                                DoccbMeasureUnit.SelectedIndex = 5;
                                DoccbMeasureUnit.SelectedIndexChanged += DocmeasurecbMeasureUnit_SelectedIndexChanged;
                                break;
                            default:
                                // An unknown unit string shows message 60 and returns before
                                // SaveDemarcateUnit, any window or the selector is changed.
                                MsgFromIni2(60);
                                return;
                        }

                        // Records the index just chosen: 0 for mm up to 5 for thou.
                        SaveDemarcateUnit = DoccbMeasureUnit.SelectedIndex;

                        foreach (AxKoDrawLib.AxKoDraw axKoDraw in wnds.KoWindows)
                        {
                            // When either stored image size is zero, both are reset to 1024 by
                            // 768. The test runs per window, but only its first pass can change
                            // anything.
                            if (igeHeigh == 0 || igeWidth == 0)
                            {
                                igeWidth = 1024; igeHeigh = 768;
                            }
                            // Each document window receives the same id and is then told to
                            // recalculate and redraw, so the shapes it shows use the new
                            // demarcation.
                            axKoDraw.KoSetDemarcate(DocIdflag);
                            axKoDraw.KoUpdateAllCalc();//重绘

                        }

                        // SetMesureFlag clears every row colour and paints the selected row blue.
                        // Its read of SelectedItems[0] is safe here because of the count check at
                        // the top.
                        SetMesureFlag();
                        // Once this flag is false, StartSetHeaderFlag highlights the matching row
                        // in Doc mode instead of returning early.
                        IsFirstOpenDocDis = false;
                        VideoIdflag = DocIdflag;
                        if (IsIPCAM_mode == 0)
                        {
                            // With no network camera mode active, the shared MultipleScreen
                            // display gets the id and recalculates.
                            MultipleScreen.KoSetDemarcate(VideoIdflag);
                            MultipleScreen.KoUpdateAllCalc();
                        }
                        else
                        {
                            // In network camera mode the camera window is updated only when a
                            // camera is selected and has a KoWnd. Otherwise this step is skipped
                            // without a message.
                            if (frame.SelectedCam != null)
                            {
                                if (frame.SelectedCam.KoWnd != null)
                                {
                                    frame.SelectedCam.KoWnd.KoSetDemarcate(VideoIdflag);
                                    frame.SelectedCam.KoWnd.KoUpdateAllCalc();
                                }
                            }
                        }

                        #region Preview 里面打开文件的时候，底部的Len_Ang_Radio对应值
                        // In Preview mode the selector is rebuilt from the camera side's
                        // demarcation text, because that display is the one in use.
                        if (frame.AppMode == AppMode.Preview)
                        {
                            if (IsIPCAM_mode == 0)
                            {
                                // Only the MultipleScreen text is parsed. The value read from the
                                // first document window is replaced on the next line.
                                string str1 = wnds.KoWindows[0].KoGetDemarcate();
                                str1 = MultipleScreen.KoGetDemarcate();
                                // An empty string leaves the selector items as they are. The
                                // selection step after this block still runs.
                                if (str1 != "")
                                {
                                    string[] sArr;
                                    string[] mArr;
                                    int getisploat_mode;
                                    string[] subArray;
                                    string num = "";
                                    string sName = "", sLetter = "", sUnit = "";
                                    float fDst_length1 = 0.00f, fAng = 0.00f;
                                    int igeCalib = 0;
                                    sArr = str1.Split('\n');
                                    string sTitle = sArr[0];//标题
                                    mArr = sTitle.Split(',');
                                    getisploat_mode = int.Parse(mArr[0]);

                                    string strisploat_mode = mArr[1];
                                    // The header length is decoded the same way as column 2 above,
                                    // e.g. "25.4" gives 25 + 4 / 10 = 25.4.
                                    if (!strisploat_mode.Contains("."))
                                    {
                                        fDst_length1 = int.Parse(mArr[1]);
                                    }
                                    else
                                    {
                                        string[] sArr1 = strisploat_mode.Split('.');
                                        int a = sArr1[1].Length;
                                        int b = int.Parse(sArr1[0].ToString());
                                        int c = int.Parse(sArr1[1].ToString());
                                        fDst_length1 = b + c / (float)Math.Pow(10, a);
                                    }
                                    // The loop stops one element short of the end. Text ending in
                                    // '\n' leaves an empty last element that is never parsed.
                                    // Without a trailing newline, the last entry is skipped too.
                                    for (int i = 1; i < (sArr.Length - 1); i++)
                                    {
                                        string schrData = sArr[i];//数据
                                        subArray = schrData.Split(','); //子数据

                                        sName = subArray[0];

                                        igeCalib = i;

                                        sLetter = subArray[1];

                                        // Field 2 is the only one converted to a number, through
                                        // StringToFloat. The other fields stay as text.
                                        fAng = StringToFloat(subArray[2]);
                                        num = subArray[3];
                                        sUnit = subArray[4];
                                        // Field 4 must be an integer or int.Parse throws. Code 6
                                        // skips the entry, and other codes go on to the name
                                        // check.
                                        switch (int.Parse(subArray[4]))
                                        {
                                            case 6:

                                                break;
                                            default:

                                                // Entries whose field 5 is the placeholder literal
                                                // "defaut.defalut" are left out of the selector.
                                                if (subArray[5] == "defaut.defalut")
                                                {
                                                    continue;
                                                }

                                                // Codes 0 to 5 become unit names. Any other code
                                                // except 6 keeps the raw field text in sUnit.
                                                switch (int.Parse(subArray[4]))
                                                {
                                                    case 0:
                                                        sUnit = "mm";
                                                        break;
                                                    case 1:
                                                        sUnit = "cm";
                                                        break;
                                                    case 2:
                                                        sUnit = "inch";
                                                        break;
                                                    case 3:
                                                        sUnit = "μm";
                                                        break;
                                                    case 4:
                                                        sUnit = "mil";
                                                        break;
                                                    case 5:
                                                        sUnit = "thou";
                                                        break;

                                                }

                                                string snameSTD = subArray[5];
                                                string floatlonpot = subArray[8];

                                                object[] array = new object[] { sName, snameSTD, fAng.ToString(), sLetter, sUnit, null, null, floatlonpot, num }; //创建一个数组备用

                                                bool boModify = false;
                                                // Each selector item is split on '_' and its first
                                                // part is compared with the entry's field 0. With
                                                // "3_Ruler" already listed, an entry named 3 is
                                                // skipped whatever its field 5 says, so each name
                                                // appears at most once.
                                                for (int j = 0; j < cbSelectDiaoding.Items.Count; j++)
                                                {
                                                    string str2 = cbSelectDiaoding.Items[j].ToString();
                                                    string[] sArr2 = str2.Split('_');

                                                    if (sArr2[0].ToString() == sName.ToString())
                                                    {
                                                        boModify = true;
                                                        break;
                                                    }
                                                }
                                                // A name already listed continues with the next
                                                // line. Existing items are never replaced.
                                                if (boModify)
                                                {
                                                    continue;
                                                }
                                                //把填充剂到cbselectdiaoding中
                                                cbSelectDiaoding.Items.Add(sName.ToString() + "_" + snameSTD.ToString());
                                                // This break only leaves the switch. The for loop
                                                // goes on with the next data line.
                                                break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // In network camera mode this first read is superseded by the
                                // selected camera's text after the guard below.
                                string str1 = wnds.KoWindows[0].KoGetDemarcate();

                                // With no selected network camera or no camera window the method
                                // returns here, and the selector is not updated or reselected.
                                if (frame.SelectedCam == null || frame.SelectedCam.KoWnd == null) return;
                                // This reads the selected camera's window, which was checked above.
                                str1 = frame.SelectedCam.KoWnd.KoGetDemarcate();
                                // Same parse as the Preview branch above, applied to the selected
                                // camera window's demarcation text.
                                if (str1 != "")
                                {
                                    string[] sArr;
                                    string[] mArr;
                                    int getisploat_mode;
                                    string[] subArray;
                                    string num = "";
                                    string sName = "", sLetter = "", sUnit = "";
                                    float fDst_length1 = 0.00f, fAng = 0.00f;
                                    int igeCalib = 0;
                                    sArr = str1.Split('\n');
                                    string sTitle = sArr[0];//标题
                                    mArr = sTitle.Split(',');
                                    getisploat_mode = int.Parse(mArr[0]);

                                    string strisploat_mode = mArr[1];
                                    if (!strisploat_mode.Contains("."))
                                    {
                                        fDst_length1 = int.Parse(mArr[1]);
                                    }
                                    else
                                    {
                                        string[] sArr1 = strisploat_mode.Split('.');
                                        int a = sArr1[1].Length;
                                        int b = int.Parse(sArr1[0].ToString());
                                        int c = int.Parse(sArr1[1].ToString());
                                        fDst_length1 = b + c / (float)Math.Pow(10, a);
                                    }
                                    // As above, the final split element is never parsed.
                                    for (int i = 1; i < (sArr.Length - 1); i++)
                                    {
                                        string schrData = sArr[i];//数据
                                        subArray = schrData.Split(','); //子数据

                                        sName = subArray[0];

                                        igeCalib = i;

                                        sLetter = subArray[1];

                                        fAng = StringToFloat(subArray[2]);
                                        num = subArray[3];
                                        sUnit = subArray[4];
                                        // Unit code 6 again means the entry is skipped. Any other
                                        // code checks the placeholder and then the name.
                                        switch (int.Parse(subArray[4]))
                                        {
                                            case 6:

                                                break;
                                            default:
                                                if (subArray[5] == "defaut.defalut")
                                                {
                                                    continue;
                                                }
                                                switch (int.Parse(subArray[4]))
                                                {
                                                    case 0:
                                                        sUnit = "mm";
                                                        break;
                                                    case 1:
                                                        sUnit = "cm";
                                                        break;
                                                    case 2:
                                                        sUnit = "inch";
                                                        break;
                                                    case 3:
                                                        sUnit = "μm";
                                                        break;
                                                    case 4:
                                                        sUnit = "mil";
                                                        break;
                                                    case 5:
                                                        sUnit = "thou";
                                                        break;
                                                }

                                                string snameSTD = subArray[5];


                                                string floatlonpot = subArray[8];

                                                object[] array = new object[] { sName, snameSTD, fAng.ToString(), sLetter, sUnit, null, null, floatlonpot, num }; //创建一个数组备用

                                                bool boModify = false;
                                                // The duplicate check works on the part before '_',
                                                // so an existing name blocks re-adding even with a
                                                // different field 5.
                                                for (int j = 0; j < cbSelectDiaoding.Items.Count; j++)
                                                {
                                                    string str2 = cbSelectDiaoding.Items[j].ToString();
                                                    string[] sArr2 = str2.Split('_');

                                                    if (sArr2[0].ToString() == sName.ToString())
                                                    {
                                                        boModify = true;
                                                        break;
                                                    }
                                                }
                                                if (boModify)
                                                {
                                                    continue;
                                                }
                                                //把填充剂到cbselectdiaoding中
                                                cbSelectDiaoding.Items.Add(sName.ToString() + "_" + snameSTD.ToString());
                                                // Leaves only the switch, and the parse goes on with
                                                // the next data line.
                                                break;
                                        }
                                    }
                                }
                            }
                            // Selects the item whose prefix equals VideoIdflag. There is no break,
                            // so if several match, the last one stays selected. If none match, the
                            // current selection is kept.
                            for (int i = 0; i < cbSelectDiaoding.Items.Count; i++)
                            {
                                string str2 = cbSelectDiaoding.Items[i].ToString();
                                string[] sArr2 = str2.Split('_');

                                if (sArr2[0].ToString() == VideoIdflag.ToString())
                                {
                                    cbSelectDiaoding.SelectedIndex = i;
                                }
                            }
                            #endregion
                            #region Document 里面打开文件的时候，根据相应的文本链接，到底部显示Flag数据
                        }
                        else if (frame.AppMode == AppMode.Doc)
                        {
                            // Doc mode parses the first document window's text. strDemarcate is a
                            // field, so the text stays available after the handler, and
                            // CloseSoftDiaoDinSetNoPix also writes it.
                            strDemarcate = wnds.KoWindows[0].KoGetDemarcate();
                            if (strDemarcate != "")
                            {
                                string[] sArr;
                                string[] mArr;
                                int getisploat_mode;
                                string[] subArray;
                                string num = "";
                                string sName = "", sLetter = "", sUnit = "";
                                float fDst_length1 = 0.00f, fAng = 0.00f;
                                int igeCalib = 0;
                                // The header is split and its length decoded like the Preview
                                // branch. Data lines need at least nine fields unless their unit
                                // code is 6 or field 5 is the placeholder.
                                sArr = strDemarcate.Split('\n');
                                string sTitle = sArr[0];//标题
                                mArr = sTitle.Split(',');
                                getisploat_mode = int.Parse(mArr[0]);

                                string strisploat_mode = mArr[1];
                                if (!strisploat_mode.Contains("."))
                                {
                                    fDst_length1 = int.Parse(mArr[1]);
                                }
                                else
                                {
                                    string[] sArr1 = strisploat_mode.Split('.');
                                    int a = sArr1[1].Length;
                                    int b = int.Parse(sArr1[0].ToString());
                                    int c = int.Parse(sArr1[1].ToString());
                                    fDst_length1 = b + c / (float)Math.Pow(10, a);
                                }
                                // The last element after the split is not parsed, as in the other
                                // two branches.
                                for (int i = 1; i < (sArr.Length - 1); i++)
                                {
                                    string schrData = sArr[i];//数据
                                    subArray = schrData.Split(','); //子数据

                                    sName = subArray[0];

                                    igeCalib = i;

                                    sLetter = subArray[1];

                                    fAng = StringToFloat(subArray[2]);
                                    num = subArray[3];
                                    sUnit = subArray[4];
                                    switch (int.Parse(subArray[4]))
                                    {
                                        case 6:

                                            break;
                                        default:

                                            // Entries marked with the placeholder literal in field
                                            // 5 are skipped before the unit name is looked up.
                                            if (subArray[5] == "defaut.defalut")
                                            {
                                                continue;
                                            }

                                            switch (int.Parse(subArray[4]))
                                            {
                                                case 0:
                                                    sUnit = "mm";
                                                    break;
                                                case 1:
                                                    sUnit = "cm";
                                                    break;
                                                case 2:
                                                    sUnit = "inch";
                                                    break;
                                                case 3:
                                                    sUnit = "μm";
                                                    break;
                                                case 4:
                                                    sUnit = "mil";
                                                    break;
                                                case 5:
                                                    sUnit = "thou";
                                                    break;

                                            }

                                            string snameSTD = subArray[5];
                                            string floatlonpot = subArray[8];

                                            object[] array = new object[] { sName, snameSTD, fAng.ToString(), sLetter, sUnit, null, null, floatlonpot, num }; //创建一个数组备用

                                            bool boModify = false;
                                            // An entry whose name is already before '_' in some
                                            // item is not added again.
                                            for (int j = 0; j < cbSelectDiaoding.Items.Count; j++)
                                            {
                                                string str2 = cbSelectDiaoding.Items[j].ToString();
                                                string[] sArr2 = str2.Split('_');

                                                if (sArr2[0].ToString() == sName.ToString())
                                                {
                                                    boModify = true;
                                                    break;
                                                }
                                            }
                                            if (boModify)
                                            {
                                                continue;
                                            }
                                            //把填充剂到cbselectdiaoding中
                                            cbSelectDiaoding.Items.Add(sName.ToString() + "_" + snameSTD.ToString());
                                            break;
                                    }
                                }
                            }
                            // The Doc-mode selection is matched on DocIdflag rather than
                            // VideoIdflag, though both hold the same id at this point.
                            for (int i = 0; i < cbSelectDiaoding.Items.Count; i++)
                            {
                                string str2 = cbSelectDiaoding.Items[i].ToString();
                                string[] sArr2 = str2.Split('_');

                                if (sArr2[0].ToString() == DocIdflag.ToString())
                                {
                                    cbSelectDiaoding.SelectedIndex = i;
                                }
                            }
                        }


                        #endregion
                    }
                    else
                        MsgFromIni2(36);
                }
                else
                    MsgFromIni2(26);
            }
            else
                MsgFromIni2(38);
        }
        #endregion

        #region Video 标定方法栏

        /// <summary>
        /// Removes the selected row's demarcation from the camera display, the list, every document
        /// window and the selector, in that order. Any exception is swallowed by the empty catch,
        /// so the step that threw and all later steps are silently skipped. A click with no
        /// selection does nothing and shows no message.
        /// </summary>
        private void btnRmoveDemarcate_Click(object sender, EventArgs e)
        {
            try
            {
                if (cf.dataGV.SelectedItems.Count != 0)
                {


                    if (IsIPCAM_mode == 0)
                    {
                        // Index and id are read before the row is removed, because removing it
                        // changes the selection.
                        int indexTemp = cf.dataGV.SelectedItems[0].Index;
                        int flagTemp = int.Parse(cf.dataGV.SelectedItems[0].Text);
                        // The camera display is cleared first. If this call throws, the row and
                        // the document windows keep the entry.
                        MultipleScreen.KoRemoveDemarcate(flagTemp);
                        cf.dataGV.Items[indexTemp].Remove();
                        cf.Refresh();
                        cf.dataGV.Refresh();
                        foreach (AxKoDraw axKoDraw in wnds.KoWindows)
                        {
                            AxKoDraw axkodrawTemp = axKoDraw;
                            axkodrawTemp.KoRemoveDemarcate(flagTemp);
                        }
                        // Only the first item whose prefix matches the id is removed. RemoveAt
                        // inside the forward loop is harmless because break ends it at once.
                        for (int i = 0; i < cbSelectDiaoding.Items.Count; i++)
                        {
                            string str = cbSelectDiaoding.Items[i].ToString();
                            string[] sArr = str.Split('_');
                            if (sArr[0].ToString() == flagTemp.ToString())
                            {
                                cbSelectDiaoding.Items.RemoveAt(i);
                                break;
                            }

                        }
                    }
                    else
                    {
                        int indexTemp = cf.dataGV.SelectedItems[0].Index;
                        int flagTemp = int.Parse(cf.dataGV.SelectedItems[0].Text);
                        // This line reads frame.SelectedCam without a null test. With no selected
                        // camera it throws, and the catch ends the handler before the row or any
                        // window is changed.
                        frame.SelectedCam.KoWnd.KoRemoveDemarcate(flagTemp);
                        cf.dataGV.Items[indexTemp].Remove();
                        cf.Refresh();
                        cf.dataGV.Refresh();
                        foreach (AxKoDraw axKoDraw in wnds.KoWindows)
                        {
                            AxKoDraw axkodrawTemp = axKoDraw;
                            axkodrawTemp.KoRemoveDemarcate(flagTemp);
                        }
                        for (int i = 0; i < cbSelectDiaoding.Items.Count; i++)
                        {
                            string str = cbSelectDiaoding.Items[i].ToString();
                            string[] sArr = str.Split('_');
                            if (sArr[0].ToString() == flagTemp.ToString())
                            {
                                cbSelectDiaoding.Items.RemoveAt(i);
                                break;
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Document 标定方法栏

        /// <summary>
        /// Removes the selected demarcation starting with the document windows, then the list row,
        /// then the camera display, then the selector. With no selection it shows message 26.
        /// Exceptions are swallowed, so later steps are skipped when an earlier one throws.
        /// </summary>
        private void btDocRmoveDemarcate_Click(object sender, EventArgs e)
        {
            try
            {
                if (cf.dataGV.SelectedItems.Count != 0)
                {
                    int indexTemp = cf.dataGV.SelectedItems[0].Index;
                    // A non-numeric id throws here, before any window is touched.
                    int flagTemp = int.Parse(cf.dataGV.SelectedItems[0].Text);
                    foreach (AxKoDraw axKoDraw in wnds.KoWindows)
                    {
                        axKoDraw.KoRemoveDemarcate(flagTemp);
                    }
                    cf.dataGV.Items[indexTemp].Remove();
                    cf.Refresh();
                    cf.dataGV.Refresh();
                    // Without network camera mode the shared MultipleScreen display is cleared.
                    if (IsIPCAM_mode == 0)
                    {
                        MultipleScreen.KoRemoveDemarcate(flagTemp);
                    }
                    else
                    {
                        // With no selected camera or camera window this step is skipped, and the
                        // selector cleanup still runs.
                        if (frame.SelectedCam != null)
                        {
                            if (frame.SelectedCam.KoWnd != null)
                            {
                                frame.SelectedCam.KoWnd.KoRemoveDemarcate(flagTemp);
                            }
                        }
                    }

                    // Only the first item whose part before '_' equals the id is removed.
                    for (int i = 0; i < cbSelectDiaoding.Items.Count; i++)
                    {
                        string str = cbSelectDiaoding.Items[i].ToString();
                        string[] sArr = str.Split('_');
                        if (sArr[0].ToString() == flagTemp.ToString())
                        {
                            cbSelectDiaoding.Items.RemoveAt(i);
                            break;
                        }

                    }
                }
                else
                    MsgFromIni2(26);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows text values of the col_dst_length column rounded to two decimals. Non-string
        /// values and empty or unparsable text keep their default display.
        /// </summary>
        private void DemarcateGridView_CellFormatting(object sender,
                DataGridViewCellFormattingEventArgs e)
        {
            DataGridView grdv = (DataGridView)sender;
            if (grdv.Columns[e.ColumnIndex].Name == "col_dst_length")
            {
                if (e.Value is string)
                {
                    if (String.IsNullOrEmpty(e.Value.ToString()))
                    {
                        return;
                    }
                    string sVal = e.Value.ToString();
                    double dVal;
                    // Parses with the invariant culture, so "3.5" is read as 3.5 on any system.
                    // NumberStyles.Float also accepts an exponent such as "1.5e3".
                    if (!double.TryParse(sVal, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dVal))
                    {
                        return;
                    }
                    // Math.Round with a digit count rounds midpoints to even. For example
                    // "3.14159" becomes 3.14, and ToString then uses the current culture, so the
                    // separator may show as a comma.
                    dVal = Math.Round(dVal, 2);
                    e.Value = dVal.ToString();
                    // Setting FormattingApplied tells the grid the value is final, so it does no
                    // formatting of its own.
                    e.FormattingApplied = true;
                }
            }
        }

        private void DemarcateGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnSetDemarcate_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void DemarcateGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// When the first document window's header mode is 2, every document window is set to
        /// demarcation id 1 and recalculated. An empty text, a mode other than 2, or any exception
        /// (including an empty window list) leaves the windows unchanged.
        /// </summary>
        private void CloseSoftDiaoDinSetNoPix()
        {
            try
            {
                strDemarcate = wnds.KoWindows[0].KoGetDemarcate();
                if (strDemarcate != "")
                {
                    string[] sArr;
                    string[] mArr;

                    sArr = strDemarcate.Split('\n');
                    string sTitle = sArr[0];//标题
                    // Only the header line is used. Its first comma field must parse as an
                    // integer, or the catch ends the method.
                    mArr = sTitle.Split(',');

                    if (int.Parse(mArr[0]) == 2)
                    {
                        //没有像素标定 还原到初始填写的值
                        foreach (AxKoDraw axKoDraw in wnds.KoWindows)
                        {
                            // The same id 1 is applied to each window in wnds.KoWindows, followed
                            // by a recalculation.
                            axKoDraw.KoSetDemarcate(1);
                            axKoDraw.KoUpdateAllCalc();
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Paints blue each list row whose first column equals the active id: VideoIdflag in
        /// Preview mode, DocIdflag in Doc mode. Nothing happens while the matching "first open"
        /// flag is set or in any other mode.
        /// </summary>
        public void StartSetHeaderFlag()
        {
            if (frame.AppMode == AppMode.Preview)
            {
                if (IsFirstOpenVideDis)
                {
                    return;
                }
                // Rows are only painted, never cleared, unlike SetMesureFlag. The match is a text
                // comparison, so a row reading "03" does not match id 3.
                for (int i = 0; i < cf.dataGV.Items.Count; i++)
                {
                    if (cf.dataGV.Items[i].Text != null)
                    {
                        if (VideoIdflag.ToString() == cf.dataGV.Items[i].Text)
                        {
                            cf.dataGV.Items[i].BackColor = Color.Blue;
                        }
                    }
                }
            }
            else if (frame.AppMode == AppMode.Doc)
            {
                if (IsFirstOpenDocDis)
                {
                    return;
                }
                for (int i = 0; i < cf.dataGV.Items.Count; i++)
                {
                    if (cf.dataGV.Items[i].Text != null)
                    {
                        if (DocIdflag.ToString() == cf.dataGV.Items[i].Text)
                        {
                            cf.dataGV.Items[i].BackColor = Color.Blue;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Resets every row to the list's own background, focuses the list and paints the first
        /// selected row blue. SelectedItems[0] throws when nothing is selected, so callers must
        /// check the selection first.
        /// </summary>
        public void SetMesureFlag()
        {
            for (int i = 0; i < cf.dataGV.Items.Count; i++)
            {
                cf.dataGV.Items[i].BackColor = cf.dataGV.BackColor;
            }
            cf.dataGV.Focus();
            cf.dataGV.SelectedItems[0].BackColor = Color.Blue;
        }


        private void DemarcateGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
            }
        }

        /// <summary>
        /// Word export path. For a network camera the camera takes a snapshot first and the method
        /// returns when none is selected. The TalmeLix edition uses its own exporters.
        /// </summary>
        private void btSaveAsWord_Click(object sender, EventArgs e)
        {
            // In Preview mode without network camera mode, btOpenword runs with no snapshot and no
            // product-name check.
            if (frame.AppMode == AppMode.Preview)
            {
                if (IsIPCAM_mode == 0)
                {
                    btOpenword();
                }
                else
                {
                    if (frame.SelectedCam == null) return;
                    // The snapshot is taken before either exporter is called. If no camera is
                    // selected, the method returns without exporting.
                    frame.SelectedCam.SnapShot();

                    if (Application.ProductName == "TalmeLix")
                    {
                        btOpenword_TalmeLix();
                    }
                    else
                    {
                        NPOI_Word();
                    }
                }
            }
            else if (frame.AppMode == AppMode.Doc)
            {
                // Doc mode takes no snapshot and picks the exporter only by product name.
                if (Application.ProductName == "TalmeLix")
                {
                    btDocOpenword_TalmeLix();
                }
                else
                {
                    NPOI_DOC_Word();
                }
            }
        }

        /// <summary>
        /// Excel export mirrors the Word path. In Preview a network camera is snapshotted first,
        /// and the method returns when none is selected. The product name picks the exporter, and
        /// in any other AppMode nothing happens.
        /// </summary>
        private void btSaveAsExcel_Click(object sender, EventArgs e)
        {
            if (frame.AppMode == AppMode.Preview)
            {
                if (IsIPCAM_mode == 0)
                {
                    btOpenExcel();
                }
                else
                {
                    // Without a selected camera no snapshot is taken and nothing is exported.
                    if (frame.SelectedCam == null) return;
                    frame.SelectedCam.SnapShot();
                    if (Application.ProductName == "TalmeLix")
                    {
                        btOpenExcel_TalmeLix();
                    }
                    else
                    {
                        NPOI_Excel();
                    }
                }
            }
            else if (frame.AppMode == AppMode.Doc)
            {
                // Doc mode takes no snapshot and only chooses between the two document exporters.
                if (Application.ProductName == "TalmeLix")
                {
                    btDocOpenExcel_TalmeLix();
                }
                else
                {
                    NPOI_DOC_Excel();
                }
            }
        }

        /// <summary>
        /// Writes the whole content of the memory stream to fileName and closes the file when the
        /// using block ends.
        /// </summary>
        private static void SaveToFile(System.IO.MemoryStream ms, string fileName)
        {
            // FileMode.Create replaces any existing file of that name.
            using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                // ToArray copies the entire buffer whatever the stream's current Position is.
                byte[] data = ms.ToArray();
                fs.Write(data, 0, data.Length);
                fs.Flush();
                data = null;
            }
        }

        //全角字符(一个字符的宽度等于;两个半角字符)     
        protected int Indentation(string fontname, int fontsize, int Indentationfonts, FontStyle fs)
        {
            // Measures in points on a graphics object of this form, so the width comes back in
            // points.
            Graphics graphics = this.CreateGraphics();
            graphics.PageUnit = GraphicsUnit.Point;
            // The measured width of one full-width character, in a font of 0.75 times fontsize, is
            // truncated to whole points before scaling. For example, a width of 9.6 becomes 9, and
            // with Indentationfonts = 2 the result is 9 × 2 × 10 = 180.
            return ((int)(graphics.MeasureString("好", new Font(fontname, fontsize * 0.75F, fs)).Width)) * Indentationfonts * 10;
        }
        #endregion
    }
}
