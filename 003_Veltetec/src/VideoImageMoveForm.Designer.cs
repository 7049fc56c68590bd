namespace Veltetec
{
    partial class VideoImageMoveForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoImageMoveForm));
            this.L_R = new Veltetec.oComponent.oButton();
            this.L_ReSet = new Veltetec.oComponent.oButton();
            this.L_B = new Veltetec.oComponent.oButton();
            this.L_T = new Veltetec.oComponent.oButton();
            this.L_L = new Veltetec.oComponent.oButton();
            this.L_txtStep = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // L_R
            // 
            this.L_R.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.L_R.ExclusionContainer = this;
            this.L_R.ImageDefault = ((System.Drawing.Image)(resources.GetObject("L_R.ImageDefault")));
            this.L_R.ImageDisable = ((System.Drawing.Image)(resources.GetObject("L_R.ImageDisable")));
            this.L_R.ImageOver = ((System.Drawing.Image)(resources.GetObject("L_R.ImageOver")));
            this.L_R.ImageRect = new System.Drawing.Rectangle(0, 0, 40, 28);
            this.L_R.ImageSelect = ((System.Drawing.Image)(resources.GetObject("L_R.ImageSelect")));
            this.L_R.Location = new System.Drawing.Point(149, 111);
            this.L_R.Name = "L_R";
            this.L_R.Size = new System.Drawing.Size(40, 28);
            this.L_R.TabIndex = 18;
            this.L_R.Text = "oButton1";
            // 
            // L_ReSet
            // 
            this.L_ReSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.L_ReSet.ExclusionContainer = this;
            this.L_ReSet.ImageDefault = ((System.Drawing.Image)(resources.GetObject("L_ReSet.ImageDefault")));
            this.L_ReSet.ImageDisable = ((System.Drawing.Image)(resources.GetObject("L_ReSet.ImageDisable")));
            this.L_ReSet.ImageOver = ((System.Drawing.Image)(resources.GetObject("L_ReSet.ImageOver")));
            this.L_ReSet.ImageRect = new System.Drawing.Rectangle(0, 0, 40, 28);
            this.L_ReSet.ImageSelect = ((System.Drawing.Image)(resources.GetObject("L_ReSet.ImageSelect")));
            this.L_ReSet.Location = new System.Drawing.Point(103, 111);
            this.L_ReSet.Name = "L_ReSet";
            this.L_ReSet.Size = new System.Drawing.Size(40, 28);
            this.L_ReSet.TabIndex = 19;
            this.L_ReSet.Text = "oButton1";
            // 
            // L_B
            // 
            this.L_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.L_B.ExclusionContainer = this;
            this.L_B.ImageDefault = ((System.Drawing.Image)(resources.GetObject("L_B.ImageDefault")));
            this.L_B.ImageDisable = ((System.Drawing.Image)(resources.GetObject("L_B.ImageDisable")));
            this.L_B.ImageOver = ((System.Drawing.Image)(resources.GetObject("L_B.ImageOver")));
            this.L_B.ImageRect = new System.Drawing.Rectangle(0, 0, 40, 28);
            this.L_B.ImageSelect = ((System.Drawing.Image)(resources.GetObject("L_B.ImageSelect")));
            this.L_B.Location = new System.Drawing.Point(103, 145);
            this.L_B.Name = "L_B";
            this.L_B.Size = new System.Drawing.Size(40, 28);
            this.L_B.TabIndex = 20;
            this.L_B.Text = "oButton1";
            // 
            // L_T
            // 
            this.L_T.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.L_T.ExclusionContainer = this;
            this.L_T.ImageDefault = ((System.Drawing.Image)(resources.GetObject("L_T.ImageDefault")));
            this.L_T.ImageDisable = ((System.Drawing.Image)(resources.GetObject("L_T.ImageDisable")));
            this.L_T.ImageOver = ((System.Drawing.Image)(resources.GetObject("L_T.ImageOver")));
            this.L_T.ImageRect = new System.Drawing.Rectangle(0, 0, 40, 28);
            this.L_T.ImageSelect = ((System.Drawing.Image)(resources.GetObject("L_T.ImageSelect")));
            this.L_T.Location = new System.Drawing.Point(103, 75);
            this.L_T.Name = "L_T";
            this.L_T.Size = new System.Drawing.Size(40, 28);
            this.L_T.TabIndex = 21;
            this.L_T.Text = "oButton1";
            // 
            // L_L
            // 
            this.L_L.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.L_L.ExclusionContainer = this;
            this.L_L.ImageDefault = ((System.Drawing.Image)(resources.GetObject("L_L.ImageDefault")));
            this.L_L.ImageDisable = ((System.Drawing.Image)(resources.GetObject("L_L.ImageDisable")));
            this.L_L.ImageOver = ((System.Drawing.Image)(resources.GetObject("L_L.ImageOver")));
            this.L_L.ImageRect = new System.Drawing.Rectangle(0, 0, 40, 28);
            this.L_L.ImageSelect = ((System.Drawing.Image)(resources.GetObject("L_L.ImageSelect")));
            this.L_L.Location = new System.Drawing.Point(58, 111);
            this.L_L.Name = "L_L";
            this.L_L.Size = new System.Drawing.Size(40, 28);
            this.L_L.TabIndex = 22;
            this.L_L.Text = "oButton1";
            // 
            // L_txtStep
            // 
            this.L_txtStep.Location = new System.Drawing.Point(22, 54);
            this.L_txtStep.Name = "L_txtStep";
            this.L_txtStep.Size = new System.Drawing.Size(44, 21);
            this.L_txtStep.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "移动步进设定:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 180);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 50);
            this.label2.TabIndex = 16;
            this.label2.Text = "注意:图像变焦放大后,移动才有效.";
            // 
            // VideoImageMoveForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(199, 235);
            this.Controls.Add(this.L_R);
            this.Controls.Add(this.L_ReSet);
            this.Controls.Add(this.L_B);
            this.Controls.Add(this.L_T);
            this.Controls.Add(this.L_L);
            this.Controls.Add(this.L_txtStep);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "VideoImageMoveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "VideoImageMoveForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Veltetec.oComponent.oButton L_R;
        public Veltetec.oComponent.oButton L_ReSet;
        public Veltetec.oComponent.oButton L_B;
        public Veltetec.oComponent.oButton L_T;
        public Veltetec.oComponent.oButton L_L;
        public System.Windows.Forms.TextBox L_txtStep;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label2;
    }
}
