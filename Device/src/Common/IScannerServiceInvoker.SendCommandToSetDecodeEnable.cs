/*
 * Lets managed code and Java call each other through the scanner service interface, with one pair
 * of members for each Java method. Each public method sends a managed call to Java. It looks up
 * the Java method ID once and caches it in a static field, packs the arguments into a
 * stack-allocated JValue array in the same order as the JNI descriptor, and invokes the method on
 * the wrapped object's Handle. Each static n_ method handles the other direction. It receives a
 * JNI environment pointer and the Java object's handle, finds the managed IScannerService for that
 * handle, converts the arguments and forwards the call. Each Get…Handler method builds the
 * delegate for its n_ method on first request and caches it in the matching cb_ field.
 */
using System;
using System.Runtime.Versioning;
using Android.Runtime;

namespace Device.Common {
	internal partial class IScannerServiceInvoker : global::Java.Lang.Object, global::Device.Common.IScannerService {
		/// <summary>
		/// Runs when Java invokes aDecodeSendArbitraryCommand. native__this is resolved to its
		/// managed IScannerService, and native_p0 is copied into a new managed byte[], so the
		/// managed method works on a copy and not on the Java array itself. DoNotTransfer leaves
		/// both incoming references owned by the caller, so this method deletes neither.
		/// </summary>
		static bool n_ADecodeSendArbitraryCommand_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[]? p0 = (byte[]?)JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed implementation may rewrite bytes in p0, so its result is held here until
			// those bytes have been copied back.
			bool __ret = __this.ADecodeSendArbitraryCommand (p0);
			// Pushes the managed copy back into the Java array, so a Java caller that reads its
			// buffer afterwards sees any changes. For example, if the implementation sets p0[0] to
			// 0x01, the Java array's first element is 0x01 on return. With a null array there is
			// nothing to copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		/// <summary>
		/// Calls the Java method with descriptor ([B)Z, which takes one byte array and returns a
		/// boolean. The managed array is copied into a new Java array before the call, and the Java
		/// side's writes are copied back afterwards, so the same buffer can carry both a command
		/// and a reply.
		/// </summary>
		public unsafe bool ADecodeSendArbitraryCommand (byte[] p0)
		{
			// A zero ID means the lookup by name and descriptor on class_ref has not happened yet.
			// After the first successful lookup the cached ID is reused and the lookup is skipped.
			if (id_aDecodeSendArbitraryCommand_arrayB == IntPtr.Zero)
				id_aDecodeSendArbitraryCommand_arrayB = JNIEnv.GetMethodID (class_ref, "aDecodeSendArbitraryCommand", "([B)Z");
			// Creates a Java array as a local reference holding a copy of p0's bytes; JNI reads
			// from this copy and not from the managed array.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// One JValue slot per Java parameter. The buffer lives only for this call, which is
			// enough because the JNI invocation reads it before returning.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The cast reaches the Handle of the Java object this invoker wraps. The boolean the
			// Java method returns is passed straight through as the result.
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_aDecodeSendArbitraryCommand_arrayB, __args);
			// Only for a non-null array is the Java copy written back into p0 and its local
			// reference released. The copy must come first, because once the reference is deleted
			// the Java array can no longer be read.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Holds the delegate from GetADecodeSet1DQuietZoneLevel_IHandler, so later requests reuse
		/// it instead of wrapping the method again.
		/// </summary>
		static Delegate? cb_aDecodeSet1DQuietZoneLevel_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_ADecodeSet1DQuietZoneLevel_I on the first request and returns
		/// the cached one after that.
		/// </summary>
		static Delegate GetADecodeSet1DQuietZoneLevel_IHandler ()
		{
			if (cb_aDecodeSet1DQuietZoneLevel_I == null)
				cb_aDecodeSet1DQuietZoneLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSet1DQuietZoneLevel_I);
			return cb_aDecodeSet1DQuietZoneLevel_I;
		}

