/*
 * Binds the Java interface device/common/IMsrService to C#, so managed code can call methods on a
 * Java-side service object. Each member's Register attribute gives three things: the Java method
 * name, its JNI signature, and a connector naming a handler getter on
 * Device.Common.IMsrServiceInvoker, which the binding runtime uses to route the call. The
 * interface extends Android.OS.IInterface and IJavaPeerable, so an implementation is a peer of a
 * Java object and should be disposed to release it. Most results come back as Java ints, booleans
 * or byte arrays.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
	/// <summary>
	/// Maps the C# type to the JNI name device/common/IMsrService. The empty second argument gives
	/// no type-level signature, and the third names the invoker type used to wrap Java instances.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/IMsrService", "", "Device.Common.IMsrServiceInvoker")]
	public interface IMsrService : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Bound to getFirmwareVersion with signature ()Ljava/lang/String;, so it takes no
		/// arguments and yields a Java String marshalled to a C# string.
		/// </summary>
		string FirmwareVersion { [Register ("getFirmwareVersion", "()Ljava/lang/String;", "GetGetFirmwareVersionHandler:Device.Common.IMsrServiceInvoker, PelbeNia")] get; }

		int TxMode { [Register ("getTxMode", "()I", "GetGetTxModeHandler:Device.Common.IMsrServiceInvoker, PelbeNia")] get; }

		[Register ("msr_Close", "()I", "GetMsr_CloseHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_Close ();

		/// <summary>
		/// Signature ([B)[B means one Java byte[] goes in and a byte[] comes out. Java bytes are
		/// signed but are exposed here as C# byte, so a Java -1 reads as 255.
		/// </summary>
		[Register ("msr_Command", "([B)[B", "GetMsr_Command_arrayBHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		byte[] Msr_Command (byte[] p0);

		/// <summary>
		/// Signature (I)Ldevice/common/MsrResult; means an int goes in and a MsrResult peer object
		/// comes back, not raw bytes.
		/// </summary>
		[Register ("msr_GetData", "(I)Ldevice/common/MsrResult;", "GetMsr_GetData_IHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		global::Device.Common.MsrResult Msr_GetData (int p0);

		/// <summary>
		/// Passes an IMsrResultCallback peer, giving the Java side an object it can call into, and
		/// returns a Java int.
		/// </summary>
		[Register ("msr_Open", "(Ldevice/common/IMsrResultCallback;)I", "GetMsr_Open_Ldevice_common_IMsrResultCallback_Handler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_Open (global::Device.Common.IMsrResultCallback p0);

		[Register ("msr_StartRead", "()I", "GetMsr_StartReadHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_StartRead ();

		[Register ("msr_StopRead", "()I", "GetMsr_StopReadHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_StopRead ();

		/// <summary>
		/// Signature ([B[B)Z means two byte arrays go in and a Java boolean comes out.
		/// </summary>
		[Register ("msr_UseEncryption", "([B[B)Z", "GetMsr_UseEncryption_arrayBarrayBHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		bool Msr_UseEncryption (byte[] p0, byte[] p1);

		[Register ("msr_endFirmwareUpdate", "()Z", "GetMsr_endFirmwareUpdateHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		bool Msr_endFirmwareUpdate ();

		[Register ("msr_getEncryptionData", "()[B", "GetMsr_getEncryptionDataHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		byte[] Msr_getEncryptionData ();

		[Register ("msr_rdi_clear", "()I", "GetMsr_rdi_clearHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_rdi_clear ();

		[Register ("msr_rdi_close", "()I", "GetMsr_rdi_closeHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_rdi_close ();

		[Register ("msr_rdi_enable", "(I)I", "GetMsr_rdi_enable_IHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_rdi_enable (int p0);

		[Register ("msr_rdi_is_enabled", "()I", "GetMsr_rdi_is_enabledHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_rdi_is_enabled ();

		[Register ("msr_rdi_nelem", "()I", "GetMsr_rdi_nelemHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_rdi_nelem ();

		[Register ("msr_rdi_open", "()I", "GetMsr_rdi_openHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_rdi_open ();

		[Register ("msr_rdi_open_with_timeout", "(I)I", "GetMsr_rdi_open_with_timeout_IHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_rdi_open_with_timeout (int p0);

		[Register ("msr_rdi_read", "([BI)I", "GetMsr_rdi_read_arrayBIHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_rdi_read (byte[] p0, int p1);

		[Register ("msr_rdi_write", "([BI)I", "GetMsr_rdi_write_arrayBIHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_rdi_write (byte[] p0, int p1);

		[Register ("msr_reset", "(I)I", "GetMsr_reset_IHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int Msr_reset (int p0);

		[Register ("msr_sendFirmwareData", "([BI)Z", "GetMsr_sendFirmwareData_arrayBIHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		bool Msr_sendFirmwareData (byte[] p0, int p1);

		[Register ("msr_startFirmwareUpdate", "()Z", "GetMsr_startFirmwareUpdateHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		bool Msr_startFirmwareUpdate ();

		[Register ("setPublicKey", "(Ljava/lang/String;)Z", "GetSetPublicKey_Ljava_lang_String_Handler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		bool SetPublicKey (string p0);

		[Register ("setTxMode", "(III)I", "GetSetTxMode_IIIHandler:Device.Common.IMsrServiceInvoker, PelbeNia")]
		int SetTxMode (int p0, int p1, int p2);
	}
}
