/*
 * Routes calls from Java into methods of the managed HiddenServiceStub. Each bridged method comes
 * as a pair: a Get…Handler that builds a JNI-callable delegate on first use and caches it in a
 * static cb_ field, and an n_ method that the delegate invokes. The n_ method looks up the managed
 * object behind the Java object, converts the JNI handles for strings, arrays and maps into .NET
 * values, and passes primitives through as they are. It then calls the instance method and turns
 * any result into a new Java handle or returns the primitive. Array arguments are copied into
 * managed arrays and written back after the call, so changes the managed method makes reach the
 * Java array.
 */
using System;
using Android.Runtime;

namespace Device.Common {
    partial class HiddenServiceStub {
        /// <summary>
        /// Returns the delegate for the two-string settings write, building it on first use and
        /// reusing the cached one afterwards. Holding it in a static field keeps the delegate
        /// reachable, so the garbage collector cannot reclaim it while native code may still call
        /// through it.
        /// </summary>
        private static Delegate GetPutSecureSettings_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            // A null field means no delegate has been built yet. Nothing here clears the field
            // once it is set, so every later call returns the same instance.
            if (cb_putSecureSettings_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_putSecureSettings_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_PutSecureSettings_Ljava_lang_String_Ljava_lang_String_);
            return cb_putSecureSettings_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives the JNI environment, the handle of the Java object whose method was invoked,
        /// and one handle per string argument. All of these handles are borrowed from the caller
        /// for the duration of the call.
        /// </summary>
        private static void n_PutSecureSettings_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            // Finds the managed HiddenServiceStub behind the Java object. DoNotTransfer leaves the
            // caller's reference as it is, and the trailing ! asserts that an object comes back
            // rather than checking for one.
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Each Java string is copied into a .NET string before the managed method runs, so the
            // managed code never works with the raw handle.
            var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            // Calls the instance method. Because this bridge returns void, nothing is converted
            // back to Java afterwards.
            __this.PutSecureSettings(p0, p1);
        }

