namespace Veltetec
{
    partial class CalibrationForm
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
            this.dataGV = new System.Windows.Forms.ListView();
            this.colNo = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colLength = new System.Windows.Forms.ColumnHeader();
            this.colPix = new System.Windows.Forms.ColumnHeader();
            this.colUnit = new System.Windows.Forms.ColumnHeader();
            this.colTxt = new System.Windows.Forms.ColumnHeader();
            this.colXiaoShuDian = new System.Windows.Forms.ColumnHeader();
            this.GroupBoxEx4 = new Veltetec.oComponent.GroupBoxEx();
            this.Label1 = new System.Windows.Forms.Label();
            this.cfname = new Veltetec.oComponent.TextBoxEx();
            this.Label2 = new System.Windows.Forms.Label();
            this.cfleangth = new Veltetec.oComponent.TextBoxEx();
            this.cfunit = new Veltetec.oComponent.ComboBoxEx();
            this.Label3 = new System.Windows.Forms.Label();
            this.cfPix = new Veltetec.oComponent.TextBoxEx();
            this.Label4 = new System.Windows.Forms.Label();
            this.cftxt = new Veltetec.oComponent.TextBoxEx();
            this.lbXiaoShuDian = new System.Windows.Forms.Label();
            this.cbXiaoShuDian = new Veltetec.oComponent.ComboBoxEx();
            this.BtcfAdd = new System.Windows.Forms.Button();
            this.BtcfEdit = new System.Windows.Forms.Button();
            this.Btcfdel = new System.Windows.Forms.Button();
            this.buttonEx1 = new Veltetec.oComponent.ButtonEx();
            this.BtOk = new System.Windows.Forms.Button();
            this.BtCancel = new System.Windows.Forms.Button();
            this.GroupBoxEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGV
            // 
            this.dataGV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNo,
            this.colName,
            this.colLength,
            this.colPix,
            this.colUnit,
            this.colTxt,
            this.colXiaoShuDian});
            this.dataGV.FullRowSelect = true;
            this.dataGV.GridLines = true;
            this.dataGV.HideSelection = false;
            this.dataGV.Location = new System.Drawing.Point(12, 12);
            this.dataGV.MultiSelect = false;
            this.dataGV.Name = "dataGV";
            this.dataGV.Size = new System.Drawing.Size(460, 250);
            this.dataGV.TabIndex = 0;
            this.dataGV.UseCompatibleStateImageBehavior = false;
            this.dataGV.View = System.Windows.Forms.View.Details;
            // 
            // colNo
            // 
            this.colNo.Text = "编号";
            this.colNo.Width = 0;
            // 
            // colName
            // 
            this.colName.Text = "名称";
            this.colName.Width = 90;
            // 
            // colLength
            // 
            this.colLength.Text = "实际长度";
            this.colLength.Width = 70;
            // 
            // colPix
            // 
            this.colPix.Text = "像素长度";
            this.colPix.Width = 70;
            // 
            // colUnit
            // 
            this.colUnit.Text = "单位";
            this.colUnit.Width = 50;
            // 
            // colTxt
            // 
            this.colTxt.Text = "备注";
            this.colTxt.Width = 90;
            // 
            // colXiaoShuDian
            // 
            this.colXiaoShuDian.Text = "小数位数";
            this.colXiaoShuDian.Width = 70;
            // 
            // GroupBoxEx4
            // 
            this.GroupBoxEx4.Controls.Add(this.Label1);
            this.GroupBoxEx4.Controls.Add(this.cfname);
            this.GroupBoxEx4.Controls.Add(this.Label2);
            this.GroupBoxEx4.Controls.Add(this.cfleangth);
            this.GroupBoxEx4.Controls.Add(this.cfunit);
            this.GroupBoxEx4.Controls.Add(this.Label3);
            this.GroupBoxEx4.Controls.Add(this.cfPix);
            this.GroupBoxEx4.Controls.Add(this.Label4);
            this.GroupBoxEx4.Controls.Add(this.cftxt);
            this.GroupBoxEx4.Controls.Add(this.lbXiaoShuDian);
            this.GroupBoxEx4.Controls.Add(this.cbXiaoShuDian);
            this.GroupBoxEx4.Controls.Add(this.BtcfAdd);
            this.GroupBoxEx4.Controls.Add(this.BtcfEdit);
            this.GroupBoxEx4.Controls.Add(this.Btcfdel);
            this.GroupBoxEx4.Controls.Add(this.buttonEx1);
            this.GroupBoxEx4.Location = new System.Drawing.Point(484, 6);
            this.GroupBoxEx4.Name = "GroupBoxEx4";
            this.GroupBoxEx4.Size = new System.Drawing.Size(252, 256);
            this.GroupBoxEx4.TabIndex = 1;
            this.GroupBoxEx4.TabStop = false;
            this.GroupBoxEx4.Text = "标定";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(10, 27);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(29, 12);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "名称";
            // 
            // cfname
            // 
            this.cfname.Location = new System.Drawing.Point(90, 23);
            this.cfname.Name = "cfname";
            this.cfname.Size = new System.Drawing.Size(150, 21);
            this.cfname.TabIndex = 1;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(10, 57);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(53, 12);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "实际长度";
            // 
            // cfleangth
            // 
            this.cfleangth.Location = new System.Drawing.Point(90, 53);
            this.cfleangth.Name = "cfleangth";
            this.cfleangth.Size = new System.Drawing.Size(88, 21);
            this.cfleangth.TabIndex = 3;
            // 
            // cfunit
            // 
            this.cfunit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cfunit.FormattingEnabled = true;
            this.cfunit.Items.AddRange(new object[] {
            "mm",
            "cm",
            "inch",
            "μm",
            "mil",
            "thou"});
            this.cfunit.Location = new System.Drawing.Point(182, 53);
            this.cfunit.Name = "cfunit";
            this.cfunit.Size = new System.Drawing.Size(58, 20);
            this.cfunit.TabIndex = 4;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(10, 87);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(53, 12);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "像素长度";
            // 
            // cfPix
            // 
            this.cfPix.Location = new System.Drawing.Point(90, 83);
            this.cfPix.Name = "cfPix";
            this.cfPix.Size = new System.Drawing.Size(150, 21);
            this.cfPix.TabIndex = 6;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(10, 117);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(29, 12);
            this.Label4.TabIndex = 7;
            this.Label4.Text = "备注";
            // 
            // cftxt
            // 
            this.cftxt.Location = new System.Drawing.Point(90, 113);
            this.cftxt.Name = "cftxt";
            this.cftxt.Size = new System.Drawing.Size(150, 21);
            this.cftxt.TabIndex = 8;
            // 
            // lbXiaoShuDian
            // 
            this.lbXiaoShuDian.AutoSize = true;
            this.lbXiaoShuDian.Location = new System.Drawing.Point(10, 147);
            this.lbXiaoShuDian.Name = "lbXiaoShuDian";
            this.lbXiaoShuDian.Size = new System.Drawing.Size(53, 12);
            this.lbXiaoShuDian.TabIndex = 9;
            this.lbXiaoShuDian.Text = "小数位数";
            // 
            // cbXiaoShuDian
            // 
            this.cbXiaoShuDian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbXiaoShuDian.FormattingEnabled = true;
            this.cbXiaoShuDian.Location = new System.Drawing.Point(90, 143);
            this.cbXiaoShuDian.Name = "cbXiaoShuDian";
            this.cbXiaoShuDian.Size = new System.Drawing.Size(150, 20);
            this.cbXiaoShuDian.TabIndex = 10;
            // 
            // BtcfAdd
            // 
            this.BtcfAdd.Location = new System.Drawing.Point(10, 180);
            this.BtcfAdd.Name = "BtcfAdd";
            this.BtcfAdd.Size = new System.Drawing.Size(72, 28);
            this.BtcfAdd.TabIndex = 11;
            this.BtcfAdd.Text = "添加";
            this.BtcfAdd.UseVisualStyleBackColor = false;
            // 
            // BtcfEdit
            // 
            this.BtcfEdit.Location = new System.Drawing.Point(89, 180);
            this.BtcfEdit.Name = "BtcfEdit";
            this.BtcfEdit.Size = new System.Drawing.Size(72, 28);
            this.BtcfEdit.TabIndex = 12;
            this.BtcfEdit.Text = "修改";
            this.BtcfEdit.UseVisualStyleBackColor = false;
            // 
            // Btcfdel
            // 
            this.Btcfdel.Location = new System.Drawing.Point(168, 180);
            this.Btcfdel.Name = "Btcfdel";
            this.Btcfdel.Size = new System.Drawing.Size(72, 28);
            this.Btcfdel.TabIndex = 13;
            this.Btcfdel.Text = "删除";
            this.Btcfdel.UseVisualStyleBackColor = false;
            // 
            // buttonEx1
            // 
            this.buttonEx1.Location = new System.Drawing.Point(10, 216);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(230, 28);
            this.buttonEx1.TabIndex = 14;
            this.buttonEx1.Text = "左手直角坐标系";
            // 
            // BtOk
            // 
            this.BtOk.Location = new System.Drawing.Point(560, 272);
            this.BtOk.Name = "BtOk";
            this.BtOk.Size = new System.Drawing.Size(80, 28);
            this.BtOk.TabIndex = 2;
            this.BtOk.Text = "确定";
            this.BtOk.UseVisualStyleBackColor = false;
            // 
            // BtCancel
            // 
            this.BtCancel.Location = new System.Drawing.Point(656, 272);
            this.BtCancel.Name = "BtCancel";
            this.BtCancel.Size = new System.Drawing.Size(80, 28);
            this.BtCancel.TabIndex = 3;
            this.BtCancel.Text = "取消";
            this.BtCancel.UseVisualStyleBackColor = false;
            this.BtCancel.Click += new System.EventHandler(this.BtCancel_Click);
            // 
            // CalibrationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(748, 312);
            this.Controls.Add(this.dataGV);
            this.Controls.Add(this.GroupBoxEx4);
            this.Controls.Add(this.BtOk);
            this.Controls.Add(this.BtCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalibrationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "标定";
            this.GroupBoxEx4.ResumeLayout(false);
            this.GroupBoxEx4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ListView dataGV;
        private System.Windows.Forms.ColumnHeader colNo;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colLength;
        private System.Windows.Forms.ColumnHeader colPix;
        private System.Windows.Forms.ColumnHeader colUnit;
        private System.Windows.Forms.ColumnHeader colTxt;
        private System.Windows.Forms.ColumnHeader colXiaoShuDian;
        public Veltetec.oComponent.GroupBoxEx GroupBoxEx4;
        public System.Windows.Forms.Label Label1;
        public Veltetec.oComponent.TextBoxEx cfname;
        public System.Windows.Forms.Label Label2;
        public Veltetec.oComponent.TextBoxEx cfleangth;
        public Veltetec.oComponent.ComboBoxEx cfunit;
        public System.Windows.Forms.Label Label3;
        public Veltetec.oComponent.TextBoxEx cfPix;
        public System.Windows.Forms.Label Label4;
        public Veltetec.oComponent.TextBoxEx cftxt;
        public System.Windows.Forms.Label lbXiaoShuDian;
        public Veltetec.oComponent.ComboBoxEx cbXiaoShuDian;
        public System.Windows.Forms.Button BtcfAdd;
        public System.Windows.Forms.Button BtcfEdit;
        public System.Windows.Forms.Button Btcfdel;
        public Veltetec.oComponent.ButtonEx buttonEx1;
        public System.Windows.Forms.Button BtOk;
        public System.Windows.Forms.Button BtCancel;
    }
}
