/*
 * Lets managed code drive a Java device-service object over JNI: each property and method forwards
 * one call to the Java object behind Handle and converts the result back. Every member follows the
 * same steps. It looks up the Java method ID once and caches it in a static field, packs any
 * arguments into a stack-allocated JValue buffer, invokes the method through JNIEnv, then releases
 * the local references it created. Strings, arrays and lists are converted with JNIEnv and
 * JavaList helpers, while ints and booleans pass through unchanged. No member calls another and
 * the cached IDs are shared by all instances, so the managed side imposes no call order.
 */
using System;
using Android.Runtime;
using Android.OS;
using Android.Net.Wifi;
using Java.Lang;
using Java.Interop;
using Java.Security;
using System.Collections;
using System.Collections.Generic;
using IList = System.Collections.IList;

namespace Device.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/interface[@name='IDeviceService.Stub']"
	[Register ("device/common/IDeviceService$Stub", DoNotGenerateAcw=true)]
	internal class DeviceServiceStubInvoker : global::Device.Common.DeviceServiceStub {

		/// <summary>
		/// Wraps a Java object that already exists; nothing is created on the Java side. transfer
		/// tells the base class whether to take over, duplicate or only borrow the reference, and
		/// the base keeps it as the Handle that every member below calls through.
		/// </summary>
		public DeviceServiceStubInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returns this wrapper's own type. The binding runtime compares an instance's runtime type
		/// with ThresholdType to decide how to dispatch, so returning this class marks instances as
		/// plain wrappers rather than managed subclasses with their own overrides.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DeviceServiceStubInvoker); }
		}

		/// <summary>
		/// Cached JNI method IDs for the Java getter and setter, where IntPtr.Zero means not looked
		/// up yet. They are static because a method ID belongs to the Java class and not to one
		/// object, so one lookup serves every instance for the life of the process.
		/// </summary>
		static IntPtr id_getAdbEnabled;
		static IntPtr id_setAdbEnabled_Z;
		public override unsafe bool AdbEnabled {
			// Binds the getter to Java getAdbEnabled with signature ()Z, meaning no parameters and
			// a boolean result. The third string names the connector the runtime uses when Java
			// calls into a managed override.
			[Register ("getAdbEnabled", "()Z", "GetGetAdbEnabledHandler")]
			get {
				// Runs the lookup only on first use. The ID is resolved on the Stub class from the
				// base type, and because CallBooleanMethod dispatches virtually, a Java subclass
				// that overrides the method still has its own version run.
				if (id_getAdbEnabled == IntPtr.Zero)
					id_getAdbEnabled = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getAdbEnabled", "()Z");
				// Invokes the method on the wrapped object; the JNI boolean arrives as a C# bool
				// without further conversion.
				return JNIEnv.CallBooleanMethod (Handle, id_getAdbEnabled);
			}
			// Setter signature (Z)V takes one boolean and returns nothing, so the managed setter
			// has no result to pass back to the caller.
			[Register ("setAdbEnabled", "(Z)V", "GetSetAdbEnabled_ZHandler")]
			set {
				// The setter caches its own ID because the Java setter is a separate method with a
				// different name and signature from the getter.
				if (id_setAdbEnabled_Z == IntPtr.Zero)
					id_setAdbEnabled_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setAdbEnabled", "(Z)V");
				// One JValue slot for each Java parameter. The buffer lives on the stack, so no
				// heap allocation or cleanup is needed, and using a pointer is why this accessor
				// is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				// Stores value as a JNI boolean in slot 0, matching the single Z in the signature.
				__args [0] = new JValue (value);
				// Passes the one-slot buffer as the argument list; the Java result type is void,
				// so nothing is read back.
				JNIEnv.CallVoidMethod (Handle, id_setAdbEnabled_Z, __args);
			}
		}

		static IntPtr id_isAirplaneModeOn;
		static IntPtr id_setAirplaneModeOn_Z;
		/// <summary>
		/// Read/write boolean whose Java getter uses the is- prefix instead of get-. Only the Java
		/// name differs; the ()Z and (Z)V signatures are the same as AdbEnabled.
		/// </summary>
		public override unsafe bool AirplaneModeOn {
			[Register ("isAirplaneModeOn", "()Z", "GetIsAirplaneModeOnHandler")]
			get {
				// Lookup keyed on the exact name isAirplaneModeOn. Renaming the string to
				// getAirplaneModeOn would make GetMethodID fail, because JNI matches names
				// literally.
				if (id_isAirplaneModeOn == IntPtr.Zero)
					id_isAirplaneModeOn = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isAirplaneModeOn", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isAirplaneModeOn);
			}
			[Register ("setAirplaneModeOn", "(Z)V", "GetSetAirplaneModeOn_ZHandler")]
			set {
				// Setter ID is resolved independently. A program that only ever writes this
				// property never looks up the getter.
				if (id_setAirplaneModeOn_Z == IntPtr.Zero)
					id_setAirplaneModeOn_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setAirplaneModeOn", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setAirplaneModeOn_Z, __args);
			}
		}

		static IntPtr id_getAndroidImageVersion;
		/// <summary>
		/// Read-only: only a getter is bound and there is no setter ID field. The accessor is not
		/// marked unsafe because it builds no argument buffer.
		/// </summary>
		public override string AndroidImageVersion {
			[Register ("getAndroidImageVersion", "()Ljava/lang/String;", "GetGetAndroidImageVersionHandler")]
			get {
				// In the signature ()Ljava/lang/String; the L...; form names the object type
				// java.lang.String as the result.
				if (id_getAndroidImageVersion == IntPtr.Zero)
					id_getAndroidImageVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getAndroidImageVersion", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference to a Java string. GetString converts
				// it to a managed string, and TransferLocalRef hands that reference to GetString
				// to release, so each read leaves no local reference behind.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAndroidImageVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getAndroidVersion;
		/// <summary>
		/// Same string-read pattern as AndroidImageVersion, bound to a different Java method; the
		/// two values come from separate calls.
		/// </summary>
		public override string AndroidVersion {
			[Register ("getAndroidVersion", "()Ljava/lang/String;", "GetGetAndroidVersionHandler")]
			get {
				if (id_getAndroidVersion == IntPtr.Zero)
					id_getAndroidVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getAndroidVersion", "()Ljava/lang/String;");
				// Each read makes a fresh JNI call. Nothing is cached here except the method ID,
				// so repeated reads return whatever the Java side reports at that moment.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAndroidVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_isAutoJoin;
		static IntPtr id_setAutoJoin_Z;
		/// <summary>
		/// Read/write boolean with an is- getter and a set- setter, the same shape as
		/// AirplaneModeOn.
		/// </summary>
		public override unsafe bool AutoJoin {
			[Register ("isAutoJoin", "()Z", "GetIsAutoJoinHandler")]
			get {
				if (id_isAutoJoin == IntPtr.Zero)
					id_isAutoJoin = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isAutoJoin", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isAutoJoin);
			}
			[Register ("setAutoJoin", "(Z)V", "GetSetAutoJoin_ZHandler")]
			set {
				if (id_setAutoJoin_Z == IntPtr.Zero)
					id_setAutoJoin_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setAutoJoin", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// A write completes as soon as the Java setter returns. No value is stored on the
				// managed side, so a later read goes back to Java.
				JNIEnv.CallVoidMethod (Handle, id_setAutoJoin_Z, __args);
			}
		}

		static IntPtr id_getBackgroundScanTrigger;
		static IntPtr id_setBackgroundScanTrigger_I;
		public override unsafe int BackgroundScanTrigger {
			[Register ("getBackgroundScanTrigger", "()I", "GetGetBackgroundScanTriggerHandler")]
			get {
				if (id_getBackgroundScanTrigger == IntPtr.Zero)
					id_getBackgroundScanTrigger = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getBackgroundScanTrigger", "()I");
				// CallIntMethod returns the Java int directly; no enum or unit mapping is applied.
				return JNIEnv.CallIntMethod (Handle, id_getBackgroundScanTrigger);
			}
			[Register ("setBackgroundScanTrigger", "(I)V", "GetSetBackgroundScanTrigger_IHandler")]
			set {
				if (id_setBackgroundScanTrigger_I == IntPtr.Zero)
					id_setBackgroundScanTrigger_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setBackgroundScanTrigger", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// JValue(int) fills the int member of the slot. A value such as -1 or int.MaxValue
				// passes unchanged, since both sides use 32-bit signed ints.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setBackgroundScanTrigger_I, __args);
			}
		}

		static IntPtr id_getBackupBatteryStatus;
		/// <summary>
		/// Read-only string. The value is only ever produced by Java; there is no setter to write
		/// it.
		/// </summary>
		public override string BackupBatteryStatus {
			[Register ("getBackupBatteryStatus", "()Ljava/lang/String;", "GetGetBackupBatteryStatusHandler")]
			get {
				if (id_getBackupBatteryStatus == IntPtr.Zero)
					id_getBackupBatteryStatus = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getBackupBatteryStatus", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getBackupBatteryStatus), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getBatterySerialNumber;
		/// <summary>
		/// Read-only string with the same marshaling as the other string getters: one object call,
		/// then conversion with the local reference released.
		/// </summary>
		public override string BatterySerialNumber {
			[Register ("getBatterySerialNumber", "()Ljava/lang/String;", "GetGetBatterySerialNumberHandler")]
			get {
				if (id_getBatterySerialNumber == IntPtr.Zero)
					id_getBatterySerialNumber = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getBatterySerialNumber", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getBatterySerialNumber), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getBluetoothDriverVersion;
		/// <summary>
		/// Read-only string getter; there is no matching setter in this class.
		/// </summary>
		public override string BluetoothDriverVersion {
			[Register ("getBluetoothDriverVersion", "()Ljava/lang/String;", "GetGetBluetoothDriverVersionHandler")]
			get {
				if (id_getBluetoothDriverVersion == IntPtr.Zero)
					id_getBluetoothDriverVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getBluetoothDriverVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getBluetoothDriverVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getBluetoothMacAddress;
		/// <summary>
		/// Returned exactly as the Java string comes back. No formatting or parsing of the text
		/// happens here.
		/// </summary>
		public override string BluetoothMacAddress {
			[Register ("getBluetoothMacAddress", "()Ljava/lang/String;", "GetGetBluetoothMacAddressHandler")]
			get {
				if (id_getBluetoothMacAddress == IntPtr.Zero)
					id_getBluetoothMacAddress = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getBluetoothMacAddress", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getBluetoothMacAddress), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getBluetoothStatus;
		/// <summary>
		/// Read-only int returned raw. Callers receive whatever int code the Java side produces,
		/// with no mapping applied.
		/// </summary>
		public override int BluetoothStatus {
			[Register ("getBluetoothStatus", "()I", "GetGetBluetoothStatusHandler")]
			get {
				if (id_getBluetoothStatus == IntPtr.Zero)
					id_getBluetoothStatus = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getBluetoothStatus", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getBluetoothStatus);
			}
		}

		static IntPtr id_getBluetoothType;
		/// <summary>
		/// Read-only int with signature ()I; there is no setter in this class.
		/// </summary>
		public override int BluetoothType {
			[Register ("getBluetoothType", "()I", "GetGetBluetoothTypeHandler")]
			get {
				if (id_getBluetoothType == IntPtr.Zero)
					id_getBluetoothType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getBluetoothType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getBluetoothType);
			}
		}

		static IntPtr id_getBootloaderImageVersion;
		/// <summary>
		/// Read-only string; each read makes one getBootloaderImageVersion call.
		/// </summary>
		public override string BootloaderImageVersion {
			[Register ("getBootloaderImageVersion", "()Ljava/lang/String;", "GetGetBootloaderImageVersionHandler")]
			get {
				if (id_getBootloaderImageVersion == IntPtr.Zero)
					id_getBootloaderImageVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getBootloaderImageVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getBootloaderImageVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getBuildNumber;
		/// <summary>
		/// A string, not a number, because the Java result type is java.lang.String. Numeric
		/// comparison needs parsing on the managed side.
		/// </summary>
		public override string BuildNumber {
			[Register ("getBuildNumber", "()Ljava/lang/String;", "GetGetBuildNumberHandler")]
			get {
				if (id_getBuildNumber == IntPtr.Zero)
					id_getBuildNumber = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getBuildNumber", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getBuildNumber), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCCXSupporting;
		static IntPtr id_setCCXSupporting_Z;
		/// <summary>
		/// Read/write boolean whose Java getter uses the get- prefix. The C# property name carries
		/// neither prefix, so only the Register strings show which Java names are used.
		/// </summary>
		public override unsafe bool CCXSupporting {
			[Register ("getCCXSupporting", "()Z", "GetGetCCXSupportingHandler")]
			get {
				if (id_getCCXSupporting == IntPtr.Zero)
					id_getCCXSupporting = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getCCXSupporting", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getCCXSupporting);
			}
			[Register ("setCCXSupporting", "(Z)V", "GetSetCCXSupporting_ZHandler")]
			set {
				if (id_setCCXSupporting_Z == IntPtr.Zero)
					id_setCCXSupporting_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setCCXSupporting", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Sends one boolean to setCCXSupporting. The setter's Java return type is void, so
				// there is no success flag.
				JNIEnv.CallVoidMethod (Handle, id_setCCXSupporting_Z, __args);
			}
		}

		static IntPtr id_getCameraSecondType;
		/// <summary>
		/// Read-only int. Like CameraType, it is returned raw from Java.
		/// </summary>
		public override int CameraSecondType {
			[Register ("getCameraSecondType", "()I", "GetGetCameraSecondTypeHandler")]
			get {
				if (id_getCameraSecondType == IntPtr.Zero)
					id_getCameraSecondType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getCameraSecondType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getCameraSecondType);
			}
		}

		static IntPtr id_getCameraType;
		/// <summary>
		/// Read-only int from getCameraType; there is no setter.
		/// </summary>
		public override int CameraType {
			[Register ("getCameraType", "()I", "GetGetCameraTypeHandler")]
			get {
				if (id_getCameraType == IntPtr.Zero)
					id_getCameraType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getCameraType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getCameraType);
			}
		}

		static IntPtr id_getChargingBackupBatteryFromMainBatteryFlag;
		/// <summary>
		/// The signature makes the result a string, so despite the member name this is not a bool
		/// and cannot be tested directly in a condition.
		/// </summary>
		public override string ChargingBackupBatteryFromMainBatteryFlag {
			[Register ("getChargingBackupBatteryFromMainBatteryFlag", "()Ljava/lang/String;", "GetGetChargingBackupBatteryFromMainBatteryFlagHandler")]
			get {
				if (id_getChargingBackupBatteryFromMainBatteryFlag == IntPtr.Zero)
					id_getChargingBackupBatteryFromMainBatteryFlag = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getChargingBackupBatteryFromMainBatteryFlag", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getChargingBackupBatteryFromMainBatteryFlag), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getChargingMainBatteryFromUsbFlag;
		/// <summary>
		/// Also a string result, converted and released the same way as the other string getters.
		/// </summary>
		public override string ChargingMainBatteryFromUsbFlag {
			[Register ("getChargingMainBatteryFromUsbFlag", "()Ljava/lang/String;", "GetGetChargingMainBatteryFromUsbFlagHandler")]
			get {
				if (id_getChargingMainBatteryFromUsbFlag == IntPtr.Zero)
					id_getChargingMainBatteryFromUsbFlag = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getChargingMainBatteryFromUsbFlag", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getChargingMainBatteryFromUsbFlag), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCountryCode;
		/// <summary>
		/// Read-only here. Writing goes through SetCountryCode further down, which takes an extra
		/// boolean beside the string.
		/// </summary>
		public override string CountryCode {
			[Register ("getCountryCode", "()Ljava/lang/String;", "GetGetCountryCodeHandler")]
			get {
				if (id_getCountryCode == IntPtr.Zero)
					id_getCountryCode = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getCountryCode", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCountryCode), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCriticalBatteryWarningLevel;
		/// <summary>
		/// Read-only string; it is not converted to a number.
		/// </summary>
		public override string CriticalBatteryWarningLevel {
			[Register ("getCriticalBatteryWarningLevel", "()Ljava/lang/String;", "GetGetCriticalBatteryWarningLevelHandler")]
			get {
				if (id_getCriticalBatteryWarningLevel == IntPtr.Zero)
					id_getCriticalBatteryWarningLevel = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getCriticalBatteryWarningLevel", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCriticalBatteryWarningLevel), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCustomerMfgStringData;
		/// <summary>
		/// String counterpart to the byte-array GetCustomerMfgData. It is written through
		/// SetCustomerMfgStringData, which returns a Java boolean.
		/// </summary>
		public override string CustomerMfgStringData {
			[Register ("getCustomerMfgStringData", "()Ljava/lang/String;", "GetGetCustomerMfgStringDataHandler")]
			get {
				if (id_getCustomerMfgStringData == IntPtr.Zero)
					id_getCustomerMfgStringData = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getCustomerMfgStringData", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCustomerMfgStringData), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getDeviceName;
		/// <summary>
		/// Read-only string from getDeviceName.
		/// </summary>
		public override string DeviceName {
			[Register ("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler")]
			get {
				if (id_getDeviceName == IntPtr.Zero)
					id_getDeviceName = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getDeviceName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDeviceName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getDhcpNtpServer;
		static IntPtr id_setDhcpNtpServer_I;
		/// <summary>
		/// An int property, unlike NtpServer further down, which carries a string; the two are
		/// bound to different Java methods.
		/// </summary>
		public override unsafe int DhcpNtpServer {
			[Register ("getDhcpNtpServer", "()I", "GetGetDhcpNtpServerHandler")]
			get {
				if (id_getDhcpNtpServer == IntPtr.Zero)
					id_getDhcpNtpServer = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getDhcpNtpServer", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getDhcpNtpServer);
			}
			[Register ("setDhcpNtpServer", "(I)V", "GetSetDhcpNtpServer_IHandler")]
			set {
				if (id_setDhcpNtpServer_I == IntPtr.Zero)
					id_setDhcpNtpServer_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setDhcpNtpServer", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// Passes value into the int slot for the (I)V signature.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setDhcpNtpServer_I, __args);
			}
		}

		static IntPtr id_getDisplayType;
		/// <summary>
		/// Read-only int returned raw from getDisplayType.
		/// </summary>
		public override int DisplayType {
			[Register ("getDisplayType", "()I", "GetGetDisplayTypeHandler")]
			get {
				if (id_getDisplayType == IntPtr.Zero)
					id_getDisplayType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getDisplayType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getDisplayType);
			}
		}

		static IntPtr id_getEnable11d;
		static IntPtr id_setEnable11d_Z;
		/// <summary>
		/// Read/write boolean whose getter and setter both use the get-/set- pattern: getEnable11d
		/// and setEnable11d.
		/// </summary>
		public override unsafe bool Enable11d {
			[Register ("getEnable11d", "()Z", "GetGetEnable11dHandler")]
			get {
				if (id_getEnable11d == IntPtr.Zero)
					id_getEnable11d = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getEnable11d", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getEnable11d);
			}
			[Register ("setEnable11d", "(Z)V", "GetSetEnable11d_ZHandler")]
			set {
				if (id_setEnable11d_Z == IntPtr.Zero)
					id_setEnable11d_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setEnable11d", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setEnable11d_Z, __args);
			}
		}

		static IntPtr id_getEnableAirplaneModeMenu;
		static IntPtr id_setEnableAirplaneModeMenu_I;
		/// <summary>
		/// Typed int, not bool. The (I)V setter passes any int through unchanged, and this wrapper
		/// does not limit it to 0 or 1.
		/// </summary>
		public override unsafe int EnableAirplaneModeMenu {
			[Register ("getEnableAirplaneModeMenu", "()I", "GetGetEnableAirplaneModeMenuHandler")]
			get {
				if (id_getEnableAirplaneModeMenu == IntPtr.Zero)
					id_getEnableAirplaneModeMenu = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getEnableAirplaneModeMenu", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getEnableAirplaneModeMenu);
			}
			[Register ("setEnableAirplaneModeMenu", "(I)V", "GetSetEnableAirplaneModeMenu_IHandler")]
			set {
				if (id_setEnableAirplaneModeMenu_I == IntPtr.Zero)
					id_setEnableAirplaneModeMenu_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setEnableAirplaneModeMenu", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// Any int, including negatives, reaches Java as given.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setEnableAirplaneModeMenu_I, __args);
			}
		}

		static IntPtr id_getEnableFOTAClientMenu;
		static IntPtr id_setEnableFOTAClientMenu_I;
		public override unsafe int EnableFOTAClientMenu {
			[Register ("getEnableFOTAClientMenu", "()I", "GetGetEnableFOTAClientMenuHandler")]
			get {
				if (id_getEnableFOTAClientMenu == IntPtr.Zero)
					id_getEnableFOTAClientMenu = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getEnableFOTAClientMenu", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getEnableFOTAClientMenu);
			}
			[Register ("setEnableFOTAClientMenu", "(I)V", "GetSetEnableFOTAClientMenu_IHandler")]
			set {
				if (id_setEnableFOTAClientMenu_I == IntPtr.Zero)
					id_setEnableFOTAClientMenu_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setEnableFOTAClientMenu", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setEnableFOTAClientMenu_I, __args);
			}
		}

		static IntPtr id_isEnabledOtherSoundsAll;
		static IntPtr id_setEnabledOtherSoundsAll_Z;
		/// <summary>
		/// Reads or writes one boolean covering all items at once. Per-item values go through
		/// GetEnabledOtherSounds and SetEnabledOtherSounds, which take an int selector.
		/// </summary>
		public override unsafe bool EnabledOtherSoundsAll {
			[Register ("isEnabledOtherSoundsAll", "()Z", "GetIsEnabledOtherSoundsAllHandler")]
			get {
				if (id_isEnabledOtherSoundsAll == IntPtr.Zero)
					id_isEnabledOtherSoundsAll = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isEnabledOtherSoundsAll", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isEnabledOtherSoundsAll);
			}
			[Register ("setEnabledOtherSoundsAll", "(Z)V", "GetSetEnabledOtherSoundsAll_ZHandler")]
			set {
				if (id_setEnabledOtherSoundsAll_Z == IntPtr.Zero)
					id_setEnabledOtherSoundsAll_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setEnabledOtherSoundsAll", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setEnabledOtherSoundsAll_Z, __args);
			}
		}

		static IntPtr id_isEnabledScreenCapture;
		static IntPtr id_setEnabledScreenCapture_Z;
		/// <summary>
		/// Read/write boolean using the is-/set- naming pair.
		/// </summary>
		public override unsafe bool EnabledScreenCapture {
			[Register ("isEnabledScreenCapture", "()Z", "GetIsEnabledScreenCaptureHandler")]
			get {
				if (id_isEnabledScreenCapture == IntPtr.Zero)
					id_isEnabledScreenCapture = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isEnabledScreenCapture", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isEnabledScreenCapture);
			}
			[Register ("setEnabledScreenCapture", "(Z)V", "GetSetEnabledScreenCapture_ZHandler")]
			set {
				if (id_setEnabledScreenCapture_Z == IntPtr.Zero)
					id_setEnabledScreenCapture_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setEnabledScreenCapture", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setEnabledScreenCapture_Z, __args);
			}
		}

		static IntPtr id_isEnabledStayAwake;
		static IntPtr id_setEnabledStayAwake_Z;
		/// <summary>
		/// Read/write boolean; the getter is isEnabledStayAwake and the setter setEnabledStayAwake.
		/// </summary>
		public override unsafe bool EnabledStayAwake {
			[Register ("isEnabledStayAwake", "()Z", "GetIsEnabledStayAwakeHandler")]
			get {
				if (id_isEnabledStayAwake == IntPtr.Zero)
					id_isEnabledStayAwake = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isEnabledStayAwake", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isEnabledStayAwake);
			}
			[Register ("setEnabledStayAwake", "(Z)V", "GetSetEnabledStayAwake_ZHandler")]
			set {
				if (id_setEnabledStayAwake_Z == IntPtr.Zero)
					id_setEnabledStayAwake_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setEnabledStayAwake", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setEnabledStayAwake_Z, __args);
			}
		}

		static IntPtr id_getExpansion3p3vPower;
		/// <summary>
		/// The getter returns a string, while SetExpansion3p3vPower below takes a bool. Because the
		/// types differ, they are separate members instead of one read/write property.
		/// </summary>
		public override string Expansion3p3vPower {
			[Register ("getExpansion3p3vPower", "()Ljava/lang/String;", "GetGetExpansion3p3vPowerHandler")]
			get {
				if (id_getExpansion3p3vPower == IntPtr.Zero)
					id_getExpansion3p3vPower = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getExpansion3p3vPower", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getExpansion3p3vPower), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getExpansion5vPower;
		/// <summary>
		/// String read with a bool-typed write method, SetExpansion5vPower, further down.
		/// </summary>
		public override string Expansion5vPower {
			[Register ("getExpansion5vPower", "()Ljava/lang/String;", "GetGetExpansion5vPowerHandler")]
			get {
				if (id_getExpansion5vPower == IntPtr.Zero)
					id_getExpansion5vPower = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getExpansion5vPower", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getExpansion5vPower), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getExpansionGpio;
		/// <summary>
		/// String read; the matching write is SetExpansionGpio, which takes a bool.
		/// </summary>
		public override string ExpansionGpio {
			[Register ("getExpansionGpio", "()Ljava/lang/String;", "GetGetExpansionGpioHandler")]
			get {
				if (id_getExpansionGpio == IntPtr.Zero)
					id_getExpansionGpio = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getExpansionGpio", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getExpansionGpio), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getExtensionBrightness;
		static IntPtr id_setExtensionBrightness_Z;
		/// <summary>
		/// Read/write boolean whose getter uses the get- prefix.
		/// </summary>
		public override unsafe bool ExtensionBrightness {
			[Register ("getExtensionBrightness", "()Z", "GetGetExtensionBrightnessHandler")]
			get {
				if (id_getExtensionBrightness == IntPtr.Zero)
					id_getExtensionBrightness = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getExtensionBrightness", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getExtensionBrightness);
			}
			[Register ("setExtensionBrightness", "(Z)V", "GetSetExtensionBrightness_ZHandler")]
			set {
				if (id_setExtensionBrightness_Z == IntPtr.Zero)
					id_setExtensionBrightness_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setExtensionBrightness", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setExtensionBrightness_Z, __args);
			}
		}

		static IntPtr id_getGpsPower;
		/// <summary>
		/// String read, while SetGpsPower takes a bool, so a value read here cannot be written back
		/// as it is.
		/// </summary>
		public override string GpsPower {
			[Register ("getGpsPower", "()Ljava/lang/String;", "GetGetGpsPowerHandler")]
			get {
				if (id_getGpsPower == IntPtr.Zero)
					id_getGpsPower = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getGpsPower", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getGpsPower), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getGpsStatus;
		/// <summary>
		/// Read-only int returned raw from getGpsStatus.
		/// </summary>
		public override int GpsStatus {
			[Register ("getGpsStatus", "()I", "GetGetGpsStatusHandler")]
			get {
				if (id_getGpsStatus == IntPtr.Zero)
					id_getGpsStatus = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getGpsStatus", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getGpsStatus);
			}
		}

		static IntPtr id_getGpsType;
		/// <summary>
		/// Read-only int from getGpsType.
		/// </summary>
		public override int GpsType {
			[Register ("getGpsType", "()I", "GetGetGpsTypeHandler")]
			get {
				if (id_getGpsType == IntPtr.Zero)
					id_getGpsType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getGpsType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getGpsType);
			}
		}

		static IntPtr id_getHardwareRevision;
		/// <summary>
		/// Read-only string from getHardwareRevision.
		/// </summary>
		public override string HardwareRevision {
			[Register ("getHardwareRevision", "()Ljava/lang/String;", "GetGetHardwareRevisionHandler")]
			get {
				if (id_getHardwareRevision == IntPtr.Zero)
					id_getHardwareRevision = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getHardwareRevision", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHardwareRevision), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getHostname;
		/// <summary>
		/// Read-only property. SetHostname below writes the value and returns the Java boolean
		/// result.
		/// </summary>
		public override string Hostname {
			[Register ("getHostname", "()Ljava/lang/String;", "GetGetHostnameHandler")]
			get {
				if (id_getHostname == IntPtr.Zero)
					id_getHostname = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getHostname", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHostname), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getInternetAccessCheck;
		static IntPtr id_setInternetAccessCheck_Z;
		/// <summary>
		/// Read/write boolean bound to getInternetAccessCheck and setInternetAccessCheck.
		/// </summary>
		public override unsafe bool InternetAccessCheck {
			[Register ("getInternetAccessCheck", "()Z", "GetGetInternetAccessCheckHandler")]
			get {
				if (id_getInternetAccessCheck == IntPtr.Zero)
					id_getInternetAccessCheck = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getInternetAccessCheck", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getInternetAccessCheck);
			}
			[Register ("setInternetAccessCheck", "(Z)V", "GetSetInternetAccessCheck_ZHandler")]
			set {
				if (id_setInternetAccessCheck_Z == IntPtr.Zero)
					id_setInternetAccessCheck_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setInternetAccessCheck", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setInternetAccessCheck_Z, __args);
			}
		}

		static IntPtr id_isNonMarketAppsAllowed;
		/// <summary>
		/// Read-only. There are two write paths: the NonMarketAppsAllowedOption property, bound to
		/// separate Java methods, and SetNonMarketAppsAllowed, which returns a boolean.
		/// </summary>
		public override bool IsNonMarketAppsAllowed {
			[Register ("isNonMarketAppsAllowed", "()Z", "GetIsNonMarketAppsAllowedHandler")]
			get {
				if (id_isNonMarketAppsAllowed == IntPtr.Zero)
					id_isNonMarketAppsAllowed = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isNonMarketAppsAllowed", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isNonMarketAppsAllowed);
			}
		}

		static IntPtr id_isRestricted;
		/// <summary>
		/// Read-only boolean from isRestricted; this class has no setter for it.
		/// </summary>
		public override bool IsRestricted {
			[Register ("isRestricted", "()Z", "GetIsRestrictedHandler")]
			get {
				if (id_isRestricted == IntPtr.Zero)
					id_isRestricted = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isRestricted", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isRestricted);
			}
		}

		static IntPtr id_isRestrictedMtp;
		/// <summary>
		/// Read-only. It is written through SetRestrictedMtp, whose (Z)Z signature returns a
		/// boolean.
		/// </summary>
		public override bool IsRestrictedMtp {
			[Register ("isRestrictedMtp", "()Z", "GetIsRestrictedMtpHandler")]
			get {
				if (id_isRestrictedMtp == IntPtr.Zero)
					id_isRestrictedMtp = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isRestrictedMtp", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isRestrictedMtp);
			}
		}

		static IntPtr id_isRotationLockToggleVisible;
		/// <summary>
		/// Read-only boolean from isRotationLockToggleVisible.
		/// </summary>
		public override bool IsRotationLockToggleVisible {
			[Register ("isRotationLockToggleVisible", "()Z", "GetIsRotationLockToggleVisibleHandler")]
			get {
				if (id_isRotationLockToggleVisible == IntPtr.Zero)
					id_isRotationLockToggleVisible = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isRotationLockToggleVisible", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isRotationLockToggleVisible);
			}
		}

		static IntPtr id_isRotationLocked;
		/// <summary>
		/// Read-only. The write path is SetRotationLock, which returns nothing.
		/// </summary>
		public override bool IsRotationLocked {
			[Register ("isRotationLocked", "()Z", "GetIsRotationLockedHandler")]
			get {
				if (id_isRotationLocked == IntPtr.Zero)
					id_isRotationLocked = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isRotationLocked", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isRotationLocked);
			}
		}

		static IntPtr id_isVolumeFixed;
		/// <summary>
		/// Read-only boolean from isVolumeFixed.
		/// </summary>
		public override bool IsVolumeFixed {
			[Register ("isVolumeFixed", "()Z", "GetIsVolumeFixedHandler")]
			get {
				if (id_isVolumeFixed == IntPtr.Zero)
					id_isVolumeFixed = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isVolumeFixed", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isVolumeFixed);
			}
		}

		static IntPtr id_isWifiApEnabled;
		/// <summary>
		/// Read-only. Enabling goes through SetWifiApEnabled, which also takes a WifiConfiguration;
		/// WifiApState gives an int view.
		/// </summary>
		public override bool IsWifiApEnabled {
			[Register ("isWifiApEnabled", "()Z", "GetIsWifiApEnabledHandler")]
			get {
				if (id_isWifiApEnabled == IntPtr.Zero)
					id_isWifiApEnabled = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isWifiApEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isWifiApEnabled);
			}
		}

		static IntPtr id_getJeitaTestMode;
		/// <summary>
		/// Read-only int. SetJeitaTestMode writes it with signature (I)Z, returning a boolean.
		/// </summary>
		public override int JeitaTestMode {
			[Register ("getJeitaTestMode", "()I", "GetGetJeitaTestModeHandler")]
			get {
				if (id_getJeitaTestMode == IntPtr.Zero)
					id_getJeitaTestMode = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getJeitaTestMode", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getJeitaTestMode);
			}
		}

		static IntPtr id_getKernelImageVersion;
		/// <summary>
		/// Read-only string from getKernelImageVersion.
		/// </summary>
		public override string KernelImageVersion {
			[Register ("getKernelImageVersion", "()Ljava/lang/String;", "GetGetKernelImageVersionHandler")]
			get {
				if (id_getKernelImageVersion == IntPtr.Zero)
					id_getKernelImageVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getKernelImageVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getKernelImageVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getKernelVersion;
		/// <summary>
		/// Read-only string from getKernelVersion; it is separate from KernelImageVersion on the
		/// Java side.
		/// </summary>
		public override string KernelVersion {
			[Register ("getKernelVersion", "()Ljava/lang/String;", "GetGetKernelVersionHandler")]
			get {
				if (id_getKernelVersion == IntPtr.Zero)
					id_getKernelVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getKernelVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getKernelVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getKeyboardBacklightEnabled;
		static IntPtr id_setKeyboardBacklightEnabled_Z;
		/// <summary>
		/// Read/write boolean bound to getKeyboardBacklightEnabled and setKeyboardBacklightEnabled.
		/// </summary>
		public override unsafe bool KeyboardBacklightEnabled {
			[Register ("getKeyboardBacklightEnabled", "()Z", "GetGetKeyboardBacklightEnabledHandler")]
			get {
				if (id_getKeyboardBacklightEnabled == IntPtr.Zero)
					id_getKeyboardBacklightEnabled = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getKeyboardBacklightEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getKeyboardBacklightEnabled);
			}
			[Register ("setKeyboardBacklightEnabled", "(Z)V", "GetSetKeyboardBacklightEnabled_ZHandler")]
			set {
				if (id_setKeyboardBacklightEnabled_Z == IntPtr.Zero)
					id_setKeyboardBacklightEnabled_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setKeyboardBacklightEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setKeyboardBacklightEnabled_Z, __args);
			}
		}

		static IntPtr id_getKeyboardType;
		/// <summary>
		/// Read-only int returned raw.
		/// </summary>
		public override int KeyboardType {
			[Register ("getKeyboardType", "()I", "GetGetKeyboardTypeHandler")]
			get {
				if (id_getKeyboardType == IntPtr.Zero)
					id_getKeyboardType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getKeyboardType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getKeyboardType);
			}
		}

		static IntPtr id_getLowBatteryWarningLevel;
		/// <summary>
		/// A string, not an int, because the Java result type is java.lang.String.
		/// </summary>
		public override string LowBatteryWarningLevel {
			[Register ("getLowBatteryWarningLevel", "()Ljava/lang/String;", "GetGetLowBatteryWarningLevelHandler")]
			get {
				if (id_getLowBatteryWarningLevel == IntPtr.Zero)
					id_getLowBatteryWarningLevel = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getLowBatteryWarningLevel", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLowBatteryWarningLevel), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getMainBatteryStatus;
		/// <summary>
		/// Read-only string from getMainBatteryStatus.
		/// </summary>
		public override string MainBatteryStatus {
			[Register ("getMainBatteryStatus", "()Ljava/lang/String;", "GetGetMainBatteryStatusHandler")]
			get {
				if (id_getMainBatteryStatus == IntPtr.Zero)
					id_getMainBatteryStatus = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getMainBatteryStatus", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMainBatteryStatus), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getMajorNumber;
		/// <summary>
		/// Read-only int from getMajorNumber.
		/// </summary>
		public override int MajorNumber {
			[Register ("getMajorNumber", "()I", "GetGetMajorNumberHandler")]
			get {
				if (id_getMajorNumber == IntPtr.Zero)
					id_getMajorNumber = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getMajorNumber", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getMajorNumber);
			}
		}

		static IntPtr id_getManufactureDate;
		/// <summary>
		/// Comes back as a Java string; no date parsing happens here.
		/// </summary>
		public override string ManufactureDate {
			[Register ("getManufactureDate", "()Ljava/lang/String;", "GetGetManufactureDateHandler")]
			get {
				if (id_getManufactureDate == IntPtr.Zero)
					id_getManufactureDate = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getManufactureDate", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getManufactureDate), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getManufacturer;
		/// <summary>
		/// Read-only string from getManufacturer.
		/// </summary>
		public override string Manufacturer {
			[Register ("getManufacturer", "()Ljava/lang/String;", "GetGetManufacturerHandler")]
			get {
				if (id_getManufacturer == IntPtr.Zero)
					id_getManufacturer = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getManufacturer", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getManufacturer), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getMockLocationApp;
		/// <summary>
		/// Read-only string. SetMockLocationApp below sets it and returns a Java boolean.
		/// </summary>
		public override string MockLocationApp {
			[Register ("getMockLocationApp", "()Ljava/lang/String;", "GetGetMockLocationAppHandler")]
			get {
				if (id_getMockLocationApp == IntPtr.Zero)
					id_getMockLocationApp = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getMockLocationApp", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMockLocationApp), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getModelName;
		/// <summary>
		/// Read-only string from getModelName.
		/// </summary>
		public override string ModelName {
			[Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler")]
			get {
				if (id_getModelName == IntPtr.Zero)
					id_getModelName = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getModelName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getModelName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getModelNumber;
		/// <summary>
		/// A string despite the member name, per the ()Ljava/lang/String; signature.
		/// </summary>
		public override string ModelNumber {
			[Register ("getModelNumber", "()Ljava/lang/String;", "GetGetModelNumberHandler")]
			get {
				if (id_getModelNumber == IntPtr.Zero)
					id_getModelNumber = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getModelNumber", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getModelNumber), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getMsrType;
		/// <summary>
		/// Read-only int from getMsrType.
		/// </summary>
		public override int MsrType {
			[Register ("getMsrType", "()I", "GetGetMsrTypeHandler")]
			get {
				if (id_getMsrType == IntPtr.Zero)
					id_getMsrType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getMsrType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getMsrType);
			}
		}

		static IntPtr id_getNandType;
		/// <summary>
		/// Read-only int from getNandType.
		/// </summary>
		public override int NandType {
			[Register ("getNandType", "()I", "GetGetNandTypeHandler")]
			get {
				if (id_getNandType == IntPtr.Zero)
					id_getNandType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getNandType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getNandType);
			}
		}

		static IntPtr id_getNavigationBarHide;
		static IntPtr id_setNavigationBarHide_Z;
		/// <summary>
		/// Read/write boolean bound to getNavigationBarHide and setNavigationBarHide.
		/// </summary>
		public override unsafe bool NavigationBarHide {
			[Register ("getNavigationBarHide", "()Z", "GetGetNavigationBarHideHandler")]
			get {
				if (id_getNavigationBarHide == IntPtr.Zero)
					id_getNavigationBarHide = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getNavigationBarHide", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getNavigationBarHide);
			}
			[Register ("setNavigationBarHide", "(Z)V", "GetSetNavigationBarHide_ZHandler")]
			set {
				if (id_setNavigationBarHide_Z == IntPtr.Zero)
					id_setNavigationBarHide_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setNavigationBarHide", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setNavigationBarHide_Z, __args);
			}
		}

		static IntPtr id_getNfcEnabled;
		/// <summary>
		/// Typed int, though its name reads like a flag. The matching write is SetNfcEnabled, which
		/// takes a bool and also returns an int.
		/// </summary>
		public override int NfcEnabled {
			[Register ("getNfcEnabled", "()I", "GetGetNfcEnabledHandler")]
			get {
				if (id_getNfcEnabled == IntPtr.Zero)
					id_getNfcEnabled = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getNfcEnabled", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getNfcEnabled);
			}
		}

		static IntPtr id_isNfcEnabledOption;
		static IntPtr id_setNfcEnabledOption_Z;
		/// <summary>
		/// Read/write boolean bound to Java methods separate from getNfcEnabled and setNfcEnabled.
		/// </summary>
		public override unsafe bool NfcEnabledOption {
			[Register ("isNfcEnabledOption", "()Z", "GetIsNfcEnabledOptionHandler")]
			get {
				if (id_isNfcEnabledOption == IntPtr.Zero)
					id_isNfcEnabledOption = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isNfcEnabledOption", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isNfcEnabledOption);
			}
			[Register ("setNfcEnabledOption", "(Z)V", "GetSetNfcEnabledOption_ZHandler")]
			set {
				if (id_setNfcEnabledOption_Z == IntPtr.Zero)
					id_setNfcEnabledOption_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setNfcEnabledOption", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setNfcEnabledOption_Z, __args);
			}
		}

		static IntPtr id_isNonMarketAppsAllowedOption;
		static IntPtr id_setNonMarketAppsAllowedOption_Z;
		/// <summary>
		/// Read/write boolean bound to isNonMarketAppsAllowedOption, which is a different Java
		/// method from isNonMarketAppsAllowed.
		/// </summary>
		public override unsafe bool NonMarketAppsAllowedOption {
			[Register ("isNonMarketAppsAllowedOption", "()Z", "GetIsNonMarketAppsAllowedOptionHandler")]
			get {
				if (id_isNonMarketAppsAllowedOption == IntPtr.Zero)
					id_isNonMarketAppsAllowedOption = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isNonMarketAppsAllowedOption", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isNonMarketAppsAllowedOption);
			}
			[Register ("setNonMarketAppsAllowedOption", "(Z)V", "GetSetNonMarketAppsAllowedOption_ZHandler")]
			set {
				if (id_setNonMarketAppsAllowedOption_Z == IntPtr.Zero)
					id_setNonMarketAppsAllowedOption_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setNonMarketAppsAllowedOption", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setNonMarketAppsAllowedOption_Z, __args);
			}
		}

		static IntPtr id_getNtpServer;
		static IntPtr id_setNtpServer_Ljava_lang_String_;
		/// <summary>
		/// The only property here whose setter must create a Java object for its argument, so it
		/// alone needs try/finally cleanup.
		/// </summary>
		public override unsafe string NtpServer {
			[Register ("getNtpServer", "()Ljava/lang/String;", "GetGetNtpServerHandler")]
			get {
				if (id_getNtpServer == IntPtr.Zero)
					id_getNtpServer = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getNtpServer", "()Ljava/lang/String;");
				// Getter uses the usual conversion with TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getNtpServer), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setNtpServer", "(Ljava/lang/String;)V", "GetSetNtpServer_Ljava_lang_String_Handler")]
			set {
				// The cached ID carries the full parameter type in its field name, because the JNI
				// signature (Ljava/lang/String;)V is part of the lookup key.
				if (id_setNtpServer_Ljava_lang_String_ == IntPtr.Zero)
					id_setNtpServer_Ljava_lang_String_ = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setNtpServer", "(Ljava/lang/String;)V");
				// NewString builds a new java.lang.String local reference from value. This setter
				// owns that reference and must release it.
				IntPtr native_value = JNIEnv.NewString (value);
				// try/finally deletes the reference even if the call throws. Local references
				// otherwise stay until the native frame returns and can exhaust the local
				// reference table.
				try {
					JValue* __args = stackalloc JValue [1];
					// Slot 0 holds the string's JNI reference rather than the managed string,
					// since Java can only receive references.
					__args [0] = new JValue (native_value);
					JNIEnv.CallVoidMethod (Handle, id_setNtpServer_Ljava_lang_String_, __args);
				} finally {
					// Deleted only after CallVoidMethod has returned, because Java must see a
					// valid reference for the whole call.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr id_getOnlyHardKeyboardEnabled;
		static IntPtr id_setOnlyHardKeyboardEnabled_Z;
		/// <summary>
		/// Read/write boolean whose getter uses the get- prefix.
		/// </summary>
		public override unsafe bool OnlyHardKeyboardEnabled {
			[Register ("getOnlyHardKeyboardEnabled", "()Z", "GetGetOnlyHardKeyboardEnabledHandler")]
			get {
				if (id_getOnlyHardKeyboardEnabled == IntPtr.Zero)
					id_getOnlyHardKeyboardEnabled = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getOnlyHardKeyboardEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getOnlyHardKeyboardEnabled);
			}
			[Register ("setOnlyHardKeyboardEnabled", "(Z)V", "GetSetOnlyHardKeyboardEnabled_ZHandler")]
			set {
				if (id_setOnlyHardKeyboardEnabled_Z == IntPtr.Zero)
					id_setOnlyHardKeyboardEnabled_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setOnlyHardKeyboardEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setOnlyHardKeyboardEnabled_Z, __args);
			}
		}

		static IntPtr id_getPartNumber;
		/// <summary>
		/// Read-only string from getPartNumber.
		/// </summary>
		public override string PartNumber {
			[Register ("getPartNumber", "()Ljava/lang/String;", "GetGetPartNumberHandler")]
			get {
				if (id_getPartNumber == IntPtr.Zero)
					id_getPartNumber = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getPartNumber", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPartNumber), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getPhoneStatus;
		/// <summary>
		/// Read-only int returned raw from getPhoneStatus.
		/// </summary>
		public override int PhoneStatus {
			[Register ("getPhoneStatus", "()I", "GetGetPhoneStatusHandler")]
			get {
				if (id_getPhoneStatus == IntPtr.Zero)
					id_getPhoneStatus = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getPhoneStatus", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getPhoneStatus);
			}
		}

		static IntPtr id_getPhoneType;
		/// <summary>
		/// Read-only int from getPhoneType.
		/// </summary>
		public override int PhoneType {
			[Register ("getPhoneType", "()I", "GetGetPhoneTypeHandler")]
			get {
				if (id_getPhoneType == IntPtr.Zero)
					id_getPhoneType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getPhoneType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getPhoneType);
			}
		}

		static IntPtr id_getPowerSaveModeJEITA;
		/// <summary>
		/// Read-only. SetPowerSaveModeJEITA writes it with signature (Z)Z, so the write returns a
		/// boolean.
		/// </summary>
		public override bool PowerSaveModeJEITA {
			[Register ("getPowerSaveModeJEITA", "()Z", "GetGetPowerSaveModeJEITAHandler")]
			get {
				if (id_getPowerSaveModeJEITA == IntPtr.Zero)
					id_getPowerSaveModeJEITA = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getPowerSaveModeJEITA", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getPowerSaveModeJEITA);
			}
		}

		static IntPtr id_getProcessorInfo;
		/// <summary>
		/// Read-only string from getProcessorInfo.
		/// </summary>
		public override string ProcessorInfo {
			[Register ("getProcessorInfo", "()Ljava/lang/String;", "GetGetProcessorInfoHandler")]
			get {
				if (id_getProcessorInfo == IntPtr.Zero)
					id_getProcessorInfo = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getProcessorInfo", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getProcessorInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getReconnectionInterval;
		/// <summary>
		/// Read-only int. SetReconnectionInterval is its (I)Z write method.
		/// </summary>
		public override int ReconnectionInterval {
			[Register ("getReconnectionInterval", "()I", "GetGetReconnectionIntervalHandler")]
			get {
				if (id_getReconnectionInterval == IntPtr.Zero)
					id_getReconnectionInterval = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getReconnectionInterval", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getReconnectionInterval);
			}
		}

		static IntPtr id_getRecoveryImageVersion;
		/// <summary>
		/// Read-only string from getRecoveryImageVersion.
		/// </summary>
		public override string RecoveryImageVersion {
			[Register ("getRecoveryImageVersion", "()Ljava/lang/String;", "GetGetRecoveryImageVersionHandler")]
			get {
				if (id_getRecoveryImageVersion == IntPtr.Zero)
					id_getRecoveryImageVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getRecoveryImageVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRecoveryImageVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getRfidFirmwareVersion;
		/// <summary>
		/// Read-only string from getRfidFirmwareVersion.
		/// </summary>
		public override string RfidFirmwareVersion {
			[Register ("getRfidFirmwareVersion", "()Ljava/lang/String;", "GetGetRfidFirmwareVersionHandler")]
			get {
				if (id_getRfidFirmwareVersion == IntPtr.Zero)
					id_getRfidFirmwareVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getRfidFirmwareVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRfidFirmwareVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getRfidSerialNumber;
		/// <summary>
		/// Read-only string from getRfidSerialNumber.
		/// </summary>
		public override string RfidSerialNumber {
			[Register ("getRfidSerialNumber", "()Ljava/lang/String;", "GetGetRfidSerialNumberHandler")]
			get {
				if (id_getRfidSerialNumber == IntPtr.Zero)
					id_getRfidSerialNumber = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getRfidSerialNumber", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRfidSerialNumber), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getRfidType;
		/// <summary>
		/// Read-only int from getRfidType. GetRfidSamInfo below takes an int argument and returns a
		/// string.
		/// </summary>
		public override int RfidType {
			[Register ("getRfidType", "()I", "GetGetRfidTypeHandler")]
			get {
				if (id_getRfidType == IntPtr.Zero)
					id_getRfidType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getRfidType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getRfidType);
			}
		}

		static IntPtr id_getRingerModeInternal;
		/// <summary>
		/// Read-only int from getRingerModeInternal.
		/// </summary>
		public override int RingerModeInternal {
			[Register ("getRingerModeInternal", "()I", "GetGetRingerModeInternalHandler")]
			get {
				if (id_getRingerModeInternal == IntPtr.Zero)
					id_getRingerModeInternal = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getRingerModeInternal", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getRingerModeInternal);
			}
		}

		static IntPtr id_getRoamingTrigger;
		static IntPtr id_setRoamingTrigger_I;
		public override unsafe int RoamingTrigger {
			[Register ("getRoamingTrigger", "()I", "GetGetRoamingTriggerHandler")]
			get {
				if (id_getRoamingTrigger == IntPtr.Zero)
					id_getRoamingTrigger = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getRoamingTrigger", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getRoamingTrigger);
			}
			[Register ("setRoamingTrigger", "(I)V", "GetSetRoamingTrigger_IHandler")]
			set {
				if (id_setRoamingTrigger_I == IntPtr.Zero)
					id_setRoamingTrigger_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setRoamingTrigger", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setRoamingTrigger_I, __args);
			}
		}

		static IntPtr id_getRotationLockOrientation;
		/// <summary>
		/// Read-only int from getRotationLockOrientation.
		/// </summary>
		public override int RotationLockOrientation {
			[Register ("getRotationLockOrientation", "()I", "GetGetRotationLockOrientationHandler")]
			get {
				if (id_getRotationLockOrientation == IntPtr.Zero)
					id_getRotationLockOrientation = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getRotationLockOrientation", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getRotationLockOrientation);
			}
		}

		static IntPtr id_getSDKVersion;
		/// <summary>
		/// A string, not an int, per its signature.
		/// </summary>
		public override string SDKVersion {
			[Register ("getSDKVersion", "()Ljava/lang/String;", "GetGetSDKVersionHandler")]
			get {
				if (id_getSDKVersion == IntPtr.Zero)
					id_getSDKVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getSDKVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSDKVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getScannerType;
		/// <summary>
		/// Read-only int. The per-index details come from GetScannerClass, GetScannerClassName and
		/// GetScannerName.
		/// </summary>
		public override int ScannerType {
			[Register ("getScannerType", "()I", "GetGetScannerTypeHandler")]
			get {
				if (id_getScannerType == IntPtr.Zero)
					id_getScannerType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getScannerType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getScannerType);
			}
		}

		static IntPtr id_getScreenBrightness;
		/// <summary>
		/// Read-only int. The write is SetScreenBrightness, which takes a boolean and an int.
		/// </summary>
		public override int ScreenBrightness {
			[Register ("getScreenBrightness", "()I", "GetGetScreenBrightnessHandler")]
			get {
				if (id_getScreenBrightness == IntPtr.Zero)
					id_getScreenBrightness = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getScreenBrightness", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getScreenBrightness);
			}
		}

		static IntPtr id_getScreenBrightnessMax;
		/// <summary>
		/// A separate JNI call from ScreenBrightness, so a brightness and a maximum read one after
		/// the other are two independent reads.
		/// </summary>
		public override int ScreenBrightnessMax {
			[Register ("getScreenBrightnessMax", "()I", "GetGetScreenBrightnessMaxHandler")]
			get {
				if (id_getScreenBrightnessMax == IntPtr.Zero)
					id_getScreenBrightnessMax = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getScreenBrightnessMax", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getScreenBrightnessMax);
			}
		}

		static IntPtr id_getScreenOffTimeout;
		/// <summary>
		/// Read-only int. SetScreenOffTimeout writes it and returns a Java boolean.
		/// </summary>
		public override int ScreenOffTimeout {
			[Register ("getScreenOffTimeout", "()I", "GetGetScreenOffTimeoutHandler")]
			get {
				if (id_getScreenOffTimeout == IntPtr.Zero)
					id_getScreenOffTimeout = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getScreenOffTimeout", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getScreenOffTimeout);
			}
		}

		static IntPtr id_getSendDeauthBeforeConnect;
		static IntPtr id_setSendDeauthBeforeConnect_Z;
		/// <summary>
		/// Read/write boolean bound to getSendDeauthBeforeConnect and setSendDeauthBeforeConnect.
		/// </summary>
		public override unsafe bool SendDeauthBeforeConnect {
			[Register ("getSendDeauthBeforeConnect", "()Z", "GetGetSendDeauthBeforeConnectHandler")]
			get {
				if (id_getSendDeauthBeforeConnect == IntPtr.Zero)
					id_getSendDeauthBeforeConnect = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getSendDeauthBeforeConnect", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getSendDeauthBeforeConnect);
			}
			[Register ("setSendDeauthBeforeConnect", "(Z)V", "GetSetSendDeauthBeforeConnect_ZHandler")]
			set {
				if (id_setSendDeauthBeforeConnect_Z == IntPtr.Zero)
					id_setSendDeauthBeforeConnect_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setSendDeauthBeforeConnect", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSendDeauthBeforeConnect_Z, __args);
			}
		}

		static IntPtr id_getSensorAccelerometerType;
		/// <summary>
		/// Read-only int from getSensorAccelerometerType.
		/// </summary>
		public override int SensorAccelerometerType {
			[Register ("getSensorAccelerometerType", "()I", "GetGetSensorAccelerometerTypeHandler")]
			get {
				if (id_getSensorAccelerometerType == IntPtr.Zero)
					id_getSensorAccelerometerType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getSensorAccelerometerType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getSensorAccelerometerType);
			}
		}

		static IntPtr id_getSensorCpuTemperatureType;
		/// <summary>
		/// Read-only int from getSensorCpuTemperatureType.
		/// </summary>
		public override int SensorCpuTemperatureType {
			[Register ("getSensorCpuTemperatureType", "()I", "GetGetSensorCpuTemperatureTypeHandler")]
			get {
				if (id_getSensorCpuTemperatureType == IntPtr.Zero)
					id_getSensorCpuTemperatureType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getSensorCpuTemperatureType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getSensorCpuTemperatureType);
			}
		}

		static IntPtr id_getSensorGyroscopeType;
		/// <summary>
		/// Read-only int from getSensorGyroscopeType.
		/// </summary>
		public override int SensorGyroscopeType {
			[Register ("getSensorGyroscopeType", "()I", "GetGetSensorGyroscopeTypeHandler")]
			get {
				if (id_getSensorGyroscopeType == IntPtr.Zero)
					id_getSensorGyroscopeType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getSensorGyroscopeType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getSensorGyroscopeType);
			}
		}

		static IntPtr id_getSensorLightType;
		/// <summary>
		/// Read-only int from getSensorLightType.
		/// </summary>
		public override int SensorLightType {
			[Register ("getSensorLightType", "()I", "GetGetSensorLightTypeHandler")]
			get {
				if (id_getSensorLightType == IntPtr.Zero)
					id_getSensorLightType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getSensorLightType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getSensorLightType);
			}
		}

		static IntPtr id_getSensorMagneticFieldType;
		/// <summary>
		/// Read-only int from getSensorMagneticFieldType.
		/// </summary>
		public override int SensorMagneticFieldType {
			[Register ("getSensorMagneticFieldType", "()I", "GetGetSensorMagneticFieldTypeHandler")]
			get {
				if (id_getSensorMagneticFieldType == IntPtr.Zero)
					id_getSensorMagneticFieldType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getSensorMagneticFieldType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getSensorMagneticFieldType);
			}
		}

		static IntPtr id_getSensorPressureType;
		/// <summary>
		/// Read-only int from getSensorPressureType.
		/// </summary>
		public override int SensorPressureType {
			[Register ("getSensorPressureType", "()I", "GetGetSensorPressureTypeHandler")]
			get {
				if (id_getSensorPressureType == IntPtr.Zero)
					id_getSensorPressureType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getSensorPressureType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getSensorPressureType);
			}
		}

		static IntPtr id_getSensorProximityType;
		/// <summary>
		/// Read-only int from getSensorProximityType.
		/// </summary>
		public override int SensorProximityType {
			[Register ("getSensorProximityType", "()I", "GetGetSensorProximityTypeHandler")]
			get {
				if (id_getSensorProximityType == IntPtr.Zero)
					id_getSensorProximityType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getSensorProximityType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getSensorProximityType);
			}
		}

		static IntPtr id_getSerialNumber;
		/// <summary>
		/// Read-only string from getSerialNumber.
		/// </summary>
		public override string SerialNumber {
			[Register ("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler")]
			get {
				if (id_getSerialNumber == IntPtr.Zero)
					id_getSerialNumber = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getSerialNumber", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSerialNumber), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getStyluspenMode;
		/// <summary>
		/// String read, while SetStyluspenMode takes a bool, so they are separate members.
		/// </summary>
		public override string StyluspenMode {
			[Register ("getStyluspenMode", "()Ljava/lang/String;", "GetGetStyluspenModeHandler")]
			get {
				if (id_getStyluspenMode == IntPtr.Zero)
					id_getStyluspenMode = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getStyluspenMode", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getStyluspenMode), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getTouchFirmwareVersion;
		/// <summary>
		/// Read-only string from getTouchFirmwareVersion.
		/// </summary>
		public override string TouchFirmwareVersion {
			[Register ("getTouchFirmwareVersion", "()Ljava/lang/String;", "GetGetTouchFirmwareVersionHandler")]
			get {
				if (id_getTouchFirmwareVersion == IntPtr.Zero)
					id_getTouchFirmwareVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getTouchFirmwareVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTouchFirmwareVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getTouchSensitivityValue;
		static IntPtr id_setTouchSensitivityValue_I;
		/// <summary>
		/// Read/write int. The setter forwards any int; this wrapper checks no range.
		/// </summary>
		public override unsafe int TouchSensitivityValue {
			[Register ("getTouchSensitivityValue", "()I", "GetGetTouchSensitivityValueHandler")]
			get {
				if (id_getTouchSensitivityValue == IntPtr.Zero)
					id_getTouchSensitivityValue = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getTouchSensitivityValue", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getTouchSensitivityValue);
			}
			[Register ("setTouchSensitivityValue", "(I)V", "GetSetTouchSensitivityValue_IHandler")]
			set {
				if (id_setTouchSensitivityValue_I == IntPtr.Zero)
					id_setTouchSensitivityValue_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setTouchSensitivityValue", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setTouchSensitivityValue_I, __args);
			}
		}

		static IntPtr id_getTouchType;
		/// <summary>
		/// Read-only int from getTouchType.
		/// </summary>
		public override int TouchType {
			[Register ("getTouchType", "()I", "GetGetTouchTypeHandler")]
			get {
				if (id_getTouchType == IntPtr.Zero)
					id_getTouchType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getTouchType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getTouchType);
			}
		}

		static IntPtr id_getUsbPriority;
		/// <summary>
		/// Read-only int. SetUsbPriority writes it with signature (I)Z.
		/// </summary>
		public override int UsbPriority {
			[Register ("getUsbPriority", "()I", "GetGetUsbPriorityHandler")]
			get {
				if (id_getUsbPriority == IntPtr.Zero)
					id_getUsbPriority = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getUsbPriority", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getUsbPriority);
			}
		}

		static IntPtr id_getVibrateIntensity;
		static IntPtr id_setVibrateIntensity_I;
		/// <summary>
		/// Read/write int bound to getVibrateIntensity and setVibrateIntensity; values pass through
		/// unchanged.
		/// </summary>
		public override unsafe int VibrateIntensity {
			[Register ("getVibrateIntensity", "()I", "GetGetVibrateIntensityHandler")]
			get {
				if (id_getVibrateIntensity == IntPtr.Zero)
					id_getVibrateIntensity = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getVibrateIntensity", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getVibrateIntensity);
			}
			[Register ("setVibrateIntensity", "(I)V", "GetSetVibrateIntensity_IHandler")]
			set {
				if (id_setVibrateIntensity_I == IntPtr.Zero)
					id_setVibrateIntensity_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setVibrateIntensity", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setVibrateIntensity_I, __args);
			}
		}

		static IntPtr id_getVibrateOnTouchEnabled;
		static IntPtr id_setVibrateOnTouchEnabled_Z;
		/// <summary>
		/// Read/write boolean bound to getVibrateOnTouchEnabled and setVibrateOnTouchEnabled.
		/// </summary>
		public override unsafe bool VibrateOnTouchEnabled {
			[Register ("getVibrateOnTouchEnabled", "()Z", "GetGetVibrateOnTouchEnabledHandler")]
			get {
				if (id_getVibrateOnTouchEnabled == IntPtr.Zero)
					id_getVibrateOnTouchEnabled = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getVibrateOnTouchEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getVibrateOnTouchEnabled);
			}
			[Register ("setVibrateOnTouchEnabled", "(Z)V", "GetSetVibrateOnTouchEnabled_ZHandler")]
			set {
				if (id_setVibrateOnTouchEnabled_Z == IntPtr.Zero)
					id_setVibrateOnTouchEnabled_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setVibrateOnTouchEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setVibrateOnTouchEnabled_Z, __args);
			}
		}

		static IntPtr id_getWLANPowerSaveMode;
		static IntPtr id_setWLANPowerSaveMode_Z;
		/// <summary>
		/// Read/write boolean bound to getWLANPowerSaveMode and setWLANPowerSaveMode.
		/// </summary>
		public override unsafe bool WLANPowerSaveMode {
			[Register ("getWLANPowerSaveMode", "()Z", "GetGetWLANPowerSaveModeHandler")]
			get {
				if (id_getWLANPowerSaveMode == IntPtr.Zero)
					id_getWLANPowerSaveMode = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getWLANPowerSaveMode", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getWLANPowerSaveMode);
			}
			[Register ("setWLANPowerSaveMode", "(Z)V", "GetSetWLANPowerSaveMode_ZHandler")]
			set {
				if (id_setWLANPowerSaveMode_Z == IntPtr.Zero)
					id_setWLANPowerSaveMode_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setWLANPowerSaveMode", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setWLANPowerSaveMode_Z, __args);
			}
		}

		static IntPtr id_getWiFiRadioPolicy;
		/// <summary>
		/// Read-only int. SetWiFiRadioPolicy is its (I)Z write method.
		/// </summary>
		public override int WiFiRadioPolicy {
			[Register ("getWiFiRadioPolicy", "()I", "GetGetWiFiRadioPolicyHandler")]
			get {
				if (id_getWiFiRadioPolicy == IntPtr.Zero)
					id_getWiFiRadioPolicy = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getWiFiRadioPolicy", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getWiFiRadioPolicy);
			}
		}

		static IntPtr id_getWifiApState;
		/// <summary>
		/// Int view of the access-point state, separate from the IsWifiApEnabled boolean. Both are
		/// independent Java calls.
		/// </summary>
		public override int WifiApState {
			[Register ("getWifiApState", "()I", "GetGetWifiApStateHandler")]
			get {
				if (id_getWifiApState == IntPtr.Zero)
					id_getWifiApState = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getWifiApState", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getWifiApState);
			}
		}

		static IntPtr id_getWifiConfigurationDataVersion;
		/// <summary>
		/// Read-only string from getWifiConfigurationDataVersion.
		/// </summary>
		public override string WifiConfigurationDataVersion {
			[Register ("getWifiConfigurationDataVersion", "()Ljava/lang/String;", "GetGetWifiConfigurationDataVersionHandler")]
			get {
				if (id_getWifiConfigurationDataVersion == IntPtr.Zero)
					id_getWifiConfigurationDataVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getWifiConfigurationDataVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getWifiConfigurationDataVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getWifiDriverVersion;
		/// <summary>
		/// Read-only string from getWifiDriverVersion.
		/// </summary>
		public override string WifiDriverVersion {
			[Register ("getWifiDriverVersion", "()Ljava/lang/String;", "GetGetWifiDriverVersionHandler")]
			get {
				if (id_getWifiDriverVersion == IntPtr.Zero)
					id_getWifiDriverVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getWifiDriverVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getWifiDriverVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getWifiFirmwareVersion;
		/// <summary>
		/// Read-only string from getWifiFirmwareVersion.
		/// </summary>
		public override string WifiFirmwareVersion {
			[Register ("getWifiFirmwareVersion", "()Ljava/lang/String;", "GetGetWifiFirmwareVersionHandler")]
			get {
				if (id_getWifiFirmwareVersion == IntPtr.Zero)
					id_getWifiFirmwareVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getWifiFirmwareVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getWifiFirmwareVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getWifiIpAddress;
		/// <summary>
		/// Returned as Java's string; no address parsing is done here.
		/// </summary>
		public override string WifiIpAddress {
			[Register ("getWifiIpAddress", "()Ljava/lang/String;", "GetGetWifiIpAddressHandler")]
			get {
				if (id_getWifiIpAddress == IntPtr.Zero)
					id_getWifiIpAddress = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getWifiIpAddress", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getWifiIpAddress), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getWifiMacAddress;
		/// <summary>
		/// Read-only string from getWifiMacAddress.
		/// </summary>
		public override string WifiMacAddress {
			[Register ("getWifiMacAddress", "()Ljava/lang/String;", "GetGetWifiMacAddressHandler")]
			get {
				if (id_getWifiMacAddress == IntPtr.Zero)
					id_getWifiMacAddress = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getWifiMacAddress", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getWifiMacAddress), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getWifiSleepPolicy;
		static IntPtr id_setWifiSleepPolicy_I;
		/// <summary>
		/// Read/write int bound to getWifiSleepPolicy and setWifiSleepPolicy.
		/// </summary>
		public override unsafe int WifiSleepPolicy {
			[Register ("getWifiSleepPolicy", "()I", "GetGetWifiSleepPolicyHandler")]
			get {
				if (id_getWifiSleepPolicy == IntPtr.Zero)
					id_getWifiSleepPolicy = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getWifiSleepPolicy", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getWifiSleepPolicy);
			}
			[Register ("setWifiSleepPolicy", "(I)V", "GetSetWifiSleepPolicy_IHandler")]
			set {
				if (id_setWifiSleepPolicy_I == IntPtr.Zero)
					id_setWifiSleepPolicy_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setWifiSleepPolicy", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setWifiSleepPolicy_I, __args);
			}
		}

		static IntPtr id_getWifiSsidsFromWhiteLists;
		/// <summary>
		/// Read-only. The list changes only through AddWifiSsidsToWhiteList,
		/// RemoveWifiSsidsFromWhiteList and ClearWifiSsidsFromWhiteList.
		/// </summary>
		public override global::System.Collections.Generic.IList<string> WifiSsidsFromWhiteLists {
			// The signature ()Ljava/util/List; carries no element type. Treating the elements as
			// strings is fixed by this wrapper, not checked by JNI.
			[Register ("getWifiSsidsFromWhiteLists", "()Ljava/util/List;", "GetGetWifiSsidsFromWhiteListsHandler")]
			get {
				if (id_getWifiSsidsFromWhiteLists == IntPtr.Zero)
					id_getWifiSsidsFromWhiteLists = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getWifiSsidsFromWhiteLists", "()Ljava/util/List;");
				// FromJniHandle wraps the returned java.util.List reference as an IList<string>
				// and takes over the local reference because of TransferLocalRef.
				return JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getWifiSsidsFromWhiteLists), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getWifiState;
		/// <summary>
		/// Read-only int from getWifiState.
		/// </summary>
		public override int WifiState {
			[Register ("getWifiState", "()I", "GetGetWifiStateHandler")]
			get {
				if (id_getWifiState == IntPtr.Zero)
					id_getWifiState = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getWifiState", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getWifiState);
			}
		}

		static IntPtr id_getWifiStatus;
		/// <summary>
		/// Read-only int from getWifiStatus, a separate Java method from getWifiState.
		/// </summary>
		public override int WifiStatus {
			[Register ("getWifiStatus", "()I", "GetGetWifiStatusHandler")]
			get {
				if (id_getWifiStatus == IntPtr.Zero)
					id_getWifiStatus = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getWifiStatus", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getWifiStatus);
			}
		}

		static IntPtr id_getWifiType;
		/// <summary>
		/// Read-only int from getWifiType.
		/// </summary>
		public override int WifiType {
			[Register ("getWifiType", "()I", "GetGetWifiTypeHandler")]
			get {
				if (id_getWifiType == IntPtr.Zero)
					id_getWifiType = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getWifiType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getWifiType);
			}
		}

		static IntPtr id_getXloaderImageVersion;
		/// <summary>
		/// Read-only string from getXloaderImageVersion.
		/// </summary>
		public override string XloaderImageVersion {
			[Register ("getXloaderImageVersion", "()Ljava/lang/String;", "GetGetXloaderImageVersionHandler")]
			get {
				if (id_getXloaderImageVersion == IntPtr.Zero)
					id_getXloaderImageVersion = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getXloaderImageVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getXloaderImageVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_addWifiSsidsToWhiteList_Ljava_util_List_;
		/// <summary>
		/// Signature (Ljava/util/List;)Z: a Java List in, a boolean out.
		/// </summary>
		[Register ("addWifiSsidsToWhiteList", "(Ljava/util/List;)Z", "GetAddWifiSsidsToWhiteList_Ljava_util_List_Handler")]
		public override unsafe bool AddWifiSsidsToWhiteList (global::System.Collections.Generic.IList<string> p0)
		{
			if (id_addWifiSsidsToWhiteList_Ljava_util_List_ == IntPtr.Zero)
				id_addWifiSsidsToWhiteList_Ljava_util_List_ = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "addWifiSsidsToWhiteList", "(Ljava/util/List;)Z");
			// ToLocalJniHandle converts the managed list into a java.util.List local reference,
			// which this method owns and must delete.
			IntPtr native_p0 = JavaList<string>.ToLocalJniHandle (p0);
			// The result is held in a local so the finally block can release the list reference
			// before the value is returned.
			bool __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Java's boolean is returned as given; this wrapper does not interpret it.
				__ret = JNIEnv.CallBooleanMethod (Handle, id_addWifiSsidsToWhiteList_Ljava_util_List_, __args);
			} finally {
				// Deleted whether or not the call threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// Keeps p0 reachable until the Java call and the cleanup are finished, so the
			// collector cannot reclaim the managed list while its Java form is still in use.
			GC.KeepAlive (p0);
			return __ret;
		}

		static IntPtr id_adjustStreamVolume_III;
		[Register ("adjustStreamVolume", "(III)V", "GetAdjustStreamVolume_IIIHandler")]
		public override unsafe void AdjustStreamVolume (int p0, int p1, int p2)
		{
			if (id_adjustStreamVolume_III == IntPtr.Zero)
				id_adjustStreamVolume_III = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "adjustStreamVolume", "(III)V");
			// Three slots for (III)V, filled in parameter order: p0 goes to the first Java int and
			// p2 to the third. All three share a type, so swapping two would change meaning
			// without any error.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_adjustStreamVolume_III, __args);
		}

		static IntPtr id_areAllRotationsAllowed;
		/// <summary>
		/// A method, not a property, though it takes no arguments. Each invocation makes one ()Z
		/// call.
		/// </summary>
		[Register ("areAllRotationsAllowed", "()Z", "GetAreAllRotationsAllowedHandler")]
		public override bool AreAllRotationsAllowed ()
		{
			if (id_areAllRotationsAllowed == IntPtr.Zero)
				id_areAllRotationsAllowed = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "areAllRotationsAllowed", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_areAllRotationsAllowed);
		}

		static IntPtr id_clearWifiSsidsFromWhiteList;
		/// <summary>
		/// No argument and so no buffer; the Java boolean is returned unchanged.
		/// </summary>
		[Register ("clearWifiSsidsFromWhiteList", "()Z", "GetClearWifiSsidsFromWhiteListHandler")]
		public override bool ClearWifiSsidsFromWhiteList ()
		{
			if (id_clearWifiSsidsFromWhiteList == IntPtr.Zero)
				id_clearWifiSsidsFromWhiteList = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "clearWifiSsidsFromWhiteList", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_clearWifiSsidsFromWhiteList);
		}

		static IntPtr id_deletePackage_Ljava_lang_String_I;
		/// <summary>
		/// Signature (Ljava/lang/String;I)V: a string and an int in, nothing out.
		/// </summary>
		[Register ("deletePackage", "(Ljava/lang/String;I)V", "GetDeletePackage_Ljava_lang_String_IHandler")]
		public override unsafe void DeletePackage (string p0, int p1)
		{
			if (id_deletePackage_Ljava_lang_String_I == IntPtr.Zero)
				id_deletePackage_Ljava_lang_String_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "deletePackage", "(Ljava/lang/String;I)V");
			// Only the string needs a Java object; the int goes straight into its slot.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Slot 0 holds the String reference and slot 1 the int, matching the signature
				// from left to right.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_deletePackage_Ljava_lang_String_I, __args);
			} finally {
				// Released after the call, even on failure.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_get24GHzChannelList;
		[Register ("get24GHzChannelList", "()[I", "GetGet24GHzChannelListHandler")]
		public override int[] Get24GHzChannelList ()
		{
			if (id_get24GHzChannelList == IntPtr.Zero)
				id_get24GHzChannelList = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "get24GHzChannelList", "()[I");
			// GetArray reads the returned Java array as element type int and releases the local
			// reference per TransferLocalRef. The cast is needed because GetArray is typed as a
			// general System.Array.
			return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_get24GHzChannelList), JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		static IntPtr id_get5GHzChannelList;
		[Register ("get5GHzChannelList", "()[I", "GetGet5GHzChannelListHandler")]
		public override int[] Get5GHzChannelList ()
		{
			if (id_get5GHzChannelList == IntPtr.Zero)
				id_get5GHzChannelList = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "get5GHzChannelList", "()[I");
			// Same conversion as Get24GHzChannelList, applied to the result of get5GHzChannelList.
			return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_get5GHzChannelList), JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		static IntPtr id_getCameraFirmwareVersion_Ljava_lang_String_;
		/// <summary>
		/// String in and string out, so two Java references are involved: one created here and one
		/// returned by Java.
		/// </summary>
		[Register ("getCameraFirmwareVersion", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetCameraFirmwareVersion_Ljava_lang_String_Handler")]
		public override unsafe string GetCameraFirmwareVersion (string p0)
		{
			if (id_getCameraFirmwareVersion_Ljava_lang_String_ == IntPtr.Zero)
				id_getCameraFirmwareVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getCameraFirmwareVersion", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The return expression is evaluated before finally runs. The result string is
				// converted first, and the argument string is deleted afterwards.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCameraFirmwareVersion_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_getCustomerMfgData;
		/// <summary>
		/// Signature ()[B, where [B is a Java byte array.
		/// </summary>
		[Register ("getCustomerMfgData", "()[B", "GetGetCustomerMfgDataHandler")]
		public override byte[] GetCustomerMfgData ()
		{
			if (id_getCustomerMfgData == IntPtr.Zero)
				id_getCustomerMfgData = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getCustomerMfgData", "()[B");
			// Java bytes are signed and C# byte is unsigned, so the same bits read differently: a
			// Java value of -1 arrives as 255.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getCustomerMfgData), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static IntPtr id_getEnabledOtherSounds_I;
		/// <summary>
		/// Signature (I)I: the int argument goes into one slot and the int result comes back
		/// unchanged.
		/// </summary>
		[Register ("getEnabledOtherSounds", "(I)I", "GetGetEnabledOtherSounds_IHandler")]
		public override unsafe int GetEnabledOtherSounds (int p0)
		{
			if (id_getEnabledOtherSounds_I == IntPtr.Zero)
				id_getEnabledOtherSounds_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getEnabledOtherSounds", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_getEnabledOtherSounds_I, __args);
		}

		static IntPtr id_getLastAudibleStreamVolume_I;
		/// <summary>
		/// Int in, int out, with one stack slot and no local references to release.
		/// </summary>
		[Register ("getLastAudibleStreamVolume", "(I)I", "GetGetLastAudibleStreamVolume_IHandler")]
		public override unsafe int GetLastAudibleStreamVolume (int p0)
		{
			if (id_getLastAudibleStreamVolume_I == IntPtr.Zero)
				id_getLastAudibleStreamVolume_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getLastAudibleStreamVolume", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_getLastAudibleStreamVolume_I, __args);
		}

		static IntPtr id_getModuleName_I;
		/// <summary>
		/// Int in, string out. Nothing is created before the call, so no try/finally is needed, and
		/// the returned reference is released through TransferLocalRef.
		/// </summary>
		[Register ("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler")]
		public override unsafe string GetModuleName (int p0)
		{
			if (id_getModuleName_I == IntPtr.Zero)
				id_getModuleName_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getModuleName", "(I)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getModuleName_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getRfidSamInfo_I;
		/// <summary>
		/// Same int-in, string-out marshaling as GetModuleName.
		/// </summary>
		[Register ("getRfidSamInfo", "(I)Ljava/lang/String;", "GetGetRfidSamInfo_IHandler")]
		public override unsafe string GetRfidSamInfo (int p0)
		{
			if (id_getRfidSamInfo_I == IntPtr.Zero)
				id_getRfidSamInfo_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getRfidSamInfo", "(I)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRfidSamInfo_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getScannerClass_I;
		/// <summary>
		/// Int in, int out. It is a separate Java call from GetScannerClassName, even for the same
		/// p0.
		/// </summary>
		[Register ("getScannerClass", "(I)I", "GetGetScannerClass_IHandler")]
		public override unsafe int GetScannerClass (int p0)
		{
			if (id_getScannerClass_I == IntPtr.Zero)
				id_getScannerClass_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getScannerClass", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_getScannerClass_I, __args);
		}

		static IntPtr id_getScannerClassName_I;
		/// <summary>
		/// Int in, string out; the returned reference is released by GetString.
		/// </summary>
		[Register ("getScannerClassName", "(I)Ljava/lang/String;", "GetGetScannerClassName_IHandler")]
		public override unsafe string GetScannerClassName (int p0)
		{
			if (id_getScannerClassName_I == IntPtr.Zero)
				id_getScannerClassName_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getScannerClassName", "(I)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getScannerClassName_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getScannerName_I;
		/// <summary>
		/// Int in, string out, bound to getScannerName.
		/// </summary>
		[Register ("getScannerName", "(I)Ljava/lang/String;", "GetGetScannerName_IHandler")]
		public override unsafe string GetScannerName (int p0)
		{
			if (id_getScannerName_I == IntPtr.Zero)
				id_getScannerName_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getScannerName", "(I)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getScannerName_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getStreamMaxVolume_I;
		/// <summary>
		/// Int in, int out, bound to getStreamMaxVolume.
		/// </summary>
		[Register ("getStreamMaxVolume", "(I)I", "GetGetStreamMaxVolume_IHandler")]
		public override unsafe int GetStreamMaxVolume (int p0)
		{
			if (id_getStreamMaxVolume_I == IntPtr.Zero)
				id_getStreamMaxVolume_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getStreamMaxVolume", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_getStreamMaxVolume_I, __args);
		}

		static IntPtr id_getStreamVolume_I;
		/// <summary>
		/// Int in, int out. It is read independently of GetStreamMaxVolume, so the two values are
		/// not taken together.
		/// </summary>
		[Register ("getStreamVolume", "(I)I", "GetGetStreamVolume_IHandler")]
		public override unsafe int GetStreamVolume (int p0)
		{
			if (id_getStreamVolume_I == IntPtr.Zero)
				id_getStreamVolume_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "getStreamVolume", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_getStreamVolume_I, __args);
		}

		static IntPtr id_hasUserRestriction_Ljava_lang_String_;
		/// <summary>
		/// Signature (Ljava/lang/String;)Z. The string argument needs the create-and-delete
		/// pattern, and the boolean returns straight out of the try block.
		/// </summary>
		[Register ("hasUserRestriction", "(Ljava/lang/String;)Z", "GetHasUserRestriction_Ljava_lang_String_Handler")]
		public override unsafe bool HasUserRestriction (string p0)
		{
			if (id_hasUserRestriction_Ljava_lang_String_ == IntPtr.Zero)
				id_hasUserRestriction_Ljava_lang_String_ = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "hasUserRestriction", "(Ljava/lang/String;)Z");
			// The local reference is created before the try, so the finally clause only runs once
			// it exists.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return JNIEnv.CallBooleanMethod (Handle, id_hasUserRestriction_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_isApplicationHidden_Ljava_lang_String_;
		/// <summary>
		/// String in, boolean out, with the same cleanup as HasUserRestriction.
		/// </summary>
		[Register ("isApplicationHidden", "(Ljava/lang/String;)Z", "GetIsApplicationHidden_Ljava_lang_String_Handler")]
		public override unsafe bool IsApplicationHidden (string p0)
		{
			if (id_isApplicationHidden_Ljava_lang_String_ == IntPtr.Zero)
				id_isApplicationHidden_Ljava_lang_String_ = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isApplicationHidden", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return JNIEnv.CallBooleanMethod (Handle, id_isApplicationHidden_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_isStreamAffectedByRingerMode_I;
		/// <summary>
		/// Int in, boolean out, with nothing to clean up.
		/// </summary>
		[Register ("isStreamAffectedByRingerMode", "(I)Z", "GetIsStreamAffectedByRingerMode_IHandler")]
		public override unsafe bool IsStreamAffectedByRingerMode (int p0)
		{
			if (id_isStreamAffectedByRingerMode_I == IntPtr.Zero)
				id_isStreamAffectedByRingerMode_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isStreamAffectedByRingerMode", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_isStreamAffectedByRingerMode_I, __args);
		}

		static IntPtr id_isStreamMute_I;
		/// <summary>
		/// Int in, boolean out, bound to isStreamMute.
		/// </summary>
		[Register ("isStreamMute", "(I)Z", "GetIsStreamMute_IHandler")]
		public override unsafe bool IsStreamMute (int p0)
		{
			if (id_isStreamMute_I == IntPtr.Zero)
				id_isStreamMute_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isStreamMute", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_isStreamMute_I, __args);
		}

		static IntPtr id_isUninstallBlocked_Ljava_lang_String_;
		/// <summary>
		/// String in, boolean out. The argument reference is deleted after the call returns.
		/// </summary>
		[Register ("isUninstallBlocked", "(Ljava/lang/String;)Z", "GetIsUninstallBlocked_Ljava_lang_String_Handler")]
		public override unsafe bool IsUninstallBlocked (string p0)
		{
			if (id_isUninstallBlocked_Ljava_lang_String_ == IntPtr.Zero)
				id_isUninstallBlocked_Ljava_lang_String_ = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "isUninstallBlocked", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return JNIEnv.CallBooleanMethod (Handle, id_isUninstallBlocked_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_lockNow_Z;
		/// <summary>
		/// Signature (Z)V: one boolean and no result.
		/// </summary>
		[Register ("lockNow", "(Z)V", "GetLockNow_ZHandler")]
		public override unsafe void LockNow (bool p0)
		{
			if (id_lockNow_Z == IntPtr.Zero)
				id_lockNow_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "lockNow", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_lockNow_Z, __args);
		}

		static IntPtr id_reboot_ZLjava_lang_String_Z;
		/// <summary>
		/// Signature (ZLjava/lang/String;Z)V: a boolean, a String and a boolean, in that order.
		/// </summary>
		[Register ("reboot", "(ZLjava/lang/String;Z)V", "GetReboot_ZLjava_lang_String_ZHandler")]
		public override unsafe void Reboot (bool p0, string p1, bool p2)
		{
			if (id_reboot_ZLjava_lang_String_Z == IntPtr.Zero)
				id_reboot_ZLjava_lang_String_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "reboot", "(ZLjava/lang/String;Z)V");
			// Only the middle argument needs conversion; the two booleans go straight into slots.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Three slots: slot 0 holds p0, slot 1 the String reference and slot 2 p2.
				// Swapping p0 and p2 compiles and runs, but passes each value to the other Java
				// parameter.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (Handle, id_reboot_ZLjava_lang_String_Z, __args);
			} finally {
				// Only the string reference is released, since the booleans create no references.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_removeWifiSsidsFromWhiteList_Ljava_util_List_;
		/// <summary>
		/// Same marshaling as AddWifiSsidsToWhiteList, including the KeepAlive on p0; only the Java
		/// method differs.
		/// </summary>
		[Register ("removeWifiSsidsFromWhiteList", "(Ljava/util/List;)Z", "GetRemoveWifiSsidsFromWhiteList_Ljava_util_List_Handler")]
		public override unsafe bool RemoveWifiSsidsFromWhiteList (global::System.Collections.Generic.IList<string> p0)
		{
			if (id_removeWifiSsidsFromWhiteList_Ljava_util_List_ == IntPtr.Zero)
				id_removeWifiSsidsFromWhiteList_Ljava_util_List_ = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "removeWifiSsidsFromWhiteList", "(Ljava/util/List;)Z");
			IntPtr native_p0 = JavaList<string>.ToLocalJniHandle (p0);
			bool __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				__ret = JNIEnv.CallBooleanMethod (Handle, id_removeWifiSsidsFromWhiteList_Ljava_util_List_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
			GC.KeepAlive (p0);
			return __ret;
		}

		static IntPtr id_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_;
		/// <summary>
		/// Signature (Landroid/net/wifi/WifiConfiguration;)V: one Android object in, nothing out.
		/// </summary>
		[Register ("saveWifiConfig", "(Landroid/net/wifi/WifiConfiguration;)V", "GetSaveWifiConfig_Landroid_net_wifi_WifiConfiguration_Handler")]
		public override unsafe void SaveWifiConfig (global::Android.Net.Wifi.WifiConfiguration p0)
		{
			if (id_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_ == IntPtr.Zero)
				id_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_ = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "saveWifiConfig", "(Landroid/net/wifi/WifiConfiguration;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue built from the managed WifiConfiguration carries its existing Java reference.
			// No new local reference is created, so there is nothing to delete afterwards.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_, __args);
			// Keeps the WifiConfiguration wrapper alive until the call has returned, so the
			// reference it supplied stays valid throughout the call.
			GC.KeepAlive (p0);
		}

		static IntPtr id_set24GHzChannelList_arrayI;
		/// <summary>
		/// Signature ([I)Z: a Java int array in, a boolean out.
		/// </summary>
		[Register ("set24GHzChannelList", "([I)Z", "GetSet24GHzChannelList_arrayIHandler")]
		public override unsafe bool Set24GHzChannelList (int[] p0)
		{
			if (id_set24GHzChannelList_arrayI == IntPtr.Zero)
				id_set24GHzChannelList_arrayI = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "set24GHzChannelList", "([I)Z");
			// NewArray creates a Java int[] local reference holding p0's values.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			bool __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				__ret = JNIEnv.CallBooleanMethod (Handle, id_set24GHzChannelList_arrayI, __args);
			} finally {
				// Copy-back and deletion both sit behind the null check.
				if (p0 != null) {
					// Copies the Java array back into p0, so writes the Java method made show up
					// in the caller's array. With p0 = {1, 2, 3}, if Java set its second element
					// to 5, the caller sees {1, 5, 3}.
					JNIEnv.CopyArray (native_p0, p0);
					// Deleted after the copy, because the copy reads through this reference.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			// Keeps p0 reachable until after the copy-back and the return.
			GC.KeepAlive (p0);
			return __ret;
		}

		static IntPtr id_set5GHzChannelList_arrayI;
		[Register ("set5GHzChannelList", "([I)Z", "GetSet5GHzChannelList_arrayIHandler")]
		public override unsafe bool Set5GHzChannelList (int[] p0)
		{
			if (id_set5GHzChannelList_arrayI == IntPtr.Zero)
				id_set5GHzChannelList_arrayI = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "set5GHzChannelList", "([I)Z");
			// Same array-in and copy-back sequence as Set24GHzChannelList, bound to
			// set5GHzChannelList.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			bool __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				__ret = JNIEnv.CallBooleanMethod (Handle, id_set5GHzChannelList_arrayI, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			GC.KeepAlive (p0);
			return __ret;
		}

		static IntPtr id_setApplicationEnabledSetting_Ljava_lang_String_I;
		/// <summary>
		/// Signature (Ljava/lang/String;I)V: a string and an int in, nothing out.
		/// </summary>
		[Register ("setApplicationEnabledSetting", "(Ljava/lang/String;I)V", "GetSetApplicationEnabledSetting_Ljava_lang_String_IHandler")]
		public override unsafe void SetApplicationEnabledSetting (string p0, int p1)
		{
			if (id_setApplicationEnabledSetting_Ljava_lang_String_I == IntPtr.Zero)
				id_setApplicationEnabledSetting_Ljava_lang_String_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setApplicationEnabledSetting", "(Ljava/lang/String;I)V");
			// The string reference is created before the try and released in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_setApplicationEnabledSetting_Ljava_lang_String_I, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_setApplicationHidden_Ljava_lang_String_Z;
		/// <summary>
		/// Signature (Ljava/lang/String;Z)Z: a string and a boolean in, a boolean out.
		/// </summary>
		[Register ("setApplicationHidden", "(Ljava/lang/String;Z)Z", "GetSetApplicationHidden_Ljava_lang_String_ZHandler")]
		public override unsafe bool SetApplicationHidden (string p0, bool p1)
		{
			if (id_setApplicationHidden_Ljava_lang_String_Z == IntPtr.Zero)
				id_setApplicationHidden_Ljava_lang_String_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setApplicationHidden", "(Ljava/lang/String;Z)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// The boolean result is computed before finally deletes the string reference.
				return JNIEnv.CallBooleanMethod (Handle, id_setApplicationHidden_Ljava_lang_String_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_setCountryCode_Ljava_lang_String_Z;
		/// <summary>
		/// The write side of the read-only CountryCode property. It also takes a boolean in slot 1,
		/// per (Ljava/lang/String;Z)V.
		/// </summary>
		[Register ("setCountryCode", "(Ljava/lang/String;Z)V", "GetSetCountryCode_Ljava_lang_String_ZHandler")]
		public override unsafe void SetCountryCode (string p0, bool p1)
		{
			if (id_setCountryCode_Ljava_lang_String_Z == IntPtr.Zero)
				id_setCountryCode_Ljava_lang_String_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setCountryCode", "(Ljava/lang/String;Z)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_setCountryCode_Ljava_lang_String_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_setCustomerMfgData_arrayB;
		/// <summary>
		/// Signature ([B)Z: a byte array in, a boolean out. It pairs with GetCustomerMfgData.
		/// </summary>
		[Register ("setCustomerMfgData", "([B)Z", "GetSetCustomerMfgData_arrayBHandler")]
		public override unsafe bool SetCustomerMfgData (byte[] p0)
		{
			if (id_setCustomerMfgData_arrayB == IntPtr.Zero)
				id_setCustomerMfgData_arrayB = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setCustomerMfgData", "([B)Z");
			// Creates a Java byte[] local reference holding p0's bytes. A C# value of 255 reaches
			// Java as -1, since Java bytes are signed.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			bool __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				__ret = JNIEnv.CallBooleanMethod (Handle, id_setCustomerMfgData_arrayB, __args);
			} finally {
				if (p0 != null) {
					// Copies any changes Java made to the array back into p0 before the reference
					// is deleted.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			// Keeps p0 reachable until the copy-back is done.
			GC.KeepAlive (p0);
			return __ret;
		}

		static IntPtr id_setCustomerMfgStringData_Ljava_lang_String_;
		/// <summary>
		/// String counterpart to SetCustomerMfgData; it pairs with the CustomerMfgStringData
		/// property.
		/// </summary>
		[Register ("setCustomerMfgStringData", "(Ljava/lang/String;)Z", "GetSetCustomerMfgStringData_Ljava_lang_String_Handler")]
		public override unsafe bool SetCustomerMfgStringData (string p0)
		{
			if (id_setCustomerMfgStringData_Ljava_lang_String_ == IntPtr.Zero)
				id_setCustomerMfgStringData_Ljava_lang_String_ = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setCustomerMfgStringData", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return JNIEnv.CallBooleanMethod (Handle, id_setCustomerMfgStringData_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_setDataEnabled_Z;
		/// <summary>
		/// Signature (Z)V. There is no property pair for this value in this class.
		/// </summary>
		[Register ("setDataEnabled", "(Z)V", "GetSetDataEnabled_ZHandler")]
		public override unsafe void SetDataEnabled (bool p0)
		{
			if (id_setDataEnabled_Z == IntPtr.Zero)
				id_setDataEnabled_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setDataEnabled", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setDataEnabled_Z, __args);
		}

		static IntPtr id_setEnabledOtherSounds_II;
		/// <summary>
		/// Signature (II)V. p0 is the first Java int and p1 the second; it pairs with
		/// GetEnabledOtherSounds, which takes one int.
		/// </summary>
		[Register ("setEnabledOtherSounds", "(II)V", "GetSetEnabledOtherSounds_IIHandler")]
		public override unsafe void SetEnabledOtherSounds (int p0, int p1)
		{
			if (id_setEnabledOtherSounds_II == IntPtr.Zero)
				id_setEnabledOtherSounds_II = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setEnabledOtherSounds", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_setEnabledOtherSounds_II, __args);
		}

		static IntPtr id_setExpansion3p3vPower_Z;
		/// <summary>
		/// Takes a bool although the Expansion3p3vPower property returns a string.
		/// </summary>
		[Register ("setExpansion3p3vPower", "(Z)V", "GetSetExpansion3p3vPower_ZHandler")]
		public override unsafe void SetExpansion3p3vPower (bool p0)
		{
			if (id_setExpansion3p3vPower_Z == IntPtr.Zero)
				id_setExpansion3p3vPower_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setExpansion3p3vPower", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setExpansion3p3vPower_Z, __args);
		}

		static IntPtr id_setExpansion5vPower_Z;
		/// <summary>
		/// Takes a bool, while Expansion5vPower reads back a string.
		/// </summary>
		[Register ("setExpansion5vPower", "(Z)V", "GetSetExpansion5vPower_ZHandler")]
		public override unsafe void SetExpansion5vPower (bool p0)
		{
			if (id_setExpansion5vPower_Z == IntPtr.Zero)
				id_setExpansion5vPower_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setExpansion5vPower", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setExpansion5vPower_Z, __args);
		}

		static IntPtr id_setExpansionGpio_Z;
		/// <summary>
		/// Takes a bool, while ExpansionGpio reads back a string.
		/// </summary>
		[Register ("setExpansionGpio", "(Z)V", "GetSetExpansionGpio_ZHandler")]
		public override unsafe void SetExpansionGpio (bool p0)
		{
			if (id_setExpansionGpio_Z == IntPtr.Zero)
				id_setExpansionGpio_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setExpansionGpio", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setExpansionGpio_Z, __args);
		}

		static IntPtr id_setGpsAlwaysOff_Z;
		/// <summary>
		/// An independent Java call. This wrapper does nothing to keep SetGpsAlwaysOff and
		/// SetGpsAlwaysOn consistent with each other.
		/// </summary>
		[Register ("setGpsAlwaysOff", "(Z)V", "GetSetGpsAlwaysOff_ZHandler")]
		public override unsafe void SetGpsAlwaysOff (bool p0)
		{
			if (id_setGpsAlwaysOff_Z == IntPtr.Zero)
				id_setGpsAlwaysOff_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setGpsAlwaysOff", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setGpsAlwaysOff_Z, __args);
		}

		static IntPtr id_setGpsAlwaysOn_Z;
		/// <summary>
		/// One boolean to setGpsAlwaysOn, with a void result.
		/// </summary>
		[Register ("setGpsAlwaysOn", "(Z)V", "GetSetGpsAlwaysOn_ZHandler")]
		public override unsafe void SetGpsAlwaysOn (bool p0)
		{
			if (id_setGpsAlwaysOn_Z == IntPtr.Zero)
				id_setGpsAlwaysOn_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setGpsAlwaysOn", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setGpsAlwaysOn_Z, __args);
		}

		static IntPtr id_setGpsPower_Z;
		/// <summary>
		/// Takes a bool, while the GpsPower property returns a string.
		/// </summary>
		[Register ("setGpsPower", "(Z)V", "GetSetGpsPower_ZHandler")]
		public override unsafe void SetGpsPower (bool p0)
		{
			if (id_setGpsPower_Z == IntPtr.Zero)
				id_setGpsPower_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setGpsPower", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setGpsPower_Z, __args);
		}

		static IntPtr id_setHostname_Ljava_lang_String_;
		/// <summary>
		/// The write side of Hostname. It returns Java's boolean after the argument string is
		/// released.
		/// </summary>
		[Register ("setHostname", "(Ljava/lang/String;)Z", "GetSetHostname_Ljava_lang_String_Handler")]
		public override unsafe bool SetHostname (string p0)
		{
			if (id_setHostname_Ljava_lang_String_ == IntPtr.Zero)
				id_setHostname_Ljava_lang_String_ = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setHostname", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return JNIEnv.CallBooleanMethod (Handle, id_setHostname_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_setJeitaTestMode_I;
		/// <summary>
		/// Signature (I)Z: the write side of JeitaTestMode, returning a boolean.
		/// </summary>
		[Register ("setJeitaTestMode", "(I)Z", "GetSetJeitaTestMode_IHandler")]
		public override unsafe bool SetJeitaTestMode (int p0)
		{
			if (id_setJeitaTestMode_I == IntPtr.Zero)
				id_setJeitaTestMode_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setJeitaTestMode", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setJeitaTestMode_I, __args);
		}

		static IntPtr id_setMockLocationApp_Ljava_lang_String_;
		/// <summary>
		/// String in, boolean out; it pairs with the MockLocationApp property.
		/// </summary>
		[Register ("setMockLocationApp", "(Ljava/lang/String;)Z", "GetSetMockLocationApp_Ljava_lang_String_Handler")]
		public override unsafe bool SetMockLocationApp (string p0)
		{
			if (id_setMockLocationApp_Ljava_lang_String_ == IntPtr.Zero)
				id_setMockLocationApp_Ljava_lang_String_ = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setMockLocationApp", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return JNIEnv.CallBooleanMethod (Handle, id_setMockLocationApp_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_setNfcEnabled_Z;
		/// <summary>
		/// Signature (Z)I: a boolean in, an int out. It pairs with the int-typed NfcEnabled
		/// property.
		/// </summary>
		[Register ("setNfcEnabled", "(Z)I", "GetSetNfcEnabled_ZHandler")]
		public override unsafe int SetNfcEnabled (bool p0)
		{
			if (id_setNfcEnabled_Z == IntPtr.Zero)
				id_setNfcEnabled_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setNfcEnabled", "(Z)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod (Handle, id_setNfcEnabled_Z, __args);
		}

		static IntPtr id_setNonMarketAppsAllowed_Z;
		/// <summary>
		/// Signature (Z)Z. It is bound to a different Java method from the
		/// NonMarketAppsAllowedOption setter.
		/// </summary>
		[Register ("setNonMarketAppsAllowed", "(Z)Z", "GetSetNonMarketAppsAllowed_ZHandler")]
		public override unsafe bool SetNonMarketAppsAllowed (bool p0)
		{
			if (id_setNonMarketAppsAllowed_Z == IntPtr.Zero)
				id_setNonMarketAppsAllowed_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setNonMarketAppsAllowed", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setNonMarketAppsAllowed_Z, __args);
		}

		static IntPtr id_setPowerSaveModeJEITA_Z;
		/// <summary>
		/// Signature (Z)Z: the write side of the read-only PowerSaveModeJEITA property.
		/// </summary>
		[Register ("setPowerSaveModeJEITA", "(Z)Z", "GetSetPowerSaveModeJEITA_ZHandler")]
		public override unsafe bool SetPowerSaveModeJEITA (bool p0)
		{
			if (id_setPowerSaveModeJEITA_Z == IntPtr.Zero)
				id_setPowerSaveModeJEITA_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setPowerSaveModeJEITA", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setPowerSaveModeJEITA_Z, __args);
		}

		static IntPtr id_setReconnectionInterval_I;
		/// <summary>
		/// Signature (I)Z: the write side of ReconnectionInterval.
		/// </summary>
		[Register ("setReconnectionInterval", "(I)Z", "GetSetReconnectionInterval_IHandler")]
		public override unsafe bool SetReconnectionInterval (int p0)
		{
			if (id_setReconnectionInterval_I == IntPtr.Zero)
				id_setReconnectionInterval_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setReconnectionInterval", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setReconnectionInterval_I, __args);
		}

		static IntPtr id_setRestrictedMtp_Z;
		/// <summary>
		/// Signature (Z)Z: the write side of IsRestrictedMtp.
		/// </summary>
		[Register ("setRestrictedMtp", "(Z)Z", "GetSetRestrictedMtp_ZHandler")]
		public override unsafe bool SetRestrictedMtp (bool p0)
		{
			if (id_setRestrictedMtp_Z == IntPtr.Zero)
				id_setRestrictedMtp_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setRestrictedMtp", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setRestrictedMtp_Z, __args);
		}

		static IntPtr id_setRotationLock_Z;
		/// <summary>
		/// Signature (Z)V, so no result. It pairs with IsRotationLocked.
		/// </summary>
		[Register ("setRotationLock", "(Z)V", "GetSetRotationLock_ZHandler")]
		public override unsafe void SetRotationLock (bool p0)
		{
			if (id_setRotationLock_Z == IntPtr.Zero)
				id_setRotationLock_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setRotationLock", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setRotationLock_Z, __args);
		}

		static IntPtr id_setScreenBrightness_ZI;
		/// <summary>
		/// Signature (ZI)V: slot 0 holds the boolean and slot 1 the int. It pairs with the
		/// read-only ScreenBrightness.
		/// </summary>
		[Register ("setScreenBrightness", "(ZI)V", "GetSetScreenBrightness_ZIHandler")]
		public override unsafe void SetScreenBrightness (bool p0, int p1)
		{
			if (id_setScreenBrightness_ZI == IntPtr.Zero)
				id_setScreenBrightness_ZI = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setScreenBrightness", "(ZI)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_setScreenBrightness_ZI, __args);
		}

		static IntPtr id_setScreenOffTimeout_I;
		/// <summary>
		/// Signature (I)Z: the write side of ScreenOffTimeout.
		/// </summary>
		[Register ("setScreenOffTimeout", "(I)Z", "GetSetScreenOffTimeout_IHandler")]
		public override unsafe bool SetScreenOffTimeout (int p0)
		{
			if (id_setScreenOffTimeout_I == IntPtr.Zero)
				id_setScreenOffTimeout_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setScreenOffTimeout", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setScreenOffTimeout_I, __args);
		}

		static IntPtr id_setStreamVolume_III;
		/// <summary>
		/// Signature (III)V with three ints in parameter order, the same layout as
		/// AdjustStreamVolume.
		/// </summary>
		[Register ("setStreamVolume", "(III)V", "GetSetStreamVolume_IIIHandler")]
		public override unsafe void SetStreamVolume (int p0, int p1, int p2)
		{
			if (id_setStreamVolume_III == IntPtr.Zero)
				id_setStreamVolume_III = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setStreamVolume", "(III)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_setStreamVolume_III, __args);
		}

		static IntPtr id_setStyluspenMode_Z;
		/// <summary>
		/// Takes a bool, while StyluspenMode reads back a string.
		/// </summary>
		[Register ("setStyluspenMode", "(Z)V", "GetSetStyluspenMode_ZHandler")]
		public override unsafe void SetStyluspenMode (bool p0)
		{
			if (id_setStyluspenMode_Z == IntPtr.Zero)
				id_setStyluspenMode_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setStyluspenMode", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setStyluspenMode_Z, __args);
		}

		static IntPtr id_setUninstallBlocked_Ljava_lang_String_Z;
		/// <summary>
		/// Signature (Ljava/lang/String;Z)V. It pairs with IsUninstallBlocked.
		/// </summary>
		[Register ("setUninstallBlocked", "(Ljava/lang/String;Z)V", "GetSetUninstallBlocked_Ljava_lang_String_ZHandler")]
		public override unsafe void SetUninstallBlocked (string p0, bool p1)
		{
			if (id_setUninstallBlocked_Ljava_lang_String_Z == IntPtr.Zero)
				id_setUninstallBlocked_Ljava_lang_String_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setUninstallBlocked", "(Ljava/lang/String;Z)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_setUninstallBlocked_Ljava_lang_String_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_setUsbPriority_I;
		/// <summary>
		/// Signature (I)Z: the write side of UsbPriority.
		/// </summary>
		[Register ("setUsbPriority", "(I)Z", "GetSetUsbPriority_IHandler")]
		public override unsafe bool SetUsbPriority (int p0)
		{
			if (id_setUsbPriority_I == IntPtr.Zero)
				id_setUsbPriority_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setUsbPriority", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setUsbPriority_I, __args);
		}

		static IntPtr id_setUserRestriction_Ljava_lang_String_Z;
		/// <summary>
		/// Signature (Ljava/lang/String;Z)V. It pairs with HasUserRestriction.
		/// </summary>
		[Register ("setUserRestriction", "(Ljava/lang/String;Z)V", "GetSetUserRestriction_Ljava_lang_String_ZHandler")]
		public override unsafe void SetUserRestriction (string p0, bool p1)
		{
			if (id_setUserRestriction_Ljava_lang_String_Z == IntPtr.Zero)
				id_setUserRestriction_Ljava_lang_String_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setUserRestriction", "(Ljava/lang/String;Z)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_setUserRestriction_Ljava_lang_String_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_setWiFiRadioPolicy_I;
		/// <summary>
		/// Signature (I)Z: the write side of WiFiRadioPolicy.
		/// </summary>
		[Register ("setWiFiRadioPolicy", "(I)Z", "GetSetWiFiRadioPolicy_IHandler")]
		public override unsafe bool SetWiFiRadioPolicy (int p0)
		{
			if (id_setWiFiRadioPolicy_I == IntPtr.Zero)
				id_setWiFiRadioPolicy_I = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setWiFiRadioPolicy", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setWiFiRadioPolicy_I, __args);
		}

		static IntPtr id_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z;
		/// <summary>
		/// Signature (Landroid/net/wifi/WifiConfiguration;Z)Z: an Android object and a boolean in,
		/// a boolean out.
		/// </summary>
		[Register ("setWifiApEnabled", "(Landroid/net/wifi/WifiConfiguration;Z)Z", "GetSetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_ZHandler")]
		public override unsafe bool SetWifiApEnabled (global::Android.Net.Wifi.WifiConfiguration p0, bool p1)
		{
			if (id_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z == IntPtr.Zero)
				id_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setWifiApEnabled", "(Landroid/net/wifi/WifiConfiguration;Z)Z");
			JValue* __args = stackalloc JValue [2];
			// Slot 0 carries the WifiConfiguration's existing Java reference, so no local
			// reference is created and no try/finally is needed.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The result is stored first so the KeepAlive can run after the call and before
			// returning.
			bool __rm = JNIEnv.CallBooleanMethod (Handle, id_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z, __args);
			// Keeps the WifiConfiguration wrapper alive until the Java call has finished.
			GC.KeepAlive (p0);
			return __rm;
		}

		static IntPtr id_setWifiEnabled_Z;
		/// <summary>
		/// Signature (Z)Z. This class has no matching WiFi-enabled property, only WifiState and
		/// WifiStatus as int reads.
		/// </summary>
		[Register ("setWifiEnabled", "(Z)Z", "GetSetWifiEnabled_ZHandler")]
		public override unsafe bool SetWifiEnabled (bool p0)
		{
			if (id_setWifiEnabled_Z == IntPtr.Zero)
				id_setWifiEnabled_Z = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "setWifiEnabled", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setWifiEnabled_Z, __args);
		}

		static IntPtr id_writeBytesToSystemFile_Ljava_lang_String_arrayB;
		/// <summary>
		/// Signature (Ljava/lang/String;[B)Z: a string and a byte array in, a boolean out.
		/// </summary>
		[Register ("writeBytesToSystemFile", "(Ljava/lang/String;[B)Z", "GetWriteBytesToSystemFile_Ljava_lang_String_arrayBHandler")]
		public override unsafe bool WriteBytesToSystemFile (string p0, byte[] p1)
		{
			if (id_writeBytesToSystemFile_Ljava_lang_String_arrayB == IntPtr.Zero)
				id_writeBytesToSystemFile_Ljava_lang_String_arrayB = JNIEnv.GetMethodID (DeviceServiceStub.class_ref, "writeBytesToSystemFile", "(Ljava/lang/String;[B)Z");
			// Both Java references are created before the try: one for the string and one for the
			// array.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			bool __ret;
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// Slot 0 holds the string reference and slot 1 the array reference, in signature
				// order.
				__args [1] = new JValue (native_p1);
				__ret = JNIEnv.CallBooleanMethod (Handle, id_writeBytesToSystemFile_Ljava_lang_String_arrayB, __args);
			} finally {
				// The string reference is always deleted.
				JNIEnv.DeleteLocalRef (native_p0);
				// The array reference is handled behind this null check, copied back first and
				// then deleted, as in SetCustomerMfgData.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			// Only p1 is kept alive. p0 is a managed string whose Java form was made separately by
			// NewString.
			GC.KeepAlive (p1);
			return __ret;
		}
	}
}
