using System;
using Android.Runtime;

namespace Device.Common {
	// The IScannerService members that a managed ScannerServiceStub implements; the n_ handlers
	// of the other pieces call them when Java calls the stub.
	public abstract partial class ScannerServiceStub {
		/// <summary>
		/// Cached JNI class reference, shared by every instance because it is static. It stays zero
		/// until it is first looked up.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Each cb_ field is null until assigned. A delegate whose function pointer is handed to
		/// native code must stay reachable for as long as Java may call through it. A static field
		/// keeps it reachable for the life of the process, whereas a collected delegate would leave
		/// Java calling into freed code.
		/// </summary>
		static Delegate cb_aDecodeGetDriverVersion;
		/// <summary>
		/// After the Java method name, the suffix spells the parameter types from the JNI
		/// signature; the return type is never part of it. Here "(Ldevice/common/EngineConfig;)V"
		/// becomes _Ldevice_common_EngineConfig_: the slashes and the closing ; each turn into _.
		/// </summary>
		static Delegate cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
		static Delegate cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
		static Delegate cb_aDecodeGetFocusType;
		static Delegate cb_aDecodeGetGroupSeparator;
		static Delegate cb_aDecodeGetIllumLevel;
		static Delegate cb_aDecodeGetIllumOn;
		static Delegate cb_aDecodeGetImagerPower;
		static Delegate cb_aDecodeGetIntercharacterGapSize;
		static Delegate cb_aDecodeGetInverse1DMode;
		static Delegate cb_aDecodeGetLaserFocusEnable;
		static Delegate cb_aDecodeGetLastError;
		static Delegate cb_aDecodeGetLedEnable;
		static Delegate cb_aDecodeGetLinearSecurityLevel;
		static Delegate cb_aDecodeGetModuleName;
		static Delegate cb_aDecodeGetModuleType;
		static Delegate cb_aDecodeGetModuleVersion;
		static Delegate cb_aDecodeGetMultipleConfirm;
		static Delegate cb_aDecodeGetMultiScanNumber;
		static Delegate cb_aDecodeGetMultiScanSeparator;
		static Delegate cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
		/// <summary>
		/// "(I)I" gives _I, one letter per int parameter, so aDecodeGetParameter and
		/// aDecodeGetParameterEx get distinct fields even though their names share a prefix.
		/// </summary>
		static Delegate cb_aDecodeGetParameter_I;
		/// <summary>
		/// "([I[I)I" gives _arrayIarrayI: each Java int[] is written as arrayI, in parameter order.
		/// </summary>
		static Delegate cb_aDecodeGetParameterEx_arrayIarrayI;
		static Delegate cb_aDecodeGetPEWEnable;
		static Delegate cb_aDecodeGetPhoneDisplayMode;
		static Delegate cb_aDecodeGetPostfix;
		static Delegate cb_aDecodeGetPostfixEnable;
		static Delegate cb_aDecodeGetPowerSaveMode;
		static Delegate cb_aDecodeGetPowerSaveTimeOut;
		static Delegate cb_aDecodeGetPrefix;
		static Delegate cb_aDecodeGetPrefixEnable;
		static Delegate cb_aDecodeGetPSOCVersion;
		static Delegate cb_aDecodeGetRedundancyLevel;
		static Delegate cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
		static Delegate cb_aDecodeGetResultAimIdEnable;
		static Delegate cb_aDecodeGetResultSymIdEnable;
		static Delegate cb_aDecodeGetResultType;
		static Delegate cb_aDecodeGetSameReadDataValidation;
		static Delegate cb_aDecodeGetScanAngle;
		static Delegate cb_aDecodeGetScanImageMode;
		static Delegate cb_aDecodeGetScanKeyStartUp;
		static Delegate cb_aDecodeGetSecurityLevel;
		static Delegate cb_aDecodeGetSerialNumber;
		/// <summary>
		/// "(Ldevice/common/StyleConfig;I)V" gives _Ldevice_common_StyleConfig_I. The object type
		/// comes first and the int follows, matching the Java parameter order.
		/// </summary>
		static Delegate cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I;
		static Delegate cb_aDecodeGetStyleTotalCount;
		static Delegate cb_aDecodeGetSupport2D;
		static Delegate cb_aDecodeGetTerminator;
		static Delegate cb_aDecodeGetTriggerEnable;
		static Delegate cb_aDecodeGetTriggerInterval;
		static Delegate cb_aDecodeGetTriggerMode;
		static Delegate cb_aDecodeGetTriggerTimeout;
		static Delegate cb_aDecodeGetVibratorEnable;
		static Delegate cb_aDecodeGetVibratorFailInterval;
		static Delegate cb_aDecodeGetVibratorSuccessInterval;
		static Delegate cb_aDecodeImageCapture_arrayB;
		static Delegate cb_aDecodeImageCaptureGetHeight;
		static Delegate cb_aDecodeImageCaptureGetWidth;
		static Delegate cb_aDecodeImageGetLightMode;
		static Delegate cb_aDecodeImageSetLightMode_I;
		static Delegate cb_aDecodeImageStreamGetHeight;
		static Delegate cb_aDecodeImageStreamGetWidth;
		static Delegate cb_aDecodeImageStreamInit;
		static Delegate cb_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I;
		static Delegate cb_aDecodeImageStreamRead_arrayB;
		static Delegate cb_aDecodeImageStreamStart;
		static Delegate cb_aDecodeImageStreamStop;
		static Delegate cb_aDecodeImageTestMode_Z;
		static Delegate cb_aDecodeNotifyState_I;
		static Delegate cb_aDecodeOemInit;
		static Delegate cb_aDecodeOpenBeepFile_Ljava_lang_String_;
		static Delegate cb_aDecodeRestore1DSetting;
		static Delegate cb_aDecodeSendArbitraryCommand_arrayB;
		static Delegate cb_aDecodeSet1DQuietZoneLevel_I;
		static Delegate cb_aDecodeSetAction_Ldevice_common_ActionConfig_II;
		static Delegate cb_aDecodeSetAdaptiveScanningMode_I;
		static Delegate cb_aDecodeSetAimerEnable_I;
		static Delegate cb_aDecodeSetAimerTimeOut_I;
		static Delegate cb_aDecodeSetAimOn_I;
		static Delegate cb_aDecodeSetBatteryTestMode_I;
		static Delegate cb_aDecodeSetBeepEnable_I;
		static Delegate cb_aDecodeSetBeepFailFile_Ljava_lang_String_;
		static Delegate cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
		static Delegate cb_aDecodeSetBidirectionalMode_I;
		static Delegate cb_aDecodeSetCenterWindowEnable_I;
		static Delegate cb_aDecodeSetCenterWindowTolerance_I;
		static Delegate cb_aDecodeSetCharset_Ljava_lang_String_;
		static Delegate cb_aDecodeSetClockMode24Mhz_I;
		static Delegate cb_aDecodeSetCondition_Ldevice_common_ConditionConfig_I;
		static Delegate cb_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;
		static Delegate cb_aDecodeSetDecodeDelay_I;
		static Delegate cb_aDecodeSetDecodeEnable_I;
		/// <summary>
		/// "(II)V" gives _II. A second int parameter adds a second letter, so this field cannot
		/// collide with cb_aDecodeSetDecodeEnable_I.
		/// </summary>
		static Delegate cb_aDecodeSetDecodeEnableEx_II;
		static Delegate cb_aDecodeSetDecodeMode_I;
		/// <summary>
		/// With "()V" there are no parameters, so the field carries only the Java name.
		/// </summary>
		static Delegate cb_aDecodeSetDefaultAll;
		static Delegate cb_aDecodeSetDefaultEnable_I;
		static Delegate cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
		static Delegate cb_aDecodeSetGroupSeparator_I;
		static Delegate cb_aDecodeSetIllumLevel_I;
		static Delegate cb_aDecodeSetIllumOn_I;
		static Delegate cb_aDecodeSetImagerPower_I;
		static Delegate cb_aDecodeSetIntercharacterGapSize_I;
		static Delegate cb_aDecodeSetInverse1DMode_I;
		static Delegate cb_aDecodeSetLaserFocusEnable_I;
		static Delegate cb_aDecodeSetLedEnable_I;
		static Delegate cb_aDecodeSetLinearSecurityLevel_I;
		static Delegate cb_aDecodeSetMultipleConfirm_I;
		static Delegate cb_aDecodeSetMultiScanNumber_I;
		/// <summary>
		/// _C marks a Java char. It is a 16-bit UTF-16 unit, the same width as a C# char, so the
		/// value crosses without conversion.
		/// </summary>
		static Delegate cb_aDecodeSetMultiScanSeparator_C;
		static Delegate cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
		static Delegate cb_aDecodeSetParameter_II;
		static Delegate cb_aDecodeSetParameterEx_IarrayIarrayI;
		static Delegate cb_aDecodeSetPEWEnable_I;
		static Delegate cb_aDecodeSetPhoneDisplayMode_I;
		static Delegate cb_aDecodeSetPostfix_Ljava_lang_String_;
		static Delegate cb_aDecodeSetPostfixEnable_I;
		static Delegate cb_aDecodeSetPowerSaveMode_I;
		static Delegate cb_aDecodeSetPowerSaveTimeOut_I;
		static Delegate cb_aDecodeSetPrefix_Ljava_lang_String_;
		static Delegate cb_aDecodeSetPrefixEnable_I;
		static Delegate cb_aDecodeSetRedundancyLevel_I;
		static Delegate cb_aDecodeSetResultAimIdEnable_I;
		static Delegate cb_aDecodeSetResultSymIdEnable_I;
		static Delegate cb_aDecodeSetResultType_I;
		/// <summary>
		/// JNI method IDs, where zero means not looked up yet. Once looked up, an ID stays valid
		/// while its class stays loaded, so a static cache can hold it for the life of the process.
		/// </summary>
		static IntPtr id_asBinder;
		/// <summary>
		/// The suffix records the single android.os.IBinder parameter of asInterface.
		/// </summary>
		static IntPtr id_asInterface_Landroid_os_IBinder_;
		static IntPtr id_ctor;
		/// <summary>
		/// The suffix spells the four parameters of onTransact: int, android.os.Parcel,
		/// android.os.Parcel, int.
		/// </summary>
		static IntPtr id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;


