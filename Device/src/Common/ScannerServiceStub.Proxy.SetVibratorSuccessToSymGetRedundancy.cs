/*
 * Forwards a set of scanner-service calls from .NET to a Java object through JNI, and exposes the
 * same calls back to Java so that managed overrides can answer them. Each public method looks up
 * its Java method ID on first use and caches it. It then packs its int arguments into a
 * stack-allocated JValue array and makes a virtual call when the runtime type is exactly
 * ThresholdType, or a nonvirtual call bound to ThresholdClass otherwise. String results are turned
 * from Java local references into .NET strings. Going the other way, each Register attribute names
 * a static getter that builds and caches a delegate around an n_ method. That n_ method finds the
 * managed Proxy for the incoming Java handle and calls the matching public virtual method.
 */
using System;
using Android.Runtime;

namespace Device.Common;


public abstract partial class ScannerServiceStub
{
    public partial class Proxy
    {
	    /// <summary>
	    /// Register ties this method to the Java method aDecodeSetVibratorSuccessInterval with JNI
	    /// descriptor (I)V, meaning one int in and nothing returned. It also names
	    /// GetADecodeSetVibratorSuccessInterval_IHandler as the getter used to hook Java calls back
	    /// into this method. These three strings must stay in step with the lookups below and with
	    /// the getter's actual name.
	    /// </summary>
	    [Register ("aDecodeSetVibratorSuccessInterval", "(I)V", "GetADecodeSetVibratorSuccessInterval_IHandler")]
	    public virtual unsafe void ADecodeSetVibratorSuccessInterval (int p0)
	    {
		// The method ID is resolved on class_ref only while the field is still IntPtr.Zero and is
		// reused afterward, so later calls skip the lookup; the name and descriptor here must
		// match the Java declaration exactly or the lookup fails.
		if (id_aDecodeSetVibratorSuccessInterval_I == IntPtr.Zero)
		    id_aDecodeSetVibratorSuccessInterval_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetVibratorSuccessInterval", "(I)V");
		// One JValue slot per Java parameter; the array lives on the stack only for the duration
		// of this call, which is why the method is marked unsafe.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		// If the object is exactly ThresholdType, a plain virtual call lets Java dispatch
		// normally. For a managed subclass, the nonvirtual call bound to ThresholdClass runs that
		// class's Java implementation, so the call does not dispatch back into the managed
		// override, which would re-enter this method. That branch resolves the method ID afresh on
		// every call instead of using the cached field.
		if (((object) this).GetType () == ThresholdType)
		    JNIEnv.CallVoidMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSetVibratorSuccessInterval_I, __args);
		else
		    JNIEnv.CallNonvirtualVoidMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetVibratorSuccessInterval", "(I)V"), __args);
	    }
	    /// <summary>
	    /// Descriptor ()V takes no parameters, so this method builds no argument array and needs no
	    /// unsafe modifier.
	    /// </summary>
	    [Register ("aDecodeStartLaserCalibration", "()V", "GetADecodeStartLaserCalibrationHandler")]
	    public virtual void ADecodeStartLaserCalibration ()
	    {
		// Cached the same way as the other method IDs: resolved once on class_ref, then reused
		// from the field.
		if (id_aDecodeStartLaserCalibration == IntPtr.Zero)
		    id_aDecodeStartLaserCalibration = JNIEnv.GetMethodID (class_ref, "aDecodeStartLaserCalibration", "()V");
		// Without arguments, both branches pass only the handle and the method ID, but the choice
		// between them follows the same ThresholdType rule.
		if (((object) this).GetType () == ThresholdType)
		    JNIEnv.CallVoidMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeStartLaserCalibration);
		else
		    JNIEnv.CallNonvirtualVoidMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeStartLaserCalibration", "()V"));
	    }
	    /// <summary>
	    /// Same shape as ADecodeSetVibratorSuccessInterval: one int argument passed through
	    /// unchanged, no result.
	    /// </summary>
	    [Register ("aDecodeSwitchPower", "(I)V", "GetADecodeSwitchPower_IHandler")]
	    public virtual unsafe void ADecodeSwitchPower (int p0)
	    {
		if (id_aDecodeSwitchPower_I == IntPtr.Zero)
		    id_aDecodeSwitchPower_I = JNIEnv.GetMethodID (class_ref, "aDecodeSwitchPower", "(I)V");
		// A single slot matches the one int in descriptor (I)V.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (((object) this).GetType () == ThresholdType)
		    JNIEnv.CallVoidMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSwitchPower_I, __args);
		else
		    JNIEnv.CallNonvirtualVoidMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSwitchPower", "(I)V"), __args);
	    }
	    [Register ("aDecodeSymGetDefaultMax", "(I)I", "GetADecodeSymGetDefaultMax_IHandler")]
	    public virtual unsafe int ADecodeSymGetDefaultMax (int p0)
	    {
		if (id_aDecodeSymGetDefaultMax_I == IntPtr.Zero)
		    id_aDecodeSymGetDefaultMax_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetDefaultMax", "(I)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		// The int from Java becomes this method's return value in either branch.
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.CallIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetDefaultMax_I, __args);
		else
		    return JNIEnv.CallNonvirtualIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetDefaultMax", "(I)I"), __args);
	    }
	    /// <summary>
	    /// Same int-in, int-out pattern as ADecodeSymGetDefaultMax, bound to a different Java
	    /// method name.
	    /// </summary>
	    [Register ("aDecodeSymGetDefaultMin", "(I)I", "GetADecodeSymGetDefaultMin_IHandler")]
	    public virtual unsafe int ADecodeSymGetDefaultMin (int p0)
	    {
		if (id_aDecodeSymGetDefaultMin_I == IntPtr.Zero)
		    id_aDecodeSymGetDefaultMin_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetDefaultMin", "(I)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.CallIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetDefaultMin_I, __args);
		else
		    return JNIEnv.CallNonvirtualIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetDefaultMin", "(I)I"), __args);
	    }
	    [Register ("aDecodeSymGetEnable", "(I)I", "GetADecodeSymGetEnable_IHandler")]
	    public virtual unsafe int ADecodeSymGetEnable (int p0)
	    {
		if (id_aDecodeSymGetEnable_I == IntPtr.Zero)
		    id_aDecodeSymGetEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetEnable", "(I)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.CallIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetEnable_I, __args);
		else
		    return JNIEnv.CallNonvirtualIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetEnable", "(I)I"), __args);
	    }
	    [Register ("aDecodeSymGetLocalPropChain", "(II)I", "GetADecodeSymGetLocalPropChain_IIHandler")]
	    public virtual unsafe int ADecodeSymGetLocalPropChain (int p0, int p1)
	    {
		if (id_aDecodeSymGetLocalPropChain_II == IntPtr.Zero)
		    id_aDecodeSymGetLocalPropChain_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetLocalPropChain", "(II)I");
		// Two slots because the descriptor lists two int parameters.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.CallIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetLocalPropChain_II, __args);
		else
		    return JNIEnv.CallNonvirtualIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetLocalPropChain", "(II)I"), __args);
	    }
	    [Register ("aDecodeSymGetLocalPropCount", "(I)I", "GetADecodeSymGetLocalPropCount_IHandler")]
	    public virtual unsafe int ADecodeSymGetLocalPropCount (int p0)
	    {
		if (id_aDecodeSymGetLocalPropCount_I == IntPtr.Zero)
		    id_aDecodeSymGetLocalPropCount_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetLocalPropCount", "(I)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.CallIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetLocalPropCount_I, __args);
		else
		    return JNIEnv.CallNonvirtualIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetLocalPropCount", "(I)I"), __args);
	    }
	    [Register ("aDecodeSymGetLocalPropEnable", "(II)I", "GetADecodeSymGetLocalPropEnable_IIHandler")]
	    public virtual unsafe int ADecodeSymGetLocalPropEnable (int p0, int p1)
	    {
		if (id_aDecodeSymGetLocalPropEnable_II == IntPtr.Zero)
		    id_aDecodeSymGetLocalPropEnable_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetLocalPropEnable", "(II)I");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.CallIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetLocalPropEnable_II, __args);
		else
		    return JNIEnv.CallNonvirtualIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetLocalPropEnable", "(II)I"), __args);
	    }
	    /// <summary>
	    /// Descriptor (II)Ljava/lang/String; returns a Java String reference rather than a
	    /// primitive, so the calls below use the Object variants of the JNI call functions.
	    /// </summary>
	    [Register ("aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;", "GetADecodeSymGetLocalPropName_IIHandler")]
	    public virtual unsafe string ADecodeSymGetLocalPropName (int p0, int p1)
	    {
		if (id_aDecodeSymGetLocalPropName_II == IntPtr.Zero)
		    id_aDecodeSymGetLocalPropName_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		// GetString converts the returned reference into a .NET string. TransferLocalRef hands
		// ownership of the local reference to that conversion, so it is released afterward and
		// does not stay in the JNI local reference table.
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetLocalPropName_II, __args), JniHandleOwnership.TransferLocalRef);
		else
		    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
	    }
	    [Register ("aDecodeSymGetMax", "(I)I", "GetADecodeSymGetMax_IHandler")]
	    public virtual unsafe int ADecodeSymGetMax (int p0)
	    {
		if (id_aDecodeSymGetMax_I == IntPtr.Zero)
		    id_aDecodeSymGetMax_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetMax", "(I)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.CallIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetMax_I, __args);
		else
		    return JNIEnv.CallNonvirtualIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetMax", "(I)I"), __args);
	    }
	    [Register ("aDecodeSymGetMin", "(I)I", "GetADecodeSymGetMin_IHandler")]
	    public virtual unsafe int ADecodeSymGetMin (int p0)
	    {
		if (id_aDecodeSymGetMin_I == IntPtr.Zero)
		    id_aDecodeSymGetMin_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetMin", "(I)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.CallIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetMin_I, __args);
		else
		    return JNIEnv.CallNonvirtualIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetMin", "(I)I"), __args);
	    }
	    [Register ("aDecodeSymGetMinMaxEnable", "(I)I", "GetADecodeSymGetMinMaxEnable_IHandler")]
	    public virtual unsafe int ADecodeSymGetMinMaxEnable (int p0)
	    {
		if (id_aDecodeSymGetMinMaxEnable_I == IntPtr.Zero)
		    id_aDecodeSymGetMinMaxEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetMinMaxEnable", "(I)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.CallIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetMinMaxEnable_I, __args);
		else
		    return JNIEnv.CallNonvirtualIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetMinMaxEnable", "(I)I"), __args);
	    }
	    /// <summary>
	    /// String-returning call like ADecodeSymGetLocalPropName, but with a single int argument
	    /// and descriptor (I)Ljava/lang/String;.
	    /// </summary>
	    [Register ("aDecodeSymGetName", "(I)Ljava/lang/String;", "GetADecodeSymGetName_IHandler")]
	    public virtual unsafe string ADecodeSymGetName (int p0)
	    {
		if (id_aDecodeSymGetName_I == IntPtr.Zero)
		    id_aDecodeSymGetName_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetName", "(I)Ljava/lang/String;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		// Converts and releases the local reference in the same way as ADecodeSymGetLocalPropName.
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetName_I, __args), JniHandleOwnership.TransferLocalRef);
		else
		    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetName", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
	    }
	    [Register ("aDecodeSymGetRangeMax", "(I)I", "GetADecodeSymGetRangeMax_IHandler")]
	    public virtual unsafe int ADecodeSymGetRangeMax (int p0)
	    {
		if (id_aDecodeSymGetRangeMax_I == IntPtr.Zero)
		    id_aDecodeSymGetRangeMax_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetRangeMax", "(I)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.CallIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetRangeMax_I, __args);
		else
		    return JNIEnv.CallNonvirtualIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetRangeMax", "(I)I"), __args);
	    }
	    [Register ("aDecodeSymGetRangeMin", "(I)I", "GetADecodeSymGetRangeMin_IHandler")]
	    public virtual unsafe int ADecodeSymGetRangeMin (int p0)
	    {
		if (id_aDecodeSymGetRangeMin_I == IntPtr.Zero)
		    id_aDecodeSymGetRangeMin_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetRangeMin", "(I)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.CallIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetRangeMin_I, __args);
		else
		    return JNIEnv.CallNonvirtualIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetRangeMin", "(I)I"), __args);
	    }
	    [Register ("aDecodeSymGetRedundancy", "(I)I", "GetADecodeSymGetRedundancy_IHandler")]
	    public virtual unsafe int ADecodeSymGetRedundancy (int p0)
	    {
		if (id_aDecodeSymGetRedundancy_I == IntPtr.Zero)
		    id_aDecodeSymGetRedundancy_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetRedundancy", "(I)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (((object) this).GetType () == ThresholdType)
		    return JNIEnv.CallIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, id_aDecodeSymGetRedundancy_I, __args);
		else
		    return JNIEnv.CallNonvirtualIntMethod  (((global::Android.Runtime.IJavaObject) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetRedundancy", "(I)I"), __args);
	    }
	    /// <summary>
	    /// This is the getter named in the Register attribute of ADecodeSetVibratorSuccessInterval.
	    /// The delegate it returns wraps n_ADecodeSetVibratorSuccessInterval_I, and the delegate
	    /// type used in the cast must match that method's parameter and return types.
	    /// </summary>
	    private static  Delegate GetADecodeSetVibratorSuccessInterval_IHandler ()
	    {
		// The delegate is built only on the first request and then kept in a static field, so
		// later requests return the same instance and the delegate stays reachable.
		if (cb_aDecodeSetVibratorSuccessInterval_I == null)
		    cb_aDecodeSetVibratorSuccessInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorSuccessInterval_I);
		return cb_aDecodeSetVibratorSuccessInterval_I;
	    }
	    /// <summary>
	    /// Entry point for calls coming from Java: jnienv is the calling thread's JNI environment,
	    /// and native__this is the handle of the Java object being called.
	    /// </summary>
	    private static  void n_ADecodeSetVibratorSuccessInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
	    {
		// DoNotTransfer leaves the handle owned by the caller's JNI frame, because the callback
		// only borrows it. GetObject returns the managed Proxy for that handle, and the
		// null-forgiving operator asserts that one exists.
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Going through the public virtual method means a managed override, if there is one, is
		// what answers the Java call.
		__this.ADecodeSetVibratorSuccessInterval (p0);
	    }
	    /// <summary>
	    /// Getter named in the Register attribute of ADecodeStartLaserCalibration; it is cached
	    /// like the other getters.
	    /// </summary>
	    private static  Delegate GetADecodeStartLaserCalibrationHandler ()
	    {
		// The cast picks the delegate type whose shape matches n_ADecodeStartLaserCalibration,
		// which takes only the environment and object handles.
		if (cb_aDecodeStartLaserCalibration == null)
		    cb_aDecodeStartLaserCalibration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeStartLaserCalibration);
		return cb_aDecodeStartLaserCalibration;
	    }
	    /// <summary>
	    /// Callback with no Java arguments beyond the environment and the object handle.
	    /// </summary>
	    private static  void n_ADecodeStartLaserCalibration (IntPtr jnienv, IntPtr native__this)
	    {
		// The handle is borrowed, not owned, exactly as in the other callbacks.
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ADecodeStartLaserCalibration ();
	    }
	    /// <summary>
	    /// Getter for ADecodeSwitchPower, built and cached once.
	    /// </summary>
	    private static  Delegate GetADecodeSwitchPower_IHandler ()
	    {
		if (cb_aDecodeSwitchPower_I == null)
		    cb_aDecodeSwitchPower_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSwitchPower_I);
		return cb_aDecodeSwitchPower_I;
	    }
	    /// <summary>
	    /// The int argument comes from Java and is forwarded unchanged.
	    /// </summary>
	    private static  void n_ADecodeSwitchPower_I (IntPtr jnienv, IntPtr native__this, int p0)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ADecodeSwitchPower (p0);
	    }
	    /// <summary>
	    /// Getter for ADecodeSymGetDefaultMax. It uses an int-returning delegate type because the
	    /// callback returns the result as the JNI return value.
	    /// </summary>
	    private static  Delegate GetADecodeSymGetDefaultMax_IHandler ()
	    {
		if (cb_aDecodeSymGetDefaultMax_I == null)
		    cb_aDecodeSymGetDefaultMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetDefaultMax_I);
		return cb_aDecodeSymGetDefaultMax_I;
	    }
	    /// <summary>
	    /// The int from the managed method goes straight back to Java as the native method's return
	    /// value.
	    /// </summary>
	    private static  int n_ADecodeSymGetDefaultMax_I (IntPtr jnienv, IntPtr native__this, int p0)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.ADecodeSymGetDefaultMax (p0);
		return __ret;
	    }
	    /// <summary>
	    /// Getter for ADecodeSymGetDefaultMin, cached in its own static field.
	    /// </summary>
	    private static  Delegate GetADecodeSymGetDefaultMin_IHandler ()
	    {
		if (cb_aDecodeSymGetDefaultMin_I == null)
		    cb_aDecodeSymGetDefaultMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetDefaultMin_I);
		return cb_aDecodeSymGetDefaultMin_I;
	    }
	    /// <summary>
	    /// Int result returned to Java unchanged.
	    /// </summary>
	    private static  int n_ADecodeSymGetDefaultMin_I (IntPtr jnienv, IntPtr native__this, int p0)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.ADecodeSymGetDefaultMin (p0);
		return __ret;
	    }
	    /// <summary>
	    /// Getter for ADecodeSymGetEnable.
	    /// </summary>
	    private static  Delegate GetADecodeSymGetEnable_IHandler ()
	    {
		if (cb_aDecodeSymGetEnable_I == null)
		    cb_aDecodeSymGetEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetEnable_I);
		return cb_aDecodeSymGetEnable_I;
	    }
	    /// <summary>
	    /// Int result returned to Java unchanged.
	    /// </summary>
	    private static  int n_ADecodeSymGetEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.ADecodeSymGetEnable (p0);
		return __ret;
	    }
	    private static  Delegate GetADecodeSymGetLocalPropChain_IIHandler ()
	    {
		if (cb_aDecodeSymGetLocalPropChain_II == null)
		    cb_aDecodeSymGetLocalPropChain_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_ADecodeSymGetLocalPropChain_II);
		return cb_aDecodeSymGetLocalPropChain_II;
	    }
	    /// <summary>
	    /// Both ints arrive in Java parameter order and are passed on in that same order.
	    /// </summary>
	    private static  int n_ADecodeSymGetLocalPropChain_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.ADecodeSymGetLocalPropChain (p0, p1);
		return __ret;
	    }
	    /// <summary>
	    /// Getter for ADecodeSymGetLocalPropCount.
	    /// </summary>
	    private static  Delegate GetADecodeSymGetLocalPropCount_IHandler ()
	    {
		if (cb_aDecodeSymGetLocalPropCount_I == null)
		    cb_aDecodeSymGetLocalPropCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetLocalPropCount_I);
		return cb_aDecodeSymGetLocalPropCount_I;
	    }
	    /// <summary>
	    /// Int result returned to Java unchanged.
	    /// </summary>
	    private static  int n_ADecodeSymGetLocalPropCount_I (IntPtr jnienv, IntPtr native__this, int p0)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.ADecodeSymGetLocalPropCount (p0);
		return __ret;
	    }
	    /// <summary>
	    /// Getter for ADecodeSymGetLocalPropEnable, with two int parameters.
	    /// </summary>
	    private static  Delegate GetADecodeSymGetLocalPropEnable_IIHandler ()
	    {
		if (cb_aDecodeSymGetLocalPropEnable_II == null)
		    cb_aDecodeSymGetLocalPropEnable_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_ADecodeSymGetLocalPropEnable_II);
		return cb_aDecodeSymGetLocalPropEnable_II;
	    }
	    /// <summary>
	    /// Two ints in, one int out, forwarded unchanged.
	    /// </summary>
	    private static  int n_ADecodeSymGetLocalPropEnable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.ADecodeSymGetLocalPropEnable (p0, p1);
		return __ret;
	    }
	    /// <summary>
	    /// Getter for ADecodeSymGetLocalPropName. Its delegate type returns a pointer-sized value
	    /// because the callback hands back a Java object reference, not a .NET string.
	    /// </summary>
	    private static  Delegate GetADecodeSymGetLocalPropName_IIHandler ()
	    {
		if (cb_aDecodeSymGetLocalPropName_II == null)
		    cb_aDecodeSymGetLocalPropName_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_ADecodeSymGetLocalPropName_II);
		return cb_aDecodeSymGetLocalPropName_II;
	    }
	    /// <summary>
	    /// Returns IntPtr because JNI expects a Java reference for a String result.
	    /// </summary>
	    private static  IntPtr n_ADecodeSymGetLocalPropName_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// NewString turns the .NET string from the managed method into a new Java String
		// reference, and that reference is what goes back to the Java caller.
		return JNIEnv.NewString (__this.ADecodeSymGetLocalPropName (p0, p1));
	    }
	    /// <summary>
	    /// Getter for ADecodeSymGetMax.
	    /// </summary>
	    private static  Delegate GetADecodeSymGetMax_IHandler ()
	    {
		if (cb_aDecodeSymGetMax_I == null)
		    cb_aDecodeSymGetMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMax_I);
		return cb_aDecodeSymGetMax_I;
	    }
	    /// <summary>
	    /// Int result returned to Java unchanged.
	    /// </summary>
	    private static  int n_ADecodeSymGetMax_I (IntPtr jnienv, IntPtr native__this, int p0)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.ADecodeSymGetMax (p0);
		return __ret;
	    }
	    /// <summary>
	    /// Getter for ADecodeSymGetMin.
	    /// </summary>
	    private static  Delegate GetADecodeSymGetMin_IHandler ()
	    {
		if (cb_aDecodeSymGetMin_I == null)
		    cb_aDecodeSymGetMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMin_I);
		return cb_aDecodeSymGetMin_I;
	    }
	    /// <summary>
	    /// Int result returned to Java unchanged.
	    /// </summary>
	    private static  int n_ADecodeSymGetMin_I (IntPtr jnienv, IntPtr native__this, int p0)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.ADecodeSymGetMin (p0);
		return __ret;
	    }
	    /// <summary>
	    /// Getter for ADecodeSymGetMinMaxEnable.
	    /// </summary>
	    private static  Delegate GetADecodeSymGetMinMaxEnable_IHandler ()
	    {
		if (cb_aDecodeSymGetMinMaxEnable_I == null)
		    cb_aDecodeSymGetMinMaxEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMinMaxEnable_I);
		return cb_aDecodeSymGetMinMaxEnable_I;
	    }
	    /// <summary>
	    /// Int result returned to Java unchanged.
	    /// </summary>
	    private static  int n_ADecodeSymGetMinMaxEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.ADecodeSymGetMinMaxEnable (p0);
		return __ret;
	    }
	    /// <summary>
	    /// Getter for ADecodeSymGetName; like the LocalPropName getter, its delegate returns a
	    /// reference-sized value.
	    /// </summary>
	    private static  Delegate GetADecodeSymGetName_IHandler ()
	    {
		if (cb_aDecodeSymGetName_I == null)
		    cb_aDecodeSymGetName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ADecodeSymGetName_I);
		return cb_aDecodeSymGetName_I;
	    }
	    /// <summary>
	    /// Single-int String callback. The conversion back to Java happens in the return statement
	    /// below.
	    /// </summary>
	    private static  IntPtr n_ADecodeSymGetName_I (IntPtr jnienv, IntPtr native__this, int p0)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// NewString creates the Java String from the managed result, following the same path as
		// n_ADecodeSymGetLocalPropName_II.
		return JNIEnv.NewString (__this.ADecodeSymGetName (p0));
	    }
	    /// <summary>
	    /// Getter for ADecodeSymGetRangeMax.
	    /// </summary>
	    private static  Delegate GetADecodeSymGetRangeMax_IHandler ()
	    {
		if (cb_aDecodeSymGetRangeMax_I == null)
		    cb_aDecodeSymGetRangeMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRangeMax_I);
		return cb_aDecodeSymGetRangeMax_I;
	    }
	    /// <summary>
	    /// Int result returned to Java unchanged.
	    /// </summary>
	    private static  int n_ADecodeSymGetRangeMax_I (IntPtr jnienv, IntPtr native__this, int p0)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.ADecodeSymGetRangeMax (p0);
		return __ret;
	    }
	    /// <summary>
	    /// Getter for ADecodeSymGetRangeMin.
	    /// </summary>
	    private static  Delegate GetADecodeSymGetRangeMin_IHandler ()
	    {
		if (cb_aDecodeSymGetRangeMin_I == null)
		    cb_aDecodeSymGetRangeMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRangeMin_I);
		return cb_aDecodeSymGetRangeMin_I;
	    }
	    /// <summary>
	    /// Int result returned to Java unchanged.
	    /// </summary>
	    private static  int n_ADecodeSymGetRangeMin_I (IntPtr jnienv, IntPtr native__this, int p0)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.ADecodeSymGetRangeMin (p0);
		return __ret;
	    }
	    /// <summary>
	    /// Getter for ADecodeSymGetRedundancy, the last handler in this class; its name matches the
	    /// third string in that method's Register attribute.
	    /// </summary>
	    private static  Delegate GetADecodeSymGetRedundancy_IHandler ()
	    {
		if (cb_aDecodeSymGetRedundancy_I == null)
		    cb_aDecodeSymGetRedundancy_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRedundancy_I);
		return cb_aDecodeSymGetRedundancy_I;
	    }
	    /// <summary>
	    /// Int result returned to Java unchanged, completing the round trip for
	    /// ADecodeSymGetRedundancy.
	    /// </summary>
	    private static  int n_ADecodeSymGetRedundancy_I (IntPtr jnienv, IntPtr native__this, int p0)
	    {
		Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.ADecodeSymGetRedundancy (p0);
		return __ret;
	    }
    }
}
