/*
 * Exposes a scanner service's Java methods to .NET and lets Java call back into .NET through them,
 * using JNI on Android. Each Java method has up to three parts. A public virtual method calls into
 * Java. A static n_ method is the entry point Java calls, and it forwards to the public method on
 * the wrapped object. A static Get...Handler method builds and caches the delegate that is
 * registered as that entry point. The methods share lazily cached JNI method IDs and handler
 * delegates held in static fields. Calls go through either a virtual or a nonvirtual JNI call,
 * chosen by comparing the runtime type against ThresholdType.
 */
using System;
using Android.Runtime;
using Android.OS;

namespace Device.Common
{
    public abstract partial class ScannerServiceStub
    {
        public partial class Proxy : Java.Lang.Object, IScannerService
        {
            /// <summary>
            /// The attribute gives the Java method name, its JNI signature (one ExposureSettings
            /// argument, void result) and the name of the static method that supplies the native
            /// callback delegate; all three must match the Java class exactly or registration and
            /// lookup fail.
            /// </summary>
            [Register("aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
            public virtual unsafe void ADecodeGetExposureSettings(ExposureSettings p0)
            {
                // The method ID is looked up on class_ref once and kept in a static field, so
                // later calls skip the reflection-style lookup; IntPtr.Zero marks "not yet
                // resolved".
                if (id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ == IntPtr.Zero)
                    id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ = JNIEnv.GetMethodID(class_ref, "aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V");
                // One JValue slot for the single argument, allocated on the stack so no heap
                // buffer has to be pinned or freed; it is released when the method returns.
                JValue* __args = stackalloc JValue[1];
                // The JValue carries p0's JNI handle rather than the managed object, which is why
                // p0 must stay alive until the call finishes.
                __args[0] = new JValue(p0);
                // When the object is exactly ThresholdType, a normal virtual JNI call is made. Any
                // managed subclass instead gets a nonvirtual call that is bound to
                // ThresholdClass's implementation. Without that, a subclass override that calls
                // base would be dispatched by Java back into its own managed override, and the two
                // would recurse endlessly.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V"), __args);
                // Keeps p0 reachable past the JNI call so the collector cannot finalize it and
                // release its handle while Java is still using the argument.
                GC.KeepAlive(p0);
            }

            /// <summary>
            /// The delegate is created once and then reused from cb_aDecodeGetFocusType. Holding it
            /// in a static field also keeps it from being collected while Java still holds the
            /// native function pointer that is derived from it.
            /// </summary>
            static Delegate GetADecodeGetFocusTypeHandler()
            {
                if (cb_aDecodeGetFocusType == null)
                    cb_aDecodeGetFocusType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ADecodeGetFocusType);
                return cb_aDecodeGetFocusType;
            }

            /// <summary>
            /// Java calls this when it invokes the registered native method. GetObject with
            /// DoNotTransfer finds the managed wrapper for native__this without taking ownership of
            /// the caller's reference. NewString then turns the managed result into a Java string
            /// reference to return.
            /// </summary>
            static IntPtr n_ADecodeGetFocusType(IntPtr jnienv, IntPtr native__this)
            {
                return JNIEnv.NewString(Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetFocusType());
            }

            /// <summary>
            /// The signature "()Ljava/lang/String;" means no arguments and a java.lang.String
            /// result, so the managed side returns string and Java's reply must be converted.
            /// </summary>
            [Register("aDecodeGetFocusType", "()Ljava/lang/String;", "GetADecodeGetFocusTypeHandler")]
            public virtual string ADecodeGetFocusType()
            {
                // The ID is cached on first use in the same way as every other method here, keyed
                // to class_ref rather than to the threshold class.
                if (id_aDecodeGetFocusType == IntPtr.Zero)
                    id_aDecodeGetFocusType = JNIEnv.GetMethodID(class_ref, "aDecodeGetFocusType", "()Ljava/lang/String;");
                // CallObjectMethod returns a local reference to a Java string. GetString with
                // TransferLocalRef copies it into a managed string and takes over that local
                // reference, so it is released and no local references pile up when the method is
                // called repeatedly.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetFocusType), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetFocusType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Follows the same handler-caching pattern, but the delegate type is Func&lt;IntPtr,
            /// IntPtr, int&gt;. The two pointers are the JNI environment and the Java "this", and
            /// the int matches the "()I" return.
            /// </summary>
            static Delegate GetADecodeGetGroupSeparatorHandler()
            {
                if (cb_aDecodeGetGroupSeparator == null)
                    cb_aDecodeGetGroupSeparator = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetGroupSeparator);
                return cb_aDecodeGetGroupSeparator;
            }

            /// <summary>
            /// An int result needs no conversion: the managed value is returned directly as the
            /// Java int.
            /// </summary>
            static int n_ADecodeGetGroupSeparator(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetGroupSeparator();
            }

            /// <summary>
            /// "()I" declares a method with no arguments that returns a Java int, which maps to C#
            /// int.
            /// </summary>
            [Register("aDecodeGetGroupSeparator", "()I", "GetADecodeGetGroupSeparatorHandler")]
            public virtual int ADecodeGetGroupSeparator()
            {
                // An ID left at IntPtr.Zero triggers a single lookup. After that, each call uses
                // the stored ID.
                if (id_aDecodeGetGroupSeparator == IntPtr.Zero)
                    id_aDecodeGetGroupSeparator = JNIEnv.GetMethodID(class_ref, "aDecodeGetGroupSeparator", "()I");
                // CallIntMethod returns the Java int directly, so neither branch needs string or
                // object conversion.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetGroupSeparator);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetGroupSeparator", "()I"));
            }

            /// <summary>
            /// Caches the wrapped delegate in cb_aDecodeGetIllumLevel so that
            /// JNINativeWrapper.CreateDelegate runs at most once per process once the field is set.
            /// </summary>
            static Delegate GetADecodeGetIllumLevelHandler()
            {
                if (cb_aDecodeGetIllumLevel == null)
                    cb_aDecodeGetIllumLevel = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetIllumLevel);
                return cb_aDecodeGetIllumLevel;
            }

