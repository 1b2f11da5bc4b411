using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java class device.common.ExposureSettings: the imager exposure settings that the scanner service reads and sets. The object is only handed through
	/// JNI by handle, so the peer needs no members of its own.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/ExposureSettings", DoNotGenerateAcw=true)]
	public partial class ExposureSettings : global::Java.Lang.Object {
		protected ExposureSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
