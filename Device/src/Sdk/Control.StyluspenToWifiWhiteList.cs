/*
 * Exposes the members of the Java class device.sdk.Control to .NET over JNI: a getter returning a
 * string, read-only and read-write int and bool properties, a string-list getter, and methods to
 * add to a Wi-Fi SSID white list, adjust stream volume and query rotations. Each member has three
 * parts. A managed accessor or method looks up and caches a Java method ID, then calls into Java.
 * A static n_ callback lets Java reach a managed override. A Get...Handler method builds and
 * caches the delegate for that callback and is named in the member's Register attribute. The
 * method-ID and delegate caches are static, filled lazily on first use, and shared by every
 * instance.
 */
using System;
using Android.Runtime;

namespace Device.Sdk {

// Metadata.xml XPath class reference: path="/api/package[@name='device.sdk']/class[@name='Control']"
public partial class Control : global::Java.Lang.Object {

#pragma warning disable 0169
	/// <summary>
	/// Wraps n_GetStyluspenMode in a delegate whose _JniMarshal_PP_L shape means two pointers in
	/// (env and this) and an object reference out.
	/// </summary>
	[global::System.Obsolete]
	static Delegate GetGetStyluspenModeHandler ()
	{
		// The delegate is created only on the first request. Later requests return the same
		// instance, and holding it in a static field keeps it reachable while Java may still call
		// it.
		if (cb_getStyluspenMode == null)
			cb_getStyluspenMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStyluspenMode);
		return cb_getStyluspenMode;
	}

	/// <summary>
	/// Java calls this when it needs the managed value of StyluspenMode, so a managed override is
	/// honoured.
	/// </summary>
	[global::System.Obsolete]
	static IntPtr n_GetStyluspenMode (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer is used because native__this belongs to the JNI caller. The wrapper lookup
		// must not take over or delete that reference.
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Builds a new Java string from the managed result and returns its handle to Java.
		return JNIEnv.NewString (__this.StyluspenMode);
	}
#pragma warning restore 0169

	/// <summary>
	/// Callers get an obsolete warning with the text "deprecated". The property is nullable, so a
	/// Java null comes back as null.
	/// </summary>
	[global::System.Obsolete("deprecated")]
	public virtual unsafe string? StyluspenMode {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getStyluspenMode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getStyluspenMode", "()Ljava/lang/String;", "GetGetStyluspenModeHandler")]
		get {
			// The method ID is looked up against class_ref once, then reused by every instance
			// from the static field.
			if (id_getStyluspenMode == IntPtr.Zero)
				id_getStyluspenMode = JNIEnv.GetMethodID (class_ref, "getStyluspenMode", "()Ljava/lang/String;");
			// An instance whose runtime type is exactly ThresholdType uses an ordinary virtual
			// Java call. A managed subclass instead makes a nonvirtual call to ThresholdClass's
			// own implementation. Otherwise a subclass override that calls base would go through
			// Java's virtual dispatch back into its own override, and that would repeat without
			// end. The nonvirtual branch looks up its method ID on every call.
			if (((object) this).GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getStyluspenMode), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStyluspenMode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Builds and caches the getter callback delegate. _JniMarshal_PP_I returns a Java int.
	/// </summary>
	static Delegate GetGetTouchSensitivityValueHandler ()
	{
		if (cb_getTouchSensitivityValue == null)
			cb_getTouchSensitivityValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTouchSensitivityValue);
		return cb_getTouchSensitivityValue;
	}

	/// <summary>
	/// Java calls this to read the managed TouchSensitivityValue, so any override supplies the
	/// result.
	/// </summary>
	static int n_GetTouchSensitivityValue (IntPtr jnienv, IntPtr native__this)
	{
		// The JNI caller keeps ownership of native__this.
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.TouchSensitivityValue;
	}
#pragma warning restore 0169

	/// <summary>
	/// Builds and caches the setter callback. _JniMarshal_PPI_V takes one int argument and returns
	/// nothing.
	/// </summary>
	static Delegate GetSetTouchSensitivityValue_IHandler ()
	{
		if (cb_setTouchSensitivityValue_I == null)
			cb_setTouchSensitivityValue_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTouchSensitivityValue_I);
		return cb_setTouchSensitivityValue_I;
	}

