using System;
using Android.Runtime;

namespace Com.Honeywell.Osservice.Sdk {
	/// <summary>
	/// The listener that PowerManager, SystemConfigManager and PeripheralManager.Create take. It
	/// is only passed on to Java here, so no member of it is bound.
	/// </summary>
	[global::Android.Runtime.Register ("com/honeywell/osservice/sdk/CreateListener", DoNotGenerateAcw=true)]
	public interface ICreateListener : global::Android.Runtime.IJavaObject {
	}
}
