/*
 * Binds a Java Binder stub class for a device-control service to an abstract C# class. Each
 * abstract member has a Register attribute that links it to one Java method through three things:
 * the method name, its JNI signature and the name of a connector handler. A subclass supplies the
 * bodies. The static fields hold a JNI class handle, cached method IDs and delegate slots, all
 * shared by every instance. Java getter and setter pairs become C# properties, and Java methods
 * whose shape does not fit a property stay as plain abstract methods.
 */
using System;
using System.Collections.Generic;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Device.Common {
	[global::Android.Runtime.Register ("device/common/IDeviceService$Stub", DoNotGenerateAcw=true)]
	public abstract partial class DeviceServiceStub : global::Android.OS.Binder, global::Device.Common.IDeviceService {
		/// <summary>
		/// JNI class reference for the Java type in the class-level Register attribute. The 'new'
		/// modifier hides the inherited field of the same name, so code in this class that names
		/// java_class_handle gets this stub's handle and not the base Binder's.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Cached JNI method ID for the Java constructor. As a static IntPtr it starts as
		/// IntPtr.Zero.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Delegate slot for asBinder, which takes no parameters, so the name has no signature
		/// suffix. Like every cb_ field here, it stays null until something assigns it.
		/// </summary>
		static Delegate? cb_asBinder;
		/// <summary>
		/// JNI method ID for asBinder, kept next to its delegate slot because both refer to the
		/// same Java method.
		/// </summary>
		static IntPtr id_asBinder;

		/// <summary>
		/// Method ID for asInterface(IBinder). The suffix Landroid_os_IBinder_ is the JNI type
		/// Landroid/os/IBinder; with each '/' and ';' replaced by '_', which keeps the name a valid
		/// C# identifier.
		/// </summary>
		static IntPtr id_asInterface_Landroid_os_IBinder_;

		/// <summary>
		/// Delegate slot for onTransact. Its suffix spells the Java parameters int, Parcel, Parcel,
		/// int: 'I', then 'Landroid/os/Parcel;' twice (written with underscores), then 'I'.
		/// </summary>
		static Delegate? cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		/// <summary>
		/// Method ID for the same onTransact overload. The full JNI signature is
		/// (ILandroid/os/Parcel;Landroid/os/Parcel;I)Z, so the Java method returns a boolean.
		/// </summary>
		static IntPtr id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;

		/// <summary>
		/// Slot names follow one pattern: cb_, then the Java method name, then its escaped
		/// parameter list. Here 'Ljava/util/List;' becomes 'Ljava_util_List_'.
		/// </summary>
		static Delegate? cb_addWifiSsidsToWhiteList_Ljava_util_List_;

		/// <summary>
		/// Register arguments are the Java name, the JNI signature and the connector handler name.
		/// '(Ljava/util/List;)Z' takes a raw java.util.List and returns a boolean. The string
		/// element type exists only on the C# side, and this parameter is declared non-nullable.
		/// </summary>
		[global::Android.Runtime.Register ("addWifiSsidsToWhiteList", "(Ljava/util/List;)Z", "GetAddWifiSsidsToWhiteList_Ljava_util_List_Handler")]
		public abstract bool AddWifiSsidsToWhiteList (global::System.Collections.Generic.IList<string> p0);



		/// <summary>
		/// The suffix _III marks three int parameters, and it matches the JNI signature below.
		/// </summary>
		static Delegate? cb_adjustStreamVolume_III;

		/// <summary>
		/// '(III)V' takes three ints in the order p0, p1, p2 and returns void. An override must
		/// keep that order, because the positions are the only thing that tells the arguments
		/// apart.
		/// </summary>
		[global::Android.Runtime.Register ("adjustStreamVolume", "(III)V", "GetAdjustStreamVolume_IIIHandler")]
		public abstract void AdjustStreamVolume (int p0, int p1, int p2);

		/// <summary>
		/// This method has no parameters, so the slot name has no suffix.
		/// </summary>
		static Delegate? cb_areAllRotationsAllowed;

		/// <summary>
		/// '()Z' takes nothing and returns a Java boolean, which surfaces as a C# bool.
		/// </summary>
		[global::Android.Runtime.Register ("areAllRotationsAllowed", "()Z", "GetAreAllRotationsAllowedHandler")]
		public abstract bool AreAllRotationsAllowed ();


		static Delegate? cb_clearWifiSsidsFromWhiteList;

		/// <summary>
		/// Same '()Z' shape as AreAllRotationsAllowed. It is the no-argument counterpart of the
		/// List-taking add and remove methods.
		/// </summary>
		[global::Android.Runtime.Register ("clearWifiSsidsFromWhiteList", "()Z", "GetClearWifiSsidsFromWhiteListHandler")]
		public abstract bool ClearWifiSsidsFromWhiteList ();

		/// <summary>
		/// The suffix _Ljava_lang_String_I records a String followed by an int.
		/// </summary>
		static Delegate? cb_deletePackage_Ljava_lang_String_I;

		/// <summary>
		/// '(Ljava/lang/String;I)V' takes a string and then an int and returns void. The string is
		/// nullable, so an override must cope with a null package argument.
		/// </summary>
		[global::Android.Runtime.Register ("deletePackage", "(Ljava/lang/String;I)V", "GetDeletePackage_Ljava_lang_String_IHandler")]
		public abstract void DeletePackage (string? p0, int p1);





		static Delegate? cb_get24GHzChannelList;

		/// <summary>
		/// '()[I' returns a Java int array. The nullable return type lets an override hand back
		/// null instead of an array.
		/// </summary>
		[global::Android.Runtime.Register ("get24GHzChannelList", "()[I", "GetGet24GHzChannelListHandler")]
		public abstract int[]? Get24GHzChannelList ();

		static Delegate? cb_get5GHzChannelList;

		/// <summary>
		/// Same '()[I' shape as the 2.4 GHz getter. The Java name keeps its leading digit after
		/// 'get', so the C# name becomes Get5GHzChannelList.
		/// </summary>
		[global::Android.Runtime.Register ("get5GHzChannelList", "()[I", "GetGet5GHzChannelListHandler")]
		public abstract int[]? Get5GHzChannelList ();

		static Delegate? cb_getCameraFirmwareVersion_Ljava_lang_String_;

		/// <summary>
		/// Takes one nullable string and returns a nullable string, following the signature
		/// '(Ljava/lang/String;)Ljava/lang/String;'.
		/// </summary>
		[global::Android.Runtime.Register ("getCameraFirmwareVersion", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetCameraFirmwareVersion_Ljava_lang_String_Handler")]
		public abstract string? GetCameraFirmwareVersion (string? p0);

		static Delegate? cb_getCustomerMfgData;

		/// <summary>
		/// '()[B' returns a Java byte array. Java bytes are signed, so a byte of 0xFF in this C#
		/// array is -1 on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("getCustomerMfgData", "()[B", "GetGetCustomerMfgDataHandler")]
		public abstract byte[]? GetCustomerMfgData ();

		static Delegate? cb_getEnabledOtherSounds_I;

		/// <summary>
		/// '(I)I' takes one int and returns one int. SetEnabledOtherSounds further down takes two
		/// ints, so the getter takes only the first of that pair's two values.
		/// </summary>
		[global::Android.Runtime.Register ("getEnabledOtherSounds", "(I)I", "GetGetEnabledOtherSounds_IHandler")]
		public abstract int GetEnabledOtherSounds (int p0);

		static Delegate? cb_getLastAudibleStreamVolume_I;

		/// <summary>
		/// Same '(I)I' shape as GetStreamVolume and GetStreamMaxVolume below. All three take a
		/// single int argument.
		/// </summary>
		[global::Android.Runtime.Register ("getLastAudibleStreamVolume", "(I)I", "GetGetLastAudibleStreamVolume_IHandler")]
		public abstract int GetLastAudibleStreamVolume (int p0);

		static Delegate? cb_getModuleName_I;

		/// <summary>
		/// '(I)Ljava/lang/String;' maps an int argument to a nullable string.
		/// </summary>
		[global::Android.Runtime.Register ("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler")]
		public abstract string? GetModuleName (int p0);

		static Delegate? cb_getRfidSamInfo_I;

		/// <summary>
		/// Same int-to-string shape as GetModuleName.
		/// </summary>
		[global::Android.Runtime.Register ("getRfidSamInfo", "(I)Ljava/lang/String;", "GetGetRfidSamInfo_IHandler")]
		public abstract string? GetRfidSamInfo (int p0);

		static Delegate? cb_getScannerClass_I;

		/// <summary>
		/// Returns an int for an int argument, while GetScannerClassName below returns a string for
		/// the same kind of argument.
		/// </summary>
		[global::Android.Runtime.Register ("getScannerClass", "(I)I", "GetGetScannerClass_IHandler")]
		public abstract int GetScannerClass (int p0);

		static Delegate? cb_getScannerClassName_I;

		/// <summary>
		/// '(I)Ljava/lang/String;' is the string counterpart of GetScannerClass's '(I)I'.
		/// </summary>
		[global::Android.Runtime.Register ("getScannerClassName", "(I)Ljava/lang/String;", "GetGetScannerClassName_IHandler")]
		public abstract string? GetScannerClassName (int p0);

		static Delegate? cb_getScannerName_I;

		/// <summary>
		/// Same int-to-string shape as the two scanner-class methods above.
		/// </summary>
		[global::Android.Runtime.Register ("getScannerName", "(I)Ljava/lang/String;", "GetGetScannerName_IHandler")]
		public abstract string? GetScannerName (int p0);

		static Delegate? cb_getStreamMaxVolume_I;

		/// <summary>
		/// '(I)I'. SetStreamVolume and AdjustStreamVolume take three ints instead.
		/// </summary>
		[global::Android.Runtime.Register ("getStreamMaxVolume", "(I)I", "GetGetStreamMaxVolume_IHandler")]
		public abstract int GetStreamMaxVolume (int p0);

		static Delegate? cb_getStreamVolume_I;

		/// <summary>
		/// Same '(I)I' shape as GetStreamMaxVolume.
		/// </summary>
		[global::Android.Runtime.Register ("getStreamVolume", "(I)I", "GetGetStreamVolume_IHandler")]
		public abstract int GetStreamVolume (int p0);

		static Delegate? cb_hasUserRestriction_Ljava_lang_String_;

		/// <summary>
		/// '(Ljava/lang/String;)Z' tests a nullable string key and returns a bool.
		/// SetUserRestriction writes the same kind of key with a bool.
		/// </summary>
		[global::Android.Runtime.Register ("hasUserRestriction", "(Ljava/lang/String;)Z", "GetHasUserRestriction_Ljava_lang_String_Handler")]
		public abstract bool HasUserRestriction (string? p0);

		static Delegate? cb_isApplicationHidden_Ljava_lang_String_;

		/// <summary>
		/// Reads with a string argument. The matching write is SetApplicationHidden, whose
		/// signature also returns a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("isApplicationHidden", "(Ljava/lang/String;)Z", "GetIsApplicationHidden_Ljava_lang_String_Handler")]
		public abstract bool IsApplicationHidden (string? p0);



		static Delegate? cb_isStreamAffectedByRingerMode_I;

		/// <summary>
		/// '(I)Z' takes an int argument and returns a bool.
		/// </summary>
		[global::Android.Runtime.Register ("isStreamAffectedByRingerMode", "(I)Z", "GetIsStreamAffectedByRingerMode_IHandler")]
		public abstract bool IsStreamAffectedByRingerMode (int p0);

		static Delegate? cb_isStreamMute_I;

		/// <summary>
		/// Same '(I)Z' shape as IsStreamAffectedByRingerMode.
		/// </summary>
		[global::Android.Runtime.Register ("isStreamMute", "(I)Z", "GetIsStreamMute_IHandler")]
		public abstract bool IsStreamMute (int p0);

		static Delegate? cb_isUninstallBlocked_Ljava_lang_String_;

		/// <summary>
		/// Read half of a pair. SetUninstallBlocked takes the same string plus a bool and returns
		/// void.
		/// </summary>
		[global::Android.Runtime.Register ("isUninstallBlocked", "(Ljava/lang/String;)Z", "GetIsUninstallBlocked_Ljava_lang_String_Handler")]
		public abstract bool IsUninstallBlocked (string? p0);

		static Delegate? cb_lockNow_Z;

		/// <summary>
		/// '(Z)V': a Java boolean in and void out. 'Z' is the JNI code for boolean.
		/// </summary>
		[global::Android.Runtime.Register ("lockNow", "(Z)V", "GetLockNow_ZHandler")]
		public abstract void LockNow (bool p0);



		/// <summary>
		/// The suffix _ZLjava_lang_String_Z spells boolean, String, boolean.
		/// </summary>
		static Delegate? cb_reboot_ZLjava_lang_String_Z;

		/// <summary>
		/// '(ZLjava/lang/String;Z)V' takes a bool, a nullable string and a bool, in the order p0,
		/// p1, p2, and returns void.
		/// </summary>
		[global::Android.Runtime.Register ("reboot", "(ZLjava/lang/String;Z)V", "GetReboot_ZLjava_lang_String_ZHandler")]
		public abstract void Reboot (bool p0, string? p1, bool p2);

		/// <summary>
		/// Same List-taking shape as the add slot.
		/// </summary>
		static Delegate? cb_removeWifiSsidsFromWhiteList_Ljava_util_List_;

		/// <summary>
		/// Mirrors AddWifiSsidsToWhiteList: a non-nullable IList&lt;string&gt; in, a bool out.
		/// </summary>
		[global::Android.Runtime.Register ("removeWifiSsidsFromWhiteList", "(Ljava/util/List;)Z", "GetRemoveWifiSsidsFromWhiteList_Ljava_util_List_Handler")]
		public abstract bool RemoveWifiSsidsFromWhiteList (global::System.Collections.Generic.IList<string> p0);

		/// <summary>
		/// The suffix _Landroid_net_wifi_WifiConfiguration_ is the escaped JNI name of
		/// android.net.wifi.WifiConfiguration.
		/// </summary>
		static Delegate? cb_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_;

		/// <summary>
		/// Takes the bound Android.Net.Wifi.WifiConfiguration, which may be null, and returns void.
		/// </summary>
		[global::Android.Runtime.Register ("saveWifiConfig", "(Landroid/net/wifi/WifiConfiguration;)V", "GetSaveWifiConfig_Landroid_net_wifi_WifiConfiguration_Handler")]
		public abstract void SaveWifiConfig (global::Android.Net.Wifi.WifiConfiguration? p0);

		/// <summary>
		/// In slot names a JNI '[' is written as 'array', so '[I' becomes arrayI.
		/// </summary>
		static Delegate? cb_set24GHzChannelList_arrayI;

		/// <summary>
		/// '([I)Z' takes a nullable int array and returns a bool. It is the write side of
		/// Get24GHzChannelList.
		/// </summary>
		[global::Android.Runtime.Register ("set24GHzChannelList", "([I)Z", "GetSet24GHzChannelList_arrayIHandler")]
		public abstract bool Set24GHzChannelList (int[]? p0);

		static Delegate? cb_set5GHzChannelList_arrayI;

		/// <summary>
		/// Same '([I)Z' shape for the 5 GHz list.
		/// </summary>
		[global::Android.Runtime.Register ("set5GHzChannelList", "([I)Z", "GetSet5GHzChannelList_arrayIHandler")]
		public abstract bool Set5GHzChannelList (int[]? p0);

		static Delegate? cb_setApplicationEnabledSetting_Ljava_lang_String_I;

		/// <summary>
		/// '(Ljava/lang/String;I)V' has the same parameter shape as DeletePackage: a string and
		/// then an int.
		/// </summary>
		[global::Android.Runtime.Register ("setApplicationEnabledSetting", "(Ljava/lang/String;I)V", "GetSetApplicationEnabledSetting_Ljava_lang_String_IHandler")]
		public abstract void SetApplicationEnabledSetting (string? p0, int p1);

		static Delegate? cb_setApplicationHidden_Ljava_lang_String_Z;

		/// <summary>
		/// '(Ljava/lang/String;Z)Z' returns a boolean. SetUninstallBlocked and SetUserRestriction
		/// take the same parameters but return void.
		/// </summary>
		[global::Android.Runtime.Register ("setApplicationHidden", "(Ljava/lang/String;Z)Z", "GetSetApplicationHidden_Ljava_lang_String_ZHandler")]
		public abstract bool SetApplicationHidden (string? p0, bool p1);

		static Delegate? cb_setCountryCode_Ljava_lang_String_Z;

		/// <summary>
		/// Takes a nullable string and a bool and returns void. The CountryCode property below has
		/// only a getter, so writes go through this method.
		/// </summary>
		[global::Android.Runtime.Register ("setCountryCode", "(Ljava/lang/String;Z)V", "GetSetCountryCode_Ljava_lang_String_ZHandler")]
		public abstract void SetCountryCode (string? p0, bool p1);



		static Delegate? cb_setCustomerMfgData_arrayB;

		/// <summary>
		/// '([B)Z' takes a nullable byte array, with the same signed-byte mapping as
		/// GetCustomerMfgData, and returns a bool.
		/// </summary>
		[global::Android.Runtime.Register ("setCustomerMfgData", "([B)Z", "GetSetCustomerMfgData_arrayBHandler")]
		public abstract bool SetCustomerMfgData (byte[]? p0);

		static Delegate? cb_setCustomerMfgStringData_Ljava_lang_String_;

		/// <summary>
		/// String form of the same data. It is read back through the CustomerMfgStringData
		/// property.
		/// </summary>
		[global::Android.Runtime.Register ("setCustomerMfgStringData", "(Ljava/lang/String;)Z", "GetSetCustomerMfgStringData_Ljava_lang_String_Handler")]
		public abstract bool SetCustomerMfgStringData (string? p0);

		static Delegate? cb_setDataEnabled_Z;

		/// <summary>
		/// Boolean switch with a void return.
		/// </summary>
		[global::Android.Runtime.Register ("setDataEnabled", "(Z)V", "GetSetDataEnabled_ZHandler")]
		public abstract void SetDataEnabled (bool p0);

		static Delegate? cb_setEnabledOtherSounds_II;

		/// <summary>
		/// '(II)V' takes two ints. GetEnabledOtherSounds takes one int and returns one.
		/// </summary>
		[global::Android.Runtime.Register ("setEnabledOtherSounds", "(II)V", "GetSetEnabledOtherSounds_IIHandler")]
		public abstract void SetEnabledOtherSounds (int p0, int p1);

		static Delegate? cb_setExpansion3p3vPower_Z;

		/// <summary>
		/// Takes a bool, while the Expansion3p3vPower getter below returns a nullable string, so
		/// reads and writes use different types.
		/// </summary>
		[global::Android.Runtime.Register ("setExpansion3p3vPower", "(Z)V", "GetSetExpansion3p3vPower_ZHandler")]
		public abstract void SetExpansion3p3vPower (bool p0);

		static Delegate? cb_setExpansion5vPower_Z;

		/// <summary>
		/// Same bool-in and string-out split as the 3.3 V pair, with Expansion5vPower as the
		/// reader.
		/// </summary>
		[global::Android.Runtime.Register ("setExpansion5vPower", "(Z)V", "GetSetExpansion5vPower_ZHandler")]
		public abstract void SetExpansion5vPower (bool p0);

		static Delegate? cb_setExpansionGpio_Z;

		/// <summary>
		/// Same split, with ExpansionGpio as the reader.
		/// </summary>
		[global::Android.Runtime.Register ("setExpansionGpio", "(Z)V", "GetSetExpansionGpio_ZHandler")]
		public abstract void SetExpansionGpio (bool p0);

		static Delegate? cb_setGpsAlwaysOff_Z;

		/// <summary>
		/// Separate '(Z)V' switches for always-off and always-on.
		/// </summary>
		[global::Android.Runtime.Register ("setGpsAlwaysOff", "(Z)V", "GetSetGpsAlwaysOff_ZHandler")]
		public abstract void SetGpsAlwaysOff (bool p0);

		static Delegate? cb_setGpsAlwaysOn_Z;

		[global::Android.Runtime.Register ("setGpsAlwaysOn", "(Z)V", "GetSetGpsAlwaysOn_ZHandler")]
		public abstract void SetGpsAlwaysOn (bool p0);

		static Delegate? cb_setGpsPower_Z;

		/// <summary>
		/// Takes a bool, while the GpsPower getter returns a nullable string.
		/// </summary>
		[global::Android.Runtime.Register ("setGpsPower", "(Z)V", "GetSetGpsPower_ZHandler")]
		public abstract void SetGpsPower (bool p0);

		static Delegate? cb_setHostname_Ljava_lang_String_;

		/// <summary>
		/// '(Ljava/lang/String;)Z' writes a nullable string and returns a bool. It is read back
		/// through the Hostname property.
		/// </summary>
		[global::Android.Runtime.Register ("setHostname", "(Ljava/lang/String;)Z", "GetSetHostname_Ljava_lang_String_Handler")]
		public abstract bool SetHostname (string? p0);

		static Delegate? cb_setJeitaTestMode_I;

		/// <summary>
		/// '(I)Z' writes an int and returns a bool. The JeitaTestMode property reads the int back.
		/// </summary>
		[global::Android.Runtime.Register ("setJeitaTestMode", "(I)Z", "GetSetJeitaTestMode_IHandler")]
		public abstract bool SetJeitaTestMode (int p0);

		static Delegate? cb_setMockLocationApp_Ljava_lang_String_;

		/// <summary>
		/// String in and bool out. The MockLocationApp property reads the value back.
		/// </summary>
		[global::Android.Runtime.Register ("setMockLocationApp", "(Ljava/lang/String;)Z", "GetSetMockLocationApp_Ljava_lang_String_Handler")]
		public abstract bool SetMockLocationApp (string? p0);



		static Delegate? cb_setNfcEnabled_Z;

		/// <summary>
		/// '(Z)I' takes a bool and returns an int, which is not the bool or void that the other
		/// boolean setters return. It matches the int NfcEnabled getter.
		/// </summary>
		[global::Android.Runtime.Register ("setNfcEnabled", "(Z)I", "GetSetNfcEnabled_ZHandler")]
		public abstract int SetNfcEnabled (bool p0);

		static Delegate? cb_setNonMarketAppsAllowed_Z;

		/// <summary>
		/// '(Z)Z' takes a bool and returns a bool. The current value is read through
		/// IsNonMarketAppsAllowed.
		/// </summary>
		[global::Android.Runtime.Register ("setNonMarketAppsAllowed", "(Z)Z", "GetSetNonMarketAppsAllowed_ZHandler")]
		public abstract bool SetNonMarketAppsAllowed (bool p0);

		static Delegate? cb_setPowerSaveModeJEITA_Z;

		/// <summary>
		/// Same '(Z)Z' shape. It is read through PowerSaveModeJEITA.
		/// </summary>
		[global::Android.Runtime.Register ("setPowerSaveModeJEITA", "(Z)Z", "GetSetPowerSaveModeJEITA_ZHandler")]
		public abstract bool SetPowerSaveModeJEITA (bool p0);

		static Delegate? cb_setReconnectionInterval_I;

		/// <summary>
		/// '(I)Z' takes an int and returns a bool. It is read through ReconnectionInterval.
		/// </summary>
		[global::Android.Runtime.Register ("setReconnectionInterval", "(I)Z", "GetSetReconnectionInterval_IHandler")]
		public abstract bool SetReconnectionInterval (int p0);

		static Delegate? cb_setRestrictedMtp_Z;

		/// <summary>
		/// '(Z)Z'. It is read through IsRestrictedMtp.
		/// </summary>
		[global::Android.Runtime.Register ("setRestrictedMtp", "(Z)Z", "GetSetRestrictedMtp_ZHandler")]
		public abstract bool SetRestrictedMtp (bool p0);

		static Delegate? cb_setRotationLock_Z;

		/// <summary>
		/// '(Z)V'. It is read through IsRotationLocked.
		/// </summary>
		[global::Android.Runtime.Register ("setRotationLock", "(Z)V", "GetSetRotationLock_ZHandler")]
		public abstract void SetRotationLock (bool p0);

		static Delegate? cb_setScreenBrightness_ZI;

		/// <summary>
		/// '(ZI)V' takes a bool and then an int. The ScreenBrightness getter returns only an int.
		/// </summary>
		[global::Android.Runtime.Register ("setScreenBrightness", "(ZI)V", "GetSetScreenBrightness_ZIHandler")]
		public abstract void SetScreenBrightness (bool p0, int p1);

		static Delegate? cb_setScreenOffTimeout_I;

		/// <summary>
		/// '(I)Z' takes an int and returns a bool. It is read through ScreenOffTimeout.
		/// </summary>
		[global::Android.Runtime.Register ("setScreenOffTimeout", "(I)Z", "GetSetScreenOffTimeout_IHandler")]
		public abstract bool SetScreenOffTimeout (int p0);

		static Delegate? cb_setStreamVolume_III;

		/// <summary>
		/// '(III)V', the same shape as AdjustStreamVolume, with the three ints in the order p0, p1,
		/// p2.
		/// </summary>
		[global::Android.Runtime.Register ("setStreamVolume", "(III)V", "GetSetStreamVolume_IIIHandler")]
		public abstract void SetStreamVolume (int p0, int p1, int p2);

		static Delegate? cb_setStyluspenMode_Z;

		/// <summary>
		/// '(Z)V' boolean switch.
		/// </summary>
		[global::Android.Runtime.Register ("setStyluspenMode", "(Z)V", "GetSetStyluspenMode_ZHandler")]
		public abstract void SetStyluspenMode (bool p0);

		static Delegate? cb_setUninstallBlocked_Ljava_lang_String_Z;

		/// <summary>
		/// '(Ljava/lang/String;Z)V' returns void. It is read through IsUninstallBlocked.
		/// </summary>
		[global::Android.Runtime.Register ("setUninstallBlocked", "(Ljava/lang/String;Z)V", "GetSetUninstallBlocked_Ljava_lang_String_ZHandler")]
		public abstract void SetUninstallBlocked (string? p0, bool p1);

		static Delegate? cb_setUsbPriority_I;

		/// <summary>
		/// '(I)Z' int in and bool out.
		/// </summary>
		[global::Android.Runtime.Register ("setUsbPriority", "(I)Z", "GetSetUsbPriority_IHandler")]
		public abstract bool SetUsbPriority (int p0);

		static Delegate? cb_setUserRestriction_Ljava_lang_String_Z;

		/// <summary>
		/// Write half of HasUserRestriction: a string key and a bool, with a void return.
		/// </summary>
		[global::Android.Runtime.Register ("setUserRestriction", "(Ljava/lang/String;Z)V", "GetSetUserRestriction_Ljava_lang_String_ZHandler")]
		public abstract void SetUserRestriction (string? p0, bool p1);

		static Delegate? cb_setWiFiRadioPolicy_I;

		/// <summary>
		/// '(I)Z'. It is read through the WiFiRadioPolicy property.
		/// </summary>
		[global::Android.Runtime.Register ("setWiFiRadioPolicy", "(I)Z", "GetSetWiFiRadioPolicy_IHandler")]
		public abstract bool SetWiFiRadioPolicy (int p0);

		static Delegate? cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z;

		/// <summary>
		/// '(Landroid/net/wifi/WifiConfiguration;Z)Z' takes a nullable configuration and a bool and
		/// returns a bool. IsWifiApEnabled reads the state back.
		/// </summary>
		[global::Android.Runtime.Register ("setWifiApEnabled", "(Landroid/net/wifi/WifiConfiguration;Z)Z", "GetSetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_ZHandler")]
		public abstract bool SetWifiApEnabled (global::Android.Net.Wifi.WifiConfiguration? p0, bool p1);

		static Delegate? cb_setWifiEnabled_Z;

		/// <summary>
		/// '(Z)Z' boolean in and boolean out.
		/// </summary>
		[global::Android.Runtime.Register ("setWifiEnabled", "(Z)Z", "GetSetWifiEnabled_ZHandler")]
		public abstract bool SetWifiEnabled (bool p0);

		/// <summary>
		/// The suffix _Ljava_lang_String_arrayB spells a String followed by a byte array.
		/// </summary>
		static Delegate? cb_writeBytesToSystemFile_Ljava_lang_String_arrayB;

		/// <summary>
		/// Takes a nullable string and a nullable byte array, with Java's signed-byte mapping, and
		/// returns a bool.
		/// </summary>
		[global::Android.Runtime.Register ("writeBytesToSystemFile", "(Ljava/lang/String;[B)Z", "GetWriteBytesToSystemFile_Ljava_lang_String_arrayBHandler")]
		public abstract bool WriteBytesToSystemFile (string? p0, byte[]? p1);

		/// <summary>
		/// Properties with both accessors get two slots, one for the getter's Java method and one
		/// for the setter's.
		/// </summary>
		static Delegate? cb_getAdbEnabled;
		static Delegate? cb_setAdbEnabled_Z;

		/// <summary>
		/// Each accessor carries its own Register attribute: the getter binds getAdbEnabled '()Z'
		/// and the setter binds setAdbEnabled '(Z)V'. An override must implement both.
		/// </summary>
		public abstract bool AdbEnabled {
			[global::Android.Runtime.Register ("getAdbEnabled", "()Z", "GetGetAdbEnabledHandler")]
			get;
			[global::Android.Runtime.Register ("setAdbEnabled", "(Z)V", "GetSetAdbEnabled_ZHandler")]
			set;
		}

		static Delegate? cb_isAirplaneModeOn;
		static Delegate? cb_setAirplaneModeOn_Z;

		/// <summary>
		/// The Java getter is isAirplaneModeOn, but the property drops the 'is' and takes the name
		/// of the setter's subject.
		/// </summary>
		public abstract bool AirplaneModeOn {
			[global::Android.Runtime.Register ("isAirplaneModeOn", "()Z", "GetIsAirplaneModeOnHandler")]
			get;
			[global::Android.Runtime.Register ("setAirplaneModeOn", "(Z)V", "GetSetAirplaneModeOn_ZHandler")]
			set;
		}

		static Delegate? cb_getAndroidImageVersion;

		/// <summary>
		/// A read-only property: only the getter is registered, so an override supplies just get.
		/// </summary>
		public abstract string? AndroidImageVersion {
			[global::Android.Runtime.Register ("getAndroidImageVersion", "()Ljava/lang/String;", "GetGetAndroidImageVersionHandler")]
			get;
		}

		static Delegate? cb_getAndroidVersion;

		public abstract string? AndroidVersion {
			[global::Android.Runtime.Register ("getAndroidVersion", "()Ljava/lang/String;", "GetGetAndroidVersionHandler")]
			get;
		}

		static Delegate? cb_isAutoJoin;
		static Delegate? cb_setAutoJoin_Z;

		/// <summary>
		/// Boolean property bound to isAutoJoin and setAutoJoin.
		/// </summary>
		public abstract bool AutoJoin {
			[global::Android.Runtime.Register ("isAutoJoin", "()Z", "GetIsAutoJoinHandler")]
			get;
			[global::Android.Runtime.Register ("setAutoJoin", "(Z)V", "GetSetAutoJoin_ZHandler")]
			set;
		}

		static Delegate? cb_getBackgroundScanTrigger;
		static Delegate? cb_setBackgroundScanTrigger_I;

		/// <summary>
		/// Int property: '()I' for get and '(I)V' for set.
		/// </summary>
		public abstract int BackgroundScanTrigger {
			[global::Android.Runtime.Register ("getBackgroundScanTrigger", "()I", "GetGetBackgroundScanTriggerHandler")]
			get;
			[global::Android.Runtime.Register ("setBackgroundScanTrigger", "(I)V", "GetSetBackgroundScanTrigger_IHandler")]
			set;
		}

		static Delegate? cb_getBackupBatteryStatus;

		/// <summary>
		/// Read-only nullable string, like the other battery, version and flag getters that follow.
		/// </summary>
		public abstract string? BackupBatteryStatus {
			[global::Android.Runtime.Register ("getBackupBatteryStatus", "()Ljava/lang/String;", "GetGetBackupBatteryStatusHandler")]
			get;
		}

		static Delegate? cb_getBatterySerialNumber;

		public abstract string? BatterySerialNumber {
			[global::Android.Runtime.Register ("getBatterySerialNumber", "()Ljava/lang/String;", "GetGetBatterySerialNumberHandler")]
			get;
		}

		static Delegate? cb_getBluetoothDriverVersion;

		public abstract string? BluetoothDriverVersion {
			[global::Android.Runtime.Register ("getBluetoothDriverVersion", "()Ljava/lang/String;", "GetGetBluetoothDriverVersionHandler")]
			get;
		}

		static Delegate? cb_getBluetoothMacAddress;

		public abstract string? BluetoothMacAddress {
			[global::Android.Runtime.Register ("getBluetoothMacAddress", "()Ljava/lang/String;", "GetGetBluetoothMacAddressHandler")]
			get;
		}

		static Delegate? cb_getBluetoothStatus;

		/// <summary>
		/// Read-only int status.
		/// </summary>
		public abstract int BluetoothStatus {
			[global::Android.Runtime.Register ("getBluetoothStatus", "()I", "GetGetBluetoothStatusHandler")]
			get;
		}

		static Delegate? cb_getBluetoothType;

		public abstract int BluetoothType {
			[global::Android.Runtime.Register ("getBluetoothType", "()I", "GetGetBluetoothTypeHandler")]
			get;
		}

		static Delegate? cb_getBootloaderImageVersion;

		public abstract string? BootloaderImageVersion {
			[global::Android.Runtime.Register ("getBootloaderImageVersion", "()Ljava/lang/String;", "GetGetBootloaderImageVersionHandler")]
			get;
		}

		static Delegate? cb_getBuildNumber;

		public abstract string? BuildNumber {
			[global::Android.Runtime.Register ("getBuildNumber", "()Ljava/lang/String;", "GetGetBuildNumberHandler")]
			get;
		}

		static Delegate? cb_getCCXSupporting;
		static Delegate? cb_setCCXSupporting_Z;

		/// <summary>
		/// Boolean property bound to getCCXSupporting and setCCXSupporting. The name keeps its
		/// capital letters as they stand.
		/// </summary>
		public abstract bool CCXSupporting {
			[global::Android.Runtime.Register ("getCCXSupporting", "()Z", "GetGetCCXSupportingHandler")]
			get;
			[global::Android.Runtime.Register ("setCCXSupporting", "(Z)V", "GetSetCCXSupporting_ZHandler")]
			set;
		}

		static Delegate? cb_getCameraSecondType;

		public abstract int CameraSecondType {
			[global::Android.Runtime.Register ("getCameraSecondType", "()I", "GetGetCameraSecondTypeHandler")]
			get;
		}

		static Delegate? cb_getCameraType;

		/// <summary>
		/// Read-only int, like CameraSecondType above.
		/// </summary>
		public abstract int CameraType {
			[global::Android.Runtime.Register ("getCameraType", "()I", "GetGetCameraTypeHandler")]
			get;
		}

		static Delegate? cb_getChargingBackupBatteryFromMainBatteryFlag;

		public abstract string? ChargingBackupBatteryFromMainBatteryFlag {
			[global::Android.Runtime.Register ("getChargingBackupBatteryFromMainBatteryFlag", "()Ljava/lang/String;", "GetGetChargingBackupBatteryFromMainBatteryFlagHandler")]
			get;
		}

		static Delegate? cb_getChargingMainBatteryFromUsbFlag;

		public abstract string? ChargingMainBatteryFromUsbFlag {
			[global::Android.Runtime.Register ("getChargingMainBatteryFromUsbFlag", "()Ljava/lang/String;", "GetGetChargingMainBatteryFromUsbFlagHandler")]
			get;
		}

		static Delegate? cb_getCountryCode;

		/// <summary>
		/// Read-only nullable string. Writes go through SetCountryCode, which also takes a bool.
		/// </summary>
		public abstract string? CountryCode {
			[global::Android.Runtime.Register ("getCountryCode", "()Ljava/lang/String;", "GetGetCountryCodeHandler")]
			get;
		}

		static Delegate? cb_getCriticalBatteryWarningLevel;

		public abstract string? CriticalBatteryWarningLevel {
			[global::Android.Runtime.Register ("getCriticalBatteryWarningLevel", "()Ljava/lang/String;", "GetGetCriticalBatteryWarningLevelHandler")]
			get;
		}

		static Delegate? cb_getCustomerMfgStringData;

		public abstract string? CustomerMfgStringData {
			[global::Android.Runtime.Register ("getCustomerMfgStringData", "()Ljava/lang/String;", "GetGetCustomerMfgStringDataHandler")]
			get;
		}

		static Delegate? cb_getDeviceName;

		public abstract string? DeviceName {
			[global::Android.Runtime.Register ("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler")]
			get;
		}

		static Delegate? cb_getDhcpNtpServer;
		static Delegate? cb_setDhcpNtpServer_I;

		/// <summary>
		/// Int property with both accessors: '()I' and '(I)V'.
		/// </summary>
		public abstract int DhcpNtpServer {
			[global::Android.Runtime.Register ("getDhcpNtpServer", "()I", "GetGetDhcpNtpServerHandler")]
			get;
			[global::Android.Runtime.Register ("setDhcpNtpServer", "(I)V", "GetSetDhcpNtpServer_IHandler")]
			set;
		}

		static Delegate? cb_getDisplayType;

		public abstract int DisplayType {
			[global::Android.Runtime.Register ("getDisplayType", "()I", "GetGetDisplayTypeHandler")]
			get;
		}

		static Delegate? cb_getEnable11d;
		static Delegate? cb_setEnable11d_Z;

		public abstract bool Enable11d {
			[global::Android.Runtime.Register ("getEnable11d", "()Z", "GetGetEnable11dHandler")]
			get;
			[global::Android.Runtime.Register ("setEnable11d", "(Z)V", "GetSetEnable11d_ZHandler")]
			set;
		}

		static Delegate? cb_getEnableAirplaneModeMenu;
		static Delegate? cb_setEnableAirplaneModeMenu_I;

		/// <summary>
		/// Int, not bool, even though the name reads like a switch, because both accessors use 'I'
		/// in their JNI signatures.
		/// </summary>
		public abstract int EnableAirplaneModeMenu {
			[global::Android.Runtime.Register ("getEnableAirplaneModeMenu", "()I", "GetGetEnableAirplaneModeMenuHandler")]
			get;
			[global::Android.Runtime.Register ("setEnableAirplaneModeMenu", "(I)V", "GetSetEnableAirplaneModeMenu_IHandler")]
			set;
		}

		static Delegate? cb_getEnableFOTAClientMenu;
		static Delegate? cb_setEnableFOTAClientMenu_I;

		/// <summary>
		/// Same int-valued get and set shape as EnableAirplaneModeMenu.
		/// </summary>
		public abstract int EnableFOTAClientMenu {
			[global::Android.Runtime.Register ("getEnableFOTAClientMenu", "()I", "GetGetEnableFOTAClientMenuHandler")]
			get;
			[global::Android.Runtime.Register ("setEnableFOTAClientMenu", "(I)V", "GetSetEnableFOTAClientMenu_IHandler")]
			set;
		}

		static Delegate? cb_isEnabledOtherSoundsAll;
		static Delegate? cb_setEnabledOtherSoundsAll_Z;

		/// <summary>
		/// Boolean property for the all-sounds case. The per-item form is the int-based Get and
		/// SetEnabledOtherSounds pair.
		/// </summary>
		public abstract bool EnabledOtherSoundsAll {
			[global::Android.Runtime.Register ("isEnabledOtherSoundsAll", "()Z", "GetIsEnabledOtherSoundsAllHandler")]
			get;
			[global::Android.Runtime.Register ("setEnabledOtherSoundsAll", "(Z)V", "GetSetEnabledOtherSoundsAll_ZHandler")]
			set;
		}

		static Delegate? cb_isEnabledScreenCapture;
		static Delegate? cb_setEnabledScreenCapture_Z;

		/// <summary>
		/// Boolean property bound to isEnabledScreenCapture and setEnabledScreenCapture.
		/// </summary>
		public abstract bool EnabledScreenCapture {
			[global::Android.Runtime.Register ("isEnabledScreenCapture", "()Z", "GetIsEnabledScreenCaptureHandler")]
			get;
			[global::Android.Runtime.Register ("setEnabledScreenCapture", "(Z)V", "GetSetEnabledScreenCapture_ZHandler")]
			set;
		}

		static Delegate? cb_isEnabledStayAwake;
		static Delegate? cb_setEnabledStayAwake_Z;

		public abstract bool EnabledStayAwake {
			[global::Android.Runtime.Register ("isEnabledStayAwake", "()Z", "GetIsEnabledStayAwakeHandler")]
			get;
			[global::Android.Runtime.Register ("setEnabledStayAwake", "(Z)V", "GetSetEnabledStayAwake_ZHandler")]
			set;
		}

		static Delegate? cb_getExpansion3p3vPower;

		/// <summary>
		/// Returns a nullable string, while SetExpansion3p3vPower writes a bool, so a value read
		/// here cannot be written back unchanged.
		/// </summary>
		public abstract string? Expansion3p3vPower {
			[global::Android.Runtime.Register ("getExpansion3p3vPower", "()Ljava/lang/String;", "GetGetExpansion3p3vPowerHandler")]
			get;
		}

		static Delegate? cb_getExpansion5vPower;

		public abstract string? Expansion5vPower {
			[global::Android.Runtime.Register ("getExpansion5vPower", "()Ljava/lang/String;", "GetGetExpansion5vPowerHandler")]
			get;
		}

		static Delegate? cb_getExpansionGpio;

		public abstract string? ExpansionGpio {
			[global::Android.Runtime.Register ("getExpansionGpio", "()Ljava/lang/String;", "GetGetExpansionGpioHandler")]
			get;
		}

		static Delegate? cb_getExtensionBrightness;
		static Delegate? cb_setExtensionBrightness_Z;

		public abstract bool ExtensionBrightness {
			[global::Android.Runtime.Register ("getExtensionBrightness", "()Z", "GetGetExtensionBrightnessHandler")]
			get;
			[global::Android.Runtime.Register ("setExtensionBrightness", "(Z)V", "GetSetExtensionBrightness_ZHandler")]
			set;
		}

		static Delegate? cb_getGpsPower;

		/// <summary>
		/// Same string-read and bool-write split as the expansion power members, with SetGpsPower
		/// as the writer.
		/// </summary>
		public abstract string? GpsPower {
			[global::Android.Runtime.Register ("getGpsPower", "()Ljava/lang/String;", "GetGetGpsPowerHandler")]
			get;
		}

		static Delegate? cb_getGpsStatus;

		public abstract int GpsStatus {
			[global::Android.Runtime.Register ("getGpsStatus", "()I", "GetGetGpsStatusHandler")]
			get;
		}

		static Delegate? cb_getGpsType;

		public abstract int GpsType {
			[global::Android.Runtime.Register ("getGpsType", "()I", "GetGetGpsTypeHandler")]
			get;
		}

		static Delegate? cb_getHardwareRevision;

		public abstract string? HardwareRevision {
			[global::Android.Runtime.Register ("getHardwareRevision", "()Ljava/lang/String;", "GetGetHardwareRevisionHandler")]
			get;
		}

		static Delegate? cb_getHostname;

		public abstract string? Hostname {
			[global::Android.Runtime.Register ("getHostname", "()Ljava/lang/String;", "GetGetHostnameHandler")]
			get;
		}

		static Delegate? cb_getInternetAccessCheck;
		static Delegate? cb_setInternetAccessCheck_Z;

		public abstract bool InternetAccessCheck {
			[global::Android.Runtime.Register ("getInternetAccessCheck", "()Z", "GetGetInternetAccessCheckHandler")]
			get;
			[global::Android.Runtime.Register ("setInternetAccessCheck", "(Z)V", "GetSetInternetAccessCheck_ZHandler")]
			set;
		}

		static Delegate? cb_isNonMarketAppsAllowed;

		/// <summary>
		/// Here the C# name keeps the 'Is' prefix. The write is the separate method
		/// SetNonMarketAppsAllowed, and NonMarketAppsAllowedOption is a different settable
		/// property.
		/// </summary>
		public abstract bool IsNonMarketAppsAllowed {
			[global::Android.Runtime.Register ("isNonMarketAppsAllowed", "()Z", "GetIsNonMarketAppsAllowedHandler")]
			get;
		}

		static Delegate? cb_isRestricted;

		public abstract bool IsRestricted {
			[global::Android.Runtime.Register ("isRestricted", "()Z", "GetIsRestrictedHandler")]
			get;
		}

		static Delegate? cb_isRestrictedMtp;

		/// <summary>
		/// Read-only bool. SetRestrictedMtp is the matching writer.
		/// </summary>
		public abstract bool IsRestrictedMtp {
			[global::Android.Runtime.Register ("isRestrictedMtp", "()Z", "GetIsRestrictedMtpHandler")]
			get;
		}

		static Delegate? cb_isRotationLockToggleVisible;

		public abstract bool IsRotationLockToggleVisible {
			[global::Android.Runtime.Register ("isRotationLockToggleVisible", "()Z", "GetIsRotationLockToggleVisibleHandler")]
			get;
		}

		static Delegate? cb_isRotationLocked;

		/// <summary>
		/// Read-only bool. SetRotationLock is the matching writer.
		/// </summary>
		public abstract bool IsRotationLocked {
			[global::Android.Runtime.Register ("isRotationLocked", "()Z", "GetIsRotationLockedHandler")]
			get;
		}

		/// <summary>
		/// Read-only bool bound to isVolumeFixed '()Z'.
		/// </summary>
		public abstract bool IsVolumeFixed {
			[global::Android.Runtime.Register ("isVolumeFixed", "()Z", "GetIsVolumeFixedHandler")]
			get;
		}

		static Delegate? cb_isWifiApEnabled;

		public abstract bool IsWifiApEnabled {
			[global::Android.Runtime.Register ("isWifiApEnabled", "()Z", "GetIsWifiApEnabledHandler")]
			get;
		}

		static Delegate? cb_getJeitaTestMode;

		/// <summary>
		/// Read-only int, matching the int that SetJeitaTestMode takes.
		/// </summary>
		public abstract int JeitaTestMode {
			[global::Android.Runtime.Register ("getJeitaTestMode", "()I", "GetGetJeitaTestModeHandler")]
			get;
		}

		static Delegate? cb_getKernelImageVersion;

		public abstract string? KernelImageVersion {
			[global::Android.Runtime.Register ("getKernelImageVersion", "()Ljava/lang/String;", "GetGetKernelImageVersionHandler")]
			get;
		}

		static Delegate? cb_getKernelVersion;

		public abstract string? KernelVersion {
			[global::Android.Runtime.Register ("getKernelVersion", "()Ljava/lang/String;", "GetGetKernelVersionHandler")]
			get;
		}

		static Delegate? cb_getKeyboardBacklightEnabled;
		static Delegate? cb_setKeyboardBacklightEnabled_Z;

		public abstract bool KeyboardBacklightEnabled {
			[global::Android.Runtime.Register ("getKeyboardBacklightEnabled", "()Z", "GetGetKeyboardBacklightEnabledHandler")]
			get;
			[global::Android.Runtime.Register ("setKeyboardBacklightEnabled", "(Z)V", "GetSetKeyboardBacklightEnabled_ZHandler")]
			set;
		}

		static Delegate? cb_getKeyboardType;

		public abstract int KeyboardType {
			[global::Android.Runtime.Register ("getKeyboardType", "()I", "GetGetKeyboardTypeHandler")]
			get;
		}

		static Delegate? cb_getLowBatteryWarningLevel;

		public abstract string? LowBatteryWarningLevel {
			[global::Android.Runtime.Register ("getLowBatteryWarningLevel", "()Ljava/lang/String;", "GetGetLowBatteryWarningLevelHandler")]
			get;
		}

		static Delegate? cb_getMainBatteryStatus;

		public abstract string? MainBatteryStatus {
			[global::Android.Runtime.Register ("getMainBatteryStatus", "()Ljava/lang/String;", "GetGetMainBatteryStatusHandler")]
			get;
		}

		static Delegate? cb_getMajorNumber;

		public abstract int MajorNumber {
			[global::Android.Runtime.Register ("getMajorNumber", "()I", "GetGetMajorNumberHandler")]
			get;
		}

		static Delegate? cb_getManufactureDate;

		public abstract string? ManufactureDate {
			[global::Android.Runtime.Register ("getManufactureDate", "()Ljava/lang/String;", "GetGetManufactureDateHandler")]
			get;
		}

		static Delegate? cb_getManufacturer;

		public abstract string? Manufacturer {
			[global::Android.Runtime.Register ("getManufacturer", "()Ljava/lang/String;", "GetGetManufacturerHandler")]
			get;
		}

		static Delegate? cb_getMockLocationApp;

		public abstract string? MockLocationApp {
			[global::Android.Runtime.Register ("getMockLocationApp", "()Ljava/lang/String;", "GetGetMockLocationAppHandler")]
			get;
		}

		static Delegate? cb_getModelName;

		public abstract string? ModelName {
			[global::Android.Runtime.Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler")]
			get;
		}

		static Delegate? cb_getModelNumber;

		public abstract string? ModelNumber {
			[global::Android.Runtime.Register ("getModelNumber", "()Ljava/lang/String;", "GetGetModelNumberHandler")]
			get;
		}

		static Delegate? cb_getMsrType;

		public abstract int MsrType {
			[global::Android.Runtime.Register ("getMsrType", "()I", "GetGetMsrTypeHandler")]
			get;
		}

		static Delegate? cb_getNandType;

		public abstract int NandType {
			[global::Android.Runtime.Register ("getNandType", "()I", "GetGetNandTypeHandler")]
			get;
		}

		static Delegate? cb_getNavigationBarHide;
		static Delegate? cb_setNavigationBarHide_Z;

		public abstract bool NavigationBarHide {
			[global::Android.Runtime.Register ("getNavigationBarHide", "()Z", "GetGetNavigationBarHideHandler")]
			get;
			[global::Android.Runtime.Register ("setNavigationBarHide", "(Z)V", "GetSetNavigationBarHide_ZHandler")]
			set;
		}

		static Delegate? cb_getNfcEnabled;

		/// <summary>
		/// Read-only int, matching the int that SetNfcEnabled returns.
		/// </summary>
		public abstract int NfcEnabled {
			[global::Android.Runtime.Register ("getNfcEnabled", "()I", "GetGetNfcEnabledHandler")]
			get;
		}

		static Delegate? cb_isNfcEnabledOption;
		static Delegate? cb_setNfcEnabledOption_Z;

		/// <summary>
		/// A separate boolean property from NfcEnabled, bound to isNfcEnabledOption and
		/// setNfcEnabledOption.
		/// </summary>
		public abstract bool NfcEnabledOption {
			[global::Android.Runtime.Register ("isNfcEnabledOption", "()Z", "GetIsNfcEnabledOptionHandler")]
			get;
			[global::Android.Runtime.Register ("setNfcEnabledOption", "(Z)V", "GetSetNfcEnabledOption_ZHandler")]
			set;
		}

		static Delegate? cb_isNonMarketAppsAllowedOption;
		static Delegate? cb_setNonMarketAppsAllowedOption_Z;

		public abstract bool NonMarketAppsAllowedOption {
			[global::Android.Runtime.Register ("isNonMarketAppsAllowedOption", "()Z", "GetIsNonMarketAppsAllowedOptionHandler")]
			get;
			[global::Android.Runtime.Register ("setNonMarketAppsAllowedOption", "(Z)V", "GetSetNonMarketAppsAllowedOption_ZHandler")]
			set;
		}

		static Delegate? cb_getNtpServer;

		/// <summary>
		/// Both accessors are registered. The setter binds '(Ljava/lang/String;)V', so the value it
		/// receives may be null.
		/// </summary>
		public abstract string? NtpServer {
			[global::Android.Runtime.Register ("getNtpServer", "()Ljava/lang/String;", "GetGetNtpServerHandler")]
			get;
			[global::Android.Runtime.Register ("setNtpServer", "(Ljava/lang/String;)V", "GetSetNtpServer_Ljava_lang_String_Handler")]
			set;
		}

		static Delegate? cb_getOnlyHardKeyboardEnabled;
		static Delegate? cb_setOnlyHardKeyboardEnabled_Z;

		/// <summary>
		/// Boolean property bound to getOnlyHardKeyboardEnabled and setOnlyHardKeyboardEnabled.
		/// </summary>
		public abstract bool OnlyHardKeyboardEnabled {
			[global::Android.Runtime.Register ("getOnlyHardKeyboardEnabled", "()Z", "GetGetOnlyHardKeyboardEnabledHandler")]
			get;
			[global::Android.Runtime.Register ("setOnlyHardKeyboardEnabled", "(Z)V", "GetSetOnlyHardKeyboardEnabled_ZHandler")]
			set;
		}

		static Delegate? cb_getPartNumber;

		public abstract string? PartNumber {
			[global::Android.Runtime.Register ("getPartNumber", "()Ljava/lang/String;", "GetGetPartNumberHandler")]
			get;
		}

		static Delegate? cb_getPhoneStatus;

		public abstract int PhoneStatus {
			[global::Android.Runtime.Register ("getPhoneStatus", "()I", "GetGetPhoneStatusHandler")]
			get;
		}

		static Delegate? cb_getPhoneType;

		public abstract int PhoneType {
			[global::Android.Runtime.Register ("getPhoneType", "()I", "GetGetPhoneTypeHandler")]
			get;
		}

		static Delegate? cb_getPowerSaveModeJEITA;

		public abstract bool PowerSaveModeJEITA {
			[global::Android.Runtime.Register ("getPowerSaveModeJEITA", "()Z", "GetGetPowerSaveModeJEITAHandler")]
			get;
		}

		static Delegate? cb_getProcessorInfo;

		public abstract string? ProcessorInfo {
			[global::Android.Runtime.Register ("getProcessorInfo", "()Ljava/lang/String;", "GetGetProcessorInfoHandler")]
			get;
		}

		static Delegate? cb_getReconnectionInterval;

		/// <summary>
		/// Read-only int, matching SetReconnectionInterval's parameter.
		/// </summary>
		public abstract int ReconnectionInterval {
			[global::Android.Runtime.Register ("getReconnectionInterval", "()I", "GetGetReconnectionIntervalHandler")]
			get;
		}

		static Delegate? cb_getRecoveryImageVersion;

		public abstract string? RecoveryImageVersion {
			[global::Android.Runtime.Register ("getRecoveryImageVersion", "()Ljava/lang/String;", "GetGetRecoveryImageVersionHandler")]
			get;
		}

		static Delegate? cb_getRfidFirmwareVersion;

		public abstract string? RfidFirmwareVersion {
			[global::Android.Runtime.Register ("getRfidFirmwareVersion", "()Ljava/lang/String;", "GetGetRfidFirmwareVersionHandler")]
			get;
		}

		static Delegate? cb_getRfidSerialNumber;

		public abstract string? RfidSerialNumber {
			[global::Android.Runtime.Register ("getRfidSerialNumber", "()Ljava/lang/String;", "GetGetRfidSerialNumberHandler")]
			get;
		}

		static Delegate? cb_getRfidType;

		public abstract int RfidType {
			[global::Android.Runtime.Register ("getRfidType", "()I", "GetGetRfidTypeHandler")]
			get;
		}

		static Delegate? cb_getRingerModeInternal;

		public abstract int RingerModeInternal {
			[global::Android.Runtime.Register ("getRingerModeInternal", "()I", "GetGetRingerModeInternalHandler")]
			get;
		}

		static Delegate? cb_getRoamingTrigger;
		static Delegate? cb_setRoamingTrigger_I;

		/// <summary>
		/// Int property with both accessors registered.
		/// </summary>
		public abstract int RoamingTrigger {
			[global::Android.Runtime.Register ("getRoamingTrigger", "()I", "GetGetRoamingTriggerHandler")]
			get;
			[global::Android.Runtime.Register ("setRoamingTrigger", "(I)V", "GetSetRoamingTrigger_IHandler")]
			set;
		}

		static Delegate? cb_getRotationLockOrientation;

		public abstract int RotationLockOrientation {
			[global::Android.Runtime.Register ("getRotationLockOrientation", "()I", "GetGetRotationLockOrientationHandler")]
			get;
		}

		static Delegate? cb_getSDKVersion;

		public abstract string? SDKVersion {
			[global::Android.Runtime.Register ("getSDKVersion", "()Ljava/lang/String;", "GetGetSDKVersionHandler")]
			get;
		}

		static Delegate? cb_getScannerType;

		public abstract int ScannerType {
			[global::Android.Runtime.Register ("getScannerType", "()I", "GetGetScannerTypeHandler")]
			get;
		}

		static Delegate? cb_getScreenBrightness;

		/// <summary>
		/// Read-only int. SetScreenBrightness writes a bool alongside the int, and
		/// ScreenBrightnessMax below gives the upper bound as a separate int.
		/// </summary>
		public abstract int ScreenBrightness {
			[global::Android.Runtime.Register ("getScreenBrightness", "()I", "GetGetScreenBrightnessHandler")]
			get;
		}

		static Delegate? cb_getScreenBrightnessMax;

		public abstract int ScreenBrightnessMax {
			[global::Android.Runtime.Register ("getScreenBrightnessMax", "()I", "GetGetScreenBrightnessMaxHandler")]
			get;
		}

		static Delegate? cb_getScreenOffTimeout;

		/// <summary>
		/// Read-only int, matching SetScreenOffTimeout's parameter.
		/// </summary>
		public abstract int ScreenOffTimeout {
			[global::Android.Runtime.Register ("getScreenOffTimeout", "()I", "GetGetScreenOffTimeoutHandler")]
			get;
		}

		static Delegate? cb_getSendDeauthBeforeConnect;
		static Delegate? cb_setSendDeauthBeforeConnect_Z;

		/// <summary>
		/// Boolean property bound to getSendDeauthBeforeConnect and setSendDeauthBeforeConnect.
		/// </summary>
		public abstract bool SendDeauthBeforeConnect {
			[global::Android.Runtime.Register ("getSendDeauthBeforeConnect", "()Z", "GetGetSendDeauthBeforeConnectHandler")]
			get;
			[global::Android.Runtime.Register ("setSendDeauthBeforeConnect", "(Z)V", "GetSetSendDeauthBeforeConnect_ZHandler")]
			set;
		}

		/// <summary>
		/// Getter slots take no parameters, so their names carry no signature suffix.
		/// </summary>
		static Delegate? cb_getSensorCpuTemperatureType;

		static Delegate? cb_getSensorGyroscopeType;

		static Delegate? cb_getSensorLightType;

		static Delegate? cb_getSensorMagneticFieldType;

		static Delegate? cb_getSensorPressureType;

		static Delegate? cb_getSensorProximityType;

		static Delegate? cb_getSerialNumber;

		static Delegate? cb_getStyluspenMode;

		static Delegate? cb_getTouchFirmwareVersion;

		/// <summary>
		/// Get and set slots are declared as a pair. The setter's _I suffix marks a single int
		/// parameter.
		/// </summary>
		static Delegate? cb_getTouchSensitivityValue;
		static Delegate? cb_setTouchSensitivityValue_I;

		static Delegate? cb_getTouchType;

		static Delegate? cb_getUsbPriority;

		/// <summary>
		/// Paired slots with an int setter.
		/// </summary>
		static Delegate? cb_getVibrateIntensity;
		static Delegate? cb_setVibrateIntensity_I;

		/// <summary>
		/// Paired slots with a boolean setter, marked by the _Z suffix.
		/// </summary>
		static Delegate? cb_getVibrateOnTouchEnabled;
		static Delegate? cb_setVibrateOnTouchEnabled_Z;

		/// <summary>
		/// Paired slots for a boolean setting.
		/// </summary>
		static Delegate? cb_getWLANPowerSaveMode;
		static Delegate? cb_setWLANPowerSaveMode_Z;

		static Delegate? cb_getWiFiRadioPolicy;

		/// <summary>
		/// Read-only int. SetWiFiRadioPolicy writes the value and returns a bool.
		/// </summary>
		public abstract int WiFiRadioPolicy {
			[global::Android.Runtime.Register ("getWiFiRadioPolicy", "()I", "GetGetWiFiRadioPolicyHandler")]
			get;
		}

		static Delegate? cb_getWifiApState;

		static Delegate? cb_getWifiConfigurationDataVersion;

		static Delegate? cb_getWifiDriverVersion;

		static Delegate? cb_getWifiFirmwareVersion;

		static Delegate? cb_getWifiIpAddress;

		static Delegate? cb_getWifiMacAddress;

		/// <summary>
		/// Paired slots. The setter takes one int.
		/// </summary>
		static Delegate? cb_getWifiSleepPolicy;
		static Delegate? cb_setWifiSleepPolicy_I;

		static Delegate? cb_getWifiSsidsFromWhiteLists;

		/// <summary>
		/// '()Ljava/util/List;' returns a raw Java List that is typed as IList&lt;string&gt; here.
		/// Unlike the add and remove methods, whose parameters are non-nullable, this getter may
		/// return null.
		/// </summary>
		public abstract global::System.Collections.Generic.IList<string>? WifiSsidsFromWhiteLists {
			[global::Android.Runtime.Register ("getWifiSsidsFromWhiteLists", "()Ljava/util/List;", "GetGetWifiSsidsFromWhiteListsHandler")]
			get;
		}

		static Delegate? cb_getWifiState;

		static Delegate? cb_getWifiStatus;

		static Delegate? cb_getWifiType;

		/// <summary>
		/// Getter slot with no parameters, named like the other image-version getters.
		/// </summary>
		static Delegate? cb_getXloaderImageVersion;

	}
}
