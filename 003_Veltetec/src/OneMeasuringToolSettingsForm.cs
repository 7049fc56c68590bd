/*
 * Settings form whose public font size, font colour, line type, line width and line colour
 * controls are read and set directly by other code.
 */
using System;
using System.Windows.Forms;

using Veltetec;
using Veltetec.oComponent;
using Veltetec.oComponent.FormEx;
using Veltetec.oTool;


namespace Veltetec
{
    public partial class OneMeasuringToolSettingsForm : BaseForm
    {
        public OneMeasuringToolSettingsForm()
        {
            // Must run first: it creates every control field and hooks the Deactivate and
            // MouseMove handlers below.
            InitializeComponent();
        }

        private void OneMeasuringToolSettingsForm_Deactivate(object sender, EventArgs e)
        {
        }

        private void OneMeasuringToolSettingsForm_MouseMove(object sender, MouseEventArgs e)
        {
        }
    }
}
