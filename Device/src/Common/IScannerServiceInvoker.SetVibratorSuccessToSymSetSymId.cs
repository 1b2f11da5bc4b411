/*
 * Bridges a scanner-service object between Java and .NET through JNI, in both directions. For most
 * operations there are three pieces. A static getter hands Java a cached callback delegate. A
 * static n_ method runs when Java fires that callback; it finds the managed IScannerService peer
 * for the Java object and forwards the arguments. A public method goes the other way: it resolves
 * the Java method ID once, packs the arguments into a stack-allocated JValue array and calls the
 * Java method on Handle. The static cb_ and id_ fields are shared by all instances, are filled on
 * first use and are reused after that.
 */
using System;
using Android.Runtime;

namespace Device.Common {
	partial class IScannerServiceInvoker {
		/// <summary>
		/// Holds the wrapped callback once it is built. Because the field is static, one delegate
		/// serves every instance, and the static reference keeps the delegate from being
		/// garbage-collected while Java can still call through it.
		/// </summary>
		static Delegate cb_aDecodeSetVibratorSuccessInterval_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback lazily. The first call wraps n_ADecodeSetVibratorSuccessInterval_I
		/// with JNINativeWrapper.CreateDelegate, and every later call returns the cached delegate.
		/// The cast to the marshal delegate type must match the n_ method's parameters (IntPtr,
		/// IntPtr, int, returning void), or the code will not compile.
		/// </summary>
		static Delegate GetADecodeSetVibratorSuccessInterval_IHandler ()
		{
			if (cb_aDecodeSetVibratorSuccessInterval_I == null)
				cb_aDecodeSetVibratorSuccessInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorSuccessInterval_I);
			return cb_aDecodeSetVibratorSuccessInterval_I;
		}

