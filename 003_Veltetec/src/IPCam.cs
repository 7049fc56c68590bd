using System;

namespace Veltetec
{
    /// <summary>
    /// 网络相机的机型。
    /// </summary>
    public enum DVS_MACHINE_TYPE
    {
        HH5001C,
        G34K,
    }

    /// <summary>
    /// 搜索到的一台网络相机 (mIPCamApc / mLostIPCam 的元素)。
    /// </summary>
    public class IPCam
    {
        /// <summary>
        /// A new instance has DeviceType HH5001C, the first enum value.
        /// </summary>
        public DVS_MACHINE_TYPE DeviceType;     //设备类型
        public bool bDecodeDevice;              //是否是解码的通道
        public bool bChannel;                   //这是DVS包含通道结点
        public string szIp;                     //ip
        public int port;                        //端口
        public string szDeviceName;             //设备名称
        public int dwDeviceID;                  //设备ID
        public string szUserName;               //用户名
        public string szUserPsw;                //用户密码
        public string DisplayUserName;          //显示的名称
        public int nSubChannel;                 //码流: 0 主码流, 1 子码流
        public int ScreenNo;                    //显示在第几个画面
        /// <summary>
        /// IntPtr.Zero in a new instance, as is mServerHandle.
        /// </summary>
        public IntPtr hOpenChannel;             //打开的通道句柄
        public IntPtr mServerHandle;            //登录句柄
        public bool mVisbleDisplay;             //是否正在显示
    }
}
