/*
 * Binds Java methods of the scanner service's proxy class to managed virtual methods: mostly
 * parameterless int getters, plus a string getter, a style call taking a StyleConfig and an int,
 * and an image capture that passes a byte array both ways. Each Java method is served by three
 * members that work together. A public virtual method calls out to Java through JNI. A private
 * static n_ method lets Java call back into a managed override. A static handler getter, named in
 * the Register attribute, builds that callback's delegate once and keeps it in a cb_ field shared
 * across instances. Outbound calls cache their JNI method ID in an id_ field on first use and then
 * choose between virtual and non-virtual dispatch by comparing the runtime type with
 * ThresholdType.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System;

namespace Device.Common
{
	public unsafe abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService {

		[global::Android.Runtime.Register ("device/common/IScannerService$Stub$Proxy", DoNotGenerateAcw=true)]
		public unsafe partial class Proxy : global::Java.Lang.Object, global::Device.Common.IScannerService {

            /// <summary>
            /// The attribute binds this method to the Java method "aDecodeGetScanAngle" with JNI
            /// signature "()I", meaning no arguments and an int result. It also names the static
            /// getter the runtime calls to obtain the Java-to-managed callback when a managed
            /// subclass overrides this method.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetScanAngle", "()I", "GetADecodeGetScanAngleHandler")]
            public virtual int ADecodeGetScanAngle()
            {
                // The method ID is resolved against class_ref only on the first call and then
                // reused. A JNI method ID stays valid while its class is loaded, so one lookup
                // serves every later call.
                if (id_aDecodeGetScanAngle == IntPtr.Zero)
                    id_aDecodeGetScanAngle = JNIEnv.GetMethodID(class_ref, "aDecodeGetScanAngle", "()I");
                // An exact type match means no managed subclass is involved, so a normal virtual
                // Java call is correct. For a managed subclass, a virtual call could be routed by
                // Java back into the managed override and recurse, so the else branch instead
                // calls ThresholdClass's own implementation non-virtually.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetScanAngle);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetScanAngle", "()I"));
            }

            /// <summary>
            /// The Register attribute on ADecodeGetScanImageMode refers to this getter by name, so
            /// renaming it means changing that string as well. It returns the delegate Java invokes
            /// to reach n_ADecodeGetScanImageMode.
            /// </summary>
            private static Delegate GetADecodeGetScanImageModeHandler()
            {
                // The delegate is built on first request and cached in a static field, so repeated
                // registrations reuse one instance. The cast to _JniMarshal_PP_I pins the
                // delegate's signature to that of n_ADecodeGetScanImageMode.
                if (cb_aDecodeGetScanImageMode == null)
                    cb_aDecodeGetScanImageMode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetScanImageMode);
                return cb_aDecodeGetScanImageMode;
            }

            /// <summary>
            /// Java-to-managed entry point. jnienv is the calling thread's JNI environment, and
            /// native__this is the raw handle of the Java object whose method was invoked.
            /// </summary>
            static int n_ADecodeGetScanImageMode(IntPtr jnienv, IntPtr native__this)
            {
                // DoNotTransfer is used because the handle is borrowed from the Java caller. The
                // managed wrapper must not take ownership of it or release it.
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The virtual call dispatches to a managed override when one exists, and the int
                // goes back to Java unchanged.
                return __this.ADecodeGetScanImageMode();
            }

            /// <summary>
            /// Java name "aDecodeGetScanImageMode", signature "()I". The attribute string, both
            /// GetMethodID strings and the n_ callback must all agree, or the JNI lookup fails at
            /// run time.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetScanImageMode", "()I", "GetADecodeGetScanImageModeHandler")]
            public virtual int ADecodeGetScanImageMode()
            {
                if (id_aDecodeGetScanImageMode == IntPtr.Zero)
                    id_aDecodeGetScanImageMode = JNIEnv.GetMethodID(class_ref, "aDecodeGetScanImageMode", "()I");
                // Example: for a plain Proxy instance, GetType() equals ThresholdType, so the call
                // is CallIntMethod with the cached id_aDecodeGetScanImageMode.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetScanImageMode);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetScanImageMode", "()I"));
            }

            /// <summary>
            /// Same lazy-cache pattern as the other handler getters; the delegate targets
            /// n_ADecodeGetScanKeyStartUp.
            /// </summary>
            private static Delegate GetADecodeGetScanKeyStartUpHandler()
            {
                if (cb_aDecodeGetScanKeyStartUp == null)
                    cb_aDecodeGetScanKeyStartUp = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetScanKeyStartUp);
                return cb_aDecodeGetScanKeyStartUp;
            }

            /// <summary>
            /// The method is private, so it is reachable only through the delegate the handler
            /// getter hands to Java.
            /// </summary>
            static int n_ADecodeGetScanKeyStartUp(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeGetScanKeyStartUp();
            }

            /// <summary>
            /// Java name "aDecodeGetScanKeyStartUp", signature "()I"; the int result passes through
            /// as-is.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetScanKeyStartUp", "()I", "GetADecodeGetScanKeyStartUpHandler")]
            public virtual int ADecodeGetScanKeyStartUp()
            {
                if (id_aDecodeGetScanKeyStartUp == IntPtr.Zero)
                    id_aDecodeGetScanKeyStartUp = JNIEnv.GetMethodID(class_ref, "aDecodeGetScanKeyStartUp", "()I");
                // Example: for an instance of a managed subclass of Proxy, GetType() differs from
                // ThresholdType. The else branch then calls ThresholdClass's implementation, so
                // Java does not route back into the subclass.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetScanKeyStartUp);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetScanKeyStartUp", "()I"));
            }

            /// <summary>
            /// The cb_aDecodeGetSecurityLevel cache is read and written only here, from a static
            /// method, so one delegate serves all Proxy instances.
            /// </summary>
            private static Delegate GetADecodeGetSecurityLevelHandler()
            {
                if (cb_aDecodeGetSecurityLevel == null)
                    cb_aDecodeGetSecurityLevel = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetSecurityLevel);
                return cb_aDecodeGetSecurityLevel;
            }

            /// <summary>
            /// The int the managed method returns is passed back as the Java method's int result.
            /// </summary>
            static int n_ADecodeGetSecurityLevel(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeGetSecurityLevel();
            }

            /// <summary>
            /// Java name "aDecodeGetSecurityLevel", signature "()I".
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetSecurityLevel", "()I", "GetADecodeGetSecurityLevelHandler")]
            public virtual int ADecodeGetSecurityLevel()
            {
                if (id_aDecodeGetSecurityLevel == IntPtr.Zero)
                    id_aDecodeGetSecurityLevel = JNIEnv.GetMethodID(class_ref, "aDecodeGetSecurityLevel", "()I");
                // The non-virtual branch looks up the method ID on ThresholdClass on each call
                // rather than caching it, so that path costs one extra JNI lookup per call.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetSecurityLevel);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetSecurityLevel", "()I"));
            }

            /// <summary>
            /// The cast is _JniMarshal_PP_L, not the _JniMarshal_PP_I used by the int getters,
            /// because n_ADecodeGetSerialNumber returns an object handle.
            /// </summary>
            private static Delegate GetADecodeGetSerialNumberHandler()
            {
                if (cb_aDecodeGetSerialNumber == null)
                    cb_aDecodeGetSerialNumber = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ADecodeGetSerialNumber);
                return cb_aDecodeGetSerialNumber;
            }

            /// <summary>
            /// The return type is IntPtr because Java expects a reference to a java.lang.String,
            /// not a managed string.
            /// </summary>
            static IntPtr n_ADecodeGetSerialNumber(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The managed result is converted into a new Java string, and its handle is
                // returned to the Java caller.
                return JNIEnv.NewString(__this.ADecodeGetSerialNumber());
            }

            /// <summary>
            /// The signature "()Ljava/lang/String;" means no arguments and a java.lang.String
            /// result, which is why this method is declared as returning string.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetSerialNumber", "()Ljava/lang/String;", "GetADecodeGetSerialNumberHandler")]
            public virtual unsafe string ADecodeGetSerialNumber()
            {
                // Like the int getters, the ID is cached on first use. It must be looked up with
                // this exact string signature, or it will not match the Java method.
                if (id_aDecodeGetSerialNumber == IntPtr.Zero)
                    id_aDecodeGetSerialNumber = JNIEnv.GetMethodID(class_ref, "aDecodeGetSerialNumber", "()Ljava/lang/String;");
                // TransferLocalRef hands the local reference returned by CallObjectMethod to
                // GetString, which converts it to a managed string and releases the reference.
                // Without that, a JNI local reference would remain after each call.
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_aDecodeGetSerialNumber), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetSerialNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// The _JniMarshal_PPLI_V cast matches n_ADecodeGetStyle_Ldevice_common_StyleConfig_I:
            /// two pointers, a handle, an int and no result.
            /// </summary>
            private static Delegate GetADecodeGetStyle_Ldevice_common_StyleConfig_IHandler()
            {
                if (cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I == null)
                    cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_V)n_ADecodeGetStyle_Ldevice_common_StyleConfig_I);
                return cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I;
            }

            /// <summary>
            /// native_p0 is the Java StyleConfig handle, and p1 arrives as a plain int with no
            /// conversion.
            /// </summary>
            static void n_ADecodeGetStyle_Ldevice_common_StyleConfig_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The StyleConfig handle is wrapped in its managed peer as a borrowed reference,
                // like native__this, so ownership stays with the Java caller.
                global::Device.Common.StyleConfig p0 = global::Java.Lang.Object.GetObject<global::Device.Common.StyleConfig>(native_p0, JniHandleOwnership.DoNotTransfer);
                // The call returns nothing, so any effect on the caller has to travel through the
                // StyleConfig object itself.
                __this.ADecodeGetStyle(p0, p1);
            }

            /// <summary>
            /// The signature "(Ldevice/common/StyleConfig;I)V" takes a StyleConfig and an int and
            /// returns void. Its argument order fixes the order of the JValue slots below.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetStyle", "(Ldevice/common/StyleConfig;I)V", "GetADecodeGetStyle_Ldevice_common_StyleConfig_IHandler")]
            public virtual unsafe void ADecodeGetStyle(global::Device.Common.StyleConfig p0, int p1)
            {
                // The _Ldevice_common_StyleConfig_I suffix distinguishes this field and the
                // handler name by parameter types, matching the overload-specific naming used for
                // aDecodeImageCapture.
                if (id_aDecodeGetStyle_Ldevice_common_StyleConfig_I == IntPtr.Zero)
                    id_aDecodeGetStyle_Ldevice_common_StyleConfig_I = JNIEnv.GetMethodID(class_ref, "aDecodeGetStyle", "(Ldevice/common/StyleConfig;I)V");
                // The two-slot argument buffer lives on the stack for this call only, so nothing
                // needs freeing. This is why the method is marked unsafe.
                JValue* __args = stackalloc JValue[2];
                // Slot 0 holds p0's Java handle, and slot 1 holds p1, in the order the signature
                // lists them.
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_aDecodeGetStyle_Ldevice_common_StyleConfig_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetStyle", "(Ldevice/common/StyleConfig;I)V"), __args);
                // KeepAlive keeps p0 reachable until after the JNI call. Otherwise its managed
                // peer could be collected mid-call while Java still uses the handle taken from it.
                GC.KeepAlive(p0);
            }

            /// <summary>
            /// Same lazy pattern; the delegate targets n_ADecodeGetStyleTotalCount.
            /// </summary>
            private static Delegate GetADecodeGetStyleTotalCountHandler()
            {
                if (cb_aDecodeGetStyleTotalCount == null)
                    cb_aDecodeGetStyleTotalCount = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetStyleTotalCount);
                return cb_aDecodeGetStyleTotalCount;
            }

            /// <summary>
            /// Callback for Java calls to aDecodeGetStyleTotalCount on a managed subclass,
            /// forwarded to the virtual method below.
            /// </summary>
            static int n_ADecodeGetStyleTotalCount(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeGetStyleTotalCount();
            }

            /// <summary>
            /// Java name "aDecodeGetStyleTotalCount", signature "()I". This is a parameterless int
            /// query like the other getters, independent of ADecodeGetStyle's arguments.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetStyleTotalCount", "()I", "GetADecodeGetStyleTotalCountHandler")]
            public virtual int ADecodeGetStyleTotalCount()
            {
                if (id_aDecodeGetStyleTotalCount == IntPtr.Zero)
                    id_aDecodeGetStyleTotalCount = JNIEnv.GetMethodID(class_ref, "aDecodeGetStyleTotalCount", "()I");
                // Virtual dispatch for the exact proxy type, non-virtual to ThresholdClass
                // otherwise, as in ADecodeGetScanAngle.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetStyleTotalCount);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetStyleTotalCount", "()I"));
            }

            /// <summary>
            /// Builds the delegate for n_ADecodeGetSupport2D on first request and keeps it for
            /// later registrations.
            /// </summary>
            private static Delegate GetADecodeGetSupport2DHandler()
            {
                if (cb_aDecodeGetSupport2D == null)
                    cb_aDecodeGetSupport2D = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetSupport2D);
                return cb_aDecodeGetSupport2D;
            }

            /// <summary>
            /// The method is private and static; Java reaches it only through the delegate from
            /// GetADecodeGetSupport2DHandler.
            /// </summary>
            static int n_ADecodeGetSupport2D(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeGetSupport2D();
            }

            /// <summary>
            /// Java name "aDecodeGetSupport2D", signature "()I". The result is a raw int with no
            /// conversion applied.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetSupport2D", "()I", "GetADecodeGetSupport2DHandler")]
            public virtual int ADecodeGetSupport2D()
            {
                if (id_aDecodeGetSupport2D == IntPtr.Zero)
                    id_aDecodeGetSupport2D = JNIEnv.GetMethodID(class_ref, "aDecodeGetSupport2D", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetSupport2D);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetSupport2D", "()I"));
            }

            /// <summary>
            /// Cached delegate for n_ADecodeGetTerminator; it is created only while
            /// cb_aDecodeGetTerminator is still null.
            /// </summary>
            private static Delegate GetADecodeGetTerminatorHandler()
            {
                if (cb_aDecodeGetTerminator == null)
                    cb_aDecodeGetTerminator = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetTerminator);
                return cb_aDecodeGetTerminator;
            }

            /// <summary>
            /// The managed peer is looked up through the jnienv of the calling thread, then asked
            /// for ADecodeGetTerminator.
            /// </summary>
            static int n_ADecodeGetTerminator(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeGetTerminator();
            }

            /// <summary>
            /// Java name "aDecodeGetTerminator", signature "()I".
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetTerminator", "()I", "GetADecodeGetTerminatorHandler")]
            public virtual int ADecodeGetTerminator()
            {
                // The ID comes from class_ref, the proxy's own Java class, while the subclass
                // branch resolves it again from ThresholdClass.
                if (id_aDecodeGetTerminator == IntPtr.Zero)
                    id_aDecodeGetTerminator = JNIEnv.GetMethodID(class_ref, "aDecodeGetTerminator", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetTerminator);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetTerminator", "()I"));
            }

            /// <summary>
            /// The Register attribute on ADecodeGetTriggerEnable refers to this getter by name.
            /// </summary>
            private static Delegate GetADecodeGetTriggerEnableHandler()
            {
                if (cb_aDecodeGetTriggerEnable == null)
                    cb_aDecodeGetTriggerEnable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetTriggerEnable);
                return cb_aDecodeGetTriggerEnable;
            }

            /// <summary>
            /// The int result is forwarded to Java without translation.
            /// </summary>
            static int n_ADecodeGetTriggerEnable(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeGetTriggerEnable();
            }

            /// <summary>
            /// Java name "aDecodeGetTriggerEnable", signature "()I". The result is a raw int, not a
            /// bool.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetTriggerEnable", "()I", "GetADecodeGetTriggerEnableHandler")]
            public virtual int ADecodeGetTriggerEnable()
            {
                if (id_aDecodeGetTriggerEnable == IntPtr.Zero)
                    id_aDecodeGetTriggerEnable = JNIEnv.GetMethodID(class_ref, "aDecodeGetTriggerEnable", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetTriggerEnable);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetTriggerEnable", "()I"));
            }

            /// <summary>
            /// Lazily creates and caches the delegate for n_ADecodeGetTriggerInterval.
            /// </summary>
            private static Delegate GetADecodeGetTriggerIntervalHandler()
            {
                if (cb_aDecodeGetTriggerInterval == null)
                    cb_aDecodeGetTriggerInterval = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetTriggerInterval);
                return cb_aDecodeGetTriggerInterval;
            }

            /// <summary>
            /// Entry point for Java calls to aDecodeGetTriggerInterval; it runs the managed
            /// override on the peer of native__this.
            /// </summary>
            static int n_ADecodeGetTriggerInterval(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeGetTriggerInterval();
            }

            /// <summary>
            /// Java name "aDecodeGetTriggerInterval", signature "()I".
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetTriggerInterval", "()I", "GetADecodeGetTriggerIntervalHandler")]
            public virtual int ADecodeGetTriggerInterval()
            {
                if (id_aDecodeGetTriggerInterval == IntPtr.Zero)
                    id_aDecodeGetTriggerInterval = JNIEnv.GetMethodID(class_ref, "aDecodeGetTriggerInterval", "()I");
                // A Java int and a C# int are both 32-bit signed, so the value from CallIntMethod
                // needs no conversion.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetTriggerInterval);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetTriggerInterval", "()I"));
            }

            /// <summary>
            /// Cached delegate for n_ADecodeGetTriggerMode, following the same create-once rule.
            /// </summary>
            private static Delegate GetADecodeGetTriggerModeHandler()
            {
                if (cb_aDecodeGetTriggerMode == null)
                    cb_aDecodeGetTriggerMode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetTriggerMode);
                return cb_aDecodeGetTriggerMode;
            }

            /// <summary>
            /// Borrowed handle in, int out, with nothing to release afterwards.
            /// </summary>
            static int n_ADecodeGetTriggerMode(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeGetTriggerMode();
            }

            /// <summary>
            /// Java name "aDecodeGetTriggerMode", signature "()I".
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetTriggerMode", "()I", "GetADecodeGetTriggerModeHandler")]
            public virtual int ADecodeGetTriggerMode()
            {
                if (id_aDecodeGetTriggerMode == IntPtr.Zero)
                    id_aDecodeGetTriggerMode = JNIEnv.GetMethodID(class_ref, "aDecodeGetTriggerMode", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetTriggerMode);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetTriggerMode", "()I"));
            }

            /// <summary>
            /// Creates the delegate for n_ADecodeGetTriggerTimeout on first use only.
            /// </summary>
            private static Delegate GetADecodeGetTriggerTimeoutHandler()
            {
                if (cb_aDecodeGetTriggerTimeout == null)
                    cb_aDecodeGetTriggerTimeout = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetTriggerTimeout);
                return cb_aDecodeGetTriggerTimeout;
            }

            /// <summary>
            /// Forwards a Java call of aDecodeGetTriggerTimeout to the managed virtual method.
            /// </summary>
            static int n_ADecodeGetTriggerTimeout(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeGetTriggerTimeout();
            }

            /// <summary>
            /// Java name "aDecodeGetTriggerTimeout", signature "()I".
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetTriggerTimeout", "()I", "GetADecodeGetTriggerTimeoutHandler")]
            public virtual int ADecodeGetTriggerTimeout()
            {
                if (id_aDecodeGetTriggerTimeout == IntPtr.Zero)
                    id_aDecodeGetTriggerTimeout = JNIEnv.GetMethodID(class_ref, "aDecodeGetTriggerTimeout", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetTriggerTimeout);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetTriggerTimeout", "()I"));
            }

            /// <summary>
            /// Lazy, cached delegate for n_ADecodeGetVibratorEnable.
            /// </summary>
            private static Delegate GetADecodeGetVibratorEnableHandler()
            {
                if (cb_aDecodeGetVibratorEnable == null)
                    cb_aDecodeGetVibratorEnable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetVibratorEnable);
                return cb_aDecodeGetVibratorEnable;
            }

            /// <summary>
            /// The managed peer of native__this runs ADecodeGetVibratorEnable, and the int goes
            /// back to Java.
            /// </summary>
            static int n_ADecodeGetVibratorEnable(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeGetVibratorEnable();
            }

            /// <summary>
            /// Java name "aDecodeGetVibratorEnable", signature "()I".
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetVibratorEnable", "()I", "GetADecodeGetVibratorEnableHandler")]
            public virtual int ADecodeGetVibratorEnable()
            {
                if (id_aDecodeGetVibratorEnable == IntPtr.Zero)
                    id_aDecodeGetVibratorEnable = JNIEnv.GetMethodID(class_ref, "aDecodeGetVibratorEnable", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetVibratorEnable);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetVibratorEnable", "()I"));
            }

            /// <summary>
            /// Lazy, cached delegate for n_ADecodeGetVibratorFailInterval.
            /// </summary>
            private static Delegate GetADecodeGetVibratorFailIntervalHandler()
            {
                if (cb_aDecodeGetVibratorFailInterval == null)
                    cb_aDecodeGetVibratorFailInterval = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetVibratorFailInterval);
                return cb_aDecodeGetVibratorFailInterval;
            }

            /// <summary>
            /// Callback for Java calls to aDecodeGetVibratorFailInterval.
            /// </summary>
            static int n_ADecodeGetVibratorFailInterval(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeGetVibratorFailInterval();
            }

            /// <summary>
            /// Java name "aDecodeGetVibratorFailInterval", signature "()I".
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetVibratorFailInterval", "()I", "GetADecodeGetVibratorFailIntervalHandler")]
            public virtual int ADecodeGetVibratorFailInterval()
            {
                if (id_aDecodeGetVibratorFailInterval == IntPtr.Zero)
                    id_aDecodeGetVibratorFailInterval = JNIEnv.GetMethodID(class_ref, "aDecodeGetVibratorFailInterval", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetVibratorFailInterval);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetVibratorFailInterval", "()I"));
            }

            /// <summary>
            /// Lazy, cached delegate for n_ADecodeGetVibratorSuccessInterval.
            /// </summary>
            private static Delegate GetADecodeGetVibratorSuccessIntervalHandler()
            {
                if (cb_aDecodeGetVibratorSuccessInterval == null)
                    cb_aDecodeGetVibratorSuccessInterval = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetVibratorSuccessInterval);
                return cb_aDecodeGetVibratorSuccessInterval;
            }

            /// <summary>
            /// Callback for Java calls to aDecodeGetVibratorSuccessInterval.
            /// </summary>
            static int n_ADecodeGetVibratorSuccessInterval(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeGetVibratorSuccessInterval();
            }

            /// <summary>
            /// Java name "aDecodeGetVibratorSuccessInterval", signature "()I".
            /// </summary>
            [global::Android.Runtime.Register("aDecodeGetVibratorSuccessInterval", "()I", "GetADecodeGetVibratorSuccessIntervalHandler")]
            public virtual int ADecodeGetVibratorSuccessInterval()
            {
                if (id_aDecodeGetVibratorSuccessInterval == IntPtr.Zero)
                    id_aDecodeGetVibratorSuccessInterval = JNIEnv.GetMethodID(class_ref, "aDecodeGetVibratorSuccessInterval", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeGetVibratorSuccessInterval);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetVibratorSuccessInterval", "()I"));
            }

            /// <summary>
            /// The cast is _JniMarshal_PPL_I because this callback takes one extra handle, the Java
            /// byte array, and returns an int.
            /// </summary>
            private static Delegate GetADecodeImageCapture_arrayBHandler()
            {
                if (cb_aDecodeImageCapture_arrayB == null)
                    cb_aDecodeImageCapture_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_ADecodeImageCapture_arrayB);
                return cb_aDecodeImageCapture_arrayB;
            }

            /// <summary>
            /// native_p0 is the Java byte[] handle passed by the Java caller.
            /// </summary>
            static int n_ADecodeImageCapture_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // GetArray produces a managed byte[] holding the contents of the Java array, so
                // the override works on managed data.
                byte[] p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
                // The override may write into p0, and the steps below carry those writes back to
                // Java.
                int __ret = __this.ADecodeImageCapture(p0);
                // The copy-back makes the Java caller's array reflect what the managed override
                // wrote, giving p0 in-out behaviour. It is skipped when p0 is null, since there is
                // then nothing to copy.
                if (p0 != null)
                    JNIEnv.CopyArray(p0, native_p0);
                return __ret;
            }

            /// <summary>
            /// The signature "([B)I" takes a Java byte array and returns an int; the array also
            /// serves as an in-out buffer.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeImageCapture", "([B)I", "GetADecodeImageCapture_arrayBHandler")]
            public virtual unsafe int ADecodeImageCapture(byte[] p0)
            {
                if (id_aDecodeImageCapture_arrayB == IntPtr.Zero)
                    id_aDecodeImageCapture_arrayB = JNIEnv.GetMethodID(class_ref, "aDecodeImageCapture", "([B)I");
                // NewArray creates a Java byte[] from p0's contents, so the Java method sees the
                // caller's bytes.
                IntPtr native_p0 = JNIEnv.NewArray(p0);
                // The try/finally makes the copy-back and reference cleanup run even if the JNI
                // call throws.
                try {
                    // A single JValue slot holds the Java array handle, matching the one parameter
                    // in "([B)I".
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    int __ret;
                    // Dispatch is the same as in the getters; the result is stored so the finally
                    // block can run before it is returned.
                    if (GetType() == ThresholdType)
                        __ret = JNIEnv.CallIntMethod(Handle, id_aDecodeImageCapture_arrayB, __args);
                    else
                        __ret = JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageCapture", "([B)I"), __args);
                    return __ret;
                } finally {
                    // When p0 is null, no Java array content exists to copy back or release, so
                    // the block does nothing except keep p0 alive.
                    if (p0 != null) {
                        // Copies whatever the Java method wrote into the Java array back into the
                        // caller's managed p0. Callers read the output from p0 after the call
                        // returns.
                        JNIEnv.CopyArray(native_p0, p0);
                        // The local reference created by NewArray is deleted right away rather
                        // than left until the native frame ends.
                        JNIEnv.DeleteLocalRef(native_p0);
                    }
                    // Keeps p0 reachable until the copy-back has finished.
                    GC.KeepAlive(p0);
                }
            }

            /// <summary>
            /// Lazy, cached delegate for n_ADecodeImageCaptureGetHeight.
            /// </summary>
            private static Delegate GetADecodeImageCaptureGetHeightHandler()
            {
                if (cb_aDecodeImageCaptureGetHeight == null)
                    cb_aDecodeImageCaptureGetHeight = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeImageCaptureGetHeight);
                return cb_aDecodeImageCaptureGetHeight;
            }

            /// <summary>
            /// Callback for Java calls to aDecodeImageCaptureGetHeight on a managed subclass.
            /// </summary>
            static int n_ADecodeImageCaptureGetHeight(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeImageCaptureGetHeight();
            }

            /// <summary>
            /// Java name "aDecodeImageCaptureGetHeight", signature "()I". It is a separate JNI call
            /// from ADecodeImageCapture, with no buffer involved.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeImageCaptureGetHeight", "()I", "GetADecodeImageCaptureGetHeightHandler")]
            public virtual int ADecodeImageCaptureGetHeight()
            {
                if (id_aDecodeImageCaptureGetHeight == IntPtr.Zero)
                    id_aDecodeImageCaptureGetHeight = JNIEnv.GetMethodID(class_ref, "aDecodeImageCaptureGetHeight", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeImageCaptureGetHeight);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageCaptureGetHeight", "()I"));
            }

            /// <summary>
            /// Lazy, cached delegate for n_ADecodeImageCaptureGetWidth.
            /// </summary>
            private static Delegate GetADecodeImageCaptureGetWidthHandler()
            {
                if (cb_aDecodeImageCaptureGetWidth == null)
                    cb_aDecodeImageCaptureGetWidth = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeImageCaptureGetWidth);
                return cb_aDecodeImageCaptureGetWidth;
            }

            /// <summary>
            /// Callback for Java calls to aDecodeImageCaptureGetWidth, forwarded to the virtual
            /// method.
            /// </summary>
            static int n_ADecodeImageCaptureGetWidth(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.ADecodeImageCaptureGetWidth();
            }

            /// <summary>
            /// Java name "aDecodeImageCaptureGetWidth", signature "()I".
            /// </summary>
            [global::Android.Runtime.Register("aDecodeImageCaptureGetWidth", "()I", "GetADecodeImageCaptureGetWidthHandler")]
            public virtual int ADecodeImageCaptureGetWidth()
            {
                if (id_aDecodeImageCaptureGetWidth == IntPtr.Zero)
                    id_aDecodeImageCaptureGetWidth = JNIEnv.GetMethodID(class_ref, "aDecodeImageCaptureGetWidth", "()I");
                // Like ADecodeImageCaptureGetHeight, this is a plain int query that dispatches
                // virtually or non-virtually by the same type test.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_aDecodeImageCaptureGetWidth);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageCaptureGetWidth", "()I"));
            }

		}
	}
}
