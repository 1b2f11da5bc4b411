/*
 * Exposes the Java methods of a service proxy class to managed code and lets Java call back into
 * managed overrides of them. Each Java method has a public virtual method that resolves and caches
 * a JNI method ID, packs its arguments into a stack array of JValue and invokes the Java method on
 * Handle. Every method except clearRegionMDB also has a static n_ method that Java invokes, which
 * turns incoming JNI handles into managed objects and calls that virtual method. A static
 * Get...Handler builds the n_ delegate once and caches it. The id_ and cb_ static fields are
 * shared by all instances and filled on first use, so only the first call of each method pays for
 * the lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

using Android.OS;
using Android.Content;

namespace Device.Common {
    [global::Android.Runtime.Register ("device/common/IHiddenService$Stub", DoNotGenerateAcw=true)]
    public abstract partial class HiddenServiceStub : global::Android.OS.Binder, global::Device.Common.IHiddenService {
        public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IHiddenService {

            /// <summary>
            /// The Register attribute ties the Java name clearRegionMDB and its signature (II)I
            /// (two ints in, one int out) to a handler name. JNI resolves methods by name plus
            /// signature, so this string and both GetMethodID calls below must match the Java
            /// method exactly.
            /// </summary>
            [Register ("clearRegionMDB", "(II)I", "GetClearRegionMDB_IIHandler")]
            public unsafe virtual int ClearRegionMDB (int p0, int p1)
            {
                // A method ID stays valid for its class, so it is looked up once and kept in the
                // static field; IntPtr.Zero means "not yet resolved".
                if (id_clearRegionMDB_II == IntPtr.Zero)
                    id_clearRegionMDB_II = JNIEnv.GetMethodID (class_ref, "clearRegionMDB", "(II)I");

                // stackalloc puts the argument block on the stack for the length of this call, one
                // JValue slot per Java parameter. No heap allocation or pinning is needed.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                int __ret;
                // If the runtime type is exactly the bound type, a normal virtual Java call is
                // made. For a managed subclass, the call goes non-virtually to ThresholdClass's
                // own implementation rather than dispatching to an override, which keeps a base
                // call from coming back into the managed override. That branch resolves its method
                // ID on every call instead of using the cached one.
                if (GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod  (Handle, id_clearRegionMDB_II, __args);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearRegionMDB", "(II)I"), __args);
                return __ret;
            }

            /// <summary>
            /// Creates the delegate that Java callbacks for deleteCustomBootScreenLogoBmp go
            /// through and caches it in the static field. The field reference keeps the delegate
            /// from being collected while native code can still call it.
            /// </summary>
            static Delegate GetDeleteCustomBootScreenLogoBmpHandler ()
            {
                if (cb_deleteCustomBootScreenLogoBmp == null)
                    cb_deleteCustomBootScreenLogoBmp = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DeleteCustomBootScreenLogoBmp);
                return cb_deleteCustomBootScreenLogoBmp;
            }

            /// <summary>
            /// jnienv is the JNI environment pointer and native__this the Java object being called.
            /// GetObject with DoNotTransfer finds or creates the managed peer without taking
            /// ownership of the caller's reference.
            /// </summary>
            static void n_DeleteCustomBootScreenLogoBmp (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // This is a virtual call, so a managed override runs here; the base version
                // forwards back to Java.
                __this.DeleteCustomBootScreenLogoBmp ();
            }

            /// <summary>
            /// The signature ()V means no parameters and a void return, so no argument block is
            /// built and CallVoidMethod gets only the handle and the ID.
            /// </summary>
            [Register ("deleteCustomBootScreenLogoBmp", "()V", "GetDeleteCustomBootScreenLogoBmpHandler")]
            public virtual void DeleteCustomBootScreenLogoBmp ()
            {
                if (id_deleteCustomBootScreenLogoBmp == IntPtr.Zero)
                    id_deleteCustomBootScreenLogoBmp = JNIEnv.GetMethodID (class_ref, "deleteCustomBootScreenLogoBmp", "()V");

                // Uses the same exact-type test as ClearRegionMDB to choose between a virtual and
                // a non-virtual Java call.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_deleteCustomBootScreenLogoBmp);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteCustomBootScreenLogoBmp", "()V"));
            }

            /// <summary>
            /// The delegate shape is env, this, String handle, boolean, int, String handle,
            /// returning boolean. It must match n_GetBoolean_Ljava_lang_String_ZILjava_lang_String_
            /// parameter for parameter.
            /// </summary>
            static Delegate GetGetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler ()
            {
                if (cb_getBoolean_Ljava_lang_String_ZILjava_lang_String_ == null)
                    cb_getBoolean_Ljava_lang_String_ZILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, IntPtr, bool>) n_GetBoolean_Ljava_lang_String_ZILjava_lang_String_);
                return cb_getBoolean_Ljava_lang_String_ZILjava_lang_String_;
            }

            static bool n_GetBoolean_Ljava_lang_String_ZILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, IntPtr native_p3)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Java strings arrive as handles and are copied into managed strings.
                // DoNotTransfer leaves the references with the caller, so they are not deleted
                // here.
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
                bool __ret = __this.GetBoolean (p0, p1, p2, p3);
                return __ret;
            }

            /// <summary>
            /// Reading the signature (Ljava/lang/String;ZILjava/lang/String;)Z gives String,
            /// boolean (Z), int (I), String, returning boolean. That is the order of the four slots
            /// filled below.
            /// </summary>
            [Register ("getBoolean", "(Ljava/lang/String;ZILjava/lang/String;)Z", "GetGetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler")]
            public unsafe virtual bool GetBoolean (string p0, bool p1, int p2, string p3)
            {
                if (id_getBoolean_Ljava_lang_String_ZILjava_lang_String_ == IntPtr.Zero)
                    id_getBoolean_Ljava_lang_String_ZILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getBoolean", "(Ljava/lang/String;ZILjava/lang/String;)Z");
                // NewString creates Java strings whose local references belong to this method. The
                // finally block releases both even if the Java call throws, so repeated calls do
                // not fill the local reference table.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                IntPtr native_p3 = JNIEnv.NewString (p3);
                try {
                    JValue* __args = stackalloc JValue [4];
                    // String handles go in slots 0 and 3 and the primitives in slots 1 and 2,
                    // matching the signature.
                    __args [0] = new JValue (native_p0);
                    __args [1] = new JValue (p1);
                    __args [2] = new JValue (p2);
                    __args [3] = new JValue (native_p3);
                    bool __ret;
                    // Applies the exact-type dispatch rule described at ClearRegionMDB.
                    if (GetType () == ThresholdType)
                        __ret = JNIEnv.CallBooleanMethod  (Handle, id_getBoolean_Ljava_lang_String_ZILjava_lang_String_, __args);
                    else
                        __ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoolean", "(Ljava/lang/String;ZILjava/lang/String;)Z"), __args);
                    return __ret;
                } finally {
                    // The finally block runs after the result has been captured, so the Java call
                    // is done with both strings by then.
                    JNIEnv.DeleteLocalRef (native_p0);
                    JNIEnv.DeleteLocalRef (native_p3);
                }
            }

            /// <summary>
            /// Caches the callback delegate for getCpuScalingAvailableFreqs in the same way as the
            /// other handlers.
            /// </summary>
            static Delegate GetGetCpuScalingAvailableFreqsHandler ()
            {
                if (cb_getCpuScalingAvailableFreqs == null)
                    cb_getCpuScalingAvailableFreqs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCpuScalingAvailableFreqs);
                return cb_getCpuScalingAvailableFreqs;
            }

            static IntPtr n_GetCpuScalingAvailableFreqs (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // NewArray copies the managed int[] into a new Java int array, and its handle
                // becomes the value returned to Java.
                return JNIEnv.NewArray (__this.GetCpuScalingAvailableFreqs ());
            }

            [Register ("getCpuScalingAvailableFreqs", "()[I", "GetGetCpuScalingAvailableFreqsHandler")]
            public virtual unsafe int[] GetCpuScalingAvailableFreqs ()
            {
                if (id_getCpuScalingAvailableFreqs == IntPtr.Zero)
                    id_getCpuScalingAvailableFreqs = JNIEnv.GetMethodID (class_ref, "getCpuScalingAvailableFreqs", "()[I");
                // GetArray copies the returned Java array into a new managed array of the element
                // type given by typeof(int). TransferLocalRef gives it the local reference from
                // the call, so that reference is released after the copy.
                if (GetType () == ThresholdType)
                    return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getCpuScalingAvailableFreqs), JniHandleOwnership.TransferLocalRef, typeof (int));
                else
                    return (int[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCpuScalingAvailableFreqs", "()[I")), JniHandleOwnership.TransferLocalRef, typeof (int));
            }

            /// <summary>
            /// Handler factory for the per-CPU variant; the delegate's extra int carries p0.
            /// </summary>
            static Delegate GetGetCpuScalingAvailableFreqsWidthCpu_IHandler ()
            {
                if (cb_getCpuScalingAvailableFreqsWidthCpu_I == null)
                    cb_getCpuScalingAvailableFreqsWidthCpu_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetCpuScalingAvailableFreqsWidthCpu_I);
                return cb_getCpuScalingAvailableFreqsWidthCpu_I;
            }

            /// <summary>
            /// The int argument needs no conversion and is passed straight to the virtual method.
            /// </summary>
            static IntPtr n_GetCpuScalingAvailableFreqsWidthCpu_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewArray (__this.GetCpuScalingAvailableFreqsWidthCpu (p0));
            }

            [Register ("getCpuScalingAvailableFreqsWidthCpu", "(I)[I", "GetGetCpuScalingAvailableFreqsWidthCpu_IHandler")]
            public unsafe virtual int[] GetCpuScalingAvailableFreqsWidthCpu (int p0)
            {
                if (id_getCpuScalingAvailableFreqsWidthCpu_I == IntPtr.Zero)
                    id_getCpuScalingAvailableFreqsWidthCpu_I = JNIEnv.GetMethodID (class_ref, "getCpuScalingAvailableFreqsWidthCpu", "(I)[I");

                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // Follows the same copy and reference-ownership rules as
                // GetCpuScalingAvailableFreqs, with the one-slot argument block added.
                if (GetType () == ThresholdType)
                    return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getCpuScalingAvailableFreqsWidthCpu_I, __args), JniHandleOwnership.TransferLocalRef, typeof (int));
                else
                    return (int[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCpuScalingAvailableFreqsWidthCpu", "(I)[I"), __args), JniHandleOwnership.TransferLocalRef, typeof (int));
            }

            /// <summary>
            /// Caches the callback delegate for getCpuScalingCurFreq.
            /// </summary>
            static Delegate GetGetCpuScalingCurFreq_IHandler ()
            {
                if (cb_getCpuScalingCurFreq_I == null)
                    cb_getCpuScalingCurFreq_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetCpuScalingCurFreq_I);
                return cb_getCpuScalingCurFreq_I;
            }

            /// <summary>
            /// The int argument and the int result both pass through unchanged, since primitives
            /// need no marshalling.
            /// </summary>
            static int n_GetCpuScalingCurFreq_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.GetCpuScalingCurFreq (p0);
            }

            [Register ("getCpuScalingCurFreq", "(I)I", "GetGetCpuScalingCurFreq_IHandler")]
            public unsafe virtual int GetCpuScalingCurFreq (int p0)
            {
                if (id_getCpuScalingCurFreq_I == IntPtr.Zero)
                    id_getCpuScalingCurFreq_I = JNIEnv.GetMethodID (class_ref, "getCpuScalingCurFreq", "(I)I");

                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                int __ret;
                // Applies the same exact-type dispatch test as the other methods.
                if (GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod  (Handle, id_getCpuScalingCurFreq_I, __args);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCpuScalingCurFreq", "(I)I"), __args);
                return __ret;
            }

            /// <summary>
            /// The delegate takes env, this, an int and a String handle, and returns an array
            /// handle.
            /// </summary>
            static Delegate GetGetHashPassword_ILjava_lang_String_Handler ()
            {
                if (cb_getHashPassword_ILjava_lang_String_ == null)
                    cb_getHashPassword_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_GetHashPassword_ILjava_lang_String_);
                return cb_getHashPassword_ILjava_lang_String_;
            }

            static IntPtr n_GetHashPassword_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Only the String needs converting; DoNotTransfer leaves its reference with the
                // Java caller.
                string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
                // The managed byte[] result is copied into a new Java byte array for the caller.
                return JNIEnv.NewArray (__this.GetHashPassword (p0, p1));
            }

            /// <summary>
            /// The signature (ILjava/lang/String;)[B takes an int and a String and returns a byte
            /// array, so slot 0 holds p0 and slot 1 the string handle.
            /// </summary>
            [Register ("getHashPassword", "(ILjava/lang/String;)[B", "GetGetHashPassword_ILjava_lang_String_Handler")]
            public unsafe virtual byte[] GetHashPassword (int p0, string p1)
            {
                if (id_getHashPassword_ILjava_lang_String_ == IntPtr.Zero)
                    id_getHashPassword_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getHashPassword", "(ILjava/lang/String;)[B");
                // This local reference is owned here and released in the finally block.
                IntPtr native_p1 = JNIEnv.NewString (p1);
                try {
                    JValue* __args = stackalloc JValue [2];
                    __args [0] = new JValue (p0);
                    __args [1] = new JValue (native_p1);
                    byte[] __ret;
                    // typeof(byte) selects byte as the element type. TransferLocalRef releases the
                    // returned array reference after it has been copied into the managed byte[].
                    if (GetType () == ThresholdType)
                        __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getHashPassword_ILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
                    else
                        __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHashPassword", "(ILjava/lang/String;)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
                    // Returning inside try still runs the finally block before the caller gets the
                    // array.
                    return __ret;
                } finally {
                    JNIEnv.DeleteLocalRef (native_p1);
                }
            }

            /// <summary>
            /// The delegate shape is env, this, String handle, long, int, String handle, returning
            /// long, mirroring n_GetLong_Ljava_lang_String_JILjava_lang_String_.
            /// </summary>
            static Delegate GetGetLong_Ljava_lang_String_JILjava_lang_String_Handler ()
            {
                if (cb_getLong_Ljava_lang_String_JILjava_lang_String_ == null)
                    cb_getLong_Ljava_lang_String_JILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, int, IntPtr, long>) n_GetLong_Ljava_lang_String_JILjava_lang_String_);
                return cb_getLong_Ljava_lang_String_JILjava_lang_String_;
            }

            static long n_GetLong_Ljava_lang_String_JILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, int p2, IntPtr native_p3)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                // Both String handles are copied without taking ownership of them, as in the
                // getBoolean callback.
                string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
                long __ret = __this.GetLong (p0, p1, p2, p3);
                return __ret;
            }

            /// <summary>
            /// J is the JNI code for long, so (Ljava/lang/String;JILjava/lang/String;)J reads as
            /// String, long, int, String, returning long.
            /// </summary>
            [Register ("getLong", "(Ljava/lang/String;JILjava/lang/String;)J", "GetGetLong_Ljava_lang_String_JILjava_lang_String_Handler")]
            public unsafe virtual long GetLong (string p0, long p1, int p2, string p3)
            {
                if (id_getLong_Ljava_lang_String_JILjava_lang_String_ == IntPtr.Zero)
                    id_getLong_Ljava_lang_String_JILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getLong", "(Ljava/lang/String;JILjava/lang/String;)J");
                // These two local references belong to this method and are freed in the finally
                // block whether or not the call succeeds.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                IntPtr native_p3 = JNIEnv.NewString (p3);
                try {
                    JValue* __args = stackalloc JValue [4];
                    __args [0] = new JValue (native_p0);
                    // The JValue keeps the full 64-bit long in slot 1.
                    __args [1] = new JValue (p1);
                    __args [2] = new JValue (p2);
                    __args [3] = new JValue (native_p3);
                    long __ret;
                    if (GetType () == ThresholdType)
                        __ret = JNIEnv.CallLongMethod  (Handle, id_getLong_Ljava_lang_String_JILjava_lang_String_, __args);
                    else
                        __ret = JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLong", "(Ljava/lang/String;JILjava/lang/String;)J"), __args);
                    return __ret;
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                    JNIEnv.DeleteLocalRef (native_p3);
                }
            }

            /// <summary>
            /// Caches the callback delegate for getModuleName.
            /// </summary>
            static Delegate GetGetModuleName_IHandler ()
            {
                if (cb_getModuleName_I == null)
                    cb_getModuleName_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetModuleName_I);
                return cb_getModuleName_I;
            }

            static IntPtr n_GetModuleName_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // NewString turns the managed result into a new Java string, whose handle is
                // returned to Java.
                return JNIEnv.NewString (__this.GetModuleName (p0));
            }

            /// <summary>
            /// The signature (I)Ljava/lang/String; takes one int and returns a String.
            /// </summary>
            [Register ("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler")]
            public unsafe virtual string GetModuleName (int p0)
            {
                if (id_getModuleName_I == IntPtr.Zero)
                    id_getModuleName_I = JNIEnv.GetMethodID (class_ref, "getModuleName", "(I)Ljava/lang/String;");

                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // GetString with TransferLocalRef reads the returned Java string into a managed
                // string and then releases its local reference.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getModuleName_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getModuleName", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Caches the callback delegate for getModuleType; the delegate returns a long.
            /// </summary>
            static Delegate GetGetModuleType_IHandler ()
            {
                if (cb_getModuleType_I == null)
                    cb_getModuleType_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetModuleType_I);
                return cb_getModuleType_I;
            }

            static long n_GetModuleType_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The long result goes back to Java unchanged.
                return __this.GetModuleType (p0);
            }

            /// <summary>
            /// The signature (I)J takes one int and returns a long.
            /// </summary>
            [Register ("getModuleType", "(I)J", "GetGetModuleType_IHandler")]
            public unsafe virtual long GetModuleType (int p0)
            {
                if (id_getModuleType_I == IntPtr.Zero)
                    id_getModuleType_I = JNIEnv.GetMethodID (class_ref, "getModuleType", "(I)J");

                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                long __ret;
                if (GetType () == ThresholdType)
                    __ret = JNIEnv.CallLongMethod  (Handle, id_getModuleType_I, __args);
                else
                    __ret = JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getModuleType", "(I)J"), __args);
                return __ret;
            }

            /// <summary>
            /// The delegate takes env, this, a ComponentName handle and an int, and returns an int.
            /// The three password getters below follow the same pattern.
            /// </summary>
            static Delegate GetGetPasswordHistoryLength_Landroid_content_ComponentName_IHandler ()
            {
                if (cb_getPasswordHistoryLength_Landroid_content_ComponentName_I == null)
                    cb_getPasswordHistoryLength_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_GetPasswordHistoryLength_Landroid_content_ComponentName_I);
                return cb_getPasswordHistoryLength_Landroid_content_ComponentName_I;
            }

            static int n_GetPasswordHistoryLength_Landroid_content_ComponentName_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The ComponentName arrives as an object handle. GetObject reuses or creates its
                // managed peer without taking ownership of the reference.
                global::Android.Content.ComponentName p0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.GetPasswordHistoryLength (p0, p1);
            }

            [Register ("getPasswordHistoryLength", "(Landroid/content/ComponentName;I)I", "GetGetPasswordHistoryLength_Landroid_content_ComponentName_IHandler")]
            public unsafe virtual int GetPasswordHistoryLength (global::Android.Content.ComponentName p0, int p1)
            {
                if (id_getPasswordHistoryLength_Landroid_content_ComponentName_I == IntPtr.Zero)
                    id_getPasswordHistoryLength_Landroid_content_ComponentName_I = JNIEnv.GetMethodID (class_ref, "getPasswordHistoryLength", "(Landroid/content/ComponentName;I)I");

                JValue* __args = stackalloc JValue [2];
                // A JValue built from a Java object holds only its raw handle, which does not keep
                // the managed wrapper reachable.
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                int __ret;
                if (GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod  (Handle, id_getPasswordHistoryLength_Landroid_content_ComponentName_I, __args);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPasswordHistoryLength", "(Landroid/content/ComponentName;I)I"), __args);
                // GC.KeepAlive keeps p0 reachable until the Java call has returned. Without it,
                // the wrapper could be collected during the call while Java still uses the handle
                // stored in slot 0.
                GC.KeepAlive (p0);
                return __ret;
            }

            /// <summary>
            /// Caches the callback delegate for getPasswordMinimumLength.
            /// </summary>
            static Delegate GetGetPasswordMinimumLength_Landroid_content_ComponentName_IHandler ()
            {
                if (cb_getPasswordMinimumLength_Landroid_content_ComponentName_I == null)
                    cb_getPasswordMinimumLength_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_GetPasswordMinimumLength_Landroid_content_ComponentName_I);
                return cb_getPasswordMinimumLength_Landroid_content_ComponentName_I;
            }

            static int n_GetPasswordMinimumLength_Landroid_content_ComponentName_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Wraps the incoming ComponentName handle in the same way as the history-length
                // callback.
                global::Android.Content.ComponentName p0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.GetPasswordMinimumLength (p0, p1);
            }

            /// <summary>
            /// This method shares its signature and marshalling with GetPasswordHistoryLength, and
            /// differs only in the Java method called.
            /// </summary>
            [Register ("getPasswordMinimumLength", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLength_Landroid_content_ComponentName_IHandler")]
            public unsafe virtual int GetPasswordMinimumLength (global::Android.Content.ComponentName p0, int p1)
            {
                if (id_getPasswordMinimumLength_Landroid_content_ComponentName_I == IntPtr.Zero)
                    id_getPasswordMinimumLength_Landroid_content_ComponentName_I = JNIEnv.GetMethodID (class_ref, "getPasswordMinimumLength", "(Landroid/content/ComponentName;I)I");

                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                int __ret;
                if (GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod  (Handle, id_getPasswordMinimumLength_Landroid_content_ComponentName_I, __args);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPasswordMinimumLength", "(Landroid/content/ComponentName;I)I"), __args);
                // Keeps p0 alive until after the call, for the same reason as in
                // GetPasswordHistoryLength.
                GC.KeepAlive (p0);
                return __ret;
            }

            /// <summary>
            /// Caches the callback delegate for getPasswordMinimumLetters.
            /// </summary>
            static Delegate GetGetPasswordMinimumLetters_Landroid_content_ComponentName_IHandler ()
            {
                if (cb_getPasswordMinimumLetters_Landroid_content_ComponentName_I == null)
                    cb_getPasswordMinimumLetters_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_GetPasswordMinimumLetters_Landroid_content_ComponentName_I);
                return cb_getPasswordMinimumLetters_Landroid_content_ComponentName_I;
            }

            static int n_GetPasswordMinimumLetters_Landroid_content_ComponentName_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Content.ComponentName p0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.GetPasswordMinimumLetters (p0, p1);
            }

            /// <summary>
            /// Packs the ComponentName handle and the int into two slots, in signature order.
            /// </summary>
            [Register ("getPasswordMinimumLetters", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLetters_Landroid_content_ComponentName_IHandler")]
            public unsafe virtual int GetPasswordMinimumLetters (global::Android.Content.ComponentName p0, int p1)
            {
                if (id_getPasswordMinimumLetters_Landroid_content_ComponentName_I == IntPtr.Zero)
                    id_getPasswordMinimumLetters_Landroid_content_ComponentName_I = JNIEnv.GetMethodID (class_ref, "getPasswordMinimumLetters", "(Landroid/content/ComponentName;I)I");

                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                int __ret;
                if (GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod  (Handle, id_getPasswordMinimumLetters_Landroid_content_ComponentName_I, __args);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPasswordMinimumLetters", "(Landroid/content/ComponentName;I)I"), __args);
                // Keeps the ComponentName wrapper reachable until Java has returned.
                GC.KeepAlive (p0);
                return __ret;
            }

            /// <summary>
            /// Caches the callback delegate for getPasswordMinimumLowerCase.
            /// </summary>
            static Delegate GetGetPasswordMinimumLowerCase_Landroid_content_ComponentName_IHandler ()
            {
                if (cb_getPasswordMinimumLowerCase_Landroid_content_ComponentName_I == null)
                    cb_getPasswordMinimumLowerCase_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_GetPasswordMinimumLowerCase_Landroid_content_ComponentName_I);
                return cb_getPasswordMinimumLowerCase_Landroid_content_ComponentName_I;
            }

            static int n_GetPasswordMinimumLowerCase_Landroid_content_ComponentName_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Content.ComponentName p0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.GetPasswordMinimumLowerCase (p0, p1);
            }

            /// <summary>
            /// Follows the same two-slot packing, dispatch test and keep-alive steps as the other
            /// ComponentName getters.
            /// </summary>
            [Register ("getPasswordMinimumLowerCase", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLowerCase_Landroid_content_ComponentName_IHandler")]
            public unsafe virtual int GetPasswordMinimumLowerCase (global::Android.Content.ComponentName p0, int p1)
            {
                if (id_getPasswordMinimumLowerCase_Landroid_content_ComponentName_I == IntPtr.Zero)
                    id_getPasswordMinimumLowerCase_Landroid_content_ComponentName_I = JNIEnv.GetMethodID (class_ref, "getPasswordMinimumLowerCase", "(Landroid/content/ComponentName;I)I");

                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                int __ret;
                if (GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod  (Handle, id_getPasswordMinimumLowerCase_Landroid_content_ComponentName_I, __args);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPasswordMinimumLowerCase", "(Landroid/content/ComponentName;I)I"), __args);
                // Prevents p0 from being collected while the Java call reads its handle.
                GC.KeepAlive (p0);
                return __ret;
            }
        }
    }
}
