/*
 * Holds the factory-setup handlers of MainForm, which all drive the selected camera the same way:
 * a value written to frame.SelectedCam.Aperture.Val picks a slot, and the Pan and Tilt values that
 * follow are read from or written to that slot. Built on that are a serial-number writer that
 * packs two characters into each value, a raw slot test panel, an image-shift panel with arrow
 * buttons, and a panel for mode, colour values, LED position and stream resolution. Resolution is
 * instead read and set over HTTP through the camera's CGI. A small helper turns a picture-box
 * width into a percent zoom rate. The slot is shared state that keeps whatever was last written,
 * so each routine writes it before touching Pan or Tilt.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using AxKoDrawLib;
using Veltetec.oTool;

namespace Veltetec
{
	public partial class MainForm : KoPaLayoutForm, System.Windows.Forms.IMessageFilter
	{
        /// <summary>
        /// Writes the first 32 characters of txtSN into eight slots, 0x140 to 0x186 in steps of
        /// 0x0A, four characters per slot: the first two go to Pan and the next two to Tilt. Each
        /// pair is packed by joining the hex text of Asc for both characters and parsing the result
        /// as one hex number.
        /// </summary>
        private void testform1_btWirteSN_Click(object sender, EventArgs e)
        {
            //将输入的SN写入拍照板------
            string str = testform1.txtSN.Text;
            // cc receives each packed pair, while tt and tt1 hold the hex texts of its two
            // characters.
            int cc;
            string tt = "";
            string tt1 = "";
            // Input shorter than 32 characters stops here with a message, so every length check
            // below passes and all sixteen blocks run; characters past the 32nd are never written.
            if (str.Length < 32)
            {
                MessageBox.Show("SN长度不能小于32位");
                return;
            }

            if (str.Length >= 2)
            {
                // Worked pair: if Asc yields 0x41 and 0x42, the texts are "41" and "42", and
                // "4142" parses to 0x4142 = 16706, with the first character in the high byte.
                tt = Convert.ToString(Asc(str.Substring(0, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(1, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                // The slot is written again before each Pan or Tilt write, even when it has not
                // changed, so no write relies on the slot left by the previous block.
                frame.SelectedCam.Aperture.Val = 0x140;
                frame.SelectedCam.Pan.Val = cc;
            }
            if (str.Length >= 4)
            {
                tt = Convert.ToString(Asc(str.Substring(2, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(3, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x140;
                frame.SelectedCam.Tilt.Val = cc;
            }
            if (str.Length >= 6)
            {
                tt = Convert.ToString(Asc(str.Substring(4, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(5, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x14A;
                frame.SelectedCam.Pan.Val = cc;
            }
            if (str.Length >= 8)
            {
                tt = Convert.ToString(Asc(str.Substring(6, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(7, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x14A;
                frame.SelectedCam.Tilt.Val = cc;
            }
            if (str.Length >= 10)
            {
                tt = Convert.ToString(Asc(str.Substring(8, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(9, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x154;
                frame.SelectedCam.Pan.Val = cc;
            }
            if (str.Length >= 12)
            {
                tt = Convert.ToString(Asc(str.Substring(10, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(11, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x154;
                frame.SelectedCam.Tilt.Val = cc;
            }
            if (str.Length >= 14)
            {
                tt = Convert.ToString(Asc(str.Substring(12, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(13, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x15E;
                frame.SelectedCam.Pan.Val = cc;
            }
            if (str.Length >= 16)
            {
                tt = Convert.ToString(Asc(str.Substring(14, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(15, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x15E;
                frame.SelectedCam.Tilt.Val = cc;
            }
            if (str.Length >= 18)
            {
                tt = Convert.ToString(Asc(str.Substring(16, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(17, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x168;
                frame.SelectedCam.Pan.Val = cc;
            }
            if (str.Length >= 20)
            {
                tt = Convert.ToString(Asc(str.Substring(18, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(19, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x168;
                frame.SelectedCam.Tilt.Val = cc;
            }
            if (str.Length >= 22)
            {
                tt = Convert.ToString(Asc(str.Substring(20, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(21, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x172;
                frame.SelectedCam.Pan.Val = cc;
            }
            if (str.Length >= 24)
            {
                tt = Convert.ToString(Asc(str.Substring(22, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(23, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x172;
                frame.SelectedCam.Tilt.Val = cc;
            }
            if (str.Length >= 26)
            {
                tt = Convert.ToString(Asc(str.Substring(24, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(25, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x17C;
                frame.SelectedCam.Pan.Val = cc;
            }
            if (str.Length >= 28)
            {
                tt = Convert.ToString(Asc(str.Substring(26, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(27, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x17C;
                frame.SelectedCam.Tilt.Val = cc;
            }
            if (str.Length >= 30)
            {
                tt = Convert.ToString(Asc(str.Substring(28, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(29, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x186;
                frame.SelectedCam.Pan.Val = cc;
            }
            // The last pair, characters 31 and 32, goes to Tilt of slot 0x186 = 390, which is
            // seven steps of 0x0A past 0x140 = 320.
            if (str.Length >= 32)
            {
                tt = Convert.ToString(Asc(str.Substring(30, 1)), 16); tt1 = Convert.ToString(Asc(str.Substring(31, 1)), 16);
                cc = Int32.Parse(tt + tt1, System.Globalization.NumberStyles.HexNumber);
                frame.SelectedCam.Aperture.Val = 0x186;
                frame.SelectedCam.Tilt.Val = cc;
            }
           

        }


        /// <summary>
        /// Writes raw values from the test panel, skipping any box left empty, so the slot, Pan and
        /// Tilt can be set separately. The slot text is read as hex and multiplied by ten, while
        /// Pan and Tilt are read as decimal.
        /// </summary>
        private void testform1_btWirte_Click(object sender, EventArgs e)
        {
		    if ( testform1.txtApe.Text != "")
            {
			    // For example "20" is 0x20 = 32, and times ten gives 320 = 0x140, the first
			    // serial-number slot; text that is not hex makes Convert.ToInt32 throw.
			    int  App_value =Convert.ToInt32(testform1.txtApe.Text,16)*10;
                frame.SelectedCam.Aperture.Val=App_value;
		    }
		    // Pan and Tilt go to whatever slot is current, which is the one just written only if
		    // txtApe was filled.
		    if ( testform1.txtPan.Text != "")
			    frame.SelectedCam.Pan.Val = Convert.ToInt32(testform1.txtPan.Text);
		    if ( testform1.txttile.Text!= "")
			    frame.SelectedCam.Tilt.Val = Convert.ToInt32(testform1.txttile.Text);	
        }

        /// <summary>
        /// Reads back the current Pan and Tilt. If txtApe is filled, it first switches to that slot
        /// using the same hex-times-ten rule as the write button; if txtApe is empty, it stays on
        /// whatever slot was last written.
        /// </summary>
        private void testform1_btGet_Click(object sender, EventArgs e)
        { 
            if (testform1.txtApe.Text != "")
            {
                int App_value = Convert.ToInt32(testform1.txtApe.Text, 16) * 10;
                frame.SelectedCam.Aperture.Val = App_value;
            }   
	        //再获取值

	        int pan=frame.SelectedCam.Pan.Val;
	        int tilt=frame.SelectedCam.Tilt.Val;
	        testform1.textBox1.Text="";
            testform1.textBox1.AppendText("全景值(十进制):" + pan.ToString());
            testform1.textBox1.AppendText("\r\n");
            testform1.textBox1.AppendText("全景值(十六进制):" + Convert.ToString((int)(pan), 16));
            testform1.textBox1.AppendText("\r\n");
            // Splits the value into the two bytes the serial-number writer packs: bits 15–8 become
            // the first character and bits 7–0 the second, so 0x4142 shows as "AB". Because >>
            // binds tighter than &, the shift happens before the mask.
            testform1.textBox1.AppendText("全景值(字符):" + (char)(pan >> 8 & 0xff) + (char)(pan & 0xff));
            testform1.textBox1.AppendText("\r\n");
            testform1.textBox1.AppendText("\r\n");

            testform1.textBox1.AppendText("倾斜值(十进制):" + tilt.ToString());
            testform1.textBox1.AppendText("\r\n");
            testform1.textBox1.AppendText("倾斜值(十六进制):" + Convert.ToString((int)(tilt), 16));
            testform1.textBox1.AppendText("\r\n");
            // Tilt is unpacked the same way and carries the second character pair of the slot.
            testform1.textBox1.AppendText("倾斜值(字符):" + (char)(tilt >> 8 & 0xff) + (char)(tilt & 0xff));

        }
        #region VideoImageMoveform

        /// <summary>
        /// Prepares the image-shift panel. It copies this form's colours, icon and font onto the
        /// panel and its controls, loads label texts from the language file, fills the step box,
        /// places the panel near the bottom-left of the screen, assigns button images and binds the
        /// click and key handlers.
        /// </summary>
        public void VideoImageMoveFormInit()
        {
            //初始化
            //初始化面板属性
            this.VideoImageMoveform.ForeColor = this.ForeColor;
            this.VideoImageMoveform.BackColor = this.BackColor;
            this.VideoImageMoveform.Icon = this.Icon;
            this.VideoImageMoveform.TopMost = true;
            this.VideoImageMoveform.Text = "";
            this.VideoImageMoveform.Font = frame.CurFont;
            //初始化面板的控件属性
            foreach (Control ctr in this.VideoImageMoveform.Controls)
            {
                // Only direct children of the panel are changed here; controls nested inside
                // containers keep their own font and colours.
                ctr.Font = frame.CurFont;
                ctr.BackColor = this.BackColor;
                ctr.ForeColor = this.ForeColor;
            }
            // This is set after the loop so that the panel-wide ForeColor does not overwrite the
            // red.
            this.VideoImageMoveform.label2.ForeColor = System.Drawing.Color.Red;
            //装载语言文本到面板控件
            this.VideoImageMoveform.label1.Text = oLang.oReadLangFromIni("VideoImageMoveform", "Text_label1");
            this.VideoImageMoveform.label2.Text = oLang.oReadLangFromIni("VideoImageMoveform", "Text_label2");
            // The step box starts from VideoImageMove_move_step, but the arrow handlers read the
            // box text, not this field.
            this.VideoImageMoveform.L_txtStep.Text = VideoImageMove_move_step.ToString();

            //绑定事件

            this.VideoImageMoveform.L_txtStep.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.txtStep_L_KeyPress);
            // Each handler is removed before it is added, so calling this init again keeps a
            // single subscription instead of stacking duplicates that would run twice per key or
            // click.
            this.VideoImageMoveform.L_txtStep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStep_L_KeyPress);

            this.VideoImageMoveform.L_txtStep.KeyUp -=new KeyEventHandler(this.L_txtStep_KeyUp);
            this.VideoImageMoveform.L_txtStep.KeyUp +=new KeyEventHandler(this.L_txtStep_KeyUp);

            Rectangle r = System.Windows.Forms.Screen.GetWorkingArea(this);
            // x is fixed at 78, and y places the panel's bottom 65 pixels above the working-area
            // height; for example, a height of 1040 and a panel of 200 give y = 775.
            this.VideoImageMoveform.Location = new System.Drawing.Point(78, r.Height - this.VideoImageMoveform.Height - 65);



            // Resource name prefix. Each arrow and reset button uses one image for all four
            // states, so its look does not change on hover, select or disable.
            string s = "oTool.Resources.setting.";
            this.VideoImageMoveform.L_T.ImageDefault = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具上.png");
            this.VideoImageMoveform.L_T.ImageOver = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具上.png");
            this.VideoImageMoveform.L_T.ImageSelect = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具上.png");
            this.VideoImageMoveform.L_T.ImageDisable = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具上.png");
            
            this.VideoImageMoveform.L_B.ImageDefault = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具下.png");
            this.VideoImageMoveform.L_B.ImageOver = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具下.png");
            this.VideoImageMoveform.L_B.ImageSelect = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具下.png");
            this.VideoImageMoveform.L_B.ImageDisable = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具下.png");


            this.VideoImageMoveform.L_L.ImageDefault = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具左.png");
            this.VideoImageMoveform.L_L.ImageOver = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具左.png");
            this.VideoImageMoveform.L_L.ImageSelect = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具左.png");
            this.VideoImageMoveform.L_L.ImageDisable = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具左.png");


            this.VideoImageMoveform.L_R.ImageDefault = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具右.png");
            this.VideoImageMoveform.L_R.ImageOver = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具右.png");
            this.VideoImageMoveform.L_R.ImageSelect = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具右.png");
            this.VideoImageMoveform.L_R.ImageDisable = oTool.Rs.GetEmbeddedResourceImage(s + "箭头工具右.png");

            this.VideoImageMoveform.L_ReSet.ImageDefault = oTool.Rs.GetEmbeddedResourceImage(s + "恢复移动.png");
            this.VideoImageMoveform.L_ReSet.ImageOver = oTool.Rs.GetEmbeddedResourceImage(s + "恢复移动.png");
            this.VideoImageMoveform.L_ReSet.ImageSelect = oTool.Rs.GetEmbeddedResourceImage(s + "恢复移动.png");
            this.VideoImageMoveform.L_ReSet.ImageDisable = oTool.Rs.GetEmbeddedResourceImage(s + "恢复移动.png");


            // The arrow and reset buttons use the same remove-then-add pattern, so repeated inits
            // bind each click once.
            this.VideoImageMoveform.L_T.Click -= new EventHandler(this.VideoImageMoveform_L_T_Click);
            this.VideoImageMoveform.L_T.Click += new EventHandler(this.VideoImageMoveform_L_T_Click);

            this.VideoImageMoveform.L_B.Click -= new EventHandler(this.VideoImageMoveform_L_B_Click);
            this.VideoImageMoveform.L_B.Click += new EventHandler(this.VideoImageMoveform_L_B_Click);

            this.VideoImageMoveform.L_L.Click -= new EventHandler(this.VideoImageMoveform_L_L_Click);
            this.VideoImageMoveform.L_L.Click += new EventHandler(this.VideoImageMoveform_L_L_Click);

            this.VideoImageMoveform.L_R.Click -= new EventHandler(this.VideoImageMoveform_L_R_Click);
            this.VideoImageMoveform.L_R.Click += new EventHandler(this.VideoImageMoveform_L_R_Click);

            this.VideoImageMoveform.L_ReSet.Click -= new EventHandler(this.VideoImageMoveform_L_ReSet_Click);
            this.VideoImageMoveform.L_ReSet.Click += new EventHandler(this.VideoImageMoveform_L_ReSet_Click);


            // Visits slots 0, 20 and 30, reading the slot and the Pan range into locals only. The
            // sequence leaves the camera on slot 30, so later code must set the slot it needs, as
            // the shift helpers do.
            frame.SelectedCam.Aperture.Val = 0;
            int ape = frame.SelectedCam.Aperture.Val;
            int pan_max = frame.SelectedCam.Pan.Max;
            int pan_min = frame.SelectedCam.Pan.Min;
            frame.SelectedCam.Aperture.Val = 20;
            ape = frame.SelectedCam.Aperture.Val;
            pan_max = frame.SelectedCam.Pan.Max;
            pan_min = frame.SelectedCam.Pan.Min;

            frame.SelectedCam.Aperture.Val = 30;
            ape = frame.SelectedCam.Aperture.Val;
            pan_max = frame.SelectedCam.Pan.Max;
            pan_min = frame.SelectedCam.Pan.Min;
        }

        /// <summary>
        /// Shifts the image sideways by the given step, which is negative for left. The selector
        /// is set to 0 before the new value is computed, so it is based on the Pan value under
        /// selector 0.
        /// </summary>
        private void D_MaiYou_Width(int MaiYou_step)
        {
            // Slot 0 is written before the read so the current Pan comes from that slot whatever
            // slot was active before; for example, Pan 100 with step -5 stores 95 in dd_xx.
            frame.SelectedCam.Aperture.Val = 0;
            dd_xx = frame.SelectedCam.Pan.Val + MaiYou_step;
            // The slot is written again and read back into hhs before the range and value writes
            // below.
            frame.SelectedCam.Aperture.Val = 0;
            int hhs = frame.SelectedCam.Aperture.Val;

            // The Pan and Tilt ranges are set to 0..9,360,000 on every call, before the new value
            // is written.
            frame.SelectedCam.Pan.Max = 9360000;
            frame.SelectedCam.Pan.Min = 0;
            frame.SelectedCam.Tilt.Max = 9360000;
            frame.SelectedCam.Tilt.Min = 0;

            // dd_xx is a field, so the last target Pan stays available after this call returns.
            frame.SelectedCam.Pan.Val = dd_xx;

        }
        /// <summary>
        /// Vertical counterpart of D_MaiYou_Width. It uses the same slot 0 and the same range
        /// writes, but it moves Tilt and keeps the target in dd_yy. The top arrow passes a negative
        /// step and the bottom arrow a positive one.
        /// </summary>
        private void D_MaiYou_Height(int MaiYou_step)
        {
            frame.SelectedCam.Aperture.Val = 0;
            dd_yy = frame.SelectedCam.Tilt.Val + MaiYou_step;
            frame.SelectedCam.Aperture.Val = 0;
            int hhs = frame.SelectedCam.Aperture.Val;

            frame.SelectedCam.Pan.Max = 9360000;
            frame.SelectedCam.Pan.Min = 0;
            frame.SelectedCam.Tilt.Max = 9360000;
            frame.SelectedCam.Tilt.Min = 0;

            frame.SelectedCam.Tilt.Val = dd_yy;
        }

        /// <summary>
        /// Writes 0 to Pan and Tilt of slot 0; with no selected camera it does nothing.
        /// </summary>
        private void VideoImageMoveform_L_ReSet_Click(object sender, EventArgs e)
        {

            CamUi cam = frame.SelectedCam;
            if (cam == null)
                return;

            // Slot 0 is the slot the shift helpers move, so this resets what the arrows changed.
            frame.SelectedCam.Aperture.Val = 0;
          
            frame.SelectedCam.Pan.Val = 0;
            frame.SelectedCam.Tilt.Val = 0;
            
        }

        /// <summary>
        /// Top arrow: the step box's number is negated and passed to D_MaiYou_Height, so Tilt drops
        /// by the step. The null check is needed here because the helper does not check the camera
        /// itself.
        /// </summary>
        private void VideoImageMoveform_L_T_Click(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null)
                return;
            // An empty step box makes the click do nothing; otherwise int.Parse depends on the key
            // filter having kept the text numeric.
            if (VideoImageMoveform.L_txtStep.Text.ToString() == "")
                return;
            int a = int.Parse(VideoImageMoveform.L_txtStep.Text.ToString());
            D_MaiYou_Height(-a);

        }

        /// <summary>
        /// Bottom arrow: works like the top arrow but passes a positive step, so Tilt rises by the
        /// step.
        /// </summary>
        private void VideoImageMoveform_L_B_Click(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null)
                return;

            if (VideoImageMoveform.L_txtStep.Text.ToString() == "")
                return;
            int a = int.Parse(VideoImageMoveform.L_txtStep.Text.ToString());
            D_MaiYou_Height(a);

        }

        /// <summary>
        /// Left arrow: passes the negated step to D_MaiYou_Width, which lowers Pan.
        /// </summary>
        private void VideoImageMoveform_L_L_Click(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null)
                return;

            if (VideoImageMoveform.L_txtStep.Text.ToString() == "")
                return;
            int a = int.Parse(VideoImageMoveform.L_txtStep.Text.ToString());

            D_MaiYou_Width(-a);




        }

        /// <summary>
        /// Right arrow: passes the step unchanged to D_MaiYou_Width, which raises Pan.
        /// </summary>
        private void VideoImageMoveform_L_R_Click(object sender, EventArgs e)
        {
            CamUi cam = frame.SelectedCam;
            if (cam == null)
                return;

            if (VideoImageMoveform.L_txtStep.Text.ToString() == "")
                return;
            int a = int.Parse(VideoImageMoveform.L_txtStep.Text.ToString());

            D_MaiYou_Width(a);
        }

        /// <summary>
        /// Clamps the step box to 1..10 each time a key is released; for example, "25" becomes "10"
        /// and "0" becomes "1". An empty box is left as it is, and the arrow handlers treat that as
        /// no move.
        /// </summary>
        private void L_txtStep_KeyUp(object sender, KeyEventArgs e)
        {
            // The panel may be closed or not yet created when a key event arrives, so it is
            // checked before its text box is read.
            if (VideoImageMoveform != null)
                if (!VideoImageMoveform.IsDisposed)
                    if (VideoImageMoveform.L_txtStep.Text != "")
                    {
                        int a = int.Parse(VideoImageMoveform.L_txtStep.Text.ToString());
                        if (a < 1)
                        {
                            VideoImageMoveform.L_txtStep.Text = "1";
                            e.Handled = true;
                            return;
                        }
                        else if (a > 10)
                        {
                            VideoImageMoveform.L_txtStep.Text = "10";
                            e.Handled = true;
                            return;
                        }

                    }
        }
        private void txtStep_L_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only characters char.IsNumber accepts and backspace (character code 8);
            // any other key is marked handled and so is not entered.
            if (!(char.IsNumber(e.KeyChar) || e.KeyChar == 8))
            {

                e.Handled = true;
            }
        }


        #endregion

       
        #region WBform1
        /// <summary>
        /// Prepares the mode, colour and LED panel from the camera. It reads the mode from slot
        /// 0x50064, nine colour values from slots 0xF0 to 0x118, and the LED position from slot 10,
        /// then binds the panel's buttons.
        /// </summary>
        public void WBFormInit() 
        {
            WBform1.BackColor = this.BackColor;
            WBform1.ForeColor = this.ForeColor;
            // Setting Owner to this form keeps the panel tied to the main window.
            WBform1.Owner = this;//设置容器
            frame.SelectedCam.Aperture.Val=0x50064;
            int gg = frame.SelectedCam.Pan.Val;
            // Maps a mode value of 0–4 onto radio buttons rd0–rd4; any other value leaves the
            // buttons as they were.
            if (gg == 0)
                WBform1.rd0.Checked = true;
            else if (gg == 1)
                WBform1.rd1.Checked = true;
            else if (gg == 2)
                WBform1.rd2.Checked = true;
            else if (gg == 3)
                WBform1.rd3.Checked = true;
            else if (gg == 4)
                WBform1.rd4.Checked = true;

            // Each slot, starting at 0xF0 and stepping by 0x0A, fills two boxes in hex, Pan then
            // Tilt, in the order R1, R2, R3, G1, G2, G3, B1, B2, B3.
            frame.SelectedCam.Aperture.Val=0xF0;
            int pan=frame.SelectedCam.Pan.Val;
            int tilt=frame.SelectedCam.Tilt.Val;
            WBform1.txtR1.Text=Convert.ToString(pan,16);
            WBform1.txtR2.Text=Convert.ToString(tilt,16);
            frame.SelectedCam.Aperture.Val=0xfA;
            pan=frame.SelectedCam.Pan.Val;
            tilt=frame.SelectedCam.Tilt.Val;
            WBform1.txtR3.Text=Convert.ToString(pan,16);
            WBform1.txtG1.Text=Convert.ToString(tilt,16);
            frame.SelectedCam.Aperture.Val=0x104;
            pan=frame.SelectedCam.Pan.Val;
            tilt=frame.SelectedCam.Tilt.Val;
            WBform1.txtG2.Text=Convert.ToString(pan,16);
            WBform1.txtG3.Text=Convert.ToString(tilt,16);
            frame.SelectedCam.Aperture.Val=0x10E;
            pan=frame.SelectedCam.Pan.Val;
            tilt=frame.SelectedCam.Tilt.Val;
            WBform1.txtB1.Text=Convert.ToString(pan,16);
            WBform1.txtB2.Text=Convert.ToString(tilt,16);
            // The fifth slot, 0x118, supplies only B3 through Pan, which completes the nine boxes.
            frame.SelectedCam.Aperture.Val=0x118;
            pan=frame.SelectedCam.Pan.Val;
            WBform1.txtB3.Text=Convert.ToString(pan,16);

            // LED x and y are shown in decimal, which matches the int.Parse in
            // WBform1_btLed_Set_Click.
            frame.SelectedCam.Aperture.Val = 10;//x坐标
            WBform1.txtLed_x.Text = frame.SelectedCam.Pan.Val.ToString();
            WBform1.txtLed_y.Text = frame.SelectedCam.Tilt.Val.ToString();

            // Handlers are removed before being added, so initialising the panel again does not
            // run a button twice per click.
            WBform1.btLed_Set.Click -= new System.EventHandler(this.WBform1_btLed_Set_Click);   //设置led
            WBform1.btLed_Set.Click +=new System.EventHandler(this.WBform1_btLed_Set_Click);

            WBform1.btOK.Click -= new System.EventHandler(this.WBform1_btOK_Click);
            WBform1.btOK.Click +=new System.EventHandler(this.WBform1_btOK_Click);//确定

            WBform1.button1.Click-=new System.EventHandler(this.WBform1_button1_Click);
            WBform1.button1.Click += new System.EventHandler(this.WBform1_button1_Click);//执行写操作

            WBform1.btsetRs.Click -= new System.EventHandler(this.WBform1_btsetRs_Click);
            WBform1.btsetRs.Click += new System.EventHandler(this.WBform1_btsetRs_Click);//设置分辨率

        }

        /// <summary>
        /// Makes rd3840 the only checked button of the three resolution buttons. All three
        /// CheckedChanged handlers are detached while Checked is changed, so these assignments do
        /// not re-enter this handler or its siblings, and then they are attached again.
        /// </summary>
        private void rd3840_CheckedChanged(object sender, EventArgs e)
        {
            WBform1.rd3840.CheckedChanged-=new System.EventHandler(this.rd3840_CheckedChanged);
            WBform1.rd1920.CheckedChanged-=new System.EventHandler(this.rd1920_CheckedChanged);
            WBform1.rd2592.CheckedChanged -= new System.EventHandler(this.rd2592_CheckedChanged);
            WBform1.rd1920.Checked = false;
            WBform1.rd2592.Checked = false;
            WBform1.rd3840.Checked = true;
            WBform1.rd3840.CheckedChanged += new System.EventHandler(this.rd3840_CheckedChanged);
            WBform1.rd2592.CheckedChanged += new System.EventHandler(this.rd2592_CheckedChanged);
            WBform1.rd1920.CheckedChanged += new System.EventHandler(this.rd1920_CheckedChanged);
        }

        /// <summary>
        /// Works like rd3840_CheckedChanged but leaves only rd2592 checked.
        /// </summary>
        private void rd2592_CheckedChanged(object sender, EventArgs e)
        {
            WBform1.rd3840.CheckedChanged -= new System.EventHandler(this.rd3840_CheckedChanged);
            WBform1.rd1920.CheckedChanged -= new System.EventHandler(this.rd1920_CheckedChanged);
            WBform1.rd2592.CheckedChanged -= new System.EventHandler(this.rd2592_CheckedChanged);
            WBform1.rd1920.Checked = false;
            WBform1.rd3840.Checked = false;
            WBform1.rd2592.Checked = true;
            WBform1.rd3840.CheckedChanged += new System.EventHandler(this.rd3840_CheckedChanged);
            WBform1.rd2592.CheckedChanged += new System.EventHandler(this.rd2592_CheckedChanged);
            WBform1.rd1920.CheckedChanged += new System.EventHandler(this.rd1920_CheckedChanged);
        }

        /// <summary>
        /// Works like rd3840_CheckedChanged but leaves only rd1920 checked.
        /// </summary>
        private void rd1920_CheckedChanged(object sender, EventArgs e)
        {
            WBform1.rd3840.CheckedChanged -= new System.EventHandler(this.rd3840_CheckedChanged);
            WBform1.rd1920.CheckedChanged -= new System.EventHandler(this.rd1920_CheckedChanged);
            WBform1.rd2592.CheckedChanged -= new System.EventHandler(this.rd2592_CheckedChanged);
            WBform1.rd3840.Checked = false;
            WBform1.rd2592.Checked = false;
            WBform1.rd1920.Checked = true;
            WBform1.rd3840.CheckedChanged += new System.EventHandler(this.rd3840_CheckedChanged);
            WBform1.rd2592.CheckedChanged += new System.EventHandler(this.rd2592_CheckedChanged);
            WBform1.rd1920.CheckedChanged += new System.EventHandler(this.rd1920_CheckedChanged);
        }



        /// <summary>
        /// Fetches a settings text with an HTTP GET and parses a resolution into w and h. Mode 0
        /// uses the third line of the body and mode 1 the thirteenth, taking the text after the
        /// first '='. Any exception, including a timeout or too few lines, returns false; any other
        /// mode returns true and leaves w and h unchanged.
        /// </summary>
        public bool GetALLVideSize(int mode, string picUrl, int timeOut, ref int w, ref int h)
        {
            bool rs = false;
            try
            {
                string getUrl = picUrl;
                System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(getUrl);
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "text/html;charset=UTF-8";
                httpWebRequest.KeepAlive = false;
                // HTTP 1.0 without keep-alive gives one connection per request, and timeOut, in
                // milliseconds, limits the wait for the response.
                httpWebRequest.ProtocolVersion = System.Net.HttpVersion.Version10;
                httpWebRequest.Timeout = timeOut;
                bool b = true;
                string retString;
                // The reader's true argument lets a byte-order mark choose the encoding; both the
                // response and the reader are disposed before parsing starts.
                using (System.Net.HttpWebResponse httpWebResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse())
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(httpWebResponse.GetResponseStream(), b))
                {
                    retString = streamReader.ReadToEnd();
                }
                // Splitting on '\n' alone leaves a trailing '\r' on each line of a CRLF body, and
                // that '\r' reaches IPCam_ReadResToInt as part of v.
                string[] s = retString.Split('\n');
                string v;
                if (mode == 0)
                {
                     // Split('=')[1] is the text between the first and second '='. A line without
                     // '=' throws IndexOutOfRangeException, and the catch turns that into false.
                     v = s[2].Split('=')[1];
                     IPCam_ReadResToInt(v, ref w, ref h);
                }
                else if (mode == 1)
                {
                     v = s[12].Split('=')[1];
                     IPCam_ReadResToInt(v, ref w, ref h);
                }
                rs = true;

            }
            catch (System.Exception)
            {
                return rs;
            }

            return rs;
        }
        /// <summary>
        /// Sends a GET to picUrl and returns true when the body contains "OK", matched
        /// case-sensitively; any failure to create, send or read the request returns false.
        /// </summary>
        public bool SetVideSize(string picUrl, int timeOut) 
        {
            bool Rs=false;
            try
            {
                string getUrl = picUrl;
                System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(getUrl);
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "text/html;charset=UTF-8";
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ProtocolVersion = System.Net.HttpVersion.Version10;
                httpWebRequest.Timeout = timeOut;
                bool b = true;
                string retString;
                using (System.Net.HttpWebResponse httpWebResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse())
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(httpWebResponse.GetResponseStream(), b))
                {
                    retString = streamReader.ReadToEnd();
                }
                if (retString.Contains("OK"))
                    Rs = true;
                else
                    Rs = false;

                return Rs;
            }
            catch (System.Exception)
            {
                return Rs;
            }

        }
        /// <summary>
        /// Builds the CGI URL that sets Resolution1 of channel 0 to the checked size, adds the
        /// login text from IPCamLogin, and sends it through SetVideSize with a 2000 ms timeout. The
        /// address always comes from hw_Players[0].
        /// </summary>
        public void WBform1_btsetRs_Click(object sender, EventArgs e)
        {
            string s = "";
                if (WBform1.rd3840.Checked)
                    s = "http://" + hw_Players[0].IP.ToString() +
                        "/cgi-bin/videocoding_cgi?action=set&channel=0&" + IPCamLogin("IPCamPassword") + "&Resolution1=3840*2160";
                else if (WBform1.rd2592.Checked)
                    s = "http://" + hw_Players[0].IP.ToString() +
                        "/cgi-bin/videocoding_cgi?action=set&channel=0&" + IPCamLogin("IPCamPassword") + "&Resolution1=2592*1944";
                else if (WBform1.rd1920.Checked)
                    s = "http://" + hw_Players[0].IP.ToString() +
                        "/cgi-bin/videocoding_cgi?action=set&channel=0&" + IPCamLogin("IPCamPassword") + "&Resolution1=1920*1080";
                
            // If no size is checked, s stays empty; WebRequest.Create then throws, and SetVideSize
            // returns false.
            SetVideSize(s, 2000);
        }
        /// <summary>
        /// Writes the nine colour boxes back, parsed as hex, to slots 0x122 to 0x14A in steps of
        /// 0x0A, Pan then Tilt, in the same box order the init reads them. These are not the
        /// 0xF0–0x118 slots the init reads from. An empty or non-hex box throws at that point,
        /// after the earlier slots have already been written.
        /// </summary>
        public void WBform1_button1_Click(object sender, EventArgs e)
        {
            frame.SelectedCam.Aperture.Val=0x122;
            frame.SelectedCam.Pan.Val=Int32.Parse(WBform1.txtR1.Text.ToString(),System.Globalization.NumberStyles.HexNumber);
            frame.SelectedCam.Tilt.Val=Int32.Parse(WBform1.txtR2.Text.ToString(),System.Globalization.NumberStyles.HexNumber);

            frame.SelectedCam.Aperture.Val=0x12C;
            frame.SelectedCam.Pan.Val=Int32.Parse(WBform1.txtR3.Text.ToString(),System.Globalization.NumberStyles.HexNumber);
            frame.SelectedCam.Tilt.Val=Int32.Parse(WBform1.txtG1.Text.ToString(),System.Globalization.NumberStyles.HexNumber);
           
            frame.SelectedCam.Aperture.Val=0x136;
            frame.SelectedCam.Pan.Val=Int32.Parse(WBform1.txtG2.Text.ToString(),System.Globalization.NumberStyles.HexNumber);
            frame.SelectedCam.Tilt.Val=Int32.Parse(WBform1.txtG3.Text.ToString(),System.Globalization.NumberStyles.HexNumber);
            
            frame.SelectedCam.Aperture.Val=0x140;
            frame.SelectedCam.Pan.Val=Int32.Parse(WBform1.txtB1.Text.ToString(),System.Globalization.NumberStyles.HexNumber);
            frame.SelectedCam.Tilt.Val=Int32.Parse(WBform1.txtB2.Text.ToString(),System.Globalization.NumberStyles.HexNumber);

            frame.SelectedCam.Aperture.Val=0x14A;
            frame.SelectedCam.Pan.Val=Int32.Parse(WBform1.txtB3.Text.ToString(),System.Globalization.NumberStyles.HexNumber);

            // Leaves the camera on slot 340 (0x154), with no Pan or Tilt write after it.
            frame.SelectedCam.Aperture.Val=340;
        }
        /// <summary>
        /// Writes LED x and y as decimal to slot 0x5000A, whose low 16 bits are 10, the slot
        /// WBFormInit reads the position from. Non-numeric text makes int.Parse throw before any
        /// Pan write.
        /// </summary>
        public void WBform1_btLed_Set_Click(object sender, EventArgs e)
        {
             frame.SelectedCam.Aperture.Val = 0x5000A;
             frame.SelectedCam.Pan.Val = int.Parse(WBform1.txtLed_x.Text.ToString());
            frame.SelectedCam.Tilt.Val = int.Parse(WBform1.txtLed_y.Text.ToString());
        }
        /// <summary>
        /// Writes the checked mode, 0–5, to slot 100 (0x64), which equals the low 16 bits of
        /// 0x50064, the slot WBFormInit reads the mode from. If no radio button is checked, 0 is
        /// written.
        /// </summary>
        public void WBform1_btOK_Click(object sender, EventArgs e)
        {
            int k=0;
            if(WBform1.rd0.Checked)
                k=0;
            else if(WBform1.rd1.Checked)
                k=1;
            else if(WBform1.rd2.Checked)
                k=2;
            else if(WBform1.rd3.Checked)
                k=3;
            else if(WBform1.rd4.Checked)
                k=4;
            else if (WBform1.rd5.Checked)
                k = 5;
            frame.SelectedCam.Aperture.Val=100;
            frame.SelectedCam.Pan.Val=k;

        }
        #endregion
        #region 获取当前显示框  缩小倍数 
        /*
        * 获取x的四舍五入整数值
        * */
        public int GetMaxInt(float x)
        {
            // Rounds half away from zero. The int cast truncates toward zero, so subtracting or
            // adding 0.5 first gives 2.5 → 3, 2.4 → 2 and -2.5 → -3.
            if (x < 0)
            {
                return (int)(x - 0.5f);
            }
            else if (x > 0)
            {
                return (int)(x + 0.5f);
            }
            else
                return 0;

        }
        /// 根据用户界面左侧图片框 显示出来的大小  和 视频的实际大小  计算出缩小倍数
        /// curRect为  图片框 显示出来的大小 的宽高
        /// srcSize为  视频的实际大小
        private int GetCurrentZoomRate(RectangleF curRect, SizeF srcSize)
        {
            float xzoom = 1;

             // Only widths are compared: a box 960 wide showing video 1920 wide gives 0.5, which
             // becomes a rate of 50 (percent) after scaling and GetMaxInt. srcSize.Width must be
             // nonzero, because a zero divisor gives infinity or NaN rather than a ratio.
             xzoom = curRect.Width/ srcSize.Width;


            return GetMaxInt(xzoom * 100); ;
        }
        #endregion
    }	    
};
