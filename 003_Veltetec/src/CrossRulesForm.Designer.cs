using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Veltetec.oComponent.FormEx;

namespace Veltetec
{
	/// <summary>
	/// CrossRulesForm의 요약 설명입니다.
	/// </summary>
	public class CrossRulesForm : MdiDialog
	{
		private System.ComponentModel.IContainer components = null;

		public CrossRulesForm()
		{
			InitializeComponent();
		}

		public CrossRulesForm(SynchroForm ownerForm) : this()
		{
			this.Owner = ownerForm;
			SyncForm = ownerForm;
		}


		protected override void OnHandleCreated ( EventArgs e )
		{
			base.OnHandleCreated ( e );
		}

		protected override void OnSizeChanged ( EventArgs e )
		{
			base.OnSizeChanged ( e );
		}

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// styleAttribute
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(200, 262);
			this.MaximizeBox = false;
			this.Name = "CrossRulesForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "CrossRulesForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
