using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java class device.common.IMsrService$Stub, the base of MsrServiceStubInvoker:
	/// the class handle, the wrapping constructor and the IMsrService members that the invoker
	/// overrides.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/IMsrService$Stub", DoNotGenerateAcw=true)]
	public abstract class MsrServiceStub : global::Android.OS.Binder, global::Device.Common.IMsrService {
		/// <summary>
		/// Global JNI reference to device/common/IMsrService$Stub, shared by all instances. It
		/// stays zero until class_ref fills it.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			// FindClass looks the class up only while the cached handle is zero, so every later
			// read reuses it.
			get { return JNIEnv.FindClass ("device/common/IMsrService$Stub", ref java_class_handle); }
		}

		/// <summary>
		/// This must name the same Java class that ThresholdType names as a managed type, because
		/// the runtime pairs the two for this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MsrServiceStub); }
		}

		/// <summary>
		/// The runtime calls this to wrap an existing Java object. transfer says whether this peer
		/// takes over the reference in javaReference or leaves it with the caller.
		/// </summary>
		protected MsrServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_asBinder;
		[Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual global::Android.OS.IBinder? AsBinder ()
		{
			// The ID is looked up once and kept in a static. Two threads racing here both store
			// the same ID, since a method ID stays fixed while its class is loaded.
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// TransferLocalRef passes the local reference from CallObjectMethod to the returned
			// wrapper, which then releases it. A null Java result comes back as null.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The Register connector names the handler the runtime binds when Java calls
		/// getFirmwareVersion on a managed subclass.
		/// </summary>
		public abstract string FirmwareVersion {
			[Register ("getFirmwareVersion", "()Ljava/lang/String;", "GetGetFirmwareVersionHandler")]
			get;
		}

		public abstract int TxMode {
			[Register ("getTxMode", "()I", "GetGetTxModeHandler")]
			get;
		}

		[Register ("msr_Close", "()I", "GetMsr_CloseHandler")]
		public abstract int Msr_Close ();

		/// <summary>
		/// The JNI signature must match the Java declaration exactly. "([B)[B" means one byte array
		/// in and one byte array out.
		/// </summary>
		[Register ("msr_Command", "([B)[B", "GetMsr_Command_arrayBHandler")]
		public abstract byte[] Msr_Command (byte[] p0);

		[Register ("msr_GetData", "(I)Ldevice/common/MsrResult;", "GetMsr_GetData_IHandler")]
		public abstract global::Device.Common.MsrResult Msr_GetData (int p0);

		[Register ("msr_Open", "(Ldevice/common/IMsrResultCallback;)I", "GetMsr_Open_Ldevice_common_IMsrResultCallback_Handler")]
		public abstract int Msr_Open (global::Device.Common.IMsrResultCallback p0);

		[Register ("msr_StartRead", "()I", "GetMsr_StartReadHandler")]
		public abstract int Msr_StartRead ();

		[Register ("msr_StopRead", "()I", "GetMsr_StopReadHandler")]
		public abstract int Msr_StopRead ();

		[Register ("msr_UseEncryption", "([B[B)Z", "GetMsr_UseEncryption_arrayBarrayBHandler")]
		public abstract bool Msr_UseEncryption (byte[] p0, byte[] p1);

		[Register ("msr_endFirmwareUpdate", "()Z", "GetMsr_endFirmwareUpdateHandler")]
		public abstract bool Msr_endFirmwareUpdate ();

		[Register ("msr_getEncryptionData", "()[B", "GetMsr_getEncryptionDataHandler")]
		public abstract byte[] Msr_getEncryptionData ();

		[Register ("msr_rdi_clear", "()I", "GetMsr_rdi_clearHandler")]
		public abstract int Msr_rdi_clear ();

		[Register ("msr_rdi_close", "()I", "GetMsr_rdi_closeHandler")]
		public abstract int Msr_rdi_close ();

		[Register ("msr_rdi_enable", "(I)I", "GetMsr_rdi_enable_IHandler")]
		public abstract int Msr_rdi_enable (int p0);

		[Register ("msr_rdi_is_enabled", "()I", "GetMsr_rdi_is_enabledHandler")]
		public abstract int Msr_rdi_is_enabled ();

		[Register ("msr_rdi_nelem", "()I", "GetMsr_rdi_nelemHandler")]
		public abstract int Msr_rdi_nelem ();

		[Register ("msr_rdi_open", "()I", "GetMsr_rdi_openHandler")]
		public abstract int Msr_rdi_open ();

		[Register ("msr_rdi_open_with_timeout", "(I)I", "GetMsr_rdi_open_with_timeout_IHandler")]
		public abstract int Msr_rdi_open_with_timeout (int p0);

		[Register ("msr_rdi_read", "([BI)I", "GetMsr_rdi_read_arrayBIHandler")]
		public abstract int Msr_rdi_read (byte[] p0, int p1);

		[Register ("msr_rdi_write", "([BI)I", "GetMsr_rdi_write_arrayBIHandler")]
		public abstract int Msr_rdi_write (byte[] p0, int p1);

		[Register ("msr_reset", "(I)I", "GetMsr_reset_IHandler")]
		public abstract int Msr_reset (int p0);

		[Register ("msr_sendFirmwareData", "([BI)Z", "GetMsr_sendFirmwareData_arrayBIHandler")]
		public abstract bool Msr_sendFirmwareData (byte[] p0, int p1);

		[Register ("msr_startFirmwareUpdate", "()Z", "GetMsr_startFirmwareUpdateHandler")]
		public abstract bool Msr_startFirmwareUpdate ();

		[Register ("setPublicKey", "(Ljava/lang/String;)Z", "GetSetPublicKey_Ljava_lang_String_Handler")]
		public abstract bool SetPublicKey (string p0);

		[Register ("setTxMode", "(III)I", "GetSetTxMode_IIIHandler")]
		public abstract int SetTxMode (int p0, int p1, int p2);
	}
}
