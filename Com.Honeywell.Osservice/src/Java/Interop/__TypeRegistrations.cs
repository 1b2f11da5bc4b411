/*
 * Lets the Android runtime resolve Java classes in one package to managed binding types:
 * RegisterPackages pairs the package prefix with a lookup function, which finds the class name in
 * a table and loads the mapped type.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			// The package prefixes and the converters are parallel arrays, matched by index.
			TypeManager.RegisterPackages (
					new string[]{
					"com/honeywell/osservice"
					},
					new Converter<string, Type>  [] {
					lookup_com_honeywell_osservice_package
					});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// Null means the Java name has no entry in the table.
			return type == null ? null : Type.GetType (type);
		}

		static string[] package_com_honeywell_osservice_mappings;
		static Type lookup_com_honeywell_osservice_package (string klass)
		{
			// The table is built on the first lookup and reused by later calls.
			if (package_com_honeywell_osservice_mappings == null) {
				package_com_honeywell_osservice_mappings = new string[]{
					"com/honeywell/osservice/IOSCallback$Stub:Com.Honeywell.Osservice.OSCallbackStub",
					"com/honeywell/osservice/IOSCallback$Stub$Proxy:Com.Honeywell.Osservice.OSCallbackStub/Proxy",
					"com/honeywell/osservice/IOSCommonService$Stub:Com.Honeywell.Osservice.OSCommonServiceStub",
					"com/honeywell/osservice/IOSCommonService$Stub$Proxy:Com.Honeywell.Osservice.OSCommonServiceStub/Proxy",
					};
			}
			return Lookup (package_com_honeywell_osservice_mappings, klass);
		}
	}
}
