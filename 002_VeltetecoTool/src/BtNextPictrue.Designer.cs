namespace Veltetec.oTool
{
    partial class BtNextPictrue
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
            this.btNext = new Veltetec.oComponent.TipButton();
            this.SuspendLayout();
            // 
            // btNext
            // 
            this.btNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btNext.ForeColor = System.Drawing.Color.White;
            this.btNext.Location = new System.Drawing.Point(0, 0);
            this.btNext.Name = "btNext";
            this.btNext.Size = new System.Drawing.Size(41, 44);
            this.btNext.TabIndex = 0;
            this.btNext.Text = "下一张";
            // 
            // BtNextPictrue
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btNext);
            this.Name = "BtNextPictrue";
            this.Size = new System.Drawing.Size(41, 44);
            this.ResumeLayout(false);
        }

        #endregion

        private Veltetec.oComponent.TipButton btNext;
    }
}
