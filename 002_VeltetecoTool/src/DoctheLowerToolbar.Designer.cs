namespace Veltetec.oTool
{
    partial class DoctheLowerToolbar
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
            this.splitDocScreen = new Veltetec.oTool.SplitDocScreen();
            this.btScreenSyn = new Veltetec.oComponent.TipButton();
            this.changeScreen = new Veltetec.oTool.ChangeScreen();
            this.zoomControl = new Veltetec.oTool.ZoomControl();
            this.tezoom = new Veltetec.oComponent.TrackEditBarEx();
            this.flip = new Veltetec.oTool.Flip();
            this.fitMirror = new Veltetec.oTool.FitMirror();
            this.teRotate = new Veltetec.oComponent.TrackEditBarEx();
            this.videoTeRotate1 = new Veltetec.oTool.VideoTeRotate();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.splitDocScreen);
            this.flowLayoutPanel1.Controls.Add(this.btScreenSyn);
            this.flowLayoutPanel1.Controls.Add(this.changeScreen);
            this.flowLayoutPanel1.Controls.Add(this.zoomControl);
            this.flowLayoutPanel1.Controls.Add(this.tezoom);
            this.flowLayoutPanel1.Controls.Add(this.flip);
            this.flowLayoutPanel1.Controls.Add(this.fitMirror);
            this.flowLayoutPanel1.Controls.Add(this.teRotate);
            this.flowLayoutPanel1.Controls.Add(this.videoTeRotate1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(916, 31);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // splitDocScreen
            // 
            this.splitDocScreen.Location = new System.Drawing.Point(0, 0);
            this.splitDocScreen.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.splitDocScreen.Name = "splitDocScreen";
            this.splitDocScreen.Size = new System.Drawing.Size(112, 34);
            this.splitDocScreen.TabIndex = 0;
            // 
            // btScreenSyn
            // 
            this.btScreenSyn.ForeColor = System.Drawing.Color.White;
            this.btScreenSyn.Location = new System.Drawing.Point(0, 2);
            this.btScreenSyn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.btScreenSyn.Name = "btScreenSyn";
            this.btScreenSyn.SelfLocking = true;
            this.btScreenSyn.Size = new System.Drawing.Size(30, 30);
            this.btScreenSyn.TabIndex = 1;
            this.btScreenSyn.Text = "同步";
            // 
            // changeScreen
            // 
            this.changeScreen.Location = new System.Drawing.Point(0, 0);
            this.changeScreen.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.changeScreen.Name = "changeScreen";
            this.changeScreen.Size = new System.Drawing.Size(148, 34);
            this.changeScreen.TabIndex = 2;
            // 
            // zoomControl
            // 
            this.zoomControl.Location = new System.Drawing.Point(0, 0);
            this.zoomControl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.zoomControl.Name = "zoomControl";
            this.zoomControl.Size = new System.Drawing.Size(76, 34);
            this.zoomControl.TabIndex = 3;
            // 
            // tezoom
            // 
            this.tezoom.BackColor = System.Drawing.SystemColors.Control;
            this.tezoom.ForeColor = System.Drawing.Color.White;
            this.tezoom.Location = new System.Drawing.Point(0, 7);
            this.tezoom.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.tezoom.Max = 200;
            this.tezoom.Min = 1;
            this.tezoom.MinimumSize = new System.Drawing.Size(100, 20);
            this.tezoom.Name = "tezoom";
            this.tezoom.Size = new System.Drawing.Size(120, 20);
            this.tezoom.TabIndex = 4;
            this.tezoom.Value = 100;
            this.tezoom.ValueText = "100";
            // 
            // flip
            // 
            this.flip.Location = new System.Drawing.Point(0, 0);
            this.flip.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.flip.Name = "flip";
            this.flip.Size = new System.Drawing.Size(76, 34);
            this.flip.TabIndex = 5;
            // 
            // fitMirror
            // 
            this.fitMirror.Location = new System.Drawing.Point(0, 0);
            this.fitMirror.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.fitMirror.Name = "fitMirror";
            this.fitMirror.Size = new System.Drawing.Size(76, 34);
            this.fitMirror.TabIndex = 6;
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
            this.teRotate.TabIndex = 7;
            this.teRotate.Value = 0;
            this.teRotate.ValueText = "0";
            // 
            // videoTeRotate1
            // 
            this.videoTeRotate1.Location = new System.Drawing.Point(0, 0);
            this.videoTeRotate1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.videoTeRotate1.Name = "videoTeRotate1";
            this.videoTeRotate1.Size = new System.Drawing.Size(158, 34);
            this.videoTeRotate1.TabIndex = 8;
            this.videoTeRotate1.Visible = false;
            // 
            // DoctheLowerToolbar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "DoctheLowerToolbar";
            this.Size = new System.Drawing.Size(916, 31);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Veltetec.oTool.SplitDocScreen splitDocScreen;
        private Veltetec.oComponent.TipButton btScreenSyn;
        private Veltetec.oTool.ChangeScreen changeScreen;
        private Veltetec.oTool.ZoomControl zoomControl;
        private Veltetec.oComponent.TrackEditBarEx tezoom;
        private Veltetec.oTool.Flip flip;
        private Veltetec.oTool.FitMirror fitMirror;
        private Veltetec.oComponent.TrackEditBarEx teRotate;
        private Veltetec.oTool.VideoTeRotate videoTeRotate1;
    }
}
