namespace Veltetec.oTool
{
    partial class btVideoRotate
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
            this.btRotateLess = new Veltetec.oComponent.TipButton();
            this.btRotateValueTxt = new System.Windows.Forms.Label();
            this.btRotateAdd = new Veltetec.oComponent.TipButton();
            this.SuspendLayout();
            // 
            // btRotateLess
            // 
            this.btRotateLess.ForeColor = System.Drawing.Color.White;
            this.btRotateLess.Location = new System.Drawing.Point(2, 2);
            this.btRotateLess.Name = "btRotateLess";
            this.btRotateLess.Size = new System.Drawing.Size(30, 30);
            this.btRotateLess.TabIndex = 0;
            this.btRotateLess.Text = "逆时针旋转30°";
            // 
            // btRotateValueTxt
            // 
            this.btRotateValueTxt.Location = new System.Drawing.Point(34, 2);
            this.btRotateValueTxt.Name = "btRotateValueTxt";
            this.btRotateValueTxt.Size = new System.Drawing.Size(40, 30);
            this.btRotateValueTxt.TabIndex = 1;
            this.btRotateValueTxt.Text = "0";
            this.btRotateValueTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btRotateAdd
            // 
            this.btRotateAdd.ForeColor = System.Drawing.Color.White;
            this.btRotateAdd.Location = new System.Drawing.Point(76, 2);
            this.btRotateAdd.Name = "btRotateAdd";
            this.btRotateAdd.Size = new System.Drawing.Size(30, 30);
            this.btRotateAdd.TabIndex = 2;
            this.btRotateAdd.Text = "顺时针旋转30°";
            // 
            // btVideoRotate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btRotateAdd);
            this.Controls.Add(this.btRotateValueTxt);
            this.Controls.Add(this.btRotateLess);
            this.Name = "btVideoRotate";
            this.Size = new System.Drawing.Size(108, 34);
            this.ResumeLayout(false);
        }

        #endregion

        private Veltetec.oComponent.TipButton btRotateLess;
        private System.Windows.Forms.Label btRotateValueTxt;
        private Veltetec.oComponent.TipButton btRotateAdd;
    }
}
