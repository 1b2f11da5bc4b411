using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java class device.common.ConditionConfig: a condition that the scanner service reads and sets (aDecodeGetCondition, aDecodeSetCondition). The object is only handed through
	/// JNI by handle, so the peer needs no members of its own.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/ConditionConfig", DoNotGenerateAcw=true)]
	public partial class ConditionConfig : global::Java.Lang.Object {
		protected ConditionConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
