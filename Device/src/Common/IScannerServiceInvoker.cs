/*
 * Wraps a Java object that implements the Java interface device.common.IScannerService so managed
 * code can call its scanner methods, and lets Java call back into managed implementations of the
 * same interface. Calls go outward through public methods: each one looks up its JNI method ID
 * once on the object's runtime class, caches it in a per-instance id_ field, and then invokes it
 * on Handle. Calls come inward through static n_ methods. Java reaches these through delegates
 * built once by Get…Handler methods and kept in static cb_ fields. The constructor must run first
 * because every method ID lookup depends on the class_ref it sets, and Dispose releases that
 * reference.
 */
using System;
using Android.Runtime;

namespace Device.Common {
	[global::Android.Runtime.Register ("device/common/IScannerService", DoNotGenerateAcw=true)]
	internal partial class IScannerServiceInvoker : global::Java.Lang.Object, global::Device.Common.IScannerService {

		/// <summary>
		/// Global JNI reference to the runtime Java class of the wrapped object, set in the
		/// constructor and used by every GetMethodID lookup. It is IntPtr.Zero only after Dispose.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Static cache for the Java-to-managed delegate of aDecodeAPIDeinit. It is shared by all
		/// instances, and null means the delegate has not been created yet.
		/// </summary>
		static Delegate cb_aDecodeAPIDeinit;
		/// <summary>
		/// Per-instance cache of the JNI method ID for aDecodeAPIDeinit. IntPtr.Zero means it has
		/// not been looked up yet, and the first call fills it.
		/// </summary>
		IntPtr id_aDecodeAPIDeinit;
		static Delegate cb_aDecodeAPIGetVersion;
		IntPtr id_aDecodeAPIGetVersion;
		static Delegate cb_aDecodeAPIInit;
		IntPtr id_aDecodeAPIInit;
		static Delegate cb_aDecodeAddAction_Ldevice_common_ActionConfig_I;
		IntPtr id_aDecodeAddAction_Ldevice_common_ActionConfig_I;
		/// <summary>
		/// Method IDs declared without a matching cb_ field only support managed-to-Java calls in
		/// this class.
		/// </summary>
		IntPtr id_aDecodeAddStyle_Ldevice_common_StyleConfig_;
		IntPtr id_aDecodeCloseBeepFile;
		IntPtr id_aDecodeDeleteAction_II;
		IntPtr id_aDecodeDeleteStyle_I;
		IntPtr id_aDecodeEndLaserCalibration;
		IntPtr id_aDecodeForceChangeScanner_I;
		IntPtr id_aDecodeGet1DQuietZoneLevel;
		IntPtr id_aDecodeGetAPIVersion;
		IntPtr id_aDecodeGetAction_Ldevice_common_ActionConfig_II;
		IntPtr id_aDecodeGetActionName_I;
		IntPtr id_aDecodeGetAdaptiveScanningMode;
		IntPtr id_aDecodeGetAimOn;
		IntPtr id_aDecodeGetAimerEnable;
		IntPtr id_aDecodeGetAimerTimeOut;
		IntPtr id_aDecodeGetBeepEnable;
		IntPtr id_aDecodeGetBeepFailFile;
		IntPtr id_aDecodeGetBeepSuccessFile;
		IntPtr id_aDecodeGetBidirectionalMode;
		IntPtr id_aDecodeGetCameraBusy;
		IntPtr id_aDecodeGetCenterWindowEnable;
		IntPtr id_aDecodeGetCenterWindowTolerance;
		IntPtr id_aDecodeGetCharset;
		IntPtr id_aDecodeGetClockMode24Mhz;
		IntPtr id_aDecodeGetCondition_Ldevice_common_ConditionConfig_I;
		/// <summary>
		/// cb_/id_ pairs from here on follow the same rule as the first pair: the static delegate
		/// serves inbound calls, and the instance ID serves outbound calls.
		/// </summary>
		static Delegate cb_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;
		IntPtr id_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;
		static Delegate cb_aDecodeGetDecodeDelay;
		IntPtr id_aDecodeGetDecodeDelay;
		static Delegate cb_aDecodeGetDecodeEnable;
		IntPtr id_aDecodeGetDecodeEnable;
		static Delegate cb_aDecodeGetDecodeMode;
		IntPtr id_aDecodeGetDecodeMode;
		static Delegate cb_aDecodeGetDefaultEnable;
		IntPtr id_aDecodeGetDefaultEnable;
		static Delegate cb_aDecodeGetDriverVersion;
		IntPtr id_aDecodeGetDriverVersion;
		static Delegate cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
		IntPtr id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
		static Delegate cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
		IntPtr id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
		static Delegate cb_aDecodeGetFocusType;
		IntPtr id_aDecodeGetFocusType;
		static Delegate cb_aDecodeGetGroupSeparator;
		IntPtr id_aDecodeGetGroupSeparator;
		static Delegate cb_aDecodeGetIllumLevel;
		IntPtr id_aDecodeGetIllumLevel;
		static Delegate cb_aDecodeGetIllumOn;
		IntPtr id_aDecodeGetIllumOn;
		static Delegate cb_aDecodeGetImagerPower;
		IntPtr id_aDecodeGetImagerPower;
		static Delegate cb_aDecodeGetIntercharacterGapSize;
		IntPtr id_aDecodeGetIntercharacterGapSize;
		static Delegate cb_aDecodeGetInverse1DMode;
		IntPtr id_aDecodeGetInverse1DMode;
		static Delegate cb_aDecodeGetLaserFocusEnable;
		IntPtr id_aDecodeGetLaserFocusEnable;
		static Delegate cb_aDecodeGetLastError;
		IntPtr id_aDecodeGetLastError;
		static Delegate cb_aDecodeGetLedEnable;
		IntPtr id_aDecodeGetLedEnable;
		static Delegate cb_aDecodeGetLinearSecurityLevel;
		IntPtr id_aDecodeGetLinearSecurityLevel;
		static Delegate cb_aDecodeGetModuleName;
		IntPtr id_aDecodeGetModuleName;
		static Delegate cb_aDecodeGetModuleType;
		IntPtr id_aDecodeGetModuleType;
		static Delegate cb_aDecodeGetModuleVersion;
		IntPtr id_aDecodeGetModuleVersion;
		static Delegate cb_aDecodeGetMultiScanNumber;
		IntPtr id_aDecodeGetMultiScanNumber;
		static Delegate cb_aDecodeGetMultiScanSeparator;
		IntPtr id_aDecodeGetMultiScanSeparator;
		static Delegate cb_aDecodeGetMultipleConfirm;
		IntPtr id_aDecodeGetMultipleConfirm;
		static Delegate cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
		IntPtr id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
		static Delegate cb_aDecodeGetPEWEnable;
		IntPtr id_aDecodeGetPEWEnable;
		static Delegate cb_aDecodeGetPSOCVersion;
		IntPtr id_aDecodeGetPSOCVersion;
		static Delegate cb_aDecodeGetParameter_I;
		IntPtr id_aDecodeGetParameter_I;
		/// <summary>
		/// arrayI marks a Java int[] parameter, so this method takes two int arrays.
		/// </summary>
		static Delegate cb_aDecodeGetParameterEx_arrayIarrayI;
		IntPtr id_aDecodeGetParameterEx_arrayIarrayI;
		static Delegate cb_aDecodeGetPhoneDisplayMode;
		IntPtr id_aDecodeGetPhoneDisplayMode;
		static Delegate cb_aDecodeGetPostfix;
		IntPtr id_aDecodeGetPostfix;
		static Delegate cb_aDecodeGetPostfixEnable;
		IntPtr id_aDecodeGetPostfixEnable;
		static Delegate cb_aDecodeGetPowerSaveMode;
		IntPtr id_aDecodeGetPowerSaveMode;
		static Delegate cb_aDecodeGetPowerSaveTimeOut;
		IntPtr id_aDecodeGetPowerSaveTimeOut;
		static Delegate cb_aDecodeGetPrefix;
		IntPtr id_aDecodeGetPrefix;
		static Delegate cb_aDecodeGetPrefixEnable;
		IntPtr id_aDecodeGetPrefixEnable;
		static Delegate cb_aDecodeGetRedundancyLevel;
		IntPtr id_aDecodeGetRedundancyLevel;
		static Delegate cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
		IntPtr id_aDecodeGetResult_Ldevice_common_DecodeResult_;
		static Delegate cb_aDecodeGetResultAimIdEnable;
		IntPtr id_aDecodeGetResultAimIdEnable;
		static Delegate cb_aDecodeGetResultSymIdEnable;
		IntPtr id_aDecodeGetResultSymIdEnable;
		static Delegate cb_aDecodeGetResultType;
		IntPtr id_aDecodeGetResultType;
		static Delegate cb_aDecodeGetSameReadDataValidation;
		IntPtr id_aDecodeGetSameReadDataValidation;
		static Delegate cb_aDecodeGetScanAngle;
		IntPtr id_aDecodeGetScanAngle;
		static Delegate cb_aDecodeGetScanImageMode;
		IntPtr id_aDecodeGetScanImageMode;
		static Delegate cb_aDecodeGetScanKeyStartUp;
		IntPtr id_aDecodeGetScanKeyStartUp;
		static Delegate cb_aDecodeGetSecurityLevel;
		IntPtr id_aDecodeGetSecurityLevel;
		static Delegate cb_aDecodeGetSerialNumber;
		IntPtr id_aDecodeGetSerialNumber;
		static Delegate cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I;
		IntPtr id_aDecodeGetStyle_Ldevice_common_StyleConfig_I;
		static Delegate cb_aDecodeGetStyleTotalCount;
		IntPtr id_aDecodeGetStyleTotalCount;
		static Delegate cb_aDecodeGetSupport2D;
		IntPtr id_aDecodeGetSupport2D;
		static Delegate cb_aDecodeGetTerminator;
		IntPtr id_aDecodeGetTerminator;
		static Delegate cb_aDecodeGetTriggerEnable;
		IntPtr id_aDecodeGetTriggerEnable;
		static Delegate cb_aDecodeGetTriggerInterval;
		IntPtr id_aDecodeGetTriggerInterval;
		static Delegate cb_aDecodeGetTriggerMode;
		IntPtr id_aDecodeGetTriggerMode;
		static Delegate cb_aDecodeGetTriggerTimeout;
		IntPtr id_aDecodeGetTriggerTimeout;
		static Delegate cb_aDecodeGetVibratorEnable;
		IntPtr id_aDecodeGetVibratorEnable;
		static Delegate cb_aDecodeGetVibratorFailInterval;
		IntPtr id_aDecodeGetVibratorFailInterval;
		static Delegate cb_aDecodeGetVibratorSuccessInterval;
		IntPtr id_aDecodeGetVibratorSuccessInterval;
		static Delegate cb_aDecodeImageCapture_arrayB;
		IntPtr id_aDecodeImageCapture_arrayB;
		static Delegate cb_aDecodeImageCaptureGetHeight;
		IntPtr id_aDecodeImageCaptureGetHeight;
		static Delegate cb_aDecodeImageCaptureGetWidth;
		IntPtr id_aDecodeImageCaptureGetWidth;
		static Delegate cb_aDecodeImageGetLightMode;
		IntPtr id_aDecodeImageGetLightMode;
		static Delegate cb_aDecodeImageSetLightMode_I;
		IntPtr id_aDecodeImageSetLightMode_I;
		static Delegate cb_aDecodeImageStreamGetHeight;
		IntPtr id_aDecodeImageStreamGetHeight;
		static Delegate cb_aDecodeImageStreamGetWidth;
		IntPtr id_aDecodeImageStreamGetWidth;
		static Delegate cb_aDecodeImageStreamInit;
		IntPtr id_aDecodeImageStreamInit;
		static Delegate cb_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I;
		IntPtr id_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I;
		static Delegate cb_aDecodeImageStreamRead_arrayB;
		IntPtr id_aDecodeImageStreamRead_arrayB;
		static Delegate cb_aDecodeImageStreamStart;
		IntPtr id_aDecodeImageStreamStart;
		static Delegate cb_aDecodeImageStreamStop;
		IntPtr id_aDecodeImageStreamStop;
		static Delegate cb_aDecodeImageTestMode_Z;
		IntPtr id_aDecodeImageTestMode_Z;
		static Delegate cb_aDecodeNotifyState_I;
		IntPtr id_aDecodeNotifyState_I;
		static Delegate cb_aDecodeOemInit;
		IntPtr id_aDecodeOemInit;
		static Delegate cb_aDecodeOpenBeepFile_Ljava_lang_String_;
		IntPtr id_aDecodeOpenBeepFile_Ljava_lang_String_;
		static Delegate cb_aDecodeRestore1DSetting;
		IntPtr id_aDecodeRestore1DSetting;
		static Delegate cb_aDecodeSendArbitraryCommand_arrayB;
		IntPtr id_aDecodeSendArbitraryCommand_arrayB;
		IntPtr id_aDecodeSet1DQuietZoneLevel_I;
		IntPtr id_aDecodeSetAction_Ldevice_common_ActionConfig_II;
		IntPtr id_aDecodeSetAdaptiveScanningMode_I;
		IntPtr id_aDecodeSetAimOn_I;
		IntPtr id_aDecodeSetAimerEnable_I;
		IntPtr id_aDecodeSetAimerTimeOut_I;
		IntPtr id_aDecodeSetBatteryTestMode_I;
		IntPtr id_aDecodeSetBeepEnable_I;
		IntPtr id_aDecodeSetBeepFailFile_Ljava_lang_String_;
		IntPtr id_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
		IntPtr id_aDecodeSetBidirectionalMode_I;
		IntPtr id_aDecodeSetCenterWindowEnable_I;
		IntPtr id_aDecodeSetCenterWindowTolerance_I;
		IntPtr id_aDecodeSetCharset_Ljava_lang_String_;
		IntPtr id_aDecodeSetClockMode24Mhz_I;
		IntPtr id_aDecodeSetCondition_Ldevice_common_ConditionConfig_I;
		IntPtr id_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;
		IntPtr id_aDecodeSetDecodeDelay_I;
		IntPtr id_aDecodeSetDecodeEnable_I;
		IntPtr id_aDecodeSetDecodeEnableEx_II;
		static Delegate cb_aDecodeSetDecodeMode_I;
		IntPtr id_aDecodeSetDecodeMode_I;
		static Delegate cb_aDecodeSetDefaultAll;
		IntPtr id_aDecodeSetDefaultAll;
		static Delegate cb_aDecodeSetDefaultEnable_I;
		IntPtr id_aDecodeSetDefaultEnable_I;
		static Delegate cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
		IntPtr id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
		static Delegate cb_aDecodeSetGroupSeparator_I;
		IntPtr id_aDecodeSetGroupSeparator_I;
		static Delegate cb_aDecodeSetIllumLevel_I;
		IntPtr id_aDecodeSetIllumLevel_I;
		static Delegate cb_aDecodeSetIllumOn_I;
		IntPtr id_aDecodeSetIllumOn_I;
		static Delegate cb_aDecodeSetImagerPower_I;
		IntPtr id_aDecodeSetImagerPower_I;
		static Delegate cb_aDecodeSetIntercharacterGapSize_I;
		IntPtr id_aDecodeSetIntercharacterGapSize_I;
		static Delegate cb_aDecodeSetInverse1DMode_I;
		IntPtr id_aDecodeSetInverse1DMode_I;
		static Delegate cb_aDecodeSetLaserFocusEnable_I;
		IntPtr id_aDecodeSetLaserFocusEnable_I;
		static Delegate cb_aDecodeSetLedEnable_I;
		IntPtr id_aDecodeSetLedEnable_I;
		static Delegate cb_aDecodeSetLinearSecurityLevel_I;
		IntPtr id_aDecodeSetLinearSecurityLevel_I;
		static Delegate cb_aDecodeSetMultiScanNumber_I;
		IntPtr id_aDecodeSetMultiScanNumber_I;
		/// <summary>
		/// The trailing C marks a single Java char parameter rather than an int.
		/// </summary>
		static Delegate cb_aDecodeSetMultiScanSeparator_C;
		IntPtr id_aDecodeSetMultiScanSeparator_C;
		static Delegate cb_aDecodeSetMultipleConfirm_I;
		IntPtr id_aDecodeSetMultipleConfirm_I;
		static Delegate cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
		IntPtr id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
		static Delegate cb_aDecodeSetPEWEnable_I;
		IntPtr id_aDecodeSetPEWEnable_I;
		static Delegate cb_aDecodeSetParameter_II;
		IntPtr id_aDecodeSetParameter_II;
		static Delegate cb_aDecodeSetParameterEx_IarrayIarrayI;
		IntPtr id_aDecodeSetParameterEx_IarrayIarrayI;
		static Delegate cb_aDecodeSetPhoneDisplayMode_I;
		IntPtr id_aDecodeSetPhoneDisplayMode_I;
		static Delegate cb_aDecodeSetPostfix_Ljava_lang_String_;
		IntPtr id_aDecodeSetPostfix_Ljava_lang_String_;
		IntPtr id_aDecodeSetPostfixEnable_I;
		IntPtr id_aDecodeSetPowerSaveMode_I;
		IntPtr id_aDecodeSetPowerSaveTimeOut_I;
		IntPtr id_aDecodeSetPrefix_Ljava_lang_String_;
		IntPtr id_aDecodeSetPrefixEnable_I;
		IntPtr id_aDecodeSetRedundancyLevel_I;
		IntPtr id_aDecodeSetResultAimIdEnable_I;
		IntPtr id_aDecodeSetResultSymIdEnable_I;
		IntPtr id_aDecodeSetResultType_I;
		IntPtr id_aDecodeSetSameReadDataValidation_I;
		IntPtr id_aDecodeSetScanAngle_I;
		IntPtr id_aDecodeSetScanImageMode_I;
		IntPtr id_aDecodeSetScanKeyStartUp_I;
		IntPtr id_aDecodeSetSecurityLevel_I;
		IntPtr id_aDecodeSetStyle_Ldevice_common_StyleConfig_I;
		IntPtr id_aDecodeSetTerminator_I;
		IntPtr id_aDecodeSetTriggerEnable_I;
		IntPtr id_aDecodeSetTriggerInterval_I;
		IntPtr id_aDecodeSetTriggerMode_I;
		IntPtr id_aDecodeSetTriggerOn_I;
		IntPtr id_aDecodeSetTriggerTimeout_I;
		IntPtr id_aDecodeSetVibratorEnable_I;
		IntPtr id_aDecodeSetVibratorFailInterval_I;
		IntPtr id_aDecodeSetVibratorSuccessInterval_I;
		static Delegate cb_aDecodeStartLaserCalibration;
		IntPtr id_aDecodeStartLaserCalibration;
		static Delegate cb_aDecodeSwitchPower_I;
		IntPtr id_aDecodeSwitchPower_I;
		IntPtr id_aDecodeSymGetDefaultMax_I;
		static Delegate cb_aDecodeSymGetDefaultMin_I;
		IntPtr id_aDecodeSymGetDefaultMin_I;
		IntPtr id_aDecodeSymGetEnable_I;
		IntPtr id_aDecodeSymGetLocalPropChain_II;
		static Delegate cb_aDecodeSymGetLocalPropCount_I;
		IntPtr id_aDecodeSymGetLocalPropCount_I;
		static Delegate cb_aDecodeSymGetLocalPropEnable_II;
		IntPtr id_aDecodeSymGetLocalPropEnable_II;
		static Delegate cb_aDecodeSymGetLocalPropName_II;
		IntPtr id_aDecodeSymGetLocalPropName_II;
		static Delegate cb_aDecodeSymGetMax_I;
		IntPtr id_aDecodeSymGetMax_I;
		static Delegate cb_aDecodeSymGetMin_I;
		IntPtr id_aDecodeSymGetMin_I;
		static Delegate cb_aDecodeSymGetMinMaxEnable_I;
		IntPtr id_aDecodeSymGetMinMaxEnable_I;
		static Delegate cb_aDecodeSymGetName_I;
		IntPtr id_aDecodeSymGetName_I;
		IntPtr id_aDecodeSymGetRangeMax_I;
		static Delegate cb_aDecodeSymGetRangeMin_I;
		IntPtr id_aDecodeSymGetRangeMin_I;
		static Delegate cb_aDecodeSymGetRedundancy_I;
		IntPtr id_aDecodeSymGetRedundancy_I;
		IntPtr id_aDecodeSymGetSymId_I;
		IntPtr id_aDecodeSymSetEnable_II;
		IntPtr id_aDecodeSymSetLocalPropEnable_III;
		IntPtr id_aDecodeSymSetMax_II;
		static Delegate cb_aDecodeSymSetMin_II;
		IntPtr id_aDecodeSymSetMin_II;
		IntPtr id_aDecodeSymSetRedundancy_II;
		IntPtr id_aDecodeSymSetSymId_IC;
		static Delegate cb_aDecodeWriteBeepFile_arrayB;
		IntPtr id_aDecodeWriteBeepFile_arrayB;
		static Delegate cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		IntPtr id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		static Delegate cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		IntPtr id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		static Delegate cb_asBinder;
		IntPtr id_asBinder;