            /// <summary>
            /// Forwards to the virtual ADecodeGetIllumLevel on the wrapper. A managed subclass that
            /// overrides it therefore answers calls coming from Java.
            /// </summary>
            static int n_ADecodeGetIllumLevel(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetIllumLevel();
            }

            /// <summary>
            /// The connector string must match the name of the static handler method above exactly,
            /// because it is looked up by name when native methods are registered.
            /// </summary>
            [Register("aDecodeGetIllumLevel", "()I", "GetADecodeGetIllumLevelHandler")]
            public virtual int ADecodeGetIllumLevel()
            {
                if (id_aDecodeGetIllumLevel == IntPtr.Zero)
                    id_aDecodeGetIllumLevel = JNIEnv.GetMethodID(class_ref, "aDecodeGetIllumLevel", "()I");
                // Uses the same type test as every other method. Only an exact match with
                // ThresholdType takes the virtual path, so a subclass is never treated as the
                // threshold type.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetIllumLevel);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetIllumLevel", "()I"));
            }

            /// <summary>
            /// The delegate signature (two pointers in, int out) must agree with the "()I" JNI
            /// signature, or the registered native function receives and returns mismatched values.
            /// </summary>
            static Delegate GetADecodeGetIllumOnHandler()
            {
                if (cb_aDecodeGetIllumOn == null)
                    cb_aDecodeGetIllumOn = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetIllumOn);
                return cb_aDecodeGetIllumOn;
            }

            /// <summary>
            /// DoNotTransfer leaves the caller's reference to native__this untouched, because Java
            /// owns that reference for the length of the call.
            /// </summary>
            static int n_ADecodeGetIllumOn(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetIllumOn();
            }

            [Register("aDecodeGetIllumOn", "()I", "GetADecodeGetIllumOnHandler")]
            public virtual int ADecodeGetIllumOn()
            {
                // Resolves the method ID against class_ref on first use and keeps it for the
                // process lifetime in a static field.
                if (id_aDecodeGetIllumOn == IntPtr.Zero)
                    id_aDecodeGetIllumOn = JNIEnv.GetMethodID(class_ref, "aDecodeGetIllumOn", "()I");
                // The virtual call lets Java's own dispatch pick the implementation. The else
                // branch pins the call to ThresholdClass, so a managed override cannot be reached
                // from its base call.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetIllumOn);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetIllumOn", "()I"));
            }

            /// <summary>
            /// Returns the cached callback delegate, building it only while
            /// cb_aDecodeGetImagerPower is still null.
            /// </summary>
            static Delegate GetADecodeGetImagerPowerHandler()
            {
                if (cb_aDecodeGetImagerPower == null)
                    cb_aDecodeGetImagerPower = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetImagerPower);
                return cb_aDecodeGetImagerPower;
            }

