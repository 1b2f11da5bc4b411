/*
 * Binds the Java type device/common/ISamService and its nested Stub and Stub.Proxy classes, so
 * managed code can both call the Java service and implement it. Outgoing calls go through JNI.
 * Each Proxy method resolves a Java method ID once and caches it in a static field. It then packs
 * its arguments into a stackalloc JValue buffer and invokes the Java method on the object's
 * Handle. Incoming calls from Java land in static n_ methods, reached through delegates that the
 * Get…Handler connectors named in each Register attribute create lazily; these find the managed
 * peer and forward to its virtual or abstract member. Byte arrays are copied across the boundary
 * both ways, and method IDs, delegates and class references are per-type statics shared by every
 * instance.
 */
using System;
using Android.Runtime;

namespace Device.Common {
	// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='ISamService']"
	/// <summary>
	/// Binds device/common/ISamService through ISamServiceInvoker; calls are dispatched to Java via
	/// that invoker type.
	/// </summary>
	[Register ("device/common/ISamService", "", "Device.Common.ISamServiceInvoker")]
	public partial interface ISamService : global::Android.OS.IInterface {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='get_sam_slot' and count(parameter)=0]"
		[Register ("get_sam_slot", "()I", "GetGet_sam_slotHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Get_sam_slot ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='get_timeout_delay' and count(parameter)=0]"
		[Register ("get_timeout_delay", "()I", "GetGet_timeout_delayHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Get_timeout_delay ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='samClosePort' and count(parameter)=0]"
		[Register ("samClosePort", "()I", "GetSamClosePortHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int SamClosePort ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='samGetPowerStatus' and count(parameter)=0]"
		[Register ("samGetPowerStatus", "()Z", "GetSamGetPowerStatusHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		bool SamGetPowerStatus ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='samOpenPort' and count(parameter)=0]"
		[Register ("samOpenPort", "()I", "GetSamOpenPortHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int SamOpenPort ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='samSetPowerOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("samSetPowerOn", "(Z)I", "GetSamSetPowerOn_ZHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int SamSetPowerOn (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_CommandApdu' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int']]"
		/// <summary>
		/// Signature ([BI[BI)I: two byte arrays, each followed by an int, with an int result.
		/// </summary>
		[Register ("sam_CommandApdu", "([BI[BI)I", "GetSam_CommandApdu_arrayBIarrayBIHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Sam_CommandApdu (byte[] p0, int p1, byte[] p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_CommandAtr' and count(parameter)=0]"
		[Register ("sam_CommandAtr", "()I", "GetSam_CommandAtrHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Sam_CommandAtr ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_CommandPowerdown' and count(parameter)=0]"
		[Register ("sam_CommandPowerdown", "()I", "GetSam_CommandPowerdownHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Sam_CommandPowerdown ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_direct_command' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='byte[]'] and parameter[5][@type='int']]"
		[Register ("sam_direct_command", "(B[BI[BI)I", "GetSam_direct_command_BarrayBIarrayBIHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Sam_direct_command (sbyte p0, byte[] p1, int p2, byte[] p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_get_atr_response' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		/// <summary>
		/// Takes a caller-supplied byte array ([B) and returns an int.
		/// </summary>
		[Register ("sam_get_atr_response", "([B)I", "GetSam_get_atr_response_arrayBHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Sam_get_atr_response (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='set_sam_slot' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("set_sam_slot", "(I)I", "GetSet_sam_slot_IHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Set_sam_slot (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='set_timeout_delay' and count(parameter)=1 and parameter[1][@type='int']]"
		/// <summary>
		/// The Java method returns void (I)V, so this setter reports nothing back to the caller.
		/// </summary>
		[Register ("set_timeout_delay", "(I)V", "GetSet_timeout_delay_IHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		void Set_timeout_delay (int p0);
	}

	/// <summary>
	/// Abstract managed counterpart of the Java Stub. It is a Binder that also implements
	/// ISamService, and it leaves every service operation abstract, so a subclass supplies the
	/// behaviour that Java callers reach through the n_ callbacks below. DoNotGenerateAcw=true
	/// tells the Android build not to create a Java callable wrapper for this type, because it
	/// binds a Java class that already exists.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/ISamService$Stub", DoNotGenerateAcw=true)]
	public abstract class SamServiceStub : global::Android.OS.Binder, global::Device.Common.ISamService {
		/// <summary>
		/// Global reference to the Java Stub class, shared by all instances. It stays IntPtr.Zero
		/// until the first read of class_ref stores it through JNIEnv.FindClass, and later reads
		/// reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The handle is adopted as
		/// given, and transfer says whether this wrapper takes over the reference
		/// (TransferLocalRef) or leaves it with whoever passed it (DoNotTransfer).
		/// </summary>
		protected SamServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates the Java peer for a new managed instance. The base call passes IntPtr.Zero, so
		/// no Java object is attached yet; the body then allocates one and runs its no-argument
		/// Java constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public SamServiceStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a peer is already attached, as when Java itself
			// constructed the object and the runtime is activating its managed side. Returning
			// early stops a second Java instance from being created for the same managed object.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object must be an instance of that subclass's own
			// Java type, so Java calls on it reach the subclass's overrides. That is why the type
			// passed on is GetType() and not the Stub class.
			if (GetType () != typeof (SamServiceStub)) {
				// StartCreateInstance allocates the Java object, and FinishCreateInstance then
				// runs its ()V constructor once the handle is set. TransferLocalRef hands the new
				// local reference to SetHandle, which keeps it as this wrapper's handle, so the
				// caller must not delete it.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Resolves the Java Stub class on first use. FindClass stores the reference in
		/// java_class_handle and returns that cached value on later reads, so every method-ID
		/// lookup in this class shares one class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("device/common/ISamService$Stub", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together let each bound method tell a call on exactly
		/// this binding type from a call on a managed subclass; the GetType() checks in AsBinder
		/// and OnTransact rely on both.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SamServiceStub); }
		}

		/// <summary>
		/// Delegate for Java's asBinder callback. GetAsBinderHandler builds it once, and the static
		/// field keeps it referenced for the life of the type, so the function pointer handed to
		/// Java stays valid.
		/// </summary>
		static Delegate cb_asBinder;
		/// <summary>
		/// Method ID for Java's asBinder, resolved on the first AsBinder call. IntPtr.Zero means it
		/// has not been looked up yet.
		/// </summary>
		static IntPtr id_asBinder;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute on AsBinder; the runtime calls it when binding
		/// the native method. The null check makes creating the delegate a one-time step, and the
		/// cast selects a shape matching n_AsBinder's (env, this) → reference signature.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Entry point when Java calls asBinder on the peer. GetObject finds the managed instance
		/// for native__this with DoNotTransfer, because that reference belongs to Java's call
		/// frame. The virtual AsBinder call then reaches any override, and ToLocalJniHandle turns
		/// the managed result into a fresh local reference for Java to receive.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java result is wrapped by GetObject with TransferLocalRef, so the returned IBinder
		/// wrapper takes over the local reference Java produced and no separate delete is needed
		/// here.
		/// </summary>
		[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual global::Android.OS.IBinder? AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// On a managed subclass, the call is made non-virtually against ThresholdClass. That
			// way an override that calls base.AsBinder() runs the Java Stub's own asBinder instead
			// of being dispatched back into the same override and recursing. The ID for this
			// branch is fetched with GetMethodID on each such call rather than taken from
			// id_asBinder.
			if (ThresholdType != GetType ())
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;")), JniHandleOwnership.TransferLocalRef);
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached ID for the static Java method asInterface. It is looked up with GetStaticMethodID
		/// because asInterface belongs to the class, not to an instance.
		/// </summary>
		static IntPtr id_asInterface_Landroid_os_IBinder_;
		/// <summary>
		/// Turns an IBinder into an ISamService by calling the static Java asInterface and wrapping
		/// the object it returns. The binder is passed as a single JValue. TransferLocalRef makes
		/// the returned wrapper own the local reference Java handed back.
		/// </summary>
		[Register ("asInterface", "(Landroid/os/IBinder;)Ldevice/common/ISamService;", "")]
		public static unsafe global::Device.Common.ISamService? AsInterface (global::Android.OS.IBinder? p0)
		{
			if (id_asInterface_Landroid_os_IBinder_ == IntPtr.Zero)
				id_asInterface_Landroid_os_IBinder_ = JNIEnv.GetStaticMethodID (class_ref, "asInterface", "(Landroid/os/IBinder;)Ldevice/common/ISamService;");
			// The one-slot argument buffer lives on the stack and is valid only until this method
			// returns, which covers the synchronous CallStaticObjectMethod below.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Device.Common.ISamService> (JNIEnv.CallStaticObjectMethod (class_ref, id_asInterface_Landroid_os_IBinder_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback delegate for Java's onTransact, created once by the connector below and held
		/// statically so it stays alive.
		/// </summary>
		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		/// <summary>
		/// The cast to _JniMarshal_PPILLI_Z matches n_OnTransact's parameters: env, this, an int,
		/// two object references and an int, returning a JNI boolean.
		/// </summary>
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Java's onTransact lands here. Both Parcel handles are wrapped with DoNotTransfer because
		/// those references belong to the Java call. The call then goes through the virtual
		/// OnTransact, so a managed override receives the transaction code (p0), the data and reply
		/// parcels (p1, p2) and the flags (p3).
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel? p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
			return __this.OnTransact (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		static IntPtr id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		/// <summary>
		/// Calls the Java Stub's onTransact. The four arguments are packed in Java order (int,
		/// Parcel, Parcel, int) before dispatch, and the boolean result is Binder's report of
		/// whether the transaction code was handled.
		/// </summary>
		[Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel? p1, global::Android.OS.Parcel? p2, int p3)
		{
			// The ID is resolved once on the Stub class and reused by every later virtual call
			// from any instance.
			if (id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// In a subclass, an override that handles some codes itself and calls base.OnTransact
			// for the rest reaches the Java Stub's dispatch through this non-virtual call, instead
			// of looping back into the managed override.
			if (ThresholdType != GetType ())
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z"), __args);
			return JNIEnv.CallBooleanMethod (Handle, id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='get_sam_slot' and count(parameter)=0]"
		[Register ("get_sam_slot", "()I", "GetGet_sam_slotHandler")]
		public unsafe abstract int Get_sam_slot ();

#pragma warning disable 0169
		/// <summary>
		/// Connector for get_sam_slot. It fills cb_get_sam_slot, one of the static fields declared
		/// after the last abstract method, only on the first call and returns the same delegate
		/// afterwards.
		/// </summary>
		static Delegate GetGet_sam_slotHandler ()
		{
			if (cb_get_sam_slot == null)
				cb_get_sam_slot = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_sam_slot);
			return cb_get_sam_slot;
		}

		/// <summary>
		/// Java calls to get_sam_slot on a Stub subclass arrive here. The peer is found without
		/// taking ownership of native__this, and the call is forwarded to the subclass's
		/// Get_sam_slot; its int result goes back to Java unchanged.
		/// </summary>
		static int n_Get_sam_slot (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_sam_slot ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='get_timeout_delay' and count(parameter)=0]"
		[Register ("get_timeout_delay", "()I", "GetGet_timeout_delayHandler")]
		public unsafe abstract int Get_timeout_delay ();

#pragma warning disable 0169
		/// <summary>
		/// Connector for get_timeout_delay. Like the others, it creates its delegate only when
		/// cb_get_timeout_delay is still null.
		/// </summary>
		static Delegate GetGet_timeout_delayHandler ()
		{
			if (cb_get_timeout_delay == null)
				cb_get_timeout_delay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_timeout_delay);
			return cb_get_timeout_delay;
		}

		/// <summary>
		/// Forwards Java's get_timeout_delay to the subclass's Get_timeout_delay and returns its
		/// int to Java as is.
		/// </summary>
		static int n_Get_timeout_delay (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_timeout_delay ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='samClosePort' and count(parameter)=0]"
		[Register ("samClosePort", "()I", "GetSamClosePortHandler")]
		public unsafe abstract int SamClosePort ();

#pragma warning disable 0169
		/// <summary>
		/// Connector for samClosePort, using the (env, this) → int marshalling shape shared with
		/// the other no-argument int methods.
		/// </summary>
		static Delegate GetSamClosePortHandler ()
		{
			if (cb_samClosePort == null)
				cb_samClosePort = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_SamClosePort);
			return cb_samClosePort;
		}

		/// <summary>
		/// Forwards Java's samClosePort to the subclass override; the int result passes straight
		/// back to the Java caller.
		/// </summary>
		static int n_SamClosePort (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SamClosePort ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='samGetPowerStatus' and count(parameter)=0]"
		[Register ("samGetPowerStatus", "()Z", "GetSamGetPowerStatusHandler")]
		public unsafe abstract bool SamGetPowerStatus ();

#pragma warning disable 0169
		/// <summary>
		/// Connector for samGetPowerStatus. _JniMarshal_PP_Z returns a JNI boolean rather than an
		/// int, matching the ()Z signature.
		/// </summary>
		static Delegate GetSamGetPowerStatusHandler ()
		{
			if (cb_samGetPowerStatus == null)
				cb_samGetPowerStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_SamGetPowerStatus);
			return cb_samGetPowerStatus;
		}

		/// <summary>
		/// The bool returned by the subclass's SamGetPowerStatus is handed back to Java as its
		/// boolean result.
		/// </summary>
		static bool n_SamGetPowerStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SamGetPowerStatus ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='samOpenPort' and count(parameter)=0]"
		[Register ("samOpenPort", "()I", "GetSamOpenPortHandler")]
		public unsafe abstract int SamOpenPort ();

#pragma warning disable 0169
		static Delegate GetSamOpenPortHandler ()
		{
			if (cb_samOpenPort == null)
				cb_samOpenPort = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_SamOpenPort);
			return cb_samOpenPort;
		}

		static int n_SamOpenPort (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SamOpenPort ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='samSetPowerOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("samSetPowerOn", "(Z)I", "GetSamSetPowerOn_ZHandler")]
		public unsafe abstract int SamSetPowerOn (bool p0);

#pragma warning disable 0169
		static Delegate GetSamSetPowerOn_ZHandler ()
		{
			if (cb_samSetPowerOn_Z == null)
				cb_samSetPowerOn_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_I) n_SamSetPowerOn_Z);
			return cb_samSetPowerOn_Z;
		}

		/// <summary>
		/// The Java boolean argument arrives already marshalled to bool and is passed straight to
		/// the subclass's SamSetPowerOn.
		/// </summary>
		static int n_SamSetPowerOn_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SamSetPowerOn (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_CommandApdu' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int']]"
		[Register ("sam_CommandApdu", "([BI[BI)I", "GetSam_CommandApdu_arrayBIarrayBIHandler")]
		public unsafe abstract int Sam_CommandApdu (byte[] p0, int p1, byte[] p2, int p3);

#pragma warning disable 0169
		static Delegate GetSam_CommandApdu_arrayBIarrayBIHandler ()
		{
			if (cb_sam_CommandApdu_arrayBIarrayBI == null)
				cb_sam_CommandApdu_arrayBIarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILI_I) n_Sam_CommandApdu_arrayBIarrayBI);
			return cb_sam_CommandApdu_arrayBIarrayBI;
		}

		/// <summary>
		/// Each Java array is copied into a new managed byte[] before the call; DoNotTransfer
		/// leaves the Java references with Java. After the override returns, each non-null managed
		/// array is written back into its Java array. Example: if native_p0 holds {1,2,3,4} and the
		/// override sets p0[0] = 9, the Java caller then sees {9,2,3,4}.
		/// </summary>
		static int n_Sam_CommandApdu_arrayBIarrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, int p3)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The copy-back below runs only after the call returns normally. If the override
			// throws, execution never reaches the CopyArray lines, so no changes are written back.
			int __ret = __this.Sam_CommandApdu (p0, p1, p2, p3);
			// A null managed array skips the copy-back, because there is nothing to write into the
			// Java side.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_CommandAtr' and count(parameter)=0]"
		[Register ("sam_CommandAtr", "()I", "GetSam_CommandAtrHandler")]
		public unsafe abstract int Sam_CommandAtr ();

#pragma warning disable 0169
		/// <summary>
		/// Connector for sam_CommandAtr, built once and then served from cb_sam_CommandAtr.
		/// </summary>
		static Delegate GetSam_CommandAtrHandler ()
		{
			if (cb_sam_CommandAtr == null)
				cb_sam_CommandAtr = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Sam_CommandAtr);
			return cb_sam_CommandAtr;
		}

		/// <summary>
		/// Forwards Java's sam_CommandAtr to the subclass implementation and returns its int.
		/// </summary>
		static int n_Sam_CommandAtr (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Sam_CommandAtr ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_CommandPowerdown' and count(parameter)=0]"
		[Register ("sam_CommandPowerdown", "()I", "GetSam_CommandPowerdownHandler")]
		public unsafe abstract int Sam_CommandPowerdown ();

#pragma warning disable 0169
		/// <summary>
		/// Connector for sam_CommandPowerdown, using the same no-argument int shape as samOpenPort
		/// and samClosePort.
		/// </summary>
		static Delegate GetSam_CommandPowerdownHandler ()
		{
			if (cb_sam_CommandPowerdown == null)
				cb_sam_CommandPowerdown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Sam_CommandPowerdown);
			return cb_sam_CommandPowerdown;
		}

		/// <summary>
		/// Forwards Java's sam_CommandPowerdown to the subclass override; there are no arguments to
		/// marshal.
		/// </summary>
		static int n_Sam_CommandPowerdown (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Sam_CommandPowerdown ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_direct_command' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='byte[]'] and parameter[5][@type='int']]"
		[Register ("sam_direct_command", "(B[BI[BI)I", "GetSam_direct_command_BarrayBIarrayBIHandler")]
		public unsafe abstract int Sam_direct_command (sbyte p0, byte[] p1, int p2, byte[] p3, int p4);

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPBLILI_I adds a leading JNI byte argument. It is delivered as sbyte because
		/// Java's byte is signed, so a Java value of -1 arrives as (sbyte)-1 and not 255.
		/// </summary>
		static Delegate GetSam_direct_command_BarrayBIarrayBIHandler ()
		{
			if (cb_sam_direct_command_BarrayBIarrayBI == null)
				cb_sam_direct_command_BarrayBIarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLILI_I) n_Sam_direct_command_BarrayBIarrayBI);
			return cb_sam_direct_command_BarrayBIarrayBI;
		}

		/// <summary>
		/// Copies the two arrays p1 and p3 in and back in the same way as
		/// n_Sam_CommandApdu_arrayBIarrayBI. The sbyte p0 and the ints p2 and p4 are passed by
		/// value and need no write-back.
		/// </summary>
		static int n_Sam_direct_command_BarrayBIarrayBI (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, int p2, IntPtr native_p3, int p4)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Sam_direct_command (p0, p1, p2, p3, p4);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_get_atr_response' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("sam_get_atr_response", "([B)I", "GetSam_get_atr_response_arrayBHandler")]
		public unsafe abstract int Sam_get_atr_response (byte[] p0);

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_I carries a single object reference, here the Java byte array, and
		/// returns an int.
		/// </summary>
		static Delegate GetSam_get_atr_response_arrayBHandler ()
		{
			if (cb_sam_get_atr_response_arrayB == null)
				cb_sam_get_atr_response_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Sam_get_atr_response_arrayB);
			return cb_sam_get_atr_response_arrayB;
		}

		/// <summary>
		/// The Java array is copied into a managed byte[] for the override, and the override's
		/// writes are copied back afterwards. For example, bytes the subclass stores in p0 become
		/// visible in the array the Java caller passed, while the int result is returned
		/// separately.
		/// </summary>
		static int n_Sam_get_atr_response_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Sam_get_atr_response (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='set_sam_slot' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("set_sam_slot", "(I)I", "GetSet_sam_slot_IHandler")]
		public unsafe abstract int Set_sam_slot (int p0);

#pragma warning disable 0169
		static Delegate GetSet_sam_slot_IHandler ()
		{
			if (cb_set_sam_slot_I == null)
				cb_set_sam_slot_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Set_sam_slot_I);
			return cb_set_sam_slot_I;
		}

		/// <summary>
		/// Forwards the slot argument to the subclass's Set_sam_slot and returns its int result to
		/// Java.
		/// </summary>
		static int n_Set_sam_slot_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Set_sam_slot (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='set_timeout_delay' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("set_timeout_delay", "(I)V", "GetSet_timeout_delay_IHandler")]
		public unsafe abstract void Set_timeout_delay (int p0);

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPI_V takes one int and returns nothing, matching set_timeout_delay's (I)V
		/// signature.
		/// </summary>
		static Delegate GetSet_timeout_delay_IHandler ()
		{
			if (cb_set_timeout_delay_I == null)
				cb_set_timeout_delay_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Set_timeout_delay_I);
			return cb_set_timeout_delay_I;
		}

		/// <summary>
		/// Forwards the int to the subclass's Set_timeout_delay; no value is returned to Java.
		/// </summary>
		static void n_Set_timeout_delay_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.SamServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Set_timeout_delay (p0);
		}
#pragma warning restore 0169

		static Delegate cb_get_sam_slot;
#pragma warning disable 0169
		static Delegate cb_get_timeout_delay;
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// These fields are written and read only by their matching Get…Handler connectors above,
		/// and each stays null until the runtime asks for that connector.
		/// </summary>
		static Delegate cb_samClosePort;
		static Delegate cb_samGetPowerStatus;
		static Delegate cb_samOpenPort;
		static Delegate cb_samSetPowerOn_Z;
		static Delegate cb_sam_CommandApdu_arrayBIarrayBI;
		static Delegate cb_sam_CommandAtr;
		static Delegate cb_sam_CommandPowerdown;
		static Delegate cb_sam_direct_command_BarrayBIarrayBI;
		static Delegate cb_sam_get_atr_response_arrayB;
		static Delegate cb_set_sam_slot_I;
		static Delegate cb_set_timeout_delay_I;
#pragma warning restore 0169
		/// <summary>
		/// Cached ID of the Java Stub's ()V constructor, resolved on first need by the public
		/// constructor.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ISamService.Stub.Proxy']"
		[Register ("device/common/ISamService$Stub$Proxy", DoNotGenerateAcw=true)]
		public class Proxy : global::Java.Lang.Object, global::Device.Common.ISamService {
			/// <summary>
			/// The Proxy's own cached class reference, separate from the Stub's, because it
			/// resolves device/common/ISamService$Stub$Proxy.
			/// </summary>
			internal static IntPtr java_class_handle;

			/// <summary>
			/// The only constructor is this protected wrapping one, so instances come from wrapping
			/// Java Proxy objects that already exist, or from subclasses passing a handle through.
			/// </summary>
			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Looks up the Proxy class once through FindClass and caches the result in this type's
			/// java_class_handle.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ISamService$Stub$Proxy", ref java_class_handle);
				}
			}

			/// <summary>
			/// The Proxy is concrete, so both dispatch branches below occur. For a plain Proxy,
			/// GetType() equals ThresholdType and calls are virtual, using cached IDs. For a
			/// managed subclass they become non-virtual calls against this class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SamServiceStub.Proxy); }
			}

			/// <summary>
			/// Delegate for Java's getInterfaceDescriptor callback, created once by the connector
			/// below.
			/// </summary>
			static Delegate cb_getInterfaceDescriptor;
#pragma warning disable 0169
			static Delegate GetGetInterfaceDescriptorHandler ()
			{
				if (cb_getInterfaceDescriptor == null)
					cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInterfaceDescriptor);
				return cb_getInterfaceDescriptor;
			}

			/// <summary>
			/// Returns the managed InterfaceDescriptor to Java. NewString creates a Java string as
			/// a new local reference, which becomes the native method's return value.
			/// </summary>
			static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.InterfaceDescriptor);
			}
#pragma warning restore 0169

			/// <summary>
			/// ID for getInterfaceDescriptor, resolved on the first read of InterfaceDescriptor.
			/// </summary>
			static IntPtr id_getInterfaceDescriptor;
			/// <summary>
			/// Reads the descriptor string from Java. GetString with TransferLocalRef converts the
			/// returned java.lang.String to a managed string and releases the local reference.
			/// </summary>
			public virtual unsafe string? InterfaceDescriptor {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService.Stub.Proxy']/method[@name='getInterfaceDescriptor' and count(parameter)=0]"
				[Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get {
					if (id_getInterfaceDescriptor == IntPtr.Zero)
						id_getInterfaceDescriptor = JNIEnv.GetMethodID (class_ref, "getInterfaceDescriptor", "()Ljava/lang/String;");
					if (ThresholdType != GetType ())
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInterfaceDescriptor", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getInterfaceDescriptor), JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_asBinder;
#pragma warning disable 0169
			/// <summary>
			/// Connectors and n_ callbacks on the Proxy let Java reach overrides defined in a
			/// managed subclass of Proxy, just as the Stub's callbacks do for Stub subclasses.
			/// </summary>
			static Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
				return cb_asBinder;
			}

			/// <summary>
			/// Finds the managed Proxy peer without taking ownership of native__this, then returns
			/// its AsBinder result to Java as a new local reference.
			/// </summary>
			static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			}
#pragma warning restore 0169

			static IntPtr id_asBinder;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService.Stub.Proxy']/method[@name='asBinder' and count(parameter)=0]"
			[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder? AsBinder ()
			{
				// The ID is resolved against the Proxy class, not the Stub class, since the
				// Proxy's own asBinder is the method being called.
				if (id_asBinder == IntPtr.Zero)
					id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
				// A subclass override that calls base.AsBinder() reaches the Java Proxy's asBinder
				// through this non-virtual call, instead of re-entering the override.
				if (ThresholdType != GetType ())
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;")), JniHandleOwnership.TransferLocalRef);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_get_sam_slot;
#pragma warning disable 0169
			static Delegate GetGet_sam_slotHandler ()
			{
				if (cb_get_sam_slot == null)
					cb_get_sam_slot = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_sam_slot);
				return cb_get_sam_slot;
			}

			static int n_Get_sam_slot (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Get_sam_slot ();
			}
#pragma warning restore 0169

			static IntPtr id_get_sam_slot;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='get_sam_slot' and count(parameter)=0]"
			[Register ("get_sam_slot", "()I", "GetGet_sam_slotHandler")]
			public virtual unsafe int Get_sam_slot ()
			{
				// Resolved once against the Proxy class and reused on every later call from any
				// Proxy instance.
				if (id_get_sam_slot == IntPtr.Zero)
					id_get_sam_slot = JNIEnv.GetMethodID (class_ref, "get_sam_slot", "()I");
				// For a subclass, the call runs the Java Proxy's get_sam_slot directly, even if
				// the subclass overrides Get_sam_slot and calls base. The ID for this branch is
				// fetched with GetMethodID on every such call.
				if (ThresholdType != GetType ())
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_sam_slot", "()I"));
				return JNIEnv.CallIntMethod (Handle, id_get_sam_slot);
			}

			static Delegate cb_get_timeout_delay;
#pragma warning disable 0169
			static Delegate GetGet_timeout_delayHandler ()
			{
				if (cb_get_timeout_delay == null)
					cb_get_timeout_delay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_timeout_delay);
				return cb_get_timeout_delay;
			}

			static int n_Get_timeout_delay (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Get_timeout_delay ();
			}
#pragma warning restore 0169

			static IntPtr id_get_timeout_delay;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='get_timeout_delay' and count(parameter)=0]"
			[Register ("get_timeout_delay", "()I", "GetGet_timeout_delayHandler")]
			public virtual unsafe int Get_timeout_delay ()
			{
				// Same lazy lookup as get_sam_slot. The first caller pays for GetMethodID, and the
				// rest reuse id_get_timeout_delay.
				if (id_get_timeout_delay == IntPtr.Zero)
					id_get_timeout_delay = JNIEnv.GetMethodID (class_ref, "get_timeout_delay", "()I");
				if (ThresholdType != GetType ())
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_timeout_delay", "()I"));
				return JNIEnv.CallIntMethod (Handle, id_get_timeout_delay);
			}

			static Delegate cb_samClosePort;
#pragma warning disable 0169
			static Delegate GetSamClosePortHandler ()
			{
				if (cb_samClosePort == null)
					cb_samClosePort = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_SamClosePort);
				return cb_samClosePort;
			}

			static int n_SamClosePort (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SamClosePort ();
			}
#pragma warning restore 0169

			static IntPtr id_samClosePort;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='samClosePort' and count(parameter)=0]"
			[Register ("samClosePort", "()I", "GetSamClosePortHandler")]
			public virtual unsafe int SamClosePort ()
			{
				// No arguments are needed, so no JValue buffer is allocated; the int result of
				// samClosePort is returned exactly as Java produced it.
				if (id_samClosePort == IntPtr.Zero)
					id_samClosePort = JNIEnv.GetMethodID (class_ref, "samClosePort", "()I");
				if (ThresholdType != GetType ())
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "samClosePort", "()I"));
				return JNIEnv.CallIntMethod (Handle, id_samClosePort);
			}

			static Delegate cb_samGetPowerStatus;
