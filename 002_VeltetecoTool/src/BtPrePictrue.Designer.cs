namespace Veltetec.oTool
{
    partial class BtPrePictrue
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
            this.btPre = new Veltetec.oComponent.TipButton();
            this.SuspendLayout();
            // 
            // btPre
            // 
            this.btPre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btPre.ForeColor = System.Drawing.Color.White;
            this.btPre.Location = new System.Drawing.Point(0, 0);
            this.btPre.Name = "btPre";
            this.btPre.Size = new System.Drawing.Size(41, 44);
            this.btPre.TabIndex = 0;
            this.btPre.Text = "上一张";
            // 
            // BtPrePictrue
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btPre);
            this.Name = "BtPrePictrue";
            this.Size = new System.Drawing.Size(41, 44);
            this.ResumeLayout(false);
        }

        #endregion

        private Veltetec.oComponent.TipButton btPre;
    }
}