		/// <summary>
		/// The int argument arrives by value, so no JNI reference has to be converted or released;
		/// the value is forwarded unchanged.
		/// </summary>
		static void n_ADecodeSet1DQuietZoneLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSet1DQuietZoneLevel (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends p0 to Java aDecodeSet1DQuietZoneLevel (descriptor (I)V) without any check or
		/// conversion. Any range rules belong to the Java implementation.
		/// </summary>
		public unsafe void ADecodeSet1DQuietZoneLevel (int p0)
		{
			if (id_aDecodeSet1DQuietZoneLevel_I == IntPtr.Zero)
				id_aDecodeSet1DQuietZoneLevel_I = JNIEnv.GetMethodID (class_ref, "aDecodeSet1DQuietZoneLevel", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSet1DQuietZoneLevel_I, __args);
		}

		/// <summary>
		/// Caches the delegate for the three-argument callback; it is filled on the first handler
		/// request.
		/// </summary>
		static Delegate? cb_aDecodeSetAction_Ldevice_common_ActionConfig_II;
#pragma warning disable 0169
		static Delegate GetADecodeSetAction_Ldevice_common_ActionConfig_IIHandler ()
		{
			if (cb_aDecodeSetAction_Ldevice_common_ActionConfig_II == null)
				cb_aDecodeSetAction_Ldevice_common_ActionConfig_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_ADecodeSetAction_Ldevice_common_ActionConfig_II);
			return cb_aDecodeSetAction_Ldevice_common_ActionConfig_II;
		}

		/// <summary>
		/// Receives an ActionConfig reference and two ints in the order of the Java signature, and
		/// hands them to ADecodeSetAction in that same order.
		/// </summary>
		static void n_ADecodeSetAction_Ldevice_common_ActionConfig_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject returns the managed wrapper for the Java ActionConfig. The trailing ! only
			// silences the nullable warning and adds no runtime check.
			global::Device.Common.ActionConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ActionConfig> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetAction (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards an ActionConfig and two ints to Java with descriptor
		/// (Ldevice/common/ActionConfig;II)V.
		/// </summary>
		public unsafe void ADecodeSetAction (global::Device.Common.ActionConfig p0, int p1, int p2)
		{
			if (id_aDecodeSetAction_Ldevice_common_ActionConfig_II == IntPtr.Zero)
				id_aDecodeSetAction_Ldevice_common_ActionConfig_II = JNIEnv.GetMethodID (class_ref, "aDecodeSetAction", "(Ldevice/common/ActionConfig;II)V");
			// Three slots match the three Java parameters. Because p1 and p2 are both ints,
			// swapping their slots would still run but would deliver the values reversed.
			JValue* __args = stackalloc JValue [3];
			// A JValue built from a Java.Lang.Object carries that object's existing JNI handle, so
			// no new local reference is made and none has to be deleted afterwards.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetAction_Ldevice_common_ActionConfig_II, __args);
		}

		static Delegate? cb_aDecodeSetAdaptiveScanningMode_I;
#pragma warning disable 0169
		static Delegate GetADecodeSetAdaptiveScanningMode_IHandler ()
		{
			if (cb_aDecodeSetAdaptiveScanningMode_I == null)
				cb_aDecodeSetAdaptiveScanningMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAdaptiveScanningMode_I);
			return cb_aDecodeSetAdaptiveScanningMode_I;
		}

		/// <summary>
		/// Resolves the Java-side target to its managed IScannerService and forwards the mode value
		/// as received.
		/// </summary>
		static void n_ADecodeSetAdaptiveScanningMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetAdaptiveScanningMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the mode value as a single int to Java aDecodeSetAdaptiveScanningMode. No value
		/// is validated here.
		/// </summary>
		public unsafe void ADecodeSetAdaptiveScanningMode (int p0)
		{
			if (id_aDecodeSetAdaptiveScanningMode_I == IntPtr.Zero)
				id_aDecodeSetAdaptiveScanningMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetAdaptiveScanningMode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetAdaptiveScanningMode_I, __args);
		}

		static Delegate? cb_aDecodeSetAimOn_I;
