/*
 * Groups seven ComboBox references into one object so they can be passed around together.
 */
using System.Windows.Forms;

namespace Veltetec
{
    public class CamUiCtl
    {
        public ComboBox cbUvcEnum { get; set; }
        public ComboBox cbPreFormat { get; set; }
        public ComboBox cbPreviewRes { get; set; }
        public ComboBox cbSnapFormat { get; set; }
        public ComboBox cbSnapRes { get; set; }
        public ComboBox cbUacEnum { get; set; }
        public ComboBox cbVcmEnum { get; set; }

        /// <summary>
        /// The empty constructor leaves every property null, so callers must assign each combo box
        /// before use.
        /// </summary>
        public CamUiCtl()
        { }
    }
}
