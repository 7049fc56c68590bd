using System.Threading;
using System.Windows.Forms;

namespace Veltetec
{
    /// <summary>
    /// 启动界面。它在自己的线程上运行自己的消息循环, 主窗体建好后由 Program 通过
    /// Instance.BeginInvoke(Instance.Dispose) 在该线程上关闭。
    /// </summary>
    public class SplashScreen : Form
    {
        /// <summary>
        /// The splash now showing; null before ShowSplashScreen and after Program has closed it.
        /// </summary>
        public static SplashScreen Instance { get; set; }

        private Label lbProduct;

        public SplashScreen()
        {
            InitializeComponent();
            lbProduct.Text = Application.ProductName;
        }

        /// <summary>
        /// Starts the splash on a thread of its own and returns once its window exists, so the
        /// caller can BeginInvoke on Instance at once.
        /// </summary>
        public static void ShowSplashScreen()
        {
            if (Instance != null) return;
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                SplashScreen splash = new SplashScreen();
                splash.HandleCreated += (s, e) => shown.Set();
                Instance = splash;
                Application.Run(splash);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne();
        }

        private void InitializeComponent()
        {
            this.lbProduct = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbProduct
            // 
            this.lbProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbProduct.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.lbProduct.ForeColor = System.Drawing.Color.White;
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SplashScreen
            // 
            this.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.ClientSize = new System.Drawing.Size(420, 240);
            this.Controls.Add(this.lbProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
