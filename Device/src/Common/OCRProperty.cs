using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java class device.common.OCRProperty: the OCR templates that the scanner service reads and sets. The object is only handed through
	/// JNI by handle, so the peer needs no members of its own.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/OCRProperty", DoNotGenerateAcw=true)]
	public partial class OCRProperty : global::Java.Lang.Object {
		protected OCRProperty (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
