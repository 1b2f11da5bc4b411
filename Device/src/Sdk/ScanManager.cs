/*
 * Lets C# code use, and subclass, the Java class device.sdk.ScanManager through JNI. Each public
 * wrapper looks up and caches a Java method ID. It then calls the Java method virtually when the
 * object is exactly ScanManager, or calls ScanManager's own Java implementation nonvirtually when
 * the object is a C# subclass. The reverse path runs through the Get...Handler methods, which
 * build and cache delegates over static n_ methods; Java calls these to reach a C# override, and
 * each one finds the managed object for the Java reference and calls the virtual wrapper. All
 * caches are static, filled lazily on first use, shared by every instance, and resolved through
 * class_ref.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Device.Sdk
{
    public partial class ScanManager : global::Java.Lang.Object
    {
        /// <summary>
        /// Global handle to the Java class, stored by JNIEnv.FindClass the first time class_ref is
        /// read and reused on later reads. It is IntPtr.Zero until then, so code should go through
        /// class_ref rather than read this field directly.
        /// </summary>
        internal static IntPtr java_class_handle;

        /// <summary>
        /// Every method ID lookup in this class starts here, and so does the constructor's creation
        /// path, so the Java class is resolved on first use and not when the managed type loads.
        /// </summary>
        internal static IntPtr class_ref {
            // The slash-separated name is the JNI form of device.sdk.ScanManager. Passing the
            // field by ref lets FindClass store the handle it finds, so later reads skip the
            // lookup.
            get { return JNIEnv.FindClass ("device/sdk/ScanManager", ref java_class_handle); }
        }

        /// <summary>
        /// The wrapper methods below use this as the Java class for nonvirtual calls when the
        /// instance is a C# subclass. Here it is the same class handle that class_ref returns.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Paired with ThresholdClass. An instance whose runtime type equals this managed type
        /// takes the virtual call path in the wrappers, and an instance of any subclass takes the
        /// nonvirtual path.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (ScanManager); }
        }

        /// <summary>
        /// Wraps a Java object that already exists, such as one handed over from Java. The transfer
        /// value says whether this wrapper takes over the JNI reference or only borrows it.
        /// </summary>
        protected ScanManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Method ID of the Java no-argument constructor. It is looked up on the first construction
        /// of exactly ScanManager and reused after that; subclass construction never reads it.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Registers this constructor under the JNI signature ()V, meaning no arguments and a void
        /// return, which matches the "&lt;init&gt;" lookup below.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public ScanManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passes IntPtr.Zero, so Handle is normally still empty here. It is
            // already set when the runtime builds this wrapper for a Java instance that already
            // exists, and returning keeps that instance instead of creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // A C# subclass has its own Java peer class, so the Java object is created from
            // GetType() rather than from ScanManager's class. Java calls on that object can then
            // reach the subclass's overrides through the handler methods.
            if (GetType () != typeof (ScanManager)) {
                // StartCreateInstance allocates the Java object and returns a local reference.
                // TransferLocalRef makes this wrapper the owner of that reference, so it must not
                // be released elsewhere.
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
                // Running the Java constructor only after SetHandle means Handle is already tied
                // to this wrapper while the constructor body executes.
                JNIEnv.FinishCreateInstance (Handle, "()V");
                // Returning here skips the ScanManager-specific path below, which would otherwise
                // create a second Java object and overwrite the handle just set.
                return;
            }

            // Checking for IntPtr.Zero makes the lookup happen once. If two threads race on the
            // first construction, both store the same ID, because a JNI method ID for a given
            // class and signature does not change.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // This is the same two-step creation as the subclass branch, but against ScanManager's
            // own Java class, using the cached constructor ID instead of a signature string.
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        // The handler delegates and JNI method IDs that the members of the other pieces cache.
        static Delegate cb_aDecodeGetIllumOn;
        /// <summary>
        /// cb_ fields hold the delegates built by the Get...Handler methods, with null meaning not
        /// built yet. Because they are static, each delegate stays reachable for as long as the
        /// type is loaded, which covers any time Java may still call it.
        /// </summary>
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
        static Delegate cb_aDecodeGetParameter_I;
        static Delegate cb_aDecodeGetParameterEx_arrayIarrayI;
        static Delegate cb_aDecodeGetPEWEnable;
        static Delegate cb_aDecodeGetPhoneDisplayMode;
        static Delegate cb_aDecodeGetPostfix;
        static Delegate cb_aDecodeGetPostfixEnable;
        static Delegate cb_aDecodeGetPowerSaveMode;
        static Delegate cb_aDecodeGetPowerSaveTimeOut;
        static Delegate cb_aDecodeGetPrefix;
        static Delegate cb_aDecodeGetPrefixEnable;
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
        static Delegate cb_aDecodeOemInit;
        static Delegate cb_aDecodeRestore1DSetting;
        static Delegate cb_aDecodeSendArbitraryCommand_arrayB;
        static Delegate cb_aDecodeSet1DQuietZoneLevel_I;
        static Delegate cb_aDecodeSetAction_Ldevice_common_ActionConfig_II;
        static Delegate cb_aDecodeSetAdaptiveScanningMode_I;
        static Delegate cb_aDecodeSetAimerEnable_I;
        static Delegate cb_aDecodeSetAimerTimeOut_I;
        static Delegate cb_aDecodeSetAimOn_I;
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
        static Delegate cb_aDecodeSetDecodeEnableEx_II;
        static Delegate cb_aDecodeSetDecodeMode_I;
        static Delegate cb_aDecodeSetDefaultAll;
        static Delegate cb_aDecodeSetDefaultEnable_I;
        static Delegate cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
        static Delegate cb_aDecodeSetGroupSeparator_I;
        static Delegate cb_aDecodeSetPostfixEnable_I;
        static Delegate cb_aDecodeSetPowerSaveMode_I;
        static Delegate cb_aDecodeSetPowerSaveTimeOut_I;
        static Delegate cb_aDecodeSetPrefix_Ljava_lang_String_;
        static Delegate cb_aDecodeSetPrefixEnable_I;
        static Delegate cb_aDecodeSetRedundancyLevel_I;
        static Delegate cb_aDecodeSetResultAimIdEnable_I;
        static Delegate cb_aDecodeSetResultSymIdEnable_I;
        static Delegate cb_aDecodeSetResultType_I;
        static Delegate cb_aDecodeSetSameReadDataValidation_I;
        static Delegate cb_aDecodeSetScanAngle_I;
        static Delegate cb_aDecodeSetScanImageMode_I;
        static Delegate cb_aDecodeSetScanKeyStartUp_I;
        static Delegate cb_aDecodeSetSecurityLevel_I;
        static Delegate cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I;
        static Delegate cb_aDecodeSetTerminator_I;
        static Delegate cb_aDecodeSetTriggerEnable_I;
        static Delegate cb_aDecodeSetTriggerInterval_I;
        static Delegate cb_aDecodeSetTriggerMode_I;
        static Delegate cb_aDecodeSetTriggerOn_I;
        static Delegate cb_aDecodeSetTriggerTimeout_I;
        static Delegate cb_aDecodeSetVibratorEnable_I;
        static Delegate cb_aDecodeSetVibratorFailInterval_I;
        static Delegate cb_aDecodeSetVibratorSuccessInterval_I;
        static Delegate cb_aDecodeStartLaserCalibration;
        static Delegate cb_aDecodeSwitchPower_I;
        static Delegate cb_aDecodeSymGetDefaultMax_I;
        static Delegate cb_aDecodeSymGetDefaultMin_I;
        static Delegate cb_aDecodeSymGetEnable_I;
        static Delegate cb_aDecodeSymGetLocalPropChain_II;
        static Delegate cb_aDecodeSymGetLocalPropCount_I;
        static Delegate cb_aDecodeSymGetLocalPropEnable_II;
        static Delegate cb_aDecodeSymGetLocalPropName_II;
        static Delegate cb_aDecodeSymGetMax_I;
        static Delegate cb_aDecodeSymGetMin_I;
        static Delegate cb_aDecodeSymGetMinMaxEnable_I;
        static Delegate cb_aDecodeSymGetName_I;
        static Delegate cb_aDecodeSymGetRangeMax_I;
        static Delegate cb_aDecodeSymGetRangeMin_I;
        static Delegate cb_aDecodeSymGetRedundancy_I;
        static Delegate cb_aDecodeSymGetSymId_I;
        static Delegate cb_aDecodeSymSetEnable_II;
        static Delegate cb_aDecodeSymSetLocalPropEnable_III;
        static Delegate cb_aDecodeSymSetMax_II;
        static Delegate cb_aDecodeSymSetMin_II;
        static Delegate cb_aDecodeSymSetRedundancy_II;
        static Delegate cb_aDecodeSymSetSymId_IC;
        static Delegate cb_aRegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_;
        static Delegate cb_aUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_;
        /// <summary>
        /// id_ fields hold JNI method IDs, each IntPtr.Zero until the first call of its wrapper
        /// looks it up through class_ref. They are shared by all instances, since an ID belongs to
        /// the class and not to an object.
        /// </summary>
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
        static IntPtr id_aDecodeOemInit;
        static IntPtr id_aDecodeRestore1DSetting;
        static IntPtr id_aDecodeSendArbitraryCommand_arrayB;
        static IntPtr id_aDecodeSet1DQuietZoneLevel_I;
        static IntPtr id_aDecodeSetAction_Ldevice_common_ActionConfig_II;
        static IntPtr id_aDecodeSetAdaptiveScanningMode_I;
        static IntPtr id_aDecodeSetAimerEnable_I;
        static IntPtr id_aDecodeSetAimerTimeOut_I;
        static IntPtr id_aDecodeSetAimOn_I;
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
        static IntPtr id_aRegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_;
        static IntPtr id_aUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_;


        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetIllumLevel' and count(parameter)=0]"
        [Obsolete ("deprecated")]
        [Register("aDecodeGetIllumLevel", "()I", "GetADecodeGetIllumLevelHandler")]
        public virtual unsafe int ADecodeGetIllumLevel()
        {
            // The ID comes from class_ref on the first call only. Afterwards the non-zero value is
            // reused, so the string lookup cost is paid once per method.
            if (id_aDecodeGetIllumLevel == IntPtr.Zero)
                id_aDecodeGetIllumLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGetIllumLevel", "()I");

            // An exact ScanManager gets a plain virtual Java call. A C# subclass instead gets
            // ScanManager's Java implementation called nonvirtually. A virtual call would reach
            // the subclass's Java peer, which forwards to the C# override, and an override that
            // calls base would then loop back here without end.
            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetIllumLevel);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetIllumLevel", "()I"));
        }

        /// <summary>
        /// Returns the delegate that Java uses to enter C# for aDecodeGetIllumOn. The Register
        /// attribute on ADecodeGetIllumOn names this method, which is how the runtime finds it.
        /// </summary>
        [global::System.Obsolete]
#pragma warning disable 0169
        static Delegate GetADecodeGetIllumOnHandler ()
        {
            // _JniMarshal_PP_I describes a callback that takes the JNI environment and the Java
            // this reference and returns int, matching ()I. CreateDelegate wraps
            // n_ADecodeGetIllumOn with the runtime's exception handling before the result is
            // cached.
            if (cb_aDecodeGetIllumOn == null)
                cb_aDecodeGetIllumOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIllumOn);
            // Every call after the first returns the same cached delegate instance, so the
            // delegate handed to Java is the one kept alive in the static field.
            return cb_aDecodeGetIllumOn;
        }

        /// <summary>
        /// Java calls this for aDecodeGetIllumOn on an object backed by a C# subclass. It is static
        /// because the Java object arrives as native__this rather than as a managed this.
        /// </summary>
        [global::System.Obsolete]
#pragma warning disable 0169
        static int n_ADecodeGetIllumOn (IntPtr jnienv, IntPtr native__this)
        {
            // GetObject finds or creates the managed wrapper for native__this. DoNotTransfer
            // leaves the reference owned by the JNI call frame, so the wrapper does not delete it.
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calling the virtual method dispatches to the C# override. If that override calls
            // base, the nonvirtual branch of ADecodeGetIllumOn runs the Java implementation
            // instead of coming back here.
            return __this.ADecodeGetIllumOn ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetIllumOn' and count(parameter)=0]"
        [Obsolete ("deprecated")]
        [Register ("aDecodeGetIllumOn", "()I", "GetADecodeGetIllumOnHandler")]
        public virtual unsafe int ADecodeGetIllumOn ()
        {
            // The value returned needs no conversion, because a JNI jint and a C# int are both
            // 32-bit signed. For example, a Java return of -1 arrives as -1.
            if (id_aDecodeGetIllumOn == IntPtr.Zero)
                id_aDecodeGetIllumOn = JNIEnv.GetMethodID (class_ref, "aDecodeGetIllumOn", "()I");

            // On the subclass branch the method ID is looked up again through ThresholdClass on
            // every call, rather than taken from id_aDecodeGetIllumOn. Both lookups name the same
            // Java class.
            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetIllumOn);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetIllumOn", "()I"));
        }

#pragma warning disable 0169
        /// <summary>
        /// Builds the entry delegate for aDecodeGetImagerPower on the first request. The Register
        /// attribute on ADecodeGetImagerPower points the runtime at this method by name.
        /// </summary>
        static Delegate GetADecodeGetImagerPowerHandler ()
        {
            // The null check makes creation lazy. Handlers for methods that no subclass overrides
            // are never built.
            if (cb_aDecodeGetImagerPower == null)
                cb_aDecodeGetImagerPower = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetImagerPower);
            return cb_aDecodeGetImagerPower;
        }

        /// <summary>
        /// Converts a Java call into a managed call. The int result passes back to Java unchanged.
        /// </summary>
        static int n_ADecodeGetImagerPower (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // If ADecodeGetImagerPower is not overridden, this reaches the base wrapper, which
            // calls the Java method nonvirtually because the object's type is a subclass.
            return __this.ADecodeGetImagerPower ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetImagerPower' and count(parameter)=0]"
        [Register ("aDecodeGetImagerPower", "()I", "GetADecodeGetImagerPowerHandler")]
        public virtual unsafe int ADecodeGetImagerPower ()
        {
            if (id_aDecodeGetImagerPower == IntPtr.Zero)
                id_aDecodeGetImagerPower = JNIEnv.GetMethodID (class_ref, "aDecodeGetImagerPower", "()I");

            // The casts to Java.Lang.Object bind GetType and Handle to the base members, so a
            // subclass member with the same name cannot change which type is compared or which
            // handle is passed.
            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetImagerPower);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetImagerPower", "()I"));
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for aDecodeGetIntercharacterGapSize. It follows the same build-once pattern,
        /// using the PP_I callback shape because the Java method takes no arguments and returns
        /// int.
        /// </summary>
        static Delegate GetADecodeGetIntercharacterGapSizeHandler ()
        {
            if (cb_aDecodeGetIntercharacterGapSize == null)
                cb_aDecodeGetIntercharacterGapSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIntercharacterGapSize);
            return cb_aDecodeGetIntercharacterGapSize;
        }

        static int n_ADecodeGetIntercharacterGapSize (IntPtr jnienv, IntPtr native__this)
        {
            // Looking up the wrapper by handle returns the managed object that is paired with this
            // Java object, including its subclass type, so the override that runs belongs to that
            // object.
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetIntercharacterGapSize ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetIntercharacterGapSize' and count(parameter)=0]"
        [Register ("aDecodeGetIntercharacterGapSize", "()I", "GetADecodeGetIntercharacterGapSizeHandler")]
        public virtual unsafe int ADecodeGetIntercharacterGapSize ()
        {
            // The name and signature strings must match the Java method exactly. A mismatch makes
            // GetMethodID fail instead of returning an ID.
            if (id_aDecodeGetIntercharacterGapSize == IntPtr.Zero)
                id_aDecodeGetIntercharacterGapSize = JNIEnv.GetMethodID (class_ref, "aDecodeGetIntercharacterGapSize", "()I");

            // The subclass check runs on every call, not once, because the same static ID serves
            // instances of ScanManager and of its subclasses alike.
            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetIntercharacterGapSize);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetIntercharacterGapSize", "()I"));
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetInverse1DModeHandler ()
        {
            // The cached delegate wraps n_ADecodeGetInverse1DMode. The cast to _JniMarshal_PP_I
            // fixes the delegate type that CreateDelegate receives.
            if (cb_aDecodeGetInverse1DMode == null)
                cb_aDecodeGetInverse1DMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetInverse1DMode);
            return cb_aDecodeGetInverse1DMode;
        }

        static int n_ADecodeGetInverse1DMode (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetInverse1DMode ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetInverse1DMode' and count(parameter)=0]"
        [Register ("aDecodeGetInverse1DMode", "()I", "GetADecodeGetInverse1DModeHandler")]
        public virtual unsafe int ADecodeGetInverse1DMode ()
        {
            // Same lookup pattern as the other getters. The returned int is passed through as it
            // stands, with no range check, so any value the Java side returns reaches the caller.
            if (id_aDecodeGetInverse1DMode == IntPtr.Zero)
                id_aDecodeGetInverse1DMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetInverse1DMode", "()I");

            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetInverse1DMode);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetInverse1DMode", "()I"));
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetLaserFocusEnableHandler ()
        {
            // Handler for aDecodeGetLaserFocusEnable. Although the name reads like a flag, the JNI
            // signature is ()I, so it is marshalled as an int and not as a boolean.
            if (cb_aDecodeGetLaserFocusEnable == null)
                cb_aDecodeGetLaserFocusEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLaserFocusEnable);
            return cb_aDecodeGetLaserFocusEnable;
        }

        static int n_ADecodeGetLaserFocusEnable (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetLaserFocusEnable ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetLaserFocusEnable' and count(parameter)=0]"
        [Register ("aDecodeGetLaserFocusEnable", "()I", "GetADecodeGetLaserFocusEnableHandler")]
        public virtual unsafe int ADecodeGetLaserFocusEnable ()
        {
            if (id_aDecodeGetLaserFocusEnable == IntPtr.Zero)
                id_aDecodeGetLaserFocusEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetLaserFocusEnable", "()I");

            // The value comes back as a raw int. The wrapper does not map it to bool, so a caller
            // gets whatever number the Java method returns.
            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetLaserFocusEnable);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetLaserFocusEnable", "()I"));
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for aDecodeGetLastError. It is built once and reused, like the other handlers.
        /// </summary>
        static Delegate GetADecodeGetLastErrorHandler ()
        {
            if (cb_aDecodeGetLastError == null)
                cb_aDecodeGetLastError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLastError);
            return cb_aDecodeGetLastError;
        }

        static int n_ADecodeGetLastError (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A C# override returns its own code here, and that number becomes the int that the
            // Java caller sees.
            return __this.ADecodeGetLastError ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetLastError' and count(parameter)=0]"
        [Register ("aDecodeGetLastError", "()I", "GetADecodeGetLastErrorHandler")]
        public virtual unsafe int ADecodeGetLastError ()
        {
            if (id_aDecodeGetLastError == IntPtr.Zero)
                id_aDecodeGetLastError = JNIEnv.GetMethodID (class_ref, "aDecodeGetLastError", "()I");

            // Reads the code through JNI on each call and keeps no copy on the managed side, so
            // two calls can return different values if the Java state changes in between.
            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetLastError);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetLastError", "()I"));
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetLedEnableHandler ()
        {
            if (cb_aDecodeGetLedEnable == null)
                cb_aDecodeGetLedEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLedEnable);
            return cb_aDecodeGetLedEnable;
        }

        static int n_ADecodeGetLedEnable (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetLedEnable ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetLedEnable' and count(parameter)=0]"
        [Register ("aDecodeGetLedEnable", "()I", "GetADecodeGetLedEnableHandler")]
        public virtual unsafe int ADecodeGetLedEnable ()
        {
            if (id_aDecodeGetLedEnable == IntPtr.Zero)
                id_aDecodeGetLedEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetLedEnable", "()I");

            // The same exact-type test picks between CallIntMethod and CallNonvirtualIntMethod.
            // Both return the Java int unchanged.
            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetLedEnable);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetLedEnable", "()I"));
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetLinearSecurityLevelHandler ()
        {
            // Handler for aDecodeGetLinearSecurityLevel. It is created the first time it is
            // requested and held in its cb_ field.
            if (cb_aDecodeGetLinearSecurityLevel == null)
                cb_aDecodeGetLinearSecurityLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLinearSecurityLevel);
            return cb_aDecodeGetLinearSecurityLevel;
        }

        static int n_ADecodeGetLinearSecurityLevel (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetLinearSecurityLevel ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetLinearSecurityLevel' and count(parameter)=0]"
        [Register ("aDecodeGetLinearSecurityLevel", "()I", "GetADecodeGetLinearSecurityLevelHandler")]
        public virtual unsafe int ADecodeGetLinearSecurityLevel ()
        {
            if (id_aDecodeGetLinearSecurityLevel == IntPtr.Zero)
                id_aDecodeGetLinearSecurityLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGetLinearSecurityLevel", "()I");

            // The level is passed through as the Java method's int result, and the wrapper itself
            // applies no limits.
            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetLinearSecurityLevel);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetLinearSecurityLevel", "()I"));
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetModuleNameHandler ()
        {
            // _JniMarshal_PP_L has the same two inputs as PP_I but returns a reference, here a
            // Java string handle, because the signature ends in Ljava/lang/String;.
            if (cb_aDecodeGetModuleName == null)
                cb_aDecodeGetModuleName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetModuleName);
            return cb_aDecodeGetModuleName;
        }

        /// <summary>
        /// Returns a JNI reference rather than a managed string, because Java expects a jstring as
        /// the method result.
        /// </summary>
        static IntPtr n_ADecodeGetModuleName (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString builds a Java string from the override's result, and that local reference
            // goes back to Java as the return value.
            return JNIEnv.NewString (__this.ADecodeGetModuleName ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetModuleName' and count(parameter)=0]"
        [Register ("aDecodeGetModuleName", "()Ljava/lang/String;", "GetADecodeGetModuleNameHandler")]
        public virtual unsafe string? ADecodeGetModuleName ()
        {
            // The signature ()Ljava/lang/String; must be spelled with the trailing semicolon, as
            // JNI requires for object types.
            if (id_aDecodeGetModuleName == IntPtr.Zero)
                id_aDecodeGetModuleName = JNIEnv.GetMethodID (class_ref, "aDecodeGetModuleName", "()Ljava/lang/String;");

            // GetString turns the returned jstring into a C# string. TransferLocalRef lets it
            // delete the local reference afterwards, and a Java null comes back as a C# null,
            // hence the string? return type.
            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetModuleName), JniHandleOwnership.TransferLocalRef);
            else
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetModuleName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetModuleTypeHandler ()
        {
            // Handler for aDecodeGetModuleType, which uses the int-returning callback shape.
            if (cb_aDecodeGetModuleType == null)
                cb_aDecodeGetModuleType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetModuleType);
            return cb_aDecodeGetModuleType;
        }

        static int n_ADecodeGetModuleType (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The int from the override is returned to Java directly, with no wrapping step such
            // as the NewString call used by the string getters.
            return __this.ADecodeGetModuleType ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetModuleType' and count(parameter)=0]"
        [Register ("aDecodeGetModuleType", "()I", "GetADecodeGetModuleTypeHandler")]
        public virtual unsafe int ADecodeGetModuleType ()
        {
            if (id_aDecodeGetModuleType == IntPtr.Zero)
                id_aDecodeGetModuleType = JNIEnv.GetMethodID (class_ref, "aDecodeGetModuleType", "()I");

            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetModuleType);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetModuleType", "()I"));
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for aDecodeGetModuleVersion. It uses the reference-returning PP_L shape because
        /// the Java method returns a String.
        /// </summary>
        static Delegate GetADecodeGetModuleVersionHandler ()
        {
            if (cb_aDecodeGetModuleVersion == null)
                cb_aDecodeGetModuleVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetModuleVersion);
            return cb_aDecodeGetModuleVersion;
        }

        static IntPtr n_ADecodeGetModuleVersion (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // As with the module name, the managed string is converted into a new Java string
            // before it is returned to Java.
            return JNIEnv.NewString (__this.ADecodeGetModuleVersion ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetModuleVersion' and count(parameter)=0]"
        [Register ("aDecodeGetModuleVersion", "()Ljava/lang/String;", "GetADecodeGetModuleVersionHandler")]
        public virtual unsafe string? ADecodeGetModuleVersion ()
        {
            if (id_aDecodeGetModuleVersion == IntPtr.Zero)
                id_aDecodeGetModuleVersion = JNIEnv.GetMethodID (class_ref, "aDecodeGetModuleVersion", "()Ljava/lang/String;");

            // Both branches convert the result with GetString and TransferLocalRef, so the local
            // reference is released whichever call path ran.
            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetModuleVersion), JniHandleOwnership.TransferLocalRef);
            else
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetModuleVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetMultiScanNumberHandler ()
        {
            // Handler for aDecodeGetMultiScanNumber, built lazily and cached.
            if (cb_aDecodeGetMultiScanNumber == null)
                cb_aDecodeGetMultiScanNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetMultiScanNumber);
            return cb_aDecodeGetMultiScanNumber;
        }

        static int n_ADecodeGetMultiScanNumber (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetMultiScanNumber ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetMultiScanNumber' and count(parameter)=0]"
        [Register ("aDecodeGetMultiScanNumber", "()I", "GetADecodeGetMultiScanNumberHandler")]
        public virtual unsafe int ADecodeGetMultiScanNumber ()
        {
            if (id_aDecodeGetMultiScanNumber == IntPtr.Zero)
                id_aDecodeGetMultiScanNumber = JNIEnv.GetMethodID (class_ref, "aDecodeGetMultiScanNumber", "()I");

            // The count is returned as the Java int it arrives as. A caller that receives 0 or a
            // negative number gets that value unchanged.
            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetMultiScanNumber);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetMultiScanNumber", "()I"));
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetMultiScanSeparatorHandler ()
        {
            // _JniMarshal_PP_C returns a char, matching the ()C signature of
            // aDecodeGetMultiScanSeparator.
            if (cb_aDecodeGetMultiScanSeparator == null)
                cb_aDecodeGetMultiScanSeparator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_C) n_ADecodeGetMultiScanSeparator);
            return cb_aDecodeGetMultiScanSeparator;
        }

        static char n_ADecodeGetMultiScanSeparator (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A Java char and a C# char are both 16-bit UTF-16 code units, so the value passes
            // straight back. For example, a comma returned by the override reaches Java as 0x002C.
            return __this.ADecodeGetMultiScanSeparator ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetMultiScanSeparator' and count(parameter)=0]"
        [Register ("aDecodeGetMultiScanSeparator", "()C", "GetADecodeGetMultiScanSeparatorHandler")]
        public virtual unsafe char ADecodeGetMultiScanSeparator ()
        {
            if (id_aDecodeGetMultiScanSeparator == IntPtr.Zero)
                id_aDecodeGetMultiScanSeparator = JNIEnv.GetMethodID (class_ref, "aDecodeGetMultiScanSeparator", "()C");

            // CallCharMethod is used here instead of CallIntMethod because the signature's return
            // type is C. Calling an int variant against a ()C method ID would not match the JNI
            // declaration.
            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallCharMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetMultiScanSeparator);
            else
                return JNIEnv.CallNonvirtualCharMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetMultiScanSeparator", "()C"));
        }

        /// <summary>
        /// The handler carries Obsolete so that it matches the deprecated ADecodeGetMultipleConfirm
        /// it serves.
        /// </summary>
        [global::System.Obsolete]
#pragma warning disable 0169
        static Delegate GetADecodeGetMultipleConfirmHandler ()
        {
            if (cb_aDecodeGetMultipleConfirm == null)
                cb_aDecodeGetMultipleConfirm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetMultipleConfirm);
            return cb_aDecodeGetMultipleConfirm;
        }

        [global::System.Obsolete]
#pragma warning disable 0169
        static int n_ADecodeGetMultipleConfirm (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The C# override of the deprecated getter still runs here, so the obsolete marking
            // produces warnings but does not change behaviour at run time.
            return __this.ADecodeGetMultipleConfirm ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetMultipleConfirm' and count(parameter)=0]"
        [Obsolete ("deprecated")]
        [Register ("aDecodeGetMultipleConfirm", "()I", "GetADecodeGetMultipleConfirmHandler")]
        public virtual unsafe int ADecodeGetMultipleConfirm ()
        {
            // The Obsolete attribute on this method causes compile-time warnings for C# callers
            // only. The JNI lookup and the call proceed as for any other getter.
            if (id_aDecodeGetMultipleConfirm == IntPtr.Zero)
                id_aDecodeGetMultipleConfirm = JNIEnv.GetMethodID (class_ref, "aDecodeGetMultipleConfirm", "()I");

            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetMultipleConfirm);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetMultipleConfirm", "()I"));
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler ()
        {
            // _JniMarshal_PPL_V takes the environment, the Java this and one object reference, and
            // returns nothing, matching (Ldevice/common/OCRProperty;)V.
            if (cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ == null)
                cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_);
            return cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
        }

        static void n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The OCRProperty argument is wrapped as the managed type and may be null.
            // DoNotTransfer leaves its reference with the JNI call.
            global::Device.Common.OCRProperty? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.OCRProperty> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Any data the override writes into p0 acts on the same Java object the caller passed
            // in, because p0 wraps that object's reference rather than a copy.
            __this.ADecodeGetOCRTemplates (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetOCRTemplates' and count(parameter)=1 and parameter[1][@type='device.common.OCRProperty']]"
        [Register ("aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
        public virtual unsafe void ADecodeGetOCRTemplates (global::Device.Common.OCRProperty? p0)
        {
            // The method ID is looked up before the try block, so a failed lookup happens before
            // any argument is prepared.
            if (id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ == IntPtr.Zero)
                id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V");
            // The try block covers the whole call, so the finally block runs whether the call
            // returns or throws.
            try {
                // stackalloc places the one-element JValue argument array on the stack, with no
                // heap allocation for each call.
                JValue* __args = stackalloc JValue [1];
                // JValue(p0) stores p0's Java handle in the slot that JNI reads as the method's
                // single argument.
                __args [0] = new JValue (p0);

                // The void variants of the virtual and nonvirtual calls return nothing. Any result
                // is left in the OCRProperty object that was passed in.
                if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V"), __args);
            } finally {
                // KeepAlive keeps p0 reachable until the JNI call has returned, so its handle is
                // not released by finalization while Java is still using it.
                GC.KeepAlive (p0);
            }
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetPEWEnableHandler ()
        {
            // Handler for aDecodeGetPEWEnable, using the int-returning no-argument callback shape.
            if (cb_aDecodeGetPEWEnable == null)
                cb_aDecodeGetPEWEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPEWEnable);
            return cb_aDecodeGetPEWEnable;
        }

        static int n_ADecodeGetPEWEnable (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetPEWEnable ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetPEWEnable' and count(parameter)=0]"
        [Register ("aDecodeGetPEWEnable", "()I", "GetADecodeGetPEWEnableHandler")]
        public virtual unsafe int ADecodeGetPEWEnable ()
        {
            if (id_aDecodeGetPEWEnable == IntPtr.Zero)
                id_aDecodeGetPEWEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetPEWEnable", "()I");

            // Same dispatch test as the other getters. The Java result is an int even though the
            // name reads like a flag.
            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPEWEnable);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPEWEnable", "()I"));
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetParameter_IHandler ()
        {
            // _JniMarshal_PPI_I adds one int parameter after the environment and this, and returns
            // int, matching (I)I.
            if (cb_aDecodeGetParameter_I == null)
                cb_aDecodeGetParameter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeGetParameter_I);
            return cb_aDecodeGetParameter_I;
        }

        static int n_ADecodeGetParameter_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The int parameter arrives as a plain value, needs no lookup or conversion, and is
            // forwarded to the override as it stands.
            return __this.ADecodeGetParameter (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetParameter' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("aDecodeGetParameter", "(I)I", "GetADecodeGetParameter_IHandler")]
        public virtual unsafe int ADecodeGetParameter (int p0)
        {
            if (id_aDecodeGetParameter_I == IntPtr.Zero)
                id_aDecodeGetParameter_I = JNIEnv.GetMethodID (class_ref, "aDecodeGetParameter", "(I)I");

            // Only an int is passed, with no managed object, so there is no try/finally or
            // GC.KeepAlive here as there is in ADecodeGetOCRTemplates.
            JValue* __args = stackalloc JValue [1];
            // For example, ADecodeGetParameter(7) puts 7 in __args[0], and Java receives it as the
            // method's single int argument.
            __args [0] = new JValue (p0);

            if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetParameter_I, __args);
            else
                return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle,            ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetParameter", "(I)I"), __args);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetParameterEx_arrayIarrayIHandler ()
        {
            // _JniMarshal_PPLL_I takes two object references, here two Java int arrays, and
            // returns int.
            if (cb_aDecodeGetParameterEx_arrayIarrayI == null)
                cb_aDecodeGetParameterEx_arrayIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_ADecodeGetParameterEx_arrayIarrayI);
            return cb_aDecodeGetParameterEx_arrayIarrayI;
        }

        static int n_ADecodeGetParameterEx_arrayIarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java int[] into a new managed array, and a null Java array
            // yields null. Changes made to the copy do not reach Java by themselves.
            int[]? p0 = (int[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
            int[]? p1 = (int[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
            // The override receives the managed copies, so it can read inputs from them and write
            // outputs into them.
            int __ret = __this.ADecodeGetParameterEx (p0, p1);
            // The copy-back makes array writes visible to the Java caller. For example, if Java
            // passes p1 as {0, 0, 0} and the override sets p1[0] = 5, CopyArray writes {5, 0, 0}
            // into the Java array, so Java sees 5.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            // The null checks skip copying for arrays that Java passed as null, since there is no
            // Java array to write into.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
            // The result is returned only after both copy-backs, so by the time Java reads the
            // return value its arrays already hold the override's updates.
            return __ret;
        }
#pragma warning restore 0169
    }
}
