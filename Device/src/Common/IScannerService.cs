using System;
using Android.Runtime;

namespace Device.Common {
	// The members of device.common.IScannerService that its other piece lacks, taken from
	// IScannerServiceInvoker, which implements the whole interface and whose handlers call them.
	public partial interface IScannerService : global::Android.OS.IInterface {

		[global::Android.Runtime.Register ("aDecodeAPIDeinit", "()V", "GetADecodeAPIDeinitHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeAPIDeinit ();

		[global::Android.Runtime.Register ("aDecodeAPIGetVersion", "()I", "GetADecodeAPIGetVersionHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeAPIGetVersion ();

		[global::Android.Runtime.Register ("aDecodeAPIInit", "()V", "GetADecodeAPIInitHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeAPIInit ();

		[global::Android.Runtime.Register ("aDecodeGetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V", "GetADecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeGetCustomIntentConfig (global::Device.Common.CustomIntentConfig? p0);

		[global::Android.Runtime.Register ("aDecodeGetDecodeDelay", "()I", "GetADecodeGetDecodeDelayHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetDecodeDelay ();

		[global::Android.Runtime.Register ("aDecodeGetDecodeEnable", "()I", "GetADecodeGetDecodeEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetDecodeEnable ();

		[global::Android.Runtime.Register ("aDecodeGetDecodeMode", "()I", "GetADecodeGetDecodeModeHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetDecodeMode ();

		[global::Android.Runtime.Register ("aDecodeGetDefaultEnable", "()I", "GetADecodeGetDefaultEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetDefaultEnable ();

		[global::Android.Runtime.Register ("aDecodeGetDriverVersion", "()Ljava/lang/String;", "GetADecodeGetDriverVersionHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string ADecodeGetDriverVersion ();

		[global::Android.Runtime.Register ("aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V", "GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeGetEngineConfig (global::Device.Common.EngineConfig? p0);

		[global::Android.Runtime.Register ("aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeGetExposureSettings (global::Device.Common.ExposureSettings? p0);

		[global::Android.Runtime.Register ("aDecodeGetFocusType", "()Ljava/lang/String;", "GetADecodeGetFocusTypeHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string ADecodeGetFocusType ();

		[global::Android.Runtime.Register ("aDecodeGetGroupSeparator", "()I", "GetADecodeGetGroupSeparatorHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetGroupSeparator ();

		[global::Android.Runtime.Register ("aDecodeGetIllumLevel", "()I", "GetADecodeGetIllumLevelHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetIllumLevel ();

		[global::Android.Runtime.Register ("aDecodeGetIllumOn", "()I", "GetADecodeGetIllumOnHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetIllumOn ();

		[global::Android.Runtime.Register ("aDecodeGetImagerPower", "()I", "GetADecodeGetImagerPowerHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetImagerPower ();

		[global::Android.Runtime.Register ("aDecodeGetIntercharacterGapSize", "()I", "GetADecodeGetIntercharacterGapSizeHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetIntercharacterGapSize ();

		[global::Android.Runtime.Register ("aDecodeGetInverse1DMode", "()I", "GetADecodeGetInverse1DModeHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetInverse1DMode ();

		[global::Android.Runtime.Register ("aDecodeGetLaserFocusEnable", "()I", "GetADecodeGetLaserFocusEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetLaserFocusEnable ();

		[global::Android.Runtime.Register ("aDecodeGetLastError", "()I", "GetADecodeGetLastErrorHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetLastError ();

		[global::Android.Runtime.Register ("aDecodeGetLedEnable", "()I", "GetADecodeGetLedEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetLedEnable ();

		[global::Android.Runtime.Register ("aDecodeGetLinearSecurityLevel", "()I", "GetADecodeGetLinearSecurityLevelHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetLinearSecurityLevel ();

		[global::Android.Runtime.Register ("aDecodeGetModuleName", "()Ljava/lang/String;", "GetADecodeGetModuleNameHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string ADecodeGetModuleName ();

		[global::Android.Runtime.Register ("aDecodeGetModuleType", "()I", "GetADecodeGetModuleTypeHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetModuleType ();

		[global::Android.Runtime.Register ("aDecodeGetModuleVersion", "()Ljava/lang/String;", "GetADecodeGetModuleVersionHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string ADecodeGetModuleVersion ();

		[global::Android.Runtime.Register ("aDecodeGetMultiScanNumber", "()I", "GetADecodeGetMultiScanNumberHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetMultiScanNumber ();

		[global::Android.Runtime.Register ("aDecodeGetMultiScanSeparator", "()C", "GetADecodeGetMultiScanSeparatorHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		char ADecodeGetMultiScanSeparator ();

		[global::Android.Runtime.Register ("aDecodeGetMultipleConfirm", "()I", "GetADecodeGetMultipleConfirmHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetMultipleConfirm ();

		[global::Android.Runtime.Register ("aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeGetOCRTemplates (global::Device.Common.OCRProperty p0);

		[global::Android.Runtime.Register ("aDecodeGetPEWEnable", "()I", "GetADecodeGetPEWEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetPEWEnable ();

		[global::Android.Runtime.Register ("aDecodeGetPSOCVersion", "()Ljava/lang/String;", "GetADecodeGetPSOCVersionHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string ADecodeGetPSOCVersion ();

		[global::Android.Runtime.Register ("aDecodeGetParameter", "(I)I", "GetADecodeGetParameter_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetParameter (int p0);

		[global::Android.Runtime.Register ("aDecodeGetParameterEx", "([I[I)I", "GetADecodeGetParameterEx_arrayIarrayIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetParameterEx (int[] p0, int[] p1);

		[global::Android.Runtime.Register ("aDecodeGetPhoneDisplayMode", "()I", "GetADecodeGetPhoneDisplayModeHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetPhoneDisplayMode ();

		[global::Android.Runtime.Register ("aDecodeGetPostfix", "()Ljava/lang/String;", "GetADecodeGetPostfixHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string ADecodeGetPostfix ();

		[global::Android.Runtime.Register ("aDecodeGetPostfixEnable", "()I", "GetADecodeGetPostfixEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetPostfixEnable ();

		[global::Android.Runtime.Register ("aDecodeGetPowerSaveMode", "()I", "GetADecodeGetPowerSaveModeHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetPowerSaveMode ();

		[global::Android.Runtime.Register ("aDecodeGetPowerSaveTimeOut", "()I", "GetADecodeGetPowerSaveTimeOutHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetPowerSaveTimeOut ();

		[global::Android.Runtime.Register ("aDecodeGetPrefix", "()Ljava/lang/String;", "GetADecodeGetPrefixHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string ADecodeGetPrefix ();

		[global::Android.Runtime.Register ("aDecodeGetPrefixEnable", "()I", "GetADecodeGetPrefixEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetPrefixEnable ();

		[global::Android.Runtime.Register ("aDecodeGetRedundancyLevel", "()I", "GetADecodeGetRedundancyLevelHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetRedundancyLevel ();

		[global::Android.Runtime.Register ("aDecodeGetResult", "(Ldevice/common/DecodeResult;)V", "GetADecodeGetResult_Ldevice_common_DecodeResult_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeGetResult (global::Device.Common.DecodeResult p0);

		[global::Android.Runtime.Register ("aDecodeGetResultAimIdEnable", "()I", "GetADecodeGetResultAimIdEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetResultAimIdEnable ();

		[global::Android.Runtime.Register ("aDecodeGetResultSymIdEnable", "()I", "GetADecodeGetResultSymIdEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetResultSymIdEnable ();

		[global::Android.Runtime.Register ("aDecodeGetResultType", "()I", "GetADecodeGetResultTypeHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetResultType ();

		[global::Android.Runtime.Register ("aDecodeGetSameReadDataValidation", "()I", "GetADecodeGetSameReadDataValidationHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetSameReadDataValidation ();

		[global::Android.Runtime.Register ("aDecodeGetScanAngle", "()I", "GetADecodeGetScanAngleHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetScanAngle ();

		[global::Android.Runtime.Register ("aDecodeGetScanImageMode", "()I", "GetADecodeGetScanImageModeHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetScanImageMode ();

		[global::Android.Runtime.Register ("aDecodeGetScanKeyStartUp", "()I", "GetADecodeGetScanKeyStartUpHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetScanKeyStartUp ();

		[global::Android.Runtime.Register ("aDecodeGetSecurityLevel", "()I", "GetADecodeGetSecurityLevelHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetSecurityLevel ();

		[global::Android.Runtime.Register ("aDecodeGetSerialNumber", "()Ljava/lang/String;", "GetADecodeGetSerialNumberHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string ADecodeGetSerialNumber ();

		[global::Android.Runtime.Register ("aDecodeGetStyle", "(Ldevice/common/StyleConfig;I)V", "GetADecodeGetStyle_Ldevice_common_StyleConfig_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeGetStyle (global::Device.Common.StyleConfig p0, int p1);

		[global::Android.Runtime.Register ("aDecodeGetStyleTotalCount", "()I", "GetADecodeGetStyleTotalCountHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetStyleTotalCount ();

		[global::Android.Runtime.Register ("aDecodeGetSupport2D", "()I", "GetADecodeGetSupport2DHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetSupport2D ();

		[global::Android.Runtime.Register ("aDecodeGetTerminator", "()I", "GetADecodeGetTerminatorHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetTerminator ();

		[global::Android.Runtime.Register ("aDecodeGetTriggerEnable", "()I", "GetADecodeGetTriggerEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetTriggerEnable ();

		[global::Android.Runtime.Register ("aDecodeGetTriggerInterval", "()I", "GetADecodeGetTriggerIntervalHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetTriggerInterval ();

		[global::Android.Runtime.Register ("aDecodeGetTriggerMode", "()I", "GetADecodeGetTriggerModeHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetTriggerMode ();

		[global::Android.Runtime.Register ("aDecodeGetTriggerTimeout", "()I", "GetADecodeGetTriggerTimeoutHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetTriggerTimeout ();

		[global::Android.Runtime.Register ("aDecodeGetVibratorEnable", "()I", "GetADecodeGetVibratorEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetVibratorEnable ();

		[global::Android.Runtime.Register ("aDecodeGetVibratorFailInterval", "()I", "GetADecodeGetVibratorFailIntervalHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetVibratorFailInterval ();

		[global::Android.Runtime.Register ("aDecodeGetVibratorSuccessInterval", "()I", "GetADecodeGetVibratorSuccessIntervalHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetVibratorSuccessInterval ();

		[global::Android.Runtime.Register ("aDecodeImageCapture", "([B)I", "GetADecodeImageCapture_arrayBHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeImageCapture (byte[] p0);

		[global::Android.Runtime.Register ("aDecodeImageCaptureGetHeight", "()I", "GetADecodeImageCaptureGetHeightHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeImageCaptureGetHeight ();

		[global::Android.Runtime.Register ("aDecodeImageCaptureGetWidth", "()I", "GetADecodeImageCaptureGetWidthHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeImageCaptureGetWidth ();

		[global::Android.Runtime.Register ("aDecodeImageGetLightMode", "()I", "GetADecodeImageGetLightModeHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeImageGetLightMode ();

		[global::Android.Runtime.Register ("aDecodeImageSetLightMode", "(I)V", "GetADecodeImageSetLightMode_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeImageSetLightMode (int p0);

		[global::Android.Runtime.Register ("aDecodeImageStreamGetHeight", "()I", "GetADecodeImageStreamGetHeightHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeImageStreamGetHeight ();

		[global::Android.Runtime.Register ("aDecodeImageStreamGetWidth", "()I", "GetADecodeImageStreamGetWidthHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeImageStreamGetWidth ();

		[global::Android.Runtime.Register ("aDecodeImageStreamInit", "()Z", "GetADecodeImageStreamInitHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		bool ADecodeImageStreamInit ();

		[global::Android.Runtime.Register ("aDecodeImageStreamInitEx", "(Landroid/graphics/Rect;I)Z", "GetADecodeImageStreamInitEx_Landroid_graphics_Rect_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		bool ADecodeImageStreamInitEx (global::Android.Graphics.Rect? p0, int p1);

		[global::Android.Runtime.Register ("aDecodeImageStreamRead", "([B)I", "GetADecodeImageStreamRead_arrayBHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeImageStreamRead (byte[] p0);

		[global::Android.Runtime.Register ("aDecodeImageStreamStart", "()Z", "GetADecodeImageStreamStartHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		bool ADecodeImageStreamStart ();

		[global::Android.Runtime.Register ("aDecodeImageStreamStop", "()Z", "GetADecodeImageStreamStopHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		bool ADecodeImageStreamStop ();

		[global::Android.Runtime.Register ("aDecodeImageTestMode", "(Z)V", "GetADecodeImageTestMode_ZHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeImageTestMode (bool p0);

		[global::Android.Runtime.Register ("aDecodeNotifyState", "(I)V", "GetADecodeNotifyState_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeNotifyState (int p0);

		[global::Android.Runtime.Register ("aDecodeOemInit", "()V", "GetADecodeOemInitHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeOemInit ();

		[global::Android.Runtime.Register ("aDecodeOpenBeepFile", "(Ljava/lang/String;)V", "GetADecodeOpenBeepFile_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeOpenBeepFile (string p0);

		[global::Android.Runtime.Register ("aDecodeRestore1DSetting", "()V", "GetADecodeRestore1DSettingHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeRestore1DSetting ();

		[global::Android.Runtime.Register ("aDecodeSendArbitraryCommand", "([B)Z", "GetADecodeSendArbitraryCommand_arrayBHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		bool ADecodeSendArbitraryCommand (byte[] p0);

		[global::Android.Runtime.Register ("aDecodeSet1DQuietZoneLevel", "(I)V", "GetADecodeSet1DQuietZoneLevel_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSet1DQuietZoneLevel (int p0);

		[global::Android.Runtime.Register ("aDecodeSetAction", "(Ldevice/common/ActionConfig;II)V", "GetADecodeSetAction_Ldevice_common_ActionConfig_IIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetAction (global::Device.Common.ActionConfig p0, int p1, int p2);

		[global::Android.Runtime.Register ("aDecodeSetAdaptiveScanningMode", "(I)V", "GetADecodeSetAdaptiveScanningMode_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetAdaptiveScanningMode (int p0);

		[global::Android.Runtime.Register ("aDecodeSetAimOn", "(I)V", "GetADecodeSetAimOn_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetAimOn (int p0);

		[global::Android.Runtime.Register ("aDecodeSetAimerEnable", "(I)V", "GetADecodeSetAimerEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetAimerEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetAimerTimeOut", "(I)V", "GetADecodeSetAimerTimeOut_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetAimerTimeOut (int p0);

		[global::Android.Runtime.Register ("aDecodeSetBatteryTestMode", "(I)V", "GetADecodeSetBatteryTestMode_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetBatteryTestMode (int p0);

		[global::Android.Runtime.Register ("aDecodeSetBeepEnable", "(I)V", "GetADecodeSetBeepEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetBeepEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepFailFile_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetBeepFailFile (string p0);

		[global::Android.Runtime.Register ("aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetBeepSuccessFile (string p0);

		[global::Android.Runtime.Register ("aDecodeSetBidirectionalMode", "(I)V", "GetADecodeSetBidirectionalMode_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetBidirectionalMode (int p0);

		[global::Android.Runtime.Register ("aDecodeSetCenterWindowEnable", "(I)V", "GetADecodeSetCenterWindowEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetCenterWindowEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetCenterWindowTolerance", "(I)V", "GetADecodeSetCenterWindowTolerance_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetCenterWindowTolerance (int p0);

		[global::Android.Runtime.Register ("aDecodeSetCharset", "(Ljava/lang/String;)V", "GetADecodeSetCharset_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetCharset (string p0);

		[global::Android.Runtime.Register ("aDecodeSetClockMode24Mhz", "(I)V", "GetADecodeSetClockMode24Mhz_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetClockMode24Mhz (int p0);

		[global::Android.Runtime.Register ("aDecodeSetCondition", "(Ldevice/common/ConditionConfig;I)V", "GetADecodeSetCondition_Ldevice_common_ConditionConfig_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetCondition (global::Device.Common.ConditionConfig p0, int p1);

		[global::Android.Runtime.Register ("aDecodeSetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V", "GetADecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetCustomIntentConfig (global::Device.Common.CustomIntentConfig p0);

		[global::Android.Runtime.Register ("aDecodeSetDecodeDelay", "(I)V", "GetADecodeSetDecodeDelay_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetDecodeDelay (int p0);

		[global::Android.Runtime.Register ("aDecodeSetDecodeEnable", "(I)V", "GetADecodeSetDecodeEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetDecodeEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetDecodeEnableEx", "(II)V", "GetADecodeSetDecodeEnableEx_IIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetDecodeEnableEx (int p0, int p1);

		[global::Android.Runtime.Register ("aDecodeSetDecodeMode", "(I)V", "GetADecodeSetDecodeMode_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetDecodeMode (int p0);

		[global::Android.Runtime.Register ("aDecodeSetDefaultAll", "()V", "GetADecodeSetDefaultAllHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetDefaultAll ();

		[global::Android.Runtime.Register ("aDecodeSetDefaultEnable", "(I)V", "GetADecodeSetDefaultEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetDefaultEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetExposureSettings (global::Device.Common.ExposureSettings? p0);

		[global::Android.Runtime.Register ("aDecodeSetGroupSeparator", "(I)V", "GetADecodeSetGroupSeparator_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetGroupSeparator (int p0);

		[global::Android.Runtime.Register ("aDecodeSetIllumLevel", "(I)V", "GetADecodeSetIllumLevel_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetIllumLevel (int p0);

		[global::Android.Runtime.Register ("aDecodeSetIllumOn", "(I)V", "GetADecodeSetIllumOn_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetIllumOn (int p0);

		[global::Android.Runtime.Register ("aDecodeSetImagerPower", "(I)V", "GetADecodeSetImagerPower_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetImagerPower (int p0);

		[global::Android.Runtime.Register ("aDecodeSetIntercharacterGapSize", "(I)V", "GetADecodeSetIntercharacterGapSize_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetIntercharacterGapSize (int p0);

		[global::Android.Runtime.Register ("aDecodeSetInverse1DMode", "(I)V", "GetADecodeSetInverse1DMode_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetInverse1DMode (int p0);

		[global::Android.Runtime.Register ("aDecodeSetLaserFocusEnable", "(I)V", "GetADecodeSetLaserFocusEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetLaserFocusEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetLedEnable", "(I)V", "GetADecodeSetLedEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetLedEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetLinearSecurityLevel", "(I)V", "GetADecodeSetLinearSecurityLevel_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetLinearSecurityLevel (int p0);

		[global::Android.Runtime.Register ("aDecodeSetMultiScanNumber", "(I)V", "GetADecodeSetMultiScanNumber_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetMultiScanNumber (int p0);

		[global::Android.Runtime.Register ("aDecodeSetMultiScanSeparator", "(C)V", "GetADecodeSetMultiScanSeparator_CHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetMultiScanSeparator (char p0);

		[global::Android.Runtime.Register ("aDecodeSetMultipleConfirm", "(I)V", "GetADecodeSetMultipleConfirm_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetMultipleConfirm (int p0);

		[global::Android.Runtime.Register ("aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetOCRTemplates (global::Device.Common.OCRProperty? p0);

		[global::Android.Runtime.Register ("aDecodeSetPEWEnable", "(I)V", "GetADecodeSetPEWEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetPEWEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetParameter", "(II)V", "GetADecodeSetParameter_IIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetParameter (int p0, int p1);

		[global::Android.Runtime.Register ("aDecodeSetParameterEx", "(I[I[I)V", "GetADecodeSetParameterEx_IarrayIarrayIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetParameterEx (int p0, int[]? p1, int[]? p2);

		[global::Android.Runtime.Register ("aDecodeSetPhoneDisplayMode", "(I)V", "GetADecodeSetPhoneDisplayMode_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetPhoneDisplayMode (int p0);

		[global::Android.Runtime.Register ("aDecodeSetPostfix", "(Ljava/lang/String;)V", "GetADecodeSetPostfix_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetPostfix (string? p0);

		[global::Android.Runtime.Register ("aDecodeSetPostfixEnable", "(I)V", "GetADecodeSetPostfixEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetPostfixEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetPowerSaveMode", "(I)V", "GetADecodeSetPowerSaveMode_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetPowerSaveMode (int p0);

		[global::Android.Runtime.Register ("aDecodeSetPowerSaveTimeOut", "(I)V", "GetADecodeSetPowerSaveTimeOut_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetPowerSaveTimeOut (int p0);

		[global::Android.Runtime.Register ("aDecodeSetPrefix", "(Ljava/lang/String;)V", "GetADecodeSetPrefix_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetPrefix (string? p0);

		[global::Android.Runtime.Register ("aDecodeSetPrefixEnable", "(I)V", "GetADecodeSetPrefixEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetPrefixEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetRedundancyLevel", "(I)V", "GetADecodeSetRedundancyLevel_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetRedundancyLevel (int p0);

		[global::Android.Runtime.Register ("aDecodeSetResultAimIdEnable", "(I)V", "GetADecodeSetResultAimIdEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetResultAimIdEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetResultSymIdEnable", "(I)V", "GetADecodeSetResultSymIdEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetResultSymIdEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetResultType", "(I)V", "GetADecodeSetResultType_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetResultType (int p0);

		[global::Android.Runtime.Register ("aDecodeSetSameReadDataValidation", "(I)V", "GetADecodeSetSameReadDataValidation_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetSameReadDataValidation (int p0);

		[global::Android.Runtime.Register ("aDecodeSetScanAngle", "(I)V", "GetADecodeSetScanAngle_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetScanAngle (int p0);

		[global::Android.Runtime.Register ("aDecodeSetScanImageMode", "(I)Z", "GetADecodeSetScanImageMode_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		bool ADecodeSetScanImageMode (int p0);

		[global::Android.Runtime.Register ("aDecodeSetScanKeyStartUp", "(I)V", "GetADecodeSetScanKeyStartUp_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetScanKeyStartUp (int p0);

		[global::Android.Runtime.Register ("aDecodeSetSecurityLevel", "(I)V", "GetADecodeSetSecurityLevel_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetSecurityLevel (int p0);

		[global::Android.Runtime.Register ("aDecodeSetStyle", "(Ldevice/common/StyleConfig;I)V", "GetADecodeSetStyle_Ldevice_common_StyleConfig_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetStyle (global::Device.Common.StyleConfig? p0, int p1);

		[global::Android.Runtime.Register ("aDecodeSetTerminator", "(I)V", "GetADecodeSetTerminator_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetTerminator (int p0);

		[global::Android.Runtime.Register ("aDecodeSetTriggerEnable", "(I)V", "GetADecodeSetTriggerEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetTriggerEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetTriggerInterval", "(I)V", "GetADecodeSetTriggerInterval_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetTriggerInterval (int p0);

		[global::Android.Runtime.Register ("aDecodeSetTriggerMode", "(I)V", "GetADecodeSetTriggerMode_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetTriggerMode (int p0);

		[global::Android.Runtime.Register ("aDecodeSetTriggerOn", "(I)V", "GetADecodeSetTriggerOn_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetTriggerOn (int p0);

		[global::Android.Runtime.Register ("aDecodeSetTriggerTimeout", "(I)V", "GetADecodeSetTriggerTimeout_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetTriggerTimeout (int p0);

		[global::Android.Runtime.Register ("aDecodeSetVibratorEnable", "(I)V", "GetADecodeSetVibratorEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetVibratorEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSetVibratorFailInterval", "(I)V", "GetADecodeSetVibratorFailInterval_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetVibratorFailInterval (int p0);

		[global::Android.Runtime.Register ("aDecodeSetVibratorSuccessInterval", "(I)V", "GetADecodeSetVibratorSuccessInterval_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSetVibratorSuccessInterval (int p0);

		[global::Android.Runtime.Register ("aDecodeStartLaserCalibration", "()V", "GetADecodeStartLaserCalibrationHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeStartLaserCalibration ();

		[global::Android.Runtime.Register ("aDecodeSwitchPower", "(I)V", "GetADecodeSwitchPower_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSwitchPower (int p0);

		[global::Android.Runtime.Register ("aDecodeSymGetDefaultMax", "(I)I", "GetADecodeSymGetDefaultMax_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeSymGetDefaultMax (int p0);

		[global::Android.Runtime.Register ("aDecodeSymGetDefaultMin", "(I)I", "GetADecodeSymGetDefaultMin_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeSymGetDefaultMin (int p0);

		[global::Android.Runtime.Register ("aDecodeSymGetEnable", "(I)I", "GetADecodeSymGetEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeSymGetEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSymGetLocalPropChain", "(II)I", "GetADecodeSymGetLocalPropChain_IIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeSymGetLocalPropChain (int p0, int p1);

		[global::Android.Runtime.Register ("aDecodeSymGetLocalPropCount", "(I)I", "GetADecodeSymGetLocalPropCount_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeSymGetLocalPropCount (int p0);

		[global::Android.Runtime.Register ("aDecodeSymGetLocalPropEnable", "(II)I", "GetADecodeSymGetLocalPropEnable_IIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeSymGetLocalPropEnable (int p0, int p1);

		[global::Android.Runtime.Register ("aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;", "GetADecodeSymGetLocalPropName_IIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string ADecodeSymGetLocalPropName (int p0, int p1);

		[global::Android.Runtime.Register ("aDecodeSymGetMax", "(I)I", "GetADecodeSymGetMax_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeSymGetMax (int p0);

		[global::Android.Runtime.Register ("aDecodeSymGetMin", "(I)I", "GetADecodeSymGetMin_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeSymGetMin (int p0);

		[global::Android.Runtime.Register ("aDecodeSymGetMinMaxEnable", "(I)I", "GetADecodeSymGetMinMaxEnable_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeSymGetMinMaxEnable (int p0);

		[global::Android.Runtime.Register ("aDecodeSymGetName", "(I)Ljava/lang/String;", "GetADecodeSymGetName_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string ADecodeSymGetName (int p0);

		[global::Android.Runtime.Register ("aDecodeSymGetRangeMax", "(I)I", "GetADecodeSymGetRangeMax_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeSymGetRangeMax (int p0);

		[global::Android.Runtime.Register ("aDecodeSymGetRangeMin", "(I)I", "GetADecodeSymGetRangeMin_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeSymGetRangeMin (int p0);

		[global::Android.Runtime.Register ("aDecodeSymGetRedundancy", "(I)I", "GetADecodeSymGetRedundancy_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeSymGetRedundancy (int p0);

		[global::Android.Runtime.Register ("aDecodeSymGetSymId", "(I)C", "GetADecodeSymGetSymId_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		char ADecodeSymGetSymId (int p0);

		[global::Android.Runtime.Register ("aDecodeSymSetEnable", "(II)V", "GetADecodeSymSetEnable_IIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSymSetEnable (int p0, int p1);

		[global::Android.Runtime.Register ("aDecodeSymSetLocalPropEnable", "(III)V", "GetADecodeSymSetLocalPropEnable_IIIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSymSetLocalPropEnable (int p0, int p1, int p2);

		[global::Android.Runtime.Register ("aDecodeSymSetMax", "(II)V", "GetADecodeSymSetMax_IIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSymSetMax (int p0, int p1);

		[global::Android.Runtime.Register ("aDecodeSymSetMin", "(II)V", "GetADecodeSymSetMin_IIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSymSetMin (int p0, int p1);

		[global::Android.Runtime.Register ("aDecodeSymSetRedundancy", "(II)V", "GetADecodeSymSetRedundancy_IIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSymSetRedundancy (int p0, int p1);

		[global::Android.Runtime.Register ("aDecodeSymSetSymId", "(IC)V", "GetADecodeSymSetSymId_ICHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeSymSetSymId (int p0, char p1);

		[global::Android.Runtime.Register ("aDecodeWriteBeepFile", "([B)V", "GetADecodeWriteBeepFile_arrayBHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeWriteBeepFile (byte[] p0);

		[global::Android.Runtime.Register ("aRegisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		bool ARegisterDecodeStateCallback (global::Device.Common.IDecodeStateCallback p0);

		[global::Android.Runtime.Register ("aUnregisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		bool AUnregisterDecodeStateCallback (global::Device.Common.IDecodeStateCallback p0);
	}
}
