/*
 * Binds the Java class device/common/IDeviceService$Stub$Proxy to managed code, so C# can call its
 * device getters and setters through JNI and Java can call back into managed overrides. Each Java
 * method is represented by a static id_ field and, for most methods, a static cb_ field. The id_
 * field caches the JNI method ID, looked up on first use. The cb_ field caches the marshal
 * delegate built by a Get...Handler connector. Outbound calls run from a property accessor through
 * JNIEnv to the Java object behind Handle. Inbound calls run from Java through a registered
 * delegate into an n_ method, which finds the managed Proxy for the Java reference and reads or
 * writes the matching property.
 */
using System;
using Android.Runtime;

namespace Device.Common {

	public abstract partial class DeviceServiceStub : global::Android.OS.Binder, global::Device.Common.IDeviceService {

		[global::Android.Runtime.Register ("device/common/IDeviceService$Stub$Proxy", DoNotGenerateAcw=true)]
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IDeviceService {
			/// <summary>
			/// Cached JNI class reference filled in by class_ref on first access. While it is
			/// IntPtr.Zero, JNIEnv.FindClass does the lookup and stores the result here through its
			/// ref parameter; later reads reuse it.
			/// </summary>
			internal static global::System.IntPtr java_class_handle;
			/// <summary>
			/// Marshal delegates are cached in cb_ fields so each connector builds its delegate
			/// only once. The text after cb_ is the Java method name, and any suffix records that
			/// method's parameter types.
			/// </summary>
			private static Delegate? cb_getAdbEnabled;
			/// <summary>
			/// The _Z suffix marks a single boolean parameter, matching the JNI signature (Z)V used
			/// by the setter. Getters carry no suffix because they take no arguments.
			/// </summary>
			private static Delegate? cb_setAdbEnabled_Z;
			/// <summary>
			/// JNI method IDs are cached per Java method in id_ fields. IntPtr.Zero means the ID
			/// has not been looked up yet, so the accessor calls JNIEnv.GetMethodID against
			/// class_ref on first use and stores the result here.
			/// </summary>
			private static global::System.IntPtr id_getAdbEnabled;
			private static global::System.IntPtr id_setAdbEnabled_Z;
			private static Delegate? cb_isAirplaneModeOn;
			private static Delegate? cb_setAirplaneModeOn_Z;
			private static global::System.IntPtr id_isAirplaneModeOn;
			private static global::System.IntPtr id_setAirplaneModeOn_Z;
			private static Delegate? cb_getAndroidImageVersion;
			private static global::System.IntPtr id_getAndroidImageVersion;
			private static Delegate? cb_getAndroidVersion;
			private static global::System.IntPtr id_getAndroidVersion;
			private static Delegate? cb_isAutoJoin;
			private static Delegate? cb_setAutoJoin_Z;
			private static global::System.IntPtr id_isAutoJoin;
			private static global::System.IntPtr id_setAutoJoin_Z;
			private static Delegate? cb_getBackgroundScanTrigger;
			/// <summary>
			/// The _I suffix marks one int parameter, so this names setBackgroundScanTrigger taking
			/// an int.
			/// </summary>
			private static Delegate? cb_setBackgroundScanTrigger_I;
			private static global::System.IntPtr id_getBackgroundScanTrigger;
			private static global::System.IntPtr id_setBackgroundScanTrigger_I;
			private static Delegate? cb_getBackupBatteryStatus;
			private static global::System.IntPtr id_getBackupBatteryStatus;
			private static Delegate? cb_getBatterySerialNumber;
			private static global::System.IntPtr id_getBatterySerialNumber;
			private static Delegate? cb_getBluetoothDriverVersion;
			private static global::System.IntPtr id_getBluetoothDriverVersion;
			private static Delegate? cb_getBluetoothMacAddress;
			private static global::System.IntPtr id_getBluetoothMacAddress;
			private static Delegate? cb_getBluetoothStatus;
			private static global::System.IntPtr id_getBluetoothStatus;
			private static Delegate? cb_getBluetoothType;
			private static global::System.IntPtr id_getBluetoothType;
			private static Delegate? cb_getBootloaderImageVersion;
			private static global::System.IntPtr id_getBootloaderImageVersion;
			private static Delegate? cb_getBuildNumber;
			private static global::System.IntPtr id_getBuildNumber;
			private static Delegate? cb_getCCXSupporting;
			private static Delegate? cb_setCCXSupporting_Z;
			private static global::System.IntPtr id_getCCXSupporting;
			private static global::System.IntPtr id_setCCXSupporting_Z;
			private static Delegate? cb_getCameraSecondType;
			private static global::System.IntPtr id_getCameraSecondType;
			private static Delegate? cb_getCameraType;
			private static global::System.IntPtr id_getCameraType;
			private static Delegate? cb_getChargingBackupBatteryFromMainBatteryFlag;
			private static global::System.IntPtr id_getChargingBackupBatteryFromMainBatteryFlag;
			private static Delegate? cb_getChargingMainBatteryFromUsbFlag;
			private static global::System.IntPtr id_getChargingMainBatteryFromUsbFlag;
			private static Delegate? cb_getCountryCode;
			private static global::System.IntPtr id_getCountryCode;
			private static Delegate? cb_getCriticalBatteryWarningLevel;
			private static global::System.IntPtr id_getCriticalBatteryWarningLevel;
			private static Delegate? cb_getCustomerMfgStringData;
			private static global::System.IntPtr id_getCustomerMfgStringData;
			private static Delegate? cb_getDeviceName;
			private static global::System.IntPtr id_getDeviceName;
			private static Delegate? cb_getDhcpNtpServer;
			private static Delegate? cb_setDhcpNtpServer_I;
			private static global::System.IntPtr id_getDhcpNtpServer;
			private static global::System.IntPtr id_setDhcpNtpServer_I;
			private static Delegate? cb_getDisplayType;
			private static global::System.IntPtr id_getDisplayType;
			private static Delegate? cb_getEnable11d;
			private static Delegate? cb_setEnable11d_Z;
			private static global::System.IntPtr id_getEnable11d;
			private static global::System.IntPtr id_setEnable11d_Z;
			private static Delegate? cb_getEnableAirplaneModeMenu;
			private static Delegate? cb_setEnableAirplaneModeMenu_I;
			private static global::System.IntPtr id_getEnableAirplaneModeMenu;
			private static global::System.IntPtr id_setEnableAirplaneModeMenu_I;
			private static Delegate? cb_getEnableFOTAClientMenu;
			private static Delegate? cb_setEnableFOTAClientMenu_I;
			private static global::System.IntPtr id_getEnableFOTAClientMenu;
			private static global::System.IntPtr id_setEnableFOTAClientMenu_I;
			private static Delegate? cb_isEnabledOtherSoundsAll;
			private static Delegate? cb_setEnabledOtherSoundsAll_Z;
			private static global::System.IntPtr id_isEnabledOtherSoundsAll;
			private static global::System.IntPtr id_setEnabledOtherSoundsAll_Z;
			private static Delegate? cb_isEnabledScreenCapture;
			private static Delegate? cb_setEnabledScreenCapture_Z;
			private static global::System.IntPtr id_isEnabledScreenCapture;
			private static global::System.IntPtr id_setEnabledScreenCapture_Z;
			private static Delegate? cb_isEnabledStayAwake;
			private static Delegate? cb_setEnabledStayAwake_Z;
			private static global::System.IntPtr id_isEnabledStayAwake;
			private static global::System.IntPtr id_setEnabledStayAwake_Z;
			private static Delegate? cb_getExpansion3p3vPower;
			private static global::System.IntPtr id_getExpansion3p3vPower;
			private static Delegate? cb_getExpansion5vPower;
			private static global::System.IntPtr id_getExpansion5vPower;
			private static Delegate? cb_getExpansionGpio;
			private static global::System.IntPtr id_getExpansionGpio;
			private static Delegate? cb_getExtensionBrightness;
			private static Delegate? cb_setExtensionBrightness_Z;
			private static global::System.IntPtr id_getExtensionBrightness;
			private static global::System.IntPtr id_setExtensionBrightness_Z;
			private static Delegate? cb_getGpsPower;
			private static global::System.IntPtr id_getGpsPower;
			private static Delegate? cb_getGpsStatus;
			private static global::System.IntPtr id_getGpsStatus;
			private static Delegate? cb_getGpsType;
			private static global::System.IntPtr id_getGpsType;
			private static global::System.IntPtr id_getHardwareRevision;
			private static Delegate? cb_getHostname;
			private static global::System.IntPtr id_getHostname;
			private static Delegate? cb_getInterfaceDescriptor;
			private static global::System.IntPtr id_getInterfaceDescriptor;
			private static Delegate? cb_getInternetAccessCheck;
			private static Delegate? cb_setInternetAccessCheck_Z;
			private static global::System.IntPtr id_getInternetAccessCheck;
			private static global::System.IntPtr id_setInternetAccessCheck_Z;
			private static global::System.IntPtr id_isNonMarketAppsAllowed;
			private static global::System.IntPtr id_isRestricted;
			private static Delegate? cb_isRestrictedMtp;
			private static global::System.IntPtr id_isRestrictedMtp;
			private static Delegate? cb_isRotationLockToggleVisible;
			private static global::System.IntPtr id_isRotationLockToggleVisible;
			private static Delegate? cb_isRotationLocked;
			private static global::System.IntPtr id_isRotationLocked;
			private static global::System.IntPtr id_isVolumeFixed;
			private static Delegate? cb_isWifiApEnabled;
			private static global::System.IntPtr id_isWifiApEnabled;
			private static Delegate? cb_getJeitaTestMode;
			private static global::System.IntPtr id_getJeitaTestMode;
			private static Delegate? cb_getKernelImageVersion;
			private static global::System.IntPtr id_getKernelImageVersion;
			private static Delegate? cb_getKernelVersion;
			private static global::System.IntPtr id_getKernelVersion;
			private static Delegate? cb_getKeyboardBacklightEnabled;
			private static Delegate? cb_setKeyboardBacklightEnabled_Z;
			private static global::System.IntPtr id_getKeyboardBacklightEnabled;
			private static global::System.IntPtr id_setKeyboardBacklightEnabled_Z;
			private static Delegate? cb_getKeyboardType;
			private static global::System.IntPtr id_getKeyboardType;
			private static Delegate? cb_getLowBatteryWarningLevel;
			private static global::System.IntPtr id_getLowBatteryWarningLevel;
			private static Delegate? cb_getMainBatteryStatus;
			private static global::System.IntPtr id_getMainBatteryStatus;
			private static Delegate? cb_getMajorNumber;
			private static global::System.IntPtr id_getMajorNumber;
			private static Delegate? cb_getManufactureDate;
			private static global::System.IntPtr id_getManufactureDate;
			private static Delegate? cb_getManufacturer;
			private static global::System.IntPtr id_getManufacturer;
			private static Delegate? cb_getMockLocationApp;
			private static global::System.IntPtr id_getMockLocationApp;
			private static Delegate? cb_getModelName;
			private static global::System.IntPtr id_getModelName;
			private static Delegate? cb_getModelNumber;
			private static global::System.IntPtr id_getModelNumber;
			private static Delegate? cb_getMsrType;
			private static global::System.IntPtr id_getMsrType;
			private static Delegate? cb_getNandType;
			private static global::System.IntPtr id_getNandType;
			private static Delegate? cb_getNavigationBarHide;
			private static Delegate? cb_setNavigationBarHide_Z;
			private static global::System.IntPtr id_getNavigationBarHide;
			private static global::System.IntPtr id_setNavigationBarHide_Z;
			private static Delegate? cb_getNfcEnabled;
			private static global::System.IntPtr id_getNfcEnabled;
			private static Delegate? cb_setNfcEnabledOption_Z;
			private static global::System.IntPtr id_isNfcEnabledOption;
			private static global::System.IntPtr id_setNfcEnabledOption_Z;
			private static Delegate? cb_isNonMarketAppsAllowedOption;
			private static Delegate? cb_setNonMarketAppsAllowedOption_Z;
			private static global::System.IntPtr id_isNonMarketAppsAllowedOption;
			private static global::System.IntPtr id_setNonMarketAppsAllowedOption_Z;
			private static Delegate? cb_getNtpServer;
			/// <summary>
			/// Object parameters are encoded by their JNI type descriptor, with slashes and the
			/// trailing semicolon turned into underscores. Ljava_lang_String_ stands for
			/// Ljava/lang/String;, a java.lang.String argument.
			/// </summary>
			private static Delegate? cb_setNtpServer_Ljava_lang_String_;
			private static global::System.IntPtr id_getNtpServer;
			private static global::System.IntPtr id_setNtpServer_Ljava_lang_String_;
			private static Delegate? cb_getOnlyHardKeyboardEnabled;
			private static Delegate? cb_setOnlyHardKeyboardEnabled_Z;
			private static global::System.IntPtr id_getOnlyHardKeyboardEnabled;
			private static global::System.IntPtr id_setOnlyHardKeyboardEnabled_Z;
			private static Delegate? cb_getPartNumber;
			private static global::System.IntPtr id_getPartNumber;
			private static Delegate? cb_getPhoneStatus;
			private static global::System.IntPtr id_getPhoneStatus;
			private static Delegate? cb_getPhoneType;
			private static global::System.IntPtr id_getPhoneType;
			private static Delegate? cb_getPowerSaveModeJEITA;
			private static global::System.IntPtr id_getPowerSaveModeJEITA;
			private static Delegate? cb_getProcessorInfo;
			private static global::System.IntPtr id_getProcessorInfo;
			private static Delegate? cb_getReconnectionInterval;
			private static global::System.IntPtr id_getReconnectionInterval;
			private static Delegate? cb_getRecoveryImageVersion;
			private static global::System.IntPtr id_getRecoveryImageVersion;
			private static Delegate? cb_getRfidFirmwareVersion;
			private static global::System.IntPtr id_getRfidFirmwareVersion;
			private static Delegate? cb_getRfidSerialNumber;
			private static global::System.IntPtr id_getRfidSerialNumber;
			private static Delegate? cb_getRfidType;
			private static global::System.IntPtr id_getRfidType;
			private static Delegate? cb_getRingerModeInternal;
			private static global::System.IntPtr id_getRingerModeInternal;
			private static Delegate? cb_getRoamingTrigger;
			private static global::System.IntPtr id_getRoamingTrigger;
			private static global::System.IntPtr id_setRoamingTrigger_I;
			private static global::System.IntPtr id_getRotationLockOrientation;
			private static global::System.IntPtr id_getSDKVersion;
			private static Delegate? cb_getScannerType;
			private static global::System.IntPtr id_getScannerType;
			private static Delegate? cb_getScreenBrightness;
			private static global::System.IntPtr id_getScreenBrightness;
			private static Delegate? cb_getScreenBrightnessMax;
			private static global::System.IntPtr id_getScreenBrightnessMax;
			private static Delegate? cb_getScreenOffTimeout;
			private static global::System.IntPtr id_getScreenOffTimeout;
			private static Delegate? cb_getSendDeauthBeforeConnect;
			private static Delegate? cb_setSendDeauthBeforeConnect_Z;
			private static global::System.IntPtr id_getSendDeauthBeforeConnect;
			private static global::System.IntPtr id_setSendDeauthBeforeConnect_Z;
			private static Delegate? cb_getSensorAccelerometerType;
			private static global::System.IntPtr id_getSensorAccelerometerType;
			private static Delegate? cb_getSensorCpuTemperatureType;
			private static global::System.IntPtr id_getSensorCpuTemperatureType;
			private static Delegate? cb_getSensorGyroscopeType;
			private static global::System.IntPtr id_getSensorGyroscopeType;
			private static Delegate? cb_getSensorLightType;
			private static global::System.IntPtr id_getSensorLightType;
			private static Delegate? cb_getSensorMagneticFieldType;
			private static global::System.IntPtr id_getSensorMagneticFieldType;
			private static Delegate? cb_getSensorPressureType;
			private static global::System.IntPtr id_getSensorPressureType;
			private static Delegate? cb_getSensorProximityType;
			private static global::System.IntPtr id_getSensorProximityType;
			private static Delegate? cb_getSerialNumber;
			private static global::System.IntPtr id_getSerialNumber;
			private static Delegate? cb_getStyluspenMode;
			private static global::System.IntPtr id_getStyluspenMode;
			private static Delegate? cb_getTouchFirmwareVersion;
			private static global::System.IntPtr id_getTouchFirmwareVersion;
			private static Delegate? cb_getTouchSensitivityValue;
			private static global::System.IntPtr id_getTouchSensitivityValue;
			private static global::System.IntPtr id_setTouchSensitivityValue_I;
			private static Delegate? cb_getTouchType;
			private static global::System.IntPtr id_getTouchType;
			private static Delegate? cb_getUsbPriority;
			private static global::System.IntPtr id_getUsbPriority;
			private static Delegate? cb_getVibrateIntensity;
			private static Delegate? cb_setVibrateIntensity_I;
			private static global::System.IntPtr id_getVibrateIntensity;
			private static global::System.IntPtr id_setVibrateIntensity_I;
			private static Delegate? cb_getVibrateOnTouchEnabled;
			private static Delegate? cb_setVibrateOnTouchEnabled_Z;
			private static global::System.IntPtr id_getVibrateOnTouchEnabled;
			private static global::System.IntPtr id_setVibrateOnTouchEnabled_Z;
			private static Delegate? cb_getWLANPowerSaveMode;
			private static Delegate? cb_setWLANPowerSaveMode_Z;
			private static global::System.IntPtr id_getWLANPowerSaveMode;
			private static global::System.IntPtr id_setWLANPowerSaveMode_Z;
			private static Delegate? cb_getWiFiRadioPolicy;
			private static global::System.IntPtr id_getWiFiRadioPolicy;
			private static Delegate? cb_getWifiApState;
			private static global::System.IntPtr id_getWifiApState;
			private static Delegate? cb_getWifiConfigurationDataVersion;
			private static global::System.IntPtr id_getWifiConfigurationDataVersion;
			private static Delegate? cb_getWifiDriverVersion;
			private static global::System.IntPtr id_getWifiDriverVersion;
			private static Delegate? cb_getWifiFirmwareVersion;
			private static global::System.IntPtr id_getWifiFirmwareVersion;
			private static Delegate? cb_getWifiIpAddress;
			private static global::System.IntPtr id_getWifiIpAddress;
			private static Delegate? cb_getWifiMacAddress;
			private static global::System.IntPtr id_getWifiMacAddress;
			private static Delegate? cb_getWifiSleepPolicy;
			private static Delegate? cb_setWifiSleepPolicy_I;
			private static global::System.IntPtr id_getWifiSleepPolicy;
			private static global::System.IntPtr id_setWifiSleepPolicy_I;
			private static Delegate? cb_getWifiSsidsFromWhiteLists;
			private static global::System.IntPtr id_getWifiSsidsFromWhiteLists;
			private static global::System.IntPtr id_getWifiState;
			private static Delegate? cb_getWifiStatus;
			private static global::System.IntPtr id_getWifiStatus;
			private static Delegate? cb_getWifiType;
			private static global::System.IntPtr id_getWifiType;
			private static Delegate? cb_getXloaderImageVersion;
			private static global::System.IntPtr id_getXloaderImageVersion;
			/// <summary>
			/// Ljava_util_List_ encodes a java.util.List parameter. Encoding parameter types in the
			/// name keeps field names distinct even where two Java methods share a name.
			/// </summary>
			private static Delegate? cb_addWifiSsidsToWhiteList_Ljava_util_List_;
			private static global::System.IntPtr id_addWifiSsidsToWhiteList_Ljava_util_List_;
			/// <summary>
			/// Several letters in a row list several parameters in order, so _III means three int
			/// arguments.
			/// </summary>
			private static Delegate? cb_adjustStreamVolume_III;
			private static global::System.IntPtr id_adjustStreamVolume_III;
			private static Delegate? cb_areAllRotationsAllowed;
			private static global::System.IntPtr id_areAllRotationsAllowed;
			private static Delegate? cb_asBinder;
			private static global::System.IntPtr id_asBinder;
			private static Delegate? cb_clearWifiSsidsFromWhiteList;
			private static global::System.IntPtr id_clearWifiSsidsFromWhiteList;
			private static Delegate? cb_deletePackage_Ljava_lang_String_I;
			private static global::System.IntPtr id_deletePackage_Ljava_lang_String_I;
			private static Delegate? cb_get24GHzChannelList;
			private static global::System.IntPtr id_get24GHzChannelList;
			private static Delegate? cb_get5GHzChannelList;
			private static global::System.IntPtr id_get5GHzChannelList;
			private static Delegate? cb_getCameraFirmwareVersion_Ljava_lang_String_;
			private static global::System.IntPtr id_getCameraFirmwareVersion_Ljava_lang_String_;
			private static Delegate? cb_getCustomerMfgData;
			private static global::System.IntPtr id_getCustomerMfgData;
			private static Delegate? cb_getEnabledOtherSounds_I;
			private static global::System.IntPtr id_getEnabledOtherSounds_I;
			private static Delegate? cb_getLastAudibleStreamVolume_I;
			private static global::System.IntPtr id_getLastAudibleStreamVolume_I;
			private static Delegate? cb_getModuleName_I;
			private static global::System.IntPtr id_getModuleName_I;
			private static Delegate? cb_getRfidSamInfo_I;
			private static global::System.IntPtr id_getRfidSamInfo_I;
			private static Delegate? cb_getScannerClass_I;
			private static global::System.IntPtr id_getScannerClass_I;
			private static Delegate? cb_getScannerClassName_I;
			private static global::System.IntPtr id_getScannerClassName_I;
			private static Delegate? cb_getScannerName_I;
			private static global::System.IntPtr id_getScannerName_I;
			private static Delegate? cb_getStreamMaxVolume_I;
			private static global::System.IntPtr id_getStreamMaxVolume_I;
			private static Delegate? cb_getStreamVolume_I;
			private static global::System.IntPtr id_getStreamVolume_I;
			private static Delegate? cb_hasUserRestriction_Ljava_lang_String_;
			private static global::System.IntPtr id_hasUserRestriction_Ljava_lang_String_;
			private static Delegate? cb_isApplicationHidden_Ljava_lang_String_;
			private static global::System.IntPtr id_isApplicationHidden_Ljava_lang_String_;
			private static Delegate? cb_isStreamAffectedByRingerMode_I;
			private static global::System.IntPtr id_isStreamAffectedByRingerMode_I;
			private static Delegate? cb_isStreamMute_I;
			private static global::System.IntPtr id_isStreamMute_I;
			private static Delegate? cb_isUninstallBlocked_Ljava_lang_String_;
			private static global::System.IntPtr id_isUninstallBlocked_Ljava_lang_String_;
			private static Delegate? cb_lockNow_Z;
			private static global::System.IntPtr id_lockNow_Z;
			/// <summary>
			/// Mixed suffixes follow the Java parameter order: here a boolean, then a String, then
			/// a boolean.
			/// </summary>
			private static Delegate? cb_reboot_ZLjava_lang_String_Z;
			private static global::System.IntPtr id_reboot_ZLjava_lang_String_Z;
			private static Delegate? cb_removeWifiSsidsFromWhiteList_Ljava_util_List_;
			private static global::System.IntPtr id_removeWifiSsidsFromWhiteList_Ljava_util_List_;
			private static Delegate? cb_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_;
			private static global::System.IntPtr id_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_;
			/// <summary>
			/// arrayI marks an int[] parameter, and arrayB further down marks a byte[] parameter.
			/// </summary>
			private static Delegate? cb_set24GHzChannelList_arrayI;
			private static global::System.IntPtr id_set24GHzChannelList_arrayI;
			private static Delegate? cb_set5GHzChannelList_arrayI;
			private static global::System.IntPtr id_set5GHzChannelList_arrayI;
			private static Delegate? cb_setApplicationEnabledSetting_Ljava_lang_String_I;
			private static global::System.IntPtr id_setApplicationEnabledSetting_Ljava_lang_String_I;
			private static Delegate? cb_setApplicationHidden_Ljava_lang_String_Z;
			private static global::System.IntPtr id_setApplicationHidden_Ljava_lang_String_Z;
			private static Delegate? cb_setCountryCode_Ljava_lang_String_Z;
			private static global::System.IntPtr id_setCountryCode_Ljava_lang_String_Z;
			private static Delegate? cb_setCustomerMfgData_arrayB;
			private static global::System.IntPtr id_setCustomerMfgData_arrayB;
			private static Delegate? cb_setCustomerMfgStringData_Ljava_lang_String_;
			private static global::System.IntPtr id_setCustomerMfgStringData_Ljava_lang_String_;
			private static Delegate? cb_setDataEnabled_Z;
			private static global::System.IntPtr id_setDataEnabled_Z;
			private static Delegate? cb_setEnabledOtherSounds_II;
			private static global::System.IntPtr id_setEnabledOtherSounds_II;
			private static Delegate? cb_setExpansion3p3vPower_Z;
			private static global::System.IntPtr id_setExpansion3p3vPower_Z;
			private static Delegate? cb_setExpansion5vPower_Z;
			private static global::System.IntPtr id_setExpansion5vPower_Z;
			private static Delegate? cb_setExpansionGpio_Z;
			private static global::System.IntPtr id_setExpansionGpio_Z;
			private static Delegate? cb_setGpsAlwaysOff_Z;
			private static global::System.IntPtr id_setGpsAlwaysOff_Z;
			private static Delegate? cb_setGpsAlwaysOn_Z;
			private static global::System.IntPtr id_setGpsAlwaysOn_Z;
			private static Delegate? cb_setGpsPower_Z;
			private static global::System.IntPtr id_setGpsPower_Z;
			private static Delegate? cb_setHostname_Ljava_lang_String_;
			private static global::System.IntPtr id_setHostname_Ljava_lang_String_;
			private static Delegate? cb_setJeitaTestMode_I;
			private static global::System.IntPtr id_setJeitaTestMode_I;
			private static Delegate? cb_setMockLocationApp_Ljava_lang_String_;
			private static global::System.IntPtr id_setMockLocationApp_Ljava_lang_String_;
			private static Delegate? cb_setNfcEnabled_Z;
			private static global::System.IntPtr id_setNfcEnabled_Z;
			private static Delegate? cb_setNonMarketAppsAllowed_Z;
			private static global::System.IntPtr id_setNonMarketAppsAllowed_Z;
			private static Delegate? cb_setPowerSaveModeJEITA_Z;
			private static global::System.IntPtr id_setPowerSaveModeJEITA_Z;
			private static Delegate? cb_setReconnectionInterval_I;
			private static global::System.IntPtr id_setReconnectionInterval_I;
			private static Delegate? cb_setRestrictedMtp_Z;
			private static global::System.IntPtr id_setRestrictedMtp_Z;
			private static Delegate? cb_setRotationLock_Z;
			private static global::System.IntPtr id_setRotationLock_Z;
			private static Delegate? cb_setScreenBrightness_ZI;
			private static global::System.IntPtr id_setScreenBrightness_ZI;
			private static Delegate? cb_setScreenOffTimeout_I;
			private static global::System.IntPtr id_setScreenOffTimeout_I;
			private static Delegate? cb_setStreamVolume_III;
			private static global::System.IntPtr id_setStreamVolume_III;
			private static Delegate? cb_setStyluspenMode_Z;
			private static global::System.IntPtr id_setStyluspenMode_Z;
			private static Delegate? cb_setUninstallBlocked_Ljava_lang_String_Z;
			private static global::System.IntPtr id_setUninstallBlocked_Ljava_lang_String_Z;
			private static Delegate? cb_setUsbPriority_I;
			private static global::System.IntPtr id_setUsbPriority_I;
			private static Delegate? cb_setUserRestriction_Ljava_lang_String_Z;
			private static global::System.IntPtr id_setUserRestriction_Ljava_lang_String_Z;
			private static Delegate? cb_setWiFiRadioPolicy_I;
			private static global::System.IntPtr id_setWiFiRadioPolicy_I;
			private static Delegate? cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z;
			private static global::System.IntPtr id_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z;
			private static Delegate? cb_setWifiEnabled_Z;
			private static global::System.IntPtr id_setWifiEnabled_Z;
			private static Delegate? cb_writeBytesToSystemFile_Ljava_lang_String_arrayB;
			private static global::System.IntPtr id_writeBytesToSystemFile_Ljava_lang_String_arrayB;

			/// <summary>
			/// Resolves the Java Proxy class on the first read and returns the cached handle on
			/// later reads. The new modifier hides the inherited member of the same name, so every
			/// lookup in this class goes against the Proxy class. The id_ lookups in the accessors
			/// depend on it.
			/// </summary>
			internal static new global::System.IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("device/common/IDeviceService$Stub$Proxy", ref java_class_handle);
				}
			}

