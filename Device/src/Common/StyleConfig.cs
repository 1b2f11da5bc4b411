using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java class device.common.StyleConfig: a result style that the scanner service adds, reads and sets. The object is only handed through
	/// JNI by handle, so the peer needs no members of its own.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/StyleConfig", DoNotGenerateAcw=true)]
	public partial class StyleConfig : global::Java.Lang.Object {
		protected StyleConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
