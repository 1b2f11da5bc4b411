using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java class device.common.DecodeStateCallback: the decode state callback that ScanManager registers and unregisters. The object is only handed through
	/// JNI by handle, so the peer needs no members of its own.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/DecodeStateCallback", DoNotGenerateAcw=true)]
	public partial class DecodeStateCallback : global::Java.Lang.Object {
		protected DecodeStateCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