		/// <summary>
		/// Each Register gives the Java method name, its JNI signature, and the connector that
		/// supplies the handler when Java calls into a managed override. The signature must match
		/// the Java declaration exactly or the lookup by name fails. "()V" means no arguments and
		/// no result.
		/// </summary>
		[Register ("aDecodeAPIDeinit", "()V", "GetADecodeAPIDeinitHandler")]
		public abstract void ADecodeAPIDeinit ();

		/// <summary>
		/// "()I" returns a Java int, which is 32-bit and maps directly to a C# int.
		/// </summary>
		[Register ("aDecodeAPIGetVersion", "()I", "GetADecodeAPIGetVersionHandler")]
		public abstract int ADecodeAPIGetVersion ();

		[Register ("aDecodeAPIInit", "()V", "GetADecodeAPIInitHandler")]
		public abstract void ADecodeAPIInit ();

		/// <summary>
		/// The ? on p0 marks that Java may pass null for this ActionConfig, so an override has to
		/// expect it. A Java object reference can always arrive as null.
		/// </summary>
		[Register ("aDecodeAddAction", "(Ldevice/common/ActionConfig;I)V", "GetADecodeAddAction_Ldevice_common_ActionConfig_IHandler")]
		public abstract void ADecodeAddAction (global::Device.Common.ActionConfig? p0, int p1);

		[Register ("aDecodeAddStyle", "(Ldevice/common/StyleConfig;)V", "GetADecodeAddStyle_Ldevice_common_StyleConfig_Handler")]
		public abstract void ADecodeAddStyle (global::Device.Common.StyleConfig? p0);

		[Register ("aDecodeCloseBeepFile", "()V", "GetADecodeCloseBeepFileHandler")]
		public abstract void ADecodeCloseBeepFile ();

		[Register ("aDecodeDeleteAction", "(II)V", "GetADecodeDeleteAction_IIHandler")]
		public abstract void ADecodeDeleteAction (int p0, int p1);

		[Register ("aDecodeDeleteStyle", "(I)V", "GetADecodeDeleteStyle_IHandler")]
		public abstract void ADecodeDeleteStyle (int p0);

		[Register ("aDecodeEndLaserCalibration", "()V", "GetADecodeEndLaserCalibrationHandler")]
		public abstract void ADecodeEndLaserCalibration ();

		/// <summary>
		/// "(I)Z" takes an int and returns a Java boolean, which becomes a C# bool.
		/// </summary>
		[Register ("aDecodeForceChangeScanner", "(I)Z", "GetADecodeForceChangeScanner_IHandler")]
		public abstract bool ADecodeForceChangeScanner (int p0);

