/*
 * Forwards calls on the abstract MsrServiceStub binding to an existing Java object of class
 * device/common/IMsrService$Stub through JNI. Each forwarding member looks up its Java method ID
 * on first use, stores it in its own static field and reuses it after that; a zero field means the
 * lookup has not happened yet. Arguments are packed into a stack-allocated JValue array in the
 * order of the Java signature. Java results are converted to .NET values, and ownership of the
 * returned local reference is handed over so it gets released. Byte arrays are copied into new
 * Java arrays before the call and copied back after it, so changes made on the Java side reach the
 * caller's array.
 */
using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds this type to the Java name device/common/IMsrService$Stub. DoNotGenerateAcw=true means
	/// no Android callable wrapper is generated for it, so it can only wrap Java instances that
	/// already exist; it cannot be created from the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/IMsrService$Stub", DoNotGenerateAcw=true)]
	internal class MsrServiceStubInvoker : MsrServiceStub {
		/// <summary>
		/// Each id_ field caches the JNI method ID for one Java method and is shared by all
		/// instances. JNI method IDs stay valid while the class is loaded, so two threads racing on
		/// the first lookup both write the same value.
		/// </summary>
		static IntPtr id_getFirmwareVersion;
		static IntPtr id_getTxMode;
		static IntPtr id_msr_Close;
		static IntPtr id_msr_Command_arrayB;
		static IntPtr id_msr_GetData_I;
		static IntPtr id_msr_Open_Ldevice_common_IMsrResultCallback_;
		static IntPtr id_msr_StartRead;
		static IntPtr id_msr_StopRead;
		static IntPtr id_msr_UseEncryption_arrayBarrayB;
		static IntPtr id_msr_endFirmwareUpdate;
		static IntPtr id_msr_getEncryptionData;
		static IntPtr id_msr_rdi_clear;
		static IntPtr id_msr_rdi_close;
		static IntPtr id_msr_rdi_enable_I;
		static IntPtr id_msr_rdi_is_enabled;
		static IntPtr id_msr_rdi_nelem;
		static IntPtr id_msr_rdi_open;
		static IntPtr id_msr_rdi_open_with_timeout_I;
		static IntPtr id_msr_rdi_read_arrayBI;
		static IntPtr id_msr_rdi_write_arrayBI;
		static IntPtr id_msr_reset_I;
		static IntPtr id_msr_sendFirmwareData_arrayBI;
		static IntPtr id_msr_startFirmwareUpdate;
		static IntPtr id_setPublicKey_Ljava_lang_String_;
		static IntPtr id_setTxMode_III;

		/// <summary>
		/// Wraps a Java reference that already exists; transfer tells the base whether to adopt the
		/// given reference or make its own, and this constructor adds nothing to that.
		/// </summary>
		public MsrServiceStubInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Reports this invoker's own type as the threshold type, which the Java.Lang.Object base
		/// uses when deciding how to dispatch calls for an instance.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MsrServiceStubInvoker); }
		}

