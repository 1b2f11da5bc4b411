/*
 * Bridges a group of Java scanner methods on ScanManager to .NET in both directions. Each Java
 * method has a public virtual wrapper that looks up its JNI method ID, packs the arguments into a
 * stack-allocated JValue array and calls into Java. Each also has a static n_ callback that Java
 * invokes when the method is overridden in a managed subclass, and a Get...Handler method that
 * creates that callback's delegate once. The Register attribute on a wrapper ties the Java name
 * and JNI signature to its handler's name. Method IDs and delegates sit in static fields shared by
 * every instance and are filled on first use.
 */
using Android.Runtime;
using System;

namespace Device.Sdk
{
    public partial class ScanManager : global::Java.Lang.Object
    {
        /// <summary>
        /// Entry point Java calls for aDecodeImageStreamInitEx when a managed subclass overrides
        /// it. Both handles are wrapped without taking ownership (DoNotTransfer), so the Java side
        /// keeps its references. The call goes through the virtual managed method, so the override
        /// runs. The ! operators only silence nullable warnings and add no check.
        /// </summary>
        private static bool n_ADecodeImageStreamInitEx_Landroid_graphics_Rect_I(nint jnienv, nint native__this, nint native_p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The bool result goes straight back to Java as the jboolean return value.
            bool __ret = __this.ADecodeImageStreamInitEx(p0, p1);
            return __ret;
        }

        /// <summary>
        /// Maps this wrapper to the Java method aDecodeImageStreamInitEx with signature
        /// (Landroid/graphics/Rect;I)Z, a Rect and an int in and a boolean out. It also names the
        /// handler that supplies the callback delegate.
        /// </summary>
        [Register("aDecodeImageStreamInitEx", "(Landroid/graphics/Rect;I)Z", "GetADecodeImageStreamInitEx_Landroid_graphics_Rect_IHandler")]
        public virtual unsafe bool ADecodeImageStreamInitEx(global::Android.Graphics.Rect? p0, int p1)
        {
            // The method ID is looked up on the first call and cached in a static field that later
            // calls reuse. Two concurrent first calls may both look it up, which only repeats the
            // same JNI lookup for the same class and method.
            if (id_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I == IntPtr.Zero)
                id_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamInitEx", "(Landroid/graphics/Rect;I)Z");
            // Arguments go into a stack buffer in Java parameter order. The buffer lives only for
            // this call and must not be stored.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            bool __ret;
            // When this object's exact runtime type is ThresholdType, a normal virtual call lets
            // Java dispatch. For a managed subclass the call is made non-virtually against
            // ThresholdClass, so it reaches the Java implementation instead of bouncing back into
            // the managed override and recursing. That branch looks up its method ID on every call
            // rather than caching it.
            if (((object)this).GetType() == ThresholdType)
                __ret = JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I, __args);
            else
                __ret = JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageStreamInitEx", "(Landroid/graphics/Rect;I)Z"), __args);
            // Keeps the managed Rect reachable until the Java call has returned, so its peer
            // cannot be collected while Java may still use the argument.
            GC.KeepAlive((object?)p0);
            return __ret;
        }

