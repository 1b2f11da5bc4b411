/*
 * Passes scanner-setting calls in both directions between managed code and a Java object that
 * implements IScannerService. Each Java method has three parts. A static cb_ field and its
 * Get…Handler lazily build and cache a delegate over a static n_ method. The n_ method is what
 * Java calls into: it recovers the managed IScannerService and forwards the arguments. A public
 * method calls the same-named Java method on Handle, first looking up its JNI method ID on
 * class_ref and caching it in an id_ field. Arguments go into a stack-allocated JValue array in
 * signature order, and only the string setter creates a JNI reference that it must release.
 */
using System;
using Android.Runtime;

namespace Device.Common
{
    internal partial class IScannerServiceInvoker : global::Java.Lang.Object, global::Device.Common.IScannerService
    {
        /// <summary>
        /// Holds the delegate over n_ADecodeSetPostfixEnable_I once it is built and stays null
        /// until the first handler request. Because the field is static, the delegate stays
        /// reachable and is not collected while native code may still call through it.
        /// </summary>
        static Delegate? cb_aDecodeSetPostfixEnable_I;
        /// <summary>
        /// Builds the delegate on the first call and returns that same instance on every later
        /// call. The cast to _JniMarshal_PPI_V picks the delegate shape that matches
        /// n_ADecodeSetPostfixEnable_I: an environment pointer, an object pointer and an int,
        /// returning nothing.
        /// </summary>
        static Delegate GetADecodeSetPostfixEnable_IHandler ()
        {
            // There is no lock here. Two threads arriving together may each create a delegate and
            // the later write wins, but both instances forward to the same static method.
            if (cb_aDecodeSetPostfixEnable_I is null)
                cb_aDecodeSetPostfixEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPostfixEnable_I);
            return cb_aDecodeSetPostfixEnable_I;
        }

