/*
 * Starts a WinForms message loop and, by default, allows only one running instance per name by
 * holding a named system mutex for the loop's lifetime. When another holder already has that
 * mutex, it shows an "already running" message picked by the UI culture and returns without
 * showing the form. Both Run overloads follow the same steps, and EnableMutilInstance turns the
 * check off for later calls.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
namespace Veltetec.oComponent.FormEx
{
    public static class ApplicationEx   
    {
        /// <summary>
        /// Static and process-wide. false, the default, means single-instance mode.
        /// </summary>
        static bool enableMutilInstance = false;

        public static void Run(Form mainForm,string exeName)
        {
            if (!enableMutilInstance)
            {
                // exeName becomes a system-wide mutex name, so two processes passing the same name
                // exclude each other.
                Mutex mutex = new Mutex(false, exeName);//定义一个互斥体;

                // A zero timeout makes WaitOne return at once: true if this process now owns the
                // mutex, false if another holder has it.
                if (mutex.WaitOne(0 , false))//WaitOne()等待信号，如果一个线程get了mutex，其他线程再get时就会失败。
                {
                    //启动窗体
                    Application.Run(mainForm);
                    // Keeps the mutex referenced until Application.Run returns, so it is not
                    // collected and its name stays held for the whole session.
                    GC.KeepAlive(mutex);
                }
                else
                {
                    // The LCID is formatted as four lowercase hex digits plus ".ini", so 2052
                    // becomes "0x0804.ini" (Simplified Chinese). 0x0404 is Traditional Chinese,
                    // 0x0411 is Japanese, and any other culture gets English.
                    var name = string.Format("0x{0:x4}.ini", CultureInfo.CurrentUICulture.LCID);
                    switch (name)
                    {
                        case "0x0804.ini":
                            MessageBox.Show("程序已经运行");
                            break;
                        case "0x0404.ini":
                            MessageBox.Show("程序已經運行");
                            break;
                        case "0x0411.ini":
                            MessageBox.Show("プログラムは運行");
                            break;
                        default:
                            MessageBox.Show("The program is already running");
                            break;
                    }
                }
            }
            else
            {
                Application.Run(mainForm);
            }
        }

        /// <summary>
        /// Runs the same steps as the two-argument Run.
        /// </summary>
        public static void Run(Form mainForm,string exeName, bool msgBox )
        {
            if (!enableMutilInstance)
            {
                Mutex mutex = new Mutex(false, exeName);//定义一个互斥体;

                if (mutex.WaitOne(0, false))//WaitOne()等待信号，如果一个线程get了mutex，其他线程再get时就会失败。
                {
                    //启动窗体
                    Application.Run(mainForm);
                    GC.KeepAlive(mutex);
                }
                else
                {
                    var name = string.Format("0x{0:x4}.ini", CultureInfo.CurrentUICulture.LCID);
                    switch (name)
                    {
                        case "0x0804.ini":
                            MessageBox.Show("程序已经运行");
                            break;
                        case "0x0404.ini":
                            MessageBox.Show("程序已經運行");
                            break;
                        case "0x0411.ini":
                            MessageBox.Show("プログラムは運行");
                            break;
                        default:
                            MessageBox.Show("The program is already running");
                            break;
                    }
                }
            }
            else
            {
                Application.Run(mainForm);
            }
        }


        /// <summary>
        /// Write-only. It must be set before Run is called to take effect.
        /// </summary>
        public static bool EnableMutilInstance
        {
            set
            {
                enableMutilInstance = value;
            }
        }
    }
}
