/*
 * Runs the main form's camera-settings panel. It switches the selected camera between two
 * sub-channel modes and sends image adjustments to the device. Each adjustment takes one of two
 * routes, chosen by Is_LogonServer. When it is false, the value goes over HTTP to selectIPCam_IP
 * and is retried once on failure. When it is true, the value goes through HHSDK on
 * Select_mServerHandle: the sensor structure is read, changed and written back. Mode switches
 * replace Select_hOpenChannel and Select_mServerHandle, which the SDK-route methods then use. When
 * the code sets a slider or checkbox itself, it detaches that control's handler first so the
 * change is not sent back to the camera.
 */
using System;
using System.Runtime.InteropServices;
using Veltetec.oComponent;


namespace Veltetec
{
    public partial class MainForm
    {
        
//-------靈敏度 高度模式
private void IPCam_BtHeightMode_Click(object sender, EventArgs e)
{
	// Clicking the mode that is already active does nothing, so the channel is not torn down and
	// reopened for no change.
	if(IPCam_Select_nSubChannel == 0) return;
	IPCam_Select_nSubChannel = 0;
	// The old channel is closed and the server logged off before the new login, so two sessions
	// are never held for one camera. The returned codes are kept in a local only.
	HHSDK.HHERR_CODE code = HHSDK.CloseChannel(Select_hOpenChannel);
	if(Select_mServerHandle != IntPtr.Zero)
	{
		code = HHSDK.LogoffServer(Select_mServerHandle);
	}
    ckHeightSnapShot.Visible = false;
	// The image ending in 03 goes on the button of the mode just chosen, and the one ending in 02
	// on the other; the speed handler does the reverse.
	IPCam_BtHeightMode.ImageDefault = oTool.Rs.GetEmbeddedResourceImage("oTool.Resources.ChangeScreen." + "BtHeightMode03.png");
    IPCam_BtHeightMode.Refresh();
 	IPCam_BtSpeedMode.ImageDefault = oTool.Rs.GetEmbeddedResourceImage("oTool.Resources.ChangeScreen." + "BtSpeedMode02.png");
    IPCam_BtSpeedMode.Refresh();
	// Fresh zero handles are passed by ref so that OnLoginIn can fill in the handles of the new
	// session.
	IntPtr hOpenChannel = IntPtr.Zero;
	IntPtr mServerHandle = IntPtr.Zero;
	// The sub-channel must be stored in the camera entry before the call, because OnLoginIn takes
	// it from that entry. Height mode uses 0 and speed mode uses 1.
	mIPCamApc[IPCam_Select_Index].nSubChannel = IPCam_Select_nSubChannel;
	OnLoginIn(mIPCamApc[IPCam_Select_Index].DeviceType, mIPCamApc[IPCam_Select_Index].szIp, mIPCamApc[IPCam_Select_Index].port.ToString(),
		mIPCamApc[IPCam_Select_Index].szDeviceName, mIPCamApc[IPCam_Select_Index].szUserName, mIPCamApc[IPCam_Select_Index].szUserPsw,
		mIPCamApc[IPCam_Select_Index].nSubChannel, 0, ref hOpenChannel, ref mServerHandle, pb_SSKDK0, spEx3.Panel1);
	// The new handles go both into the per-camera entry and into the Select_ fields that the
	// slider handlers use.
	Select_hOpenChannel = mIPCamApc[IPCam_Select_Index].hOpenChannel = hOpenChannel;
	Select_mServerHandle = mIPCamApc[IPCam_Select_Index].mServerHandle = mServerHandle;
	mIPCamApc[IPCam_Select_Index].mVisbleDisplay = true;
}

//-----------速度模式
private void IPCam_BtSpeedMode_Click(object sender, EventArgs e)
{
	// Mirror of the height handler with sub-channel 1. The only other difference is that the
	// height snapshot checkbox is shown here instead of hidden.
	if(IPCam_Select_nSubChannel == 1) return;
	IPCam_Select_nSubChannel = 1;
	HHSDK.HHERR_CODE code = HHSDK.CloseChannel(Select_hOpenChannel);
	if(Select_mServerHandle != IntPtr.Zero)
	{
		code = HHSDK.LogoffServer(Select_mServerHandle);
    }
    ckHeightSnapShot.Visible = true;
	IPCam_BtHeightMode.ImageDefault = oTool.Rs.GetEmbeddedResourceImage("oTool.Resources.ChangeScreen."+"BtHeightMode02.png");
    IPCam_BtHeightMode.Refresh();
	IPCam_BtSpeedMode.ImageDefault = oTool.Rs.GetEmbeddedResourceImage("oTool.Resources.ChangeScreen."+"BtSpeedMode03.png");
    IPCam_BtSpeedMode.Refresh();
	IntPtr hOpenChannel = IntPtr.Zero;
	IntPtr mServerHandle = IntPtr.Zero;
	mIPCamApc[IPCam_Select_Index].nSubChannel = IPCam_Select_nSubChannel;
	OnLoginIn(mIPCamApc[IPCam_Select_Index].DeviceType, mIPCamApc[IPCam_Select_Index].szIp, mIPCamApc[IPCam_Select_Index].port.ToString(),
		mIPCamApc[IPCam_Select_Index].szDeviceName, mIPCamApc[IPCam_Select_Index].szUserName, mIPCamApc[IPCam_Select_Index].szUserPsw,
		mIPCamApc[IPCam_Select_Index].nSubChannel, 0, ref hOpenChannel, ref mServerHandle, pb_SSKDK0, spEx3.Panel1);
	Select_hOpenChannel = mIPCamApc[IPCam_Select_Index].hOpenChannel = hOpenChannel;
	Select_mServerHandle = mIPCamApc[IPCam_Select_Index].mServerHandle = mServerHandle;
	mIPCamApc[IPCam_Select_Index].mVisbleDisplay = true;
}



//------------设备[复位]按钮 ----得到info参数 并设置此参数------
private bool SetVideoParamsAll_To_Defulat(IntPtr mServerHandle, byte isAEC, int expValue, byte isAwb, byte wbR, byte wbG, byte wbB,
	byte BRIGHTNESS, byte HUE, byte CONTRAST,byte SHARPNESS, byte GAMMA, byte SATURATION,
	byte BLCLEVEL, byte ANTIFOG)
{
	// A zero handle means there is no SDK session, so nothing is read or written and the caller
	// gets false.
	if(mServerHandle == IntPtr.Zero)
	{
		return false;
	}
	byte bLimitLen = 0;
	HHSDK.VIDEO_IN_SENSOR_S struSensorCfg=new HHSDK.VIDEO_IN_SENSOR_S();
	// nSize starts as the managed structure size, but GetServerConfig overwrites it together with
	// bLimitLen. Both returned values are passed unchanged to SetServerConfig further down.
	Int32 nSize=Marshal.SizeOf(struSensorCfg);
	HHSDK.HHERR_CODE code = HHSDK.GetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_GET_VI_SENSOR, ref struSensorCfg, out nSize, out bLimitLen);
	if(code != HHSDK.HHERR_CODE.HHERR_SUCCESS)
	{
		return false;
	}