        /// <summary>
        /// Entry point for calls coming from Java. jnienv is the calling thread's JNI environment,
        /// native__this is the handle of the Java object being called, and p0 arrives already as a
        /// plain int.
        /// </summary>
        static void n_ADecodeSetPostfixEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            // GetObject maps the handle to its managed IScannerService peer. DoNotTransfer leaves
            // ownership of the handle with the caller, so this side does not release it. The !
            // only silences the nullable warning, so a null result would fail on the next line.
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetPostfixEnable (p0);
        }
        /// <summary>
        /// Calls the Java method aDecodeSetPostfixEnable on the object behind Handle and passes p0
        /// unchanged; the meaning of the int is left to the Java side.
        /// </summary>
        public unsafe void ADecodeSetPostfixEnable (int p0)
        {
            if (id_aDecodeSetPostfixEnable_I == IntPtr.Zero)
                id_aDecodeSetPostfixEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPostfixEnable", "(I)V");
            // One JValue slot per Java parameter, allocated on the stack. The pointer is only
            // valid until this method returns, which is why the call below has to happen inside
            // it.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // The method ID belongs to class_ref, but JNI dispatches on the runtime class of the
            // object behind Handle, so that object's own implementation runs.
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetPostfixEnable_I, __args);
        }

        /// <summary>
        /// Delegate cache for the power-save-mode callback, filled on the first handler request
        /// exactly as for the postfix-enable callback.
        /// </summary>
        static Delegate? cb_aDecodeSetPowerSaveMode_I;
        static Delegate GetADecodeSetPowerSaveMode_IHandler ()
        {
            if (cb_aDecodeSetPowerSaveMode_I is null)
                cb_aDecodeSetPowerSaveMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPowerSaveMode_I);
            return cb_aDecodeSetPowerSaveMode_I;
        }

        /// <summary>
        /// Reverse path: Java calls this method, and it hands p0 to the managed implementation's
        /// ADecodeSetPowerSaveMode.
        /// </summary>
        static void n_ADecodeSetPowerSaveMode_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetPowerSaveMode (p0);
        }
        public unsafe void ADecodeSetPowerSaveMode (int p0)
        {
            // The lookup is by name and signature together. A Java overload with a different
            // parameter type would need its own ID and signature string.
            if (id_aDecodeSetPowerSaveMode_I == IntPtr.Zero)
                id_aDecodeSetPowerSaveMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPowerSaveMode", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetPowerSaveMode_I, __args);
        }

        /// <summary>
        /// Cache for the power-save-timeout callback. After the first request it holds the same
        /// delegate for the life of the process.
        /// </summary>
        static Delegate? cb_aDecodeSetPowerSaveTimeOut_I;
        static Delegate GetADecodeSetPowerSaveTimeOut_IHandler ()
        {
            if (cb_aDecodeSetPowerSaveTimeOut_I is null)
                cb_aDecodeSetPowerSaveTimeOut_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPowerSaveTimeOut_I);
            return cb_aDecodeSetPowerSaveTimeOut_I;
        }

        static void n_ADecodeSetPowerSaveTimeOut_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetPowerSaveTimeOut (p0);
        }
        /// <summary>
        /// p0 goes through as a Java int with no conversion or range check; units and limits are
        /// whatever the Java implementation applies.
        /// </summary>
        public unsafe void ADecodeSetPowerSaveTimeOut (int p0)
        {
            if (id_aDecodeSetPowerSaveTimeOut_I == IntPtr.Zero)
                id_aDecodeSetPowerSaveTimeOut_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPowerSaveTimeOut", "(I)V");
            JValue* __args = stackalloc JValue [1];
            // new JValue(int) stores the value in the slot's int field. Slots must follow the
            // parameter order of the signature string.
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetPowerSaveTimeOut_I, __args);
        }

        /// <summary>
        /// Delegate cache for the string callback. Its shape, _JniMarshal_PPL_V, has a third
        /// pointer instead of an int, because a Java String arrives as an object reference, not a
        /// value.
        /// </summary>
        static Delegate? cb_aDecodeSetPrefix_Ljava_lang_String_;
        static Delegate GetADecodeSetPrefix_Ljava_lang_String_Handler ()
        {
            if (cb_aDecodeSetPrefix_Ljava_lang_String_ is null)
                cb_aDecodeSetPrefix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetPrefix_Ljava_lang_String_);
            return cb_aDecodeSetPrefix_Ljava_lang_String_;
        }

        static void n_ADecodeSetPrefix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // GetString reads the Java string behind native_p0 into a managed string. With
            // DoNotTransfer the reference stays with the caller and is not deleted here.
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetPrefix (p0);
        }
        /// <summary>
        /// Unlike the int setters, this method has to turn the managed string into a Java object
        /// before the call and release that object's reference afterwards.
        /// </summary>
        public unsafe void ADecodeSetPrefix (string? p0)
        {
            // In (Ljava/lang/String;)V, the L…; form names an object type by its slash-separated
            // class name, here java.lang.String, followed by a void return.
            if (id_aDecodeSetPrefix_Ljava_lang_String_ == IntPtr.Zero)
                id_aDecodeSetPrefix_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetPrefix", "(Ljava/lang/String;)V");
            // NewString creates a Java string with p0's characters and returns a local reference
            // to it, which this method owns until it deletes it below.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [1];
            // The slot carries the string's reference, not its characters, so native_p0 has to
            // stay valid until CallVoidMethod has returned.
            __args [0] = new JValue (native_p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetPrefix_Ljava_lang_String_, __args);
            // Releases the local reference after the call. Without this step, each call would
            // leave one more reference in the current JNI frame, and a thread that calls this many
            // times before returning to Java could fill the local reference table.
            JNIEnv.DeleteLocalRef (native_p0);
        }

        /// <summary>
        /// Cache for the prefix-enable callback; same int-taking shape as the postfix-enable one.
        /// </summary>
        static Delegate? cb_aDecodeSetPrefixEnable_I;
        static Delegate GetADecodeSetPrefixEnable_IHandler ()
        {
            if (cb_aDecodeSetPrefixEnable_I is null)
                cb_aDecodeSetPrefixEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPrefixEnable_I);
            return cb_aDecodeSetPrefixEnable_I;
        }

        /// <summary>
        /// Forwards p0 to the managed peer's ADecodeSetPrefixEnable exactly as Java sent it.
        /// </summary>
        static void n_ADecodeSetPrefixEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetPrefixEnable (p0);
        }
        public unsafe void ADecodeSetPrefixEnable (int p0)
        {
            // Cached separately from the string method aDecodeSetPrefix: the two have different
            // names and signatures, so each needs its own method ID.
            if (id_aDecodeSetPrefixEnable_I == IntPtr.Zero)
                id_aDecodeSetPrefixEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPrefixEnable", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetPrefixEnable_I, __args);
        }

        /// <summary>
        /// Cache for the redundancy-level callback. It is built only when a handler for it is first
        /// requested.
        /// </summary>
        static Delegate? cb_aDecodeSetRedundancyLevel_I;
        static Delegate GetADecodeSetRedundancyLevel_IHandler ()
        {
            if (cb_aDecodeSetRedundancyLevel_I is null)
                cb_aDecodeSetRedundancyLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetRedundancyLevel_I);
            return cb_aDecodeSetRedundancyLevel_I;
        }

        static void n_ADecodeSetRedundancyLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetRedundancyLevel (p0);
        }
        /// <summary>
        /// Forwards the level to Java's aDecodeSetRedundancyLevel. Nothing is checked on this side,
        /// so any int, negative or large, reaches the Java implementation as given.
        /// </summary>
        public unsafe void ADecodeSetRedundancyLevel (int p0)
        {
            if (id_aDecodeSetRedundancyLevel_I == IntPtr.Zero)
                id_aDecodeSetRedundancyLevel_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetRedundancyLevel", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetRedundancyLevel_I, __args);
        }

        /// <summary>
        /// Cache for the AIM-ID-enable callback, same PPI_V shape as the other int setters.
        /// </summary>
        static Delegate? cb_aDecodeSetResultAimIdEnable_I;
        static Delegate GetADecodeSetResultAimIdEnable_IHandler ()
        {
            if (cb_aDecodeSetResultAimIdEnable_I is null)
                cb_aDecodeSetResultAimIdEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetResultAimIdEnable_I);
            return cb_aDecodeSetResultAimIdEnable_I;
        }

        /// <summary>
        /// Recovers the managed peer and calls its ADecodeSetResultAimIdEnable with the int from
        /// Java.
        /// </summary>
        static void n_ADecodeSetResultAimIdEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetResultAimIdEnable (p0);
        }
        public unsafe void ADecodeSetResultAimIdEnable (int p0)
        {
            // Signature (I)V: int in, nothing out. Any value the Java side wanted to report would
            // be lost, because CallVoidMethod returns nothing.
            if (id_aDecodeSetResultAimIdEnable_I == IntPtr.Zero)
                id_aDecodeSetResultAimIdEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetResultAimIdEnable", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetResultAimIdEnable_I, __args);
        }

        /// <summary>
        /// Cache for the sym-ID-enable callback; stays null until its handler is first requested.
        /// </summary>
        static Delegate? cb_aDecodeSetResultSymIdEnable_I;
        static Delegate GetADecodeSetResultSymIdEnable_IHandler ()
        {
            if (cb_aDecodeSetResultSymIdEnable_I is null)
                cb_aDecodeSetResultSymIdEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetResultSymIdEnable_I);
            return cb_aDecodeSetResultSymIdEnable_I;
        }

        static void n_ADecodeSetResultSymIdEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetResultSymIdEnable (p0);
        }
        /// <summary>
        /// Same one-int call as the AIM-ID setter, aimed at aDecodeSetResultSymIdEnable; the two
        /// use separate cached method IDs.
        /// </summary>
        public unsafe void ADecodeSetResultSymIdEnable (int p0)
        {
            if (id_aDecodeSetResultSymIdEnable_I == IntPtr.Zero)
                id_aDecodeSetResultSymIdEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetResultSymIdEnable", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetResultSymIdEnable_I, __args);
        }

        /// <summary>
        /// Cache for the result-type callback.
        /// </summary>
        static Delegate? cb_aDecodeSetResultType_I;
        static Delegate GetADecodeSetResultType_IHandler ()
        {
            if (cb_aDecodeSetResultType_I is null)
                cb_aDecodeSetResultType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetResultType_I);
            return cb_aDecodeSetResultType_I;
        }

        static void n_ADecodeSetResultType_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetResultType (p0);
        }
        /// <summary>
        /// Passes the result type as a raw int to aDecodeSetResultType. Any mapping from numbers to
        /// types lives on the Java side.
        /// </summary>
        public unsafe void ADecodeSetResultType (int p0)
        {
            if (id_aDecodeSetResultType_I == IntPtr.Zero)
                id_aDecodeSetResultType_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetResultType", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetResultType_I, __args);
        }

        /// <summary>
        /// Cache for the same-read-validation callback.
        /// </summary>
        static Delegate? cb_aDecodeSetSameReadDataValidation_I;
        static Delegate GetADecodeSetSameReadDataValidation_IHandler ()
        {
            if (cb_aDecodeSetSameReadDataValidation_I is null)
                cb_aDecodeSetSameReadDataValidation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetSameReadDataValidation_I);
            return cb_aDecodeSetSameReadDataValidation_I;
        }

        static void n_ADecodeSetSameReadDataValidation_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetSameReadDataValidation (p0);
        }
        /// <summary>
        /// Forwards p0 to aDecodeSetSameReadDataValidation using the usual pattern: look up the ID
        /// once, fill one slot, make a void call.
        /// </summary>
        public unsafe void ADecodeSetSameReadDataValidation (int p0)
        {
            if (id_aDecodeSetSameReadDataValidation_I == IntPtr.Zero)
                id_aDecodeSetSameReadDataValidation_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetSameReadDataValidation", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetSameReadDataValidation_I, __args);
        }

        /// <summary>
        /// Cache for the scan-angle callback.
        /// </summary>
        static Delegate? cb_aDecodeSetScanAngle_I;
        static Delegate GetADecodeSetScanAngle_IHandler ()
        {
            if (cb_aDecodeSetScanAngle_I is null)
                cb_aDecodeSetScanAngle_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetScanAngle_I);
            return cb_aDecodeSetScanAngle_I;
        }

        static void n_ADecodeSetScanAngle_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetScanAngle (p0);
        }
        /// <summary>
        /// Sends the angle to aDecodeSetScanAngle as an unchecked int.
        /// </summary>
        public unsafe void ADecodeSetScanAngle (int p0)
        {
            if (id_aDecodeSetScanAngle_I == IntPtr.Zero)
                id_aDecodeSetScanAngle_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetScanAngle", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetScanAngle_I, __args);
        }

        /// <summary>
        /// Cache for the only callback in this group that returns a value: _JniMarshal_PPI_Z takes
        /// the same inputs as the others but returns a boolean to Java.
        /// </summary>
        static Delegate? cb_aDecodeSetScanImageMode_I;
        static Delegate GetADecodeSetScanImageMode_IHandler ()
        {
            if (cb_aDecodeSetScanImageMode_I is null)
                cb_aDecodeSetScanImageMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ADecodeSetScanImageMode_I);
            return cb_aDecodeSetScanImageMode_I;
        }

        /// <summary>
        /// Hands the managed implementation's result back to the Java caller, which receives it as
        /// a Java boolean.
        /// </summary>
        static bool n_ADecodeSetScanImageMode_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ADecodeSetScanImageMode (p0);
        }
        /// <summary>
        /// The only setter in this group with a result: it returns whatever the Java method
        /// aDecodeSetScanImageMode returns.
        /// </summary>
        public unsafe bool ADecodeSetScanImageMode (int p0)
        {
            // The Z in (I)Z is JNI's code for a boolean return, so this lookup matches a Java
            // method returning boolean, not void.
            if (id_aDecodeSetScanImageMode_I == IntPtr.Zero)
                id_aDecodeSetScanImageMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetScanImageMode", "(I)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // CallBooleanMethod is used because of the Z return type, and its value goes straight
            // back to the caller.
            var __rm = JNIEnv.CallBooleanMethod  (Handle, id_aDecodeSetScanImageMode_I, __args);
            return __rm;
        }

        /// <summary>
        /// Cache for the scan-key-startup callback.
        /// </summary>
        static Delegate? cb_aDecodeSetScanKeyStartUp_I;
        static Delegate GetADecodeSetScanKeyStartUp_IHandler ()
        {
            if (cb_aDecodeSetScanKeyStartUp_I is null)
                cb_aDecodeSetScanKeyStartUp_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetScanKeyStartUp_I);
            return cb_aDecodeSetScanKeyStartUp_I;
        }

        static void n_ADecodeSetScanKeyStartUp_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetScanKeyStartUp (p0);
        }
        /// <summary>
        /// Forwards p0 to aDecodeSetScanKeyStartUp, unchanged and unchecked.
        /// </summary>
        public unsafe void ADecodeSetScanKeyStartUp (int p0)
        {
            if (id_aDecodeSetScanKeyStartUp_I == IntPtr.Zero)
                id_aDecodeSetScanKeyStartUp_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetScanKeyStartUp", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetScanKeyStartUp_I, __args);
        }

        /// <summary>
        /// Cache for the security-level callback.
        /// </summary>
        static Delegate? cb_aDecodeSetSecurityLevel_I;
        static Delegate GetADecodeSetSecurityLevel_IHandler ()
        {
            if (cb_aDecodeSetSecurityLevel_I is null)
                cb_aDecodeSetSecurityLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetSecurityLevel_I);
            return cb_aDecodeSetSecurityLevel_I;
        }

        static void n_ADecodeSetSecurityLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetSecurityLevel (p0);
        }
        /// <summary>
        /// Passes the level to aDecodeSetSecurityLevel. As with the redundancy level, the valid
        /// range is decided by the Java implementation.
        /// </summary>
        public unsafe void ADecodeSetSecurityLevel (int p0)
        {
            if (id_aDecodeSetSecurityLevel_I == IntPtr.Zero)
                id_aDecodeSetSecurityLevel_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetSecurityLevel", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetSecurityLevel_I, __args);
        }

        /// <summary>
        /// Cache for the two-argument callback. _JniMarshal_PPLI_V takes an object pointer for the
        /// StyleConfig and then an int, in the same order as the n_ method's parameters.
        /// </summary>
        static Delegate? cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I;
        static Delegate GetADecodeSetStyle_Ldevice_common_StyleConfig_IHandler ()
        {
            if (cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I is null)
                cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ADecodeSetStyle_Ldevice_common_StyleConfig_I);
            return cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I;
        }

        static void n_ADecodeSetStyle_Ldevice_common_StyleConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The StyleConfig argument is resolved from its handle much as __this is, but with the
            // GetObject overload that takes no jnienv. The result is nullable and is passed on as
            // it is.
            var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.StyleConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetStyle (p0, p1);
        }
        /// <summary>
        /// Passes a StyleConfig and an int to Java's aDecodeSetStyle. No local reference is created
        /// here, because the argument is already a Java object with its own handle, so nothing is
        /// deleted afterwards.
        /// </summary>
        public unsafe void ADecodeSetStyle (global::Device.Common.StyleConfig? p0, int p1)
        {
            if (id_aDecodeSetStyle_Ldevice_common_StyleConfig_I == IntPtr.Zero)
                id_aDecodeSetStyle_Ldevice_common_StyleConfig_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetStyle", "(Ldevice/common/StyleConfig;I)V");
            // Two slots: index 0 holds the object for Ldevice/common/StyleConfig; and index 1
            // holds the int, following the left-to-right order of (Ldevice/common/StyleConfig;I)V.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetStyle_Ldevice_common_StyleConfig_I, __args);
        }

        /// <summary>
        /// Cache for the terminator callback.
        /// </summary>
        static Delegate? cb_aDecodeSetTerminator_I;
        static Delegate GetADecodeSetTerminator_IHandler ()
        {
            if (cb_aDecodeSetTerminator_I is null)
                cb_aDecodeSetTerminator_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTerminator_I);
            return cb_aDecodeSetTerminator_I;
        }

        static void n_ADecodeSetTerminator_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetTerminator (p0);
        }
        /// <summary>
        /// Sends p0 to aDecodeSetTerminator. How an int stands for a terminator is decided on the
        /// Java side.
        /// </summary>
        public unsafe void ADecodeSetTerminator (int p0)
        {
            if (id_aDecodeSetTerminator_I == IntPtr.Zero)
                id_aDecodeSetTerminator_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTerminator", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetTerminator_I, __args);
        }

        /// <summary>
        /// Cache for the trigger-enable callback; the first of several trigger setters that share
        /// the same int-only shape.
        /// </summary>
        static Delegate? cb_aDecodeSetTriggerEnable_I;
        static Delegate GetADecodeSetTriggerEnable_IHandler ()
        {
            if (cb_aDecodeSetTriggerEnable_I is null)
                cb_aDecodeSetTriggerEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerEnable_I);
            return cb_aDecodeSetTriggerEnable_I;
        }

        static void n_ADecodeSetTriggerEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetTriggerEnable (p0);
        }
        public unsafe void ADecodeSetTriggerEnable (int p0)
        {
            if (id_aDecodeSetTriggerEnable_I == IntPtr.Zero)
                id_aDecodeSetTriggerEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerEnable", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetTriggerEnable_I, __args);
        }

        /// <summary>
        /// Cache for the trigger-interval callback.
        /// </summary>
        static Delegate? cb_aDecodeSetTriggerInterval_I;
        static Delegate GetADecodeSetTriggerInterval_IHandler ()
        {
            if (cb_aDecodeSetTriggerInterval_I is null)
                cb_aDecodeSetTriggerInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerInterval_I);
            return cb_aDecodeSetTriggerInterval_I;
        }

        static void n_ADecodeSetTriggerInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetTriggerInterval (p0);
        }
        /// <summary>
        /// Passes the interval to aDecodeSetTriggerInterval with no unit conversion on this side.
        /// </summary>
        public unsafe void ADecodeSetTriggerInterval (int p0)
        {
            if (id_aDecodeSetTriggerInterval_I == IntPtr.Zero)
                id_aDecodeSetTriggerInterval_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerInterval", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetTriggerInterval_I, __args);
        }

        /// <summary>
        /// Cache for the trigger-mode callback.
        /// </summary>
        static Delegate? cb_aDecodeSetTriggerMode_I;
        static Delegate GetADecodeSetTriggerMode_IHandler ()
        {
            if (cb_aDecodeSetTriggerMode_I is null)
                cb_aDecodeSetTriggerMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerMode_I);
            return cb_aDecodeSetTriggerMode_I;
        }

        static void n_ADecodeSetTriggerMode_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetTriggerMode (p0);
        }
        /// <summary>
        /// Passes the mode number to aDecodeSetTriggerMode unchanged.
        /// </summary>
        public unsafe void ADecodeSetTriggerMode (int p0)
        {
            if (id_aDecodeSetTriggerMode_I == IntPtr.Zero)
                id_aDecodeSetTriggerMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerMode", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetTriggerMode_I, __args);
        }

        /// <summary>
        /// Cache for the trigger-on callback.
        /// </summary>
        static Delegate? cb_aDecodeSetTriggerOn_I;
        static Delegate GetADecodeSetTriggerOn_IHandler ()
        {
            if (cb_aDecodeSetTriggerOn_I is null)
                cb_aDecodeSetTriggerOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerOn_I);
            return cb_aDecodeSetTriggerOn_I;
        }

        static void n_ADecodeSetTriggerOn_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetTriggerOn (p0);
        }
        /// <summary>
        /// Forwards p0 to aDecodeSetTriggerOn. Like every setter here, it waits for the Java method
        /// to return before it returns.
        /// </summary>
        public unsafe void ADecodeSetTriggerOn (int p0)
        {
            if (id_aDecodeSetTriggerOn_I == IntPtr.Zero)
                id_aDecodeSetTriggerOn_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerOn", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetTriggerOn_I, __args);
        }

        /// <summary>
        /// Cache for the trigger-timeout callback.
        /// </summary>
        static Delegate? cb_aDecodeSetTriggerTimeout_I;
        static Delegate GetADecodeSetTriggerTimeout_IHandler ()
        {
            if (cb_aDecodeSetTriggerTimeout_I is null)
                cb_aDecodeSetTriggerTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerTimeout_I);
            return cb_aDecodeSetTriggerTimeout_I;
        }

        static void n_ADecodeSetTriggerTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetTriggerTimeout (p0);
        }
        /// <summary>
        /// Passes the timeout to aDecodeSetTriggerTimeout as an unchecked int; zero or negative
        /// values reach Java as given.
        /// </summary>
        public unsafe void ADecodeSetTriggerTimeout (int p0)
        {
            if (id_aDecodeSetTriggerTimeout_I == IntPtr.Zero)
                id_aDecodeSetTriggerTimeout_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerTimeout", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetTriggerTimeout_I, __args);
        }

        /// <summary>
        /// Cache for the vibrator-enable callback.
        /// </summary>
        static Delegate? cb_aDecodeSetVibratorEnable_I;
        static Delegate GetADecodeSetVibratorEnable_IHandler ()
        {
            if (cb_aDecodeSetVibratorEnable_I is null)
                cb_aDecodeSetVibratorEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorEnable_I);
            return cb_aDecodeSetVibratorEnable_I;
        }

        static void n_ADecodeSetVibratorEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetVibratorEnable (p0);
        }
        /// <summary>
        /// Forwards the flag to aDecodeSetVibratorEnable using the same one-slot call as the other
        /// int setters.
        /// </summary>
        public unsafe void ADecodeSetVibratorEnable (int p0)
        {
            if (id_aDecodeSetVibratorEnable_I == IntPtr.Zero)
                id_aDecodeSetVibratorEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetVibratorEnable", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetVibratorEnable_I, __args);
        }

        /// <summary>
        /// Cache for the last callback in this group, the vibrator-fail-interval setter.
        /// </summary>
        static Delegate? cb_aDecodeSetVibratorFailInterval_I;
        static Delegate GetADecodeSetVibratorFailInterval_IHandler ()
        {
            if (cb_aDecodeSetVibratorFailInterval_I is null)
                cb_aDecodeSetVibratorFailInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorFailInterval_I);
            return cb_aDecodeSetVibratorFailInterval_I;
        }

        static void n_ADecodeSetVibratorFailInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetVibratorFailInterval (p0);
        }
        /// <summary>
        /// Passes the interval to aDecodeSetVibratorFailInterval. It has its own cached method ID,
        /// separate from the vibrator-enable setter's.
        /// </summary>
        public unsafe void ADecodeSetVibratorFailInterval (int p0)
        {
            if (id_aDecodeSetVibratorFailInterval_I == IntPtr.Zero)
                id_aDecodeSetVibratorFailInterval_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetVibratorFailInterval", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_aDecodeSetVibratorFailInterval_I, __args);
        }
    }
}
