/*
 * Connects a set of Java setter methods on the Java object behind Proxy to managed code, in both
 * directions. Each public virtual method packs its arguments into JValue slots, looks up the JNI
 * method ID by name and descriptor once, and invokes the Java method on Handle. Each static n_
 * callback takes a call coming from Java, finds the managed peer and forwards to that same virtual
 * method, so a managed override runs. Each Get…Handler method builds the delegate for its n_
 * callback. Byte arrays are copied into Java before a call and copied back after it, and strings
 * become JNI local references that are released in finally blocks. The cb_ delegates and id_
 * method IDs are cached fields, filled on first use.
 */
using System;
using Android.Runtime;

namespace Device.Common
{
    public abstract partial class HiddenServiceStub : global::Android.OS.Binder, global::Device.Common.IHiddenService
    {
        public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IHiddenService
        {
            /// <summary>
            /// Holds the wrapped delegate for the setColorLED callback; it stays null until
            /// GetSetColorLED_IIHandler first runs.
            /// </summary>
            static Delegate cb_setColorLED_II;
            /// <summary>
            /// The Register attribute on SetColorLED names this method as its connector, so the
            /// Android runtime calls it to get the native entry point for setColorLED.
            /// </summary>
            static Delegate GetSetColorLED_IIHandler ()
            {
                // The delegate is built only while the cached field is null; later calls return
                // the stored one instead of wrapping n_SetColorLED_II again.
                if (cb_setColorLED_II == null)
                    cb_setColorLED_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetColorLED_II);
                return cb_setColorLED_II;
            }

            /// <summary>
            /// Runs when Java calls setColorLED on an object whose managed type overrides it. The
            /// two ints pass through unchanged, and the call goes to the virtual SetColorLED, so
            /// the override is what runs.
            /// </summary>
            static void n_SetColorLED_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
            {
                // GetObject maps the JNI reference to its managed peer. DoNotTransfer leaves
                // ownership of native__this with the caller, so this method must not delete it.
                // The null-forgiving operator assumes the peer exists.
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetColorLED (p0, p1);
            }

#pragma warning disable 0169
            /// <summary>
            /// Descriptor (II)V means two Java ints and no result; the third string names the
            /// handler method above, which is how the runtime reaches n_SetColorLED_II.
            /// </summary>
            [global::Android.Runtime.Register ("setColorLED", "(II)V", "GetSetColorLED_IIHandler")]
            public virtual unsafe void SetColorLED (int p0, int p1)
            {
                // The ID is looked up on class_ref only when the cached value is still
                // IntPtr.Zero. After that the virtual branch reuses id_setColorLED_II without
                // another lookup.
                if (id_setColorLED_II == IntPtr.Zero)
                    id_setColorLED_II = JNIEnv.GetMethodID (class_ref, "setColorLED", "(II)V");
                // stackalloc keeps the argument block on the stack, so it needs no freeing and is
                // valid only until this method returns.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                // When the object's exact type is ThresholdType, a normal virtual JNI call is
                // made. For a managed subclass the call is nonvirtual against ThresholdClass. This
                // lets base.SetColorLED inside an override reach the Java implementation instead
                // of dispatching back into the override and recursing.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setColorLED_II, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setColorLED", "(II)V"), __args);
            }
#pragma warning restore 0169

            /// <summary>
            /// Same lazy caching as GetSetColorLED_IIHandler, here for setCpuScalingMinFreq. The
            /// delegate shape returns a value because the Java method returns boolean.
            /// </summary>
            static Delegate GetSetCpuScalingMinFreq_IHandler ()
            {
                if (cb_setCpuScalingMinFreq_I == null)
                    cb_setCpuScalingMinFreq_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SetCpuScalingMinFreq_I);
                return cb_setCpuScalingMinFreq_I;
            }

            /// <summary>
            /// The bool from the managed method becomes the Java boolean result of
            /// setCpuScalingMinFreq.
            /// </summary>
            static bool n_SetCpuScalingMinFreq_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.SetCpuScalingMinFreq (p0);
            }