		/// <summary>
		/// Runs when Java calls into .NET. jnienv and native__this are raw JNI pointers, and
		/// GetObject maps native__this to its managed IScannerService peer. DoNotTransfer leaves
		/// the JNI reference owned by the caller, so it is not released here. The int passes
		/// through unchanged.
		/// </summary>
		static void n_ADecodeSetVibratorSuccessInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSetVibratorSuccessInterval (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java method aDecodeSetVibratorSuccessInterval on the wrapped object. It is
		/// marked unsafe because the argument array is a stackalloc pointer, which lives only until
		/// this method returns.
		/// </summary>
		public unsafe void ADecodeSetVibratorSuccessInterval (int p0)
		{
			// IntPtr.Zero means the ID is not resolved yet. The lookup uses class_ref with the JNI
			// signature "(I)V" (one int, void return), so the name and signature must match the
			// Java method exactly or the lookup fails at the first call.
			if (id_aDecodeSetVibratorSuccessInterval_I == IntPtr.Zero)
				id_aDecodeSetVibratorSuccessInterval_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetVibratorSuccessInterval", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Handle is the Java object this invoker wraps. The call returns nothing because the
			// signature's return type is V.
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetVibratorSuccessInterval_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Uses the same lazy pattern, but the delegate type has no parameters beyond the
		/// environment and object pointers, matching n_ADecodeStartLaserCalibration.
		/// </summary>
		static Delegate GetADecodeStartLaserCalibrationHandler ()
		{
			if (cb_aDecodeStartLaserCalibration == null)
				cb_aDecodeStartLaserCalibration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeStartLaserCalibration);
			return cb_aDecodeStartLaserCalibration;
		}

		/// <summary>
		/// Takes no argument, so it only resolves the peer and calls its parameterless method.
		/// </summary>
		static void n_ADecodeStartLaserCalibration (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeStartLaserCalibration ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method has signature "()V", so the CallVoidMethod overload without an argument
		/// array is used, and this method needs neither unsafe nor stackalloc.
		/// </summary>
		public void ADecodeStartLaserCalibration ()
		{
			if (id_aDecodeStartLaserCalibration == IntPtr.Zero)
				id_aDecodeStartLaserCalibration = JNIEnv.GetMethodID (class_ref, "aDecodeStartLaserCalibration", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeStartLaserCalibration);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the power-switch callback on first use, with the same one-int, void shape as the
		/// interval setter.
		/// </summary>
		static Delegate GetADecodeSwitchPower_IHandler ()
		{
			if (cb_aDecodeSwitchPower_I == null)
				cb_aDecodeSwitchPower_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSwitchPower_I);
			return cb_aDecodeSwitchPower_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed peer exactly as received.
		/// </summary>
		static void n_ADecodeSwitchPower_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSwitchPower (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the int to aDecodeSwitchPower ("(I)V") as given. Nothing on this side checks or
		/// converts the value.
		/// </summary>
		public unsafe void ADecodeSwitchPower (int p0)
		{
			if (id_aDecodeSwitchPower_I == IntPtr.Zero)
				id_aDecodeSwitchPower_I = JNIEnv.GetMethodID (class_ref, "aDecodeSwitchPower", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSwitchPower_I, __args);
		}

		/// <summary>
		/// Caches the callback for the default-maximum query. The other cb_ fields used below
		/// follow the same rule: filled once and never cleared.
		/// </summary>
		static Delegate cb_aDecodeSymGetDefaultMax_I;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type returns an int this time, because the n_ method hands a value back to
		/// Java.
		/// </summary>
		static Delegate GetADecodeSymGetDefaultMax_IHandler ()
		{
			if (cb_aDecodeSymGetDefaultMax_I == null)
				cb_aDecodeSymGetDefaultMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetDefaultMax_I);
			return cb_aDecodeSymGetDefaultMax_I;
		}

		/// <summary>
		/// Returns the managed peer's int result straight to Java as the JNI return value.
		/// </summary>
		static int n_ADecodeSymGetDefaultMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetDefaultMax (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature "(I)I" takes one int and returns an int, and CallIntMethod returns Java's
		/// result directly as a C# int.
		/// </summary>
		public unsafe int ADecodeSymGetDefaultMax (int p0)
		{
			if (id_aDecodeSymGetDefaultMax_I == IntPtr.Zero)
				id_aDecodeSymGetDefaultMax_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetDefaultMax", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_aDecodeSymGetDefaultMax_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Mirrors the default-maximum getter, but with its own cached delegate.
		/// </summary>
		static Delegate GetADecodeSymGetDefaultMin_IHandler ()
		{
			if (cb_aDecodeSymGetDefaultMin_I == null)
				cb_aDecodeSymGetDefaultMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetDefaultMin_I);
			return cb_aDecodeSymGetDefaultMin_I;
		}

		static int n_ADecodeSymGetDefaultMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetDefaultMin (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses a separate cached ID from ADecodeSymGetDefaultMax, so resolving one method does not
		/// resolve the other.
		/// </summary>
		public unsafe int ADecodeSymGetDefaultMin (int p0)
		{
			if (id_aDecodeSymGetDefaultMin_I == IntPtr.Zero)
				id_aDecodeSymGetDefaultMin_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetDefaultMin", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_aDecodeSymGetDefaultMin_I, __args);
		}

		/// <summary>
		/// Caches the callback for the enable query.
		/// </summary>
		static Delegate cb_aDecodeSymGetEnable_I;
#pragma warning disable 0169
		static Delegate GetADecodeSymGetEnable_IHandler ()
		{
			if (cb_aDecodeSymGetEnable_I == null)
				cb_aDecodeSymGetEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetEnable_I);
			return cb_aDecodeSymGetEnable_I;
		}

		static int n_ADecodeSymGetEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns whatever int Java produces, unchanged. The result is not mapped to a bool on
		/// this side.
		/// </summary>
		public unsafe int ADecodeSymGetEnable (int p0)
		{
			if (id_aDecodeSymGetEnable_I == IntPtr.Zero)
				id_aDecodeSymGetEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetEnable", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_aDecodeSymGetEnable_I, __args);
		}

		/// <summary>
		/// Caches a callback that takes two ints and returns an int.
		/// </summary>
		static Delegate cb_aDecodeSymGetLocalPropChain_II;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type carries two int parameters after the pointers, matching
		/// n_ADecodeSymGetLocalPropChain_II.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropChain_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropChain_II == null)
				cb_aDecodeSymGetLocalPropChain_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_ADecodeSymGetLocalPropChain_II);
			return cb_aDecodeSymGetLocalPropChain_II;
		}

		/// <summary>
		/// Forwards both ints to the peer in the order received.
		/// </summary>
		static int n_ADecodeSymGetLocalPropChain_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetLocalPropChain (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature "(II)I" needs a two-slot JValue array. p0 must go in slot 0 and p1 in slot
		/// 1, because swapping them would silently swap the Java arguments, since both are ints.
		/// </summary>
		public unsafe int ADecodeSymGetLocalPropChain (int p0, int p1)
		{
			if (id_aDecodeSymGetLocalPropChain_II == IntPtr.Zero)
				id_aDecodeSymGetLocalPropChain_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetLocalPropChain", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return JNIEnv.CallIntMethod (Handle, id_aDecodeSymGetLocalPropChain_II, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Uses the one-int, int-returning callback shape for the local-property count.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropCount_IHandler ()
		{
			if (cb_aDecodeSymGetLocalPropCount_I == null)
				cb_aDecodeSymGetLocalPropCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetLocalPropCount_I);
			return cb_aDecodeSymGetLocalPropCount_I;
		}

		static int n_ADecodeSymGetLocalPropCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetLocalPropCount (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolves "(I)I" once, then passes the single int and returns Java's int.
		/// </summary>
		public unsafe int ADecodeSymGetLocalPropCount (int p0)
		{
			if (id_aDecodeSymGetLocalPropCount_I == IntPtr.Zero)
				id_aDecodeSymGetLocalPropCount_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetLocalPropCount", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_aDecodeSymGetLocalPropCount_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Uses the two-int, int-returning callback shape.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropEnable_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropEnable_II == null)
				cb_aDecodeSymGetLocalPropEnable_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_ADecodeSymGetLocalPropEnable_II);
			return cb_aDecodeSymGetLocalPropEnable_II;
		}

		static int n_ADecodeSymGetLocalPropEnable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetLocalPropEnable (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Packs both ints in parameter order and returns Java's int result unchanged.
		/// </summary>
		public unsafe int ADecodeSymGetLocalPropEnable (int p0, int p1)
		{
			if (id_aDecodeSymGetLocalPropEnable_II == IntPtr.Zero)
				id_aDecodeSymGetLocalPropEnable_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetLocalPropEnable", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return JNIEnv.CallIntMethod (Handle, id_aDecodeSymGetLocalPropEnable_II, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate type returns an object handle (IntPtr) instead of an int, because the
		/// result is a string.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropName_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropName_II == null)
				cb_aDecodeSymGetLocalPropName_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_ADecodeSymGetLocalPropName_II);
			return cb_aDecodeSymGetLocalPropName_II;
		}

		/// <summary>
		/// Converts the managed string into a new Java string with JNIEnv.NewString and returns
		/// that handle to Java.
		/// </summary>
		static IntPtr n_ADecodeSymGetLocalPropName_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetLocalPropName (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature "(II)Ljava/lang/String;" returns an object. CallObjectMethod yields a
		/// local reference, and GetString copies it into a .NET string. TransferLocalRef then
		/// releases that reference, so repeated calls do not build up local references.
		/// </summary>
		public unsafe string ADecodeSymGetLocalPropName (int p0, int p1)
		{
			if (id_aDecodeSymGetLocalPropName_II == IntPtr.Zero)
				id_aDecodeSymGetLocalPropName_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_aDecodeSymGetLocalPropName_II, __args), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the maximum-query callback, kept separate from the default-maximum one.
		/// </summary>
		static Delegate GetADecodeSymGetMax_IHandler ()
		{
			if (cb_aDecodeSymGetMax_I == null)
				cb_aDecodeSymGetMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMax_I);
			return cb_aDecodeSymGetMax_I;
		}

		static int n_ADecodeSymGetMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetMax (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Has a separate cached ID from ADecodeSymGetDefaultMax; nothing on this side links the
		/// two values.
		/// </summary>
		public unsafe int ADecodeSymGetMax (int p0)
		{
			if (id_aDecodeSymGetMax_I == IntPtr.Zero)
				id_aDecodeSymGetMax_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetMax", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_aDecodeSymGetMax_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the minimum-query callback on first use.
		/// </summary>
		static Delegate GetADecodeSymGetMin_IHandler ()
		{
			if (cb_aDecodeSymGetMin_I == null)
				cb_aDecodeSymGetMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMin_I);
			return cb_aDecodeSymGetMin_I;
		}

		static int n_ADecodeSymGetMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetMin (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolves "(I)I" for aDecodeSymGetMin and returns the int as Java gives it.
		/// </summary>
		public unsafe int ADecodeSymGetMin (int p0)
		{
			if (id_aDecodeSymGetMin_I == IntPtr.Zero)
				id_aDecodeSymGetMin_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetMin", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_aDecodeSymGetMin_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the callback for the min/max-enable query.
		/// </summary>
		static Delegate GetADecodeSymGetMinMaxEnable_IHandler ()
		{
			if (cb_aDecodeSymGetMinMaxEnable_I == null)
				cb_aDecodeSymGetMinMaxEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMinMaxEnable_I);
			return cb_aDecodeSymGetMinMaxEnable_I;
		}

		static int n_ADecodeSymGetMinMaxEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetMinMaxEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns Java's int as is, with no translation to a flag type.
		/// </summary>
		public unsafe int ADecodeSymGetMinMaxEnable (int p0)
		{
			if (id_aDecodeSymGetMinMaxEnable_I == IntPtr.Zero)
				id_aDecodeSymGetMinMaxEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetMinMaxEnable", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_aDecodeSymGetMinMaxEnable_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// This callback also returns an object handle, because the name comes back as a string.
		/// </summary>
		static Delegate GetADecodeSymGetName_IHandler ()
		{
			if (cb_aDecodeSymGetName_I == null)
				cb_aDecodeSymGetName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ADecodeSymGetName_I);
			return cb_aDecodeSymGetName_I;
		}

		/// <summary>
		/// Turns the peer's managed string into a Java string before returning it.
		/// </summary>
		static IntPtr n_ADecodeSymGetName_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetName (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// With signature "(I)Ljava/lang/String;", it converts the result and frees the local
		/// reference in one step, the same as ADecodeSymGetLocalPropName.
		/// </summary>
		public unsafe string ADecodeSymGetName (int p0)
		{
			if (id_aDecodeSymGetName_I == IntPtr.Zero)
				id_aDecodeSymGetName_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetName", "(I)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_aDecodeSymGetName_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Caches the callback for the range-maximum query.
		/// </summary>
		static Delegate cb_aDecodeSymGetRangeMax_I;
#pragma warning disable 0169
		static Delegate GetADecodeSymGetRangeMax_IHandler ()
		{
			if (cb_aDecodeSymGetRangeMax_I == null)
				cb_aDecodeSymGetRangeMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRangeMax_I);
			return cb_aDecodeSymGetRangeMax_I;
		}

		static int n_ADecodeSymGetRangeMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetRangeMax (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses its own cached ID, separate from ADecodeSymGetMax, even though both share the
		/// signature "(I)I".
		/// </summary>
		public unsafe int ADecodeSymGetRangeMax (int p0)
		{
			if (id_aDecodeSymGetRangeMax_I == IntPtr.Zero)
				id_aDecodeSymGetRangeMax_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetRangeMax", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_aDecodeSymGetRangeMax_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the range-minimum callback on first use.
		/// </summary>
		static Delegate GetADecodeSymGetRangeMin_IHandler ()
		{
			if (cb_aDecodeSymGetRangeMin_I == null)
				cb_aDecodeSymGetRangeMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRangeMin_I);
			return cb_aDecodeSymGetRangeMin_I;
		}

		static int n_ADecodeSymGetRangeMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetRangeMin (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes one int and returns Java's int for aDecodeSymGetRangeMin.
		/// </summary>
		public unsafe int ADecodeSymGetRangeMin (int p0)
		{
			if (id_aDecodeSymGetRangeMin_I == IntPtr.Zero)
				id_aDecodeSymGetRangeMin_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetRangeMin", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_aDecodeSymGetRangeMin_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the redundancy-query callback.
		/// </summary>
		static Delegate GetADecodeSymGetRedundancy_IHandler ()
		{
			if (cb_aDecodeSymGetRedundancy_I == null)
				cb_aDecodeSymGetRedundancy_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRedundancy_I);
			return cb_aDecodeSymGetRedundancy_I;
		}

		static int n_ADecodeSymGetRedundancy_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetRedundancy (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolves "(I)I" once and returns the redundancy value unchanged.
		/// </summary>
		public unsafe int ADecodeSymGetRedundancy (int p0)
		{
			if (id_aDecodeSymGetRedundancy_I == IntPtr.Zero)
				id_aDecodeSymGetRedundancy_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetRedundancy", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_aDecodeSymGetRedundancy_I, __args);
		}

		/// <summary>
		/// Caches a callback whose return type is char instead of int.
		/// </summary>
		static Delegate cb_aDecodeSymGetSymId_I;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type ends in a char return, matching n_ADecodeSymGetSymId_I.
		/// </summary>
		static Delegate GetADecodeSymGetSymId_IHandler ()
		{
			if (cb_aDecodeSymGetSymId_I == null)
				cb_aDecodeSymGetSymId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_C) n_ADecodeSymGetSymId_I);
			return cb_aDecodeSymGetSymId_I;
		}

		/// <summary>
		/// Returns the peer's char to Java. A Java char and a C# char are both 16-bit UTF-16 units,
		/// so no conversion is needed.
		/// </summary>
		static char n_ADecodeSymGetSymId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetSymId (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature "(I)C" returns a char, so CallCharMethod is used instead of CallIntMethod.
		/// </summary>
		public unsafe char ADecodeSymGetSymId (int p0)
		{
			if (id_aDecodeSymGetSymId_I == IntPtr.Zero)
				id_aDecodeSymGetSymId_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetSymId", "(I)C");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallCharMethod (Handle, id_aDecodeSymGetSymId_I, __args);
		}

		/// <summary>
		/// Caches a callback that takes two ints and returns nothing.
		/// </summary>
		static Delegate cb_aDecodeSymSetEnable_II;
#pragma warning disable 0169
		static Delegate GetADecodeSymSetEnable_IIHandler ()
		{
			if (cb_aDecodeSymSetEnable_II == null)
				cb_aDecodeSymSetEnable_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetEnable_II);
			return cb_aDecodeSymSetEnable_II;
		}

		/// <summary>
		/// Forwards both ints to the peer's setter in the order Java sent them.
		/// </summary>
		static void n_ADecodeSymSetEnable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetEnable (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature "(II)V" takes two JValue slots in parameter order. No managed copy of the
		/// value is kept, so reading it back goes through Java again.
		/// </summary>
		public unsafe void ADecodeSymSetEnable (int p0, int p1)
		{
			if (id_aDecodeSymSetEnable_II == IntPtr.Zero)
				id_aDecodeSymSetEnable_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetEnable", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetEnable_II, __args);
		}

		/// <summary>
		/// Caches a callback that takes three ints.
		/// </summary>
		static Delegate cb_aDecodeSymSetLocalPropEnable_III;
#pragma warning disable 0169
		static Delegate GetADecodeSymSetLocalPropEnable_IIIHandler ()
		{
			if (cb_aDecodeSymSetLocalPropEnable_III == null)
				cb_aDecodeSymSetLocalPropEnable_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_ADecodeSymSetLocalPropEnable_III);
			return cb_aDecodeSymSetLocalPropEnable_III;
		}

		/// <summary>
		/// Forwards all three ints, in order, to ADecodeSymSetLocalPropEnable.
		/// </summary>
		static void n_ADecodeSymSetLocalPropEnable_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetLocalPropEnable (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature "(III)V" needs a three-slot stack array. Each slot index must match the
		/// Java parameter position.
		/// </summary>
		public unsafe void ADecodeSymSetLocalPropEnable (int p0, int p1, int p2)
		{
			if (id_aDecodeSymSetLocalPropEnable_III == IntPtr.Zero)
				id_aDecodeSymSetLocalPropEnable_III = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetLocalPropEnable", "(III)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetLocalPropEnable_III, __args);
		}

		/// <summary>
		/// Caches the two-int, void callback for setting the maximum.
		/// </summary>
		static Delegate cb_aDecodeSymSetMax_II;
#pragma warning disable 0169
		static Delegate GetADecodeSymSetMax_IIHandler ()
		{
			if (cb_aDecodeSymSetMax_II == null)
				cb_aDecodeSymSetMax_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetMax_II);
			return cb_aDecodeSymSetMax_II;
		}

		static void n_ADecodeSymSetMax_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetMax (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends both ints to aDecodeSymSetMax. This side stores nothing, so ADecodeSymGetMax
		/// reflects the change only through Java.
		/// </summary>
		public unsafe void ADecodeSymSetMax (int p0, int p1)
		{
			if (id_aDecodeSymSetMax_II == IntPtr.Zero)
				id_aDecodeSymSetMax_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetMax", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetMax_II, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the setter callback for the minimum.
		/// </summary>
		static Delegate GetADecodeSymSetMin_IIHandler ()
		{
			if (cb_aDecodeSymSetMin_II == null)
				cb_aDecodeSymSetMin_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetMin_II);
			return cb_aDecodeSymSetMin_II;
		}

		static void n_ADecodeSymSetMin_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetMin (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Packs two ints for "(II)V" and calls aDecodeSymSetMin. No value is cached here.
		/// </summary>
		public unsafe void ADecodeSymSetMin (int p0, int p1)
		{
			if (id_aDecodeSymSetMin_II == IntPtr.Zero)
				id_aDecodeSymSetMin_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetMin", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetMin_II, __args);
		}

		/// <summary>
		/// Caches the two-int, void callback for setting redundancy.
		/// </summary>
		static Delegate cb_aDecodeSymSetRedundancy_II;
#pragma warning disable 0169
		static Delegate GetADecodeSymSetRedundancy_IIHandler ()
		{
			if (cb_aDecodeSymSetRedundancy_II == null)
				cb_aDecodeSymSetRedundancy_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetRedundancy_II);
			return cb_aDecodeSymSetRedundancy_II;
		}

		static void n_ADecodeSymSetRedundancy_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetRedundancy (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolves "(II)V" once, then sends both ints in parameter order.
		/// </summary>
		public unsafe void ADecodeSymSetRedundancy (int p0, int p1)
		{
			if (id_aDecodeSymSetRedundancy_II == IntPtr.Zero)
				id_aDecodeSymSetRedundancy_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymSetRedundancy", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeSymSetRedundancy_II, __args);
		}

		/// <summary>
		/// Caches a callback taking an int followed by a char.
		/// </summary>
		static Delegate cb_aDecodeSymSetSymId_IC;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type lists an int and then a char after the pointers, matching
		/// n_ADecodeSymSetSymId_IC.
		/// </summary>
		static Delegate GetADecodeSymSetSymId_ICHandler ()
		{
			if (cb_aDecodeSymSetSymId_IC == null)
				cb_aDecodeSymSetSymId_IC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIC_V) n_ADecodeSymSetSymId_IC);
			return cb_aDecodeSymSetSymId_IC;
		}

		/// <summary>
		/// Receives the Java char as a C# char with no conversion and forwards it with the int to
		/// the peer.
		/// </summary>
		static void n_ADecodeSymSetSymId_IC (IntPtr jnienv, IntPtr native__this, int p0, char p1)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetSymId (p0, p1);
		}
#pragma warning restore 0169
	}
}
