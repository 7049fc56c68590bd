namespace Veltetec.oTool
{
    partial class VideoParam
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
            this.fpnVideoParam = new System.Windows.Forms.FlowLayoutPanel();
            this.GbExp = new Veltetec.oComponent.GroupBoxEx();
            this.CkExposure = new System.Windows.Forms.CheckBox();
            this.TeExposure = new Veltetec.oComponent.TrackEditBarEx();
            this.lbteGain = new System.Windows.Forms.Label();
            this.TeGain = new Veltetec.oComponent.TrackEditBarEx();
            this.Ck_FullExp = new Veltetec.oComponent.RadioButtonEx();
            this.CK_CenterExp = new Veltetec.oComponent.RadioButtonEx();
            this.CK_9ProntExp = new Veltetec.oComponent.RadioButtonEx();
            this.Ck_UserExp = new System.Windows.Forms.CheckBox();
            this.btUserExp = new Veltetec.oComponent.TipButton();
            this.lbbtUserExp = new System.Windows.Forms.Label();
            this.btOneExp = new Veltetec.oComponent.TipButton();
            this.lbbtOneExp = new System.Windows.Forms.Label();
            this.CkWb = new System.Windows.Forms.CheckBox();
            this.TeWb = new Veltetec.oComponent.TrackEditBarEx();
            this.lbteR = new System.Windows.Forms.Label();
            this.TeR = new Veltetec.oComponent.TrackEditBarEx();
            this.lbteG = new System.Windows.Forms.Label();
            this.TeG = new Veltetec.oComponent.TrackEditBarEx();
            this.lbteB = new System.Windows.Forms.Label();
            this.TeB = new Veltetec.oComponent.TrackEditBarEx();
            this.ck_UserWB = new System.Windows.Forms.CheckBox();
            this.plUserWB = new System.Windows.Forms.Panel();
            this.btUserWB = new Veltetec.oComponent.TipButton();
            this.lbbtUserWB = new System.Windows.Forms.Label();
            this.plOneWB = new System.Windows.Forms.Panel();
            this.btOneWB = new Veltetec.oComponent.TipButton();
            this.lbbtOneWB = new System.Windows.Forms.Label();
            this.plBrightness = new System.Windows.Forms.Panel();
            this.lbteBrightness = new System.Windows.Forms.Label();
            this.TeBrightness = new Veltetec.oComponent.TrackEditBarEx();
            this.plContrast = new System.Windows.Forms.Panel();
            this.lbteContrast = new System.Windows.Forms.Label();
            this.TeContrast = new Veltetec.oComponent.TrackEditBarEx();
            this.plSaturation = new System.Windows.Forms.Panel();
            this.lbteSaturation = new System.Windows.Forms.Label();
            this.TeSaturation = new Veltetec.oComponent.TrackEditBarEx();
            this.plSharpeness = new System.Windows.Forms.Panel();
            this.lbteSharpeness = new System.Windows.Forms.Label();
            this.TeSharpeness = new Veltetec.oComponent.TrackEditBarEx();
            this.plGamma = new System.Windows.Forms.Panel();
            this.lbGamma = new System.Windows.Forms.Label();
            this.TeGamma = new Veltetec.oComponent.TrackEditBarEx();
            this.plBacklightComp = new System.Windows.Forms.Panel();
            this.lbteBacklightComp = new System.Windows.Forms.Label();
            this.TeBacklightComp = new Veltetec.oComponent.TrackEditBarEx();
            this.lbcbPowerline = new System.Windows.Forms.Label();
            this.CbPowerline = new Veltetec.oComponent.ComboBoxEx();
            this.plLed = new System.Windows.Forms.Panel();
            this.CkLed = new System.Windows.Forms.CheckBox();
            this.TeLed = new Veltetec.oComponent.TrackEditBarEx();
            this.plAutoAf = new System.Windows.Forms.Panel();
            this.Ckautoaf = new System.Windows.Forms.CheckBox();
            this.Teautoaf = new Veltetec.oComponent.TrackEditBarEx();
            this.plSaveVideoParam = new System.Windows.Forms.Panel();
            this.CkSaveVideoParam = new System.Windows.Forms.CheckBox();
            this.btDefaultVideoParma = new Veltetec.oComponent.TipButton();
            this.gB_Debug = new Veltetec.oComponent.GroupBoxEx();
            this.BtSingExp = new Veltetec.oComponent.TipButton();
            this.BtSingWB = new Veltetec.oComponent.TipButton();
            this.fpnVideoParam.SuspendLayout();
            this.GbExp.SuspendLayout();
            this.plUserWB.SuspendLayout();
            this.plOneWB.SuspendLayout();
            this.plBrightness.SuspendLayout();
            this.plContrast.SuspendLayout();
            this.plSaturation.SuspendLayout();
            this.plSharpeness.SuspendLayout();
            this.plGamma.SuspendLayout();
            this.plBacklightComp.SuspendLayout();
            this.plLed.SuspendLayout();
            this.plAutoAf.SuspendLayout();
            this.plSaveVideoParam.SuspendLayout();
            this.gB_Debug.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpnVideoParam
            // 
            this.fpnVideoParam.Controls.Add(this.GbExp);
            this.fpnVideoParam.Controls.Add(this.CkWb);
            this.fpnVideoParam.Controls.Add(this.TeWb);
            this.fpnVideoParam.Controls.Add(this.lbteR);
            this.fpnVideoParam.Controls.Add(this.TeR);
            this.fpnVideoParam.Controls.Add(this.lbteG);
            this.fpnVideoParam.Controls.Add(this.TeG);
            this.fpnVideoParam.Controls.Add(this.lbteB);
            this.fpnVideoParam.Controls.Add(this.TeB);
            this.fpnVideoParam.Controls.Add(this.ck_UserWB);
            this.fpnVideoParam.Controls.Add(this.plUserWB);
            this.fpnVideoParam.Controls.Add(this.plOneWB);
            this.fpnVideoParam.Controls.Add(this.plBrightness);
            this.fpnVideoParam.Controls.Add(this.TeBrightness);
            this.fpnVideoParam.Controls.Add(this.plContrast);
            this.fpnVideoParam.Controls.Add(this.TeContrast);
            this.fpnVideoParam.Controls.Add(this.plSaturation);
            this.fpnVideoParam.Controls.Add(this.TeSaturation);
            this.fpnVideoParam.Controls.Add(this.plSharpeness);
            this.fpnVideoParam.Controls.Add(this.TeSharpeness);
            this.fpnVideoParam.Controls.Add(this.plGamma);
            this.fpnVideoParam.Controls.Add(this.TeGamma);
            this.fpnVideoParam.Controls.Add(this.plBacklightComp);
            this.fpnVideoParam.Controls.Add(this.TeBacklightComp);
            this.fpnVideoParam.Controls.Add(this.lbcbPowerline);
            this.fpnVideoParam.Controls.Add(this.CbPowerline);
            this.fpnVideoParam.Controls.Add(this.plLed);
            this.fpnVideoParam.Controls.Add(this.plAutoAf);
            this.fpnVideoParam.Controls.Add(this.plSaveVideoParam);
            this.fpnVideoParam.Controls.Add(this.btDefaultVideoParma);
            this.fpnVideoParam.Controls.Add(this.gB_Debug);
            this.fpnVideoParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnVideoParam.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fpnVideoParam.Location = new System.Drawing.Point(0, 0);
            this.fpnVideoParam.Name = "fpnVideoParam";
            this.fpnVideoParam.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.fpnVideoParam.Size = new System.Drawing.Size(215, 900);
            this.fpnVideoParam.TabIndex = 0;
            // 
            // GbExp
            // 
            this.GbExp.Controls.Add(this.lbbtOneExp);
            this.GbExp.Controls.Add(this.btOneExp);
            this.GbExp.Controls.Add(this.lbbtUserExp);
            this.GbExp.Controls.Add(this.btUserExp);
            this.GbExp.Controls.Add(this.Ck_UserExp);
            this.GbExp.Controls.Add(this.CK_9ProntExp);
            this.GbExp.Controls.Add(this.CK_CenterExp);
            this.GbExp.Controls.Add(this.Ck_FullExp);
            this.GbExp.Controls.Add(this.TeGain);
            this.GbExp.Controls.Add(this.lbteGain);
            this.GbExp.Controls.Add(this.TeExposure);
            this.GbExp.Controls.Add(this.CkExposure);
            this.GbExp.Location = new System.Drawing.Point(0, 0);
            this.GbExp.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.GbExp.Name = "GbExp";
            this.GbExp.Size = new System.Drawing.Size(186, 236);
            this.GbExp.TabIndex = 0;
            this.GbExp.TabStop = false;
            this.GbExp.Text = "曝光";
            // 
            // CkExposure
            // 
            this.CkExposure.Location = new System.Drawing.Point(8, 18);
            this.CkExposure.Name = "CkExposure";
            this.CkExposure.Size = new System.Drawing.Size(170, 16);
            this.CkExposure.TabIndex = 0;
            this.CkExposure.Text = "自动曝光";
            this.CkExposure.UseVisualStyleBackColor = true;
            // 
            // TeExposure
            // 
            this.TeExposure.BackColor = System.Drawing.SystemColors.Control;
            this.TeExposure.ForeColor = System.Drawing.Color.White;
            this.TeExposure.Location = new System.Drawing.Point(8, 38);
            this.TeExposure.Max = 100;
            this.TeExposure.Min = 0;
            this.TeExposure.MinimumSize = new System.Drawing.Size(100, 20);
            this.TeExposure.Name = "TeExposure";
            this.TeExposure.Size = new System.Drawing.Size(170, 20);
            this.TeExposure.TabIndex = 1;
            this.TeExposure.Value = 0;
            this.TeExposure.ValueText = "0";
            // 
            // lbteGain
            // 
            this.lbteGain.Location = new System.Drawing.Point(8, 60);
            this.lbteGain.Name = "lbteGain";
            this.lbteGain.Size = new System.Drawing.Size(170, 16);
            this.lbteGain.TabIndex = 2;
            this.lbteGain.Text = "增益";
            // 
            // TeGain
            // 
            this.TeGain.BackColor = System.Drawing.SystemColors.Control;
            this.TeGain.ForeColor = System.Drawing.Color.White;
            this.TeGain.Location = new System.Drawing.Point(8, 78);
            this.TeGain.Max = 100;
            this.TeGain.Min = 0;
            this.TeGain.MinimumSize = new System.Drawing.Size(100, 20);
            this.TeGain.Name = "TeGain";
            this.TeGain.Size = new System.Drawing.Size(170, 20);
            this.TeGain.TabIndex = 3;
            this.TeGain.Value = 0;
            this.TeGain.ValueText = "0";
            // 
            // Ck_FullExp
            // 
            this.Ck_FullExp.Checked = true;
            this.Ck_FullExp.Location = new System.Drawing.Point(8, 102);
            this.Ck_FullExp.Name = "Ck_FullExp";
            this.Ck_FullExp.Size = new System.Drawing.Size(170, 16);
            this.Ck_FullExp.TabIndex = 4;
            this.Ck_FullExp.TabStop = true;
            this.Ck_FullExp.Text = "全局测光";
            this.Ck_FullExp.UseVisualStyleBackColor = true;
            // 
            // CK_CenterExp
            // 
            this.CK_CenterExp.Location = new System.Drawing.Point(8, 120);
            this.CK_CenterExp.Name = "CK_CenterExp";
            this.CK_CenterExp.Size = new System.Drawing.Size(170, 16);
            this.CK_CenterExp.TabIndex = 5;
            this.CK_CenterExp.Text = "中心测光";
            this.CK_CenterExp.UseVisualStyleBackColor = true;
            // 
            // CK_9ProntExp
            // 
            this.CK_9ProntExp.Location = new System.Drawing.Point(8, 138);
            this.CK_9ProntExp.Name = "CK_9ProntExp";
            this.CK_9ProntExp.Size = new System.Drawing.Size(170, 16);
            this.CK_9ProntExp.TabIndex = 6;
            this.CK_9ProntExp.Text = "九点测光";
            this.CK_9ProntExp.UseVisualStyleBackColor = true;
            // 
            // Ck_UserExp
            // 
            this.Ck_UserExp.Location = new System.Drawing.Point(8, 156);
            this.Ck_UserExp.Name = "Ck_UserExp";
            this.Ck_UserExp.Size = new System.Drawing.Size(170, 16);
            this.Ck_UserExp.TabIndex = 7;
            this.Ck_UserExp.Text = "用户测光";
            this.Ck_UserExp.UseVisualStyleBackColor = true;
            // 
            // btUserExp
            // 
            this.btUserExp.ForeColor = System.Drawing.Color.White;
            this.btUserExp.Location = new System.Drawing.Point(8, 176);
            this.btUserExp.Name = "btUserExp";
            this.btUserExp.SelfLocking = true;
            this.btUserExp.Size = new System.Drawing.Size(30, 30);
            this.btUserExp.TabIndex = 8;
            this.btUserExp.Text = "用户测光区域";
            // 
            // lbbtUserExp
            // 
            this.lbbtUserExp.Location = new System.Drawing.Point(42, 176);
            this.lbbtUserExp.Name = "lbbtUserExp";
            this.lbbtUserExp.Size = new System.Drawing.Size(136, 30);
            this.lbbtUserExp.TabIndex = 9;
            this.lbbtUserExp.Text = "用户测光区域";
            this.lbbtUserExp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btOneExp
            // 
            this.btOneExp.ForeColor = System.Drawing.Color.White;
            this.btOneExp.Location = new System.Drawing.Point(8, 206);
            this.btOneExp.Name = "btOneExp";
            this.btOneExp.Size = new System.Drawing.Size(30, 30);
            this.btOneExp.TabIndex = 10;
            this.btOneExp.Text = "一键曝光";
            // 
            // lbbtOneExp
            // 
            this.lbbtOneExp.Location = new System.Drawing.Point(42, 206);
            this.lbbtOneExp.Name = "lbbtOneExp";
            this.lbbtOneExp.Size = new System.Drawing.Size(136, 30);
            this.lbbtOneExp.TabIndex = 11;
            this.lbbtOneExp.Text = "一键曝光";
            this.lbbtOneExp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CkWb
            // 
            this.CkWb.Location = new System.Drawing.Point(0, 0);
            this.CkWb.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.CkWb.Name = "CkWb";
            this.CkWb.Size = new System.Drawing.Size(174, 16);
            this.CkWb.TabIndex = 2;
            this.CkWb.Text = "自动白平衡";
            this.CkWb.UseVisualStyleBackColor = true;
            // 
            // TeWb
            // 
            this.TeWb.BackColor = System.Drawing.SystemColors.Control;
            this.TeWb.ForeColor = System.Drawing.Color.White;
            this.TeWb.Location = new System.Drawing.Point(0, 0);
            this.TeWb.Margin = new System.Windows.Forms.Padding(10, 1, 3, 3);
            this.TeWb.Max = 6500;
            this.TeWb.Min = 2800;
            this.TeWb.MinimumSize = new System.Drawing.Size(100, 20);
            this.TeWb.Name = "TeWb";
            this.TeWb.Size = new System.Drawing.Size(174, 20);
            this.TeWb.TabIndex = 3;
            this.TeWb.Value = 4600;
            this.TeWb.ValueText = "4600";
            // 
            // lbteR
            // 
            this.lbteR.Location = new System.Drawing.Point(0, 0);
            this.lbteR.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.lbteR.Name = "lbteR";
            this.lbteR.Size = new System.Drawing.Size(174, 16);
            this.lbteR.TabIndex = 4;
            this.lbteR.Text = "红";
            // 
            // TeR
            // 
            this.TeR.BackColor = System.Drawing.SystemColors.Control;
            this.TeR.ForeColor = System.Drawing.Color.White;
            this.TeR.Location = new System.Drawing.Point(0, 0);
            this.TeR.Margin = new System.Windows.Forms.Padding(10, 1, 3, 3);
            this.TeR.Max = 255;
            this.TeR.Min = 0;
            this.TeR.MinimumSize = new System.Drawing.Size(100, 20);
            this.TeR.Name = "TeR";
            this.TeR.Size = new System.Drawing.Size(174, 20);
            this.TeR.TabIndex = 5;
            this.TeR.Value = 128;
            this.TeR.ValueText = "128";
            // 
            // lbteG
            // 
            this.lbteG.Location = new System.Drawing.Point(0, 0);
            this.lbteG.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.lbteG.Name = "lbteG";
            this.lbteG.Size = new System.Drawing.Size(174, 16);
            this.lbteG.TabIndex = 6;
            this.lbteG.Text = "绿";
            // 
            // TeG
            // 
            this.TeG.BackColor = System.Drawing.SystemColors.Control;
            this.TeG.ForeColor = System.Drawing.Color.White;
            this.TeG.Location = new System.Drawing.Point(0, 0);
            this.TeG.Margin = new System.Windows.Forms.Padding(10, 1, 3, 3);
            this.TeG.Max = 255;
            this.TeG.Min = 0;
            this.TeG.MinimumSize = new System.Drawing.Size(100, 20);
            this.TeG.Name = "TeG";
            this.TeG.Size = new System.Drawing.Size(174, 20);
            this.TeG.TabIndex = 7;
            this.TeG.Value = 128;
            this.TeG.ValueText = "128";
            // 
            // lbteB
            // 
            this.lbteB.Location = new System.Drawing.Point(0, 0);
            this.lbteB.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.lbteB.Name = "lbteB";
            this.lbteB.Size = new System.Drawing.Size(174, 16);
            this.lbteB.TabIndex = 8;
            this.lbteB.Text = "蓝";
            // 
            // TeB
            // 
            this.TeB.BackColor = System.Drawing.SystemColors.Control;
            this.TeB.ForeColor = System.Drawing.Color.White;
            this.TeB.Location = new System.Drawing.Point(0, 0);
            this.TeB.Margin = new System.Windows.Forms.Padding(10, 1, 3, 3);
            this.TeB.Max = 255;
            this.TeB.Min = 0;
            this.TeB.MinimumSize = new System.Drawing.Size(100, 20);
            this.TeB.Name = "TeB";
            this.TeB.Size = new System.Drawing.Size(174, 20);
            this.TeB.TabIndex = 9;
            this.TeB.Value = 128;
            this.TeB.ValueText = "128";
            // 
            // ck_UserWB
            // 
            this.ck_UserWB.Location = new System.Drawing.Point(0, 0);
            this.ck_UserWB.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.ck_UserWB.Name = "ck_UserWB";
            this.ck_UserWB.Size = new System.Drawing.Size(174, 16);
            this.ck_UserWB.TabIndex = 10;
            this.ck_UserWB.Text = "用户白平衡";
            this.ck_UserWB.UseVisualStyleBackColor = true;
            // 
            // plUserWB
            // 
            this.plUserWB.Controls.Add(this.lbbtUserWB);
            this.plUserWB.Controls.Add(this.btUserWB);
            this.plUserWB.Location = new System.Drawing.Point(0, 0);
            this.plUserWB.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.plUserWB.Name = "plUserWB";
            this.plUserWB.Size = new System.Drawing.Size(174, 32);
            this.plUserWB.TabIndex = 11;
            // 
            // btUserWB
            // 
            this.btUserWB.ForeColor = System.Drawing.Color.White;
            this.btUserWB.Location = new System.Drawing.Point(0, 1);
            this.btUserWB.Name = "btUserWB";
            this.btUserWB.SelfLocking = true;
            this.btUserWB.Size = new System.Drawing.Size(30, 30);
            this.btUserWB.TabIndex = 0;
            this.btUserWB.Text = "用户白平衡区域";
            // 
            // lbbtUserWB
            // 
            this.lbbtUserWB.Location = new System.Drawing.Point(34, 1);
            this.lbbtUserWB.Name = "lbbtUserWB";
            this.lbbtUserWB.Size = new System.Drawing.Size(140, 30);
            this.lbbtUserWB.TabIndex = 1;
            this.lbbtUserWB.Text = "用户白平衡区域";
            this.lbbtUserWB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // plOneWB
            // 
            this.plOneWB.Controls.Add(this.lbbtOneWB);
            this.plOneWB.Controls.Add(this.btOneWB);
            this.plOneWB.Location = new System.Drawing.Point(0, 0);
            this.plOneWB.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.plOneWB.Name = "plOneWB";
            this.plOneWB.Size = new System.Drawing.Size(174, 32);
            this.plOneWB.TabIndex = 12;
            // 
            // btOneWB
            // 
            this.btOneWB.ForeColor = System.Drawing.Color.White;
            this.btOneWB.Location = new System.Drawing.Point(0, 1);
            this.btOneWB.Name = "btOneWB";
            this.btOneWB.Size = new System.Drawing.Size(30, 30);
            this.btOneWB.TabIndex = 0;
            this.btOneWB.Text = "一键白平衡";
            // 
            // lbbtOneWB
            // 
            this.lbbtOneWB.Location = new System.Drawing.Point(34, 1);
            this.lbbtOneWB.Name = "lbbtOneWB";
            this.lbbtOneWB.Size = new System.Drawing.Size(140, 30);
            this.lbbtOneWB.TabIndex = 1;
            this.lbbtOneWB.Text = "一键白平衡";
            this.lbbtOneWB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // plBrightness
            // 
            this.plBrightness.Controls.Add(this.lbteBrightness);
            this.plBrightness.Location = new System.Drawing.Point(0, 0);
            this.plBrightness.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.plBrightness.Name = "plBrightness";
            this.plBrightness.Size = new System.Drawing.Size(180, 16);
            this.plBrightness.TabIndex = 13;
            // 
            // lbteBrightness
            // 
            this.lbteBrightness.Location = new System.Drawing.Point(0, 0);
            this.lbteBrightness.Name = "lbteBrightness";
            this.lbteBrightness.Size = new System.Drawing.Size(180, 16);
            this.lbteBrightness.TabIndex = 0;
            this.lbteBrightness.Text = "亮度";
            // 
            // TeBrightness
            // 
            this.TeBrightness.BackColor = System.Drawing.SystemColors.Control;
            this.TeBrightness.ForeColor = System.Drawing.Color.White;
            this.TeBrightness.Location = new System.Drawing.Point(0, 0);
            this.TeBrightness.Margin = new System.Windows.Forms.Padding(10, 1, 3, 3);
            this.TeBrightness.Max = 255;
            this.TeBrightness.Min = 0;
            this.TeBrightness.MinimumSize = new System.Drawing.Size(100, 20);
            this.TeBrightness.Name = "TeBrightness";
            this.TeBrightness.Size = new System.Drawing.Size(174, 20);
            this.TeBrightness.TabIndex = 14;
            this.TeBrightness.Value = 128;
            this.TeBrightness.ValueText = "128";
            // 
            // plContrast
            // 
            this.plContrast.Controls.Add(this.lbteContrast);
            this.plContrast.Location = new System.Drawing.Point(0, 0);
            this.plContrast.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.plContrast.Name = "plContrast";
            this.plContrast.Size = new System.Drawing.Size(180, 16);
            this.plContrast.TabIndex = 15;
            // 
            // lbteContrast
            // 
            this.lbteContrast.Location = new System.Drawing.Point(0, 0);
            this.lbteContrast.Name = "lbteContrast";
            this.lbteContrast.Size = new System.Drawing.Size(180, 16);
            this.lbteContrast.TabIndex = 0;
            this.lbteContrast.Text = "对比度";
            // 
            // TeContrast
            // 
            this.TeContrast.BackColor = System.Drawing.SystemColors.Control;
            this.TeContrast.ForeColor = System.Drawing.Color.White;
            this.TeContrast.Location = new System.Drawing.Point(0, 0);
            this.TeContrast.Margin = new System.Windows.Forms.Padding(10, 1, 3, 3);
            this.TeContrast.Max = 255;
            this.TeContrast.Min = 0;
            this.TeContrast.MinimumSize = new System.Drawing.Size(100, 20);
            this.TeContrast.Name = "TeContrast";
            this.TeContrast.Size = new System.Drawing.Size(174, 20);
            this.TeContrast.TabIndex = 16;
            this.TeContrast.Value = 128;
            this.TeContrast.ValueText = "128";
            // 
            // plSaturation
            // 
            this.plSaturation.Controls.Add(this.lbteSaturation);
            this.plSaturation.Location = new System.Drawing.Point(0, 0);
            this.plSaturation.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.plSaturation.Name = "plSaturation";
            this.plSaturation.Size = new System.Drawing.Size(180, 16);
            this.plSaturation.TabIndex = 17;
            // 
            // lbteSaturation
            // 
            this.lbteSaturation.Location = new System.Drawing.Point(0, 0);
            this.lbteSaturation.Name = "lbteSaturation";
            this.lbteSaturation.Size = new System.Drawing.Size(180, 16);
            this.lbteSaturation.TabIndex = 0;
            this.lbteSaturation.Text = "饱和度";
            // 
            // TeSaturation
            // 
            this.TeSaturation.BackColor = System.Drawing.SystemColors.Control;
            this.TeSaturation.ForeColor = System.Drawing.Color.White;
            this.TeSaturation.Location = new System.Drawing.Point(0, 0);
            this.TeSaturation.Margin = new System.Windows.Forms.Padding(10, 1, 3, 3);
            this.TeSaturation.Max = 255;
            this.TeSaturation.Min = 0;
            this.TeSaturation.MinimumSize = new System.Drawing.Size(100, 20);
            this.TeSaturation.Name = "TeSaturation";
            this.TeSaturation.Size = new System.Drawing.Size(174, 20);
            this.TeSaturation.TabIndex = 18;
            this.TeSaturation.Value = 128;
            this.TeSaturation.ValueText = "128";
            // 
            // plSharpeness
            // 
            this.plSharpeness.Controls.Add(this.lbteSharpeness);
            this.plSharpeness.Location = new System.Drawing.Point(0, 0);
            this.plSharpeness.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.plSharpeness.Name = "plSharpeness";
            this.plSharpeness.Size = new System.Drawing.Size(180, 16);
            this.plSharpeness.TabIndex = 19;
            // 
            // lbteSharpeness
            // 
            this.lbteSharpeness.Location = new System.Drawing.Point(0, 0);
            this.lbteSharpeness.Name = "lbteSharpeness";
            this.lbteSharpeness.Size = new System.Drawing.Size(180, 16);
            this.lbteSharpeness.TabIndex = 0;
            this.lbteSharpeness.Text = "清晰度";
            // 
            // TeSharpeness
            // 
            this.TeSharpeness.BackColor = System.Drawing.SystemColors.Control;
            this.TeSharpeness.ForeColor = System.Drawing.Color.White;
            this.TeSharpeness.Location = new System.Drawing.Point(0, 0);
            this.TeSharpeness.Margin = new System.Windows.Forms.Padding(10, 1, 3, 3);
            this.TeSharpeness.Max = 255;
            this.TeSharpeness.Min = 0;
            this.TeSharpeness.MinimumSize = new System.Drawing.Size(100, 20);
            this.TeSharpeness.Name = "TeSharpeness";
            this.TeSharpeness.Size = new System.Drawing.Size(174, 20);
            this.TeSharpeness.TabIndex = 20;
            this.TeSharpeness.Value = 128;
            this.TeSharpeness.ValueText = "128";
            // 
            // plGamma
            // 
            this.plGamma.Controls.Add(this.lbGamma);
            this.plGamma.Location = new System.Drawing.Point(0, 0);
            this.plGamma.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.plGamma.Name = "plGamma";
            this.plGamma.Size = new System.Drawing.Size(180, 16);
            this.plGamma.TabIndex = 21;
            // 
            // lbGamma
            // 
            this.lbGamma.Location = new System.Drawing.Point(0, 0);
            this.lbGamma.Name = "lbGamma";
            this.lbGamma.Size = new System.Drawing.Size(180, 16);
            this.lbGamma.TabIndex = 0;
            this.lbGamma.Text = "伽玛";
            // 
            // TeGamma
            // 
            this.TeGamma.BackColor = System.Drawing.SystemColors.Control;
            this.TeGamma.ForeColor = System.Drawing.Color.White;
            this.TeGamma.Location = new System.Drawing.Point(0, 0);
            this.TeGamma.Margin = new System.Windows.Forms.Padding(10, 1, 3, 3);
            this.TeGamma.Max = 500;
            this.TeGamma.Min = 0;
            this.TeGamma.MinimumSize = new System.Drawing.Size(100, 20);
            this.TeGamma.Name = "TeGamma";
            this.TeGamma.Size = new System.Drawing.Size(174, 20);
            this.TeGamma.TabIndex = 22;
            this.TeGamma.Value = 100;
            this.TeGamma.ValueText = "100";
            // 
            // plBacklightComp
            // 
            this.plBacklightComp.Controls.Add(this.lbteBacklightComp);
            this.plBacklightComp.Location = new System.Drawing.Point(0, 0);
            this.plBacklightComp.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.plBacklightComp.Name = "plBacklightComp";
            this.plBacklightComp.Size = new System.Drawing.Size(180, 16);
            this.plBacklightComp.TabIndex = 23;
            // 
            // lbteBacklightComp
            // 
            this.lbteBacklightComp.Location = new System.Drawing.Point(0, 0);
            this.lbteBacklightComp.Name = "lbteBacklightComp";
            this.lbteBacklightComp.Size = new System.Drawing.Size(180, 16);
            this.lbteBacklightComp.TabIndex = 0;
            this.lbteBacklightComp.Text = "背光补偿";
            // 
            // TeBacklightComp
            // 
            this.TeBacklightComp.BackColor = System.Drawing.SystemColors.Control;
            this.TeBacklightComp.ForeColor = System.Drawing.Color.White;
            this.TeBacklightComp.Location = new System.Drawing.Point(0, 0);
            this.TeBacklightComp.Margin = new System.Windows.Forms.Padding(10, 1, 3, 3);
            this.TeBacklightComp.Max = 2;
            this.TeBacklightComp.Min = 0;
            this.TeBacklightComp.MinimumSize = new System.Drawing.Size(100, 20);
            this.TeBacklightComp.Name = "TeBacklightComp";
            this.TeBacklightComp.Size = new System.Drawing.Size(174, 20);
            this.TeBacklightComp.TabIndex = 24;
            this.TeBacklightComp.Value = 0;
            this.TeBacklightComp.ValueText = "0";
            // 
            // lbcbPowerline
            // 
            this.lbcbPowerline.Location = new System.Drawing.Point(0, 0);
            this.lbcbPowerline.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.lbcbPowerline.Name = "lbcbPowerline";
            this.lbcbPowerline.Size = new System.Drawing.Size(174, 16);
            this.lbcbPowerline.TabIndex = 25;
            this.lbcbPowerline.Text = "电源频率";
            // 
            // CbPowerline
            // 
            this.CbPowerline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbPowerline.Location = new System.Drawing.Point(0, 0);
            this.CbPowerline.Margin = new System.Windows.Forms.Padding(10, 1, 3, 3);
            this.CbPowerline.Name = "CbPowerline";
            this.CbPowerline.Size = new System.Drawing.Size(174, 20);
            this.CbPowerline.TabIndex = 26;
            this.CbPowerline.Items.AddRange(new object[] {
            "50Hz",
            "60Hz"});
            // 
            // plLed
            // 
            this.plLed.Controls.Add(this.TeLed);
            this.plLed.Controls.Add(this.CkLed);
            this.plLed.Location = new System.Drawing.Point(0, 0);
            this.plLed.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.plLed.Name = "plLed";
            this.plLed.Size = new System.Drawing.Size(174, 40);
            this.plLed.TabIndex = 27;
            // 
            // CkLed
            // 
            this.CkLed.Location = new System.Drawing.Point(0, 0);
            this.CkLed.Name = "CkLed";
            this.CkLed.Size = new System.Drawing.Size(174, 16);
            this.CkLed.TabIndex = 0;
            this.CkLed.Text = "补光灯";
            this.CkLed.UseVisualStyleBackColor = true;
            // 
            // TeLed
            // 
            this.TeLed.BackColor = System.Drawing.SystemColors.Control;
            this.TeLed.ForeColor = System.Drawing.Color.White;
            this.TeLed.Location = new System.Drawing.Point(0, 18);
            this.TeLed.Max = 100;
            this.TeLed.Min = 0;
            this.TeLed.MinimumSize = new System.Drawing.Size(100, 20);
            this.TeLed.Name = "TeLed";
            this.TeLed.Size = new System.Drawing.Size(174, 20);
            this.TeLed.TabIndex = 1;
            this.TeLed.Value = 0;
            this.TeLed.ValueText = "0";
            // 
            // plAutoAf
            // 
            this.plAutoAf.Controls.Add(this.Teautoaf);
            this.plAutoAf.Controls.Add(this.Ckautoaf);
            this.plAutoAf.Location = new System.Drawing.Point(0, 0);
            this.plAutoAf.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.plAutoAf.Name = "plAutoAf";
            this.plAutoAf.Size = new System.Drawing.Size(174, 40);
            this.plAutoAf.TabIndex = 28;
            // 
            // Ckautoaf
            // 
            this.Ckautoaf.Location = new System.Drawing.Point(0, 0);
            this.Ckautoaf.Name = "Ckautoaf";
            this.Ckautoaf.Size = new System.Drawing.Size(174, 16);
            this.Ckautoaf.TabIndex = 0;
            this.Ckautoaf.Text = "自动对焦";
            this.Ckautoaf.UseVisualStyleBackColor = true;
            // 
            // Teautoaf
            // 
            this.Teautoaf.BackColor = System.Drawing.SystemColors.Control;
            this.Teautoaf.ForeColor = System.Drawing.Color.White;
            this.Teautoaf.Location = new System.Drawing.Point(0, 18);
            this.Teautoaf.Max = 100;
            this.Teautoaf.Min = 0;
            this.Teautoaf.MinimumSize = new System.Drawing.Size(100, 20);
            this.Teautoaf.Name = "Teautoaf";
            this.Teautoaf.Size = new System.Drawing.Size(174, 20);
            this.Teautoaf.TabIndex = 1;
            this.Teautoaf.Value = 0;
            this.Teautoaf.ValueText = "0";
            // 
            // plSaveVideoParam
            // 
            this.plSaveVideoParam.Controls.Add(this.CkSaveVideoParam);
            this.plSaveVideoParam.AutoSize = true;
            this.plSaveVideoParam.Location = new System.Drawing.Point(0, 0);
            this.plSaveVideoParam.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.plSaveVideoParam.Name = "plSaveVideoParam";
            this.plSaveVideoParam.Size = new System.Drawing.Size(174, 20);
            this.plSaveVideoParam.TabIndex = 29;
            // 
            // CkSaveVideoParam
            // 
            this.CkSaveVideoParam.Location = new System.Drawing.Point(0, 0);
            this.CkSaveVideoParam.Name = "CkSaveVideoParam";
            this.CkSaveVideoParam.Size = new System.Drawing.Size(174, 16);
            this.CkSaveVideoParam.TabIndex = 0;
            this.CkSaveVideoParam.Text = "保存影像参数";
            this.CkSaveVideoParam.UseVisualStyleBackColor = true;
            // 
            // btDefaultVideoParma
            // 
            this.btDefaultVideoParma.ForeColor = System.Drawing.Color.White;
            this.btDefaultVideoParma.Location = new System.Drawing.Point(0, 0);
            this.btDefaultVideoParma.Margin = new System.Windows.Forms.Padding(10, 5, 3, 3);
            this.btDefaultVideoParma.Name = "btDefaultVideoParma";
            this.btDefaultVideoParma.Size = new System.Drawing.Size(30, 30);
            this.btDefaultVideoParma.TabIndex = 30;
            this.btDefaultVideoParma.Text = "恢复默认参数";
            // 
            // gB_Debug
            // 
            this.gB_Debug.Controls.Add(this.BtSingWB);
            this.gB_Debug.Controls.Add(this.BtSingExp);
            this.gB_Debug.Location = new System.Drawing.Point(0, 0);
            this.gB_Debug.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.gB_Debug.Name = "gB_Debug";
            this.gB_Debug.Size = new System.Drawing.Size(186, 56);
            this.gB_Debug.TabIndex = 31;
            this.gB_Debug.TabStop = false;
            this.gB_Debug.Text = "调试";
            this.gB_Debug.Visible = false;
            // 
            // BtSingExp
            // 
            this.BtSingExp.ForeColor = System.Drawing.Color.White;
            this.BtSingExp.Location = new System.Drawing.Point(8, 18);
            this.BtSingExp.Name = "BtSingExp";
            this.BtSingExp.Size = new System.Drawing.Size(80, 30);
            this.BtSingExp.TabIndex = 0;
            this.BtSingExp.Text = "单次曝光";
            this.BtSingExp.Visible = false;
            // 
            // BtSingWB
            // 
            this.BtSingWB.ForeColor = System.Drawing.Color.White;
            this.BtSingWB.Location = new System.Drawing.Point(96, 18);
            this.BtSingWB.Name = "BtSingWB";
            this.BtSingWB.Size = new System.Drawing.Size(80, 30);
            this.BtSingWB.TabIndex = 1;
            this.BtSingWB.Text = "单次白平衡";
            this.BtSingWB.Visible = false;
            // 
            // VideoParam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.fpnVideoParam);
            this.Name = "VideoParam";
            this.Size = new System.Drawing.Size(215, 900);
            this.gB_Debug.ResumeLayout(false);
            this.plSaveVideoParam.ResumeLayout(false);
            this.plSaveVideoParam.PerformLayout();
            this.plAutoAf.ResumeLayout(false);
            this.plAutoAf.PerformLayout();
            this.plLed.ResumeLayout(false);
            this.plLed.PerformLayout();
            this.plBacklightComp.ResumeLayout(false);
            this.plBacklightComp.PerformLayout();
            this.plGamma.ResumeLayout(false);
            this.plGamma.PerformLayout();
            this.plSharpeness.ResumeLayout(false);
            this.plSharpeness.PerformLayout();
            this.plSaturation.ResumeLayout(false);
            this.plSaturation.PerformLayout();
            this.plContrast.ResumeLayout(false);
            this.plContrast.PerformLayout();
            this.plBrightness.ResumeLayout(false);
            this.plBrightness.PerformLayout();
            this.plOneWB.ResumeLayout(false);
            this.plOneWB.PerformLayout();
            this.plUserWB.ResumeLayout(false);
            this.plUserWB.PerformLayout();
            this.GbExp.ResumeLayout(false);
            this.fpnVideoParam.ResumeLayout(false);
            this.fpnVideoParam.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.FlowLayoutPanel fpnVideoParam;
        public Veltetec.oComponent.GroupBoxEx GbExp;
        public System.Windows.Forms.CheckBox CkExposure;
        public Veltetec.oComponent.TrackEditBarEx TeExposure;
        private System.Windows.Forms.Label lbteGain;
        public Veltetec.oComponent.TrackEditBarEx TeGain;
        public Veltetec.oComponent.RadioButtonEx Ck_FullExp;
        public Veltetec.oComponent.RadioButtonEx CK_CenterExp;
        public Veltetec.oComponent.RadioButtonEx CK_9ProntExp;
        public System.Windows.Forms.CheckBox Ck_UserExp;
        public Veltetec.oComponent.TipButton btUserExp;
        public System.Windows.Forms.Label lbbtUserExp;
        public Veltetec.oComponent.TipButton btOneExp;
        public System.Windows.Forms.Label lbbtOneExp;
        public System.Windows.Forms.CheckBox CkWb;
        public Veltetec.oComponent.TrackEditBarEx TeWb;
        private System.Windows.Forms.Label lbteR;
        public Veltetec.oComponent.TrackEditBarEx TeR;
        private System.Windows.Forms.Label lbteG;
        public Veltetec.oComponent.TrackEditBarEx TeG;
        private System.Windows.Forms.Label lbteB;
        public Veltetec.oComponent.TrackEditBarEx TeB;
        public System.Windows.Forms.CheckBox ck_UserWB;
        public System.Windows.Forms.Panel plUserWB;
        public Veltetec.oComponent.TipButton btUserWB;
        public System.Windows.Forms.Label lbbtUserWB;
        public System.Windows.Forms.Panel plOneWB;
        public Veltetec.oComponent.TipButton btOneWB;
        public System.Windows.Forms.Label lbbtOneWB;
        public System.Windows.Forms.Panel plBrightness;
        public System.Windows.Forms.Label lbteBrightness;
        public Veltetec.oComponent.TrackEditBarEx TeBrightness;
        public System.Windows.Forms.Panel plContrast;
        public System.Windows.Forms.Label lbteContrast;
        public Veltetec.oComponent.TrackEditBarEx TeContrast;
        public System.Windows.Forms.Panel plSaturation;
        public System.Windows.Forms.Label lbteSaturation;
        public Veltetec.oComponent.TrackEditBarEx TeSaturation;
        public System.Windows.Forms.Panel plSharpeness;
        public System.Windows.Forms.Label lbteSharpeness;
        public Veltetec.oComponent.TrackEditBarEx TeSharpeness;
        public System.Windows.Forms.Panel plGamma;
        public System.Windows.Forms.Label lbGamma;
        public Veltetec.oComponent.TrackEditBarEx TeGamma;
        public System.Windows.Forms.Panel plBacklightComp;
        private System.Windows.Forms.Label lbteBacklightComp;
        public Veltetec.oComponent.TrackEditBarEx TeBacklightComp;
        public System.Windows.Forms.Label lbcbPowerline;
        public Veltetec.oComponent.ComboBoxEx CbPowerline;
        public System.Windows.Forms.Panel plLed;
        public System.Windows.Forms.CheckBox CkLed;
        public Veltetec.oComponent.TrackEditBarEx TeLed;
        public System.Windows.Forms.Panel plAutoAf;
        public System.Windows.Forms.CheckBox Ckautoaf;
        public Veltetec.oComponent.TrackEditBarEx Teautoaf;
        public System.Windows.Forms.Panel plSaveVideoParam;
        public System.Windows.Forms.CheckBox CkSaveVideoParam;
        public Veltetec.oComponent.TipButton btDefaultVideoParma;
        public Veltetec.oComponent.GroupBoxEx gB_Debug;
        public Veltetec.oComponent.TipButton BtSingExp;
        public Veltetec.oComponent.TipButton BtSingWB;
    }
}