	// These flags mark which fields of the structure the write carries. This set also includes
	// backlight, anti-fog and auto backlight, which SetVideoParamsAll leaves out.
	struSensorCfg.eValidSetting = HHSDK.VIDEO_IN_SENSOR_E.VCT_BRIGHTNESS | HHSDK.VIDEO_IN_SENSOR_E.VCT_HUE | HHSDK.VIDEO_IN_SENSOR_E.VCT_CONTRAST |
		HHSDK.VIDEO_IN_SENSOR_E.VCT_SHARPNESS | HHSDK.VIDEO_IN_SENSOR_E.VCT_GAMMA | HHSDK.VIDEO_IN_SENSOR_E.VCT_SATURATION |
		HHSDK.VIDEO_IN_SENSOR_E.VCT_WB | HHSDK.VIDEO_IN_SENSOR_E.VCT_EXPOSURE | HHSDK. VIDEO_IN_SENSOR_E.VCT_BACKLIGHT_COMP |
		HHSDK.VIDEO_IN_SENSOR_E.VCT_ANTIFOG | HHSDK.VIDEO_IN_SENSOR_E.VCT_AUTOBLC;

	

	// Backlight level and the colour controls are set from the defaults the device reports in the
	// same structure, not from this method's arguments. Anti-fog, auto exposure and auto white
	// balance come from the arguments.
	struSensorCfg.byBlcLevel = (byte)struSensorCfg.byBlcLevelDefault;
	struSensorCfg.byAntiFog = ANTIFOG;
	struSensorCfg.byAutoExposureEx = isAEC;
	struSensorCfg.byAutoAwb = isAwb;

	struSensorCfg.byBrightness = (byte)struSensorCfg.byBrightnessDefault;
	struSensorCfg.byHue = (byte)struSensorCfg.byHueDefault;
	struSensorCfg.byContrast = (byte)struSensorCfg.byContrastDefault;
	struSensorCfg.bySharpness = (byte)struSensorCfg.bySharpnessDefault;
	struSensorCfg.byGamma = (byte)struSensorCfg.byGammaDefault;
	struSensorCfg.bySaturation =(byte)struSensorCfg.bySaturationDefault;

