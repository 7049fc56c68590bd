namespace Veltetec.oTool
{
    partial class TabMacpic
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
            this.btTable1 = new Veltetec.oComponent.TipButton();
            this.btTable2 = new Veltetec.oComponent.TipButton();
            this.SuspendLayout();
            // 
            // btTable1
            // 
            this.btTable1.Exclusion = true;
            this.btTable1.ExclusionContainer = this;
            this.btTable1.ForeColor = System.Drawing.Color.White;
            this.btTable1.Location = new System.Drawing.Point(4, 2);
            this.btTable1.Name = "btTable1";
            this.btTable1.SelfLocking = true;
            this.btTable1.Size = new System.Drawing.Size(88, 30);
            this.btTable1.TabIndex = 0;
            this.btTable1.Text = "表1";
            // 
            // btTable2
            // 
            this.btTable2.Exclusion = true;
            this.btTable2.ExclusionContainer = this;
            this.btTable2.ForeColor = System.Drawing.Color.White;
            this.btTable2.Location = new System.Drawing.Point(96, 2);
            this.btTable2.Name = "btTable2";
            this.btTable2.SelfLocking = true;
            this.btTable2.Size = new System.Drawing.Size(88, 30);
            this.btTable2.TabIndex = 1;
            this.btTable2.Text = "表2";
            // 
            // TabMacpic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btTable2);
            this.Controls.Add(this.btTable1);
            this.Name = "TabMacpic";
            this.Size = new System.Drawing.Size(190, 35);
            this.ResumeLayout(false);
        }

        #endregion

        private Veltetec.oComponent.TipButton btTable1;
        private Veltetec.oComponent.TipButton btTable2;
    }
}
