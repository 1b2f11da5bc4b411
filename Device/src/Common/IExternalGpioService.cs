/*
 * Declares the managed view of a Java Android IInterface with five GPIO calls that each take one
 * or more ints and return an int. Each Register attribute maps its member to the Java method name
 * and JNI signature. It also names a handler getter on the invoker type, which the runtime uses
 * when Java calls a managed implementation.
 */
namespace Device.Common;

/// <summary>
/// Java interface bridge for device/common/IExternalGpioService
/// </summary>
[global::Android.Runtime.Register ("device/common/IExternalGpioService", "", "Device.Common.IExternalGpioServiceInvoker")]
public partial interface IExternalGpioService : global::Android.OS.IInterface
{

	[global::Android.Runtime.Register ("ExternalGpioExport", "(I)I", "GetExternalGpioExport_IHandler:Device.Common.IExternalGpioServiceInvoker, PelbeNia")]
	int ExternalGpioExport (int p0);

	[global::Android.Runtime.Register ("ExternalGpioGetValue", "(I)I", "GetExternalGpioGetValue_IHandler:Device.Common.IExternalGpioServiceInvoker, PelbeNia")]
	int ExternalGpioGetValue (int p0);

	[global::Android.Runtime.Register ("ExternalGpioSetDirection", "(III)I", "GetExternalGpioSetDirection_IIIHandler:Device.Common.IExternalGpioServiceInvoker, PelbeNia")]
	int ExternalGpioSetDirection (int p0, int p1, int p2);

	[global::Android.Runtime.Register ("ExternalGpioSetValue", "(II)I", "GetExternalGpioSetValue_IIHandler:Device.Common.IExternalGpioServiceInvoker, PelbeNia")]
	int ExternalGpioSetValue (int p0, int p1);

	[global::Android.Runtime.Register ("ExternalGpioUnexport", "(I)I", "GetExternalGpioUnexport_IHandler:Device.Common.IExternalGpioServiceInvoker, PelbeNia")]
	int ExternalGpioUnexport (int p0);

}
