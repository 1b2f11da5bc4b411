using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java interface device.common.IMsrResultCallback: the callback that the MSR service is opened with. It is only handed through JNI by
	/// handle, so no member of it is called here.
	/// </summary>
	[Register ("device/common/IMsrResultCallback", "", "Device.Common.IMsrResultCallbackInvoker")]
	public partial interface IMsrResultCallback : global::Android.OS.IInterface {
	}
}
