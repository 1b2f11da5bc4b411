using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java class device.common.CustomIntentConfig: the custom result intent that the scanner service reads and sets. The object is only handed through
	/// JNI by handle, so the peer needs no members of its own.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/CustomIntentConfig", DoNotGenerateAcw=true)]
	public partial class CustomIntentConfig : global::Java.Lang.Object {
		protected CustomIntentConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
