/*
 * Form with an image box, file list, mode checkboxes and icon buttons, all exposed publicly for
 * other code to wire and read.
 */
using System;
using System.Windows.Forms;


using Veltetec.oTool;
using Veltetec.oComponent.FormEx;
using Veltetec.oComponent;

namespace Veltetec
{
    public partial class fenretroForm1 : BaseForm
    {
        public fenretroForm1()
        {
            InitializeComponent();
        }

        private void btcayonghe_Click(object sender, EventArgs e)
        {

        }       

    }
}