	//-------改变前面调色板的显示 恢复印
    IPCam_teBrightness.TrackValueChaned -= new EventHandler(IPCam_teBrightness_TrackValueChaned);
	IPCam_teBrightness.Value = (int)struSensorCfg.byBrightnessDefault;
	IPCam_teBrightness.TrackValueChaned += new EventHandler(IPCam_teBrightness_TrackValueChaned);
	IPCam_teContrast.TrackValueChaned -= new EventHandler(IPCam_teContrast_TrackValueChaned);
	IPCam_teContrast.Value = (int)struSensorCfg.byContrastDefault;
	IPCam_teContrast.TrackValueChaned += new EventHandler(IPCam_teContrast_TrackValueChaned);
	IPCam_teSaturation.TrackValueChaned -= new EventHandler(IPCam_teSaturation_TrackValueChaned);
	IPCam_teSaturation.Value = (int)struSensorCfg.bySaturationDefault;
	IPCam_teSaturation.TrackValueChaned += new EventHandler(IPCam_teSaturation_TrackValueChaned);
	
	teSHARPNESS.TrackValueChaned -= new EventHandler(videoParam_TeSHARPNESS_TrackValueChaned);
	teSHARPNESS.Value = (int)struSensorCfg.bySharpnessDefault;
	teSHARPNESS.TrackValueChaned += new EventHandler(videoParam_TeSHARPNESS_TrackValueChaned);
	teGAMMA.TrackValueChaned -= new EventHandler(videoParam_TeGamma_TrackValueChaned);
	teGAMMA.Value = (int)struSensorCfg.byGammaDefault;
	teGAMMA.TrackValueChaned += new EventHandler(videoParam_TeGamma_TrackValueChaned);
	
	teBLCLEVEL.TrackValueChaned -= new EventHandler(videoParam_TeBacklightComp_TrackValueChaned);
	teBLCLEVEL.Value =(int) struSensorCfg.byBlcLevelDefault;
	teBLCLEVEL.TrackValueChaned += new EventHandler(videoParam_TeBacklightComp_TrackValueChaned);

	// The whole modified structure goes back in one write using the size and limit values returned
	// by the read.
	code = HHSDK.SetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_SET_VI_SENSOR, ref struSensorCfg, nSize, bLimitLen);
	if(code != HHSDK.HHERR_CODE.HHERR_SUCCESS)
	{
		return false;
	}
	return true;
}

