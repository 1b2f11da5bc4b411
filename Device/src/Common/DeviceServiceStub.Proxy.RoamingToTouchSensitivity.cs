/*
 * Gives managed code typed access to the Java getters and setters of the device service proxy, and
 * lets Java call back into managed overrides of those same properties. Each property accessor
 * looks up its Java method ID once, keeps it in a static field and then calls the Java method
 * through JNI on the object's Handle. The third argument of a Register attribute names a static
 * handler that builds and caches a delegate around the matching n_ method. Java reaches an n_
 * method through that delegate; the n_ method finds the managed peer and reads or writes the
 * virtual property, so a managed subclass override runs. Ints and booleans pass by value, while
 * strings cross as JNI references converted with JNIEnv.GetString and JNIEnv.NewString.
 */
using System;
using Android.Runtime;

namespace Device.Common {
	public abstract partial class DeviceServiceStub : global::Android.OS.Binder, global::Device.Common.IDeviceService {
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IDeviceService {
			/// <summary>
			/// Holds the delegate for the Java-to-managed RoamingTrigger setter callback; it stays
			/// null until GetSetRoamingTrigger_IHandler first runs and is reused after that.
			/// </summary>
			static Delegate cb_setRoamingTrigger_I;

			/// <summary>
			/// Int property backed by the Java getRoamingTrigger and setRoamingTrigger methods. It
			/// is virtual, so a managed subclass can override it, and that override is what
			/// n_SetRoamingTrigger_I reaches when Java calls the setter.
			/// </summary>
			public virtual unsafe int RoamingTrigger {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getRoamingTrigger' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getRoamingTrigger", "()I", "GetGetRoamingTriggerHandler")]
				get {
					// The method ID is looked up on class_ref only while the cached field is still
					// IntPtr.Zero, so the JNI lookup runs once and later reads reuse the result.
					if (id_getRoamingTrigger == IntPtr.Zero)
						id_getRoamingTrigger = JNIEnv.GetMethodID (class_ref, "getRoamingTrigger", "()I");

					// When the runtime type is exactly ThresholdType, a normal virtual call is
					// made. For a managed subclass, the call is made non-virtually on
					// ThresholdClass, so the Java base method runs instead of a Java override that
					// would dispatch back into this property and recurse. The method ID for that
					// branch is not cached and is looked up again on each call.
					if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getRoamingTrigger);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRoamingTrigger", "()I"));
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='setRoamingTrigger' and count(parameter)=1 and parameter[1][@type='int']]"
				[global::Android.Runtime.Register ("setRoamingTrigger", "(I)V", "GetSetRoamingTrigger_IHandler")]
				set {
					// Uses the same one-time lookup, with the (I)V signature: one int argument and
					// a void result.
					if (id_setRoamingTrigger_I == IntPtr.Zero)
						id_setRoamingTrigger_I = JNIEnv.GetMethodID (class_ref, "setRoamingTrigger", "(I)V");

					// The argument buffer is on the stack and holds exactly one JValue. It is
					// valid only for the duration of this call, which is why the accessor is
					// marked unsafe; the pointer must not be kept.
					JValue* __args = stackalloc JValue [1];
					// Wraps the assigned int as the single jint argument that the (I)V signature
					// expects.
					__args [0] = new JValue (value);

					// The dispatch choice is the same as in the getter, and both branches pass the
					// same one-slot argument buffer.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRoamingTrigger_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRoamingTrigger", "(I)V"), __args);
				}
			}

			/// <summary>
			/// Returns the delegate named in the setter's Register attribute, creating it on the
			/// first call and caching it in cb_setRoamingTrigger_I. JNINativeWrapper.CreateDelegate
			/// wraps n_SetRoamingTrigger_I, so an exception raised in the callback is passed to
			/// Java rather than crossing the native boundary unhandled.
			/// </summary>
			static Delegate GetSetRoamingTrigger_IHandler ()
			{
				// The cast picks the delegate type whose parameters match n_SetRoamingTrigger_I:
				// two pointers and an int, with no return value.
				if (cb_setRoamingTrigger_I == null)
					cb_setRoamingTrigger_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRoamingTrigger_I);
				return cb_setRoamingTrigger_I;
			}

