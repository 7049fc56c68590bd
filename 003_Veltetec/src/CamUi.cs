/*
 * CamUi is a camera device built on oUvc. It adds per-device settings and a hidden AxKoDraw
 * drawing control placed in the device's parent window. Setting VideoStatus first runs SetKoWnd.
 * On its first call, SetKoWnd creates and configures the control and links it to the video stream
 * through an image-processing id kept in Variables.ZentatoId; later calls only copy that id back
 * from the stream. IsDriverSupported picks a key table from the running product name, and the
 * first key pair that matches fills SpecifiedName and VIDPID. IsDevice(KeyList) later compares
 * against those values.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Runtime.InteropServices;
using AxKoDrawLib;
using AppSetZentatoId;
namespace Veltetec
{
    /// <summary>
    /// Both constructors pass their argument to oUvc and differ only in how the device is
    /// identified, by index or by device pointer.
    /// </summary>
    public class CamUi : oUvc
    {
        /// <summary>
        /// Backs the Param property. Each constructor assigns a new Setting.Params, so it is never
        /// null unless a caller stores null through Param.
        /// </summary>
        Setting.Params param;
        public CamUi(int index)
            : base(index)
        {
            param = new Setting.Params();

        }
        public CamUi(IntPtr devPtr)
            : base(devPtr)
        {
            param = new Setting.Params();

        }
        /// <summary>
        /// Matches only when the key pair fits this device and the entry's Name equals
        /// SpecifiedName, which IsDriverSupported sets. A null keyList.Name throws
        /// NullReferenceException, and a null SpecifiedName makes Equals return false.
        /// </summary>
        public bool IsDevice(KeyList keyList)
        {
            if (IsDevice(keyList.Key1, keyList.Key2) && keyList.Name.Equals(SpecifiedName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Set in SetKoWnd from the default system font name at a size that depends on the product,
        /// then turned into a LOGFONT for the control.
        /// </summary>
        Font m_localFont;

        /// <summary>
        /// Masks the blue, green and red bytes out of the 0xAARRGGBB value from ToArgb and reorders
        /// them.
        /// </summary>
        uint GetCustomColor(Color color)
        {
            int ColorRGB = color.ToArgb();
            int iColorB = ColorRGB & 0xff;
            int iColorG = (ColorRGB >> 8) & 0xff;
            int iColorR = (ColorRGB >> 16) & 0xff;
            // Output is the Win32 COLORREF layout 0x00BBGGRR with alpha dropped. For example,
            // Color.Blue 0xFF0000FF becomes 0x00FF0000, and Color.Black becomes 0.
            return Convert.ToUInt32((iColorB << 16) | (iColorG << 8) | iColorR);
        }
        /// <summary>
        /// Does nothing when HwndParent does not map to a Windows Forms control. A new control is
        /// built only while KoWnd is null; otherwise only the shared id is resynchronized.
        /// </summary>
        public void SetKoWnd()
        {
            System.Windows.Forms.Control parent = System.Windows.Forms.Control.FromHandle(HwndParent);
            if (parent != null)
            {
                if (KoWnd == null)
                {
                    AxKoDraw koWnd = new AxKoDraw();

                    parent.Controls.Add(koWnd);

                    // The zero size here and Visible = false at the end keep the control from
                    // showing inside the parent.
                    koWnd.Size = new System.Drawing.Size(0, 0);
                    koWnd.KoSetScaleType(1);
                    koWnd.KoInit();
                    // Stores the control's view window handle so messages meant for that window
                    // can be routed to it.
                    HwndOtherSystemMsg = (IntPtr)koWnd.KoGetViewHWnd();
                    // The assembly title names both the ini file and the section that is read. If
                    // the attribute is missing, the cast gives null and reading Title throws
                    // NullReferenceException.
                    string productTitle = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title;
                    string ini;
                    //为用户读取指定语言文件
                    ini = oLang.oReadStringFromIni(productTitle, "Language", Variables.SettingIniFilePath + "\\setting\\app\\" + productTitle + ".ini");

                    // Filled from PreviewRes by ReadResToInt; for example, "1280×720" sets a 1280
                    // by 720 canvas.
                    int w = 0, h = 0;

                    ReadResToInt(PreviewRes, ref w, ref h);
                    koWnd.KoSetCanvasSize(w, h);
                    if (Application.ProductName == "JCAM")
                    {
                        koWnd.KoSetParam(72, 0, 1);
                    }
                    else
                    {
                        koWnd.KoSetParam(72, 0, 1);
                    }
                    koWnd.KoNewDocument("", 100);


                    koWnd.KoSetWorkingMode(1);

                    // VideoStatus still holds the old status here, because the setter calls
                    // SetKoWnd before storing the new value. So a switch to Previewing from any
                    // other state increments the id.
                    if (VideoStatus != VideoStatus.Previewing)//如果是处于暂停状态
                    {
                        Variables.ZentatoId++;
                    }

                    // The same id goes to both the control and the stream, which ties this drawing
                    // control to this device's image processing.
                    koWnd.KoSetId(Variables.ZentatoId);
                    oDshowEx.SetImageProcId(DevPtr, Variables.ZentatoId);
                    KoWnd = koWnd;
                    // The language file path is the startup folder plus setting\Lang\ plus the
                    // file name read from the ini above.
                    KoWnd.KoSetLanguageFile(System.IO.Path.Combine(Application.StartupPath, "setting\\Lang\\" + ini));
                    LOGFONT logfont = new LOGFONT();
                    if (Application.ProductName == "GlassQM")
                    {
                        m_localFont = new Font(SystemFonts.DefaultFont.Name, 72);
                    }
                    else
                    {
                        m_localFont = new Font(SystemFonts.DefaultFont.Name, 26);
                    }



                    // ToLogFont fills logfont, and the struct is copied into unmanaged memory. Its
                    // address is handed to the font parameters as an int, and the block lives only
                    // until the FreeHGlobal call below.
                    m_localFont.ToLogFont(logfont);
                    IntPtr fontStruct = Marshal.AllocHGlobal(Marshal.SizeOf(logfont));
                    Marshal.StructureToPtr(logfont, fontStruct, false);
                    KoWnd.KoSetFunctionMode(6);
                    // Colors are passed in COLORREF order; blue becomes 0x00FF0000, which fits in
                    // an int without changing sign.
                    KoWnd.KoSetParam(1, 0, (int)GetCustomColor(Color.Blue));
                    KoWnd.KoSetParam(0, 0, (int)GetCustomColor(Color.Blue));
                    KoWnd.KoSetParam(52, 0, (int)GetCustomColor(Color.Blue));
                    KoWnd.KoSetParam(48, 0, (int)GetCustomColor(Color.Blue));
                    KoWnd.KoUpdateAllCalc();//刷新设置
                    KoWnd.KoSetParam(3, 0, 8);//细
                    KoWnd.KoSetParam(25, 3, 8);
                    KoWnd.KoSetParam(24, 3, 8);
                    KoWnd.KoSetParam(27, 3, 8);
                    KoWnd.KoSetParam(26, 3, 8);
                    KoWnd.KoSetParam(28, 3, 8);
                    KoWnd.KoSetParam(49, 0, 8);
                    KoWnd.KoSetParam(4, 0, 0);
                    KoWnd.KoSetParam(43, 0, (int)fontStruct);
                    KoWnd.KoSetParam(6, 0, (int)fontStruct);
                    KoWnd.KoSetParam(54, 0, (int)fontStruct);
                    KoWnd.KoSetParam(66, 0, (int)fontStruct);
                    KoWnd.KoSetParam(54, 54, (int)GetCustomColor(Color.Black));
                    Marshal.FreeHGlobal(fontStruct);
                    KoWnd.KoSetParam(51, 51, 255);
                    KoWnd.KoEnableMouseKey(15);
                    KoWnd.KoSetRotateCameraOnly(1);
                    // Read from the m_meaureSettingform section of the same ini file. Empty text
                    // falls back to 0xf, and text such as "3" is used as 3.
                    string CaclStyle_value = oLang.oReadStringFromIni("m_meaureSettingform", "CaclStyle_value", Variables.SettingIniFilePath + "\\setting\\app\\" + productTitle + ".ini");

                    if (CaclStyle_value == "")
                    {
                        KoWnd.KoSetParam(84, 0, 0xf);
                    }
                    else
                    {
                        try
                        {
                            // int.Parse throws on text like "abc" or on values outside the int
                            // range. The catch takes any exception and falls back to 0xf, the same
                            // as for empty text.
                            int value = int.Parse(CaclStyle_value);
                            KoWnd.KoSetParam(84, 0, value);
                        }
                        catch (Exception)
                        {
                            KoWnd.KoSetParam(84, 0, 0xf);

                        }
                    }

                    KoWnd.KoSetParam(57, 0, 0);
                    KoWnd.KoSetParam(56, 0, 50);
                    KoWnd.KoSetParam(76, 0, 1);
                    KoWnd.KoShowMenuIcon(0);

                    if (Application.ProductName == "JinSong")
                        KoWnd.KoSetParam(64, 0, 0);

                    // The control stays hidden after setup; only its view handle and settings are
                    // used from here on.
                    KoWnd.Visible = false;
                }
                else
                {
                    // An existing control takes its id from the stream, so Variables.ZentatoId
                    // follows whatever id the stream already holds.
                    if (Variables.IsPausing)
                    {
                        Variables.ZentatoId = oDshowEx.GetImageProcId(DevPtr);
                        KoWnd.KoSetId(Variables.ZentatoId);
                        oDshowEx.SetImageProcId(DevPtr, Variables.ZentatoId);
                    }
                    else//非暂停重新预览
                    {
                        Variables.ZentatoId = oDshowEx.GetImageProcId(DevPtr);
                        KoWnd.KoSetId(Variables.ZentatoId);
                        oDshowEx.SetImageProcId(DevPtr, Variables.ZentatoId);
                    }
                }
            }


        }
        /// <summary>
        /// The getter just returns the base value. The setter always runs SetKoWnd before storing,
        /// so every status change, even one to the same value, creates the control or
        /// resynchronizes its id.
        /// </summary>
        public override Veltetec.VideoStatus VideoStatus
        {
            get
            {

                return base.VideoStatus;
            }
            set
            {
                SetKoWnd();
                base.VideoStatus = value;
            }
        }
        /// <summary>
        /// The branches are checked in order, and the first product name that fits chooses the
        /// table. Names not listed fall back to camKeyList. One name also needs a specific
        /// ProductVersion, and with any other version it reaches the final else.
        /// </summary>
        public bool IsDriverSupported
        {
            get
            {
                KeyList[] keys;
                if (Application.ProductName == "JCAM")
                    keys = KeyList.JCAMcamKeyList;
                else if (Application.ProductName == "KoPa Cam" || Application.ProductName == "Anyty FILM READER")
                    keys = KeyList.SelneZoCamcamKeyList;
                else if (Application.ProductName == "GR Cam")
                    keys = KeyList.RGcamKeyList;
                else if (Application.ProductName == "3R Anyty  Microscope 03U" || Application.ProductName == "3R Anyty SSDT Microscope")//(U)
                    keys = KeyList.RRR_U_KeyList;
                else if (Application.ProductName == "3R Anyty  Microscope 03W")//(W)
                    keys = KeyList.RRR_W_KeyList;
                else if (Application.ProductName == "JinSong")
                    keys = KeyList.camKeyList; // KeyList holds no JinSong table
                else if (Application.ProductName == "GXCAM")
                    keys = KeyList.camKeyList; // KeyList holds no GXCAM table
                else if (Application.ProductName == "AnytyWiFiMicroscope")
                    keys = KeyList.ValmelinWiFiMicroscopeKeyList;
                else if (Application.ProductName == "DIGIPHOT CAM")
                    keys = KeyList.CYDEVIOCAMKeyList;
                else if (Application.ProductName == "GXCapture-O")
                    keys = KeyList.MELBETORKeyList;
                else if (Application.ProductName == "Proscope Capture")
                    keys = KeyList.SelvalixCaptureKeyList;
                else if (Application.ProductName == "Pixit Pro" || Application.ProductName == "Pixit Pro.A" || Application.ProductName == "Pixit Pro.A4")
                    keys = KeyList.camKeyList; // KeyList holds no Pixit Pro table
                else if (Application.ProductName == "ISM-DM40" || Application.ProductName == "ISM-ZS60")
                    keys = KeyList.INSIZEISMDM40CamKeyList;
                else if (Application.ProductName == "Micro Capture" ||
                    Application.ProductName == "Micro Scanner" ||
                    Application.ProductName == "Micro Scope" ||
                    Application.ProductName == "Micro Zoom" ||
                    Application.ProductName == "LIOO光学显微镜相机" ||
                    Application.ProductName == "西格图像采集系统" ||
                    Application.ProductName == "Oasis Scientific" ||
                    Application.ProductName == "AnytyScope" ||
                    Application.ProductName == "D-eyes" ||
                    Application.ProductName == "GlassQM" ||
                    Application.ProductName == "LIOO光学" ||
                    Application.ProductName == "DECUT-WIFI" ||
                    Application.ProductName == "PTI Micro Capture" ||
                    Application.ProductName == "鑫丽维康" ||
                    Application.ProductName == "山东友谊体育" ||
                    Application.ProductName=="SKYE View 2" ||
                    Application.ProductName=="Micro Capture SQ" ||
                    Application.ProductName=="petmed" ||
                    Application.ProductName=="FenYe Micro Capture" ||
                    Application.ProductName=="SPI Microscope"||
                    Application.ProductName=="Anyty Microscope"||
                    Application.ProductName=="3R Anyty Microscope" ||
                    Application.ProductName=="LW Scientific"||
                    Application.ProductName == "Prime Cam"||
                    Application.ProductName == "Apresys" ||
                    Application.ProductName == "Anyty microscope adapter" ||
                    Application.ProductName == "Collimator Capture" ||
                    Application.ProductName == "Micro USB" ||
                    Application.ProductName == "MDS-5G WIFI" ||
                    Application.ProductName == "MIRACRO CAPTURE"||
                    Application.ProductName=="JC Cam"||
                    Application.ProductName== "Image Capture"
             )
                    keys = KeyList.MicroCamKeyList;
                else if (Application.ProductName == "KoPa Capture" && Application.ProductVersion == "9.9.9.9")
                    keys = KeyList.SelneZoCaptureVersionKeyList;
                else
                    keys = KeyList.camKeyList;
                // Keys are tried in table order, and the first pair that fits this device wins.
                // Later entries are never checked.
                foreach (KeyList key in keys)
                {
                    if (IsDevice(key.Key1, key.Key2))
                    {
                        // An entry with a name fixes SpecifiedName to that name. Otherwise the
                        // device's own DeviceName is used. In both cases VIDPID is built from Key1
                        // + Key2.
                        if (!String.IsNullOrEmpty(key.Name))
                        {
                            SpecifiedName = key.Name;
                            VIDPID = key.Key1 + key.Key2;
                        }
                        else
                            SpecifiedName = DeviceName;
                        VIDPID = key.Key1 + key.Key2;
                        return true;
                    }
                }
                // No key matched, so SpecifiedName and VIDPID keep whatever values they had
                // before.
                return false;
            }
        }


        /// <summary>
        /// Plain flags that hold no logic in this class.
        /// </summary>
        public bool Selected { get; set; }
        public bool Removed { get; set; }

        public Setting.Params Param
        {
            get
            {
                return param;
            }
            set
            {
                param = value;
            }
        }
        public string SpecifiedName { get; set; }
        public string SN { get; set; }
        public string VIDPID { get; set; }
        /// <summary>
        /// Created once by SetKoWnd and reused on later calls; its being null is what triggers
        /// creation.
        /// </summary>
        public AxKoDrawLib.AxKoDraw KoWnd { get; set; }
        public AxKoDrawLib.AxKoDraw pnDoc1 { get; set; }
        public AxKoDrawLib.AxKoDraw pnDoc2 { get; set; }
        public AxKoDrawLib.AxKoDraw pnDoc3 { get; set; }
        public AxKoDrawLib.AxKoDraw pnDoc4 { get; set; }
        /// <summary>
        /// SetKoWnd looks up its parent through HwndParent, not through this property.
        /// </summary>
        public System.Windows.Forms.Control ParentWindow { get; set; }
        public int SettingIndex { get; set; }
        /// <summary>
        /// Splits on the multiplication sign ×, not the letter x. For example, "1920×1080" gives w
        /// = 1920 and h = 1080. Text without the sign leaves one part, so s[1] throws
        /// IndexOutOfRangeException, and non-numeric parts throw FormatException.
        /// </summary>
        public void ReadResToInt(string res, ref int w, ref int h)
        {
            string[] s = res.Split(new char[] { '×' });
            w = int.Parse(s[0]);
            h = int.Parse(s[1]);

        }
    }
}
