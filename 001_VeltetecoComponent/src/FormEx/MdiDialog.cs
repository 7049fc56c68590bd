using System.ComponentModel;
using System.Windows.Forms;

namespace Veltetec.oComponent.FormEx
{
    /// <summary>
    /// 对话框基类: 设置 SyncForm 后继承该窗体的图标、背景色、前景色与字体
    /// </summary>
    public class MdiDialog : Form
    {
        private SynchroForm syncForm;

        public MdiDialog()
        {
            this.ShowInTaskbar = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        [Browsable(false)]
        public SynchroForm SyncForm
        {
            get { return syncForm; }
            set
            {
                syncForm = value;
                if (value == null) return;
                this.Icon = value.Icon;
                this.BackColor = value.BackColor;
                this.ForeColor = value.ForeColor;
                this.Font = value.Font;
            }
        }
    }
}
