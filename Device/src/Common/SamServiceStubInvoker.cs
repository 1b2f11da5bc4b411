/*
 * Forwards each call to a Java object through JNI, acting as the managed proxy for a Java
 * implementation of the SAM service interface. Every method looks up its Java method ID the first
 * time it runs, caches it in a static field shared by all instances, and then invokes it on this
 * object's Handle. Byte-array arguments are copied into new Java arrays before the call and copied
 * back afterwards, so anything the Java side writes into them shows up in the caller's arrays.
 * Results pass back unchanged, and nothing here enforces an order of calls.
 */
using System;
using Android.Runtime;

namespace Device.Common {

	// Register this Java interface trampoline as '*device/common/ISamService$Stub' class.
	[global::Android.Runtime.RegisterAttribute ("device/common/ISamService$Stub", DoNotGenerateAcw=true)]
	internal class SamServiceStubInvoker : global::Device.Common.SamServiceStub {
		/// <summary>
		/// Cached JNI method IDs, one per Java method. A value of IntPtr.Zero means "not yet looked
		/// up"; once set, the ID is reused for every later call on any instance.
		/// </summary>
		static IntPtr id_get_sam_slot;
		static IntPtr id_get_timeout_delay;
		static IntPtr id_samClosePort;
		static IntPtr id_samGetPowerStatus;
		static IntPtr id_samOpenPort;
		static IntPtr id_samSetPowerOn_Z;
		static IntPtr id_sam_CommandApdu_arrayBIarrayBI;
		static IntPtr id_sam_CommandAtr;
		static IntPtr id_sam_CommandPowerdown;
		static IntPtr id_sam_direct_command_BarrayBIarrayBI;
		static IntPtr id_sam_get_atr_response_arrayB;
		static IntPtr id_set_sam_slot_I;
		static IntPtr id_set_timeout_delay_I;
		/// <summary>
		///    <para>Gets a new Device.Common.SamServiceStubInvoker object, from a previously obtained JNI global reference.</para>
		/// </summary>
		public SamServiceStubInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{ }

		/// <summary>
		/// Returns this invoker type, so the binding base class treats SamServiceStubInvoker as the
		/// type whose methods it dispatches.
		/// </summary>
		protected override global::System.Type ThresholdType { get { return typeof (SamServiceStubInvoker); } }

		[global::Android.Runtime.Register ("get_sam_slot", "()I", "GetGet_sam_slotHandler")]
		public override int Get_sam_slot ()
		{
			// Lazy lookup: the name and descriptor must match the Java method exactly, or
			// GetMethodID fails on first use.
			if (id_get_sam_slot == IntPtr.Zero)
				id_get_sam_slot = JNIEnv.GetMethodID (class_ref, "get_sam_slot", "()I");
			// The Java int result is returned as is; this layer does not interpret its meaning.
			return JNIEnv.CallIntMethod (Handle, id_get_sam_slot);
		}

		[global::Android.Runtime.Register ("get_timeout_delay", "()I", "GetGet_timeout_delayHandler")]
		public override int Get_timeout_delay ()
		{
			if (id_get_timeout_delay == IntPtr.Zero)
				id_get_timeout_delay = JNIEnv.GetMethodID (class_ref, "get_timeout_delay", "()I");
			return JNIEnv.CallIntMethod (Handle, id_get_timeout_delay);
		}

		[global::Android.Runtime.Register ("samClosePort", "()I", "GetSamClosePortHandler")]
		public override int SamClosePort ()
		{
			if (id_samClosePort == IntPtr.Zero)
				id_samClosePort = JNIEnv.GetMethodID (class_ref, "samClosePort", "()I");
			return JNIEnv.CallIntMethod (Handle, id_samClosePort);
		}

		[global::Android.Runtime.Register ("samGetPowerStatus", "()Z", "GetSamGetPowerStatusHandler")]
		public override bool SamGetPowerStatus ()
		{
			if (id_samGetPowerStatus == IntPtr.Zero)
				id_samGetPowerStatus = JNIEnv.GetMethodID (class_ref, "samGetPowerStatus", "()Z");
			// Descriptor "()Z" returns a Java boolean, so CallBooleanMethod is used instead of
			// CallIntMethod.
			return JNIEnv.CallBooleanMethod (Handle, id_samGetPowerStatus);
		}

		[global::Android.Runtime.Register ("samOpenPort", "()I", "GetSamOpenPortHandler")]
		public override int SamOpenPort ()
		{
			if (id_samOpenPort == IntPtr.Zero)
				id_samOpenPort = JNIEnv.GetMethodID (class_ref, "samOpenPort", "()I");
			return JNIEnv.CallIntMethod (Handle, id_samOpenPort);
		}

		[global::Android.Runtime.Register ("samSetPowerOn", "(Z)I", "GetSamSetPowerOn_ZHandler")]
		public override unsafe int SamSetPowerOn (bool p0)
		{
			if (id_samSetPowerOn_Z == IntPtr.Zero)
				id_samSetPowerOn_Z = JNIEnv.GetMethodID (class_ref, "samSetPowerOn", "(Z)I");
			// The argument block is sized to the one parameter in "(Z)I" and lives on the stack
			// only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_samSetPowerOn_Z, __args);
		}

