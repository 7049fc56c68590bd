namespace Veltetec
{
    partial class TestForm1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.bttest = new System.Windows.Forms.Button();
            this.btGet = new System.Windows.Forms.Button();
            this.btGetSN = new System.Windows.Forms.Button();
            this.btWriteVidPId = new System.Windows.Forms.Button();
            this.btWriteName = new System.Windows.Forms.Button();
            this.btWirteSN = new System.Windows.Forms.Button();
            this.btWirte = new System.Windows.Forms.Button();
            this.txttile = new System.Windows.Forms.TextBox();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.txtApe = new System.Windows.Forms.TextBox();
            this.txtPan = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lid = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btWriteCBR_VBR = new System.Windows.Forms.Button();
            this.txtbtWriteCBR_VBR = new System.Windows.Forms.TextBox();
            this.lbbtWriteCBR_VBR = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBitrate = new System.Windows.Forms.TextBox();
            this.btWriteBitrate = new System.Windows.Forms.Button();
            this.lbGOP_F = new System.Windows.Forms.Label();
            this.txtGOP_F = new System.Windows.Forms.TextBox();
            this.btGOP_F = new System.Windows.Forms.Button();
            this.lbImageder = new System.Windows.Forms.Label();
            this.txtImageder = new System.Windows.Forms.TextBox();
            this.btImageder = new System.Windows.Forms.Button();
            this.lbWritedata1 = new System.Windows.Forms.Label();
            this.txtWritedata1 = new System.Windows.Forms.TextBox();
            this.btWritedata1 = new System.Windows.Forms.Button();
            this.lbWritedata2 = new System.Windows.Forms.Label();
            this.txtWritedata2 = new System.Windows.Forms.TextBox();
            this.btWritedata2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(32, 313);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(473, 162);
            this.textBox1.TabIndex = 28;
            // 
            // bttest
            // 
            this.bttest.Location = new System.Drawing.Point(468, 235);
            this.bttest.Name = "bttest";
            this.bttest.Size = new System.Drawing.Size(94, 35);
            this.bttest.TabIndex = 21;
            this.bttest.Text = "test";
            this.bttest.UseVisualStyleBackColor = true;
            // 
            // btGet
            // 
            this.btGet.Location = new System.Drawing.Point(250, 222);
            this.btGet.Name = "btGet";
            this.btGet.Size = new System.Drawing.Size(94, 35);
            this.btGet.TabIndex = 22;
            this.btGet.Text = "读取";
            this.btGet.UseVisualStyleBackColor = true;
            // 
            // btGetSN
            // 
            this.btGetSN.Location = new System.Drawing.Point(584, 98);
            this.btGetSN.Name = "btGetSN";
            this.btGetSN.Size = new System.Drawing.Size(94, 35);
            this.btGetSN.TabIndex = 23;
            this.btGetSN.Text = "读取序列号";
            this.btGetSN.UseVisualStyleBackColor = true;
            // 
            // btWriteVidPId
            // 
            this.btWriteVidPId.Location = new System.Drawing.Point(584, 177);
            this.btWriteVidPId.Name = "btWriteVidPId";
            this.btWriteVidPId.Size = new System.Drawing.Size(94, 35);
            this.btWriteVidPId.TabIndex = 24;
            this.btWriteVidPId.Text = "写入VIDPID";
            this.btWriteVidPId.UseVisualStyleBackColor = true;
            // 
            // btWriteName
            // 
            this.btWriteName.Location = new System.Drawing.Point(468, 177);
            this.btWriteName.Name = "btWriteName";
            this.btWriteName.Size = new System.Drawing.Size(94, 35);
            this.btWriteName.TabIndex = 25;
            this.btWriteName.Text = "写入设备名";
            this.btWriteName.UseVisualStyleBackColor = true;
            // 
            // btWirteSN
            // 
            this.btWirteSN.Location = new System.Drawing.Point(468, 98);
            this.btWirteSN.Name = "btWirteSN";
            this.btWirteSN.Size = new System.Drawing.Size(94, 35);
            this.btWirteSN.TabIndex = 26;
            this.btWirteSN.Text = "写入序列号";
            this.btWirteSN.UseVisualStyleBackColor = true;
            // 
            // btWirte
            // 
            this.btWirte.Location = new System.Drawing.Point(73, 222);
            this.btWirte.Name = "btWirte";
            this.btWirte.Size = new System.Drawing.Size(94, 35);
            this.btWirte.TabIndex = 27;
            this.btWirte.Text = "写入";
            this.btWirte.UseVisualStyleBackColor = true;
            // 
            // txttile
            // 
            this.txttile.Location = new System.Drawing.Point(115, 152);
            this.txttile.Name = "txttile";
            this.txttile.Size = new System.Drawing.Size(180, 21);
            this.txttile.TabIndex = 17;
            // 
            // txtSN
            // 
            this.txtSN.Location = new System.Drawing.Point(468, 71);
            this.txtSN.MaxLength = 32;
            this.txtSN.Name = "txtSN";
            this.txtSN.Size = new System.Drawing.Size(269, 21);
            this.txtSN.TabIndex = 18;
            // 
            // txtApe
            // 
            this.txtApe.Location = new System.Drawing.Point(115, 65);
            this.txtApe.Name = "txtApe";
            this.txtApe.Size = new System.Drawing.Size(180, 21);
            this.txtApe.TabIndex = 19;
            // 
            // txtPan
            // 
            this.txtPan.Location = new System.Drawing.Point(115, 109);
            this.txtPan.Name = "txtPan";
            this.txtPan.Size = new System.Drawing.Size(180, 21);
            this.txtPan.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "倾斜值";
            // 
            // lid
            // 
            this.lid.AutoSize = true;
            this.lid.Location = new System.Drawing.Point(43, 112);
            this.lid.Name = "lid";
            this.lid.Size = new System.Drawing.Size(41, 12);
            this.lid.TabIndex = 14;
            this.lid.Text = "全景值";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(415, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "序列号:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "光图值";
            // 
            // btWriteCBR_VBR
            // 
            this.btWriteCBR_VBR.Location = new System.Drawing.Point(757, 296);
            this.btWriteCBR_VBR.Name = "btWriteCBR_VBR";
            this.btWriteCBR_VBR.Size = new System.Drawing.Size(65, 29);
            this.btWriteCBR_VBR.TabIndex = 21;
            this.btWriteCBR_VBR.Text = "写入";
            this.btWriteCBR_VBR.UseVisualStyleBackColor = true;
            // 
            // txtbtWriteCBR_VBR
            // 
            this.txtbtWriteCBR_VBR.Location = new System.Drawing.Point(631, 299);
            this.txtbtWriteCBR_VBR.Name = "txtbtWriteCBR_VBR";
            this.txtbtWriteCBR_VBR.Size = new System.Drawing.Size(120, 21);
            this.txtbtWriteCBR_VBR.TabIndex = 17;
            // 
            // lbbtWriteCBR_VBR
            // 
            this.lbbtWriteCBR_VBR.AutoSize = true;
            this.lbbtWriteCBR_VBR.Location = new System.Drawing.Point(629, 281);
            this.lbbtWriteCBR_VBR.Name = "lbbtWriteCBR_VBR";
            this.lbbtWriteCBR_VBR.Size = new System.Drawing.Size(227, 12);
            this.lbbtWriteCBR_VBR.TabIndex = 16;
            this.lbbtWriteCBR_VBR.Text = "码率控制(0是CBR固定码率,1是VBR动码率)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(629, 340);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(155, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "设置码率:(Bitrate (Kb/S))";
            // 
            // txtBitrate
            // 
            this.txtBitrate.Location = new System.Drawing.Point(631, 358);
            this.txtBitrate.Name = "txtBitrate";
            this.txtBitrate.Size = new System.Drawing.Size(120, 21);
            this.txtBitrate.TabIndex = 17;
            // 
            // btWriteBitrate
            // 
            this.btWriteBitrate.Location = new System.Drawing.Point(757, 355);
            this.btWriteBitrate.Name = "btWriteBitrate";
            this.btWriteBitrate.Size = new System.Drawing.Size(65, 29);
            this.btWriteBitrate.TabIndex = 21;
            this.btWriteBitrate.Text = "写入";
            this.btWriteBitrate.UseVisualStyleBackColor = true;
            // 
            // lbGOP_F
            // 
            this.lbGOP_F.AutoSize = true;
            this.lbGOP_F.Location = new System.Drawing.Point(629, 399);
            this.lbGOP_F.Name = "lbGOP_F";
            this.lbGOP_F.Size = new System.Drawing.Size(65, 12);
            this.lbGOP_F.TabIndex = 16;
            this.lbGOP_F.Text = "设置关键帧";
            // 
            // txtGOP_F
            // 
            this.txtGOP_F.Location = new System.Drawing.Point(631, 417);
            this.txtGOP_F.Name = "txtGOP_F";
            this.txtGOP_F.Size = new System.Drawing.Size(120, 21);
            this.txtGOP_F.TabIndex = 17;
            // 
            // btGOP_F
            // 
            this.btGOP_F.Location = new System.Drawing.Point(757, 414);
            this.btGOP_F.Name = "btGOP_F";
            this.btGOP_F.Size = new System.Drawing.Size(65, 29);
            this.btGOP_F.TabIndex = 21;
            this.btGOP_F.Text = "写入";
            this.btGOP_F.UseVisualStyleBackColor = true;
            // 
            // lbImageder
            // 
            this.lbImageder.AutoSize = true;
            this.lbImageder.Location = new System.Drawing.Point(629, 444);
            this.lbImageder.Name = "lbImageder";
            this.lbImageder.Size = new System.Drawing.Size(227, 12);
            this.lbImageder.TabIndex = 16;
            this.lbImageder.Text = "图像质量(0是Best，1是Better，2是Good)";
            // 
            // txtImageder
            // 
            this.txtImageder.Location = new System.Drawing.Point(631, 462);
            this.txtImageder.Name = "txtImageder";
            this.txtImageder.Size = new System.Drawing.Size(120, 21);
            this.txtImageder.TabIndex = 17;
            // 
            // btImageder
            // 
            this.btImageder.Location = new System.Drawing.Point(757, 459);
            this.btImageder.Name = "btImageder";
            this.btImageder.Size = new System.Drawing.Size(65, 29);
            this.btImageder.TabIndex = 21;
            this.btImageder.Text = "写入";
            this.btImageder.UseVisualStyleBackColor = true;
            // 
            // lbWritedata1
            // 
            this.lbWritedata1.AutoSize = true;
            this.lbWritedata1.Location = new System.Drawing.Point(629, 495);
            this.lbWritedata1.Name = "lbWritedata1";
            this.lbWritedata1.Size = new System.Drawing.Size(59, 12);
            this.lbWritedata1.TabIndex = 16;
            this.lbWritedata1.Text = "写入数据1";
            // 
            // txtWritedata1
            // 
            this.txtWritedata1.Location = new System.Drawing.Point(631, 513);
            this.txtWritedata1.Name = "txtWritedata1";
            this.txtWritedata1.Size = new System.Drawing.Size(120, 21);
            this.txtWritedata1.TabIndex = 17;
            // 
            // btWritedata1
            // 
            this.btWritedata1.Location = new System.Drawing.Point(757, 510);
            this.btWritedata1.Name = "btWritedata1";
            this.btWritedata1.Size = new System.Drawing.Size(65, 29);
            this.btWritedata1.TabIndex = 21;
            this.btWritedata1.Text = "写入";
            this.btWritedata1.UseVisualStyleBackColor = true;
            // 
            // lbWritedata2
            // 
            this.lbWritedata2.AutoSize = true;
            this.lbWritedata2.Location = new System.Drawing.Point(629, 539);
            this.lbWritedata2.Name = "lbWritedata2";
            this.lbWritedata2.Size = new System.Drawing.Size(59, 12);
            this.lbWritedata2.TabIndex = 16;
            this.lbWritedata2.Text = "写入数据2";
            // 
            // txtWritedata2
            // 
            this.txtWritedata2.Location = new System.Drawing.Point(631, 557);
            this.txtWritedata2.Name = "txtWritedata2";
            this.txtWritedata2.Size = new System.Drawing.Size(120, 21);
            this.txtWritedata2.TabIndex = 17;
            // 
            // btWritedata2
            // 
            this.btWritedata2.Location = new System.Drawing.Point(757, 554);
            this.btWritedata2.Name = "btWritedata2";
            this.btWritedata2.Size = new System.Drawing.Size(65, 29);
            this.btWritedata2.TabIndex = 21;
            this.btWritedata2.Text = "写入";
            this.btWritedata2.UseVisualStyleBackColor = true;
            // 
            // TestForm1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(870, 616);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btWritedata2);
            this.Controls.Add(this.btWritedata1);
            this.Controls.Add(this.btImageder);
            this.Controls.Add(this.btGOP_F);
            this.Controls.Add(this.btWriteBitrate);
            this.Controls.Add(this.btWriteCBR_VBR);
            this.Controls.Add(this.bttest);
            this.Controls.Add(this.btGet);
            this.Controls.Add(this.txtWritedata2);
            this.Controls.Add(this.btGetSN);
            this.Controls.Add(this.txtWritedata1);
            this.Controls.Add(this.btWriteVidPId);
            this.Controls.Add(this.txtImageder);
            this.Controls.Add(this.btWriteName);
            this.Controls.Add(this.txtGOP_F);
            this.Controls.Add(this.btWirteSN);
            this.Controls.Add(this.txtBitrate);
            this.Controls.Add(this.btWirte);
            this.Controls.Add(this.txtbtWriteCBR_VBR);
            this.Controls.Add(this.txttile);
            this.Controls.Add(this.txtSN);
            this.Controls.Add(this.txtApe);
            this.Controls.Add(this.lbWritedata2);
            this.Controls.Add(this.txtPan);
            this.Controls.Add(this.lbWritedata1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbImageder);
            this.Controls.Add(this.lid);
            this.Controls.Add(this.lbGOP_F);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbbtWriteCBR_VBR);
            this.Controls.Add(this.label1);
            this.Name = "TestForm1";
            this.Text = "TestForm1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.Button bttest;
        public System.Windows.Forms.Button btGet;
        public System.Windows.Forms.Button btGetSN;
        public System.Windows.Forms.Button btWriteVidPId;
        public System.Windows.Forms.Button btWriteName;
        public System.Windows.Forms.Button btWirteSN;
        public System.Windows.Forms.Button btWirte;
        public System.Windows.Forms.TextBox txttile;
        public System.Windows.Forms.TextBox txtSN;
        public System.Windows.Forms.TextBox txtApe;
        public System.Windows.Forms.TextBox txtPan;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lid;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button btWriteCBR_VBR;
        public System.Windows.Forms.TextBox txtbtWriteCBR_VBR;
        public System.Windows.Forms.Label lbbtWriteCBR_VBR;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtBitrate;
        public System.Windows.Forms.Button btWriteBitrate;
        public System.Windows.Forms.Label lbGOP_F;
        public System.Windows.Forms.TextBox txtGOP_F;
        public System.Windows.Forms.Button btGOP_F;
        public System.Windows.Forms.Label lbImageder;
        public System.Windows.Forms.TextBox txtImageder;
        public System.Windows.Forms.Button btImageder;
        public System.Windows.Forms.Label lbWritedata1;
        public System.Windows.Forms.TextBox txtWritedata1;
        public System.Windows.Forms.Button btWritedata1;
        public System.Windows.Forms.Label lbWritedata2;
        public System.Windows.Forms.TextBox txtWritedata2;
        public System.Windows.Forms.Button btWritedata2;
    }
}
