using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veltetec.oComponent.FormEx
{
    /// <summary>
    /// 取色对话框: 内含 ColorPicker。按确定时 SelectedRGBColor 取所选颜色并触发 AddUserColorOK;
    /// 按取消或关闭时保持原来的颜色。
    /// </summary>
    public class ColorPickerDialog : MdiDialog
    {
        private ColorPicker colorPicker;
        private Button btOK;
        private Button btCancel;
        private Color selectedRGBColor = Color.Black;

        public ColorPickerDialog()
        {
            InitializeComponent();
        }

        public ColorPickerDialog(SynchroForm ownerForm) : this()
        {
            SyncForm = ownerForm;
        }

        [Category("Custom"), Description("按确定后加入自定义颜色时触发")]
        public event EventHandler AddUserColorOK;

        [Category("Custom"), Description("设置或获取选择的颜色")]
        public Color SelectedRGBColor
        {
            get { return selectedRGBColor; }
            set
            {
                selectedRGBColor = value;
                colorPicker.SelectedRGBColor = value;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // 每次打开都从当前颜色开始, 上次取消时的改动不保留
            if (Visible) colorPicker.SelectedRGBColor = selectedRGBColor;
            base.OnVisibleChanged(e);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            selectedRGBColor = colorPicker.SelectedRGBColor;
            this.DialogResult = DialogResult.OK;
            EventHandler h = AddUserColorOK;
            if (h != null) h(this, EventArgs.Empty);
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.colorPicker = new Veltetec.oComponent.ColorPicker();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // colorPicker
            // 
            this.colorPicker.Location = new System.Drawing.Point(6, 6);
            this.colorPicker.Name = "colorPicker";
            this.colorPicker.TabIndex = 0;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(270, 264);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(80, 26);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(358, 264);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(80, 26);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // ColorPickerDialog
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(446, 298);
            this.Controls.Add(this.colorPicker);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ColorPickerDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ColorPickerDialog";
            this.ResumeLayout(false);
        }
    }
}