private void IPCam_btDefaultPam_Click(object sender, EventArgs e)
{
	// Only OK goes on to the reset. None, Cancel and the literal 3 return. Because the switch has
	// no default, any other result also falls through to the reset.
	switch (MsgFromIni2((int)MsgType.確定要預設亮度調整值))
	{
		case (int)MsgBtn.None:
			return;
		case (int)MsgBtn.OK:
			break;
		case (int)MsgBtn.Cancel:
			return;
		case 3:
			return;
	}
	Delay(100);
	if (!Is_LogonServer)
	{
		// On the HTTP route, G34K devices use a call that resets the settings and fills the shared
		// fields by ref in one step. That call is repeated once if it returns false.
		if (Pttp_DVS_MACHINE_TYPE_select == DVS_MACHINE_TYPE.G34K)
		{
			//恢复缺省值，并且重新获取参数值
			bool httpReturn =HttpSetAppCameraParamsAll_To_Defulat(selectIPCam_IP, Pttp_DVS_MACHINE_TYPE_select, ref isAec, ref expValue, ref wExpTimeMax, ref isAwb, ref wbR, ref wbG, ref wbB, ref BRIGHTNESS, ref HUE, ref CONTRAST, ref SHARPNESS, ref GAMMA, ref SATURATION,
												 ref AUTOBLC, ref BLCLEVEL, ref ANTIFOG, ref AGCLEVEL);
			Delay(10);
			if (!httpReturn)
			{
				HttpSetAppCameraParamsAll_To_Defulat(selectIPCam_IP, Pttp_DVS_MACHINE_TYPE_select, ref isAec, ref expValue, ref wExpTimeMax, ref isAwb, ref wbR, ref wbG, ref wbB, ref BRIGHTNESS, ref HUE, ref CONTRAST, ref SHARPNESS, ref GAMMA, ref SATURATION,
												 ref AUTOBLC, ref BLCLEVEL, ref ANTIFOG, ref AGCLEVEL);
			}
		}
		else
		{
			// Other devices are reset over HTTP first. The values are then read back through
			// GetVideoParamsAll into the same shared fields that the sliders are loaded from
			// below.
			HttpSetVideoParamsAll_To_Defulat(selectIPCam_IP);
			Delay(1);
			GetVideoParamsAll(mServerHandle, ref isAec, ref expValue, ref wExpTimeMax, ref isAwb, ref wbR, ref wbG, ref wbB, ref BRIGHTNESS, ref HUE, ref CONTRAST, ref SHARPNESS, ref GAMMA, ref SATURATION,
												 ref AUTOBLC, ref BLCLEVEL, ref ANTIFOG, ref AGCLEVEL);
		}
		// After a reset, exposure is shown as automatic: the box is ticked and the exposure slider
		// is disabled, set to the exposure value just read back.
		IPCam_ckExp.CheckedChanged -= new EventHandler(IPCam_ckExp_CheckedChanged);
		IPCam_ckExp.Checked = true;
		IPCam_ckExp.CheckedChanged += new EventHandler(IPCam_ckExp_CheckedChanged);
		IPCam_teExp.TrackValueChaned -= new EventHandler(IPCam_teExp_TrackValueChaned);
		IPCam_teExp.Value = (int)expValue;
		IPCam_teExp.Enabled = false;
		IPCam_teExp.TrackValueChaned += new EventHandler(IPCam_teExp_TrackValueChaned);
	}
	else
	{
		// The SDK route passes fixed arguments. The exposure value 12 passed here is the one shown
		// on the exposure slider a few lines below.
		SetVideoParamsAll_To_Defulat(Select_mServerHandle, 0, 12, 0, 128, 128, 128, 128, 128, 128, 128, 128, 128, 70, 0);
		IPCam_ckExp.CheckedChanged -= new EventHandler(IPCam_ckExp_CheckedChanged);
		IPCam_ckExp.Checked = true;
		IPCam_ckExp.CheckedChanged += new EventHandler(IPCam_ckExp_CheckedChanged);
		IPCam_teExp.TrackValueChaned -= new EventHandler(IPCam_teExp_TrackValueChaned);
		IPCam_teExp.Value = 12;
		IPCam_teExp.Enabled = false;
		IPCam_teExp.TrackValueChaned += new EventHandler(IPCam_teExp_TrackValueChaned);
	}

	#region ---------白平衡-------
	// White balance is shown as automatic on both routes: the box is ticked and R, G and B are set
	// to 128 and locked. With the handler detached, IPCam_ckAwb_CheckedChanged does not run for
	// this change.
	IPCam_ckAwb.CheckedChanged -= new EventHandler(IPCam_ckAwb_CheckedChanged);
	IPCam_ckAwb.Checked = true;
	IPCam_ckAwb.CheckedChanged += new EventHandler(IPCam_ckAwb_CheckedChanged);
	IPCam_teR.TrackValueChaned -= new EventHandler(IPCam_teR_TrackValueChaned);
	IPCam_teR.Value = 128;
	IPCam_teR.Enabled = false;
	IPCam_teR.TrackValueChaned += new EventHandler(IPCam_teR_TrackValueChaned);
	IPCam_teG.TrackValueChaned -= new EventHandler(IPCam_teG_TrackValueChaned);
	IPCam_teG.Value = 128;
	IPCam_teG.Enabled = false;
	IPCam_teG.TrackValueChaned += new EventHandler(IPCam_teG_TrackValueChaned);
	IPCam_teB.TrackValueChaned -= new EventHandler(IPCam_teB_TrackValueChaned);
	IPCam_teB.Value = 128;
	IPCam_teB.Enabled = false;
	IPCam_teB.TrackValueChaned += new EventHandler(IPCam_teB_TrackValueChaned);
	#endregion
	#region----------通用-------
	// Only the HTTP route needs the sliders reloaded here, from the fields filled above. On the
	// SDK route, SetVideoParamsAll_To_Defulat has already set them from the device defaults.
	if (!Is_LogonServer)
	{
 		IPCam_teBrightness.TrackValueChaned -= new EventHandler(IPCam_teBrightness_TrackValueChaned);
		IPCam_teBrightness.Value = (int)BRIGHTNESS;
		IPCam_teBrightness.TrackValueChaned += new EventHandler(IPCam_teBrightness_TrackValueChaned);
		IPCam_teContrast.TrackValueChaned -= new EventHandler(IPCam_teContrast_TrackValueChaned);
		IPCam_teContrast.Value = (int)CONTRAST;
		IPCam_teContrast.TrackValueChaned += new EventHandler(IPCam_teContrast_TrackValueChaned);
		IPCam_teSaturation.TrackValueChaned -= new EventHandler(IPCam_teSaturation_TrackValueChaned);
		IPCam_teSaturation.Value = (int)SATURATION;
		IPCam_teSaturation.TrackValueChaned += new EventHandler(IPCam_teSaturation_TrackValueChaned);

		teSHARPNESS.TrackValueChaned -= new EventHandler(videoParam_TeSHARPNESS_TrackValueChaned);
		teSHARPNESS.Value = (int)SHARPNESS;
		teSHARPNESS.TrackValueChaned += new EventHandler(videoParam_TeSHARPNESS_TrackValueChaned);
		teGAMMA.TrackValueChaned -= new EventHandler(videoParam_TeGamma_TrackValueChaned);
		teGAMMA.Value = (int)GAMMA;
		teGAMMA.TrackValueChaned += new EventHandler(videoParam_TeGamma_TrackValueChaned);
		teBLCLEVEL.TrackValueChaned -= new EventHandler(videoParam_TeBacklightComp_TrackValueChaned);
		teBLCLEVEL.Value = (int)BLCLEVEL;
		teBLCLEVEL.TrackValueChaned += new EventHandler(videoParam_TeBacklightComp_TrackValueChaned);

		CK_ANTIFOG.CheckedChanged -= new EventHandler(videoParam_RdANTIFOG_CheckedChanged);
		CK_ANTIFOG.Checked = false;
		CK_ANTIFOG.CheckedChanged += new EventHandler(videoParam_RdANTIFOG_CheckedChanged);

		CK_ColorToBlack.CheckedChanged -= new EventHandler(CK_ColorToBlack_CheckedChanged);
		CK_ColorToBlack.Checked = false;
		CK_ColorToBlack.CheckedChanged += new EventHandler(CK_ColorToBlack_CheckedChanged);
	}
	else
	{
		// These two boxes keep their handlers attached on this route, so their CheckedChanged
		// handlers run if either box was ticked.
		CK_ANTIFOG.Checked = false;
		CK_ColorToBlack.Checked = false;
	}
	#endregion
}