		[Register ("aDecodeGet1DQuietZoneLevel", "()I", "GetADecodeGet1DQuietZoneLevelHandler")]
		public abstract int ADecodeGet1DQuietZoneLevel ();

		/// <summary>
		/// The string? return lets an override hand back null, which reaches Java as a null String.
		/// </summary>
		[Register ("aDecodeGetAPIVersion", "()Ljava/lang/String;", "GetADecodeGetAPIVersionHandler")]
		public abstract string? ADecodeGetAPIVersion ();

		/// <summary>
		/// The result is void, so any output can only travel back through the ActionConfig that
		/// Java passes in.
		/// </summary>
		[Register ("aDecodeGetAction", "(Ldevice/common/ActionConfig;II)V", "GetADecodeGetAction_Ldevice_common_ActionConfig_IIHandler")]
		public abstract void ADecodeGetAction (global::Device.Common.ActionConfig? p0, int p1, int p2);

		[Register ("aDecodeGetActionName", "(I)Ljava/lang/String;", "GetADecodeGetActionName_IHandler")]
		public abstract string? ADecodeGetActionName (int p0);

		[Register ("aDecodeGetAdaptiveScanningMode", "()I", "GetADecodeGetAdaptiveScanningModeHandler")]
		public abstract int ADecodeGetAdaptiveScanningMode ();

		[Register ("aDecodeGetAimOn", "()I", "GetADecodeGetAimOnHandler")]
		public abstract int ADecodeGetAimOn ();

		[Register ("aDecodeGetAimerEnable", "()I", "GetADecodeGetAimerEnableHandler")]
		public abstract int ADecodeGetAimerEnable ();

		[Register ("aDecodeGetAimerTimeOut", "()I", "GetADecodeGetAimerTimeOutHandler")]
		public abstract int ADecodeGetAimerTimeOut ();

		[Register ("aDecodeGetBeepEnable", "()I", "GetADecodeGetBeepEnableHandler")]
		public abstract int ADecodeGetBeepEnable ();

		[Register ("aDecodeGetBeepFailFile", "()Ljava/lang/String;", "GetADecodeGetBeepFailFileHandler")]
		public abstract string? ADecodeGetBeepFailFile ();

		[Register ("aDecodeGetBeepSuccessFile", "()Ljava/lang/String;", "GetADecodeGetBeepSuccessFileHandler")]
		public abstract string? ADecodeGetBeepSuccessFile ();

		[Register ("aDecodeGetBidirectionalMode", "()I", "GetADecodeGetBidirectionalModeHandler")]
		public abstract int ADecodeGetBidirectionalMode ();

		[Register ("aDecodeGetCameraBusy", "()Z", "GetADecodeGetCameraBusyHandler")]
		public abstract bool ADecodeGetCameraBusy ();

		[Register ("aDecodeGetCenterWindowEnable", "()I", "GetADecodeGetCenterWindowEnableHandler")]
		public abstract int ADecodeGetCenterWindowEnable ();

		[Register ("aDecodeGetCenterWindowTolerance", "()I", "GetADecodeGetCenterWindowToleranceHandler")]
		public abstract int ADecodeGetCenterWindowTolerance ();

		[Register ("aDecodeGetCharset", "()Ljava/lang/String;", "GetADecodeGetCharsetHandler")]
		public abstract string? ADecodeGetCharset ();

		[Register ("aDecodeGetClockMode24Mhz", "()I", "GetADecodeGetClockMode24MhzHandler")]
		public abstract int ADecodeGetClockMode24Mhz ();

		/// <summary>
		/// The result is void, so any output can only travel back through the ConditionConfig that
		/// Java passes in.
		/// </summary>
		[Register ("aDecodeGetCondition", "(Ldevice/common/ConditionConfig;I)V", "GetADecodeGetCondition_Ldevice_common_ConditionConfig_IHandler")]
		public abstract void ADecodeGetCondition (global::Device.Common.ConditionConfig? p0, int p1);

		/// <summary>
		/// The result is void, so any output can only travel back through the CustomIntentConfig
		/// that Java passes in.
		/// </summary>
		[Register ("aDecodeGetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V", "GetADecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_Handler")]
		public abstract void ADecodeGetCustomIntentConfig (global::Device.Common.CustomIntentConfig? p0);

		[Register ("aDecodeGetDecodeDelay", "()I", "GetADecodeGetDecodeDelayHandler")]
		public abstract int ADecodeGetDecodeDelay ();

		[Register ("aDecodeGetDecodeEnable", "()I", "GetADecodeGetDecodeEnableHandler")]
		public abstract int ADecodeGetDecodeEnable ();

		[Register ("aDecodeGetDecodeMode", "()I", "GetADecodeGetDecodeModeHandler")]
		public abstract int ADecodeGetDecodeMode ();

		[Register ("aDecodeGetDefaultEnable", "()I", "GetADecodeGetDefaultEnableHandler")]
		public abstract int ADecodeGetDefaultEnable ();

		/// <summary>
		/// This is declared without ?, so nullable analysis gives managed callers no warning about
		/// a null result.
		/// </summary>
		[Register ("aDecodeGetDriverVersion", "()Ljava/lang/String;", "GetADecodeGetDriverVersionHandler")]
		public abstract string ADecodeGetDriverVersion ();

		/// <summary>
		/// The result is void, so any output can only travel back through the EngineConfig that
		/// Java passes in.
		/// </summary>
		[Register ("aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V", "GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler")]
		public abstract void ADecodeGetEngineConfig (global::Device.Common.EngineConfig? p0);

