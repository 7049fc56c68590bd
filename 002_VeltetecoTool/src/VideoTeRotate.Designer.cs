namespace Veltetec.oTool
{
    partial class VideoTeRotate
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
            this.trackEditBarEx1 = new Veltetec.oComponent.TrackEditBarEx();
            this.SuspendLayout();
            // 
            // trackEditBarEx1
            // 
            this.trackEditBarEx1.BackColor = System.Drawing.SystemColors.Control;
            this.trackEditBarEx1.ForeColor = System.Drawing.Color.White;
            this.trackEditBarEx1.Location = new System.Drawing.Point(4, 7);
            this.trackEditBarEx1.Max = 180;
            this.trackEditBarEx1.Min = -180;
            this.trackEditBarEx1.MinimumSize = new System.Drawing.Size(100, 20);
            this.trackEditBarEx1.Name = "trackEditBarEx1";
            this.trackEditBarEx1.Size = new System.Drawing.Size(150, 20);
            this.trackEditBarEx1.TabIndex = 0;
            this.trackEditBarEx1.Value = 0;
            this.trackEditBarEx1.ValueText = "0";
            // 
            // VideoTeRotate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.trackEditBarEx1);
            this.Name = "VideoTeRotate";
            this.Size = new System.Drawing.Size(158, 34);
            this.ResumeLayout(false);
        }

        #endregion

        private Veltetec.oComponent.TrackEditBarEx trackEditBarEx1;
    }
}