#pragma warning disable 0169
			static Delegate GetSamGetPowerStatusHandler ()
			{
				if (cb_samGetPowerStatus == null)
					cb_samGetPowerStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_SamGetPowerStatus);
				return cb_samGetPowerStatus;
			}

			static bool n_SamGetPowerStatus (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SamGetPowerStatus ();
			}
#pragma warning restore 0169

			static IntPtr id_samGetPowerStatus;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='samGetPowerStatus' and count(parameter)=0]"
			[Register ("samGetPowerStatus", "()Z", "GetSamGetPowerStatusHandler")]
			public virtual unsafe bool SamGetPowerStatus ()
			{
				// samGetPowerStatus uses the boolean call variants, because its Java signature ()Z
				// returns a boolean.
				if (id_samGetPowerStatus == IntPtr.Zero)
					id_samGetPowerStatus = JNIEnv.GetMethodID (class_ref, "samGetPowerStatus", "()Z");
				if (ThresholdType != GetType ())
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "samGetPowerStatus", "()Z"));
				return JNIEnv.CallBooleanMethod (Handle, id_samGetPowerStatus);
			}

			static Delegate cb_samOpenPort;
#pragma warning disable 0169
			static Delegate GetSamOpenPortHandler ()
			{
				if (cb_samOpenPort == null)
					cb_samOpenPort = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_SamOpenPort);
				return cb_samOpenPort;
			}

			static int n_SamOpenPort (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SamOpenPort ();
			}
