using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Veltetec.oComponent.Utility.Enum;

namespace Veltetec
{
    /// <summary>
    /// 程序的状态: 当前相机、打开的相机、保存路径、版本、语言字体、文档窗口的各项数值。
    /// MainForm 建一个 (frame), 在各处传递。构造时读取产品的设置文件 setting\app\&lt;产品名&gt;.ini,
    /// 没有的值取默认值。
    /// </summary>
    public class FrameClass
    {
        /// <summary>
        /// Number of document windows (KoWindow panes); every per-window array holds one entry for
        /// each.
        /// </summary>
        const int WindowCount = 4;

        #region 相机
        public CamUi SelectedCam { get; set; }
        public CamUi LastRemovedCam { get; set; }
        public ListCams listCams { get; private set; }
        public OpenCams openCams { get; private set; }
        public CamUiCtl camUiCtl { get; private set; }
        /// <summary>Cameras found by the last ListCams.Refresh.</summary>
        public int vCount { get; set; }
        public string RemovedCamDevicePath { get; set; }
        public string DefaultCam1Path { get; private set; }
        public string DefaultCam1Key { get; private set; }
        public string DefaultCam2Key { get; private set; }
        public IntPtr UserMsgWnd { get; set; }
        public int CurrentLEDValue { get; set; }
        public string WiFiPreRs { get; set; }
        public bool IsWiFi { get; set; }
        public bool IsSameVIDPID { get; set; }
        public bool IsSaveVideoParam { get; set; }
        public bool IsResLock { get; set; }
        public bool IsWindowNoShowOpenFail { get; set; }
        public bool IsTrySelsetDev { get; set; }
        public bool IsRecordAudio { get; private set; }
        public int videoDegree { get; private set; }
        #endregion

        #region 程序
        public string AppProductName { get; private set; }
        public string VerMajor { get; private set; }
        public string VerMinor { get; private set; }
        public string VerSub1 { get; private set; }
        public string VerSub2 { get; private set; }
        public string VerExt { get; private set; }
        /// <summary>
        /// Language file in use, e.g. "0x0409.ini". Null until MainForm resolves the language.
        /// </summary>
        public string LangFileName { get; set; }
        public Font CurFont { get; set; }
        public string CompanyLogoPath { get; private set; }
        public string PictureSavePath { get; private set; }
        public string PDFSavePath { get; private set; }
        public string VideoSavePath { get; private set; }
        public string OCRSavePath { get; private set; }
        public AppMode AppMode { get; set; }
        public SplitMode CamMode { get; set; }
        public bool IsFirstRunSoftware { get; set; }
        public bool IsDocToVideo { get; private set; }
        #endregion

        #region 工具面板
        public VideoToolType VideoToolType { get; set; }
        public Veltetec.oTool.VideoTool VideoTool { get; set; }
        public Veltetec.oTool.VideoParam VideoParam { get; set; }
        public Veltetec.oTool.SplitVideoScreen BtSplitVideo { get; set; }
        public Veltetec.oTool.drawTool drawTool { get; set; }
        public Veltetec.oTool.drawsetting drawsetting { get; set; }
        public Veltetec.oTool.InsertFontPic InsertFontPic { get; set; }
        public Veltetec.oTool.TheLowerToolbar TheLowerToolbar { get; set; }
        public int Before_spEx3_SplitterDistance { get; set; }
        public int Before_spEx3_Panel1MinSize { get; set; }
        #endregion

        #region 每个窗口/画面一项
        public string[] CurFilePath { get; private set; }
        public int[] rotateDegree { get; private set; }
        /// <summary>Zoom in percent of each document window (1..200).</summary>
        public int[] DocZoomValue { get; private set; }
        public bool[] bShowCrossRule { get; private set; }
        public bool[] Doc_bShowCrossRule { get; private set; }
        public int[] VideoRotateDegree { get; private set; }
        public int[] drawsetTeLineType { get; private set; }
        public int[] drawsetTeLineWidthVaule { get; private set; }
        public int[] drawsetTeLineParentVaule { get; private set; }
        public int[] MeasuresetTeLineType { get; private set; }
        public int[] MeasuresetTeLineWidthVaule { get; private set; }
        public int[] MeasuresetTeLineParentVaule { get; private set; }
        public string VideoSaveMeasuringData { get; set; }
        public string DocSaveMeasuringData { get; set; }
        public string DocSaveMeasuringDataPic { get; set; }
        #endregion

