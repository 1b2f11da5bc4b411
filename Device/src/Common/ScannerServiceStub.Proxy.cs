using System;
using Android.Runtime;

namespace Device.Common {
	public abstract partial class ScannerServiceStub {
		// The interface members that the other Proxy pieces lack, bound the way the invoker of
		// the interface binds them: a JNI call on the Java proxy object.
		public partial class Proxy {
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
			static Delegate cb_aDecodeGetScanImageMode;
			static Delegate cb_aDecodeGetScanKeyStartUp;
			static Delegate cb_aDecodeGetSecurityLevel;
			static Delegate cb_aDecodeGetSerialNumber;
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
			static Delegate cb_aDecodeSetResultSymIdEnable_I;
			static Delegate cb_aDecodeSetResultType_I;
			/// <summary>
			/// Each id_ field caches the JNI method ID of one Java method. IntPtr.Zero means the ID
			/// has not been looked up yet. Any suffix after the method name mirrors the parameters
			/// of the JNI signature: _II for two ints, _arrayB for a byte array,
			/// _Ldevice_common_StyleConfig_ for an object. Renaming a field or changing a signature
			/// therefore means changing the field, the GetMethodID string and the Register
			/// attribute together.
			/// </summary>
			static IntPtr id_aDecodeAddAction_Ldevice_common_ActionConfig_I;
			static IntPtr id_aDecodeAddStyle_Ldevice_common_StyleConfig_;
			static IntPtr id_aDecodeAPIDeinit;
			static IntPtr id_aDecodeAPIGetVersion;
			static IntPtr id_aDecodeAPIInit;
			static IntPtr id_aDecodeCloseBeepFile;
			static IntPtr id_aDecodeDeleteAction_II;
			static IntPtr id_aDecodeDeleteStyle_I;
			static IntPtr id_aDecodeEndLaserCalibration;
			static IntPtr id_aDecodeForceChangeScanner_I;
			static IntPtr id_aDecodeGet1DQuietZoneLevel;
			static IntPtr id_aDecodeGetAction_Ldevice_common_ActionConfig_II;
			static IntPtr id_aDecodeGetActionName_I;
			static IntPtr id_aDecodeGetAdaptiveScanningMode;
			static IntPtr id_aDecodeGetAimerEnable;
			static IntPtr id_aDecodeGetAimerTimeOut;
			static IntPtr id_aDecodeGetAimOn;
			static IntPtr id_aDecodeGetAPIVersion;
			static IntPtr id_aDecodeGetFocusType;
			static IntPtr id_aDecodeGetGroupSeparator;
			static IntPtr id_aDecodeGetIllumLevel;
			static IntPtr id_aDecodeGetIllumOn;
			static IntPtr id_aDecodeGetImagerPower;
			static IntPtr id_aDecodeGetIntercharacterGapSize;
			static IntPtr id_aDecodeGetInverse1DMode;
			static IntPtr id_aDecodeGetLaserFocusEnable;
			static IntPtr id_aDecodeGetLastError;
			static IntPtr id_aDecodeGetLedEnable;
			static IntPtr id_aDecodeGetLinearSecurityLevel;
			static IntPtr id_aDecodeGetModuleName;
			static IntPtr id_aDecodeGetModuleType;
			static IntPtr id_aDecodeGetModuleVersion;
			static IntPtr id_aDecodeGetMultipleConfirm;
			static IntPtr id_aDecodeGetMultiScanNumber;
			static IntPtr id_aDecodeGetMultiScanSeparator;
			static IntPtr id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
			static IntPtr id_aDecodeGetParameter_I;
			static IntPtr id_aDecodeGetParameterEx_arrayIarrayI;
			static IntPtr id_aDecodeGetPEWEnable;
			static IntPtr id_aDecodeGetPhoneDisplayMode;
			static IntPtr id_aDecodeGetPostfix;
			static IntPtr id_aDecodeGetPostfixEnable;
			static IntPtr id_aDecodeGetPowerSaveMode;
			static IntPtr id_aDecodeGetPowerSaveTimeOut;
			static IntPtr id_aDecodeGetPrefix;
			static IntPtr id_aDecodeGetPrefixEnable;
			static IntPtr id_aDecodeGetPSOCVersion;
			static IntPtr id_aDecodeGetRedundancyLevel;
			static IntPtr id_aDecodeGetResult_Ldevice_common_DecodeResult_;
			static IntPtr id_aDecodeGetResultAimIdEnable;
			static IntPtr id_aDecodeGetResultSymIdEnable;
			static IntPtr id_aDecodeGetResultType;
			static IntPtr id_aDecodeGetSameReadDataValidation;
			static IntPtr id_aDecodeGetScanAngle;
			static IntPtr id_aDecodeGetScanImageMode;
			static IntPtr id_aDecodeGetScanKeyStartUp;
			static IntPtr id_aDecodeGetSecurityLevel;
			static IntPtr id_aDecodeGetSerialNumber;
			static IntPtr id_aDecodeGetStyle_Ldevice_common_StyleConfig_I;
			static IntPtr id_aDecodeGetStyleTotalCount;
			static IntPtr id_aDecodeGetSupport2D;
			static IntPtr id_aDecodeGetTerminator;
			static IntPtr id_aDecodeGetTriggerEnable;
			static IntPtr id_aDecodeGetTriggerInterval;
			static IntPtr id_aDecodeGetTriggerMode;
			static IntPtr id_aDecodeGetTriggerTimeout;
			static IntPtr id_aDecodeGetVibratorEnable;
			static IntPtr id_aDecodeGetVibratorFailInterval;
			static IntPtr id_aDecodeGetVibratorSuccessInterval;
			static IntPtr id_aDecodeImageCapture_arrayB;
			static IntPtr id_aDecodeImageCaptureGetHeight;
			static IntPtr id_aDecodeImageCaptureGetWidth;
			static IntPtr id_aDecodeImageGetLightMode;
			static IntPtr id_aDecodeImageSetLightMode_I;
			static IntPtr id_aDecodeImageStreamGetHeight;
			static IntPtr id_aDecodeImageStreamGetWidth;
			static IntPtr id_aDecodeImageStreamInit;
			static IntPtr id_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I;
			static IntPtr id_aDecodeImageStreamRead_arrayB;
			static IntPtr id_aDecodeImageStreamStart;
			static IntPtr id_aDecodeImageStreamStop;
			static IntPtr id_aDecodeImageTestMode_Z;
			static IntPtr id_aDecodeNotifyState_I;
			static IntPtr id_aDecodeOemInit;
			static IntPtr id_aDecodeOpenBeepFile_Ljava_lang_String_;
			static IntPtr id_aDecodeRestore1DSetting;
			static IntPtr id_aDecodeSendArbitraryCommand_arrayB;
			static IntPtr id_aDecodeSet1DQuietZoneLevel_I;
			static IntPtr id_aDecodeSetAction_Ldevice_common_ActionConfig_II;
			static IntPtr id_aDecodeSetAdaptiveScanningMode_I;
			static IntPtr id_aDecodeSetAimerEnable_I;
			static IntPtr id_aDecodeSetAimerTimeOut_I;
			static IntPtr id_aDecodeSetAimOn_I;
			static IntPtr id_aDecodeSetBatteryTestMode_I;
			static IntPtr id_aDecodeSetBeepEnable_I;
			static IntPtr id_aDecodeSetBeepFailFile_Ljava_lang_String_;
			static IntPtr id_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
			static IntPtr id_aDecodeSetBidirectionalMode_I;
			static IntPtr id_aDecodeSetCenterWindowEnable_I;
			static IntPtr id_aDecodeSetCenterWindowTolerance_I;
			static IntPtr id_aDecodeSetCharset_Ljava_lang_String_;
			static IntPtr id_aDecodeSetClockMode24Mhz_I;
			static IntPtr id_aDecodeSetCondition_Ldevice_common_ConditionConfig_I;
			static IntPtr id_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;
			static IntPtr id_aDecodeSetDecodeDelay_I;
			static IntPtr id_aDecodeSetDecodeEnable_I;
			static IntPtr id_aDecodeSetDecodeEnableEx_II;
			static IntPtr id_aDecodeSetDecodeMode_I;
			static IntPtr id_aDecodeSetDefaultAll;
			static IntPtr id_aDecodeSetDefaultEnable_I;
			static IntPtr id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
			static IntPtr id_aDecodeSetGroupSeparator_I;
			static IntPtr id_aDecodeSetIllumLevel_I;
			static IntPtr id_aDecodeSetIllumOn_I;
			static IntPtr id_aDecodeSetImagerPower_I;
			static IntPtr id_aDecodeSetIntercharacterGapSize_I;
			static IntPtr id_aDecodeSetInverse1DMode_I;
			static IntPtr id_aDecodeSetLaserFocusEnable_I;
			static IntPtr id_aDecodeSetLedEnable_I;
			static IntPtr id_aDecodeSetLinearSecurityLevel_I;
			static IntPtr id_aDecodeSetMultipleConfirm_I;
			static IntPtr id_aDecodeSetMultiScanNumber_I;
			static IntPtr id_aDecodeSetMultiScanSeparator_C;
			static IntPtr id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
			static IntPtr id_aDecodeSetParameter_II;
			static IntPtr id_aDecodeSetParameterEx_IarrayIarrayI;
			static IntPtr id_aDecodeSetPEWEnable_I;
			static IntPtr id_aDecodeSetPhoneDisplayMode_I;
			static IntPtr id_aDecodeSetPostfix_Ljava_lang_String_;
			static IntPtr id_aDecodeSetPostfixEnable_I;
			static IntPtr id_aDecodeSetPowerSaveMode_I;
			static IntPtr id_aDecodeSetPowerSaveTimeOut_I;
			static IntPtr id_aDecodeSetPrefix_Ljava_lang_String_;
			static IntPtr id_aDecodeSetPrefixEnable_I;
			static IntPtr id_aDecodeSetRedundancyLevel_I;
			static IntPtr id_aDecodeSetResultAimIdEnable_I;
			static IntPtr id_aDecodeSetResultSymIdEnable_I;
			static IntPtr id_aDecodeSetResultType_I;
			static IntPtr id_aDecodeSetSameReadDataValidation_I;
			static IntPtr id_aDecodeSetScanAngle_I;
			static IntPtr id_aDecodeSetScanImageMode_I;
			static IntPtr id_aDecodeSetScanKeyStartUp_I;
			static IntPtr id_aDecodeSetSecurityLevel_I;
			static IntPtr id_aDecodeSetStyle_Ldevice_common_StyleConfig_I;
			static IntPtr id_aDecodeSetTerminator_I;
			static IntPtr id_aDecodeSetTriggerEnable_I;
			static IntPtr id_aDecodeSetTriggerInterval_I;
			static IntPtr id_aDecodeSetTriggerMode_I;
			static IntPtr id_aDecodeSetTriggerOn_I;
			static IntPtr id_aDecodeSetTriggerTimeout_I;
			static IntPtr id_aDecodeSetVibratorEnable_I;
			static IntPtr id_aDecodeSetVibratorFailInterval_I;
			static IntPtr id_aDecodeSetVibratorSuccessInterval_I;
			static IntPtr id_aDecodeStartLaserCalibration;
			static IntPtr id_aDecodeSwitchPower_I;
			static IntPtr id_aDecodeSymGetDefaultMax_I;
			static IntPtr id_aDecodeSymGetDefaultMin_I;
			static IntPtr id_aDecodeSymGetEnable_I;
			static IntPtr id_aDecodeSymGetLocalPropChain_II;
			static IntPtr id_aDecodeSymGetLocalPropCount_I;
			static IntPtr id_aDecodeSymGetLocalPropEnable_II;
			static IntPtr id_aDecodeSymGetLocalPropName_II;
			static IntPtr id_aDecodeSymGetMax_I;
			static IntPtr id_aDecodeSymGetMin_I;
			static IntPtr id_aDecodeSymGetMinMaxEnable_I;
			static IntPtr id_aDecodeSymGetName_I;
			static IntPtr id_aDecodeSymGetRangeMax_I;
			static IntPtr id_aDecodeSymGetRangeMin_I;
			static IntPtr id_aDecodeSymGetRedundancy_I;
			static IntPtr id_aDecodeSymGetSymId_I;
			static IntPtr id_aDecodeSymSetEnable_II;
			static IntPtr id_aDecodeSymSetLocalPropEnable_III;
			static IntPtr id_aDecodeSymSetMax_II;
			static IntPtr id_aDecodeSymSetMin_II;
			static IntPtr id_aDecodeSymSetRedundancy_II;
			static IntPtr id_aDecodeSymSetSymId_IC;
			static IntPtr id_aDecodeWriteBeepFile_arrayB;
			static IntPtr id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
			static IntPtr id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;


