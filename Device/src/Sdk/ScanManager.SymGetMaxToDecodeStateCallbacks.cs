/*
 * Exposes a set of Java methods of the device.sdk ScanManager class to managed code through JNI,
 * and lets Java calls to those methods reach managed overrides. Each public virtual method looks
 * up its Java method ID once and caches it in a static field. It then packs its arguments into a
 * stack-allocated JValue array and calls into Java, using a virtual call for the bound type itself
 * and a nonvirtual call on ThresholdClass for managed subclasses. For calls coming from Java, the
 * Get...Handler connectors lazily build and cache a delegate to a static n_ method, which recovers
 * the managed ScanManager from the JNI handle and calls the public virtual method, so a managed
 * override runs. The Register attributes pair each Java name and signature with its connector.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Device.Sdk
{
    public partial class ScanManager : global::Java.Lang.Object
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymGetMax' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("aDecodeSymGetMax", "(I)I", "GetADecodeSymGetMax_IHandler")]
        public virtual unsafe int ADecodeSymGetMax(int p0)
        {
            // The method ID is resolved once against class_ref and kept in a static field shared
            // by every instance, with zero meaning not yet resolved. The signature "(I)I" (one int
            // in, int out) must match the Java method exactly for the lookup to find it.
            if (id_aDecodeSymGetMax_I == IntPtr.Zero)
                id_aDecodeSymGetMax_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetMax", "(I)I");

            // stackalloc keeps the argument array off the heap, and it stays valid until this
            // method returns, which covers the synchronous JNI call below. Slot 0 carries p0, and
            // slot order must follow the Java parameter order.
            var __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);

            // An instance whose exact runtime type is the bound type takes a virtual call, so Java
            // dispatches normally. A managed subclass reaches this code mainly as
            // base.ADecodeSymGetMax from its override. There, a virtual call would route back
            // through the Java peer into that same override, so a nonvirtual call on
            // ThresholdClass reaches the Java implementation instead. That branch resolves its
            // method ID on every call rather than caching it.
            if (GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(Handle, id_aDecodeSymGetMax_I, __args);
            else
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymGetMax", "(I)I"), __args);
        }

        /// <summary>
        /// This is the connector named in the Register attribute of ADecodeSymGetMin, and it
        /// supplies the delegate bound as the Java native method. Keeping the delegate in the
        /// static cb_ field creates it once and keeps it reachable, so the garbage collector cannot
        /// reclaim a delegate that native code still points to.
        /// </summary>
        static Delegate GetADecodeSymGetMin_IHandler()
        {
            if (cb_aDecodeSymGetMin_I == null)
                cb_aDecodeSymGetMin_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_ADecodeSymGetMin_I);
            return cb_aDecodeSymGetMin_I;
        }

        /// <summary>
        /// Entry point for calls arriving from Java. The JNI handle for this object is borrowed
        /// (DoNotTransfer), so it is not released here. GetObject returns the managed peer, and the
        /// virtual call reaches a managed override when one exists.
        /// </summary>
        static int n_ADecodeSymGetMin_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeSymGetMin(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymGetMin' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("aDecodeSymGetMin", "(I)I", "GetADecodeSymGetMin_IHandler")]
        public virtual unsafe int ADecodeSymGetMin(int p0)
        {
            // Each wrapper keeps its own ID field. If the Java name or signature changes, the
            // Register attribute, this lookup and the nonvirtual lookup below must all be updated
            // together.
            if (id_aDecodeSymGetMin_I == IntPtr.Zero)
                id_aDecodeSymGetMin_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetMin", "(I)I");

            var __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);

            // Example: a ScanManager instance created directly takes the CallIntMethod branch. An
            // instance of a managed class deriving from ScanManager takes the
            // CallNonvirtualIntMethod branch against ThresholdClass.
            if (GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(Handle, id_aDecodeSymGetMin_I, __args);
            else
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymGetMin", "(I)I"), __args);
        }

        /// <summary>
        /// _JniMarshal_PPI_I describes the native shape: two pointers (the JNI environment and
        /// this), one int in, int out. This matches the parameter list of
        /// n_ADecodeSymGetMinMaxEnable_I.
        /// </summary>
        static Delegate GetADecodeSymGetMinMaxEnable_IHandler()
        {
            if (cb_aDecodeSymGetMinMaxEnable_I == null)
                cb_aDecodeSymGetMinMaxEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_ADecodeSymGetMinMaxEnable_I);
            return cb_aDecodeSymGetMinMaxEnable_I;
        }

        /// <summary>
        /// jnienv is the calling thread's JNI environment pointer and is passed on to GetObject.
        /// The int returned by the managed method goes straight back to Java unchanged.
        /// </summary>
        static int n_ADecodeSymGetMinMaxEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeSymGetMinMaxEnable(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymGetMinMaxEnable' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("aDecodeSymGetMinMaxEnable", "(I)I", "GetADecodeSymGetMinMaxEnable_IHandler")]
        public virtual unsafe int ADecodeSymGetMinMaxEnable(int p0)
        {
            // The wrapper adds no checks of its own: p0 passes through as given, and the int
            // result is whatever the Java method returns.
            if (id_aDecodeSymGetMinMaxEnable_I == IntPtr.Zero)
                id_aDecodeSymGetMinMaxEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetMinMaxEnable", "(I)I");

            var __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);

            if (GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(Handle, id_aDecodeSymGetMinMaxEnable_I, __args);
            else
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymGetMinMaxEnable", "(I)I"), __args);
        }

        /// <summary>
        /// _JniMarshal_PPI_L is used because the Java method returns an object, a String, which
        /// crosses JNI as a reference pointer rather than as a primitive.
        /// </summary>
        static Delegate GetADecodeSymGetName_IHandler()
        {
            if (cb_aDecodeSymGetName_I == null)
                cb_aDecodeSymGetName_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_ADecodeSymGetName_I);
            return cb_aDecodeSymGetName_I;
        }

        static IntPtr n_ADecodeSymGetName_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JNIEnv.NewString turns the managed result into a Java String reference, and that raw
            // pointer becomes the native method's return value to Java.
            return JNIEnv.NewString(__this.ADecodeSymGetName(p0));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymGetName' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("aDecodeSymGetName", "(I)Ljava/lang/String;", "GetADecodeSymGetName_IHandler")]
        public virtual unsafe string ADecodeSymGetName(int p0)
        {
            // The signature "(I)Ljava/lang/String;" means int in and java.lang.String out. The
            // class path and trailing semicolon are part of the required form.
            if (id_aDecodeSymGetName_I == IntPtr.Zero)
                id_aDecodeSymGetName_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetName", "(I)Ljava/lang/String;");

            var __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);

            // CallObjectMethod returns a JNI local reference. TransferLocalRef hands ownership to
            // GetString, which converts the reference to a managed string and releases it, so
            // repeated calls do not accumulate local references.
            if (GetType() == ThresholdType)
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_aDecodeSymGetName_I, __args), JniHandleOwnership.TransferLocalRef);
            else
                return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymGetName", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// The delegate is created on the first request and reused afterwards, since
        /// cb_aDecodeSymGetRangeMax_I stays non-null once set.
        /// </summary>
        static Delegate GetADecodeSymGetRangeMax_IHandler()
        {
            if (cb_aDecodeSymGetRangeMax_I == null)
                cb_aDecodeSymGetRangeMax_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_ADecodeSymGetRangeMax_I);
            return cb_aDecodeSymGetRangeMax_I;
        }

        /// <summary>
        /// Dispatches the Java call to the managed ADecodeSymGetRangeMax through the recovered
        /// peer, so a subclass override receives p0 unchanged.
        /// </summary>
        static int n_ADecodeSymGetRangeMax_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeSymGetRangeMax(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymGetRangeMax' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("aDecodeSymGetRangeMax", "(I)I", "GetADecodeSymGetRangeMax_IHandler")]
        public virtual unsafe int ADecodeSymGetRangeMax(int p0)
        {
            // Resolved once per process, because the static ID field survives across instances.
            // Later calls skip GetMethodID entirely.
            if (id_aDecodeSymGetRangeMax_I == IntPtr.Zero)
                id_aDecodeSymGetRangeMax_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetRangeMax", "(I)I");

            var __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);

            // The threshold check gives the same virtual-or-nonvirtual split as the other
            // wrappers, keeping a managed override from calling itself through Java.
            if (GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(Handle, id_aDecodeSymGetRangeMax_I, __args);
            else
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymGetRangeMax", "(I)I"), __args);
        }

        /// <summary>
        /// This connector works the same way as the others, with its own static cb_ field, so each
        /// Java native method has exactly one cached delegate.
        /// </summary>
        static Delegate GetADecodeSymGetRangeMin_IHandler()
        {
            if (cb_aDecodeSymGetRangeMin_I == null)
                cb_aDecodeSymGetRangeMin_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_ADecodeSymGetRangeMin_I);
            return cb_aDecodeSymGetRangeMin_I;
        }

        /// <summary>
        /// Borrowed handle, as with every n_ method here: the managed side never frees
        /// native__this.
        /// </summary>
        static int n_ADecodeSymGetRangeMin_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeSymGetRangeMin(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymGetRangeMin' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("aDecodeSymGetRangeMin", "(I)I", "GetADecodeSymGetRangeMin_IHandler")]
        public virtual unsafe int ADecodeSymGetRangeMin(int p0)
        {
            // The ID lookup uses the exact Java name aDecodeSymGetRangeMin. The managed name
            // differs only in case, and the Register attribute carries that mapping.
            if (id_aDecodeSymGetRangeMin_I == IntPtr.Zero)
                id_aDecodeSymGetRangeMin_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetRangeMin", "(I)I");

            var __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);

            // The cached ID is used only on the virtual branch. The nonvirtual branch asks
            // ThresholdClass for its own ID each time.
            if (GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(Handle, id_aDecodeSymGetRangeMin_I, __args);
            else
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymGetRangeMin", "(I)I"), __args);
        }

        /// <summary>
        /// The connector wraps n_ADecodeSymGetRedundancy_I in a _JniMarshal_PPI_I delegate, int in
        /// and int out, like the other int getters in this group.
        /// </summary>
        static Delegate GetADecodeSymGetRedundancy_IHandler()
        {
            if (cb_aDecodeSymGetRedundancy_I == null)
                cb_aDecodeSymGetRedundancy_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_ADecodeSymGetRedundancy_I);
            return cb_aDecodeSymGetRedundancy_I;
        }

        /// <summary>
        /// Returns the managed result as-is. No conversion is needed because a JNI int and a C# int
        /// are both 32-bit signed.
        /// </summary>
        static int n_ADecodeSymGetRedundancy_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeSymGetRedundancy(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymGetRedundancy' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("aDecodeSymGetRedundancy", "(I)I", "GetADecodeSymGetRedundancy_IHandler")]
        public virtual unsafe int ADecodeSymGetRedundancy(int p0)
        {
            // Same "(I)I" shape as the other getters, so only the method name tells these lookups
            // apart.
            if (id_aDecodeSymGetRedundancy_I == IntPtr.Zero)
                id_aDecodeSymGetRedundancy_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetRedundancy", "(I)I");

            var __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);

            // For a plain ScanManager the Java method is called virtually. For subclasses, the
            // call is pinned to ThresholdClass's version.
            if (GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(Handle, id_aDecodeSymGetRedundancy_I, __args);
            else
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymGetRedundancy", "(I)I"), __args);
        }

        /// <summary>
        /// _JniMarshal_PPI_C returns C, the JNI char. That is a 16-bit UTF-16 code unit, like the
        /// C# char, so the value crosses without conversion.
        /// </summary>
        static Delegate GetADecodeSymGetSymId_IHandler()
        {
            if (cb_aDecodeSymGetSymId_I == null)
                cb_aDecodeSymGetSymId_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_C)n_ADecodeSymGetSymId_I);
            return cb_aDecodeSymGetSymId_I;
        }

        static char n_ADecodeSymGetSymId_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeSymGetSymId(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymGetSymId' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("aDecodeSymGetSymId", "(I)C", "GetADecodeSymGetSymId_IHandler")]
        public virtual unsafe char ADecodeSymGetSymId(int p0)
        {
            // The signature "(I)C" must use C for char. CallCharMethod below reads the result as a
            // 16-bit value.
            if (id_aDecodeSymGetSymId_I == IntPtr.Zero)
                id_aDecodeSymGetSymId_I = JNIEnv.GetMethodID(class_ref, "aDecodeSymGetSymId", "(I)C");

            var __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);

            if (GetType() == ThresholdType)
                return JNIEnv.CallCharMethod(Handle, id_aDecodeSymGetSymId_I, __args);
            else
                return JNIEnv.CallNonvirtualCharMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymGetSymId", "(I)C"), __args);
        }

        /// <summary>
        /// _JniMarshal_PPII_V describes two ints in and nothing returned, matching
        /// n_ADecodeSymSetEnable_II.
        /// </summary>
        static Delegate GetADecodeSymSetEnable_IIHandler()
        {
            if (cb_aDecodeSymSetEnable_II == null)
                cb_aDecodeSymSetEnable_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_V)n_ADecodeSymSetEnable_II);
            return cb_aDecodeSymSetEnable_II;
        }

        /// <summary>
        /// A void entry point: the managed call runs for its effect only, and Java receives no
        /// value back.
        /// </summary>
        static void n_ADecodeSymSetEnable_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSymSetEnable(p0, p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymSetEnable' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("aDecodeSymSetEnable", "(II)V", "GetADecodeSymSetEnable_IIHandler")]
        public virtual unsafe void ADecodeSymSetEnable(int p0, int p1)
        {
            // The signature "(II)V" means two int parameters and a void return.
            if (id_aDecodeSymSetEnable_II == IntPtr.Zero)
                id_aDecodeSymSetEnable_II = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetEnable", "(II)V");

            // Two slots, with p0 in slot 0 and p1 in slot 1. Both are ints, so swapping them would
            // pass the values to the wrong Java parameters with no type error.
            var __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);

            // With no result, each branch is a plain statement instead of a return. The split
            // between virtual and nonvirtual is the same as in the getters.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSymSetEnable_II, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymSetEnable", "(II)V"), __args);
        }

        /// <summary>
        /// _JniMarshal_PPIII_V describes three ints in and void out, matching
        /// n_ADecodeSymSetLocalPropEnable_III.
        /// </summary>
        static Delegate GetADecodeSymSetLocalPropEnable_IIIHandler()
        {
            if (cb_aDecodeSymSetLocalPropEnable_III == null)
                cb_aDecodeSymSetLocalPropEnable_III = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIII_V)n_ADecodeSymSetLocalPropEnable_III);
            return cb_aDecodeSymSetLocalPropEnable_III;
        }

        /// <summary>
        /// Forwards all three ints, in their original order, to the managed method.
        /// </summary>
        static void n_ADecodeSymSetLocalPropEnable_III(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSymSetLocalPropEnable(p0, p1, p2);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymSetLocalPropEnable' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("aDecodeSymSetLocalPropEnable", "(III)V", "GetADecodeSymSetLocalPropEnable_IIIHandler")]
        public virtual unsafe void ADecodeSymSetLocalPropEnable(int p0, int p1, int p2)
        {
            if (id_aDecodeSymSetLocalPropEnable_III == IntPtr.Zero)
                id_aDecodeSymSetLocalPropEnable_III = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetLocalPropEnable", "(III)V");

            // One slot per int parameter, in Java parameter order: p0, p1, p2 go into slots 0, 1,
            // 2.
            var __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSymSetLocalPropEnable_III, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymSetLocalPropEnable", "(III)V"), __args);
        }

        /// <summary>
        /// Cached delegate for the Java native method aDecodeSymSetMax, which takes two int
        /// arguments.
        /// </summary>
        static Delegate GetADecodeSymSetMax_IIHandler()
        {
            if (cb_aDecodeSymSetMax_II == null)
                cb_aDecodeSymSetMax_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_V)n_ADecodeSymSetMax_II);
            return cb_aDecodeSymSetMax_II;
        }

        /// <summary>
        /// Recovers the peer and forwards both ints to ADecodeSymSetMax, so an override sees the
        /// same values Java passed.
        /// </summary>
        static void n_ADecodeSymSetMax_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSymSetMax(p0, p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymSetMax' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("aDecodeSymSetMax", "(II)V", "GetADecodeSymSetMax_IIHandler")]
        public virtual unsafe void ADecodeSymSetMax(int p0, int p1)
        {
            // Cached on the first call. A zero ID field forces the lookup, and every later call
            // reuses the stored ID.
            if (id_aDecodeSymSetMax_II == IntPtr.Zero)
                id_aDecodeSymSetMax_II = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetMax", "(II)V");

            // Example: ADecodeSymSetMax(3, 7) fills slot 0 with 3 and slot 1 with 7, and Java
            // receives them as its first and second int.
            var __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSymSetMax_II, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymSetMax", "(II)V"), __args);
        }

        /// <summary>
        /// The connector for aDecodeSymSetMin has the same two-int, void shape as the one for
        /// aDecodeSymSetMax.
        /// </summary>
        static Delegate GetADecodeSymSetMin_IIHandler()
        {
            if (cb_aDecodeSymSetMin_II == null)
                cb_aDecodeSymSetMin_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_V)n_ADecodeSymSetMin_II);
            return cb_aDecodeSymSetMin_II;
        }

        /// <summary>
        /// The handle is borrowed, and the managed ADecodeSymSetMin runs with the Java arguments
        /// unchanged.
        /// </summary>
        static void n_ADecodeSymSetMin_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSymSetMin(p0, p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymSetMin' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("aDecodeSymSetMin", "(II)V", "GetADecodeSymSetMin_IIHandler")]
        public virtual unsafe void ADecodeSymSetMin(int p0, int p1)
        {
            // The signature "(II)V" must match the Java method for GetMethodID to resolve it.
            if (id_aDecodeSymSetMin_II == IntPtr.Zero)
                id_aDecodeSymSetMin_II = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetMin", "(II)V");

            var __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);

            // A managed subclass calling base.ADecodeSymSetMin lands in the nonvirtual branch and
            // reaches the Java implementation.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSymSetMin_II, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymSetMin", "(II)V"), __args);
        }

        /// <summary>
        /// The delegate stays referenced from cb_aDecodeSymSetRedundancy_II for as long as the
        /// class is loaded, which keeps the native binding valid.
        /// </summary>
        static Delegate GetADecodeSymSetRedundancy_IIHandler()
        {
            if (cb_aDecodeSymSetRedundancy_II == null)
                cb_aDecodeSymSetRedundancy_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_V)n_ADecodeSymSetRedundancy_II);
            return cb_aDecodeSymSetRedundancy_II;
        }

        /// <summary>
        /// Forwards the two ints to ADecodeSymSetRedundancy on the managed peer.
        /// </summary>
        static void n_ADecodeSymSetRedundancy_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSymSetRedundancy(p0, p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymSetRedundancy' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("aDecodeSymSetRedundancy", "(II)V", "GetADecodeSymSetRedundancy_IIHandler")]
        public virtual unsafe void ADecodeSymSetRedundancy(int p0, int p1)
        {
            // As with the matching getter, only the Java method name distinguishes this lookup
            // from the other two-int setters.
            if (id_aDecodeSymSetRedundancy_II == IntPtr.Zero)
                id_aDecodeSymSetRedundancy_II = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetRedundancy", "(II)V");

            // Two int slots in Java parameter order: p0 first, then p1.
            var __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSymSetRedundancy_II, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymSetRedundancy", "(II)V"), __args);
        }

        /// <summary>
        /// _JniMarshal_PPIC_V describes an int and a char in, void out.
        /// </summary>
        static Delegate GetADecodeSymSetSymId_ICHandler()
        {
            if (cb_aDecodeSymSetSymId_IC == null)
                cb_aDecodeSymSetSymId_IC = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIC_V)n_ADecodeSymSetSymId_IC);
            return cb_aDecodeSymSetSymId_IC;
        }

        /// <summary>
        /// Java passes its char as a 16-bit value, which is handed to the managed method together
        /// with p0.
        /// </summary>
        static void n_ADecodeSymSetSymId_IC(IntPtr jnienv, IntPtr native__this, int p0, char p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSymSetSymId(p0, (char)p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSymSetSymId' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='char']]"
        [global::Android.Runtime.Register("aDecodeSymSetSymId", "(IC)V", "GetADecodeSymSetSymId_ICHandler")]
        public virtual unsafe void ADecodeSymSetSymId(int p0, char p1)
        {
            if (id_aDecodeSymSetSymId_IC == IntPtr.Zero)
                id_aDecodeSymSetSymId_IC = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetSymId", "(IC)V");

            var __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            // The char constructor of JValue fills the char field, which matches the C in the
            // signature.
            __args[1] = new JValue(p1);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSymSetSymId_IC, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSymSetSymId", "(IC)V"), __args);
        }

        /// <summary>
        /// _JniMarshal_PPL_Z describes one object reference in and a boolean (Z) out.
        /// </summary>
        static Delegate GetARegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_Handler()
        {
            if (cb_aRegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_ == null)
                cb_aRegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_ARegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_);
            return cb_aRegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_;
        }

        static bool n_ARegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Both handles are borrowed. The ScanManager peer and, on the next line, the callback
            // argument are looked up with DoNotTransfer, so neither JNI reference is released
            // here.
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Maps the Java callback reference to its managed DecodeStateCallback wrapper before
            // the managed method sees it.
            var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.DecodeStateCallback>(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.ARegisterDecodeStateCallback(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aRegisterDecodeStateCallback' and count(parameter)=1 and parameter[1][@type='device.common.DecodeStateCallback']]"
        [global::Android.Runtime.Register("aRegisterDecodeStateCallback", "(Ldevice/common/DecodeStateCallback;)Z", "GetARegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_Handler")]
        public virtual unsafe bool ARegisterDecodeStateCallback(global::Device.Common.DecodeStateCallback p0)
        {
            // The signature names the parameter by its Java class path,
            // device/common/DecodeStateCallback, and uses Z for the boolean result.
            if (id_aRegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_ == IntPtr.Zero)
                id_aRegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_ = JNIEnv.GetMethodID(class_ref, "aRegisterDecodeStateCallback", "(Ldevice/common/DecodeStateCallback;)Z");

            var __args = stackalloc JValue[1];
            // JValue takes the callback's Java handle, not the managed object, so only the Java
            // peer crosses into the JVM.
            __args[0] = new JValue(p0);
            // The result is stored first rather than returned directly, so GC.KeepAlive can run
            // after the JNI call completes.
            var __rm = GetType() == ThresholdType ?
                JNIEnv.CallBooleanMethod(Handle, id_aRegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_, __args) :
                JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aRegisterDecodeStateCallback", "(Ldevice/common/DecodeStateCallback;)Z"), __args);
            // Keeps p0 reachable until after the call. Otherwise the collector could finalize the
            // managed wrapper and release its Java handle while that handle is still in __args.
            GC.KeepAlive(p0);
            return __rm;
        }

        /// <summary>
        /// The connector for aUnregisterDecodeStateCallback uses the same object-in, boolean-out
        /// delegate shape as the registration connector.
        /// </summary>
        static Delegate GetAUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_Handler()
        {
            if (cb_aUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_ == null)
                cb_aUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_AUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_);
            return cb_aUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_;
        }

        /// <summary>
        /// Entry point for Java calls; it resolves both the ScanManager and the callback from
        /// borrowed handles before forwarding.
        /// </summary>
        static bool n_AUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.DecodeStateCallback>(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.AUnregisterDecodeStateCallback(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aUnregisterDecodeStateCallback' and count(parameter)=1 and parameter[1][@type='device.common.DecodeStateCallback']]"
        [global::Android.Runtime.Register("aUnregisterDecodeStateCallback", "(Ldevice/common/DecodeStateCallback;)Z", "GetAUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_Handler")]
        public virtual unsafe bool AUnregisterDecodeStateCallback(global::Device.Common.DecodeStateCallback p0)
        {
            // The ID is cached separately from the registration method, although both methods
            // share the same signature.
            if (id_aUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_ == IntPtr.Zero)
                id_aUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_ = JNIEnv.GetMethodID(class_ref, "aUnregisterDecodeStateCallback", "(Ldevice/common/DecodeStateCallback;)Z");

            var __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // The boolean from Java is held in __rm so the keep-alive below still runs after the
            // call on either branch.
            var __rm = GetType() == ThresholdType ?
                JNIEnv.CallBooleanMethod(Handle, id_aUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_, __args) :
                JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aUnregisterDecodeStateCallback", "(Ldevice/common/DecodeStateCallback;)Z"), __args);
            // Ensures the handle in __args stays valid for the whole JNI call, since it remains
            // valid only while p0 is reachable.
            GC.KeepAlive(p0);
            return __rm;
        }
    }
}