//-----------------------------------------------------------------------------------
private bool SetVideoParamsAll(IntPtr mServerHandle, byte isAEC, int expValue, byte isAwb, byte wbR, byte wbG, byte wbB, byte BRIGHTNESS, byte HUE, byte CONTRAST,
	byte SHARPNESS, byte GAMMA, byte SATURATION)
{
	// Works like the default reset, but the colour values come from the caller. It returns false
	// on a zero handle or on a failed read or write.
	if(mServerHandle == IntPtr.Zero)
	{
		return false;
	}
	byte bLimitLen = 0;
	HHSDK.VIDEO_IN_SENSOR_S struSensorCfg=new HHSDK.VIDEO_IN_SENSOR_S();;
	Int32 nSize=Marshal.SizeOf(struSensorCfg);
	HHSDK.HHERR_CODE code = HHSDK.GetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_GET_VI_SENSOR, ref struSensorCfg, out nSize, out bLimitLen);
	if(code != HHSDK.HHERR_CODE.HHERR_SUCCESS)
	{
		return false;
	}

	// Backlight, anti-fog and auto backlight are left out of these flags, so only exposure, white
	// balance and the six colour controls are marked.
	struSensorCfg.eValidSetting = HHSDK.VIDEO_IN_SENSOR_E.VCT_BRIGHTNESS | HHSDK.VIDEO_IN_SENSOR_E.VCT_HUE | HHSDK.VIDEO_IN_SENSOR_E.VCT_CONTRAST |
		HHSDK.VIDEO_IN_SENSOR_E.VCT_SHARPNESS | HHSDK. VIDEO_IN_SENSOR_E.VCT_GAMMA | HHSDK.VIDEO_IN_SENSOR_E.VCT_SATURATION | 
		HHSDK.VIDEO_IN_SENSOR_E.VCT_WB | HHSDK.VIDEO_IN_SENSOR_E.VCT_EXPOSURE;

	struSensorCfg.byAutoExposureEx = isAEC;
	struSensorCfg.byAutoAwb = isAwb;

	// Each byte is copied straight in, with no range check. The device keeps the other fields as
	// they were read.
	struSensorCfg.byBrightness = BRIGHTNESS;
	struSensorCfg.byHue = HUE;
	struSensorCfg.byContrast = CONTRAST;
	struSensorCfg.bySharpness = SHARPNESS;
	struSensorCfg.byGamma = GAMMA; 
	struSensorCfg.bySaturation = SATURATION;

	code = HHSDK.SetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_SET_VI_SENSOR, ref struSensorCfg, nSize, bLimitLen);
	if(code != HHSDK.HHERR_CODE.HHERR_SUCCESS)
	{
		return false;
	}
	return true;
}


