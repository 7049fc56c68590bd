/*
 * Applies a calibration chosen in a list to the measurement views. Both click handlers read the
 * first selected row of cf.dataGV, parse its id, value and unit, set SetMesureSize and the
 * calibration id fields, and pass the id to the drawing windows through KoSetDemarcate.
 * btnOK_Click also syncs cbMeasureUnit and updates the live view, which is MultipleScreen or the
 * selected camera's window depending on IsIPCAM_mode. It then updates every document window, reads
 * the calibration list back with KoGetDemarcate, refills cbSelectDiaoding and reselects the
 * current id. SetKoaxMesure finds an image's pixel size, measuring a temporary JPG export for
 * PDFs, and then calls SetDiaoDinPix.
 */
using System;
using System.IO;       // FileInfo

using System.Runtime.InteropServices;   // for dll import

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;





using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Messaging;


namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, System.Windows.Forms.IMessageFilter
    {
        #region 事件
        //确定事件
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Applies the first selected row's calibration to the live view and to every document
            // window. With no row selected it only shows message 238. An unsupported unit shows
            // message 242 and returns before any view is changed.
            if (cf.dataGV.SelectedItems.Count != 0)
            {
                if (cf.dataGV.SelectedItems[0].Text != null)
                {
                    int m_id;
                    int m_lenght;
                    string m_value_str;
                    float m_value;
                    string m_deaminationUnit;

                    //这里进行运算转换成float类型的数据。
                    if (!cf.dataGV.SelectedItems[0].SubItems[2].Text.Contains("."))
                    {
                        // A value without a dot is parsed as a whole number, so "12" gives 12.0.
                        // int.Parse throws on text it cannot read, and nothing in this handler
                        // catches it.
                        m_value = int.Parse(cf.dataGV.SelectedItems[0].SubItems[2].Text);
                    }
                    else
                    {
                        // Otherwise the text is split at the dot and rebuilt as the integer part
                        // plus the fraction digits divided by 10 to the power of their count. For
                        // example, "1.05" gives n = 1, p = 5 and m = 2, so the result is 1 + 5/100
                        // = 1.05.
                        string[] strNum = cf.dataGV.SelectedItems[0].SubItems[2].Text.Split('.');
                        int m = strNum[1].Length;//小数部分的位数
                        int n = int.Parse(strNum[0].ToString());//整数部分
                        // Leading zeros of the fraction are lost in p and survive only through m:
                        // "3.007" gives p = 7 and m = 3, so the result is 3 + 7/1000.
                        int p = int.Parse(strNum[1].ToString());//小数部分
                        m_value = n + p / (float)Math.Pow(10, m);//最底部分数

                    }
                    // In the selected row, Text is the numeric id, SubItems[3] an integer length,
                    // SubItems[4] the unit name that drives the switch below, and SubItems[1] and
                    // SubItems[5] plain strings. VideoIdflag gets the id before the unit is
                    // checked, so it already holds the new id even if the unit is then rejected.
                    if (cf.dataGV.SelectedItems[0].SubItems[2].Text != null)
                    {
                        //id
                        VideoIdflag = m_id = int.Parse(cf.dataGV.SelectedItems[0].Text);
                        //长度
                        m_lenght = int.Parse(cf.dataGV.SelectedItems[0].SubItems[3].Text);
                        //整数部分
                        m_value_str = cf.dataGV.SelectedItems[0].SubItems[1].Text;
                        //测量单位
                        m_deaminationUnit = cf.dataGV.SelectedItems[0].SubItems[5].Text;
                        //标定各位

                        // Velneto = 0; mm 
                        // Velneto = 1; cm
                        // Velneto = 2; inch
                        // Velneto = 3; μm

                        switch (cf.dataGV.SelectedItems[0].SubItems[4].Text.ToLower())
                        {
                            // Each case puts the same number, 0 to 5, into SetMesureSize and
                            // cbMeasureUnit.SelectedIndex, so the two stay in step. The column
                            // text is lowercased first, so "MM" also matches.
                            case "mm":
                                SetMesureSize = 0;
                                // The handler is detached because assigning SelectedIndex raises
                                // SelectedIndexChanged. Without this,
                                // measurecbMeasureUnit_SelectedIndexChanged would run as though
                                // the user had picked the unit. Removing a freshly created
                                // delegate works because delegates compare equal by target and
                                // method.
                                this.cbMeasureUnit.SelectedIndexChanged -= new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged);
                                this.cbMeasureUnit.SelectedIndex = 0;
                                this.cbMeasureUnit.SelectedIndexChanged += new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged); 
                                break;
                            case "cm":
                                SetMesureSize = 1;
                                this.cbMeasureUnit.SelectedIndexChanged -= new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged);
                                this.cbMeasureUnit.SelectedIndex = 1;
                                this.cbMeasureUnit.SelectedIndexChanged += new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged);  
                                break;
                            case "inch":
                                SetMesureSize = 2;
                                this.cbMeasureUnit.SelectedIndexChanged -= new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged);
                                this.cbMeasureUnit.SelectedIndex = 2;
                                this.cbMeasureUnit.SelectedIndexChanged += new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged);   
                                break;
                            case "μm":
                                SetMesureSize = 3;
                                this.cbMeasureUnit.SelectedIndexChanged -= new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged);
                                this.cbMeasureUnit.SelectedIndex = 3;
                                this.cbMeasureUnit.SelectedIndexChanged += new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged);  
                                break;

                            // mil and thou take indexes 4 and 5 here. btDocSetDemarcate_Click
                            // accepts only the first four units and rejects these two with message
                            // 242.
                            case "mil":
                                SetMesureSize = 4;
                                this.cbMeasureUnit.SelectedIndexChanged -= new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged);
                                this.cbMeasureUnit.SelectedIndex = 4;
                                this.cbMeasureUnit.SelectedIndexChanged += new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged);
                                break;
                            case "thou":
                                SetMesureSize = 5;
                                this.cbMeasureUnit.SelectedIndexChanged -= new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged);
                                this.cbMeasureUnit.SelectedIndex = 5;
                                this.cbMeasureUnit.SelectedIndexChanged += new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged);
                                break;
                            // Any other unit name shows message 242 and ends the handler, leaving
                            // every view and cbMeasureUnit unchanged.
                            default:
                                MsgFromIni2(DisplayEnum.KOAX_DGLIB_MSG_242_UNIT_IS_NOT_SUPPORT);
                                return;
                        }

                        // Read after the switch, so SaveDemarcateUnit holds the index that was
                        // just set, 0 to 5.
                        SaveDemarcateUnit = cbMeasureUnit.SelectedIndex;
                        // IsIPCAM_mode 0 targets the MultipleScreen control, and any other value
                        // targets the drawing window of frame.SelectedCam. In both branches the id
                        // is set first, then SetMesureFlag runs, and KoUpdateAllCalc is called
                        // last, after both have run.
                        if (IsIPCAM_mode == 0)
                        {
                            // video mode ipcam
                            MultipleScreen.KoSetDemarcate(VideoIdflag);
                            this.SetMesureFlag();
                            MultipleScreen.KoUpdateAllCalc();
                        }
                        else
                        {
                            // PreviewRes is read as width and height joined by the sign ×, so
                            // "1280×720" gives igeWidth 1280 and igeHeigh 720. The string must
                            // contain ×, because IndexOf returns -1 otherwise and Substring(0, -1)
                            // throws.
                            igeWidth = int.Parse(frame.SelectedCam.PreviewRes.Substring(0, frame.SelectedCam.PreviewRes.IndexOf("×")));
                            igeHeigh = int.Parse(frame.SelectedCam.PreviewRes.Substring(frame.SelectedCam.PreviewRes.IndexOf("×") + 1));
                            frame.SelectedCam.KoWnd.KoSetDemarcate(VideoIdflag);
                            this.SetMesureFlag();
                            frame.SelectedCam.KoWnd.KoUpdateAllCalc();
                        }

                        // IsFirstOpenVideDis here and IsFirstOpenDocDis after the window loop are
                        // both cleared once the calibration has been applied.
                        IsFirstOpenVideDis = false;

                        // Document windows get the same id as the live view, so after OK both
                        // sides use one calibration.
                        DocIdflag = VideoIdflag;

                        // Every window in wnds.KoWindows gets the id followed by a recalculation.
                        // If either stored image dimension is still zero, both are set to 1024×768
                        // first. A non-zero pair taken from the camera's PreviewRes is kept.
                        foreach (AxKoDrawLib.AxKoDraw item in this.wnds.KoWindows)
                        {
                            if (igeHeigh == 0 || igeWidth == 0)
                            {
                                igeWidth = 1024;
                                igeHeigh = 768;
                            }
                            item.KoSetDemarcate(DocIdflag);
                            item.KoUpdateAllCalc();
                        }
                        IsFirstOpenDocDis = false;

                        //重新更新searchsetting页面(preview app mode)
                        if (frame.AppMode == AppMode.Preview)
                        {
                            // The calibration list is refilled only in Preview and Doc modes. In
                            // any other AppMode the handler ends once the calibration is applied.
                            if(IsIPCAM_mode == 0)
                            {
                                // KoGetDemarcate returns the calibration list as text. Its first
                                // line holds a count and a value, and each following line holds
                                // one comma-separated entry. When it returns an empty string the
                                // combo box is left as it is.
                                string strTempDeminite = "";
                                strTempDeminite = MultipleScreen.KoGetDemarcate();
                                if (strTempDeminite != "")
                                {
                                    //先通过\n切分，先得到标定的值和个数
                                    string[] tempStrnum = strTempDeminite.Split('\n');
                                    // The header's first field must parse as an integer. Its
                                    // second field becomes a float by the same dot handling used
                                    // for the row value, and an unparsable header throws.
                                    string[] tempStrdeminate = tempStrnum[0].Split(',');
                                    int tempNuminate = int.Parse(tempStrdeminate[0]);
                                    string tempValue = tempStrdeminate[1];
                                    float tempValueDemap;
                                    if (!tempValue.Contains("."))
                                    {
                                        tempValueDemap = int.Parse(tempStrdeminate[1]);
                                    }
                                    else
                                    {
                                        string[] tempStrNum = tempValue.Split('.');
                                        int m = tempStrNum[1].Length;//小数部分的位数
                                        int n = int.Parse(tempStrNum[0].ToString());//整数部分
                                        int p = int.Parse(tempStrNum[1].ToString());//小数部分
                                        tempValueDemap = n + p / (float)Math.Pow(10, m);//最底部分数
                                    }
                                    //再通过，切分，得到一个数值，放在索引里

                                    for (int i = 1; i < tempStrnum.Length - 1; i++)
                                    {
                                        // The loop runs from 1 to Length - 2, skipping the header
                                        // and the last piece of the split, which is empty when the
                                        // text ends with a newline. For example,
                                        // "2,1.5\nA,...\nB,...\n" splits into four pieces, and
                                        // only the A and B lines are visited.
                                        string[] tempStrnumsplit = tempStrnum[i].Split(',');
                                        // The fields read are 0 name, 1 value, 2 width (passed
                                        // through StringToFloat), 3 calibration unit, 4 numeric
                                        // unit code, 5 file name and 8 fit name. Each line
                                        // therefore needs at least nine fields, or the indexing
                                        // throws.
                                        string nameindex = tempStrnumsplit[0];//索引名字
                                        string indexindex = i.ToString();
                                        string valueindex = tempStrnumsplit[1];//索引值
                                        string secondvalue = this.StringToFloat(tempStrnumsplit[2]).ToString();//索引宽
                                        string deminaunit = tempStrnumsplit[3];//标定单位
                                        string diaomaunit = tempStrnumsplit[4];//调码单位
                                        // Entries whose unit code equals DisplayEnum.ANGLEREAD, or
                                        // whose file field is the literal "defaut.defalut", are
                                        // skipped and never reach the combo box.
                                        if (int.Parse(tempStrnumsplit[4]) == (int)DisplayEnum.ANGLEREAD)
                                        {
                                            continue;
                                        }
                                        else if (tempStrnumsplit[5] == "defaut.defalut")
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            // Codes 0 to 5 become the same unit names the row
                                            // switch above accepts. Any other code leaves its
                                            // digit text in diaomaunit.
                                            switch (int.Parse(tempStrnumsplit[4]))
                                            {

                                                case 0:
                                                    diaomaunit = "mm";
                                                    break;
                                                case 1:
                                                    diaomaunit = "cm";
                                                    break;
                                                case 2:
                                                    diaomaunit = "inch";
                                                    break;
                                                case 3:
                                                    diaomaunit = "μm";
                                                    break;
                                                case 4:
                                                    diaomaunit = "mil";
                                                    break;
                                                case 5:
                                                    diaomaunit = "thou";
                                                    break;
                                            }
                                        }
                                        string filename = tempStrnumsplit[5];
                                        string FitName = tempStrnumsplit[8];
                                        object[] dicvalue = new object[] { nameindex, filename, secondvalue, valueindex, diaomaunit, null, null, FitName, deminaunit };
                                        // An entry is added only if no existing item's text before
                                        // the first underscore equals its name. Items are
                                        // therefore keyed by name, a listed name is never added
                                        // twice, and new items read name_filename.
                                        bool IsFlag = false;
                                        for (int j = 0; j < cbSelectDiaoding.Items.Count; j++)
                                        {
                                            string tempstri = ((Veltetec.oComponent.ComboBoxEx)cbSelectDiaoding).Items[j].ToString();
                                            string[] tempstriname = tempstri.Split('_');
                                            string tempstringname = tempstriname[0].ToString();
                                            if (tempstringname == nameindex.ToString())
                                            {
                                                IsFlag = true;
                                                break;
                                            }
                                        }
                                        if (IsFlag) continue;
                                        ((Veltetec.oComponent.ComboBoxEx)cbSelectDiaoding).Items.Add(nameindex.ToString() + "_" + filename.ToString());
                                    }

                                }
                            }
                            else
                            {
                                string strTempDeminite = "";
                                CamUi _cam = frame.SelectedCam;
                                // With no selected camera the handler returns here, after the
                                // calibration has already been applied. In that case the combo box
                                // is neither refilled nor reselected.
                                if (_cam == null) return;
                                // The same parsing, filters and name-keyed de-duplication as in
                                // the MultipleScreen branch follow, but the list comes from the
                                // selected camera's drawing window.
                                strTempDeminite = _cam.KoWnd.KoGetDemarcate();
                                if (strTempDeminite != "")
                                {
                                    //先通过\n切分，先得到标定的值和个数
                                    string[] tempStrnum = strTempDeminite.Split('\n');
                                    string[] tempStrdeminate = tempStrnum[0].Split(',');
                                    int tempNuminate = int.Parse(tempStrdeminate[0]);
                                    string tempValue = tempStrdeminate[1];
                                    float tempValueDemap;
                                    if (!tempValue.Contains("."))
                                    {
                                        tempValueDemap = int.Parse(tempStrdeminate[1]);
                                    }
                                    else
                                    {
                                        string[] tempStrNum = tempValue.Split('.');
                                        int m = tempStrNum[1].Length;//小数部分的位数
                                        int n = int.Parse(tempStrNum[0].ToString());//整数部分
                                        int p = int.Parse(tempStrNum[1].ToString());//小数部分
                                        tempValueDemap = n + p / (float)Math.Pow(10, m);//最底部分数
                                    }
                                    //再通过，切分，得到一个数值，放在索引里

                                    for (int i = 1; i < tempStrnum.Length - 1; i++)
                                    {
                                        // The field layout and loop bounds are the same as above:
                                        // header and trailing piece skipped, at least nine fields
                                        // per line.
                                        string[] tempStrnumsplit = tempStrnum[i].Split(',');
                                        string nameindex = tempStrnumsplit[0];//索引名字
                                        string indexindex = i.ToString();
                                        string valueindex = tempStrnumsplit[1];//索引值
                                        string secondvalue = this.StringToFloat(tempStrnumsplit[2]).ToString();//索引宽
                                        string deminaunit = tempStrnumsplit[3];//标定单位
                                        string diaomaunit = tempStrnumsplit[4];//调码单位

                                        if (int.Parse(tempStrnumsplit[4]) == (int)DisplayEnum.ANGLEREAD)
                                        {
                                            continue;
                                        }
                                        else if (tempStrnumsplit[5] == "defaut.defalut")
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            switch (int.Parse(tempStrnumsplit[4]))
                                            {

                                                case 0:
                                                    diaomaunit = "mm";
                                                    break;
                                                case 1:
                                                    diaomaunit = "cm";
                                                    break;
                                                case 2:
                                                    diaomaunit = "inch";
                                                    break;
                                                case 3:
                                                    diaomaunit = "μm";
                                                    break;
                                                case 4:
                                                    diaomaunit = "mil";
                                                    break;
                                                case 5:
                                                    diaomaunit = "thou";
                                                    break;

                                            }
                                        }
                                        string filename = tempStrnumsplit[5];
                                        string FitName = tempStrnumsplit[8];
                                        object[] dicvalue = new object[] { nameindex, filename, secondvalue, valueindex, diaomaunit, null, null, FitName, deminaunit };
                                        bool IsFlag = false;
                                        for (int j = 0; j < cbSelectDiaoding.Items.Count; j++)
                                        {
                                            string tempstri = ((Veltetec.oComponent.ComboBoxEx)cbSelectDiaoding).Items[j].ToString();
                                            string[] tempstriname = tempstri.Split('_');
                                            string tempstringname = tempstriname[0].ToString();
                                            if (tempstringname == nameindex.ToString())
                                            {
                                                IsFlag = true;
                                                break;
                                            }
                                        }
                                        if (IsFlag) continue;
                                        ((Veltetec.oComponent.ComboBoxEx)cbSelectDiaoding).Items.Add(nameindex.ToString() + "_" + filename.ToString());
                                    }

                                }
                            }
                            // The item whose name prefix equals VideoIdflag becomes selected. The
                            // loop does not stop at a match, so if several items share that prefix
                            // the last one wins. If none match, the selection stays as it was.
                            for (int i = 0; i < cbSelectDiaoding.Items.Count; i++)
                            {
                                string tempstri = ((Veltetec.oComponent.ComboBoxEx)cbSelectDiaoding).Items[i].ToString();
                                string[] tempstriname = tempstri.Split('_');
                                string tempstringname = tempstriname[0].ToString();
                                if (tempstringname == VideoIdflag.ToString())
                                {
                                    this.cbSelectDiaoding.SelectedIndex = i;
                                }

                            }
                        }
                        else if (frame.AppMode == AppMode.Doc)
                        {
                            // In Doc mode the list is read only from the first document window and
                            // kept in the strDemarcate field, so KoWindows must hold at least one
                            // window.
                            this.strDemarcate = this.wnds.KoWindows[0].KoGetDemarcate();
                            if (this.strDemarcate != "")
                            {
                                //先通过\n切分，先得到标定的值和个数
                                string[] tempStrnum = strDemarcate.Split('\n');
                                string[] tempStrdeminate = tempStrnum[0].Split(',');
                                int tempNuminate = int.Parse(tempStrdeminate[0]);
                                string tempValue = tempStrdeminate[1];
                                float tempValueDemap;
                                if (!tempValue.Contains("."))
                                {
                                    tempValueDemap = int.Parse(tempStrdeminate[1]);
                                }
                                else
                                {
                                    string[] tempStrNum = tempValue.Split('.');
                                    int m = tempStrNum[1].Length;//小数部分的位数
                                    int n = int.Parse(tempStrNum[0].ToString());//整数部分
                                    int p = int.Parse(tempStrNum[1].ToString());//小数部分
                                    tempValueDemap = n + p / (float)Math.Pow(10, m);//最底部分数
                                }
                                //再通过，切分，得到一个数值，放在索引里

                                for (int i = 1; i < tempStrnum.Length - 1; i++)
                                {
                                    // Same header parse, loop bounds, angle and default-file
                                    // filters, and name-keyed de-duplication as in Preview mode.
                                    string[] tempStrnumsplit = tempStrnum[i].Split(',');
                                    string nameindex = tempStrnumsplit[0];//索引名字
                                    string indexindex = i.ToString();
                                    string valueindex = tempStrnumsplit[1];//索引值
                                    string secondvalue = this.StringToFloat(tempStrnumsplit[2]).ToString();//索引宽
                                    string deminaunit = tempStrnumsplit[3];//标定单位
                                    string diaomaunit = tempStrnumsplit[4];//调码单位

                                    if (int.Parse(tempStrnumsplit[4]) == (int)DisplayEnum.ANGLEREAD)
                                    {
                                        continue;
                                    }
                                    else if (tempStrnumsplit[5] == "defaut.defalut")
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        switch (int.Parse(tempStrnumsplit[4]))
                                        {

                                            case 0:
                                                diaomaunit = "mm";
                                                break;
                                            case 1:
                                                diaomaunit = "cm";
                                                break;
                                            case 2:
                                                diaomaunit = "inch";
                                                break;
                                            case 3:
                                                diaomaunit = "μm";
                                                break;
                                            case 4:
                                                diaomaunit = "mil";
                                                break;
                                            case 5:
                                                diaomaunit = "thou";
                                                break;

                                        }
                                    }
                                    string filename = tempStrnumsplit[5];
                                    string FitName = tempStrnumsplit[8];
                                    object[] dicvalue = new object[] { nameindex, filename, secondvalue, valueindex, diaomaunit, null, null, FitName, deminaunit };
                                    bool IsFlag = false;
                                    for (int j = 0; j < cbSelectDiaoding.Items.Count; j++)
                                    {
                                        string tempstri = ((Veltetec.oComponent.ComboBoxEx)cbSelectDiaoding).Items[j].ToString();
                                        string[] tempstriname = tempstri.Split('_');
                                        string tempstringname = tempstriname[0].ToString();
                                        if (tempstringname == nameindex.ToString())
                                        {
                                            IsFlag = true;
                                            break;
                                        }
                                    }
                                    if (IsFlag) continue;
                                    ((Veltetec.oComponent.ComboBoxEx)cbSelectDiaoding).Items.Add(nameindex.ToString() + "_" + filename.ToString());
                                }
                            }
                            // Reselects by DocIdflag, which this handler set equal to VideoIdflag,
                            // so both modes end on the id that was just applied.
                            for (int i = 0; i < cbSelectDiaoding.Items.Count; i++)
                            {
                                string tempstri = ((Veltetec.oComponent.ComboBoxEx)cbSelectDiaoding).Items[i].ToString();
                                string[] tempstriname = tempstri.Split('_');
                                string tempstringname = tempstriname[0].ToString();
                                if (tempstringname == DocIdflag.ToString())
                                {
                                    this.cbSelectDiaoding.SelectedIndex = i;
                                }
                            }
                        }
                    }
                    else MsgFromIni2(DisplayEnum.KOAX_DGLIB_MSG_236_MEASURE_UNUSUAL);
                }
                else MsgFromIni2(DisplayEnum.KOAX_DGLIB_MSG_226_TYPE_UNUSUAL);
            }
            else MsgFromIni2(DisplayEnum.KOAX_DGLIB_MSG_238_SELECT_MEASURE);
        }

        private void btnSetDemarcate_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the pixel size of the image behind filepath through width and height. The
        /// extension is taken from the lowercased path, so ".JPG" matches ".jpg". Only .pdf, .jpg,
        /// .bmp, .png and .tiff are handled.
        /// </summary>
        public void SetKoaxMesure(string filepath, ref int width, ref int height)
        {
            string path = null;
            bool flag = false;

            string fileExt = Path.GetExtension(filepath.ToLower());

            switch (fileExt)
            {
                // A PDF is not loaded directly. The selected window is saved as a JPG named after
                // the file in the temporary folder, and that JPG is measured instead.
                case ".pdf":
                    path = Path.GetTempPath() + Path.GetFileNameWithoutExtension(filepath) + ".jpg";
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(path, (int)DisplayEnum.KOAX_FILE_TYPE_JPG);
                    break;
                case ".jpg": path = filepath; break;
                case ".bmp": path = filepath; break;
                case ".png": path = filepath; break;
                case ".tiff": path = filepath; break;
                // A path with no extension sets flag, so both outputs become 0. Any other unlisted
                // extension leaves path null, the load below fails inside the try, and width and
                // height keep the values passed in.
                case "":
                    flag = true;
                    break;
            }

            if (flag)
            {
                width = height = 0;
            }
            else
            {
                // Any failure while loading is swallowed, so the caller sees its original width
                // and height and SetDiaoDinPix is not called.
                try
                {
                    // The second argument, false, loads the image without its embedded
                    // color-management data. Only the dimensions are needed.
                    Image img = Image.FromFile(path, false);
                    if (img != null)
                    {
                        // The size is copied before Dispose, which releases the image and the file
                        // that Image.FromFile keeps open. SetDiaoDinPix runs only after a
                        // successful load.
                        width = img.Width;
                        height = img.Height;
                        img.Dispose();
                        SetDiaoDinPix();
                    }
                }
                catch (Exception)
                {

                }
            }
        }


        //图像标定触发事件
        private void btDocSetDemarcate_Click(object sender, EventArgs e)
        {
            // Applies the selected row's calibration to the document windows only. Unlike
            // btnOK_Click, it accepts just mm, cm, inch and μm, leaves cbMeasureUnit and the
            // calibration combo box alone, and makes no KoUpdateAllCalc call of its own. With no
            // row selected it does nothing.
            if (cf.dataGV.SelectedItems.Count != 0)//检查下拉框包不包含项
            {
                if (cf.dataGV.SelectedItems[0].Text != null)//检查是否为空
                {
                    int m_id;
                    int m_lenght;
                    string m_value_str;
                    float m_value;
                    //这里进行运算转换成float类型的数据。
                    if (!cf.dataGV.SelectedItems[0].SubItems[2].Text.Contains("."))
                    {
                        // Same value parsing as btnOK_Click: "0.5" gives 0 + 5/10 = 0.5, and
                        // whole-number text is read with int.Parse.
                        m_value = int.Parse(cf.dataGV.SelectedItems[0].SubItems[2].Text);
                    }
                    else
                    {
                        string[] strNum = cf.dataGV.SelectedItems[0].SubItems[2].Text.Split('.');
                        int m = strNum[1].Length;//小数部分的位数
                        int n = int.Parse(strNum[0].ToString());//整数部分
                        int p = int.Parse(strNum[1].ToString());//小数部分
                        m_value = n + p / (float)Math.Pow(10, m);
                    }
                    if (cf.dataGV.SelectedItems[0].SubItems[2].Text != null)
                    {
                        // DocIdflag receives the id before the unit is validated, so it changes
                        // even when the unit is rejected. VideoIdflag is not touched here.
                        DocIdflag = m_id = int.Parse(cf.dataGV.SelectedItems[0].Text);
                        m_lenght = int.Parse(cf.dataGV.SelectedItems[0].SubItems[3].Text);
                        m_value_str = cf.dataGV.SelectedItems[0].SubItems[1].Text;
                        // SetMesureSize gets 0 to 3 here. mil, thou and any other unit show
                        // message 242 and return before any window is changed.
                        switch (cf.dataGV.SelectedItems[0].SubItems[4].Text.ToLower())
                        {
                            case "mm":
                                SetMesureSize = 0;
                                break;
                            case "cm":
                                SetMesureSize = 1;
                                break;
                            case "inch":
                                SetMesureSize = 2;
                                break;
                            case "μm":
                                SetMesureSize = 3;
                                break;
                            default:
                                MsgFromIni2(DisplayEnum.KOAX_DGLIB_MSG_242_UNIT_IS_NOT_SUPPORT);
                                return;
                        }

                        // The same 1024×768 fallback for a zero image size as in btnOK_Click is
                        // applied before each window receives DocIdflag.
                        foreach (AxKoDrawLib.AxKoDraw item in this.wnds.KoWindows)
                        {
                            if (igeHeigh == 0 || igeWidth == 0)
                            {
                                igeWidth = 1024;
                                igeHeigh = 768;
                            }
                            item.KoSetDemarcate(DocIdflag);
                        }
                        // Called once, after every document window has the new id.
                        this.SetMesureFlag();
                    }
                    else MsgFromIni2(DisplayEnum.KOAX_DGLIB_MSG_236_MEASURE_UNUSUAL);
                }
                else MsgFromIni2(DisplayEnum.KOAX_DGLIB_MSG_226_TYPE_UNUSUAL);
            }
        }
        #endregion
    }
} // end of namespace
