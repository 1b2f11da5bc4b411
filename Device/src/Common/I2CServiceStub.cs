using System;
using Android.Runtime;

namespace Device.Common {

	// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='II2CService.Stub']"
	[Register ("device/common/II2CService$Stub", DoNotGenerateAcw=true)]
	internal abstract partial class I2CServiceStub : global::Android.OS.Binder, global::Device.Common.II2CService {
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("device/common/II2CService$Stub", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (I2CServiceStub); }
		}

		protected I2CServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_asBinder;
		[Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual global::Android.OS.IBinder? AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='II2CService.Stub']/method[@name='open' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("open", "(Ljava/lang/String;I)Z", "GetOpen_Ljava_lang_String_IHandler")]
		public abstract bool Open (string? p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='II2CService.Stub']/method[@name='close' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("close", "(Ljava/lang/String;)V", "GetClose_Ljava_lang_String_Handler")]
		public abstract void Close (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='II2CService.Stub']/method[@name='setSlaveAddress' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setSlaveAddress", "(Ljava/lang/String;I)V", "GetSetSlaveAddress_Ljava_lang_String_IHandler")]
		public abstract void SetSlaveAddress (string? p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='II2CService.Stub']/method[@name='read' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("read", "(Ljava/lang/String;[BI)I", "GetRead_Ljava_lang_String_arrayBIHandler")]
		public abstract int Read (string? p0, byte[]? p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='II2CService.Stub']/method[@name='write' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("write", "(Ljava/lang/String;[BII)Z", "GetWrite_Ljava_lang_String_arrayBIIHandler")]
		public abstract bool Write (string? p0, byte[]? p1, int p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='II2CService.Stub']/method[@name='getParcelFileDescriptor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getParcelFileDescriptor", "(Ljava/lang/String;)Landroid/os/ParcelFileDescriptor;", "GetGetParcelFileDescriptor_Ljava_lang_String_Handler")]
		public abstract global::Android.OS.ParcelFileDescriptor? GetParcelFileDescriptor (string? p0);
	}
}
