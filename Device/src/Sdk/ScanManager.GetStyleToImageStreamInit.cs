/*
 * Binds Java methods of the scanner SDK's ScanManager class so that C# code can call them and so
 * that C# subclasses can override them. Each Java method has three parts. A static Get…Handler
 * builds and caches a delegate once. A static n_ callback receives a JNI call from Java, looks up
 * the managed ScanManager peer and calls the virtual method. The public virtual method calls back
 * into Java through JNI, using the shared class_ref, ThresholdType and ThresholdClass, and it
 * caches the method ID in an id_ field on first use. Every wrapper follows this pattern. The only
 * variations are in the argument marshalling for StyleConfig, byte arrays and ints, and in the
 * return type.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;


namespace Device.Sdk
{
    public partial class ScanManager : Java.Lang.Object
    {
        /// <summary>
        /// Java calls this entry point when a C# subclass overrides aDecodeGetStyle. Both JNI
        /// handles are turned into managed wrappers with DoNotTransfer, so the JNI references stay
        /// owned by the caller and are not released here. The call then dispatches virtually, so
        /// the override runs.
        /// </summary>
        static void n_ADecodeGetStyle_Ldevice_common_StyleConfig_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.StyleConfig>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeGetStyle(p0, p1);
        }

        /// <summary>
        /// The Register attribute ties this method to the Java method aDecodeGetStyle with
        /// descriptor (Ldevice/common/StyleConfig;I)V, which takes an object and an int and returns
        /// void. The third value names the connector that the runtime uses to find the native
        /// handler when the method is overridden.
        /// </summary>
        [Register("aDecodeGetStyle", "(Ldevice/common/StyleConfig;I)V", "GetADecodeGetStyle_Ldevice_common_StyleConfig_IHandler")]
        public virtual unsafe void ADecodeGetStyle(global::Device.Common.StyleConfig p0, int p1)
        {
            // The method ID is looked up against class_ref only while the cached field is still
            // IntPtr.Zero. Later calls reuse the same ID.
            if (id_aDecodeGetStyle_Ldevice_common_StyleConfig_I == IntPtr.Zero)
                id_aDecodeGetStyle_Ldevice_common_StyleConfig_I = JNIEnv.GetMethodID(class_ref, "aDecodeGetStyle", "(Ldevice/common/StyleConfig;I)V");
            // The argument block is allocated on the stack and lives only for this call. Its order
            // has to match the descriptor: the StyleConfig first, then the int.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // A plain ScanManager, whose type equals ThresholdType, uses a normal virtual Java
            // call. A C# subclass that reaches this code through base.ADecodeGetStyle instead
            // calls ThresholdClass's Java implementation non-virtually. A virtual call would
            // dispatch back to the Java side, which would return to the managed override and
            // recurse.
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeGetStyle_Ldevice_common_StyleConfig_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetStyle", "(Ldevice/common/StyleConfig;I)V"), __args);
            // Keeps p0 reachable until the JNI call has returned, so that its Java handle, passed
            // inside __args, cannot be finalized while Java is still using it.
            global::System.GC.KeepAlive(p0);
        }

        /// <summary>
        /// Creates the callback delegate only on the first request and keeps it in a static field.
        /// The same instance is returned each time, and the static reference stops it from being
        /// collected while native code holds a pointer to it.
        /// </summary>
        static Delegate GetADecodeGetStyleTotalCountHandler()
        {
            if (cb_aDecodeGetStyleTotalCount == null)
                cb_aDecodeGetStyleTotalCount = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetStyleTotalCount);
            return cb_aDecodeGetStyleTotalCount;
        }

        /// <summary>
        /// Entry point for Java calls to aDecodeGetStyleTotalCount on an instance whose managed
        /// type overrides it. The this handle is borrowed rather than owned, and the int result
        /// passes straight back to Java.
        /// </summary>
        static int n_ADecodeGetStyleTotalCount(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetStyleTotalCount();
        }

        [Register("aDecodeGetStyleTotalCount", "()I", "GetADecodeGetStyleTotalCountHandler")]
        public virtual int ADecodeGetStyleTotalCount()
        {
            // The ID is cached once per process, and every instance shares it.
            if (id_aDecodeGetStyleTotalCount == IntPtr.Zero)
                id_aDecodeGetStyleTotalCount = JNIEnv.GetMethodID(class_ref, "aDecodeGetStyleTotalCount", "()I");
            // The exact type is compared, not tested with "is". For example, a subclass
            // MyScanManager fails the check and takes the non-virtual branch, so
            // base.ADecodeGetStyleTotalCount() reaches the Java code and not its own override.
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeGetStyleTotalCount);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetStyleTotalCount", "()I"));
        }

        /// <summary>
        /// Same lazy caching as the other handlers: the delegate is built once, on the first
        /// request, and kept afterwards.
        /// </summary>
        static Delegate GetADecodeGetSupport2DHandler()
        {
            if (cb_aDecodeGetSupport2D == null)
                cb_aDecodeGetSupport2D = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetSupport2D);
            return cb_aDecodeGetSupport2D;
        }

        /// <summary>
        /// Forwards Java's aDecodeGetSupport2D call to the managed virtual method and passes its
        /// int back unchanged.
        /// </summary>
        static int n_ADecodeGetSupport2D(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetSupport2D();
        }

        /// <summary>
        /// Maps to the Java method aDecodeGetSupport2D, which takes no arguments and returns an
        /// int. The int is returned raw, with no conversion to bool or enum.
        /// </summary>
        [Register("aDecodeGetSupport2D", "()I", "GetADecodeGetSupport2DHandler")]
        public virtual int ADecodeGetSupport2D()
        {
            if (id_aDecodeGetSupport2D == IntPtr.Zero)
                id_aDecodeGetSupport2D = JNIEnv.GetMethodID(class_ref, "aDecodeGetSupport2D", "()I");
            // Direct virtual dispatch is chosen only when the runtime type is exactly
            // ThresholdType. Every subclass goes through ThresholdClass.
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeGetSupport2D);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetSupport2D", "()I"));
        }

        /// <summary>
        /// Creates the delegate for n_ADecodeGetTerminator once and reuses it afterwards.
        /// </summary>
        static Delegate GetADecodeGetTerminatorHandler()
        {
            if (cb_aDecodeGetTerminator == null)
                cb_aDecodeGetTerminator = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetTerminator);
            return cb_aDecodeGetTerminator;
        }

        /// <summary>
        /// Callback Java uses to reach a C# override of aDecodeGetTerminator. The peer is resolved
        /// from the borrowed handle.
        /// </summary>
        static int n_ADecodeGetTerminator(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetTerminator();
        }

        /// <summary>
        /// Wrapper for the Java method aDecodeGetTerminator with descriptor ()I. Whatever the Java
        /// side returns comes back as an int.
        /// </summary>
        [Register("aDecodeGetTerminator", "()I", "GetADecodeGetTerminatorHandler")]
        public virtual int ADecodeGetTerminator()
        {
            if (id_aDecodeGetTerminator == IntPtr.Zero)
                id_aDecodeGetTerminator = JNIEnv.GetMethodID(class_ref, "aDecodeGetTerminator", "()I");
            // The branch keeps a base call from a managed override out of a loop between Java and
            // the managed code.
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeGetTerminator);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetTerminator", "()I"));
        }

        /// <summary>
        /// Lazily builds and caches the delegate that exposes n_ADecodeGetTriggerEnable to native
        /// code.
        /// </summary>
        static Delegate GetADecodeGetTriggerEnableHandler()
        {
            if (cb_aDecodeGetTriggerEnable == null)
                cb_aDecodeGetTriggerEnable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetTriggerEnable);
            return cb_aDecodeGetTriggerEnable;
        }

        /// <summary>
        /// Returns the managed override's result for aDecodeGetTriggerEnable to Java as an int.
        /// </summary>
        static int n_ADecodeGetTriggerEnable(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetTriggerEnable();
        }

        /// <summary>
        /// Bound to aDecodeGetTriggerEnable with descriptor ()I. The result is an int, not a Java
        /// boolean, so callers get whatever value Java returns.
        /// </summary>
        [Register("aDecodeGetTriggerEnable", "()I", "GetADecodeGetTriggerEnableHandler")]
        public virtual int ADecodeGetTriggerEnable()
        {
            if (id_aDecodeGetTriggerEnable == IntPtr.Zero)
                id_aDecodeGetTriggerEnable = JNIEnv.GetMethodID(class_ref, "aDecodeGetTriggerEnable", "()I");
            // Subclass calls go through CallNonvirtualIntMethod with ThresholdClass, so the Java
            // implementation runs and is not re-dispatched.
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeGetTriggerEnable);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetTriggerEnable", "()I"));
        }

        /// <summary>
        /// One cached delegate instance serves every registration of aDecodeGetTriggerInterval.
        /// </summary>
        static Delegate GetADecodeGetTriggerIntervalHandler()
        {
            if (cb_aDecodeGetTriggerInterval == null)
                cb_aDecodeGetTriggerInterval = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetTriggerInterval);
            return cb_aDecodeGetTriggerInterval;
        }

        /// <summary>
        /// Native entry for aDecodeGetTriggerInterval. DoNotTransfer leaves the caller's local
        /// reference untouched.
        /// </summary>
        static int n_ADecodeGetTriggerInterval(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetTriggerInterval();
        }

        /// <summary>
        /// Binds the no-argument Java method aDecodeGetTriggerInterval, which returns an int. The
        /// value is passed through without scaling or checks.
        /// </summary>
        [Register("aDecodeGetTriggerInterval", "()I", "GetADecodeGetTriggerIntervalHandler")]
        public virtual int ADecodeGetTriggerInterval()
        {
            if (id_aDecodeGetTriggerInterval == IntPtr.Zero)
                id_aDecodeGetTriggerInterval = JNIEnv.GetMethodID(class_ref, "aDecodeGetTriggerInterval", "()I");
            // Same dispatch rule as the other getters: a virtual call for the exact bound type, a
            // non-virtual call for subclasses.
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeGetTriggerInterval);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetTriggerInterval", "()I"));
        }

        /// <summary>
        /// Caches the delegate for n_ADecodeGetTriggerMode after it is first created.
        /// </summary>
        static Delegate GetADecodeGetTriggerModeHandler()
        {
            if (cb_aDecodeGetTriggerMode == null)
                cb_aDecodeGetTriggerMode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetTriggerMode);
            return cb_aDecodeGetTriggerMode;
        }

        /// <summary>
        /// Lets a managed override of aDecodeGetTriggerMode answer a call made from Java.
        /// </summary>
        static int n_ADecodeGetTriggerMode(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetTriggerMode();
        }

        /// <summary>
        /// Wrapper for aDecodeGetTriggerMode with descriptor ()I. The int comes back from Java as
        /// is.
        /// </summary>
        [Register("aDecodeGetTriggerMode", "()I", "GetADecodeGetTriggerModeHandler")]
        public virtual int ADecodeGetTriggerMode()
        {
            if (id_aDecodeGetTriggerMode == IntPtr.Zero)
                id_aDecodeGetTriggerMode = JNIEnv.GetMethodID(class_ref, "aDecodeGetTriggerMode", "()I");
            // Selects virtual or non-virtual JNI dispatch by comparing the exact runtime type with
            // ThresholdType.
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeGetTriggerMode);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetTriggerMode", "()I"));
        }

        /// <summary>
        /// Lazily builds the delegate for n_ADecodeGetTriggerTimeout and holds it in a static field
        /// so it stays alive.
        /// </summary>
        static Delegate GetADecodeGetTriggerTimeoutHandler()
        {
            if (cb_aDecodeGetTriggerTimeout == null)
                cb_aDecodeGetTriggerTimeout = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetTriggerTimeout);
            return cb_aDecodeGetTriggerTimeout;
        }

        /// <summary>
        /// Forwards the Java call to the managed ADecodeGetTriggerTimeout and passes its int back.
        /// </summary>
        static int n_ADecodeGetTriggerTimeout(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetTriggerTimeout();
        }

        /// <summary>
        /// Bound to aDecodeGetTriggerTimeout with descriptor ()I. There is no range check, so the
        /// Java return value reaches callers unchanged.
        /// </summary>
        [Register("aDecodeGetTriggerTimeout", "()I", "GetADecodeGetTriggerTimeoutHandler")]
        public virtual int ADecodeGetTriggerTimeout()
        {
            if (id_aDecodeGetTriggerTimeout == IntPtr.Zero)
                id_aDecodeGetTriggerTimeout = JNIEnv.GetMethodID(class_ref, "aDecodeGetTriggerTimeout", "()I");
            // A base call from a subclass override reaches ThresholdClass's implementation
            // non-virtually.
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeGetTriggerTimeout);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetTriggerTimeout", "()I"));
        }

        /// <summary>
        /// Builds the delegate for n_ADecodeGetVibratorEnable once and reuses it.
        /// </summary>
        static Delegate GetADecodeGetVibratorEnableHandler()
        {
            if (cb_aDecodeGetVibratorEnable == null)
                cb_aDecodeGetVibratorEnable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetVibratorEnable);
            return cb_aDecodeGetVibratorEnable;
        }

        /// <summary>
        /// Entry from Java for a managed override of aDecodeGetVibratorEnable. The peer is found
        /// without taking ownership of the handle.
        /// </summary>
        static int n_ADecodeGetVibratorEnable(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetVibratorEnable();
        }

        /// <summary>
        /// Wrapper for aDecodeGetVibratorEnable, which takes no arguments and returns an int.
        /// </summary>
        [Register("aDecodeGetVibratorEnable", "()I", "GetADecodeGetVibratorEnableHandler")]
        public virtual int ADecodeGetVibratorEnable()
        {
            if (id_aDecodeGetVibratorEnable == IntPtr.Zero)
                id_aDecodeGetVibratorEnable = JNIEnv.GetMethodID(class_ref, "aDecodeGetVibratorEnable", "()I");
            // The exact type check routes subclass calls to CallNonvirtualIntMethod.
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeGetVibratorEnable);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetVibratorEnable", "()I"));
        }

        /// <summary>
        /// Caches the delegate for n_ADecodeGetVibratorFailInterval after it is first built.
        /// </summary>
        static Delegate GetADecodeGetVibratorFailIntervalHandler()
        {
            if (cb_aDecodeGetVibratorFailInterval == null)
                cb_aDecodeGetVibratorFailInterval = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetVibratorFailInterval);
            return cb_aDecodeGetVibratorFailInterval;
        }

        /// <summary>
        /// Passes Java's call to aDecodeGetVibratorFailInterval to the managed virtual method.
        /// </summary>
        static int n_ADecodeGetVibratorFailInterval(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetVibratorFailInterval();
        }

        /// <summary>
        /// Binds aDecodeGetVibratorFailInterval with descriptor ()I. The returned int is not
        /// interpreted here.
        /// </summary>
        [Register("aDecodeGetVibratorFailInterval", "()I", "GetADecodeGetVibratorFailIntervalHandler")]
        public virtual int ADecodeGetVibratorFailInterval()
        {
            if (id_aDecodeGetVibratorFailInterval == IntPtr.Zero)
                id_aDecodeGetVibratorFailInterval = JNIEnv.GetMethodID(class_ref, "aDecodeGetVibratorFailInterval", "()I");
            // Direct virtual call for ThresholdType instances, non-virtual call through
            // ThresholdClass for subclasses.
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeGetVibratorFailInterval);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetVibratorFailInterval", "()I"));
        }

        /// <summary>
        /// Creates and keeps the delegate for n_ADecodeGetVibratorSuccessInterval.
        /// </summary>
        static Delegate GetADecodeGetVibratorSuccessIntervalHandler()
        {
            if (cb_aDecodeGetVibratorSuccessInterval == null)
                cb_aDecodeGetVibratorSuccessInterval = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeGetVibratorSuccessInterval);
            return cb_aDecodeGetVibratorSuccessInterval;
        }

        /// <summary>
        /// Returns a managed override's result for aDecodeGetVibratorSuccessInterval to Java.
        /// </summary>
        static int n_ADecodeGetVibratorSuccessInterval(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetVibratorSuccessInterval();
        }

        /// <summary>
        /// Wrapper for aDecodeGetVibratorSuccessInterval with descriptor ()I. The value is passed
        /// through unchanged.
        /// </summary>
        [Register("aDecodeGetVibratorSuccessInterval", "()I", "GetADecodeGetVibratorSuccessIntervalHandler")]
        public virtual int ADecodeGetVibratorSuccessInterval()
        {
            if (id_aDecodeGetVibratorSuccessInterval == IntPtr.Zero)
                id_aDecodeGetVibratorSuccessInterval = JNIEnv.GetMethodID(class_ref, "aDecodeGetVibratorSuccessInterval", "()I");
            // Same rule as the other getters, which keeps base calls from overrides out of
            // recursion.
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeGetVibratorSuccessInterval);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeGetVibratorSuccessInterval", "()I"));
        }

        /// <summary>
        /// This handler casts to a delegate type that carries one extra reference argument,
        /// matching n_ADecodeImageCapture_arrayB's byte-array parameter.
        /// </summary>
        static Delegate GetADecodeImageCapture_arrayBHandler()
        {
            if (cb_aDecodeImageCapture_arrayB == null)
                cb_aDecodeImageCapture_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_ADecodeImageCapture_arrayB);
            return cb_aDecodeImageCapture_arrayB;
        }

        /// <summary>
        /// Called from Java when a C# subclass overrides aDecodeImageCapture. The Java byte array
        /// is copied into a managed array, handed to the override, and then written back.
        /// </summary>
        static int n_ADecodeImageCapture_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray makes a managed copy. Changes the override makes to p0 do not reach the
            // Java array until they are copied back below.
            byte[] p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.ADecodeImageCapture(p0);
            // The copy-back lets Java see bytes the managed override wrote into the buffer. It is
            // skipped when p0 is null.
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
            return __ret;
        }

        /// <summary>
        /// Descriptor ([B)I: takes a Java byte array and returns an int. The buffer works as input
        /// and output because its contents are copied back after the call.
        /// </summary>
        [Register("aDecodeImageCapture", "([B)I", "GetADecodeImageCapture_arrayBHandler")]
        public virtual unsafe int ADecodeImageCapture(byte[] p0)
        {
            if (id_aDecodeImageCapture_arrayB == IntPtr.Zero)
                id_aDecodeImageCapture_arrayB = JNIEnv.GetMethodID(class_ref, "aDecodeImageCapture", "([B)I");
            // The managed bytes are copied into a new Java array held as a local reference. That
            // reference is released in the finally block.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            // The try/finally makes sure the copy-back and the release of native_p0 also happen
            // when the JNI call throws.
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                int __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageCapture_arrayB, __args);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageCapture", "([B)I"), __args);
                // The return value is captured first, so the finally block's copy-back runs before
                // the caller receives it.
                return __ret;
            }
            finally
            {
                // When p0 is null, both the copy-back and DeleteLocalRef are skipped.
                if (p0 != null)
                {
                    // Copies any bytes Java wrote into the Java array back into the caller's p0.
                    // This has to come before DeleteLocalRef, which makes native_p0 unusable.
                    JNIEnv.CopyArray(native_p0, p0);
                    // Releases the local reference. Without it, repeated calls on the same thread
                    // would pile up local references until the native frame returns.
                    JNIEnv.DeleteLocalRef(native_p0);
                }
                // Keeps the managed array alive until the JNI work on it has finished.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// The handler carries the Obsolete attribute like its deprecated Java method. It still
        /// builds and caches the delegate for n_ADecodeImageCaptureGetHeight.
        /// </summary>
        [global::System.ObsoleteAttribute]
        static Delegate GetADecodeImageCaptureGetHeightHandler()
        {
            if (cb_aDecodeImageCaptureGetHeight == null)
                cb_aDecodeImageCaptureGetHeight = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeImageCaptureGetHeight);
            return cb_aDecodeImageCaptureGetHeight;
        }

        /// <summary>
        /// Callback for overrides of the deprecated aDecodeImageCaptureGetHeight. It is marked
        /// Obsolete to match.
        /// </summary>
        [global::System.ObsoleteAttribute]
        static int n_ADecodeImageCaptureGetHeight(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeImageCaptureGetHeight();
        }

        [global::System.ObsoleteAttribute("deprecated")]
        [Register("aDecodeImageCaptureGetHeight", "()I", "GetADecodeImageCaptureGetHeightHandler")]
        public virtual int ADecodeImageCaptureGetHeight()
        {
            if (id_aDecodeImageCaptureGetHeight == IntPtr.Zero)
                id_aDecodeImageCaptureGetHeight = JNIEnv.GetMethodID(class_ref, "aDecodeImageCaptureGetHeight", "()I");
            // Follows the same exact-type dispatch as the non-deprecated getters.
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageCaptureGetHeight);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageCaptureGetHeight", "()I"));
        }

        /// <summary>
        /// Obsolete handler that caches the delegate for n_ADecodeImageCaptureGetWidth.
        /// </summary>
        [global::System.ObsoleteAttribute]
        static Delegate GetADecodeImageCaptureGetWidthHandler()
        {
            if (cb_aDecodeImageCaptureGetWidth == null)
                cb_aDecodeImageCaptureGetWidth = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeImageCaptureGetWidth);
            return cb_aDecodeImageCaptureGetWidth;
        }

        /// <summary>
        /// Forwards Java's call to the deprecated width getter on a managed override.
        /// </summary>
        [global::System.ObsoleteAttribute]
        static int n_ADecodeImageCaptureGetWidth(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeImageCaptureGetWidth();
        }

        /// <summary>
        /// Deprecated binding for aDecodeImageCaptureGetWidth with descriptor ()I. Calls still
        /// reach Java normally.
        /// </summary>
        [global::System.ObsoleteAttribute("deprecated")]
        [Register("aDecodeImageCaptureGetWidth", "()I", "GetADecodeImageCaptureGetWidthHandler")]
        public virtual int ADecodeImageCaptureGetWidth()
        {
            if (id_aDecodeImageCaptureGetWidth == IntPtr.Zero)
                id_aDecodeImageCaptureGetWidth = JNIEnv.GetMethodID(class_ref, "aDecodeImageCaptureGetWidth", "()I");
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageCaptureGetWidth);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageCaptureGetWidth", "()I"));
        }

        /// <summary>
        /// Builds the delegate for n_ADecodeImageGetLightMode once and keeps it referenced.
        /// </summary>
        static Delegate GetADecodeImageGetLightModeHandler()
        {
            if (cb_aDecodeImageGetLightMode == null)
                cb_aDecodeImageGetLightMode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeImageGetLightMode);
            return cb_aDecodeImageGetLightMode;
        }

        /// <summary>
        /// Returns a managed override's light-mode value to Java.
        /// </summary>
        static int n_ADecodeImageGetLightMode(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeImageGetLightMode();
        }

        /// <summary>
        /// Getter half of the light-mode pair. It reads from Java what ADecodeImageSetLightMode
        /// passes to Java, and neither wrapper checks the int.
        /// </summary>
        [Register("aDecodeImageGetLightMode", "()I", "GetADecodeImageGetLightModeHandler")]
        public virtual int ADecodeImageGetLightMode()
        {
            if (id_aDecodeImageGetLightMode == IntPtr.Zero)
                id_aDecodeImageGetLightMode = JNIEnv.GetMethodID(class_ref, "aDecodeImageGetLightMode", "()I");
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageGetLightMode);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageGetLightMode", "()I"));
        }

        /// <summary>
        /// The cached delegate's type matches n_ADecodeImageSetLightMode_I, which takes one int and
        /// returns nothing.
        /// </summary>
        static Delegate GetADecodeImageSetLightMode_IHandler()
        {
            if (cb_aDecodeImageSetLightMode_I == null)
                cb_aDecodeImageSetLightMode_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeImageSetLightMode_I);
            return cb_aDecodeImageSetLightMode_I;
        }

        /// <summary>
        /// Java calls this when a C# subclass overrides aDecodeImageSetLightMode. The int arrives
        /// already converted, so no handle lookup is needed for it.
        /// </summary>
        static void n_ADecodeImageSetLightMode_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeImageSetLightMode(p0);
        }

        /// <summary>
        /// Descriptor (I)V: one int argument and no result. The value goes to Java unchanged, with
        /// no validation here.
        /// </summary>
        [Register("aDecodeImageSetLightMode", "(I)V", "GetADecodeImageSetLightMode_IHandler")]
        public virtual unsafe void ADecodeImageSetLightMode(int p0)
        {
            if (id_aDecodeImageSetLightMode_I == IntPtr.Zero)
                id_aDecodeImageSetLightMode_I = JNIEnv.GetMethodID(class_ref, "aDecodeImageSetLightMode", "(I)V");
            // A single stack-allocated JValue carries the int. It needs no KeepAlive because it is
            // not a managed object.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageSetLightMode_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageSetLightMode", "(I)V"), __args);
        }

        /// <summary>
        /// Obsolete handler that caches the delegate for n_ADecodeImageStreamGetHeight.
        /// </summary>
        [global::System.ObsoleteAttribute]
        static Delegate GetADecodeImageStreamGetHeightHandler()
        {
            if (cb_aDecodeImageStreamGetHeight == null)
                cb_aDecodeImageStreamGetHeight = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeImageStreamGetHeight);
            return cb_aDecodeImageStreamGetHeight;
        }

        /// <summary>
        /// Passes Java's call to the deprecated stream-height getter on a managed override.
        /// </summary>
        [global::System.ObsoleteAttribute]
        static int n_ADecodeImageStreamGetHeight(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeImageStreamGetHeight();
        }

        /// <summary>
        /// Deprecated binding for aDecodeImageStreamGetHeight with descriptor ()I. It works like
        /// the other int getters.
        /// </summary>
        [global::System.ObsoleteAttribute("deprecated")]
        [Register("aDecodeImageStreamGetHeight", "()I", "GetADecodeImageStreamGetHeightHandler")]
        public virtual int ADecodeImageStreamGetHeight()
        {
            if (id_aDecodeImageStreamGetHeight == IntPtr.Zero)
                id_aDecodeImageStreamGetHeight = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamGetHeight", "()I");
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageStreamGetHeight);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageStreamGetHeight", "()I"));
        }

        /// <summary>
        /// Obsolete handler that lazily builds the delegate for n_ADecodeImageStreamGetWidth.
        /// </summary>
        [global::System.ObsoleteAttribute]
        static Delegate GetADecodeImageStreamGetWidthHandler()
        {
            if (cb_aDecodeImageStreamGetWidth == null)
                cb_aDecodeImageStreamGetWidth = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ADecodeImageStreamGetWidth);
            return cb_aDecodeImageStreamGetWidth;
        }

        /// <summary>
        /// Returns a managed override's deprecated stream width to Java.
        /// </summary>
        [global::System.ObsoleteAttribute]
        static int n_ADecodeImageStreamGetWidth(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeImageStreamGetWidth();
        }

        /// <summary>
        /// Deprecated binding for aDecodeImageStreamGetWidth. Its dispatch is the same as for the
        /// image-capture width getter.
        /// </summary>
        [global::System.ObsoleteAttribute("deprecated")]
        [Register("aDecodeImageStreamGetWidth", "()I", "GetADecodeImageStreamGetWidthHandler")]
        public virtual int ADecodeImageStreamGetWidth()
        {
            if (id_aDecodeImageStreamGetWidth == IntPtr.Zero)
                id_aDecodeImageStreamGetWidth = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamGetWidth", "()I");
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageStreamGetWidth);
            else
                return JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageStreamGetWidth", "()I"));
        }

        /// <summary>
        /// The delegate type used here returns a boolean, matching n_ADecodeImageStreamInit.
        /// </summary>
        static Delegate GetADecodeImageStreamInitHandler()
        {
            if (cb_aDecodeImageStreamInit == null)
                cb_aDecodeImageStreamInit = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_ADecodeImageStreamInit);
            return cb_aDecodeImageStreamInit;
        }

        /// <summary>
        /// Passes the override's bool result back to Java for aDecodeImageStreamInit.
        /// </summary>
        static bool n_ADecodeImageStreamInit(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeImageStreamInit();
        }

        /// <summary>
        /// Descriptor ()Z: no arguments and a Java boolean result, which the boolean JNI call
        /// functions return as a C# bool.
        /// </summary>
        [Register("aDecodeImageStreamInit", "()Z", "GetADecodeImageStreamInitHandler")]
        public virtual bool ADecodeImageStreamInit()
        {
            if (id_aDecodeImageStreamInit == IntPtr.Zero)
                id_aDecodeImageStreamInit = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamInit", "()Z");
            // Exact-type check: boolean JNI calls are made virtually for ThresholdType and
            // non-virtually through ThresholdClass for subclasses.
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageStreamInit);
            else
                return JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageStreamInit", "()Z"));
        }

        /// <summary>
        /// Lazily creates and caches the delegate for
        /// n_ADecodeImageStreamInitEx_Landroid_graphics_Rect_I, which is then reused for every
        /// registration.
        /// </summary>
        static Delegate GetADecodeImageStreamInitEx_Landroid_graphics_Rect_IHandler()
        {
            if (cb_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I == null)
                cb_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_Z)n_ADecodeImageStreamInitEx_Landroid_graphics_Rect_I);
            return cb_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I;
        }
    }
}
