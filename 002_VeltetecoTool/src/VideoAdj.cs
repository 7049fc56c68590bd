/*
 * Hosts the camera settings side panel built by InitializeComponent and lets the main window style
 * and drive it from outside. The constructor builds the child controls, then switches on buffered,
 * user-painted drawing. The BackColor and ForeColor overrides push each new colour down to chosen
 * children. The read-only properties hand out the private children so callers can read selections,
 * fill combo boxes and show or hide groups. One handler keeps the snapshot-resolution heading's
 * visibility matched to its combo box.
 */
namespace Veltetec.oTool
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class VideoAdj : UserControl
    {
        public VideoAdj()
        {
            // InitializeComponent must run first: every later step and every accessor uses the
            // child fields it creates, which are null until then.
            this.InitializeComponent();
            // With this style on, a transparent BackColor can be assigned; without it Control
            // rejects such a colour with an ArgumentException.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            // DoubleBuffered already turns on OptimizedDoubleBuffer and AllPaintingInWmPaint; this
            // call adds UserPaint, so painting goes through an off-screen buffer in WM_PAINT to
            // cut flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer,
                          true);
            this.InitUiImage();
        }

        private void InitUiImage()
        {
           
        }

        [Category("Custom")]
        [DefaultValue(false)]
        [Description("背景")]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                // The base value is stored first so the getter returns it, then the combo boxes,
                // track bar and shortcut label get it explicitly. Children never given a BackColor
                // of their own, such as the labels and panels, follow their parent through
                // WinForms ambient properties.
                base.BackColor = value; 
               this.tzColorCurves.BackColor = value;
                this.cbSnapFileType.BackColor = value;
                this.cbPreviewRes.BackColor = value;
                this.cbSnapRes.BackColor = value;
                this.cbHDMI_Rs.BackColor = value;
                this.displayCtrlW.BackColor = value;
            }
        }

        [Category("Custom")]
        [Description("前景色")]
        [DefaultValue(false)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }

            set
            {
                
                // Every child that the designer gave its own ForeColor is listed here, since an
                // explicit value stops ambient inheritance. Unlisted children with no ForeColor of
                // their own, such as ckNoClip, ckPic0 or the radio buttons in dpibox, take it from
                // their group box, which is set here.
                base.ForeColor = value;    
                this.tzColorCurves.ForeColor = value;
                this.lbtzColorCurves.ForeColor = value;
                this.ckWireless.ForeColor = value;
                this.cktextCorler.ForeColor = value;
                this.KoWndClipBox.ForeColor = value;
                this.ckSingleClip.ForeColor = value;
                this.ckMutilClip.ForeColor = value;
                this.TwoCamBox.ForeColor = value;
                this.ckPic1.ForeColor = value;
                this.ckPic2.ForeColor = value;

                this.lbcbPreviewRes.ForeColor = value;
                this.lbcbSnapRes.ForeColor = value;
                this.lbcbSnapFileType.ForeColor = value;

                this.cbPreviewRes.ForeColor = value; 
               this.cbSnapRes.ForeColor = value;
                this.lbcbHDMI_Rs.ForeColor = value;
                this.cbHDMI_Rs.ForeColor = value;
                this.cbSnapFileType.ForeColor = value;               
                this.dpibox.ForeColor = value;
                this.displayCtrlW.ForeColor = value;
            }
        }

        /// <summary>
        /// These accessors return the live designer controls, so setting Checked or filling Items
        /// changes the panel itself. Some are typed as the plain WinForms base class (ComboBox,
        /// GroupBox, CheckBox, Label), which hides oComponent-specific members unless the caller
        /// casts.
        /// </summary>
        public oComponent.RadioButtonEx CkSingleClip
        {
            get
            {
                return this.ckSingleClip;
            }
        }

        public oComponent.RadioButtonEx CkMutilClip
        {
            get
            {
                return this.ckMutilClip;
            }
        } 
        
        public oComponent.RadioButtonEx CkNoClip
        {
            get
            {
                return this.ckNoClip;
            }
        }      
        
        public oComponent.RadioButtonEx CkManualSingleClip
        {
            get
            {
                return this.ckManualSingleClip;
            }
        }
        
        public oComponent.RadioButtonEx CkPic1
        {
            get
            {
                return this.ckPic1;
            }
        }

        public oComponent.RadioButtonEx CkPic2
        {
            get
            {
                return this.ckPic2;
            }
        }        
        
        public oComponent.RadioButtonEx CkPic0
        {
            get
            {
                return this.ckPic0;
            }
        }

        public CheckBox CktextCorler
        {
            get
            {
                return this.cktextCorler;
            }
        }

        public oComponent.TrackEditBarEx TzColorCurves
        {
            get
            {
                return this.tzColorCurves;
            }
        }

        public oComponent.GroupBoxEx KOWndClipBox
        {
            get
            {
                return this.KoWndClipBox;
            }
        }
        
        public GroupBox twoCamBox
        {
            get
            {
                return this.TwoCamBox;
            }
        }

        public CheckBox CkWireless
        {
            get
            {
                return this.ckWireless;
            }
        }

        public ComboBox CbPreviewRes
        {
            get
            {
                return this.cbPreviewRes;
            }
        }

        public ComboBox CbSnapRes
        {
            get
            {
                return this.cbSnapRes;
            }
        }

        public ComboBox CbSnapFileType
        {
            get
            {
                return this.cbSnapFileType;
            }
        }

        public Label LbcbPreviewRes
        {
            get
            {
                return this.lbcbPreviewRes;
            }
        }

        public Label LbcbSnapRes
        {
            get
            {
                return this.lbcbSnapRes;
            }
        }

        public Label LbcbSnapFileType
        {
            get
            {
                return this.lbcbSnapFileType;
            }
        }

        public Label LbtzColorCurves
        {
            get
            {
                return this.lbtzColorCurves;
            }
        }

        public GroupBox Dpibox
        {
            get
            {
                return this.dpibox;
            }
        }

        public oComponent.RadioButtonEx RdDeviceDpi
        {
            get
            {
                return this.rdDeviceDpi;
            }
        }

        public oComponent.RadioButtonEx RdA4Dpi
        {
            get
            {
                return this.rdA4Dpi;
            }
        }

        public Label DisplayCtrlW
        {
            get
            {
                return this.displayCtrlW;
            }
        }

        private void cbSnapFileType_VisibleChanged(object sender, System.EventArgs e)
        {
           
        }

        private void cbSnapRes_VisibleChanged(object sender, System.EventArgs e)
        {   
            // The combo box and its icon-and-title panel are separate siblings in the flow panel,
            // so hiding one does not hide the other; this copies the combo box state onto the
            // heading. Visible reports effective visibility including ancestors, so this also runs
            // when the whole control is shown or hidden.
            this.pllbcbSnapRes.Visible = this.cbSnapRes.Visible;
        }
    }
}