#pragma warning disable 0169
            /// <summary>
            /// (I)Z takes one int and returns a boolean, which is why CallBooleanMethod is used
            /// below rather than CallVoidMethod.
            /// </summary>
            [global::Android.Runtime.Register ("setCpuScalingMinFreq", "(I)Z", "GetSetCpuScalingMinFreq_IHandler")]
            public virtual unsafe bool SetCpuScalingMinFreq (int p0)
            {
                // Cached the same way as id_setColorLED_II: one lookup by name and descriptor,
                // then reuse.
                if (id_setCpuScalingMinFreq_I == IntPtr.Zero)
                    id_setCpuScalingMinFreq_I = JNIEnv.GetMethodID (class_ref, "setCpuScalingMinFreq", "(I)Z");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // On the nonvirtual branch the method ID is looked up on ThresholdClass at each
                // call; only the virtual branch uses the cached ID.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_setCpuScalingMinFreq_I, __args);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCpuScalingMinFreq", "(I)Z"), __args);
            }
#pragma warning restore 0169

            /// <summary>
            /// Lazily creates and caches the delegate for setCpuScalingMinFreqWidthCpu, whose
            /// callback takes two ints and returns a bool.
            /// </summary>
            static Delegate GetSetCpuScalingMinFreqWidthCpu_IIHandler ()
            {
                if (cb_setCpuScalingMinFreqWidthCpu_II == null)
                    cb_setCpuScalingMinFreqWidthCpu_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_SetCpuScalingMinFreqWidthCpu_II);
                return cb_setCpuScalingMinFreqWidthCpu_II;
            }

            /// <summary>
            /// Forwards both ints in their Java order and returns the managed bool as the Java
            /// boolean.
            /// </summary>
            static bool n_SetCpuScalingMinFreqWidthCpu_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.SetCpuScalingMinFreqWidthCpu (p0, p1);
            }

#pragma warning disable 0169
            /// <summary>
            /// (II)Z takes two ints and returns a boolean. The argument slots below must follow
            /// this order, or the Java method receives the ints swapped.
            /// </summary>
            [global::Android.Runtime.Register ("setCpuScalingMinFreqWidthCpu", "(II)Z", "GetSetCpuScalingMinFreqWidthCpu_IIHandler")]
            public virtual unsafe bool SetCpuScalingMinFreqWidthCpu (int p0, int p1)
            {
                // The descriptor string here must match the one in the Register attribute exactly,
                // or GetMethodID finds no method.
                if (id_setCpuScalingMinFreqWidthCpu_II == IntPtr.Zero)
                    id_setCpuScalingMinFreqWidthCpu_II = JNIEnv.GetMethodID (class_ref, "setCpuScalingMinFreqWidthCpu", "(II)Z");
                // Two slots for two ints; the slot count must equal the descriptor's parameter
                // count.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_setCpuScalingMinFreqWidthCpu_II, __args);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCpuScalingMinFreqWidthCpu", "(II)Z"), __args);
            }
#pragma warning restore 0169

            /// <summary>
            /// Caches the delegate for setCustomBootScreenLogoBmp, whose callback receives a Java
            /// array reference plus an int.
            /// </summary>
            static Delegate GetSetCustomBootScreenLogoBmp_arrayBIHandler ()
            {
                if (cb_setCustomBootScreenLogoBmp_arrayBI == null)
                    cb_setCustomBootScreenLogoBmp_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_SetCustomBootScreenLogoBmp_arrayBI);
                return cb_setCustomBootScreenLogoBmp_arrayBI;
            }

            /// <summary>
            /// A Java byte array arrives as a JNI reference, not as managed data, so it is
            /// converted before the override runs and written back after it.
            /// </summary>
            static bool n_SetCustomBootScreenLogoBmp_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // GetArray copies the Java array's contents into a managed byte array; the
                // override works on this copy.
                byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
                bool __ret = __this.SetCustomBootScreenLogoBmp (p0, p1);
                // Copying the managed array back into the Java array makes in-place changes by the
                // override visible to the Java caller. A null array skips the copy.
                if (p0 != null)
                    JNIEnv.CopyArray (p0, native_p0);
                return __ret;
            }

