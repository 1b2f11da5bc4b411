/*
 * Connects Java-side calls on the service's Binder stub to properties of the managed
 * DeviceServiceStub. Members come in pairs: a static Get…Handler wraps the matching n_ method in a
 * delegate with JNINativeWrapper.CreateDelegate and caches it in a static cb_ field, and the n_
 * method is the entry point that receives the JNI environment pointer and the handle of the Java
 * object. Each n_ method first resolves that handle to its managed DeviceServiceStub with
 * Java.Lang.Object.GetObject, then reads or assigns exactly one property. Strings cross the
 * boundary through JNIEnv.NewString on the way out and JNIEnv.GetString on the way in, while bool
 * and int values pass through unchanged. The cached delegates are static, so they are shared by
 * every instance of the stub.
 */
using System;
using Android.Runtime;

namespace Device.Common {

	/// <summary>
	/// <para>Base class for remotable methods.</para>
	/// </summary>
	/// <java-name>
	/// device/common/IDeviceService$Stub
	/// </java-name>
	public abstract partial class DeviceServiceStub : global::Android.OS.Binder, global::Device.Common.IDeviceService {

		/// <summary>
		/// Holds the delegate for the volume-fixed getter once it has been built. It stays null
		/// until the first GetIsVolumeFixedHandler call and, being static, is shared across all
		/// stub instances.
		/// </summary>
		static Delegate cb_isVolumeFixed;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate through which Java reaches n_IsVolumeFixed. A call that finds the
		/// field already set hands back the cached object instead of wrapping the method again.
		/// </summary>
		static Delegate GetIsVolumeFixedHandler ()
		{
			// The cast picks the marshal delegate type whose signature matches n_IsVolumeFixed,
			// which takes two IntPtr arguments and returns bool. CreateDelegate then wraps it for
			// use as a JNI callback.
			if (cb_isVolumeFixed == null)
				cb_isVolumeFixed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVolumeFixed);
			return cb_isVolumeFixed;
		}

		/// <summary>
		/// jnienv is the JNI environment of the calling thread, and native__this is the handle of
		/// the Java object the method was invoked on.
		/// </summary>
		static bool n_IsVolumeFixed (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the caller, so the managed side
			// neither deletes nor keeps that reference. The property's bool value is returned
			// straight to Java.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsVolumeFixed;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Follows the same lazy pattern as the volume handler. The delegate for n_IsWifiApEnabled
		/// is kept in cb_isWifiApEnabled and is built only while that field is still null.
		/// </summary>
		static Delegate GetIsWifiApEnabledHandler ()
		{
			if (cb_isWifiApEnabled == null)
				cb_isWifiApEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsWifiApEnabled);
			return cb_isWifiApEnabled;
		}

