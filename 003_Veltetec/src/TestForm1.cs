/*
 * Test form on BaseForm; no logic beyond designer layout.
 */
namespace Veltetec
{
    public partial class TestForm1 : Veltetec.oComponent.FormEx.BaseForm
    {
        public TestForm1()
        {
            // Designer control fields stay null until this runs.
            InitializeComponent();
        }
    }
}