#pragma warning restore 0169

			static IntPtr id_samOpenPort;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='samOpenPort' and count(parameter)=0]"
			[Register ("samOpenPort", "()I", "GetSamOpenPortHandler")]
			public virtual unsafe int SamOpenPort ()
			{
				// Resolves samOpenPort once, then returns Java's int result directly.
				if (id_samOpenPort == IntPtr.Zero)
					id_samOpenPort = JNIEnv.GetMethodID (class_ref, "samOpenPort", "()I");
				if (ThresholdType != GetType ())
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "samOpenPort", "()I"));
				return JNIEnv.CallIntMethod (Handle, id_samOpenPort);
			}

			static Delegate cb_samSetPowerOn_Z;
#pragma warning disable 0169
			static Delegate GetSamSetPowerOn_ZHandler ()
			{
				if (cb_samSetPowerOn_Z == null)
					cb_samSetPowerOn_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_I) n_SamSetPowerOn_Z);
				return cb_samSetPowerOn_Z;
			}

			static int n_SamSetPowerOn_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SamSetPowerOn (p0);
			}
#pragma warning restore 0169

			static IntPtr id_samSetPowerOn_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='samSetPowerOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("samSetPowerOn", "(Z)I", "GetSamSetPowerOn_ZHandler")]
			public virtual unsafe int SamSetPowerOn (bool p0)
			{
				if (id_samSetPowerOn_Z == IntPtr.Zero)
					id_samSetPowerOn_Z = JNIEnv.GetMethodID (class_ref, "samSetPowerOn", "(Z)I");
				// The bool argument is placed in a one-slot stack buffer that both dispatch
				// branches share, so it is packed once whichever branch runs.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (ThresholdType != GetType ())
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "samSetPowerOn", "(Z)I"), __args);
				return JNIEnv.CallIntMethod (Handle, id_samSetPowerOn_Z, __args);
			}

			static Delegate cb_sam_CommandApdu_arrayBIarrayBI;
