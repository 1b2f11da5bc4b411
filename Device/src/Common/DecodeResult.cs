using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java class device.common.DecodeResult, the holder that ScanManager.aDecodeGetResult
	/// fills with the last decoded barcode: its symbology name, and the barcode text as its
	/// toString(). Only the members that the app calls are bound.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/DecodeResult", DoNotGenerateAcw=true)]
	public partial class DecodeResult : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("device/common/DecodeResult", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DecodeResult); }
		}

		protected DecodeResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public DecodeResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (DecodeResult)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		[Register ("symName")]
		public string? SymName {
			get {
				if (symName_jfieldId == IntPtr.Zero)
					symName_jfieldId = JNIEnv.GetFieldID (class_ref, "symName", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, symName_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr symName_jfieldId;

		static IntPtr id_recycle;
		/// <summary>
		/// Clears the holder for the next result and returns it, so that a call can pass it on.
		/// </summary>
		[Register ("recycle", "()Ldevice/common/DecodeResult;", "")]
		public unsafe global::Device.Common.DecodeResult? Recycle ()
		{
			if (id_recycle == IntPtr.Zero)
				id_recycle = JNIEnv.GetMethodID (class_ref, "recycle", "()Ldevice/common/DecodeResult;");
			return global::Java.Lang.Object.GetObject<global::Device.Common.DecodeResult> (JNIEnv.CallObjectMethod (Handle, id_recycle), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_toString;
		/// <summary>
		/// The decoded barcode text.
		/// </summary>
		[Register ("toString", "()Ljava/lang/String;", "")]
		public override unsafe string? ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}
	}
}
