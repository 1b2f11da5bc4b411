/*
 * Exposes device-service values to Java through JNI. The abstract properties carry Register
 * attributes that name a Java method, its JNI signature and a connector method, and concrete
 * subclasses supply the actual values. When Java calls one of those methods, the runtime asks the
 * named connector (a Get...Handler method) for a delegate. The connector builds that delegate once
 * from the matching n_ method and caches it in a static cb_ field. The n_ method turns the raw JNI
 * pointers back into the managed stub through GetStub, reads or writes the property, and converts
 * strings or lists into Java references before returning.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Device.Common
{
	public abstract partial class DeviceServiceStub : Binder, IDeviceService
	{
		/// <summary>
		/// Cached delegate for getSensorAccelerometerType. It stays null until its connector first
		/// runs and is then reused. Because it is static, every instance shares it.
		/// </summary>
		private static Delegate cb_getSensorAccelerometerType;

		/// <summary>
		/// Abstract, so a subclass decides where the value comes from; this partial class only
		/// routes Java calls to it.
		/// </summary>
		public abstract int SensorAccelerometerType
		{
			// The Register arguments are the Java method name, its JNI signature and the connector
			// name. "()I" means no parameters and an int return. The third string must match the
			// connector method below exactly, because the binding finds the connector by that
			// name.
			[Register("getSensorAccelerometerType", "()I", "GetGetSensorAccelerometerTypeHandler")]
			get;
		}

		public abstract int SensorCpuTemperatureType
		{
			[Register("getSensorCpuTemperatureType", "()I", "GetGetSensorCpuTemperatureTypeHandler")]
			get;
		}

		public abstract int SensorGyroscopeType
		{
			[Register("getSensorGyroscopeType", "()I", "GetGetSensorGyroscopeTypeHandler")]
			get;
		}

		public abstract int SensorLightType
		{
			[Register("getSensorLightType", "()I", "GetGetSensorLightTypeHandler")]
			get;
		}

		public abstract int SensorMagneticFieldType
		{
			[Register("getSensorMagneticFieldType", "()I", "GetGetSensorMagneticFieldTypeHandler")]
			get;
		}

		public abstract int SensorPressureType
		{
			[Register("getSensorPressureType", "()I", "GetGetSensorPressureTypeHandler")]
			get;
		}

		public abstract int SensorProximityType
		{
			[Register("getSensorProximityType", "()I", "GetGetSensorProximityTypeHandler")]
			get;
		}

		public abstract string SerialNumber
		{
			// Ljava/lang/String; in the signature makes the Java return type a string, so the n_
			// method for it returns a JNI reference rather than a managed string.
			[Register("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler")]
			get;
		}

		public abstract string StyluspenMode
		{
			[Register("getStyluspenMode", "()Ljava/lang/String;", "GetGetStyluspenModeHandler")]
			get;
		}

		public abstract string TouchFirmwareVersion
		{
			[Register("getTouchFirmwareVersion", "()Ljava/lang/String;", "GetGetTouchFirmwareVersionHandler")]
			get;
		}

		public abstract int TouchSensitivityValue
		{
			[Register("getTouchSensitivityValue", "()I", "GetGetTouchSensitivityValueHandler")]
			get;
			// The setter registers as a separate Java method, setTouchSensitivityValue, with
			// signature (I)V: one int parameter and a void return. It has its own connector and
			// its own cached delegate.
			[Register("setTouchSensitivityValue", "(I)V", "GetSetTouchSensitivityValue_IHandler")]
			set;
		}

		public abstract int TouchType
		{
			[Register("getTouchType", "()I", "GetGetTouchTypeHandler")]
			get;
		}

		public abstract int UsbPriority
		{
			[Register("getUsbPriority", "()I", "GetGetUsbPriorityHandler")]
			get;
		}

		public abstract int VibrateIntensity
		{
			[Register("getVibrateIntensity", "()I", "GetGetVibrateIntensityHandler")]
			get;
			[Register("setVibrateIntensity", "(I)V", "GetSetVibrateIntensity_IHandler")]
			set;
		}

		public abstract bool VibrateOnTouchEnabled
		{
			// ()Z is the JNI signature for a boolean return; the marshal delegate types used for
			// boolean members end in _Z to match.
			[Register("getVibrateOnTouchEnabled", "()Z", "GetGetVibrateOnTouchEnabledHandler")]
			get;
			[Register("setVibrateOnTouchEnabled", "(Z)V", "GetSetVibrateOnTouchEnabled_ZHandler")]
			set;
		}

		public abstract bool WLANPowerSaveMode
		{
			[Register("getWLANPowerSaveMode", "()Z", "GetGetWLANPowerSaveModeHandler")]
			get;
			[Register("setWLANPowerSaveMode", "(Z)V", "GetSetWLANPowerSaveMode_ZHandler")]
			set;
		}

		public abstract int WifiApState
		{
			[Register("getWifiApState", "()I", "GetGetWifiApStateHandler")]
			get;
		}

		public abstract string WifiConfigurationDataVersion
		{
			[Register("getWifiConfigurationDataVersion", "()Ljava/lang/String;", "GetGetWifiConfigurationDataVersionHandler")]
			get;
		}

		public abstract string WifiDriverVersion
		{
			[Register("getWifiDriverVersion", "()Ljava/lang/String;", "GetGetWifiDriverVersionHandler")]
			get;
		}

		public abstract string WifiFirmwareVersion
		{
			[Register("getWifiFirmwareVersion", "()Ljava/lang/String;", "GetGetWifiFirmwareVersionHandler")]
			get;
		}

		public abstract string WifiIpAddress
		{
			[Register("getWifiIpAddress", "()Ljava/lang/String;", "GetGetWifiIpAddressHandler")]
			get;
		}

		public abstract string WifiMacAddress
		{
			[Register("getWifiMacAddress", "()Ljava/lang/String;", "GetGetWifiMacAddressHandler")]
			get;
		}

		/// <summary>
		/// Read-write like TouchSensitivityValue: the getter and setter register as two Java
		/// methods, getWifiSleepPolicy and setWifiSleepPolicy, each with its own connector.
		/// </summary>
		public abstract int WifiSleepPolicy
		{
			[Register("getWifiSleepPolicy", "()I", "GetGetWifiSleepPolicyHandler")]
			get;
			[Register("setWifiSleepPolicy", "(I)V", "GetSetWifiSleepPolicy_IHandler")]
			set;
		}

		public abstract int WifiState
		{
			[Register("getWifiState", "()I", "GetGetWifiStateHandler")]
			get;
		}

		public abstract int WifiStatus
		{
			[Register("getWifiStatus", "()I", "GetGetWifiStatusHandler")]
			get;
		}

		public abstract int WifiType
		{
			[Register("getWifiType", "()I", "GetGetWifiTypeHandler")]
			get;
		}

		public abstract string XloaderImageVersion
		{
			[Register("getXloaderImageVersion", "()Ljava/lang/String;", "GetGetXloaderImageVersionHandler")]
			get;
		}

		/// <summary>
		/// Resolves the managed DeviceServiceStub behind the Java object whose reference arrives as
		/// native__this. The n_ callbacks below call it before touching a property, so any subclass
		/// instance is reached through this lookup.
		/// </summary>
		private static DeviceServiceStub GetStub(IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this-reference belongs to the JNI call; the managed side
			// must not take ownership of it or release it.
			return Java.Lang.Object.GetObject<DeviceServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		}

		/// <summary>
		/// Connector named in the Register attribute. The runtime calls it when binding the Java
		/// native method and uses the returned delegate as that method's entry point.
		/// </summary>
		private static Delegate GetGetSensorAccelerometerTypeHandler()
		{
			// Lazy creation: the first call wraps n_GetSensorAccelerometerType, and later calls
			// return the same cached delegate. JNINativeWrapper.CreateDelegate puts the runtime's
			// JNI-boundary exception handling around the target.
			if (cb_getSensorAccelerometerType == null)
				cb_getSensorAccelerometerType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetSensorAccelerometerType));
			return cb_getSensorAccelerometerType;
		}

		private static int n_GetSensorAccelerometerType(IntPtr jnienv, IntPtr native__this)
		{
			// Ints pass through JNI unchanged, so the property value is returned directly with no
			// conversion.
			return GetStub(jnienv, native__this).SensorAccelerometerType;
		}

		private static Delegate GetGetSensorCpuTemperatureTypeHandler()
		{
			if (cb_getSensorCpuTemperatureType == null)
				cb_getSensorCpuTemperatureType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetSensorCpuTemperatureType));
			return cb_getSensorCpuTemperatureType;
		}

		private static int n_GetSensorCpuTemperatureType(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).SensorCpuTemperatureType;
		}

		private static Delegate GetGetSensorGyroscopeTypeHandler()
		{
			if (cb_getSensorGyroscopeType == null)
				cb_getSensorGyroscopeType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetSensorGyroscopeType));
			return cb_getSensorGyroscopeType;
		}

		private static int n_GetSensorGyroscopeType(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).SensorGyroscopeType;
		}

		private static Delegate GetGetSensorLightTypeHandler()
		{
			if (cb_getSensorLightType == null)
				cb_getSensorLightType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetSensorLightType));
			return cb_getSensorLightType;
		}

		private static int n_GetSensorLightType(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).SensorLightType;
		}

		private static Delegate GetGetSensorMagneticFieldTypeHandler()
		{
			if (cb_getSensorMagneticFieldType == null)
				cb_getSensorMagneticFieldType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetSensorMagneticFieldType));
			return cb_getSensorMagneticFieldType;
		}

		private static int n_GetSensorMagneticFieldType(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).SensorMagneticFieldType;
		}

		private static Delegate GetGetSensorPressureTypeHandler()
		{
			if (cb_getSensorPressureType == null)
				cb_getSensorPressureType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetSensorPressureType));
			return cb_getSensorPressureType;
		}

		private static int n_GetSensorPressureType(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).SensorPressureType;
		}

		private static Delegate GetGetSensorProximityTypeHandler()
		{
			if (cb_getSensorProximityType == null)
				cb_getSensorProximityType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetSensorProximityType));
			return cb_getSensorProximityType;
		}

		private static int n_GetSensorProximityType(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).SensorProximityType;
		}

		/// <summary>
		/// String getters use _JniMarshal_PP_L because the result is a reference carried as an
		/// IntPtr, not a primitive like the int and bool getters.
		/// </summary>
		private static Delegate GetGetSerialNumberHandler()
		{
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetSerialNumber));
			return cb_getSerialNumber;
		}

		private static IntPtr n_GetSerialNumber(IntPtr jnienv, IntPtr native__this)
		{
			// JNIEnv.NewString turns the managed string into a Java string local reference. That
			// reference is what the Java caller receives as the getSerialNumber result.
			return JNIEnv.NewString(GetStub(jnienv, native__this).SerialNumber);
		}

		private static Delegate GetGetStyluspenModeHandler()
		{
			if (cb_getStyluspenMode == null)
				cb_getStyluspenMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetStyluspenMode));
			return cb_getStyluspenMode;
		}

		private static IntPtr n_GetStyluspenMode(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString(GetStub(jnienv, native__this).StyluspenMode);
		}

		private static Delegate GetGetTouchFirmwareVersionHandler()
		{
			if (cb_getTouchFirmwareVersion == null)
				cb_getTouchFirmwareVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetTouchFirmwareVersion));
			return cb_getTouchFirmwareVersion;
		}

		private static IntPtr n_GetTouchFirmwareVersion(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString(GetStub(jnienv, native__this).TouchFirmwareVersion);
		}

		private static Delegate GetGetTouchSensitivityValueHandler()
		{
			if (cb_getTouchSensitivityValue == null)
				cb_getTouchSensitivityValue = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetTouchSensitivityValue));
			return cb_getTouchSensitivityValue;
		}

		private static int n_GetTouchSensitivityValue(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).TouchSensitivityValue;
		}

		private static Delegate GetSetTouchSensitivityValue_IHandler()
		{
			if (cb_setTouchSensitivityValue_I == null)
				cb_setTouchSensitivityValue_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetTouchSensitivityValue_I));
			return cb_setTouchSensitivityValue_I;
		}

		private static void n_SetTouchSensitivityValue_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			// p0 is the int Java passed to setTouchSensitivityValue. No range check happens here,
			// so whatever Java sends reaches the subclass setter as is.
			GetStub(jnienv, native__this).TouchSensitivityValue = p0;
		}

		private static Delegate GetGetTouchTypeHandler()
		{
			if (cb_getTouchType == null)
				cb_getTouchType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetTouchType));
			return cb_getTouchType;
		}

		private static int n_GetTouchType(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).TouchType;
		}

		private static Delegate GetGetUsbPriorityHandler()
		{
			if (cb_getUsbPriority == null)
				cb_getUsbPriority = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetUsbPriority));
			return cb_getUsbPriority;
		}

		private static int n_GetUsbPriority(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).UsbPriority;
		}

		private static Delegate GetGetVibrateIntensityHandler()
		{
			if (cb_getVibrateIntensity == null)
				cb_getVibrateIntensity = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetVibrateIntensity));
			return cb_getVibrateIntensity;
		}

		private static int n_GetVibrateIntensity(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).VibrateIntensity;
		}

		private static Delegate GetSetVibrateIntensity_IHandler()
		{
			if (cb_setVibrateIntensity_I == null)
				cb_setVibrateIntensity_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetVibrateIntensity_I));
			return cb_setVibrateIntensity_I;
		}

		private static void n_SetVibrateIntensity_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			GetStub(jnienv, native__this).VibrateIntensity = p0;
		}

		/// <summary>
		/// Boolean getters use the _JniMarshal_PP_Z shape, the Z matching the ()Z signature on
		/// VibrateOnTouchEnabled's getter.
		/// </summary>
		private static Delegate GetGetVibrateOnTouchEnabledHandler()
		{
			if (cb_getVibrateOnTouchEnabled == null)
				cb_getVibrateOnTouchEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetVibrateOnTouchEnabled));
			return cb_getVibrateOnTouchEnabled;
		}

		/// <summary>
		/// The bool is returned as the delegate's Z result, with no string or list conversion step
		/// as in the reference getters.
		/// </summary>
		private static bool n_GetVibrateOnTouchEnabled(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).VibrateOnTouchEnabled;
		}

		private static Delegate GetSetVibrateOnTouchEnabled_ZHandler()
		{
			if (cb_setVibrateOnTouchEnabled_Z == null)
				cb_setVibrateOnTouchEnabled_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetVibrateOnTouchEnabled_Z));
			return cb_setVibrateOnTouchEnabled_Z;
		}

		/// <summary>
		/// The incoming boolean is assigned straight to the subclass setter, matching the (Z)V
		/// signature registered for setVibrateOnTouchEnabled.
		/// </summary>
		private static void n_SetVibrateOnTouchEnabled_Z(IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetStub(jnienv, native__this).VibrateOnTouchEnabled = p0;
		}

		private static Delegate GetGetWLANPowerSaveModeHandler()
		{
			if (cb_getWLANPowerSaveMode == null)
				cb_getWLANPowerSaveMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetWLANPowerSaveMode));
			return cb_getWLANPowerSaveMode;
		}

		private static bool n_GetWLANPowerSaveMode(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).WLANPowerSaveMode;
		}

		private static Delegate GetSetWLANPowerSaveMode_ZHandler()
		{
			if (cb_setWLANPowerSaveMode_Z == null)
				cb_setWLANPowerSaveMode_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetWLANPowerSaveMode_Z));
			return cb_setWLANPowerSaveMode_Z;
		}

		/// <summary>
		/// Same direct assignment as the other setters; the stub instance is looked up again on
		/// every call rather than kept between calls.
		/// </summary>
		private static void n_SetWLANPowerSaveMode_Z(IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetStub(jnienv, native__this).WLANPowerSaveMode = p0;
		}

		/// <summary>
		/// Same int-getter pattern, for getWiFiRadioPolicy. Note the capital F in WiFi, unlike the
		/// Wifi members around it, so names here must be matched exactly as written.
		/// </summary>
		private static Delegate GetGetWiFiRadioPolicyHandler()
		{
			if (cb_getWiFiRadioPolicy == null)
				cb_getWiFiRadioPolicy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetWiFiRadioPolicy));
			return cb_getWiFiRadioPolicy;
		}

		private static int n_GetWiFiRadioPolicy(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).WiFiRadioPolicy;
		}

		private static Delegate GetGetWifiApStateHandler()
		{
			if (cb_getWifiApState == null)
				cb_getWifiApState = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetWifiApState));
			return cb_getWifiApState;
		}

		/// <summary>
		/// Int result again, so no conversion; _PP_I covers every int getter in this class
		/// regardless of which property it reads.
		/// </summary>
		private static int n_GetWifiApState(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).WifiApState;
		}

		private static Delegate GetGetWifiConfigurationDataVersionHandler()
		{
			if (cb_getWifiConfigurationDataVersion == null)
				cb_getWifiConfigurationDataVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWifiConfigurationDataVersion));
			return cb_getWifiConfigurationDataVersion;
		}

		/// <summary>
		/// WifiConfigurationDataVersion takes the string path: the stub is resolved, the property
		/// is read, and NewString produces the reference handed back to Java.
		/// </summary>
		private static IntPtr n_GetWifiConfigurationDataVersion(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString(GetStub(jnienv, native__this).WifiConfigurationDataVersion);
		}

		private static Delegate GetGetWifiDriverVersionHandler()
		{
			if (cb_getWifiDriverVersion == null)
				cb_getWifiDriverVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWifiDriverVersion));
			return cb_getWifiDriverVersion;
		}

		private static IntPtr n_GetWifiDriverVersion(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString(GetStub(jnienv, native__this).WifiDriverVersion);
		}

		private static Delegate GetGetWifiFirmwareVersionHandler()
		{
			if (cb_getWifiFirmwareVersion == null)
				cb_getWifiFirmwareVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWifiFirmwareVersion));
			return cb_getWifiFirmwareVersion;
		}

		private static IntPtr n_GetWifiFirmwareVersion(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString(GetStub(jnienv, native__this).WifiFirmwareVersion);
		}

		private static Delegate GetGetWifiIpAddressHandler()
		{
			if (cb_getWifiIpAddress == null)
				cb_getWifiIpAddress = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWifiIpAddress));
			return cb_getWifiIpAddress;
		}

		private static IntPtr n_GetWifiIpAddress(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString(GetStub(jnienv, native__this).WifiIpAddress);
		}

		private static Delegate GetGetWifiMacAddressHandler()
		{
			if (cb_getWifiMacAddress == null)
				cb_getWifiMacAddress = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWifiMacAddress));
			return cb_getWifiMacAddress;
		}

		private static IntPtr n_GetWifiMacAddress(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString(GetStub(jnienv, native__this).WifiMacAddress);
		}

		private static Delegate GetGetWifiSleepPolicyHandler()
		{
			if (cb_getWifiSleepPolicy == null)
				cb_getWifiSleepPolicy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetWifiSleepPolicy));
			return cb_getWifiSleepPolicy;
		}

		private static int n_GetWifiSleepPolicy(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).WifiSleepPolicy;
		}

		/// <summary>
		/// Connector for setWifiSleepPolicy. It follows the same lazy pattern as the
		/// setTouchSensitivityValue and setVibrateIntensity connectors, using the _PPI_V shape for
		/// one int argument and no result.
		/// </summary>
		private static Delegate GetSetWifiSleepPolicy_IHandler()
		{
			if (cb_setWifiSleepPolicy_I == null)
				cb_setWifiSleepPolicy_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetWifiSleepPolicy_I));
			return cb_setWifiSleepPolicy_I;
		}

		private static void n_SetWifiSleepPolicy_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Forwards the int from Java to the subclass setter unchanged, as the other int
			// setters do.
			GetStub(jnienv, native__this).WifiSleepPolicy = p0;
		}

		/// <summary>
		/// The result here is a collection, so it also uses the reference-returning _L shape, like
		/// the string getters.
		/// </summary>
		private static Delegate GetGetWifiSsidsFromWhiteListsHandler()
		{
			if (cb_getWifiSsidsFromWhiteLists == null)
				cb_getWifiSsidsFromWhiteLists = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWifiSsidsFromWhiteLists));
			return cb_getWifiSsidsFromWhiteLists;
		}

		private static IntPtr n_GetWifiSsidsFromWhiteLists(IntPtr jnienv, IntPtr native__this)
		{
			// JavaList<string>.ToLocalJniHandle turns the managed collection into a Java list
			// reference, the list counterpart of JNIEnv.NewString in the string getters.
			return JavaList<string>.ToLocalJniHandle(GetStub(jnienv, native__this).WifiSsidsFromWhiteLists);
		}

		private static Delegate GetGetWifiStateHandler()
		{
			if (cb_getWifiState == null)
				cb_getWifiState = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetWifiState));
			return cb_getWifiState;
		}

		/// <summary>
		/// Int getter; like WifiStatus and WifiType below, the value is passed through exactly as
		/// the subclass reports it.
		/// </summary>
		private static int n_GetWifiState(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).WifiState;
		}

		private static Delegate GetGetWifiStatusHandler()
		{
			if (cb_getWifiStatus == null)
				cb_getWifiStatus = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetWifiStatus));
			return cb_getWifiStatus;
		}

		private static int n_GetWifiStatus(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).WifiStatus;
		}

		private static Delegate GetGetWifiTypeHandler()
		{
			if (cb_getWifiType == null)
				cb_getWifiType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetWifiType));
			return cb_getWifiType;
		}

		private static int n_GetWifiType(IntPtr jnienv, IntPtr native__this)
		{
			return GetStub(jnienv, native__this).WifiType;
		}

		/// <summary>
		/// Last connector here, caching the _PP_L delegate for getXloaderImageVersion on first use.
		/// </summary>
		private static Delegate GetGetXloaderImageVersionHandler()
		{
			if (cb_getXloaderImageVersion == null)
				cb_getXloaderImageVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetXloaderImageVersion));
			return cb_getXloaderImageVersion;
		}

		private static IntPtr n_GetXloaderImageVersion(IntPtr jnienv, IntPtr native__this)
		{
			// String path: stub lookup, property read, then NewString to produce the Java string
			// reference returned to the caller.
			return JNIEnv.NewString(GetStub(jnienv, native__this).XloaderImageVersion);
		}
	}
}