#pragma warning disable 0169
		static Delegate GetADecodeSetAimOn_IHandler ()
		{
			if (cb_aDecodeSetAimOn_I == null)
				cb_aDecodeSetAimOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAimOn_I);
			return cb_aDecodeSetAimOn_I;
		}

		/// <summary>
		/// Forwards Java's call for aDecodeSetAimOn to the managed implementation with the same
		/// int.
		/// </summary>
		static void n_ADecodeSetAimOn_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetAimOn (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends p0 to Java aDecodeSetAimOn with descriptor (I)V. The call returns nothing, so
		/// there is no confirmation that the setting took effect.
		/// </summary>
		public unsafe void ADecodeSetAimOn (int p0)
		{
			if (id_aDecodeSetAimOn_I == IntPtr.Zero)
				id_aDecodeSetAimOn_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetAimOn", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetAimOn_I, __args);
		}

		static Delegate? cb_aDecodeSetAimerEnable_I;
#pragma warning disable 0169
		static Delegate GetADecodeSetAimerEnable_IHandler ()
		{
			if (cb_aDecodeSetAimerEnable_I == null)
				cb_aDecodeSetAimerEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAimerEnable_I);
			return cb_aDecodeSetAimerEnable_I;
		}

		/// <summary>
		/// Forwards Java's call for aDecodeSetAimerEnable unchanged; the int is not reduced to a
		/// boolean here.
		/// </summary>
		static void n_ADecodeSetAimerEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetAimerEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Because p0 is an int and not a bool, values other than 0 and 1 reach Java as they are.
		/// </summary>
		public unsafe void ADecodeSetAimerEnable (int p0)
		{
			if (id_aDecodeSetAimerEnable_I == IntPtr.Zero)
				id_aDecodeSetAimerEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetAimerEnable", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetAimerEnable_I, __args);
		}

		static Delegate? cb_aDecodeSetAimerTimeOut_I;
#pragma warning disable 0169
		static Delegate GetADecodeSetAimerTimeOut_IHandler ()
		{
			if (cb_aDecodeSetAimerTimeOut_I == null)
				cb_aDecodeSetAimerTimeOut_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAimerTimeOut_I);
			return cb_aDecodeSetAimerTimeOut_I;
		}

		/// <summary>
		/// Forwards the timeout value from Java to the managed implementation without conversion.
		/// </summary>
		static void n_ADecodeSetAimerTimeOut_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetAimerTimeOut (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends p0 to Java aDecodeSetAimerTimeOut as received; no unit conversion or bounds check
		/// happens on this side.
		/// </summary>
		public unsafe void ADecodeSetAimerTimeOut (int p0)
		{
			if (id_aDecodeSetAimerTimeOut_I == IntPtr.Zero)
				id_aDecodeSetAimerTimeOut_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetAimerTimeOut", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetAimerTimeOut_I, __args);
		}

		static Delegate? cb_aDecodeSetBatteryTestMode_I;
#pragma warning disable 0169
		static Delegate GetADecodeSetBatteryTestMode_IHandler ()
		{
			if (cb_aDecodeSetBatteryTestMode_I == null)
				cb_aDecodeSetBatteryTestMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetBatteryTestMode_I);
			return cb_aDecodeSetBatteryTestMode_I;
		}

		/// <summary>
		/// Forwards Java's aDecodeSetBatteryTestMode call with its int argument unchanged.
		/// </summary>
		static void n_ADecodeSetBatteryTestMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBatteryTestMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends p0 to Java aDecodeSetBatteryTestMode with descriptor (I)V.
		/// </summary>
		public unsafe void ADecodeSetBatteryTestMode (int p0)
		{
			if (id_aDecodeSetBatteryTestMode_I == IntPtr.Zero)
				id_aDecodeSetBatteryTestMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetBatteryTestMode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetBatteryTestMode_I, __args);
		}

		static Delegate? cb_aDecodeSetBeepEnable_I;
