using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm
    {
        /// <summary>
        /// Tool pages of tabPage (Page1..Page16) and the controls on them, the G3 boxes of Page0 and
        /// the IP camera panel. InitializeComponent creates these controls and suspends their
        /// layout; InitializeComponentPart5 resumes it.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // 
            // ck_hdr
            // 
            this.ck_hdr.Name = "ck_hdr";
            this.ck_hdr.VisibleChanged += new System.EventHandler(this.ck_hdr_VisibleChanged);
            this.ck_hdr.LocationChanged += new System.EventHandler(this.ck_hdr_LocationChanged);
            // 
            // G3_WBfanWeiBox
            // 
            this.G3_WBfanWeiBox.Controls.Add(this.lbrd4000);
            this.G3_WBfanWeiBox.Controls.Add(this.lbrdlowlight);
            this.G3_WBfanWeiBox.Controls.Add(this.rdlowlight);
            this.G3_WBfanWeiBox.Controls.Add(this.rd7500);
            this.G3_WBfanWeiBox.Controls.Add(this.rd4000);
            this.G3_WBfanWeiBox.Name = "G3_WBfanWeiBox";
            this.G3_WBfanWeiBox.Size = new System.Drawing.Size(160, 92);
            this.G3_WBfanWeiBox.VisibleChanged += new System.EventHandler(this.G3_WBfanWeiBox_VisibleChanged);
            this.G3_WBfanWeiBox.LocationChanged += new System.EventHandler(this.G3_WBfanWeiBox_LocationChanged);
            this.lbrd4000.Location = new System.Drawing.Point(28, 43);
            this.lbrd4000.Name = "lbrd4000";
            this.lbrdlowlight.Location = new System.Drawing.Point(28, 68);
            this.lbrdlowlight.Name = "lbrdlowlight";
            this.rdlowlight.Location = new System.Drawing.Point(10, 66);
            this.rdlowlight.Name = "rdlowlight";
            this.rd7500.Location = new System.Drawing.Point(10, 16);
            this.rd7500.Name = "rd7500";
            this.rd4000.Location = new System.Drawing.Point(10, 41);
            this.rd4000.Name = "rd4000";
            // 
            // G3_fw_mode_GBox
            // 
            this.G3_fw_mode_GBox.Controls.Add(this.RdZinXian);
            this.G3_fw_mode_GBox.Controls.Add(this.RdGongYe);
            this.G3_fw_mode_GBox.Controls.Add(this.RdShenWu);
            this.G3_fw_mode_GBox.Name = "G3_fw_mode_GBox";
            this.G3_fw_mode_GBox.Size = new System.Drawing.Size(160, 70);
            this.G3_fw_mode_GBox.VisibleChanged += new System.EventHandler(this.G3_fw_mode_GBox_VisibleChanged);
            this.G3_fw_mode_GBox.LocationChanged += new System.EventHandler(this.G3_fw_mode_GBox_LocationChanged);
            this.RdShenWu.Location = new System.Drawing.Point(10, 16);
            this.RdShenWu.Name = "RdShenWu";
            this.RdGongYe.Location = new System.Drawing.Point(10, 40);
            this.RdGongYe.Name = "RdGongYe";
            this.RdZinXian.Location = new System.Drawing.Point(10, 64);
            this.RdZinXian.Name = "RdZinXian";
            // 
            // btResLock, button2, pictureBox2 (placed by the code beside videoAdj.CbPreviewRes)
            // 
            this.btResLock.Name = "btResLock";
            this.btResLock.Size = new System.Drawing.Size(20, 20);
            this.button2.Name = "button2";
            this.button2.Text = "button2";
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
            // 
            // videoAdj
            // 
            this.videoAdj.Name = "videoAdj";
            this.videoAdj.Load += new System.EventHandler(this.videoAdj_Load);
            // 
            // Page1: camera parameters (videoParam; SSHDK_VideoPram for IP cameras)
            // 
            this.Page1.Controls.Add(this.TopMsgText);
            this.Page1.Controls.Add(this.SSHDK_VideoPram);
            this.Page1.Controls.Add(this.videoParam);
            this.Page1.Name = "Page1";
            this.Page1.Text = "Page1";
            this.TopMsgText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TopMsgText.Name = "TopMsgText";
            this.videoParam.Name = "videoParam";
            this.videoParam.Load += new System.EventHandler(this.videoParam_Load);
            this.videoParam.TeBacklightComp.VisibleChanged += new System.EventHandler(this.videoParam_TeBacklightComp_VisibleChanged);
            // 
            // SSHDK_VideoPram
            // 
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_BtHeightMode);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_BtSpeedMode);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_ckExp);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_teExp);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_ckAwb);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_lbR);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_teR);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_lbG);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_teG);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_lbB);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_teB);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_lbBrightness);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_teBrightness);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_lbContrast);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_teContrast);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_lbSaturation);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_teSaturation);
            this.SSHDK_VideoPram.Controls.Add(this.lbSHARPNESS);
            this.SSHDK_VideoPram.Controls.Add(this.teSHARPNESS);
            this.SSHDK_VideoPram.Controls.Add(this.lbGAMMA);
            this.SSHDK_VideoPram.Controls.Add(this.teGAMMA);
            this.SSHDK_VideoPram.Controls.Add(this.lbBLCLEVEL);
            this.SSHDK_VideoPram.Controls.Add(this.teBLCLEVEL);
            this.SSHDK_VideoPram.Controls.Add(this.CK_ANTIFOG);
            this.SSHDK_VideoPram.Controls.Add(this.CK_ColorToBlack);
            this.SSHDK_VideoPram.Controls.Add(this.ckHeightSnapShot);
            this.SSHDK_VideoPram.Controls.Add(this.IPCam_btDefaultPam);
            this.SSHDK_VideoPram.Name = "SSHDK_VideoPram";
            this.SSHDK_VideoPram.Visible = false;
            this.IPCam_BtHeightMode.Location = new System.Drawing.Point(10, 5);
            this.IPCam_BtHeightMode.Name = "IPCam_BtHeightMode";
            this.IPCam_BtHeightMode.Size = new System.Drawing.Size(80, 25);
            this.IPCam_BtSpeedMode.Location = new System.Drawing.Point(95, 5);
            this.IPCam_BtSpeedMode.Name = "IPCam_BtSpeedMode";
            this.IPCam_BtSpeedMode.Size = new System.Drawing.Size(80, 25);
            this.IPCam_ckExp.AutoSize = true;
            this.IPCam_ckExp.Location = new System.Drawing.Point(10, 35);
            this.IPCam_ckExp.Name = "IPCam_ckExp";
            this.IPCam_teExp.Location = new System.Drawing.Point(10, 55);
            this.IPCam_teExp.Name = "IPCam_teExp";
            this.IPCam_ckAwb.AutoSize = true;
            this.IPCam_ckAwb.Location = new System.Drawing.Point(10, 80);
            this.IPCam_ckAwb.Name = "IPCam_ckAwb";
            this.IPCam_lbR.AutoSize = true;
            this.IPCam_lbR.Location = new System.Drawing.Point(10, 100);
            this.IPCam_lbR.Name = "IPCam_lbR";
            this.IPCam_lbR.Text = "红";
            this.IPCam_teR.Location = new System.Drawing.Point(10, 115);
            this.IPCam_teR.Name = "IPCam_teR";
            this.IPCam_lbG.AutoSize = true;
            this.IPCam_lbG.Location = new System.Drawing.Point(10, 140);
            this.IPCam_lbG.Name = "IPCam_lbG";
            this.IPCam_lbG.Text = "绿";
            this.IPCam_teG.Location = new System.Drawing.Point(10, 155);
            this.IPCam_teG.Name = "IPCam_teG";
            this.IPCam_lbB.AutoSize = true;
            this.IPCam_lbB.Location = new System.Drawing.Point(10, 180);
            this.IPCam_lbB.Name = "IPCam_lbB";
            this.IPCam_lbB.Text = "蓝";
            this.IPCam_teB.Location = new System.Drawing.Point(10, 195);
            this.IPCam_teB.Name = "IPCam_teB";
            this.IPCam_lbBrightness.AutoSize = true;
            this.IPCam_lbBrightness.Location = new System.Drawing.Point(10, 220);
            this.IPCam_lbBrightness.Name = "IPCam_lbBrightness";
            this.IPCam_teBrightness.Location = new System.Drawing.Point(10, 235);
            this.IPCam_teBrightness.Name = "IPCam_teBrightness";
            this.IPCam_lbContrast.AutoSize = true;
            this.IPCam_lbContrast.Location = new System.Drawing.Point(10, 260);
            this.IPCam_lbContrast.Name = "IPCam_lbContrast";
            this.IPCam_teContrast.Location = new System.Drawing.Point(10, 275);
            this.IPCam_teContrast.Name = "IPCam_teContrast";
            this.IPCam_lbSaturation.AutoSize = true;
            this.IPCam_lbSaturation.Location = new System.Drawing.Point(10, 300);
            this.IPCam_lbSaturation.Name = "IPCam_lbSaturation";
            this.IPCam_teSaturation.Location = new System.Drawing.Point(10, 315);
            this.IPCam_teSaturation.Name = "IPCam_teSaturation";
            this.lbSHARPNESS.AutoSize = true;
            this.lbSHARPNESS.Location = new System.Drawing.Point(10, 340);
            this.lbSHARPNESS.Name = "lbSHARPNESS";
            this.lbSHARPNESS.Text = "锐度";
            this.teSHARPNESS.Location = new System.Drawing.Point(10, 355);
            this.teSHARPNESS.Name = "teSHARPNESS";
            this.lbGAMMA.AutoSize = true;
            this.lbGAMMA.Location = new System.Drawing.Point(10, 380);
            this.lbGAMMA.Name = "lbGAMMA";
            this.lbGAMMA.Text = "伽玛";
            this.teGAMMA.Location = new System.Drawing.Point(10, 395);
            this.teGAMMA.Name = "teGAMMA";
            this.lbBLCLEVEL.AutoSize = true;
            this.lbBLCLEVEL.Location = new System.Drawing.Point(10, 420);
            this.lbBLCLEVEL.Name = "lbBLCLEVEL";
            this.lbBLCLEVEL.Text = "背光补偿";
            this.teBLCLEVEL.Location = new System.Drawing.Point(10, 435);
            this.teBLCLEVEL.Name = "teBLCLEVEL";
            this.CK_ANTIFOG.AutoSize = true;
            this.CK_ANTIFOG.Location = new System.Drawing.Point(10, 460);
            this.CK_ANTIFOG.Name = "CK_ANTIFOG";
            this.CK_ANTIFOG.Text = "去雾";
            this.CK_ColorToBlack.AutoSize = true;
            this.CK_ColorToBlack.Location = new System.Drawing.Point(10, 485);
            this.CK_ColorToBlack.Name = "CK_ColorToBlack";
            this.CK_ColorToBlack.Text = "黑白";
            this.ckHeightSnapShot.AutoSize = true;
            this.ckHeightSnapShot.Location = new System.Drawing.Point(10, 510);
            this.ckHeightSnapShot.Name = "ckHeightSnapShot";
            this.IPCam_btDefaultPam.Location = new System.Drawing.Point(10, 540);
            this.IPCam_btDefaultPam.Name = "IPCam_btDefaultPam";
            // 
            // Page2: drawing
            // 
            this.Page2.Controls.Add(this.drawTool);
            this.Page2.Controls.Add(this.drawset);
            this.Page2.Name = "Page2";
            this.Page2.Text = "Page2";
            this.drawTool.Location = new System.Drawing.Point(10, 5);
            this.drawTool.Name = "drawTool";
            this.drawset.Location = new System.Drawing.Point(10, 300);
            this.drawset.Name = "drawset";
            // 
            // Page3: measuring and calibration
            // 
            this.Page3.Controls.Add(this.lbmest);
            this.Page3.Controls.Add(this.measure);
            this.Page3.Controls.Add(this.lbbiaoding);
            this.Page3.Controls.Add(this.cbSelectDiaoding);
            this.Page3.Controls.Add(this.lbbiaodingdanwei);
            this.Page3.Controls.Add(this.cbMeasureUnit);
            this.Page3.Controls.Add(this.lbSle);
            this.Page3.Controls.Add(this.measureset);
            this.Page3.Name = "Page3";
            this.Page3.Text = "Page3";
            this.lbmest.AutoSize = true;
            this.lbmest.Location = new System.Drawing.Point(10, 5);
            this.lbmest.Name = "lbmest";
            this.lbmest.Text = "测量工具";
            this.measure.Location = new System.Drawing.Point(10, 25);
            this.measure.Name = "measure";
            this.lbbiaoding.AutoSize = true;
            this.lbbiaoding.Location = new System.Drawing.Point(10, 250);
            this.lbbiaoding.Name = "lbbiaoding";
            this.lbbiaoding.Text = "标定";
            this.cbSelectDiaoding.Location = new System.Drawing.Point(10, 268);
            this.cbSelectDiaoding.Name = "cbSelectDiaoding";
            this.lbbiaodingdanwei.AutoSize = true;
            this.lbbiaodingdanwei.Location = new System.Drawing.Point(10, 295);
            this.lbbiaodingdanwei.Name = "lbbiaodingdanwei";
            this.lbbiaodingdanwei.Text = "单位";
            this.cbMeasureUnit.Items.AddRange(new object[] {
            "mm",
            "cm",
            "inch",
            "μm"});
            this.cbMeasureUnit.Location = new System.Drawing.Point(10, 313);
            this.cbMeasureUnit.Name = "cbMeasureUnit";
            this.lbSle.AutoSize = true;
            this.lbSle.Location = new System.Drawing.Point(10, 340);
            this.lbSle.Name = "lbSle";
            this.lbSle.Text = "线条设置";
            this.measureset.Location = new System.Drawing.Point(10, 358);
            this.measureset.Name = "measureset";
            // 
            // Page4 .. Page9: function, special effects, tools bar, eraser, insert text/picture, cross ruler
            // 
            this.Page4.Controls.Add(this.function);
            this.Page4.Name = "Page4";
            this.Page4.Text = "Page4";
            this.function.Location = new System.Drawing.Point(10, 5);
            this.function.Name = "function";
            this.Page5.Controls.Add(this.specialEffects);
            this.Page5.Name = "Page5";
            this.Page5.Text = "Page5";
            this.specialEffects.Location = new System.Drawing.Point(10, 5);
            this.specialEffects.Name = "specialEffects";
            this.Page6.Controls.Add(this.toolsbar);
            this.Page6.Name = "Page6";
            this.Page6.Text = "Page6";
            this.toolsbar.Location = new System.Drawing.Point(10, 5);
            this.toolsbar.Name = "toolsbar";
            this.Page7.Controls.Add(this.toolEarse);
            this.Page7.Controls.Add(this.drawsetting);
            this.Page7.Name = "Page7";
            this.Page7.Text = "Page7";
            this.toolEarse.Location = new System.Drawing.Point(9, 1);
            this.toolEarse.Name = "toolEarse";
            this.drawsetting.Location = new System.Drawing.Point(9, 260);
            this.drawsetting.Name = "drawsetting";
            this.drawsetting.KoColorPicker.SelectedColorChanged += new System.EventHandler(this.KoColorPicker_ColorChanged);
            this.Page8.Controls.Add(this.insertFontPic);
            this.Page8.Name = "Page8";
            this.Page8.Text = "Page8";
            this.insertFontPic.Location = new System.Drawing.Point(4, 0);
            this.insertFontPic.Name = "insertFontPic";
            this.Page9.Controls.Add(this.crossRulesetting);
            this.Page9.Controls.Add(this.MarkingTools);
            this.Page9.Name = "Page9";
            this.Page9.Text = "Page9";
            this.crossRulesetting.Location = new System.Drawing.Point(3, 1);
            this.crossRulesetting.Name = "crossRulesetting";
            this.MarkingTools.Location = new System.Drawing.Point(8, 430);
            this.MarkingTools.Name = "MarkingTools";
            this.Page10.Name = "Page10";
            this.Page10.Text = "Page10";
            // 
            // Page11 .. Page16: the same tools for documents
            // 
            this.Page11.Controls.Add(this.DocdrawTool);
            this.Page11.Controls.Add(this.Docdrawset);
            this.Page11.Name = "Page11";
            this.Page11.Text = "Page11";
            this.DocdrawTool.Location = new System.Drawing.Point(10, 5);
            this.DocdrawTool.Name = "DocdrawTool";
            this.DocdrawTool.SelectedIndexChanged += new System.EventHandler(this.DocDrawTool_SelectedIndexChanged);
            this.Docdrawset.Location = new System.Drawing.Point(10, 300);
            this.Docdrawset.Name = "Docdrawset";
            // flowLayoutPanel1 (colour and clip filters) is moved into the image filter window by
            // ImagefiltersInit; DocvideoAdj stays on the page.
            this.Page12.Controls.Add(this.DocvideoAdj);
            this.Page12.Controls.Add(this.flowLayoutPanel1);
            this.Page12.Name = "Page12";
            this.Page12.Text = "Page12";
            this.flowLayoutPanel1.Controls.Add(this.clipSizeAdj);
            this.flowLayoutPanel1.Controls.Add(this.DocspecialEffects);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(222, 360);
            this.clipSizeAdj.Name = "clipSizeAdj";
            this.DocspecialEffects.Name = "DocspecialEffects";
            this.DocspecialEffects.SelectedIndexChanged += new System.EventHandler(this.DocSpecialEffects_SelectedIndexChanged);
            this.DocvideoAdj.Location = new System.Drawing.Point(0, 360);
            this.DocvideoAdj.Name = "DocvideoAdj";
            this.Page13.Controls.Add(this.Docmeasure);
            this.Page13.Controls.Add(this.lbDocbiaoding);
            this.Page13.Controls.Add(this.lbDocbiaodingdanwei);
            this.Page13.Controls.Add(this.DoccbMeasureUnit);
            this.Page13.Controls.Add(this.Docmeasureset);
            this.Page13.Name = "Page13";
            this.Page13.Text = "Page13";
            this.Docmeasure.Location = new System.Drawing.Point(10, 5);
            this.Docmeasure.Name = "Docmeasure";
            this.Docmeasure.SelectedIndexChanged += new System.EventHandler(this.DocMeasure_SelectedIndexChanged);
            this.lbDocbiaoding.AutoSize = true;
            this.lbDocbiaoding.Location = new System.Drawing.Point(10, 230);
            this.lbDocbiaoding.Name = "lbDocbiaoding";
            this.lbDocbiaoding.Text = "标定";
            this.lbDocbiaodingdanwei.AutoSize = true;
            this.lbDocbiaodingdanwei.Location = new System.Drawing.Point(10, 250);
            this.lbDocbiaodingdanwei.Name = "lbDocbiaodingdanwei";
            this.lbDocbiaodingdanwei.Text = "单位";
            this.DoccbMeasureUnit.Items.AddRange(new object[] {
            "mm",
            "cm",
            "inch",
            "μm"});
            this.DoccbMeasureUnit.Location = new System.Drawing.Point(10, 268);
            this.DoccbMeasureUnit.Name = "DoccbMeasureUnit";
            this.Docmeasureset.Location = new System.Drawing.Point(10, 300);
            this.Docmeasureset.Name = "Docmeasureset";
            this.Page14.Controls.Add(this.Docfunction);
            this.Page14.Name = "Page14";
            this.Page14.Text = "Page14";
            this.Docfunction.Location = new System.Drawing.Point(10, 5);
            this.Docfunction.Name = "Docfunction";
            this.Docfunction.SelectedIndexChanged += new System.EventHandler(this.Docfunction_SelectedIndexChanged);
            this.Page15.Name = "Page15";
            this.Page15.Text = "Page15";
            this.Page16.Controls.Add(this.Doctoolsbar);
            this.Page16.Name = "Page16";
            this.Page16.Text = "Page16";
            this.Doctoolsbar.Location = new System.Drawing.Point(10, 5);
            this.Doctoolsbar.Name = "Doctoolsbar";
            this.Doctoolsbar.SelectedIndexChanged += new System.EventHandler(this.DocToolsbar_SelectedIndexChanged);
        }

        /// <summary>
        /// Menus of toolStrip1 (Acquire, Process, Measure, Report, Window, Setup, About and the rest of
        /// View), the six floating tool strips in toolStripPanel1, and the events of controls the
        /// other designer parts configure.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            // 
            // View menu (rest); the measuring items under view_zoomin are hidden like their
            // siblings in InitializeComponentPart3
            // 
            this.FileMenubtetCalc3PtVertical.Name = "FileMenubtetCalc3PtVertical";
            this.FileMenubtetCalc3PtVertical.Visible = false;
            this.btCircular.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenubtetCalcRound2,
            this.FileMenubtetCalcRound,
            this.FileMenubtetCalc3PtRound});
            this.btCircular.Name = "btCircular";
            this.btCircular.Visible = false;
            this.FileMenubtetCalcRound2.Name = "FileMenubtetCalcRound2";
            this.FileMenubtetCalcRound2.Text = "圆(圆心半径)";
            this.FileMenubtetCalcRound.Name = "FileMenubtetCalcRound";
            this.FileMenubtetCalcRound.Text = "圆(直径)";
            this.FileMenubtetCalc3PtRound.Name = "FileMenubtetCalc3PtRound";
            this.FileMenubtetCalc3PtRound.Text = "圆(3点)";
            this.FileMenubtetCalcCirque.Name = "FileMenubtetCalcCirque";
            this.FileMenubtetCalcCirque.Visible = false;
            this.btDoubleCircle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenubtetCalcCenterDist2,
            this.FileMenubtetCalc3PtCenterDist});
            this.btDoubleCircle.Name = "btDoubleCircle";
            this.btDoubleCircle.Visible = false;
            this.FileMenubtetCalcCenterDist2.Name = "FileMenubtetCalcCenterDist2";
            this.FileMenubtetCalcCenterDist2.Text = "圆心距";
            this.FileMenubtetCalc3PtCenterDist.Name = "FileMenubtetCalc3PtCenterDist";
            this.FileMenubtetCalc3PtCenterDist.Text = "圆心距(3点)";
            this.FileMenubtetCalcPie.Name = "FileMenubtetCalcPie";
            this.FileMenubtetCalcPie.Visible = false;
            this.FileMenubtetText.Name = "FileMenubtetText";
            this.FileMenubtetText.Visible = false;
            this.FileMenubtetCalcPolygon.Name = "FileMenubtetCalcPolygon";
            this.FileMenubtetCalcPolygon.Visible = false;
            this.FileMenubtMeSetting.Name = "FileMenubtMeSetting";
            this.FileMenubtMeSetting.Visible = false;
            this.btdelobj.Name = "btdelobj";
            this.btdelobj.Visible = false;
            this.view_zoomout.Name = "view_zoomout";
            this.view_zoomout.Text = "缩小";
            this.view_zoomout.Click += new System.EventHandler(this.view_zoomin_Click);
            this.view_zoom100.Name = "view_zoom100";
            this.view_zoom100.Text = "实际大小";
            this.view_zoom100.Click += new System.EventHandler(this.view_aptertoscreen_Click);
            this.view_zoomfit.Name = "view_zoomfit";
            this.view_zoomfit.Text = "适应宽度";
            this.view_zoomfit.Click += new System.EventHandler(this.view_aptertoscreen_Click);
            this.view_aptertoscreen.Name = "view_aptertoscreen";
            this.view_aptertoscreen.Text = "适应屏幕";
            this.view_aptertoscreen.Click += new System.EventHandler(this.view_aptertoscreen_Click);
            this.view_fullscreen.Name = "view_fullscreen";
            this.view_fullscreen.Text = "全屏";
            this.view_fullscreen.Click += new System.EventHandler(this.view_fullscreen_Click);
            this.view_counterclockwise.Name = "view_counterclockwise";
            this.view_counterclockwise.Text = "逆时针旋转";
            this.view_counterclockwise.Click += new System.EventHandler(this.view_clockwise_Click);
            this.view_clockwise.Name = "view_clockwise";
            this.view_clockwise.Text = "顺时针旋转";
            this.view_clockwise.Click += new System.EventHandler(this.view_clockwise_Click);
            this.view_filp.Name = "view_filp";
            this.view_filp.Text = "垂直翻转";
            this.view_filp.Click += new System.EventHandler(this.view_mirror_Click);
            this.view_mirror.Name = "view_mirror";
            this.view_mirror.Text = "水平镜像";
            this.view_mirror.Click += new System.EventHandler(this.view_mirror_Click);
            // 
            // btAcquire
            // 
            this.btAcquire.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btAcquire.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.acquire_Preview,
            this.acquire_,
            this.acquire_capture,
            this.acquire_timecapture,
            this.view_record,
            this.view_setupDevice,
            this.btfenretro,
            this.btpinze});
            this.btAcquire.Name = "btAcquire";
            this.btAcquire.ShowDropDownArrow = false;
            this.btAcquire.Text = "采集";
            this.btAcquire.DropDownOpening += new System.EventHandler(this.btAcquire_DropDownOpening);
            this.acquire_Preview.Name = "acquire_Preview";
            this.acquire_Preview.Text = "预览";
            this.acquire_Preview.Click += new System.EventHandler(this.acquire_Preview_Click);
            this.acquire_.Name = "acquire_";
            this.acquire_.Text = "停止预览";
            this.acquire_.Click += new System.EventHandler(this.acquire_Click);
            this.acquire_capture.Name = "acquire_capture";
            this.acquire_capture.Text = "拍照";
            this.acquire_capture.Click += new System.EventHandler(this.acquire_capture_Click);
            this.acquire_timecapture.Name = "acquire_timecapture";
            this.acquire_timecapture.Text = "定时拍照";
            this.acquire_timecapture.Click += new System.EventHandler(this.acquire_timecapture_Click);
            this.view_record.Name = "view_record";
            this.view_record.Text = "录像";
            this.view_record.Click += new System.EventHandler(this.view_record_Click);
            this.view_setupDevice.Name = "view_setupDevice";
            this.view_setupDevice.Text = "设备设置";
            this.view_setupDevice.Click += new System.EventHandler(this.view_setupDevice_Click);
            this.btfenretro.Name = "btfenretro";
            this.btfenretro.Text = "景深融合";
            this.btfenretro.Click += new System.EventHandler(this.btfenretro_Click);
            this.btpinze.Name = "btpinze";
            this.btpinze.Text = "图像拼接";
            this.btpinze.Click += new System.EventHandler(this.btpinze_Click);
            // 
            // btProcess
            // 
            this.btProcess.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btProcess.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Process_imagefilters,
            this.Process_drawTools,
            this.process_annotationtools,
            this.process_eraser});
            this.btProcess.Name = "btProcess";
            this.btProcess.ShowDropDownArrow = false;
            this.btProcess.Text = "处理";
            this.btProcess.DropDownOpening += new System.EventHandler(this.btProcess_DropDownOpening);
            this.Process_imagefilters.Name = "Process_imagefilters";
            this.Process_imagefilters.Text = "图像滤镜";
            this.Process_imagefilters.Click += new System.EventHandler(this.Process_imagefilters_Click);
            this.Process_drawTools.Name = "Process_drawTools";
            this.Process_drawTools.Text = "绘图工具";
            this.Process_drawTools.Click += new System.EventHandler(this.Process_drawTools_Click);
            this.process_annotationtools.Name = "process_annotationtools";
            this.process_annotationtools.Text = "标注工具";
            this.process_annotationtools.Click += new System.EventHandler(this.process_annotationtools_Click);
            this.process_eraser.Name = "process_eraser";
            this.process_eraser.Text = "橡皮擦";
            this.process_eraser.Click += new System.EventHandler(this.process_eraser_Click);
            // 
            // btMeasure
            // 
            this.btMeasure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btMeasure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_calibration,
            this.m_scale,
            this.m_corss,
            this.m_mesaure,
            this.m_mesaureSetting});
            this.btMeasure.Name = "btMeasure";
            this.btMeasure.ShowDropDownArrow = false;
            this.btMeasure.Text = "测量";
            this.m_calibration.Name = "m_calibration";
            this.m_calibration.Text = "标定";
            this.m_calibration.Click += new System.EventHandler(this.m_calibration_Click);
            this.m_scale.Name = "m_scale";
            this.m_scale.Text = "比例尺";
            this.m_scale.Click += new System.EventHandler(this.m_scale_Click);
            this.m_corss.Name = "m_corss";
            this.m_corss.Text = "十字线";
            this.m_corss.Click += new System.EventHandler(this.m_corss_Click);
            this.m_mesaure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.直线测量ToolStripMenuItem,
            this.平行线距ToolStripMenuItem,
            this.双平行线距ToolStripMenuItem,
            this.折线测量ToolStripMenuItem,
            this.矩形测量ToolStripMenuItem,
            this.多边形测量ToolStripMenuItem,
            this.弧形ToolStripMenuItem,
            this.三点垂直线测量ToolStripMenuItem,
            this.四点测角度ToolStripMenuItem,
            this.角度测量ToolStripMenuItem,
            this.四角度测量ToolStripMenuItem,
            this.椭圆形测量ToolStripMenuItem,
            this.圆形测量ToolStripMenuItem,
            this.圆心半径画圆ToolStripMenuItem,
            this.三点画圆测量ToolStripMenuItem,
            this.同心圆画圆ToolStripMenuItem,
            this.圆心半径圆心距画圆ToolStripMenuItem,
            this.三点画圆圆心距测量ToolStripMenuItem,
            this.圆环测量ToolStripMenuItem});
            this.m_mesaure.Name = "m_mesaure";
            this.m_mesaure.Text = "测量";
            this.m_mesaure.Click += new System.EventHandler(this.m_mesaure_Click);
            this.直线测量ToolStripMenuItem.Name = "直线测量ToolStripMenuItem";
            this.直线测量ToolStripMenuItem.Text = "直线测量";
            this.平行线距ToolStripMenuItem.Name = "平行线距ToolStripMenuItem";
            this.平行线距ToolStripMenuItem.Text = "平行线距";
            this.双平行线距ToolStripMenuItem.Name = "双平行线距ToolStripMenuItem";
            this.双平行线距ToolStripMenuItem.Text = "双平行线距";
            this.折线测量ToolStripMenuItem.Name = "折线测量ToolStripMenuItem";
            this.折线测量ToolStripMenuItem.Text = "折线测量";
            this.矩形测量ToolStripMenuItem.Name = "矩形测量ToolStripMenuItem";
            this.矩形测量ToolStripMenuItem.Text = "矩形测量";
            this.多边形测量ToolStripMenuItem.Name = "多边形测量ToolStripMenuItem";
            this.多边形测量ToolStripMenuItem.Text = "多边形测量";
            this.弧形ToolStripMenuItem.Name = "弧形ToolStripMenuItem";
            this.弧形ToolStripMenuItem.Text = "弧形";
            this.三点垂直线测量ToolStripMenuItem.Name = "三点垂直线测量ToolStripMenuItem";
            this.三点垂直线测量ToolStripMenuItem.Text = "三点垂直线测量";
            this.四点测角度ToolStripMenuItem.Name = "四点测角度ToolStripMenuItem";
            this.四点测角度ToolStripMenuItem.Text = "四点测角度";
            this.角度测量ToolStripMenuItem.Name = "角度测量ToolStripMenuItem";
            this.角度测量ToolStripMenuItem.Text = "角度测量";
            this.四角度测量ToolStripMenuItem.Name = "四角度测量ToolStripMenuItem";
            this.四角度测量ToolStripMenuItem.Text = "四角度测量";
            this.椭圆形测量ToolStripMenuItem.Name = "椭圆形测量ToolStripMenuItem";
            this.椭圆形测量ToolStripMenuItem.Text = "椭圆形测量";
            this.圆形测量ToolStripMenuItem.Name = "圆形测量ToolStripMenuItem";
            this.圆形测量ToolStripMenuItem.Text = "圆形测量";
            this.圆心半径画圆ToolStripMenuItem.Name = "圆心半径画圆ToolStripMenuItem";
            this.圆心半径画圆ToolStripMenuItem.Text = "圆心半径画圆";
            this.三点画圆测量ToolStripMenuItem.Name = "三点画圆测量ToolStripMenuItem";
            this.三点画圆测量ToolStripMenuItem.Text = "三点画圆测量";
            this.同心圆画圆ToolStripMenuItem.Name = "同心圆画圆ToolStripMenuItem";
            this.同心圆画圆ToolStripMenuItem.Text = "同心圆画圆";
            this.圆心半径圆心距画圆ToolStripMenuItem.Name = "圆心半径圆心距画圆ToolStripMenuItem";
            this.圆心半径圆心距画圆ToolStripMenuItem.Text = "圆心半径圆心距画圆";
            this.三点画圆圆心距测量ToolStripMenuItem.Name = "三点画圆圆心距测量ToolStripMenuItem";
            this.三点画圆圆心距测量ToolStripMenuItem.Text = "三点画圆圆心距测量";
            this.圆环测量ToolStripMenuItem.Name = "圆环测量ToolStripMenuItem";
            this.圆环测量ToolStripMenuItem.Text = "圆环测量";
            this.m_mesaureSetting.Name = "m_mesaureSetting";
            this.m_mesaureSetting.Text = "测量设置";
            this.m_mesaureSetting.Click += new System.EventHandler(this.m_mesaureSetting_Click);
            // 
            // btReport
            // 
            this.btReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btWord,
            this.btExcel});
            this.btReport.Name = "btReport";
            this.btReport.ShowDropDownArrow = false;
            this.btReport.Text = "报告";
            this.btWord.Name = "btWord";
            this.btWord.Text = "Word";
            this.btWord.Click += new System.EventHandler(this.btWord_Click);
            this.btExcel.Name = "btExcel";
            this.btExcel.Text = "Excel";
            this.btExcel.Click += new System.EventHandler(this.btExcel_Click);
            // 
            // btlayform
            // 
            this.btlayform.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btlayform.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.disp_myToolStrip1,
            this.disp_myToolStrip2,
            this.disp_myToolStrip3,
            this.disp_myToolStrip4,
            this.disp_myToolStrip5,
            this.disp_myToolStrip6,
            this.disp_lifttools,
            this.disp_righttools});
            this.btlayform.Name = "btlayform";
            this.btlayform.ShowDropDownArrow = false;
            this.btlayform.Text = "窗口";
            this.btlayform.DropDownOpening += new System.EventHandler(this.btlayform_DropDownOpening);
            this.disp_myToolStrip1.Name = "disp_myToolStrip1";
            this.disp_myToolStrip1.Text = "工具1";
            this.disp_myToolStrip1.CheckedChanged += new System.EventHandler(this.disp_myToolStrip1_CheckedChanged);
            this.disp_myToolStrip1.Click += new System.EventHandler(this.disp_myToolStrip1_Click);
            this.disp_myToolStrip2.Name = "disp_myToolStrip2";
            this.disp_myToolStrip2.Text = "工具2";
            this.disp_myToolStrip2.Click += new System.EventHandler(this.disp_myToolStrip2_Click);
            this.disp_myToolStrip3.Name = "disp_myToolStrip3";
            this.disp_myToolStrip3.Text = "工具3";
            this.disp_myToolStrip3.Click += new System.EventHandler(this.disp_myToolStrip3_Click);
            this.disp_myToolStrip4.Name = "disp_myToolStrip4";
            this.disp_myToolStrip4.Text = "工具4";
            this.disp_myToolStrip4.Click += new System.EventHandler(this.disp_myToolStrip4_Click);
            this.disp_myToolStrip5.Name = "disp_myToolStrip5";
            this.disp_myToolStrip5.Text = "工具5";
            this.disp_myToolStrip5.Click += new System.EventHandler(this.disp_myToolStrip5_Click);
            this.disp_myToolStrip6.Name = "disp_myToolStrip6";
            this.disp_myToolStrip6.Text = "工具6";
            this.disp_myToolStrip6.Click += new System.EventHandler(this.disp_myToolStrip6_Click);
            this.disp_lifttools.Name = "disp_lifttools";
            this.disp_lifttools.Text = "左侧工具栏";
            this.disp_lifttools.Click += new System.EventHandler(this.disp_lifttools_Click);
            this.disp_righttools.Name = "disp_righttools";
            this.disp_righttools.Text = "右侧工具栏";
            this.disp_righttools.Click += new System.EventHandler(this.disp_righttools_Click);
            // 
            // btsetup
            // 
            this.btsetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btsetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.M_Language,
            this.M_PicthurePath});
            this.btsetup.Name = "btsetup";
            this.btsetup.ShowDropDownArrow = false;
            this.btsetup.Text = "设置";
            this.M_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.M_China,
            this.M_Engish,
            this.M_French,
            this.M_ChineseTai,
            this.M_PuTaoYa,
            this.M_hanguo,
            this.M_Japanese,
            this.M_XiBanYa});
            this.M_Language.Name = "M_Language";
            this.M_Language.Text = "语言";
            this.M_Language.DropDownOpening += new System.EventHandler(this.M_Language_DropDownOpening);
            this.M_China.Name = "M_China";
            this.M_China.Text = "中文简体";
            this.M_Engish.Name = "M_Engish";
            this.M_Engish.Text = "English";
            this.M_French.Name = "M_French";
            this.M_French.Text = "Français";
            this.M_ChineseTai.Name = "M_ChineseTai";
            this.M_ChineseTai.Text = "中文繁体";
            this.M_PuTaoYa.Name = "M_PuTaoYa";
            this.M_PuTaoYa.Text = "Português";
            this.M_hanguo.Name = "M_hanguo";
            this.M_hanguo.Text = "한국어";
            this.M_Japanese.Name = "M_Japanese";
            this.M_Japanese.Text = "日本語";
            this.M_XiBanYa.Name = "M_XiBanYa";
            this.M_XiBanYa.Text = "Español";
            this.M_PicthurePath.Name = "M_PicthurePath";
            this.M_PicthurePath.Text = "图片路径";
            this.M_PicthurePath.Click += new System.EventHandler(this.M_PicthurePath_Click);
            // 
            // btAbort (shown in place of tsmnAbout by the brands that want it, see InitAppUI)
            // 
            this.btAbort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btAbort.Name = "btAbort";
            this.btAbort.ShowDropDownArrow = false;
            this.btAbort.Text = "关于";
            this.btAbort.Visible = false;
            // 
            // toolStripPanel1 (in pnTop): the six tool strips in one row; MainForm_Resize sets its width
            // 
            this.toolStripPanel1.Controls.Add(this.myToolStrip1);
            this.toolStripPanel1.Controls.Add(this.myToolStrip4);
            this.toolStripPanel1.Controls.Add(this.myToolStrip5);
            this.toolStripPanel1.Controls.Add(this.myToolStrip2);
            this.toolStripPanel1.Controls.Add(this.myToolStrip3);
            this.toolStripPanel1.Controls.Add(this.myToolStrip6);
            this.toolStripPanel1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripPanel1.Location = new System.Drawing.Point(0, 0);
            this.toolStripPanel1.Name = "toolStripPanel1";
            this.toolStripPanel1.Size = new System.Drawing.Size(810, 32);
            // 
            // myToolStrip1: open, save, export, delete, preview, capture, record
            // 
            this.myToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.t_Open,
            this.t_Save,
            this.t_SaveExcel,
            this.t_SaveWord,
            this.t_DelectImage,
            this.t_Preview,
            this.t_StopPreview,
            this.t_Snapshot,
            this.t_timerSnapshot,
            this.t_record,
            this.toolStripSeparator4});
            this.myToolStrip1.Location = new System.Drawing.Point(3, 0);
            this.myToolStrip1.Name = "myToolStrip1";
            this.myToolStrip1.Text = "工具1";
            this.myToolStrip1.ToolStripPanel = this.toolStripPanel1;
            this.myToolStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.myToolStrip1_Paint);
            this.myToolStrip1.VisibleChanged += new System.EventHandler(this.myToolStrip1_VisibleChanged);
            this.t_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_Open.Image = ((System.Drawing.Image)(resources.GetObject("t_Open.Image")));
            this.t_Open.Name = "t_Open";
            this.t_Open.Text = "打开";
            this.t_Open.Click += new System.EventHandler(this.Menu1OpenFile_Click);
            this.t_Open.MouseEnter += new System.EventHandler(this.T_Open_MouseEnter);
            this.t_Open.MouseLeave += new System.EventHandler(this.t_Open_MouseLeave);
            this.t_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_Save.Image = ((System.Drawing.Image)(resources.GetObject("t_Save.Image")));
            this.t_Save.Name = "t_Save";
            this.t_Save.Text = "保存";
            this.t_Save.Click += new System.EventHandler(this.btFileMenu1SavePicture_Click);
            this.t_Save.MouseEnter += new System.EventHandler(this.t_Save_MouseEnter);
            this.t_Save.MouseLeave += new System.EventHandler(this.t_Open_MouseLeave);
            this.t_SaveExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_SaveExcel.Image = ((System.Drawing.Image)(resources.GetObject("t_SaveExcel.Image")));
            this.t_SaveExcel.Name = "t_SaveExcel";
            this.t_SaveExcel.Text = "导出Excel";
            this.t_SaveExcel.Click += new System.EventHandler(this.btExcel_Click);
            this.t_SaveExcel.MouseEnter += new System.EventHandler(this.t_SaveExcel_MouseEnter);
            this.t_SaveExcel.MouseLeave += new System.EventHandler(this.t_Open_MouseLeave);
            this.t_SaveWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_SaveWord.Image = ((System.Drawing.Image)(resources.GetObject("t_SaveWord.Image")));
            this.t_SaveWord.Name = "t_SaveWord";
            this.t_SaveWord.Text = "导出Word";
            this.t_SaveWord.Click += new System.EventHandler(this.btWord_Click);
            this.t_SaveWord.MouseEnter += new System.EventHandler(this.t_SaveWord_MouseEnter);
            this.t_SaveWord.MouseLeave += new System.EventHandler(this.t_Open_MouseLeave);
            this.t_DelectImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_DelectImage.Image = ((System.Drawing.Image)(resources.GetObject("t_DelectImage.Image")));
            this.t_DelectImage.Name = "t_DelectImage";
            this.t_DelectImage.Text = "删除";
            this.t_DelectImage.Click += new System.EventHandler(this.t_DelectImage_Click);
            this.t_DelectImage.MouseEnter += new System.EventHandler(this.t_DelectImage_MouseEnter);
            this.t_DelectImage.MouseLeave += new System.EventHandler(this.t_Open_MouseLeave);
            this.t_Preview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_Preview.Image = ((System.Drawing.Image)(resources.GetObject("t_Preview.Image")));
            this.t_Preview.Name = "t_Preview";
            this.t_Preview.Text = "预览";
            this.t_Preview.Click += new System.EventHandler(this.acquire_Preview_Click);
            this.t_Preview.CheckedChanged += new System.EventHandler(this.t_Preview_CheckedChanged);
            this.t_Preview.MouseEnter += new System.EventHandler(this.t_Preview_MouseEnter);
            this.t_Preview.MouseLeave += new System.EventHandler(this.t_Open_MouseLeave);
            this.t_StopPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_StopPreview.Image = ((System.Drawing.Image)(resources.GetObject("t_StopPreview.Image")));
            this.t_StopPreview.Name = "t_StopPreview";
            this.t_StopPreview.Text = "停止预览";
            this.t_StopPreview.Click += new System.EventHandler(this.acquire_Click);
            this.t_StopPreview.CheckedChanged += new System.EventHandler(this.t_StopPreview_CheckedChanged);
            this.t_StopPreview.MouseEnter += new System.EventHandler(this.t_StopPreview_MouseEnter);
            this.t_StopPreview.MouseLeave += new System.EventHandler(this.t_Open_MouseLeave);
            this.t_Snapshot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_Snapshot.Image = ((System.Drawing.Image)(resources.GetObject("t_Snapshot.Image")));
            this.t_Snapshot.Name = "t_Snapshot";
            this.t_Snapshot.Text = "拍照";
            this.t_Snapshot.Click += new System.EventHandler(this.acquire_capture_Click);
            this.t_Snapshot.MouseEnter += new System.EventHandler(this.t_Snapshot_MouseEnter);
            this.t_Snapshot.MouseLeave += new System.EventHandler(this.t_Open_MouseLeave);
            this.t_timerSnapshot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_timerSnapshot.Image = ((System.Drawing.Image)(resources.GetObject("t_timerSnapshot.Image")));
            this.t_timerSnapshot.Name = "t_timerSnapshot";
            this.t_timerSnapshot.Text = "定时拍照";
            this.t_timerSnapshot.Click += new System.EventHandler(this.acquire_timecapture_Click);
            this.t_timerSnapshot.MouseEnter += new System.EventHandler(this.t_timerSnapshot_MouseEnter);
            this.t_timerSnapshot.MouseLeave += new System.EventHandler(this.t_Open_MouseLeave);
            this.t_record.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_record.Image = ((System.Drawing.Image)(resources.GetObject("t_record.Image")));
            this.t_record.Name = "t_record";
            this.t_record.Text = "录像";
            this.t_record.Click += new System.EventHandler(this.view_record_Click);
            this.t_record.CheckedChanged += new System.EventHandler(this.t_record_CheckedChanged);
            this.t_record.MouseEnter += new System.EventHandler(this.T_Open_MouseEnter);
            this.t_record.MouseLeave += new System.EventHandler(this.t_Open_MouseLeave);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // myToolStrip6: font, line width, line transparency, line colour (the line type combo
            // and the three sliders are inserted by MainForm_Shown)
            // 
            this.myToolStrip6.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mm_fontSetting,
            this.mm_lineWidth,
            this.mm_LinePirlt,
            this.mm_lineColor,
            this.toolStripSeparator9});
            this.myToolStrip6.Location = new System.Drawing.Point(1347, 0);
            this.myToolStrip6.Name = "myToolStrip6";
            this.myToolStrip6.Text = "工具6";
            this.myToolStrip6.ToolStripPanel = this.toolStripPanel1;
            this.myToolStrip6.Paint += new System.Windows.Forms.PaintEventHandler(this.myToolStrip6_Paint);
            this.mm_fontSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mm_fontSetting.Image = ((System.Drawing.Image)(resources.GetObject("mm_fontSetting.Image")));
            this.mm_fontSetting.Name = "mm_fontSetting";
            this.mm_fontSetting.Text = "字体";
            this.mm_fontSetting.MouseEnter += new System.EventHandler(this.myToolStrip6_MouseEnter);
            this.mm_fontSetting.MouseLeave += new System.EventHandler(this.myToolStrip6_MouseLeave);
            this.mm_lineWidth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mm_lineWidth.Image = ((System.Drawing.Image)(resources.GetObject("mm_lineWidth.Image")));
            this.mm_lineWidth.Name = "mm_lineWidth";
            this.mm_lineWidth.Text = "线宽";
            this.mm_lineWidth.ToolTipText = "线宽";
            this.mm_lineWidth.MouseEnter += new System.EventHandler(this.myToolStrip6_toolimage_MouseEnter);
            this.mm_lineWidth.MouseLeave += new System.EventHandler(this.myToolStrip6_toolimage_MouseLeave);
            this.mm_LinePirlt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mm_LinePirlt.Image = ((System.Drawing.Image)(resources.GetObject("mm_LinePirlt.Image")));
            this.mm_LinePirlt.Name = "mm_LinePirlt";
            this.mm_LinePirlt.Text = "透明度";
            this.mm_LinePirlt.ToolTipText = "透明度";
            this.mm_LinePirlt.MouseEnter += new System.EventHandler(this.myToolStrip6_toolimage_MouseEnter);
            this.mm_LinePirlt.MouseLeave += new System.EventHandler(this.myToolStrip6_toolimage_MouseLeave);
            this.mm_lineColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mm_lineColor.Image = ((System.Drawing.Image)(resources.GetObject("mm_lineColor.Image")));
            this.mm_lineColor.Name = "mm_lineColor";
            this.mm_lineColor.Text = "颜色";
            this.mm_lineColor.ToolTipText = "颜色";
            this.mm_lineColor.MouseEnter += new System.EventHandler(this.myToolStrip6_toolimage_MouseEnter);
            this.mm_lineColor.MouseLeave += new System.EventHandler(this.myToolStrip6_toolimage_MouseLeave);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // myToolStrip4: one, two, four screens
            // 
            this.myToolStrip4.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.t_oneScreen,
            this.t_twoScreen,
            this.t_fourScreen,
            this.toolStripSeparator5});
            this.myToolStrip4.Location = new System.Drawing.Point(294, 0);
            this.myToolStrip4.Name = "myToolStrip4";
            this.myToolStrip4.Text = "工具4";
            this.myToolStrip4.ToolStripPanel = this.toolStripPanel1;
            this.myToolStrip4.Paint += new System.Windows.Forms.PaintEventHandler(this.myToolStrip4_Paint);
            this.t_oneScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_oneScreen.Image = ((System.Drawing.Image)(resources.GetObject("t_oneScreen.Image")));
            this.t_oneScreen.Name = "t_oneScreen";
            this.t_oneScreen.Text = "一分屏";
            this.t_oneScreen.Click += new System.EventHandler(this.t_oneScreen_Click);
            this.t_oneScreen.CheckedChanged += new System.EventHandler(this.t_oneScreen_CheckedChanged);
            this.t_oneScreen.MouseEnter += new System.EventHandler(this.t_oneScreen_MouseEnter);
            this.t_oneScreen.MouseLeave += new System.EventHandler(this.t_oneScreen_MouseLeave);
            this.t_twoScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_twoScreen.Image = ((System.Drawing.Image)(resources.GetObject("t_twoScreen.Image")));
            this.t_twoScreen.Name = "t_twoScreen";
            this.t_twoScreen.Text = "二分屏";
            this.t_twoScreen.Click += new System.EventHandler(this.t_twoScreen_Click);
            this.t_twoScreen.CheckedChanged += new System.EventHandler(this.t_twoScreen_CheckedChanged);
            this.t_twoScreen.MouseEnter += new System.EventHandler(this.t_oneScreen_MouseEnter);
            this.t_twoScreen.MouseLeave += new System.EventHandler(this.t_oneScreen_MouseLeave);
            this.t_fourScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_fourScreen.Image = ((System.Drawing.Image)(resources.GetObject("t_fourScreen.Image")));
            this.t_fourScreen.Name = "t_fourScreen";
            this.t_fourScreen.Text = "四分屏";
            this.t_fourScreen.Click += new System.EventHandler(this.t_fourScreen_Click);
            this.t_fourScreen.CheckedChanged += new System.EventHandler(this.t_fourScreen_CheckedChanged);
            this.t_fourScreen.MouseEnter += new System.EventHandler(this.t_oneScreen_MouseEnter);
            this.t_fourScreen.MouseLeave += new System.EventHandler(this.t_oneScreen_MouseLeave);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // myToolStrip5: image filters, drawing, annotation, eraser
            // 
            this.myToolStrip5.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.t_imagefilters,
            this.t_drawTools,
            this.t_annotationtools,
            this.t_eraser,
            this.toolStripSeparator8});
            this.myToolStrip5.Location = new System.Drawing.Point(396, 0);
            this.myToolStrip5.Name = "myToolStrip5";
            this.myToolStrip5.Text = "工具5";
            this.myToolStrip5.ToolStripPanel = this.toolStripPanel1;
            this.myToolStrip5.Paint += new System.Windows.Forms.PaintEventHandler(this.myToolStrip5_Paint);
            this.t_imagefilters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_imagefilters.Image = ((System.Drawing.Image)(resources.GetObject("t_imagefilters.Image")));
            this.t_imagefilters.Name = "t_imagefilters";
            this.t_imagefilters.Text = "图像滤镜";
            this.t_imagefilters.Click += new System.EventHandler(this.Process_imagefilters_Click);
            this.t_imagefilters.MouseEnter += new System.EventHandler(this.t_imagefilters_MouseEnter);
            this.t_imagefilters.MouseLeave += new System.EventHandler(this.t_imagefilters_MouseLeave);
            this.t_drawTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_drawTools.Image = ((System.Drawing.Image)(resources.GetObject("t_drawTools.Image")));
            this.t_drawTools.Name = "t_drawTools";
            this.t_drawTools.Text = "绘图工具";
            this.t_drawTools.Click += new System.EventHandler(this.Process_drawTools_Click);
            this.t_drawTools.MouseEnter += new System.EventHandler(this.t_imagefilters_MouseEnter);
            this.t_drawTools.MouseLeave += new System.EventHandler(this.t_imagefilters_MouseLeave);
            this.t_annotationtools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_annotationtools.Image = ((System.Drawing.Image)(resources.GetObject("t_annotationtools.Image")));
            this.t_annotationtools.Name = "t_annotationtools";
            this.t_annotationtools.Text = "标注工具";
            this.t_annotationtools.Click += new System.EventHandler(this.process_annotationtools_Click);
            this.t_annotationtools.MouseEnter += new System.EventHandler(this.t_imagefilters_MouseEnter);
            this.t_annotationtools.MouseLeave += new System.EventHandler(this.t_imagefilters_MouseLeave);
            this.t_eraser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_eraser.Image = ((System.Drawing.Image)(resources.GetObject("t_eraser.Image")));
            this.t_eraser.Name = "t_eraser";
            this.t_eraser.Text = "橡皮擦";
            this.t_eraser.Click += new System.EventHandler(this.process_eraser_Click);
            this.t_eraser.MouseEnter += new System.EventHandler(this.t_imagefilters_MouseEnter);
            this.t_eraser.MouseLeave += new System.EventHandler(this.t_imagefilters_MouseLeave);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // myToolStrip3: rotate, flip, mirror and the edit commands
            // 
            this.myToolStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.t_leftRota,
            this.t_rightRota,
            this.t_filp,
            this.t_mirror,
            this.t_undo,
            this.t_redo,
            this.t_selcet,
            this.t_draw,
            this.t_top,
            this.t_booton,
            this.t_deltelOdjte,
            this.t_copy,
            this.t_pase,
            this.t_cut,
            this.toolStripSeparator6});
            this.myToolStrip3.Location = new System.Drawing.Point(948, 0);
            this.myToolStrip3.Name = "myToolStrip3";
            this.myToolStrip3.Text = "工具3";
            this.myToolStrip3.ToolStripPanel = this.toolStripPanel1;
            this.myToolStrip3.Paint += new System.Windows.Forms.PaintEventHandler(this.myToolStrip3_Paint);
            this.t_leftRota.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_leftRota.Image = ((System.Drawing.Image)(resources.GetObject("t_leftRota.Image")));
            this.t_leftRota.Name = "t_leftRota";
            this.t_leftRota.Text = "逆时针旋转";
            this.t_leftRota.Click += new System.EventHandler(this.view_clockwise_Click);
            this.t_leftRota.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_leftRota.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.t_rightRota.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_rightRota.Image = ((System.Drawing.Image)(resources.GetObject("t_rightRota.Image")));
            this.t_rightRota.Name = "t_rightRota";
            this.t_rightRota.Text = "顺时针旋转";
            this.t_rightRota.Click += new System.EventHandler(this.view_clockwise_Click);
            this.t_rightRota.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_rightRota.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.t_filp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_filp.Image = ((System.Drawing.Image)(resources.GetObject("t_filp.Image")));
            this.t_filp.Name = "t_filp";
            this.t_filp.Text = "垂直翻转";
            this.t_filp.Click += new System.EventHandler(this.view_mirror_Click);
            this.t_filp.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_filp.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.t_mirror.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_mirror.Image = ((System.Drawing.Image)(resources.GetObject("t_mirror.Image")));
            this.t_mirror.Name = "t_mirror";
            this.t_mirror.Text = "水平镜像";
            this.t_mirror.Click += new System.EventHandler(this.view_mirror_Click);
            this.t_mirror.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_mirror.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.t_undo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_undo.Image = ((System.Drawing.Image)(resources.GetObject("t_undo.Image")));
            this.t_undo.Name = "t_undo";
            this.t_undo.Text = "撤消";
            this.t_undo.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_undo.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.t_redo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_redo.Image = ((System.Drawing.Image)(resources.GetObject("t_redo.Image")));
            this.t_redo.Name = "t_redo";
            this.t_redo.Text = "重做";
            this.t_redo.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_redo.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.t_selcet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_selcet.Image = ((System.Drawing.Image)(resources.GetObject("t_selcet.Image")));
            this.t_selcet.Name = "t_selcet";
            this.t_selcet.Text = "选择对象";
            this.t_selcet.Click += new System.EventHandler(this._edit_drag_Click);
            this.t_selcet.CheckedChanged += new System.EventHandler(this.t_selcet_CheckedChanged);
            this.t_selcet.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_selcet.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.t_draw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_draw.Image = ((System.Drawing.Image)(resources.GetObject("t_draw.Image")));
            this.t_draw.Name = "t_draw";
            this.t_draw.Text = "拖动";
            this.t_draw.Click += new System.EventHandler(this._edit_drag_Click);
            this.t_draw.CheckedChanged += new System.EventHandler(this.t_draw_CheckedChanged);
            this.t_draw.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_draw.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.t_top.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_top.Image = ((System.Drawing.Image)(resources.GetObject("t_top.Image")));
            this.t_top.Name = "t_top";
            this.t_top.Text = "对象上翻一层";
            this.t_top.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_top.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.t_booton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_booton.Image = ((System.Drawing.Image)(resources.GetObject("t_booton.Image")));
            this.t_booton.Name = "t_booton";
            this.t_booton.Text = "对象下翻一层";
            this.t_booton.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_booton.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.t_deltelOdjte.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_deltelOdjte.Image = ((System.Drawing.Image)(resources.GetObject("t_deltelOdjte.Image")));
            this.t_deltelOdjte.Name = "t_deltelOdjte";
            this.t_deltelOdjte.Text = "删除";
            this.t_deltelOdjte.Click += new System.EventHandler(this._edit_delete_Click);
            this.t_deltelOdjte.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_deltelOdjte.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.t_copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_copy.Image = ((System.Drawing.Image)(resources.GetObject("t_copy.Image")));
            this.t_copy.Name = "t_copy";
            this.t_copy.Text = "复制";
            this.t_copy.Click += new System.EventHandler(this._edit_crop_Click);
            this.t_copy.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_copy.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.t_pase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_pase.Image = ((System.Drawing.Image)(resources.GetObject("t_pase.Image")));
            this.t_pase.Name = "t_pase";
            this.t_pase.Text = "粘贴";
            this.t_pase.Click += new System.EventHandler(this._edit_crop_Click);
            this.t_pase.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_pase.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.t_cut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.t_cut.Image = ((System.Drawing.Image)(resources.GetObject("t_cut.Image")));
            this.t_cut.Name = "t_cut";
            this.t_cut.Text = "剪切";
            this.t_cut.Click += new System.EventHandler(this._edit_crop_Click);
            this.t_cut.MouseEnter += new System.EventHandler(this.t_leftRota_MouseEnter);
            this.t_cut.MouseLeave += new System.EventHandler(this.t_leftRota_MouseLeave);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // myToolStrip2 (its properties and buttons are set in InitializeComponentPart5)
            // 
            this.myToolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.t_zoomin,
            this.t_zoomdisp,
            this.t_zoomout,
            this.t_widthscreen,
            this.t_ActualSize,
            this.t_AdaptSize,
            this.t_fullscreen,
            this.toolStripSeparator7});
            // 
            // Events of controls that the other designer parts configure
            // 
            this.DocobjectTool.SelectedIndexChanged += new System.EventHandler(this.DocobjectTool_SelectedIndexChanged);
            this.DoctoolEarse.SelectedIndexChanged += new System.EventHandler(this.DoctoolEarse_SelectedIndexChanged);
            this.DocmarkingTools.SelectedIndexChanged += new System.EventHandler(this.DocMarkingTools_SelectedIndexChanged);
            this.DoctoolEdit.SelectedIndexChanged += new System.EventHandler(this.DoctoolEdit_SelectedIndexChanged);
            this.DoclistThumbnail.SelectedIndexChanged += new System.EventHandler(this.DoclistThumbnail_SelectedIndexChanged);
            this.DocCkRemoveBackground1.Click += new System.EventHandler(this.DocCkRemoveBackground_Click);
            this.DocCkRemoveBackground1.CheckedChanged += new System.EventHandler(this.DocCkRemoveBackground_CheckedChanged);
            this.btNextPicture.Click += new System.EventHandler(this.btNextPictrue_Click);
            this.btPrePictrue.Click += new System.EventHandler(this.btPrePictrue_Click);
            this.Menu1OpenFile.Click += new System.EventHandler(this.Menu1OpenFile_Click);
            this.btFileMenu1SavePicture.Click += new System.EventHandler(this.btFileMenu1SavePicture_Click);
            this.btFileMenu1SaveAs.Click += new System.EventHandler(this.btFileMenu1SaveAs_Click);
            this.btFileMenu1PDF.Click += new System.EventHandler(this.btFileMenu1PDF_Click);
            this.btFileMenu1PrintSetting.Click += new System.EventHandler(this.btnPrintSet_Click);
            this.btFileMenu1Print.Click += new System.EventHandler(this.btnPrint2_Click);
            this._edit_select.Click += new System.EventHandler(this._edit_drag_Click);
            this._edit_drag.Click += new System.EventHandler(this._edit_drag_Click);
            this._edit_crop.Click += new System.EventHandler(this._edit_crop_Click);
            this._edit_delete.Click += new System.EventHandler(this._edit_delete_Click);
            this.view_zoomin.Click += new System.EventHandler(this.view_zoomin_Click);
            this.t_zoomin.Click += new System.EventHandler(this.view_zoomin_Click);
            this.t_zoomout.Click += new System.EventHandler(this.view_zoomin_Click);
            this.t_ActualSize.Click += new System.EventHandler(this.view_aptertoscreen_Click);
            this.t_AdaptSize.Click += new System.EventHandler(this.view_aptertoscreen_Click);
            this.t_fullscreen.Click += new System.EventHandler(this.view_fullscreen_Click);
            this.btInputVideoParam.Click += new System.EventHandler(this.btInputVideoParam_Click);
            this.btoutputVideoParam.Click += new System.EventHandler(this.btoutputVideoParam_Click);
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            this.btAbort.Click += new System.EventHandler(this.btAbort_Click);
            this.tsmnAbout.Click += new System.EventHandler(this.btAbort_Click);
            this.tsmnCzech.Click += new System.EventHandler(this.tsmnCzech_Click);
            this.M_China.Click += (s, e) => SetLanguage("0x0804.ini");
            this.M_Engish.Click += (s, e) => SetLanguage("0x0409.ini");
            this.M_French.Click += (s, e) => SetLanguage("0x040c.ini");
            this.M_ChineseTai.Click += (s, e) => SetLanguage("0x0404.ini");
            this.M_PuTaoYa.Click += (s, e) => SetLanguage("0x0416.ini");
            this.M_hanguo.Click += (s, e) => SetLanguage("0x0412.ini");
            this.M_Japanese.Click += (s, e) => SetLanguage("0x0411.ini");
            this.M_XiBanYa.Click += (s, e) => SetLanguage("0x040a.ini");
            this.tsmnChinesePRC.Click += (s, e) => SetLanguage("0x0804.ini");
            this.tsmnChineseTai.Click += (s, e) => SetLanguage("0x0404.ini");
            this.tsmnEgnlish.Click += (s, e) => SetLanguage("0x0409.ini");
            this.tsmnJapanese.Click += (s, e) => SetLanguage("0x0411.ini");
            this.tsmnSweden.Click += (s, e) => SetLanguage("0x041d.ini");
            this.tsmnDeutsch.Click += (s, e) => SetLanguage("0x0407.ini");
            this.tsmnRussian.Click += (s, e) => SetLanguage("0x0419.ini");
            this.tsmnPolish.Click += (s, e) => SetLanguage("0x0415.ini");
            this.tsmnGerman.Click += (s, e) => SetLanguage("0x0407.ini");
            this.tsmnFrench.Click += (s, e) => SetLanguage("0x040c.ini");
            this.mnRightPlay.Click += new System.EventHandler(this.mnRightPlay_Click);
            this.mnRightPause.Click += new System.EventHandler(this.mnRightPause_Click);
            this.mnRightStop.Click += new System.EventHandler(this.mnRightStop_Click);
            this.rightMenu_Exit.Click += new System.EventHandler(this.rightMenu_Exit_Click);
            this.RightMenu_userEXP_WB.Click += new System.EventHandler(this.RightMenu_userEXP_WB_Click);
            this.tbResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbResult_KeyPress);
            this.pbOCRwait.Click += new System.EventHandler(this.pbOCRwait_Click);
            this.Cb_FriendlyName.SelectedIndexChanged += new System.EventHandler(this.Cb_FriendlyName_SelectedIndexChanged);
            this.tmrZoom.Tick += new System.EventHandler(this.tmrZoom_Tick);
            this.WifiLedTimer.Tick += new System.EventHandler(this.WifiLedTimer_Tick);
        }
    }
}
