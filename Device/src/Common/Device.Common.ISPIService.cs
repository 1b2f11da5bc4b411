/*
 * Binds the Java interface device/common/ISPIService, so managed code can call open, read, write,
 * close and getParcelFileDescriptor on a Java-side object. Every member takes a string as its
 * first parameter.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
	[global::Android.Runtime.Register ("device/common/ISPIService", "", "Device.Common.ISPIServiceInvoker")]
	public interface ISPIService : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		[Register ("close", "(Ljava/lang/String;)V", "GetClose_Ljava_lang_String_Handler:Device.Common.ISPIServiceInvoker, PelbeNia")]
		void Close (string p0);

		[Register ("getParcelFileDescriptor", "(Ljava/lang/String;)Landroid/os/ParcelFileDescriptor;", "GetGetParcelFileDescriptor_Ljava_lang_String_Handler:Device.Common.ISPIServiceInvoker, PelbeNia")]
		global::Android.OS.ParcelFileDescriptor GetParcelFileDescriptor (string p0);

		[Register ("open", "(Ljava/lang/String;I)Z", "GetOpen_Ljava_lang_String_IHandler:Device.Common.ISPIServiceInvoker, PelbeNia")]
		bool Open (string p0, int p1);

		[Register ("read", "(Ljava/lang/String;[BI)I", "GetRead_Ljava_lang_String_arrayBIHandler:Device.Common.ISPIServiceInvoker, PelbeNia")]
		int Read (string p0, byte[] p1, int p2);

		/// <summary>
		/// Signature (Ljava/lang/String;[BII)Z means the array is followed by two ints, and a Java
		/// boolean comes back.
		/// </summary>
		[Register ("write", "(Ljava/lang/String;[BII)Z", "GetWrite_Ljava_lang_String_arrayBIIHandler:Device.Common.ISPIServiceInvoker, PelbeNia")]
		bool Write (string p0, byte[] p1, int p2, int p3);
	}
}