#pragma warning disable 0169
			static Delegate GetSam_CommandApdu_arrayBIarrayBIHandler ()
			{
				if (cb_sam_CommandApdu_arrayBIarrayBI == null)
					cb_sam_CommandApdu_arrayBIarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILI_I) n_Sam_CommandApdu_arrayBIarrayBI);
				return cb_sam_CommandApdu_arrayBIarrayBI;
			}

			static int n_Sam_CommandApdu_arrayBIarrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, int p3)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
				int __ret = __this.Sam_CommandApdu (p0, p1, p2, p3);
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				if (p2 != null)
					JNIEnv.CopyArray (p2, native_p2);
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_sam_CommandApdu_arrayBIarrayBI;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_CommandApdu' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int']]"
			[Register ("sam_CommandApdu", "([BI[BI)I", "GetSam_CommandApdu_arrayBIarrayBIHandler")]
			public virtual unsafe int Sam_CommandApdu (byte[] p0, int p1, byte[] p2, int p3)
			{
				if (id_sam_CommandApdu_arrayBIarrayBI == IntPtr.Zero)
					id_sam_CommandApdu_arrayBIarrayBI = JNIEnv.GetMethodID (class_ref, "sam_CommandApdu", "([BI[BI)I");
				// NewArray copies each managed array into a new Java byte array. These local
				// references are created before the try so that the finally block can read the
				// results back and release them.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				IntPtr native_p2 = JNIEnv.NewArray (p2);
				try {
					// Java receives the two array references, not the managed arrays; the ints p1
					// and p3 are passed by value in the second and fourth slots.
					JValue* __args = stackalloc JValue [4];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (native_p2);
					__args [3] = new JValue (p3);
					int __ret;
					if (ThresholdType != GetType ())
						__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sam_CommandApdu", "([BI[BI)I"), __args);
					else
						__ret = JNIEnv.CallIntMethod (Handle, id_sam_CommandApdu_arrayBIarrayBI, __args);
					return __ret;
				} finally {
					// The finally block runs whether the Java call returns or throws. Each
					// non-null managed array is refreshed from its Java copy, and the local
					// reference is then deleted so repeated calls do not pile up JNI local
					// references. Example: pass p2 = new byte[8]; if Java sets its element 0 to
					// 0x10, then p2[0] is 0x10 after return.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
					if (p2 != null) {
						JNIEnv.CopyArray (native_p2, p2);
						JNIEnv.DeleteLocalRef (native_p2);
					}
					// KeepAlive keeps p0 and p2 reachable until this point, which covers the JNI
					// call and the copy-back into them.
					GC.KeepAlive (p0);
					GC.KeepAlive (p2);
				}
			}

			static Delegate cb_sam_CommandAtr;
#pragma warning disable 0169
			static Delegate GetSam_CommandAtrHandler ()
			{
				if (cb_sam_CommandAtr == null)
					cb_sam_CommandAtr = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Sam_CommandAtr);
				return cb_sam_CommandAtr;
			}

			static int n_Sam_CommandAtr (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Sam_CommandAtr ();
			}
#pragma warning restore 0169

			static IntPtr id_sam_CommandAtr;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_CommandAtr' and count(parameter)=0]"
			[Register ("sam_CommandAtr", "()I", "GetSam_CommandAtrHandler")]
			public virtual unsafe int Sam_CommandAtr ()
			{
				// Resolves sam_CommandAtr once; it takes no arguments and returns Java's int.
				if (id_sam_CommandAtr == IntPtr.Zero)
					id_sam_CommandAtr = JNIEnv.GetMethodID (class_ref, "sam_CommandAtr", "()I");
				if (ThresholdType != GetType ())
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sam_CommandAtr", "()I"));
				return JNIEnv.CallIntMethod (Handle, id_sam_CommandAtr);
			}

			static Delegate cb_sam_CommandPowerdown;
#pragma warning disable 0169
			static Delegate GetSam_CommandPowerdownHandler ()
			{
				if (cb_sam_CommandPowerdown == null)
					cb_sam_CommandPowerdown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Sam_CommandPowerdown);
				return cb_sam_CommandPowerdown;
			}

			static int n_Sam_CommandPowerdown (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Sam_CommandPowerdown ();
			}
