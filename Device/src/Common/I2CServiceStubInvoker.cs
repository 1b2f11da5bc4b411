/*
 * Lets managed code call the six methods of an existing Java object of the II2CService$Stub class
 * through JNI. Each override does the same steps. It looks up the Java method ID once and caches
 * it in a static field, then turns the string argument into a JNI local reference and any byte
 * array into a new Java array. It calls the method on Handle and deletes the local references in a
 * finally block. For the two byte-array methods, the Java array is copied back into the caller's
 * array after the call, so changes made on the Java side show up in managed code.
 */
using System;
using Android.Runtime;

namespace Device.Common {

	[Register ("device/common/II2CService$Stub", DoNotGenerateAcw=true)]
	internal class I2CServiceStubInvoker : I2CServiceStub {
		/// <summary>
		/// Cached JNI method IDs, one per Java method; zero means not yet looked up. They are
		/// static and resolved against I2CServiceStub.class_ref, so one lookup serves every
		/// instance of this invoker.
		/// </summary>
		static IntPtr id_close_Ljava_lang_String_;
		static IntPtr id_getParcelFileDescriptor_Ljava_lang_String_;
		static IntPtr id_open_Ljava_lang_String_I;
		static IntPtr id_read_Ljava_lang_String_arrayBI;
		static IntPtr id_setSlaveAddress_Ljava_lang_String_I;
		static IntPtr id_write_Ljava_lang_String_arrayBII;

		public I2CServiceStubInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Reports the invoker type instead of the abstract I2CServiceStub type that the base
		/// property returns.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (I2CServiceStubInvoker); }
		}

		[Register ("close", "(Ljava/lang/String;)V", "GetClose_Ljava_lang_String_Handler")]
		public override unsafe void Close (string? p0)
		{
			if (id_close_Ljava_lang_String_ == IntPtr.Zero)
				id_close_Ljava_lang_String_ = JNIEnv.GetMethodID (I2CServiceStub.class_ref, "close", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The finally block deletes the string's local reference even when the Java call
			// throws, so repeated calls do not pile up local references.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (Handle, id_close_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("getParcelFileDescriptor", "(Ljava/lang/String;)Landroid/os/ParcelFileDescriptor;", "GetGetParcelFileDescriptor_Ljava_lang_String_Handler")]
		public override unsafe global::Android.OS.ParcelFileDescriptor? GetParcelFileDescriptor (string? p0)
		{
			if (id_getParcelFileDescriptor_Ljava_lang_String_ == IntPtr.Zero)
				id_getParcelFileDescriptor_Ljava_lang_String_ = JNIEnv.GetMethodID (I2CServiceStub.class_ref, "getParcelFileDescriptor", "(Ljava/lang/String;)Landroid/os/ParcelFileDescriptor;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The result's local reference is handed to the wrapper with TransferLocalRef, so
				// only the argument string has to be deleted here.
				return global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (JNIEnv.CallObjectMethod (Handle, id_getParcelFileDescriptor_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("open", "(Ljava/lang/String;I)Z", "GetOpen_Ljava_lang_String_IHandler")]
		public override unsafe bool Open (string? p0, int p1)
		{
			if (id_open_Ljava_lang_String_I == IntPtr.Zero)
				id_open_Ljava_lang_String_I = JNIEnv.GetMethodID (I2CServiceStub.class_ref, "open", "(Ljava/lang/String;I)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				return JNIEnv.CallBooleanMethod (Handle, id_open_Ljava_lang_String_I, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("read", "(Ljava/lang/String;[BI)I", "GetRead_Ljava_lang_String_arrayBIHandler")]
		public override unsafe int Read (string? p0, byte[]? p1, int p2)
		{
			if (id_read_Ljava_lang_String_arrayBI == IntPtr.Zero)
				id_read_Ljava_lang_String_arrayBI = JNIEnv.GetMethodID (I2CServiceStub.class_ref, "read", "(Ljava/lang/String;[BI)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// NewArray copies p1 into a new Java byte array, and the Java method works on that
			// copy, not on p1 itself.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			int __ret;
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__ret = JNIEnv.CallIntMethod (Handle, id_read_Ljava_lang_String_arrayBI, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					// Copies the Java array back into p1, so bytes the Java read method stores
					// there reach the caller; with a 4-byte p1, all 4 bytes are taken from the
					// Java copy. Because this sits in finally, it also runs when the call throws.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			// Keeps p1 reachable until after the copy back has finished.
			global::System.GC.KeepAlive (p1);
			return __ret;
		}

		[Register ("setSlaveAddress", "(Ljava/lang/String;I)V", "GetSetSlaveAddress_Ljava_lang_String_IHandler")]
		public override unsafe void SetSlaveAddress (string? p0, int p1)
		{
			if (id_setSlaveAddress_Ljava_lang_String_I == IntPtr.Zero)
				id_setSlaveAddress_Ljava_lang_String_I = JNIEnv.GetMethodID (I2CServiceStub.class_ref, "setSlaveAddress", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_setSlaveAddress_Ljava_lang_String_I, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("write", "(Ljava/lang/String;[BII)Z", "GetWrite_Ljava_lang_String_arrayBIIHandler")]
		public override unsafe bool Write (string? p0, byte[]? p1, int p2, int p3)
		{
			if (id_write_Ljava_lang_String_arrayBII == IntPtr.Zero)
				id_write_Ljava_lang_String_arrayBII = JNIEnv.GetMethodID (I2CServiceStub.class_ref, "write", "(Ljava/lang/String;[BII)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			bool __ret;
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__ret = JNIEnv.CallBooleanMethod (Handle, id_write_Ljava_lang_String_arrayBII, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Write also copies the Java array back into p1, so any change the Java method
				// makes to its copy replaces the caller's bytes.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			global::System.GC.KeepAlive (p1);
			return __ret;
		}
	}
}
