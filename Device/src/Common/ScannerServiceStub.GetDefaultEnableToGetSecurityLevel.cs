/*
 * Bridges incoming Java calls on the scanner service binder to the managed ScannerServiceStub.
 * Each Java method has a pair of members. A Get...Handler method builds the JNI-callable delegate
 * on first use, caches it in its matching cb_ field, and returns the same instance on later calls.
 * The n_ callback that delegate wraps takes the raw JNIEnv pointer and the Java object reference,
 * finds the managed peer, and calls the matching ADecode member on it. It then turns the result
 * back into a JNI value: ints and chars pass through unchanged, strings become new Java strings,
 * and int arrays are copied out and written back after the call.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Device.Common
{
    public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetDefaultEnable' and count(parameter)=0]"
        private static int n_ADecodeGetDefaultEnable(nint jnienv, nint native__this)
        {
            // native__this is the Java-side reference to the binder object, and GetObject resolves
            // it to the managed ScannerServiceStub peer. DoNotTransfer leaves the reference owned
            // by the JNI caller, so the wrapper does not delete it. The int result goes back to
            // Java as a JNI int without conversion.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetDefaultEnable();
        }

        /// <summary>
        /// Builds the delegate for the driver-version callback on first request and reuses it
        /// afterwards. The Func signature mirrors the n_ method: JNIEnv pointer, Java this
        /// reference, and an IntPtr result that carries a Java string reference.
        /// </summary>
        static Delegate GetADecodeGetDriverVersionHandler()
        {
            // The cached field stays null until the first request. Storing the delegate in a
            // static field keeps it reachable, so the garbage collector cannot reclaim a delegate
            // that native code still calls through.
            if (cb_aDecodeGetDriverVersion is null)
                cb_aDecodeGetDriverVersion = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ADecodeGetDriverVersion);
            // Every call after the first returns this same instance, so all registrations share
            // one delegate.
            return cb_aDecodeGetDriverVersion;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetDriverVersion' and count(parameter)=0]"
        private static IntPtr n_ADecodeGetDriverVersion(nint jnienv, nint native__this)
        {
            // The managed string from ADecodeGetDriverVersion cannot cross JNI directly. NewString
            // creates a Java string and returns its handle, which becomes the IntPtr return value
            // of the native method.
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetDriverVersion());
        }

        /// <summary>
        /// Caches the delegate for the engine-config callback. Its Action signature has no return
        /// value because the Java method is void; the third IntPtr is the EngineConfig argument.
        /// </summary>
        static Delegate GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler()
        {
            // CreateDelegate wraps the static callback so that a managed exception raised inside
            // is handled by the Android runtime rather than unwinding across the JNI boundary.
            if (cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ is null)
                cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_);
            return cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetEngineConfig' and count(parameter)=1 and parameter[1][@type='device.common.EngineConfig']]"
        private static void n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_(nint jnienv, nint native__this, nint native_p0)
        {
            // The Java this reference is resolved first, so the managed implementation can be
            // called once the argument has been wrapped.
            var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // native_p0 is a Java EngineConfig reference. GetObject returns a managed EngineConfig
            // peer for it, and DoNotTransfer leaves the caller's reference intact. The ! only
            // tells the compiler to treat the result as non-null.
            var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.EngineConfig>(native_p0, JniHandleOwnership.DoNotTransfer)!;
            // Nothing is returned to Java. Any values the implementation sets on p0 go into the
            // same Java object the caller passed, because p0 wraps that object's reference.
            __this.ADecodeGetEngineConfig(p0);
        }

        /// <summary>
        /// Same lazy pattern for the exposure-settings getter: one cached Action delegate that
        /// takes the JNIEnv pointer, the this reference and the settings object reference.
        /// </summary>
        static Delegate GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler()
        {
            if (cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ is null)
                cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_);
            return cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetExposureSettings' and count(parameter)=1 and parameter[1][@type='device.common.ExposureSettings']]"
        private static void n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_(nint jnienv, nint native__this, nint native_p0)
        {
            // Resolves the stub instance that owns this binder call.
            var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the caller's ExposureSettings object so the managed ADecodeGetExposureSettings
            // can fill it in, with the results visible to the Java caller through the shared
            // object.
            var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ExposureSettings>(native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeGetExposureSettings(p0);
        }

        /// <summary>
        /// The focus type is returned as a string, so this delegate's last Func type is IntPtr
        /// rather than int.
        /// </summary>
        static Delegate GetADecodeGetFocusTypeHandler()
        {
            if (cb_aDecodeGetFocusType is null)
                cb_aDecodeGetFocusType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ADecodeGetFocusType);
            return cb_aDecodeGetFocusType;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetFocusType' and count(parameter)=0]"
        private static IntPtr n_ADecodeGetFocusType(nint jnienv, nint native__this)
        {
            // Converts the focus-type string to a new Java string handle before returning it
            // across JNI.
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetFocusType());
        }

        /// <summary>
        /// The group separator comes back as an int, so the delegate returns int and no conversion
        /// is needed.
        /// </summary>
        static Delegate GetADecodeGetGroupSeparatorHandler()
        {
            if (cb_aDecodeGetGroupSeparator is null)
                cb_aDecodeGetGroupSeparator = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetGroupSeparator);
            return cb_aDecodeGetGroupSeparator;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetGroupSeparator' and count(parameter)=0]"
        private static int n_ADecodeGetGroupSeparator(nint jnienv, nint native__this)
        {
            // Passes the int from ADecodeGetGroupSeparator straight to the Java caller.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetGroupSeparator();
        }

        /// <summary>
        /// Creates and caches the illumination-level delegate the first time the runtime asks for
        /// it.
        /// </summary>
        static Delegate GetADecodeGetIllumLevelHandler()
        {
            if (cb_aDecodeGetIllumLevel is null)
                cb_aDecodeGetIllumLevel = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetIllumLevel);
            return cb_aDecodeGetIllumLevel;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetIllumLevel' and count(parameter)=0]"
        private static int n_ADecodeGetIllumLevel(nint jnienv, nint native__this)
        {
            // Returns ADecodeGetIllumLevel's int unchanged; any range rules for the level belong
            // to the implementing subclass.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetIllumLevel();
        }

        /// <summary>
        /// The illumination on/off state is marshalled as an int here, not a JNI boolean, matching
        /// the int-returning Func.
        /// </summary>
        static Delegate GetADecodeGetIllumOnHandler()
        {
            if (cb_aDecodeGetIllumOn is null)
                cb_aDecodeGetIllumOn = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetIllumOn);
            return cb_aDecodeGetIllumOn;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetIllumOn' and count(parameter)=0]"
        private static int n_ADecodeGetIllumOn(nint jnienv, nint native__this)
        {
            // The int result flows back unchanged, so whatever encoding the implementation uses
            // for on and off reaches the Java caller as is.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetIllumOn();
        }

        /// <summary>
        /// Lazily builds the imager-power delegate, following the same cache-then-return flow as
        /// every other handler in the class.
        /// </summary>
        static Delegate GetADecodeGetImagerPowerHandler()
        {
            if (cb_aDecodeGetImagerPower is null)
                cb_aDecodeGetImagerPower = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetImagerPower);
            return cb_aDecodeGetImagerPower;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetImagerPower' and count(parameter)=0]"
        private static int n_ADecodeGetImagerPower(nint jnienv, nint native__this)
        {
            // Resolves the peer and returns ADecodeGetImagerPower's int as the JNI result.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetImagerPower();
        }

        /// <summary>
        /// Creates the delegate for reading the intercharacter gap size, an int getter with no
        /// parameters beyond the JNI pair.
        /// </summary>
        static Delegate GetADecodeGetIntercharacterGapSizeHandler()
        {
            if (cb_aDecodeGetIntercharacterGapSize is null)
                cb_aDecodeGetIntercharacterGapSize = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetIntercharacterGapSize);
            return cb_aDecodeGetIntercharacterGapSize;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetIntercharacterGapSize' and count(parameter)=0]"
        private static int n_ADecodeGetIntercharacterGapSize(nint jnienv, nint native__this)
        {
            // Forwards directly to ADecodeGetIntercharacterGapSize; no argument marshalling is
            // needed because the Java method takes no parameters.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetIntercharacterGapSize();
        }

        /// <summary>
        /// Handler for the inverse 1D mode getter, cached in cb_aDecodeGetInverse1DMode.
        /// </summary>
        static Delegate GetADecodeGetInverse1DModeHandler()
        {
            if (cb_aDecodeGetInverse1DMode is null)
                cb_aDecodeGetInverse1DMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetInverse1DMode);
            return cb_aDecodeGetInverse1DMode;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetInverse1DMode' and count(parameter)=0]"
        private static int n_ADecodeGetInverse1DMode(nint jnienv, nint native__this)
        {
            // The mode value is an int and is passed through to Java as it is.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetInverse1DMode();
        }

        /// <summary>
        /// Creates the laser-focus enable delegate; like the other enable getters here, the state
        /// travels as an int.
        /// </summary>
        static Delegate GetADecodeGetLaserFocusEnableHandler()
        {
            if (cb_aDecodeGetLaserFocusEnable is null)
                cb_aDecodeGetLaserFocusEnable = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetLaserFocusEnable);
            return cb_aDecodeGetLaserFocusEnable;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetLaserFocusEnable' and count(parameter)=0]"
        private static int n_ADecodeGetLaserFocusEnable(nint jnienv, nint native__this)
        {
            // Returns the enable state from ADecodeGetLaserFocusEnable without conversion.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetLaserFocusEnable();
        }

        /// <summary>
        /// Handler for the last-error query; the delegate is created once and then reused for every
        /// registration request.
        /// </summary>
        static Delegate GetADecodeGetLastErrorHandler()
        {
            if (cb_aDecodeGetLastError is null)
                cb_aDecodeGetLastError = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetLastError);
            return cb_aDecodeGetLastError;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetLastError' and count(parameter)=0]"
        private static int n_ADecodeGetLastError(nint jnienv, nint native__this)
        {
            // The error code from ADecodeGetLastError is returned as a plain int, so the
            // implementation's error numbering reaches Java unchanged.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetLastError();
        }

        /// <summary>
        /// Lazily creates the LED enable delegate using the int-returning Func shape.
        /// </summary>
        static Delegate GetADecodeGetLedEnableHandler()
        {
            if (cb_aDecodeGetLedEnable is null)
                cb_aDecodeGetLedEnable = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetLedEnable);
            return cb_aDecodeGetLedEnable;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetLedEnable' and count(parameter)=0]"
        private static int n_ADecodeGetLedEnable(nint jnienv, nint native__this)
        {
            // Resolves the peer and returns its LED enable value.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetLedEnable();
        }

        /// <summary>
        /// Handler for the linear security level getter, cached separately from the general
        /// security level handler further down.
        /// </summary>
        static Delegate GetADecodeGetLinearSecurityLevelHandler()
        {
            if (cb_aDecodeGetLinearSecurityLevel is null)
                cb_aDecodeGetLinearSecurityLevel = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetLinearSecurityLevel);
            return cb_aDecodeGetLinearSecurityLevel;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetLinearSecurityLevel' and count(parameter)=0]"
        private static int n_ADecodeGetLinearSecurityLevel(nint jnienv, nint native__this)
        {
            // Passes the int level straight back to Java.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetLinearSecurityLevel();
        }

        /// <summary>
        /// The module name is a string, so this Func returns IntPtr for the Java string handle.
        /// </summary>
        static Delegate GetADecodeGetModuleNameHandler()
        {
            if (cb_aDecodeGetModuleName is null)
                cb_aDecodeGetModuleName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ADecodeGetModuleName);
            return cb_aDecodeGetModuleName;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetModuleName' and count(parameter)=0]"
        private static IntPtr n_ADecodeGetModuleName(nint jnienv, nint native__this)
        {
            // Wraps the module name in a new Java string; the JNI caller receives that handle as
            // the method's return value.
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetModuleName());
        }

        /// <summary>
        /// Module type, unlike module name, is returned as an int, so this delegate uses the
        /// int-returning Func.
        /// </summary>
        static Delegate GetADecodeGetModuleTypeHandler()
        {
            if (cb_aDecodeGetModuleType is null)
                cb_aDecodeGetModuleType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetModuleType);
            return cb_aDecodeGetModuleType;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetModuleType' and count(parameter)=0]"
        private static int n_ADecodeGetModuleType(nint jnienv, nint native__this)
        {
            // Returns ADecodeGetModuleType's int unchanged.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetModuleType();
        }

        /// <summary>
        /// Handler for the module version string, marshalled through an IntPtr string handle like
        /// the driver and PSOC version getters.
        /// </summary>
        static Delegate GetADecodeGetModuleVersionHandler()
        {
            if (cb_aDecodeGetModuleVersion is null)
                cb_aDecodeGetModuleVersion = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ADecodeGetModuleVersion);
            return cb_aDecodeGetModuleVersion;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetModuleVersion' and count(parameter)=0]"
        private static IntPtr n_ADecodeGetModuleVersion(nint jnienv, nint native__this)
        {
            // Creates a Java string from ADecodeGetModuleVersion's result for the return value.
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetModuleVersion());
        }

        /// <summary>
        /// Lazily builds the delegate for reading the multi-scan count.
        /// </summary>
        static Delegate GetADecodeGetMultiScanNumberHandler()
        {
            if (cb_aDecodeGetMultiScanNumber is null)
                cb_aDecodeGetMultiScanNumber = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetMultiScanNumber);
            return cb_aDecodeGetMultiScanNumber;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetMultiScanNumber' and count(parameter)=0]"
        private static int n_ADecodeGetMultiScanNumber(nint jnienv, nint native__this)
        {
            // The count is returned as an int with no range checks in this layer.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetMultiScanNumber();
        }

        /// <summary>
        /// This is the one handler shown whose Func returns char. JNI's 16-bit char matches C#'s
        /// UTF-16 char, so the value needs no conversion.
        /// </summary>
        static Delegate GetADecodeGetMultiScanSeparatorHandler()
        {
            if (cb_aDecodeGetMultiScanSeparator is null)
                cb_aDecodeGetMultiScanSeparator = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, char>)n_ADecodeGetMultiScanSeparator);
            return cb_aDecodeGetMultiScanSeparator;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetMultiScanSeparator' and count(parameter)=0]"
        private static char n_ADecodeGetMultiScanSeparator(nint jnienv, nint native__this)
        {
            // Returns the separator character directly; for example, a returned '\n' reaches Java
            // as the same 16-bit code unit.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetMultiScanSeparator();
        }

        /// <summary>
        /// Handler for the multiple-confirm setting getter.
        /// </summary>
        static Delegate GetADecodeGetMultipleConfirmHandler()
        {
            if (cb_aDecodeGetMultipleConfirm is null)
                cb_aDecodeGetMultipleConfirm = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetMultipleConfirm);
            return cb_aDecodeGetMultipleConfirm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetMultipleConfirm' and count(parameter)=0]"
        private static int n_ADecodeGetMultipleConfirm(nint jnienv, nint native__this)
        {
            // Passes ADecodeGetMultipleConfirm's int straight through.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetMultipleConfirm();
        }

        /// <summary>
        /// Caches the Action delegate for the OCR templates getter, which fills a caller-supplied
        /// OCRProperty object and returns nothing.
        /// </summary>
        static Delegate GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler()
        {
            if (cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ is null)
                cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_);
            return cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetOCRTemplates' and count(parameter)=1 and parameter[1][@type='device.common.OCRProperty']]"
        private static void n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_(nint jnienv, nint native__this, nint native_p0)
        {
            // Resolves the managed stub for this call.
            var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the caller's Java OCRProperty as a managed peer. DoNotTransfer keeps ownership
            // of the argument's reference with the JNI caller.
            var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.OCRProperty>(native_p0, JniHandleOwnership.DoNotTransfer)!;
            // The implementation writes template data into p0, and the caller reads it from the
            // Java object it passed in.
            __this.ADecodeGetOCRTemplates(p0);
        }

        /// <summary>
        /// Handler for the PEW enable getter, following the int-returning pattern.
        /// </summary>
        static Delegate GetADecodeGetPEWEnableHandler()
        {
            if (cb_aDecodeGetPEWEnable is null)
                cb_aDecodeGetPEWEnable = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetPEWEnable);
            return cb_aDecodeGetPEWEnable;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetPEWEnable' and count(parameter)=0]"
        private static int n_ADecodeGetPEWEnable(nint jnienv, nint native__this)
        {
            // Returns the int enable value from ADecodeGetPEWEnable.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetPEWEnable();
        }

        /// <summary>
        /// The PSOC version is a string, so this delegate returns an IntPtr string handle.
        /// </summary>
        static Delegate GetADecodeGetPSOCVersionHandler()
        {
            if (cb_aDecodeGetPSOCVersion is null)
                cb_aDecodeGetPSOCVersion = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ADecodeGetPSOCVersion);
            return cb_aDecodeGetPSOCVersion;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetPSOCVersion' and count(parameter)=0]"
        private static IntPtr n_ADecodeGetPSOCVersion(nint jnienv, nint native__this)
        {
            // Converts the PSOC version string to a Java string before returning.
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetPSOCVersion());
        }

        /// <summary>
        /// The _I suffix records the single int parameter, which appears as the third type argument
        /// in the Func between the JNI pair and the int result.
        /// </summary>
        static Delegate GetADecodeGetParameter_IHandler()
        {
            if (cb_aDecodeGetParameter_I is null)
                cb_aDecodeGetParameter_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, int>)n_ADecodeGetParameter_I);
            return cb_aDecodeGetParameter_I;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetParameter' and count(parameter)=1 and parameter[1][@type='int']]"
        private static int n_ADecodeGetParameter_I(nint jnienv, nint native__this, int p0)
        {
            // p0 is already a C# int, since JNI ints map directly, so it is forwarded as is. The
            // parameter number is interpreted only by the implementation of ADecodeGetParameter.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetParameter(p0);
        }

        /// <summary>
        /// Handler for the array-based parameter getter. Both int[] arguments arrive as IntPtr JNI
        /// array references, which is why the Func has four IntPtr inputs before its int result.
        /// </summary>
        static Delegate GetADecodeGetParameterEx_arrayIarrayIHandler()
        {
            if (cb_aDecodeGetParameterEx_arrayIarrayI is null)
                cb_aDecodeGetParameterEx_arrayIarrayI = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>)n_ADecodeGetParameterEx_arrayIarrayI);
            return cb_aDecodeGetParameterEx_arrayIarrayI;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetParameterEx' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='int[]']]"
        private static int n_ADecodeGetParameterEx_arrayIarrayI(nint jnienv, nint native__this, nint native_p0, nint native_p1)
        {
            // The peer is resolved before the arrays are copied, so the managed method can be
            // called with managed arrays.
            var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // GetArray copies the Java int array into a new managed int[]. The managed array is a
            // copy, so writes to it do not reach Java by themselves.
            int[]? p0 = (int[]?)global::Android.Runtime.JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(int));
            // Same copy for the second array. For example, if Java passes {0, 0}, p1 starts as a
            // separate managed {0, 0}.
            int[]? p1 = (int[]?)global::Android.Runtime.JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(int));
            // The ! marks tell the compiler to pass both arrays as non-null; if a Java argument
            // was null, the implementation receives null.
            var __ret = __this.ADecodeGetParameterEx(p0!, p1!);
            // Copies p0 back into the Java array so that any values the implementation wrote are
            // seen by the caller. Skipping this would silently drop those writes.
            if (p0 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p0, native_p0);
            // Same write-back for p1. If the implementation sets p1[0] = 7, the caller's Java
            // array reads {7, 0} afterwards. A null argument skips the copy.
            if (p1 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p1, native_p1);
            // The int return value is passed on only after both arrays have been written back, so
            // the caller sees the array contents and the return value together.
            return __ret;
        }

        /// <summary>
        /// Handler for the phone display mode getter.
        /// </summary>
        static Delegate GetADecodeGetPhoneDisplayModeHandler()
        {
            if (cb_aDecodeGetPhoneDisplayMode is null)
                cb_aDecodeGetPhoneDisplayMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetPhoneDisplayMode);
            return cb_aDecodeGetPhoneDisplayMode;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetPhoneDisplayMode' and count(parameter)=0]"
        private static int n_ADecodeGetPhoneDisplayMode(nint jnienv, nint native__this)
        {
            // Returns the display mode int unchanged.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetPhoneDisplayMode();
        }

        /// <summary>
        /// Postfix text is a string, so the delegate returns an IntPtr string handle.
        /// </summary>
        static Delegate GetADecodeGetPostfixHandler()
        {
            if (cb_aDecodeGetPostfix is null)
                cb_aDecodeGetPostfix = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ADecodeGetPostfix);
            return cb_aDecodeGetPostfix;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetPostfix' and count(parameter)=0]"
        private static IntPtr n_ADecodeGetPostfix(nint jnienv, nint native__this)
        {
            // Marshals the postfix string to a new Java string.
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetPostfix());
        }

        /// <summary>
        /// Handler for the postfix enable flag, which is separate from the postfix text itself.
        /// </summary>
        static Delegate GetADecodeGetPostfixEnableHandler()
        {
            if (cb_aDecodeGetPostfixEnable is null)
                cb_aDecodeGetPostfixEnable = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetPostfixEnable);
            return cb_aDecodeGetPostfixEnable;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetPostfixEnable' and count(parameter)=0]"
        private static int n_ADecodeGetPostfixEnable(nint jnienv, nint native__this)
        {
            // Returns the postfix enable state as an int.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetPostfixEnable();
        }

        /// <summary>
        /// Lazily creates the power-save mode delegate.
        /// </summary>
        static Delegate GetADecodeGetPowerSaveModeHandler()
        {
            if (cb_aDecodeGetPowerSaveMode is null)
                cb_aDecodeGetPowerSaveMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetPowerSaveMode);
            return cb_aDecodeGetPowerSaveMode;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetPowerSaveMode' and count(parameter)=0]"
        private static int n_ADecodeGetPowerSaveMode(nint jnienv, nint native__this)
        {
            // Forwards the power-save mode int to Java.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetPowerSaveMode();
        }

        /// <summary>
        /// Handler for the power-save timeout getter, an int with no unit conversion in this layer.
        /// </summary>
        static Delegate GetADecodeGetPowerSaveTimeOutHandler()
        {
            if (cb_aDecodeGetPowerSaveTimeOut is null)
                cb_aDecodeGetPowerSaveTimeOut = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetPowerSaveTimeOut);
            return cb_aDecodeGetPowerSaveTimeOut;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetPowerSaveTimeOut' and count(parameter)=0]"
        private static int n_ADecodeGetPowerSaveTimeOut(nint jnienv, nint native__this)
        {
            // Returns ADecodeGetPowerSaveTimeOut's int exactly as the implementation produced it.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetPowerSaveTimeOut();
        }

        /// <summary>
        /// Prefix text is returned as a string, like the postfix.
        /// </summary>
        static Delegate GetADecodeGetPrefixHandler()
        {
            if (cb_aDecodeGetPrefix is null)
                cb_aDecodeGetPrefix = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ADecodeGetPrefix);
            return cb_aDecodeGetPrefix;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetPrefix' and count(parameter)=0]"
        private static IntPtr n_ADecodeGetPrefix(nint jnienv, nint native__this)
        {
            // Builds a Java string from ADecodeGetPrefix's result.
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetPrefix());
        }

        /// <summary>
        /// Handler for the prefix enable flag.
        /// </summary>
        static Delegate GetADecodeGetPrefixEnableHandler()
        {
            if (cb_aDecodeGetPrefixEnable is null)
                cb_aDecodeGetPrefixEnable = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetPrefixEnable);
            return cb_aDecodeGetPrefixEnable;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetPrefixEnable' and count(parameter)=0]"
        private static int n_ADecodeGetPrefixEnable(nint jnienv, nint native__this)
        {
            // Returns the prefix enable state as an int.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetPrefixEnable();
        }

        /// <summary>
        /// Creates the redundancy-level delegate on first use.
        /// </summary>
        static Delegate GetADecodeGetRedundancyLevelHandler()
        {
            if (cb_aDecodeGetRedundancyLevel is null)
                cb_aDecodeGetRedundancyLevel = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetRedundancyLevel);
            return cb_aDecodeGetRedundancyLevel;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetRedundancyLevel' and count(parameter)=0]"
        private static int n_ADecodeGetRedundancyLevel(nint jnienv, nint native__this)
        {
            // Passes the redundancy level back unchanged.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetRedundancyLevel();
        }

        /// <summary>
        /// Caches the Action delegate for fetching a decode result into a caller-supplied
        /// DecodeResult object.
        /// </summary>
        static Delegate GetADecodeGetResult_Ldevice_common_DecodeResult_Handler()
        {
            if (cb_aDecodeGetResult_Ldevice_common_DecodeResult_ is null)
                cb_aDecodeGetResult_Ldevice_common_DecodeResult_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ADecodeGetResult_Ldevice_common_DecodeResult_);
            return cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetResult' and count(parameter)=1 and parameter[1][@type='device.common.DecodeResult']]"
        private static void n_ADecodeGetResult_Ldevice_common_DecodeResult_(nint jnienv, nint native__this, nint native_p0)
        {
            // Resolves the stub that will fill in the result.
            var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the Java DecodeResult so ADecodeGetResult can populate it in place.
            var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.DecodeResult>(native_p0, JniHandleOwnership.DoNotTransfer)!;
            // Void call: the decoded data reaches Java only through the fields of the object the
            // caller passed.
            __this.ADecodeGetResult(p0);
        }

        /// <summary>
        /// Handler for the AIM ID enable getter.
        /// </summary>
        static Delegate GetADecodeGetResultAimIdEnableHandler()
        {
            if (cb_aDecodeGetResultAimIdEnable is null)
                cb_aDecodeGetResultAimIdEnable = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetResultAimIdEnable);
            return cb_aDecodeGetResultAimIdEnable;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetResultAimIdEnable' and count(parameter)=0]"
        private static int n_ADecodeGetResultAimIdEnable(nint jnienv, nint native__this)
        {
            // Returns the AIM ID enable state as an int.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetResultAimIdEnable();
        }

        /// <summary>
        /// Handler for the symbology ID enable getter.
        /// </summary>
        static Delegate GetADecodeGetResultSymIdEnableHandler()
        {
            if (cb_aDecodeGetResultSymIdEnable is null)
                cb_aDecodeGetResultSymIdEnable = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetResultSymIdEnable);
            return cb_aDecodeGetResultSymIdEnable;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetResultSymIdEnable' and count(parameter)=0]"
        private static int n_ADecodeGetResultSymIdEnable(nint jnienv, nint native__this)
        {
            // Returns the symbology ID enable state without conversion.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetResultSymIdEnable();
        }

        /// <summary>
        /// Lazily creates the result-type delegate.
        /// </summary>
        static Delegate GetADecodeGetResultTypeHandler()
        {
            if (cb_aDecodeGetResultType is null)
                cb_aDecodeGetResultType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetResultType);
            return cb_aDecodeGetResultType;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetResultType' and count(parameter)=0]"
        private static int n_ADecodeGetResultType(nint jnienv, nint native__this)
        {
            // Passes ADecodeGetResultType's int through unchanged.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetResultType();
        }

        /// <summary>
        /// Handler for the same-read data validation setting.
        /// </summary>
        static Delegate GetADecodeGetSameReadDataValidationHandler()
        {
            if (cb_aDecodeGetSameReadDataValidation is null)
                cb_aDecodeGetSameReadDataValidation = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetSameReadDataValidation);
            return cb_aDecodeGetSameReadDataValidation;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetSameReadDataValidation' and count(parameter)=0]"
        private static int n_ADecodeGetSameReadDataValidation(nint jnienv, nint native__this)
        {
            // Returns the validation setting as an int.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetSameReadDataValidation();
        }

        /// <summary>
        /// Creates the scan-angle delegate.
        /// </summary>
        static Delegate GetADecodeGetScanAngleHandler()
        {
            if (cb_aDecodeGetScanAngle is null)
                cb_aDecodeGetScanAngle = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetScanAngle);
            return cb_aDecodeGetScanAngle;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetScanAngle' and count(parameter)=0]"
        private static int n_ADecodeGetScanAngle(nint jnienv, nint native__this)
        {
            // Returns the scan angle int exactly as the implementation reports it.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetScanAngle();
        }

        /// <summary>
        /// Handler for the scan image mode getter.
        /// </summary>
        static Delegate GetADecodeGetScanImageModeHandler()
        {
            if (cb_aDecodeGetScanImageMode is null)
                cb_aDecodeGetScanImageMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetScanImageMode);
            return cb_aDecodeGetScanImageMode;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetScanImageMode' and count(parameter)=0]"
        private static int n_ADecodeGetScanImageMode(nint jnienv, nint native__this)
        {
            // Forwards the image mode int to Java.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetScanImageMode();
        }

        /// <summary>
        /// Handler for the scan-key startup setting.
        /// </summary>
        static Delegate GetADecodeGetScanKeyStartUpHandler()
        {
            if (cb_aDecodeGetScanKeyStartUp is null)
                cb_aDecodeGetScanKeyStartUp = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetScanKeyStartUp);
            return cb_aDecodeGetScanKeyStartUp;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetScanKeyStartUp' and count(parameter)=0]"
        private static int n_ADecodeGetScanKeyStartUp(nint jnienv, nint native__this)
        {
            // Returns the startup setting as an int.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetScanKeyStartUp();
        }

        /// <summary>
        /// Handler for the general security level, distinct from the linear security level handler
        /// above.
        /// </summary>
        static Delegate GetADecodeGetSecurityLevelHandler()
        {
            if (cb_aDecodeGetSecurityLevel is null)
                cb_aDecodeGetSecurityLevel = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetSecurityLevel);
            return cb_aDecodeGetSecurityLevel;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/method[@name='ADecodeGetSecurityLevel' and count(parameter)=0]"
        private static int n_ADecodeGetSecurityLevel(nint jnienv, nint native__this)
        {
            // Returns ADecodeGetSecurityLevel's int unchanged.
            return global::Java.Lang.Object.GetObject<ScannerServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetSecurityLevel();
        }

        /// <summary>
        /// The serial number uses the string-returning Func shape, so the n_ method it wraps hands
        /// back an IntPtr Java string handle.
        /// </summary>
        static Delegate GetADecodeGetSerialNumberHandler()
        {
            // Builds the delegate only while the cached field is still null, and keeps it in a
            // static field so it stays reachable for native callers.
            if (cb_aDecodeGetSerialNumber is null)
                cb_aDecodeGetSerialNumber = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ADecodeGetSerialNumber);
            return cb_aDecodeGetSerialNumber;
        }
    }
}