	/// <summary>
	/// p0 is the int passed from Java. It is assigned through the property setter so that a managed
	/// override receives it.
	/// </summary>
	static void n_SetTouchSensitivityValue_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.TouchSensitivityValue = p0;
	}

	/// <summary>
	/// Read-write. The getter and setter each carry their own Register attribute, Java method and
	/// handler.
	/// </summary>
	public virtual unsafe int TouchSensitivityValue {
		[global::Android.Runtime.Register ("getTouchSensitivityValue", "()I", "GetGetTouchSensitivityValueHandler")]
		get {
			// The cached getter ID is separate from the setter's ID.
			if (id_getTouchSensitivityValue == IntPtr.Zero)
				id_getTouchSensitivityValue = JNIEnv.GetMethodID (class_ref, "getTouchSensitivityValue", "()I");
			if (((object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getTouchSensitivityValue);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTouchSensitivityValue", "()I"));
		}
		// Binds the setter to the Java method setTouchSensitivityValue with signature (I)V.
		[global::Android.Runtime.Register ("setTouchSensitivityValue", "(I)V", "GetSetTouchSensitivityValue_IHandler")]
		set {
			if (id_setTouchSensitivityValue_I == IntPtr.Zero)
				id_setTouchSensitivityValue_I = JNIEnv.GetMethodID (class_ref, "setTouchSensitivityValue", "(I)V");
			// A one-slot argument buffer is allocated on the stack. It only needs to live until
			// the JNI call below returns.
			JValue* __args = stackalloc JValue [1];
			// Packs value as a Java int for the single argument of setTouchSensitivityValue.
			__args [0] = new JValue (value);
			// Uses the same virtual versus nonvirtual rule as the getter, so a subclass calling
			// base.set reaches the Java implementation directly.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setTouchSensitivityValue_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTouchSensitivityValue", "(I)V"), __args);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Only a getter handler exists for UsbPriority, because the property has no setter.
	/// </summary>
	static Delegate GetGetUsbPriorityHandler ()
	{
		if (cb_getUsbPriority == null)
			cb_getUsbPriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUsbPriority);
		return cb_getUsbPriority;
	}

	/// <summary>
	/// Forwards Java's read to the managed UsbPriority, which a subclass may override.
	/// </summary>
	static int n_GetUsbPriority (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.UsbPriority;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only. The Java value is returned as is, with no range check here.
	/// </summary>
	public virtual unsafe int UsbPriority {
		[global::Android.Runtime.Register ("getUsbPriority", "()I", "GetGetUsbPriorityHandler")]
		get {
			// The method ID is resolved once and then reused from the static cache.
			if (id_getUsbPriority == IntPtr.Zero)
				id_getUsbPriority = JNIEnv.GetMethodID (class_ref, "getUsbPriority", "()I");
			if (((object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getUsbPriority);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUsbPriority", "()I"));
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Builds and caches the callback used by Java to read VibrateIntensity.
	/// </summary>
	static Delegate GetGetVibrateIntensityHandler ()
	{
		if (cb_getVibrateIntensity == null)
			cb_getVibrateIntensity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVibrateIntensity);
		return cb_getVibrateIntensity;
	}

	/// <summary>
	/// Returns the managed property's value to Java as a Java int.
	/// </summary>
	static int n_GetVibrateIntensity (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.VibrateIntensity;
	}
#pragma warning restore 0169

	/// <summary>
	/// Builds and caches the setter callback, with one int in and nothing out.
	/// </summary>
	static Delegate GetSetVibrateIntensity_IHandler ()
	{
		if (cb_setVibrateIntensity_I == null)
			cb_setVibrateIntensity_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVibrateIntensity_I);
		return cb_setVibrateIntensity_I;
	}

	/// <summary>
	/// Routes Java's write through the managed setter so overrides see it.
	/// </summary>
	static void n_SetVibrateIntensity_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.VibrateIntensity = p0;
	}

	/// <summary>
	/// Read-write int. Each accessor caches its own method ID.
	/// </summary>
	public virtual unsafe int VibrateIntensity {
		[global::Android.Runtime.Register ("getVibrateIntensity", "()I", "GetGetVibrateIntensityHandler")]
		get {
			if (id_getVibrateIntensity == IntPtr.Zero)
				id_getVibrateIntensity = JNIEnv.GetMethodID (class_ref, "getVibrateIntensity", "()I");
			if (((object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getVibrateIntensity);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVibrateIntensity", "()I"));
		}
		[global::Android.Runtime.Register ("setVibrateIntensity", "(I)V", "GetSetVibrateIntensity_IHandler")]
		set {
			// The setter's ID is cached apart from the getter's ID.
			if (id_setVibrateIntensity_I == IntPtr.Zero)
				id_setVibrateIntensity_I = JNIEnv.GetMethodID (class_ref, "setVibrateIntensity", "(I)V");
			// The stack buffer holds the single argument for the duration of the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			// The nonvirtual path for subclasses prevents an override from calling back into
			// itself.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setVibrateIntensity_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVibrateIntensity", "(I)V"), __args);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// _JniMarshal_PP_Z returns a Java boolean.
	/// </summary>
	static Delegate GetGetVibrateOnTouchEnabledHandler ()
	{
		if (cb_getVibrateOnTouchEnabled == null)
			cb_getVibrateOnTouchEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetVibrateOnTouchEnabled);
		return cb_getVibrateOnTouchEnabled;
	}

	/// <summary>
	/// Hands the managed VibrateOnTouchEnabled value back to Java as a boolean.
	/// </summary>
	static bool n_GetVibrateOnTouchEnabled (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.VibrateOnTouchEnabled;
	}
#pragma warning restore 0169

	/// <summary>
	/// _JniMarshal_PPZ_V takes one boolean and returns nothing.
	/// </summary>
	static Delegate GetSetVibrateOnTouchEnabled_ZHandler ()
	{
		if (cb_setVibrateOnTouchEnabled_Z == null)
			cb_setVibrateOnTouchEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetVibrateOnTouchEnabled_Z);
		return cb_setVibrateOnTouchEnabled_Z;
	}

	/// <summary>
	/// p0 arrives from Java already converted to a .NET bool.
	/// </summary>
	static void n_SetVibrateOnTouchEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.VibrateOnTouchEnabled = p0;
	}

	/// <summary>
	/// Read-write bool over getVibrateOnTouchEnabled and setVibrateOnTouchEnabled.
	/// </summary>
	public virtual unsafe bool VibrateOnTouchEnabled {
		[global::Android.Runtime.Register ("getVibrateOnTouchEnabled", "()Z", "GetGetVibrateOnTouchEnabledHandler")]
		get {
			if (id_getVibrateOnTouchEnabled == IntPtr.Zero)
				id_getVibrateOnTouchEnabled = JNIEnv.GetMethodID (class_ref, "getVibrateOnTouchEnabled", "()Z");
			if (((object) this).GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_getVibrateOnTouchEnabled);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVibrateOnTouchEnabled", "()Z"));
		}
		[global::Android.Runtime.Register ("setVibrateOnTouchEnabled", "(Z)V", "GetSetVibrateOnTouchEnabled_ZHandler")]
		set {
			if (id_setVibrateOnTouchEnabled_Z == IntPtr.Zero)
				id_setVibrateOnTouchEnabled_Z = JNIEnv.GetMethodID (class_ref, "setVibrateOnTouchEnabled", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// JValue(bool) packs the flag as a Java boolean for the (Z)V signature.
			__args [0] = new JValue (value);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setVibrateOnTouchEnabled_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVibrateOnTouchEnabled", "(Z)V"), __args);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Caches the delegate for Java's reads of WLANPowerSaveMode.
	/// </summary>
	static Delegate GetGetWLANPowerSaveModeHandler ()
	{
		if (cb_getWLANPowerSaveMode == null)
			cb_getWLANPowerSaveMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetWLANPowerSaveMode);
		return cb_getWLANPowerSaveMode;
	}

	/// <summary>
	/// Returns the managed value so a subclass override decides the result seen by Java.
	/// </summary>
	static bool n_GetWLANPowerSaveMode (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.WLANPowerSaveMode;
	}
#pragma warning restore 0169

	/// <summary>
	/// Caches the delegate for Java's writes of WLANPowerSaveMode.
	/// </summary>
	static Delegate GetSetWLANPowerSaveMode_ZHandler ()
	{
		if (cb_setWLANPowerSaveMode_Z == null)
			cb_setWLANPowerSaveMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetWLANPowerSaveMode_Z);
		return cb_setWLANPowerSaveMode_Z;
	}

	/// <summary>
	/// Assigns through the property so overrides run.
	/// </summary>
	static void n_SetWLANPowerSaveMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.WLANPowerSaveMode = p0;
	}

	/// <summary>
	/// Read-write bool. The getter and setter dispatch independently.
	/// </summary>
	public virtual unsafe bool WLANPowerSaveMode {
		[global::Android.Runtime.Register ("getWLANPowerSaveMode", "()Z", "GetGetWLANPowerSaveModeHandler")]
		get {
			if (id_getWLANPowerSaveMode == IntPtr.Zero)
				id_getWLANPowerSaveMode = JNIEnv.GetMethodID (class_ref, "getWLANPowerSaveMode", "()Z");
			if (((object) this).GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_getWLANPowerSaveMode);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWLANPowerSaveMode", "()Z"));
		}
		[global::Android.Runtime.Register ("setWLANPowerSaveMode", "(Z)V", "GetSetWLANPowerSaveMode_ZHandler")]
		set {
			if (id_setWLANPowerSaveMode_Z == IntPtr.Zero)
				id_setWLANPowerSaveMode_Z = JNIEnv.GetMethodID (class_ref, "setWLANPowerSaveMode", "(Z)V");
			// The argument buffer is on the stack and valid only inside this setter.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setWLANPowerSaveMode_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWLANPowerSaveMode", "(Z)V"), __args);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Only a getter handler exists for WiFiRadioPolicy.
	/// </summary>
	static Delegate GetGetWiFiRadioPolicyHandler ()
	{
		if (cb_getWiFiRadioPolicy == null)
			cb_getWiFiRadioPolicy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWiFiRadioPolicy);
		return cb_getWiFiRadioPolicy;
	}

	/// <summary>
	/// Reads the managed WiFiRadioPolicy for a Java caller.
	/// </summary>
	static int n_GetWiFiRadioPolicy (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.WiFiRadioPolicy;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only int. The number is passed through unchanged from Java.
	/// </summary>
	public virtual unsafe int WiFiRadioPolicy {
		[global::Android.Runtime.Register ("getWiFiRadioPolicy", "()I", "GetGetWiFiRadioPolicyHandler")]
		get {
			if (id_getWiFiRadioPolicy == IntPtr.Zero)
				id_getWiFiRadioPolicy = JNIEnv.GetMethodID (class_ref, "getWiFiRadioPolicy", "()I");
			if (((object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getWiFiRadioPolicy);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWiFiRadioPolicy", "()I"));
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Getter-only handler for WifiApState.
	/// </summary>
	static Delegate GetGetWifiApStateHandler ()
	{
		if (cb_getWifiApState == null)
			cb_getWifiApState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWifiApState);
		return cb_getWifiApState;
	}

	/// <summary>
	/// Forwards Java's read to the managed property.
	/// </summary>
	static int n_GetWifiApState (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.WifiApState;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only int taken directly from getWifiApState.
	/// </summary>
	public virtual unsafe int WifiApState {
		[global::Android.Runtime.Register ("getWifiApState", "()I", "GetGetWifiApStateHandler")]
		get {
			if (id_getWifiApState == IntPtr.Zero)
				id_getWifiApState = JNIEnv.GetMethodID (class_ref, "getWifiApState", "()I");
			if (((object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getWifiApState);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiApState", "()I"));
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Caches the getter callback for WifiSleepPolicy.
	/// </summary>
	static Delegate GetGetWifiSleepPolicyHandler ()
	{
		if (cb_getWifiSleepPolicy == null)
			cb_getWifiSleepPolicy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWifiSleepPolicy);
		return cb_getWifiSleepPolicy;
	}

	/// <summary>
	/// Supplies the managed value to Java.
	/// </summary>
	static int n_GetWifiSleepPolicy (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.WifiSleepPolicy;
	}
#pragma warning restore 0169

	/// <summary>
	/// Caches the setter callback for WifiSleepPolicy.
	/// </summary>
	static Delegate GetSetWifiSleepPolicy_IHandler ()
	{
		if (cb_setWifiSleepPolicy_I == null)
			cb_setWifiSleepPolicy_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetWifiSleepPolicy_I);
		return cb_setWifiSleepPolicy_I;
	}

	/// <summary>
	/// Routes Java's write through the managed setter.
	/// </summary>
	static void n_SetWifiSleepPolicy_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.WifiSleepPolicy = p0;
	}

	/// <summary>
	/// Read-write int. Any value passed in goes to Java unchanged.
	/// </summary>
	public virtual unsafe int WifiSleepPolicy {
		[global::Android.Runtime.Register ("getWifiSleepPolicy", "()I", "GetGetWifiSleepPolicyHandler")]
		get {
			if (id_getWifiSleepPolicy == IntPtr.Zero)
				id_getWifiSleepPolicy = JNIEnv.GetMethodID (class_ref, "getWifiSleepPolicy", "()I");
			if (((object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getWifiSleepPolicy);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiSleepPolicy", "()I"));
		}
		[global::Android.Runtime.Register ("setWifiSleepPolicy", "(I)V", "GetSetWifiSleepPolicy_IHandler")]
		set {
			if (id_setWifiSleepPolicy_I == IntPtr.Zero)
				id_setWifiSleepPolicy_I = JNIEnv.GetMethodID (class_ref, "setWifiSleepPolicy", "(I)V");
			// A single stack slot holds the new policy value for the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setWifiSleepPolicy_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWifiSleepPolicy", "(I)V"), __args);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// _JniMarshal_PP_L returns an object reference, here a java.util.List.
	/// </summary>
	static Delegate GetGetWifiSsidsFromWhiteListsHandler ()
	{
		if (cb_getWifiSsidsFromWhiteLists == null)
			cb_getWifiSsidsFromWhiteLists = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWifiSsidsFromWhiteLists);
		return cb_getWifiSsidsFromWhiteLists;
	}

	/// <summary>
	/// Java calls this when it needs the managed list of SSIDs.
	/// </summary>
	static IntPtr n_GetWifiSsidsFromWhiteLists (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Converts the managed IList into a Java list reference that is returned to the caller.
		return JavaList<string>.ToLocalJniHandle (__this.WifiSsidsFromWhiteLists);
	}
#pragma warning restore 0169

	/// <summary>
	/// Nullable IList of SSID strings read from getWifiSsidsFromWhiteLists.
	/// </summary>
	public virtual unsafe global::System.Collections.Generic.IList<string>? WifiSsidsFromWhiteLists {
		[global::Android.Runtime.Register ("getWifiSsidsFromWhiteLists", "()Ljava/util/List;", "GetGetWifiSsidsFromWhiteListsHandler")]
		get {
			if (id_getWifiSsidsFromWhiteLists == IntPtr.Zero)
				id_getWifiSsidsFromWhiteLists = JNIEnv.GetMethodID (class_ref, "getWifiSsidsFromWhiteLists", "()Ljava/util/List;");
			// TransferLocalRef gives the local reference returned by the call to the JavaList
			// wrapper, so the wrapper is responsible for it.
			if (((object) this).GetType () == ThresholdType)
				return JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getWifiSsidsFromWhiteLists), JniHandleOwnership.TransferLocalRef);
			else
				return JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiSsidsFromWhiteLists", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
		}
	}

#pragma warning disable 0169
	static Delegate GetGetWifiStateHandler ()
	{
		if (cb_getWifiState == null)
			cb_getWifiState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWifiState);
		return cb_getWifiState;
	}

	static int n_GetWifiState (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.WifiState;
	}
#pragma warning restore 0169

	public virtual unsafe int WifiState {
		[global::Android.Runtime.Register ("getWifiState", "()I", "GetGetWifiStateHandler")]
		get {
			if (id_getWifiState == IntPtr.Zero)
				id_getWifiState = JNIEnv.GetMethodID (class_ref, "getWifiState", "()I");
			if (((object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getWifiState);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiState", "()I"));
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// _JniMarshal_PPL_Z takes one object reference and returns a boolean.
	/// </summary>
	static Delegate GetAddWifiSsidsToWhiteList_Ljava_util_List_Handler ()
	{
		if (cb_addWifiSsidsToWhiteList_Ljava_util_List_ == null)
			cb_addWifiSsidsToWhiteList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddWifiSsidsToWhiteList_Ljava_util_List_);
		return cb_addWifiSsidsToWhiteList_Ljava_util_List_;
	}

	/// <summary>
	/// Java calls this to run the managed AddWifiSsidsToWhiteList, for example in a subclass
	/// override.
	/// </summary>
	static bool n_AddWifiSsidsToWhiteList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Wraps the caller's Java list without taking ownership of native_p0.
		global::System.Collections.Generic.IList<string>? p0 = JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
		// The bool returned by the managed method goes straight back to Java.
		bool __ret = __this.AddWifiSsidsToWhiteList (p0);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Signature (Ljava/util/List;)Z: one list of SSID strings in, a boolean result out.
	/// </summary>
	[global::Android.Runtime.Register ("addWifiSsidsToWhiteList", "(Ljava/util/List;)Z", "GetAddWifiSsidsToWhiteList_Ljava_util_List_Handler")]
	public virtual unsafe bool AddWifiSsidsToWhiteList (global::System.Collections.Generic.IList<string>? p0)
	{
		// The method ID is resolved once per process and then reused.
		if (id_addWifiSsidsToWhiteList_Ljava_util_List_ == IntPtr.Zero)
			id_addWifiSsidsToWhiteList_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "addWifiSsidsToWhiteList", "(Ljava/util/List;)Z");
		// The list is converted before the try, so the finally frees exactly the reference created
		// here.
		IntPtr native_p0 = JavaList<string>.ToLocalJniHandle (p0);
		bool __ret;
		try {
			// A one-slot stack buffer carries the list reference as the only argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// A subclass takes the nonvirtual path to ThresholdClass's implementation so a base
			// call does not loop back into its override.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_addWifiSsidsToWhiteList_Ljava_util_List_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addWifiSsidsToWhiteList", "(Ljava/util/List;)Z"), __args);
		} finally {
			// Deletes the local list reference even if the call throws. Repeated calls would
			// otherwise fill the JNI local-reference table.
			JNIEnv.DeleteLocalRef (native_p0);
		}
		// Keeps p0 reachable until after the Java call has used its converted copy.
		global::System.GC.KeepAlive (p0);
		return __ret;
	}

#pragma warning disable 0169
	/// <summary>
	/// _JniMarshal_PPIII_V takes three ints and returns nothing.
	/// </summary>
	static Delegate GetAdjustStreamVolume_IIIHandler ()
	{
		if (cb_adjustStreamVolume_III == null)
			cb_adjustStreamVolume_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_AdjustStreamVolume_III);
		return cb_adjustStreamVolume_III;
	}

	/// <summary>
	/// Passes Java's three ints in the same order to the managed method.
	/// </summary>
	static void n_AdjustStreamVolume_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.AdjustStreamVolume (p0, p1, p2);
	}
#pragma warning restore 0169

	/// <summary>
	/// Signature (III)V. The meaning of p0, p1 and p2 is set by the Java method.
	/// </summary>
	[global::Android.Runtime.Register ("adjustStreamVolume", "(III)V", "GetAdjustStreamVolume_IIIHandler")]
	public virtual unsafe void AdjustStreamVolume (int p0, int p1, int p2)
	{
		if (id_adjustStreamVolume_III == IntPtr.Zero)
			id_adjustStreamVolume_III = JNIEnv.GetMethodID (class_ref, "adjustStreamVolume", "(III)V");
		// Three stack slots, filled in the order of the (III)V signature.
		JValue* __args = stackalloc JValue [3];
		// p0 is the first argument.
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		// A managed subclass uses the nonvirtual call to avoid re-entering its own override.
		if (((object) this).GetType () == ThresholdType)
			JNIEnv.CallVoidMethod (Handle, id_adjustStreamVolume_III, __args);
		else
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "adjustStreamVolume", "(III)V"), __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Caches the delegate that returns a Java boolean for areAllRotationsAllowed.
	/// </summary>
	static Delegate GetAreAllRotationsAllowedHandler ()
	{
		if (cb_areAllRotationsAllowed == null)
			cb_areAllRotationsAllowed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_AreAllRotationsAllowed);
		return cb_areAllRotationsAllowed;
	}

	/// <summary>
	/// Lets Java get the answer from a managed override.
	/// </summary>
	static bool n_AreAllRotationsAllowed (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.AreAllRotationsAllowed ();
	}
#pragma warning restore 0169

	/// <summary>
	/// Takes no arguments and returns the Java boolean unchanged.
	/// </summary>
	[global::Android.Runtime.Register ("areAllRotationsAllowed", "()Z", "GetAreAllRotationsAllowedHandler")]
	public virtual unsafe bool AreAllRotationsAllowed ()
	{
		// The method ID is looked up once and kept in a static field.
		if (id_areAllRotationsAllowed == IntPtr.Zero)
			id_areAllRotationsAllowed = JNIEnv.GetMethodID (class_ref, "areAllRotationsAllowed", "()Z");
		if (((object) this).GetType () == ThresholdType)
			return JNIEnv.CallBooleanMethod (Handle, id_areAllRotationsAllowed);
		else
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "areAllRotationsAllowed", "()Z"));
	}

#pragma warning disable 0169
	/// <summary>
	/// Caches the delegate for clearWifiSsidsFromWhiteList, which takes no arguments and returns a
	/// boolean.
	/// </summary>
	static Delegate GetClearWifiSsidsFromWhiteListHandler ()
	{
		if (cb_clearWifiSsidsFromWhiteList == null)
			cb_clearWifiSsidsFromWhiteList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ClearWifiSsidsFromWhiteList);
		return cb_clearWifiSsidsFromWhiteList;
	}

	/// <summary>
	/// Java calls this so that a managed override can perform the clear.
	/// </summary>
	static bool n_ClearWifiSsidsFromWhiteList (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The bool result of the managed call is returned to Java.
		return __this.ClearWifiSsidsFromWhiteList ();
	}
#pragma warning restore 0169
}
}