		[global::Android.Runtime.Register ("sam_CommandApdu", "([BI[BI)I", "GetSam_CommandApdu_arrayBIarrayBIHandler")]
		public override unsafe int Sam_CommandApdu (byte[] p0, int p1, byte[] p2, int p3)
		{
			if (id_sam_CommandApdu_arrayBIarrayBI == IntPtr.Zero)
				id_sam_CommandApdu_arrayBIarrayBI = JNIEnv.GetMethodID (class_ref, "sam_CommandApdu", "([BI[BI)I");
			// Each managed array is copied into a fresh Java array, and the Java method works on
			// that copy rather than on p0 or p2 directly.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			int __ret;
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				// Argument slots follow the descriptor "([BI[BI)I": array, int, array, int.
				// Reordering them would pass values into the wrong Java parameters.
				__ret = JNIEnv.CallIntMethod (Handle, id_sam_CommandApdu_arrayBIarrayBI, __args);
			} finally {
				// Because this runs in finally, the arrays are copied back and their local
				// references released even if the Java call throws. A null argument skips both
				// steps.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
			// Keeps the managed arrays reachable until after the native call and copy-back have
			// finished.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p2);
			return __ret;
		}

		[global::Android.Runtime.Register ("sam_CommandAtr", "()I", "GetSam_CommandAtrHandler")]
		public override int Sam_CommandAtr ()
		{
			if (id_sam_CommandAtr == IntPtr.Zero)
				id_sam_CommandAtr = JNIEnv.GetMethodID (class_ref, "sam_CommandAtr", "()I");
			return JNIEnv.CallIntMethod (Handle, id_sam_CommandAtr);
		}

		[global::Android.Runtime.Register ("sam_CommandPowerdown", "()I", "GetSam_CommandPowerdownHandler")]
		public override int Sam_CommandPowerdown ()
		{
			if (id_sam_CommandPowerdown == IntPtr.Zero)
				id_sam_CommandPowerdown = JNIEnv.GetMethodID (class_ref, "sam_CommandPowerdown", "()I");
			return JNIEnv.CallIntMethod (Handle, id_sam_CommandPowerdown);
		}

		[global::Android.Runtime.Register ("sam_direct_command", "(B[BI[BI)I", "GetSam_direct_command_BarrayBIarrayBIHandler")]
		public override unsafe int Sam_direct_command (sbyte p0, byte[] p1, int p2, byte[] p3, int p4)
		{
			if (id_sam_direct_command_BarrayBIarrayBI == IntPtr.Zero)
				id_sam_direct_command_BarrayBIarrayBI = JNIEnv.GetMethodID (class_ref, "sam_direct_command", "(B[BI[BI)I");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			int __ret;
			try {
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (native_p3);
				__args [4] = new JValue (p4);
				// There are five slots here, in the order byte, array, int, array, int, matching
				// "(B[BI[BI)I".
				__ret = JNIEnv.CallIntMethod (Handle, id_sam_direct_command_BarrayBIarrayBI, __args);
			} finally {
				// The copy-back makes the Java method's writes into p1 and p3 visible to the
				// caller, just as in Sam_CommandApdu.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p3 != null) {
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
			}
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p3);
			return __ret;
		}

		[global::Android.Runtime.Register ("sam_get_atr_response", "([B)I", "GetSam_get_atr_response_arrayBHandler")]
		public override unsafe int Sam_get_atr_response (byte[] p0)
		{
			if (id_sam_get_atr_response_arrayB == IntPtr.Zero)
				id_sam_get_atr_response_arrayB = JNIEnv.GetMethodID (class_ref, "sam_get_atr_response", "([B)I");
			// p0 is passed in as a buffer. Whatever the Java method stores in its copy reaches p0
			// only through the copy-back in finally.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			int __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				__ret = JNIEnv.CallIntMethod (Handle, id_sam_get_atr_response_arrayB, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		[global::Android.Runtime.Register ("set_sam_slot", "(I)I", "GetSet_sam_slot_IHandler")]
		public override unsafe int Set_sam_slot (int p0)
		{
			if (id_set_sam_slot_I == IntPtr.Zero)
				id_set_sam_slot_I = JNIEnv.GetMethodID (class_ref, "set_sam_slot", "(I)I");
			JValue* __args = stackalloc JValue [1];
			// The new slot number is sent as a Java int, and the int returned by Java is passed
			// back untouched.
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_set_sam_slot_I, __args);
		}

		[global::Android.Runtime.Register ("set_timeout_delay", "(I)V", "GetSet_timeout_delay_IHandler")]
		public override unsafe void Set_timeout_delay (int p0)
		{
			if (id_set_timeout_delay_I == IntPtr.Zero)
				id_set_timeout_delay_I = JNIEnv.GetMethodID (class_ref, "set_timeout_delay", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_set_timeout_delay_I, __args);
		}

	}
}
