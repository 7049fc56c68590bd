namespace Veltetec
{
    /// <summary>
    /// 程序工作模式。数值与主窗体标签页的序号一致 (TabBarSelectedIndex = (int)frame.AppMode)。
    /// </summary>
    public enum AppMode
    {
        /// <summary>实时预览</summary>
        Preview = 0,
        /// <summary>文档/图片浏览</summary>
        Doc = 1,
    }

    /// <summary>
    /// 主标签页。数值是 tabBar.SelectedIndex。
    /// </summary>
    public enum MainTabStatus
    {
        Preview = 0,
    }

    /// <summary>
    /// 视频工具页。数值是 VideoTool.SelectedIndex (也是 tabPage 的页序号)。
    /// </summary>
    public enum VideoToolType
    {
        /// <summary>视频参数页 (VideoTool 第一个按钮)</summary>
        VideoParam = 0,
    }

    /// <summary>
    /// 消息框编号, 即语言文件 [MessageBox] 段的键 (MsgFromIni2)。
    /// </summary>
    public enum MsgType
    {
        /// <summary>恢复默认视频参数前的确认 (IP 相机的同一按钮用的也是 77)</summary>
        確定要預設亮度調整值 = 77,
    }

    /// <summary>
    /// 消息框按下的按钮, 与 System.Windows.Forms.DialogResult 的数值相同。
    /// </summary>
    public enum MsgBtn
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        No = 7,
    }

    /// <summary>
    /// mouse_event 的 dwFlags (MOUSEEVENTF_*)。
    /// </summary>
    public enum SendInputEventType
    {
        LeftDown = 0x0002,
        LeftUp = 0x0004,
    }
}
