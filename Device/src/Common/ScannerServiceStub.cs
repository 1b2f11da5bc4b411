/*
 * Binds a managed abstract class to the Java class device/common/IScannerService$Stub, so C# code
 * can subclass it as an Android Binder that serves IScannerService. Calls run in both directions.
 * AsBinder, AsInterface and OnTransact look up JNI method IDs, cache them, and invoke the Java
 * side. Each static n_ method is an entry point that Java calls: it finds the managed peer of the
 * Java object and forwards to the matching instance method. Each Get...Handler builds the delegate
 * for its n_ method on the first request and keeps it in a static field, so the class reference,
 * method IDs and delegates are shared by all instances.
 */
using System;
using Android.Runtime;

namespace Device.Common {
	[Register ("device/common/IScannerService$Stub", DoNotGenerateAcw=true)]
	public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService
	{
		/// <summary>
		/// Resolves the Java class through JNIEnv.FindClass, which stores the handle in
		/// java_class_handle and reuses it on later calls. Every method ID lookup in this class
		/// starts from this reference, so it must resolve before any call reaches Java.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("device/common/IScannerService$Stub", ref java_class_handle);
			}
		}
		/// <summary>
		/// ThresholdClass and ThresholdType mark where the Java type ends and managed subclasses
		/// begin. AsBinder and OnTransact compare GetType() with ThresholdType to choose between a
		/// virtual and a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScannerServiceStub); }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object. transfer says whether this wrapper
		/// takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected ScannerServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Exposes this constructor to Java under the JNI signature ()V, which takes no arguments
		/// and returns void.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public ScannerServiceStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java object was created first and this managed peer
			// is being attached to it. Returning here stops a second Java instance from being
			// made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created from the subclass's own
				// Java type, found from GetType(), so that Java calls reach the subclass
				// overrides. SetHandle takes ownership of the local reference that
				// StartCreateInstance returns.
				if (GetType () != typeof (ScannerServiceStub)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[]{}),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the ()V constructor on the object that
					// StartCreateInstance allocated, so the two calls must stay in this order.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is looked up once and kept in id_ctor for later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue[]{}),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate that Java invokes for asBinder. It stays null until
		/// GetAsBinderHandler first runs and is reused after that.
		/// </summary>
		static Delegate? cb_asBinder;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on AsBinder. The runtime reaches it by
		/// that name when it registers native methods for a subclass, not through a direct call.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Entry point for Java's asBinder. It looks up the managed peer of native__this without
		/// taking over the caller's reference, then calls the virtual AsBinder so that an override
		/// runs. The result goes back to Java as a new local JNI handle.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to Java's asBinder with signature ()Landroid/os/IBinder;. The third Register
		/// argument names the handler that lets subclasses override it.
		/// </summary>
		[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder? AsBinder ()
		{
			// The method ID is fetched on the first call and cached in id_asBinder.
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			try {

				// When the runtime type is the bound type itself, the call uses normal virtual
				// dispatch. Otherwise this is a managed subclass whose Java side would route
				// asBinder back into managed code. The Java base implementation on ThresholdClass
				// is therefore called non-virtually, which prevents endless calls back and forth.
				// TransferLocalRef hands the returned local reference to the new wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Static wrapper over Java's asInterface, which turns an IBinder into an IScannerService.
		/// Its method ID is cached in its own static field after the first lookup.
		/// </summary>
		[Register ("asInterface", "(Landroid/os/IBinder;)Ldevice/common/IScannerService;", "")]
		public static unsafe global::Device.Common.IScannerService? AsInterface (global::Android.OS.IBinder? p0)
		{
			if (id_asInterface_Landroid_os_IBinder_ == IntPtr.Zero)
				id_asInterface_Landroid_os_IBinder_ = JNIEnv.GetStaticMethodID (class_ref, "asInterface", "(Landroid/os/IBinder;)Ldevice/common/IScannerService;");
			try {
				// One JValue slot on the stack carries the binder argument as its JNI handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Java returns a local reference, and GetObject wraps it as IScannerService and
				// takes ownership of it.
				var __rm = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (JNIEnv.CallStaticObjectMethod  (class_ref, id_asInterface_Landroid_os_IBinder_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for onTransact. It is filled on the first request and reused for every
		/// later transaction.
		/// </summary>
		static Delegate? cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Entry point for Java's onTransact. Both Parcel references stay owned by the Java caller
		/// (DoNotTransfer), and the bool from the virtual OnTransact goes back unchanged. The !
		/// operators assume Java passes non-null parcels.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.OnTransact (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Matches Android's Binder.onTransact(code, data, reply, flags): p0 is the transaction
		/// code, p1 the incoming data parcel, p2 the reply parcel and p3 the flags.
		/// </summary>
		[Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel? p1, global::Android.OS.Parcel? p2, int p3)
		{
			if (id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z");
			try {
				// Four stack slots hold the arguments in the order of the JNI signature (int,
				// Parcel, Parcel, int). The slot order must match that signature.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				bool __rm;
				// Follows the same dispatch rule as AsBinder. On the non-virtual path, the method
				// ID on ThresholdClass is looked up on every call instead of coming from the
				// cached field.
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod (Handle, id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z"), __args);
				return __rm;
			} finally {
				// Keeps both parcel wrappers reachable until the Java call has returned, so their
				// handles cannot be released while Java still reads them.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// This field and each later cb_ field follow the same pattern: a nullable static delegate,
		/// filled on the first request by its Get...Handler and returned unchanged from then on.
		/// </summary>
		static Delegate? cb_aDecodeAPIDeinit;
#pragma warning disable 0169
		/// <summary>
		/// The cast to the marshal delegate type fixes the native signature that Java sees for this
		/// entry point. A mismatch with the Java method would break the call.
		/// </summary>
		static Delegate GetADecodeAPIDeinitHandler ()
		{
			if (cb_aDecodeAPIDeinit == null)
				cb_aDecodeAPIDeinit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeAPIDeinit);
			return cb_aDecodeAPIDeinit;
		}

		/// <summary>
		/// Void entry point. It resolves the peer and calls ADecodeAPIDeinit, and there is no
		/// result to convert back to Java.
		/// </summary>
		static void n_ADecodeAPIDeinit (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeAPIDeinit ();
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeAPIGetVersion;
#pragma warning disable 0169
		static Delegate GetADecodeAPIGetVersionHandler ()
		{
			if (cb_aDecodeAPIGetVersion == null)
				cb_aDecodeAPIGetVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeAPIGetVersion);
			return cb_aDecodeAPIGetVersion;
		}

		/// <summary>
		/// An int result passes to Java as it is, with no conversion or range check.
		/// </summary>
		static int n_ADecodeAPIGetVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeAPIGetVersion ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeAPIInit;
#pragma warning disable 0169
		static Delegate GetADecodeAPIInitHandler ()
		{
			if (cb_aDecodeAPIInit == null)
				cb_aDecodeAPIInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeAPIInit);
			return cb_aDecodeAPIInit;
		}

		/// <summary>
		/// Same void shape as the deinit entry point, forwarding to ADecodeAPIInit on the resolved
		/// peer.
		/// </summary>
		static void n_ADecodeAPIInit (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeAPIInit ();
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeAddAction_Ldevice_common_ActionConfig_I;
#pragma warning disable 0169
		static Delegate GetADecodeAddAction_Ldevice_common_ActionConfig_IHandler ()
		{
			if (cb_aDecodeAddAction_Ldevice_common_ActionConfig_I == null)
				cb_aDecodeAddAction_Ldevice_common_ActionConfig_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ADecodeAddAction_Ldevice_common_ActionConfig_I);
			return cb_aDecodeAddAction_Ldevice_common_ActionConfig_I;
		}

		/// <summary>
		/// The ActionConfig argument is wrapped with DoNotTransfer, so the Java caller keeps its
		/// reference. The int p1 passes through unchanged.
		/// </summary>
		static void n_ADecodeAddAction_Ldevice_common_ActionConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ActionConfig> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeAddAction (p0, p1);
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeAddStyle_Ldevice_common_StyleConfig_;
#pragma warning disable 0169
		static Delegate GetADecodeAddStyle_Ldevice_common_StyleConfig_Handler ()
		{
			if (cb_aDecodeAddStyle_Ldevice_common_StyleConfig_ == null)
				cb_aDecodeAddStyle_Ldevice_common_StyleConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeAddStyle_Ldevice_common_StyleConfig_);
			return cb_aDecodeAddStyle_Ldevice_common_StyleConfig_;
		}

		/// <summary>
		/// Wraps the StyleConfig reference without taking it over and hands the wrapper to
		/// ADecodeAddStyle.
		/// </summary>
		static void n_ADecodeAddStyle_Ldevice_common_StyleConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.StyleConfig> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeAddStyle (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeCloseBeepFile;
#pragma warning disable 0169
		static Delegate GetADecodeCloseBeepFileHandler ()
		{
			if (cb_aDecodeCloseBeepFile == null)
				cb_aDecodeCloseBeepFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeCloseBeepFile);
			return cb_aDecodeCloseBeepFile;
		}

		/// <summary>
		/// No arguments and no result, so the only work is resolving the peer and calling
		/// ADecodeCloseBeepFile.
		/// </summary>
		static void n_ADecodeCloseBeepFile (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeCloseBeepFile ();
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeDeleteAction_II;
#pragma warning disable 0169
		static Delegate GetADecodeDeleteAction_IIHandler ()
		{
			if (cb_aDecodeDeleteAction_II == null)
				cb_aDecodeDeleteAction_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeDeleteAction_II);
			return cb_aDecodeDeleteAction_II;
		}

		/// <summary>
		/// Both ints reach ADecodeDeleteAction in the order Java passed them.
		/// </summary>
		static void n_ADecodeDeleteAction_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeDeleteAction (p0, p1);
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeDeleteStyle_I;
#pragma warning disable 0169
		static Delegate GetADecodeDeleteStyle_IHandler ()
		{
			if (cb_aDecodeDeleteStyle_I == null)
				cb_aDecodeDeleteStyle_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeDeleteStyle_I);
			return cb_aDecodeDeleteStyle_I;
		}

		/// <summary>
		/// A single int argument is forwarded unchanged to ADecodeDeleteStyle.
		/// </summary>
		static void n_ADecodeDeleteStyle_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeDeleteStyle (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeEndLaserCalibration;
#pragma warning disable 0169
		static Delegate GetADecodeEndLaserCalibrationHandler ()
		{
			if (cb_aDecodeEndLaserCalibration == null)
				cb_aDecodeEndLaserCalibration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeEndLaserCalibration);
			return cb_aDecodeEndLaserCalibration;
		}

		/// <summary>
		/// Same no-argument void pattern, forwarding to ADecodeEndLaserCalibration.
		/// </summary>
		static void n_ADecodeEndLaserCalibration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeEndLaserCalibration ();
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeForceChangeScanner_I;
#pragma warning disable 0169
		static Delegate GetADecodeForceChangeScanner_IHandler ()
		{
			if (cb_aDecodeForceChangeScanner_I == null)
				cb_aDecodeForceChangeScanner_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ADecodeForceChangeScanner_I);
			return cb_aDecodeForceChangeScanner_I;
		}

		/// <summary>
		/// Takes one int and returns the bool from ADecodeForceChangeScanner directly as the JNI
		/// boolean result.
		/// </summary>
		static bool n_ADecodeForceChangeScanner_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ADecodeForceChangeScanner (p0);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGet1DQuietZoneLevel;
#pragma warning disable 0169
		static Delegate GetADecodeGet1DQuietZoneLevelHandler ()
		{
			if (cb_aDecodeGet1DQuietZoneLevel == null)
				cb_aDecodeGet1DQuietZoneLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGet1DQuietZoneLevel);
			return cb_aDecodeGet1DQuietZoneLevel;
		}

		/// <summary>
		/// Another int getter whose value is returned to Java exactly as ADecodeGet1DQuietZoneLevel
		/// produced it.
		/// </summary>
		static int n_ADecodeGet1DQuietZoneLevel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeGet1DQuietZoneLevel ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetAPIVersion;
#pragma warning disable 0169
		static Delegate GetADecodeGetAPIVersionHandler ()
		{
			if (cb_aDecodeGetAPIVersion == null)
				cb_aDecodeGetAPIVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetAPIVersion);
			return cb_aDecodeGetAPIVersion;
		}

		/// <summary>
		/// A string result is turned into a new Java string by JNIEnv.NewString, and that local
		/// reference is what Java receives as the return value.
		/// </summary>
		static IntPtr n_ADecodeGetAPIVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.ADecodeGetAPIVersion ();
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetAction_Ldevice_common_ActionConfig_II;
#pragma warning disable 0169
		static Delegate GetADecodeGetAction_Ldevice_common_ActionConfig_IIHandler ()
		{
			if (cb_aDecodeGetAction_Ldevice_common_ActionConfig_II == null)
				cb_aDecodeGetAction_Ldevice_common_ActionConfig_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_ADecodeGetAction_Ldevice_common_ActionConfig_II);
			return cb_aDecodeGetAction_Ldevice_common_ActionConfig_II;
		}

		/// <summary>
		/// Returns nothing to Java. The ActionConfig wrapper p0 refers to the caller's own Java
		/// object, and the two ints follow it in signature order.
		/// </summary>
		static void n_ADecodeGetAction_Ldevice_common_ActionConfig_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ActionConfig> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeGetAction (p0, p1, p2);
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetActionName_I;
#pragma warning disable 0169
		static Delegate GetADecodeGetActionName_IHandler ()
		{
			if (cb_aDecodeGetActionName_I == null)
				cb_aDecodeGetActionName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ADecodeGetActionName_I);
			return cb_aDecodeGetActionName_I;
		}

		/// <summary>
		/// Takes an int from Java and converts the string from ADecodeGetActionName into a Java
		/// string before returning it.
		/// </summary>
		static IntPtr n_ADecodeGetActionName_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.ADecodeGetActionName (p0);
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetAdaptiveScanningMode;
#pragma warning disable 0169
		static Delegate GetADecodeGetAdaptiveScanningModeHandler ()
		{
			if (cb_aDecodeGetAdaptiveScanningMode == null)
				cb_aDecodeGetAdaptiveScanningMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAdaptiveScanningMode);
			return cb_aDecodeGetAdaptiveScanningMode;
		}

		/// <summary>
		/// Each int getter from here on has the same shape: resolve the peer, call the instance
		/// method, and return the int unchanged.
		/// </summary>
		static int n_ADecodeGetAdaptiveScanningMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeGetAdaptiveScanningMode ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetAimOn;
#pragma warning disable 0169
		static Delegate GetADecodeGetAimOnHandler ()
		{
			if (cb_aDecodeGetAimOn == null)
				cb_aDecodeGetAimOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimOn);
			return cb_aDecodeGetAimOn;
		}

		static int n_ADecodeGetAimOn (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeGetAimOn ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetAimerEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetAimerEnableHandler ()
		{
			if (cb_aDecodeGetAimerEnable == null)
				cb_aDecodeGetAimerEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimerEnable);
			return cb_aDecodeGetAimerEnable;
		}

		static int n_ADecodeGetAimerEnable (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeGetAimerEnable ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetAimerTimeOut;
#pragma warning disable 0169
		static Delegate GetADecodeGetAimerTimeOutHandler ()
		{
			if (cb_aDecodeGetAimerTimeOut == null)
				cb_aDecodeGetAimerTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimerTimeOut);
			return cb_aDecodeGetAimerTimeOut;
		}

		static int n_ADecodeGetAimerTimeOut (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeGetAimerTimeOut ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetBeepEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetBeepEnableHandler ()
		{
			if (cb_aDecodeGetBeepEnable == null)
				cb_aDecodeGetBeepEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetBeepEnable);
			return cb_aDecodeGetBeepEnable;
		}

		static int n_ADecodeGetBeepEnable (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeGetBeepEnable ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetBeepFailFile;
#pragma warning disable 0169
		static Delegate GetADecodeGetBeepFailFileHandler ()
		{
			if (cb_aDecodeGetBeepFailFile == null)
				cb_aDecodeGetBeepFailFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetBeepFailFile);
			return cb_aDecodeGetBeepFailFile;
		}

		/// <summary>
		/// Like the API version getter, this one returns a string, so it goes through
		/// JNIEnv.NewString rather than being passed back directly.
		/// </summary>
		static IntPtr n_ADecodeGetBeepFailFile (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.ADecodeGetBeepFailFile ();
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetBeepSuccessFile;
#pragma warning disable 0169
		static Delegate GetADecodeGetBeepSuccessFileHandler ()
		{
			if (cb_aDecodeGetBeepSuccessFile == null)
				cb_aDecodeGetBeepSuccessFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetBeepSuccessFile);
			return cb_aDecodeGetBeepSuccessFile;
		}

		/// <summary>
		/// Converts the success-file string the same way as the fail-file getter above.
		/// </summary>
		static IntPtr n_ADecodeGetBeepSuccessFile (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.ADecodeGetBeepSuccessFile ();
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetBidirectionalMode;
#pragma warning disable 0169
		static Delegate GetADecodeGetBidirectionalModeHandler ()
		{
			if (cb_aDecodeGetBidirectionalMode == null)
				cb_aDecodeGetBidirectionalMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetBidirectionalMode);
			return cb_aDecodeGetBidirectionalMode;
		}

		static int n_ADecodeGetBidirectionalMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeGetBidirectionalMode ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetCameraBusy;
