/*
 * Registers the "device/common" Java package with TypeManager, along with a lookup delegate that
 * maps Java class names in that package to managed type names and resolves them by reflection. The
 * mapping table is built on the first lookup and cached in a static field. Each entry has the form
 * "javaName:managedName". A name with no mapping yields null.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			// The two arrays are parallel: the package at index 0 is served by the converter at
			// index 0.
			TypeManager.RegisterPackages (
			    new string[]{
			        "device/common",
			    },
			    new Converter <string, Type> [] {
			        lookup_device_common_package,
			    }
			);
		}

		/// <summary>
		/// Stays null until the first lookup, so registering costs nothing until a class from the
		/// package is requested.
		/// </summary>
		static string[] package_device_common_mappings;

		static Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			// No mapping for this Java name, so there is no type to resolve.
			if (type == null)
				return null;
			// Type.GetType returns null rather than throwing when the name cannot be resolved. A
			// name with no assembly part is searched in the calling assembly and the core library.
			return Type.GetType (type /* eg "Android.Widget.Button, Mono.Android" */);
		}

		static Type lookup_device_common_package (string klass)
		{
			if (package_device_common_mappings == null) {
				// Java nested classes use "$" and the managed names use "/". For example,
				// "device/common/IDeviceService$Stub$Proxy" pairs with
				// "Device.Common.DeviceServiceStub/Proxy".
				package_device_common_mappings = new string[]{
				    "device/common/IDecodeStateCallback$Stub:Device.Common.DecodeStateCallbackStub",
				    "device/common/IDecodeStateCallback$Stub$Proxy:Device.Common.DecodeStateCallbackStub/Proxy",
				    "device/common/IDeviceService$Stub:Device.Common.DeviceServiceStub",
				    "device/common/IDeviceService$Stub$Proxy:Device.Common.DeviceServiceStub/Proxy",
				    "device/common/IExternalGpioService$Stub:Device.Common.ExternalGpioServiceStub",
				    "device/common/IExternalGpioService$Stub$Proxy:Device.Common.ExternalGpioServiceStub/Proxy",
				    "device/common/IHiJackService$Stub:Device.Common.HiJackServiceStub",
				    "device/common/IHiJackService$Stub$Proxy:Device.Common.HiJackServiceStub/Proxy",
				    "device/common/IHiddenService$Stub:Device.Common.HiddenServiceStub",
				    "device/common/IHiddenService$Stub$Proxy:Device.Common.HiddenServiceStub/Proxy",
				    "device/common/II2CService$Stub:Device.Common.I2CServiceStub",
				    "device/common/II2CService$Stub$Proxy:Device.Common.I2CServiceStub/Proxy",
				    "device/common/IMsrResultCallback$Stub:Device.Common.MsrResultCallbackStub",
				    "device/common/IMsrResultCallback$Stub$Proxy:Device.Common.MsrResultCallbackStub/Proxy",
				    "device/common/IMsrService$Stub:Device.Common.MsrServiceStub",
				    "device/common/IMsrService$Stub$Proxy:Device.Common.MsrServiceStub/Proxy",
				    "device/common/ISPIService$Stub:Device.Common.SPIServiceStub",
				    "device/common/ISPIService$Stub$Proxy:Device.Common.SPIServiceStub/Proxy",
				    "device/common/ISamService$Stub:Device.Common.SamServiceStub",
				    "device/common/ISamService$Stub$Proxy:Device.Common.SamServiceStub/Proxy",
				    "device/common/IScannerService$Stub:Device.Common.ScannerServiceStub",
				    "device/common/IScannerService$Stub$Proxy:Device.Common.ScannerServiceStub/Proxy",
				    "device/common/ISerialService$Stub:Device.Common.SerialServiceStub",
				    "device/common/ISerialService$Stub$Proxy:Device.Common.SerialServiceStub/Proxy",
				};
			}
			return Lookup (package_device_common_mappings, klass);
		}
	}
}