        /// <summary>
        /// Reads the product's settings file. The product's own values are in the section named
        /// after the product (where "Language" is kept too); the default cameras are in
        /// [DefaultCam], IsSaveVideoParam in [VideoParam] and IsWiFi in [AdsetForm], where the
        /// rest of the program keeps them.
        /// </summary>
        public FrameClass(string iniFilePath)
        {
            // Windows drops the dots that end a folder name ("Documents.\setting" is
            // "Documents\setting"); the path is read the same way here.
            string ini = Regex.Replace(iniFilePath, @"(?<=[^\\/.])\.+(?=[\\/])", "");
            AppProductName = Application.ProductName;
            string app = AppProductName;

            string[] ver = Application.ProductVersion.Split('.');
            VerMajor = Read(ini, app, "VerMajor", ver.Length > 0 ? ver[0] : "1");
            VerMinor = Read(ini, app, "VerMinor", ver.Length > 1 ? ver[1] : "0");
            VerSub1 = Read(ini, app, "VerSub1", ver.Length > 2 ? ver[2] : "0");
            VerSub2 = Read(ini, app, "VerSub2", ver.Length > 3 ? ver[3] : "0");
            VerExt = Read(ini, app, "VerExt", "");

            string docs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), app);
            PictureSavePath = Folder(Read(ini, app, "PictureSavePath", Path.Combine(docs, "Picture")));
            PDFSavePath = Folder(Read(ini, app, "PDFSavePath", Path.Combine(docs, "PDF")));
            VideoSavePath = Folder(Read(ini, app, "VideoSavePath", Path.Combine(docs, "Video")));
            OCRSavePath = Folder(Read(ini, app, "OCRSavePath", Path.Combine(docs, "OCR")));
            CompanyLogoPath = Read(ini, app, "CompanyLogoPath", Path.Combine(Application.StartupPath, "Logo", app + ".png"));

            IsDocToVideo = Read(ini, app, "IsDocToVideo", "False") == "True";
            IsRecordAudio = Read(ini, app, "IsRecordAudio", "False") == "True";
            IsWiFi = Read(ini, "AdsetForm", "IsWiFi", "false") == "true";
            IsSaveVideoParam = Read(ini, "VideoParam", "IsSaveVideoParam", "False") == "True";
            int degree;
            videoDegree = int.TryParse(Read(ini, app, "videoDegree", "0"), out degree) ? degree : 0;

            DefaultCam1Path = Read(ini, "DefaultCam", "DefaultCam1Path", "");
            DefaultCam1Key = Read(ini, "DefaultCam", "DefaultCam1Key", "");
            DefaultCam2Key = Read(ini, "DefaultCam", "DefaultCam2Key", "");

            CurFont = Control.DefaultFont;
            AppMode = AppMode.Preview;
            CamMode = SplitMode.OneScreen;
            IsFirstRunSoftware = true;

            CurFilePath = new string[WindowCount];
            rotateDegree = new int[WindowCount];
            DocZoomValue = new int[WindowCount];
            for (int i = 0; i < WindowCount; i++) DocZoomValue[i] = 100;
            bShowCrossRule = new bool[WindowCount];
            Doc_bShowCrossRule = new bool[WindowCount];
            VideoRotateDegree = new int[WindowCount];
            drawsetTeLineType = new int[WindowCount];
            drawsetTeLineWidthVaule = new int[WindowCount];
            drawsetTeLineParentVaule = new int[WindowCount];
            MeasuresetTeLineType = new int[WindowCount];
            MeasuresetTeLineWidthVaule = new int[WindowCount];
            MeasuresetTeLineParentVaule = new int[WindowCount];

            camUiCtl = new CamUiCtl();
            openCams = new OpenCams();
            listCams = new ListCams(this);
        }

        /// <summary>
        /// The value of the key, or def when the file, the section or the key is missing or
        /// empty.
        /// </summary>
        static string Read(string ini, string section, string key, string def)
        {
            string value = oLang.oReadStringFromIni(section, key, ini);
            return string.IsNullOrEmpty(value) ? def : value;
        }

        /// <summary>
        /// Makes sure a save folder exists, so the first snapshot or recording has somewhere to
        /// go. A folder that cannot be made is left to the save that needs it.
        /// </summary>
        static string Folder(string path)
        {
            try
            {
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            }
            catch (Exception)
            {
            }
            return path;
        }
    }
}