        /// <summary>
        /// Builds the delegate for n_ADecodeImageStreamRead_arrayB the first time the runtime asks
        /// for it and returns the cached one afterwards. This method's name is the third argument
        /// of the Register attribute on ADecodeImageStreamRead.
        /// </summary>
        private static Delegate GetADecodeImageStreamRead_arrayBHandler()
        {
            if (cb_aDecodeImageStreamRead_arrayB is null)
                cb_aDecodeImageStreamRead_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_ADecodeImageStreamRead_arrayB);
            return cb_aDecodeImageStreamRead_arrayB;
        }

        /// <summary>
        /// Java-to-managed path for aDecodeImageStreamRead. The Java byte[] is copied into a new
        /// managed array, the override may fill or change it, and the bytes are copied back so the
        /// Java caller sees the changes.
        /// </summary>
        private static int n_ADecodeImageStreamRead_arrayB(nint jnienv, nint native__this, nint native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // GetArray yields a separate managed copy. Without the copy-back below, writes made by
            // the override would not reach the Java array.
            var p0 = (byte[]?)global::Android.Runtime.JNIEnv.GetArray(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.ADecodeImageStreamRead(p0);
            // A null Java array arrives as a null managed array, and then nothing is copied back.
            if (p0 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p0, native_p0);
            return __ret;
        }

        /// <summary>
        /// Signature ([B)I: a byte array in, an int out. The array acts as an in/out buffer because
        /// its contents are copied back after the call.
        /// </summary>
        [Register("aDecodeImageStreamRead", "([B)I", "GetADecodeImageStreamRead_arrayBHandler")]
        public virtual unsafe int ADecodeImageStreamRead(byte[]? p0)
        {
            if (id_aDecodeImageStreamRead_arrayB == IntPtr.Zero)
                id_aDecodeImageStreamRead_arrayB = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamRead", "([B)I");
            // Creates a Java byte array holding a copy of p0. Java only ever touches this copy, so
            // p0 changes solely through the CopyArray in the finally block.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            int __ret;
            // The try/finally copies back and releases the local reference even when the Java
            // method throws. Whatever Java wrote before throwing therefore still reaches p0.
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                // Same ThresholdType dispatch as ADecodeImageStreamInitEx; the int result is kept
                // in __ret until the finally block has run.
                if (((object)this).GetType() == ThresholdType)
                    __ret = JNIEnv.CallIntMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageStreamRead_arrayB, __args);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageStreamRead", "([B)I"), __args);
            }
            finally
            {
                // With a null p0 there is nothing to copy back, and the local reference is
                // released only inside this branch.
                if (p0 != null)
                {
                    // Copies Java's contents into p0 before freeing the local reference. The order
                    // matters, because the Java array cannot be read through native_p0 after
                    // DeleteLocalRef.
                    JNIEnv.CopyArray(native_p0, p0);
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            // Keeps p0 reachable until after the copy-back has finished.
            GC.KeepAlive((object?)p0);
            return __ret;
        }

        /// <summary>
        /// Caches the delegate for the no-argument callback. _JniMarshal_PP_Z matches
        /// n_ADecodeImageStreamStart: environment and receiver in, boolean out.
        /// </summary>
        private static Delegate GetADecodeImageStreamStartHandler()
        {
            if (cb_aDecodeImageStreamStart is null)
                cb_aDecodeImageStreamStart = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_ADecodeImageStreamStart);
            return cb_aDecodeImageStreamStart;
        }

        /// <summary>
        /// Called from Java when aDecodeImageStreamStart reaches a managed override. It only
        /// forwards to the virtual method and returns its result.
        /// </summary>
        private static bool n_ADecodeImageStreamStart(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.ADecodeImageStreamStart();
            return __ret;
        }

        /// <summary>
        /// Signature ()Z: no arguments, a boolean result. With no arguments no JValue buffer is
        /// built, which is why this wrapper has no unsafe modifier.
        /// </summary>
        [Register("aDecodeImageStreamStart", "()Z", "GetADecodeImageStreamStartHandler")]
        public virtual bool ADecodeImageStreamStart()
        {
            // Same lazy ID lookup and the same ThresholdType dispatch rule as the other wrappers
            // in this class.
            if (id_aDecodeImageStreamStart == IntPtr.Zero)
                id_aDecodeImageStreamStart = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamStart", "()Z");
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageStreamStart);
            else
                return JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageStreamStart", "()Z"));
        }

        /// <summary>
        /// Same one-time delegate creation, reusing the _JniMarshal_PP_Z shape of the Start
        /// handler.
        /// </summary>
        private static Delegate GetADecodeImageStreamStopHandler()
        {
            if (cb_aDecodeImageStreamStop is null)
                cb_aDecodeImageStreamStop = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_ADecodeImageStreamStop);
            return cb_aDecodeImageStreamStop;
        }

        /// <summary>
        /// Forwards aDecodeImageStreamStop from Java to the managed override and returns its
        /// boolean.
        /// </summary>
        private static bool n_ADecodeImageStreamStop(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.ADecodeImageStreamStop();
            return __ret;
        }

        /// <summary>
        /// Mirrors ADecodeImageStreamStart in shape; only the Java method name differs.
        /// </summary>
        [Register("aDecodeImageStreamStop", "()Z", "GetADecodeImageStreamStopHandler")]
        public virtual bool ADecodeImageStreamStop()
        {
            if (id_aDecodeImageStreamStop == IntPtr.Zero)
                id_aDecodeImageStreamStop = JNIEnv.GetMethodID(class_ref, "aDecodeImageStreamStop", "()Z");
            if (((object)this).GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageStreamStop);
            else
                return JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageStreamStop", "()Z"));
        }

        /// <summary>
        /// _JniMarshal_PPZ_V matches the callback below: environment, receiver and one boolean in,
        /// nothing out.
        /// </summary>
        private static Delegate GetADecodeImageTestMode_ZHandler()
        {
            if (cb_aDecodeImageTestMode_Z is null)
                cb_aDecodeImageTestMode_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_ADecodeImageTestMode_Z);
            return cb_aDecodeImageTestMode_Z;
        }

        /// <summary>
        /// Forwards a Java boolean that the marshaller has already turned into bool, so p0 needs no
        /// handle wrapping.
        /// </summary>
        private static void n_ADecodeImageTestMode_Z(nint jnienv, nint native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeImageTestMode(p0);
        }

        /// <summary>
        /// Signature (Z)V: one boolean in, nothing returned.
        /// </summary>
        [Register("aDecodeImageTestMode", "(Z)V", "GetADecodeImageTestMode_ZHandler")]
        public virtual unsafe void ADecodeImageTestMode(bool p0)
        {
            if (id_aDecodeImageTestMode_Z == IntPtr.Zero)
                id_aDecodeImageTestMode_Z = JNIEnv.GetMethodID(class_ref, "aDecodeImageTestMode", "(Z)V");
            // Primitive arguments are stored by value in the JValue. Unlike the Rect, array and
            // string cases, there is no reference to keep alive or release afterwards.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeImageTestMode_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeImageTestMode", "(Z)V"), __args);
        }

        /// <summary>
        /// The Obsolete marks on this handler and its callback match the one on ADecodeOemInit.
        /// </summary>
        [global::System.Obsolete]
        private static Delegate GetADecodeOemInitHandler()
        {
            if (cb_aDecodeOemInit is null)
                cb_aDecodeOemInit = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ADecodeOemInit);
            return cb_aDecodeOemInit;
        }

        [global::System.Obsolete]
        private static void n_ADecodeOemInit(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeOemInit();
        }

        /// <summary>
        /// Callers get an obsolete warning with the message "deprecated", but the call still goes
        /// to Java in the usual way.
        /// </summary>
        [global::System.Obsolete("deprecated")]
        [Register("aDecodeOemInit", "()V", "GetADecodeOemInitHandler")]
        public virtual void ADecodeOemInit()
        {
            if (id_aDecodeOemInit == IntPtr.Zero)
                id_aDecodeOemInit = JNIEnv.GetMethodID(class_ref, "aDecodeOemInit", "()V");
            // No arguments, so the ID is passed without an argument buffer.
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeOemInit);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeOemInit", "()V"));
        }

        /// <summary>
        /// Delegate cache for the void, no-argument callback of aDecodeRestore1DSetting.
        /// </summary>
        private static Delegate GetADecodeRestore1DSettingHandler()
        {
            if (cb_aDecodeRestore1DSetting is null)
                cb_aDecodeRestore1DSetting = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ADecodeRestore1DSetting);
            return cb_aDecodeRestore1DSetting;
        }

        /// <summary>
        /// Forwards the Java call to the managed override; there is no result to return.
        /// </summary>
        private static void n_ADecodeRestore1DSetting(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeRestore1DSetting();
        }

        /// <summary>
        /// Signature ()V: no arguments and no result.
        /// </summary>
        [Register("aDecodeRestore1DSetting", "()V", "GetADecodeRestore1DSettingHandler")]
        public virtual void ADecodeRestore1DSetting()
        {
            if (id_aDecodeRestore1DSetting == IntPtr.Zero)
                id_aDecodeRestore1DSetting = JNIEnv.GetMethodID(class_ref, "aDecodeRestore1DSetting", "()V");
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeRestore1DSetting);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeRestore1DSetting", "()V"));
        }

        /// <summary>
        /// Same caching as the other handlers. _JniMarshal_PPL_Z stands for one object handle in
        /// and a boolean out.
        /// </summary>
        private static Delegate GetADecodeSendArbitraryCommand_arrayBHandler()
        {
            if (cb_aDecodeSendArbitraryCommand_arrayB is null)
                cb_aDecodeSendArbitraryCommand_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_ADecodeSendArbitraryCommand_arrayB);
            return cb_aDecodeSendArbitraryCommand_arrayB;
        }

        /// <summary>
        /// Same in/out array handling as n_ADecodeImageStreamRead_arrayB. The command bytes are
        /// copied in, passed to the override, and copied back to the Java array when it is not
        /// null.
        /// </summary>
        private static bool n_ADecodeSendArbitraryCommand_arrayB(nint jnienv, nint native__this, nint native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = (byte[]?)global::Android.Runtime.JNIEnv.GetArray(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof(byte));
            bool __ret = __this.ADecodeSendArbitraryCommand(p0);
            if (p0 != null)
                global::Android.Runtime.JNIEnv.CopyArray(p0, native_p0);
            return __ret;
        }

        /// <summary>
        /// Signature ([B)Z. Although this sends a command, the array is still treated as in/out:
        /// any bytes Java writes into its copy end up in p0.
        /// </summary>
        [Register("aDecodeSendArbitraryCommand", "([B)Z", "GetADecodeSendArbitraryCommand_arrayBHandler")]
        public virtual unsafe bool ADecodeSendArbitraryCommand(byte[]? p0)
        {
            if (id_aDecodeSendArbitraryCommand_arrayB == IntPtr.Zero)
                id_aDecodeSendArbitraryCommand_arrayB = JNIEnv.GetMethodID(class_ref, "aDecodeSendArbitraryCommand", "([B)Z");
            // As in ADecodeImageStreamRead, Java receives a fresh copy of p0, and the managed
            // array is refreshed from that copy in the finally block.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            bool __ret;
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                if (((object)this).GetType() == ThresholdType)
                    __ret = JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSendArbitraryCommand_arrayB, __args);
                else
                    __ret = JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSendArbitraryCommand", "([B)Z"), __args);
            }
            finally
            {
                // Copy-back and release happen only for a non-null p0, in that order.
                if (p0 != null)
                {
                    JNIEnv.CopyArray(native_p0, p0);
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            GC.KeepAlive((object?)p0);
            return __ret;
        }

        /// <summary>
        /// Delegate cache for a void callback taking one int (_JniMarshal_PPI_V). The same delegate
        /// type serves the other single-int setters below.
        /// </summary>
        private static Delegate GetADecodeSet1DQuietZoneLevel_IHandler()
        {
            if (cb_aDecodeSet1DQuietZoneLevel_I is null)
                cb_aDecodeSet1DQuietZoneLevel_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSet1DQuietZoneLevel_I);
            return cb_aDecodeSet1DQuietZoneLevel_I;
        }

        /// <summary>
        /// Passes the Java int unchanged to the managed override.
        /// </summary>
        private static void n_ADecodeSet1DQuietZoneLevel_I(nint jnienv, nint native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSet1DQuietZoneLevel(p0);
        }

        /// <summary>
        /// Signature (I)V. No range check happens here; p0 reaches Java exactly as given.
        /// </summary>
        [Register("aDecodeSet1DQuietZoneLevel", "(I)V", "GetADecodeSet1DQuietZoneLevel_IHandler")]
        public virtual unsafe void ADecodeSet1DQuietZoneLevel(int p0)
        {
            if (id_aDecodeSet1DQuietZoneLevel_I == IntPtr.Zero)
                id_aDecodeSet1DQuietZoneLevel_I = JNIEnv.GetMethodID(class_ref, "aDecodeSet1DQuietZoneLevel", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSet1DQuietZoneLevel_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSet1DQuietZoneLevel", "(I)V"), __args);
        }

        /// <summary>
        /// _JniMarshal_PPLII_V: one object handle and two ints in, nothing out.
        /// </summary>
        private static Delegate GetADecodeSetAction_Ldevice_common_ActionConfig_IIHandler()
        {
            if (cb_aDecodeSetAction_Ldevice_common_ActionConfig_II is null)
                cb_aDecodeSetAction_Ldevice_common_ActionConfig_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLII_V)n_ADecodeSetAction_Ldevice_common_ActionConfig_II);
            return cb_aDecodeSetAction_Ldevice_common_ActionConfig_II;
        }

        /// <summary>
        /// Wraps the ActionConfig handle as its managed peer without taking ownership, then passes
        /// both ints on in their original order.
        /// </summary>
        private static void n_ADecodeSetAction_Ldevice_common_ActionConfig_II(nint jnienv, nint native__this, nint native_p0, int p1, int p2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ActionConfig>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetAction(p0, p1, p2);
        }

        /// <summary>
        /// Signature (Ldevice/common/ActionConfig;II)V: a config object and two ints in, nothing
        /// out.
        /// </summary>
        [Register("aDecodeSetAction", "(Ldevice/common/ActionConfig;II)V", "GetADecodeSetAction_Ldevice_common_ActionConfig_IIHandler")]
        public virtual unsafe void ADecodeSetAction(global::Device.Common.ActionConfig? p0, int p1, int p2)
        {
            if (id_aDecodeSetAction_Ldevice_common_ActionConfig_II == IntPtr.Zero)
                id_aDecodeSetAction_Ldevice_common_ActionConfig_II = JNIEnv.GetMethodID(class_ref, "aDecodeSetAction", "(Ldevice/common/ActionConfig;II)V");
            // Three slots filled in Java parameter order: the config, then p1, then p2. A swap of
            // p1 and p2 would compile, since both are int.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetAction_Ldevice_common_ActionConfig_II, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetAction", "(Ldevice/common/ActionConfig;II)V"), __args);
            // Keeps the config's managed peer alive until Java has returned.
            GC.KeepAlive((object?)p0);
        }

        /// <summary>
        /// Same single-int delegate caching, here for aDecodeSetAdaptiveScanningMode.
        /// </summary>
        private static Delegate GetADecodeSetAdaptiveScanningMode_IHandler()
        {
            if (cb_aDecodeSetAdaptiveScanningMode_I is null)
                cb_aDecodeSetAdaptiveScanningMode_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetAdaptiveScanningMode_I);
            return cb_aDecodeSetAdaptiveScanningMode_I;
        }

        private static void n_ADecodeSetAdaptiveScanningMode_I(nint jnienv, nint native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetAdaptiveScanningMode(p0);
        }

        /// <summary>
        /// Signature (I)V. The mode value is passed through without validation.
        /// </summary>
        [Register("aDecodeSetAdaptiveScanningMode", "(I)V", "GetADecodeSetAdaptiveScanningMode_IHandler")]
        public virtual unsafe void ADecodeSetAdaptiveScanningMode(int p0)
        {
            if (id_aDecodeSetAdaptiveScanningMode_I == IntPtr.Zero)
                id_aDecodeSetAdaptiveScanningMode_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetAdaptiveScanningMode", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetAdaptiveScanningMode_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetAdaptiveScanningMode", "(I)V"), __args);
        }

        /// <summary>
        /// Delegate cache for the aDecodeSetAimOn callback.
        /// </summary>
        private static Delegate GetADecodeSetAimOn_IHandler()
        {
            if (cb_aDecodeSetAimOn_I is null)
                cb_aDecodeSetAimOn_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetAimOn_I);
            return cb_aDecodeSetAimOn_I;
        }

        private static void n_ADecodeSetAimOn_I(nint jnienv, nint native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetAimOn(p0);
        }

        /// <summary>
        /// Shares its shape with the other int setters: the int is passed by value to a void Java
        /// method.
        /// </summary>
        [Register("aDecodeSetAimOn", "(I)V", "GetADecodeSetAimOn_IHandler")]
        public virtual unsafe void ADecodeSetAimOn(int p0)
        {
            if (id_aDecodeSetAimOn_I == IntPtr.Zero)
                id_aDecodeSetAimOn_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetAimOn", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetAimOn_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetAimOn", "(I)V"), __args);
        }

        /// <summary>
        /// Delegate cache for the aDecodeSetAimerEnable callback, using the same single-int shape.
        /// </summary>
        private static Delegate GetADecodeSetAimerEnable_IHandler()
        {
            if (cb_aDecodeSetAimerEnable_I is null)
                cb_aDecodeSetAimerEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetAimerEnable_I);
            return cb_aDecodeSetAimerEnable_I;
        }

        private static void n_ADecodeSetAimerEnable_I(nint jnienv, nint native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetAimerEnable(p0);
        }

        /// <summary>
        /// Takes an int rather than a bool, matching the (I)V signature, so any int value is
        /// forwarded as given.
        /// </summary>
        [Register("aDecodeSetAimerEnable", "(I)V", "GetADecodeSetAimerEnable_IHandler")]
        public virtual unsafe void ADecodeSetAimerEnable(int p0)
        {
            if (id_aDecodeSetAimerEnable_I == IntPtr.Zero)
                id_aDecodeSetAimerEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetAimerEnable", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetAimerEnable_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetAimerEnable", "(I)V"), __args);
        }

        /// <summary>
        /// Delegate cache for the aDecodeSetAimerTimeOut callback.
        /// </summary>
        private static Delegate GetADecodeSetAimerTimeOut_IHandler()
        {
            if (cb_aDecodeSetAimerTimeOut_I is null)
                cb_aDecodeSetAimerTimeOut_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetAimerTimeOut_I);
            return cb_aDecodeSetAimerTimeOut_I;
        }

        private static void n_ADecodeSetAimerTimeOut_I(nint jnienv, nint native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetAimerTimeOut(p0);
        }

        /// <summary>
        /// Signature (I)V. This wrapper applies no unit or range conversion to the timeout value.
        /// </summary>
        [Register("aDecodeSetAimerTimeOut", "(I)V", "GetADecodeSetAimerTimeOut_IHandler")]
        public virtual unsafe void ADecodeSetAimerTimeOut(int p0)
        {
            if (id_aDecodeSetAimerTimeOut_I == IntPtr.Zero)
                id_aDecodeSetAimerTimeOut_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetAimerTimeOut", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetAimerTimeOut_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetAimerTimeOut", "(I)V"), __args);
        }

        /// <summary>
        /// Delegate cache for the aDecodeSetBeepEnable callback.
        /// </summary>
        private static Delegate GetADecodeSetBeepEnable_IHandler()
        {
            if (cb_aDecodeSetBeepEnable_I is null)
                cb_aDecodeSetBeepEnable_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_ADecodeSetBeepEnable_I);
            return cb_aDecodeSetBeepEnable_I;
        }

        private static void n_ADecodeSetBeepEnable_I(nint jnienv, nint native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ADecodeSetBeepEnable(p0);
        }

        /// <summary>
        /// Like ADecodeSetAimerEnable, the flag is an int per the (I)V signature and is forwarded
        /// unchanged.
        /// </summary>
        [Register("aDecodeSetBeepEnable", "(I)V", "GetADecodeSetBeepEnable_IHandler")]
        public virtual unsafe void ADecodeSetBeepEnable(int p0)
        {
            if (id_aDecodeSetBeepEnable_I == IntPtr.Zero)
                id_aDecodeSetBeepEnable_I = JNIEnv.GetMethodID(class_ref, "aDecodeSetBeepEnable", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetBeepEnable_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetBeepEnable", "(I)V"), __args);
        }

        /// <summary>
        /// _JniMarshal_PPL_V: one object handle (the string) in, nothing out.
        /// </summary>
        private static Delegate GetADecodeSetBeepFailFile_Ljava_lang_String_Handler()
        {
            if (cb_aDecodeSetBeepFailFile_Ljava_lang_String_ is null)
                cb_aDecodeSetBeepFailFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ADecodeSetBeepFailFile_Ljava_lang_String_);
            return cb_aDecodeSetBeepFailFile_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for aDecodeSetBeepFailFile. The Java string is read into a managed
        /// string without taking ownership of its reference and then handed to the override.
        /// </summary>
        private static void n_ADecodeSetBeepFailFile_Ljava_lang_String_(nint jnienv, nint native__this, nint native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // GetString copies the characters into a new managed string; the Java reference stays
            // owned by the caller.
            var p0 = global::Android.Runtime.JNIEnv.GetString(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetBeepFailFile(p0);
        }

        /// <summary>
        /// Signature (Ljava/lang/String;)V: a string in, nothing out.
        /// </summary>
        [Register("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepFailFile_Ljava_lang_String_Handler")]
        public virtual unsafe void ADecodeSetBeepFailFile(string? p0)
        {
            if (id_aDecodeSetBeepFailFile_Ljava_lang_String_ == IntPtr.Zero)
                id_aDecodeSetBeepFailFile_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "aDecodeSetBeepFailFile", "(Ljava/lang/String;)V");
            // Creates a Java string local reference from p0 that lives only for this call.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            // The finally block releases that reference whether or not the Java call throws.
            // Unlike the byte[] wrappers, nothing is copied back, since Java strings cannot be
            // changed.
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_aDecodeSetBeepFailFile_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "aDecodeSetBeepFailFile", "(Ljava/lang/String;)V"), __args);
            }
            finally
            {
                // Released after the call, whichever dispatch branch ran.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Same delegate caching, for the aDecodeSetBeepSuccessFile callback.
        /// </summary>
        private static Delegate GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler()
        {
            if (cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ is null)
                cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ADecodeSetBeepSuccessFile_Ljava_lang_String_);
            return cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
        }

        /// <summary>
        /// Same path as n_ADecodeSetBeepFailFile_Ljava_lang_String_. The string is copied into a
        /// managed string and forwarded to ADecodeSetBeepSuccessFile.
        /// </summary>
        private static void n_ADecodeSetBeepSuccessFile_Ljava_lang_String_(nint jnienv, nint native__this, nint native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Android.Runtime.JNIEnv.GetString(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.ADecodeSetBeepSuccessFile(p0);
        }
    }
}
