/*
 * Exposes a Java device-control class to managed code as class Control, with its constants, a
 * constructor and properties that forward to Java through JNI. The Java class handle and each
 * method ID are looked up once and cached in static fields, then reused by later calls. Each
 * property accessor calls Java virtually when the object is exactly a Control, and nonvirtually on
 * Control's Java method when it is a managed subclass. The n_ callbacks run the other way: Java
 * calls them, they find the managed wrapper and read or write the matching virtual property. The
 * Get…Handler methods create those callback delegates lazily and cache them.
 */
using System;
using Android.Runtime;

namespace Device.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='device.sdk']/class[@name='Control']"
	[global::Android.Runtime.Register ("device/sdk/Control", DoNotGenerateAcw=true)]
	public partial class Control : global::Java.Lang.Object {

		/// <summary>
		/// Each constant mirrors the Java static field named in its Register attribute. The
		/// component-enabled states take the distinct values 0 through 4, with Enabled = 1 and
		/// Disabled = 2.
		/// </summary>
		[Register ("COMPONENT_ENABLED_STATE_DEFAULT")]
		public const int ComponentEnabledStateDefault = 0;
		[Register ("COMPONENT_ENABLED_STATE_DISABLED")]
		public const int ComponentEnabledStateDisabled = 2;
		[Register ("COMPONENT_ENABLED_STATE_DISABLED_UNTIL_USED")]
		public const int ComponentEnabledStateDisabledUntilUsed = 4;
		[Register ("COMPONENT_ENABLED_STATE_DISABLED_USER")]
		public const int ComponentEnabledStateDisabledUser = 3;
		[Register ("COMPONENT_ENABLED_STATE_ENABLED")]
		public const int ComponentEnabledStateEnabled = 1;
		/// <summary>
		/// Values repeat across groups: DeleteSucceeded and DeleteKeepData are both 1. A value
		/// therefore has meaning only alongside the call it goes to or comes back from. The failure
		/// results are the negatives -1 through -5, one per name.
		/// </summary>
		[Register ("DELETE_ALL_USERS")]
		public const int DeleteAllUsers = 2;
		[Register ("DELETE_FAILED_ABORTED")]
		public const int DeleteFailedAborted = -5;
		[Register ("DELETE_FAILED_DEVICE_POLICY_MANAGER")]
		public const int DeleteFailedDevicePolicyManager = -2;
		[Register ("DELETE_FAILED_INTERNAL_ERROR")]
		public const int DeleteFailedInternalError = -1;
		[Register ("DELETE_FAILED_OWNER_BLOCKED")]
		public const int DeleteFailedOwnerBlocked = -4;
		[Register ("DELETE_FAILED_USER_RESTRICTED")]
		public const int DeleteFailedUserRestricted = -3;
		/// <summary>
		/// DeleteKeepData (1), DeleteAllUsers (2) and DeleteSystemApp (4) each occupy a separate
		/// bit, so OR-ing any of them gives a value such as 1 | 4 = 5 with no overlap.
		/// </summary>
		[Register ("DELETE_KEEP_DATA")]
		public const int DeleteKeepData = 1;
		[Register ("DELETE_SUCCEEDED")]
		public const int DeleteSucceeded = 1;
		[Register ("DELETE_SYSTEM_APP")]
		public const int DeleteSystemApp = 4;
		/// <summary>
		/// The dock-audio pair is 0 and 1, and the emergency-tone values are 0 (silent), 1 (alert)
		/// and 2 (vibrate).
		/// </summary>
		[Register ("DOCK_AUDIO_MEDIA_DISABLED")]
		public const int DockAudioMediaDisabled = 0;
		[Register ("DOCK_AUDIO_MEDIA_ENABLED")]
		public const int DockAudioMediaEnabled = 1;
		[Register ("DONT_KILL_APP")]
		public const int DontKillApp = 1;
		[Register ("EMERGENCY_TONE_ALERT")]
		public const int EmergencyToneAlert = 1;
		[Register ("EMERGENCY_TONE_SILENT")]
		public const int EmergencyToneSilent = 0;
		[Register ("EMERGENCY_TONE_VIBRATE")]
		public const int EmergencyToneVibrate = 2;
		/// <summary>
		/// The SOUND_ codes cover 0 through 7 with no gaps or repeats, one value per name.
		/// </summary>
		[Register ("SOUND_CHARGING")]
		public const int SoundCharging = 2;
		[Register ("SOUND_DIALPAD")]
		public const int SoundDialpad = 0;
		[Register ("SOUND_DOCKING")]
		public const int SoundDocking = 3;
		[Register ("SOUND_DOCK_AUDIO_MEDIA")]
		public const int SoundDockAudioMedia = 6;
		[Register ("SOUND_EMERGENCY")]
		public const int SoundEmergency = 7;
		[Register ("SOUND_SCREEN_LOCKING")]
		public const int SoundScreenLocking = 1;
		[Register ("SOUND_TOUCH")]
		public const int SoundTouch = 4;
		[Register ("SOUND_VIBRATE_ON_TOUCH")]
		public const int SoundVibrateOnTouch = 5;

		/// <summary>
		/// Passing java_class_handle by reference stores the result of the first lookup there, and
		/// later reads reuse it. Every method-ID lookup in this class resolves against this handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("device/sdk/Control", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// Used as the class whose own implementation runs when a managed subclass makes a
		/// nonvirtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		/// <summary>
		/// Accessors compare the runtime type with this value to choose a virtual or a nonvirtual
		/// Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Control); }
		}

		/// <summary>
		/// Stays zero until class_ref is first read, and then holds the cached Java class
		/// reference.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Each id_ field caches a JNI method ID. It is zero until its accessor first looks it up
		/// with GetMethodID, then holds that ID. The suffix records the parameter types from the
		/// JNI signature, for example _Z for boolean and _I for int.
		/// </summary>
		static IntPtr id_setBackgroundScanTrigger_I;
		static IntPtr id_getCCXSupporting;
		static IntPtr id_setCCXSupporting_Z;
		static IntPtr id_getCountryCode;
		static IntPtr id_getCustomerMfgStringData;
		static IntPtr id_getDhcpNtpServer;
		static IntPtr id_setDhcpNtpServer_Z;
		static IntPtr id_getEnable11d;
		static IntPtr id_setEnable11d_Z;
		static IntPtr id_getEnableAirplaneModeMenu;
		static IntPtr id_setEnableAirplaneModeMenu_I;
		static IntPtr id_getEnableFOTAClientMenu;
		static IntPtr id_setEnableFOTAClientMenu_I;
		static IntPtr id_isEnabledOtherSoundsAll;
		static IntPtr id_setEnabledOtherSoundsAll_Z;
		static IntPtr id_isEnabledScreenCapture;
		static IntPtr id_setEnabledScreenCapture_Z;
		static IntPtr id_isEnabledStayAwake;
		static IntPtr id_setEnabledStayAwake_Z;
		static IntPtr id_getExpansion3p3vPower;
		/// <summary>
		/// Each cb_ field caches the marshaling delegate that Java uses to call back into managed
		/// code. It stays null until its handler method first creates it.
		/// </summary>
		private static Delegate cb_getExpansion5vPower;
		static IntPtr id_getExpansion5vPower;
		private static Delegate cb_getExpansionGpio;
		static IntPtr id_getExpansionGpio;
		private static Delegate cb_getExtensionBrightness;
		private static Delegate cb_setExtensionBrightness_Z;
		static IntPtr id_getExtensionBrightness;
		static IntPtr id_setExtensionBrightness_Z;
		private static Delegate cb_getGpsPower;
		static IntPtr id_getGpsPower;
		private static Delegate cb_getHostname;
		static IntPtr id_getHostname;
		static IntPtr id_getInstance;
		private static Delegate cb_getInternetAccessCheck;
		private static Delegate cb_setInternetAccessCheck_Z;
		static IntPtr id_getInternetAccessCheck;
		static IntPtr id_setInternetAccessCheck_Z;
		private static Delegate cb_isNonMarketAppsAllowed;
		static IntPtr id_isNonMarketAppsAllowed;
		private static Delegate cb_isRestricted;
		static IntPtr id_isRestricted;
		private static Delegate cb_isRestrictedMtp;
		static IntPtr id_isRestrictedMtp;
		private static Delegate cb_isRotationLockToggleVisible;
		static IntPtr id_isRotationLockToggleVisible;
		private static Delegate cb_isRotationLocked;
		static IntPtr id_isRotationLocked;
		private static Delegate cb_isVolumeFixed;
		static IntPtr id_isVolumeFixed;
		private static Delegate cb_isWifiApEnabled;
		static IntPtr id_isWifiApEnabled;
		private static Delegate cb_getJeitaTestMode;
		static IntPtr id_getJeitaTestMode;
		private static Delegate cb_getKeyboardBacklightEnabled;
		private static Delegate cb_setKeyboardBacklightEnabled_Z;
		static IntPtr id_getKeyboardBacklightEnabled;
		static IntPtr id_setKeyboardBacklightEnabled_Z;
		private static Delegate cb_getMockLocationApp;
		static IntPtr id_getMockLocationApp;
		private static Delegate cb_getNavigationBarHide;
		private static Delegate cb_setNavigationBarHide_Z;
		static IntPtr id_getNavigationBarHide;
		static IntPtr id_setNavigationBarHide_Z;
		private static Delegate cb_getNfcEnabled;
		static IntPtr id_getNfcEnabled;
		private static Delegate cb_isNfcEnabledOption;
		private static Delegate cb_setNfcEnabledOption_Z;
		static IntPtr id_isNfcEnabledOption;
		static IntPtr id_setNfcEnabledOption_Z;
		private static Delegate cb_isNonMarketAppsAllowedOption;
		private static Delegate cb_setNonMarketAppsAllowedOption_Z;
		static IntPtr id_isNonMarketAppsAllowedOption;
		static IntPtr id_setNonMarketAppsAllowedOption_Z;
		private static Delegate cb_getNtpServer;
		private static Delegate cb_setNtpServer_Ljava_lang_String_;
		static IntPtr id_getNtpServer;
		static IntPtr id_setNtpServer_Ljava_lang_String_;
		private static Delegate cb_getOnlyHardKeyboardEnabled;
		private static Delegate cb_setOnlyHardKeyboardEnabled_Z;
		static IntPtr id_getOnlyHardKeyboardEnabled;
		static IntPtr id_setOnlyHardKeyboardEnabled_Z;
		private static Delegate cb_getReconnectionInterval;
		static IntPtr id_getReconnectionInterval;
		private static Delegate cb_getRingerModeInternal;
		static IntPtr id_getRingerModeInternal;
		private static Delegate cb_getRoamingTrigger;
		private static Delegate cb_setRoamingTrigger_I;
		static IntPtr id_getRoamingTrigger;
		static IntPtr id_setRoamingTrigger_I;
		private static Delegate cb_getRotationLockOrientation;
		static IntPtr id_getRotationLockOrientation;
		private static Delegate cb_getScreenBrightness;
		static IntPtr id_getScreenBrightness;
		private static Delegate cb_getScreenBrightnessMax;
		static IntPtr id_getScreenBrightnessMax;
		private static Delegate cb_getScreenOffTimeout;
		static IntPtr id_getScreenOffTimeout;
		private static Delegate cb_getSendDeauthBeforeConnect;
		private static Delegate cb_setSendDeauthBeforeConnect_Z;
		static IntPtr id_getSendDeauthBeforeConnect;
		static IntPtr id_setSendDeauthBeforeConnect_Z;
		private static Delegate cb_getStyluspenMode;
		static IntPtr id_getStyluspenMode;
		private static Delegate cb_getTouchSensitivityValue;
		private static Delegate cb_setTouchSensitivityValue_I;
		static IntPtr id_getTouchSensitivityValue;
		static IntPtr id_setTouchSensitivityValue_I;
		private static Delegate cb_getUsbPriority;
		static IntPtr id_getUsbPriority;
		private static Delegate cb_getVibrateIntensity;
		private static Delegate cb_setVibrateIntensity_I;
		static IntPtr id_getVibrateIntensity;
		static IntPtr id_setVibrateIntensity_I;
		private static Delegate cb_getVibrateOnTouchEnabled;
		private static Delegate cb_setVibrateOnTouchEnabled_Z;
		static IntPtr id_getVibrateOnTouchEnabled;
		static IntPtr id_setVibrateOnTouchEnabled_Z;
		private static Delegate cb_getWLANPowerSaveMode;
		private static Delegate cb_setWLANPowerSaveMode_Z;
		static IntPtr id_getWLANPowerSaveMode;
		static IntPtr id_setWLANPowerSaveMode_Z;
		private static Delegate cb_getWiFiRadioPolicy;
		static IntPtr id_getWiFiRadioPolicy;
		private static Delegate cb_getWifiApState;
		static IntPtr id_getWifiApState;
		private static Delegate cb_getWifiSleepPolicy;
		private static Delegate cb_setWifiSleepPolicy_I;
		static IntPtr id_getWifiSleepPolicy;
		static IntPtr id_setWifiSleepPolicy_I;
		private static Delegate cb_getWifiSsidsFromWhiteLists;
		static IntPtr id_getWifiSsidsFromWhiteLists;
		private static Delegate cb_getWifiState;
		static IntPtr id_getWifiState;
		private static Delegate cb_addWifiSsidsToWhiteList_Ljava_util_List_;
		static IntPtr id_addWifiSsidsToWhiteList_Ljava_util_List_;
		private static Delegate cb_adjustStreamVolume_III;
		static IntPtr id_adjustStreamVolume_III;
		private static Delegate cb_areAllRotationsAllowed;
		static IntPtr id_areAllRotationsAllowed;
		private static Delegate cb_clearWifiSsidsFromWhiteList;
		static IntPtr id_clearWifiSsidsFromWhiteList;
		private static Delegate cb_deletePackage_Ljava_lang_String_I;
		static IntPtr id_deletePackage_Ljava_lang_String_I;
		private static Delegate cb_get24GHzChannelList;
		static IntPtr id_get24GHzChannelList;
		private static Delegate cb_get5GHzChannelList;
		static IntPtr id_get5GHzChannelList;
		private static Delegate cb_getCustomerMfgData;
		static IntPtr id_getCustomerMfgData;
		private static Delegate cb_getEnabledOtherSounds_I;
		static IntPtr id_getEnabledOtherSounds_I;
		private static Delegate cb_getLastAudibleStreamVolume_I;
		static IntPtr id_getLastAudibleStreamVolume_I;
		private static Delegate cb_getStreamMaxVolume_I;
		static IntPtr id_getStreamMaxVolume_I;
		private static Delegate cb_getStreamVolume_I;
		static IntPtr id_getStreamVolume_I;
		private static Delegate cb_hasUserRestriction_Ljava_lang_String_;
		static IntPtr id_hasUserRestriction_Ljava_lang_String_;
		private static Delegate cb_isApplicationHidden_Ljava_lang_String_;
		static IntPtr id_isApplicationHidden_Ljava_lang_String_;
		private static Delegate cb_isStreamAffectedByRingerMode_I;
		static IntPtr id_isStreamAffectedByRingerMode_I;
		private static Delegate cb_isStreamMute_I;
		static IntPtr id_isStreamMute_I;
		private static Delegate cb_isUninstallBlocked_Ljava_lang_String_;
		static IntPtr id_isUninstallBlocked_Ljava_lang_String_;
		private static Delegate cb_lockNow_Z;
		static IntPtr id_lockNow_Z;
		private static Delegate cb_osImageUpgrade_Landroid_content_Context_ILjava_lang_String_;
		static IntPtr id_osImageUpgrade_Landroid_content_Context_ILjava_lang_String_;
		private static Delegate cb_reboot_ZLjava_lang_String_Z;
		static IntPtr id_reboot_ZLjava_lang_String_Z;
		private static Delegate cb_removeWifiSsidsFromWhiteList_Ljava_util_List_;
		static IntPtr id_removeWifiSsidsFromWhiteList_Ljava_util_List_;
		private static Delegate cb_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_;
		static IntPtr id_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_;
		private static Delegate cb_set24GHzChannelList_arrayI;
		static IntPtr id_set24GHzChannelList_arrayI;
		private static Delegate cb_set5GHzChannelList_arrayI;
		static IntPtr id_set5GHzChannelList_arrayI;
		private static Delegate cb_setApplicationEnabledSetting_Ljava_lang_String_I;
		static IntPtr id_setApplicationEnabledSetting_Ljava_lang_String_I;
		private static Delegate cb_setApplicationHidden_Ljava_lang_String_Z;
		static IntPtr id_setApplicationHidden_Ljava_lang_String_Z;
		private static Delegate cb_setCountryCode_Ljava_lang_String_Z;
		static IntPtr id_setCountryCode_Ljava_lang_String_Z;
		private static Delegate cb_setCustomerMfgData_arrayB;
		static IntPtr id_setCustomerMfgData_arrayB;
		private static Delegate cb_setCustomerMfgStringData_Ljava_lang_String_;
		static IntPtr id_setCustomerMfgStringData_Ljava_lang_String_;
		private static Delegate cb_setDataEnabled_Z;
		static IntPtr id_setDataEnabled_Z;
		private static Delegate cb_setEnabledOtherSounds_II;
		static IntPtr id_setEnabledOtherSounds_II;
		private static Delegate cb_setExpansion3p3vPower_Z;
		static IntPtr id_setExpansion3p3vPower_Z;
		private static Delegate cb_setExpansion5vPower_Z;
		static IntPtr id_setExpansion5vPower_Z;
		private static Delegate cb_setExpansionGpio_Z;
		static IntPtr id_setExpansionGpio_Z;
		private static Delegate cb_setGpsAlwaysOff_Z;
		static IntPtr id_setGpsAlwaysOff_Z;
		static IntPtr id_setGpsAlwaysOn_Z;
		private static Delegate cb_setGpsPower_Z;
		static IntPtr id_setGpsPower_Z;
		private static Delegate cb_setHostname_Ljava_lang_String_;
		static IntPtr id_setHostname_Ljava_lang_String_;
		private static Delegate cb_setJeitaTestMode_I;
		static IntPtr id_setJeitaTestMode_I;
		private static Delegate cb_setMockLocationApp_Ljava_lang_String_;
		static IntPtr id_setMockLocationApp_Ljava_lang_String_;
		private static Delegate cb_setNfcEnabled_Z;
		static IntPtr id_setNfcEnabled_Z;
		private static Delegate cb_setNonMarketAppsAllowed_Z;
		static IntPtr id_setNonMarketAppsAllowed_Z;
		private static Delegate cb_setReconnectionInterval_I;
		static IntPtr id_setReconnectionInterval_I;
		private static Delegate cb_setRestrictedMtp_Z;
		static IntPtr id_setRestrictedMtp_Z;
		static IntPtr id_setRotationLock_Z;
		private static Delegate cb_setScreenBrightness_ZI;
		static IntPtr id_setScreenBrightness_ZI;
		private static Delegate cb_setScreenOffTimeout_I;
		static IntPtr id_setScreenOffTimeout_I;
		private static Delegate cb_setStreamVolume_III;
		static IntPtr id_setStreamVolume_III;
		private static Delegate cb_setStyluspenMode_Z;
		static IntPtr id_setStyluspenMode_Z;
		private static Delegate cb_setUninstallBlocked_Ljava_lang_String_Z;
		static IntPtr id_setUninstallBlocked_Ljava_lang_String_Z;
		private static Delegate cb_setUsbPriority_I;
		static IntPtr id_setUsbPriority_I;
		static IntPtr id_setUserRestriction_Ljava_lang_String_Z;
		private static Delegate cb_setWiFiRadioPolicy_I;
		static IntPtr id_setWiFiRadioPolicy_I;
		private static Delegate cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z;
		static IntPtr id_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z;
		private static Delegate cb_setWifiEnabled_Z;
		static IntPtr id_setWifiEnabled_Z;
		private static Delegate cb_writeBytesToSystemFile_Ljava_lang_String_arrayB;
		static IntPtr id_writeBytesToSystemFile_Ljava_lang_String_arrayB;
		
		/// <summary>
		/// Wraps a Java object that already exists. transfer tells the base class whether it takes
		/// ownership of javaReference or only borrows it.
		/// </summary>
		protected Control (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Caches the method ID of Control's no-argument Java constructor. It is looked up only on
		/// the path that creates a plain Control.
		/// </summary>
		static IntPtr id_ctor;

		// This constructor is corresponding to the following Java constructor:
		//
		//         // Metadata.xml XPath constructor reference: path="/api/package[@name='device.sdk']/class[@name='Control']/constructor[@name='Control' and count(parameter)=0]"
		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe Control () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already bound, for example when Java created
			// the object first. Returning here keeps a second Java instance from being created.
			if (Handle != IntPtr.Zero)
				return;
			// A managed subclass needs a Java peer of its own subclass type, so creation goes by
			// GetType() and the "()V" signature. The cached Control constructor ID would only
			// build a plain Control.
			if (((object) this).GetType () != typeof (Control)){
				// Creation runs in two steps. SetHandle binds the new local reference, which
				// ownership rules hand over to this object, before FinishCreateInstance runs the
				// Java constructor. So the managed peer can already be found if the constructor
				// calls back into managed code.
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new global::Android.Runtime.JValue[0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "()V", new global::Android.Runtime.JValue[0]);
			} else{
				// The constructor ID is fetched on the first plain construction and reused
				// afterwards.
				if (id_ctor == IntPtr.Zero){
					id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
				}
				// Same two-step creation as in the subclass branch, but by class handle and
				// explicit constructor ID. An empty JValue array matches the "()V" signature with
				// no arguments.
				SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new global::Android.Runtime.JValue[0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new global::Android.Runtime.JValue[0]);
			}
		}

		/// <summary>
		/// Holds the delegate for Java-to-managed calls of getAdbEnabled. It is created on first
		/// request and then reused.
		/// </summary>
		private static Delegate cb_getAdbEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the AdbEnabled getter, so the runtime reaches it by
		/// name, not through a direct call. It wraps n_GetAdbEnabled in a delegate with the (env,
		/// this) → boolean shape.
		/// </summary>
		private static Delegate GetGetAdbEnabledHandler ()
		{
			if (cb_getAdbEnabled == null)
				cb_getAdbEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAdbEnabled);
			return cb_getAdbEnabled;
		}

		/// <summary>
		/// Entered from Java when getAdbEnabled is invoked on a peer. Reading the virtual property
		/// makes a managed override of AdbEnabled take effect for Java callers.
		/// </summary>
		private static bool n_GetAdbEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer looks up the managed wrapper for native__this without taking ownership
			// of the reference Java passed in.
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdbEnabled;
		}