#pragma warning disable 0169
		static Delegate GetADecodeSetBeepEnable_IHandler ()
		{
			if (cb_aDecodeSetBeepEnable_I == null)
				cb_aDecodeSetBeepEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetBeepEnable_I);
			return cb_aDecodeSetBeepEnable_I;
		}

		/// <summary>
		/// Forwards Java's aDecodeSetBeepEnable call with its int argument unchanged.
		/// </summary>
		static void n_ADecodeSetBeepEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBeepEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends p0 to Java aDecodeSetBeepEnable. As with the other int setters, any integer value
		/// is passed on.
		/// </summary>
		public unsafe void ADecodeSetBeepEnable (int p0)
		{
			if (id_aDecodeSetBeepEnable_I == IntPtr.Zero)
				id_aDecodeSetBeepEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetBeepEnable", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetBeepEnable_I, __args);
		}

		static Delegate? cb_aDecodeSetBeepFailFile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetADecodeSetBeepFailFile_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetBeepFailFile_Ljava_lang_String_ == null)
				cb_aDecodeSetBeepFailFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetBeepFailFile_Ljava_lang_String_);
			return cb_aDecodeSetBeepFailFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string to a managed string before forwarding. DoNotTransfer
		/// leaves the string reference owned by the caller, so it is not deleted here.
		/// </summary>
		static void n_ADecodeSetBeepFailFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetBeepFailFile (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a managed string to Java aDecodeSetBeepFailFile with descriptor
		/// (Ljava/lang/String;)V. Unlike the int setters, this one creates a Java string that must
		/// be released.
		/// </summary>
		public unsafe void ADecodeSetBeepFailFile (string p0)
		{
			if (id_aDecodeSetBeepFailFile_Ljava_lang_String_ == IntPtr.Zero)
				id_aDecodeSetBeepFailFile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetBeepFailFile", "(Ljava/lang/String;)V");
			// Creates a Java string local reference holding a copy of p0's characters.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetBeepFailFile_Ljava_lang_String_, __args);
			// Frees the local reference once the call has returned, so repeated calls do not keep
			// piling up references in the JNI local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate? cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ == null)
				cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetBeepSuccessFile_Ljava_lang_String_);
			return cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Turns the Java string into a managed string and forwards it to
		/// ADecodeSetBeepSuccessFile.
		/// </summary>
		static void n_ADecodeSetBeepSuccessFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetBeepSuccessFile (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses the same create, call and delete sequence for a string as the fail-sound setter,
		/// but targets aDecodeSetBeepSuccessFile.
		/// </summary>
		public unsafe void ADecodeSetBeepSuccessFile (string p0)
		{
			if (id_aDecodeSetBeepSuccessFile_Ljava_lang_String_ == IntPtr.Zero)
				id_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetBeepSuccessFile_Ljava_lang_String_, __args);
			// Frees the local reference only after CallVoidMethod returns, because the Java method
			// may still be reading the string until then.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate? cb_aDecodeSetBidirectionalMode_I;
#pragma warning disable 0169
		static Delegate GetADecodeSetBidirectionalMode_IHandler ()
		{
			if (cb_aDecodeSetBidirectionalMode_I == null)
				cb_aDecodeSetBidirectionalMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetBidirectionalMode_I);
			return cb_aDecodeSetBidirectionalMode_I;
		}

		/// <summary>
		/// Forwards Java's aDecodeSetBidirectionalMode call with its int unchanged.
		/// </summary>
		static void n_ADecodeSetBidirectionalMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBidirectionalMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends p0 to Java aDecodeSetBidirectionalMode with descriptor (I)V.
		/// </summary>
		public unsafe void ADecodeSetBidirectionalMode (int p0)
		{
			if (id_aDecodeSetBidirectionalMode_I == IntPtr.Zero)
				id_aDecodeSetBidirectionalMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetBidirectionalMode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetBidirectionalMode_I, __args);
		}

		static Delegate? cb_aDecodeSetCenterWindowEnable_I;
#pragma warning disable 0169
		static Delegate GetADecodeSetCenterWindowEnable_IHandler ()
		{
			if (cb_aDecodeSetCenterWindowEnable_I == null)
				cb_aDecodeSetCenterWindowEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetCenterWindowEnable_I);
			return cb_aDecodeSetCenterWindowEnable_I;
		}

		/// <summary>
		/// Forwards Java's aDecodeSetCenterWindowEnable call with its int unchanged.
		/// </summary>
		static void n_ADecodeSetCenterWindowEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetCenterWindowEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends p0 to Java aDecodeSetCenterWindowEnable. This call and the tolerance setter below
		/// are separate Java calls, and nothing here links them.
		/// </summary>
		public unsafe void ADecodeSetCenterWindowEnable (int p0)
		{
			if (id_aDecodeSetCenterWindowEnable_I == IntPtr.Zero)
				id_aDecodeSetCenterWindowEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetCenterWindowEnable", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetCenterWindowEnable_I, __args);
		}

		static Delegate? cb_aDecodeSetCenterWindowTolerance_I;