#pragma warning disable 0169
            /// <summary>
            /// ([BI)Z takes a byte array and an int and returns a boolean; [B is the JNI code for
            /// byte[].
            /// </summary>
            [global::Android.Runtime.Register ("setCustomBootScreenLogoBmp", "([BI)Z", "GetSetCustomBootScreenLogoBmp_arrayBIHandler")]
            public virtual unsafe bool SetCustomBootScreenLogoBmp (byte[] p0, int p1)
            {
                if (id_setCustomBootScreenLogoBmp_arrayBI == IntPtr.Zero)
                    id_setCustomBootScreenLogoBmp_arrayBI = JNIEnv.GetMethodID (class_ref, "setCustomBootScreenLogoBmp", "([BI)Z");
                // NewArray creates a Java byte array holding a copy of p0, so the Java method sees
                // that copy and not the managed array itself.
                IntPtr native_p0 = JNIEnv.NewArray (p0);
                // Declared outside the try so the result is still available after the finally
                // block has run.
                bool __rm;
                try {
                    JValue* __args = stackalloc JValue [2];
                    __args [0] = new JValue (native_p0);
                    __args [1] = new JValue (p1);
                    // Same virtual or nonvirtual choice as in SetColorLED; only the return type of
                    // the call differs.
                    if (GetType () == ThresholdType)
                        __rm = JNIEnv.CallBooleanMethod (Handle, id_setCustomBootScreenLogoBmp_arrayBI, __args);
                    else
                        __rm = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomBootScreenLogoBmp", "([BI)Z"), __args);
                } finally {
                    // Runs even if the Java call throws. It copies the Java array back into p0, so
                    // edits made on the Java side reach the caller, then releases the local
                    // reference. Both steps are skipped when p0 is null.
                    if (p0 != null) {
                        JNIEnv.CopyArray (native_p0, p0);
                        JNIEnv.DeleteLocalRef (native_p0);
                    }
                }
                var __retval = __rm;
                // Keeps p0 reachable until after the native call and the copy back, so the
                // collector cannot reclaim it earlier.
                GC.KeepAlive (p0);
                return __retval;
            }
#pragma warning restore 0169

            /// <summary>
            /// Caches the delegate for setCustomBootScreenLogoBmpRange, which adds a second int to
            /// the array-and-int shape above.
            /// </summary>
            static Delegate GetSetCustomBootScreenLogoBmpRange_arrayBIIHandler ()
            {
                if (cb_setCustomBootScreenLogoBmpRange_arrayBII == null)
                    cb_setCustomBootScreenLogoBmpRange_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_Z) n_SetCustomBootScreenLogoBmpRange_arrayBII);
                return cb_setCustomBootScreenLogoBmpRange_arrayBII;
            }

            /// <summary>
            /// Same array round trip as n_SetCustomBootScreenLogoBmp_arrayBI: copy in, run the
            /// override with both ints, copy back if not null, then return its result.
            /// </summary>
            static bool n_SetCustomBootScreenLogoBmpRange_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
                bool __ret = __this.SetCustomBootScreenLogoBmpRange (p0, p1, p2);
                if (p0 != null)
                    JNIEnv.CopyArray (p0, native_p0);
                return __ret;
            }