            /// <summary>
            /// The int from the managed method is passed back to Java unchanged; no range check or
            /// mapping is applied here.
            /// </summary>
            static int n_ADecodeGetImagerPower(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetImagerPower();
            }

            [Register("aDecodeGetImagerPower", "()I", "GetADecodeGetImagerPowerHandler")]
            public virtual int ADecodeGetImagerPower()
            {
                // The lookup string "()I" here must match the one in the Register attribute, or
                // GetMethodID finds no method.
                if (id_aDecodeGetImagerPower == IntPtr.Zero)
                    id_aDecodeGetImagerPower = JNIEnv.GetMethodID(class_ref, "aDecodeGetImagerPower", "()I");
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetImagerPower);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetImagerPower", "()I"));
            }

            /// <summary>
            /// Follows the same lazy delegate cache, with the delegate kept in
            /// cb_aDecodeGetIntercharacterGapSize.
            /// </summary>
            static Delegate GetADecodeGetIntercharacterGapSizeHandler()
            {
                if (cb_aDecodeGetIntercharacterGapSize == null)
                    cb_aDecodeGetIntercharacterGapSize = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetIntercharacterGapSize);
                return cb_aDecodeGetIntercharacterGapSize;
            }

            /// <summary>
            /// The handle-to-object lookup goes through the runtime's mapping from Java instances
            /// to managed wrappers. The returned Proxy is then asked for the value.
            /// </summary>
            static int n_ADecodeGetIntercharacterGapSize(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetIntercharacterGapSize();
            }

            [Register("aDecodeGetIntercharacterGapSize", "()I", "GetADecodeGetIntercharacterGapSizeHandler")]
            public virtual int ADecodeGetIntercharacterGapSize()
            {
                // Looks the ID up once against class_ref. Later calls reuse the static field.
                if (id_aDecodeGetIntercharacterGapSize == IntPtr.Zero)
                    id_aDecodeGetIntercharacterGapSize = JNIEnv.GetMethodID(class_ref, "aDecodeGetIntercharacterGapSize", "()I");
                // The result comes back as a plain Java int from either branch.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetIntercharacterGapSize);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetIntercharacterGapSize", "()I"));
            }

            /// <summary>
            /// Wraps n_ADecodeGetInverse1DMode for registration with Java. The wrapper created by
            /// JNINativeWrapper is what Java ends up calling.
            /// </summary>
            static Delegate GetADecodeGetInverse1DModeHandler()
            {
                if (cb_aDecodeGetInverse1DMode == null)
                    cb_aDecodeGetInverse1DMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetInverse1DMode);
                return cb_aDecodeGetInverse1DMode;
            }

            /// <summary>
            /// Entry point from Java for aDecodeGetInverse1DMode; it forwards to the managed
            /// virtual method.
            /// </summary>
            static int n_ADecodeGetInverse1DMode(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetInverse1DMode();
            }

            [Register("aDecodeGetInverse1DMode", "()I", "GetADecodeGetInverse1DModeHandler")]
            public virtual int ADecodeGetInverse1DMode()
            {
                // The static field doubles as an "already resolved" flag, because a resolved JNI
                // method ID is non-zero.
                if (id_aDecodeGetInverse1DMode == IntPtr.Zero)
                    id_aDecodeGetInverse1DMode = JNIEnv.GetMethodID(class_ref, "aDecodeGetInverse1DMode", "()I");
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetInverse1DMode);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetInverse1DMode", "()I"));
            }

            /// <summary>
            /// Creates and caches the delegate for aDecodeGetLaserFocusEnable on first request.
            /// </summary>
            static Delegate GetADecodeGetLaserFocusEnableHandler()
            {
                if (cb_aDecodeGetLaserFocusEnable == null)
                    cb_aDecodeGetLaserFocusEnable = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetLaserFocusEnable);
                return cb_aDecodeGetLaserFocusEnable;
            }

            /// <summary>
            /// The Java int result is taken as is from the managed method.
            /// </summary>
            static int n_ADecodeGetLaserFocusEnable(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetLaserFocusEnable();
            }

            [Register("aDecodeGetLaserFocusEnable", "()I", "GetADecodeGetLaserFocusEnableHandler")]
            public virtual int ADecodeGetLaserFocusEnable()
            {
                // Resolves the ID on the first call.
                if (id_aDecodeGetLaserFocusEnable == IntPtr.Zero)
                    id_aDecodeGetLaserFocusEnable = JNIEnv.GetMethodID(class_ref, "aDecodeGetLaserFocusEnable", "()I");
                // Takes the virtual path for the exact threshold type and the nonvirtual path for
                // subclasses, as elsewhere in this class.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetLaserFocusEnable);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetLaserFocusEnable", "()I"));
            }

            /// <summary>
            /// Delegate cache for aDecodeGetLastError. The static field means every Proxy instance
            /// shares one callback.
            /// </summary>
            static Delegate GetADecodeGetLastErrorHandler()
            {
                if (cb_aDecodeGetLastError == null)
                    cb_aDecodeGetLastError = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetLastError);
                return cb_aDecodeGetLastError;
            }

            /// <summary>
            /// Java reaches the managed ADecodeGetLastError through here, with the object resolved
            /// from native__this.
            /// </summary>
            static int n_ADecodeGetLastError(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetLastError();
            }

            [Register("aDecodeGetLastError", "()I", "GetADecodeGetLastErrorHandler")]
            public virtual int ADecodeGetLastError()
            {
                // Resolves the ID once for aDecodeGetLastError and keeps it.
                if (id_aDecodeGetLastError == IntPtr.Zero)
                    id_aDecodeGetLastError = JNIEnv.GetMethodID(class_ref, "aDecodeGetLastError", "()I");
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetLastError);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetLastError", "()I"));
            }

            /// <summary>
            /// Delegate cache for aDecodeGetLedEnable, with the same int-returning shape as the
            /// other integer getters.
            /// </summary>
            static Delegate GetADecodeGetLedEnableHandler()
            {
                if (cb_aDecodeGetLedEnable == null)
                    cb_aDecodeGetLedEnable = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetLedEnable);
                return cb_aDecodeGetLedEnable;
            }

            /// <summary>
            /// The managed result is handed straight back as the Java int.
            /// </summary>
            static int n_ADecodeGetLedEnable(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetLedEnable();
            }

            [Register("aDecodeGetLedEnable", "()I", "GetADecodeGetLedEnableHandler")]
            public virtual int ADecodeGetLedEnable()
            {
                // The first call resolves the ID and later calls reuse it.
                if (id_aDecodeGetLedEnable == IntPtr.Zero)
                    id_aDecodeGetLedEnable = JNIEnv.GetMethodID(class_ref, "aDecodeGetLedEnable", "()I");
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetLedEnable);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetLedEnable", "()I"));
            }

            /// <summary>
            /// Delegate cache for aDecodeGetLinearSecurityLevel.
            /// </summary>
            static Delegate GetADecodeGetLinearSecurityLevelHandler()
            {
                if (cb_aDecodeGetLinearSecurityLevel == null)
                    cb_aDecodeGetLinearSecurityLevel = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetLinearSecurityLevel);
                return cb_aDecodeGetLinearSecurityLevel;
            }

            /// <summary>
            /// Forwards the Java call to the managed virtual getter.
            /// </summary>
            static int n_ADecodeGetLinearSecurityLevel(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetLinearSecurityLevel();
            }

            [Register("aDecodeGetLinearSecurityLevel", "()I", "GetADecodeGetLinearSecurityLevelHandler")]
            public virtual int ADecodeGetLinearSecurityLevel()
            {
                // ID lookup on first use, keyed to class_ref.
                if (id_aDecodeGetLinearSecurityLevel == IntPtr.Zero)
                    id_aDecodeGetLinearSecurityLevel = JNIEnv.GetMethodID(class_ref, "aDecodeGetLinearSecurityLevel", "()I");
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetLinearSecurityLevel);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetLinearSecurityLevel", "()I"));
            }

            /// <summary>
            /// For this String getter the delegate returns IntPtr, because a string has to travel
            /// to Java as a JNI object reference.
            /// </summary>
            static Delegate GetADecodeGetModuleNameHandler()
            {
                if (cb_aDecodeGetModuleName == null)
                    cb_aDecodeGetModuleName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ADecodeGetModuleName);
                return cb_aDecodeGetModuleName;
            }

            /// <summary>
            /// NewString builds the Java string that is handed back to the caller as the method
            /// result.
            /// </summary>
            static IntPtr n_ADecodeGetModuleName(IntPtr jnienv, IntPtr native__this)
            {
                return JNIEnv.NewString(Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetModuleName());
            }

            [Register("aDecodeGetModuleName", "()Ljava/lang/String;", "GetADecodeGetModuleNameHandler")]
            public virtual string ADecodeGetModuleName()
            {
                // "()Ljava/lang/String;" must match the attribute's signature for the lookup to
                // succeed.
                if (id_aDecodeGetModuleName == IntPtr.Zero)
                    id_aDecodeGetModuleName = JNIEnv.GetMethodID(class_ref, "aDecodeGetModuleName", "()Ljava/lang/String;");
                // GetString with TransferLocalRef converts Java's returned string and releases its
                // local reference in one step.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetModuleName), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetModuleName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for aDecodeGetModuleType, an int getter.
            /// </summary>
            static Delegate GetADecodeGetModuleTypeHandler()
            {
                if (cb_aDecodeGetModuleType == null)
                    cb_aDecodeGetModuleType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetModuleType);
                return cb_aDecodeGetModuleType;
            }

            /// <summary>
            /// The int passes through without conversion.
            /// </summary>
            static int n_ADecodeGetModuleType(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetModuleType();
            }

            [Register("aDecodeGetModuleType", "()I", "GetADecodeGetModuleTypeHandler")]
            public virtual int ADecodeGetModuleType()
            {
                // Resolves the ID on first call.
                if (id_aDecodeGetModuleType == IntPtr.Zero)
                    id_aDecodeGetModuleType = JNIEnv.GetMethodID(class_ref, "aDecodeGetModuleType", "()I");
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetModuleType);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetModuleType", "()I"));
            }

            /// <summary>
            /// A string-returning handler, so the delegate's last type parameter is IntPtr rather
            /// than int.
            /// </summary>
            static Delegate GetADecodeGetModuleVersionHandler()
            {
                if (cb_aDecodeGetModuleVersion == null)
                    cb_aDecodeGetModuleVersion = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ADecodeGetModuleVersion);
                return cb_aDecodeGetModuleVersion;
            }

            /// <summary>
            /// The managed string becomes a new Java string whose reference is returned to the
            /// caller.
            /// </summary>
            static IntPtr n_ADecodeGetModuleVersion(IntPtr jnienv, IntPtr native__this)
            {
                return JNIEnv.NewString(Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetModuleVersion());
            }

            [Register("aDecodeGetModuleVersion", "()Ljava/lang/String;", "GetADecodeGetModuleVersionHandler")]
            public virtual string ADecodeGetModuleVersion()
            {
                // Caches the ID for aDecodeGetModuleVersion.
                if (id_aDecodeGetModuleVersion == IntPtr.Zero)
                    id_aDecodeGetModuleVersion = JNIEnv.GetMethodID(class_ref, "aDecodeGetModuleVersion", "()Ljava/lang/String;");
                // Each call produces a new managed string copied from Java's result, and the Java
                // local reference is released along the way.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetModuleVersion), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetModuleVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for aDecodeGetMultiScanNumber.
            /// </summary>
            static Delegate GetADecodeGetMultiScanNumberHandler()
            {
                if (cb_aDecodeGetMultiScanNumber == null)
                    cb_aDecodeGetMultiScanNumber = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetMultiScanNumber);
                return cb_aDecodeGetMultiScanNumber;
            }

            /// <summary>
            /// Forwards to the managed getter and returns its int.
            /// </summary>
            static int n_ADecodeGetMultiScanNumber(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetMultiScanNumber();
            }

            [Register("aDecodeGetMultiScanNumber", "()I", "GetADecodeGetMultiScanNumberHandler")]
            public virtual int ADecodeGetMultiScanNumber()
            {
                // ID lookup on first use.
                if (id_aDecodeGetMultiScanNumber == IntPtr.Zero)
                    id_aDecodeGetMultiScanNumber = JNIEnv.GetMethodID(class_ref, "aDecodeGetMultiScanNumber", "()I");
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetMultiScanNumber);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetMultiScanNumber", "()I"));
            }

            /// <summary>
            /// This delegate returns char because the Java method's return type is "()C". Java char
            /// and C# char are both 16-bit UTF-16 code units, so no conversion is needed.
            /// </summary>
            static Delegate GetADecodeGetMultiScanSeparatorHandler()
            {
                if (cb_aDecodeGetMultiScanSeparator == null)
                    cb_aDecodeGetMultiScanSeparator = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, char>)n_ADecodeGetMultiScanSeparator);
                return cb_aDecodeGetMultiScanSeparator;
            }

            /// <summary>
            /// The managed char is returned as the Java char unchanged.
            /// </summary>
            static char n_ADecodeGetMultiScanSeparator(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetMultiScanSeparator();
            }

            [Register("aDecodeGetMultiScanSeparator", "()C", "GetADecodeGetMultiScanSeparatorHandler")]
            public virtual char ADecodeGetMultiScanSeparator()
            {
                // Uses "()C" here, not "()I". Looking up the wrong return type would not find the
                // method.
                if (id_aDecodeGetMultiScanSeparator == IntPtr.Zero)
                    id_aDecodeGetMultiScanSeparator = JNIEnv.GetMethodID(class_ref, "aDecodeGetMultiScanSeparator", "()C");
                // CallCharMethod and CallNonvirtualCharMethod are used to match the char return.
                // An int call variant would not fit this signature.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallCharMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetMultiScanSeparator);
                else
                    return JNIEnv.CallNonvirtualCharMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetMultiScanSeparator", "()C"));
            }

            /// <summary>
            /// Delegate cache for aDecodeGetMultipleConfirm.
            /// </summary>
            static Delegate GetADecodeGetMultipleConfirmHandler()
            {
                if (cb_aDecodeGetMultipleConfirm == null)
                    cb_aDecodeGetMultipleConfirm = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ADecodeGetMultipleConfirm);
                return cb_aDecodeGetMultipleConfirm;
            }

            /// <summary>
            /// Resolves the wrapper and returns its int result to Java.
            /// </summary>
            static int n_ADecodeGetMultipleConfirm(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetMultipleConfirm();
            }

            [Register("aDecodeGetMultipleConfirm", "()I", "GetADecodeGetMultipleConfirmHandler")]
            public virtual int ADecodeGetMultipleConfirm()
            {
                // Resolves the ID once.
                if (id_aDecodeGetMultipleConfirm == IntPtr.Zero)
                    id_aDecodeGetMultipleConfirm = JNIEnv.GetMethodID(class_ref, "aDecodeGetMultipleConfirm", "()I");
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetMultipleConfirm);
                else
                    return JNIEnv.CallNonvirtualIntMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetMultipleConfirm", "()I"));
            }

            /// <summary>
            /// This method takes an argument and returns nothing, so the delegate is an Action
            /// taking three pointers: the environment, the Java "this" and the OCRProperty
            /// reference.
            /// </summary>
            static Delegate GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler()
            {
                if (cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ == null)
                    cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_);
                return cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
            }

            /// <summary>
            /// Java passes both the receiver and the argument as raw references. Each one is turned
            /// into its managed wrapper before the call is forwarded.
            /// </summary>
            static void n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                // The receiver is resolved with DoNotTransfer, so the caller keeps ownership of
                // its reference.
                global::Device.Common.ScannerServiceStub.Proxy __this = Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The argument is also wrapped with DoNotTransfer, because Java owns native_p0 for
                // the length of the call. The managed OCRProperty only borrows it.
                global::Device.Common.OCRProperty p0_unpacked = Java.Lang.Object.GetObject<global::Device.Common.OCRProperty>(native_p0, JniHandleOwnership.DoNotTransfer);
                // Gives the managed implementation the argument; any result is left in the
                // object's state, since the method returns nothing.
                __this.ADecodeGetOCRTemplates(p0_unpacked);
            }

            [Register("aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
            public virtual unsafe void ADecodeGetOCRTemplates(global::Device.Common.OCRProperty p0)
            {
                // Caches the ID for the method with one OCRProperty argument and a void result.
                if (id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ == IntPtr.Zero)
                    id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = JNIEnv.GetMethodID(class_ref, "aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V");
                // One stack-allocated argument slot, matching the single parameter in the
                // signature.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                // Makes the same virtual or nonvirtual choice as the other calls and passes __args
                // as the argument array.
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((Java.Lang.Object)this).Handle, id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V"), __args);
                // Keeps p0 reachable until Java has finished with its handle, just as
                // ADecodeGetExposureSettings does with its argument.
                GC.KeepAlive(p0);
            }
        }
    }
}
