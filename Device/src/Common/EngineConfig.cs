using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java class device.common.EngineConfig: the decode engine settings that the scanner service reads and sets. The object is only handed through
	/// JNI by handle, so the peer needs no members of its own.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/EngineConfig", DoNotGenerateAcw=true)]
	public partial class EngineConfig : global::Java.Lang.Object {
		protected EngineConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