#pragma warning disable 0169
            /// <summary>
            /// ([BII)Z takes a byte array and two ints and returns a boolean.
            /// </summary>
            [global::Android.Runtime.Register ("setCustomBootScreenLogoBmpRange", "([BII)Z", "GetSetCustomBootScreenLogoBmpRange_arrayBIIHandler")]
            public virtual unsafe bool SetCustomBootScreenLogoBmpRange (byte[] p0, int p1, int p2)
            {
                if (id_setCustomBootScreenLogoBmpRange_arrayBII == IntPtr.Zero)
                    id_setCustomBootScreenLogoBmpRange_arrayBII = JNIEnv.GetMethodID (class_ref, "setCustomBootScreenLogoBmpRange", "([BII)Z");
                // The managed bytes are copied into a fresh Java array before the call, exactly as
                // in SetCustomBootScreenLogoBmp.
                IntPtr native_p0 = JNIEnv.NewArray (p0);
                bool __rm;
                try {
                    // Three slots: the array reference first, then the two ints in Java parameter
                    // order.
                    JValue* __args = stackalloc JValue [3];
                    __args [0] = new JValue (native_p0);
                    __args [1] = new JValue (p1);
                    __args [2] = new JValue (p2);
                    if (GetType () == ThresholdType)
                        __rm = JNIEnv.CallBooleanMethod (Handle, id_setCustomBootScreenLogoBmpRange_arrayBII, __args);
                    else
                        __rm = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomBootScreenLogoBmpRange", "([BII)Z"), __args);
                } finally {
                    // Copy back and release only when p0 is not null, mirroring the single-int
                    // variant.
                    if (p0 != null) {
                        JNIEnv.CopyArray (native_p0, p0);
                        JNIEnv.DeleteLocalRef (native_p0);
                    }
                }
                var __retval = __rm;
                // Keeps p0 alive across the native call before the result is returned.
                GC.KeepAlive (p0);
                return __retval;
            }
#pragma warning restore 0169

            /// <summary>
            /// Caches the delegate for setFlashingLED, whose callback takes five ints and returns
            /// nothing.
            /// </summary>
            static Delegate GetSetFlashingLED_IIIIIHandler ()
            {
                if (cb_setFlashingLED_IIIII == null)
                    cb_setFlashingLED_IIIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIII_V) n_SetFlashingLED_IIIII);
                return cb_setFlashingLED_IIIII;
            }

            /// <summary>
            /// Passes all five ints straight through to the virtual SetFlashingLED; nothing needs
            /// converting or releasing.
            /// </summary>
            static void n_SetFlashingLED_IIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetFlashingLED (p0, p1, p2, p3, p4);
            }

#pragma warning disable 0169
            /// <summary>
            /// (IIIII)V takes five ints and returns nothing.
            /// </summary>
            [global::Android.Runtime.Register ("setFlashingLED", "(IIIII)V", "GetSetFlashingLED_IIIIIHandler")]
            public virtual unsafe void SetFlashingLED (int p0, int p1, int p2, int p3, int p4)
            {
                if (id_setFlashingLED_IIIII == IntPtr.Zero)
                    id_setFlashingLED_IIIII = JNIEnv.GetMethodID (class_ref, "setFlashingLED", "(IIIII)V");
                // Five slots, indexes 0 to 4, one per int in Java order.
                JValue* __args = stackalloc JValue [5];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                __args [3] = new JValue (p3);
                __args [4] = new JValue (p4);
                // Void result, so CallVoidMethod or CallNonvirtualVoidMethod is used and nothing
                // is returned.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setFlashingLED_IIIII, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlashingLED", "(IIIII)V"), __args);
            }
#pragma warning restore 0169

            /// <summary>
            /// Caches the delegate for setHumidityEnabled, whose callback takes a single boolean.
            /// </summary>
            static Delegate GetSetHumidityEnabled_ZHandler ()
            {
                if (cb_setHumidityEnabled_Z == null)
                    cb_setHumidityEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetHumidityEnabled_Z);
                return cb_setHumidityEnabled_Z;
            }

            /// <summary>
            /// The Java boolean arrives as a managed bool and is forwarded unchanged.
            /// </summary>
            static void n_SetHumidityEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetHumidityEnabled (p0);
            }

