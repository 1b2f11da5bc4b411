/*
 * Lets a managed subclass implement a Java Binder stub and lets Java call into that managed code.
 * Managed-to-Java calls (AsBinder, OnTransact, AsInterface) look up a JNI method ID once, cache it
 * in a static field, pack the arguments into a stack JValue array and make the call.
 * Java-to-managed calls go the other way: each Register attribute names a Get…Handler method,
 * which builds and caches a delegate around the matching static n_ method. Each n_ method finds
 * the managed peer from the raw handle, converts the JNI arguments, calls the virtual or interface
 * member and converts the result back to a JNI value.
 */
using System;
using Android.Runtime;

namespace Device.Common;

public abstract partial class DeviceServiceStub : global::Android.OS.Binder, global::Device.Common.IDeviceService {
	/// <summary>
	/// Passes java_class_handle by ref so FindClass can store the lookup result there and later
	/// reads can reuse it; every method ID below is looked up against this class reference.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("device/common/IDeviceService$Stub", ref java_class_handle);
		}
	}

	/// <summary>
	/// The method wrappers below compare the runtime type with ThresholdType to choose between a
	/// virtual and a nonvirtual Java call; ThresholdClass is the class used for the nonvirtual
	/// call.
	/// </summary>
	protected override global::System.IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (DeviceServiceStub); }
	}

	/// <summary>
	/// Wraps a Java object that already exists; transfer tells the base whether this wrapper takes
	/// over the JNI reference or leaves it with the caller.
	/// </summary>
	protected DeviceServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Creates the Java side of a new managed instance; which Java class is built depends on
	/// whether the managed object is exactly this type or a subclass.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe DeviceServiceStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero Handle means a Java object is already bound to this peer, so creating a second
		// one would orphan it.
		if (Handle != IntPtr.Zero)
			return;

		// For a managed subclass, the Java class registered for GetType() is built instead of the
		// plain stub, so Java calls on the object reach the subclass's overrides.
		if (GetType () != typeof (DeviceServiceStub)) {
			// The handle is attached between Start and FinishCreateInstance, so the peer already
			// owns its Java object when the Java constructor is run.
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "()V"),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
			return;
		}

		// The constructor ID is looked up only on the first plain-stub construction and is then
		// reused from the static field.
		if (id_ctor == IntPtr.Zero)
			id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor),
				JniHandleOwnership.TransferLocalRef);

		// Completes construction of a plain stub instance using the same class and cached
		// constructor ID that created it.
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
	}

	/// <summary>
	/// The runtime calls this by the name given in AsBinder's Register attribute; the delegate is
	/// built on the first request and later calls return the same cached instance.
	/// </summary>
	static Delegate GetAsBinderHandler ()
	{
		if (cb_asBinder == null)
			cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
		return cb_asBinder;
	}

	/// <summary>
	/// Entry point from Java. DoNotTransfer is used because the reference to this belongs to the
	/// JNI caller, and the virtual AsBinder call lets a managed override supply the result.
	/// </summary>
	static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// ToLocalJniHandle turns the managed IBinder back into a local reference that Java
		// receives as the return value.
		return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
	}

#pragma warning disable 0169
	/// <summary>
	/// When the object is exactly this bound type, a normal virtual call is enough. For a subclass,
	/// the nonvirtual call on ThresholdClass reaches the Java implementation directly. Example: a
	/// subclass override calls base.AsBinder(); a virtual call would land on the Java override, go
	/// back through n_AsBinder to the managed override and loop.
	/// </summary>
	[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
	public virtual unsafe global::Android.OS.IBinder? AsBinder ()
	{
		if (id_asBinder == IntPtr.Zero)
			id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
		// Only the virtual branch uses the cached id_asBinder; the subclass branch looks up the
		// method ID on ThresholdClass on every call.
		if (GetType () == ThresholdType)
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef)!;
		else
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;")), JniHandleOwnership.TransferLocalRef)!;
	}
