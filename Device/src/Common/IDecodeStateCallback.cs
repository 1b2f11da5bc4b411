using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java interface device.common.IDecodeStateCallback: the decode state callback that the scanner service registers and unregisters. It is only handed through JNI by
	/// handle, so no member of it is called here.
	/// </summary>
	[Register ("device/common/IDecodeStateCallback", "", "Device.Common.IDecodeStateCallbackInvoker")]
	public partial interface IDecodeStateCallback : global::Android.OS.IInterface {
	}
}