#pragma warning disable 0169
            /// <summary>
            /// (Z)V takes one boolean and returns nothing; Z is the JNI code for boolean.
            /// </summary>
            [global::Android.Runtime.Register ("setHumidityEnabled", "(Z)V", "GetSetHumidityEnabled_ZHandler")]
            public virtual unsafe void SetHumidityEnabled (bool p0)
            {
                if (id_setHumidityEnabled_Z == IntPtr.Zero)
                    id_setHumidityEnabled_Z = JNIEnv.GetMethodID (class_ref, "setHumidityEnabled", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                // JValue has a bool constructor, so the flag needs no manual conversion to a JNI
                // boolean.
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setHumidityEnabled_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHumidityEnabled", "(Z)V"), __args);
            }
#pragma warning restore 0169

            /// <summary>
            /// Caches the delegate for setLightLockedLED, whose callback takes six ints.
            /// </summary>
            static Delegate GetSetLightLockedLED_IIIIIIHandler ()
            {
                if (cb_setLightLockedLED_IIIIII == null)
                    cb_setLightLockedLED_IIIIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIIII_V) n_SetLightLockedLED_IIIIII);
                return cb_setLightLockedLED_IIIIII;
            }

            /// <summary>
            /// Forwards the six ints unchanged to the virtual SetLightLockedLED.
            /// </summary>
            static void n_SetLightLockedLED_IIIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, int p5)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetLightLockedLED (p0, p1, p2, p3, p4, p5);
            }

#pragma warning disable 0169
            /// <summary>
            /// (IIIIII)V takes six ints and returns nothing.
            /// </summary>
            [global::Android.Runtime.Register ("setLightLockedLED", "(IIIIII)V", "GetSetLightLockedLED_IIIIIIHandler")]
            public virtual unsafe void SetLightLockedLED (int p0, int p1, int p2, int p3, int p4, int p5)
            {
                if (id_setLightLockedLED_IIIIII == IntPtr.Zero)
                    id_setLightLockedLED_IIIIII = JNIEnv.GetMethodID (class_ref, "setLightLockedLED", "(IIIIII)V");
                // Six slots, indexes 0 to 5, filled in the same order as the descriptor.
                JValue* __args = stackalloc JValue [6];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                __args [3] = new JValue (p3);
                __args [4] = new JValue (p4);
                __args [5] = new JValue (p5);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setLightLockedLED_IIIIII, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLightLockedLED", "(IIIIII)V"), __args);
            }
#pragma warning restore 0169

            /// <summary>
            /// Caches the delegate for setLong, whose callback mixes two string references with a
            /// long and an int.
            /// </summary>
            static Delegate GetSetLong_Ljava_lang_String_JILjava_lang_String_Handler ()
            {
                if (cb_setLong_Ljava_lang_String_JILjava_lang_String_ == null)
                    cb_setLong_Ljava_lang_String_JILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJIL_V) n_SetLong_Ljava_lang_String_JILjava_lang_String_);
                return cb_setLong_Ljava_lang_String_JILjava_lang_String_;
            }

            /// <summary>
            /// The two string arguments arrive as JNI references; the long and the int arrive as
            /// plain values.
            /// </summary>
            static void n_SetLong_Ljava_lang_String_JILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, int p2, IntPtr native_p3)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // GetString copies each Java string into a managed string; DoNotTransfer leaves
                // the references owned by the Java caller.
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
                __this.SetLong (p0, p1, p2, p3);
            }

#pragma warning disable 0169
            /// <summary>
            /// (Ljava/lang/String;JILjava/lang/String;)V takes a String, a long, an int and a
            /// String; J is the JNI code for long.
            /// </summary>
            [global::Android.Runtime.Register ("setLong", "(Ljava/lang/String;JILjava/lang/String;)V", "GetSetLong_Ljava_lang_String_JILjava_lang_String_Handler")]
            public virtual unsafe void SetLong (string? p0, long p1, int p2, string? p3)
            {
                if (id_setLong_Ljava_lang_String_JILjava_lang_String_ == IntPtr.Zero)
                    id_setLong_Ljava_lang_String_JILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLong", "(Ljava/lang/String;JILjava/lang/String;)V");
                // Each NewString creates a Java string local reference that must be released once
                // the call is done.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                IntPtr native_p3 = JNIEnv.NewString (p3);
                try {
                    // Slot order follows the descriptor: string, long, int, string.
                    JValue* __args = stackalloc JValue [4];
                    __args [0] = new JValue (native_p0);
                    __args [1] = new JValue (p1);
                    __args [2] = new JValue (p2);
                    __args [3] = new JValue (native_p3);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setLong_Ljava_lang_String_JILjava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLong", "(Ljava/lang/String;JILjava/lang/String;)V"), __args);
                } finally {
                    // Both local references are deleted even if the Java call throws. Otherwise
                    // each call would leave references behind in the current JNI frame, whose
                    // local reference capacity is limited.
                    JNIEnv.DeleteLocalRef (native_p0);
                    JNIEnv.DeleteLocalRef (native_p3);
                }
            }
