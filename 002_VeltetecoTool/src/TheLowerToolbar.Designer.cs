namespace Veltetec.oTool
{
    partial class TheLowerToolbar
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.record1 = new Veltetec.oTool.record();
            this.splitVideoScreen = new Veltetec.oTool.SplitVideoScreen();
            this.changeScreen = new Veltetec.oTool.ChangeScreen();
            this.btFullsen = new Veltetec.oComponent.TipButton();
            this.zoomControl = new Veltetec.oTool.ZoomControl();
            this.tezoom = new Veltetec.oComponent.TrackEditBarEx();
            this.flip = new Veltetec.oTool.Flip();
            this.fitMirror = new Veltetec.oTool.FitMirror();
            this.teRotate = new Veltetec.oComponent.TrackEditBarEx();
            this.btVideoRotate1 = new Veltetec.oTool.btVideoRotate();
            this.videoTeRotate = new Veltetec.oTool.VideoTeRotate();
            this.scanOcr = new Veltetec.oTool.ScanOcr();
            this.btTraf = new Veltetec.oComponent.TipButton();
            this.btVideoImageMove = new Veltetec.oComponent.TipButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.record1);
            this.flowLayoutPanel1.Controls.Add(this.splitVideoScreen);
            this.flowLayoutPanel1.Controls.Add(this.changeScreen);
            this.flowLayoutPanel1.Controls.Add(this.btFullsen);
            this.flowLayoutPanel1.Controls.Add(this.zoomControl);
            this.flowLayoutPanel1.Controls.Add(this.tezoom);
            this.flowLayoutPanel1.Controls.Add(this.flip);
            this.flowLayoutPanel1.Controls.Add(this.fitMirror);
            this.flowLayoutPanel1.Controls.Add(this.teRotate);
            this.flowLayoutPanel1.Controls.Add(this.btVideoRotate1);
            this.flowLayoutPanel1.Controls.Add(this.videoTeRotate);
            this.flowLayoutPanel1.Controls.Add(this.scanOcr);
            this.flowLayoutPanel1.Controls.Add(this.btTraf);
            this.flowLayoutPanel1.Controls.Add(this.btVideoImageMove);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(999, 33);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // record1
            // 
            this.record1.Location = new System.Drawing.Point(0, 0);
            this.record1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.record1.Name = "record1";
            this.record1.Size = new System.Drawing.Size(31, 32);
            this.record1.TabIndex = 0;
            // 
            // splitVideoScreen
            // 
            this.splitVideoScreen.Location = new System.Drawing.Point(0, 0);
            this.splitVideoScreen.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.splitVideoScreen.Name = "splitVideoScreen";
            this.splitVideoScreen.Size = new System.Drawing.Size(112, 34);
            this.splitVideoScreen.TabIndex = 1;
            // 
            // changeScreen
            // 
            this.changeScreen.Location = new System.Drawing.Point(0, 0);
            this.changeScreen.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.changeScreen.Name = "changeScreen";
            this.changeScreen.Size = new System.Drawing.Size(148, 34);
            this.changeScreen.TabIndex = 2;
            // 
            // btFullsen
            // 
            this.btFullsen.ForeColor = System.Drawing.Color.White;
            this.btFullsen.Location = new System.Drawing.Point(0, 2);
            this.btFullsen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.btFullsen.Name = "btFullsen";
            this.btFullsen.Size = new System.Drawing.Size(30, 30);
            this.btFullsen.TabIndex = 3;
            this.btFullsen.Text = "全屏";
            // 
            // zoomControl
            // 
            this.zoomControl.Location = new System.Drawing.Point(0, 0);
            this.zoomControl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.zoomControl.Name = "zoomControl";
            this.zoomControl.Size = new System.Drawing.Size(76, 34);
            this.zoomControl.TabIndex = 4;
            // 
            // tezoom
            // 
            this.tezoom.BackColor = System.Drawing.SystemColors.Control;
            this.tezoom.ForeColor = System.Drawing.Color.White;
            this.tezoom.Location = new System.Drawing.Point(0, 7);
            this.tezoom.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.tezoom.Max = 100;
            this.tezoom.Min = 0;
            this.tezoom.MinimumSize = new System.Drawing.Size(100, 20);
            this.tezoom.Name = "tezoom";
            this.tezoom.Size = new System.Drawing.Size(120, 20);
            this.tezoom.TabIndex = 5;
            this.tezoom.Value = 0;
            this.tezoom.ValueText = "0";
            // 
            // flip
            // 
            this.flip.Location = new System.Drawing.Point(0, 0);
            this.flip.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.flip.Name = "flip";
            this.flip.Size = new System.Drawing.Size(76, 34);
            this.flip.TabIndex = 6;
            // 
            // fitMirror
            // 
            this.fitMirror.Location = new System.Drawing.Point(0, 0);
            this.fitMirror.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.fitMirror.Name = "fitMirror";
            this.fitMirror.Size = new System.Drawing.Size(76, 34);
            this.fitMirror.TabIndex = 7;
            // 
            // teRotate
            // 
            this.teRotate.BackColor = System.Drawing.SystemColors.Control;
            this.teRotate.ForeColor = System.Drawing.Color.White;
            this.teRotate.Location = new System.Drawing.Point(0, 7);
            this.teRotate.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.teRotate.Max = 360;
            this.teRotate.Min = -360;
            this.teRotate.MinimumSize = new System.Drawing.Size(100, 20);
            this.teRotate.Name = "teRotate";
            this.teRotate.Size = new System.Drawing.Size(120, 20);
            this.teRotate.TabIndex = 8;
            this.teRotate.Value = 0;
            this.teRotate.ValueText = "0";
            // 
            // btVideoRotate1
            // 
            this.btVideoRotate1.Location = new System.Drawing.Point(0, 0);
            this.btVideoRotate1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btVideoRotate1.Name = "btVideoRotate1";
            this.btVideoRotate1.Size = new System.Drawing.Size(108, 34);
            this.btVideoRotate1.TabIndex = 9;
            // 
            // videoTeRotate
            // 
            this.videoTeRotate.Location = new System.Drawing.Point(0, 0);
            this.videoTeRotate.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.videoTeRotate.Name = "videoTeRotate";
            this.videoTeRotate.Size = new System.Drawing.Size(158, 34);
            this.videoTeRotate.TabIndex = 10;
            this.videoTeRotate.Visible = false;
            // 
            // scanOcr
            // 
            this.scanOcr.Location = new System.Drawing.Point(0, 0);
            this.scanOcr.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.scanOcr.Name = "scanOcr";
            this.scanOcr.Size = new System.Drawing.Size(112, 34);
            this.scanOcr.TabIndex = 11;
            // 
            // btTraf
            // 
            this.btTraf.ForeColor = System.Drawing.Color.White;
            this.btTraf.Location = new System.Drawing.Point(0, 2);
            this.btTraf.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.btTraf.Name = "btTraf";
            this.btTraf.Size = new System.Drawing.Size(30, 30);
            this.btTraf.TabIndex = 12;
            this.btTraf.Text = "一键对焦";
            // 
            // btVideoImageMove
            // 
            this.btVideoImageMove.ForeColor = System.Drawing.Color.White;
            this.btVideoImageMove.Location = new System.Drawing.Point(0, 2);
            this.btVideoImageMove.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.btVideoImageMove.Name = "btVideoImageMove";
            this.btVideoImageMove.Size = new System.Drawing.Size(30, 30);
            this.btVideoImageMove.TabIndex = 13;
            this.btVideoImageMove.Text = "影像移动";
            // 
            // TheLowerToolbar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "TheLowerToolbar";
            this.Size = new System.Drawing.Size(999, 33);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Veltetec.oTool.record record1;
        private Veltetec.oTool.SplitVideoScreen splitVideoScreen;
        private Veltetec.oTool.ChangeScreen changeScreen;
        private Veltetec.oComponent.TipButton btFullsen;
        private Veltetec.oTool.ZoomControl zoomControl;
        private Veltetec.oComponent.TrackEditBarEx tezoom;
        private Veltetec.oTool.Flip flip;
        private Veltetec.oTool.FitMirror fitMirror;
        private Veltetec.oComponent.TrackEditBarEx teRotate;
        private Veltetec.oTool.btVideoRotate btVideoRotate1;
        private Veltetec.oTool.VideoTeRotate videoTeRotate;
        private Veltetec.oTool.ScanOcr scanOcr;
        public Veltetec.oComponent.TipButton btTraf;
        public Veltetec.oComponent.TipButton btVideoImageMove;
    }
}
