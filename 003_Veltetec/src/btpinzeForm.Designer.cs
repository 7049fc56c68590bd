using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Veltetec.oComponent.FormEx;
using Veltetec.oComponent;
using Veltetec.oTool;

namespace Veltetec
{
	/// <summary>
	/// Summary description for btpinzeForm.
	/// </summary>
	public class btpinzeForm : BaseForm
	{
        public ButtonEx btpinze;
        public ButtonEx btdeleImage;
        public ButtonEx btdeleAllImage;
        public ButtonEx btSnapshot;
        public oComponent.ListViewEx lvDoc;
        public System.Windows.Forms.ColumnHeader Header1;
        public System.Windows.Forms.ColumnHeader Header2;
        public System.Windows.Forms.ColumnHeader Header3;
        public System.Windows.Forms.ColumnHeader Header4;
        public System.Windows.Forms.ColumnHeader Header5;
        private System.Windows.Forms.Timer timer1;
        public ButtonEx btddk;
        private System.ComponentModel.IContainer components = null;

		public btpinzeForm()
		{			
			InitializeComponent();
		}

		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btpinze = new Veltetec.oComponent.ButtonEx();
            this.btdeleImage = new Veltetec.oComponent.ButtonEx();
            this.btdeleAllImage = new Veltetec.oComponent.ButtonEx();
            this.btSnapshot = new Veltetec.oComponent.ButtonEx();
            this.lvDoc = new Veltetec.oComponent.ListViewEx();
            this.Header1 = new System.Windows.Forms.ColumnHeader();
            this.Header2 = new System.Windows.Forms.ColumnHeader();
            this.Header3 = new System.Windows.Forms.ColumnHeader();
            this.Header4 = new System.Windows.Forms.ColumnHeader();
            this.Header5 = new System.Windows.Forms.ColumnHeader();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btddk = new Veltetec.oComponent.ButtonEx();
            base.SuspendLayout();

            // btpinze
            this.btpinze.Location = new System.Drawing.Point(123, 61);
            this.btpinze.Name = "btpinze";
            this.btpinze.Size = new System.Drawing.Size(75, 26);
            this.btpinze.TabIndex = 70;
            this.btpinze.Text = "拼接合成";

            // btdeleImage
            this.btdeleImage.Location = new System.Drawing.Point(508, 99);
            this.btdeleImage.Name = "btdeleImage";
            this.btdeleImage.Size = new System.Drawing.Size(122, 26);
            this.btdeleImage.TabIndex = 67;
            this.btdeleImage.Text = "删除选中图片";

            // btdeleAllImage
            this.btdeleAllImage.Location = new System.Drawing.Point(658, 99);
            this.btdeleAllImage.Name = "btdeleAllImage";
            this.btdeleAllImage.Size = new System.Drawing.Size(122, 26);
            this.btdeleAllImage.TabIndex = 68;
            this.btdeleAllImage.Text = "清空图片";

            // btSnapshot
            this.btSnapshot.Location = new System.Drawing.Point(22, 61);
            this.btSnapshot.Name = "btSnapshot";
            this.btSnapshot.Size = new System.Drawing.Size(75, 26);
            this.btSnapshot.TabIndex = 69;
            this.btSnapshot.Text = "拍照";

            // lvDoc
            this.lvDoc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvDoc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.Header1, this.Header2, this.Header3, this.Header4, this.Header5 });
            this.lvDoc.Filter = ".folder.stc.jpg.bmp.png.tiff.gif.avi.mkv.mp4.wmv.asf.doc.docx.xlsrtf";
            this.lvDoc.HideSelection = false;
            this.lvDoc.LabelEdit = true;
            this.lvDoc.Location = new System.Drawing.Point(10, 131);
            this.lvDoc.Name = "lvDoc";
            this.lvDoc.Size = new System.Drawing.Size(769, 118);
            this.lvDoc.TabIndex = 66;
            this.lvDoc.UseCompatibleStateImageBehavior = false;
            this.Header1.Width = 200;
            this.Header2.Width = 100;
            this.Header3.Width = 150;
            this.Header4.Width = 100;
            this.Header5.Width = 100;

            //btddk
            this.btddk.Location = new System.Drawing.Point(288, 61);
            this.btddk.Name = "btddk";
            this.btddk.Size = new System.Drawing.Size(122, 26);
            this.btddk.TabIndex = 67;
            this.btddk.Text = "定时";

            // styleAttribute
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(789, 259);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btpinze, this.btddk, this.btdeleImage, this.btdeleAllImage, this.btSnapshot, this.lvDoc });
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "btpinzeForm";
            this.Text = "btpinzeForm";
            base.ResumeLayout(false);
        }
        #endregion
	}
}