#pragma warning disable 0169
		static Delegate GetADecodeSetCenterWindowTolerance_IHandler ()
		{
			if (cb_aDecodeSetCenterWindowTolerance_I == null)
				cb_aDecodeSetCenterWindowTolerance_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetCenterWindowTolerance_I);
			return cb_aDecodeSetCenterWindowTolerance_I;
		}

		/// <summary>
		/// Forwards the tolerance value from Java unchanged.
		/// </summary>
		static void n_ADecodeSetCenterWindowTolerance_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetCenterWindowTolerance (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends p0 to Java aDecodeSetCenterWindowTolerance with no range check on this side.
		/// </summary>
		public unsafe void ADecodeSetCenterWindowTolerance (int p0)
		{
			if (id_aDecodeSetCenterWindowTolerance_I == IntPtr.Zero)
				id_aDecodeSetCenterWindowTolerance_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetCenterWindowTolerance", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetCenterWindowTolerance_I, __args);
		}

		static Delegate? cb_aDecodeSetCharset_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetADecodeSetCharset_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetCharset_Ljava_lang_String_ == null)
				cb_aDecodeSetCharset_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetCharset_Ljava_lang_String_);
			return cb_aDecodeSetCharset_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string to a managed string and forwards it to ADecodeSetCharset.
		/// </summary>
		static void n_ADecodeSetCharset_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetCharset (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends p0 to Java aDecodeSetCharset as a Java string. The text is not checked or
		/// normalised here.
		/// </summary>
		public unsafe void ADecodeSetCharset (string p0)
		{
			if (id_aDecodeSetCharset_Ljava_lang_String_ == IntPtr.Zero)
				id_aDecodeSetCharset_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetCharset", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetCharset_Ljava_lang_String_, __args);
			// Frees the temporary Java string created for this call.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate? cb_aDecodeSetClockMode24Mhz_I;
#pragma warning disable 0169
		static Delegate GetADecodeSetClockMode24Mhz_IHandler ()
		{
			if (cb_aDecodeSetClockMode24Mhz_I == null)
				cb_aDecodeSetClockMode24Mhz_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetClockMode24Mhz_I);
			return cb_aDecodeSetClockMode24Mhz_I;
		}

		/// <summary>
		/// Forwards Java's aDecodeSetClockMode24Mhz call with its int unchanged.
		/// </summary>
		static void n_ADecodeSetClockMode24Mhz_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetClockMode24Mhz (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends p0 to Java aDecodeSetClockMode24Mhz with descriptor (I)V.
		/// </summary>
		public unsafe void ADecodeSetClockMode24Mhz (int p0)
		{
			if (id_aDecodeSetClockMode24Mhz_I == IntPtr.Zero)
				id_aDecodeSetClockMode24Mhz_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetClockMode24Mhz", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetClockMode24Mhz_I, __args);
		}

		static Delegate? cb_aDecodeSetCondition_Ldevice_common_ConditionConfig_I;
#pragma warning disable 0169
		static Delegate GetADecodeSetCondition_Ldevice_common_ConditionConfig_IHandler ()
		{
			if (cb_aDecodeSetCondition_Ldevice_common_ConditionConfig_I == null)
				cb_aDecodeSetCondition_Ldevice_common_ConditionConfig_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ADecodeSetCondition_Ldevice_common_ConditionConfig_I);
			return cb_aDecodeSetCondition_Ldevice_common_ConditionConfig_I;
		}

		/// <summary>
		/// Resolves the ConditionConfig wrapper and forwards it together with the int, in the order
		/// of the Java signature.
		/// </summary>
		static void n_ADecodeSetCondition_Ldevice_common_ConditionConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Device.Common.ConditionConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ConditionConfig> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetCondition (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards a ConditionConfig and an int to Java with descriptor
		/// (Ldevice/common/ConditionConfig;I)V. Slot 0 must hold the object and slot 1 the int, as
		/// the descriptor requires.
		/// </summary>
		public unsafe void ADecodeSetCondition (global::Device.Common.ConditionConfig p0, int p1)
		{
			if (id_aDecodeSetCondition_Ldevice_common_ConditionConfig_I == IntPtr.Zero)
				id_aDecodeSetCondition_Ldevice_common_ConditionConfig_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetCondition", "(Ldevice/common/ConditionConfig;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetCondition_Ldevice_common_ConditionConfig_I, __args);
		}

		static Delegate? cb_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;
#pragma warning disable 0169
		static Delegate GetADecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_Handler ()
		{
			if (cb_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ == null)
				cb_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_);
			return cb_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;
		}

		/// <summary>
		/// Resolves the incoming CustomIntentConfig reference to its managed wrapper and forwards
		/// it.
		/// </summary>
		static void n_ADecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Device.Common.CustomIntentConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.CustomIntentConfig> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetCustomIntentConfig (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the CustomIntentConfig's existing handle to Java. No local reference is created,
		/// so unlike the string setters there is nothing to delete after the call.
		/// </summary>
		public unsafe void ADecodeSetCustomIntentConfig (global::Device.Common.CustomIntentConfig p0)
		{
			if (id_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ == IntPtr.Zero)
				id_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetCustomIntentConfig_Ldevice_common_CustomIntentConfig_, __args);
		}

		static Delegate? cb_aDecodeSetDecodeDelay_I;
#pragma warning disable 0169
		static Delegate GetADecodeSetDecodeDelay_IHandler ()
		{
			if (cb_aDecodeSetDecodeDelay_I == null)
				cb_aDecodeSetDecodeDelay_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetDecodeDelay_I);
			return cb_aDecodeSetDecodeDelay_I;
		}

		/// <summary>
		/// Forwards the delay value from Java unchanged.
		/// </summary>
		static void n_ADecodeSetDecodeDelay_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetDecodeDelay (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends p0 to Java aDecodeSetDecodeDelay; no unit conversion happens on this side.
		/// </summary>
		public unsafe void ADecodeSetDecodeDelay (int p0)
		{
			if (id_aDecodeSetDecodeDelay_I == IntPtr.Zero)
				id_aDecodeSetDecodeDelay_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetDecodeDelay", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetDecodeDelay_I, __args);
		}

		static Delegate? cb_aDecodeSetDecodeEnable_I;
#pragma warning disable 0169
		static Delegate GetADecodeSetDecodeEnable_IHandler ()
		{
			if (cb_aDecodeSetDecodeEnable_I == null)
				cb_aDecodeSetDecodeEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetDecodeEnable_I);
			return cb_aDecodeSetDecodeEnable_I;
		}

		/// <summary>
		/// Forwards Java's aDecodeSetDecodeEnable call with its single int unchanged.
		/// </summary>
		static void n_ADecodeSetDecodeEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetDecodeEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends one int to Java aDecodeSetDecodeEnable. The two-argument variant below is a
		/// separate Java method with its own cached ID.
		/// </summary>
		public unsafe void ADecodeSetDecodeEnable (int p0)
		{
			if (id_aDecodeSetDecodeEnable_I == IntPtr.Zero)
				id_aDecodeSetDecodeEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetDecodeEnable", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetDecodeEnable_I, __args);
		}

		/// <summary>
		/// Cached separately from the single-argument variant, because the two methods are distinct
		/// Java methods with different descriptors.
		/// </summary>
		static Delegate? cb_aDecodeSetDecodeEnableEx_II;
#pragma warning disable 0169
		static Delegate GetADecodeSetDecodeEnableEx_IIHandler ()
		{
			if (cb_aDecodeSetDecodeEnableEx_II == null)
				cb_aDecodeSetDecodeEnableEx_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSetDecodeEnableEx_II);
			return cb_aDecodeSetDecodeEnableEx_II;
		}

		/// <summary>
		/// Receives two ints and forwards them in the same order to ADecodeSetDecodeEnableEx.
		/// </summary>
		static void n_ADecodeSetDecodeEnableEx_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Device.Common.IScannerService? __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetDecodeEnableEx (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends two ints to Java aDecodeSetDecodeEnableEx with descriptor (II)V. Both are ints, so
		/// the compiler cannot catch swapped arguments; slot order must stay p0 then p1.
		/// </summary>
		public unsafe void ADecodeSetDecodeEnableEx (int p0, int p1)
		{
			if (id_aDecodeSetDecodeEnableEx_II == IntPtr.Zero)
				id_aDecodeSetDecodeEnableEx_II = JNIEnv.GetMethodID (class_ref, "aDecodeSetDecodeEnableEx", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetDecodeEnableEx_II, __args);
		}

	}
}
