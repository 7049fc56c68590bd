/*
 * Manages the main form's toolbar and View-menu behaviour: it turns '#'-separated strings into
 * multi-line tooltips for whole tool strips, shows and hides six tool strips and two collapsible
 * panels from menu items, and keeps small overlay panels matched to the visibility, colour and
 * position of the controls they sit beside. Each drop-down's Opening handler refreshes check marks
 * or enabled states from the live controls, tabBar.SelectedIndex and frame.LangFileName before the
 * menu appears. The Click handlers then only invert a check mark and apply it, so they rely on
 * that refresh having run. Toolbar buttons also swap between normal and selected embedded images
 * whenever their Checked state changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Veltetec.oTool;
using Veltetec.oComponent;
using FloatingToolStrip;
using Word = Microsoft.Office.Interop.Word;
using NPOI;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.POIFS.FileSystem;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Turns a '#'-delimited string into a multi-line tooltip for an entire tool strip. The
        /// text is split on '#', and the pieces are rejoined with CRLF so each piece becomes its
        /// own line. For example, "Rotate#Turns the image left" becomes "Rotate\r\nTurns the image
        /// left". The branches below spell out the join for one to ten pieces. Callers set
        /// ToolTipTitle on the same ToolTip before calling, so the title and these lines appear
        /// together.
        /// </summary>
        private void toolTip1_SetToolTip(ToolTip toolTip, MyToolStrip myToolStrip, string str)
        {
            string[] sArray = str.Split('#');
            if (sArray.Length < 1)
            {
                toolTip.SetToolTip(myToolStrip, str.ToString());
            }
            else if (sArray.Length == 1)
            {
                // Text with no '#' splits into a single element and passes through unchanged. An
                // empty string also yields one empty element, which the MouseLeave handlers use to
                // blank a strip's tooltip.
                toolTip.SetToolTip(myToolStrip, sArray[0].ToString());
            }
            else if (sArray.Length == 2)
            {
                // Two pieces, such as "A#B", are shown as two lines with A above B. Each further
                // branch adds one more CRLF-separated line in the same order.
                toolTip.SetToolTip(myToolStrip, sArray[0].ToString() + "\r\n" + sArray[1].ToString());
            }
            else if (sArray.Length == 3)
            {
                toolTip.SetToolTip(myToolStrip, sArray[0].ToString() + "\r\n" + sArray[1].ToString() + "\r\n" + sArray[2].ToString());
            }
            else if (sArray.Length == 4)
            {
                toolTip.SetToolTip(myToolStrip, sArray[0].ToString() + "\r\n" + sArray[1].ToString() + "\r\n" + sArray[2].ToString() + "\r\n" + sArray[3].ToString());
            }
            else if (sArray.Length == 5)
            {
                toolTip.SetToolTip(myToolStrip, sArray[0].ToString() + "\r\n" + sArray[1].ToString() + "\r\n" + sArray[2].ToString() + "\r\n" + sArray[3].ToString()
                    + "\r\n" + sArray[4].ToString());
            }
            else if (sArray.Length == 6)
            {
                toolTip.SetToolTip(myToolStrip, sArray[0].ToString() + "\r\n" + sArray[1].ToString() + "\r\n" + sArray[2].ToString() + "\r\n" + sArray[3].ToString()
                   + "\r\n" + sArray[4].ToString() + "\r\n" + sArray[5].ToString());
            }
            else if (sArray.Length == 7)
            {
                toolTip.SetToolTip(myToolStrip, sArray[0].ToString() + "\r\n" + sArray[1].ToString() + "\r\n" + sArray[2].ToString() + "\r\n" + sArray[3].ToString()
                    + "\r\n" + sArray[4].ToString() + "\r\n" + sArray[5].ToString() + "\r\n" + sArray[6].ToString());
            }
            else if (sArray.Length == 8)
            {
                toolTip.SetToolTip(myToolStrip, sArray[0].ToString() + "\r\n" + sArray[1].ToString() + "\r\n" + sArray[2].ToString() + "\r\n" + sArray[3].ToString()
                    + "\r\n" + sArray[4].ToString() + "\r\n" + sArray[5].ToString() + "\r\n" + sArray[6].ToString() + "\r\n" + sArray[7].ToString());
            }
            else if (sArray.Length == 9)
            {
                toolTip.SetToolTip(myToolStrip, sArray[0].ToString() + "\r\n" + sArray[1].ToString() + "\r\n" + sArray[2].ToString() + "\r\n" + sArray[3].ToString()
                    + "\r\n" + sArray[4].ToString() + "\r\n" + sArray[5].ToString() + "\r\n" + sArray[6].ToString() + "\r\n"
                    + sArray[7].ToString() + "\r\n" + sArray[8].ToString());
            }
            else if (sArray.Length == 10)
            {
                toolTip.SetToolTip(myToolStrip, sArray[0].ToString() + "\r\n" + sArray[1].ToString() + "\r\n" + sArray[2].ToString() + "\r\n" + sArray[3].ToString()
                    + "\r\n" + sArray[4].ToString() + "\r\n" + sArray[5].ToString() + "\r\n" + sArray[6].ToString() + "\r\n"
                    + sArray[7].ToString() + "\r\n" + sArray[8].ToString()+"\r\n" + sArray[9].ToString());
            }
        }

        #region 工具栏菜单
        /// <summary>
        /// 文档窗口菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btlayform_DropDownOpening(object sender, EventArgs e)
        {
           
            // Each check mark is refreshed from the strip's current Visible value every time the
            // menu opens. The Click handlers below only invert the item's own Checked flag, so
            // this refresh makes them start from the real state, even if a strip was hidden some
            // other way.
            disp_myToolStrip1.Checked = myToolStrip1.Visible;
            disp_myToolStrip2.Checked = myToolStrip2.Visible;
            disp_myToolStrip3.Checked =  myToolStrip3.Visible;
            disp_myToolStrip4.Checked = myToolStrip4.Visible;
            disp_myToolStrip5.Checked = myToolStrip5.Visible;
            disp_myToolStrip6.Checked = myToolStrip6.Visible;
            // The two panel items follow their splitter containers: an item is checked only when
            // the collapse state is Expand, and any other state unchecks it.
            if (spEx1.CollapseStatus == CollapseStatus.Expand) disp_lifttools.Checked = true;
            else disp_lifttools.Checked = false;
            if (spEx3.CollapseStatus == CollapseStatus.Expand) disp_righttools.Checked = true;
            else disp_righttools.Checked = false;
        }

        private void disp_myToolStrip1_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem it = sender as ToolStripMenuItem;
            
        }
        /// <summary>
        /// Walks up the parent chain recursively and returns the first Form it finds, starting with
        /// the control itself. A control with no Form above it yields null. For a button inside a
        /// panel inside a form, the call checks the button, then the panel, and then returns the
        /// form.
        /// </summary>
        public Form FindForm(Control c)
        {
            if (c is Form)
                return c as Form;
            else if (c.Parent != null)
                return FindForm(c.Parent);
            return null;
        }
        /// <summary>
        /// Inverts the item's check mark first and then applies the new value, so checked always
        /// means shown.
        /// </summary>
        private void disp_myToolStrip1_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem it = sender as ToolStripMenuItem;
           it.Checked = !it.Checked;
            // When the strip's grandparent has the same Text as the strip, the grandparent and the
            // parent are both shown or hidden, so the enclosing containers follow the menu along
            // with the strip. Otherwise only the strip's own visibility changes.
            if (myToolStrip1.Parent.Parent.Text == myToolStrip1.Text) {
                myToolStrip1.Parent.Parent.Visible = it.Checked;
                myToolStrip1.Parent.Visible = it.Checked;
            }else {
                myToolStrip1.Visible = it.Checked;
            }
        }
        /// <summary>
        /// Same toggle as for myToolStrip1, applied to myToolStrip2 and its containers.
        /// </summary>
        private void disp_myToolStrip2_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem it = sender as ToolStripMenuItem;
            it.Checked = !it.Checked;
            if (myToolStrip2.Parent.Parent.Text == myToolStrip2.Text)
            {
                myToolStrip2.Parent.Parent.Visible = it.Checked;
                myToolStrip2.Parent.Visible = it.Checked;
            }
            else
            {
                myToolStrip2.Visible = it.Checked;
            }
        }

        /// <summary>
        /// Same toggle for myToolStrip3; its Text is compared with the grandparent's Text in the
        /// same way.
        /// </summary>
        private void disp_myToolStrip3_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem it = sender as ToolStripMenuItem;
            it.Checked = !it.Checked;
            if (myToolStrip3.Parent.Parent.Text == myToolStrip3.Text.ToString())
            {
                myToolStrip3.Parent.Parent.Visible = it.Checked;
                myToolStrip3.Parent.Visible = it.Checked;
            }
            else
            {
                myToolStrip3.Visible = it.Checked;
            }
        }
        /// <summary>
        /// Same toggle for myToolStrip4.
        /// </summary>
        private void disp_myToolStrip4_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem it = sender as ToolStripMenuItem;
            it.Checked = !it.Checked;
            if (myToolStrip4.Parent.Parent.Text == myToolStrip4.Text)
            {
                myToolStrip4.Parent.Parent.Visible = it.Checked;
                myToolStrip4.Parent.Visible = it.Checked;
            }
            else
            {
                myToolStrip4.Visible = it.Checked;
            }
        }
        /// <summary>
        /// Same toggle for myToolStrip5.
        /// </summary>
        private void disp_myToolStrip5_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem it = sender as ToolStripMenuItem;
            it.Checked = !it.Checked;
            if (myToolStrip5.Parent.Parent.Text == myToolStrip5.Text)
            {
                myToolStrip5.Parent.Parent.Visible = it.Checked;
                myToolStrip5.Parent.Visible = it.Checked;
            }
            else
            {
                myToolStrip5.Visible = it.Checked;
            }
        }
        /// <summary>
        /// Same toggle for myToolStrip6.
        /// </summary>
        private void disp_myToolStrip6_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem it = sender as ToolStripMenuItem;
            it.Checked = !it.Checked;
            if (myToolStrip6.Parent.Parent.Text == myToolStrip6.Text)
            {
                myToolStrip6.Parent.Parent.Visible = it.Checked;
                myToolStrip6.Parent.Visible = it.Checked;
            }
            else
            {
                myToolStrip6.Visible = it.Checked;
            }
        }
        private void myToolStrip1_VisibleChanged(object sender, EventArgs e)
        {
            MyToolStrip mt = sender as MyToolStrip;
        }

        private void M_Language_DropDownOpening(object sender, EventArgs e)
        {
            // Every item is unchecked first, so at most one language is left checked after the
            // file-name match below.
            foreach (ToolStripItem s in M_Language.DropDownItems)
            {
                ToolStripMenuItem mitem = s as ToolStripMenuItem;
                mitem.Checked = false;
            }
            // When the application's product name equals this fixed string, two language items are
            // hidden. M_XiBanYa is shown instead and given the same fore colour as M_Engish, so it
            // looks like the other visible entries.
            if (Application.ProductName == "Prime Cam")
            {
                M_China.Visible = M_ChineseTai.Visible = false;
                M_XiBanYa.Visible = true;
                M_XiBanYa.ForeColor = M_Engish.ForeColor;
            }
            // The current language file name selects the one item to check. A name not covered by
            // this chain leaves every item unchecked.
            if (frame.LangFileName == "0x0409.ini")
            {
                M_Engish.Checked = true;
            } else if (frame.LangFileName == "0x0804.ini"){
                M_China.Checked = true;
            }
            else if (frame.LangFileName == "0x040c.ini")
            {
                M_French.Checked = true;
            }
            else if(frame.LangFileName == "0x0404.ini")
            {
                M_ChineseTai.Checked = true;
            }
            else if (frame.LangFileName == "0x0416.ini")
            {
                M_PuTaoYa.Checked = true;
            }
            else if (frame.LangFileName == "0x0412.ini")
            {
                M_hanguo.Checked = true;
            }
            else if (frame.LangFileName == "0x0411.ini")
            {
                M_Japanese.Checked = true;
            }
            else if (frame.LangFileName == "0x040a.ini")
            {
                M_XiBanYa.Checked = true;
            }
            // M_hanguo's font is reset to Segoe UI at the form's own size and style each time the
            // menu opens, so only that item's typeface differs from the rest of the menu.
            M_hanguo.Font = new System.Drawing.Font("Segoe UI",this.Font.Size,this.Font.Style);
        }
        /// <summary>
        /// Inverts the check mark and maps it onto spEx1: unchecked collapses the container and
        /// checked expands it. btlayform_DropDownOpening reads the state back the next time the
        /// menu opens.
        /// </summary>
        private void disp_lifttools_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem it = sender as ToolStripMenuItem;
            it.Checked = !it.Checked;
            if (!it.Checked)
            {
                spEx1.CollapseStatus = CollapseStatus.Collapsed;
                
            }
            else
            {
                spEx1.CollapseStatus = CollapseStatus.Expand;
            }
        }

        /// <summary>
        /// Same mapping as disp_lifttools_Click, applied to spEx3.
        /// </summary>
        private void disp_righttools_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem it = sender as ToolStripMenuItem;
            it.Checked = !it.Checked;
            if (!it.Checked)
            {
                spEx3.CollapseStatus = CollapseStatus.Collapsed;
            }
            else
            {
                spEx3.CollapseStatus = CollapseStatus.Expand;
            }
        }

        /// <summary>
        /// The overlay panel plG3_fw_mode_GBox copies the group box's visibility and background
        /// colour, so the two appear and disappear together with matching colour.
        /// </summary>
        private void G3_fw_mode_GBox_VisibleChanged(object sender, EventArgs e)
        {
            GroupBoxEx kBar = sender as GroupBoxEx;
            plG3_fw_mode_GBox.Visible = kBar.Visible;
            plG3_fw_mode_GBox.BackColor = kBar.BackColor;
        }

        private void G3_fw_mode_GBox_LocationChanged(object sender, EventArgs e)
        {  
            GroupBoxEx kBar = sender as GroupBoxEx;
            if (kBar.Visible == true)
            {
                // The panel is placed its own width to the left of the group box and 4 pixels
                // higher. With the box at (200, 30) and a panel 40 pixels wide, the panel lands at
                // (160, 26).
                plG3_fw_mode_GBox.Location = new Point(kBar.Location.X - plG3_fw_mode_GBox.Width, kBar.Location.Y - 4);
            }
            else
            {
                plG3_fw_mode_GBox.Location = new Point(kBar.Location.X - plG3_fw_mode_GBox.Width, kBar.Location.Y-4);
            }
        }

        /// <summary>
        /// plG3_WBfanWeiBox copies the group box's visibility and background colour in the same way
        /// as plG3_fw_mode_GBox.
        /// </summary>
        private void G3_WBfanWeiBox_VisibleChanged(object sender, EventArgs e)
        {
            GroupBoxEx kBar = sender as GroupBoxEx;
            plG3_WBfanWeiBox.Visible = kBar.Visible;
            plG3_WBfanWeiBox.BackColor = kBar.BackColor;
        }

        private void G3_WBfanWeiBox_LocationChanged(object sender, EventArgs e)
        {
            oComponent.GroupBoxEx kBar = sender as oComponent.GroupBoxEx;
            if (kBar.Visible == true)
            {
                // Same placement rule: the panel goes one panel-width left of the box and 4 pixels
                // up.
                plG3_WBfanWeiBox.Location = new Point(kBar.Location.X - plG3_WBfanWeiBox.Width , kBar.Location.Y-4);
            }
            else
            {
                plG3_WBfanWeiBox.Location = new Point(kBar.Location.X - plG3_WBfanWeiBox.Width, kBar.Location.Y-4);
            }
        }
        #endregion


        #region HDR设置
        /// <summary>
        /// HDR菜单设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void ck_hdr_VisibleChanged(object sender, EventArgs e)
        {
            CheckBox ck = sender as CheckBox;
            // plck_hdr copies the checkbox's visibility and background colour.
            plck_hdr.Visible = ck.Visible;
            plck_hdr.BackColor = ck.BackColor;
        }

        private void ck_hdr_LocationChanged(object sender, EventArgs e)
        {
            CheckBox ck = sender as CheckBox;
            if (ck.Visible == true)
            {
                // X is taken from plG3_fw_mode_GBox rather than from the checkbox, which lines
                // plck_hdr up in the same column as that panel. Y is 4 pixels above the checkbox,
                // so a checkbox at Y 120 puts the panel at Y 116. This depends on
                // plG3_fw_mode_GBox already having been positioned.
                plck_hdr.Location = new Point(plG3_fw_mode_GBox.Location.X, ck.Location.Y - 4);
            }
            else
            {
                plck_hdr.Location = new Point(plG3_fw_mode_GBox.Location.X, ck.Location.Y - 4);
            }
        }
        #endregion
         
        #region 工具条界面切换状态
        /// <summary>
        /// 执行操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void t_Save_MouseEnter(object sender, EventArgs e)
        {
            // A ToolTip attaches to controls, not to ToolStripItem objects, so the hovered
            // button's Text is set as the tooltip of the whole myToolStrip1. Entering another
            // button on the same strip replaces that text.
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.SetToolTip(myToolStrip1, tb.Text.ToString());
        }
        private void t_SaveExcel_MouseEnter(object sender, EventArgs e)
        {
            // Same whole-strip tooltip as the save button: the hovered button's Text goes onto
            // myToolStrip1.
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.SetToolTip(myToolStrip1, tb.Text.ToString());
        }
        private void t_SaveWord_MouseEnter(object sender, EventArgs e)
        {
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.SetToolTip(myToolStrip1, tb.Text.ToString());
        }
        private void t_DelectImage_MouseEnter(object sender, EventArgs e)
        {
            ToolStripButton tb = sender as ToolStripButton;
            // Same whole-strip tooltip for the delete button on myToolStrip1.
            toolTip1.SetToolTip(myToolStrip1, tb.Text.ToString());
        }
        private void t_Preview_MouseEnter(object sender, EventArgs e)
        {
            ToolStripButton tb = sender as ToolStripButton;
            // The preview and stop-preview buttons use the same pattern, sharing the single
            // tooltip of myToolStrip1.
            toolTip1.SetToolTip(myToolStrip1, tb.Text.ToString());
        }
        private void t_StopPreview_MouseEnter(object sender, EventArgs e)
        {
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.SetToolTip(myToolStrip1, tb.Text.ToString());
        }

        /// <summary>
        /// 获取图像操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void t_Snapshot_MouseEnter(object sender, EventArgs e)
        {
            // The capture buttons also write their Text onto the tooltip of myToolStrip1, not onto
            // a strip of their own.
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.SetToolTip(myToolStrip1, tb.Text.ToString());
        }
        private void t_timerSnapshot_MouseEnter(object sender, EventArgs e)
        {
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.SetToolTip(myToolStrip1, tb.Text.ToString());
        }

        /// <summary>
        /// 镜像翻转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void t_leftRota_MouseLeave(object sender, EventArgs e)
        {
            // On leaving, the title stays set from the button but the body is empty, which clears
            // the tooltip assigned to myToolStrip3 on enter.
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.ToolTipTitle = tb.Text.ToString();
            toolTip1_SetToolTip(toolTip1, myToolStrip3, "");
            myToolStrip3.Focus();
        }
        private void t_leftRota_MouseEnter(object sender, EventArgs e)
        {
            // On entering, the title is the button's Text and the body is its ToolTipText, split
            // on '#' into lines by toolTip1_SetToolTip. toolTip1 is shared by several strips, and
            // ToolTipTitle belongs to the ToolTip rather than to a control, so the title is set on
            // every enter before the text is assigned. Focus then moves to myToolStrip3.
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.ToolTipTitle = tb.Text.ToString() ;
            toolTip1_SetToolTip(toolTip1, myToolStrip3, tb.ToolTipText.ToString());
            myToolStrip3.Focus();
        }

        /// <summary>
        /// 图像放大操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void t_zoomin_MouseLeave(object sender, EventArgs e)
        {
            // Same enter/leave pair for myToolStrip2: the title comes from the button, and the
            // body is cleared on leave.
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.ToolTipTitle = tb.Text.ToString();
            toolTip1_SetToolTip(toolTip1, myToolStrip2, "");
            myToolStrip2.Focus();
        }
        private void t_zoomin_MouseEnter(object sender, EventArgs e)
        {
            // The body comes from ToolTipText, so a value such as "Zoom in#Mouse wheel" shows as
            // two lines under the button's title.
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.ToolTipTitle = tb.Text.ToString();
            toolTip1_SetToolTip(toolTip1, myToolStrip2, tb.ToolTipText.ToString());
            myToolStrip2.Focus();
        }
        private void t_zoomdisp_MouseLeave(object sender, EventArgs e)
        {
            // The display-zoom item clears the title and shows text read from the language file
            // (section toolStrip1, key Text_t_zoomdisp). It does this on leave as well as on
            // enter, so myToolStrip2 keeps that localized caption instead of going blank.
            toolTip1.ToolTipTitle = "";
            toolTip1_SetToolTip(toolTip1, myToolStrip2,oLang.oReadLangFromIni("toolStrip1", "Text_t_zoomdisp"));
            myToolStrip2.Focus();
        }
        private void t_zoomdisp_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.ToolTipTitle = "";
            // Entering sets the same localized text as leaving, again with an empty title, so any
            // title left by another button is removed.
            toolTip1_SetToolTip(toolTip1, myToolStrip2,oLang.oReadLangFromIni("toolStrip1", "Text_t_zoomdisp"));
            myToolStrip2.Focus();
        }
        /// <summary>
        /// 窗口滑动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Scroll(object sender, ScrollEventArgs e)
        {
        }
       
        private void t_oneScreen_MouseLeave(object sender, EventArgs e)
        {
            // Same enter/leave pair for myToolStrip4, using the hovered button's Text as the
            // title.
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.ToolTipTitle = tb.Text.ToString();
            toolTip1_SetToolTip(toolTip1, myToolStrip4, "");
            myToolStrip4.Focus();

        }
        private void t_oneScreen_MouseEnter(object sender, EventArgs e)
        {
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.ToolTipTitle = tb.Text.ToString();
            toolTip1_SetToolTip(toolTip1, myToolStrip4, tb.ToolTipText.ToString());
            myToolStrip4.Focus();
        }
        private void t_imagefilters_MouseLeave(object sender, EventArgs e)
        {
            // Same enter/leave pair for myToolStrip5.
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.ToolTipTitle = tb.Text.ToString();
            toolTip1_SetToolTip(toolTip1, myToolStrip5, "");
            myToolStrip5.Focus();
        }
        private void t_imagefilters_MouseEnter(object sender, EventArgs e)
        {
            ToolStripButton tb = sender as ToolStripButton;
            toolTip1.ToolTipTitle = tb.Text.ToString();
            toolTip1_SetToolTip(toolTip1, myToolStrip5, tb.ToolTipText.ToString());
            myToolStrip5.Focus();
        }
        /// <summary>
        /// cbvideodevice设计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbVideoDevice_VisibleChanged(object sender, EventArgs e)
        {
            // plcb_image follows the device combo box's visibility. Unlike the other overlay
            // panels, no colour is copied.
            plcb_image.Visible = cbVideoDevice.Visible;
        }
        /// <summary>
        /// 工具栏图标背景切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void t_oneScreen_CheckedChanged(object sender, EventArgs e)
        {
            // Each CheckedChanged handler below swaps the button image between two embedded
            // resources that share the same folder prefix. The checked state loads the file whose
            // name adds 选中状态 before the extension, and the unchecked state loads the plain file.
            // The image is rebuilt from the resource on every change of Checked.
            string resFolder = "oTool.Resources.Pixit_Pro.oneScreen.";
            if (t_oneScreen.Checked)
            {
                t_oneScreen.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "一分屏选中状态.png");
            }
            else
            {
                t_oneScreen.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "一分屏.png");
            }
        }

        private void t_twoScreen_CheckedChanged(object sender, EventArgs e)
        {
            // Same swap for t_twoScreen, with the same folder prefix.
            string resFolder = "oTool.Resources.Pixit_Pro.oneScreen.";
            if (t_twoScreen.Checked)
            {
                t_twoScreen.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "二分屏选中状态.png");
            }
            else
            {
                t_twoScreen.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "二分屏.png");
            }
        }

        private void t_fourScreen_CheckedChanged(object sender, EventArgs e)
        {
            // Same swap for t_fourScreen.
            string resFolder = "oTool.Resources.Pixit_Pro.oneScreen.";
            if (t_fourScreen.Checked)
            {
                t_fourScreen.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "四分屏选中状态.png");
            }
            else
            {
                t_fourScreen.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "四分屏.png");
            }
        }

        private void t_selcet_CheckedChanged(object sender, EventArgs e)
        {
            // The select button reads its two images from the same oneScreen prefix as the
            // screen-layout buttons.
            string resFolder = "oTool.Resources.Pixit_Pro.oneScreen.";
            if (t_selcet.Checked)
            {
                t_selcet.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "选择选中状态.png");
            }
            else
            {
                t_selcet.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "选择.png");
            }
        }

        private void t_draw_CheckedChanged(object sender, EventArgs e)
        {
            // Draw, record, preview and pause all take their images from this same prefix too,
            // each with a plain file and a 选中状态 file.
            string resFolder = "oTool.Resources.Pixit_Pro.oneScreen.";
            if (t_draw.Checked)
            {
                t_draw.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "whole_hand_64px选中状态.png");
            }
            else
            {
                t_draw.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "whole_hand_64px.png");
            }
        }

        private void t_record_CheckedChanged(object sender, EventArgs e)
        {
            string resFolder = "oTool.Resources.Pixit_Pro.oneScreen.";
            if (t_record.Checked)
            {
                t_record.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "camera_automation_64px选中状态.png");
            }
            else
            {
                t_record.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "camera_automation_64px.png");
            }
        }
        private void t_Preview_CheckedChanged(object sender, EventArgs e)
        {
            // Same swap for t_Preview, driven only by its own Checked value.
            string resFolder = "oTool.Resources.Pixit_Pro.oneScreen.";
           
            if (t_Preview.Checked)
            {
                t_Preview.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "play_round_64px选中状态.png");
            }
            else
            {
                t_Preview.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "play_round_64px.png");
            }
        }

        private void t_StopPreview_CheckedChanged(object sender, EventArgs e)
        {
            // Same swap for t_StopPreview.
            string resFolder = "oTool.Resources.Pixit_Pro.oneScreen.";
            if (t_StopPreview.Checked)
            {
                t_StopPreview.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "circled_pause_64px选中状态.png");
            }
            else
            {
                t_StopPreview.Image = oTool.Rs.GetEmbeddedResourceImage(resFolder + "circled_pause_64px.png");
            }
        }
        #endregion
        private void btWorkingMode_MouseEnter(object sender, EventArgs e)
        {
            oButton btn = sender as oButton;
            // The button takes frame.CurFont every time the pointer enters it, before the tooltip
            // is shown.
            btn.Font = frame.CurFont;
            // toolTip3 is shown 10 pixels right of the button's left edge and Height + 10 pixels
            // below its top, which places it just under the button, for 8000 ms.
            toolTip3.Show(btn.Text.ToString(), btn, 10, btn.Height+10, 8000);
            
            // Active is set after Show. MouseLeave clears Active, which stops toolTip3 from being
            // displayed once the pointer leaves, even before the 8000 ms have run out.
            toolTip3.Active = true;
        }

        private void btWorkingMode_MouseLeave(object sender, EventArgs e)
        {
           
            toolTip3.Active = false;
        }
        private void btProcess_DropDownOpening(object sender, EventArgs e)
        {
            
            // Process_imagefilters is disabled on the first tab and enabled on every other tab.
            // This is rechecked each time the menu opens.
            if (tabBar.SelectedIndex == 0)
                Process_imagefilters.Enabled = false;
            else
                Process_imagefilters.Enabled = true;
        }

        private void btAcquire_DropDownOpening(object sender, EventArgs e)
        {
            // Capture, timed capture, recording and device setup are enabled only on the first
            // tab. btfenretro and btpinze are enabled with them but are only visible when the
            // selected camera matches one of the two listed device id pairs and IsSystem_64X is
            // true.
            if (tabBar.SelectedIndex == 0) {
                acquire_.Enabled = acquire_capture.Enabled = acquire_timecapture.Enabled = view_record.Enabled = view_setupDevice.Enabled = btfenretro.Enabled = btpinze.Enabled = true;
                // frame.SelectedCam is tested for null before IsDevice is called on it. With no
                // camera, or when IsSystem_64X is false, both buttons are hidden.
                if (frame.SelectedCam != null && IsSystem_64X)
                {
                    if (frame.SelectedCam.IsDevice("1bcf", "2cc1") ||frame.SelectedCam.IsDevice("1bcf", "2cc2"))
                    {
                        btfenretro.Visible = btpinze.Visible = true;
                    }
                    else {
                        btfenretro.Visible = btpinze.Visible = false;
                    }
                }
                else {
                    btfenretro.Visible = btpinze.Visible = false;
                }
                    
            }
            else
            {
                // On any other tab the same items are disabled. Visibility of btfenretro and
                // btpinze still comes from the same camera test, so they can be visible while
                // disabled.
                acquire_.Enabled = acquire_capture.Enabled = acquire_timecapture.Enabled = view_record.Enabled = view_setupDevice.Enabled = btfenretro.Enabled = btpinze.Enabled = false;
                if (frame.SelectedCam != null && IsSystem_64X)
                {
                    if(frame.SelectedCam.IsDevice("1bcf", "2cc1") ||frame.SelectedCam.IsDevice("1bcf", "2cc2"))
                    {
                        btfenretro.Visible = btpinze.Visible = true;
                    }
                    else
                    {
                        btfenretro.Visible = btpinze.Visible = false;
                    }
                }
                else
                {
                    btfenretro.Visible = btpinze.Visible = false;
                }
            }
        }
   
      
    }
}