#pragma warning restore 0169

	/// <summary>
	/// Static call on the stub class with one argument. The result is wrapped with
	/// TransferLocalRef, so the wrapper owns the local reference the call returns, and the result
	/// may be null.
	/// </summary>
	[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Ldevice/common/IDeviceService;", "")]
	public static unsafe global::Device.Common.IDeviceService? AsInterface (global::Android.OS.IBinder? p0)
	{
		if (id_asInterface_Landroid_os_IBinder_ == IntPtr.Zero)
			id_asInterface_Landroid_os_IBinder_ = JNIEnv.GetStaticMethodID (class_ref, "asInterface", "(Landroid/os/IBinder;)Ldevice/common/IDeviceService;");
		// The argument array lives on the stack only for this call, so no heap allocation is
		// needed and nothing outlives the JNI call.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		var __rm = global::Java.Lang.Object.GetObject<global::Device.Common.IDeviceService> (JNIEnv.CallStaticObjectMethod  (class_ref, id_asInterface_Landroid_os_IBinder_, __args), JniHandleOwnership.TransferLocalRef);
		return __rm;
	}

	/// <summary>
	/// Same lazy, cached delegate pattern as the AsBinder handler, here for the four-argument
	/// onTransact callback.
	/// </summary>
	static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
	{
		if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
			cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
		return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
	}

	/// <summary>
	/// Matches Binder.onTransact: p0 is the transaction code, p1 and p2 are the request and reply
	/// Parcels, and p3 is the flags. Both Parcels are wrapped without taking ownership because Java
	/// still holds them.
	/// </summary>
	static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Android.OS.Parcel? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
		global::Android.OS.Parcel? p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
		// The ! on p1 only silences the nullable warning, so a null request Parcel reaches the
		// managed OnTransact as null; the bool result goes straight back to Java.
		bool __ret = __this.OnTransact (p0, p1!, p2, p3);
		return __ret;
	}