#pragma warning restore 0169

			static IntPtr id_sam_CommandPowerdown;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_CommandPowerdown' and count(parameter)=0]"
			[Register ("sam_CommandPowerdown", "()I", "GetSam_CommandPowerdownHandler")]
			public virtual unsafe int Sam_CommandPowerdown ()
			{
				// Same pattern for sam_CommandPowerdown: a cached ID, no arguments, and the int
				// result passed through.
				if (id_sam_CommandPowerdown == IntPtr.Zero)
					id_sam_CommandPowerdown = JNIEnv.GetMethodID (class_ref, "sam_CommandPowerdown", "()I");
				if (ThresholdType != GetType ())
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sam_CommandPowerdown", "()I"));
				return JNIEnv.CallIntMethod (Handle, id_sam_CommandPowerdown);
			}

			static Delegate cb_sam_direct_command_BarrayBIarrayBI;
#pragma warning disable 0169
			static Delegate GetSam_direct_command_BarrayBIarrayBIHandler ()
			{
				if (cb_sam_direct_command_BarrayBIarrayBI == null)
					cb_sam_direct_command_BarrayBIarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLILI_I) n_Sam_direct_command_BarrayBIarrayBI);
				return cb_sam_direct_command_BarrayBIarrayBI;
			}

			static int n_Sam_direct_command_BarrayBIarrayBI (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, int p2, IntPtr native_p3, int p4)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
				byte[]? p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
				int __ret = __this.Sam_direct_command (p0, p1, p2, p3, p4);
				if (p1 != null)
					JNIEnv.CopyArray (p1, native_p1);
				if (p3 != null)
					JNIEnv.CopyArray (p3, native_p3);
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_sam_direct_command_BarrayBIarrayBI;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_direct_command' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='byte[]'] and parameter[5][@type='int']]"
			[Register ("sam_direct_command", "(B[BI[BI)I", "GetSam_direct_command_BarrayBIarrayBIHandler")]
			public virtual unsafe int Sam_direct_command (sbyte p0, byte[] p1, int p2, byte[] p3, int p4)
			{
				if (id_sam_direct_command_BarrayBIarrayBI == IntPtr.Zero)
					id_sam_direct_command_BarrayBIarrayBI = JNIEnv.GetMethodID (class_ref, "sam_direct_command", "(B[BI[BI)I");
				// Creates Java copies of p1 and p3 before the try, so that the finally block can
				// copy them back and delete them.
				IntPtr native_p1 = JNIEnv.NewArray (p1);
				IntPtr native_p3 = JNIEnv.NewArray (p3);
				try {
					JValue* __args = stackalloc JValue [5];
					// p0 travels as a Java byte; because sbyte and Java byte are both signed 8-bit
					// values, (sbyte)-128 reaches Java as -128.
					__args [0] = new JValue (p0);
					__args [1] = new JValue (native_p1);
					__args [2] = new JValue (p2);
					__args [3] = new JValue (native_p3);
					__args [4] = new JValue (p4);
					int __ret;
					if (ThresholdType != GetType ())
						__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sam_direct_command", "(B[BI[BI)I"), __args);
					else
						__ret = JNIEnv.CallIntMethod (Handle, id_sam_direct_command_BarrayBIarrayBI, __args);
					return __ret;
				} finally {
					// As in Sam_CommandApdu, each non-null array is refreshed from Java and its
					// local reference freed, even if the call throws. The sbyte and int arguments
					// need no such step.
					if (p1 != null) {
						JNIEnv.CopyArray (native_p1, p1);
						JNIEnv.DeleteLocalRef (native_p1);
					}
					if (p3 != null) {
						JNIEnv.CopyArray (native_p3, p3);
						JNIEnv.DeleteLocalRef (native_p3);
					}
					// Extends the reachability of both managed arrays to the end of the finally
					// block.
					GC.KeepAlive (p1);
					GC.KeepAlive (p3);
				}
			}

			static Delegate cb_sam_get_atr_response_arrayB;
#pragma warning disable 0169
			static Delegate GetSam_get_atr_response_arrayBHandler ()
			{
				if (cb_sam_get_atr_response_arrayB == null)
					cb_sam_get_atr_response_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Sam_get_atr_response_arrayB);
				return cb_sam_get_atr_response_arrayB;
			}

			static int n_Sam_get_atr_response_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				int __ret = __this.Sam_get_atr_response (p0);
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_sam_get_atr_response_arrayB;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='sam_get_atr_response' and count(parameter)=1 and parameter[1][@type='byte[]']]"
			[Register ("sam_get_atr_response", "([B)I", "GetSam_get_atr_response_arrayBHandler")]
			public virtual unsafe int Sam_get_atr_response (byte[] p0)
			{
				// Cached ID for sam_get_atr_response, which takes one byte array and returns an
				// int.
				if (id_sam_get_atr_response_arrayB == IntPtr.Zero)
					id_sam_get_atr_response_arrayB = JNIEnv.GetMethodID (class_ref, "sam_get_atr_response", "([B)I");
				// The caller's array is copied into a Java array. Its length is whatever the
				// caller allocated, so that length bounds what Java can write into it.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					int __ret;
					if (ThresholdType != GetType ())
						__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sam_get_atr_response", "([B)I"), __args);
					else
						__ret = JNIEnv.CallIntMethod (Handle, id_sam_get_atr_response_arrayB, __args);
					return __ret;
				} finally {
					// After the call, the caller's array is overwritten with the Java array's
					// final contents. For example, if the caller passes new byte[32] and Java
					// fills its first 12 bytes, those 12 bytes now appear in the caller's array
					// and the remaining 20 keep whatever Java left there. The int result comes
					// back separately.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
					GC.KeepAlive (p0);
				}
			}

			static Delegate cb_set_sam_slot_I;