			/// <summary>
			/// The Java class at which managed subclassing begins. Accessors pass it to the
			/// CallNonvirtual...Method forms so that a call made on behalf of a managed subclass
			/// lands on this class's Java implementation.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with GetType() in each accessor. An exact Proxy instance can use an
			/// ordinary virtual JNI call. A managed subclass gets a nonvirtual call, because a
			/// virtual one could dispatch through Java back into the subclass's own override and
			/// recurse.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Proxy); }
			}

			/// <summary>
			/// Wraps an existing Java object reference. transfer says whether the new wrapper takes
			/// over the JNI reference or leaves it with the caller. The runtime uses this
			/// constructor when it must produce a managed Proxy for a Java instance, for example
			/// inside GetObject&lt;Proxy&gt; in the n_ callbacks.
			/// </summary>
			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Connector named in the AdbEnabled getter's Register attribute. When native methods
			/// are registered, the runtime calls it to get the delegate that Java's getAdbEnabled
			/// is bound to. The cast to _JniMarshal_PP_Z matches n_GetAdbEnabled: it takes the JNI
			/// environment and this pointers and returns a boolean.
			/// </summary>
			static Delegate GetGetAdbEnabledHandler ()
			{
				// Keeps one delegate instance, reused on every registration. Holding it in a
				// static field also keeps it from being garbage collected while Java may still
				// call through it.
				if (cb_getAdbEnabled is null)
					cb_getAdbEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAdbEnabled);
				return cb_getAdbEnabled;
			}

			/// <summary>
			/// Entry point Java reaches through the registered delegate. native__this is a JNI
			/// reference owned by the caller, so DoNotTransfer leaves it for the caller to release.
			/// GetObject returns the managed Proxy for that reference, and the call is forwarded to
			/// the virtual AdbEnabled getter, so an override in a managed subclass is what Java
			/// ends up running.
			/// </summary>
			static bool n_GetAdbEnabled (nint jnienv, nint native__this)
			{
				return GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AdbEnabled;
			}

			/// <summary>
			/// Same connector pattern for the setter. The _JniMarshal_PPZ_V type takes the two
			/// pointers plus one boolean and returns nothing, matching n_SetAdbEnabled_Z.
			/// </summary>
			static Delegate GetSetAdbEnabled_ZHandler ()
			{
				if (cb_setAdbEnabled_Z is null)
					cb_setAdbEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAdbEnabled_Z);
				return cb_setAdbEnabled_Z;
			}

			/// <summary>
			/// p0 is the boolean Java passed to setAdbEnabled. Assigning it to the virtual
			/// AdbEnabled property means an overriding setter in a managed subclass runs instead of
			/// the JNI call below.
			/// </summary>
			static void n_SetAdbEnabled_Z (nint jnienv, nint native__this, bool p0)
			{
				GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AdbEnabled = p0;
			}

			/// <summary>
			/// Maps the Java getter and setter pair onto one C# property. Each accessor carries its
			/// own Register attribute with the Java name, the JNI signature and the connector name.
			/// That is how the runtime links each Java method to its n_ callback above.
			/// </summary>
			public virtual unsafe bool AdbEnabled {
				// JNI signature ()Z: no parameters, boolean result.
				[global::Android.Runtime.Register ("getAdbEnabled", "()Z", "GetGetAdbEnabledHandler")]
				get {
					// The first read looks up the method ID on class_ref and caches it in the
					// static field; later reads skip the lookup.
					if (id_getAdbEnabled == IntPtr.Zero)
						id_getAdbEnabled = JNIEnv.GetMethodID (class_ref, "getAdbEnabled", "()Z");
					// For an exact Proxy, a virtual CallBooleanMethod reaches the Java
					// implementation. For a subclass, the nonvirtual form fixes dispatch at
					// ThresholdClass, so the call does not bounce back into a managed override
					// that may itself be calling this getter. That branch looks up the method ID
					// on ThresholdClass on every call instead of using the cached field.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getAdbEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdbEnabled", "()Z"));
				}
				// JNI signature (Z)V: one boolean parameter, no result.
				[global::Android.Runtime.Register ("setAdbEnabled", "(Z)V", "GetSetAdbEnabled_ZHandler")]
				set {
					// Lazily caches the setter's method ID in the same way the getter does, so
					// only the first assignment pays for the lookup.
					if (id_setAdbEnabled_Z == IntPtr.Zero)
						id_setAdbEnabled_Z = JNIEnv.GetMethodID (class_ref, "setAdbEnabled", "(Z)V");
					// Arguments reach JNI as an array of JValue. stackalloc puts the single slot
					// on the stack, which is why the property is marked unsafe, and the buffer
					// only lives until this call returns.
					JValue* __args = stackalloc JValue [1];
					// The one slot holds the new boolean value, in the position of the single Java
					// parameter declared by (Z)V.
					__args [0] = new JValue (value);
					// Makes the same virtual or nonvirtual choice as the getter and passes the
					// argument buffer in both branches.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setAdbEnabled_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdbEnabled", "(Z)V"), __args);
				}
			}

			/// <summary>
			/// The airplane-mode members repeat the AdbEnabled pattern for the Java pair
			/// isAirplaneModeOn and setAirplaneModeOn: a getter connector, a setter connector, two
			/// n_ callbacks and one property that calls out through JNI.
			/// </summary>
			static Delegate GetIsAirplaneModeOnHandler ()
			{
				// Built once with the same boolean-returning marshal type as the AdbEnabled
				// getter, then reused.
				if (cb_isAirplaneModeOn is null)
					cb_isAirplaneModeOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAirplaneModeOn);
				return cb_isAirplaneModeOn;
			}

			/// <summary>
			/// Forwards Java's isAirplaneModeOn call to the virtual AirplaneModeOn getter of the
			/// managed wrapper for native__this. The property name drops the Java is prefix, but
			/// the Register attribute on the getter keeps the Java name.
			/// </summary>
			static bool n_IsAirplaneModeOn (nint jnienv, nint native__this)
			{
				return GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AirplaneModeOn;
			}

			/// <summary>
			/// Setter connector for setAirplaneModeOn. It takes one boolean and returns nothing,
			/// like the AdbEnabled setter connector.
			/// </summary>
			static Delegate GetSetAirplaneModeOn_ZHandler ()
			{
				if (cb_setAirplaneModeOn_Z is null)
					cb_setAirplaneModeOn_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAirplaneModeOn_Z);
				return cb_setAirplaneModeOn_Z;
			}

			/// <summary>
			/// Writes Java's boolean argument into the virtual AirplaneModeOn property, so a
			/// managed override sees the value first.
			/// </summary>
			static void n_SetAirplaneModeOn_Z (nint jnienv, nint native__this, bool p0)
			{
				GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AirplaneModeOn = p0;
			}

			/// <summary>
			/// Same shape as AdbEnabled. Reading it calls Java isAirplaneModeOn, and assigning it
			/// calls Java setAirplaneModeOn with the value.
			/// </summary>
			public virtual unsafe bool AirplaneModeOn {
				// The Java getter name here is isAirplaneModeOn. The id_ field and the GetMethodID
				// call must use this exact name and the ()Z signature, or the lookup fails at
				// runtime.
				[global::Android.Runtime.Register ("isAirplaneModeOn", "()Z", "GetIsAirplaneModeOnHandler")]
				get {
					// Caches the method ID on first read, as in AdbEnabled.
					if (id_isAirplaneModeOn == IntPtr.Zero)
						id_isAirplaneModeOn = JNIEnv.GetMethodID (class_ref, "isAirplaneModeOn", "()Z");
					// Exact Proxy instances call virtually. Subclasses call nonvirtually against
					// ThresholdClass to avoid re-entering a managed override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isAirplaneModeOn);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAirplaneModeOn", "()Z"));
				}
				// JNI signature (Z)V for setAirplaneModeOn, linked back to n_SetAirplaneModeOn_Z
				// through its connector.
				[global::Android.Runtime.Register ("setAirplaneModeOn", "(Z)V", "GetSetAirplaneModeOn_ZHandler")]
				set {
					// Looks up and caches the setter's method ID on first assignment.
					if (id_setAirplaneModeOn_Z == IntPtr.Zero)
						id_setAirplaneModeOn_Z = JNIEnv.GetMethodID (class_ref, "setAirplaneModeOn", "(Z)V");
					// One stack-allocated JValue carries the boolean argument for the duration of
					// the call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same virtual or nonvirtual dispatch rule as the getter, with the argument
					// buffer passed in both branches.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setAirplaneModeOn_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAirplaneModeOn", "(Z)V"), __args);
				}
			}

			/// <summary>
			/// Connector for getAndroidImageVersion. Its marshal type _JniMarshal_PP_L returns a
			/// JNI object reference as nint, not a primitive, because the Java method returns a
			/// String.
			/// </summary>
			static Delegate GetGetAndroidImageVersionHandler ()
			{
				// Built once and cached in the static field, like the other connectors.
				if (cb_getAndroidImageVersion is null)
					cb_getAndroidImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAndroidImageVersion);
				return cb_getAndroidImageVersion;
			}

			/// <summary>
			/// Reads the AndroidImageVersion property of the managed wrapper for native__this and
			/// turns the C# string into a new Java string with JNIEnv.NewString. The returned
			/// handle is what Java receives as the result of getAndroidImageVersion.
			/// </summary>
			static nint n_GetAndroidImageVersion (nint jnienv, nint native__this)
			{
				return JNIEnv.NewString (GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AndroidImageVersion);
			}
		}
	}
}
