/*
 * Turns measurement and calibration events from the drawing control into the result text box, and
 * sets up the camera controls and default calibrations. When a measurement is added, its text is
 * translated line by line, split into a string array, and stored in one of two per-window lists.
 * When an entity is hidden, removed or restored, those lists are changed in place and then
 * redrawn. A backup list per window holds the copies needed to restore an entity, and restores
 * take the most recent backup. The remaining handlers reset tool and camera modes, fill the
 * calibration form, or register fixed calibrations for four objectives at one camera resolution.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using AxKoDrawLib;
using Newtonsoft.Json;
using Veltetec.oTool;
using Veltetec.oComponent;
using System.Drawing.Imaging;





namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        #region 测量结果控件更新,增加主控添加测量功能(键盘精准快速采集)
        private void KoWnd_OnAddCalcEntity(object sender, _DKoDrawEvents_OnAddCalcEntityEvent e)
        {
            // Set before any parsing, so the flag is raised even if a malformed content makes the
            // indexing below throw.
            alreadyMesure = true;
            string s = e.sContent;
            //添加到视频下的测量集合

            #region 添加翻译文本
            //测量名称
            s = s.Replace("length", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
            // The replacements run in sequence over the whole text and are ordinal and
            // case-sensitive. If a translated label contains a keyword that is handled later, that
            // keyword is rewritten again. "length" and "distance" both end up as the same length
            // label.
            s = s.Replace("perimeter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
            //圆周长
            s = s.Replace("calcCircumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_calcCircumference"));
            // "calcCircumference" is replaced first. Because Replace is case-sensitive, the
            // lowercase "circumference" key would not match inside it anyway.
            s = s.Replace("circumference", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_circumference"));
            s = s.Replace("radius", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Radius"));
            s = s.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
            s = s.Replace("width", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Width"));
            s = s.Replace("height", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Height"));
            s = s.Replace("l_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
            s = s.Replace("s_diameter", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_ShortDiameter"));
            s = s.Replace("angle", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
            s = s.Replace("size", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Area"));
            s = s.Replace("distance", oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
            #endregion

            string[] sArray = s.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Maps the control's numeric type tag to a measurement toolbar tooltip, for example
            // type=48 to ToolTipText_bt1 and type=55 to ToolTipText_bt0. The keys are not in
            // numeric order. A tag with no case is kept as the raw "type=NN" text.
            switch (sArray[2])
            {
                case "type=48":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt1");
                    break;
                case "type=49":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt5");
                    break;
                case "type=50":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt12");
                    break;
                case "type=51":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt13");
                    break;
                case "type=52":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt7");
                    break;
                case "type=53":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt6");
                    break;
                case "type=54":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt4");
                    break;
                case "type=55":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt0");
                    break;
                case "type=56":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt10");
                    break;
                case "type=57":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt9");
                    break;
                case "type=58":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt16");
                    break;
                case "type=59":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt2");
                    break;
                case "type=83":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt8");
                    break;
                case "type=85":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt15");
                    break;
                case "type=86":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt14");
                    break;
                case "type=87":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt19");
                    break;
                case "type=88":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt18");
                    break;
                case "type=89":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt17");
                    break;
                case "type=90":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt3");
                    break;
                // Reads the same ToolTipText_bt9 key as type=57, so both types print the same
                // label.
                case "type=91":
                    sArray[2] = oLang.oReadLangFromIni("measure", "ToolTipText_bt9");
                    break;
            }
            // Keeps only the number, for example "index=3" becomes "3". It is printed later as the
            // entry's list number.
            sArray[3] = sArray[3].Replace("index=", "");

            // Stays 0 when no screen is selected, so the measurement then goes to the first
            // window's list. If several screens are selected, the loop keeps the last one.
            int index = 0;
            foreach (PanelEx btn in frame.openCams.DispalyScreens)
            {
                if (btn.Selected)
                {
                    index = btn.Index;
                }
            }




            // Only windows 0 and 1 have lists. A measurement from another window is still printed
            // once here but is never stored, so the next redraw leaves it out.
            if(index==0) VideoMeasured_output1.Add(sArray);
            if(index==1) VideoMeasured_output2.Add(sArray);
            // For the TalmeLix product only the label is printed. Otherwise the index is prefixed,
            // giving for example "3." followed by the label.
            if(Application.ProductName== "TalmeLix")
            {
                tbResult.AppendText(sArray[2]);
                tbResult.AppendText("\r\n");
            }
            else
            {
                tbResult.AppendText(sArray[3] + "." + sArray[2]);
                tbResult.AppendText("\r\n");
            }
            // Each value line from 4 onward is indented by three spaces. A trailing blank line
            // separates this measurement from the next.
            for (int i = 4; i < sArray.Length; i++)
            {
                tbResult.AppendText("   " + sArray[i]);
                tbResult.AppendText("\r\n");
            }
            tbResult.AppendText("\r\n");
            // Brings the result tab forward so the new text is visible. The check skips the
            // assignment when that tab is already shown.
            if (TabPicMes.SelectedIndex != 1) TabPicMes.SelectedIndex = 1;
        }

        /// <summary>
        /// Works in two phases. First it backs up and blanks, or restores, the stored array for the
        /// entity at nCalcIndex, based on nChangeType. Then it rebuilds all of tbResult from the
        /// list of the current window, so the text always reflects the lists and not earlier
        /// appends.
        /// </summary>
        private void KoWnd_OnCalcEntityChanged(object sender, _DKoDrawEvents_OnCalcEntityChangedEvent e)
        {
            #region 计算属性变化操作

            // The empty case labels stack: 0, 2 and 3 share the backup branch, and 1 and 4 share
            // the restore branch. Any other value changes nothing and only redraws the text.
            switch (e.nChangeType)
            {
                case 0: //计算属性删除时

                case 2: //计算属性置为隐藏时

                case 3: //计算属性被移走之前

                    #region 备份删除全部信息
                    {
                        // The window is looked up when the event arrives, so the list that is
                        // changed is the one for the window shown at that moment.
                        int videoWindowIndex = GetDispalyScreensIndex();
                        if (videoWindowIndex == 0)
                        {
                            // nCalcIndex is 1-based, so entity 1 is list element 0. The array is
                            // cloned because the loop below blanks the original in place; without
                            // the clone the backup would hold the same blanked array. Backups are
                            // appended to the end, so the list acts as a stack.
                            VideoMeasured_delSave1.Add((string[])VideoMeasured_output1[e.nCalcIndex - 1].Clone());
                            // Slots 0 and 1 are kept, and every slot from 2 on is emptied. An
                            // empty slot 3 is what makes the redraw skip the entry. The array
                            // stays in the list, so later entities keep their positions.
                            for (int i = 2; i < VideoMeasured_output1[e.nCalcIndex - 1].Length; i++)
                            {
                                VideoMeasured_output1[e.nCalcIndex - 1][i] = "";
                            }
                        }

                        // The same backup is made for the second window. For any other window
                        // index nothing is changed.
                        if(videoWindowIndex == 1)
                        {
                            VideoMeasured_delSave2.Add((string[])VideoMeasured_output2[e.nCalcIndex - 1].Clone());
                            for (int i = 2; i < VideoMeasured_output2[e.nCalcIndex - 1].Length; i++)
                            {
                                VideoMeasured_output2[e.nCalcIndex - 1][i] = "";
                            }
                        }
                    }
                    #endregion
                    break;

                case 1: //计算属性真正删除时

                case 4: //计算属性由隐藏状态恢复显示

                    #region 还原删除的测量信息
                    {
                        // The restore always takes the newest backup, whatever nCalcIndex is.
                        // Restores must therefore come in the reverse order of the backups. For
                        // example, if entity 1 is hidden and then entity 2, restoring entity 1
                        // first would copy entity 2's values into slot 0.
                        int videoWindowIndex = GetDispalyScreensIndex();
                        if(videoWindowIndex == 0)
                        {
                            for (int i = 2; i < VideoMeasured_output1[e.nCalcIndex - 1].Length; i++)
                            {
                                // string.Clone returns the same instance, and strings are
                                // immutable, so copying the references is enough. If the backup
                                // list is empty, Count - 1 is -1 and the indexing throws
                                // ArgumentOutOfRangeException.
                                VideoMeasured_output1[e.nCalcIndex - 1][i] = (string)VideoMeasured_delSave1[VideoMeasured_delSave1.Count - 1][i].Clone();
                            }
                            // Pops the backup that was just used so the next restore takes the one
                            // before it.
                            VideoMeasured_delSave1.RemoveAt(VideoMeasured_delSave1.Count - 1);
                        }

                        if (videoWindowIndex == 1)
                        {
                            for (int i = 2; i < VideoMeasured_output2[e.nCalcIndex - 1].Length; i++)
                            {
                                VideoMeasured_output2[e.nCalcIndex - 1][i] = (string)VideoMeasured_delSave2[VideoMeasured_delSave2.Count - 1][i].Clone();
                            }
                            VideoMeasured_delSave2.RemoveAt(VideoMeasured_delSave2.Count - 1);
                        }
                    }
                    #endregion
                    break;
            }
            #endregion

            #region 添加控件
            // The text is cleared and rebuilt from the list in list order. A restored entity
            // therefore reappears at its original place and not at the end.
            tbResult.Text = "";

            int videowindow_index = GetDispalyScreensIndex();
            if(videowindow_index == 0)
            {
                for(int i=0;i<VideoMeasured_output1.Count;i++)
                {
                    // Arrays blanked by a backup have an empty slot 3 and are skipped, which hides
                    // that measurement.
                    if(!string.IsNullOrEmpty(VideoMeasured_output1[i][3]))
                    {
                        // The heading format matches the one used when the measurement was added.
                        if (Application.ProductName == "TalmeLix")
                        {
                            tbResult.AppendText(VideoMeasured_output1[i][2]);
                        }
                        else
                        {
                            tbResult.AppendText(VideoMeasured_output1[i][3] + "." + VideoMeasured_output1[i][2]);
                        }
                        tbResult.AppendText("\r\n");
                        // Empty value slots are skipped, so a partly blanked array prints no blank
                        // lines.
                        for (int j = 4; j < VideoMeasured_output1[i].Length; j++)
                        {
                            if(!string.IsNullOrEmpty(VideoMeasured_output1[i][j]))
                            {
                                tbResult.AppendText("   " + VideoMeasured_output1[i][j]);
                                tbResult.AppendText("\r\n");
                            }
                        }
                        tbResult.AppendText("\r\n");
                    }
                }
            }
            // For the second window the value lines are appended without the three-space prefix
            // used for the first window.
            if (videowindow_index == 1)
            {
                for (int i = 0; i < VideoMeasured_output2.Count; i++)
                {
                    if (!string.IsNullOrEmpty(VideoMeasured_output2[i][3]))
                    {
                        if (Application.ProductName == "TalmeLix")
                        {
                            tbResult.AppendText(VideoMeasured_output2[i][2]);
                        }
                        else
                        {
                            tbResult.AppendText(VideoMeasured_output2[i][3] + "." + VideoMeasured_output2[i][2]);
                        }
                        tbResult.AppendText("\r\n");
                        for (int j = 4; j < VideoMeasured_output2[i].Length; j++)
                        {
                            if (!string.IsNullOrEmpty(VideoMeasured_output2[i][j]))
                            {
                                tbResult.AppendText(VideoMeasured_output2[i][j]);
                                tbResult.AppendText("\r\n");
                            }
                        }
                        tbResult.AppendText("\r\n");
                    }
                }
            }
            #endregion
        }
        #endregion


        #region 工具条退出(按钮)
        /// <summary>
        /// Returns the selected camera's drawing control from a tool back to normal use. It updates
        /// the toolbars, sets the control's function mode, routes system messages to the video
        /// window handle, and shows a hand cursor. With no camera selected it does nothing.
        /// </summary>
        private void rightMenu_Exit_Click(object sender, EventArgs e)
        {
            CamUi SelectedCam = frame.SelectedCam;
            if (SelectedCam == null) { return; }
            FindControl(objectTool);
            FindControl(DocobjectTool);
            FindControl(tabPage);

            objectTool.Bt3.Selected = true;

            SelectedCam.KoWnd.KoSetFunctionMode(6);

            // From here on, system messages for this camera go to its video window handle.
            SelectedCam.HwndSystemMsg = SelectedCam.HwndVideo;
            SelectedCam.CursorFunction = CursorFunction.Hand;
        }
        #endregion


        #region 用户设置白平衡
        /// <summary>
        /// Turns off whichever user mode, white balance or exposure, currently owns the shared
        /// refresh field. If the other mode is still on, refresh is handed to it. Otherwise the
        /// edge check is cleared and refresh stops. If neither mode owns the refresh field, nothing
        /// changes.
        /// </summary>
        private void RightMenu_userEXP_WB_Click(object sender, EventArgs e)
        {
            CamUi SelectedCam = frame.SelectedCam;
            if (SelectedCam == null) { return; }
            // The refresh field decides which branch runs. For example, with white balance and
            // exposure both on and refresh set to white balance, white balance is turned off and
            // refresh passes to exposure.
            if (SelectedCam.UserWB_Mode == UserWB_Mode.E_User_WB &&
                SelectedCam.UserExp_WB_Draw_Refish_Mode == UserExp_WB_Draw_Refish_Mode.E_User_WBRefish)
            {

                //	是曝光时，保持曝光
                if (frame.SelectedCam.UserExp_Mode == UserExp_Mode.E_User_Exp)
                {
                    // Exposure is still active, so refresh is switched to it instead of being
                    // stopped.
                    frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                    frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_User_ExpRefish;
                }
                else
                {
                    // No user mode is left, so the edge check is cleared and refresh is stopped.
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                    frame.SelectedCam.UserWB_Mode = UserWB_Mode.E_None_WB;
                    frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;

                }
                // Deselects the white balance button so it matches the mode that was just turned
                // off.
                videoParam.btUserWB.Selected = false;
            }
            else if (SelectedCam.UserExp_Mode == UserExp_Mode.E_User_Exp &&
                     SelectedCam.UserExp_WB_Draw_Refish_Mode == UserExp_WB_Draw_Refish_Mode.E_User_ExpRefish)
            {

                //	是白平衡时，保持白平衡
                if (frame.SelectedCam.UserWB_Mode == UserWB_Mode.E_User_WB)
                {
                    // This mirrors the first branch: exposure is turned off and refresh passes to
                    // the white balance that is still active.
                    frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                    frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_User_WBRefish;
                }
                else
                {
                    // Neither mode remains, so the edge check is cleared and refresh stops.
                    frame.SelectedCam.EdgeCheckStatus = EdgeCheckStatus.None;
                    frame.SelectedCam.UserExp_Mode = UserExp_Mode.E_None_Exp;
                    frame.SelectedCam.UserExp_WB_Draw_Refish_Mode = UserExp_WB_Draw_Refish_Mode.E_None_NoRefish;

                }
                // Deselects the exposure button so it matches the new state.
                videoParam.btUserExp.Selected = false;
            }
        }
        #endregion


        #region 鼠标右键单击时
        /// <summary>
        /// On right-button release over an existing entity, which has a nonzero entityId, it opens
        /// the refine window for that entity at the cursor position.
        /// </summary>
        private void KoWnd_OnRButtonUP(object sender, _DKoDrawEvents_OnRButtonUPEvent e)
        {
            {
                CamUi SelectedCam = frame.SelectedCam;
                if (SelectedCam == null) { return; }


                //正在测量长度中时，精修长度
                if (e.entityId != 0)
                {
                    // Control.MousePosition is read when the event is handled and is in screen
                    // coordinates, which places the window at the cursor on the desktop.
                    OneMeasuringShowForm(e.entityId, e.entityType, Control.MousePosition.X, Control.MousePosition.Y);
                }
                //选中了标定
                else
                {
                    if (objectTool.Bt0.Selected || DocobjectTool.Bt0.Selected)
                    {
                    }
                }
            }
        }
        #endregion


        #region 测量界面控件计算值参数初始化
        //标定建立划线即触发修改标定控件参数值
        private void KoWnd_OnCreateDemarcate(object sender, _DKoDrawEvents_OnCreateDemarcateEvent e)
        {
            // When a calibration line is drawn, only its pixel length is filled in. The length,
            // name and text fields are cleared so the user enters them for the new line.
            cf.cfleangth.Text = "";
            cf.cfname.Text = "";
            cf.cfPix.Text = Convert.ToString(e.screen_length);
            cf.cftxt.Text = "";
        }

        //修改标定控件参数值
        private void KoWnd_OnDemarcateChanged(object sender, _DKoDrawEvents_OnDemarcateChangedEvent e)
        {
            // Changing the line resets the form the same way, so values entered for the old line
            // are discarded and only the new pixel length is shown.
            cf.cfleangth.Text = "";
            cf.cfname.Text = "";
            cf.cfPix.Text = Convert.ToString(e.screen_length);
            cf.cftxt.Text = "";
        }


        //测量后关闭测量界面时
        private void frf_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only when Bt0 is selected on one of the two measure toolbars. Otherwise closing
            // the form leaves the tools as they are.
            if (measure.Bt0.Selected || Docmeasure.Bt0.Selected)
            {
                ReSetInitAlltools();
                //让画图工具处于激活状态，否则绘制出的直线是红色的，而不是黄色的
                _edit_drag_Click(t_draw, null);
            }
        }

        private void frf_MouseMove(object sender, System.EventArgs e)
        {
            // Moving the mouse puts keyboard focus back on this main form.
            this.Focus();
        }
        #endregion



        #region 标定
        /// <summary>
        /// Registers default calibrations for four objectives, indexes 0 to 3, at a 2592x1944
        /// capture size. Each entry is sent to every KoWindow and to MultipleScreen. Field [2] is
        /// the real length and [3] the pixel length, so each pair gives a pixels-per-length ratio.
        /// Here those ratios are about 0.769, 1.92, 7.74 and 19.49, which grow roughly in line with
        /// the 4, 10, 40 and 100 in the names.
        /// </summary>
        void USB_500_olympus_cx23N2_Res2592x1944_Default_DiaoDin()
        {
            // The capture size is passed with every entry, so the pixel lengths apply to this
            // resolution.
            int w = 2592;
            int h = 1944;

            //4个物镜的标定
            for (int ii = 0; ii < 4; ii++)
            {
                // Array layout: [0] index, [1] name, [2] real length, [3] pixel length, [4] "0",
                // [5] note, and [6] the int 3. Values are stored as strings and converted back
                // when the call is made.
                object[] hide = new object[7];
                switch (ii)
                {
                    // 7691 pixels over a real length of 10000 is 0.7691 pixels per unit of length.
                    case 0://10,4
                        hide[0] = ii.ToString();//物镜索引，按照0,1,2,3排列
                        hide[1] = "CX23_4X";//物镜名称
                        hide[2] = "10000".ToString();//挡板真实长度
                        hide[3] = "7691".ToString();//挡板像素长度
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();//注释
                        hide[6] = 3;
                        break;
                    case 1://10,10
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_10X";
                        // This entry uses a real length of 100 instead of 10000, so compare ratios
                        // rather than raw counts: 192 / 100 = 1.92, about 2.5 times the 4X ratio.
                        hide[2] = "100".ToString();
                        hide[3] = "192".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 2://10,40
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_40X";
                        hide[2] = "10000".ToString();
                        hide[3] = "77373".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 3://10,100
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_100X";
                        hide[2] = "10000".ToString();
                        hide[3] = "194887".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                }
                // The call takes the fields in a different order from the array: index, pixel
                // length, real length, [6], [4], name, width, height, note. Each objective is
                // added to every window before the next one is built.
                foreach (AxKoDraw wnd in wnds.KoWindows)
                {
                    // The strings hold only digits, so Convert.ToInt32 and float.Parse give the
                    // same values under any culture.
                    wnd.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
                }
                // MultipleScreen gets the same entry as the individual windows, so calibrations
                // stay aligned across views.
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
            }
        }
        /// <summary>
        /// Same scheme for a 1920x1080 capture. The ratios are 5697/10000 = 0.5697, 1.4222, 5.7313
        /// and 14.4361. For example, 1.4222 / 0.5697 is about 2.5, which matches 10 over 4.
        /// </summary>
        void USB_500_olympus_cx23N2_Res1920x1080_Default_DiaoDin()
        {
            int w = 1920;
            int h = 1080;
            //4个物镜的标定
            for (int ii = 0; ii < 4; ii++)
            {
                object[] hide = new object[7];
                switch (ii)
                {
                    case 0://10,4
                        hide[0] = ii.ToString();//物镜索引，按照0,1,2,3排列
                        hide[1] = "CX23_4X";//物镜名称
                        hide[2] = "10000".ToString();//挡板真实长度
                        hide[3] = "5697".ToString();//挡板像素长度
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();//注释
                        hide[6] = 3;
                        break;
                    case 1://10,10
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_10X";
                        hide[2] = "10000".ToString();
                        hide[3] = "14222".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 2://10,40
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_40X";
                        hide[2] = "10000".ToString();
                        hide[3] = "57313".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 3://10,100
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_100X";
                        hide[2] = "10000".ToString();
                        hide[3] = "144361".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                }
                // Each objective is added to every window, then to MultipleScreen, in the same
                // argument order as above.
                foreach (AxKoDraw wnd in wnds.KoWindows)
                {
                    wnd.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
                }
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                      Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
            }
        }
        /// <summary>
        /// Same scheme for a 3840x2160 capture with a different camera. The ratios are 0.8267,
        /// 2.1215, 8.533 and 21.45.
        /// </summary>
        void USB_800_olympus_cx23N2_Res3840x2160_Default_DiaoDin()
        {
            int w = 3840;
            int h = 2160;

            //4个物镜的标定
            for (int ii = 0; ii < 4; ii++)
            {
                object[] hide = new object[7];
                switch (ii)
                {
                    case 0://10,4
                        hide[0] = ii.ToString();//物镜索引，按照0,1,2,3排列
                        hide[1] = "CX23_4X";//物镜名称
                        hide[2] = "10000".ToString();//挡板真实长度
                        hide[3] = "8267".ToString();//挡板像素长度
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();//注释
                        hide[6] = 3;
                        break;
                    case 1://10,10
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_10X";
                        hide[2] = "10000".ToString();
                        hide[3] = "21215".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 2://10,40
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_40X";
                        // The real length drops to 1000 here, so 8533 pixels gives 8.533 pixels
                        // per unit and not 0.8533.
                        hide[2] = "1000".ToString();
                        hide[3] = "8533".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 3://10,100
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_100X";
                        // With a real length of 100, 2145 pixels gives a ratio of 21.45.
                        hide[2] = "100".ToString();
                        hide[3] = "2145".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                }
                foreach (AxKoDraw wnd in wnds.KoWindows)
                {
                    wnd.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
                }
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
            }
        }
        /// <summary>
        /// Same scheme at 2592x1944 for this camera. The ratios are 762/1000 = 0.762, 192/100 =
        /// 1.92, 7.669 and 19.489.
        /// </summary>
        void USB_800_olympus_cx23N2_Res2592x1944_Default_DiaoDin()
        {
            int w = 2592;
            int h = 1944;

            //4个物镜的标定
            for (int ii = 0; ii < 4; ii++)
            {
                object[] hide = new object[7];
                switch (ii)
                {
                    case 0://10,4
                        hide[0] = ii.ToString();//物镜索引，按照0,1,2,3排列
                        hide[1] = "CX23_4X";//物镜名称
                        hide[2] = "1000".ToString();//挡板真实长度
                        hide[3] = "762".ToString();//挡板像素长度
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();//注释
                        hide[6] = 3;
                        break;
                    case 1://10,10
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_10X";
                        hide[2] = "100".ToString();
                        hide[3] = "192".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 2://10,40
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_40X";
                        hide[2] = "1000".ToString();
                        hide[3] = "7669".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 3://10,100
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_100X";
                        hide[2] = "1000".ToString();
                        hide[3] = "19489".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                }
                foreach (AxKoDraw wnd in wnds.KoWindows)
                {
                    wnd.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
                }
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
            }
        }
        /// <summary>
        /// Same scheme at 1920x1080 for this camera. The ratios are 0.4129, 1061/1000 = 1.061,
        /// 427/100 = 4.27 and 10.726.
        /// </summary>
        void USB_800_olympus_cx23N2_Res1920x1080_Default_DiaoDin()
        {
            int w = 1920;
            int h = 1080;

            //4个物镜的标定
            for (int ii = 0; ii < 4; ii++)
            {
                object[] hide = new object[7];
                switch (ii)
                {
                    case 0://10,4
                        hide[0] = ii.ToString();//物镜索引，按照0,1,2,3排列
                        hide[1] = "CX23_4X";//物镜名称
                        hide[2] = "10000".ToString();//挡板真实长度
                        hide[3] = "4129".ToString();//挡板像素长度
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();//注释
                        hide[6] = 3;
                        break;
                    case 1://10,10
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_10X";
                        hide[2] = "1000".ToString();
                        hide[3] = "1061".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 2://10,40
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_40X";
                        // With a real length of 100, 427 pixels gives 4.27, about 10.3 times the
                        // 4X ratio of 0.4129.
                        hide[2] = "100".ToString();
                        hide[3] = "427".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 3://10,100
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_100X";
                        hide[2] = "1000".ToString();
                        hide[3] = "10726".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                }
                foreach (AxKoDraw wnd in wnds.KoWindows)
                {
                    wnd.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
                }
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
            }
        }
        /// <summary>
        /// Same scheme at 4000x3000 for a third camera. The ratios are 1105/1000 = 1.105, 2.740,
        /// 1100/100 = 11.00 and 27.20.
        /// </summary>
        void USB_1200_olympus_cx23N2_Res4000x3000_Default_DiaoDin()
        {
            int w = 4000;
            int h = 3000;

            //4个物镜的标定
            for (int ii = 0; ii < 4; ii++)
            {
                object[] hide = new object[7];
                switch (ii)
                {
                    case 0://10,4

                        hide[0] = ii.ToString();//物镜索引，按照0,1,2,3排列
                        hide[1] = "CX23_4X";//物镜名称
                        hide[2] = "1000".ToString();//挡板真实长度
                        hide[3] = "1105".ToString();//挡板像素长度
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();//注释
                        hide[6] = 3;
                        break;
                    case 1://10,10
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_10X";
                        hide[2] = "1000".ToString();
                        hide[3] = "2740".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 2://10,40
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_40X";
                        hide[2] = "100".ToString();
                        hide[3] = "1100".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 3://10,100
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_100X";
                        hide[2] = "100".ToString();
                        hide[3] = "2720".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                }
                foreach (AxKoDraw wnd in wnds.KoWindows)
                {
                    wnd.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
                }
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
            }
        }
        /// <summary>
        /// Same scheme at 3840x2160 for this camera. The ratios are 1.100, 2.735, 11.03 and 27.23,
        /// close to the 4000x3000 values.
        /// </summary>
        void USB_1200_olympus_cx23N2_Res3840x2160_Default_DiaoDin()
        {
            int w = 3840;
            int h = 2160;

            //4个物镜的标定
            for (int ii = 0; ii < 4; ii++)
            {
                object[] hide = new object[7];
                switch (ii)
                {
                    case 0://10,4
                        hide[0] = ii.ToString();//物镜索引，按照0,1,2,3排列
                        hide[1] = "CX23_4X";//物镜名称
                        hide[2] = "1000".ToString();//挡板真实长度
                        hide[3] = "1100".ToString();//挡板像素长度
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();//注释
                        hide[6] = 3;
                        break;
                    case 1://10,10
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_10X";
                        hide[2] = "1000".ToString();
                        hide[3] = "2735".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 2://10,40
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_40X";
                        hide[2] = "100".ToString();
                        hide[3] = "1103".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 3://10,100
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_100X";
                        hide[2] = "100".ToString();
                        hide[3] = "2723".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                }
                foreach (AxKoDraw wnd in wnds.KoWindows)
                {
                    wnd.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
                }
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
            }
        }
        /// <summary>
        /// Same scheme at 2592x1944 for this camera. The ratios are 713/1000 = 0.713, 1.772,
        /// 717/100 = 7.17 and 17.60.
        /// </summary>
        void USB_1200_olympus_cx23N2_Res2592x1944_Default_DiaoDin()
        {
            int w = 2592;
            int h = 1944;

            //4个物镜的标定
            for (int ii = 0; ii < 4; ii++)
            {
                object[] hide = new object[7];
                switch (ii)
                {
                    case 0://10,4
                        hide[0] = ii.ToString();//物镜索引，按照0,1,2,3排列
                        hide[1] = "CX23_4X";//物镜名称
                        hide[2] = "1000".ToString();//挡板真实长度
                        hide[3] = "713".ToString();//挡板像素长度
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();//注释
                        hide[6] = 3;
                        break;
                    case 1://10,10
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_10X";
                        hide[2] = "1000".ToString();
                        hide[3] = "1772".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 2://10,40
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_40X";
                        hide[2] = "100".ToString();
                        hide[3] = "717".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                    case 3://10,100
                        hide[0] = ii.ToString();
                        hide[1] = "CX23_100X";
                        hide[2] = "100".ToString();
                        hide[3] = "1760".ToString();
                        hide[4] = "0".ToString();
                        hide[5] = "#EDU#DiaoDin".ToString();
                        hide[6] = 3;
                        break;
                }
                foreach (AxKoDraw wnd in wnds.KoWindows)
                {
                    // As in the other calibration methods, each objective goes to every KoWindow
                    // before MultipleScreen, and then the loop moves to the next index.
                    wnd.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
                }
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(hide[0]), Convert.ToInt32(hide[3]), float.Parse(hide[2].ToString()),
                       Convert.ToInt32(hide[6].ToString()), Convert.ToInt32(hide[4]), hide[1].ToString(), w, h, hide[5].ToString());
            }
        }
        #endregion
    }
}
