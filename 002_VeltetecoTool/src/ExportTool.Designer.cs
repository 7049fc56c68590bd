namespace Veltetec.oTool
{
    partial class ExportTool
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
            this.btExportExcel = new Veltetec.oComponent.TipButton();
            this.btExportWord = new Veltetec.oComponent.TipButton();
            this.SuspendLayout();
            // 
            // btExportExcel
            // 
            this.btExportExcel.ForeColor = System.Drawing.Color.White;
            this.btExportExcel.Location = new System.Drawing.Point(4, 0);
            this.btExportExcel.Name = "btExportExcel";
            this.btExportExcel.Size = new System.Drawing.Size(25, 25);
            this.btExportExcel.TabIndex = 0;
            this.btExportExcel.Text = "导出Excel";
            // 
            // btExportWord
            // 
            this.btExportWord.ForeColor = System.Drawing.Color.White;
            this.btExportWord.Location = new System.Drawing.Point(40, 0);
            this.btExportWord.Name = "btExportWord";
            this.btExportWord.Size = new System.Drawing.Size(25, 25);
            this.btExportWord.TabIndex = 1;
            this.btExportWord.Text = "导出Word";
            // 
            // ExportTool
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btExportWord);
            this.Controls.Add(this.btExportExcel);
            this.Name = "ExportTool";
            this.Size = new System.Drawing.Size(123, 25);
            this.ResumeLayout(false);
        }

        #endregion

        private Veltetec.oComponent.TipButton btExportExcel;
        private Veltetec.oComponent.TipButton btExportWord;
    }
}
