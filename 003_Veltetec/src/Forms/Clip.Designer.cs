namespace Veltetec.Forms
{
    partial class Clip
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tsClip = new System.Windows.Forms.ToolStrip();
            this.tbtnOK = new System.Windows.Forms.ToolStripButton();
            this.tbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tbtnClose = new System.Windows.Forms.ToolStripButton();
            this.tsClip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsClip
            // 
            this.tsClip.Cursor = System.Windows.Forms.Cursors.Default;
            this.tsClip.Dock = System.Windows.Forms.DockStyle.None;
            this.tsClip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsClip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnOK,
            this.tbtnSave,
            this.tbtnClose});
            this.tsClip.Location = new System.Drawing.Point(0, 0);
            this.tsClip.Name = "tsClip";
            this.tsClip.Size = new System.Drawing.Size(120, 25);
            this.tsClip.TabIndex = 0;
            // 
            // tbtnOK
            // 
            this.tbtnOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtnOK.Name = "tbtnOK";
            this.tbtnOK.Size = new System.Drawing.Size(36, 22);
            this.tbtnOK.Text = "确定";
            this.tbtnOK.Click += new System.EventHandler(this.tbtnOK_Click);
            // 
            // tbtnSave
            // 
            this.tbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtnSave.Name = "tbtnSave";
            this.tbtnSave.Size = new System.Drawing.Size(36, 22);
            this.tbtnSave.Text = "存档";
            this.tbtnSave.Click += new System.EventHandler(this.tbtnSave_Click);
            // 
            // tbtnClose
            // 
            this.tbtnClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtnClose.Name = "tbtnClose";
            this.tbtnClose.Size = new System.Drawing.Size(36, 22);
            this.tbtnClose.Text = "关闭";
            this.tbtnClose.Click += new System.EventHandler(this.tbtnClose_Click);
            // 
            // Clip
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tsClip);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Clip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Clip";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Clip_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Clip_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Clip_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Clip_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Clip_MouseUp);
            this.tsClip.ResumeLayout(false);
            this.tsClip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsClip;
        public System.Windows.Forms.ToolStripButton tbtnOK;
        public System.Windows.Forms.ToolStripButton tbtnSave;
        public System.Windows.Forms.ToolStripButton tbtnClose;
    }
}
