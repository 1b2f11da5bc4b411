/*
 * Binds a Java device service to managed properties for Wi-Fi AP state, JEITA test mode, kernel
 * and model details, keyboard, battery, manufacturer, MSR, NAND, navigation bar and NFC values.
 * The flow runs both ways. Managed code reading or writing a property makes a JNI call into the
 * Java object. Java code calling one of those methods on a managed subclass is routed through a
 * connector that builds a delegate, then a static native callback that finds the managed wrapper
 * and reads or writes the same property. Each property lazily caches its JNI method ID in a static
 * field, and each connector lazily caches its delegate.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Device.Common
{
	/// <summary>
	/// Base stub class for IDeviceService.
	/// </summary>
	public abstract partial class DeviceServiceStub : global::Android.OS.Binder, global::Device.Common.IDeviceService
	{
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IDeviceService
		{
			/// <summary>
			/// Connector named in the Register attribute below. The runtime calls it to obtain the
			/// delegate that Java invokes for isWifiApEnabled on a managed subclass.
			/// </summary>
			static Delegate GetIsWifiApEnabledHandler ()
			{
				// The delegate is built only on the first request and kept in the static field.
				// Later requests return that same instance, so its wrapper is created once rather
				// than once per call.
				if (cb_isWifiApEnabled is null)
					cb_isWifiApEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsWifiApEnabled);
				// JNINativeWrapper.CreateDelegate wraps the callback so a managed exception thrown
				// inside it is passed to the Java side instead of escaping across the native
				// boundary.
				return cb_isWifiApEnabled;
			}

			/// <summary>
			/// Native entry point with the (env, this) → boolean shape that _JniMarshal_PP_Z
			/// describes. It reads the managed property, so any override on a subclass supplies the
			/// answer returned to Java.
			/// </summary>
			static bool n_IsWifiApEnabled (nint jnienv, nint native__this)
			{
				// DoNotTransfer looks up the wrapper for a handle still owned by the Java caller.
				// The null-forgiving operator assumes a managed peer exists for that handle.
				return global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsWifiApEnabled;
			}
			
			/// <summary>
			/// Reads the Wi-Fi AP flag by calling the Java method through JNI on this object's
			/// handle.
			/// </summary>
			public virtual unsafe bool IsWifiApEnabled {
				// "()Z" is the JNI signature for a method with no parameters returning boolean.
				// The third argument names the connector above that handles calls coming from
				// Java.
				[global::Android.Runtime.Register ("isWifiApEnabled", "()Z", "GetIsWifiApEnabledHandler")]
				get {
					// IntPtr.Zero means the ID has not been looked up yet. The first read resolves
					// it against class_ref and stores it, and every later read reuses the stored
					// ID.
					if (id_isWifiApEnabled == IntPtr.Zero)
						id_isWifiApEnabled = JNIEnv.GetMethodID (class_ref, "isWifiApEnabled", "()Z");
					try {

						// If the runtime type is exactly the binding type, a normal virtual call
						// is made. For a managed subclass, the nonvirtual call invokes the Java
						// class's own implementation, so the call does not dispatch back into a
						// managed override and recurse.
						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isWifiApEnabled);
						else
							return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isWifiApEnabled", "()Z"));
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Same lazy connector pattern for getJeitaTestMode, using the (env, this) → int
			/// delegate shape.
			/// </summary>
			static Delegate GetGetJeitaTestModeHandler ()
			{
				if (cb_getJeitaTestMode is null)
					cb_getJeitaTestMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetJeitaTestMode);
				return cb_getJeitaTestMode;
			}

			/// <summary>
			/// The int from the managed property goes back to Java as is, with no conversion.
			/// </summary>
			static int n_GetJeitaTestMode (nint jnienv, nint native__this)
			{
				return global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.JeitaTestMode;
			}
			
			/// <summary>
			/// JEITA test mode as a raw int from Java. The code gives its values no meaning.
			/// </summary>
			public virtual unsafe int JeitaTestMode {
				[global::Android.Runtime.Register ("getJeitaTestMode", "()I", "GetGetJeitaTestModeHandler")]
				get {
					// The ID field is separate from every other property's, so looking up one
					// method never fills another's cache.
					if (id_getJeitaTestMode == IntPtr.Zero)
						id_getJeitaTestMode = JNIEnv.GetMethodID (class_ref, "getJeitaTestMode", "()I");
					try {

						// In the subclass branch, the method ID is resolved against ThresholdClass
						// on each call rather than taken from the cached field.
						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getJeitaTestMode);
						else
							return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getJeitaTestMode", "()I"));
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getKernelImageVersion. The _L delegate shape returns an object
			/// reference as a pointer.
			/// </summary>
			static Delegate GetGetKernelImageVersionHandler ()
			{
				if (cb_getKernelImageVersion is null)
					cb_getKernelImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelImageVersion);
				return cb_getKernelImageVersion;
			}

			/// <summary>
			/// A managed string cannot be handed to Java directly. JNIEnv.NewString builds a Java
			/// string and returns its reference as the callback's result.
			/// </summary>
			static IntPtr n_GetKernelImageVersion (nint jnienv, nint native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.KernelImageVersion);
			}
			
			/// <summary>
			/// Nullable because the Java method may return a null String reference.
			/// </summary>
			public virtual unsafe string? KernelImageVersion {
				[global::Android.Runtime.Register ("getKernelImageVersion", "()Ljava/lang/String;", "GetGetKernelImageVersionHandler")]
				get {
					if (id_getKernelImageVersion == IntPtr.Zero)
						id_getKernelImageVersion = JNIEnv.GetMethodID (class_ref, "getKernelImageVersion", "()Ljava/lang/String;");
					try {

						// TransferLocalRef lets GetString take over the local reference from
						// CallObjectMethod and release it once converted. Without it, each read
						// would leave a local reference behind in the current JNI frame.
						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getKernelImageVersion), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKernelImageVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getKernelVersion. It is kept apart from the kernel image version
			/// connector even though both carry strings.
			/// </summary>
			static Delegate GetGetKernelVersionHandler ()
			{
				if (cb_getKernelVersion is null)
					cb_getKernelVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelVersion);
				return cb_getKernelVersion;
			}

			/// <summary>
			/// Same string return path as the kernel image version callback: a managed string is
			/// converted into a new Java string.
			/// </summary>
			static IntPtr n_GetKernelVersion (nint jnienv, nint native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.KernelVersion);
			}
			
			/// <summary>
			/// Kernel version string read from Java. Its ID cache is independent of
			/// KernelImageVersion's.
			/// </summary>
			public virtual unsafe string? KernelVersion {
				[global::Android.Runtime.Register ("getKernelVersion", "()Ljava/lang/String;", "GetGetKernelVersionHandler")]
				get {
					if (id_getKernelVersion == IntPtr.Zero)
						id_getKernelVersion = JNIEnv.GetMethodID (class_ref, "getKernelVersion", "()Ljava/lang/String;");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getKernelVersion), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKernelVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for the getter half of the read/write keyboard backlight property.
			/// </summary>
			static Delegate GetGetKeyboardBacklightEnabledHandler ()
			{
				if (cb_getKeyboardBacklightEnabled is null)
					cb_getKeyboardBacklightEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetKeyboardBacklightEnabled);
				return cb_getKeyboardBacklightEnabled;
			}

			/// <summary>
			/// Java reads of getKeyboardBacklightEnabled on a managed subclass land here and return
			/// the managed getter's value.
			/// </summary>
			static bool n_GetKeyboardBacklightEnabled (nint jnienv, nint native__this)
			{
				return global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.KeyboardBacklightEnabled;
			}
			
			/// <summary>
			/// Setter connector. The PPZ_V shape is (env, this, boolean) → void, matching the
			/// "(Z)V" signature used on the setter below.
			/// </summary>
			static Delegate GetSetKeyboardBacklightEnabled_ZHandler ()
			{
				if (cb_setKeyboardBacklightEnabled_Z is null)
					cb_setKeyboardBacklightEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetKeyboardBacklightEnabled_Z);
				return cb_setKeyboardBacklightEnabled_Z;
			}

			/// <summary>
			/// Assigning the property runs the managed setter, including any subclass override.
			/// Java's boolean argument arrives already converted to a C# bool.
			/// </summary>
			static void n_SetKeyboardBacklightEnabled_Z (nint jnienv, nint native__this, bool p0)
			{
				global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.KeyboardBacklightEnabled = p0;
			}
			
			/// <summary>
			/// Read/write property. The getter and the setter each keep their own cached method ID
			/// and their own connector.
			/// </summary>
			public virtual unsafe bool KeyboardBacklightEnabled {
				[global::Android.Runtime.Register ("getKeyboardBacklightEnabled", "()Z", "GetGetKeyboardBacklightEnabledHandler")]
				get {
					if (id_getKeyboardBacklightEnabled == IntPtr.Zero)
						id_getKeyboardBacklightEnabled = JNIEnv.GetMethodID (class_ref, "getKeyboardBacklightEnabled", "()Z");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getKeyboardBacklightEnabled);
						else
							return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKeyboardBacklightEnabled", "()Z"));
					} finally {
					}
				}
				// "(Z)V" means one boolean parameter and no return value. The set accessor has its
				// own registration, distinct from the getter's.
				[global::Android.Runtime.Register ("setKeyboardBacklightEnabled", "(Z)V", "GetSetKeyboardBacklightEnabled_ZHandler")]
				set {
					// The setter's ID lives in its own field, so a getter lookup does not make
					// this one skip its lookup.
					if (id_setKeyboardBacklightEnabled_Z == IntPtr.Zero)
						id_setKeyboardBacklightEnabled_Z = JNIEnv.GetMethodID (class_ref, "setKeyboardBacklightEnabled", "(Z)V");
					// One JValue slot for the single argument. It is allocated on the stack and
					// valid only until the setter returns, which is long enough for the
					// synchronous JNI call.
					JValue* __args = stackalloc JValue [1];
					// Packs the bool into a JValue. For example, assigning true places a JNI
					// boolean true in slot 0, and that slot is passed to the Java setter.
					__args [0] = new JValue (value);
					try {
						// Same virtual/nonvirtual choice as the getters. Both branches pass the
						// same __args pointer.
						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setKeyboardBacklightEnabled_Z, __args);
						else
							JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setKeyboardBacklightEnabled", "(Z)V"), __args);
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getKeyboardType, int shape.
			/// </summary>
			static Delegate GetGetKeyboardTypeHandler ()
			{
				if (cb_getKeyboardType is null)
					cb_getKeyboardType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeyboardType);
				return cb_getKeyboardType;
			}

			/// <summary>
			/// Returns the managed KeyboardType to a Java caller unchanged.
			/// </summary>
			static int n_GetKeyboardType (nint jnienv, nint native__this)
			{
				return global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.KeyboardType;
			}
			
			/// <summary>
			/// Keyboard type as a raw int from Java. No codes are interpreted here.
			/// </summary>
			public virtual unsafe int KeyboardType {
				[global::Android.Runtime.Register ("getKeyboardType", "()I", "GetGetKeyboardTypeHandler")]
				get {
					if (id_getKeyboardType == IntPtr.Zero)
						id_getKeyboardType = JNIEnv.GetMethodID (class_ref, "getKeyboardType", "()I");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getKeyboardType);
						else
							return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKeyboardType", "()I"));
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getLowBatteryWarningLevel, which uses the string-returning delegate
			/// shape.
			/// </summary>
			static Delegate GetGetLowBatteryWarningLevelHandler ()
			{
				if (cb_getLowBatteryWarningLevel is null)
					cb_getLowBatteryWarningLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLowBatteryWarningLevel);
				return cb_getLowBatteryWarningLevel;
			}

			/// <summary>
			/// The level travels to Java as a string through NewString.
			/// </summary>
			static IntPtr n_GetLowBatteryWarningLevel (nint jnienv, nint native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.LowBatteryWarningLevel);
			}
			
			/// <summary>
			/// The warning level is typed as a string, not a number, matching its
			/// "()Ljava/lang/String;" signature. Callers needing a number must parse it themselves.
			/// </summary>
			public virtual unsafe string? LowBatteryWarningLevel {
				[global::Android.Runtime.Register ("getLowBatteryWarningLevel", "()Ljava/lang/String;", "GetGetLowBatteryWarningLevelHandler")]
				get {
					if (id_getLowBatteryWarningLevel == IntPtr.Zero)
						id_getLowBatteryWarningLevel = JNIEnv.GetMethodID (class_ref, "getLowBatteryWarningLevel", "()Ljava/lang/String;");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLowBatteryWarningLevel), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLowBatteryWarningLevel", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getMainBatteryStatus, string shape.
			/// </summary>
			static Delegate GetGetMainBatteryStatusHandler ()
			{
				if (cb_getMainBatteryStatus is null)
					cb_getMainBatteryStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMainBatteryStatus);
				return cb_getMainBatteryStatus;
			}

			/// <summary>
			/// Wraps the managed battery status string in a new Java string for the caller.
			/// </summary>
			static IntPtr n_GetMainBatteryStatus (nint jnienv, nint native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MainBatteryStatus);
			}
			
			/// <summary>
			/// Main battery status as returned by Java. May be null.
			/// </summary>
			public virtual unsafe string? MainBatteryStatus {
				[global::Android.Runtime.Register ("getMainBatteryStatus", "()Ljava/lang/String;", "GetGetMainBatteryStatusHandler")]
				get {
					if (id_getMainBatteryStatus == IntPtr.Zero)
						id_getMainBatteryStatus = JNIEnv.GetMethodID (class_ref, "getMainBatteryStatus", "()Ljava/lang/String;");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getMainBatteryStatus), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMainBatteryStatus", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getMajorNumber, int shape.
			/// </summary>
			static Delegate GetGetMajorNumberHandler ()
			{
				if (cb_getMajorNumber is null)
					cb_getMajorNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMajorNumber);
				return cb_getMajorNumber;
			}

			/// <summary>
			/// Hands the managed MajorNumber back to Java without conversion.
			/// </summary>
			static int n_GetMajorNumber (nint jnienv, nint native__this)
			{
				return global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MajorNumber;
			}
			
			/// <summary>
			/// Major number as a raw int, unlike ModelNumber, which is a string.
			/// </summary>
			public virtual unsafe int MajorNumber {
				[global::Android.Runtime.Register ("getMajorNumber", "()I", "GetGetMajorNumberHandler")]
				get {
					if (id_getMajorNumber == IntPtr.Zero)
						id_getMajorNumber = JNIEnv.GetMethodID (class_ref, "getMajorNumber", "()I");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getMajorNumber);
						else
							return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMajorNumber", "()I"));
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getManufactureDate, string shape.
			/// </summary>
			static Delegate GetGetManufactureDateHandler ()
			{
				if (cb_getManufactureDate is null)
					cb_getManufactureDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetManufactureDate);
				return cb_getManufactureDate;
			}

			/// <summary>
			/// The date is passed to Java as a plain string, with no date parsing or formatting on
			/// either side.
			/// </summary>
			static IntPtr n_GetManufactureDate (nint jnienv, nint native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ManufactureDate);
			}
			
			/// <summary>
			/// Manufacture date as the unparsed string from Java. Its format is whatever the Java
			/// method returns.
			/// </summary>
			public virtual unsafe string? ManufactureDate {
				[global::Android.Runtime.Register ("getManufactureDate", "()Ljava/lang/String;", "GetGetManufactureDateHandler")]
				get {
					if (id_getManufactureDate == IntPtr.Zero)
						id_getManufactureDate = JNIEnv.GetMethodID (class_ref, "getManufactureDate", "()Ljava/lang/String;");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getManufactureDate), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getManufactureDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getManufacturer, string shape.
			/// </summary>
			static Delegate GetGetManufacturerHandler ()
			{
				if (cb_getManufacturer is null)
					cb_getManufacturer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetManufacturer);
				return cb_getManufacturer;
			}

			/// <summary>
			/// Converts the managed Manufacturer value into a Java string for the caller.
			/// </summary>
			static IntPtr n_GetManufacturer (nint jnienv, nint native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Manufacturer);
			}
			
			/// <summary>
			/// Manufacturer string read through JNI. May be null.
			/// </summary>
			public virtual unsafe string? Manufacturer {
				[global::Android.Runtime.Register ("getManufacturer", "()Ljava/lang/String;", "GetGetManufacturerHandler")]
				get {
					if (id_getManufacturer == IntPtr.Zero)
						id_getManufacturer = JNIEnv.GetMethodID (class_ref, "getManufacturer", "()Ljava/lang/String;");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getManufacturer), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getManufacturer", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getMockLocationApp, string shape.
			/// </summary>
			static Delegate GetGetMockLocationAppHandler ()
			{
				if (cb_getMockLocationApp is null)
					cb_getMockLocationApp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMockLocationApp);
				return cb_getMockLocationApp;
			}

			/// <summary>
			/// Returns the managed MockLocationApp string to Java through NewString.
			/// </summary>
			static IntPtr n_GetMockLocationApp (nint jnienv, nint native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MockLocationApp);
			}
			
			/// <summary>
			/// Mock location app value as a string from Java. It may be null when the Java method
			/// returns null.
			/// </summary>
			public virtual unsafe string? MockLocationApp {
				[global::Android.Runtime.Register ("getMockLocationApp", "()Ljava/lang/String;", "GetGetMockLocationAppHandler")]
				get {
					if (id_getMockLocationApp == IntPtr.Zero)
						id_getMockLocationApp = JNIEnv.GetMethodID (class_ref, "getMockLocationApp", "()Ljava/lang/String;");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getMockLocationApp), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMockLocationApp", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getModelName, string shape.
			/// </summary>
			static Delegate GetGetModelNameHandler ()
			{
				if (cb_getModelName is null)
					cb_getModelName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModelName);
				return cb_getModelName;
			}

			/// <summary>
			/// Passes the managed ModelName to Java as a new string.
			/// </summary>
			static IntPtr n_GetModelName (nint jnienv, nint native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ModelName);
			}
			
			/// <summary>
			/// Model name from Java. It is cached under its own ID, separate from ModelNumber.
			/// </summary>
			public virtual unsafe string? ModelName {
				[global::Android.Runtime.Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler")]
				get {
					if (id_getModelName == IntPtr.Zero)
						id_getModelName = JNIEnv.GetMethodID (class_ref, "getModelName", "()Ljava/lang/String;");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getModelName), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getModelName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getModelNumber, string shape.
			/// </summary>
			static Delegate GetGetModelNumberHandler ()
			{
				if (cb_getModelNumber is null)
					cb_getModelNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModelNumber);
				return cb_getModelNumber;
			}

			/// <summary>
			/// Sends the managed ModelNumber string back to the Java caller.
			/// </summary>
			static IntPtr n_GetModelNumber (nint jnienv, nint native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ModelNumber);
			}
			
			/// <summary>
			/// The model number is a string here, so values with leading zeros or letters pass
			/// through unchanged.
			/// </summary>
			public virtual unsafe string? ModelNumber {
				[global::Android.Runtime.Register ("getModelNumber", "()Ljava/lang/String;", "GetGetModelNumberHandler")]
				get {
					if (id_getModelNumber == IntPtr.Zero)
						id_getModelNumber = JNIEnv.GetMethodID (class_ref, "getModelNumber", "()Ljava/lang/String;");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getModelNumber), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getModelNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getMsrType, int shape.
			/// </summary>
			static Delegate GetGetMsrTypeHandler ()
			{
				if (cb_getMsrType is null)
					cb_getMsrType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsrType);
				return cb_getMsrType;
			}

			/// <summary>
			/// Returns the managed MsrType int to Java.
			/// </summary>
			static int n_GetMsrType (nint jnienv, nint native__this)
			{
				return global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MsrType;
			}
			
			/// <summary>
			/// MSR type as a raw int from Java. No mapping is applied.
			/// </summary>
			public virtual unsafe int MsrType {
				[global::Android.Runtime.Register ("getMsrType", "()I", "GetGetMsrTypeHandler")]
				get {
					if (id_getMsrType == IntPtr.Zero)
						id_getMsrType = JNIEnv.GetMethodID (class_ref, "getMsrType", "()I");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getMsrType);
						else
							return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsrType", "()I"));
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getNandType, int shape.
			/// </summary>
			static Delegate GetGetNandTypeHandler ()
			{
				if (cb_getNandType is null)
					cb_getNandType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNandType);
				return cb_getNandType;
			}

			/// <summary>
			/// Returns the managed NandType int to Java.
			/// </summary>
			static int n_GetNandType (nint jnienv, nint native__this)
			{
				return global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.NandType;
			}
			
			/// <summary>
			/// NAND type as a raw int code from Java.
			/// </summary>
			public virtual unsafe int NandType {
				[global::Android.Runtime.Register ("getNandType", "()I", "GetGetNandTypeHandler")]
				get {
					if (id_getNandType == IntPtr.Zero)
						id_getNandType = JNIEnv.GetMethodID (class_ref, "getNandType", "()I");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getNandType);
						else
							return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNandType", "()I"));
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Getter connector for the read/write navigation bar flag.
			/// </summary>
			static Delegate GetGetNavigationBarHideHandler ()
			{
				if (cb_getNavigationBarHide is null)
					cb_getNavigationBarHide = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetNavigationBarHide);
				return cb_getNavigationBarHide;
			}

			/// <summary>
			/// Java reads of getNavigationBarHide on a managed subclass return the managed getter's
			/// value.
			/// </summary>
			static bool n_GetNavigationBarHide (nint jnienv, nint native__this)
			{
				return global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.NavigationBarHide;
			}
			
			/// <summary>
			/// Setter connector, with the (env, this, boolean) → void shape.
			/// </summary>
			static Delegate GetSetNavigationBarHide_ZHandler ()
			{
				if (cb_setNavigationBarHide_Z is null)
					cb_setNavigationBarHide_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetNavigationBarHide_Z);
				return cb_setNavigationBarHide_Z;
			}

			/// <summary>
			/// Routes a Java setNavigationBarHide call into the managed setter, so an override sees
			/// the new value.
			/// </summary>
			static void n_SetNavigationBarHide_Z (nint jnienv, nint native__this, bool p0)
			{
				global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.NavigationBarHide = p0;
			}
			
			/// <summary>
			/// Read/write flag. As with the keyboard backlight, each accessor has its own method ID
			/// and registration.
			/// </summary>
			public virtual unsafe bool NavigationBarHide {
				[global::Android.Runtime.Register ("getNavigationBarHide", "()Z", "GetGetNavigationBarHideHandler")]
				get {
					if (id_getNavigationBarHide == IntPtr.Zero)
						id_getNavigationBarHide = JNIEnv.GetMethodID (class_ref, "getNavigationBarHide", "()Z");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getNavigationBarHide);
						else
							return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNavigationBarHide", "()Z"));
					} finally {
					}
				}
				// Registers the setter under "(Z)V", one boolean argument and a void return.
				[global::Android.Runtime.Register ("setNavigationBarHide", "(Z)V", "GetSetNavigationBarHide_ZHandler")]
				set {
					// The setter resolves its own method ID on first use, independently of the
					// getter.
					if (id_setNavigationBarHide_Z == IntPtr.Zero)
						id_setNavigationBarHide_Z = JNIEnv.GetMethodID (class_ref, "setNavigationBarHide", "(Z)V");
					// Single stack-allocated argument slot, valid only for the duration of the JNI
					// call below.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					try {
						// A managed subclass takes the nonvirtual path, so its override is not
						// re-entered through Java.
						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setNavigationBarHide_Z, __args);
						else
							JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNavigationBarHide", "(Z)V"), __args);
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for getNfcEnabled. Despite the name, it uses the int shape, not the
			/// boolean one.
			/// </summary>
			static Delegate GetGetNfcEnabledHandler ()
			{
				if (cb_getNfcEnabled is null)
					cb_getNfcEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNfcEnabled);
				return cb_getNfcEnabled;
			}

			/// <summary>
			/// Returns the managed NfcEnabled int to Java as is.
			/// </summary>
			static int n_GetNfcEnabled (nint jnienv, nint native__this)
			{
				return global::Java.Lang.Object.GetObject<Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.NfcEnabled;
			}
			
			/// <summary>
			/// The NFC state is an int ("()I"), so it can carry more than two states.
			/// IsNfcEnabledOption is the boolean counterpart.
			/// </summary>
			public virtual unsafe int NfcEnabled {
				[global::Android.Runtime.Register ("getNfcEnabled", "()I", "GetGetNfcEnabledHandler")]
				get {
					if (id_getNfcEnabled == IntPtr.Zero)
						id_getNfcEnabled = JNIEnv.GetMethodID (class_ref, "getNfcEnabled", "()I");
					try {

						if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getNfcEnabled);
						else
							return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNfcEnabled", "()I"));
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Connector for isNfcEnabledOption, with the (env, this) → boolean shape. It follows
			/// the same create-once, cache-in-static-field pattern as the other connectors.
			/// </summary>
			static Delegate GetIsNfcEnabledOptionHandler ()
			{
				if (cb_isNfcEnabledOption is null)
					cb_isNfcEnabledOption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNfcEnabledOption);
				return cb_isNfcEnabledOption;
			}
		}
	}
}