		/// <summary>
		/// Gives the Java.Lang.Object base the Java class that this wrapper's members are resolved
		/// against, which is the same class_ref used for method ID lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Gives the base class the managed type paired with ThresholdClass, so lookups stay tied
		/// to this invoker type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IScannerServiceInvoker); }
		}

		/// <summary>
		/// Returns a managed IScannerService for a raw JNI handle. transfer says whether ownership
		/// of that reference passes to the returned wrapper or stays with the caller.
		/// </summary>
		public static global::Device.Common.IScannerService? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong Java type throws
		/// before any wrapper state is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// java_class_ref is the Java class for device.common.IScannerService. The message
			// reports the actual Java class name of the rejected instance.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "device.common.IScannerService"));
			// Returns the handle unchanged so the call can sit inline in the constructor's
			// base(...) argument.
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base class releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The guard skips the delete when the reference was already released, so a repeated
			// Dispose does not free the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field marks it as released for the check above on any later call.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds a wrapper around an existing Java object, typically reached through GetObject.
		/// After Validate passes, the base class holds the handle according to transfer.
		/// </summary>
		public IScannerServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Uses Handle, which the base constructor has already set, to get the concrete runtime
			// class of the Java object. Method IDs are then looked up on that class, not on the
			// interface.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A local reference is only valid during the current JNI frame, so it is promoted to a
			// global reference that lasts until Dispose.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists. Deleting it
			// keeps the thread's local reference table from filling up.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Creates the native-callable delegate for aDecodeAPIDeinit on first request and returns
		/// the cached one afterwards. Storing it statically keeps a single delegate alive for all
		/// instances while Java may hold a pointer to it.
		/// </summary>
		static Delegate GetADecodeAPIDeinitHandler ()
		{
			// _JniMarshal_PP_V matches a native entry taking two pointers, the JNI environment and
			// the Java this, and returning void. That fits the "()V" signature used below.
			if (cb_aDecodeAPIDeinit == null)
				cb_aDecodeAPIDeinit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeAPIDeinit);
			return cb_aDecodeAPIDeinit;
		}

		/// <summary>
		/// Entry point Java invokes for aDecodeAPIDeinit. It maps native__this to its managed
		/// IScannerService and forwards the call to that object.
		/// </summary>
		static void n_ADecodeAPIDeinit (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the JNI call frame, so the
			// lookup does not take over or release that reference. The trailing ! asserts that a
			// managed peer is found.
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeAPIDeinit ();
		}

		/// <summary>
		/// Calls aDecodeAPIDeinit on the wrapped Java object. The method takes no arguments and
		/// returns nothing.
		/// </summary>
		public void ADecodeAPIDeinit ()
		{
			// The first call pays for the name-and-signature lookup on class_ref. Later calls
			// reuse the cached ID, and "()V" selects the overload with no parameters and a void
			// return.
			if (id_aDecodeAPIDeinit == IntPtr.Zero)
				id_aDecodeAPIDeinit = JNIEnv.GetMethodID (class_ref, "aDecodeAPIDeinit", "()V");
			// A Java exception raised by the callee surfaces through the JNIEnv call rather than
			// being ignored here.
			JNIEnv.CallVoidMethod (Handle, id_aDecodeAPIDeinit);
		}

		/// <summary>
		/// Same lazy, static caching as the deinit handler, but the delegate type returns an int
		/// for a method with signature "()I".
		/// </summary>
		static Delegate GetADecodeAPIGetVersionHandler ()
		{
			if (cb_aDecodeAPIGetVersion == null)
				cb_aDecodeAPIGetVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeAPIGetVersion);
			return cb_aDecodeAPIGetVersion;
		}

		/// <summary>
		/// Forwards an inbound Java call to the managed object's ADecodeAPIGetVersion and hands its
		/// int result straight back to Java.
		/// </summary>
		static int n_ADecodeAPIGetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeAPIGetVersion ();
		}

		/// <summary>
		/// Returns the int produced by the Java aDecodeAPIGetVersion. A Java int maps directly to a
		/// C# int, so no conversion takes place.
		/// </summary>
		public int ADecodeAPIGetVersion ()
		{
			// "()I" means no parameters and an int return. It must match the Java declaration
			// exactly, or the lookup fails.
			if (id_aDecodeAPIGetVersion == IntPtr.Zero)
				id_aDecodeAPIGetVersion = JNIEnv.GetMethodID (class_ref, "aDecodeAPIGetVersion", "()I");
			// CallIntMethod is used because the signature ends in I. Using the void variant would
			// discard the value.
			return JNIEnv.CallIntMethod (Handle, id_aDecodeAPIGetVersion);
		}

		/// <summary>
		/// Creates, caches and returns the inbound delegate for aDecodeAPIInit, using the
		/// void-returning two-pointer delegate type.
		/// </summary>
		static Delegate GetADecodeAPIInitHandler ()
		{
			if (cb_aDecodeAPIInit == null)
				cb_aDecodeAPIInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeAPIInit);
			return cb_aDecodeAPIInit;
		}

		/// <summary>
		/// Native entry for aDecodeAPIInit that resolves the managed peer of native__this and
		/// invokes its ADecodeAPIInit.
		/// </summary>
		static void n_ADecodeAPIInit (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeAPIInit ();
		}

		/// <summary>
		/// Invokes aDecodeAPIInit on the wrapped Java object.
		/// </summary>
		public void ADecodeAPIInit ()
		{
			// The method ID is looked up on class_ref, so this requires that the constructor has
			// already set class_ref.
			if (id_aDecodeAPIInit == IntPtr.Zero)
				id_aDecodeAPIInit = JNIEnv.GetMethodID (class_ref, "aDecodeAPIInit", "()V");
			JNIEnv.CallVoidMethod (Handle, id_aDecodeAPIInit);
		}

		/// <summary>
		/// Supplies the inbound delegate for aDecodeAddAction, which takes an ActionConfig object
		/// and an int and returns nothing.
		/// </summary>
		static Delegate GetADecodeAddAction_Ldevice_common_ActionConfig_IHandler ()
		{
			// _JniMarshal_PPLI_V adds one object reference (L) and one int (I) after the
			// environment and this pointers. That matches the ActionConfig, int parameter list
			// named in the field.
			if (cb_aDecodeAddAction_Ldevice_common_ActionConfig_I == null)
				cb_aDecodeAddAction_Ldevice_common_ActionConfig_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ADecodeAddAction_Ldevice_common_ActionConfig_I);
			return cb_aDecodeAddAction_Ldevice_common_ActionConfig_I;
		}
	}
}
