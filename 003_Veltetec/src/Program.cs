/*
 * Starts a single-instance WinForms program that picks its main window by the product name the
 * build was given. When another process with the same name is already running, Main shows a
 * localized "already running" message and returns. Otherwise it first registers any COM components
 * it cannot find under HKEY_CLASSES_ROOT\CLSID by running regsvr32, then initializes the capture
 * library and builds one of many forms. It wires hot-plug notifications to that form's handle and
 * starts preview on the selected camera before entering the message loop. After the loop returns,
 * it releases the library; any exception along the way ends the application through
 * Application.Exit.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Veltetec
{
    /// <summary>
    /// Holds the entry point together with the registry and process helpers it calls, all static
    /// and sharing no state beyond Application.ProductName.
    /// </summary>
    static class Program
    {
        #region 开启和关闭显示cmd窗口

 

        /// <summary>
        /// Win32 calls that give the process its own console window and then detach it again.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]

        public static extern bool AllocConsole();

 

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]

        public static extern bool FreeConsole();       
        #endregion 

        /// <summary>
        /// 根据Product name来查找是张照哪个Assembly程序集的exe
        /// </summary>
        public static bool IsAssembly(String assemblyName)
        {
            // Compares with a case-sensitive, exact string equality, so a product name that
            // differs only in spacing or case never matches. A null argument throws at ToString.
            if (Application.ProductName.ToString() == assemblyName.ToString())
                return true;
            else
                return false;
        }
        [STAThread]
        static void Main()
        {
         //启动单个实例
         try
         {

            // Checks for a second copy before anything else, so a duplicate launch never registers
            // components or opens the capture library.
            Process instance = RunningInstance();

            if (instance != null)
            {
                // Formats the UI culture's LCID as four hex digits. For example, LCID 2052 becomes
                // "0x0804.ini" and 1041 becomes "0x0411.ini", which are the keys the switch
                // matches.
                string text = System.String.Format("0x{0:x4}.ini", System.Globalization.CultureInfo.CurrentUICulture.LCID);
  
                // Only three LCIDs get their own message; every other culture falls to the English
                // default.
                switch (text)
                {
                    case "0x0804.ini": MessageBox.Show("程序已经运行"); break;//简体中文
                    case "0x0404.ini": MessageBox.Show("程序已經運行"); break;  //繁体中文
                    case "0x0411.ini": MessageBox.Show("プログラム実行中です。"); break;//日文  
                    default://英文

                        MessageBox.Show("The program is already running"); break;//英文
                }
            }
            else
            {


                // Taken from the current working directory rather than the executable's folder, so
                // the OCR files are looked up wherever the process was started from.
                string path = System.Environment.CurrentDirectory + "\\";
                // Component files are loaded from a per-product folder under the public documents
                // directory, named by the product name plus a fixed suffix.
                string RegsvrDLLPath = "C:\\Users\\Public\\Documents\\" + Application.ProductName + "RegsvrDLL\\";
                // Each component is registered only when its CLSID key is absent, so on later
                // starts these checks cost only registry lookups.
                if (!IsRegistered("148659BA-83D7-4D7C-8618-9966D36EDED8")) { Register(RegsvrDLLPath + "KoDraw.ocx"); }
                if (!IsRegistered("FE1618B1-541B-4DFE-A1BD-8579B451EDC7")) { Register(RegsvrDLLPath + "KoAssist.ax"); }
                if (!IsRegistered("02B0F609-D47C-4EC2-AF03-241D9D56B619")) { Register(RegsvrDLLPath + "oImgEngine.dll"); }
                if (!IsRegistered("8798FDAF-92A8-42F6-AA93-6959D0F24B31")) { Register(RegsvrDLLPath + "MJPEGDecoder.dll"); }
                if (!IsRegistered("2ADBB1BA-B622-4EF5-9174-EC3F4DBEB6BB")) { Register(RegsvrDLLPath + "RotateFilter.dll"); }
                if (!IsRegistered("2ADBB1BA-B622-4EF5-9174-EC3F4DBEB6BB")) { Register(RegsvrDLLPath + "oISP.dll"); }
                
                
                // The license file is copied, overwriting any existing copy, only in the same run
                // that registers the OCR component.
                if (!IsRegistered("49581E11-A3F9-44DF-8691-C6F10E37F746"))
                {
                    Register(path + "OCR\\VisualComponentsX.dll");
                    if(System.IO.File.Exists(path + "OCR\\SelnezoOCR.LocalLicense".Trim()))
                         System.IO.File.Copy(path + "OCR\\SelnezoOCR.LocalLicense", @"C:\Windows\SelnezoOCR.LocalLicense", true);
                }

                // Re-checks the registrations after the attempts above. If any is still missing,
                // it waits five seconds so that a regsvr32 run that is still going can finish
                // before the library loads.
                if (!IsRegistered("2ADBB1BA-B622-4EF5-9174-EC3F4DBEB6BB") || !IsRegistered("2ADBB1BA-B622-4EF5-9174-EC3F4DBEB6BB") || !IsRegistered("8798FDAF-92A8-42F6-AA93-6959D0F24B31") || !IsRegistered("02B0F609-D47C-4EC2-AF03-241D9D56B619") || !IsRegistered("FE1618B1-541B-4DFE-A1BD-8579B451EDC7") || !IsRegistered("148659BA-83D7-4D7C-8618-9966D36EDED8"))
                    System.Threading.Thread.Sleep(5000);//安装控件后睡眠5秒等待控件加载完成

                // Must run before any form is constructed, and it is paired with LibRelease after
                // the message loop ends.
                oDshowEx.LibInit(oCommon.FilterType.oAll);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

#region  //启动界面 Loading screen
                // The splash screen is shown for only two product names, and it is closed again
                // after the form has been built.
                if (IsAssembly("JCAM") || IsAssembly("SKYE View 2"))
                    SplashScreen.ShowSplashScreen();
#endregion
                #region 运行程序 run program
                // The first matching branch wins. If no branch matches, or the empty branch
                // matches, form stays null; the form.Handle access below then throws and the catch
                // exits the app.
                Form form = null;
                if (IsAssembly("SelneZo Capture_暂时不要改用菜单界面"))
                { }
                else if (IsAssembly("SelneZo Cam"))
                {
                    form = new SelneZoCamForm();
                }
                else if (IsAssembly("SelneZo Scanner"))
                {
                    form = new SelneZoScannerForm();
                }
                else if (IsAssembly("SelneZo Scope"))
                {
                    form = new SelneZoScopeForm();
                }
                else if (IsAssembly("SelneZo Zoom"))
                {
                    form = new SelneZoZoomForm();
                }
                else if (IsAssembly("CL Scanner"))
                {
                    form = new CLScanner();
                }
                else if (IsAssembly("taltavo") || IsAssembly("Micro Capture SQ") || IsAssembly("dorrevex") || IsAssembly("BelveVio Micro Capture") || IsAssembly("SPI Microscope"))
                {
                    form = new Micro_CaptureForm();
                }
                else if (IsAssembly("Micro Scanner"))
                {
                    form = new Micro_ScannerForm();
                }
                else if (IsAssembly("Micro Scope"))
                {
                    form = new Micro_ScopeFrom();
                }
                else if (IsAssembly("JCAM"))
                {
                    form = new JCAMForm();
                }
                else if (IsAssembly("dorreria"))
                {
                    form = new dorreriaForm();
                }
                else if (IsAssembly("CalvoTra"))
                {
                    form = new CalvoTraForm();
                }
                else if (IsAssembly("Valmelin Microscope"))
                {
                    form = new Valmelin_MicroscopeForm();
                }
                else if (IsAssembly("Valmelin Mini Scan"))
                {
                    form = new Valmelin_Mini_ScanForm();
                }
                else if (IsAssembly("UCam"))
                {
                    form = new UCamForm();
                }
                else if (IsAssembly("Valmelin FILM READER"))
                {
                    form = new ValmelinFilmReaderForm();
                }
                else if (IsAssembly("GR Cam"))
                {
                    form = new GRCamForm();
                }
                else if (IsAssembly("TP Capture"))
                {
                    form = new TPCaptureForm();
                }
                else if (IsAssembly("EduSkan"))
                {
                    form = new EduSkanForm();
                }
                else if (IsAssembly("3R Valmelin  Microscope 03U"))
                {
                    form = new _3RValmelin_Microscope03UForm();
                }
                else if (IsAssembly("3R Valmelin  Microscope 03W"))
                {
                    form = new _3RValmelin__Microscope03WForm();
                }
                else if (IsAssembly("3R Valmelin SSDT Microscope"))
                {
                    form = new _3R__Valmelin__SSDT_MicroscopeForm();
                }
                else if (IsAssembly("TalmeLix"))
                {
                    form = new TalmeLixForm();
                }
                else if (IsAssembly("GXCAM"))
                {
                    form = new GXCAMForm();
                }
                else if (IsAssembly("ValmelinWiFiMicroscope"))
                {
                    form = new ValmelinWiFiMicroscopeForm();
                }
                else if (IsAssembly("Micro Zoom"))
                {
                    form = new MicroZoomForm();
                }
                else if (IsAssembly("西格图像采集系统"))
                {
                    form = new FenroZoForm();
                }
                else if (IsAssembly("Oasis Scientific"))
                {
                    form = new OasisForm();
                }
                else if (IsAssembly("CL Capture") )
                {
                    form = new CL_CaptureForm();
                }
                else if (IsAssembly("CL Scope"))
                {
                    form = new CL_CaptureForm();
                }
                else if (IsAssembly("CYDEVIO CAM"))
                {
                    form = new CYDEVIO_CAMForm();
                }
                else if (IsAssembly("GXCapture-O"))
                {
                    form = new GXCAPTURE_OForm();
                }
                else if (IsAssembly("Symerix Pro") || IsAssembly("SelneZo Pro") || IsAssembly("SelneZo Capture") || IsAssembly("Micro Capture") || IsAssembly("selvanor") || IsAssembly("Symerix Pro.A") || IsAssembly("LIOO光学显微镜相机")
                    || IsAssembly("3R Valmelin Microscope") || IsAssembly("LW Scientific") || IsAssembly("Prime Cam") || IsAssembly("Ixrozo") || IsAssembly("Valmelin microscope adapter")
                     || IsAssembly("Collimator Capture") || IsAssembly("PTI Micro Capture") || IsAssembly("SKYE View 2") || IsAssembly("Micro USB") || IsAssembly("MDS-5G WIFI") || IsAssembly("MIRACRO CAPTURE")
                     || IsAssembly("JC Cam") || IsAssembly("Symerix Pro.A4") || IsAssembly("Image Capture")
                    )
                {
                    form = new SymerixProForm();
                }
                else if (IsAssembly("Symerix Sync"))
                {
                    form = new SymerixProForm();
                }
                else if (IsAssembly("Selvalix Capture"))
                {
                    form = new Selvalix_CaptureForm();
                }
                else if (IsAssembly("ISM-DM40") || IsAssembly("ISM-ZS60"))
                {
                    form = new ELRILOR_ISM_DM40Form();
                }
                else if (IsAssembly("ValmelinScope"))
                {
                    form = new ValmelinScopeForm();
                }
                else if (IsAssembly("D-eyes"))
                {
                    form = new D_eyesForm();
                }
                else if (IsAssembly("GlassQM"))
                {
                    form = new GlassQMForm();
                }
                else if (IsAssembly("LIOO光学"))
                {
                    form = new TELVITROGuangXueForm();
                }
                else if (IsAssembly("DECUT-WIFI"))
                {
                    form = new DECUT_WIFIForm();
                }

                // Hot-plug messages are delivered to the chosen form's window handle. Reading
                // Handle creates the window if it does not yet exist, and this happens before
                // Show.
                oDshowEx.InitHotPlug(form.Handle, 0);

                // Dispose is posted with BeginInvoke so that it runs on the splash screen's own
                // thread. Instance is cleared at once, then the thread sleeps for the configured
                // loading-screen time in milliseconds.
                if (IsAssembly("JCAM") || IsAssembly("SKYE View 2")) { if (SplashScreen.Instance != null) { SplashScreen.Instance.BeginInvoke(new MethodInvoker(SplashScreen.Instance.Dispose)); SplashScreen.Instance = null; System.Threading.Thread.Sleep(Convert.ToInt32(AppSetting.GetSetting("LoadingScreenDurationTime"))); } }

                // DoEvents after Show lets the new window process its pending messages before
                // preview starts.
                form.Show();
                System.Windows.Forms.Application.DoEvents();
                // The as cast yields null for a form that is not a MainForm, and the access on the
                // next line then throws into the catch.
                var main = form as MainForm;
                if (main.frame.SelectedCam != null)
                {
                    main.StartPreview(main.frame.SelectedCam);
                    // This one product name also checks a colour checkbox on the video-adjust
                    // panel, but only when a camera was selected.
                    if (Application.ProductName == "Valmelin FILM READER")
                    {
                        main.videoAdj.CktextCorler.Checked = true;
                    }
                }

                // Blocks until the form closes. The hot-plug and library teardown below run only
                // after a normal return.
                Application.Run(form);
               

                oDshowEx.EndHotPlug();
                oDshowEx.LibRelease();
#endregion

            }
        }
        catch (Exception)
        {
            // Any failure in startup or in the message loop is swallowed here without a message,
            // and the application simply exits.
            Application.Exit();
        }

        }

        /// <summary>
        /// 获取运行中实例
        /// 一台机器上只有一个该程序
        /// </summary>
        /// <returns></returns>
        public static Process RunningInstance()
        {
            // Processes are matched by name only, so a different program whose executable has the
            // same name also appears in this list.
            Process current = Process.GetCurrentProcess();//获取当前进程
            Process[] processes = Process.GetProcessesByName(current.ProcessName);//相同进程名称
            foreach (Process process in processes)
            {
                // Skips the current process by comparing process Ids.
                if (process.Id != current.Id)
                {
                    // Returns the first other process that passes the location check and whose
                    // main window title is not the restart marker. A process that carries that
                    // title is not treated as a running copy.
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "//") == current.MainModule.FileName && process.MainWindowTitle != "RestartTheMainProgram")//MainWindowTitle主窗体的标题 指定程序的主窗口的标题。
                        return process;
                }
            }
            // No matching process means this is the only instance.
            return null;
        }
        /// <summary>
        /// Returns true if a component is registered.
        /// </summary>
        /// <param name="clsid">Class identifier of the component.</param>
        /// <returns>true if the component is registered successfully, otherwise false.</returns>
        /// <example>http://msdn.microsoft.com/en-us/library/aa372491.aspx
        /// {C03AFCC0-3FCB-4093-99C1-76B8D1A5F8EF}
        /// </example>
        public static bool IsRegistered(string clsid)
        {
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(clsid), "clsid 不应该为空");
            bool ret = false;
            // The doubled braces in the format string become literal braces, so "ABC" becomes
            // CLSID\{ABC}.
            string subkeyName = string.Format("CLSID\\{{{0}}}", clsid);
            // Only the key's existence is tested; none of its values are read.
            RegistryKey subKey = Registry.ClassesRoot.OpenSubKey(subkeyName);
            if (subKey != null)
            {
                ret = true;
            }
            return ret;
        }
        //通过CLSID判断控件是否存在；

        /// <summary>
        ///ocx和ax控件 regsvr32
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool Register(string file)
        {
            bool ret = false;
            // The existence check uses the trimmed path, while regsvr32 is given the path as
            // passed in.
            if (!System.IO.File.Exists(file.Trim()))
            {
                return ret;
            }
            string targetPath = file;

            // The /s switch stops regsvr32 from showing dialogs, and the quotes keep a path with
            // spaces as one argument.
            Process p = System.Diagnostics.Process.Start(@"regsvr32.exe" ,@"/s """ + targetPath+@"""") ;//用regsvr32安装注册控件
            // There is no wait before this check. True is returned only if regsvr32 has already
            // exited with code 0 at this moment, so a run that is still going reports false.
            if (p != null && p.HasExited)
            {
                int res = p.ExitCode;
                if (res == 0)
                {
                    ret = true;
                }
            }
            return ret;
        }


    }
}
