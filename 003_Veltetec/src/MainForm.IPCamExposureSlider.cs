/*
 * Handles exposure control for the selected IP camera. When the exposure track bar moves, its
 * value goes to the camera over HTTP by IP address or, when logged on to a server, through the SDK
 * on the selected server handle. The reader asks the server for the sensor configuration, returns
 * the auto-exposure flag, and maps the maximum exposure time onto a step from 1 to 14.
 */
using System;
using System.Media;
using System.Windows.Forms;
using System.Timers;

using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Xml.Serialization;

using Microsoft.Office.Interop.Outlook;

using Veltetec.oComponent;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
		#region "泰文方法"
		/// <summary>
		/// 鏡頭曝光速度調整響程序
		/// </summary>
		private void IPCam_teExp_TrackValueChaned(object sender, EventArgs e)
		{
			// Without a server logon, the camera is addressed by its IP instead of an SDK handle.
			if (!Is_LogonServer)
			{
				var ex = sender as TrackEditBarEx;
				// The track bar value is narrowed to ushort before it is sent.
				HttpSetExp(selectIPCam_IP, 1, (ushort)ex.Value);
			}
			else
			{
				// A zero handle means no server connection is selected, so the change is dropped
				// without feedback.
				if (Select_mServerHandle == IntPtr.Zero)
				{
					return;
				}

				var ex = sender as TrackEditBarEx;
				SetVideoParamsExposure(Select_mServerHandle, 1, (ushort)ex.Value, true);
			}

        }
        /// <summary>
        /// 获得摄像机的当前曝光方式和当前分度 false失败 true成功
        /// </summary>
        private bool GetVideoParamsExposure(IntPtr mServerHandle, ref byte isAEC, ref int expValue)
		{
			// Returning false here leaves both ref outputs as the caller passed them.
			if (mServerHandle == IntPtr.Zero)
			{
				return false;
			}

			//定义变量;
			byte byGetStatus = 0;
			HHSDK.VIDEO_IN_SENSOR_S s_VIDEO_IN_Sensor = new HHSDK.VIDEO_IN_SENSOR_S();
			//结构体大小;
			int ddSize = Marshal.SizeOf(s_VIDEO_IN_Sensor);

			//向服务器发送查询GET_VI_SENSOR; 
			var r = HHSDK.GetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_GET_VI_SENSOR, ref s_VIDEO_IN_Sensor, out ddSize, out byGetStatus);
			// On any SDK error code the outputs are likewise left unchanged.
			if (r != HHSDK.HHERR_CODE.HHERR_SUCCESS)
			{
				return false;
			}

            s_VIDEO_IN_Sensor.eValidSetting = (HHSDK.VIDEO_IN_SENSOR_E)67239936;

            isAEC = s_VIDEO_IN_Sensor.byAutoExposureEx;
            // Bands are 100 wide up to 1000 (steps 1 to 10, with 0 included in step 1), then
            // wider: 1001–2000 is 11, 2001–3000 is 12, 3001–5000 is 13, 5001–8000 is 14. For
            // example, 1500 gives 11. Above 8000 no branch matches and expValue keeps its incoming
            // value.
            if (s_VIDEO_IN_Sensor.wExpTimeMax >= 0 && s_VIDEO_IN_Sensor.wExpTimeMax <= 100)
			{
				expValue = 1;
			}
			else if (s_VIDEO_IN_Sensor.wExpTimeMax > 100 && s_VIDEO_IN_Sensor.wExpTimeMax <= 200)
			{
				expValue = 2;
			}
			else if (s_VIDEO_IN_Sensor.wExpTimeMax > 200 && s_VIDEO_IN_Sensor.wExpTimeMax <= 300)
			{
				expValue = 3;
			}
			else if (s_VIDEO_IN_Sensor.wExpTimeMax > 300 && s_VIDEO_IN_Sensor.wExpTimeMax <= 400)
			{
				expValue = 4;
			}
			else if (s_VIDEO_IN_Sensor.wExpTimeMax > 400 && s_VIDEO_IN_Sensor.wExpTimeMax <= 500)
			{
				expValue = 5;
			}
            else if (s_VIDEO_IN_Sensor.wExpTimeMax > 500 && s_VIDEO_IN_Sensor.wExpTimeMax <= 600)
            {
                expValue = 6;
            }
            else if (s_VIDEO_IN_Sensor.wExpTimeMax > 600 && s_VIDEO_IN_Sensor.wExpTimeMax <= 700)
            {
                expValue = 7;
            }
            else if (s_VIDEO_IN_Sensor.wExpTimeMax > 700 && s_VIDEO_IN_Sensor.wExpTimeMax <= 800)
            {
                expValue = 8;
            }
            else if (s_VIDEO_IN_Sensor.wExpTimeMax > 800 && s_VIDEO_IN_Sensor.wExpTimeMax <= 900)
            {
                expValue = 9;
            }
            else if (s_VIDEO_IN_Sensor.wExpTimeMax > 900 && s_VIDEO_IN_Sensor.wExpTimeMax <= 1000)
            {
                expValue = 10;
            }
            else if (s_VIDEO_IN_Sensor.wExpTimeMax > 1000 && s_VIDEO_IN_Sensor.wExpTimeMax <= 2000)
            {
                expValue = 11;
            }
            else if (s_VIDEO_IN_Sensor.wExpTimeMax > 2000 && s_VIDEO_IN_Sensor.wExpTimeMax <= 3000)
            {
                expValue = 12;
            }
            else if (s_VIDEO_IN_Sensor.wExpTimeMax > 3000 && s_VIDEO_IN_Sensor.wExpTimeMax <= 5000)
            {
                expValue = 13;
            }
            else if (s_VIDEO_IN_Sensor.wExpTimeMax > 5000 && s_VIDEO_IN_Sensor.wExpTimeMax <= 8000)
            {
                expValue = 14;
            }

            // True only means the query succeeded, even when no exposure band matched.
            return true;
		}

        #endregion
    }
}
