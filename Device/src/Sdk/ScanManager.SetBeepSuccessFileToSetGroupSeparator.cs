/*
 * Exposes a group of scanner decode settings on ScanManager as managed methods that forward over
 * JNI to the Java methods of the same name, and lets Java calls to those methods reach managed
 * overrides. Each public virtual wrapper resolves its Java method ID once into a static field. It
 * then packs its arguments into a stack-allocated JValue array and invokes the method on Handle. A
 * static Get…Handler connector, named in the wrapper's Register attribute, builds and caches a
 * delegate to the matching n_ callback; that callback maps the Java receiver and arguments back to
 * managed objects and calls the virtual wrapper. All wrappers share the class's static class_ref,
 * ThresholdType and ThresholdClass.
 */
using System;
using Android.Runtime;
using Device.Common;

namespace Device.Sdk
{
    public partial class ScanManager : Java.Lang.Object
    {
        /// <summary>
        /// Sends a .NET string to the Java method that takes one java.lang.String. It creates a
        /// temporary Java string that this method owns and must release.
        /// </summary>
        [Register("aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler")]
        public virtual unsafe void ADecodeSetBeepSuccessFile(string p0)
        {
            // The static ID field starts at IntPtr.Zero, which this check treats as not yet
            // resolved. Only the first call pays for GetMethodID, and later calls reuse the cached
            // ID.
            if (id_aDecodeSetBeepSuccessFile_Ljava_lang_String_ == IntPtr.Zero)
                id_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V");
            // Creates a Java string from p0 as a JNI local reference. The finally block deletes it
            // even when the Java call throws, so repeated calls do not pile up local references.
            IntPtr intPtr = JNIEnv.NewString(p0);
            // The try covers only the call itself, so the local reference from NewString is
            // released on both the normal path and the exception path.
            try
            {
                // One slot, matching the single String parameter in the JNI signature. The stack
                // buffer stays valid until this method returns, which is after the synchronous JNI
                // call.
                JValue* jvalueRef = stackalloc JValue[1];
                jvalueRef[0] = new JValue(intPtr);
                // When the runtime type is exactly the bound type, a normal virtual JNI call is
                // made. A managed subclass instead gets a nonvirtual call on ThresholdClass, so
                // calling base from a managed override runs the Java implementation instead of
                // dispatching back into the override. The nonvirtual path looks up its method ID
                // on every call and does not cache it.
                if (this.GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_aDecodeSetBeepSuccessFile_Ljava_lang_String_, jvalueRef);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V"), jvalueRef);
            }
            finally
            {
                // Runs after either call path, including when the call throws, and releases the
                // reference created by NewString.
                JNIEnv.DeleteLocalRef(intPtr);
            }
        }

        /// <summary>
        /// Connector for ADecodeSetBidirectionalMode. It creates the delegate to
        /// n_ADecodeSetBidirectionalMode_I on the first request and returns the same static
        /// instance afterwards, so all ScanManager objects share it.
        /// </summary>
        private static Delegate GetADecodeSetBidirectionalMode_IHandler()
        {
            // The delegate is built through JNINativeWrapper.CreateDelegate, not as a plain
            // method-group delegate, so the runtime can wrap the managed callback at the Java
            // boundary.
            if (cb_aDecodeSetBidirectionalMode_I == null)
                cb_aDecodeSetBidirectionalMode_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetBidirectionalMode_I);
            return cb_aDecodeSetBidirectionalMode_I;
        }