        /// <summary>
        /// Cached the same way as the handler above. Its delegate type returns a handle because the
        /// managed method produces an array rather than nothing.
        /// </summary>
        private static Delegate GetReadBytesMDB_IIHandler()
        {
            if (cb_readBytesMDB_II == null)
                cb_readBytesMDB_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_L)n_ReadBytesMDB_II);
            return cb_readBytesMDB_II;
        }

        /// <summary>
        /// Both int arguments arrive as plain values and reach the managed method without any
        /// conversion.
        /// </summary>
        private static IntPtr n_ReadBytesMDB_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed array result is copied into a new Java array, and that array's reference
            // goes back to the Java caller. Changes made to the managed array after this point
            // would not be seen by Java.
            return JNIEnv.NewArray(__this.ReadBytesMDB(p0, p1));
        }

        /// <summary>
        /// Builds the delegate lazily and caches it, for the read that takes one string and returns
        /// an array.
        /// </summary>
        private static Delegate GetReadBytesSystem_Ljava_lang_String_Handler()
        {
            if (cb_readBytesSystem_Ljava_lang_String_ == null)
                cb_readBytesSystem_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_ReadBytesSystem_Ljava_lang_String_);
            return cb_readBytesSystem_Ljava_lang_String_;
        }

        /// <summary>
        /// Combines both conversions: a string handle comes in, and a new Java array goes out.
        /// </summary>
        private static IntPtr n_ReadBytesSystem_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // The argument is converted before the call and the result after it. If the managed
            // method throws, no Java array is created.
            return JNIEnv.NewArray(__this.ReadBytesSystem(p0));
        }

        /// <summary>
        /// Caches the delegate for the read that takes an int and returns a string handle.
        /// </summary>
        private static Delegate GetReadFieldMDB_IHandler()
        {
            if (cb_readFieldMDB_I == null)
                cb_readFieldMDB_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_ReadFieldMDB_I);
            return cb_readFieldMDB_I;
        }

        /// <summary>
        /// The int key passes through unchanged. The .NET string that comes back is turned into a
        /// new Java string handle for the caller.
        /// </summary>
        private static IntPtr n_ReadFieldMDB_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.ReadFieldMDB(p0));
        }

        /// <summary>
        /// Its delegate returns a primitive int, so no handle is created for the result.
        /// </summary>
        private static Delegate GetReadIntegerMDB_IHandler()
        {
            if (cb_readIntegerMDB_I == null)
                cb_readIntegerMDB_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_ReadIntegerMDB_I);
            return cb_readIntegerMDB_I;
        }

        private static int n_ReadIntegerMDB_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The int result goes back as it is. JNI passes primitives by value, so no reference
            // is created here and none needs to be released.
            return __this.ReadIntegerMDB(p0);
        }

        /// <summary>
        /// Caches the delegate for the read that takes a string and returns a string.
        /// </summary>
        private static Delegate GetReadLineSystem_Ljava_lang_String_Handler()
        {
            if (cb_readLineSystem_Ljava_lang_String_ == null)
                cb_readLineSystem_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_ReadLineSystem_Ljava_lang_String_);
            return cb_readLineSystem_Ljava_lang_String_;
        }

        private static IntPtr n_ReadLineSystem_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // The argument is copied into .NET before the call, and the result is copied into a
            // new Java string after it.
            return JNIEnv.NewString(__this.ReadLineSystem(p0));
        }

        /// <summary>
        /// Caches the delegate for the read that takes two ints and returns a string handle.
        /// </summary>
        private static Delegate GetReadStringMDB_IIHandler()
        {
            if (cb_readStringMDB_II == null)
                cb_readStringMDB_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_L)n_ReadStringMDB_II);
            return cb_readStringMDB_II;
        }

        private static IntPtr n_ReadStringMDB_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The two ints go straight through. Only the string result needs converting, into a
            // new Java string owned by the caller.
            return JNIEnv.NewString(__this.ReadStringMDB(p0, p1));
        }

        /// <summary>
        /// Caches the delegate for the reboot bridge, whose signature puts a string between two
        /// booleans.
        /// </summary>
        private static Delegate GetReboot_ZLjava_lang_String_ZHandler()
        {
            if (cb_reboot_ZLjava_lang_String_Z == null)
                cb_reboot_ZLjava_lang_String_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZLZ_V)n_Reboot_ZLjava_lang_String_Z);
            return cb_reboot_ZLjava_lang_String_Z;
        }

        /// <summary>
        /// The Java booleans arrive already as bool values for p0 and p2. Only the middle argument,
        /// a string handle, needs explicit conversion.
        /// </summary>
        private static void n_Reboot_ZLjava_lang_String_Z(IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, bool p2)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            // Arguments keep exactly the order Java passed them in, with the converted string in
            // the middle position.
            __this.Reboot(p0, p1, p2);
        }

        /// <summary>
        /// Caches the delegate for the bridge that takes a single int and returns nothing.
        /// </summary>
        private static Delegate GetRemoveUser_IHandler()
        {
            if (cb_removeUser_I == null)
                cb_removeUser_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_RemoveUser_I);
            return cb_removeUser_I;
        }

        /// <summary>
        /// The int goes straight to the managed method, and nothing comes back.
        /// </summary>
        private static void n_RemoveUser_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.RemoveUser(p0);
        }

        /// <summary>
        /// This delegate takes one handle argument, which here is a Java String array rather than a
        /// single string.
        /// </summary>
        private static Delegate GetRunCommand_arrayLjava_lang_String_Handler()
        {
            if (cb_runCommand_arrayLjava_lang_String_ == null)
                cb_runCommand_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_RunCommand_arrayLjava_lang_String_);
            return cb_runCommand_arrayLjava_lang_String_;
        }

        private static void n_RunCommand_arrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // GetArray copies the Java String[] into a new managed string[]. The nullable cast
            // allows for no managed array being produced, and the check below handles that case.
            var p0 = (string[]?)JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(string));
            // The managed method receives its own copy of the array, so changes it makes are not
            // yet visible to Java.
            __this.RunCommand(p0);
            // After the method returns, the managed copy is written back over the Java array, so
            // any element it replaced is seen by the Java caller. When there is no managed array,
            // there is nothing to write back.
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
        }

        /// <summary>
        /// Caches the delegate for a bridge that takes a single boolean and returns nothing.
        /// </summary>
        private static Delegate GetSetAlwaysAllowUsbDebugging_ZHandler()
        {
            if (cb_setAlwaysAllowUsbDebugging_Z == null)
                cb_setAlwaysAllowUsbDebugging_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetAlwaysAllowUsbDebugging_Z);
            return cb_setAlwaysAllowUsbDebugging_Z;
        }

        /// <summary>
        /// The single bool needs no conversion before it is forwarded.
        /// </summary>
        private static void n_SetAlwaysAllowUsbDebugging_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetAlwaysAllowUsbDebugging(p0);
        }

        /// <summary>
        /// Caches the delegate for a four-argument write whose first and last arguments are
        /// strings.
        /// </summary>
        private static Delegate GetSetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler()
        {
            if (cb_setBoolean_Ljava_lang_String_ZILjava_lang_String_ == null)
                cb_setBoolean_Ljava_lang_String_ZILjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLZIL_V)n_SetBoolean_Ljava_lang_String_ZILjava_lang_String_);
            return cb_setBoolean_Ljava_lang_String_ZILjava_lang_String_;
        }

        /// <summary>
        /// Only the two strings need conversion. The bool and the int between them pass straight
        /// through.
        /// </summary>
        private static void n_SetBoolean_Ljava_lang_String_ZILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, IntPtr native_p3)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            var p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
            // Arguments keep their positions, with p0 and p3 being the converted strings.
            __this.SetBoolean(p0, p1, p2, p3);
        }

        /// <summary>
        /// Caches the delegate for a bridge that takes three ints and returns nothing.
        /// </summary>
        private static Delegate GetSetBrightnessExtendLED_IIIHandler()
        {
            if (cb_setBrightnessExtendLED_III == null)
                cb_setBrightnessExtendLED_III = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIII_V)n_SetBrightnessExtendLED_III);
            return cb_setBrightnessExtendLED_III;
        }

        private static void n_SetBrightnessExtendLED_III(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetBrightnessExtendLED(p0, p1, p2);
        }

        /// <summary>
        /// Caches the delegate for a bridge that takes two ints and returns nothing.
        /// </summary>
        private static Delegate GetSetBrightnessLED_IIHandler()
        {
            if (cb_setBrightnessLED_II == null)
                cb_setBrightnessLED_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_V)n_SetBrightnessLED_II);
            return cb_setBrightnessLED_II;
        }

        private static void n_SetBrightnessLED_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetBrightnessLED(p0, p1);
        }

        /// <summary>
        /// Cached the same way, for another bridge that takes two ints.
        /// </summary>
        private static Delegate GetSetColorLED_IIHandler()
        {
            if (cb_setColorLED_II == null)
                cb_setColorLED_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_V)n_SetColorLED_II);
            return cb_setColorLED_II;
        }

        private static void n_SetColorLED_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetColorLED(p0, p1);
        }

        /// <summary>
        /// This delegate returns a bool, so the managed method's result reaches Java as a Java
        /// boolean.
        /// </summary>
        private static Delegate GetSetCpuScalingMinFreq_IHandler()
        {
            if (cb_setCpuScalingMinFreq_I == null)
                cb_setCpuScalingMinFreq_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_Z)n_SetCpuScalingMinFreq_I);
            return cb_setCpuScalingMinFreq_I;
        }

        private static bool n_SetCpuScalingMinFreq_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The bool result is returned directly, with no handle involved.
            return __this.SetCpuScalingMinFreq(p0);
        }

        /// <summary>
        /// Caches the delegate for the two-int variant that also returns a bool.
        /// </summary>
        private static Delegate GetSetCpuScalingMinFreqWidthCpu_IIHandler()
        {
            if (cb_setCpuScalingMinFreqWidthCpu_II == null)
                cb_setCpuScalingMinFreqWidthCpu_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_Z)n_SetCpuScalingMinFreqWidthCpu_II);
            return cb_setCpuScalingMinFreqWidthCpu_II;
        }

        private static bool n_SetCpuScalingMinFreqWidthCpu_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Both ints are forwarded in order, and the bool result is returned unchanged.
            return __this.SetCpuScalingMinFreqWidthCpu(p0, p1);
        }

        /// <summary>
        /// Caches the delegate for a bridge that takes an array handle and an int and returns a
        /// bool.
        /// </summary>
        private static Delegate GetSetCustomBootScreenLogoBmp_arrayBIHandler()
        {
            if (cb_setCustomBootScreenLogoBmp_arrayBI == null)
                cb_setCustomBootScreenLogoBmp_arrayBI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_Z)n_SetCustomBootScreenLogoBmp_arrayBI);
            return cb_setCustomBootScreenLogoBmp_arrayBI;
        }

        private static bool n_SetCustomBootScreenLogoBmp_arrayBI(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Java byte[] is copied into a managed byte[]. For example, a three-byte Java
            // array {1,2,3} becomes a new managed byte[3] holding the same values.
            var p0 = (byte[]?)JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // The result is kept in __ret so the copy-back below can run before the method
            // returns.
            var __ret = __this.SetCustomBootScreenLogoBmp(p0, p1);
            // Writes the managed bytes back over the Java array. If the managed method changed the
            // first byte to 9, the Java array reads {9,2,3} afterwards. This step is skipped when
            // no managed array was produced.
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
            // The flag is returned only after the copy-back, so the Java caller sees the updated
            // array together with the result.
            return __ret;
        }

        /// <summary>
        /// Caches the delegate for the variant that takes two ints after the array and returns a
        /// bool.
        /// </summary>
        private static Delegate GetSetCustomBootScreenLogoBmpRange_arrayBIIHandler()
        {
            if (cb_setCustomBootScreenLogoBmpRange_arrayBII == null)
                cb_setCustomBootScreenLogoBmpRange_arrayBII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLII_Z)n_SetCustomBootScreenLogoBmpRange_arrayBII);
            return cb_setCustomBootScreenLogoBmpRange_arrayBII;
        }

        private static bool n_SetCustomBootScreenLogoBmpRange_arrayBII(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = (byte[]?)JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // The two ints pass through unchanged. The whole array is still copied in and written
            // back, whatever their values.
            var __ret = __this.SetCustomBootScreenLogoBmpRange(p0, p1, p2);
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
            return __ret;
        }

        /// <summary>
        /// Caches the delegate for a bridge that takes five ints and returns nothing.
        /// </summary>
        private static Delegate GetSetFlashingLED_IIIIIHandler()
        {
            if (cb_setFlashingLED_IIIII == null)
                cb_setFlashingLED_IIIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIII_V)n_SetFlashingLED_IIIII);
            return cb_setFlashingLED_IIIII;
        }

        private static void n_SetFlashingLED_IIIII(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // All five ints are forwarded in the order Java supplied them.
            __this.SetFlashingLED(p0, p1, p2, p3, p4);
        }

        /// <summary>
        /// Caches the delegate for another bridge that takes a single boolean and returns nothing.
        /// </summary>
        private static Delegate GetSetHumidityEnabled_ZHandler()
        {
            if (cb_setHumidityEnabled_Z == null)
                cb_setHumidityEnabled_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetHumidityEnabled_Z);
            return cb_setHumidityEnabled_Z;
        }

        private static void n_SetHumidityEnabled_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetHumidityEnabled(p0);
        }

        /// <summary>
        /// Caches the delegate for a bridge that takes six ints and returns nothing.
        /// </summary>
        private static Delegate GetSetLightLockedLED_IIIIIIHandler()
        {
            if (cb_setLightLockedLED_IIIIII == null)
                cb_setLightLockedLED_IIIIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIII_V)n_SetLightLockedLED_IIIIII);
            return cb_setLightLockedLED_IIIIII;
        }

        private static void n_SetLightLockedLED_IIIIII(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, int p5)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The six ints keep their positions, with no conversion and no result.
            __this.SetLightLockedLED(p0, p1, p2, p3, p4, p5);
        }

        /// <summary>
        /// Caches the delegate for a write that takes a string, a long, an int and a string.
        /// </summary>
        private static Delegate GetSetLong_Ljava_lang_String_JILjava_lang_String_Handler()
        {
            if (cb_setLong_Ljava_lang_String_JILjava_lang_String_ == null)
                cb_setLong_Ljava_lang_String_JILjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLJIL_V)n_SetLong_Ljava_lang_String_JILjava_lang_String_);
            return cb_setLong_Ljava_lang_String_JILjava_lang_String_;
        }

        /// <summary>
        /// The long p1 arrives as a 64-bit value and passes through without being narrowed.
        /// </summary>
        private static void n_SetLong_Ljava_lang_String_JILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, int p2, IntPtr native_p3)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            var p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
            // The two converted strings take the first and last positions, and the long and int
            // sit between them.
            __this.SetLong(p0, p1, p2, p3);
        }

        /// <summary>
        /// Caches the delegate for a bridge that takes an int and a long and returns an int.
        /// </summary>
        private static Delegate GetSetModuleType_IJHandler()
        {
            if (cb_setModuleType_IJ == null)
                cb_setModuleType_IJ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIJ_I)n_SetModuleType_IJ);
            return cb_setModuleType_IJ;
        }

        private static int n_SetModuleType_IJ(IntPtr jnienv, IntPtr native__this, int p0, long p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Both primitives go through as they are, and the int result returns directly.
            return __this.SetModuleType(p0, p1);
        }

        /// <summary>
        /// Caches the delegate for a bridge that takes a byte array, an int and a string and
        /// returns nothing.
        /// </summary>
        private static Delegate GetSetPassword_arrayBILjava_lang_String_Handler()
        {
            if (cb_setPassword_arrayBILjava_lang_String_ == null)
                cb_setPassword_arrayBILjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLIL_V)n_SetPassword_arrayBILjava_lang_String_);
            return cb_setPassword_arrayBILjava_lang_String_;
        }

        private static void n_SetPassword_arrayBILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The byte array and the string are converted separately, and the int between them
            // passes as it is.
            var p0 = (byte[]?)JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.SetPassword(p0, p1, p2);
            // The bytes are written back even though the method returns nothing, so changes the
            // managed method makes to them still reach the Java array.
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
        }

        /// <summary>
        /// Caches the delegate for a further bridge that takes a single boolean.
        /// </summary>
        private static Delegate GetSetStayOnWhilePluggedInForProduction_ZHandler()
        {
            if (cb_setStayOnWhilePluggedInForProduction_Z == null)
                cb_setStayOnWhilePluggedInForProduction_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetStayOnWhilePluggedInForProduction_Z);
            return cb_setStayOnWhilePluggedInForProduction_Z;
        }

        private static void n_SetStayOnWhilePluggedInForProduction_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetStayOnWhilePluggedInForProduction(p0);
        }

        /// <summary>
        /// Caches the delegate for a write that takes three strings and an int.
        /// </summary>
        private static Delegate GetSetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler()
        {
            if (cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ == null)
                cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLIL_V)n_SetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_);
            return cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
        }

        private static void n_SetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            // Each of the three strings is converted separately, while p2 stays an int throughout.
            var p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
            __this.SetString(p0, p1, p2, p3);
        }

        /// <summary>
        /// Caches the delegate for a property write that takes two strings.
        /// </summary>
        private static Delegate GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_SetSystemProperty_Ljava_lang_String_Ljava_lang_String_);
            return cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;
        }

        private static void n_SetSystemProperty_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            // Both strings are converted before the call, and no result goes back.
            __this.SetSystemProperty(p0, p1);
        }

        /// <summary>
        /// Caches the delegate for a bridge that takes a single int and returns nothing.
        /// </summary>
        private static Delegate GetStopFlashingLED_IHandler()
        {
            if (cb_stopFlashingLED_I == null)
                cb_stopFlashingLED_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_StopFlashingLED_I);
            return cb_stopFlashingLED_I;
        }

        private static void n_StopFlashingLED_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.StopFlashingLED(p0);
        }

        /// <summary>
        /// Caches the delegate for a bridge that takes a string and a java.util.Map handle and
        /// returns a bool.
        /// </summary>
        private static Delegate GetStoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_Handler()
        {
            if (cb_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_ == null)
                cb_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_Z)n_StoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_);
            return cb_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_;
        }

        private static bool n_StoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // Turns the Java Map handle into a managed dictionary without taking over the caller's
            // reference. Unlike the array bridges, there is no write-back step afterwards.
            var p1 = global::Android.Runtime.JavaDictionary.FromJniHandle(native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.StoreKeyValuesToFile(p0, p1);
        }

        /// <summary>
        /// Its delegate takes only the environment and the object handle, because the Java method
        /// has no arguments.
        /// </summary>
        private static Delegate GetToggleBrightnessHandler()
        {
            if (cb_toggleBrightness == null)
                cb_toggleBrightness = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ToggleBrightness);
            return cb_toggleBrightness;
        }

        /// <summary>
        /// With no arguments to convert, this bridge only finds the managed object and calls the
        /// method.
        /// </summary>
        private static void n_ToggleBrightness(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ToggleBrightness();
        }

        /// <summary>
        /// Caches the delegate for a bridge that takes a single int and returns nothing.
        /// </summary>
        private static Delegate GetTurnOffLED_IHandler()
        {
            if (cb_turnOffLED_I == null)
                cb_turnOffLED_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_TurnOffLED_I);
            return cb_turnOffLED_I;
        }

        private static void n_TurnOffLED_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.TurnOffLED(p0);
        }

        /// <summary>
        /// Caches the delegate for a bridge that takes a single boolean and returns nothing.
        /// </summary>
        private static Delegate GetTurnOnKeyboardBacklight_ZHandler()
        {
            if (cb_turnOnKeyboardBacklight_Z == null)
                cb_turnOnKeyboardBacklight_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_TurnOnKeyboardBacklight_Z);
            return cb_turnOnKeyboardBacklight_Z;
        }

        private static void n_TurnOnKeyboardBacklight_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.TurnOnKeyboardBacklight(p0);
        }

        /// <summary>
        /// Caches the delegate for a bridge that takes an int and an array handle and returns an
        /// int.
        /// </summary>
        private static Delegate GetWriteBytesMDB_IarrayBHandler()
        {
            if (cb_writeBytesMDB_IarrayB == null)
                cb_writeBytesMDB_IarrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_I)n_WriteBytesMDB_IarrayB);
            return cb_writeBytesMDB_IarrayB;
        }

        private static int n_WriteBytesMDB_IarrayB(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Here the array is the second argument, so p1 rather than p0 is copied in and written
            // back.
            var p1 = (byte[]?)JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var __ret = __this.WriteBytesMDB(p0, p1);
            if (p1 != null)
                JNIEnv.CopyArray(p1, native_p1);
            // The int result is returned only after the write-back, so Java sees the updated bytes
            // when the call completes.
            return __ret;
        }

        /// <summary>
        /// Caches the delegate for a write that takes a string and a byte array and returns a bool.
        /// </summary>
        private static Delegate GetWriteBytesSystem_Ljava_lang_String_arrayBHandler()
        {
            if (cb_writeBytesSystem_Ljava_lang_String_arrayB == null)
                cb_writeBytesSystem_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_Z)n_WriteBytesSystem_Ljava_lang_String_arrayB);
            return cb_writeBytesSystem_Ljava_lang_String_arrayB;
        }

        private static bool n_WriteBytesSystem_Ljava_lang_String_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Device.Common.HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // The string and the array are converted independently. Only the array takes part in
            // the write-back after the call.
            var p1 = (byte[]?)JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var __ret = __this.WriteBytesSystem(p0, p1);
            if (p1 != null)
                JNIEnv.CopyArray(p1, native_p1);
            return __ret;
        }

        /// <summary>
        /// Builds the delegate lazily and caches it like every handler above, for the write that
        /// takes an int and a string and returns an int.
        /// </summary>
        private static Delegate GetWriteFieldMDB_ILjava_lang_String_Handler()
        {
            if (cb_writeFieldMDB_ILjava_lang_String_ == null)
                cb_writeFieldMDB_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_I)n_WriteFieldMDB_ILjava_lang_String_);
            return cb_writeFieldMDB_ILjava_lang_String_;
        }
    }
}