		/// <summary>
		/// The ExposureSettings argument is the only channel back to Java, because the method
		/// returns void.
		/// </summary>
		[Register ("aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
		public abstract void ADecodeGetExposureSettings (global::Device.Common.ExposureSettings? p0);

		[Register ("aDecodeGetFocusType", "()Ljava/lang/String;", "GetADecodeGetFocusTypeHandler")]
		public abstract string ADecodeGetFocusType ();

		[Register ("aDecodeGetGroupSeparator", "()I", "GetADecodeGetGroupSeparatorHandler")]
		public abstract int ADecodeGetGroupSeparator ();

		[Register ("aDecodeGetIllumLevel", "()I", "GetADecodeGetIllumLevelHandler")]
		public abstract int ADecodeGetIllumLevel ();

		[Register ("aDecodeGetIllumOn", "()I", "GetADecodeGetIllumOnHandler")]
		public abstract int ADecodeGetIllumOn ();

		[Register ("aDecodeGetImagerPower", "()I", "GetADecodeGetImagerPowerHandler")]
		public abstract int ADecodeGetImagerPower ();

		[Register ("aDecodeGetIntercharacterGapSize", "()I", "GetADecodeGetIntercharacterGapSizeHandler")]
		public abstract int ADecodeGetIntercharacterGapSize ();

		[Register ("aDecodeGetInverse1DMode", "()I", "GetADecodeGetInverse1DModeHandler")]
		public abstract int ADecodeGetInverse1DMode ();

		[Register ("aDecodeGetLaserFocusEnable", "()I", "GetADecodeGetLaserFocusEnableHandler")]
		public abstract int ADecodeGetLaserFocusEnable ();

		[Register ("aDecodeGetLastError", "()I", "GetADecodeGetLastErrorHandler")]
		public abstract int ADecodeGetLastError ();

		[Register ("aDecodeGetLedEnable", "()I", "GetADecodeGetLedEnableHandler")]
		public abstract int ADecodeGetLedEnable ();

		[Register ("aDecodeGetLinearSecurityLevel", "()I", "GetADecodeGetLinearSecurityLevelHandler")]
		public abstract int ADecodeGetLinearSecurityLevel ();

		[Register ("aDecodeGetModuleName", "()Ljava/lang/String;", "GetADecodeGetModuleNameHandler")]
		public abstract string ADecodeGetModuleName ();

		[Register ("aDecodeGetModuleType", "()I", "GetADecodeGetModuleTypeHandler")]
		public abstract int ADecodeGetModuleType ();

		[Register ("aDecodeGetModuleVersion", "()Ljava/lang/String;", "GetADecodeGetModuleVersionHandler")]
		public abstract string ADecodeGetModuleVersion ();

		[Register ("aDecodeGetMultiScanNumber", "()I", "GetADecodeGetMultiScanNumberHandler")]
		public abstract int ADecodeGetMultiScanNumber ();

		/// <summary>
		/// "()C" returns a Java char. It pairs with ADecodeSetMultiScanSeparator, which takes one,
		/// and both must keep C in their signatures.
		/// </summary>
		[Register ("aDecodeGetMultiScanSeparator", "()C", "GetADecodeGetMultiScanSeparatorHandler")]
		public abstract char ADecodeGetMultiScanSeparator ();

		[Register ("aDecodeGetMultipleConfirm", "()I", "GetADecodeGetMultipleConfirmHandler")]
		public abstract int ADecodeGetMultipleConfirm ();

		/// <summary>
		/// The result is void, so anything read has to go into the OCRProperty that Java supplies.
		/// </summary>
		[Register ("aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
		public abstract void ADecodeGetOCRTemplates (global::Device.Common.OCRProperty p0);

		[Register ("aDecodeGetPEWEnable", "()I", "GetADecodeGetPEWEnableHandler")]
		public abstract int ADecodeGetPEWEnable ();

		[Register ("aDecodeGetPSOCVersion", "()Ljava/lang/String;", "GetADecodeGetPSOCVersionHandler")]
		public abstract string ADecodeGetPSOCVersion ();

		[Register ("aDecodeGetParameter", "(I)I", "GetADecodeGetParameter_IHandler")]
		public abstract int ADecodeGetParameter (int p0);

		/// <summary>
		/// "([I[I)I" takes two Java int arrays that arrive as C# int[]. Like any Java reference,
		/// either may be null.
		/// </summary>
		[Register ("aDecodeGetParameterEx", "([I[I)I", "GetADecodeGetParameterEx_arrayIarrayIHandler")]
		public abstract int ADecodeGetParameterEx (int[] p0, int[] p1);

		[Register ("aDecodeGetPhoneDisplayMode", "()I", "GetADecodeGetPhoneDisplayModeHandler")]
		public abstract int ADecodeGetPhoneDisplayMode ();

		[Register ("aDecodeGetPostfix", "()Ljava/lang/String;", "GetADecodeGetPostfixHandler")]
		public abstract string ADecodeGetPostfix ();

		[Register ("aDecodeGetPostfixEnable", "()I", "GetADecodeGetPostfixEnableHandler")]
		public abstract int ADecodeGetPostfixEnable ();

		[Register ("aDecodeGetPowerSaveMode", "()I", "GetADecodeGetPowerSaveModeHandler")]
		public abstract int ADecodeGetPowerSaveMode ();

		[Register ("aDecodeGetPowerSaveTimeOut", "()I", "GetADecodeGetPowerSaveTimeOutHandler")]
		public abstract int ADecodeGetPowerSaveTimeOut ();

		[Register ("aDecodeGetPrefix", "()Ljava/lang/String;", "GetADecodeGetPrefixHandler")]
		public abstract string ADecodeGetPrefix ();

		[Register ("aDecodeGetPrefixEnable", "()I", "GetADecodeGetPrefixEnableHandler")]
		public abstract int ADecodeGetPrefixEnable ();

		[Register ("aDecodeGetRedundancyLevel", "()I", "GetADecodeGetRedundancyLevelHandler")]
		public abstract int ADecodeGetRedundancyLevel ();

		/// <summary>
		/// The result is void, so any output can only come back through the DecodeResult that Java
		/// supplies.
		/// </summary>
		[Register ("aDecodeGetResult", "(Ldevice/common/DecodeResult;)V", "GetADecodeGetResult_Ldevice_common_DecodeResult_Handler")]
		public abstract void ADecodeGetResult (global::Device.Common.DecodeResult p0);

		[Register ("aDecodeGetResultAimIdEnable", "()I", "GetADecodeGetResultAimIdEnableHandler")]
		public abstract int ADecodeGetResultAimIdEnable ();

		[Register ("aDecodeGetResultSymIdEnable", "()I", "GetADecodeGetResultSymIdEnableHandler")]
		public abstract int ADecodeGetResultSymIdEnable ();

		[Register ("aDecodeGetResultType", "()I", "GetADecodeGetResultTypeHandler")]
		public abstract int ADecodeGetResultType ();

		[Register ("aDecodeGetSameReadDataValidation", "()I", "GetADecodeGetSameReadDataValidationHandler")]
		public abstract int ADecodeGetSameReadDataValidation ();

		[Register ("aDecodeGetScanAngle", "()I", "GetADecodeGetScanAngleHandler")]
		public abstract int ADecodeGetScanAngle ();

		[Register ("aDecodeGetScanImageMode", "()I", "GetADecodeGetScanImageModeHandler")]
		public abstract int ADecodeGetScanImageMode ();

		[Register ("aDecodeGetScanKeyStartUp", "()I", "GetADecodeGetScanKeyStartUpHandler")]
		public abstract int ADecodeGetScanKeyStartUp ();

		[Register ("aDecodeGetSecurityLevel", "()I", "GetADecodeGetSecurityLevelHandler")]
		public abstract int ADecodeGetSecurityLevel ();

		[Register ("aDecodeGetSerialNumber", "()Ljava/lang/String;", "GetADecodeGetSerialNumberHandler")]
		public abstract string ADecodeGetSerialNumber ();

		/// <summary>
		/// The result is void, so any output can only come back through the StyleConfig that Java
		/// passes. p1 is the int that follows it in "(Ldevice/common/StyleConfig;I)V".
		/// </summary>
		[Register ("aDecodeGetStyle", "(Ldevice/common/StyleConfig;I)V", "GetADecodeGetStyle_Ldevice_common_StyleConfig_IHandler")]
		public abstract void ADecodeGetStyle (global::Device.Common.StyleConfig p0, int p1);

		[Register ("aDecodeGetStyleTotalCount", "()I", "GetADecodeGetStyleTotalCountHandler")]
		public abstract int ADecodeGetStyleTotalCount ();

		[Register ("aDecodeGetSupport2D", "()I", "GetADecodeGetSupport2DHandler")]
		public abstract int ADecodeGetSupport2D ();

		[Register ("aDecodeGetTerminator", "()I", "GetADecodeGetTerminatorHandler")]
		public abstract int ADecodeGetTerminator ();

		[Register ("aDecodeGetTriggerEnable", "()I", "GetADecodeGetTriggerEnableHandler")]
		public abstract int ADecodeGetTriggerEnable ();

		[Register ("aDecodeGetTriggerInterval", "()I", "GetADecodeGetTriggerIntervalHandler")]
		public abstract int ADecodeGetTriggerInterval ();

		[Register ("aDecodeGetTriggerMode", "()I", "GetADecodeGetTriggerModeHandler")]
		public abstract int ADecodeGetTriggerMode ();

		[Register ("aDecodeGetTriggerTimeout", "()I", "GetADecodeGetTriggerTimeoutHandler")]
		public abstract int ADecodeGetTriggerTimeout ();

		[Register ("aDecodeGetVibratorEnable", "()I", "GetADecodeGetVibratorEnableHandler")]
		public abstract int ADecodeGetVibratorEnable ();

		[Register ("aDecodeGetVibratorFailInterval", "()I", "GetADecodeGetVibratorFailIntervalHandler")]
		public abstract int ADecodeGetVibratorFailInterval ();

		[Register ("aDecodeGetVibratorSuccessInterval", "()I", "GetADecodeGetVibratorSuccessIntervalHandler")]
		public abstract int ADecodeGetVibratorSuccessInterval ();

		/// <summary>
		/// "([B)I" takes a Java byte array and returns an int. The array arrives as a C# byte[] and
		/// may be null from Java.
		/// </summary>
		[Register ("aDecodeImageCapture", "([B)I", "GetADecodeImageCapture_arrayBHandler")]
		public abstract int ADecodeImageCapture (byte[] p0);

		[Register ("aDecodeImageCaptureGetHeight", "()I", "GetADecodeImageCaptureGetHeightHandler")]
		public abstract int ADecodeImageCaptureGetHeight ();

		[Register ("aDecodeImageCaptureGetWidth", "()I", "GetADecodeImageCaptureGetWidthHandler")]
		public abstract int ADecodeImageCaptureGetWidth ();

		[Register ("aDecodeImageGetLightMode", "()I", "GetADecodeImageGetLightModeHandler")]
		public abstract int ADecodeImageGetLightMode ();

		[Register ("aDecodeImageSetLightMode", "(I)V", "GetADecodeImageSetLightMode_IHandler")]
		public abstract void ADecodeImageSetLightMode (int p0);

		[Register ("aDecodeImageStreamGetHeight", "()I", "GetADecodeImageStreamGetHeightHandler")]
		public abstract int ADecodeImageStreamGetHeight ();

		[Register ("aDecodeImageStreamGetWidth", "()I", "GetADecodeImageStreamGetWidthHandler")]
		public abstract int ADecodeImageStreamGetWidth ();

		[Register ("aDecodeImageStreamInit", "()Z", "GetADecodeImageStreamInitHandler")]
		public abstract bool ADecodeImageStreamInit ();

		/// <summary>
		/// android.graphics.Rect arrives as its Android binding type. The ? marks that Java may
		/// pass null.
		/// </summary>
		[Register ("aDecodeImageStreamInitEx", "(Landroid/graphics/Rect;I)Z", "GetADecodeImageStreamInitEx_Landroid_graphics_Rect_IHandler")]
		public abstract bool ADecodeImageStreamInitEx (global::Android.Graphics.Rect? p0, int p1);

		[Register ("aDecodeImageStreamRead", "([B)I", "GetADecodeImageStreamRead_arrayBHandler")]
		public abstract int ADecodeImageStreamRead (byte[] p0);

		[Register ("aDecodeImageStreamStart", "()Z", "GetADecodeImageStreamStartHandler")]
		public abstract bool ADecodeImageStreamStart ();

		[Register ("aDecodeImageStreamStop", "()Z", "GetADecodeImageStreamStopHandler")]
		public abstract bool ADecodeImageStreamStop ();

		/// <summary>
		/// "(Z)V" takes a Java boolean, which arrives as a C# bool.
		/// </summary>
		[Register ("aDecodeImageTestMode", "(Z)V", "GetADecodeImageTestMode_ZHandler")]
		public abstract void ADecodeImageTestMode (bool p0);

		[Register ("aDecodeNotifyState", "(I)V", "GetADecodeNotifyState_IHandler")]
		public abstract void ADecodeNotifyState (int p0);

		[Register ("aDecodeOemInit", "()V", "GetADecodeOemInitHandler")]
		public abstract void ADecodeOemInit ();

		/// <summary>
		/// The string parameter is not marked ?, but a Java String argument can still arrive as
		/// null across JNI.
		/// </summary>
		[Register ("aDecodeOpenBeepFile", "(Ljava/lang/String;)V", "GetADecodeOpenBeepFile_Ljava_lang_String_Handler")]
		public abstract void ADecodeOpenBeepFile (string p0);

		[Register ("aDecodeRestore1DSetting", "()V", "GetADecodeRestore1DSettingHandler")]
		public abstract void ADecodeRestore1DSetting ();

		[Register ("aDecodeSendArbitraryCommand", "([B)Z", "GetADecodeSendArbitraryCommand_arrayBHandler")]
		public abstract bool ADecodeSendArbitraryCommand (byte[] p0);

		[Register ("aDecodeSet1DQuietZoneLevel", "(I)V", "GetADecodeSet1DQuietZoneLevel_IHandler")]
		public abstract void ADecodeSet1DQuietZoneLevel (int p0);

		[Register ("aDecodeSetAction", "(Ldevice/common/ActionConfig;II)V", "GetADecodeSetAction_Ldevice_common_ActionConfig_IIHandler")]
		public abstract void ADecodeSetAction (global::Device.Common.ActionConfig p0, int p1, int p2);

		[Register ("aDecodeSetAdaptiveScanningMode", "(I)V", "GetADecodeSetAdaptiveScanningMode_IHandler")]
		public abstract void ADecodeSetAdaptiveScanningMode (int p0);

		[Register ("aDecodeSetAimOn", "(I)V", "GetADecodeSetAimOn_IHandler")]
		public abstract void ADecodeSetAimOn (int p0);

		[Register ("aDecodeSetAimerEnable", "(I)V", "GetADecodeSetAimerEnable_IHandler")]
		public abstract void ADecodeSetAimerEnable (int p0);

		[Register ("aDecodeSetAimerTimeOut", "(I)V", "GetADecodeSetAimerTimeOut_IHandler")]
		public abstract void ADecodeSetAimerTimeOut (int p0);

		[Register ("aDecodeSetBatteryTestMode", "(I)V", "GetADecodeSetBatteryTestMode_IHandler")]
		public abstract void ADecodeSetBatteryTestMode (int p0);

		[Register ("aDecodeSetBeepEnable", "(I)V", "GetADecodeSetBeepEnable_IHandler")]
		public abstract void ADecodeSetBeepEnable (int p0);

		[Register ("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepFailFile_Ljava_lang_String_Handler")]
		public abstract void ADecodeSetBeepFailFile (string p0);

		[Register ("aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler")]
		public abstract void ADecodeSetBeepSuccessFile (string p0);

		[Register ("aDecodeSetBidirectionalMode", "(I)V", "GetADecodeSetBidirectionalMode_IHandler")]
		public abstract void ADecodeSetBidirectionalMode (int p0);

		[Register ("aDecodeSetCenterWindowEnable", "(I)V", "GetADecodeSetCenterWindowEnable_IHandler")]
		public abstract void ADecodeSetCenterWindowEnable (int p0);

		[Register ("aDecodeSetCenterWindowTolerance", "(I)V", "GetADecodeSetCenterWindowTolerance_IHandler")]
		public abstract void ADecodeSetCenterWindowTolerance (int p0);

		[Register ("aDecodeSetCharset", "(Ljava/lang/String;)V", "GetADecodeSetCharset_Ljava_lang_String_Handler")]
		public abstract void ADecodeSetCharset (string p0);

		[Register ("aDecodeSetClockMode24Mhz", "(I)V", "GetADecodeSetClockMode24Mhz_IHandler")]
		public abstract void ADecodeSetClockMode24Mhz (int p0);

		[Register ("aDecodeSetCondition", "(Ldevice/common/ConditionConfig;I)V", "GetADecodeSetCondition_Ldevice_common_ConditionConfig_IHandler")]
		public abstract void ADecodeSetCondition (global::Device.Common.ConditionConfig p0, int p1);

		[Register ("aDecodeSetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V", "GetADecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_Handler")]
		public abstract void ADecodeSetCustomIntentConfig (global::Device.Common.CustomIntentConfig p0);

		[Register ("aDecodeSetDecodeDelay", "(I)V", "GetADecodeSetDecodeDelay_IHandler")]
		public abstract void ADecodeSetDecodeDelay (int p0);

		[Register ("aDecodeSetDecodeEnable", "(I)V", "GetADecodeSetDecodeEnable_IHandler")]
		public abstract void ADecodeSetDecodeEnable (int p0);

		[Register ("aDecodeSetDecodeEnableEx", "(II)V", "GetADecodeSetDecodeEnableEx_IIHandler")]
		public abstract void ADecodeSetDecodeEnableEx (int p0, int p1);

		[Register ("aDecodeSetDecodeMode", "(I)V", "GetADecodeSetDecodeMode_IHandler")]
		public abstract void ADecodeSetDecodeMode (int p0);

		[Register ("aDecodeSetDefaultAll", "()V", "GetADecodeSetDefaultAllHandler")]
		public abstract void ADecodeSetDefaultAll ();

		[Register ("aDecodeSetDefaultEnable", "(I)V", "GetADecodeSetDefaultEnable_IHandler")]
		public abstract void ADecodeSetDefaultEnable (int p0);

		[Register ("aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
		public abstract void ADecodeSetExposureSettings (global::Device.Common.ExposureSettings? p0);

		[Register ("aDecodeSetGroupSeparator", "(I)V", "GetADecodeSetGroupSeparator_IHandler")]
		public abstract void ADecodeSetGroupSeparator (int p0);

		[Register ("aDecodeSetIllumLevel", "(I)V", "GetADecodeSetIllumLevel_IHandler")]
		public abstract void ADecodeSetIllumLevel (int p0);

		[Register ("aDecodeSetIllumOn", "(I)V", "GetADecodeSetIllumOn_IHandler")]
		public abstract void ADecodeSetIllumOn (int p0);

		[Register ("aDecodeSetImagerPower", "(I)V", "GetADecodeSetImagerPower_IHandler")]
		public abstract void ADecodeSetImagerPower (int p0);

		[Register ("aDecodeSetIntercharacterGapSize", "(I)V", "GetADecodeSetIntercharacterGapSize_IHandler")]
		public abstract void ADecodeSetIntercharacterGapSize (int p0);

		[Register ("aDecodeSetInverse1DMode", "(I)V", "GetADecodeSetInverse1DMode_IHandler")]
		public abstract void ADecodeSetInverse1DMode (int p0);

		[Register ("aDecodeSetLaserFocusEnable", "(I)V", "GetADecodeSetLaserFocusEnable_IHandler")]
		public abstract void ADecodeSetLaserFocusEnable (int p0);

		[Register ("aDecodeSetLedEnable", "(I)V", "GetADecodeSetLedEnable_IHandler")]
		public abstract void ADecodeSetLedEnable (int p0);

		[Register ("aDecodeSetLinearSecurityLevel", "(I)V", "GetADecodeSetLinearSecurityLevel_IHandler")]
		public abstract void ADecodeSetLinearSecurityLevel (int p0);

		[Register ("aDecodeSetMultiScanNumber", "(I)V", "GetADecodeSetMultiScanNumber_IHandler")]
		public abstract void ADecodeSetMultiScanNumber (int p0);

		/// <summary>
		/// "(C)V" takes a single Java char, which is the 16-bit unit a C# char holds.
		/// </summary>
		[Register ("aDecodeSetMultiScanSeparator", "(C)V", "GetADecodeSetMultiScanSeparator_CHandler")]
		public abstract void ADecodeSetMultiScanSeparator (char p0);

		[Register ("aDecodeSetMultipleConfirm", "(I)V", "GetADecodeSetMultipleConfirm_IHandler")]
		public abstract void ADecodeSetMultipleConfirm (int p0);

		/// <summary>
		/// The ? marks that Java may pass null here, so an override has to cope with a null
		/// OCRProperty.
		/// </summary>
		[Register ("aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
		public abstract void ADecodeSetOCRTemplates (global::Device.Common.OCRProperty? p0);

		[Register ("aDecodeSetPEWEnable", "(I)V", "GetADecodeSetPEWEnable_IHandler")]
		public abstract void ADecodeSetPEWEnable (int p0);

		[Register ("aDecodeSetParameter", "(II)V", "GetADecodeSetParameter_IIHandler")]
		public abstract void ADecodeSetParameter (int p0, int p1);

		/// <summary>
		/// "(I[I[I)V" takes an int followed by two int arrays. Both arrays are marked ?, because
		/// Java may pass null for either.
		/// </summary>
		[Register ("aDecodeSetParameterEx", "(I[I[I)V", "GetADecodeSetParameterEx_IarrayIarrayIHandler")]
		public abstract void ADecodeSetParameterEx (int p0, int[]? p1, int[]? p2);

		[Register ("aDecodeSetPhoneDisplayMode", "(I)V", "GetADecodeSetPhoneDisplayMode_IHandler")]
		public abstract void ADecodeSetPhoneDisplayMode (int p0);

		/// <summary>
		/// The ? lets Java pass null as the postfix string, so an override must handle it.
		/// </summary>
		[Register ("aDecodeSetPostfix", "(Ljava/lang/String;)V", "GetADecodeSetPostfix_Ljava_lang_String_Handler")]
		public abstract void ADecodeSetPostfix (string? p0);

		[Register ("aDecodeSetPostfixEnable", "(I)V", "GetADecodeSetPostfixEnable_IHandler")]
		public abstract void ADecodeSetPostfixEnable (int p0);

		[Register ("aDecodeSetPowerSaveMode", "(I)V", "GetADecodeSetPowerSaveMode_IHandler")]
		public abstract void ADecodeSetPowerSaveMode (int p0);

		[Register ("aDecodeSetPowerSaveTimeOut", "(I)V", "GetADecodeSetPowerSaveTimeOut_IHandler")]
		public abstract void ADecodeSetPowerSaveTimeOut (int p0);

		/// <summary>
		/// The ? lets Java pass null as the prefix string, so an override must handle it.
		/// </summary>
		[Register ("aDecodeSetPrefix", "(Ljava/lang/String;)V", "GetADecodeSetPrefix_Ljava_lang_String_Handler")]
		public abstract void ADecodeSetPrefix (string? p0);

		[Register ("aDecodeSetPrefixEnable", "(I)V", "GetADecodeSetPrefixEnable_IHandler")]
		public abstract void ADecodeSetPrefixEnable (int p0);

		[Register ("aDecodeSetRedundancyLevel", "(I)V", "GetADecodeSetRedundancyLevel_IHandler")]
		public abstract void ADecodeSetRedundancyLevel (int p0);

		[Register ("aDecodeSetResultAimIdEnable", "(I)V", "GetADecodeSetResultAimIdEnable_IHandler")]
		public abstract void ADecodeSetResultAimIdEnable (int p0);

		[Register ("aDecodeSetResultSymIdEnable", "(I)V", "GetADecodeSetResultSymIdEnable_IHandler")]
		public abstract void ADecodeSetResultSymIdEnable (int p0);

		[Register ("aDecodeSetResultType", "(I)V", "GetADecodeSetResultType_IHandler")]
		public abstract void ADecodeSetResultType (int p0);

		[Register ("aDecodeSetSameReadDataValidation", "(I)V", "GetADecodeSetSameReadDataValidation_IHandler")]
		public abstract void ADecodeSetSameReadDataValidation (int p0);

		[Register ("aDecodeSetScanAngle", "(I)V", "GetADecodeSetScanAngle_IHandler")]
		public abstract void ADecodeSetScanAngle (int p0);

		/// <summary>
		/// Unlike the other setters, this returns a Java boolean, and the signature has to keep
		/// "(I)Z" for the lookup to succeed.
		/// </summary>
		[Register ("aDecodeSetScanImageMode", "(I)Z", "GetADecodeSetScanImageMode_IHandler")]
		public abstract bool ADecodeSetScanImageMode (int p0);

		[Register ("aDecodeSetScanKeyStartUp", "(I)V", "GetADecodeSetScanKeyStartUp_IHandler")]
		public abstract void ADecodeSetScanKeyStartUp (int p0);

		[Register ("aDecodeSetSecurityLevel", "(I)V", "GetADecodeSetSecurityLevel_IHandler")]
		public abstract void ADecodeSetSecurityLevel (int p0);

		[Register ("aDecodeSetStyle", "(Ldevice/common/StyleConfig;I)V", "GetADecodeSetStyle_Ldevice_common_StyleConfig_IHandler")]
		public abstract void ADecodeSetStyle (global::Device.Common.StyleConfig? p0, int p1);

		[Register ("aDecodeSetTerminator", "(I)V", "GetADecodeSetTerminator_IHandler")]
		public abstract void ADecodeSetTerminator (int p0);

		[Register ("aDecodeSetTriggerEnable", "(I)V", "GetADecodeSetTriggerEnable_IHandler")]
		public abstract void ADecodeSetTriggerEnable (int p0);

		[Register ("aDecodeSetTriggerInterval", "(I)V", "GetADecodeSetTriggerInterval_IHandler")]
		public abstract void ADecodeSetTriggerInterval (int p0);

		[Register ("aDecodeSetTriggerMode", "(I)V", "GetADecodeSetTriggerMode_IHandler")]
		public abstract void ADecodeSetTriggerMode (int p0);

		[Register ("aDecodeSetTriggerOn", "(I)V", "GetADecodeSetTriggerOn_IHandler")]
		public abstract void ADecodeSetTriggerOn (int p0);

		[Register ("aDecodeSetTriggerTimeout", "(I)V", "GetADecodeSetTriggerTimeout_IHandler")]
		public abstract void ADecodeSetTriggerTimeout (int p0);

		[Register ("aDecodeSetVibratorEnable", "(I)V", "GetADecodeSetVibratorEnable_IHandler")]
		public abstract void ADecodeSetVibratorEnable (int p0);

		[Register ("aDecodeSetVibratorFailInterval", "(I)V", "GetADecodeSetVibratorFailInterval_IHandler")]
		public abstract void ADecodeSetVibratorFailInterval (int p0);

		[Register ("aDecodeSetVibratorSuccessInterval", "(I)V", "GetADecodeSetVibratorSuccessInterval_IHandler")]
		public abstract void ADecodeSetVibratorSuccessInterval (int p0);

		[Register ("aDecodeStartLaserCalibration", "()V", "GetADecodeStartLaserCalibrationHandler")]
		public abstract void ADecodeStartLaserCalibration ();

		[Register ("aDecodeSwitchPower", "(I)V", "GetADecodeSwitchPower_IHandler")]
		public abstract void ADecodeSwitchPower (int p0);

		[Register ("aDecodeSymGetDefaultMax", "(I)I", "GetADecodeSymGetDefaultMax_IHandler")]
		public abstract int ADecodeSymGetDefaultMax (int p0);

		[Register ("aDecodeSymGetDefaultMin", "(I)I", "GetADecodeSymGetDefaultMin_IHandler")]
		public abstract int ADecodeSymGetDefaultMin (int p0);

		[Register ("aDecodeSymGetEnable", "(I)I", "GetADecodeSymGetEnable_IHandler")]
		public abstract int ADecodeSymGetEnable (int p0);

		[Register ("aDecodeSymGetLocalPropChain", "(II)I", "GetADecodeSymGetLocalPropChain_IIHandler")]
		public abstract int ADecodeSymGetLocalPropChain (int p0, int p1);

		[Register ("aDecodeSymGetLocalPropCount", "(I)I", "GetADecodeSymGetLocalPropCount_IHandler")]
		public abstract int ADecodeSymGetLocalPropCount (int p0);

		[Register ("aDecodeSymGetLocalPropEnable", "(II)I", "GetADecodeSymGetLocalPropEnable_IIHandler")]
		public abstract int ADecodeSymGetLocalPropEnable (int p0, int p1);

		[Register ("aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;", "GetADecodeSymGetLocalPropName_IIHandler")]
		public abstract string ADecodeSymGetLocalPropName (int p0, int p1);

		[Register ("aDecodeSymGetMax", "(I)I", "GetADecodeSymGetMax_IHandler")]
		public abstract int ADecodeSymGetMax (int p0);

		[Register ("aDecodeSymGetMin", "(I)I", "GetADecodeSymGetMin_IHandler")]
		public abstract int ADecodeSymGetMin (int p0);

		[Register ("aDecodeSymGetMinMaxEnable", "(I)I", "GetADecodeSymGetMinMaxEnable_IHandler")]
		public abstract int ADecodeSymGetMinMaxEnable (int p0);

		[Register ("aDecodeSymGetName", "(I)Ljava/lang/String;", "GetADecodeSymGetName_IHandler")]
		public abstract string ADecodeSymGetName (int p0);

		[Register ("aDecodeSymGetRangeMax", "(I)I", "GetADecodeSymGetRangeMax_IHandler")]
		public abstract int ADecodeSymGetRangeMax (int p0);

		[Register ("aDecodeSymGetRangeMin", "(I)I", "GetADecodeSymGetRangeMin_IHandler")]
		public abstract int ADecodeSymGetRangeMin (int p0);

		[Register ("aDecodeSymGetRedundancy", "(I)I", "GetADecodeSymGetRedundancy_IHandler")]
		public abstract int ADecodeSymGetRedundancy (int p0);

		/// <summary>
		/// "(I)C" takes an int and returns a Java char. The value crosses as a 16-bit UTF-16 unit.
		/// </summary>
		[Register ("aDecodeSymGetSymId", "(I)C", "GetADecodeSymGetSymId_IHandler")]
		public abstract char ADecodeSymGetSymId (int p0);

		[Register ("aDecodeSymSetEnable", "(II)V", "GetADecodeSymSetEnable_IIHandler")]
		public abstract void ADecodeSymSetEnable (int p0, int p1);

		[Register ("aDecodeSymSetLocalPropEnable", "(III)V", "GetADecodeSymSetLocalPropEnable_IIIHandler")]
		public abstract void ADecodeSymSetLocalPropEnable (int p0, int p1, int p2);

		[Register ("aDecodeSymSetMax", "(II)V", "GetADecodeSymSetMax_IIHandler")]
		public abstract void ADecodeSymSetMax (int p0, int p1);

		[Register ("aDecodeSymSetMin", "(II)V", "GetADecodeSymSetMin_IIHandler")]
		public abstract void ADecodeSymSetMin (int p0, int p1);

		[Register ("aDecodeSymSetRedundancy", "(II)V", "GetADecodeSymSetRedundancy_IIHandler")]
		public abstract void ADecodeSymSetRedundancy (int p0, int p1);

		/// <summary>
		/// "(IC)V" takes an int and then a char. The parameter order in the signature must match
		/// the C# order.
		/// </summary>
		[Register ("aDecodeSymSetSymId", "(IC)V", "GetADecodeSymSetSymId_ICHandler")]
		public abstract void ADecodeSymSetSymId (int p0, char p1);

		/// <summary>
		/// "([B)V" takes one Java byte array and returns nothing.
		/// </summary>
		[Register ("aDecodeWriteBeepFile", "([B)V", "GetADecodeWriteBeepFile_arrayBHandler")]
		public abstract void ADecodeWriteBeepFile (byte[] p0);

		/// <summary>
		/// "(Ldevice/common/IDecodeStateCallback;)Z" takes a callback interface and returns a Java
		/// boolean as a C# bool.
		/// </summary>
		[Register ("aRegisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler")]
		public abstract bool ARegisterDecodeStateCallback (global::Device.Common.IDecodeStateCallback p0);

		/// <summary>
		/// This uses the same parameter type and boolean result as ARegisterDecodeStateCallback, so
		/// the two signatures must stay in step.
		/// </summary>
		[Register ("aUnregisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler")]
		public abstract bool AUnregisterDecodeStateCallback (global::Device.Common.IDecodeStateCallback p0);
	}
}