        /// <summary>
        /// Entry point when Java invokes aDecodeSetBidirectionalMode on an object backed by a
        /// managed instance. jnienv and native__this are raw JNI pointers, and p0 already arrives
        /// as a .NET int.
        /// </summary>
        private static void n_ADecodeSetBidirectionalMode_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            // DoNotTransfer leaves the Java reference owned by the JNI caller. GetObject only
            // finds or creates the managed peer for it.
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A virtual call, so a managed override of ADecodeSetBidirectionalMode runs. If the
            // override calls base, the nonvirtual path forwards to the Java implementation.
            __this.ADecodeSetBidirectionalMode(p0);
        }

        /// <summary>
        /// Same forwarding as the string wrapper but with an int argument. No JNI reference is
        /// created, so there is no try/finally.
        /// </summary>
        [Register("aDecodeSetBidirectionalMode", "(I)V", "GetADecodeSetBidirectionalMode_IHandler")]
        public virtual unsafe void ADecodeSetBidirectionalMode(int p0)
        {
            if (id_aDecodeSetBidirectionalMode_I == IntPtr.Zero)
                id_aDecodeSetBidirectionalMode_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetBidirectionalMode", "(I)V");
            // new JValue(p0) stores the int as a JNI int. For example, p0 = 1 reaches Java
            // unchanged as 1.
            JValue* jvalueRef = stackalloc JValue[1];
            jvalueRef[0] = new JValue(p0);
            if (this.GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetBidirectionalMode_I, jvalueRef);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetBidirectionalMode", "(I)V"), jvalueRef);
        }

        /// <summary>
        /// Static, lazily created delegate for the CenterWindowEnable callback, shared by every
        /// instance.
        /// </summary>
        private static Delegate GetADecodeSetCenterWindowEnable_IHandler()
        {
            if (cb_aDecodeSetCenterWindowEnable_I == null)
                cb_aDecodeSetCenterWindowEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetCenterWindowEnable_I);
            return cb_aDecodeSetCenterWindowEnable_I;
        }

        /// <summary>
        /// Resolves the Java receiver to its managed ScanManager and passes the int on exactly as
        /// received.
        /// </summary>
        private static void n_ADecodeSetCenterWindowEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetCenterWindowEnable(p0);
        }

        /// <summary>
        /// No range check is made here, so any int, including a negative one, reaches the Java
        /// method as given.
        /// </summary>
        [Register("aDecodeSetCenterWindowEnable", "(I)V", "GetADecodeSetCenterWindowEnable_IHandler")]
        public virtual unsafe void ADecodeSetCenterWindowEnable(int p0)
        {
            if (id_aDecodeSetCenterWindowEnable_I == IntPtr.Zero)
                id_aDecodeSetCenterWindowEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetCenterWindowEnable", "(I)V");
            JValue* jvalueRef = stackalloc JValue[1];
            jvalueRef[0] = new JValue(p0);
            // Uses the same exact-type test as the other wrappers to choose between virtual and
            // nonvirtual dispatch.
            if (this.GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetCenterWindowEnable_I, jvalueRef);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetCenterWindowEnable", "(I)V"), jvalueRef);
        }

        /// <summary>
        /// Connector for the CenterWindowTolerance callback. A null field means the delegate has
        /// not been built yet.
        /// </summary>
        private static Delegate GetADecodeSetCenterWindowTolerance_IHandler()
        {
            if (cb_aDecodeSetCenterWindowTolerance_I == null)
                cb_aDecodeSetCenterWindowTolerance_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetCenterWindowTolerance_I);
            return cb_aDecodeSetCenterWindowTolerance_I;
        }

        /// <summary>
        /// Called from Java with the tolerance as an int, and forwarded to the managed virtual
        /// method without conversion.
        /// </summary>
        private static void n_ADecodeSetCenterWindowTolerance_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetCenterWindowTolerance(p0);
        }

        /// <summary>
        /// Forwards p0 without any check in managed code. The JNI signature (I)V takes one int and
        /// returns nothing.
        /// </summary>
        [Register("aDecodeSetCenterWindowTolerance", "(I)V", "GetADecodeSetCenterWindowTolerance_IHandler")]
        public virtual unsafe void ADecodeSetCenterWindowTolerance(int p0)
        {
            if (id_aDecodeSetCenterWindowTolerance_I == IntPtr.Zero)
                id_aDecodeSetCenterWindowTolerance_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetCenterWindowTolerance", "(I)V");
            JValue* jvalueRef = stackalloc JValue[1];
            jvalueRef[0] = new JValue(p0);
            if (this.GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetCenterWindowTolerance_I, jvalueRef);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetCenterWindowTolerance", "(I)V"), jvalueRef);
        }

        /// <summary>
        /// The delegate shape here takes one object reference after the two JNI pointers, because
        /// the Java parameter is a String.
        /// </summary>
        private static Delegate GetADecodeSetCharset_Ljava_lang_String_Handler()
        {
            if (cb_aDecodeSetCharset_Ljava_lang_String_ == null)
                cb_aDecodeSetCharset_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ADecodeSetCharset_Ljava_lang_String_);
            return cb_aDecodeSetCharset_Ljava_lang_String_;
        }

        /// <summary>
        /// native_p0 is a JNI reference to a java.lang.String, not a .NET string, so it is
        /// converted before use.
        /// </summary>
        private static void n_ADecodeSetCharset_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string's text into a .NET string. With DoNotTransfer, the reference
            // stays owned by the JNI caller and is not deleted here.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetCharset(p0);
        }

        /// <summary>
        /// Mirrors ADecodeSetBeepSuccessFile: a temporary Java string is made from p0 and deleted
        /// in the finally block.
        /// </summary>
        [Register("aDecodeSetCharset", "(Ljava/lang/String;)V", "GetADecodeSetCharset_Ljava_lang_String_Handler")]
        public virtual unsafe void ADecodeSetCharset(string p0)
        {
            if (id_aDecodeSetCharset_Ljava_lang_String_ == IntPtr.Zero)
                id_aDecodeSetCharset_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetCharset", "(Ljava/lang/String;)V");
            // Local reference owned by this call, valid only until the finally block releases it.
            IntPtr intPtr = JNIEnv.NewString(p0);
            try
            {
                JValue* jvalueRef = stackalloc JValue[1];
                jvalueRef[0] = new JValue(intPtr);
                if (this.GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_aDecodeSetCharset_Ljava_lang_String_, jvalueRef);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetCharset", "(Ljava/lang/String;)V"), jvalueRef);
            }
            finally
            {
                // Released whatever the call's outcome, keeping the local-reference count flat
                // across calls.
                JNIEnv.DeleteLocalRef(intPtr);
            }
        }

        /// <summary>
        /// The connector and callback carry [Obsolete] like the wrapper they reference.
        /// </summary>
        [Obsolete]
        private static Delegate GetADecodeSetClockMode24Mhz_IHandler()
        {
            if (cb_aDecodeSetClockMode24Mhz_I == null)
                cb_aDecodeSetClockMode24Mhz_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetClockMode24Mhz_I);
            return cb_aDecodeSetClockMode24Mhz_I;
        }

        [Obsolete]
        private static void n_ADecodeSetClockMode24Mhz_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetClockMode24Mhz(p0);
        }

        /// <summary>
        /// Marked obsolete with the message "deprecated". Callers get a compile-time warning, yet
        /// the method still forwards p0 to Java unchanged.
        /// </summary>
        [Obsolete("deprecated")]
        [Register("aDecodeSetClockMode24Mhz", "(I)V", "GetADecodeSetClockMode24Mhz_IHandler")]
        public virtual unsafe void ADecodeSetClockMode24Mhz(int p0)
        {
            if (id_aDecodeSetClockMode24Mhz_I == IntPtr.Zero)
                id_aDecodeSetClockMode24Mhz_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetClockMode24Mhz", "(I)V");
            JValue* jvalueRef = stackalloc JValue[1];
            jvalueRef[0] = new JValue(p0);
            if (this.GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetClockMode24Mhz_I, jvalueRef);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetClockMode24Mhz", "(I)V"), jvalueRef);
        }

        /// <summary>
        /// Connector for a two-argument callback: an object reference followed by an int.
        /// </summary>
        private static Delegate GetADecodeSetCondition_Ldevice_common_ConditionConfig_IHandler()
        {
            if (cb_aDecodeSetCondition_Ldevice_common_ConditionConfig_I == null)
                cb_aDecodeSetCondition_Ldevice_common_ConditionConfig_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_V)n_ADecodeSetCondition_Ldevice_common_ConditionConfig_I);
            return cb_aDecodeSetCondition_Ldevice_common_ConditionConfig_I;
        }

        /// <summary>
        /// Receives the ConditionConfig as a JNI reference and p1 as a plain int.
        /// </summary>
        private static void n_ADecodeSetCondition_Ldevice_common_ConditionConfig_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Finds or creates the managed ConditionConfig wrapper for native_p0 without taking
            // ownership of the reference.
            ConditionConfig p0 = GetObject<ConditionConfig>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetCondition(p0, p1);
        }

        /// <summary>
        /// Arguments are packed in signature order: the ConditionConfig object first, then the int.
        /// </summary>
        [Register("aDecodeSetCondition", "(Ldevice/common/ConditionConfig;I)V", "GetADecodeSetCondition_Ldevice_common_ConditionConfig_IHandler")]
        public virtual unsafe void ADecodeSetCondition(ConditionConfig p0, int p1)
        {
            if (id_aDecodeSetCondition_Ldevice_common_ConditionConfig_I == IntPtr.Zero)
                id_aDecodeSetCondition_Ldevice_common_ConditionConfig_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetCondition", "(Ldevice/common/ConditionConfig;I)V");
            // Two slots. Index 0 holds p0's Java handle and index 1 holds p1; swapping them would
            // not match the signature (Ldevice/common/ConditionConfig;I)V.
            JValue* jvalueRef = stackalloc JValue[2];
            jvalueRef[0] = new JValue(p0);
            jvalueRef[1] = new JValue(p1);
            if (this.GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetCondition_Ldevice_common_ConditionConfig_I, jvalueRef);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetCondition", "(Ldevice/common/ConditionConfig;I)V"), jvalueRef);
            // Keeps p0 reachable until after the JNI call. jvalueRef holds only its raw handle,
            // which the garbage collector does not count as a use of p0, so without this the
            // wrapper could be collected mid-call.
            GC.KeepAlive(p0);
        }

        /// <summary>
        /// Delegate for the one-object callback that carries a CustomIntentConfig, cached after
        /// first creation.
        /// </summary>
        private static Delegate GetADecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_Handler()
        {
            if (cb_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ == null)
                cb_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ADecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_);
            return cb_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;
        }

        private static void n_ADecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Maps the incoming Java reference to its managed CustomIntentConfig peer. The caller
            // keeps ownership of the reference.
            CustomIntentConfig p0 = GetObject<CustomIntentConfig>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetCustomIntentConfig(p0);
        }

        /// <summary>
        /// Passes a managed CustomIntentConfig to Java by its handle. No new Java object is
        /// created, so there is nothing to delete afterwards.
        /// </summary>
        [Register("aDecodeSetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V", "GetADecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_Handler")]
        public virtual unsafe void ADecodeSetCustomIntentConfig(CustomIntentConfig p0)
        {
            if (id_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ == IntPtr.Zero)
                id_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V");
            JValue* jvalueRef = stackalloc JValue[1];
            jvalueRef[0] = new JValue(p0);
            if (this.GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_, jvalueRef);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V"), jvalueRef);
            // Ensures p0 outlives the JNI call that uses its handle, for the same reason as in
            // ADecodeSetCondition.
            GC.KeepAlive(p0);
        }

        /// <summary>
        /// Connector for the DecodeDelay callback, built once and then reused.
        /// </summary>
        private static Delegate GetADecodeSetDecodeDelay_IHandler()
        {
            if (cb_aDecodeSetDecodeDelay_I == null)
                cb_aDecodeSetDecodeDelay_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetDecodeDelay_I);
            return cb_aDecodeSetDecodeDelay_I;
        }

        private static void n_ADecodeSetDecodeDelay_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetDecodeDelay(p0);
        }

        /// <summary>
        /// Sends the delay as a raw int. Nothing here converts units or clamps the value.
        /// </summary>
        [Register("aDecodeSetDecodeDelay", "(I)V", "GetADecodeSetDecodeDelay_IHandler")]
        public virtual unsafe void ADecodeSetDecodeDelay(int p0)
        {
            if (id_aDecodeSetDecodeDelay_I == IntPtr.Zero)
                id_aDecodeSetDecodeDelay_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeDelay", "(I)V");
            JValue* jvalueRef = stackalloc JValue[1];
            jvalueRef[0] = new JValue(p0);
            if (this.GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetDecodeDelay_I, jvalueRef);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetDecodeDelay", "(I)V"), jvalueRef);
        }

        /// <summary>
        /// Static cache for the DecodeEnable delegate. A null field triggers creation on the next
        /// request.
        /// </summary>
        private static Delegate GetADecodeSetDecodeEnable_IHandler()
        {
            if (cb_aDecodeSetDecodeEnable_I == null)
                cb_aDecodeSetDecodeEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetDecodeEnable_I);
            return cb_aDecodeSetDecodeEnable_I;
        }

        private static void n_ADecodeSetDecodeEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetDecodeEnable(p0);
        }

        /// <summary>
        /// One-int setter. The value goes to Java as given, with no interpretation in managed code.
        /// </summary>
        [Register("aDecodeSetDecodeEnable", "(I)V", "GetADecodeSetDecodeEnable_IHandler")]
        public virtual unsafe void ADecodeSetDecodeEnable(int p0)
        {
            if (id_aDecodeSetDecodeEnable_I == IntPtr.Zero)
                id_aDecodeSetDecodeEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeEnable", "(I)V");
            JValue* jvalueRef = stackalloc JValue[1];
            jvalueRef[0] = new JValue(p0);
            if (this.GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetDecodeEnable_I, jvalueRef);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetDecodeEnable", "(I)V"), jvalueRef);
        }

        /// <summary>
        /// Delegate shape for two int arguments after the JNI pointers.
        /// </summary>
        private static Delegate GetADecodeSetDecodeEnableEx_IIHandler()
        {
            if (cb_aDecodeSetDecodeEnableEx_II == null)
                cb_aDecodeSetDecodeEnableEx_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_V)n_ADecodeSetDecodeEnableEx_II);
            return cb_aDecodeSetDecodeEnableEx_II;
        }

        /// <summary>
        /// Both ints arrive by value from Java and are forwarded in the same order.
        /// </summary>
        private static void n_ADecodeSetDecodeEnableEx_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetDecodeEnableEx(p0, p1);
        }

        /// <summary>
        /// Two-int variant of the decode-enable setter, with the JNI signature (II)V.
        /// </summary>
        [Register("aDecodeSetDecodeEnableEx", "(II)V", "GetADecodeSetDecodeEnableEx_IIHandler")]
        public virtual unsafe void ADecodeSetDecodeEnableEx(int p0, int p1)
        {
            if (id_aDecodeSetDecodeEnableEx_II == IntPtr.Zero)
                id_aDecodeSetDecodeEnableEx_II = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeEnableEx", "(II)V");
            // Two int slots in parameter order, p0 at index 0 and p1 at index 1. For example, (5,
            // 1) reaches Java as 5 then 1.
            JValue* jvalueRef = stackalloc JValue[2];
            jvalueRef[0] = new JValue(p0);
            jvalueRef[1] = new JValue(p1);
            if (this.GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetDecodeEnableEx_II, jvalueRef);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetDecodeEnableEx", "(II)V"), jvalueRef);
        }

        /// <summary>
        /// Connector for the DecodeMode callback, cached in a static field.
        /// </summary>
        private static Delegate GetADecodeSetDecodeMode_IHandler()
        {
            if (cb_aDecodeSetDecodeMode_I == null)
                cb_aDecodeSetDecodeMode_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetDecodeMode_I);
            return cb_aDecodeSetDecodeMode_I;
        }

        private static void n_ADecodeSetDecodeMode_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetDecodeMode(p0);
        }

        /// <summary>
        /// Forwards the mode as an int. No value is checked or mapped here.
        /// </summary>
        [Register("aDecodeSetDecodeMode", "(I)V", "GetADecodeSetDecodeMode_IHandler")]
        public virtual unsafe void ADecodeSetDecodeMode(int p0)
        {
            if (id_aDecodeSetDecodeMode_I == IntPtr.Zero)
                id_aDecodeSetDecodeMode_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetDecodeMode", "(I)V");
            JValue* jvalueRef = stackalloc JValue[1];
            jvalueRef[0] = new JValue(p0);
            if (this.GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetDecodeMode_I, jvalueRef);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetDecodeMode", "(I)V"), jvalueRef);
        }

        /// <summary>
        /// Connector for the no-argument DefaultAll callback.
        /// </summary>
        private static Delegate GetADecodeSetDefaultAllHandler()
        {
            if (cb_aDecodeSetDefaultAll == null)
                cb_aDecodeSetDefaultAll = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ADecodeSetDefaultAll);
            return cb_aDecodeSetDefaultAll;
        }

        /// <summary>
        /// Declared without an access modifier, which in a C# class means private, like the other
        /// callbacks. It only dispatches to the virtual method.
        /// </summary>
        static void n_ADecodeSetDefaultAll(IntPtr jnienv, IntPtr native__this)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetDefaultAll();
        }

        /// <summary>
        /// No-argument variant: there is no JValue buffer, so the method needs no unsafe context.
        /// </summary>
        [Register("aDecodeSetDefaultAll", "()V", "GetADecodeSetDefaultAllHandler")]
        public virtual void ADecodeSetDefaultAll()
        {
            if (id_aDecodeSetDefaultAll == IntPtr.Zero)
                id_aDecodeSetDefaultAll = JNIEnv.GetMethodID(class_ref, "aDecodeSetDefaultAll", "()V");
            // Same exact-type dispatch rule, using the call overloads that take no argument array.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetDefaultAll);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetDefaultAll", "()V"));
        }

        /// <summary>
        /// Obsolete connector kept for the deprecated DefaultEnable wrapper.
        /// </summary>
        [Obsolete]
        private static Delegate GetADecodeSetDefaultEnable_IHandler()
        {
            if (cb_aDecodeSetDefaultEnable_I == null)
                cb_aDecodeSetDefaultEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetDefaultEnable_I);
            return cb_aDecodeSetDefaultEnable_I;
        }

        [Obsolete]
        private static void n_ADecodeSetDefaultEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetDefaultEnable(p0);
        }

        /// <summary>
        /// Deprecated setter, still fully functional: it forwards p0 through the usual one-int
        /// path.
        /// </summary>
        [Obsolete("deprecated")]
        [Register("aDecodeSetDefaultEnable", "(I)V", "GetADecodeSetDefaultEnable_IHandler")]
        public virtual unsafe void ADecodeSetDefaultEnable(int p0)
        {
            if (id_aDecodeSetDefaultEnable_I == IntPtr.Zero)
                id_aDecodeSetDefaultEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetDefaultEnable", "(I)V");
            JValue* jvalueRef = stackalloc JValue[1];
            jvalueRef[0] = new JValue(p0);
            if (this.GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetDefaultEnable_I, jvalueRef);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetDefaultEnable", "(I)V"), jvalueRef);
        }

        /// <summary>
        /// Delegate for the callback that carries an ExposureSettings object reference.
        /// </summary>
        private static Delegate GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler()
        {
            if (cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ == null)
                cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_);
            return cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
        }

        private static void n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps native_p0 as a managed ExposureSettings without taking ownership of the
            // reference.
            ExposureSettings p0 = GetObject<ExposureSettings>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetExposureSettings(p0);
        }

        /// <summary>
        /// Sends the ExposureSettings wrapper's Java handle to the Java method.
        /// </summary>
        [Register("aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
        public virtual unsafe void ADecodeSetExposureSettings(ExposureSettings p0)
        {
            if (id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ == IntPtr.Zero)
                id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V");
            JValue* jvalueRef = stackalloc JValue[1];
            jvalueRef[0] = new JValue(p0);
            if (this.GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_, jvalueRef);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V"), jvalueRef);
            // Keeps the ExposureSettings wrapper alive until the JNI call has returned.
            GC.KeepAlive(p0);
        }

        /// <summary>
        /// Connector for the GroupSeparator callback. The delegate is built on first request and
        /// then shared.
        /// </summary>
        private static Delegate GetADecodeSetGroupSeparator_IHandler()
        {
            if (cb_aDecodeSetGroupSeparator_I == null)
                cb_aDecodeSetGroupSeparator_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetGroupSeparator_I);
            return cb_aDecodeSetGroupSeparator_I;
        }

        /// <summary>
        /// Forwards the int from Java unchanged to the managed virtual method.
        /// </summary>
        private static void n_ADecodeSetGroupSeparator_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            ScanManager __this = GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetGroupSeparator(p0);
        }

        /// <summary>
        /// Sends the separator value as a raw int, with no range or character check made here.
        /// </summary>
        [Register("aDecodeSetGroupSeparator", "(I)V", "GetADecodeSetGroupSeparator_IHandler")]
        public virtual unsafe void ADecodeSetGroupSeparator(int p0)
        {
            if (id_aDecodeSetGroupSeparator_I == IntPtr.Zero)
                id_aDecodeSetGroupSeparator_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetGroupSeparator", "(I)V");
            JValue* jvalueRef = stackalloc JValue[1];
            jvalueRef[0] = new JValue(p0);
            if (this.GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_aDecodeSetGroupSeparator_I, jvalueRef);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetGroupSeparator", "(I)V"), jvalueRef);
        }
    }
}