#pragma warning disable 0169
	/// <summary>
	/// Calls the Java onTransact with all four arguments packed in order, using the same virtual or
	/// nonvirtual choice as AsBinder. A subclass that overrides OnTransact and calls the base
	/// version therefore reaches the Java implementation.
	/// </summary>
	[global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
	public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel? p1, global::Android.OS.Parcel? p2, int p3)
	{
		if (id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == IntPtr.Zero)
			id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z");
		JValue* __args = stackalloc JValue [4];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		__args [3] = new JValue (p3);
		bool __ret;
		// The subclass branch looks up the method ID on ThresholdClass on each call instead of
		// using the cached field.
		if (GetType () == ThresholdType)
			__ret = JNIEnv.CallBooleanMethod  (Handle, id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I, __args);
		else
			__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z"), __args);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// From here on, every callback uses the same pattern: a handler that builds and caches a
	/// delegate, plus an n_ method that converts the arguments and forwards them to the
	/// IDeviceService member.
	/// </summary>
	static Delegate GetAddWifiSsidsToWhiteList_Ljava_util_List_Handler ()
	{
		if (cb_addWifiSsidsToWhiteList_Ljava_util_List_ == null)
			cb_addWifiSsidsToWhiteList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddWifiSsidsToWhiteList_Ljava_util_List_);
		return cb_addWifiSsidsToWhiteList_Ljava_util_List_;
	}

	static bool n_AddWifiSsidsToWhiteList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The Java list handle is wrapped as an IList<string> without taking over its reference;
		// the handle belongs to the Java caller.
		global::System.Collections.Generic.IList<string>? p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
		bool __ret = __this.AddWifiSsidsToWhiteList (p0!);
		return __ret;
	}

	static Delegate GetAdjustStreamVolume_IIIHandler ()
	{
		if (cb_adjustStreamVolume_III == null)
			cb_adjustStreamVolume_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_AdjustStreamVolume_III);
		return cb_adjustStreamVolume_III;
	}

	/// <summary>
	/// All three arguments are JNI ints, so they are passed through with no conversion.
	/// </summary>
	static void n_AdjustStreamVolume_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.AdjustStreamVolume (p0, p1, p2);
	}

	static Delegate GetAreAllRotationsAllowedHandler ()
	{
		if (cb_areAllRotationsAllowed == null)
			cb_areAllRotationsAllowed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_AreAllRotationsAllowed);
		return cb_areAllRotationsAllowed;
	}

	/// <summary>
	/// With no arguments, the only conversion is the bool result returned to Java.
	/// </summary>
	static bool n_AreAllRotationsAllowed (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.AreAllRotationsAllowed ();
		return __ret;
	}

	static Delegate GetClearWifiSsidsFromWhiteListHandler ()
	{
		if (cb_clearWifiSsidsFromWhiteList == null)
			cb_clearWifiSsidsFromWhiteList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ClearWifiSsidsFromWhiteList);
		return cb_clearWifiSsidsFromWhiteList;
	}

	/// <summary>
	/// Same shape as the previous callback: no arguments and a bool result.
	/// </summary>
	static bool n_ClearWifiSsidsFromWhiteList (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.ClearWifiSsidsFromWhiteList ();
		return __ret;
	}

	static Delegate GetDeletePackage_Ljava_lang_String_IHandler ()
	{
		if (cb_deletePackage_Ljava_lang_String_I == null)
			cb_deletePackage_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_DeletePackage_Ljava_lang_String_I);
		return cb_deletePackage_Ljava_lang_String_I;
	}

	/// <summary>
	/// GetString turns the Java string handle into a managed string; p0 is declared nullable, and
	/// the ! only silences the compiler, so DeletePackage must handle a null package string.
	/// </summary>
	static void n_DeletePackage_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.DeletePackage (p0!, p1);
	}

	static Delegate GetGet24GHzChannelListHandler ()
	{
		if (cb_get24GHzChannelList == null)
			cb_get24GHzChannelList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get24GHzChannelList);
		return cb_get24GHzChannelList;
	}

	/// <summary>
	/// NewArray builds a new Java array from the managed result, and that array's handle is what
	/// Java receives.
	/// </summary>
	static IntPtr n_Get24GHzChannelList (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var __ret = JNIEnv.NewArray (__this.Get24GHzChannelList ());
		return __ret;
	}

	static Delegate GetGet5GHzChannelListHandler ()
	{
		if (cb_get5GHzChannelList == null)
			cb_get5GHzChannelList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get5GHzChannelList);
		return cb_get5GHzChannelList;
	}

	/// <summary>
	/// Same as the 2.4 GHz version; only the forwarded member differs.
	/// </summary>
	static IntPtr n_Get5GHzChannelList (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var __ret = JNIEnv.NewArray (__this.Get5GHzChannelList ());
		return __ret;
	}

	static Delegate GetGetCameraFirmwareVersion_Ljava_lang_String_Handler ()
	{
		if (cb_getCameraFirmwareVersion_Ljava_lang_String_ == null)
			cb_getCameraFirmwareVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCameraFirmwareVersion_Ljava_lang_String_);
		return cb_getCameraFirmwareVersion_Ljava_lang_String_;
	}

	/// <summary>
	/// A string is converted on the way in and on the way out: GetString reads the argument, and
	/// NewString creates the Java string that is returned.
	/// </summary>
	static IntPtr n_GetCameraFirmwareVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		var __ret = JNIEnv.NewString (__this.GetCameraFirmwareVersion (p0!));
		return __ret;
	}

	static Delegate GetGetCustomerMfgDataHandler ()
	{
		if (cb_getCustomerMfgData == null)
			cb_getCustomerMfgData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomerMfgData);
		return cb_getCustomerMfgData;
	}

	/// <summary>
	/// The managed array result is converted with NewArray, as in the channel list getters.
	/// </summary>
	static IntPtr n_GetCustomerMfgData (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var __ret = JNIEnv.NewArray (__this.GetCustomerMfgData ());
		return __ret;
	}

	static Delegate GetGetEnabledOtherSounds_IHandler ()
	{
		if (cb_getEnabledOtherSounds_I == null)
			cb_getEnabledOtherSounds_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetEnabledOtherSounds_I);
		return cb_getEnabledOtherSounds_I;
	}

	/// <summary>
	/// An int argument and an int result, both passed through unchanged.
	/// </summary>
	static int n_GetEnabledOtherSounds_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.GetEnabledOtherSounds (p0);
		return __ret;
	}

	static Delegate GetGetLastAudibleStreamVolume_IHandler ()
	{
		if (cb_getLastAudibleStreamVolume_I == null)
			cb_getLastAudibleStreamVolume_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetLastAudibleStreamVolume_I);
		return cb_getLastAudibleStreamVolume_I;
	}

	/// <summary>
	/// Same int-to-int shape as GetEnabledOtherSounds.
	/// </summary>
	static int n_GetLastAudibleStreamVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.GetLastAudibleStreamVolume (p0);
		return __ret;
	}

	static Delegate GetGetModuleName_IHandler ()
	{
		if (cb_getModuleName_I == null)
			cb_getModuleName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetModuleName_I);
		return cb_getModuleName_I;
	}

	/// <summary>
	/// int argument, string result; NewString creates the Java string returned to the caller.
	/// </summary>
	static IntPtr n_GetModuleName_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var __ret = JNIEnv.NewString (__this.GetModuleName (p0));
		return __ret;
	}

	static Delegate GetGetRfidSamInfo_IHandler ()
	{
		if (cb_getRfidSamInfo_I == null)
			cb_getRfidSamInfo_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetRfidSamInfo_I);
		return cb_getRfidSamInfo_I;
	}

	/// <summary>
	/// Same int-to-string conversion as GetModuleName.
	/// </summary>
	static IntPtr n_GetRfidSamInfo_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var __ret = JNIEnv.NewString (__this.GetRfidSamInfo (p0));
		return __ret;
	}

	static Delegate GetGetScannerClass_IHandler ()
	{
		if (cb_getScannerClass_I == null)
			cb_getScannerClass_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetScannerClass_I);
		return cb_getScannerClass_I;
	}

	/// <summary>
	/// int argument, int result.
	/// </summary>
	static int n_GetScannerClass_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.GetScannerClass (p0);
		return __ret;
	}

	static Delegate GetGetScannerClassName_IHandler ()
	{
		if (cb_getScannerClassName_I == null)
			cb_getScannerClassName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetScannerClassName_I);
		return cb_getScannerClassName_I;
	}

	/// <summary>
	/// int argument, string result.
	/// </summary>
	static IntPtr n_GetScannerClassName_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var __ret = JNIEnv.NewString (__this.GetScannerClassName (p0));
		return __ret;
	}

	static Delegate GetGetScannerName_IHandler ()
	{
		if (cb_getScannerName_I == null)
			cb_getScannerName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetScannerName_I);
		return cb_getScannerName_I;
	}

	/// <summary>
	/// int argument, string result.
	/// </summary>
	static IntPtr n_GetScannerName_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var __ret = JNIEnv.NewString (__this.GetScannerName (p0));
		return __ret;
	}

	static Delegate GetGetStreamMaxVolume_IHandler ()
	{
		if (cb_getStreamMaxVolume_I == null)
			cb_getStreamMaxVolume_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetStreamMaxVolume_I);
		return cb_getStreamMaxVolume_I;
	}

	/// <summary>
	/// int argument, int result.
	/// </summary>
	static int n_GetStreamMaxVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.GetStreamMaxVolume (p0);
		return __ret;
	}

	static Delegate GetGetStreamVolume_IHandler ()
	{
		if (cb_getStreamVolume_I == null)
			cb_getStreamVolume_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetStreamVolume_I);
		return cb_getStreamVolume_I;
	}

	/// <summary>
	/// int argument, int result.
	/// </summary>
	static int n_GetStreamVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.GetStreamVolume (p0);
		return __ret;
	}

	static Delegate GetHasUserRestriction_Ljava_lang_String_Handler ()
	{
		if (cb_hasUserRestriction_Ljava_lang_String_ == null)
			cb_hasUserRestriction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasUserRestriction_Ljava_lang_String_);
		return cb_hasUserRestriction_Ljava_lang_String_;
	}

	/// <summary>
	/// A string argument that may be null; the bool result goes back unchanged.
	/// </summary>
	static bool n_HasUserRestriction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		bool __ret = __this.HasUserRestriction (p0!);
		return __ret;
	}

	static Delegate GetIsApplicationHidden_Ljava_lang_String_Handler ()
	{
		if (cb_isApplicationHidden_Ljava_lang_String_ == null)
			cb_isApplicationHidden_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsApplicationHidden_Ljava_lang_String_);
		return cb_isApplicationHidden_Ljava_lang_String_;
	}

	/// <summary>
	/// Same string-to-bool shape as HasUserRestriction.
	/// </summary>
	static bool n_IsApplicationHidden_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		bool __ret = __this.IsApplicationHidden (p0!);
		return __ret;
	}

	static Delegate GetIsStreamAffectedByRingerMode_IHandler ()
	{
		if (cb_isStreamAffectedByRingerMode_I == null)
			cb_isStreamAffectedByRingerMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsStreamAffectedByRingerMode_I);
		return cb_isStreamAffectedByRingerMode_I;
	}

	/// <summary>
	/// int argument, bool result.
	/// </summary>
	static bool n_IsStreamAffectedByRingerMode_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.IsStreamAffectedByRingerMode (p0);
		return __ret;
	}

	static Delegate GetIsStreamMute_IHandler ()
	{
		if (cb_isStreamMute_I == null)
			cb_isStreamMute_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsStreamMute_I);
		return cb_isStreamMute_I;
	}

	/// <summary>
	/// int argument, bool result.
	/// </summary>
	static bool n_IsStreamMute_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.IsStreamMute (p0);
		return __ret;
	}

	static Delegate GetIsUninstallBlocked_Ljava_lang_String_Handler ()
	{
		if (cb_isUninstallBlocked_Ljava_lang_String_ == null)
			cb_isUninstallBlocked_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsUninstallBlocked_Ljava_lang_String_);
		return cb_isUninstallBlocked_Ljava_lang_String_;
	}

	/// <summary>
	/// string argument, bool result, with the same null rule as the other string callbacks.
	/// </summary>
	static bool n_IsUninstallBlocked_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		bool __ret = __this.IsUninstallBlocked (p0!);
		return __ret;
	}

	static Delegate GetLockNow_ZHandler ()
	{
		if (cb_lockNow_Z == null)
			cb_lockNow_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_LockNow_Z);
		return cb_lockNow_Z;
	}

	/// <summary>
	/// The JNI boolean is already a bool here and is passed straight through; LockNow returns
	/// nothing.
	/// </summary>
	static void n_LockNow_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.LockNow (p0);
	}

	static Delegate GetReboot_ZLjava_lang_String_ZHandler ()
	{
		if (cb_reboot_ZLjava_lang_String_Z == null)
			cb_reboot_ZLjava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLZ_V) n_Reboot_ZLjava_lang_String_Z);
		return cb_reboot_ZLjava_lang_String_Z;
	}

	/// <summary>
	/// Only the middle string needs converting; the two booleans around it pass through unchanged.
	/// </summary>
	static void n_Reboot_ZLjava_lang_String_Z (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, bool p2)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.Reboot (p0, p1!, p2);
	}

	static Delegate GetRemoveWifiSsidsFromWhiteList_Ljava_util_List_Handler ()
	{
		if (cb_removeWifiSsidsFromWhiteList_Ljava_util_List_ == null)
			cb_removeWifiSsidsFromWhiteList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveWifiSsidsFromWhiteList_Ljava_util_List_);
		return cb_removeWifiSsidsFromWhiteList_Ljava_util_List_;
	}

	/// <summary>
	/// The list is wrapped the same way as in AddWifiSsidsToWhiteList.
	/// </summary>
	static bool n_RemoveWifiSsidsFromWhiteList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::System.Collections.Generic.IList<string>? p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
		bool __ret = __this.RemoveWifiSsidsFromWhiteList (p0!);
		return __ret;
	}

	static Delegate GetSaveWifiConfig_Landroid_net_wifi_WifiConfiguration_Handler ()
	{
		if (cb_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_ == null)
			cb_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SaveWifiConfig_Landroid_net_wifi_WifiConfiguration_);
		return cb_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_;
	}

	static void n_SaveWifiConfig_Landroid_net_wifi_WifiConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The Java WifiConfiguration is wrapped without taking ownership; a null handle reaches
		// SaveWifiConfig as null.
		global::Android.Net.Wifi.WifiConfiguration? p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Wifi.WifiConfiguration> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SaveWifiConfig (p0!);
	}

	static Delegate GetSet24GHzChannelList_arrayIHandler ()
	{
		if (cb_set24GHzChannelList_arrayI == null)
			cb_set24GHzChannelList_arrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Set24GHzChannelList_arrayI);
		return cb_set24GHzChannelList_arrayI;
	}

	/// <summary>
	/// GetArray copies the Java int array into a new managed array. After the call, CopyArray
	/// writes the managed contents back, so changes made by Set24GHzChannelList show up in the
	/// caller's Java array. Example: with [1, 6, 11] passed in, if the method sets element 2 to 13,
	/// the caller sees [1, 6, 13].
	/// </summary>
	static bool n_Set24GHzChannelList_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int[]? p0 = (int[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
		bool __ret = __this.Set24GHzChannelList (p0!);
		// The copy-back is skipped when the converted array is null, which is the case when Java
		// passed no array.
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		return __ret;
	}

	static Delegate GetSet5GHzChannelList_arrayIHandler ()
	{
		if (cb_set5GHzChannelList_arrayI == null)
			cb_set5GHzChannelList_arrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Set5GHzChannelList_arrayI);
		return cb_set5GHzChannelList_arrayI;
	}

	/// <summary>
	/// Same copy-in, call, copy-back sequence as the 2.4 GHz setter, for the 5 GHz list.
	/// </summary>
	static bool n_Set5GHzChannelList_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int[]? p0 = (int[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
		bool __ret = __this.Set5GHzChannelList (p0!);
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		return __ret;
	}

	static Delegate GetSetApplicationEnabledSetting_Ljava_lang_String_IHandler ()
	{
		if (cb_setApplicationEnabledSetting_Ljava_lang_String_I == null)
			cb_setApplicationEnabledSetting_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetApplicationEnabledSetting_Ljava_lang_String_I);
		return cb_setApplicationEnabledSetting_Ljava_lang_String_I;
	}

	/// <summary>
	/// Last callback: it converts the package string and passes the int unchanged;
	/// SetApplicationEnabledSetting returns nothing.
	/// </summary>
	static void n_SetApplicationEnabledSetting_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Device.Common.DeviceServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetApplicationEnabledSetting (p0!, p1);
	}
}