		static bool n_IsWifiApEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// Reads IsWifiApEnabled from the peer on every call. Nothing is cached here, so each
			// answer reflects the property's current value.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsWifiApEnabled;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The Java getter name carries a get prefix, but the callback reads the managed property
		/// JeitaTestMode, which has no prefix.
		/// </summary>
		static Delegate GetGetJeitaTestModeHandler ()
		{
			if (cb_getJeitaTestMode == null)
				cb_getJeitaTestMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetJeitaTestMode);
			return cb_getJeitaTestMode;
		}

		static int n_GetJeitaTestMode (IntPtr jnienv, IntPtr native__this)
		{
			// An int crosses JNI unchanged, so whatever the property returns, negative values
			// included, reaches Java as the same 32-bit int.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).JeitaTestMode;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// n_GetKernelImageVersion returns an IntPtr handle rather than a managed string, so its
		/// delegate uses the reference-returning marshal type instead of the bool or int ones.
		/// </summary>
		static Delegate GetGetKernelImageVersionHandler ()
		{
			if (cb_getKernelImageVersion == null)
				cb_getKernelImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelImageVersion);
			return cb_getKernelImageVersion;
		}

		static IntPtr n_GetKernelImageVersion (IntPtr jnienv, IntPtr native__this)
		{
			// A managed string cannot be handed to JNI directly. NewString builds a
			// java.lang.String from the property value and returns its handle, which becomes the
			// Java method's return value.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KernelImageVersion);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// This is the handler for KernelVersion. It is a property separate from
		/// KernelImageVersion, with its own cached delegate, so building one delegate never builds
		/// the other.
		/// </summary>
		static Delegate GetGetKernelVersionHandler ()
		{
			if (cb_getKernelVersion == null)
				cb_getKernelVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelVersion);
			return cb_getKernelVersion;
		}

		static IntPtr n_GetKernelVersion (IntPtr jnienv, IntPtr native__this)
		{
			// Marshals KernelVersion through NewString, exactly as the image-version callback
			// does.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KernelVersion);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// KeyboardBacklightEnabled has both a getter and a setter callback, and each keeps its own
		/// cached delegate.
		/// </summary>
		static Delegate GetGetKeyboardBacklightEnabledHandler ()
		{
			if (cb_getKeyboardBacklightEnabled == null)
				cb_getKeyboardBacklightEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetKeyboardBacklightEnabled);
			return cb_getKeyboardBacklightEnabled;
		}

		static bool n_GetKeyboardBacklightEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the current backlight flag as a plain bool.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeyboardBacklightEnabled;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// This handler serves the setter. Its marshal type takes a third bool argument and returns
		/// nothing, matching n_SetKeyboardBacklightEnabled_Z.
		/// </summary>
		static Delegate GetSetKeyboardBacklightEnabled_ZHandler ()
		{
			if (cb_setKeyboardBacklightEnabled_Z == null)
				cb_setKeyboardBacklightEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetKeyboardBacklightEnabled_Z);
			return cb_setKeyboardBacklightEnabled_Z;
		}

		/// <summary>
		/// p0 is the bool that Java passed to the setter. It arrives as a managed bool, so no
		/// conversion step comes before the assignment.
		/// </summary>
		static void n_SetKeyboardBacklightEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Assigning the property runs whatever setter logic DeviceServiceStub's concrete type
			// provides, and the Java caller receives no return value.
			global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeyboardBacklightEnabled = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// KeyboardType is exposed as an int, so its callback uses the int-returning marshal type.
		/// </summary>
		static Delegate GetGetKeyboardTypeHandler ()
		{
			if (cb_getKeyboardType == null)
				cb_getKeyboardType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeyboardType);
			return cb_getKeyboardType;
		}

		static int n_GetKeyboardType (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the keyboard type code unchanged; any meaning of the number is defined by
			// the property, not here.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeyboardType;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// LowBatteryWarningLevel is exposed to Java as a string rather than a number, so it takes
		/// the string-returning path.
		/// </summary>
		static Delegate GetGetLowBatteryWarningLevelHandler ()
		{
			if (cb_getLowBatteryWarningLevel == null)
				cb_getLowBatteryWarningLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLowBatteryWarningLevel);
			return cb_getLowBatteryWarningLevel;
		}

		static IntPtr n_GetLowBatteryWarningLevel (IntPtr jnienv, IntPtr native__this)
		{
			// The level goes through NewString like the version strings; no numeric parsing or
			// range check happens here.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LowBatteryWarningLevel);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// MainBatteryStatus is likewise a string-valued getter, with its delegate cached in
		/// cb_getMainBatteryStatus.
		/// </summary>
		static Delegate GetGetMainBatteryStatusHandler ()
		{
			if (cb_getMainBatteryStatus == null)
				cb_getMainBatteryStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMainBatteryStatus);
			return cb_getMainBatteryStatus;
		}

		static IntPtr n_GetMainBatteryStatus (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the battery status text into a Java string handle for the caller.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MainBatteryStatus);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// MajorNumber is an int getter. It is unrelated to the string-valued ModelNumber and
		/// PartNumber further down.
		/// </summary>
		static Delegate GetGetMajorNumberHandler ()
		{
			if (cb_getMajorNumber == null)
				cb_getMajorNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMajorNumber);
			return cb_getMajorNumber;
		}

		static int n_GetMajorNumber (IntPtr jnienv, IntPtr native__this)
		{
			// Returns MajorNumber directly, with no JNI string allocation.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MajorNumber;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// ManufactureDate is delivered as text; no date type or formatting is involved at this
		/// layer.
		/// </summary>
		static Delegate GetGetManufactureDateHandler ()
		{
			if (cb_getManufactureDate == null)
				cb_getManufactureDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetManufactureDate);
			return cb_getManufactureDate;
		}

		static IntPtr n_GetManufactureDate (IntPtr jnienv, IntPtr native__this)
		{
			// The date string is passed through NewString as-is, so its format is whatever the
			// property produces.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ManufactureDate);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Manufacturer is another string getter wired the same way as the model and version
		/// getters.
		/// </summary>
		static Delegate GetGetManufacturerHandler ()
		{
			if (cb_getManufacturer == null)
				cb_getManufacturer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetManufacturer);
			return cb_getManufacturer;
		}

		static IntPtr n_GetManufacturer (IntPtr jnienv, IntPtr native__this)
		{
			// Builds a new Java string from Manufacturer on every call.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Manufacturer);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// MockLocationApp is exposed as a string, and its callback does nothing beyond reading it.
		/// </summary>
		static Delegate GetGetMockLocationAppHandler ()
		{
			if (cb_getMockLocationApp == null)
				cb_getMockLocationApp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMockLocationApp);
			return cb_getMockLocationApp;
		}

		static IntPtr n_GetMockLocationApp (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the MockLocationApp value to Java through NewString.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MockLocationApp);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// ModelName and ModelNumber are separate string properties, each with its own handler and
		/// cache field.
		/// </summary>
		static Delegate GetGetModelNameHandler ()
		{
			if (cb_getModelName == null)
				cb_getModelName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModelName);
			return cb_getModelName;
		}

		static IntPtr n_GetModelName (IntPtr jnienv, IntPtr native__this)
		{
			// Marshals ModelName to a Java string.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ModelName);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Although the name says number, ModelNumber is marshalled as a string, not an int.
		/// </summary>
		static Delegate GetGetModelNumberHandler ()
		{
			if (cb_getModelNumber == null)
				cb_getModelNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModelNumber);
			return cb_getModelNumber;
		}

		static IntPtr n_GetModelNumber (IntPtr jnienv, IntPtr native__this)
		{
			// Passes ModelNumber through NewString, so leading zeros or letters in the value
			// survive intact.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ModelNumber);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// MsrType and NandType are both int getters using the same int marshal type.
		/// </summary>
		static Delegate GetGetMsrTypeHandler ()
		{
			if (cb_getMsrType == null)
				cb_getMsrType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsrType);
			return cb_getMsrType;
		}

		static int n_GetMsrType (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the MsrType code unchanged.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MsrType;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetNandTypeHandler ()
		{
			if (cb_getNandType == null)
				cb_getNandType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNandType);
			return cb_getNandType;
		}

		static int n_GetNandType (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the NandType code unchanged.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NandType;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// NavigationBarHide is readable and writable from Java, through this getter and the setter
		/// handler that follows.
		/// </summary>
		static Delegate GetGetNavigationBarHideHandler ()
		{
			if (cb_getNavigationBarHide == null)
				cb_getNavigationBarHide = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetNavigationBarHide);
			return cb_getNavigationBarHide;
		}

		static bool n_GetNavigationBarHide (IntPtr jnienv, IntPtr native__this)
		{
			// Reads the current NavigationBarHide flag from the peer.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NavigationBarHide;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Builds the bool-argument setter delegate for NavigationBarHide, following the same
		/// cache-on-null rule.
		/// </summary>
		static Delegate GetSetNavigationBarHide_ZHandler ()
		{
			if (cb_setNavigationBarHide_Z == null)
				cb_setNavigationBarHide_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetNavigationBarHide_Z);
			return cb_setNavigationBarHide_Z;
		}

		static void n_SetNavigationBarHide_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Writes the flag Java sent straight into NavigationBarHide.
			global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NavigationBarHide = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// NfcEnabled is returned as an int, unlike NfcEnabledOption, which is a bool. The two are
		/// distinct properties, so reading one never touches the other.
		/// </summary>
		static Delegate GetGetNfcEnabledHandler ()
		{
			if (cb_getNfcEnabled == null)
				cb_getNfcEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNfcEnabled);
			return cb_getNfcEnabled;
		}

		static int n_GetNfcEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// The int from NfcEnabled reaches Java unchanged, without being turned into a bool.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NfcEnabled;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The Java-side method name carries an is prefix, while the property it reads is
		/// NfcEnabledOption.
		/// </summary>
		static Delegate GetIsNfcEnabledOptionHandler ()
		{
			if (cb_isNfcEnabledOption == null)
				cb_isNfcEnabledOption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNfcEnabledOption);
			return cb_isNfcEnabledOption;
		}

		static bool n_IsNfcEnabledOption (IntPtr jnienv, IntPtr native__this)
		{
			// Returns NfcEnabledOption as a bool.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NfcEnabledOption;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// This is the setter counterpart for NfcEnabledOption, cached separately from the getter's
		/// delegate.
		/// </summary>
		static Delegate GetSetNfcEnabledOption_ZHandler ()
		{
			if (cb_setNfcEnabledOption_Z == null)
				cb_setNfcEnabledOption_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetNfcEnabledOption_Z);
			return cb_setNfcEnabledOption_Z;
		}

		static void n_SetNfcEnabledOption_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Stores the bool from Java into NfcEnabledOption. NfcEnabled is not updated by this
			// assignment.
			global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NfcEnabledOption = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// NonMarketAppsAllowedOption gets the same getter and setter pair as the NFC option.
		/// </summary>
		static Delegate GetIsNonMarketAppsAllowedOptionHandler ()
		{
			if (cb_isNonMarketAppsAllowedOption == null)
				cb_isNonMarketAppsAllowedOption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNonMarketAppsAllowedOption);
			return cb_isNonMarketAppsAllowedOption;
		}

		static bool n_IsNonMarketAppsAllowedOption (IntPtr jnienv, IntPtr native__this)
		{
			// Reads NonMarketAppsAllowedOption from the resolved peer.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NonMarketAppsAllowedOption;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetNonMarketAppsAllowedOption_ZHandler ()
		{
			// Builds the setter delegate on first use. The bool-argument marshal type matches
			// n_SetNonMarketAppsAllowedOption_Z.
			if (cb_setNonMarketAppsAllowedOption_Z == null)
				cb_setNonMarketAppsAllowedOption_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetNonMarketAppsAllowedOption_Z);
			return cb_setNonMarketAppsAllowedOption_Z;
		}

		static void n_SetNonMarketAppsAllowedOption_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Assigns Java's bool to NonMarketAppsAllowedOption.
			global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NonMarketAppsAllowedOption = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The NtpServer getter returns a string handle, and the setter below accepts one.
		/// </summary>
		static Delegate GetGetNtpServerHandler ()
		{
			if (cb_getNtpServer == null)
				cb_getNtpServer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNtpServer);
			return cb_getNtpServer;
		}

		static IntPtr n_GetNtpServer (IntPtr jnienv, IntPtr native__this)
		{
			// Marshals NtpServer out through NewString.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NtpServer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate for the NtpServer setter, which receives its argument as a Java
		/// object handle rather than a primitive.
		/// </summary>
		static Delegate cb_setNtpServer_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The marshal type here takes an extra IntPtr, the handle of the Java string argument, and
		/// returns void.
		/// </summary>
		static Delegate GetSetNtpServer_Ljava_lang_String_Handler ()
		{
			if (cb_setNtpServer_Ljava_lang_String_ == null)
				cb_setNtpServer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNtpServer_Ljava_lang_String_);
			return cb_setNtpServer_Ljava_lang_String_;
		}

		static void n_SetNtpServer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The peer is resolved with DoNotTransfer, so the object handle stays owned by the JNI
			// caller.
			global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string handle into a managed string before it is assigned.
			// DoNotTransfer again leaves releasing the handle to the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The assignment happens only after both the peer and the argument have been
			// converted.
			__this.NtpServer = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// OnlyHardKeyboardEnabled has both a getter and a setter callback, each with its own cache
		/// field.
		/// </summary>
		static Delegate GetGetOnlyHardKeyboardEnabledHandler ()
		{
			if (cb_getOnlyHardKeyboardEnabled == null)
				cb_getOnlyHardKeyboardEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetOnlyHardKeyboardEnabled);
			return cb_getOnlyHardKeyboardEnabled;
		}

		static bool n_GetOnlyHardKeyboardEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the OnlyHardKeyboardEnabled flag.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnlyHardKeyboardEnabled;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The setter handler uses the bool-argument, void-returning marshal type.
		/// </summary>
		static Delegate GetSetOnlyHardKeyboardEnabled_ZHandler ()
		{
			if (cb_setOnlyHardKeyboardEnabled_Z == null)
				cb_setOnlyHardKeyboardEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetOnlyHardKeyboardEnabled_Z);
			return cb_setOnlyHardKeyboardEnabled_Z;
		}

		static void n_SetOnlyHardKeyboardEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Writes Java's bool into OnlyHardKeyboardEnabled.
			global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnlyHardKeyboardEnabled = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// PartNumber is string-valued, so it returns a handle rather than an int.
		/// </summary>
		static Delegate GetGetPartNumberHandler ()
		{
			if (cb_getPartNumber == null)
				cb_getPartNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPartNumber);
			return cb_getPartNumber;
		}

		static IntPtr n_GetPartNumber (IntPtr jnienv, IntPtr native__this)
		{
			// Produces a Java string from PartNumber on each call.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PartNumber);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// PhoneStatus and PhoneType are both int getters and follow the same pattern.
		/// </summary>
		static Delegate GetGetPhoneStatusHandler ()
		{
			if (cb_getPhoneStatus == null)
				cb_getPhoneStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPhoneStatus);
			return cb_getPhoneStatus;
		}

		static int n_GetPhoneStatus (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the PhoneStatus code unchanged.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PhoneStatus;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetPhoneTypeHandler ()
		{
			if (cb_getPhoneType == null)
				cb_getPhoneType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPhoneType);
			return cb_getPhoneType;
		}

		static int n_GetPhoneType (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the PhoneType code unchanged.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PhoneType;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// PowerSaveModeJEITA has only a getter callback here, unlike the option flags that also
		/// carry setters.
		/// </summary>
		static Delegate GetGetPowerSaveModeJEITAHandler ()
		{
			if (cb_getPowerSaveModeJEITA == null)
				cb_getPowerSaveModeJEITA = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetPowerSaveModeJEITA);
			return cb_getPowerSaveModeJEITA;
		}

		static bool n_GetPowerSaveModeJEITA (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the PowerSaveModeJEITA flag as a bool.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PowerSaveModeJEITA;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// ProcessorInfo is exposed as a single string.
		/// </summary>
		static Delegate GetGetProcessorInfoHandler ()
		{
			if (cb_getProcessorInfo == null)
				cb_getProcessorInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProcessorInfo);
			return cb_getProcessorInfo;
		}

		static IntPtr n_GetProcessorInfo (IntPtr jnienv, IntPtr native__this)
		{
			// Marshals ProcessorInfo through NewString.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProcessorInfo);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// ReconnectionInterval is an int getter without a matching setter in this class part.
		/// </summary>
		static Delegate GetGetReconnectionIntervalHandler ()
		{
			if (cb_getReconnectionInterval == null)
				cb_getReconnectionInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReconnectionInterval);
			return cb_getReconnectionInterval;
		}

		static int n_GetReconnectionInterval (IntPtr jnienv, IntPtr native__this)
		{
			// The interval is forwarded as the property stores it; no unit conversion happens
			// here.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReconnectionInterval;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// RecoveryImageVersion is one of several version strings that share the string-returning
		/// marshal type.
		/// </summary>
		static Delegate GetGetRecoveryImageVersionHandler ()
		{
			if (cb_getRecoveryImageVersion == null)
				cb_getRecoveryImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRecoveryImageVersion);
			return cb_getRecoveryImageVersion;
		}

		static IntPtr n_GetRecoveryImageVersion (IntPtr jnienv, IntPtr native__this)
		{
			// Returns RecoveryImageVersion as a new Java string.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RecoveryImageVersion);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// RfidFirmwareVersion and RfidSerialNumber are strings, while RfidType below is an int.
		/// </summary>
		static Delegate GetGetRfidFirmwareVersionHandler ()
		{
			if (cb_getRfidFirmwareVersion == null)
				cb_getRfidFirmwareVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRfidFirmwareVersion);
			return cb_getRfidFirmwareVersion;
		}

		static IntPtr n_GetRfidFirmwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			// Marshals RfidFirmwareVersion to Java.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RfidFirmwareVersion);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetRfidSerialNumberHandler ()
		{
			if (cb_getRfidSerialNumber == null)
				cb_getRfidSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRfidSerialNumber);
			return cb_getRfidSerialNumber;
		}

		static IntPtr n_GetRfidSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			// Marshals RfidSerialNumber to Java through NewString.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RfidSerialNumber);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// RfidType uses the int marshal type, unlike the other two RFID getters.
		/// </summary>
		static Delegate GetGetRfidTypeHandler ()
		{
			if (cb_getRfidType == null)
				cb_getRfidType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRfidType);
			return cb_getRfidType;
		}

		static int n_GetRfidType (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the RfidType code unchanged.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RfidType;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// RingerModeInternal is an int getter whose delegate is cached in
		/// cb_getRingerModeInternal.
		/// </summary>
		static Delegate GetGetRingerModeInternalHandler ()
		{
			if (cb_getRingerModeInternal == null)
				cb_getRingerModeInternal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRingerModeInternal);
			return cb_getRingerModeInternal;
		}

		static int n_GetRingerModeInternal (IntPtr jnienv, IntPtr native__this)
		{
			// Returns RingerModeInternal directly.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RingerModeInternal;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// RoamingTrigger can be both read and written, and it is the only int setter in this class
		/// part.
		/// </summary>
		static Delegate GetGetRoamingTriggerHandler ()
		{
			if (cb_getRoamingTrigger == null)
				cb_getRoamingTrigger = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRoamingTrigger);
			return cb_getRoamingTrigger;
		}

		static int n_GetRoamingTrigger (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the current RoamingTrigger value.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RoamingTrigger;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The setter's marshal type takes a third int argument and returns void.
		/// </summary>
		static Delegate GetSetRoamingTrigger_IHandler ()
		{
			if (cb_setRoamingTrigger_I == null)
				cb_setRoamingTrigger_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRoamingTrigger_I);
			return cb_setRoamingTrigger_I;
		}

		/// <summary>
		/// p0 is the int Java passed. It is assigned without any range check at this layer.
		/// </summary>
		static void n_SetRoamingTrigger_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The value goes straight into RoamingTrigger, so any validation is up to the
			// property.
			global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RoamingTrigger = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// RotationLockOrientation is exposed as an int code.
		/// </summary>
		static Delegate GetGetRotationLockOrientationHandler ()
		{
			if (cb_getRotationLockOrientation == null)
				cb_getRotationLockOrientation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRotationLockOrientation);
			return cb_getRotationLockOrientation;
		}

		static int n_GetRotationLockOrientation (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards RotationLockOrientation unchanged.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RotationLockOrientation;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// SDKVersion is a string here, not an API level number.
		/// </summary>
		static Delegate GetGetSDKVersionHandler ()
		{
			if (cb_getSDKVersion == null)
				cb_getSDKVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSDKVersion);
			return cb_getSDKVersion;
		}

		static IntPtr n_GetSDKVersion (IntPtr jnienv, IntPtr native__this)
		{
			// Marshals SDKVersion through NewString.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SDKVersion);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// ScannerType is an int getter.
		/// </summary>
		static Delegate GetGetScannerTypeHandler ()
		{
			if (cb_getScannerType == null)
				cb_getScannerType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScannerType);
			return cb_getScannerType;
		}

		static int n_GetScannerType (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the ScannerType code unchanged.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScannerType;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// ScreenBrightness and ScreenBrightnessMax are separate int getters with separate caches.
		/// </summary>
		static Delegate GetGetScreenBrightnessHandler ()
		{
			if (cb_getScreenBrightness == null)
				cb_getScreenBrightness = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScreenBrightness);
			return cb_getScreenBrightness;
		}

		static int n_GetScreenBrightness (IntPtr jnienv, IntPtr native__this)
		{
			// Returns ScreenBrightness as stored; nothing here clamps it against
			// ScreenBrightnessMax.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScreenBrightness;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetScreenBrightnessMaxHandler ()
		{
			if (cb_getScreenBrightnessMax == null)
				cb_getScreenBrightnessMax = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScreenBrightnessMax);
			return cb_getScreenBrightnessMax;
		}

		static int n_GetScreenBrightnessMax (IntPtr jnienv, IntPtr native__this)
		{
			// Returns ScreenBrightnessMax independently of the current brightness.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScreenBrightnessMax;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// ScreenOffTimeout is an int getter with no setter callback in this class part.
		/// </summary>
		static Delegate GetGetScreenOffTimeoutHandler ()
		{
			if (cb_getScreenOffTimeout == null)
				cb_getScreenOffTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScreenOffTimeout);
			return cb_getScreenOffTimeout;
		}

		static int n_GetScreenOffTimeout (IntPtr jnienv, IntPtr native__this)
		{
			// The timeout is forwarded as the property stores it, with no unit conversion.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScreenOffTimeout;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// SendDeauthBeforeConnect has both a getter and a setter callback, each cached in its own
		/// field.
		/// </summary>
		static Delegate GetGetSendDeauthBeforeConnectHandler ()
		{
			if (cb_getSendDeauthBeforeConnect == null)
				cb_getSendDeauthBeforeConnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetSendDeauthBeforeConnect);
			return cb_getSendDeauthBeforeConnect;
		}

		static bool n_GetSendDeauthBeforeConnect (IntPtr jnienv, IntPtr native__this)
		{
			// Reads the SendDeauthBeforeConnect flag from the peer.
			return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SendDeauthBeforeConnect;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Builds the bool-argument setter delegate for SendDeauthBeforeConnect when its cache is
		/// still null.
		/// </summary>
		static Delegate GetSetSendDeauthBeforeConnect_ZHandler ()
		{
			if (cb_setSendDeauthBeforeConnect_Z == null)
				cb_setSendDeauthBeforeConnect_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSendDeauthBeforeConnect_Z);
			return cb_setSendDeauthBeforeConnect_Z;
		}

		static void n_SetSendDeauthBeforeConnect_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Stores Java's bool into SendDeauthBeforeConnect. Like the other setters, it sends
			// nothing back to the caller.
			global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SendDeauthBeforeConnect = p0;
		}
#pragma warning restore 0169
	}
}