private void IPCam_teSaturation_TrackValueChaned(object sender, EventArgs e)
{
	// On the HTTP route the slider value is sent as a single saturation parameter, and a failed
	// send is tried exactly once more.
	if(!Is_LogonServer)
	{
		TrackEditBarEx tbSaturation = sender as TrackEditBarEx;
		bool webHttpSinglePara = false;
		// The cast to byte keeps only the low eight bits of the slider value. For example, 255 is
		// sent as 255, but 256 would become 0.
		webHttpSinglePara = HttpSetVideoParameter(selectIPCam_IP, Adjvideoparameter.Saturation, (byte)tbSaturation.Value);
		if (!webHttpSinglePara)
		{
			webHttpSinglePara = HttpSetVideoParameter(selectIPCam_IP, Adjvideoparameter.Saturation, (byte)tbSaturation.Value);
		}
	}
	else
	{
		// On the SDK route nothing is sent until a session handle exists. SetVideoParamsSaturation
		// does not check the handle itself.
		if(Select_mServerHandle == IntPtr.Zero) return;
		TrackEditBarEx tbSaturation = sender as TrackEditBarEx;
		SetVideoParamsSaturation(Select_mServerHandle, (byte)tbSaturation.Value);
	}
}

/// <summary>
/// Reads the full sensor structure, marks only saturation in eValidSetting, and writes back only if
/// the value differs. It returns true both when a write succeeds and when no write was needed.
/// </summary>
private bool SetVideoParamsSaturation(IntPtr mServerHandle, byte Saturation)
{
	HHSDK.VIDEO_IN_SENSOR_S struSensorCfg=new HHSDK.VIDEO_IN_SENSOR_S();
	Int32 nSize=Marshal.SizeOf(struSensorCfg);
	byte bLimitLen = 0;
	HHSDK.HHERR_CODE code = HHSDK.GetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_GET_VI_SENSOR, ref struSensorCfg, out nSize, out bLimitLen);
	if(code != HHSDK.HHERR_CODE.HHERR_SUCCESS)
	{
		return false;
	}

	struSensorCfg.eValidSetting = HHSDK.VIDEO_IN_SENSOR_E.VCT_SATURATION;
	// If the device already holds this value, the write is skipped. For example, a slider dragged
	// back to 128 while the device is at 128 sends nothing.
	if(struSensorCfg.bySaturation == Saturation) return true;
	struSensorCfg.bySaturation = Saturation;
	code = HHSDK.SetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_SET_VI_SENSOR, ref struSensorCfg, nSize, bLimitLen);
	if(code != HHSDK.HHERR_CODE.HHERR_SUCCESS)
	{
		return false;
	}
	return true;
}

private void IPCam_teContrast_TrackValueChaned(object sender, EventArgs e)
{
	// Same two-route pattern as saturation, carrying the contrast parameter instead.
	if(!Is_LogonServer)
	{
		TrackEditBarEx tbContrast = sender as TrackEditBarEx;
		bool webHttpSinglePara = false;
		webHttpSinglePara = HttpSetVideoParameter(selectIPCam_IP, Adjvideoparameter.Contrast, (byte)tbContrast.Value);
		if (!webHttpSinglePara)
		{
			webHttpSinglePara = HttpSetVideoParameter(selectIPCam_IP, Adjvideoparameter.Contrast, (byte)tbContrast.Value);
		}
	}
	else
	{
		if(Select_mServerHandle == IntPtr.Zero) return;
		TrackEditBarEx tbContrast = sender as TrackEditBarEx;
		SetVideoParamsContrast(Select_mServerHandle, (byte)tbContrast.Value);
	}
}

/// <summary>
/// Same read, compare and write sequence as SetVideoParamsSaturation, applied to the contrast byte.
/// It also relies on its caller to check the handle.
/// </summary>
private bool SetVideoParamsContrast(IntPtr mServerHandle, byte Contrast)
{
	HHSDK.VIDEO_IN_SENSOR_S struSensorCfg=new HHSDK.VIDEO_IN_SENSOR_S();
	Int32 nSize=Marshal.SizeOf(struSensorCfg);
	byte bLimitLen = 0;
	HHSDK.HHERR_CODE code = HHSDK.GetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_GET_VI_SENSOR, ref struSensorCfg, out nSize, out bLimitLen);
	if(code != HHSDK.HHERR_CODE.HHERR_SUCCESS)
	{
		return false;
	}

	struSensorCfg.eValidSetting = HHSDK.VIDEO_IN_SENSOR_E.VCT_CONTRAST;
	if(struSensorCfg.byContrast == Contrast) return true;
	struSensorCfg.byContrast = Contrast;
	code = HHSDK.SetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_SET_VI_SENSOR, ref struSensorCfg, nSize, bLimitLen);
	if(code != HHSDK.HHERR_CODE.HHERR_SUCCESS)
	{
		return false;
	}
	return true;
}

