namespace Veltetec
{
    /// <summary>
    /// 本产品版本的相机序列号表 (ListCams.SnList 的表)。
    /// </summary>
    public static class SNList
    {
        /// <summary>
        /// The serial table of the running product edition: the same choice that
        /// ListCams.EnumVideoDevice makes for naming cameras.
        /// </summary>
        public static ListCams.SnList[] DevSN
        {
            get
            {
                string product = System.Windows.Forms.Application.ProductName;
                if (product == "SelneZo Capture")
                    return ListCams.SnList.SelneZoCaptureSnList;
                if (product == "Symerix Pro")
                    return ListCams.SnList.SymerixSnList;
                if (product == "Symerix Pro.A" || product == "Symerix Pro.A4")
                    return ListCams.SnList.Symerix_ASnList;
                return ListCams.SnList.MicroCaptureSnList;
            }
        }
    }
}
