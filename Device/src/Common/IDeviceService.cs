using Android.Net.Wifi;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Device.Common
{
	/// <summary>
	/// The Java name uses the JNI slash form of device.common.IDeviceService, the empty second
	/// argument is the usual form for a type registration, and the third names the invoker type
	/// that wraps a Java object as this interface. Extending IInterface marks it as a binder
	/// interface, so implementations also expose AsBinder. Nothing checks these strings at compile
	/// time, so renaming the Java interface or the invoker means editing this line by hand.
	/// </summary>
	[Register("device/common/IDeviceService", "", "Device.Common.IDeviceServiceInvoker")]
	public interface IDeviceService : global::Android.OS.IInterface
	{

		/// <summary>
		/// Each accessor is bound on its own: reading calls getAdbEnabled and assigning calls
		/// setAdbEnabled. The JNI signature, not the C# type, decides the Java method that is
		/// looked up. "()Z" is a no-argument method returning a Java boolean, and a signature that
		/// differs from the Java declaration leaves the method unfound at runtime.
		/// </summary>
		bool AdbEnabled {
			
			// The connector reads "HandlerMethod:Type, Assembly". The named static handler must
			// exist on IDeviceServiceInvoker in the PelbeNia assembly, and the handler name, type
			// name and assembly name must all match exactly, since they are resolved by string at
			// runtime.
			[Register("getAdbEnabled", "()Z", "GetGetAdbEnabledHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			// Handler names follow "Get" + Java method name + "_" + mangled parameter signature +
			// "Handler", so "(Z)V" yields GetSetAdbEnabled_ZHandler. A getter has no parameters
			// and therefore no suffix, giving GetGetAdbEnabledHandler. The return type never
			// enters the name.
			[Register("setAdbEnabled", "(Z)V", "GetSetAdbEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}

		/// <summary>
		/// The getter is bound to the Java name isAirplaneModeOn while the property drops "is". The
		/// Register name, not the property name, is what gets called, so renaming the property
		/// alone leaves the binding intact.
		/// </summary>
		bool AirplaneModeOn {
			
			[Register("isAirplaneModeOn", "()Z", "GetIsAirplaneModeOnHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setAirplaneModeOn", "(Z)V", "GetSetAirplaneModeOn_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		/// <summary>
		/// A read-only property registers only a getter. Adding a set accessor here would need a
		/// matching Java setter and a handler on the invoker, or the binding has nothing to call.
		/// </summary>
		string AndroidImageVersion {
			
			[Register("getAndroidImageVersion", "()Ljava/lang/String;", "GetGetAndroidImageVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string AndroidVersion {
			
			[Register("getAndroidVersion", "()Ljava/lang/String;", "GetGetAndroidVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		bool AutoJoin {
			
			[Register("isAutoJoin", "()Z", "GetIsAutoJoinHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setAutoJoin", "(Z)V", "GetSetAutoJoin_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}

		/// <summary>
		/// "(I)V" takes a Java int, so the setter handler carries the "_I" suffix:
		/// GetSetBackgroundScanTrigger_IHandler.
		/// </summary>
		int BackgroundScanTrigger {
			
			[Register("getBackgroundScanTrigger", "()I", "GetGetBackgroundScanTriggerHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setBackgroundScanTrigger", "(I)V", "GetSetBackgroundScanTrigger_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		/// <summary>
		/// Some status members come back as strings (this one, MainBatteryStatus) and others as
		/// ints (BluetoothStatus, GpsStatus, PhoneStatus), so check each signature before comparing
		/// or converting a value.
		/// </summary>
		string BackupBatteryStatus {
			
			[Register("getBackupBatteryStatus", "()Ljava/lang/String;", "GetGetBackupBatteryStatusHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string BatterySerialNumber {
			
			[Register("getBatterySerialNumber", "()Ljava/lang/String;", "GetGetBatterySerialNumberHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string BluetoothDriverVersion {
			
			[Register("getBluetoothDriverVersion", "()Ljava/lang/String;", "GetGetBluetoothDriverVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string BluetoothMacAddress {
			
			[Register("getBluetoothMacAddress", "()Ljava/lang/String;", "GetGetBluetoothMacAddressHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int BluetoothStatus {
			
			[Register("getBluetoothStatus", "()I", "GetGetBluetoothStatusHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int BluetoothType {
			
			[Register("getBluetoothType", "()I", "GetGetBluetoothTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string BootloaderImageVersion {
			
			[Register("getBootloaderImageVersion", "()Ljava/lang/String;", "GetGetBootloaderImageVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string BuildNumber {
			
			[Register("getBuildNumber", "()Ljava/lang/String;", "GetGetBuildNumberHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		/// <summary>
		/// Both accessors use the "get"/"set" prefix even though the type is bool; the Java names,
		/// not a naming rule, decide which method is called.
		/// </summary>
		bool CCXSupporting {
			
			[Register("getCCXSupporting", "()Z", "GetGetCCXSupportingHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setCCXSupporting", "(Z)V", "GetSetCCXSupporting_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}

		int CameraSecondType {
			
			[Register("getCameraSecondType", "()I", "GetGetCameraSecondTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int CameraType {
			
			[Register("getCameraType", "()I", "GetGetCameraTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string ChargingBackupBatteryFromMainBatteryFlag {
			
			[Register("getChargingBackupBatteryFromMainBatteryFlag", "()Ljava/lang/String;", "GetGetChargingBackupBatteryFromMainBatteryFlagHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string ChargingMainBatteryFromUsbFlag {
			
			[Register("getChargingMainBatteryFromUsbFlag", "()Ljava/lang/String;", "GetGetChargingMainBatteryFromUsbFlagHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string CountryCode {
			
			[Register("getCountryCode", "()Ljava/lang/String;", "GetGetCountryCodeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string CriticalBatteryWarningLevel {
			
			[Register("getCriticalBatteryWarningLevel", "()Ljava/lang/String;", "GetGetCriticalBatteryWarningLevelHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string CustomerMfgStringData {
			
			[Register("getCustomerMfgStringData", "()Ljava/lang/String;", "GetGetCustomerMfgStringDataHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string DeviceName {
			
			[Register("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		/// <summary>
		/// DhcpNtpServer is an int property bound to getDhcpNtpServer/setDhcpNtpServer, while
		/// NtpServer further down is a string property on different Java methods; the two are bound
		/// independently.
		/// </summary>
		int DhcpNtpServer {
			
			[Register("getDhcpNtpServer", "()I", "GetGetDhcpNtpServerHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setDhcpNtpServer", "(I)V", "GetSetDhcpNtpServer_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		int DisplayType {
			
			[Register("getDisplayType", "()I", "GetGetDisplayTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		bool Enable11d {
			
			[Register("getEnable11d", "()Z", "GetGetEnable11dHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setEnable11d", "(Z)V", "GetSetEnable11d_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		/// <summary>
		/// Although the name reads like a switch, the signatures are "()I" and "(I)V", so this is
		/// an int on both sides and is not interchangeable with the bool properties near it.
		/// </summary>
		int EnableAirplaneModeMenu
		{
			
			[Register("getEnableAirplaneModeMenu", "()I", "GetGetEnableAirplaneModeMenuHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setEnableAirplaneModeMenu", "(I)V", "GetSetEnableAirplaneModeMenu_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		int EnableFOTAClientMenu {
			
			[Register("getEnableFOTAClientMenu", "()I", "GetGetEnableFOTAClientMenuHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setEnableFOTAClientMenu", "(I)V", "GetSetEnableFOTAClientMenu_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		/// <summary>
		/// The all-sounds flag is a bool property on
		/// isEnabledOtherSoundsAll/setEnabledOtherSoundsAll, while the per-value forms
		/// GetEnabledOtherSounds(int) and SetEnabledOtherSounds(int, int) are separate Java methods
		/// bound lower in the file.
		/// </summary>
		bool EnabledOtherSoundsAll {
			
			[Register("isEnabledOtherSoundsAll", "()Z", "GetIsEnabledOtherSoundsAllHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setEnabledOtherSoundsAll", "(Z)V", "GetSetEnabledOtherSoundsAll_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}

		bool EnabledScreenCapture {
			
			[Register("isEnabledScreenCapture", "()Z", "GetIsEnabledScreenCaptureHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setEnabledScreenCapture", "(Z)V", "GetSetEnabledScreenCapture_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}

		bool EnabledStayAwake {
			
			[Register("isEnabledStayAwake", "()Z", "GetIsEnabledStayAwakeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setEnabledStayAwake", "(Z)V", "GetSetEnabledStayAwake_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}

		/// <summary>
		/// Read-only because the Java getter returns a String while setExpansion3p3vPower takes a
		/// boolean. A C# property's accessors must share one type, so the write side is the
		/// SetExpansion3p3vPower(bool) method instead. Expansion5vPower and ExpansionGpio follow
		/// the same split.
		/// </summary>
		string Expansion3p3vPower {
			
			[Register("getExpansion3p3vPower", "()Ljava/lang/String;", "GetGetExpansion3p3vPowerHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string Expansion5vPower {
			
			[Register("getExpansion5vPower", "()Ljava/lang/String;", "GetGetExpansion5vPowerHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string ExpansionGpio {
			
			[Register("getExpansionGpio", "()Ljava/lang/String;", "GetGetExpansionGpioHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		bool ExtensionBrightness {
			
			[Register("getExtensionBrightness", "()Z", "GetGetExtensionBrightnessHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setExtensionBrightness", "(Z)V", "GetSetExtensionBrightness_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		/// <summary>
		/// The same split applies here: a string getter, with writes through SetGpsPower(bool).
		/// SetGpsAlwaysOn and SetGpsAlwaysOff are bound to their own Java methods, and none of them
		/// has a getter here.
		/// </summary>
		string GpsPower {
			
			[Register("getGpsPower", "()Ljava/lang/String;", "GetGetGpsPowerHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int GpsStatus {
			
			[Register("getGpsStatus", "()I", "GetGetGpsStatusHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int GpsType {
			
			[Register("getGpsType", "()I", "GetGetGpsTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string HardwareRevision {
			
			[Register("getHardwareRevision", "()Ljava/lang/String;", "GetGetHardwareRevisionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		/// <summary>
		/// Read-only because setHostname returns a boolean ("(Ljava/lang/String;)Z"), and a
		/// property setter cannot return a value, so the write side is SetHostname(string).
		/// </summary>
		string Hostname {
			
			[Register("getHostname", "()Ljava/lang/String;", "GetGetHostnameHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		bool InternetAccessCheck {
			
			[Register("getInternetAccessCheck", "()Z", "GetGetInternetAccessCheckHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setInternetAccessCheck", "(Z)V", "GetSetInternetAccessCheck_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}

		/// <summary>
		/// IsNonMarketAppsAllowed (isNonMarketAppsAllowed) and NonMarketAppsAllowedOption
		/// (isNonMarketAppsAllowedOption) are bound to different Java methods. The writer for this
		/// one is SetNonMarketAppsAllowed(bool), which returns bool and so cannot be a property
		/// setter.
		/// </summary>
		bool IsNonMarketAppsAllowed {
			
			[Register("isNonMarketAppsAllowed", "()Z", "GetIsNonMarketAppsAllowedHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		bool IsRestricted {
			
			[Register("isRestricted", "()Z", "GetIsRestrictedHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		/// <summary>
		/// The writer, SetRestrictedMtp(bool), returns a boolean ("(Z)Z"), which is why this stays
		/// a get-only property.
		/// </summary>
		bool IsRestrictedMtp {
			
			[Register("isRestrictedMtp", "()Z", "GetIsRestrictedMtpHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		bool IsRotationLockToggleVisible {
			
			[Register("isRotationLockToggleVisible", "()Z", "GetIsRotationLockToggleVisibleHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		/// <summary>
		/// The Java names isRotationLocked and setRotationLock do not form a get/set pair by name,
		/// so the writer is bound as the method SetRotationLock(bool) and the reader stays a
		/// get-only property.
		/// </summary>
		bool IsRotationLocked {
			
			[Register("isRotationLocked", "()Z", "GetIsRotationLockedHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		bool IsVolumeFixed {
			
			[Register("isVolumeFixed", "()Z", "GetIsVolumeFixedHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		/**
		 * return The Wi-Fi tethering state of TRUE or FALSE.
		 */
		bool IsWifiApEnabled {
			
			[Register("isWifiApEnabled", "()Z", "GetIsWifiApEnabledHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		/// <summary>
		/// Read as an int, but setJeitaTestMode takes an int and returns a boolean ("(I)Z"), so
		/// writes go through SetJeitaTestMode(int).
		/// </summary>
		int JeitaTestMode {
			
			[Register("getJeitaTestMode", "()I", "GetGetJeitaTestModeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string KernelImageVersion {
			
			[Register("getKernelImageVersion", "()Ljava/lang/String;", "GetGetKernelImageVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string KernelVersion {
			
			[Register("getKernelVersion", "()Ljava/lang/String;", "GetGetKernelVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		bool KeyboardBacklightEnabled {
			
			[Register("getKeyboardBacklightEnabled", "()Z", "GetGetKeyboardBacklightEnabledHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setKeyboardBacklightEnabled", "(Z)V", "GetSetKeyboardBacklightEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		int KeyboardType {
			
			[Register("getKeyboardType", "()I", "GetGetKeyboardTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string LowBatteryWarningLevel {
			
			[Register("getLowBatteryWarningLevel", "()Ljava/lang/String;", "GetGetLowBatteryWarningLevelHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string MainBatteryStatus {
			
			[Register("getMainBatteryStatus", "()Ljava/lang/String;", "GetGetMainBatteryStatusHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int MajorNumber {
			
			[Register("getMajorNumber", "()I", "GetGetMajorNumberHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string ManufactureDate {
			
			[Register("getManufactureDate", "()Ljava/lang/String;", "GetGetManufactureDateHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string Manufacturer {
			
			[Register("getManufacturer", "()Ljava/lang/String;", "GetGetManufacturerHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		/// <summary>
		/// Read as a string; writes go through SetMockLocationApp(string), which returns a boolean
		/// and so cannot be the property's setter.
		/// </summary>
		string MockLocationApp {
			
			[Register("getMockLocationApp", "()Ljava/lang/String;", "GetGetMockLocationAppHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string ModelName {
			
			[Register("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string ModelNumber {
			
			[Register("getModelNumber", "()Ljava/lang/String;", "GetGetModelNumberHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int MsrType {
			
			[Register("getMsrType", "()I", "GetGetMsrTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int NandType {
			
			[Register("getNandType", "()I", "GetGetNandTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		bool NavigationBarHide {
			
			[Register("getNavigationBarHide", "()Z", "GetGetNavigationBarHideHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setNavigationBarHide", "(Z)V", "GetSetNavigationBarHide_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		/// <summary>
		/// Read as an int through getNfcEnabled, while setNfcEnabled takes a boolean and returns an
		/// int ("(Z)I"), so the two sides share no type. NfcEnabledOption is a separate bool
		/// property on its own pair of Java methods.
		/// </summary>
		int NfcEnabled {
			
			[Register("getNfcEnabled", "()I", "GetGetNfcEnabledHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		bool NfcEnabledOption {
			
			[Register("isNfcEnabledOption", "()Z", "GetIsNfcEnabledOptionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setNfcEnabledOption", "(Z)V", "GetSetNfcEnabledOption_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}

		bool NonMarketAppsAllowedOption {
			
			[Register("isNonMarketAppsAllowedOption", "()Z", "GetIsNonMarketAppsAllowedOptionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setNonMarketAppsAllowedOption", "(Z)V", "GetSetNonMarketAppsAllowedOption_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		/// <summary>
		/// Both accessors use java.lang.String, so this forms a full property. In the setter's
		/// handler name, "Ljava/lang/String;" is mangled by turning '/' and ';' into '_':
		/// GetSetNtpServer_Ljava_lang_String_Handler.
		/// </summary>
		string NtpServer {
			
			[Register("getNtpServer", "()Ljava/lang/String;", "GetGetNtpServerHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setNtpServer", "(Ljava/lang/String;)V", "GetSetNtpServer_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}

		bool OnlyHardKeyboardEnabled {
			
			[Register("getOnlyHardKeyboardEnabled", "()Z", "GetGetOnlyHardKeyboardEnabledHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setOnlyHardKeyboardEnabled", "(Z)V", "GetSetOnlyHardKeyboardEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		string PartNumber {
			
			[Register("getPartNumber", "()Ljava/lang/String;", "GetGetPartNumberHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int PhoneStatus {
			
			[Register("getPhoneStatus", "()I", "GetGetPhoneStatusHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int PhoneType {
			
			[Register("getPhoneType", "()I", "GetGetPhoneTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		/// <summary>
		/// Get-only because setPowerSaveModeJEITA returns a boolean ("(Z)Z"); the write side is
		/// SetPowerSaveModeJEITA(bool).
		/// </summary>
		bool PowerSaveModeJEITA {
			
			[Register("getPowerSaveModeJEITA", "()Z", "GetGetPowerSaveModeJEITAHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string ProcessorInfo {
			
			[Register("getProcessorInfo", "()Ljava/lang/String;", "GetGetProcessorInfoHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		/// <summary>
		/// Get-only for the same reason: setReconnectionInterval is "(I)Z". UsbPriority,
		/// WiFiRadioPolicy and ScreenOffTimeout are split the same way.
		/// </summary>
		int ReconnectionInterval {
			
			[Register("getReconnectionInterval", "()I", "GetGetReconnectionIntervalHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string RecoveryImageVersion {
			
			[Register("getRecoveryImageVersion", "()Ljava/lang/String;", "GetGetRecoveryImageVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string RfidFirmwareVersion {
			
			[Register("getRfidFirmwareVersion", "()Ljava/lang/String;", "GetGetRfidFirmwareVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string RfidSerialNumber {
			
			[Register("getRfidSerialNumber", "()Ljava/lang/String;", "GetGetRfidSerialNumberHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int RfidType {
			
			[Register("getRfidType", "()I", "GetGetRfidTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int RingerModeInternal {
			
			[Register("getRingerModeInternal", "()I", "GetGetRingerModeInternalHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		int RoamingTrigger {
			
			[Register("getRoamingTrigger", "()I", "GetGetRoamingTriggerHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setRoamingTrigger", "(I)V", "GetSetRoamingTrigger_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		int RotationLockOrientation {
			
			[Register("getRotationLockOrientation", "()I", "GetGetRotationLockOrientationHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string SDKVersion {
			
			[Register("getSDKVersion", "()Ljava/lang/String;", "GetGetSDKVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int ScannerType {
			
			[Register("getScannerType", "()I", "GetGetScannerTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		/// <summary>
		/// The writer, setScreenBrightness, is "(ZI)V", taking a boolean and an int. Two parameters
		/// cannot fit a property setter, so it is the method SetScreenBrightness(bool, int).
		/// ScreenBrightnessMax is a separate read-only getter.
		/// </summary>
		int ScreenBrightness {
			
			[Register("getScreenBrightness", "()I", "GetGetScreenBrightnessHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int ScreenBrightnessMax {
			
			[Register("getScreenBrightnessMax", "()I", "GetGetScreenBrightnessMaxHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int ScreenOffTimeout {
			
			[Register("getScreenOffTimeout", "()I", "GetGetScreenOffTimeoutHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		bool SendDeauthBeforeConnect {
			
			[Register("getSendDeauthBeforeConnect", "()Z", "GetGetSendDeauthBeforeConnectHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setSendDeauthBeforeConnect", "(Z)V", "GetSetSendDeauthBeforeConnect_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		int SensorAccelerometerType
		{
			
			[Register("getSensorAccelerometerType", "()I", "GetGetSensorAccelerometerTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int SensorCpuTemperatureType
		{
			
			[Register("getSensorCpuTemperatureType", "()I", "GetGetSensorCpuTemperatureTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int SensorGyroscopeType
		{
			
			[Register("getSensorGyroscopeType", "()I", "GetGetSensorGyroscopeTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int SensorLightType {
			
			[Register("getSensorLightType", "()I", "GetGetSensorLightTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		int SensorMagneticFieldType {
			
			[Register("getSensorMagneticFieldType", "()I", "GetGetSensorMagneticFieldTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		int SensorPressureType {
			
			[Register("getSensorPressureType", "()I", "GetGetSensorPressureTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		int SensorProximityType {
			
			[Register("getSensorProximityType", "()I", "GetGetSensorProximityTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string SerialNumber {
			
			[Register("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		/// <summary>
		/// Read as a string while setStyluspenMode takes a boolean, so the write side is the method
		/// SetStyluspenMode(bool).
		/// </summary>
		string StyluspenMode {
			
			[Register("getStyluspenMode", "()Ljava/lang/String;", "GetGetStyluspenModeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string TouchFirmwareVersion {
			
			[Register("getTouchFirmwareVersion", "()Ljava/lang/String;", "GetGetTouchFirmwareVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		int TouchSensitivityValue {
			
			[Register("getTouchSensitivityValue", "()I", "GetGetTouchSensitivityValueHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setTouchSensitivityValue", "(I)V", "GetSetTouchSensitivityValue_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		int TouchType {
			
			[Register("getTouchType", "()I", "GetGetTouchTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int UsbPriority {
			
			[Register("getUsbPriority", "()I", "GetGetUsbPriorityHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		int VibrateIntensity {
			
			[Register("getVibrateIntensity", "()I", "GetGetVibrateIntensityHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setVibrateIntensity", "(I)V", "GetSetVibrateIntensity_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}

		bool VibrateOnTouchEnabled {
			
			[Register("getVibrateOnTouchEnabled", "()Z", "GetGetVibrateOnTouchEnabledHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setVibrateOnTouchEnabled", "(Z)V", "GetSetVibrateOnTouchEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}

		bool WLANPowerSaveMode {
			
			[Register("getWLANPowerSaveMode", "()Z", "GetGetWLANPowerSaveModeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setWLANPowerSaveMode", "(Z)V", "GetSetWLANPowerSaveMode_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		int WiFiRadioPolicy {
			
			[Register("getWiFiRadioPolicy", "()I", "GetGetWiFiRadioPolicyHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		/// <summary>
		/// WifiApState (getWifiApState, int) and IsWifiApEnabled (isWifiApEnabled, bool) are
		/// distinct Java calls. The writer, SetWifiApEnabled(WifiConfiguration, bool), takes two
		/// arguments and returns bool, so neither property has a setter.
		/// </summary>
		int WifiApState {
			
			[Register("getWifiApState", "()I", "GetGetWifiApStateHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string WifiConfigurationDataVersion {
			
			[Register("getWifiConfigurationDataVersion", "()Ljava/lang/String;", "GetGetWifiConfigurationDataVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string WifiDriverVersion {
			
			[Register("getWifiDriverVersion", "()Ljava/lang/String;", "GetGetWifiDriverVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string WifiFirmwareVersion {
			
			[Register("getWifiFirmwareVersion", "()Ljava/lang/String;", "GetGetWifiFirmwareVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string WifiIpAddress {
			
			[Register("getWifiIpAddress", "()Ljava/lang/String;", "GetGetWifiIpAddressHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string WifiMacAddress {
			
			[Register("getWifiMacAddress", "()Ljava/lang/String;", "GetGetWifiMacAddressHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		int WifiSleepPolicy {
			
			[Register("getWifiSleepPolicy", "()I", "GetGetWifiSleepPolicyHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
			
			[Register("setWifiSleepPolicy", "(I)V", "GetSetWifiSleepPolicy_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			set;
		}
		/// <summary>
		/// The signature "()Ljava/util/List;" carries no element type because Java generics are
		/// erased. The string element type in IList&lt;string&gt; is fixed only by this
		/// declaration, and nothing in the JNI signature checks it against what the Java side puts
		/// in the list.
		/// </summary>
		IList<string> WifiSsidsFromWhiteLists {
			
			[Register("getWifiSsidsFromWhiteLists", "()Ljava/util/List;", "GetGetWifiSsidsFromWhiteListsHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		int WifiState {
			
			[Register("getWifiState", "()I", "GetGetWifiStateHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int WifiStatus {
			
			[Register("getWifiStatus", "()I", "GetGetWifiStatusHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		int WifiType {
			
			[Register("getWifiType", "()I", "GetGetWifiTypeHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}
		string XloaderImageVersion {
			
			[Register("getXloaderImageVersion", "()Ljava/lang/String;", "GetGetXloaderImageVersionHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
			get;
		}

		/// <summary>
		/// The whitelist is changed through three methods, Add and Remove taking a list and Clear
		/// taking none, and read back through WifiSsidsFromWhiteLists. The list parameter mangles
		/// to "_Ljava_util_List_", and each returns a Java boolean.
		/// </summary>
		[Register("addWifiSsidsToWhiteList", "(Ljava/util/List;)Z", "GetAddWifiSsidsToWhiteList_Ljava_util_List_Handler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool AddWifiSsidsToWhiteList(IList<string> p0);

		/// <summary>
		/// Three int parameters "(III)" mangle to "_III". The parameter names p0, p1, p2 carry no
		/// meaning of their own, so only position and type tie them to the Java method.
		/// </summary>
		[Register("adjustStreamVolume", "(III)V", "GetAdjustStreamVolume_IIIHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void AdjustStreamVolume(int p0, int p1, int p2);

		[Register("areAllRotationsAllowed", "()Z", "GetAreAllRotationsAllowedHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool AreAllRotationsAllowed();

		[Register("clearWifiSsidsFromWhiteList", "()Z", "GetClearWifiSsidsFromWhiteListHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool ClearWifiSsidsFromWhiteList();

		/// <summary>
		/// A mixed signature mangles in order: String then int gives "_Ljava_lang_String_I".
		/// </summary>
		[Register("deletePackage", "(Ljava/lang/String;I)V", "GetDeletePackage_Ljava_lang_String_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void DeletePackage(string p0, int p1);

		/// <summary>
		/// "()[I" returns a Java int array, surfaced as int[]. The matching writer
		/// Set24GHzChannelList takes "[I" and returns a boolean, so the two are not paired as a
		/// property.
		/// </summary>
		[Register("get24GHzChannelList", "()[I", "GetGet24GHzChannelListHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		int[] Get24GHzChannelList();

		[Register("get5GHzChannelList", "()[I", "GetGet5GHzChannelListHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		int[] Get5GHzChannelList();

		[Register("getCameraFirmwareVersion", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetCameraFirmwareVersion_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		string GetCameraFirmwareVersion(string p0);

		/// <summary>
		/// Raw bytes use "[B" and map to byte[]. SetCustomerMfgData mangles that parameter as
		/// "_arrayB". The CustomerMfgStringData property and SetCustomerMfgStringData(string) are
		/// bound to different Java methods.
		/// </summary>
		[Register("getCustomerMfgData", "()[B", "GetGetCustomerMfgDataHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		byte[] GetCustomerMfgData();

		[Register("getEnabledOtherSounds", "(I)I", "GetGetEnabledOtherSounds_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		int GetEnabledOtherSounds(int p0);

		[Register("getLastAudibleStreamVolume", "(I)I", "GetGetLastAudibleStreamVolume_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		int GetLastAudibleStreamVolume(int p0);

		/// <summary>
		/// The scanner and module lookups from here on each take a single Java int ("(I)") and
		/// return a String or an int; the int is passed through as is.
		/// </summary>
		[Register("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		string GetModuleName(int p0);

		[Register("getRfidSamInfo", "(I)Ljava/lang/String;", "GetGetRfidSamInfo_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		string GetRfidSamInfo(int p0);

		[Register("getScannerClass", "(I)I", "GetGetScannerClass_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		int GetScannerClass(int p0);

		[Register("getScannerClassName", "(I)Ljava/lang/String;", "GetGetScannerClassName_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		string GetScannerClassName(int p0);

		[Register("getScannerName", "(I)Ljava/lang/String;", "GetGetScannerName_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		string GetScannerName(int p0);

		[Register("getStreamMaxVolume", "(I)I", "GetGetStreamMaxVolume_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		int GetStreamMaxVolume(int p0);

		/// <summary>
		/// Stream volume is read per int argument here and written through SetStreamVolume(int,
		/// int, int), whose "(III)V" signature has no return value. GetStreamMaxVolume and
		/// GetLastAudibleStreamVolume are separate single-int lookups.
		/// </summary>
		[Register("getStreamVolume", "(I)I", "GetGetStreamVolume_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		int GetStreamVolume(int p0);

		[Register("hasUserRestriction", "(Ljava/lang/String;)Z", "GetHasUserRestriction_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool HasUserRestriction(string p0);

		[Register("isApplicationHidden", "(Ljava/lang/String;)Z", "GetIsApplicationHidden_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool IsApplicationHidden(string p0);

		[Register("isStreamAffectedByRingerMode", "(I)Z", "GetIsStreamAffectedByRingerMode_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool IsStreamAffectedByRingerMode(int p0);

		[Register("isStreamMute", "(I)Z", "GetIsStreamMute_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool IsStreamMute(int p0);

		[Register("isUninstallBlocked", "(Ljava/lang/String;)Z", "GetIsUninstallBlocked_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool IsUninstallBlocked(string p0);

		[Register("lockNow", "(Z)V", "GetLockNow_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void LockNow(bool p0);

		/// <summary>
		/// This is the longest mixed mangling in the file: "(ZLjava/lang/String;Z)" becomes
		/// "_ZLjava_lang_String_Z", with the boolean, string and boolean in declaration order.
		/// </summary>
		[Register("reboot", "(ZLjava/lang/String;Z)V", "GetReboot_ZLjava_lang_String_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void Reboot(bool p0, string p1, bool p2);

		[Register("removeWifiSsidsFromWhiteList", "(Ljava/util/List;)Z", "GetRemoveWifiSsidsFromWhiteList_Ljava_util_List_Handler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool RemoveWifiSsidsFromWhiteList(IList<string> p0);

		/// <summary>
		/// WifiConfiguration is the Android.Net.Wifi binding of android.net.wifi.WifiConfiguration,
		/// which is why that namespace is imported. Its JNI name appears in full in both the
		/// signature and the mangled handler suffix.
		/// </summary>
		[Register("saveWifiConfig", "(Landroid/net/wifi/WifiConfiguration;)V", "GetSaveWifiConfig_Landroid_net_wifi_WifiConfiguration_Handler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SaveWifiConfig(WifiConfiguration p0);

		/// <summary>
		/// An int array parameter "[I" mangles to "arrayI", since '[' cannot appear in a method
		/// name, giving GetSet24GHzChannelList_arrayIHandler.
		/// </summary>
		[Register("set24GHzChannelList", "([I)Z", "GetSet24GHzChannelList_arrayIHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool Set24GHzChannelList(int[] p0);

		[Register("set5GHzChannelList", "([I)Z", "GetSet5GHzChannelList_arrayIHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool Set5GHzChannelList(int[] p0);

		[Register("setApplicationEnabledSetting", "(Ljava/lang/String;I)V", "GetSetApplicationEnabledSetting_Ljava_lang_String_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetApplicationEnabledSetting(string p0, int p1);

		[Register("setApplicationHidden", "(Ljava/lang/String;Z)Z", "GetSetApplicationHidden_Ljava_lang_String_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetApplicationHidden(string p0, bool p1);

		/// <summary>
		/// With two parameters, setCountryCode cannot be a property setter, so CountryCode above
		/// stays get-only and writes go through this method.
		/// </summary>
		[Register("setCountryCode", "(Ljava/lang/String;Z)V", "GetSetCountryCode_Ljava_lang_String_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetCountryCode(string p0, bool p1);

		[Register("setCustomerMfgData", "([B)Z", "GetSetCustomerMfgData_arrayBHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetCustomerMfgData(byte[] p0);

		[Register("setCustomerMfgStringData", "(Ljava/lang/String;)Z", "GetSetCustomerMfgStringData_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetCustomerMfgStringData(string p0);

		[Register("setDataEnabled", "(Z)V", "GetSetDataEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetDataEnabled(bool p0);

		[Register("setEnabledOtherSounds", "(II)V", "GetSetEnabledOtherSounds_IIHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetEnabledOtherSounds(int p0, int p1);

		[Register("setExpansion3p3vPower", "(Z)V", "GetSetExpansion3p3vPower_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetExpansion3p3vPower(bool p0);

		[Register("setExpansion5vPower", "(Z)V", "GetSetExpansion5vPower_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetExpansion5vPower(bool p0);

		[Register("setExpansionGpio", "(Z)V", "GetSetExpansionGpio_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetExpansionGpio(bool p0);

		[Register("setGpsAlwaysOff", "(Z)V", "GetSetGpsAlwaysOff_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetGpsAlwaysOff(bool p0);

		[Register("setGpsAlwaysOn", "(Z)V", "GetSetGpsAlwaysOn_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetGpsAlwaysOn(bool p0);

		[Register("setGpsPower", "(Z)V", "GetSetGpsPower_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetGpsPower(bool p0);

		[Register("setHostname", "(Ljava/lang/String;)Z", "GetSetHostname_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetHostname(string p0);

		[Register("setJeitaTestMode", "(I)Z", "GetSetJeitaTestMode_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetJeitaTestMode(int p0);

		[Register("setMockLocationApp", "(Ljava/lang/String;)Z", "GetSetMockLocationApp_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetMockLocationApp(string p0);

		/// <summary>
		/// Handler names omit the return type, so this int-returning setter still gets
		/// GetSetNfcEnabled_ZHandler, the same form a void "(Z)V" setter would get.
		/// </summary>
		[Register("setNfcEnabled", "(Z)I", "GetSetNfcEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		int SetNfcEnabled(bool p0);

		[Register("setNonMarketAppsAllowed", "(Z)Z", "GetSetNonMarketAppsAllowed_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetNonMarketAppsAllowed(bool p0);

		[Register("setPowerSaveModeJEITA", "(Z)Z", "GetSetPowerSaveModeJEITA_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetPowerSaveModeJEITA(bool p0);

		[Register("setReconnectionInterval", "(I)Z", "GetSetReconnectionInterval_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetReconnectionInterval(int p0);

		[Register("setRestrictedMtp", "(Z)Z", "GetSetRestrictedMtp_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetRestrictedMtp(bool p0);

		[Register("setRotationLock", "(Z)V", "GetSetRotationLock_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetRotationLock(bool p0);

		[Register("setScreenBrightness", "(ZI)V", "GetSetScreenBrightness_ZIHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetScreenBrightness(bool p0, int p1);

		[Register("setScreenOffTimeout", "(I)Z", "GetSetScreenOffTimeout_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetScreenOffTimeout(int p0);

		/// <summary>
		/// Pairs with AdjustStreamVolume as the other "(III)V" write on streams. Since both share a
		/// signature shape, argument order is the only thing that separates their parameters.
		/// </summary>
		[Register("setStreamVolume", "(III)V", "GetSetStreamVolume_IIIHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetStreamVolume(int p0, int p1, int p2);

		[Register("setStyluspenMode", "(Z)V", "GetSetStyluspenMode_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetStyluspenMode(bool p0);

		[Register("setUninstallBlocked", "(Ljava/lang/String;Z)V", "GetSetUninstallBlocked_Ljava_lang_String_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetUninstallBlocked(string p0, bool p1);

		[Register("setUsbPriority", "(I)Z", "GetSetUsbPriority_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetUsbPriority(int p0);

		[Register("setUserRestriction", "(Ljava/lang/String;Z)V", "GetSetUserRestriction_Ljava_lang_String_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		void SetUserRestriction(string p0, bool p1);

		[Register("setWiFiRadioPolicy", "(I)Z", "GetSetWiFiRadioPolicy_IHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetWiFiRadioPolicy(int p0);

		/// <summary>
		/// The configuration object comes first and the boolean second, so the mangled suffix is
		/// "_Landroid_net_wifi_WifiConfiguration_Z". The Java method returns a boolean, surfaced as
		/// bool.
		/// </summary>
		[Register("setWifiApEnabled", "(Landroid/net/wifi/WifiConfiguration;Z)Z", "GetSetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetWifiApEnabled(WifiConfiguration p0, bool p1);

		/// <summary>
		/// Writes through a method returning bool ("(Z)Z"). WifiState, WifiStatus and WifiType are
		/// separate get-only int properties on their own Java getters.
		/// </summary>
		[Register("setWifiEnabled", "(Z)Z", "GetSetWifiEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool SetWifiEnabled(bool p0);

		/// <summary>
		/// A String followed by a byte array mangles to "_Ljava_lang_String_arrayB". The bytes
		/// travel as a Java byte[] and the result returns as a Java boolean.
		/// </summary>
		[Register("writeBytesToSystemFile", "(Ljava/lang/String;[B)Z", "GetWriteBytesToSystemFile_Ljava_lang_String_arrayBHandler:Device.Common.IDeviceServiceInvoker, PelbeNia")]
		bool WriteBytesToSystemFile(string p0, byte[] p1);

	}
}
