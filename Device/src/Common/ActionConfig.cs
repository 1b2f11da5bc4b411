using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java class device.common.ActionConfig: an action that the scanner service adds, reads and sets (aDecodeAddAction, aDecodeGetAction, aDecodeSetAction). The object is only handed through
	/// JNI by handle, so the peer needs no members of its own.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/ActionConfig", DoNotGenerateAcw=true)]
	public partial class ActionConfig : global::Java.Lang.Object {
		protected ActionConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
