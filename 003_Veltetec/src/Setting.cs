namespace Setting
{
    /// <summary>
    /// 每个相机自带的参数。
    /// </summary>
    public class Params
    {
        /// <summary>
        /// The device path these parameters belong to; empty until a device is recorded.
        /// </summary>
        public string UvcPath { get; set; }

        public Params()
        {
            UvcPath = string.Empty;
        }
    }
}