			/// <summary>
			/// Java enters here when setRoamingTrigger is invoked on an object with a managed peer.
			/// jnienv is the JNI environment, native__this is the Java object, and p0 is the new
			/// int.
			/// </summary>
			static void n_SetRoamingTrigger_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// GetObject finds or creates the managed peer for native__this. DoNotTransfer
				// leaves ownership of the reference with the JNI caller, so nothing is released
				// here. The null-forgiving operator assumes that a peer is always returned.
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Writing through the virtual property sends the value to a managed subclass
				// override, if one exists.
				__this.RoamingTrigger = p0;
			}

			/// <summary>
			/// Holds the delegate for the RotationLockOrientation getter callback, filled in lazily
			/// by GetGetRotationLockOrientationHandler.
			/// </summary>
			static Delegate cb_getRotationLockOrientation;
			/// <summary>
			/// Read-only int property backed by getRotationLockOrientation, using the same
			/// cached-ID and ThresholdType dispatch as RoamingTrigger.
			/// </summary>
			public virtual int RotationLockOrientation {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getRotationLockOrientation' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getRotationLockOrientation", "()I", "GetGetRotationLockOrientationHandler")]
				get {
					// The method ID is cached in id_getRotationLockOrientation after the first
					// read.
					if (id_getRotationLockOrientation == IntPtr.Zero)
						id_getRotationLockOrientation = JNIEnv.GetMethodID (class_ref, "getRotationLockOrientation", "()I");

					if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getRotationLockOrientation);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRotationLockOrientation", "()I"));
				}
			}

			/// <summary>
			/// Builds the delegate named in the getter's Register attribute on first use and then
			/// returns the cached instance, so repeated registrations share one delegate.
			/// </summary>
			static Delegate GetGetRotationLockOrientationHandler ()
			{
				if (cb_getRotationLockOrientation == null)
					cb_getRotationLockOrientation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRotationLockOrientation);
				return cb_getRotationLockOrientation;
			}

			/// <summary>
			/// Returns the int directly to Java, because a managed int maps to a jint without
			/// conversion.
			/// </summary>
			static int n_GetRotationLockOrientation (IntPtr jnienv, IntPtr native__this)
			{
				// The peer lookup works as in the setter callbacks, and the reference remains
				// owned by the caller.
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.RotationLockOrientation;
			}

			/// <summary>
			/// Holds the delegate for the string-returning SDKVersion getter callback.
			/// </summary>
			static Delegate cb_getSDKVersion;
			/// <summary>
			/// String property read from getSDKVersion. The JNI call yields a local reference to a
			/// java.lang.String, which has to be converted to a managed string and released.
			/// </summary>
			public virtual unsafe string SDKVersion {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getSDKVersion' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSDKVersion", "()Ljava/lang/String;", "GetGetSDKVersionHandler")]
				get {
					// The ()Ljava/lang/String; signature must match the Java method exactly, or
					// the method lookup fails.
					if (id_getSDKVersion == IntPtr.Zero)
						id_getSDKVersion = JNIEnv.GetMethodID (class_ref, "getSDKVersion", "()Ljava/lang/String;");

					// GetString with TransferLocalRef takes ownership of the returned local
					// reference and frees it after copying the characters, so repeated reads do
					// not pile up local references.
					if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSDKVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSDKVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for getSDKVersion callbacks. The cast picks
			/// the delegate type matching n_GetSDKVersion, which returns a pointer.
			/// </summary>
			static Delegate GetGetSDKVersionHandler ()
			{
				if (cb_getSDKVersion == null)
					cb_getSDKVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSDKVersion);
				return cb_getSDKVersion;
			}

			/// <summary>
			/// Returns a JNI reference rather than a managed string, because Java expects a
			/// java.lang.String.
			/// </summary>
			static IntPtr n_GetSDKVersion (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// NewString copies the managed string into a new Java string and returns its
				// reference to Java.
				return JNIEnv.NewString (__this.SDKVersion);
			}

			/// <summary>
			/// Read-only int property backed by getScannerType, built the same way as
			/// RotationLockOrientation.
			/// </summary>
			public virtual int ScannerType {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getScannerType' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getScannerType", "()I", "GetGetScannerTypeHandler")]
				get {
					// The method ID is resolved once and kept in id_getScannerType.
					if (id_getScannerType == IntPtr.Zero)
						id_getScannerType = JNIEnv.GetMethodID (class_ref, "getScannerType", "()I");

					// A subclass takes the non-virtual branch, which looks up the method ID on
					// ThresholdClass on each read.
					if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getScannerType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScannerType", "()I"));
				}
			}

			/// <summary>
			/// The delegate is kept in cb_getScannerType, so CreateDelegate runs only on the first
			/// call.
			/// </summary>
			static Delegate GetGetScannerTypeHandler ()
			{
				if (cb_getScannerType == null)
					cb_getScannerType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScannerType);
				return cb_getScannerType;
			}

			/// <summary>
			/// Callback Java uses to read ScannerType from a managed peer, which lets a subclass
			/// override supply the value.
			/// </summary>
			static int n_GetScannerType (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ScannerType;
			}

			/// <summary>
			/// Read-only int property backed by getScreenBrightness.
			/// </summary>
			public virtual int ScreenBrightness {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getScreenBrightness' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getScreenBrightness", "()I", "GetGetScreenBrightnessHandler")]
				get {
					if (id_getScreenBrightness == IntPtr.Zero)
						id_getScreenBrightness = JNIEnv.GetMethodID (class_ref, "getScreenBrightness", "()I");

					// The value comes straight from the Java call on every read and is not stored
					// on the managed side.
					if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getScreenBrightness);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScreenBrightness", "()I"));
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for the ScreenBrightness getter callback.
			/// </summary>
			static Delegate GetGetScreenBrightnessHandler ()
			{
				if (cb_getScreenBrightness == null)
					cb_getScreenBrightness = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScreenBrightness);
				return cb_getScreenBrightness;
			}

			/// <summary>
			/// Resolves the managed peer for native__this and returns its ScreenBrightness to Java.
			/// </summary>
			static int n_GetScreenBrightness (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ScreenBrightness;
			}

			/// <summary>
			/// Read-only int property backed by getScreenBrightnessMax. It is fetched by a separate
			/// JNI call from ScreenBrightness, so reading both gives two independent results rather
			/// than one consistent pair.
			/// </summary>
			public virtual int ScreenBrightnessMax {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getScreenBrightnessMax' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getScreenBrightnessMax", "()I", "GetGetScreenBrightnessMaxHandler")]
				get {
					if (id_getScreenBrightnessMax == IntPtr.Zero)
						id_getScreenBrightnessMax = JNIEnv.GetMethodID (class_ref, "getScreenBrightnessMax", "()I");

					if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getScreenBrightnessMax);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScreenBrightnessMax", "()I"));
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for the ScreenBrightnessMax getter callback.
			/// </summary>
			static Delegate GetGetScreenBrightnessMaxHandler ()
			{
				if (cb_getScreenBrightnessMax == null)
					cb_getScreenBrightnessMax = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScreenBrightnessMax);
				return cb_getScreenBrightnessMax;
			}

			/// <summary>
			/// Java calls this to read ScreenBrightnessMax through the managed peer.
			/// </summary>
			static int n_GetScreenBrightnessMax (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ScreenBrightnessMax;
			}

			/// <summary>
			/// Read-only int property backed by getScreenOffTimeout; the value is passed through
			/// unchanged, with no unit conversion.
			/// </summary>
			public virtual int ScreenOffTimeout {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getScreenOffTimeout' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getScreenOffTimeout", "()I", "GetGetScreenOffTimeoutHandler")]
				get {
					if (id_getScreenOffTimeout == IntPtr.Zero)
						id_getScreenOffTimeout = JNIEnv.GetMethodID (class_ref, "getScreenOffTimeout", "()I");

					if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getScreenOffTimeout);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScreenOffTimeout", "()I"));
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for the ScreenOffTimeout getter callback.
			/// </summary>
			static Delegate GetGetScreenOffTimeoutHandler ()
			{
				if (cb_getScreenOffTimeout == null)
					cb_getScreenOffTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScreenOffTimeout);
				return cb_getScreenOffTimeout;
			}

			/// <summary>
			/// Returns the peer's ScreenOffTimeout to Java as a jint.
			/// </summary>
			static int n_GetScreenOffTimeout (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ScreenOffTimeout;
			}

			/// <summary>
			/// Bool property backed by getSendDeauthBeforeConnect and setSendDeauthBeforeConnect,
			/// whose Z signatures mark a Java boolean. Like RoamingTrigger, it is one of the
			/// properties that can be both read and written.
			/// </summary>
			public virtual unsafe bool SendDeauthBeforeConnect {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getSendDeauthBeforeConnect' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSendDeauthBeforeConnect", "()Z", "GetGetSendDeauthBeforeConnectHandler")]
				get {
					if (id_getSendDeauthBeforeConnect == IntPtr.Zero)
						id_getSendDeauthBeforeConnect = JNIEnv.GetMethodID (class_ref, "getSendDeauthBeforeConnect", "()Z");

					// CallBooleanMethod converts the returned jboolean to a managed bool.
					if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getSendDeauthBeforeConnect);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSendDeauthBeforeConnect", "()Z"));
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='setSendDeauthBeforeConnect' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[global::Android.Runtime.Register ("setSendDeauthBeforeConnect", "(Z)V", "GetSetSendDeauthBeforeConnect_ZHandler")]
				set {
					// The setter's method ID is cached separately from the getter's, in
					// id_setSendDeauthBeforeConnect_Z.
					if (id_setSendDeauthBeforeConnect_Z == IntPtr.Zero)
						id_setSendDeauthBeforeConnect_Z = JNIEnv.GetMethodID (class_ref, "setSendDeauthBeforeConnect", "(Z)V");

					// One stack-allocated slot holds the single boolean argument for the duration
					// of the call.
					JValue* __args = stackalloc JValue [1];
					// JValue stores the bool as a jboolean, matching the Z parameter in (Z)V.
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSendDeauthBeforeConnect_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSendDeauthBeforeConnect", "(Z)V"), __args);
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for the getter callback named in the getter's
			/// Register attribute.
			/// </summary>
			static Delegate GetGetSendDeauthBeforeConnectHandler ()
			{
				if (cb_getSendDeauthBeforeConnect == null)
					cb_getSendDeauthBeforeConnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetSendDeauthBeforeConnect);
				return cb_getSendDeauthBeforeConnect;
			}

			/// <summary>
			/// Returns the peer's value to Java as a boolean.
			/// </summary>
			static bool n_GetSendDeauthBeforeConnect (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SendDeauthBeforeConnect;
			}

			/// <summary>
			/// Lazily creates and caches the delegate for the setter callback; the cast matches
			/// n_SetSendDeauthBeforeConnect_Z, which takes a bool and returns nothing.
			/// </summary>
			static Delegate GetSetSendDeauthBeforeConnect_ZHandler ()
			{
				if (cb_setSendDeauthBeforeConnect_Z == null)
					cb_setSendDeauthBeforeConnect_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSendDeauthBeforeConnect_Z);
				return cb_setSendDeauthBeforeConnect_Z;
			}

			/// <summary>
			/// Java enters here to assign the flag; p0 is the new value.
			/// </summary>
			static void n_SetSendDeauthBeforeConnect_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Writing through the virtual property lets a managed override receive the
				// assignment.
				__this.SendDeauthBeforeConnect = p0;
			}

			/// <summary>
			/// Read-only int property backed by getSensorAccelerometerType. The int is passed
			/// through without interpretation.
			/// </summary>
			public virtual int SensorAccelerometerType {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getSensorAccelerometerType' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSensorAccelerometerType", "()I", "GetGetSensorAccelerometerTypeHandler")]
				get {
					if (id_getSensorAccelerometerType == IntPtr.Zero)
						id_getSensorAccelerometerType = JNIEnv.GetMethodID (class_ref, "getSensorAccelerometerType", "()I");

					if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getSensorAccelerometerType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorAccelerometerType", "()I"));
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for this getter callback.
			/// </summary>
			static Delegate GetGetSensorAccelerometerTypeHandler ()
			{
				if (cb_getSensorAccelerometerType == null)
					cb_getSensorAccelerometerType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorAccelerometerType);
				return cb_getSensorAccelerometerType;
			}

			/// <summary>
			/// Returns the peer's SensorAccelerometerType to Java.
			/// </summary>
			static int n_GetSensorAccelerometerType (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SensorAccelerometerType;
			}

			/// <summary>
			/// Read-only int property backed by getSensorCpuTemperatureType.
			/// </summary>
			public virtual int SensorCpuTemperatureType {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getSensorCpuTemperatureType' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSensorCpuTemperatureType", "()I", "GetGetSensorCpuTemperatureTypeHandler")]
				get {
					if (id_getSensorCpuTemperatureType == IntPtr.Zero)
						id_getSensorCpuTemperatureType = JNIEnv.GetMethodID (class_ref, "getSensorCpuTemperatureType", "()I");

					if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getSensorCpuTemperatureType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorCpuTemperatureType", "()I"));
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for this getter callback.
			/// </summary>
			static Delegate GetGetSensorCpuTemperatureTypeHandler ()
			{
				if (cb_getSensorCpuTemperatureType == null)
					cb_getSensorCpuTemperatureType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorCpuTemperatureType);
				return cb_getSensorCpuTemperatureType;
			}

			/// <summary>
			/// Returns the peer's SensorCpuTemperatureType to Java.
			/// </summary>
			static int n_GetSensorCpuTemperatureType (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SensorCpuTemperatureType;
			}

			/// <summary>
			/// Read-only int property backed by getSensorGyroscopeType.
			/// </summary>
			public virtual int SensorGyroscopeType {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getSensorGyroscopeType' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSensorGyroscopeType", "()I", "GetGetSensorGyroscopeTypeHandler")]
				get {
					if (id_getSensorGyroscopeType == IntPtr.Zero)
						id_getSensorGyroscopeType = JNIEnv.GetMethodID (class_ref, "getSensorGyroscopeType", "()I");

					if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getSensorGyroscopeType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorGyroscopeType", "()I"));
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for this getter callback.
			/// </summary>
			static Delegate GetGetSensorGyroscopeTypeHandler ()
			{
				if (cb_getSensorGyroscopeType == null)
					cb_getSensorGyroscopeType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorGyroscopeType);
				return cb_getSensorGyroscopeType;
			}

			/// <summary>
			/// Returns the peer's SensorGyroscopeType to Java.
			/// </summary>
			static int n_GetSensorGyroscopeType (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SensorGyroscopeType;
			}

			/// <summary>
			/// Read-only int property backed by getSensorLightType.
			/// </summary>
			public virtual int SensorLightType {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getSensorLightType' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSensorLightType", "()I", "GetGetSensorLightTypeHandler")]
				get {
					if (id_getSensorLightType == IntPtr.Zero)
						id_getSensorLightType = JNIEnv.GetMethodID (class_ref, "getSensorLightType", "()I");

					if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getSensorLightType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorLightType", "()I"));
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for this getter callback.
			/// </summary>
			static Delegate GetGetSensorLightTypeHandler ()
			{
				if (cb_getSensorLightType == null)
					cb_getSensorLightType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorLightType);
				return cb_getSensorLightType;
			}

			/// <summary>
			/// Returns the peer's SensorLightType to Java.
			/// </summary>
			static int n_GetSensorLightType (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SensorLightType;
			}

			/// <summary>
			/// Read-only int property backed by getSensorMagneticFieldType.
			/// </summary>
			public virtual int SensorMagneticFieldType {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getSensorMagneticFieldType' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSensorMagneticFieldType", "()I", "GetGetSensorMagneticFieldTypeHandler")]
				get {
					if (id_getSensorMagneticFieldType == IntPtr.Zero)
						id_getSensorMagneticFieldType = JNIEnv.GetMethodID (class_ref, "getSensorMagneticFieldType", "()I");

					if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getSensorMagneticFieldType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorMagneticFieldType", "()I"));
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for this getter callback.
			/// </summary>
			static Delegate GetGetSensorMagneticFieldTypeHandler ()
			{
				if (cb_getSensorMagneticFieldType == null)
					cb_getSensorMagneticFieldType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorMagneticFieldType);
				return cb_getSensorMagneticFieldType;
			}

			/// <summary>
			/// Returns the peer's SensorMagneticFieldType to Java.
			/// </summary>
			static int n_GetSensorMagneticFieldType (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SensorMagneticFieldType;
			}

			/// <summary>
			/// Read-only int property backed by getSensorPressureType.
			/// </summary>
			public virtual int SensorPressureType {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getSensorPressureType' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSensorPressureType", "()I", "GetGetSensorPressureTypeHandler")]
				get {
					if (id_getSensorPressureType == IntPtr.Zero)
						id_getSensorPressureType = JNIEnv.GetMethodID (class_ref, "getSensorPressureType", "()I");

					if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getSensorPressureType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorPressureType", "()I"));
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for this getter callback.
			/// </summary>
			static Delegate GetGetSensorPressureTypeHandler ()
			{
				if (cb_getSensorPressureType == null)
					cb_getSensorPressureType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorPressureType);
				return cb_getSensorPressureType;
			}

			/// <summary>
			/// Returns the peer's SensorPressureType to Java.
			/// </summary>
			static int n_GetSensorPressureType (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SensorPressureType;
			}

			/// <summary>
			/// Read-only int property backed by getSensorProximityType.
			/// </summary>
			public virtual int SensorProximityType {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getSensorProximityType' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSensorProximityType", "()I", "GetGetSensorProximityTypeHandler")]
				get {
					if (id_getSensorProximityType == IntPtr.Zero)
						id_getSensorProximityType = JNIEnv.GetMethodID (class_ref, "getSensorProximityType", "()I");

					if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getSensorProximityType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorProximityType", "()I"));
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for this getter callback.
			/// </summary>
			static Delegate GetGetSensorProximityTypeHandler ()
			{
				if (cb_getSensorProximityType == null)
					cb_getSensorProximityType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorProximityType);
				return cb_getSensorProximityType;
			}

			/// <summary>
			/// Returns the peer's SensorProximityType to Java.
			/// </summary>
			static int n_GetSensorProximityType (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SensorProximityType;
			}

			/// <summary>
			/// Read-only string property backed by getSerialNumber. Each read makes a fresh JNI
			/// call and converts the result, as SDKVersion does.
			/// </summary>
			public virtual unsafe string SerialNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getSerialNumber' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler")]
				get {
					if (id_getSerialNumber == IntPtr.Zero)
						id_getSerialNumber = JNIEnv.GetMethodID (class_ref, "getSerialNumber", "()Ljava/lang/String;");

					// The local reference from the call is handed to GetString, which releases it
					// after conversion.
					if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSerialNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSerialNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for the SerialNumber getter callback.
			/// </summary>
			static Delegate GetGetSerialNumberHandler ()
			{
				if (cb_getSerialNumber == null)
					cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSerialNumber);
				return cb_getSerialNumber;
			}

			/// <summary>
			/// Converts the peer's SerialNumber into a new Java string for the caller.
			/// </summary>
			static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.SerialNumber);
			}

			/// <summary>
			/// Read-only string property backed by getStyluspenMode. The mode arrives as text
			/// rather than as an int code.
			/// </summary>
			public virtual unsafe string StyluspenMode {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getStyluspenMode' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getStyluspenMode", "()Ljava/lang/String;", "GetGetStyluspenModeHandler")]
				get {
					if (id_getStyluspenMode == IntPtr.Zero)
						id_getStyluspenMode = JNIEnv.GetMethodID (class_ref, "getStyluspenMode", "()Ljava/lang/String;");

					// The string is converted and its local reference released in a single
					// GetString call.
					if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getStyluspenMode), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStyluspenMode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for the StyluspenMode getter callback.
			/// </summary>
			static Delegate GetGetStyluspenModeHandler ()
			{
				if (cb_getStyluspenMode == null)
					cb_getStyluspenMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStyluspenMode);
				return cb_getStyluspenMode;
			}

			/// <summary>
			/// Converts the peer's StyluspenMode into a new Java string for the caller.
			/// </summary>
			static IntPtr n_GetStyluspenMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.StyluspenMode);
			}

			/// <summary>
			/// Read-only string property backed by getTouchFirmwareVersion.
			/// </summary>
			public virtual unsafe string TouchFirmwareVersion {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getTouchFirmwareVersion' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getTouchFirmwareVersion", "()Ljava/lang/String;", "GetGetTouchFirmwareVersionHandler")]
				get {
					if (id_getTouchFirmwareVersion == IntPtr.Zero)
						id_getTouchFirmwareVersion = JNIEnv.GetMethodID (class_ref, "getTouchFirmwareVersion", "()Ljava/lang/String;");

					// The conversion and the release of the local reference follow the SDKVersion
					// getter.
					if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTouchFirmwareVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTouchFirmwareVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Lazily creates and caches the delegate for the TouchFirmwareVersion getter callback.
			/// </summary>
			static Delegate GetGetTouchFirmwareVersionHandler ()
			{
				if (cb_getTouchFirmwareVersion == null)
					cb_getTouchFirmwareVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTouchFirmwareVersion);
				return cb_getTouchFirmwareVersion;
			}

			/// <summary>
			/// Converts the peer's TouchFirmwareVersion into a new Java string for the caller.
			/// </summary>
			static IntPtr n_GetTouchFirmwareVersion (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.TouchFirmwareVersion);
			}

			/// <summary>
			/// Holds the delegate for the TouchSensitivityValue setter callback, created on first
			/// request by GetSetTouchSensitivityValue_IHandler.
			/// </summary>
			static Delegate cb_setTouchSensitivityValue_I;

			/// <summary>
			/// Lazily creates and caches the delegate that lets Java read TouchSensitivityValue
			/// from a managed peer.
			/// </summary>
			static Delegate GetGetTouchSensitivityValueHandler ()
			{
				if (cb_getTouchSensitivityValue == null)
					cb_getTouchSensitivityValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTouchSensitivityValue);
				return cb_getTouchSensitivityValue;
			}

			/// <summary>
			/// Resolves the peer and returns its int TouchSensitivityValue to Java.
			/// </summary>
			static int n_GetTouchSensitivityValue (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.TouchSensitivityValue;
			}

			/// <summary>
			/// Lazily creates and caches the delegate that lets Java assign TouchSensitivityValue.
			/// The cast uses the same int-argument, void-result delegate type as the RoamingTrigger
			/// setter.
			/// </summary>
			static Delegate GetSetTouchSensitivityValue_IHandler ()
			{
				if (cb_setTouchSensitivityValue_I == null)
					cb_setTouchSensitivityValue_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTouchSensitivityValue_I);
				return cb_setTouchSensitivityValue_I;
			}

			/// <summary>
			/// Java enters here to set the touch sensitivity; p0 is the new int.
			/// </summary>
			static void n_SetTouchSensitivityValue_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Writing through the property sends the value to a managed override, if one
				// exists, just as the RoamingTrigger setter callback does.
				__this.TouchSensitivityValue = p0;
			}

		}
	}
}