#pragma warning disable 0169
			static Delegate GetSet_sam_slot_IHandler ()
			{
				if (cb_set_sam_slot_I == null)
					cb_set_sam_slot_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Set_sam_slot_I);
				return cb_set_sam_slot_I;
			}

			static int n_Set_sam_slot_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Set_sam_slot (p0);
			}
#pragma warning restore 0169

			static IntPtr id_set_sam_slot_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='set_sam_slot' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("set_sam_slot", "(I)I", "GetSet_sam_slot_IHandler")]
			public virtual unsafe int Set_sam_slot (int p0)
			{
				if (id_set_sam_slot_I == IntPtr.Zero)
					id_set_sam_slot_I = JNIEnv.GetMethodID (class_ref, "set_sam_slot", "(I)I");
				// The single int argument goes in a one-slot stack buffer shared by both dispatch
				// branches.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (ThresholdType != GetType ())
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set_sam_slot", "(I)I"), __args);
				return JNIEnv.CallIntMethod (Handle, id_set_sam_slot_I, __args);
			}

			static Delegate cb_set_timeout_delay_I;
#pragma warning disable 0169
			static Delegate GetSet_timeout_delay_IHandler ()
			{
				if (cb_set_timeout_delay_I == null)
					cb_set_timeout_delay_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Set_timeout_delay_I);
				return cb_set_timeout_delay_I;
			}

			static void n_Set_timeout_delay_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.SamServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SamServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Set_timeout_delay (p0);
			}
#pragma warning restore 0169

			static IntPtr id_set_timeout_delay_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISamService']/method[@name='set_timeout_delay' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("set_timeout_delay", "(I)V", "GetSet_timeout_delay_IHandler")]
			public virtual unsafe void Set_timeout_delay (int p0)
			{
				// set_timeout_delay is (I)V, so the void call variants are used below and nothing
				// is returned to the caller.
				if (id_set_timeout_delay_I == IntPtr.Zero)
					id_set_timeout_delay_I = JNIEnv.GetMethodID (class_ref, "set_timeout_delay", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A subclass reaches the Java Proxy's implementation non-virtually; a plain Proxy
				// uses the cached ID with a normal virtual call.
				if (ThresholdType != GetType ())
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set_timeout_delay", "(I)V"), __args);
				else
					JNIEnv.CallVoidMethod (Handle, id_set_timeout_delay_I, __args);
			}

		}
	}
}
