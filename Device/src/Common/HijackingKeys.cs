using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java class device.common.HijackingKeys: one key mapping that the hijack service and KeyManager read and set as arrays. The object is only handed through
	/// JNI by handle, so the peer needs no members of its own.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/HijackingKeys", DoNotGenerateAcw=true)]
	public partial class HijackingKeys : global::Java.Lang.Object {
		protected HijackingKeys (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