private void IPCam_teBrightness_TrackValueChaned(object sender, EventArgs e)
{
	// Same two-route pattern as saturation, carrying the brightness parameter instead.
	if(!Is_LogonServer)
	{
		TrackEditBarEx tbBrightness = sender as TrackEditBarEx;
		bool webHttpSinglePara = false;
		webHttpSinglePara = HttpSetVideoParameter(selectIPCam_IP, Adjvideoparameter.Brightness, (byte)tbBrightness.Value);
		if (!webHttpSinglePara)
		{
			webHttpSinglePara = HttpSetVideoParameter(selectIPCam_IP, Adjvideoparameter.Brightness, (byte)tbBrightness.Value);
		}
	}
	else
	{
		if(Select_mServerHandle == IntPtr.Zero) return;
		TrackEditBarEx tbBrightness = sender as TrackEditBarEx;
		SetVideoParamsBrightness(Select_mServerHandle, (byte)tbBrightness.Value);
	}
}

private bool SetVideoParamsBrightness(IntPtr mServerHandle, byte Brightness)
{
	// Unlike the saturation and contrast setters, this one checks the handle itself and returns
	// false on zero.
	if(mServerHandle == IntPtr.Zero) return false;
	HHSDK.VIDEO_IN_SENSOR_S struSensorCfg=new HHSDK.VIDEO_IN_SENSOR_S();
	Int32 nSize=Marshal.SizeOf(struSensorCfg);
	byte bLimitLen = 0;
	HHSDK.HHERR_CODE code = HHSDK.GetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_GET_VI_SENSOR, ref struSensorCfg, out nSize, out bLimitLen);
	if(code != HHSDK.HHERR_CODE.HHERR_SUCCESS)
	{
		return false;
	}

	struSensorCfg.eValidSetting = HHSDK.VIDEO_IN_SENSOR_E.VCT_BRIGHTNESS;
	if(struSensorCfg.byBrightness == Brightness) return true;
	struSensorCfg.byBrightness = Brightness;
	code = HHSDK.SetServerConfig(mServerHandle, HHSDK.HHCMD_NET.NETCMD_SET_VI_SENSOR, ref struSensorCfg, nSize, bLimitLen);
	if(code != HHSDK.HHERR_CODE.HHERR_SUCCESS)
	{
		return false;
	}
	return true;
}

private void IPCam_teB_TrackValueChaned(object sender, EventArgs e)
{
	// The HTTP route sends the raw slider value of the blue gain and returns, so the SDK call
	// below runs only when logged on to the server.
	if (!Is_LogonServer)
	{
		bool webHttpWb = false;
		webHttpWb = HttpSetManualWb_Adj(selectIPCam_IP, AdjWb_Mode.WB_B, IPCam_teB.Value);
		if (!webHttpWb)
		{
			webHttpWb = HttpSetManualWb_Adj(selectIPCam_IP, AdjWb_Mode.WB_B, IPCam_teB.Value);
		}
		return;
	}
	TrackEditBarEx tbWBB = sender as TrackEditBarEx;
	// The slider value goes in the fifth argument. The red and green positions hold the same
	// constant that the R and G handlers use for the channels they leave alone.
	SetVideoParamsAWB(6, 1, 7777, 7777, tbWBB.Value);
}

private void IPCam_teG_TrackValueChaned(object sender, EventArgs e)
{
	if (!Is_LogonServer)
	{
		bool webHttpWb = false;
		webHttpWb = HttpSetManualWb_Adj(selectIPCam_IP, AdjWb_Mode.WB_G, IPCam_teG.Value);
		if (!webHttpWb)
		{
			webHttpWb = HttpSetManualWb_Adj(selectIPCam_IP, AdjWb_Mode.WB_G, IPCam_teG.Value);
		}
		return;
	}
	TrackEditBarEx tbWBG= sender as TrackEditBarEx;
	// Same call shape as the blue handler, with the slider value in the fourth argument.
	SetVideoParamsAWB(6, 1, 7777, tbWBG.Value, 7777);
}

/// <summary>
/// Scales a slider value up to the device gain by multiplying by 16; 128 becomes 2048. The ushort
/// cast wraps any result above 65535, so inputs above 4095 do not map back.
/// </summary>
private ushort mAWBIntToUshort(int awbValue)
{
 	ushort awbUshort = (ushort)(awbValue * 16);
	return awbUshort;
}

/// <summary>
/// Inverse of the scaling above using integer division, which truncates. For example, 2048 gives
/// 128 and 2063 also gives 128.
/// </summary>
private int mAWBUshortToInt(ushort awbValue)
{
 	int awbInt = awbValue / 16;
	return awbInt;
}