#pragma warning restore 0169

		private static Delegate cb_setAdbEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the getter handler, with the (env, this, boolean) → void delegate
		/// shape needed by setAdbEnabled.
		/// </summary>
		private static Delegate GetSetAdbEnabled_ZHandler ()
		{
			if (cb_setAdbEnabled_Z == null)
				cb_setAdbEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAdbEnabled_Z);
			return cb_setAdbEnabled_Z;
		}

		/// <summary>
		/// p0 is the boolean Java passed. Assigning it through the virtual setter runs any managed
		/// override.
		/// </summary>
		private static void n_SetAdbEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AdbEnabled = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getAdbEnabled;
		static IntPtr id_setAdbEnabled_Z;
		/// <summary>
		/// The getter and setter map to getAdbEnabled and setAdbEnabled. Each checks its cached
		/// method ID first, then dispatches by runtime type.
		/// </summary>
		public virtual unsafe bool AdbEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getAdbEnabled' and count(parameter)=0]"
			[Register ("getAdbEnabled", "()Z", "GetGetAdbEnabledHandler")]
			get {
				// This ID is fetched against class_ref once and serves only the virtual-call
				// branch below.
				if (id_getAdbEnabled == IntPtr.Zero)
					id_getAdbEnabled = JNIEnv.GetMethodID (class_ref, "getAdbEnabled", "()Z");
				try {
					// An exact Control calls virtually. For a subclass, a virtual call would reach
					// the Java override, which routes back into the managed override and could
					// recurse. The nonvirtual call runs Control's own Java method, like a base
					// call, and fetches its method ID against ThresholdClass each time.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getAdbEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdbEnabled", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setAdbEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAdbEnabled", "(Z)V", "GetSetAdbEnabled_ZHandler")]
			set {
				if (id_setAdbEnabled_Z == IntPtr.Zero)
					id_setAdbEnabled_Z = JNIEnv.GetMethodID (class_ref, "setAdbEnabled", "(Z)V");
				// One stack-allocated JValue holds the single boolean argument for the "(Z)V"
				// call. It needs no heap allocation and lives only until the setter returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {

					// The same type check as in the getter picks a virtual or a nonvirtual void
					// call, for the same recursion reason.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAdbEnabled_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdbEnabled", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java-to-managed calls of isAirplaneModeOn. It is filled by
		/// GetIsAirplaneModeOnHandler on first use.
		/// </summary>
		private static Delegate cb_isAirplaneModeOn;
#pragma warning disable 0169
		private static Delegate GetIsAirplaneModeOnHandler ()
		{
			if (cb_isAirplaneModeOn == null)
				cb_isAirplaneModeOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAirplaneModeOn);
			return cb_isAirplaneModeOn;
		}

		/// <summary>
		/// Java callback that returns the managed AirplaneModeOn value, so a subclass override
		/// answers Java's isAirplaneModeOn.
		/// </summary>
		private static bool n_IsAirplaneModeOn (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AirplaneModeOn;
		}
#pragma warning restore 0169

		private static Delegate cb_setAirplaneModeOn_Z;
#pragma warning disable 0169
		private static Delegate GetSetAirplaneModeOn_ZHandler ()
		{
			if (cb_setAirplaneModeOn_Z == null)
				cb_setAirplaneModeOn_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAirplaneModeOn_Z);
			return cb_setAirplaneModeOn_Z;
		}

		/// <summary>
		/// Java callback for setAirplaneModeOn. It forwards the boolean into the virtual
		/// AirplaneModeOn setter.
		/// </summary>
		private static void n_SetAirplaneModeOn_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AirplaneModeOn = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isAirplaneModeOn;
		static IntPtr id_setAirplaneModeOn_Z;
		/// <summary>
		/// Java's is-prefixed getter binds to this property, and its setter binds to
		/// setAirplaneModeOn. Both use lazy ID caching and the exact-type versus subclass dispatch.
		/// </summary>
		public virtual unsafe bool AirplaneModeOn {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='isAirplaneModeOn' and count(parameter)=0]"
			[Register ("isAirplaneModeOn", "()Z", "GetIsAirplaneModeOnHandler")]
			get {
				if (id_isAirplaneModeOn == IntPtr.Zero)
					id_isAirplaneModeOn = JNIEnv.GetMethodID (class_ref, "isAirplaneModeOn", "()Z");
				try {
					// For a subclass, the method ID is looked up on each call through
					// ThresholdClass rather than taken from the cached field.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isAirplaneModeOn);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAirplaneModeOn", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setAirplaneModeOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAirplaneModeOn", "(Z)V", "GetSetAirplaneModeOn_ZHandler")]
			set {
				if (id_setAirplaneModeOn_Z == IntPtr.Zero)
					id_setAirplaneModeOn_Z = JNIEnv.GetMethodID (class_ref, "setAirplaneModeOn", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {

					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAirplaneModeOn_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAirplaneModeOn", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of isAutoJoin, filled on first request by
		/// GetIsAutoJoinHandler.
		/// </summary>
		private static Delegate cb_isAutoJoin;
#pragma warning disable 0169
		private static Delegate GetIsAutoJoinHandler ()
		{
			if (cb_isAutoJoin == null)
				cb_isAutoJoin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAutoJoin);
			return cb_isAutoJoin;
		}

		/// <summary>
		/// Java callback that reports the managed AutoJoin value back to Java.
		/// </summary>
		private static bool n_IsAutoJoin (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AutoJoin;
		}
#pragma warning restore 0169

		private static Delegate cb_setAutoJoin_Z;
#pragma warning disable 0169
		private static Delegate GetSetAutoJoin_ZHandler ()
		{
			if (cb_setAutoJoin_Z == null)
				cb_setAutoJoin_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAutoJoin_Z);
			return cb_setAutoJoin_Z;
		}

		/// <summary>
		/// Java callback that applies the boolean from setAutoJoin through the virtual AutoJoin
		/// setter.
		/// </summary>
		private static void n_SetAutoJoin_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoJoin = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isAutoJoin;
		static IntPtr id_setAutoJoin_Z;
		/// <summary>
		/// Maps to isAutoJoin and setAutoJoin, with the same caching and dispatch as AdbEnabled.
		/// </summary>
		public virtual unsafe bool AutoJoin {
			[Register ("isAutoJoin", "()Z", "GetIsAutoJoinHandler")]
			get {
				if (id_isAutoJoin == IntPtr.Zero)
					id_isAutoJoin = JNIEnv.GetMethodID (class_ref, "isAutoJoin", "()Z");
				try {
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isAutoJoin);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAutoJoin", "()Z"));
				} finally {
				}
			}
			[Register ("setAutoJoin", "(Z)V", "GetSetAutoJoin_ZHandler")]
			set {
				if (id_setAutoJoin_Z == IntPtr.Zero)
					id_setAutoJoin_Z = JNIEnv.GetMethodID (class_ref, "setAutoJoin", "(Z)V");
				// The boolean value is wrapped in a single JValue so it matches the one-argument
				// "(Z)V" signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {

					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAutoJoin_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAutoJoin", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the callback delegate for Java calls of getBackgroundScanTrigger, an
		/// int-returning method.
		/// </summary>
		private static Delegate cb_getBackgroundScanTrigger;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PP_I shape is (env, this) → int, matching the "()I"-style getter this
		/// handler serves.
		/// </summary>
		private static Delegate GetGetBackgroundScanTriggerHandler ()
		{
			if (cb_getBackgroundScanTrigger == null)
				cb_getBackgroundScanTrigger = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBackgroundScanTrigger);
			return cb_getBackgroundScanTrigger;
		}

		/// <summary>
		/// Entered from Java and answered from the managed BackgroundScanTrigger property, so an
		/// override of that property supplies the int Java receives.
		/// </summary>
		private static int n_GetBackgroundScanTrigger (IntPtr jnienv, IntPtr native__this)
		{
			// The wrapper is fetched without taking ownership, as in the other callbacks, because
			// the reference belongs to the JNI call.
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundScanTrigger;
		}
#pragma warning restore 0169
	}
}
