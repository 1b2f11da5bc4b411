/*
 * Lets C# code call the Java scanner service interface through JNI, and lets Java call back into
 * managed overrides of the same methods. Each managed method on Proxy looks up its Java method ID
 * on first use, stores it in a static field, and then calls the Java method of the same name with
 * the JNI signature given in its Register attribute. When Java calls in, a static n_ callback
 * finds the managed peer from the JNI handle, calls the managed method, and converts the result
 * back to a Java value. The static Get...Handler methods create these callback delegates lazily
 * and keep them in static fields shared by all Proxy instances. The calls depend on class_ref,
 * ThresholdType, ThresholdClass and Handle, which come from the enclosing partial class and its
 * base.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
    public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService
    {

        public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IScannerService
        {

            /// <summary>
            /// Cached JNI method ID for aDecodeGetBeepEnable, shared by every Proxy instance.
            /// IntPtr.Zero means it has not been looked up yet.
            /// </summary>
            static IntPtr id_aDecodeGetBeepEnable;

            /// <summary>
            /// The Register attribute binds this member to the Java method aDecodeGetBeepEnable
            /// with signature "()I", which means no arguments and an int result. Its third argument
            /// names the connector method that supplies the Java-to-managed callback.
            /// </summary>
            [Register("aDecodeGetBeepEnable", "()I", "GetADecodeGetBeepEnableHandler")]
            public virtual int ADecodeGetBeepEnable()
            {
                // The ID is looked up against class_ref only once. Later calls reuse it, so the
                // name and signature here must match the Java declaration exactly, or the lookup
                // fails at the first call.
                if (id_aDecodeGetBeepEnable == IntPtr.Zero)
                    id_aDecodeGetBeepEnable = JNIEnv.GetMethodID(class_ref, "aDecodeGetBeepEnable", "()I");
                // The finally block is empty because no argument needs to be kept alive for this
                // parameterless call.
                try
                {
                    // If the runtime type is exactly the bound type, a normal virtual JNI call is
                    // enough. For a managed subclass, a virtual call could dispatch back into the
                    // subclass override and recurse, so the other branch is taken instead.
                    if (GetType() == ThresholdType) {
                        // CallIntMethod returns the Java int directly as a C# int, with no further
                        // conversion.
                        return JNIEnv.CallIntMethod(Handle, id_aDecodeGetBeepEnable);
                    } else {
                        // The nonvirtual path runs ThresholdClass's own implementation. It looks
                        // up the method ID on every call rather than using the cached field,
                        // because that ID belongs to ThresholdClass, not class_ref.
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetBeepEnable", "()I"));
                    }
                    
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached JNI method ID for aDecodeGetBeepFailFile, filled lazily by the managed
            /// wrapper below.
            /// </summary>
            static IntPtr id_aDecodeGetBeepFailFile;

            /// <summary>
            /// Holds the callback delegate once it is created. Keeping it in a static field stops
            /// it from being garbage collected while native code may still call it.
            /// </summary>
            static Delegate cb_aDecodeGetBeepFailFile;

            /// <summary>
            /// Connector method named in the Register attribute. It creates the delegate on the
            /// first request and returns the same instance afterwards.
            /// </summary>
            static Delegate GetADecodeGetBeepFailFileHandler() {
                if (cb_aDecodeGetBeepFailFile == null)
                    cb_aDecodeGetBeepFailFile = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_ADecodeGetBeepFailFile);
                return cb_aDecodeGetBeepFailFile;
            }

            /// <summary>
            /// Called from Java. jnienv is the calling thread's JNI environment and native__this is
            /// the Java object the call was made on.
            /// </summary>
            static IntPtr n_ADecodeGetBeepFailFile (IntPtr jnienv, IntPtr native__this)
            {
                // DoNotTransfer finds the managed peer without taking over Java's reference.
                // JNIEnv.NewString turns the managed string result into a new Java string, and its
                // handle is returned to the Java caller.
                return JNIEnv.NewString(Java.Lang.Object.GetObject<ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetBeepFailFile ());
            }

            /// <summary>
            /// Signature "()Ljava/lang/String;" means no arguments and a java.lang.String result,
            /// which is why the managed return type is a nullable string.
            /// </summary>
            [Register("aDecodeGetBeepFailFile", "()Ljava/lang/String;", "GetADecodeGetBeepFailFileHandler")]
            public virtual string? ADecodeGetBeepFailFile()
            {
                // Same lazy lookup as the other wrappers. The cached value stays valid for all
                // later calls through class_ref.
                if (id_aDecodeGetBeepFailFile == IntPtr.Zero)
                    id_aDecodeGetBeepFailFile = JNIEnv.GetMethodID(class_ref, "aDecodeGetBeepFailFile", "()Ljava/lang/String;");
                try
                {
                    if (GetType() == ThresholdType) {
                        // CallObjectMethod returns a local reference to the Java string. GetString
                        // converts it to a managed string, and TransferLocalRef gives it ownership
                        // of that local reference, so no JNI reference is left for the caller to
                        // release.
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_aDecodeGetBeepFailFile), JniHandleOwnership.TransferLocalRef);
                    } else {
                        // Subclass path: a nonvirtual call on ThresholdClass, with the string
                        // converted and its local reference handed over just as on the virtual
                        // path.
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetBeepFailFile", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                    }
                    
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetBeepSuccessFile. It stays IntPtr.Zero until the first
            /// managed call.
            /// </summary>
            static IntPtr id_aDecodeGetBeepSuccessFile;

            static Delegate cb_aDecodeGetBeepSuccessFile;

            static Delegate GetADecodeGetBeepSuccessFileHandler() {
                if (cb_aDecodeGetBeepSuccessFile == null)
                    cb_aDecodeGetBeepSuccessFile = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_ADecodeGetBeepSuccessFile);
                return cb_aDecodeGetBeepSuccessFile;
            }

            /// <summary>
            /// Java-side entry point. It resolves the managed Proxy peer and returns its string
            /// result as a new Java string handle.
            /// </summary>
            static IntPtr n_ADecodeGetBeepSuccessFile (IntPtr jnienv, IntPtr native__this)
            {
                return JNIEnv.NewString(Java.Lang.Object.GetObject<ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetBeepSuccessFile ());
            }

            /// <summary>
            /// Bound to the Java method aDecodeGetBeepSuccessFile, "()Ljava/lang/String;". It
            /// follows the same lookup, dispatch and conversion pattern as ADecodeGetBeepFailFile.
            /// </summary>
            [Register("aDecodeGetBeepSuccessFile", "()Ljava/lang/String;", "GetADecodeGetBeepSuccessFileHandler")]
            public virtual string? ADecodeGetBeepSuccessFile()
            {
                if (id_aDecodeGetBeepSuccessFile == IntPtr.Zero)
                    id_aDecodeGetBeepSuccessFile = JNIEnv.GetMethodID(class_ref, "aDecodeGetBeepSuccessFile", "()Ljava/lang/String;");
                try
                {
                    if (GetType() == ThresholdType) {
                        // The Java string's local reference is handed to GetString through
                        // TransferLocalRef, so it does not pile up across repeated calls.
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_aDecodeGetBeepSuccessFile), JniHandleOwnership.TransferLocalRef);
                    } else {
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetBeepSuccessFile", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                    }
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetBidirectionalMode, whose Java signature is "()I".
            /// </summary>
            static IntPtr id_aDecodeGetBidirectionalMode;

            static Delegate cb_aDecodeGetBidirectionalMode;

            static Delegate GetADecodeGetBidirectionalModeHandler() {
                if (cb_aDecodeGetBidirectionalMode == null)
                    cb_aDecodeGetBidirectionalMode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetBidirectionalMode);
                return cb_aDecodeGetBidirectionalMode;
            }

            /// <summary>
            /// The callback returns the managed int as is. An int needs no JNI object conversion,
            /// unlike the string callbacks.
            /// </summary>
            static int n_ADecodeGetBidirectionalMode (IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetBidirectionalMode ();
            }

            /// <summary>
            /// The value is fetched from Java as a plain int. The code gives its numbers no
            /// meaning, so callers must rely on the Java side for that.
            /// </summary>
            [Register("aDecodeGetBidirectionalMode", "()I", "GetADecodeGetBidirectionalModeHandler")]
            public virtual int ADecodeGetBidirectionalMode()
            {
                if (id_aDecodeGetBidirectionalMode == IntPtr.Zero)
                    id_aDecodeGetBidirectionalMode = JNIEnv.GetMethodID(class_ref, "aDecodeGetBidirectionalMode", "()I");
                try
                {
                    if (GetType() == ThresholdType) {
                        // Virtual call used when no managed subclass is involved.
                        return JNIEnv.CallIntMethod(Handle, id_aDecodeGetBidirectionalMode);
                    } else {
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetBidirectionalMode", "()I"));
                    }
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetCameraBusy, whose signature "()Z" means it returns a
            /// Java boolean.
            /// </summary>
            static IntPtr id_aDecodeGetCameraBusy;

            static Delegate cb_aDecodeGetCameraBusy;

            static Delegate GetADecodeGetCameraBusyHandler() {
                if (cb_aDecodeGetCameraBusy == null)
                    cb_aDecodeGetCameraBusy = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z) n_ADecodeGetCameraBusy);
                return cb_aDecodeGetCameraBusy;
            }

            /// <summary>
            /// The callback hands the managed bool back to Java as the boolean return value.
            /// </summary>
            static bool n_ADecodeGetCameraBusy (IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetCameraBusy ();
            }

            /// <summary>
            /// Boolean variant of the same binding pattern. It uses CallBooleanMethod so the Java
            /// boolean arrives as a C# bool.
            /// </summary>
            [Register("aDecodeGetCameraBusy", "()Z", "GetADecodeGetCameraBusyHandler")]
            public virtual bool ADecodeGetCameraBusy()
            {
                if (id_aDecodeGetCameraBusy == IntPtr.Zero)
                    id_aDecodeGetCameraBusy = JNIEnv.GetMethodID(class_ref, "aDecodeGetCameraBusy", "()Z");
                try
                {
                    if (GetType() == ThresholdType) {
                        // Used only when the runtime type equals ThresholdType.
                        return JNIEnv.CallBooleanMethod(Handle, id_aDecodeGetCameraBusy);
                    } else {
                        // A managed subclass reaches the Java implementation through
                        // CallNonvirtualBooleanMethod instead of its own override.
                        return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetCameraBusy", "()Z"));
                    }
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetCenterWindowEnable. Despite the name, the signature
            /// is "()I", so the result is an int, not a bool.
            /// </summary>
            static IntPtr id_aDecodeGetCenterWindowEnable;

            static Delegate cb_aDecodeGetCenterWindowEnable;

            static Delegate GetADecodeGetCenterWindowEnableHandler() {
                if (cb_aDecodeGetCenterWindowEnable == null)
                    cb_aDecodeGetCenterWindowEnable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetCenterWindowEnable);
                return cb_aDecodeGetCenterWindowEnable;
            }

            /// <summary>
            /// Java-to-managed callback. Its int result goes straight back to the Java caller.
            /// </summary>
            static int n_ADecodeGetCenterWindowEnable (IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetCenterWindowEnable ();
            }

            [Register("aDecodeGetCenterWindowEnable", "()I", "GetADecodeGetCenterWindowEnableHandler")]
            public virtual int ADecodeGetCenterWindowEnable()
            {
                if (id_aDecodeGetCenterWindowEnable == IntPtr.Zero)
                    id_aDecodeGetCenterWindowEnable = JNIEnv.GetMethodID(class_ref, "aDecodeGetCenterWindowEnable", "()I");
                try
                {
                    // Cached-ID virtual call. The method ID was resolved against class_ref just
                    // above.
                    if (GetType() == ThresholdType) {
                        return JNIEnv.CallIntMethod(Handle, id_aDecodeGetCenterWindowEnable);
                    } else {
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetCenterWindowEnable", "()I"));
                    }
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetCenterWindowTolerance, signature "()I".
            /// </summary>
            static IntPtr id_aDecodeGetCenterWindowTolerance;

            static Delegate cb_aDecodeGetCenterWindowTolerance;

            static Delegate GetADecodeGetCenterWindowToleranceHandler() {
                if (cb_aDecodeGetCenterWindowTolerance == null)
                    cb_aDecodeGetCenterWindowTolerance = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetCenterWindowTolerance);
                return cb_aDecodeGetCenterWindowTolerance;
            }

            /// <summary>
            /// Resolves the managed peer without taking ownership of native__this, then forwards
            /// the call.
            /// </summary>
            static int n_ADecodeGetCenterWindowTolerance (IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetCenterWindowTolerance ();
            }

            [Register("aDecodeGetCenterWindowTolerance", "()I", "GetADecodeGetCenterWindowToleranceHandler")]
            public virtual int ADecodeGetCenterWindowTolerance()
            {
                if (id_aDecodeGetCenterWindowTolerance == IntPtr.Zero)
                    id_aDecodeGetCenterWindowTolerance = JNIEnv.GetMethodID(class_ref, "aDecodeGetCenterWindowTolerance", "()I");
                try
                {
                    if (GetType() == ThresholdType) {
                        return JNIEnv.CallIntMethod(Handle, id_aDecodeGetCenterWindowTolerance);
                    } else {
                        // The method ID looked up on ThresholdClass is not cached, so each
                        // subclass call pays for one JNI lookup.
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetCenterWindowTolerance", "()I"));
                    }
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetCharset, which returns a java.lang.String.
            /// </summary>
            static IntPtr id_aDecodeGetCharset;

            static Delegate cb_aDecodeGetCharset;

            static Delegate GetADecodeGetCharsetHandler() {
                if (cb_aDecodeGetCharset == null)
                    cb_aDecodeGetCharset = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_ADecodeGetCharset);
                return cb_aDecodeGetCharset;
            }

            /// <summary>
            /// Converts the managed string result to a Java string handle for the Java caller.
            /// </summary>
            static IntPtr n_ADecodeGetCharset (IntPtr jnienv, IntPtr native__this)
            {
                return JNIEnv.NewString(Java.Lang.Object.GetObject<ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetCharset ());
            }

            [Register("aDecodeGetCharset", "()Ljava/lang/String;", "GetADecodeGetCharsetHandler")]
            public virtual string? ADecodeGetCharset()
            {
                if (id_aDecodeGetCharset == IntPtr.Zero)
                    id_aDecodeGetCharset = JNIEnv.GetMethodID(class_ref, "aDecodeGetCharset", "()Ljava/lang/String;");
                try
                {
                    if (GetType() == ThresholdType) {
                        // The string is copied into managed memory and its local JNI reference is
                        // released through TransferLocalRef.
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_aDecodeGetCharset), JniHandleOwnership.TransferLocalRef);
                    } else {
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetCharset", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                    }
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetClockMode24Mhz, signature "()I".
            /// </summary>
            static IntPtr id_aDecodeGetClockMode24Mhz;

            static Delegate cb_aDecodeGetClockMode24Mhz;

            static Delegate GetADecodeGetClockMode24MhzHandler() {
                if (cb_aDecodeGetClockMode24Mhz == null)
                    cb_aDecodeGetClockMode24Mhz = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetClockMode24Mhz);
                return cb_aDecodeGetClockMode24Mhz;
            }

            /// <summary>
            /// Forwards a Java call to the managed ADecodeGetClockMode24Mhz and returns its int
            /// result.
            /// </summary>
            static int n_ADecodeGetClockMode24Mhz (IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetClockMode24Mhz ();
            }

            [Register("aDecodeGetClockMode24Mhz", "()I", "GetADecodeGetClockMode24MhzHandler")]
            public virtual int ADecodeGetClockMode24Mhz()
            {
                if (id_aDecodeGetClockMode24Mhz == IntPtr.Zero)
                    id_aDecodeGetClockMode24Mhz = JNIEnv.GetMethodID(class_ref, "aDecodeGetClockMode24Mhz", "()I");
                try
                {
                    if (GetType() == ThresholdType) {
                        return JNIEnv.CallIntMethod(Handle, id_aDecodeGetClockMode24Mhz);
                    } else {
                        // Subclass path. ThresholdClass's implementation answers, so a managed
                        // override cannot intercept this call.
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetClockMode24Mhz", "()I"));
                    }
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached method ID for the aDecodeGetCondition overload that takes a ConditionConfig
            /// and an int. The field name encodes that parameter list so it can be told apart from
            /// other overloads.
            /// </summary>
            static IntPtr id_aDecodeGetCondition_Ldevice_common_ConditionConfig_I;

            static Delegate cb_aDecodeGetCondition_Ldevice_common_ConditionConfig_I;

            /// <summary>
            /// The delegate type here takes an object reference and an int and returns nothing,
            /// matching the callback's parameter list.
            /// </summary>
            static Delegate GetADecodeGetCondition_Ldevice_common_ConditionConfig_IHandler() {
                if (cb_aDecodeGetCondition_Ldevice_common_ConditionConfig_I == null)
                    cb_aDecodeGetCondition_Ldevice_common_ConditionConfig_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_V) n_ADecodeGetCondition_Ldevice_common_ConditionConfig_I);
                return cb_aDecodeGetCondition_Ldevice_common_ConditionConfig_I;
            }

            /// <summary>
            /// native_p0 is the JNI handle of the ConditionConfig argument, and p1 is the Java int
            /// passed through unchanged.
            /// </summary>
            static void n_ADecodeGetCondition_Ldevice_common_ConditionConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
            {
                // The null-forgiving operator only silences the compiler warning. If no peer is
                // found for native__this, the next call throws a NullReferenceException.
                ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Wraps the Java ConditionConfig handle in its managed peer. A zero handle gives
                // null here.
                global::Device.Common.ConditionConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ConditionConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
                // p0! does not check for null, so a null argument from Java reaches the managed
                // method as null even though the parameter is not nullable.
                __this.ADecodeGetCondition (p0!, p1);
            }

            /// <summary>
            /// Signature "(Ldevice/common/ConditionConfig;I)V" means one ConditionConfig object,
            /// one int, and a void result. The unsafe modifier is needed for the stackalloc
            /// argument buffer below.
            /// </summary>
            [Register("aDecodeGetCondition", "(Ldevice/common/ConditionConfig;I)V", "GetADecodeGetCondition_Ldevice_common_ConditionConfig_IHandler")]
            public virtual unsafe void ADecodeGetCondition(global::Device.Common.ConditionConfig p0, int p1)
            {
                // The method ID is cached per signature, so it is tied to this exact two-argument
                // overload.
                if (id_aDecodeGetCondition_Ldevice_common_ConditionConfig_I == IntPtr.Zero)
                    id_aDecodeGetCondition_Ldevice_common_ConditionConfig_I = JNIEnv.GetMethodID(class_ref, "aDecodeGetCondition", "(Ldevice/common/ConditionConfig;I)V");
                // Two JValue slots are allocated on the stack, one per Java parameter, in
                // declaration order. The buffer disappears when the method returns, so no heap
                // allocation is made per call.
                JValue* __args = stackalloc JValue[2];
                // Slot 0 carries p0's JNI handle as a Java object reference.
                __args [0] = new JValue (p0);
                // Slot 1 carries p1 as a Java int. The order of the slots must match the
                // signature: object first, then int.
                __args [1] = new JValue (p1);
                try
                {
                    // When the runtime type is exactly the bound type, the cached ID and the stack
                    // buffer go to CallVoidMethod.
                    if (GetType() == ThresholdType) {
                        JNIEnv.CallVoidMethod(Handle, id_aDecodeGetCondition_Ldevice_common_ConditionConfig_I, __args);
                    } else {
                        // Nonvirtual dispatch passes the same argument buffer, so both paths see
                        // identical arguments.
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetCondition", "(Ldevice/common/ConditionConfig;I)V"), __args);
                    }
                }
                finally
                {
                    // This runs even if the call throws. It keeps p0 reachable until the Java call
                    // has returned, so its handle stays valid while Java may be using it.
                    global::System.GC.KeepAlive (p0);
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetCustomIntentConfig, which takes one
            /// CustomIntentConfig and returns void.
            /// </summary>
            static IntPtr id_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;

            static Delegate cb_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;

            static Delegate GetADecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_Handler() {
                if (cb_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ == null)
                    cb_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_ADecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_);
                return cb_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;
            }

            /// <summary>
            /// Java-to-managed callback. It has one object argument and no return value.
            /// </summary>
            static void n_ADecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Finds or creates the managed peer for the CustomIntentConfig handle, without
                // taking ownership of the Java reference.
                global::Device.Common.CustomIntentConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.CustomIntentConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeGetCustomIntentConfig (p0!);
            }

            /// <summary>
            /// Signature "(Ldevice/common/CustomIntentConfig;)V" means a single object argument and
            /// a void result. The method returns nothing to its caller.
            /// </summary>
            [Register("aDecodeGetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V", "GetADecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_Handler")]
            public virtual unsafe void ADecodeGetCustomIntentConfig(global::Device.Common.CustomIntentConfig p0)
            {
                if (id_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ == IntPtr.Zero)
                    id_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ = JNIEnv.GetMethodID(class_ref, "aDecodeGetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V");
                // A one-slot JValue buffer holds the single object argument.
                JValue* __args = stackalloc JValue[1];
                __args [0] = new JValue (p0);
                try
                {
                    if (GetType() == ThresholdType) {
                        JNIEnv.CallVoidMethod(Handle, id_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_, __args);
                    } else {
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V"), __args);
                    }
                }
                finally
                {
                    // Keeps the argument object alive across the JNI call, including when the call
                    // fails.
                    global::System.GC.KeepAlive (p0);
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetDecodeDelay, signature "()I".
            /// </summary>
            static IntPtr id_aDecodeGetDecodeDelay;

            static Delegate cb_aDecodeGetDecodeDelay;

            static Delegate GetADecodeGetDecodeDelayHandler() {
                if (cb_aDecodeGetDecodeDelay == null)
                    cb_aDecodeGetDecodeDelay = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetDecodeDelay);
                return cb_aDecodeGetDecodeDelay;
            }

            /// <summary>
            /// Returns the managed override's int straight back to Java.
            /// </summary>
            static int n_ADecodeGetDecodeDelay (IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetDecodeDelay ();
            }

            [Register("aDecodeGetDecodeDelay", "()I", "GetADecodeGetDecodeDelayHandler")]
            public virtual int ADecodeGetDecodeDelay()
            {
                if (id_aDecodeGetDecodeDelay == IntPtr.Zero)
                    id_aDecodeGetDecodeDelay = JNIEnv.GetMethodID(class_ref, "aDecodeGetDecodeDelay", "()I");
                try
                {
                    if (GetType() == ThresholdType) {
                        return JNIEnv.CallIntMethod(Handle, id_aDecodeGetDecodeDelay);
                    } else {
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetDecodeDelay", "()I"));
                    }
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetDecodeEnable. Like the other Enable getters here, it
            /// returns an int rather than a boolean.
            /// </summary>
            static IntPtr id_aDecodeGetDecodeEnable;

            static Delegate cb_aDecodeGetDecodeEnable;

            static Delegate GetADecodeGetDecodeEnableHandler() {
                if (cb_aDecodeGetDecodeEnable == null)
                    cb_aDecodeGetDecodeEnable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetDecodeEnable);
                return cb_aDecodeGetDecodeEnable;
            }

            static int n_ADecodeGetDecodeEnable (IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetDecodeEnable ();
            }

            [Register("aDecodeGetDecodeEnable", "()I", "GetADecodeGetDecodeEnableHandler")]
            public virtual int ADecodeGetDecodeEnable()
            {
                if (id_aDecodeGetDecodeEnable == IntPtr.Zero)
                    id_aDecodeGetDecodeEnable = JNIEnv.GetMethodID(class_ref, "aDecodeGetDecodeEnable", "()I");
                try
                {
                    if (GetType() == ThresholdType) {
                        return JNIEnv.CallIntMethod(Handle, id_aDecodeGetDecodeEnable);
                    } else {
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetDecodeEnable", "()I"));
                    }
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetDecodeMode, signature "()I".
            /// </summary>
            static IntPtr id_aDecodeGetDecodeMode;

            static Delegate cb_aDecodeGetDecodeMode;

            static Delegate GetADecodeGetDecodeModeHandler() {
                if (cb_aDecodeGetDecodeMode == null)
                    cb_aDecodeGetDecodeMode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetDecodeMode);
                return cb_aDecodeGetDecodeMode;
            }

            static int n_ADecodeGetDecodeMode (IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetDecodeMode ();
            }

            [Register("aDecodeGetDecodeMode", "()I", "GetADecodeGetDecodeModeHandler")]
            public virtual int ADecodeGetDecodeMode()
            {
                if (id_aDecodeGetDecodeMode == IntPtr.Zero)
                    id_aDecodeGetDecodeMode = JNIEnv.GetMethodID(class_ref, "aDecodeGetDecodeMode", "()I");
                try
                {
                    if (GetType() == ThresholdType) {
                        return JNIEnv.CallIntMethod(Handle, id_aDecodeGetDecodeMode);
                    } else {
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetDecodeMode", "()I"));
                    }
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetDefaultEnable, signature "()I".
            /// </summary>
            static IntPtr id_aDecodeGetDefaultEnable;

            static Delegate cb_aDecodeGetDefaultEnable;

            static Delegate GetADecodeGetDefaultEnableHandler() {
                if (cb_aDecodeGetDefaultEnable == null)
                    cb_aDecodeGetDefaultEnable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetDefaultEnable);
                return cb_aDecodeGetDefaultEnable;
            }

            static int n_ADecodeGetDefaultEnable (IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetDefaultEnable ();
            }

            [Register("aDecodeGetDefaultEnable", "()I", "GetADecodeGetDefaultEnableHandler")]
            public virtual int ADecodeGetDefaultEnable()
            {
                if (id_aDecodeGetDefaultEnable == IntPtr.Zero)
                    id_aDecodeGetDefaultEnable = JNIEnv.GetMethodID(class_ref, "aDecodeGetDefaultEnable", "()I");
                try
                {
                    if (GetType() == ThresholdType) {
                        return JNIEnv.CallIntMethod(Handle, id_aDecodeGetDefaultEnable);
                    } else {
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetDefaultEnable", "()I"));
                    }
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetDriverVersion, which returns a java.lang.String.
            /// </summary>
            static IntPtr id_aDecodeGetDriverVersion;

            static Delegate cb_aDecodeGetDriverVersion;

            static Delegate GetADecodeGetDriverVersionHandler() {
                if (cb_aDecodeGetDriverVersion == null)
                    cb_aDecodeGetDriverVersion = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_ADecodeGetDriverVersion);
                return cb_aDecodeGetDriverVersion;
            }

            static IntPtr n_ADecodeGetDriverVersion (IntPtr jnienv, IntPtr native__this)
            {
                // The managed string becomes a new Java string, and its handle is the callback's
                // return value.
                return JNIEnv.NewString(Java.Lang.Object.GetObject<ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetDriverVersion ());
            }

            [Register("aDecodeGetDriverVersion", "()Ljava/lang/String;", "GetADecodeGetDriverVersionHandler")]
            public virtual string? ADecodeGetDriverVersion()
            {
                if (id_aDecodeGetDriverVersion == IntPtr.Zero)
                    id_aDecodeGetDriverVersion = JNIEnv.GetMethodID(class_ref, "aDecodeGetDriverVersion", "()Ljava/lang/String;");
                try
                {
                    if (GetType() == ThresholdType) {
                        // Converts the returned Java string and releases its local reference in
                        // the same step.
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_aDecodeGetDriverVersion), JniHandleOwnership.TransferLocalRef);
                    } else {
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetDriverVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                    }
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached method ID for aDecodeGetEngineConfig, which takes one EngineConfig object.
            /// </summary>
            static IntPtr id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
            
            static Delegate cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
            
            static Delegate GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler() {
                if (cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ == null)
                    cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_);
                return cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
            }
            
            /// <summary>
            /// Callback for Java calls to aDecodeGetEngineConfig. It has the same structure as the
            /// CustomIntentConfig callback.
            /// </summary>
            static void n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // A zero native_p0 gives a null p0, which is then passed on unchecked.
                global::Device.Common.EngineConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.EngineConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeGetEngineConfig (p0!);
            }
            
            /// <summary>
            /// Signature "(Ldevice/common/EngineConfig;)V" means one EngineConfig argument and no
            /// return value.
            /// </summary>
            [Register("aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V", "GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler")]
            public virtual unsafe void ADecodeGetEngineConfig(global::Device.Common.EngineConfig p0)
            {
                if (id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ == IntPtr.Zero)
                    id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ = JNIEnv.GetMethodID(class_ref, "aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V");
                // A stack buffer of length 1 matches the single object parameter in the signature.
                JValue* __args = stackalloc JValue[1];
                __args [0] = new JValue (p0);
                try
                {
                    if (GetType() == ThresholdType) {
                        JNIEnv.CallVoidMethod(Handle, id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_, __args);
                    } else {
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V"), __args);
                    }
                }
                finally
                {
                    // Keeps the EngineConfig argument alive until the Java call has finished.
                    global::System.GC.KeepAlive (p0);
                }
            }
            
            /// <summary>
            /// Cached method ID field reserved for aDecodeGetExposureSettings, taking an
            /// ExposureSettings object.
            /// </summary>
            static IntPtr id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
            
            static Delegate cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
            
            static Delegate GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler() {
                if (cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ == null)
                    cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_);
                return cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
            }
            
            /// <summary>
            /// Java-to-managed callback for aDecodeGetExposureSettings. It returns nothing to Java.
            /// </summary>
            static void n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Converts the ExposureSettings JNI handle into its managed peer without taking
                // ownership of the reference.
                global::Device.Common.ExposureSettings? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ExposureSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
                // Dispatches to the managed ADecodeGetExposureSettings. A subclass override will
                // receive this call from Java.
                __this.ADecodeGetExposureSettings (p0!);
            }
        }
    }
}
