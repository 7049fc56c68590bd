namespace Veltetec.oTool.TheUpperToolbar
{
    partial class ListThumbnail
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer suppor - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt2 = new Veltetec.oComponent.TipButton();
            this.bt1 = new Veltetec.oComponent.TipButton();
            this.bt0 = new Veltetec.oComponent.TipButton();
            this.SuspendLayout();
            // 
            // bt2
            // 
            this.bt2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt2.ExclusionContainer = this;
            this.bt2.ForeColor = System.Drawing.Color.White;
            this.bt2.ImageRect = new System.Drawing.Rectangle(0, 0, 25, 25);
            this.bt2.Location = new System.Drawing.Point(82, 2);
            this.bt2.Name = "bt2";
            this.bt2.Size = new System.Drawing.Size(25, 25);
            this.bt2.TabIndex = 2;
            this.bt2.Text = "TipButton1";
            // 
            // bt1
            // 
            this.bt1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt1.ExclusionContainer = this;
            this.bt1.ForeColor = System.Drawing.Color.White;
            this.bt1.ImageRect = new System.Drawing.Rectangle(0, 0, 25, 25);
            this.bt1.Location = new System.Drawing.Point(42, 2);
            this.bt1.Name = "bt1";
            this.bt1.SelfLocking = true;
            this.bt1.Size = new System.Drawing.Size(25, 25);
            this.bt1.TabIndex = 3;
            this.bt1.Text = "TipButton1";
            // 
            // bt0
            // 
            this.bt0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt0.ExclusionContainer = this;
            this.bt0.ForeColor = System.Drawing.Color.White;
            this.bt0.ImageRect = new System.Drawing.Rectangle(0, 0, 25, 25);
            this.bt0.Location = new System.Drawing.Point(2, 2);
            this.bt0.Name = "bt0";
            this.bt0.SelfLocking = true;
            this.bt0.Size = new System.Drawing.Size(25, 25);
            this.bt0.TabIndex = 4;
            this.bt0.Text = "222";
            // 
            // ListThumbnail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Controls.Add(this.bt2);
            this.Controls.Add(this.bt1);
            this.Controls.Add(this.bt0);
            this.Name = "ListThumbnail";
            this.Size = new System.Drawing.Size(126, 35);
            this.ResumeLayout(false);

        }

        #endregion

        private Veltetec.oComponent.TipButton bt2;
        private Veltetec.oComponent.TipButton bt1;
        private Veltetec.oComponent.TipButton bt0;
    }
}
