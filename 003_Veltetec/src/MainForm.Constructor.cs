/*
 * Declares the state the main window keeps for cameras, measurement, drawing and file handling,
 * then builds the window and handles one preview-resolution change. The xw32 and G3 camera
 * families each get three tuning groups (GongYe, ShenWu, ShenWu_2). Each group appears twice: once
 * as DefalutVal fields and once as _Val fields. The constructor applies per-product layout and
 * colour choices, creates the designer controls, installs the form as a message filter, and
 * attaches the drawing windows and photo list to their controls. It then creates callback
 * delegates, registers the message callback and fills the one-element player and parameter arrays.
 * The resolution handler reads hw_Players[0], so it relies on the constructor having created that
 * element.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Threading;
using System.Text;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Net.Sockets;
#region  非托管方法
using StreamCallback = System.IntPtr;
using RecvCallback = System.IntPtr;
using System.Security.Principal;
using System.Collections;
using System.Collections.Specialized;
using oComponent = Veltetec.oComponent;
using AxKoDrawLib;
using Veltetec;
using Veltetec.Forms;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.Reflection.Emit;
using System.Media;
#endregion
namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Holds five dash styles in a fixed order, so an index from 0 to 4 selects Solid through
        /// DashDotDot. Any index outside 0..4 throws IndexOutOfRangeException.
        /// </summary>
        DashStyle[] adsLine = new DashStyle[5] { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot };

        /// <summary>
        /// Absolute path in the machine-wide public documents folder, so every Windows account on
        /// the PC shares one file instead of a per-user copy; the same holds for pinje_Configefile
        /// below.
        /// </summary>
        private string MP4Player_Confige = @"C:\Users\Public\Documents\setting\app\MP4Player_Confige.ini";

        StringCollection SelectedFilePathsOlv = null;

        public bool IsGlassQmPassWord = false;
        bool IsOpenTwoCamera = false;

        public bool IsWifiMsgChcekOK = false;

        public Thread dd_start_get_oThread = null;

        bool IsfirstStartPreview = true;
        int INI_roll_val = -1;

        public Thread OnKodrawRefresh = null;

        private EDrawArgument KodarwParam = EDrawArgument.argSetBackColor;
        private Veltetec.oComponent.FormEx.ColorPickerDialog ZentatoColorWnd = null;

        string G3_4K_Sn = "";

        bool is_G3_ShenWu = false;

        //火星相机白光参数
        int xw32_GongYe_Brightness_DefalutVal = 0;//亮度
        /// <summary>
        /// These DefalutVal fields and the two xw32 groups below form the xw32 default table. Each
        /// has a _Val twin further down that starts with the same number, for example Contrast 48
        /// in both, so the two xw32 tables agree field for field until something writes the _Val
        /// side.
        /// </summary>
        int xw32_GongYe_Contrast_DefalutVal = 48;//对比度
        int xw32_GongYe_Saturation_DefalutVal = 56;//饱和度
        int xw32_GongYe_Sharpness_DefalutVal = 0;//锐度
        int xw32_GongYe_Gamma_DefalutVal = 112;//伽玛
        int xw32_GongYe_Gain_DefalutVal = 32;//gain增益
        bool xw32_GongYe_autoWhiteBalance_DefalutVal = true;//自动白平衡
        int xw32_GongYe_B_DefalutVal = 0;//白平衡-B
        int xw32_GongYe_R_DefalutVal = 0;//白平衡-R
        bool xw32_GongYe_autoExposure_DefalutVal = true;//自动曝光
        int xw32_GongYe_Exposure_DefalutVal = 0;//曝光值

        //火星相机红光参数
        int xw32_ShenWu_Brightness_DefalutVal = 5;//亮度
        int xw32_ShenWu_Contrast_DefalutVal = 40;//对比度
        int xw32_ShenWu_Saturation_DefalutVal = 64;//饱和度
        int xw32_ShenWu_Sharpness_DefalutVal = 80;//锐度
        int xw32_ShenWu_Gamma_DefalutVal = 78;//伽玛
        int xw32_ShenWu_Gain_DefalutVal = 112;//gain增益
        bool xw32_ShenWu_autoWhiteBalance_DefalutVal = true;//自动白平衡
        int xw32_ShenWu_B_DefalutVal = 0;//白平衡-B
        int xw32_ShenWu_R_DefalutVal = 0;//白平衡-R
        bool xw32_ShenWu_autoExposure_DefalutVal = true;//自动曝光
        int xw32_ShenWu_Exposure_DefalutVal = 0;//曝光值

        //火星相机红光参数2
        int xw32_ShenWu_2_Brightness_DefalutVal = 30;//亮度
        int xw32_ShenWu_2_Contrast_DefalutVal = 32;//对比度
        int xw32_ShenWu_2_Saturation_DefalutVal = 64;//饱和度
        int xw32_ShenWu_2_Sharpness_DefalutVal = 0;//锐度
        int xw32_ShenWu_2_Gamma_DefalutVal = 78;//伽玛
        int xw32_ShenWu_2_Gain_DefalutVal = 68;//gain增益
        bool xw32_ShenWu_2_autoWhiteBalance_DefalutVal = true;//自动白平衡
        int xw32_ShenWu_2_B_DefalutVal = 0;//白平衡-B
        int xw32_ShenWu_2_R_DefalutVal = 0;//白平衡-R
        bool xw32_ShenWu_2_autoExposure_DefalutVal = true;//自动曝光
        int xw32_ShenWu_2_Exposure_DefalutVal = 0;//曝光值

        ////////////////////////////////////////

        //火星相机白光参数
        int xw32_GongYe_Brightness_Val = 0;//亮度
        /// <summary>
        /// These are the working xw32 values for the first group; every initial value here equals
        /// its DefalutVal twin above.
        /// </summary>
        int xw32_GongYe_Contrast_Val = 48;//对比度
        int xw32_GongYe_Saturation_Val = 56;//饱和度
        int xw32_GongYe_Sharpness_Val = 0;//锐度
        int xw32_GongYe_Gamma_Val = 112;//伽玛
        int xw32_GongYe_Gain_Val = 32;//gain增益
        bool xw32_GongYe_autoWhiteBalance_Val = true;//自动白平衡
        int xw32_GongYe_B_Val = 0;//白平衡-B
        int xw32_GongYe_R_Val = 0;//白平衡-R
        bool xw32_GongYe_autoExposure_Val = true;//自动曝光
        int xw32_GongYe_Exposure_Val = 0;//曝光值

        //火星相机红光参数
        int xw32_ShenWu_Brightness_Val = 5;//亮度
        int xw32_ShenWu_Contrast_Val = 40;//对比度
        int xw32_ShenWu_Saturation_Val = 64;//饱和度
        int xw32_ShenWu_Sharpness_Val = 80;//锐度
        int xw32_ShenWu_Gamma_Val = 78;//伽玛
        int xw32_ShenWu_Gain_Val = 112;//gain增益
        bool xw32_ShenWu_autoWhiteBalance_Val = true;//自动白平衡
        int xw32_ShenWu_B_Val = 0;//白平衡-B
        int xw32_ShenWu_R_Val = 0;//白平衡-R
        bool xw32_ShenWu_autoExposure_Val = true;//自动曝光
        int xw32_ShenWu_Exposure_Val = 0;//曝光值

        //火星相机红光参数2
        int xw32_ShenWu_2_Brightness_Val = 30;//亮度
        int xw32_ShenWu_2_Contrast_Val = 32;//对比度
        int xw32_ShenWu_2_Saturation_Val = 64;//饱和度
        int xw32_ShenWu_2_Sharpness_Val = 0;//锐度
        int xw32_ShenWu_2_Gamma_Val = 78;//伽玛
        int xw32_ShenWu_2_Gain_Val = 68;//gain增益
        bool xw32_ShenWu_2_autoWhiteBalance_Val = true;//自动白平衡
        int xw32_ShenWu_2_B_Val = 0;//白平衡-B
        int xw32_ShenWu_2_R_Val = 0;//白平衡-R
        bool xw32_ShenWu_2_autoExposure_Val = true;//自动曝光
        int xw32_ShenWu_2_Exposure_Val = 0;//曝光值

        //////////////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////////////////

        //G3,4KUSB相机白光参数
        int G3_GongYe_Brightness_DefalutVal = 0;//亮度
        /// <summary>
        /// G3 default table, laid out like the xw32 one: three groups of six ints plus auto white
        /// balance, B, R, auto exposure and exposure.
        /// </summary>
        int G3_GongYe_Contrast_DefalutVal = 40;//对比度
        int G3_GongYe_Saturation_DefalutVal = 64;//饱和度
        int G3_GongYe_Sharpness_DefalutVal = 80;//锐度
        int G3_GongYe_Gamma_DefalutVal = 100;//伽玛
        int G3_GongYe_Gain_DefalutVal = 32;//gain增益
        bool G3_GongYe_autoWhiteBalance_DefalutVal = true;//自动白平衡
        int G3_GongYe_B_DefalutVal = 0;//白平衡-B
        int G3_GongYe_R_DefalutVal = 0;//白平衡-R
        bool G3_GongYe_autoExposure_DefalutVal = true;//自动曝光
        int G3_GongYe_Exposure_DefalutVal = 0;//曝光值 0

        //G3,4KUSB相机红光参数
        int G3_ShenWu_Brightness_DefalutVal = 5;//亮度
        int G3_ShenWu_Contrast_DefalutVal = 40;//对比度
        int G3_ShenWu_Saturation_DefalutVal = 60;//饱和度
        int G3_ShenWu_Sharpness_DefalutVal = 50;//锐度
        int G3_ShenWu_Gamma_DefalutVal = 110;//伽玛
        int G3_ShenWu_Gain_DefalutVal = 112;//gain增益
        bool G3_ShenWu_autoWhiteBalance_DefalutVal = true;//自动白平衡
        int G3_ShenWu_B_DefalutVal = 0;//白平衡-B
        int G3_ShenWu_R_DefalutVal = 0;//白平衡-R
        bool G3_ShenWu_autoExposure_DefalutVal = true;//自动曝光
        int G3_ShenWu_Exposure_DefalutVal = 0;//曝光值

        //G3,4KUSB相机红光参数2
        int G3_ShenWu_2_Brightness_DefalutVal = 22;//亮度
        int G3_ShenWu_2_Contrast_DefalutVal = 30;//对比度
        int G3_ShenWu_2_Saturation_DefalutVal = 64;//饱和度
        int G3_ShenWu_2_Sharpness_DefalutVal = 0;//锐度
        int G3_ShenWu_2_Gamma_DefalutVal = 78;//伽玛
        int G3_ShenWu_2_Gain_DefalutVal = 76;//gain增益
        bool G3_ShenWu_2_autoWhiteBalance_DefalutVal = true;//自动白平衡
        int G3_ShenWu_2_B_DefalutVal = 0;//白平衡-B
        int G3_ShenWu_2_R_DefalutVal = 0;//白平衡-R
        bool G3_ShenWu_2_autoExposure_DefalutVal = true;//自动曝光
        int G3_ShenWu_2_Exposure_DefalutVal = 0;//曝光值

        ///////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////////////

        //G3,4KUSB相机白光参数
        int G3_GongYe_Brightness_Val = 0;//亮度
        /// <summary>
        /// Unlike the xw32 tables, the G3 white-light working values do not all start equal to
        /// their defaults: Contrast 64 vs 40, Sharpness 0 vs 80, Gamma 112 vs 100 and Gain 45 vs
        /// 32. Brightness and Saturation match.
        /// </summary>
        int G3_GongYe_Contrast_Val = 64;//对比度
        int G3_GongYe_Saturation_Val = 64;//饱和度
        int G3_GongYe_Sharpness_Val = 0;//锐度
        int G3_GongYe_Gamma_Val = 112;//伽玛
        int G3_GongYe_Gain_Val = 45;//gain增益
        bool G3_GongYe_autoWhiteBalance_Val = true;//自动白平衡
        int G3_GongYe_B_Val = 0;//白平衡-B
        int G3_GongYe_R_Val = 0;//白平衡-R
        bool G3_GongYe_autoExposure_Val = true;//自动曝光
        int G3_GongYe_Exposure_Val = 0;//曝光值 0

        //G3,4KUSB相机红光参数
        int G3_ShenWu_Brightness_Val = 5;//亮度
        int G3_ShenWu_Contrast_Val = 40;//对比度
        int G3_ShenWu_Saturation_Val = 60;//饱和度
        int G3_ShenWu_Sharpness_Val = 50;//锐度
        int G3_ShenWu_Gamma_Val = 110;//伽玛
        /// <summary>
        /// Gain starts at 76 here against a default of 112; every other G3 ShenWu working value
        /// matches its default.
        /// </summary>
        int G3_ShenWu_Gain_Val = 76;//gain增益
        bool G3_ShenWu_autoWhiteBalance_Val = true;//自动白平衡
        int G3_ShenWu_B_Val = 0;//白平衡-B
        int G3_ShenWu_R_Val = 0;//白平衡-R
        bool G3_ShenWu_autoExposure_Val = true;//自动曝光
        int G3_ShenWu_Exposure_Val = 0;//曝光值

        //G3,4KUSB相机红光参数2
        int G3_ShenWu_2_Brightness_Val = 22;//亮度
        /// <summary>
        /// Every G3 ShenWu_2 working value starts equal to its default, for example Brightness 22
        /// and Gain 76.
        /// </summary>
        int G3_ShenWu_2_Contrast_Val = 30;//对比度
        int G3_ShenWu_2_Saturation_Val = 64;//饱和度
        int G3_ShenWu_2_Sharpness_Val = 0;//锐度
        int G3_ShenWu_2_Gamma_Val = 78;//伽玛
        int G3_ShenWu_2_Gain_Val = 76;//gain增益
        bool G3_ShenWu_2_autoWhiteBalance_Val = true;//自动白平衡
        int G3_ShenWu_2_B_Val = 0;//白平衡-B
        int G3_ShenWu_2_R_Val = 0;//白平衡-R
        bool G3_ShenWu_2_autoExposure_Val = true;//自动曝光
        int G3_ShenWu_2_Exposure_Val = 0;//曝光值

        bool Is_FenGuangXi = false;

        int Is_fitwireee = 0;

        bool Is_1200UsbCamera = false;

        public Thread ddd_wifi_get_oThread = null;

        public Thread ddd_wifi_getgetmmm_oThread = null;
        int workmod_Val = 0;

        private bool IsWiFiCam = false;

        public Thread HttpSetCA800_LanStat_oThread = null;

        public string pdfTojpgFilePath = "";
        public POINTAPI pt = new POINTAPI();
        private Clip capForm = null;
        /// <summary>
        /// A capacity of 260 characters matches the classic Windows MAX_PATH length, so a full path
        /// fits without the builder growing; SanpPath and the two Kodraw builders below use the
        /// same size.
        /// </summary>
        StringBuilder Recordfilepath = new StringBuilder(260);
        String old_PreviewRes = "";
        bool Is5MRecord = false;
        public bool is_recordVideoing_ = false;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, so any
        /// handler that touches controls runs off the UI thread; the constructor turns off the
        /// cross-thread check that would otherwise throw.
        /// </summary>
        private System.Timers.Timer showTime = new System.Timers.Timer();

        DateTime TimeNow;
        TimeSpan TimeCount;

        Uvc8M.M8.PHOTO_FORMAT m8SnapFormat = Uvc8M.M8.PHOTO_FORMAT.Photo_Format_JPG;

        public bool OpenOcr = false;
        int old_IPCam_ZoomValue = 0;
        string MaSize = "";
        string subSize = "";

        string filpValue = "";
        string mirrorValue = "";


        /// <summary>
        /// The constructor argument sets a 7000 ms interval only; the timer does not fire until
        /// Enabled is set to true or Start is called.
        /// </summary>
        public System.Timers.Timer AfFishChk = new System.Timers.Timer(7000);
        int ddddd = 0;

        bool IsZinXian_first = true;

        bool IsShenWu_first = true;
        bool IsGongYe_first = true;

        bool IsShenWu_2_first = true;

        bool run = false;

        public int SaveDemarcateUnit = 0;

        public bool HiddenOCR = false;

        /// <summary>
        /// Interval of 3000 ms, inactive until started, and like the other System.Timers timers it
        /// raises Elapsed off the UI thread.
        /// </summary>
        System.Timers.Timer timerSlideshow = new System.Timers.Timer(3000);

        string showpictruePath = null;

        IntPtr sss_haaah = IntPtr.Zero;

        bool IsFullScreen = false;

        int SaveSelectedWindowsIndex = 99;

        /// <summary>
        /// Four parallel pairs of lists follow, numbered 1 to 4. Each pair holds an output list and
        /// a delSave list of string arrays, one string array per entry.
        /// </summary>
        List<string[]> Measured_output1 = new List<string[]>();
        List<string[]> Measured_delSave1 = new List<string[]>();

        List<string[]> Measured_output2 = new List<string[]>();
        List<string[]> Measured_delSave2 = new List<string[]>();

        List<string[]> Measured_output3 = new List<string[]>();
        List<string[]> Measured_delSave3 = new List<string[]>();

        List<string[]> Measured_output4 = new List<string[]>();
        List<string[]> Measured_delSave4 = new List<string[]>();

        public int m_nEntityId = 0;

        public bool Is_drawTool_ = false;
        public bool Is_Text_ = false;

        public bool IsFirstDocPage = true;
        private string pdfDir = null;
        private string pidDir = null;
        private string ocrDir = null;
        private string recordDir = null;
        private string sectionName = "AdsetForm";
        private int backLight = 0;
        private int targetLight = 0;
        private int AllPic = 999;

        private bool Is_annotationtoolsform_show = false;

        string pinze_wfile = "";
        int pinzeCount = 0;

        int ddd_ = 0;

        bool Is_CrossRulesform_show = false;
        bool Is_drawToolform_show = false;
        bool Is_eraserform_show = false;

        // Pttp

        public int IsIPCAM_mode = 2;	// zoom和autoFocus有效为 1,UVCmini IPcam为 2.      f3家族为 0

        /// <summary>
        /// Interval of 8000 ms; as with the other System.Timers timers, nothing fires until it is
        /// started.
        /// </summary>
        public System.Timers.Timer mLostIPCamReTimer = new System.Timers.Timer(8000);
        byte isAec = 0;
        byte isAwb = 0;
        byte BRIGHTNESS = 0;
        byte HUE = 0;
        byte CONTRAST = 0;
        byte SHARPNESS = 0;
        byte GAMMA = 0;
        byte SATURATION = 0;
        byte AUTOBLC = 0;
        byte BLCLEVEL = 0;
        byte ANTIFOG = 0;
        byte AGCLEVEL = 0;
        ushort wbR = 0;
        ushort wbG = 0;
        ushort wbB = 0;
        uint expValue = 0;
        uint wExpTimeMax = 0;
        /// <summary>
        /// The array holds 51 slots. Its elements keep their type's default value until code
        /// assigns them.
        /// </summary>
        VideoInfo[] videoInfo = new VideoInfo[51];
        IntPtr mServerHandle = IntPtr.Zero;
        TreeNode mSelectedNode = null;

        public int zheima_mode = -1;

        bool IsUseFitSize = true;

        int G34K1200_MinGamma = 0;
        int G34K1200_MaxGamma = 0;
        int G34K1200_MinBrightness = 0;
        int G34K1200_MaxBrightness = 0;
        int G34K1200_MinHue = 0;
        int G34K1200_MaxHue = 0;
        int G34K1200_MinSHARPNESS = 0;
        int G34K1200_MaxSHARPNESS = 0;
        int G34K1200_MinContrast = 0;
        int G34K1200_MaxContrast = 0;
        int G34K1200_MinSaturation = 0;
        int G34K1200_MaxSaturation = 0;
        int G34K1200_MaxExp = 0;
        int G34K1200_MinExp = 0;
        int G34K1200_MaxWBR = 0;
        int G34K1200_MinWBR = 0;
        int G34K1200_MaxWBB = 0;
        int G34K1200_MinWBB = 0;


        // Pttp

        int frameIndex = -1;
        public bool IsAutoAPCConintaoThreadExit = true;
        int isConistCount = 0;
        int isFindCount = 1;

        int LineWith = 8;
        int LineType = 0;
        int LineParent = 0;


        // Pttp

        bool IsIPCam1200 = false;

        IntPtr Select_mServerHandle = IntPtr.Zero;
        IntPtr Select_hOpenChannel = IntPtr.Zero;

        int IPCam_Select_nSubChannel = 0;
        int IPCam_Select_Index = 0;
        string selectIPCam_IP = "";
        DVS_MACHINE_TYPE Pttp_DVS_MACHINE_TYPE_select = DVS_MACHINE_TYPE.HH5001C;

        StringBuilder SanpPath = new StringBuilder(260);
        StringBuilder Kodraw_tempPath = new StringBuilder(260);
        StringBuilder Kodraw_newPath = new StringBuilder(260);


        IntPtr SelectFullScreenIPCam_hOpenChannel = IntPtr.Zero;
        IntPtr SelectFullScreenIPCam_mServerHandle = IntPtr.Zero;

        HHSDK.CallbackDelegateMessageCB mMsgCB = null;

        bool Is_Imagefiltersform_show = false;


        #region Text
        LOGFONT dangchang_logFont = new LOGFONT(); //定义文本
        ArrayList brushArray = new ArrayList();

        public int aa = 0;

        #endregion

        string EDFO_wfile = "";
        int edfoCount = 0;

        System.Drawing.Image fenretro_img = null;
        String tmeppath = "";

        bool Is_Open_grabberThread = false;

        /// <summary>
        /// 128 is only an initial capacity; the list grows past it if more names are added.
        /// </summary>
        List<string> Savefenretrofeilename = new List<string>(128);
        int temp_count = 0;
        string fenretro_path_filename = "";
        string ss_fenretro_filename = "";

        System.Drawing.Bitmap mSrcImage1 = null;
        System.Drawing.Bitmap mSrcImage2 = null;

        string stitch_wfile = "";
        int stitchCount = 0;
        List<string> file_stitle = new List<string>();

        int sssaa = 566;
        int VideoImageMove_move_step = 1;

        public bool IsFirstOpenVideDis = true;
        public bool IsFirstOpenDocDis = true;

        oUac curAudio = null;

        int SaveCrossRuleFontSize = 15;

        public string GlassQMPassWordVaule = "";

        public int bClearResult = 0;
        public Thread oThread = null;
        public Thread oThreadIPCam_LbZoomTimer = null;
        public Thread oThreadAfok = null;
        public Thread oThreadPlBotton = null;

        public System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer();

        // Pttp

        List<IPCam> mIPCamApc = new List<IPCam>();
        List<IPCam> mLostIPCam = new List<IPCam>();

        public int TCPMode = 0;

        public Thread oThread_AutoApcConinte = null;



        public string SaveGlassQM_cfleangth = "100";
        public string SaveGlassQM_cfPix = "100";

        public string SaveGlassQM_PerRs_Width = "";
        public string SaveGlassQM_PerRs_Height = "";

        List<string[]> VideoMeasured_output1 = new List<string[]>();
        List<string[]> VideoMeasured_output2 = new List<string[]>();
        List<string[]> VideoMeasured_delSave1 = new List<string[]>();
        List<string[]> VideoMeasured_delSave2 = new List<string[]>();

        public bool Is_LogonServer = false;

        private bool Is_hwDecodeSDK = true;
        bool IsG3_FW = false;
        bool is_wx32 = false;
        bool IsSystem_64X = false;

        #region 多通道

        bool Is_PreviewRes = false;
        bool Is_MuetPreviewRes = false;

        #endregion

        int IPCam_Width = 0;
        int IPCam_Height = 0;
        int ddMainWidth = 0;
        int ddMainHeight = 0;


#region 无线相机
        string WiresssCam_Top_WSnapshot_path = "";
        bool Is_Wifi_VideoSizeChang = false;
        int dd_width = 0;
        int dd_height = 0;
        bool IsFirst_Ext_UserExp = true;
        int Save_x1 = 0;
        int Save_y1 = 0;
        int Save_x2 = 0;
        int Save_y2 = 0;
        int Save_x3 = 0;
        int Save_y3 = 0;
        int Save_x4 = 0;
        int Save_y4 = 0;
        int SaveExp_val = 0;
        int SaveExp_Falg = 0;
        int SaveWB_B = 0;
        int SaveWB_R = 0;
        int SaveWB_Falg = 0;
        int Save_WB_x1 = 0;
        int Save_WB_y1 = 0;
        int Save_WB_x2 = 0;
        int Save_WB_y2 = 0;
        int Save_WB_x3 = 0;
        int Save_WB_y3 = 0;
        int Save_WB_x4 = 0;
        int Save_WB_y4 = 0;

        int matchMode = 0; //0:feature matching 1:intensity matching 

        bool bEdge = false;

        byte[] pOut = null;

        List<string> mEdofFilePaths = new List<string>();

        int dd_xx = 0;
        int dd_yy = 0;
        bool dd_FF = false;

        bool isddd = false;


        bool is_h264 = false;
#endregion

        private string pinje_Configefile = @"C:\Users\Public\Documents\setting\app\pinje_Configefile.ini";
        string d_path_filename = "";
        public Thread PinjeoThread = null;
        bool IsGetImage = true;

        public bool CA800_lanStat_Wan = false;

        /// <summary>
        /// As a field initializer this binds UDP port 8196 before the constructor body runs. If
        /// another socket already holds that port, the UdpClient constructor throws SocketException
        /// and the form is never created.
        /// </summary>
        UdpClient udpServer = new UdpClient(8196);
        public Thread WiFiCamera_UDP_oThread = null;

        bool IsControl_W = false;
        private System.ComponentModel.IContainer components = null;
        bool bMesureFlag = false;
        int SetMesureSize = 0;
        string strDemarcate = "";
        bool Is_cf_show = false;
        int igeHeigh = 0;
        int igeWidth = 0;
        bool alreadyMesure = false;
        List<int> AllDiaoDinId = new List<int>();
        List<object[]> NoDefalut_DiaoDin = new List<object[]>();

        /// <summary>
        /// Builds the window in a fixed order. It applies product-specific splitter and unit
        /// settings, runs InitializeComponent and InitForm, and creates the drawing windows, photo
        /// list and file helper. Then it creates the SDK callback delegates, registers the message
        /// callback and allocates one video parameter entry and one player entry. Field
        /// initializers, including the UDP port binding, have already run before the first
        /// statement here.
        /// </summary>
        public MainForm()
        {
            #region  按照产品不同，设置标定栏之间的间距

            // Every branch of this chain sets the same CollapseFirst status; the only thing it
            // decides is whether the running product name is one of the listed names. An unlisted
            // name leaves spEx2 unchanged. The comparisons are exact and case-sensitive.
            if (System.Windows.Forms.Application.ProductName == "Pixit Pro")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "KoPa Pro")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "KoPa Capture")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "Micro Capture")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "鑫丽维康")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "GXCapture-O")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "Pixit Pro.A")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "LIOO光学显微镜相机")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "3R Anyty Microscope")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "LW Scientific")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "Prime Cam")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "Apresys")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "Anyty microscope adapter")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "Collimator Capture")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "PTI Micro Capture")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "SKYE View 2")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "Micro USB")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "MDS-5G WIFI")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "MIRACRO CAPTURE")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "JC Cam")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "Image Capture")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            else if (System.Windows.Forms.Application.ProductName == "Pixit Pro.A4")
            {
                this.spEx2.CollapseStatus = oComponent.CollapseStatus.CollapseFirst;
            }
            #endregion

            // Creates and lays out the designer controls; the control settings below overwrite
            // whatever the designer assigned.
            InitializeComponent();
            // Turns off the WinForms cross-thread check for the whole application, so worker
            // threads and System.Timers handlers can read and write controls without an
            // InvalidOperationException being raised in debug runs.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            // Registers this form, through its IMessageFilter implementation, to see messages in
            // the application message loop before they are dispatched to controls. It stays
            // registered until RemoveMessageFilter is called with it.
            System.Windows.Forms.Application.AddMessageFilter(this);

            // Both the low-light option and its label start hidden regardless of what the designer
            // set.
            this.rdlowlight.Visible = false;
            this.lbrdlowlight.Visible = false;

            #region dpi计算 2020.07.10
            // 96 DPI is the Windows 100 % scale, so the ratio gives the scale factor: a reading of
            // 144 yields 1.5 and a reading of 120 yields 1.25.
            float dpiiii = Testdpi.Class1.ignoreDPI();

            float s_cc_new_ = dpiiii / 96.0f;
            #endregion

            // The settings file name is built from the product name. For a product named X the
            // path is SettingIniFilePath followed by .\setting\app\X.ini, so each product reads
            // its own INI file.
            frame = new FrameClass(AppSetZentatoId.Variables.SettingIniFilePath + ".\\setting\\app\\" + System.Windows.Forms.Application.ProductName + ".ini");

            // Only this product name replaces both unit lists. They receive the same six units in
            // the same order, so a given index means the same unit in either combo box. All other
            // products keep the designer's lists.
            if (System.Windows.Forms.Application.ProductName == "Proscope Capture")
            {
                #region  图片单位
                this.cbMeasureUnit.Items.Clear();
                this.cbMeasureUnit.Items.Add("mm");
                this.cbMeasureUnit.Items.Add("cm");
                this.cbMeasureUnit.Items.Add("inch");
                this.cbMeasureUnit.Items.Add("μm");
                this.cbMeasureUnit.Items.Add("mil");
                this.cbMeasureUnit.Items.Add("thou");


                this.DoccbMeasureUnit.Items.Clear();
                this.DoccbMeasureUnit.Items.Add("mm");
                this.DoccbMeasureUnit.Items.Add("cm");
                this.DoccbMeasureUnit.Items.Add("inch");
                this.DoccbMeasureUnit.Items.Add("μm");
                this.DoccbMeasureUnit.Items.Add("mil");
                this.DoccbMeasureUnit.Items.Add("thou");
                #endregion
            }

            // InitForm runs after the settings object has been created and after the unit lists
            // may have been replaced.
            InitForm();
            // 窗口对象
            wnds = new KoWindow(this.spEx3.Panel1, new AxKoDrawLib.AxKoDraw[4] { pnDoc1, pnDoc2, pnDoc3, pnDoc4 });
            // The drawing window object is built on spEx3.Panel1 over four AxKoDraw controls in
            // the order pnDoc1 to pnDoc4, and it starts with ScreenNumber set to 1.
            wnds.ScreenNumber = 1;
            // The photo list wraps lvDoc. Reading this.Handle forces the form's window handle to
            // be created now if it does not exist yet, so the list gets a valid handle to send its
            // messages to.
            olv = new oPhotoAlbum2.oListView(this.lvDoc);
            olv.SetReceiveMsgWnd(this.Handle);

            fs = new oPhotoAlbum2.Files();

            // The comparison is exact, so the first two names match only with the double space
            // between the words as written.
            if (System.Windows.Forms.Application.ProductName == "3R Anyty  Microscope 03U" ||
                System.Windows.Forms.Application.ProductName == "3R Anyty  Microscope 03W"
                || System.Windows.Forms.Application.ProductName == "3R Anyty SSDT Microscope")
            {
                // These three products get a white background with black text; the colour is set
                // on both the form and spEx1.Panel1.
                this.BackColor = System.Drawing.Color.White;
                this.ForeColor = System.Drawing.Color.Black;
                this.spEx1.Panel1.BackColor = System.Drawing.Color.White;
            }


            // The delegates are kept in fields rather than locals, so each stays reachable for as
            // long as the form does. A callback passed to unmanaged code needs this so the garbage
            // collector does not reclaim it while native code still holds the pointer.
            mEnumCallback = new HHSDK.CallbackDelegateEnumCB(EnumCallback);    //登陆成功后厂家回调返回设备列表。
            mChannelStreamback = new HHSDK.CallbackDelegateChannelStreamCB(ChannelStreamCB);    //码流回调。要选择码流后，设备根据所选择码流值，连续不断的发送视频数据到用户客户端，此过程完全是通过自定义回调函数来接收数据的。

            // The message callback is kept in a field for the same reason as the two delegates
            // above.
            mMsgCB = new HHSDK.CallbackDelegateMessageCB(MessageCB);

            HHSDK.HHERR_CODE WM_res;
            // TCPMode still holds its initial 0 at this point, so the message callback is
            // registered on every construction.
            if (TCPMode == 0)
            {
                // The returned code is checked, but a failure code leaves the form running without
                // the message callback registered.
                WM_res = HHSDK.MessageCallback(mMsgCB);
                if (WM_res != HHSDK.HHERR_CODE.HHERR_SUCCESS)
                {
                }
            }

            // Creates exactly one video parameter entry and sets its Brightness to 0 before
            // storing it.
            wifiCameraVideoParm = new hwVideoParam[1];
            for (int j_ = 0; j_ < wifiCameraVideoParm.Length; ++j_)
            {
                hwVideoParam sds = new hwVideoParam();

                sds.Brightness = 0;
                wifiCameraVideoParm[j_] = sds;
            }
            // As with the other callbacks, the video-size delegate is held in a field so it stays
            // alive with the form.
            mVideoSizeCallback = new CallbackDelegateVideoSizeCB(VideoSizeCallback);

            // Exactly one player entry is created. Code that indexes hw_Players[0], such as the
            // resolution handler below, depends on this element existing.
            hw_Players = new hw[1];
            for (int j_ = 0; j_ < hw_Players.Length; ++j_)
            {
                hw hw_Player = new hw();
                // The decoder context pointer starts as IntPtr.Zero.
                hw_Player.m_pH264DecCtxl = IntPtr.Zero;
                hw_Players[j_] = hw_Player;
            }
        }

        /// <summary>
        /// Runs when the preview resolution list changes and acts only for a G34K player. It resets
        /// the drawing surface and clears both video measurement list pairs and the result box.
        /// Then it sends the chosen resolution to the camera as an HTTP set request through
        /// SetVideSize. If the first attempt returns false it tries exactly once more, and the
        /// result of the second attempt is not acted on. With no selected item,
        /// SelectedItem.ToString() throws NullReferenceException.
        /// </summary>
        void IPCam_G34K_CbPreviewRes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the device type from the single player entry the constructor created; any
            // other device type makes the whole handler do nothing.
            if (hw_Players[0].nDeviceType == DVS_MACHINE_TYPE.G34K)
            {
                // The entity operation and reset run before the HTTP request, so the drawing state
                // is cleared even if both requests fail.
                MultipleScreen.KoEntityOperate(20, 0);
                MultipleScreen.KoResetStatus();

                // Clears the result text and both video measurement pairs (output and delSave for
                // 1 and 2); pairs 3 and 4 of the image measurements are not touched here.
                tbResult.Text = "";
                this.VideoMeasured_output1.Clear();
                this.VideoMeasured_delSave1.Clear();
                this.VideoMeasured_output2.Clear();
                this.VideoMeasured_delSave2.Clear();

                string url_ = "http://" + hw_Players[0].IP.ToString() + "/cgi-bin/videocoding_cgi?action=set&channel=0&" + IPCamLogin("IPCamPassword") + "&Resolution1=" + this.videoAdj.CbPreviewRes.SelectedItem.ToString();
                // SetVideSize receives the full URL and the value 2000. Its bool result decides
                // whether the single retry below runs.
                bool wirte_ = this.SetVideSize(url_, 2000);
                // Retries once only when the first call returns false, with the same URL and
                // value.
                if (wirte_ == false)
                {
                    wirte_ = this.SetVideSize(url_, 2000);
                }
            }
        }
    }
}
