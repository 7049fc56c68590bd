/*
 * Handles the calibration dialog: it switches the measuring unit for video and document views,
 * filters the length and pixel keystrokes, and adds or edits calibration rows. The unit handlers
 * keep the video unit combo and the document unit combo on the same index, and they push that
 * index to the video windows and the document windows. Each add or edit first checks the dialog
 * fields, then writes a seven-column row to cf.dataGV. It then turns the length text into a float
 * and sends the entry to the drawing controls with KoAddDemarcate. In mode 0 the video side is
 * MultipleScreen, sized from hw_Players[0]; in any other IsIPCAM_mode value it is the selected
 * camera's KoWnd, sized from its PreviewRes text. igeWidth and igeHeigh are shared between calls:
 * video paths set them, and document paths reuse whatever they last held.
 */
using System;

using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using System.IO.Ports;

using System.Timers;

using AxKoDrawLib;

using Timer = System.Timers.Timer;

using Veltetec.oComponent;

using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Drawing.Drawing2D;

using Veltetec.oTool;

using System.Linq;
using Point = System.Drawing.Point;
using Newtonsoft.Json;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Runtime.CompilerServices;
using Word = Microsoft.Office.Interop.Word;
using NPOI.SS.UserModel;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {

        //大屏
        private hw[] hw_Players;

        #region 工具控件
        //标定单位
        //文档标定单位
        //显示面板
        //选择的标定
        public ComboBoxEx cbSelectDiaoding;
        //多屏控件
        #endregion

        /// <summary>
        /// 改变了视频标定单位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void measurecbMeasureUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refuses the change while cbSelectDiaoding is empty. Otherwise it copies the index to
            // the document combo and runs the document handler, then applies the same index on the
            // video side. Any exception, including one thrown by the document handler, which has
            // no catch of its own, ends in message 55.
            try
            {
                // With no calibration entries to pick from, no unit can apply, so the selection is
                // cleared.
                if (this.cbSelectDiaoding.Items.Count == 0)
                {
                    MsgFromIni2(82);
                    // The handler is detached while SelectedIndex is reset to -1 so that the reset
                    // does not run this handler again; it is attached again right after.
                    this.cbMeasureUnit.SelectedIndexChanged -= new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged);
                    this.cbMeasureUnit.SelectedIndex = -1;
                    this.cbMeasureUnit.SelectedIndexChanged += new System.EventHandler(this.measurecbMeasureUnit_SelectedIndexChanged);
                    return;
                }
                // The document combo takes the same index, so both views show one unit; for
                // example, picking index 2 here also sets DoccbMeasureUnit to 2.
                DoccbMeasureUnit.SelectedIndex = cbMeasureUnit.SelectedIndex;//文档跟着采集同时变化
                // Called directly with a null EventArgs. Its own empty-list check cannot fire
                // here, because the same check passed above.
                DocmeasurecbMeasureUnit_SelectedIndexChanged(DoccbMeasureUnit, null);//执行文档改变单位出参函数

                //获取当前选中的单位，
                if (IsIPCAM_mode == 0)
                {
                    // A VideoIdflag of 0 is raised to 1 before any unit call, so
                    // KoChangeDemarcateUnit never gets 0 as its first argument from this handler.
                    if (VideoIdflag == 0)
                        VideoIdflag = 1;
                    // Indexes 0 to 5 pass straight through as the unit code. Any other index, such
                    // as -1, makes no unit call, but the out-data refresh below still runs.
                    if (this.cbMeasureUnit.SelectedIndex == 0)
                    {
                        MultipleScreen.KoChangeDemarcateUnit(VideoIdflag, 0);
                    }
                    else if (this.cbMeasureUnit.SelectedIndex == 1)
                    {
                        MultipleScreen.KoChangeDemarcateUnit(VideoIdflag, 1);
                    }
                    else if (this.cbMeasureUnit.SelectedIndex == 2)
                    {
                        MultipleScreen.KoChangeDemarcateUnit(VideoIdflag, 2);
                    }
                    else if (this.cbMeasureUnit.SelectedIndex == 3)
                    {
                        MultipleScreen.KoChangeDemarcateUnit(VideoIdflag, 3);
                    }
                    else if (this.cbMeasureUnit.SelectedIndex == 4)
                    {
                        MultipleScreen.KoChangeDemarcateUnit(VideoIdflag, 4);
                    }
                    else if (this.cbMeasureUnit.SelectedIndex == 5)
                    {
                        MultipleScreen.KoChangeDemarcateUnit(VideoIdflag, 5);
                    }
                    // Runs after the unit call in mode 0, whichever branch was taken.
                    VideoChangeDemarcateUnitOutData();
                }
                else
                {
                    // Without a selected camera the handler returns before both the unit change
                    // and the out-data refresh; the document side has already been updated by
                    // then.
                    if (frame.SelectedCam == null)
                        return;
                    if (VideoIdflag == 0)
                        VideoIdflag = 1;
                    if (this.cbMeasureUnit.SelectedIndex == 0)
                    {
                        frame.SelectedCam.KoWnd.KoChangeDemarcateUnit(VideoIdflag, 0);
                    }
                    else if (this.cbMeasureUnit.SelectedIndex == 1)
                    {
                        frame.SelectedCam.KoWnd.KoChangeDemarcateUnit(VideoIdflag, 1);
                    }
                    else if (this.cbMeasureUnit.SelectedIndex == 2)
                    {
                        frame.SelectedCam.KoWnd.KoChangeDemarcateUnit(VideoIdflag, 2);
                    }
                    else if (this.cbMeasureUnit.SelectedIndex == 3)
                    {
                        frame.SelectedCam.KoWnd.KoChangeDemarcateUnit(VideoIdflag, 3);
                    }
                    else if (this.cbMeasureUnit.SelectedIndex == 4)
                    {
                        frame.SelectedCam.KoWnd.KoChangeDemarcateUnit(VideoIdflag, 4);
                    }
                    else if (this.cbMeasureUnit.SelectedIndex == 5)
                    {
                        frame.SelectedCam.KoWnd.KoChangeDemarcateUnit(VideoIdflag, 5);
                    }
                    VideoChangeDemarcateUnitOutData();
                }
            }
            catch (Exception)
            {
                // Shows message 55 for any failure in this handler or in the document handler it
                // calls.
                MsgFromIni2(55);
            }
        }
        /// <summary>
        /// 改变了文档标定单位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DocmeasurecbMeasureUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard as the video handler, applied to the document combo when the user changes
            // it directly.
            if (this.cbSelectDiaoding.Items.Count == 0)
            {
                MsgFromIni2(82);
                // Detaching prevents the reset to -1 from running this handler a second time.
                this.DoccbMeasureUnit.SelectedIndexChanged -= new System.EventHandler(this.DocmeasurecbMeasureUnit_SelectedIndexChanged);
                this.DoccbMeasureUnit.SelectedIndex = -1;
                this.DoccbMeasureUnit.SelectedIndexChanged += new System.EventHandler(this.DocmeasurecbMeasureUnit_SelectedIndexChanged);
                return;
            }
            //视频标定选项  文档视频  两个标定存在一起问题
            //DocIdflag :  0 未加载视频  1：USB相机/摄像头标定单位控件		2：链接网络相机、录制视频、播放本地视频标定单位控件
            if (frame.SelectedCam != null)
            {
                // When this handler is called from the video handler, the two indexes already
                // match, so this assignment writes back the same value.
                this.cbMeasureUnit.SelectedIndex = this.DoccbMeasureUnit.SelectedIndex;//视频跟着文档同时变化
            }
            // A DocIdflag of 0 is treated as 1 before it is passed to the windows.
            if (DocIdflag == 0)
                DocIdflag = 1;
            // Every window in wnds.KoWindows receives the same unit code as the index, 0 to 5. Any
            // other index changes no window, though DocChangeDemarcateUnitOutData still runs.
            if (this.DoccbMeasureUnit.SelectedIndex == 0)
            {
                //所有视频窗口添加部件1毫米；
                foreach (AxKoDraw w in wnds.KoWindows)
                {
                    w.KoChangeDemarcateUnit(DocIdflag, 0);
                }

            }
            else if (this.DoccbMeasureUnit.SelectedIndex == 1)
            {
                //所有视频窗口添加部件0.1毫米；
                foreach (AxKoDraw w in wnds.KoWindows)
                {
                    w.KoChangeDemarcateUnit(DocIdflag, 1);
                }
            }
            else if (this.DoccbMeasureUnit.SelectedIndex == 2)
            {
                //所有视频窗口添加部件0.01毫米；
                foreach (AxKoDraw w in wnds.KoWindows)
                {
                    w.KoChangeDemarcateUnit(DocIdflag, 2);
                }
            }
            else if (this.DoccbMeasureUnit.SelectedIndex == 3)
            {
                //所有视频窗口添加部件0.001毫米；
                foreach (AxKoDraw w in wnds.KoWindows)
                {
                    w.KoChangeDemarcateUnit(DocIdflag, 3);
                }
            }
            else if (this.DoccbMeasureUnit.SelectedIndex == 4)
            {
                //所有视频窗口添加部件0.0001毫米；
                foreach (AxKoDraw w in wnds.KoWindows)
                {
                    w.KoChangeDemarcateUnit(DocIdflag, 4);
                }
            }
            else if (this.DoccbMeasureUnit.SelectedIndex == 5)
            {
                //所有视频窗口添加部件0.00001毫米；
                foreach (AxKoDraw w in wnds.KoWindows)
                {
                    w.KoChangeDemarcateUnit(DocIdflag, 5);
                }
            }
            // Runs after the unit change whichever index was chosen.
            DocChangeDemarcateUnitOutData();
        }
        private void btnAddDemarcate_Click(object sender, EventArgs e)
        {
        }
        #region 标定配置 按键事件
        //两个都屏蔽，规定只能0-9+“.”
        private void cfleangth_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets control keys through, ASCII digits 0 to 9 and at most one '.'. Any other key is
            // marked handled, which drops the character.
            if (char.IsControl(e.KeyChar))           //如果是功能键，如Backspace、Tab等，则放行
            {
                return;
            }
            else if (char.IsDigit(e.KeyChar) && (e.KeyChar & 0xFF) == e.KeyChar)            //如果是数字，则放行  
            {
                // The & 0xFF test keeps only characters whose code fits in one byte. That excludes
                // Unicode digits such as full-width ones, which char.IsDigit would also accept.
                return;
            }
            else if (e.KeyChar == '.')
            {
                //因为要支持小数，所以一个小数点是必须的、合理的；  
                //为防止出现多个小数点，要判断之前是否已存在小数点  
                if (this.cf.cfleangth.Text.Split('.').Length < 2)
                {
                    // Split('.') gives a single part when the text has no dot yet. With the text
                    // "12", a '.' is accepted; with "12.5" the split gives two parts and the key
                    // falls through to be rejected.
                    return;
                }
            }
            // Reached by letters, signs and a second dot.
            e.Handled = true;      //该字符不是上述格式所要求的，就设置为该字符不可输入  
        }

        /// <summary>
        /// The pixel field accepts only characters for which Char.IsNumber is true, plus backspace
        /// (code 8). '.' and '-' are therefore blocked, and the text is meant to stay a whole
        /// number for int.Parse.
        /// </summary>
        private void cfPix_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// 添加标定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtcfAdd_Click(object sender, EventArgs e)
        {
            //判断选择的单位
            try
            {
                // The checks run in a fixed order, and the first failure shows its message and
                // stops: unit 56, name 57, empty length 59, length "0" 63, empty pixels 58, pixels
                // equal to 0 58.
                if (this.cf.cfunit.SelectedItem == null)
                {
                    MsgFromIni2(56);
                    return;
                }
                if (this.cf.cfname.Text == null || this.cf.cfname.Text == "")
                {
                    MsgFromIni2(57);
                    return;
                }
                if (this.cf.cfleangth.Text == null || this.cf.cfleangth.Text == "")
                {
                    MsgFromIni2(59);
                    return;
                }
                // Only the exact text "0" is caught here; the empty case was already handled by
                // the check above.
                if (this.cf.cfleangth.Text == "0" || this.cf.cfleangth.Text == "")
                {
                    MsgFromIni2(63);
                    return;
                }
                if (this.cf.cfPix.Text == null || this.cf.cfPix.Text == "")
                {
                    MsgFromIni2(58);
                    return;
                }
                // int.Parse throws if the pixel text holds a number that is not an integer or that
                // overflows. In the add handler the catch then reports that the add failed.
                if (int.Parse(this.cf.cfPix.Text.ToString()) == 0)
                {
                    MsgFromIni2(58);
                    return;
                }
                // The unit index is kept in SaveDemarcateUnit only by this add and the document
                // add. The edit handlers leave it unchanged.
                SaveDemarcateUnit = this.cf.cfunit.SelectedIndex;//保存单位，切换业务和下载标定和出参装换用
                // Text that starts with the decimal point gets a leading zero, and the box is
                // updated too; ".5" becomes "0.5". The parse below relies on this, because the
                // integer part before the dot must not be empty.
                if (this.cf.cfleangth.Text.ToString().Substring(0, 1) == ".")
                    this.cf.cfleangth.Text = "0" + this.cf.cfleangth.Text.ToString();//处理小数点前面默认加0
                //添加标定
                object[] value = new object[7];
                int no = 1;
                //标定编号
                if (cf.dataGV.Items.Count > 0)
                {
                    // Only the last row is read, so the new number follows the last row's number
                    // even if earlier rows have larger numbers. Its text must parse as an integer,
                    // or the catch below ends the add with message 55.
                    no = Convert.ToInt32(cf.dataGV.Items[cf.dataGV.Items.Count - 1].Text);//取标定编号（加二）
                    no++;
                }
                // The number grows by three over the last row's number. With last row "5": 5, then
                // 6, then 8. With an empty list: 1, then 3.
                no = no + 2;
                // The row columns, in order, are number, name, length text, pixel count, unit
                // text, note and decimal places. A null decimal-place selection throws at the last
                // assignment and ends in message 55.
                value[0] = no.ToString();
                value[1] = this.cf.cfname.Text.ToString();
                value[2] = this.cf.cfleangth.Text.ToString();
                value[3] = this.cf.cfPix.Text.ToString();
                value[4] = this.cf.cfunit.SelectedItem.ToString();
                value[5] = this.cf.cftxt.Text.ToString();
                value[6] = this.cf.cbXiaoShuDian.SelectedItem.ToString();

                // The row is added to the list before any drawing control is updated.
                ListViewItem item0 = new ListViewItem();
                item0.SubItems[0].Text = value[0].ToString();
                item0.SubItems.Add(value[1].ToString());
                item0.SubItems.Add(value[2].ToString());
                item0.SubItems.Add(value[3].ToString());
                item0.SubItems.Add(value[4].ToString());
                item0.SubItems.Add(value[5].ToString());
                item0.SubItems.Add(value[6].ToString());
                cf.dataGV.Items.Add(item0);

                string values;
                float fvalue;
                string[] values2;
                //批量添加
                if (IsIPCAM_mode == 0)//USB相机/视频 添加到然后到下面，网络相机添加到所有窗口
                {
                    // In mode 0 the frame size comes from the first player. With no player, the
                    // handler returns without updating any window.
                    if (hw_Players[0] == null)
                        return;
                    igeWidth = hw_Players[0].nwidth;
                    igeHeigh = hw_Players[0].nheight;
                    //values 是前端用户输入的实际值
                    values = value[2].ToString();
                    // The length is parsed by hand on the '.', so the dot typed here is read as
                    // the decimal point whatever the culture's separator is.
                    if (!values.Contains("."))
                    {
                        fvalue = int.Parse(value[2].ToString());
                    }
                    else
                    {
                        values2 = values.Split('.');
                        int num = values2[1].Length;
                        int int1 = int.Parse(values2[0].ToString());
                        int int2 = num == 0 ? 0 : int.Parse(values2[1].ToString());
                        // The fraction digits are scaled by their count, which keeps leading
                        // zeros. "12.25": 12 + 25/100 = 12.25. "1.05": 1 + 5/100 = 1.05. "3." has
                        // no fraction digits, so num is 0 and the value is 3. A fraction part too
                        // long for int makes int.Parse throw, and the handler ends in message 55.
                        fvalue = int1 + int2 / (float)Math.Pow(10, num);
                    }

                    //所有视频窗口添加标定，把添加了。。。格式保存下来，10-5；
                    MultipleScreen.KoAddDemarcate(Convert.ToInt32(value[0]), Convert.ToInt32(value[3]), fvalue, Convert.ToInt32(this.cf.cbXiaoShuDian.SelectedItem.ToString()),
                        Convert.ToInt32(this.cf.cfunit.SelectedIndex), value[1].ToString(), igeWidth, igeHeigh, value[5].ToString());
                    //所有视频窗口添加标定，
                    foreach (AxKoDraw w in wnds.KoWindows)
                    {
                        // MultipleScreen, just above, got the player's size as read. The 1024×768
                        // fallback applies only inside this loop and is stored in the shared
                        // fields, so later calls that reuse them also see it.
                        if (igeHeigh == 0 || igeWidth == 0)
                        {
                            igeWidth = 1024;
                            igeHeigh = 768;
                        }
                        // The argument order is number, pixel count, real length, decimal places,
                        // unit index, name, width, height and note; every add and edit path uses
                        // the same order.
                        w.KoAddDemarcate(Convert.ToInt32(value[0]), Convert.ToInt32(value[3]), fvalue, Convert.ToInt32(this.cf.cbXiaoShuDian.SelectedItem.ToString()),
                            Convert.ToInt32(this.cf.cfunit.SelectedIndex), value[1].ToString(), igeWidth, igeHeigh, value[5].ToString());
                    }
                }
                else
                {
                    // PreviewRes is read as width and height separated by the '×' multiplication
                    // sign. The selected camera is not null-checked here, so a missing camera
                    // surfaces as an exception handled by the catch.
                    string temWH = frame.SelectedCam.PreviewRes;
                    // For "1280×720", the text before the sign gives 1280 and the text after it
                    // gives 720. Without the sign, IndexOf returns -1, Substring throws, and the
                    // handler ends in message 55.
                    igeWidth = int.Parse(temWH.Substring(0, temWH.IndexOf("×")));
                    igeHeigh = int.Parse(temWH.Substring(temWH.IndexOf("×") + 1));
                    //values 是前端用户输入的实际值
                    values = value[2].ToString();
                    if (!values.Contains("."))
                    {
                        fvalue = int.Parse(value[2].ToString());
                    }
                    else
                    {
                        values2 = values.Split('.');
                        int num = values2[1].Length;
                        int int1 = int.Parse(values2[0].ToString());
                        int int2 = num == 0 ? 0 : int.Parse(values2[1].ToString());
                        fvalue = int1 + int2 / (float)Math.Pow(10, num);
                    }
                    // In camera mode the selected camera gets the entry first, then every document
                    // window gets it through the loop below.
                    frame.SelectedCam.KoWnd.KoAddDemarcate(Convert.ToInt32(value[0]), Convert.ToInt32(value[3]), fvalue, Convert.ToInt32(this.cf.cbXiaoShuDian.SelectedItem.ToString()),
                            Convert.ToInt32(this.cf.cfunit.SelectedIndex), value[1].ToString(), igeWidth, igeHeigh, value[5].ToString());
                    //所有视频窗口添加标定，
                    foreach (AxKoDraw w in wnds.KoWindows)
                    {
                        if (igeHeigh == 0 || igeWidth == 0)
                        {
                            igeWidth = 1024;
                            igeHeigh = 768;
                        }
                        w.KoAddDemarcate(Convert.ToInt32(value[0]), Convert.ToInt32(value[3]), fvalue, Convert.ToInt32(this.cf.cbXiaoShuDian.SelectedItem.ToString()),
                            Convert.ToInt32(this.cf.cfunit.SelectedIndex), value[1].ToString(), igeWidth, igeHeigh, value[5].ToString());
                    }
                }
            }
            catch (Exception)
            {
                // Any parse, null or index failure after validation lands here, possibly after the
                // row was already added.
                MsgFromIni2(55);
            }
        }
        /// <summary>
        /// Changes the selected row in place and sends the entry again under that row's number. It
        /// updates only the video side, MultipleScreen or the selected camera, not wnds.KoWindows.
        /// With no try/catch, a failing parse here is not turned into message 55.
        /// </summary>
        private void BtcfEdit_Click(object sender, EventArgs e)
        {
            //判断选择的单位
            if (!(cf.dataGV.SelectedItems.Count > 0))
            {
                return;
            }
            else if (this.cf.cfunit.SelectedItem == null)
            {
                MsgFromIni2(56);
                return;
            }
            else if (this.cf.cfname.Text == null || this.cf.cfname.Text == "")
            {
                MsgFromIni2(57);
                return;
            }
            else if (this.cf.cfleangth.Text == null || this.cf.cfleangth.Text == "")
            {
                MsgFromIni2(59);
                return;
            }
            else if (this.cf.cfleangth.Text == "0" || this.cf.cfleangth.Text == "")
            {
                MsgFromIni2(63);
                return;
            }
            else if (this.cf.cfPix.Text == null || this.cf.cfPix.Text == "")
            {
                MsgFromIni2(58);
                return;
            }
            else if (int.Parse(this.cf.cfPix.Text.ToString()) == 0)
            {
                MsgFromIni2(58);
                return;
            }
            else
            {
                if (this.cf.cfleangth.Text.ToString().Substring(0, 1) == ".")
                    this.cf.cfleangth.Text = "0" + this.cf.cfleangth.Text.ToString();//处理小数点前面默认加0
                //添加标定
                object[] value = new object[7];
                int no = 1;
                //标定编号
                if (cf.dataGV.Items.Count > 0)
                {
                    // Editing takes the selected row's number and writes it back to the row, so
                    // the row keeps its number.
                    no = Convert.ToInt32(cf.dataGV.SelectedItems[0].Text);//取标定编号
                }
                value[0] = no.ToString();
                value[1] = this.cf.cfname.Text.ToString();
                value[2] = this.cf.cfleangth.Text.ToString();
                value[3] = this.cf.cfPix.Text.ToString();
                value[4] = this.cf.cfunit.SelectedItem.ToString();
                value[5] = this.cf.cftxt.Text.ToString();
                value[6] = this.cf.cbXiaoShuDian.SelectedItem.ToString();

                // All seven columns of the selected row are overwritten, the number included,
                // which is written back unchanged.
                cf.dataGV.SelectedItems[0].SubItems[0].Text = no.ToString();
                cf.dataGV.SelectedItems[0].SubItems[1].Text = value[1].ToString();
                cf.dataGV.SelectedItems[0].SubItems[2].Text = value[2].ToString();
                cf.dataGV.SelectedItems[0].SubItems[3].Text = value[3].ToString();
                cf.dataGV.SelectedItems[0].SubItems[4].Text = value[4].ToString();
                cf.dataGV.SelectedItems[0].SubItems[5].Text = value[5].ToString();
                cf.dataGV.SelectedItems[0].SubItems[6].Text = value[6].ToString();

                string values;
                float fvalue;
                string[] values2;
                if (IsIPCAM_mode == 0)
                {
                    // This edit uses the player's frame size, as the add path does.
                    if (hw_Players[0] == null)
                        return;
                    // The shared size fields are refreshed from the first player before the entry
                    // is sent.
                    igeWidth = hw_Players[0].nwidth;
                    igeHeigh = hw_Players[0].nheight;
                    //values 是前端用户输入的实际值
                    values = value[2].ToString();
                    if (!values.Contains("."))
                    {
                        fvalue = int.Parse(value[2].ToString());
                    }
                    else
                    {
                        values2 = values.Split('.');
                        int num = values2[1].Length;
                        int int1 = int.Parse(values2[0].ToString());
                        int int2 = num == 0 ? 0 : int.Parse(values2[1].ToString());
                        fvalue = int1 + int2 / (float)Math.Pow(10, num);
                    }

                    //所有视频窗口添加标定，把添加了。。。格式保存下来，10-5；
                    MultipleScreen.KoAddDemarcate(Convert.ToInt32(value[0]), Convert.ToInt32(value[3]), fvalue, Convert.ToInt32(this.cf.cbXiaoShuDian.SelectedItem.ToString()),
                        Convert.ToInt32(this.cf.cfunit.SelectedIndex), value[1].ToString(), igeWidth, igeHeigh, value[5].ToString());

                }
                else
                {
                    // In camera mode a missing camera ends the edit after the row has already been
                    // updated.
                    if (frame.SelectedCam == null)
                        return;
                    string temWH = frame.SelectedCam.PreviewRes;
                    // Same width×height split as the add path; for "1920×1080" the values are 1920
                    // and 1080.
                    igeWidth = int.Parse(temWH.Substring(0, temWH.IndexOf("×")));
                    igeHeigh = int.Parse(temWH.Substring(temWH.IndexOf("×") + 1));
                    //values 是前端用户输入的实际值
                    values = value[2].ToString();
                    if (!values.Contains("."))
                    {
                        fvalue = int.Parse(value[2].ToString());
                    }
                    else
                    {
                        values2 = values.Split('.');
                        int num = values2[1].Length;
                        int int1 = int.Parse(values2[0].ToString());
                        int int2 = num == 0 ? 0 : int.Parse(values2[1].ToString());
                        fvalue = int1 + int2 / (float)Math.Pow(10, num);
                    }
                    // Only the selected camera gets the edited entry in this mode.
                    frame.SelectedCam.KoWnd.KoAddDemarcate(Convert.ToInt32(value[0]), Convert.ToInt32(value[3]), fvalue, Convert.ToInt32(this.cf.cbXiaoShuDian.SelectedItem.ToString()),
                            Convert.ToInt32(this.cf.cfunit.SelectedIndex), value[1].ToString(), igeWidth, igeHeigh, value[5].ToString());
                }
            }
        }
        /// <summary>
        /// Checks and numbers a new row exactly as the video add does, then sends the entry to
        /// every document window and after that to the video side. It has no try/catch, so a
        /// failing parse is not caught here.
        /// </summary>
        private void BtDoccfAdd_Click(object sender, EventArgs e)
        {
            //判断选择的单位
            if (this.cf.cfunit.SelectedItem == null)
            {
                MsgFromIni2(56);
                return;
            }
            if (this.cf.cfname.Text == null || this.cf.cfname.Text == "")
            {
                MsgFromIni2(57);
                return;
            }
            if (this.cf.cfleangth.Text == null || this.cf.cfleangth.Text == "")
            {
                MsgFromIni2(59);
                return;
            }
            if (this.cf.cfleangth.Text == "0" || this.cf.cfleangth.Text == "")
            {
                MsgFromIni2(63);
                return;
            }
            if (this.cf.cfPix.Text == null || this.cf.cfPix.Text == "")
            {
                MsgFromIni2(58);
                return;
            }
            if (int.Parse(this.cf.cfPix.Text.ToString()) == 0)
            {
                MsgFromIni2(58);
                return;
            }
            // Stored as in the video add, for later unit switches and output.
            SaveDemarcateUnit = this.cf.cfunit.SelectedIndex;
            if (this.cf.cfleangth.Text.ToString().Substring(0, 1) == ".")
                this.cf.cfleangth.Text = "0" + this.cf.cfleangth.Text.ToString();//处理小数点前面默认加0
            //添加标定
            object[] value = new object[7];
            int no = 1;
            // Numbering matches the video add: last row number + 1 + 2. For example, "8" gives 11,
            // and an empty list gives 3.
            if (cf.dataGV.Items.Count > 0)
            {
                //标定编号
                no = Convert.ToInt32(cf.dataGV.Items[cf.dataGV.Items.Count - 1].Text);//取标定编号（加二）
                no++;
            }
            no = no + 2;
            value[0] = no.ToString();
            value[1] = this.cf.cfname.Text.ToString();
            value[2] = this.cf.cfleangth.Text.ToString();
            value[3] = this.cf.cfPix.Text.ToString();
            value[4] = this.cf.cfunit.SelectedItem.ToString();
            value[5] = this.cf.cftxt.Text.ToString();
            value[6] = this.cf.cbXiaoShuDian.SelectedItem.ToString();
            ListViewItem item0 = new ListViewItem();
            item0.SubItems[0].Text = value[0].ToString();
            item0.SubItems.Add(value[1].ToString());
            item0.SubItems.Add(value[2].ToString());
            item0.SubItems.Add(value[3].ToString());
            item0.SubItems.Add(value[4].ToString());
            item0.SubItems.Add(value[5].ToString());
            item0.SubItems.Add(value[6].ToString());
            cf.dataGV.Items.Add(item0);
            // Same hand parse of the length text; "0.5" becomes 0 + 5/10 = 0.5.
            string values = value[2].ToString();
            float fvalue;
            if (!values.Contains("."))
            {
                fvalue = int.Parse(value[2].ToString());
            }
            else
            {
                string[] values2 = values.Split('.');
                int num = values2[1].Length;
                int int1 = int.Parse(values2[0].ToString());
                int int2 = num == 0 ? 0 : int.Parse(values2[1].ToString());
                fvalue = int1 + int2 / (float)Math.Pow(10, num);
            }
            //所有视频窗口添加标定，把添加了。。。格式保存下来，10-5；
            //文档那边是按显示窗口控件大小创建标定，用于说其缩放倍数
            foreach (AxKoDraw w in wnds.KoWindows)
            {
                // Nothing here reads a frame size. The windows get igeWidth and igeHeigh as last
                // set by a video add or edit, or 1024×768 when either is still 0. With no document
                // windows the fallback is never applied.
                if (igeHeigh == 0 || igeWidth == 0)
                {
                    igeWidth = 1024;
                    igeHeigh = 768;
                }
                // Each document window gets the same number, pixels, length, decimal places, unit,
                // name, size and note.
                w.KoAddDemarcate(Convert.ToInt32(value[0]), Convert.ToInt32(value[3]), fvalue, Convert.ToInt32(this.cf.cbXiaoShuDian.SelectedItem.ToString()),
                    Convert.ToInt32(this.cf.cfunit.SelectedIndex), value[1].ToString(), igeWidth, igeHeigh, value[5].ToString());
            }
            //修改视频窗口标定后，右边视频也需要改变
            //改动MultipleScreen 右边video播放
            if (IsIPCAM_mode == 0)
            {
                //所有视频窗口添加标定，把添加了。。。格式保存下来，10-5；
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(value[0]), Convert.ToInt32(value[3]), fvalue, Convert.ToInt32(this.cf.cbXiaoShuDian.SelectedItem.ToString()),
                    Convert.ToInt32(this.cf.cfunit.SelectedIndex), value[1].ToString(), igeWidth, igeHeigh, value[5].ToString());
            }
            else
            {
                // Both the selected camera and its KoWnd are checked, so in camera mode the video
                // side is skipped when either is missing.
                if (frame.SelectedCam != null)
                {
                    if (frame.SelectedCam.KoWnd != null)
                    {
                        frame.SelectedCam.KoWnd.KoAddDemarcate(Convert.ToInt32(value[0]), Convert.ToInt32(value[3]), fvalue, Convert.ToInt32(this.cf.cbXiaoShuDian.SelectedItem.ToString()),
                   Convert.ToInt32(this.cf.cfunit.SelectedIndex), value[1].ToString(), igeWidth, igeHeigh, value[5].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Document edit: the number comes from the selected row, so the row keeps its own
        /// number.
        /// </summary>
        private void BtDoccfEdit_Click(object sender, EventArgs e)
        {
            //判断选择的单位
            if (!(cf.dataGV.SelectedItems.Count > 0))
            {
                // Without a selected row nothing happens and no message is shown.
                return;
            }
            else if (this.cf.cfunit.SelectedItem == null)
            {
                MsgFromIni2(56);
                return;
            }
            else if (this.cf.cfname.Text == null || this.cf.cfname.Text == "")
            {
                MsgFromIni2(57);
                return;
            }
            else if (this.cf.cfleangth.Text == null || this.cf.cfleangth.Text == "")
            {
                MsgFromIni2(59);
                return;
            }
            else if (this.cf.cfleangth.Text == "0" || this.cf.cfleangth.Text == "")
            {
                MsgFromIni2(63);
                return;
            }
            else if (this.cf.cfPix.Text == null || this.cf.cfPix.Text == "")
            {
                MsgFromIni2(58);
                return;
            }
            else if (int.Parse(this.cf.cfPix.Text.ToString()) == 0)
            {
                MsgFromIni2(58);
                return;
            }
            else
            {
                if (this.cf.cfleangth.Text.ToString().Substring(0, 1) == ".")
                    this.cf.cfleangth.Text = "0" + this.cf.cfleangth.Text.ToString();//处理小数点前面默认加0
                //添加标定
                object[] value = new object[7];
                int no = 1;
                if (cf.dataGV.Items.Count > 0)
                {
                    //标定编号
                    no = Convert.ToInt32(cf.dataGV.SelectedItems[0].Text);//取标定编号
                }
                // The number comes from the selected row's first column and must parse as an
                // integer, or Convert.ToInt32 throws.
                value[0] = no.ToString();
                value[1] = this.cf.cfname.Text.ToString();
                value[2] = this.cf.cfleangth.Text.ToString();
                value[3] = this.cf.cfPix.Text.ToString();
                value[4] = this.cf.cfunit.SelectedItem.ToString();
                value[5] = this.cf.cftxt.Text.ToString();
                value[6] = this.cf.cbXiaoShuDian.SelectedItem.ToString();

                // The selected row is rewritten before any control is updated, so a later
                // exception leaves the row holding the new values.
                cf.dataGV.SelectedItems[0].SubItems[0].Text = no.ToString();
                cf.dataGV.SelectedItems[0].SubItems[1].Text = value[1].ToString();
                cf.dataGV.SelectedItems[0].SubItems[2].Text = value[2].ToString();
                cf.dataGV.SelectedItems[0].SubItems[3].Text = value[3].ToString();
                cf.dataGV.SelectedItems[0].SubItems[4].Text = value[4].ToString();
                cf.dataGV.SelectedItems[0].SubItems[5].Text = value[5].ToString();
                cf.dataGV.SelectedItems[0].SubItems[6].Text = value[6].ToString();

                string values = value[2].ToString();
                float fvalue;
                if (!values.Contains("."))
                {
                    fvalue = int.Parse(value[2].ToString());
                }
                else
                {
                    string[] values2 = values.Split('.');
                    int num = values2[1].Length;
                    int int1 = int.Parse(values2[0].ToString());
                    int int2 = num == 0 ? 0 : int.Parse(values2[1].ToString());
                    fvalue = int1 + int2 / (float)Math.Pow(10, num);
                }

                // Every document window gets the edited entry under the same number, with the same
                // size fallback as the document add.
                foreach (AxKoDraw w in wnds.KoWindows)
                {
                    if (igeHeigh == 0 || igeWidth == 0)
                    {
                        igeWidth = 1024;
                        igeHeigh = 768;
                    }
                    w.KoAddDemarcate(Convert.ToInt32(value[0]), Convert.ToInt32(value[3]), fvalue, Convert.ToInt32(this.cf.cbXiaoShuDian.SelectedItem.ToString()),
                        Convert.ToInt32(this.cf.cfunit.SelectedIndex), value[1].ToString(), igeWidth, igeHeigh, value[5].ToString());
                }

                //改动MultipleScreen 右边video播放
                if (IsIPCAM_mode == 0)
                {
                    //所有视频窗口添加标定，把添加了。。。格式保存下来，10-5；
                    MultipleScreen.KoAddDemarcate(Convert.ToInt32(value[0]), Convert.ToInt32(value[3]), fvalue, Convert.ToInt32(this.cf.cbXiaoShuDian.SelectedItem.ToString()),
                        Convert.ToInt32(this.cf.cfunit.SelectedIndex), value[1].ToString(), igeWidth, igeHeigh, value[5].ToString());
                }
                else
                {
                    // In camera mode only a present camera with a present KoWnd gets the entry;
                    // otherwise the edit stops at the document windows.
                    if (frame.SelectedCam != null)
                    {
                        if (frame.SelectedCam.KoWnd != null)
                        {
                            frame.SelectedCam.KoWnd.KoAddDemarcate(Convert.ToInt32(value[0]), Convert.ToInt32(value[3]), fvalue, Convert.ToInt32(this.cf.cbXiaoShuDian.SelectedItem.ToString()),
                                Convert.ToInt32(this.cf.cfunit.SelectedIndex), value[1].ToString(), igeWidth, igeHeigh, value[5].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works only on the selected camera's window and does nothing when no camera is selected.
        /// </summary>
        private void buttonEx1_Click(object sender, EventArgs e)
        {
            //左手直角坐标系
            if (frame.SelectedCam == null)
                return;
            // KoSetDemarcate(2) runs first, and KoUpdateAllCalc follows on the same window.
            frame.SelectedCam.KoWnd.KoSetDemarcate(2);
            frame.SelectedCam.KoWnd.KoUpdateAllCalc();
        }
    }
}