			static IntPtr id_asBinder;
			[Register ("asBinder", "()Landroid/os/IBinder;", "")]
			public unsafe global::Android.OS.IBinder? AsBinder ()
			{
				// The method ID is looked up against class_ref on the first call only, and later
				// calls reuse the cached value. The name and signature passed here must match the
				// Register attribute exactly. Otherwise the lookup targets a different Java
				// method, or none.
				if (id_asBinder == IntPtr.Zero)
					id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
				// TransferLocalRef hands the local reference returned by the call to GetObject,
				// which takes ownership of it. That is why no DeleteLocalRef follows. Releasing it
				// here as well would free it twice.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Deinit, Init and OemInit are plain void calls. Nothing in this layer enforces an
			/// order between them, so any order the Java side needs must be kept by the caller.
			/// </summary>
			[Register ("aDecodeAPIDeinit", "()V", "")]
			public unsafe void ADecodeAPIDeinit ()
			{
				if (id_aDecodeAPIDeinit == IntPtr.Zero)
					id_aDecodeAPIDeinit = JNIEnv.GetMethodID (class_ref, "aDecodeAPIDeinit", "()V");
				// Calls with no parameters use the overload without an argument buffer, so there
				// is no stackalloc here.
				JNIEnv.CallVoidMethod (Handle, id_aDecodeAPIDeinit);
			}

			[Register ("aDecodeAPIGetVersion", "()I", "")]
			public unsafe int ADecodeAPIGetVersion ()
			{
				if (id_aDecodeAPIGetVersion == IntPtr.Zero)
					id_aDecodeAPIGetVersion = JNIEnv.GetMethodID (class_ref, "aDecodeAPIGetVersion", "()I");
				// The version number comes back as a plain int with no range check or translation
				// in this method.
				return JNIEnv.CallIntMethod (Handle, id_aDecodeAPIGetVersion);
			}

			[Register ("aDecodeAPIInit", "()V", "")]
			public unsafe void ADecodeAPIInit ()
			{
				if (id_aDecodeAPIInit == IntPtr.Zero)
					id_aDecodeAPIInit = JNIEnv.GetMethodID (class_ref, "aDecodeAPIInit", "()V");
				JNIEnv.CallVoidMethod (Handle, id_aDecodeAPIInit);
			}

			[Register ("aDecodeAddAction", "(Ldevice/common/ActionConfig;I)V", "")]
			public unsafe void ADecodeAddAction (global::Device.Common.ActionConfig? p0, int p1)
			{
				if (id_aDecodeAddAction_Ldevice_common_ActionConfig_I == IntPtr.Zero)
					id_aDecodeAddAction_Ldevice_common_ActionConfig_I = JNIEnv.GetMethodID (class_ref, "aDecodeAddAction", "(Ldevice/common/ActionConfig;I)V");
				// The argument buffer is stack memory that lives only for this call. Its length
				// must equal the number of parameters in the JNI signature, and its slots must
				// follow the signature's order, because JNI reads the arguments by position.
				JValue* __args = stackalloc JValue [2];
				// A Java-bound object is passed through the handle it already has. No new local
				// reference is created for it, so nothing needs releasing afterwards, unlike the
				// string and array cases.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeAddAction_Ldevice_common_ActionConfig_I, __args);
			}

			[Register ("aDecodeAddStyle", "(Ldevice/common/StyleConfig;)V", "")]
			public unsafe void ADecodeAddStyle (global::Device.Common.StyleConfig? p0)
			{
				if (id_aDecodeAddStyle_Ldevice_common_StyleConfig_ == IntPtr.Zero)
					id_aDecodeAddStyle_Ldevice_common_StyleConfig_ = JNIEnv.GetMethodID (class_ref, "aDecodeAddStyle", "(Ldevice/common/StyleConfig;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeAddStyle_Ldevice_common_StyleConfig_, __args);
			}

			[Register ("aDecodeCloseBeepFile", "()V", "")]
			public unsafe void ADecodeCloseBeepFile ()
			{
				if (id_aDecodeCloseBeepFile == IntPtr.Zero)
					id_aDecodeCloseBeepFile = JNIEnv.GetMethodID (class_ref, "aDecodeCloseBeepFile", "()V");
				JNIEnv.CallVoidMethod (Handle, id_aDecodeCloseBeepFile);
			}

			[Register ("aDecodeDeleteAction", "(II)V", "")]
			public unsafe void ADecodeDeleteAction (int p0, int p1)
			{
				if (id_aDecodeDeleteAction_II == IntPtr.Zero)
					id_aDecodeDeleteAction_II = JNIEnv.GetMethodID (class_ref, "aDecodeDeleteAction", "(II)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeDeleteAction_II, __args);
			}

			[Register ("aDecodeDeleteStyle", "(I)V", "")]
			public unsafe void ADecodeDeleteStyle (int p0)
			{
				if (id_aDecodeDeleteStyle_I == IntPtr.Zero)
					id_aDecodeDeleteStyle_I = JNIEnv.GetMethodID (class_ref, "aDecodeDeleteStyle", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeDeleteStyle_I, __args);
			}

			[Register ("aDecodeEndLaserCalibration", "()V", "")]
			public unsafe void ADecodeEndLaserCalibration ()
			{
				if (id_aDecodeEndLaserCalibration == IntPtr.Zero)
					id_aDecodeEndLaserCalibration = JNIEnv.GetMethodID (class_ref, "aDecodeEndLaserCalibration", "()V");
				JNIEnv.CallVoidMethod (Handle, id_aDecodeEndLaserCalibration);
			}

			/// <summary>
			/// The Java boolean result is returned as is. Callers see the Java method's own success
			/// flag, with no check added here.
			/// </summary>
			[Register ("aDecodeForceChangeScanner", "(I)Z", "")]
			public unsafe bool ADecodeForceChangeScanner (int p0)
			{
				if (id_aDecodeForceChangeScanner_I == IntPtr.Zero)
					id_aDecodeForceChangeScanner_I = JNIEnv.GetMethodID (class_ref, "aDecodeForceChangeScanner", "(I)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_aDecodeForceChangeScanner_I, __args);
			}

			[Register ("aDecodeGet1DQuietZoneLevel", "()I", "")]
			public unsafe int ADecodeGet1DQuietZoneLevel ()
			{
				if (id_aDecodeGet1DQuietZoneLevel == IntPtr.Zero)
					id_aDecodeGet1DQuietZoneLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGet1DQuietZoneLevel", "()I");
				return JNIEnv.CallIntMethod (Handle, id_aDecodeGet1DQuietZoneLevel);
			}

			[Register ("aDecodeGetAPIVersion", "()Ljava/lang/String;", "")]
			public unsafe string? ADecodeGetAPIVersion ()
			{
				if (id_aDecodeGetAPIVersion == IntPtr.Zero)
					id_aDecodeGetAPIVersion = JNIEnv.GetMethodID (class_ref, "aDecodeGetAPIVersion", "()Ljava/lang/String;");
				// GetString turns the returned Java string into a managed string, and
				// TransferLocalRef lets it take over the local reference. The string? return type
				// allows for a null result from the Java side.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeGetAPIVersion), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// This method returns void. Any data it produces can reach the caller only through the
			/// Java object behind p0.
			/// </summary>
			[Register ("aDecodeGetAction", "(Ldevice/common/ActionConfig;II)V", "")]
			public unsafe void ADecodeGetAction (global::Device.Common.ActionConfig? p0, int p1, int p2)
			{
				if (id_aDecodeGetAction_Ldevice_common_ActionConfig_II == IntPtr.Zero)
					id_aDecodeGetAction_Ldevice_common_ActionConfig_II = JNIEnv.GetMethodID (class_ref, "aDecodeGetAction", "(Ldevice/common/ActionConfig;II)V");
				// The three slots follow the order object, int, int, as the
				// (Ldevice/common/ActionConfig;II)V signature requires.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeGetAction_Ldevice_common_ActionConfig_II, __args);
			}

			[Register ("aDecodeGetActionName", "(I)Ljava/lang/String;", "")]
			public unsafe string? ADecodeGetActionName (int p0)
			{
				if (id_aDecodeGetActionName_I == IntPtr.Zero)
					id_aDecodeGetActionName_I = JNIEnv.GetMethodID (class_ref, "aDecodeGetActionName", "(I)Ljava/lang/String;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The action name is returned the same way as the API version string, and a null
				// result is allowed here too.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeGetActionName_I, __args), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("aDecodeGetAdaptiveScanningMode", "()I", "")]
			public unsafe int ADecodeGetAdaptiveScanningMode ()
			{
				if (id_aDecodeGetAdaptiveScanningMode == IntPtr.Zero)
					id_aDecodeGetAdaptiveScanningMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetAdaptiveScanningMode", "()I");
				return JNIEnv.CallIntMethod (Handle, id_aDecodeGetAdaptiveScanningMode);
			}

			[Register ("aDecodeGetAimOn", "()I", "")]
			public unsafe int ADecodeGetAimOn ()
			{
				if (id_aDecodeGetAimOn == IntPtr.Zero)
					id_aDecodeGetAimOn = JNIEnv.GetMethodID (class_ref, "aDecodeGetAimOn", "()I");
				return JNIEnv.CallIntMethod (Handle, id_aDecodeGetAimOn);
			}

			[Register ("aDecodeGetAimerEnable", "()I", "")]
			public unsafe int ADecodeGetAimerEnable ()
			{
				if (id_aDecodeGetAimerEnable == IntPtr.Zero)
					id_aDecodeGetAimerEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetAimerEnable", "()I");
				return JNIEnv.CallIntMethod (Handle, id_aDecodeGetAimerEnable);
			}

			[Register ("aDecodeGetAimerTimeOut", "()I", "")]
			public unsafe int ADecodeGetAimerTimeOut ()
			{
				if (id_aDecodeGetAimerTimeOut == IntPtr.Zero)
					id_aDecodeGetAimerTimeOut = JNIEnv.GetMethodID (class_ref, "aDecodeGetAimerTimeOut", "()I");
				return JNIEnv.CallIntMethod (Handle, id_aDecodeGetAimerTimeOut);
			}

			/// <summary>
			/// The light mode getter and setter use the same plain int with no mapping here, so
			/// values pass straight through in both directions.
			/// </summary>
			[Register ("aDecodeImageGetLightMode", "()I", "")]
			public unsafe int ADecodeImageGetLightMode ()
			{
				if (id_aDecodeImageGetLightMode == IntPtr.Zero)
					id_aDecodeImageGetLightMode = JNIEnv.GetMethodID (class_ref, "aDecodeImageGetLightMode", "()I");
				return JNIEnv.CallIntMethod (Handle, id_aDecodeImageGetLightMode);
			}

			[Register ("aDecodeImageSetLightMode", "(I)V", "")]
			public unsafe void ADecodeImageSetLightMode (int p0)
			{
				if (id_aDecodeImageSetLightMode_I == IntPtr.Zero)
					id_aDecodeImageSetLightMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeImageSetLightMode", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_aDecodeImageSetLightMode_I, __args);
			}

			/// <summary>
			/// Height and width are read by separate calls, so the two values come from two
			/// separate queries.
			/// </summary>
			[Register ("aDecodeImageStreamGetHeight", "()I", "")]
			public unsafe int ADecodeImageStreamGetHeight ()
			{
				if (id_aDecodeImageStreamGetHeight == IntPtr.Zero)
					id_aDecodeImageStreamGetHeight = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamGetHeight", "()I");
				return JNIEnv.CallIntMethod (Handle, id_aDecodeImageStreamGetHeight);
			}

			[Register ("aDecodeImageStreamGetWidth", "()I", "")]
			public unsafe int ADecodeImageStreamGetWidth ()
			{
				if (id_aDecodeImageStreamGetWidth == IntPtr.Zero)
					id_aDecodeImageStreamGetWidth = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamGetWidth", "()I");
				return JNIEnv.CallIntMethod (Handle, id_aDecodeImageStreamGetWidth);
			}

			/// <summary>
			/// The stream start, stop and init methods all report their outcome only through the
			/// returned boolean. A caller that ignores it gets no other signal from this layer.
			/// </summary>
			[Register ("aDecodeImageStreamInit", "()Z", "")]
			public unsafe bool ADecodeImageStreamInit ()
			{
				if (id_aDecodeImageStreamInit == IntPtr.Zero)
					id_aDecodeImageStreamInit = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamInit", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_aDecodeImageStreamInit);
			}

			/// <summary>
			/// The Rect is passed through its existing Java handle, next to the int, in the order
			/// (Landroid/graphics/Rect;I) requires.
			/// </summary>
			[Register ("aDecodeImageStreamInitEx", "(Landroid/graphics/Rect;I)Z", "")]
			public unsafe bool ADecodeImageStreamInitEx (global::Android.Graphics.Rect? p0, int p1)
			{
				if (id_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I == IntPtr.Zero)
					id_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamInitEx", "(Landroid/graphics/Rect;I)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				return JNIEnv.CallBooleanMethod (Handle, id_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I, __args);
			}

			/// <summary>
			/// The byte array is passed as a copy. NewArray builds a separate Java array holding
			/// p0's contents, and the Java method reads and writes only that copy. The returned
			/// count or status is passed through unchanged.
			/// </summary>
			[Register ("aDecodeImageStreamRead", "([B)I", "")]
			public unsafe int ADecodeImageStreamRead (byte[] p0)
			{
				if (id_aDecodeImageStreamRead_arrayB == IntPtr.Zero)
					id_aDecodeImageStreamRead_arrayB = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamRead", "([B)I");
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The result is stored before the copy-back so the array is read only after the
				// Java method has finished with it. If the copy-back ran before the call, p0 would
				// keep its old bytes.
				int __ret = JNIEnv.CallIntMethod (Handle, id_aDecodeImageStreamRead_arrayB, __args);
				// The copy-back and the release happen only when the caller passed an array. When
				// it did, any bytes the Java side wrote land in p0 in place, so p0 has to be large
				// enough for what the Java method writes.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				return __ret;
			}

			[Register ("aDecodeImageStreamStart", "()Z", "")]
			public unsafe bool ADecodeImageStreamStart ()
			{
				if (id_aDecodeImageStreamStart == IntPtr.Zero)
					id_aDecodeImageStreamStart = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamStart", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_aDecodeImageStreamStart);
			}

			[Register ("aDecodeImageStreamStop", "()Z", "")]
			public unsafe bool ADecodeImageStreamStop ()
			{
				if (id_aDecodeImageStreamStop == IntPtr.Zero)
					id_aDecodeImageStreamStop = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamStop", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_aDecodeImageStreamStop);
			}

			/// <summary>
			/// A C# bool maps onto the Java boolean parameter named by the Z in the signature.
			/// </summary>
			[Register ("aDecodeImageTestMode", "(Z)V", "")]
			public unsafe void ADecodeImageTestMode (bool p0)
			{
				if (id_aDecodeImageTestMode_Z == IntPtr.Zero)
					id_aDecodeImageTestMode_Z = JNIEnv.GetMethodID (class_ref, "aDecodeImageTestMode", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_aDecodeImageTestMode_Z, __args);
			}

			[Register ("aDecodeNotifyState", "(I)V", "")]
			public unsafe void ADecodeNotifyState (int p0)
			{
				if (id_aDecodeNotifyState_I == IntPtr.Zero)
					id_aDecodeNotifyState_I = JNIEnv.GetMethodID (class_ref, "aDecodeNotifyState", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_aDecodeNotifyState_I, __args);
			}

			[Register ("aDecodeOemInit", "()V", "")]
			public unsafe void ADecodeOemInit ()
			{
				if (id_aDecodeOemInit == IntPtr.Zero)
					id_aDecodeOemInit = JNIEnv.GetMethodID (class_ref, "aDecodeOemInit", "()V");
				JNIEnv.CallVoidMethod (Handle, id_aDecodeOemInit);
			}

			[Register ("aDecodeOpenBeepFile", "(Ljava/lang/String;)V", "")]
			public unsafe void ADecodeOpenBeepFile (string p0)
			{
				if (id_aDecodeOpenBeepFile_Ljava_lang_String_ == IntPtr.Zero)
					id_aDecodeOpenBeepFile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeOpenBeepFile", "(Ljava/lang/String;)V");
				// NewString creates a Java string under a new local reference. The reference must
				// stay valid until the Java method returns, so it is released only after the call.
				// Releasing it keeps repeated calls from piling up local references while the
				// thread stays in managed code.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (Handle, id_aDecodeOpenBeepFile_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			[Register ("aDecodeRestore1DSetting", "()V", "")]
			public unsafe void ADecodeRestore1DSetting ()
			{
				if (id_aDecodeRestore1DSetting == IntPtr.Zero)
					id_aDecodeRestore1DSetting = JNIEnv.GetMethodID (class_ref, "aDecodeRestore1DSetting", "()V");
				JNIEnv.CallVoidMethod (Handle, id_aDecodeRestore1DSetting);
			}

			/// <summary>
			/// This uses the same copy-in and copy-out scheme as ADecodeImageStreamRead. After the
			/// call, the caller's command buffer holds whatever the Java side left in its copy, not
			/// always the bytes that were sent.
			/// </summary>
			[Register ("aDecodeSendArbitraryCommand", "([B)Z", "")]
			public unsafe bool ADecodeSendArbitraryCommand (byte[] p0)
			{
				if (id_aDecodeSendArbitraryCommand_arrayB == IntPtr.Zero)
					id_aDecodeSendArbitraryCommand_arrayB = JNIEnv.GetMethodID (class_ref, "aDecodeSendArbitraryCommand", "([B)Z");
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeSendArbitraryCommand_arrayB, __args);
				// Copying back means a caller that reuses one command buffer for several sends
				// must refill it each time, because the Java method may have changed it.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				return __ret;
			}

			[Register ("aDecodeSet1DQuietZoneLevel", "(I)V", "")]
			public unsafe void ADecodeSet1DQuietZoneLevel (int p0)
			{
				if (id_aDecodeSet1DQuietZoneLevel_I == IntPtr.Zero)
					id_aDecodeSet1DQuietZoneLevel_I = JNIEnv.GetMethodID (class_ref, "aDecodeSet1DQuietZoneLevel", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSet1DQuietZoneLevel_I, __args);
			}

			/// <summary>
			/// SetAction uses the same argument layout as GetAction: object first, then two ints.
			/// Swapping p1 and p2 would still match the signature, so the mistake would not show at
			/// this layer.
			/// </summary>
			[Register ("aDecodeSetAction", "(Ldevice/common/ActionConfig;II)V", "")]
			public unsafe void ADecodeSetAction (global::Device.Common.ActionConfig p0, int p1, int p2)
			{
				if (id_aDecodeSetAction_Ldevice_common_ActionConfig_II == IntPtr.Zero)
					id_aDecodeSetAction_Ldevice_common_ActionConfig_II = JNIEnv.GetMethodID (class_ref, "aDecodeSetAction", "(Ldevice/common/ActionConfig;II)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetAction_Ldevice_common_ActionConfig_II, __args);
			}

			[Register ("aDecodeSetAdaptiveScanningMode", "(I)V", "")]
			public unsafe void ADecodeSetAdaptiveScanningMode (int p0)
			{
				if (id_aDecodeSetAdaptiveScanningMode_I == IntPtr.Zero)
					id_aDecodeSetAdaptiveScanningMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetAdaptiveScanningMode", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetAdaptiveScanningMode_I, __args);
			}

			[Register ("aDecodeSetAimOn", "(I)V", "")]
			public unsafe void ADecodeSetAimOn (int p0)
			{
				if (id_aDecodeSetAimOn_I == IntPtr.Zero)
					id_aDecodeSetAimOn_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetAimOn", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetAimOn_I, __args);
			}

			[Register ("aDecodeSetAimerEnable", "(I)V", "")]
			public unsafe void ADecodeSetAimerEnable (int p0)
			{
				if (id_aDecodeSetAimerEnable_I == IntPtr.Zero)
					id_aDecodeSetAimerEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetAimerEnable", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetAimerEnable_I, __args);
			}

			[Register ("aDecodeSetAimerTimeOut", "(I)V", "")]
			public unsafe void ADecodeSetAimerTimeOut (int p0)
			{
				if (id_aDecodeSetAimerTimeOut_I == IntPtr.Zero)
					id_aDecodeSetAimerTimeOut_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetAimerTimeOut", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetAimerTimeOut_I, __args);
			}

			[Register ("aDecodeSetBatteryTestMode", "(I)V", "")]
			public unsafe void ADecodeSetBatteryTestMode (int p0)
			{
				if (id_aDecodeSetBatteryTestMode_I == IntPtr.Zero)
					id_aDecodeSetBatteryTestMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetBatteryTestMode", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetBatteryTestMode_I, __args);
			}

			[Register ("aDecodeSetBeepEnable", "(I)V", "")]
			public unsafe void ADecodeSetBeepEnable (int p0)
			{
				if (id_aDecodeSetBeepEnable_I == IntPtr.Zero)
					id_aDecodeSetBeepEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetBeepEnable", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetBeepEnable_I, __args);
			}

			/// <summary>
			/// This uses the same string conversion and release as ADecodeOpenBeepFile. The local
			/// reference is released only after the Java method returns.
			/// </summary>
			[Register ("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "")]
			public unsafe void ADecodeSetBeepFailFile (string p0)
			{
				if (id_aDecodeSetBeepFailFile_Ljava_lang_String_ == IntPtr.Zero)
					id_aDecodeSetBeepFailFile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetBeepFailFile", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetBeepFailFile_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			[Register ("aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V", "")]
			public unsafe void ADecodeSetBeepSuccessFile (string p0)
			{
				if (id_aDecodeSetBeepSuccessFile_Ljava_lang_String_ == IntPtr.Zero)
					id_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetBeepSuccessFile_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			[Register ("aDecodeSetBidirectionalMode", "(I)V", "")]
			public unsafe void ADecodeSetBidirectionalMode (int p0)
			{
				if (id_aDecodeSetBidirectionalMode_I == IntPtr.Zero)
					id_aDecodeSetBidirectionalMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetBidirectionalMode", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetBidirectionalMode_I, __args);
			}

			[Register ("aDecodeSetCenterWindowEnable", "(I)V", "")]
			public unsafe void ADecodeSetCenterWindowEnable (int p0)
			{
				if (id_aDecodeSetCenterWindowEnable_I == IntPtr.Zero)
					id_aDecodeSetCenterWindowEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetCenterWindowEnable", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetCenterWindowEnable_I, __args);
			}

			[Register ("aDecodeSetCenterWindowTolerance", "(I)V", "")]
			public unsafe void ADecodeSetCenterWindowTolerance (int p0)
			{
				if (id_aDecodeSetCenterWindowTolerance_I == IntPtr.Zero)
					id_aDecodeSetCenterWindowTolerance_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetCenterWindowTolerance", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetCenterWindowTolerance_I, __args);
			}

			/// <summary>
			/// The charset name is passed as a Java string exactly as given, with no check in this
			/// method.
			/// </summary>
			[Register ("aDecodeSetCharset", "(Ljava/lang/String;)V", "")]
			public unsafe void ADecodeSetCharset (string p0)
			{
				if (id_aDecodeSetCharset_Ljava_lang_String_ == IntPtr.Zero)
					id_aDecodeSetCharset_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetCharset", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetCharset_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			[Register ("aDecodeSetClockMode24Mhz", "(I)V", "")]
			public unsafe void ADecodeSetClockMode24Mhz (int p0)
			{
				if (id_aDecodeSetClockMode24Mhz_I == IntPtr.Zero)
					id_aDecodeSetClockMode24Mhz_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetClockMode24Mhz", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetClockMode24Mhz_I, __args);
			}

			/// <summary>
			/// The config object goes first and the int second, matching
			/// (Ldevice/common/ConditionConfig;I)V.
			/// </summary>
			[Register ("aDecodeSetCondition", "(Ldevice/common/ConditionConfig;I)V", "")]
			public unsafe void ADecodeSetCondition (global::Device.Common.ConditionConfig p0, int p1)
			{
				if (id_aDecodeSetCondition_Ldevice_common_ConditionConfig_I == IntPtr.Zero)
					id_aDecodeSetCondition_Ldevice_common_ConditionConfig_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetCondition", "(Ldevice/common/ConditionConfig;I)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetCondition_Ldevice_common_ConditionConfig_I, __args);
			}

			[Register ("aDecodeSetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V", "")]
			public unsafe void ADecodeSetCustomIntentConfig (global::Device.Common.CustomIntentConfig p0)
			{
				if (id_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ == IntPtr.Zero)
					id_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_, __args);
			}

			[Register ("aDecodeSetDecodeDelay", "(I)V", "")]
			public unsafe void ADecodeSetDecodeDelay (int p0)
			{
				if (id_aDecodeSetDecodeDelay_I == IntPtr.Zero)
					id_aDecodeSetDecodeDelay_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetDecodeDelay", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetDecodeDelay_I, __args);
			}

			[Register ("aDecodeSetDecodeEnable", "(I)V", "")]
			public unsafe void ADecodeSetDecodeEnable (int p0)
			{
				if (id_aDecodeSetDecodeEnable_I == IntPtr.Zero)
					id_aDecodeSetDecodeEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetDecodeEnable", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetDecodeEnable_I, __args);
			}

			[Register ("aDecodeSetDecodeEnableEx", "(II)V", "")]
			public unsafe void ADecodeSetDecodeEnableEx (int p0, int p1)
			{
				if (id_aDecodeSetDecodeEnableEx_II == IntPtr.Zero)
					id_aDecodeSetDecodeEnableEx_II = JNIEnv.GetMethodID (class_ref, "aDecodeSetDecodeEnableEx", "(II)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetDecodeEnableEx_II, __args);
			}

			[Register ("aDecodeSetDecodeMode", "(I)V", "")]
			public unsafe void ADecodeSetDecodeMode (int p0)
			{
				if (id_aDecodeSetDecodeMode_I == IntPtr.Zero)
					id_aDecodeSetDecodeMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetDecodeMode", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetDecodeMode_I, __args);
			}

			[Register ("aDecodeSetDefaultAll", "()V", "")]
			public unsafe void ADecodeSetDefaultAll ()
			{
				if (id_aDecodeSetDefaultAll == IntPtr.Zero)
					id_aDecodeSetDefaultAll = JNIEnv.GetMethodID (class_ref, "aDecodeSetDefaultAll", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetDefaultAll);
			}

			[Register ("aDecodeSetDefaultEnable", "(I)V", "")]
			public unsafe void ADecodeSetDefaultEnable (int p0)
			{
				if (id_aDecodeSetDefaultEnable_I == IntPtr.Zero)
					id_aDecodeSetDefaultEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetDefaultEnable", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetDefaultEnable_I, __args);
			}

			/// <summary>
			/// The settings object is passed through its Java handle, with no copy made on the
			/// managed side.
			/// </summary>
			[Register ("aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "")]
			public unsafe void ADecodeSetExposureSettings (global::Device.Common.ExposureSettings? p0)
			{
				if (id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ == IntPtr.Zero)
					id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_, __args);
			}

			[Register ("aDecodeSetGroupSeparator", "(I)V", "")]
			public unsafe void ADecodeSetGroupSeparator (int p0)
			{
				if (id_aDecodeSetGroupSeparator_I == IntPtr.Zero)
					id_aDecodeSetGroupSeparator_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetGroupSeparator", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetGroupSeparator_I, __args);
			}

			[Register ("aDecodeSetIllumLevel", "(I)V", "")]
			public unsafe void ADecodeSetIllumLevel (int p0)
			{
				if (id_aDecodeSetIllumLevel_I == IntPtr.Zero)
					id_aDecodeSetIllumLevel_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetIllumLevel", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetIllumLevel_I, __args);
			}

			[Register ("aDecodeSetIllumOn", "(I)V", "")]
			public unsafe void ADecodeSetIllumOn (int p0)
			{
				if (id_aDecodeSetIllumOn_I == IntPtr.Zero)
					id_aDecodeSetIllumOn_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetIllumOn", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetIllumOn_I, __args);
			}

			[Register ("aDecodeSetImagerPower", "(I)V", "")]
			public unsafe void ADecodeSetImagerPower (int p0)
			{
				if (id_aDecodeSetImagerPower_I == IntPtr.Zero)
					id_aDecodeSetImagerPower_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetImagerPower", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetImagerPower_I, __args);
			}

			[Register ("aDecodeSetIntercharacterGapSize", "(I)V", "")]
			public unsafe void ADecodeSetIntercharacterGapSize (int p0)
			{
				if (id_aDecodeSetIntercharacterGapSize_I == IntPtr.Zero)
					id_aDecodeSetIntercharacterGapSize_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetIntercharacterGapSize", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetIntercharacterGapSize_I, __args);
			}

			[Register ("aDecodeSetInverse1DMode", "(I)V", "")]
			public unsafe void ADecodeSetInverse1DMode (int p0)
			{
				if (id_aDecodeSetInverse1DMode_I == IntPtr.Zero)
					id_aDecodeSetInverse1DMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetInverse1DMode", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetInverse1DMode_I, __args);
			}

			[Register ("aDecodeSetLaserFocusEnable", "(I)V", "")]
			public unsafe void ADecodeSetLaserFocusEnable (int p0)
			{
				if (id_aDecodeSetLaserFocusEnable_I == IntPtr.Zero)
					id_aDecodeSetLaserFocusEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetLaserFocusEnable", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetLaserFocusEnable_I, __args);
			}

			[Register ("aDecodeSetLedEnable", "(I)V", "")]
			public unsafe void ADecodeSetLedEnable (int p0)
			{
				if (id_aDecodeSetLedEnable_I == IntPtr.Zero)
					id_aDecodeSetLedEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetLedEnable", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetLedEnable_I, __args);
			}

			[Register ("aDecodeSetLinearSecurityLevel", "(I)V", "")]
			public unsafe void ADecodeSetLinearSecurityLevel (int p0)
			{
				if (id_aDecodeSetLinearSecurityLevel_I == IntPtr.Zero)
					id_aDecodeSetLinearSecurityLevel_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetLinearSecurityLevel", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetLinearSecurityLevel_I, __args);
			}

			[Register ("aDecodeSetMultiScanNumber", "(I)V", "")]
			public unsafe void ADecodeSetMultiScanNumber (int p0)
			{
				if (id_aDecodeSetMultiScanNumber_I == IntPtr.Zero)
					id_aDecodeSetMultiScanNumber_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetMultiScanNumber", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetMultiScanNumber_I, __args);
			}

			/// <summary>
			/// The separator travels as a Java char, one 16-bit UTF-16 unit. A character outside
			/// the Basic Multilingual Plane cannot be passed as a single value.
			/// </summary>
			[Register ("aDecodeSetMultiScanSeparator", "(C)V", "")]
			public unsafe void ADecodeSetMultiScanSeparator (char p0)
			{
				if (id_aDecodeSetMultiScanSeparator_C == IntPtr.Zero)
					id_aDecodeSetMultiScanSeparator_C = JNIEnv.GetMethodID (class_ref, "aDecodeSetMultiScanSeparator", "(C)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetMultiScanSeparator_C, __args);
			}

			[Register ("aDecodeSetMultipleConfirm", "(I)V", "")]
			public unsafe void ADecodeSetMultipleConfirm (int p0)
			{
				if (id_aDecodeSetMultipleConfirm_I == IntPtr.Zero)
					id_aDecodeSetMultipleConfirm_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetMultipleConfirm", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetMultipleConfirm_I, __args);
			}

			/// <summary>
			/// The OCR property object is passed through its Java handle, like the other config
			/// setters.
			/// </summary>
			[Register ("aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "")]
			public unsafe void ADecodeSetOCRTemplates (global::Device.Common.OCRProperty? p0)
			{
				if (id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ == IntPtr.Zero)
					id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_, __args);
			}

			[Register ("aDecodeSetPEWEnable", "(I)V", "")]
			public unsafe void ADecodeSetPEWEnable (int p0)
			{
				if (id_aDecodeSetPEWEnable_I == IntPtr.Zero)
					id_aDecodeSetPEWEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPEWEnable", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetPEWEnable_I, __args);
			}

			/// <summary>
			/// Both values are ints, so the signature cannot tell them apart. Passing them in the
			/// wrong order still resolves to the same Java method and fails silently.
			/// </summary>
			[Register ("aDecodeSetParameter", "(II)V", "")]
			public unsafe void ADecodeSetParameter (int p0, int p1)
			{
				if (id_aDecodeSetParameter_II == IntPtr.Zero)
					id_aDecodeSetParameter_II = JNIEnv.GetMethodID (class_ref, "aDecodeSetParameter", "(II)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetParameter_II, __args);
			}

			/// <summary>
			/// Both arrays are converted before the call and copied back after it, each on its own.
			/// Passing null for one of them does not stop the other from being copied back or
			/// released.
			/// </summary>
			[Register ("aDecodeSetParameterEx", "(I[I[I)V", "")]
			public unsafe void ADecodeSetParameterEx (int p0, int[]? p1, int[]? p2)
			{
				if (id_aDecodeSetParameterEx_IarrayIarrayI == IntPtr.Zero)
					id_aDecodeSetParameterEx_IarrayIarrayI = JNIEnv.GetMethodID (class_ref, "aDecodeSetParameterEx", "(I[I[I)V");
				IntPtr native_p1 = JNIEnv.NewArray (p1);
				// Both Java arrays must exist before the argument buffer is filled, because the
				// buffer holds only their raw handles.
				IntPtr native_p2 = JNIEnv.NewArray (p2);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetParameterEx_IarrayIarrayI, __args);
				// Any values the Java method stores in p1 or p2 reach the caller only through this
				// copy-back. Without it, the managed arrays would keep what they held before the
				// call.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}

			[Register ("aDecodeSetPhoneDisplayMode", "(I)V", "")]
			public unsafe void ADecodeSetPhoneDisplayMode (int p0)
			{
				if (id_aDecodeSetPhoneDisplayMode_I == IntPtr.Zero)
					id_aDecodeSetPhoneDisplayMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPhoneDisplayMode", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetPhoneDisplayMode_I, __args);
			}

			[Register ("aDecodeSetPostfix", "(Ljava/lang/String;)V", "")]
			public unsafe void ADecodeSetPostfix (string? p0)
			{
				if (id_aDecodeSetPostfix_Ljava_lang_String_ == IntPtr.Zero)
					id_aDecodeSetPostfix_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetPostfix", "(Ljava/lang/String;)V");
				// p0 may be null here, unlike the other string setters. The string is still
				// converted and its local reference released in the same way.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetPostfix_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			[Register ("aDecodeSetPostfixEnable", "(I)V", "")]
			public unsafe void ADecodeSetPostfixEnable (int p0)
			{
				if (id_aDecodeSetPostfixEnable_I == IntPtr.Zero)
					id_aDecodeSetPostfixEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPostfixEnable", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_aDecodeSetPostfixEnable_I, __args);
			}

			[Register ("aDecodeSetPowerSaveMode", "(I)V", "")]
			public unsafe void ADecodeSetPowerSaveMode (int p0)
			{
				if (id_aDecodeSetPowerSaveMode_I == IntPtr.Zero)
					id_aDecodeSetPowerSaveMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPowerSaveMode", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_aDecodeSetPowerSaveMode_I, __args);
			}

			[Register ("aDecodeSetPowerSaveTimeOut", "(I)V", "")]
			public unsafe void ADecodeSetPowerSaveTimeOut (int p0)
			{
				if (id_aDecodeSetPowerSaveTimeOut_I == IntPtr.Zero)
					id_aDecodeSetPowerSaveTimeOut_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPowerSaveTimeOut", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_aDecodeSetPowerSaveTimeOut_I, __args);
			}

			[Register ("aDecodeSetPrefix", "(Ljava/lang/String;)V", "")]
			public unsafe void ADecodeSetPrefix (string? p0)
			{
				if (id_aDecodeSetPrefix_Ljava_lang_String_ == IntPtr.Zero)
					id_aDecodeSetPrefix_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetPrefix", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (Handle, id_aDecodeSetPrefix_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			[Register ("aDecodeSetPrefixEnable", "(I)V", "")]
			public unsafe void ADecodeSetPrefixEnable (int p0)
			{
				if (id_aDecodeSetPrefixEnable_I == IntPtr.Zero)
					id_aDecodeSetPrefixEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPrefixEnable", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_aDecodeSetPrefixEnable_I, __args);
			}

			[Register ("aDecodeSetRedundancyLevel", "(I)V", "")]
			public unsafe void ADecodeSetRedundancyLevel (int p0)
			{
				if (id_aDecodeSetRedundancyLevel_I == IntPtr.Zero)
					id_aDecodeSetRedundancyLevel_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetRedundancyLevel", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_aDecodeSetRedundancyLevel_I, __args);
			}

			/// <summary>
			/// The symbology ID comes back as a Java char, which maps one to one onto a 16-bit C#
			/// char.
			/// </summary>
			[Register ("aDecodeSymGetSymId", "(I)C", "")]
			public unsafe char ADecodeSymGetSymId (int p0)
			{
				if (id_aDecodeSymGetSymId_I == IntPtr.Zero)
					id_aDecodeSymGetSymId_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetSymId", "(I)C");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallCharMethod (Handle, id_aDecodeSymGetSymId_I, __args);
			}

			/// <summary>
			/// Both arguments are ints in the order the (II)V signature lists them. A swapped pair
			/// still finds the method and is not caught here.
			/// </summary>
			[Register ("aDecodeSymSetEnable", "(II)V", "")]
			public unsafe void ADecodeSymSetEnable (int p0, int p1)
			{
				if (id_aDecodeSymSetEnable_II == IntPtr.Zero)
					id_aDecodeSymSetEnable_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetEnable", "(II)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetEnable_II, __args);
			}

			/// <summary>
			/// All three arguments are ints, so only their order tells them apart. The signature
			/// check in GetMethodID cannot catch a mix-up.
			/// </summary>
			[Register ("aDecodeSymSetLocalPropEnable", "(III)V", "")]
			public unsafe void ADecodeSymSetLocalPropEnable (int p0, int p1, int p2)
			{
				if (id_aDecodeSymSetLocalPropEnable_III == IntPtr.Zero)
					id_aDecodeSymSetLocalPropEnable_III = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetLocalPropEnable", "(III)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetLocalPropEnable_III, __args);
			}

			/// <summary>
			/// Max and Min each take two ints in the same order. Their setters differ only in the
			/// Java method name.
			/// </summary>
			[Register ("aDecodeSymSetMax", "(II)V", "")]
			public unsafe void ADecodeSymSetMax (int p0, int p1)
			{
				if (id_aDecodeSymSetMax_II == IntPtr.Zero)
					id_aDecodeSymSetMax_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetMax", "(II)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetMax_II, __args);
			}

			[Register ("aDecodeSymSetMin", "(II)V", "")]
			public unsafe void ADecodeSymSetMin (int p0, int p1)
			{
				if (id_aDecodeSymSetMin_II == IntPtr.Zero)
					id_aDecodeSymSetMin_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetMin", "(II)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetMin_II, __args);
			}

			[Register ("aDecodeSymSetRedundancy", "(II)V", "")]
			public unsafe void ADecodeSymSetRedundancy (int p0, int p1)
			{
				if (id_aDecodeSymSetRedundancy_II == IntPtr.Zero)
					id_aDecodeSymSetRedundancy_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetRedundancy", "(II)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetRedundancy_II, __args);
			}

			/// <summary>
			/// The signature (IC) fixes the order: the int goes in the first slot and the char in
			/// the second.
			/// </summary>
			[Register ("aDecodeSymSetSymId", "(IC)V", "")]
			public unsafe void ADecodeSymSetSymId(int p0, char p1)
			{
				if (id_aDecodeSymSetSymId_IC == IntPtr.Zero)
					id_aDecodeSymSetSymId_IC = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetSymId", "(IC)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSymSetSymId_IC, __args);
			}

			/// <summary>
			/// Even though this method returns nothing, the array is copied back afterwards. Any
			/// change the Java side makes to its copy of the data shows up in p0.
			/// </summary>
			[Register ("aDecodeWriteBeepFile", "([B)V", "")]
			public unsafe void ADecodeWriteBeepFile(byte[] p0)
			{
				if (id_aDecodeWriteBeepFile_arrayB == IntPtr.Zero)
					id_aDecodeWriteBeepFile_arrayB = JNIEnv.GetMethodID(class_ref, "aDecodeWriteBeepFile", "([B)V");
				IntPtr native_p0 = JNIEnv.NewArray(p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeWriteBeepFile_arrayB, __args);
				if (p0 != null) {
					JNIEnv.CopyArray(native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// The callback is passed through its Java handle. The boolean result is returned
			/// without interpretation, so a false registration is visible only to a caller that
			/// checks it.
			/// </summary>
			[Register ("aRegisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "")]
			public unsafe bool ARegisterDecodeStateCallback(global::Device.Common.IDecodeStateCallback p0)
			{
				if (id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == IntPtr.Zero)
					id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNIEnv.GetMethodID(class_ref, "aRegisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The result is stored and then returned. No other work happens between the call
				// and the return.
				bool __rval = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_, __args);
				return __rval;
			}

			/// <summary>
			/// Unregistering takes the same interface type as registering and returns the Java
			/// method's boolean unchanged.
			/// </summary>
			[Register ("aUnregisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "")]
			public unsafe bool AUnregisterDecodeStateCallback(global::Device.Common.IDecodeStateCallback p0)
			{
				if (id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == IntPtr.Zero)
					id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNIEnv.GetMethodID(class_ref, "aUnregisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				bool __rval = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_, __args);
				return __rval;
			}
		}
	}
}