#pragma warning disable 0169, 0649
		/// <summary>
		/// Calls the Java getFirmwareVersion() and converts the returned java.lang.String into a
		/// .NET string.
		/// </summary>
		public override unsafe string FirmwareVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='getFirmwareVersion' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFirmwareVersion", "()Ljava/lang/String;", "GetGetFirmwareVersionHandler")]
			get {
				// The lookup uses class_ref from the base together with the exact JNI name and
				// signature; if either string does not match the Java method, GetMethodID fails
				// rather than returning a usable ID.
				if (id_getFirmwareVersion == IntPtr.Zero)
					id_getFirmwareVersion = JNIEnv.GetMethodID (class_ref, "getFirmwareVersion", "()Ljava/lang/String;");
				// TransferLocalRef hands the returned local reference to GetString, so it is
				// released after conversion and does not build up in the local reference table.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFirmwareVersion), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Plain int getter: no arguments, so no JValue array is built and the Java int comes back
		/// unchanged.
		/// </summary>
		public override unsafe int TxMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='getTxMode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTxMode", "()I", "GetGetTxModeHandler")]
			get {
				if (id_getTxMode == IntPtr.Zero)
					id_getTxMode = JNIEnv.GetMethodID (class_ref, "getTxMode", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getTxMode);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_Close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("msr_Close", "()I", "GetMsr_CloseHandler")]
		public override unsafe int Msr_Close ()
		{
			// Same lazy lookup pattern as the other members; only the name and signature strings
			// differ, and they must stay in step with the Register attribute above.
			if (id_msr_Close == IntPtr.Zero)
				id_msr_Close = JNIEnv.GetMethodID (class_ref, "msr_Close", "()I");
			// The int result is passed through unchanged; this code gives it no meaning.
			return JNIEnv.CallIntMethod  (Handle, id_msr_Close);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_Command' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("msr_Command", "([B)[B", "GetMsr_Command_arrayBHandler")]
		public override unsafe byte[] Msr_Command (byte[] p0)
		{
			// Signature ([B)[B: takes one byte array and returns a new byte array.
			if (id_msr_Command_arrayB == IntPtr.Zero)
				id_msr_Command_arrayB = JNIEnv.GetMethodID (class_ref, "msr_Command", "([B)[B");
			// Copies the managed bytes into a newly created Java byte[] local reference, because
			// Java cannot read the .NET array directly.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// stackalloc keeps the one-slot argument block on the stack; it is valid only
				// until the method returns, which is long enough for the synchronous JNI call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// GetArray copies the returned Java byte[] into a new .NET byte[] and, through
				// TransferLocalRef, releases the Java reference.
				var __rm = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_msr_Command_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte))!;
				return __rm;
			} finally {
				// Runs even when the call throws. For a non-null p0, Java-side writes are copied
				// back into the caller's array first, and only then is the Java copy released;
				// swapping the two steps would copy from a deleted reference.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the native call and the copy-back are finished.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_GetData' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("msr_GetData", "(I)Ldevice/common/MsrResult;", "GetMsr_GetData_IHandler")]
		public override unsafe global::Device.Common.MsrResult? Msr_GetData (int p0)
		{
			// Signature (I)Ldevice/common/MsrResult;: one int in and a Java object out, typed here
			// as nullable.
			if (id_msr_GetData_I == IntPtr.Zero)
				id_msr_GetData_I = JNIEnv.GetMethodID (class_ref, "msr_GetData", "(I)Ldevice/common/MsrResult;");
			// A one-slot argument block; a primitive int needs no conversion or cleanup, so there
			// is no try/finally.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// GetObject finds or creates the managed MsrResult peer for the returned reference and
			// takes ownership of the local reference.
			return global::Java.Lang.Object.GetObject<global::Device.Common.MsrResult> (JNIEnv.CallObjectMethod  (Handle, id_msr_GetData_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_Open' and count(parameter)=1 and parameter[1][@type='device.common.IMsrResultCallback']]"
		[global::Android.Runtime.Register ("msr_Open", "(Ldevice/common/IMsrResultCallback;)I", "GetMsr_Open_Ldevice_common_IMsrResultCallback_Handler")]
		public override unsafe int Msr_Open (global::Device.Common.IMsrResultCallback? p0)
		{
			// Signature (Ldevice/common/IMsrResultCallback;)I: passes a callback object and gets
			// an int back.
			if (id_msr_Open_Ldevice_common_IMsrResultCallback_ == IntPtr.Zero)
				id_msr_Open_Ldevice_common_IMsrResultCallback_ = JNIEnv.GetMethodID (class_ref, "msr_Open", "(Ldevice/common/IMsrResultCallback;)I");
			JValue* __args = stackalloc JValue [1];
			// Building a JValue from the callback passes the Java handle behind it; a null p0 is
			// allowed by the parameter type.
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod  (Handle, id_msr_Open_Ldevice_common_IMsrResultCallback_, __args);
			// Keeps the callback wrapper alive until the Java call returns, so its Java peer
			// cannot be collected while Java is using the handle.
			GC.KeepAlive (p0);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_StartRead' and count(parameter)=0]"
		[global::Android.Runtime.Register ("msr_StartRead", "()I", "GetMsr_StartReadHandler")]
		public override unsafe int Msr_StartRead ()
		{
			// No-argument call with an int result, handled like Msr_Close.
			if (id_msr_StartRead == IntPtr.Zero)
				id_msr_StartRead = JNIEnv.GetMethodID (class_ref, "msr_StartRead", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_msr_StartRead);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_StopRead' and count(parameter)=0]"
		[global::Android.Runtime.Register ("msr_StopRead", "()I", "GetMsr_StopReadHandler")]
		public override unsafe int Msr_StopRead ()
		{
			// No-argument call with an int result; it follows the same lookup-then-call pattern.
			if (id_msr_StopRead == IntPtr.Zero)
				id_msr_StopRead = JNIEnv.GetMethodID (class_ref, "msr_StopRead", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_msr_StopRead);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_UseEncryption' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("msr_UseEncryption", "([B[B)Z", "GetMsr_UseEncryption_arrayBarrayBHandler")]
		public override unsafe bool Msr_UseEncryption (byte[] p0, byte[] p1)
		{
			// Signature ([B[B)Z: two byte arrays in and a Java boolean out.
			if (id_msr_UseEncryption_arrayBarrayB == IntPtr.Zero)
				id_msr_UseEncryption_arrayBarrayB = JNIEnv.GetMethodID (class_ref, "msr_UseEncryption", "([B[B)Z");
			// Both Java arrays are created before the try block, and the finally block handles
			// each array on its own.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				// Slot order matches the signature: p0 goes in slot 0 and p1 in slot 1.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				var __rm = JNIEnv.CallBooleanMethod  (Handle, id_msr_UseEncryption_arrayBarrayB, __args);
				return __rm;
			} finally {
				// Each array is copied back and released on its own null check, so a null p0 does
				// not stop p1 from being copied back and released.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Both managed arrays stay reachable until cleanup of both Java copies is
				// complete.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_endFirmwareUpdate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("msr_endFirmwareUpdate", "()Z", "GetMsr_endFirmwareUpdateHandler")]
		public override unsafe bool Msr_endFirmwareUpdate ()
		{
			// Signature ()Z: the Java boolean is returned as a .NET bool.
			if (id_msr_endFirmwareUpdate == IntPtr.Zero)
				id_msr_endFirmwareUpdate = JNIEnv.GetMethodID (class_ref, "msr_endFirmwareUpdate", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_msr_endFirmwareUpdate);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_getEncryptionData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("msr_getEncryptionData", "()[B", "GetMsr_getEncryptionDataHandler")]
		public override unsafe byte[] Msr_getEncryptionData ()
		{
			// Signature ()[B: no arguments, and a Java byte array comes back.
			if (id_msr_getEncryptionData == IntPtr.Zero)
				id_msr_getEncryptionData = JNIEnv.GetMethodID (class_ref, "msr_getEncryptionData", "()[B");
			// The returned array is copied into a new .NET byte[] and the Java local reference is
			// released through TransferLocalRef.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_msr_getEncryptionData), JniHandleOwnership.TransferLocalRef, typeof (byte))!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_rdi_clear' and count(parameter)=0]"
		[global::Android.Runtime.Register ("msr_rdi_clear", "()I", "GetMsr_rdi_clearHandler")]
		public override unsafe int Msr_rdi_clear ()
		{
			// The msr_rdi_ members all return int; each one is a direct pass-through that does not
			// inspect the value.
			if (id_msr_rdi_clear == IntPtr.Zero)
				id_msr_rdi_clear = JNIEnv.GetMethodID (class_ref, "msr_rdi_clear", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_msr_rdi_clear);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_rdi_close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("msr_rdi_close", "()I", "GetMsr_rdi_closeHandler")]
		public override unsafe int Msr_rdi_close ()
		{
			// No arguments; the int result goes back to the caller as is.
			if (id_msr_rdi_close == IntPtr.Zero)
				id_msr_rdi_close = JNIEnv.GetMethodID (class_ref, "msr_rdi_close", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_msr_rdi_close);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_rdi_enable' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("msr_rdi_enable", "(I)I", "GetMsr_rdi_enable_IHandler")]
		public override unsafe int Msr_rdi_enable (int p0)
		{
			// Signature (I)I: the int p0 goes in slot 0 unchanged.
			if (id_msr_rdi_enable_I == IntPtr.Zero)
				id_msr_rdi_enable_I = JNIEnv.GetMethodID (class_ref, "msr_rdi_enable", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod  (Handle, id_msr_rdi_enable_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_rdi_is_enabled' and count(parameter)=0]"
		[global::Android.Runtime.Register ("msr_rdi_is_enabled", "()I", "GetMsr_rdi_is_enabledHandler")]
		public override unsafe int Msr_rdi_is_enabled ()
		{
			// No arguments; the int result is passed through without checking.
			if (id_msr_rdi_is_enabled == IntPtr.Zero)
				id_msr_rdi_is_enabled = JNIEnv.GetMethodID (class_ref, "msr_rdi_is_enabled", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_msr_rdi_is_enabled);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_rdi_nelem' and count(parameter)=0]"
		[global::Android.Runtime.Register ("msr_rdi_nelem", "()I", "GetMsr_rdi_nelemHandler")]
		public override unsafe int Msr_rdi_nelem ()
		{
			// No arguments; the int result is passed through without checking.
			if (id_msr_rdi_nelem == IntPtr.Zero)
				id_msr_rdi_nelem = JNIEnv.GetMethodID (class_ref, "msr_rdi_nelem", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_msr_rdi_nelem);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_rdi_open' and count(parameter)=0]"
		[global::Android.Runtime.Register ("msr_rdi_open", "()I", "GetMsr_rdi_openHandler")]
		public override unsafe int Msr_rdi_open ()
		{
			// No arguments; the int result is passed through without checking.
			if (id_msr_rdi_open == IntPtr.Zero)
				id_msr_rdi_open = JNIEnv.GetMethodID (class_ref, "msr_rdi_open", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_msr_rdi_open);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_rdi_open_with_timeout' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("msr_rdi_open_with_timeout", "(I)I", "GetMsr_rdi_open_with_timeout_IHandler")]
		public override unsafe int Msr_rdi_open_with_timeout (int p0)
		{
			// Signature (I)I: p0 is forwarded as is and this code checks no range.
			if (id_msr_rdi_open_with_timeout_I == IntPtr.Zero)
				id_msr_rdi_open_with_timeout_I = JNIEnv.GetMethodID (class_ref, "msr_rdi_open_with_timeout", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod  (Handle, id_msr_rdi_open_with_timeout_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_rdi_read' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("msr_rdi_read", "([BI)I", "GetMsr_rdi_read_arrayBIHandler")]
		public override unsafe int Msr_rdi_read (byte[] p0, int p1)
		{
			// Signature ([BI)I: a byte array plus an int.
			if (id_msr_rdi_read_arrayBI == IntPtr.Zero)
				id_msr_rdi_read_arrayBI = JNIEnv.GetMethodID (class_ref, "msr_rdi_read", "([BI)I");
			// Copies p0 into a new Java array. Any bytes the Java method writes into it reach p0
			// only through the copy-back in the finally block.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// p1 goes in slot 1 unchanged; its meaning is set by the Java method, not here.
				__args [1] = new JValue (p1);
				var __rm = JNIEnv.CallIntMethod  (Handle, id_msr_rdi_read_arrayBI, __args);
				return __rm;
			} finally {
				// The copy-back is what makes p0 behave as an output buffer for this call. The
				// Java copy is released afterwards to free its local reference.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_rdi_write' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("msr_rdi_write", "([BI)I", "GetMsr_rdi_write_arrayBIHandler")]
		public override unsafe int Msr_rdi_write (byte[] p0, int p1)
		{
			// Same marshalling as Msr_rdi_read: a byte array plus an int, with an int result.
			if (id_msr_rdi_write_arrayBI == IntPtr.Zero)
				id_msr_rdi_write_arrayBI = JNIEnv.GetMethodID (class_ref, "msr_rdi_write", "([BI)I");
			// Even though p0 is sent to Java, the finally block still copies the Java array back
			// into p0, so any change Java makes becomes visible to the caller.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				var __rm = JNIEnv.CallIntMethod  (Handle, id_msr_rdi_write_arrayBI, __args);
				return __rm;
			} finally {
				// Copy-back first, then the local reference is released, guarded by the same null
				// check as the other array-taking methods.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_reset' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("msr_reset", "(I)I", "GetMsr_reset_IHandler")]
		public override unsafe int Msr_reset (int p0)
		{
			// Signature (I)I: p0 is forwarded unchanged and the int result is returned as is.
			if (id_msr_reset_I == IntPtr.Zero)
				id_msr_reset_I = JNIEnv.GetMethodID (class_ref, "msr_reset", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod  (Handle, id_msr_reset_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_sendFirmwareData' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("msr_sendFirmwareData", "([BI)Z", "GetMsr_sendFirmwareData_arrayBIHandler")]
		public override unsafe bool Msr_sendFirmwareData (byte[] p0, int p1)
		{
			// Signature ([BI)Z: a byte array and an int in, a boolean out.
			if (id_msr_sendFirmwareData_arrayBI == IntPtr.Zero)
				id_msr_sendFirmwareData_arrayBI = JNIEnv.GetMethodID (class_ref, "msr_sendFirmwareData", "([BI)Z");
			// The data in p0 is copied into a new Java array for this single call; nothing stays
			// cached between calls.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// p1 goes in slot 1 as is.
				__args [1] = new JValue (p1);
				var __rm = JNIEnv.CallBooleanMethod  (Handle, id_msr_sendFirmwareData_arrayBI, __args);
				return __rm;
			} finally {
				// Copy-back and release happen only when p0 is not null, as in the other
				// array-taking methods.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='msr_startFirmwareUpdate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("msr_startFirmwareUpdate", "()Z", "GetMsr_startFirmwareUpdateHandler")]
		public override unsafe bool Msr_startFirmwareUpdate ()
		{
			// Signature ()Z: the boolean result is returned directly.
			if (id_msr_startFirmwareUpdate == IntPtr.Zero)
				id_msr_startFirmwareUpdate = JNIEnv.GetMethodID (class_ref, "msr_startFirmwareUpdate", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_msr_startFirmwareUpdate);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='setPublicKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setPublicKey", "(Ljava/lang/String;)Z", "GetSetPublicKey_Ljava_lang_String_Handler")]
		public override unsafe bool SetPublicKey (string? p0)
		{
			// Signature (Ljava/lang/String;)Z: a string in and a boolean out.
			if (id_setPublicKey_Ljava_lang_String_ == IntPtr.Zero)
				id_setPublicKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPublicKey", "(Ljava/lang/String;)Z");
			// NewString creates a Java string local reference holding the contents of p0.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = JNIEnv.CallBooleanMethod  (Handle, id_setPublicKey_Ljava_lang_String_, __args);
				return __rm;
			} finally {
				// The string reference is always released, whether the call returns or throws; no
				// copy-back is needed because Java strings are immutable.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IMsrService$Stub']/method[@name='setTxMode' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("setTxMode", "(III)I", "GetSetTxMode_IIIHandler")]
		public override unsafe int SetTxMode (int p0, int p1, int p2)
		{
			// Signature (III)I: three ints in and an int out.
			if (id_setTxMode_III == IntPtr.Zero)
				id_setTxMode_III = JNIEnv.GetMethodID (class_ref, "setTxMode", "(III)I");
			// Three slots filled in parameter order: p0, p1, p2. Reordering them would send the
			// values to the wrong Java parameters without any error.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			return JNIEnv.CallIntMethod  (Handle, id_setTxMode_III, __args);
		}

	}
}