#pragma warning restore 0169

            /// <summary>
            /// Caches the delegate for setModuleType, whose callback takes an int and a long and
            /// returns an int.
            /// </summary>
            static Delegate GetSetModuleType_IJHandler ()
            {
                if (cb_setModuleType_IJ == null)
                    cb_setModuleType_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIJ_I) n_SetModuleType_IJ);
                return cb_setModuleType_IJ;
            }

            /// <summary>
            /// The int returned by the managed method becomes the Java int result.
            /// </summary>
            static int n_SetModuleType_IJ (IntPtr jnienv, IntPtr native__this, int p0, long p1)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.SetModuleType (p0, p1);
            }

#pragma warning disable 0169
            [global::Android.Runtime.Register ("setModuleType", "(IJ)I", "GetSetModuleType_IJHandler")]
            public virtual unsafe int SetModuleType (int p0, long p1)
            {
                if (id_setModuleType_IJ == IntPtr.Zero)
                    id_setModuleType_IJ = JNIEnv.GetMethodID (class_ref, "setModuleType", "(IJ)I");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                // JValue has a long constructor, so the 64-bit value fills the slot without
                // truncation.
                __args [1] = new JValue (p1);
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod (Handle, id_setModuleType_IJ, __args);
                else
                    return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setModuleType", "(IJ)I"), __args);
            }
#pragma warning restore 0169

            /// <summary>
            /// Caches the delegate for setPassword, whose callback takes a byte array, an int and a
            /// string.
            /// </summary>
            static Delegate GetSetPassword_arrayBILjava_lang_String_Handler ()
            {
                if (cb_setPassword_arrayBILjava_lang_String_ == null)
                    cb_setPassword_arrayBILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_SetPassword_arrayBILjava_lang_String_);
                return cb_setPassword_arrayBILjava_lang_String_;
            }

            /// <summary>
            /// Combines both conversions: the array is copied in and written back afterward, while
            /// the string is only copied in.
            /// </summary>
            static void n_SetPassword_arrayBILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
                string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
                __this.SetPassword (p0, p1, p2);
                // Only the array is copied back, since the Java method has no result and the
                // string cannot be changed in place.
                if (p0 != null)
                    JNIEnv.CopyArray (p0, native_p0);
            }