#pragma warning disable 0169
		static Delegate GetADecodeGetCameraBusyHandler ()
		{
			if (cb_aDecodeGetCameraBusy == null)
				cb_aDecodeGetCameraBusy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeGetCameraBusy);
			return cb_aDecodeGetCameraBusy;
		}

		/// <summary>
		/// Returns a bool, so the delegate type differs from the int getters even though the body
		/// has the same shape.
		/// </summary>
		static bool n_ADecodeGetCameraBusy (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ADecodeGetCameraBusy ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetCenterWindowEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetCenterWindowEnableHandler ()
		{
			if (cb_aDecodeGetCenterWindowEnable == null)
				cb_aDecodeGetCenterWindowEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetCenterWindowEnable);
			return cb_aDecodeGetCenterWindowEnable;
		}

		static int n_ADecodeGetCenterWindowEnable (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeGetCenterWindowEnable ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetCenterWindowTolerance;
#pragma warning disable 0169
		static Delegate GetADecodeGetCenterWindowToleranceHandler ()
		{
			if (cb_aDecodeGetCenterWindowTolerance == null)
				cb_aDecodeGetCenterWindowTolerance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetCenterWindowTolerance);
			return cb_aDecodeGetCenterWindowTolerance;
		}

		static int n_ADecodeGetCenterWindowTolerance (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeGetCenterWindowTolerance ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetCharset;
#pragma warning disable 0169
		static Delegate GetADecodeGetCharsetHandler ()
		{
			if (cb_aDecodeGetCharset == null)
				cb_aDecodeGetCharset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetCharset);
			return cb_aDecodeGetCharset;
		}

		/// <summary>
		/// A string result is again copied into a new Java string before it is returned.
		/// </summary>
		static IntPtr n_ADecodeGetCharset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.ADecodeGetCharset ();
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetClockMode24Mhz;
#pragma warning disable 0169
		static Delegate GetADecodeGetClockMode24MhzHandler ()
		{
			if (cb_aDecodeGetClockMode24Mhz == null)
				cb_aDecodeGetClockMode24Mhz = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetClockMode24Mhz);
			return cb_aDecodeGetClockMode24Mhz;
		}

		static int n_ADecodeGetClockMode24Mhz (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeGetClockMode24Mhz ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetCondition_Ldevice_common_ConditionConfig_I;
#pragma warning disable 0169
		static Delegate GetADecodeGetCondition_Ldevice_common_ConditionConfig_IHandler ()
		{
			if (cb_aDecodeGetCondition_Ldevice_common_ConditionConfig_I == null)
				cb_aDecodeGetCondition_Ldevice_common_ConditionConfig_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ADecodeGetCondition_Ldevice_common_ConditionConfig_I);
			return cb_aDecodeGetCondition_Ldevice_common_ConditionConfig_I;
		}

		/// <summary>
		/// The ConditionConfig reference stays owned by the caller, and the int p1 follows it in
		/// signature order. Nothing is returned.
		/// </summary>
		static void n_ADecodeGetCondition_Ldevice_common_ConditionConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ConditionConfig> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeGetCondition (p0, p1);
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;
#pragma warning disable 0169
		static Delegate GetADecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_Handler ()
		{
			if (cb_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ == null)
				cb_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_);
			return cb_aDecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_;
		}

		/// <summary>
		/// Wraps the CustomIntentConfig reference without taking ownership and passes it to
		/// ADecodeGetCustomIntentConfig. There is no result to convert.
		/// </summary>
		static void n_ADecodeGetCustomIntentConfig_Ldevice_common_CustomIntentConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.CustomIntentConfig> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeGetCustomIntentConfig (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetDecodeDelay;
#pragma warning disable 0169
		static Delegate GetADecodeGetDecodeDelayHandler ()
		{
			if (cb_aDecodeGetDecodeDelay == null)
				cb_aDecodeGetDecodeDelay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeDelay);
			return cb_aDecodeGetDecodeDelay;
		}

		/// <summary>
		/// An int getter that returns ADecodeGetDecodeDelay's value without conversion.
		/// </summary>
		static int n_ADecodeGetDecodeDelay (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeGetDecodeDelay ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetDecodeEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetDecodeEnableHandler ()
		{
			if (cb_aDecodeGetDecodeEnable == null)
				cb_aDecodeGetDecodeEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeEnable);
			return cb_aDecodeGetDecodeEnable;
		}

		static int n_ADecodeGetDecodeEnable (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeGetDecodeEnable ();
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_aDecodeGetDecodeMode;
#pragma warning disable 0169
		static Delegate GetADecodeGetDecodeModeHandler ()
		{
			if (cb_aDecodeGetDecodeMode == null)
				cb_aDecodeGetDecodeMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeMode);
			return cb_aDecodeGetDecodeMode;
		}

		static int n_ADecodeGetDecodeMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ADecodeGetDecodeMode ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The last cached delegate in this class follows the same lazy pattern. Its handler casts
		/// n_ADecodeGetDefaultEnable to the int-returning marshal type.
		/// </summary>
		static Delegate? cb_aDecodeGetDefaultEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetDefaultEnableHandler ()
		{
			if (cb_aDecodeGetDefaultEnable == null)
				cb_aDecodeGetDefaultEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDefaultEnable);
			return cb_aDecodeGetDefaultEnable;
		}
#pragma warning restore 0169
	}
}