private void IPCam_teR_TrackValueChaned(object sender, EventArgs e)
{
	if (!Is_LogonServer)
	{
		bool webHttpWb = false;
		webHttpWb = HttpSetManualWb_Adj(selectIPCam_IP, AdjWb_Mode.WB_R, IPCam_teR.Value);
		if (!webHttpWb)
		{
			webHttpWb = HttpSetManualWb_Adj(selectIPCam_IP, AdjWb_Mode.WB_R, IPCam_teR.Value);
		}
		return;
	}

	TrackEditBarEx tbWBR = sender as TrackEditBarEx;
	// Same call shape as the other gain handlers, with the slider value in the third argument.
	SetVideoParamsAWB(6, 1, tbWBR.Value, 7777, 7777);
}

private void IPCam_ckAwb_CheckedChanged(object sender, EventArgs e)
{
	// On the HTTP route the checkbox is disabled and repainted right away, so it cannot be toggled
	// again while the slow calls and waits below block the UI thread.
	if (!Is_LogonServer)
	{
		System.Windows.Forms.CheckBox ckbox = sender as System.Windows.Forms.CheckBox;
		ckbox.Enabled = false;
		ckbox.Refresh();		

		if (ckbox.Checked)
		{
			bool webHttpWb = false;
			// A ticked box sends 0 and an unticked box sends 1, on both routes. Only the ticked
			// case locks the gain sliders.
			webHttpWb = HttpSetAutoWb(selectIPCam_IP, 0);
			if (!webHttpWb)
			{
				webHttpWb = HttpSetAutoWb(selectIPCam_IP, 0);
			}
			IPCam_teR.Enabled = IPCam_teG.Enabled = IPCam_teB.Enabled = false;
			DelaySeconds(2);
		}
		else
		{
			DelaySeconds(2);
			bool webHttpWb = false;
			webHttpWb = HttpSetAutoWb(selectIPCam_IP, 1);
			if (!webHttpWb)
			{
				webHttpWb = HttpSetAutoWb(selectIPCam_IP, 1);
			}
			// After switching to manual, the current gains are read back into the shared fields,
			// retried once on failure. This lets the sliders start from what the device is
			// actually using.
			webHttpWb = HttpGetWB(selectIPCam_IP, ref isAwb, ref wbR, ref wbG, ref wbB);
			if (!webHttpWb)
			{
				webHttpWb = HttpGetWB(selectIPCam_IP, ref isAwb, ref wbR, ref wbG, ref wbB);
			}
			IPCam_teR.TrackValueChaned -= new EventHandler(IPCam_teR_TrackValueChaned);
			// Device gains are divided by 16 to get slider units. The handlers stay detached so
			// that loading the sliders does not send the values straight back.
			int valueWbInt = mAWBUshortToInt(wbR);
			IPCam_teR.Value = valueWbInt;
			IPCam_teR.TrackValueChaned += new EventHandler(IPCam_teR_TrackValueChaned);
			IPCam_teG.TrackValueChaned -= new EventHandler(IPCam_teG_TrackValueChaned);
			valueWbInt = mAWBUshortToInt(wbG);
			IPCam_teG.Value = valueWbInt;
			IPCam_teG.TrackValueChaned += new EventHandler(IPCam_teG_TrackValueChaned);
			IPCam_teB.TrackValueChaned -= new EventHandler(IPCam_teB_TrackValueChaned);
			valueWbInt = mAWBUshortToInt(wbB);
			IPCam_teB.Value = valueWbInt;
			IPCam_teB.TrackValueChaned += new EventHandler(IPCam_teB_TrackValueChaned);
			IPCam_teR.Enabled = IPCam_teG.Enabled = IPCam_teB.Enabled = true;
			// Leaving automatic white balance also unticks the exposure checkbox of videoParam.
			videoParam.CkExposure.Checked = false;
		}
		// The checkbox is re-enabled on both branches before returning, so the SDK block below
		// never runs on this route.
		ckbox.Enabled = true;
		return;
	}


	// The SDK route uses the same 0 for ticked and 1 for unticked, and sends only the mode, with
	// the constant in all three gain positions.
	System.Windows.Forms.CheckBox cb = sender as System.Windows.Forms.CheckBox;
	if(cb.Checked)
	{
		SetVideoParamsAWB(6, 0, 7777, 7777, 7777);
		IPCam_teR.Enabled = IPCam_teG.Enabled = IPCam_teB.Enabled = false;
	}
	else
	{
		SetVideoParamsAWB(6, 1, 7777, 7777, 7777);
		IPCam_teR.Enabled = IPCam_teG.Enabled = IPCam_teB.Enabled = true;
	}
}
}
}
