/*
 * Form on BaseForm; no logic beyond designer layout.
 */
namespace Veltetec
{
    public partial class VideoImageMoveForm : Veltetec.oComponent.FormEx.BaseForm
    {
        public VideoImageMoveForm()
        {
            // The public button and textbox fields are null before this call.
            InitializeComponent();
        }
    }
}
