/*
 * Bridges a scanner-service interface between Java and .NET in both directions through JNI. For
 * each operation, a handler getter lazily builds and caches a delegate around a static n_
 * callback, which is the entry point for Java-side calls. That callback turns the raw JNI handles
 * into managed objects and forwards the call to the managed IScannerService behind the Java
 * object. The matching public method works the other way: on first use it looks up the Java method
 * ID against class_ref and caches it, then invokes that method on this object's Java handle and
 * converts the result back. Getters return an int, a char or a string, while the config-style
 * operations pass one object and return nothing.
 */
using System;
using Android.Runtime;

namespace Device.Common;

internal partial class IScannerServiceInvoker : global::Java.Lang.Object, global::Device.Common.IScannerService {
	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_Handler ()
	{
		// The delegate is created only while the cached field is still null, so every later
		// request reuses one instance. The cast to _JniMarshal_PPL_V fixes the native shape: two
		// pointer-sized handles (environment and receiver), one object reference, and a void
		// return.
		if (cb_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ is null)
			cb_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_);
		// The cached delegate is returned even when it was built on an earlier call, so the
		// creation cost is paid once per operation.
		return cb_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;
	}

	/// <summary>
	/// Entry point from Java. native__this is the Java receiver and native_p0 its one argument,
	/// both as raw JNI references that are only valid for this call.
	/// </summary>
	static void n_ADecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ (nint jnienv, nint native__this, nint native_p0)
	{
		// DoNotTransfer leaves the reference owned by the JNI caller, so the managed wrapper must
		// not release it. The null-forgiving mark relies on the receiver mapping to a managed
		// IScannerService.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// Unlike the receiver, the argument stays nullable, so a null Java argument arrives here
		// as a null p0 and is passed on as it is.
		global::Device.Common.CustomIntentConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.CustomIntentConfig> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Dispatch goes through the interface, so whichever managed class backs the Java object
		// runs. Nothing is sent back to Java.
		__this.ADecodeGetCustomIntentConfig (p0);
	}

	/// <summary>
	/// Managed-to-Java direction: calls the Java method of the same name on this object's peer.
	/// Because the call returns void, any result can reach the caller only through the Java object
	/// behind p0.
	/// </summary>
	public unsafe void ADecodeGetCustomIntentConfig (global::Device.Common.CustomIntentConfig? p0)
	{
		// IntPtr.Zero marks an ID that has not been looked up yet, so the lookup runs only on the
		// first call. The descriptor must match the Java declaration exactly, here one
		// CustomIntentConfig parameter and a void return, or no method is found.
		if (id_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ == IntPtr.Zero)
			id_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetCustomIntentConfig", "(Ldevice/common/CustomIntentConfig;)V");
		// A one-slot argument array on the stack is enough because the JNI call reads it during
		// the call and nothing keeps it afterwards. This stack use is why the method is marked
		// unsafe.
		JValue* __args = stackalloc JValue [1];
		// The JValue carries p0's JNI reference into the single argument slot, in the position the
		// descriptor declares.
		__args [0] = new JValue (p0);
		// Casting to Java.Lang.Object selects the peer's Handle, which is the JNI reference the
		// call runs on. Java then resolves the method virtually on that object.
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_, __args);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetDecodeDelayHandler ()
	{
		// The same lazy pattern, but with _JniMarshal_PP_I: only the environment and receiver
		// handles go in, and a Java int comes out.
		if (cb_aDecodeGetDecodeDelay is null)
			cb_aDecodeGetDecodeDelay = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeDelay);
		return cb_aDecodeGetDecodeDelay;
	}

	/// <summary>
	/// The int is returned by value, so the return path needs no reference conversion or ownership
	/// handling.
	/// </summary>
	static int n_ADecodeGetDecodeDelay (nint jnienv, nint native__this)
	{
		// The receiver is wrapped without taking ownership, as in every callback in this class.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetDecodeDelay ();
	}

	/// <summary>
	/// Reads the Java-side value through CallIntMethod. A Java int and a C# int are both signed
	/// 32-bit, so a Java return of 300 arrives here as 300.
	/// </summary>
	public int ADecodeGetDecodeDelay ()
	{
		if (id_aDecodeGetDecodeDelay == IntPtr.Zero)
			id_aDecodeGetDecodeDelay = JNIEnv.GetMethodID (class_ref, "aDecodeGetDecodeDelay", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetDecodeDelay);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetDecodeEnableHandler ()
	{
		// A getter with no arguments and an int return shares the _JniMarshal_PP_I shape used by
		// the delay getter.
		if (cb_aDecodeGetDecodeEnable is null)
			cb_aDecodeGetDecodeEnable = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeEnable);
		return cb_aDecodeGetDecodeEnable;
	}

	/// <summary>
	/// Forwards to the managed implementation and hands its int straight back to the Java caller.
	/// </summary>
	static int n_ADecodeGetDecodeEnable (nint jnienv, nint native__this)
	{
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetDecodeEnable ();
	}

	public int ADecodeGetDecodeEnable ()
	{
		// The ID is cached in its own field, so each operation pays for exactly one lookup.
		if (id_aDecodeGetDecodeEnable == IntPtr.Zero)
			id_aDecodeGetDecodeEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetDecodeEnable", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetDecodeEnable);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetDecodeModeHandler ()
	{
		// The delegate is built once and then reused for every later registration request.
		if (cb_aDecodeGetDecodeMode is null)
			cb_aDecodeGetDecodeMode = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeMode);
		return cb_aDecodeGetDecodeMode;
	}

	static int n_ADecodeGetDecodeMode (nint jnienv, nint native__this)
	{
		// Resolving __this does not take ownership, so the Java reference stays valid after the
		// callback returns.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetDecodeMode ();
	}

	public int ADecodeGetDecodeMode ()
	{
		// The method name string must match the Java method, including case, for GetMethodID to
		// resolve it.
		if (id_aDecodeGetDecodeMode == IntPtr.Zero)
			id_aDecodeGetDecodeMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetDecodeMode", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetDecodeMode);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetDefaultEnableHandler ()
	{
		// This uses the same int-returning delegate shape as the other integer getters.
		if (cb_aDecodeGetDefaultEnable is null)
			cb_aDecodeGetDefaultEnable = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDefaultEnable);
		return cb_aDecodeGetDefaultEnable;
	}

	static int n_ADecodeGetDefaultEnable (nint jnienv, nint native__this)
	{
		// The managed getter's int is returned unchanged to Java.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetDefaultEnable ();
	}

	public int ADecodeGetDefaultEnable ()
	{
		// The lookup is lazy, so a failing name or descriptor shows up only on the first call, not
		// at construction.
		if (id_aDecodeGetDefaultEnable == IntPtr.Zero)
			id_aDecodeGetDefaultEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetDefaultEnable", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetDefaultEnable);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetDriverVersionHandler ()
	{
		// _JniMarshal_PP_L describes a callback that returns a reference, matching the nint return
		// of n_ADecodeGetDriverVersion.
		if (cb_aDecodeGetDriverVersion is null)
			cb_aDecodeGetDriverVersion = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetDriverVersion);
		return cb_aDecodeGetDriverVersion;
	}

	/// <summary>
	/// The callback returns a JNI reference rather than a managed string, because the Java caller
	/// expects a java.lang.String.
	/// </summary>
	static nint n_ADecodeGetDriverVersion (nint jnienv, nint native__this)
	{
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// NewString builds a new Java string from the managed result and returns its reference as
		// the method's result.
		return JNIEnv.NewString (__this.ADecodeGetDriverVersion ());
	}

	/// <summary>
	/// Managed-to-Java string getter: it converts the Java string result into a .NET string.
	/// </summary>
	public string ADecodeGetDriverVersion ()
	{
		// The descriptor ()Ljava/lang/String; declares an object return, which is why
		// CallObjectMethod is used below.
		if (id_aDecodeGetDriverVersion == IntPtr.Zero)
			id_aDecodeGetDriverVersion = JNIEnv.GetMethodID (class_ref, "aDecodeGetDriverVersion", "()Ljava/lang/String;");
		// CallObjectMethod yields a local reference to the Java string. GetString copies its
		// characters into a .NET string, and TransferLocalRef lets it release that local
		// reference, so repeated calls do not pile up local references.
		return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetDriverVersion), JniHandleOwnership.TransferLocalRef)!;
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler ()
	{
		// The delegate shape has one reference parameter and a void return, the same as the
		// custom-intent handler.
		if (cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ is null)
			cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_);
		return cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
	}

	/// <summary>
	/// native_p0 is the EngineConfig reference passed by the Java caller, valid only for this call.
	/// </summary>
	static void n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_ (nint jnienv, nint native__this, nint native_p0)
	{
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// A null Java argument gives a null EngineConfig here. It is forwarded without any check.
		global::Device.Common.EngineConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.EngineConfig> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.ADecodeGetEngineConfig (p0);
	}

	/// <summary>
	/// Passes an EngineConfig to the Java method and returns nothing, so any data comes back only
	/// through that object.
	/// </summary>
	public unsafe void ADecodeGetEngineConfig (global::Device.Common.EngineConfig? p0)
	{
		// The descriptor names device/common/EngineConfig with slashes, the JNI form of the Java
		// class name.
		if (id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ == IntPtr.Zero)
			id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V");
		// A stack-allocated slot holds the one argument for the duration of the call only.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		// Runs the void Java method on this peer's handle with the single prepared argument.
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_, __args);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler ()
	{
		// This is the exposure-settings handler, with the same one-reference, void-return shape.
		if (cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ is null)
			cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_);
		return cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
	}

	/// <summary>
	/// The argument handle arrives raw and is wrapped on the next lines without taking ownership.
	/// </summary>
	static void n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_ (nint jnienv, nint native__this, nint native_p0)
	{
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// The wrapped ExposureSettings may be null when Java passes null.
		global::Device.Common.ExposureSettings? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ExposureSettings> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.ADecodeGetExposureSettings (p0);
	}

	/// <summary>
	/// Like the other config calls, this returns void and only passes the ExposureSettings object
	/// to Java.
	/// </summary>
	public unsafe void ADecodeGetExposureSettings (global::Device.Common.ExposureSettings? p0)
	{
		// The descriptor must name ExposureSettings exactly as the Java parameter type is
		// declared.
		if (id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ == IntPtr.Zero)
			id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V");
		JValue* __args = stackalloc JValue [1];
		// The argument slot carries p0's reference into the call.
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_, __args);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetFocusTypeHandler ()
	{
		// The focus-type getter returns a string, so the delegate uses the reference-returning
		// PP_L shape.
		if (cb_aDecodeGetFocusType is null)
			cb_aDecodeGetFocusType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetFocusType);
		return cb_aDecodeGetFocusType;
	}

	/// <summary>
	/// Java receives a new string reference built from the managed result.
	/// </summary>
	static nint n_ADecodeGetFocusType (nint jnienv, nint native__this)
	{
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// NewString copies the managed string into a Java string for the caller.
		return JNIEnv.NewString (__this.ADecodeGetFocusType ());
	}

	public string ADecodeGetFocusType ()
	{
		// This getter is resolved with a string-returning descriptor, so the object-call path is
		// used.
		if (id_aDecodeGetFocusType == IntPtr.Zero)
			id_aDecodeGetFocusType = JNIEnv.GetMethodID (class_ref, "aDecodeGetFocusType", "()Ljava/lang/String;");
		// The local reference from the call is released by GetString after conversion, because
		// ownership is transferred with TransferLocalRef.
		return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetFocusType), JniHandleOwnership.TransferLocalRef)!;
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetGroupSeparatorHandler ()
	{
		// An int-returning getter, registered through the same lazy delegate cache.
		if (cb_aDecodeGetGroupSeparator is null)
			cb_aDecodeGetGroupSeparator = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetGroupSeparator);
		return cb_aDecodeGetGroupSeparator;
	}

	/// <summary>
	/// Returns the separator as a Java int, not as a char.
	/// </summary>
	static int n_ADecodeGetGroupSeparator (nint jnienv, nint native__this)
	{
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetGroupSeparator ();
	}

	public int ADecodeGetGroupSeparator ()
	{
		if (id_aDecodeGetGroupSeparator == IntPtr.Zero)
			id_aDecodeGetGroupSeparator = JNIEnv.GetMethodID (class_ref, "aDecodeGetGroupSeparator", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetGroupSeparator);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetIllumLevelHandler ()
	{
		// The delegate is created on the first handler request only.
		if (cb_aDecodeGetIllumLevel is null)
			cb_aDecodeGetIllumLevel = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIllumLevel);
		return cb_aDecodeGetIllumLevel;
	}

	/// <summary>
	/// Passes the managed int result back to Java by value.
	/// </summary>
	static int n_ADecodeGetIllumLevel (nint jnienv, nint native__this)
	{
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetIllumLevel ();
	}

	public int ADecodeGetIllumLevel ()
	{
		// The method ID is looked up on the first call and reused on later calls.
		if (id_aDecodeGetIllumLevel == IntPtr.Zero)
			id_aDecodeGetIllumLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGetIllumLevel", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetIllumLevel);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetIllumOnHandler ()
	{
		// Same int-returning shape as the illumination-level getter.
		if (cb_aDecodeGetIllumOn is null)
			cb_aDecodeGetIllumOn = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIllumOn);
		return cb_aDecodeGetIllumOn;
	}

	static int n_ADecodeGetIllumOn (nint jnienv, nint native__this)
	{
		// The receiver lookup relies on an existing managed peer for the Java object.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetIllumOn ();
	}

	public int ADecodeGetIllumOn ()
	{
		// The ID is resolved lazily against class_ref.
		if (id_aDecodeGetIllumOn == IntPtr.Zero)
			id_aDecodeGetIllumOn = JNIEnv.GetMethodID (class_ref, "aDecodeGetIllumOn", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetIllumOn);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetImagerPowerHandler ()
	{
		// The delegate is cached in a field, so the wrapper is not rebuilt on each registration.
		if (cb_aDecodeGetImagerPower is null)
			cb_aDecodeGetImagerPower = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetImagerPower);
		return cb_aDecodeGetImagerPower;
	}

	static int n_ADecodeGetImagerPower (nint jnienv, nint native__this)
	{
		// Forwards to the managed implementation; no arguments come from Java.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetImagerPower ();
	}

	public int ADecodeGetImagerPower ()
	{
		// The descriptor declares no parameters and an int return.
		if (id_aDecodeGetImagerPower == IntPtr.Zero)
			id_aDecodeGetImagerPower = JNIEnv.GetMethodID (class_ref, "aDecodeGetImagerPower", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetImagerPower);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetIntercharacterGapSizeHandler ()
	{
		// This handler follows the integer-getter pattern.
		if (cb_aDecodeGetIntercharacterGapSize is null)
			cb_aDecodeGetIntercharacterGapSize = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIntercharacterGapSize);
		return cb_aDecodeGetIntercharacterGapSize;
	}

	static int n_ADecodeGetIntercharacterGapSize (nint jnienv, nint native__this)
	{
		// The managed value returns to Java unchanged.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetIntercharacterGapSize ();
	}

	public int ADecodeGetIntercharacterGapSize ()
	{
		// The ID is looked up once per field, after which the cached value short-circuits the
		// check.
		if (id_aDecodeGetIntercharacterGapSize == IntPtr.Zero)
			id_aDecodeGetIntercharacterGapSize = JNIEnv.GetMethodID (class_ref, "aDecodeGetIntercharacterGapSize", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetIntercharacterGapSize);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetInverse1DModeHandler ()
	{
		// The getter returns an int through the PP_I delegate shape.
		if (cb_aDecodeGetInverse1DMode is null)
			cb_aDecodeGetInverse1DMode = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetInverse1DMode);
		return cb_aDecodeGetInverse1DMode;
	}

	static int n_ADecodeGetInverse1DMode (nint jnienv, nint native__this)
	{
		// The Java receiver is mapped to its managed implementation before dispatch.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetInverse1DMode ();
	}

	public int ADecodeGetInverse1DMode ()
	{
		// The Java name and descriptor are used verbatim in the lookup.
		if (id_aDecodeGetInverse1DMode == IntPtr.Zero)
			id_aDecodeGetInverse1DMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetInverse1DMode", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetInverse1DMode);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetLaserFocusEnableHandler ()
	{
		// Same lazy creation as the other int getters.
		if (cb_aDecodeGetLaserFocusEnable is null)
			cb_aDecodeGetLaserFocusEnable = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLaserFocusEnable);
		return cb_aDecodeGetLaserFocusEnable;
	}

	static int n_ADecodeGetLaserFocusEnable (nint jnienv, nint native__this)
	{
		// The callback forwards to the managed getter and returns its int.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetLaserFocusEnable ();
	}

	public int ADecodeGetLaserFocusEnable ()
	{
		// The lookup is skipped once the cached ID is nonzero.
		if (id_aDecodeGetLaserFocusEnable == IntPtr.Zero)
			id_aDecodeGetLaserFocusEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetLaserFocusEnable", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetLaserFocusEnable);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetLastErrorHandler ()
	{
		// The error-code getter uses the plain int-returning shape.
		if (cb_aDecodeGetLastError is null)
			cb_aDecodeGetLastError = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLastError);
		return cb_aDecodeGetLastError;
	}

	static int n_ADecodeGetLastError (nint jnienv, nint native__this)
	{
		// The int from the managed side is returned to Java as it is.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetLastError ();
	}

	public int ADecodeGetLastError ()
	{
		// The ID is resolved once, then reused by every later call.
		if (id_aDecodeGetLastError == IntPtr.Zero)
			id_aDecodeGetLastError = JNIEnv.GetMethodID (class_ref, "aDecodeGetLastError", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetLastError);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetLedEnableHandler ()
	{
		// The delegate is created the first time it is needed.
		if (cb_aDecodeGetLedEnable is null)
			cb_aDecodeGetLedEnable = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLedEnable);
		return cb_aDecodeGetLedEnable;
	}

	static int n_ADecodeGetLedEnable (nint jnienv, nint native__this)
	{
		// The callback forwards with no arguments beyond the receiver.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetLedEnable ();
	}

	public int ADecodeGetLedEnable ()
	{
		if (id_aDecodeGetLedEnable == IntPtr.Zero)
			id_aDecodeGetLedEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetLedEnable", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetLedEnable);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetLinearSecurityLevelHandler ()
	{
		// This handler uses the integer-getter delegate shape.
		if (cb_aDecodeGetLinearSecurityLevel is null)
			cb_aDecodeGetLinearSecurityLevel = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLinearSecurityLevel);
		return cb_aDecodeGetLinearSecurityLevel;
	}

	static int n_ADecodeGetLinearSecurityLevel (nint jnienv, nint native__this)
	{
		// Returns the managed int to the Java caller.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetLinearSecurityLevel ();
	}

	public int ADecodeGetLinearSecurityLevel ()
	{
		// The method ID is cached after the first lookup.
		if (id_aDecodeGetLinearSecurityLevel == IntPtr.Zero)
			id_aDecodeGetLinearSecurityLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGetLinearSecurityLevel", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetLinearSecurityLevel);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetModuleNameHandler ()
	{
		// The module-name getter returns a string, so the delegate uses the PP_L shape.
		if (cb_aDecodeGetModuleName is null)
			cb_aDecodeGetModuleName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetModuleName);
		return cb_aDecodeGetModuleName;
	}

	/// <summary>
	/// The return value is a reference to a Java string, not a managed object.
	/// </summary>
	static nint n_ADecodeGetModuleName (nint jnienv, nint native__this)
	{
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// NewString turns the managed result into a Java string reference for the caller.
		return JNIEnv.NewString (__this.ADecodeGetModuleName ());
	}

	public string ADecodeGetModuleName ()
	{
		// The descriptor declares a java.lang.String return.
		if (id_aDecodeGetModuleName == IntPtr.Zero)
			id_aDecodeGetModuleName = JNIEnv.GetMethodID (class_ref, "aDecodeGetModuleName", "()Ljava/lang/String;");
		// Converts the returned Java string and releases its local reference through
		// TransferLocalRef.
		return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetModuleName), JniHandleOwnership.TransferLocalRef)!;
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetModuleTypeHandler ()
	{
		// This int getter is registered through the same cached-delegate pattern.
		if (cb_aDecodeGetModuleType is null)
			cb_aDecodeGetModuleType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetModuleType);
		return cb_aDecodeGetModuleType;
	}

	static int n_ADecodeGetModuleType (nint jnienv, nint native__this)
	{
		// Forwards to the managed getter, with no argument conversion needed.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetModuleType ();
	}

	public int ADecodeGetModuleType ()
	{
		// The ID is resolved on the first call only.
		if (id_aDecodeGetModuleType == IntPtr.Zero)
			id_aDecodeGetModuleType = JNIEnv.GetMethodID (class_ref, "aDecodeGetModuleType", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetModuleType);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetModuleVersionHandler ()
	{
		// The module-version getter also returns a string, so the PP_L shape is used.
		if (cb_aDecodeGetModuleVersion is null)
			cb_aDecodeGetModuleVersion = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetModuleVersion);
		return cb_aDecodeGetModuleVersion;
	}

	static nint n_ADecodeGetModuleVersion (nint jnienv, nint native__this)
	{
		// The receiver is wrapped without taking ownership before the string call.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// The managed string is copied into a new Java string reference.
		return JNIEnv.NewString (__this.ADecodeGetModuleVersion ());
	}

	public string ADecodeGetModuleVersion ()
	{
		// The object-returning descriptor pairs with CallObjectMethod.
		if (id_aDecodeGetModuleVersion == IntPtr.Zero)
			id_aDecodeGetModuleVersion = JNIEnv.GetMethodID (class_ref, "aDecodeGetModuleVersion", "()Ljava/lang/String;");
		// The local reference is released after the conversion into a .NET string.
		return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetModuleVersion), JniHandleOwnership.TransferLocalRef)!;
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetMultiScanNumberHandler ()
	{
		// An int getter using the standard lazy delegate cache.
		if (cb_aDecodeGetMultiScanNumber is null)
			cb_aDecodeGetMultiScanNumber = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetMultiScanNumber);
		return cb_aDecodeGetMultiScanNumber;
	}

	static int n_ADecodeGetMultiScanNumber (nint jnienv, nint native__this)
	{
		// Returns the managed count to Java as an int.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetMultiScanNumber ();
	}

	public int ADecodeGetMultiScanNumber ()
	{
		// The ID is looked up once and stored for reuse.
		if (id_aDecodeGetMultiScanNumber == IntPtr.Zero)
			id_aDecodeGetMultiScanNumber = JNIEnv.GetMethodID (class_ref, "aDecodeGetMultiScanNumber", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetMultiScanNumber);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetMultiScanSeparatorHandler ()
	{
		// _JniMarshal_PP_C describes the two handles in and a char return, the only char-returning
		// shape in this class.
		if (cb_aDecodeGetMultiScanSeparator is null)
			cb_aDecodeGetMultiScanSeparator = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_C) n_ADecodeGetMultiScanSeparator);
		return cb_aDecodeGetMultiScanSeparator;
	}

	/// <summary>
	/// A Java char and a C# char are both 16-bit UTF-16 code units, so the value passes through
	/// without conversion.
	/// </summary>
	static char n_ADecodeGetMultiScanSeparator (nint jnienv, nint native__this)
	{
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetMultiScanSeparator ();
	}

	/// <summary>
	/// Returns a single UTF-16 character from Java. Because it is a char, values outside the 16-bit
	/// range cannot appear.
	/// </summary>
	public char ADecodeGetMultiScanSeparator ()
	{
		if (id_aDecodeGetMultiScanSeparator == IntPtr.Zero)
			id_aDecodeGetMultiScanSeparator = JNIEnv.GetMethodID (class_ref, "aDecodeGetMultiScanSeparator", "()C");
		return JNIEnv.CallCharMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetMultiScanSeparator);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetMultipleConfirmHandler ()
	{
		// This int getter follows the same delegate pattern.
		if (cb_aDecodeGetMultipleConfirm is null)
			cb_aDecodeGetMultipleConfirm = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetMultipleConfirm);
		return cb_aDecodeGetMultipleConfirm;
	}

	static int n_ADecodeGetMultipleConfirm (nint jnienv, nint native__this)
	{
		// The managed int result is handed back to Java.
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ADecodeGetMultipleConfirm ();
	}

	public int ADecodeGetMultipleConfirm ()
	{
		// The method ID is cached after the first resolution.
		if (id_aDecodeGetMultipleConfirm == IntPtr.Zero)
			id_aDecodeGetMultipleConfirm = JNIEnv.GetMethodID (class_ref, "aDecodeGetMultipleConfirm", "()I");
		return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetMultipleConfirm);
	}

	// This method is called on every bridge method invocation!
	// Any code here must be suitable for frequent execution
	private static global::System.Delegate? GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler ()
	{
		// The OCR-templates handler uses the one-reference, void-return shape like the other
		// config calls.
		if (cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ is null)
			cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_);
		return cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
	}

	/// <summary>
	/// native_p0 carries the OCRProperty argument from Java as a raw reference.
	/// </summary>
	static void n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_ (nint jnienv, nint native__this, nint native_p0)
	{
		global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// A null Java argument produces a null OCRProperty, which is passed on without a check.
		global::Device.Common.OCRProperty? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.OCRProperty> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Dispatches to the managed implementation. As the method returns void, any result is left
		// in the OCRProperty object.
		__this.ADecodeGetOCRTemplates (p0);
	}
}