#pragma warning disable 0169
            /// <summary>
            /// ([BILjava/lang/String;)V takes a byte array, an int and a String and returns
            /// nothing.
            /// </summary>
            [global::Android.Runtime.Register ("setPassword", "([BILjava/lang/String;)V", "GetSetPassword_arrayBILjava_lang_String_Handler")]
            public virtual unsafe void SetPassword (byte[] p0, int p1, string? p2)
            {
                if (id_setPassword_arrayBILjava_lang_String_ == IntPtr.Zero)
                    id_setPassword_arrayBILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPassword", "([BILjava/lang/String;)V");
                // Both a Java array copy of p0 and a Java string for p2 are created before the
                // try, so the finally block releases both.
                IntPtr native_p0 = JNIEnv.NewArray (p0);
                IntPtr native_p2 = JNIEnv.NewString (p2);
                try {
                    JValue* __args = stackalloc JValue [3];
                    __args [0] = new JValue (native_p0);
                    __args [1] = new JValue (p1);
                    __args [2] = new JValue (native_p2);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setPassword_arrayBILjava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPassword", "([BILjava/lang/String;)V"), __args);
                } finally {
                    // If the array is not null, its Java-side contents are copied back into p0 and
                    // the array reference is released.
                    if (p0 != null) {
                        JNIEnv.CopyArray (native_p0, p0);
                        JNIEnv.DeleteLocalRef (native_p0);
                    }
                    // The string reference is released whether or not p0 was null.
                    JNIEnv.DeleteLocalRef (native_p2);
                    // Here GC.KeepAlive sits inside finally, so p0 stays reachable until the
                    // cleanup after the call has finished.
                    GC.KeepAlive (p0);
                }
            }
#pragma warning restore 0169

            /// <summary>
            /// Caches the delegate for setStayOnWhilePluggedInForProduction, whose callback takes
            /// one boolean.
            /// </summary>
            static Delegate GetSetStayOnWhilePluggedInForProduction_ZHandler ()
            {
                if (cb_setStayOnWhilePluggedInForProduction_Z == null)
                    cb_setStayOnWhilePluggedInForProduction_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetStayOnWhilePluggedInForProduction_Z);
                return cb_setStayOnWhilePluggedInForProduction_Z;
            }

            /// <summary>
            /// Forwards the flag unchanged to the virtual method.
            /// </summary>
            static void n_SetStayOnWhilePluggedInForProduction_Z (IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.SetStayOnWhilePluggedInForProduction (p0);
            }

#pragma warning disable 0169
            /// <summary>
            /// (Z)V takes one boolean and returns nothing, the same shape as setHumidityEnabled.
            /// </summary>
            [global::Android.Runtime.Register ("setStayOnWhilePluggedInForProduction", "(Z)V", "GetSetStayOnWhilePluggedInForProduction_ZHandler")]
            public virtual unsafe void SetStayOnWhilePluggedInForProduction (bool p0)
            {
                if (id_setStayOnWhilePluggedInForProduction_Z == IntPtr.Zero)
                    id_setStayOnWhilePluggedInForProduction_Z = JNIEnv.GetMethodID (class_ref, "setStayOnWhilePluggedInForProduction", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setStayOnWhilePluggedInForProduction_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStayOnWhilePluggedInForProduction", "(Z)V"), __args);
            }
#pragma warning restore 0169

            /// <summary>
            /// Caches the delegate for setString, whose callback takes three string references and
            /// an int.
            /// </summary>
            static Delegate GetSetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler ()
            {
                if (cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ == null)
                    cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIL_V) n_SetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_);
                return cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
            }

            /// <summary>
            /// Each of the three Java strings is copied to a managed string before the call; the
            /// int passes through in third place.
            /// </summary>
            static void n_SetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
                string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
                __this.SetString (p0, p1, p2, p3);
            }

#pragma warning disable 0169
            /// <summary>
            /// (Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V takes a String, a String,
            /// an int and a String and returns nothing.
            /// </summary>
            [global::Android.Runtime.Register ("setString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", "GetSetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler")]
            public virtual unsafe void SetString (string? p0, string? p1, int p2, string? p3)
            {
                if (id_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ == IntPtr.Zero)
                    id_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V");
                // Creates three local references, one per string, all released in the finally
                // block below.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                IntPtr native_p1 = JNIEnv.NewString (p1);
                IntPtr native_p3 = JNIEnv.NewString (p3);
                try {
                    // Slot order matches the descriptor: two strings, then the int, then the last
                    // string.
                    JValue* __args = stackalloc JValue [4];
                    __args [0] = new JValue (native_p0);
                    __args [1] = new JValue (native_p1);
                    __args [2] = new JValue (p2);
                    __args [3] = new JValue (native_p3);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V"), __args);
                } finally {
                    // Each reference is deleted after the call, including when the call throws, so
                    // no local references are left behind.
                    JNIEnv.DeleteLocalRef (native_p0);
                    JNIEnv.DeleteLocalRef (native_p1);
                    JNIEnv.DeleteLocalRef (native_p3);
                }
            }
#pragma warning restore 0169

            /// <summary>
            /// Caches the delegate for setSystemProperty, whose callback takes two string
            /// references.
            /// </summary>
            static Delegate GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler ()
            {
                if (cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ == null)
                    cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetSystemProperty_Ljava_lang_String_Ljava_lang_String_);
                return cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;
            }

            /// <summary>
            /// Copies both Java strings to managed strings and forwards them, so a managed override
            /// of SetSystemProperty runs in place of the Java method.
            /// </summary>
            static void n_SetSystemProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
                __this.SetSystemProperty (p0, p1);
            }
        }
    }
}
