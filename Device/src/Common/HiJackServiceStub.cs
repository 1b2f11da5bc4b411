/*
 * Connects a Java Binder service type to .NET through JNI in two directions. The abstract stub
 * class wraps the Java stub type. For each abstract member it keeps a cached delegate and a static
 * n_ callback, so that when Java invokes that method on the Java peer of a managed subclass, the
 * callback finds the managed object from its handle, converts the arguments, runs the managed
 * override and converts the result back for Java. The nested Proxy class goes the other way and
 * forwards each of its calls to the Java object through a method ID looked up once and then
 * cached. Both classes cache their Java class reference and method IDs in static fields on first
 * use. Both choose virtual or nonvirtual JNI dispatch by comparing the object's runtime type with
 * ThresholdType.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Abstract managed face of the Java class "device/common/IHiJackService$Stub", which extends
	/// Binder and implements IHiJackService. Its JNI-forwarding members, such as AsBinder,
	/// OnTransact and the static AsInterface, call into Java. Every other interface member is
	/// abstract here, so a managed subclass must implement it. Java reaches those implementations
	/// through the handler names given in each Register attribute. The DoNotGenerateAcw flag
	/// records that the Java class named in the attribute already exists, so no Java wrapper class
	/// is produced for this type itself.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/IHiJackService$Stub", DoNotGenerateAcw=true)]
	public abstract class HiJackServiceStub : global::Android.OS.Binder, global::Device.Common.IHiJackService {
		/// <summary>
		/// Global reference to the Java stub class, which stays IntPtr.Zero until class_ref is
		/// first read. The new modifier hides the Binder member of the same name, so this type
		/// keeps its own class rather than the base class's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// JNIEnv.FindClass takes the cache field by ref. The first read looks the class up and
		/// stores it, and later reads return the stored handle without another lookup.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("device/common/IHiJackService$Stub", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used as the target of the nonvirtual calls below. It is the stub class
		/// itself, so its Java method bodies run even when the object is a subclass peer.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each forwarding method. Only an exact match counts as "not a
		/// managed subclass" and takes the ordinary virtual JNI call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (HiJackServiceStub); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. Here the handle is
		/// supplied rather than created, and transfer says whether this wrapper takes over the
		/// incoming JNI reference or leaves it with the caller.
		/// </summary>
		protected HiJackServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the stub's no-argument Java constructor. It is looked up lazily, and only
		/// on the path where the managed type is exactly HiJackServiceStub.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/constructor[@name='IHiJackService.Stub' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HiJackServiceStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means this managed object is being attached to a Java object that
			// already exists. Creating a second Java instance here would leave two unrelated
			// peers, so construction stops.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is created from the subclass's own Java
			// type using the "()V" signature, not from the stub class. Overrides therefore exist
			// on the Java side and route back into managed code. For example, new MyService()
			// takes this branch because GetType() returns MyService.
			if (GetType () != typeof (HiJackServiceStub)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// The handle is set before FinishCreateInstance runs the Java constructor. Any
				// callback made into managed code during Java construction can then already find
				// this object from its handle.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				return;
			}

			// Looked up once, then reused. IntPtr.Zero marks that the lookup has not happened yet.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance returns a local reference. TransferLocalRef lets SetHandle take
			// it over, so the caller never deletes it separately.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Holds the delegate that Java's asBinder is bound to. Keeping it in a static field means
		/// every request for the handler gets the same object, and the delegate stays reachable
		/// while native code can call it.
		/// </summary>
		static Delegate? cb_asBinder;
#pragma warning disable 0169
		/// <summary>
		/// Named in AsBinder's Register attribute, so it is reached through that string rather than
		/// from any C# call. The delegate is created on the first request and reused after that.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Entry point when Java calls asBinder on a managed subclass's peer. It wraps native__this
		/// without taking over the reference, calls the virtual AsBinder so the managed override
		/// runs, and returns a new local JNI handle for the result, which Java then owns.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AsBinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for Java asBinder, filled on the first AsBinder call.
		/// </summary>
		static IntPtr id_asBinder;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='asBinder' and count(parameter)=0]"
		[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder? AsBinder ()
		{
			// Returns the Java object's binder as a managed IBinder. The returned local reference
			// is handed to GetObject with TransferLocalRef, so the wrapper releases it and no
			// separate delete is needed.
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// Same type means no managed override can intercept the call, so a normal virtual call
			// is enough. For a subclass, for example one whose override calls base.AsBinder(), a
			// virtual call would re-enter that override through n_AsBinder and recurse. The
			// nonvirtual call on ThresholdClass runs the stub's Java body instead, with its method
			// ID looked up on each call rather than cached.
			if (((object) this).GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached ID of the static Java asInterface method, whose signature takes an IBinder and
		/// returns an IHiJackService.
		/// </summary>
		static IntPtr id_asInterface_Landroid_os_IBinder_;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='asInterface' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
		[Register ("asInterface", "(Landroid/os/IBinder;)Ldevice/common/IHiJackService;", "")]
		public static unsafe global::Device.Common.IHiJackService? AsInterface (global::Android.OS.IBinder? p0)
		{
			// Static, so there is no ThresholdType check, because static methods have no override
			// to bypass. The result is whatever Java asInterface returns for p0, wrapped as
			// IHiJackService, and its local reference is released by the wrapper through
			// TransferLocalRef.
			if (id_asInterface_Landroid_os_IBinder_ == IntPtr.Zero)
				id_asInterface_Landroid_os_IBinder_ = JNIEnv.GetStaticMethodID (class_ref, "asInterface", "(Landroid/os/IBinder;)Ldevice/common/IHiJackService;");
			// One JValue per Java parameter, in signature order. The buffer lives on the stack and
			// is gone when the method returns, which is all JNI needs for the duration of the
			// call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<Device.Common.IHiJackService> (JNIEnv.CallStaticObjectMethod  (class_ref, id_asInterface_Landroid_os_IBinder_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java onTransact, which is bound by the handler name in OnTransact's
		/// Register attribute.
		/// </summary>
		static Delegate? cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the onTransact delegate on first request and returns the same instance
		/// afterwards.
		/// </summary>
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Java-to-managed path for onTransact. The this object and both parcels are wrapped with
		/// DoNotTransfer, because the Java caller still owns those references while the call runs.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel? p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
			// OnTransact is virtual, so a managed subclass override receives the call. Its bool
			// result goes straight back to Java.
			bool __ret = __this.OnTransact (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for Java onTransact, filled on first use.
		/// </summary>
		static IntPtr id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='onTransact' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='android.os.Parcel'] and parameter[3][@type='android.os.Parcel'] and parameter[4][@type='int']]"
		[Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel? p1, global::Android.OS.Parcel? p2, int p3)
		{
			// The Java signature matches Android's Binder.onTransact, where the four values are
			// the transaction code, the incoming data parcel, the reply parcel and the flags. The
			// boolean result is returned unchanged from the Java side.
			if (id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z");
			// Four slots for the four Java parameters. The order int, Parcel, Parcel, int must
			// match "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z" exactly, because JNI reads the
			// buffer by position.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			bool __ret;
			// Managed subclasses take the nonvirtual branch. The stub's Java onTransact then runs
			// instead of bouncing back into the managed override, which would loop forever if that
			// override called base.OnTransact.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for Java broadcastKey. The abstract BroadcastKey below names its handler.
		/// </summary>
		static Delegate? cb_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the broadcastKey delegate, building it once on first request.
		/// </summary>
		static Delegate GetBroadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_Handler ()
		{
			if (cb_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_ == null)
				cb_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_BroadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_);
			return cb_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_;
		}

		/// <summary>
		/// Runs when Java calls broadcastKey on a managed subclass's peer. Both strings are copied
		/// into managed strings, and the KeyEvent is wrapped. Everything uses DoNotTransfer, so the
		/// Java caller's references are left untouched.
		/// </summary>
		static void n_BroadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.KeyEvent? p2 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The method returns nothing to Java, so no result is converted.
			__this.BroadcastKey (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='broadcastKey' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.view.KeyEvent']]"
		[Register ("broadcastKey", "(Ljava/lang/String;Ljava/lang/String;Landroid/view/KeyEvent;)V", "GetBroadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_Handler")]
		public abstract void BroadcastKey (string? p0, string? p1, global::Android.Views.KeyEvent? p2);

		/// <summary>
		/// Delegate cache for Java changeKCMapFile, which takes a String and a byte array and
		/// returns an int.
		/// </summary>
		static Delegate? cb_changeKCMapFile_Ljava_lang_String_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Builds the changeKCMapFile delegate on first request and reuses it after that.
		/// </summary>
		static Delegate GetChangeKCMapFile_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_changeKCMapFile_Ljava_lang_String_arrayB == null)
				cb_changeKCMapFile_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_ChangeKCMapFile_Ljava_lang_String_arrayB);
			return cb_changeKCMapFile_Ljava_lang_String_arrayB;
		}

		/// <summary>
		/// The byte array arrives as a JNI handle and is copied into a new managed byte[]. The
		/// managed implementation therefore works on a copy, not on the Java array itself.
		/// </summary>
		static int n_ChangeKCMapFile_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ChangeKCMapFile (p0, p1);
			// Copying the managed array back lets in-place edits reach the Java caller. For
			// example, if Java passes four bytes and the override sets p1[0], all four bytes are
			// written back. A null array has nothing to write into, so the copy is skipped.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='changeKCMapFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[Register ("changeKCMapFile", "(Ljava/lang/String;[B)I", "GetChangeKCMapFile_Ljava_lang_String_arrayBHandler")]
		public abstract int ChangeKCMapFile (string? p0, byte[]? p1);

		/// <summary>
		/// Delegate cache for Java changeKCMapFileToDefault, which has no parameters and returns a
		/// boolean.
		/// </summary>
		static Delegate? cb_changeKCMapFileToDefault;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the changeKCMapFileToDefault delegate.
		/// </summary>
		static Delegate GetChangeKCMapFileToDefaultHandler ()
		{
			if (cb_changeKCMapFileToDefault == null)
				cb_changeKCMapFileToDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ChangeKCMapFileToDefault);
			return cb_changeKCMapFileToDefault;
		}

		/// <summary>
		/// Only the this handle needs converting. The managed bool result is returned to Java as
		/// is.
		/// </summary>
		static bool n_ChangeKCMapFileToDefault (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ChangeKCMapFileToDefault ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='changeKCMapFileToDefault' and count(parameter)=0]"
		[Register ("changeKCMapFileToDefault", "()Z", "GetChangeKCMapFileToDefaultHandler")]
		public abstract bool ChangeKCMapFileToDefault ();

		/// <summary>
		/// Delegate cache for Java changeTrayIcon, which takes a KeyEvent and returns nothing.
		/// </summary>
		static Delegate? cb_changeTrayIcon_Landroid_view_KeyEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the changeTrayIcon delegate once and returns it on each request.
		/// </summary>
		static Delegate GetChangeTrayIcon_Landroid_view_KeyEvent_Handler ()
		{
			if (cb_changeTrayIcon_Landroid_view_KeyEvent_ == null)
				cb_changeTrayIcon_Landroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ChangeTrayIcon_Landroid_view_KeyEvent_);
			return cb_changeTrayIcon_Landroid_view_KeyEvent_;
		}

		/// <summary>
		/// Wraps the incoming KeyEvent handle without taking ownership, then passes it to the
		/// managed override.
		/// </summary>
		static void n_ChangeTrayIcon_Landroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.KeyEvent? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ChangeTrayIcon (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='changeTrayIcon' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
		[Register ("changeTrayIcon", "(Landroid/view/KeyEvent;)V", "GetChangeTrayIcon_Landroid_view_KeyEvent_Handler")]
		public abstract void ChangeTrayIcon (global::Android.Views.KeyEvent? p0);

		/// <summary>
		/// Delegate cache for Java getAllHiJackData, which returns an array of HiJackData.
		/// </summary>
		static Delegate? cb_getAllHiJackData;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getAllHiJackData delegate once and reuses it.
		/// </summary>
		static Delegate GetGetAllHiJackDataHandler ()
		{
			if (cb_getAllHiJackData == null)
				cb_getAllHiJackData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllHiJackData);
			return cb_getAllHiJackData;
		}

		/// <summary>
		/// NewArray builds a fresh Java array from the managed result and returns a local reference
		/// that the Java caller receives. For example, a three-element managed result becomes a
		/// three-element Java array.
		/// </summary>
		static IntPtr n_GetAllHiJackData (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetAllHiJackData ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='getAllHiJackData' and count(parameter)=0]"
		[Register ("getAllHiJackData", "()[Ldevice/common/HiJackData;", "GetGetAllHiJackDataHandler")]
		public abstract global::Device.Common.HiJackData?[]? GetAllHiJackData ();

		/// <summary>
		/// Delegate cache for Java getHijackingKeys, which returns an array of HijackingKeys.
		/// </summary>
		static Delegate? cb_getHijackingKeys;
#pragma warning disable 0169
		/// <summary>
		/// Creates the getHijackingKeys delegate on first use and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetGetHijackingKeysHandler ()
		{
			if (cb_getHijackingKeys == null)
				cb_getHijackingKeys = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHijackingKeys);
			return cb_getHijackingKeys;
		}

		/// <summary>
		/// Converts the managed HijackingKeys array into a new Java array for the caller. The
		/// conversion goes element by element through NewArray.
		/// </summary>
		static IntPtr n_GetHijackingKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetHijackingKeys ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='getHijackingKeys' and count(parameter)=0]"
		[Register ("getHijackingKeys", "()[Ldevice/common/HijackingKeys;", "GetGetHijackingKeysHandler")]
		public abstract global::Device.Common.HijackingKeys?[]? GetHijackingKeys ();

		/// <summary>
		/// Delegate cache for Java hasHardwareKey, which takes an int and returns a boolean.
		/// </summary>
		static Delegate? cb_hasHardwareKey_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the hasHardwareKey delegate.
		/// </summary>
		static Delegate GetHasHardwareKey_IHandler ()
		{
			if (cb_hasHardwareKey_I == null)
				cb_hasHardwareKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_HasHardwareKey_I);
			return cb_hasHardwareKey_I;
		}

		/// <summary>
		/// Primitive int and bool values cross JNI directly, so no wrapping or reference handling
		/// is needed here.
		/// </summary>
		static bool n_HasHardwareKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.HasHardwareKey (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='hasHardwareKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("hasHardwareKey", "(I)Z", "GetHasHardwareKey_IHandler")]
		public abstract bool HasHardwareKey (int p0);

		/// <summary>
		/// Delegate cache for Java hasWakeupRes, which takes a KeyEvent and returns a boolean.
		/// </summary>
		static Delegate? cb_hasWakeupRes_Landroid_view_KeyEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the hasWakeupRes delegate once.
		/// </summary>
		static Delegate GetHasWakeupRes_Landroid_view_KeyEvent_Handler ()
		{
			if (cb_hasWakeupRes_Landroid_view_KeyEvent_ == null)
				cb_hasWakeupRes_Landroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasWakeupRes_Landroid_view_KeyEvent_);
			return cb_hasWakeupRes_Landroid_view_KeyEvent_;
		}

		/// <summary>
		/// Wraps the KeyEvent without ownership, asks the managed override, and returns its bool to
		/// Java.
		/// </summary>
		static bool n_HasWakeupRes_Landroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.KeyEvent? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HasWakeupRes (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='hasWakeupRes' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
		[Register ("hasWakeupRes", "(Landroid/view/KeyEvent;)Z", "GetHasWakeupRes_Landroid_view_KeyEvent_Handler")]
		public abstract bool HasWakeupRes (global::Android.Views.KeyEvent? p0);

		/// <summary>
		/// Delegate cache for Java hijackingKey, which takes a KeyEvent and a boolean and returns a
		/// boolean.
		/// </summary>
		static Delegate? cb_hijackingKey_Landroid_view_KeyEvent_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the hijackingKey delegate on first request.
		/// </summary>
		static Delegate GetHijackingKey_Landroid_view_KeyEvent_ZHandler ()
		{
			if (cb_hijackingKey_Landroid_view_KeyEvent_Z == null)
				cb_hijackingKey_Landroid_view_KeyEvent_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_Z) n_HijackingKey_Landroid_view_KeyEvent_Z);
			return cb_hijackingKey_Landroid_view_KeyEvent_Z;
		}

		/// <summary>
		/// The KeyEvent handle is wrapped, while the boolean p1 arrives already as a managed bool.
		/// Both are passed to the override in their Java order.
		/// </summary>
		static bool n_HijackingKey_Landroid_view_KeyEvent_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.KeyEvent? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HijackingKey (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='hijackingKey' and count(parameter)=2 and parameter[1][@type='android.view.KeyEvent'] and parameter[2][@type='boolean']]"
		[Register ("hijackingKey", "(Landroid/view/KeyEvent;Z)Z", "GetHijackingKey_Landroid_view_KeyEvent_ZHandler")]
		public abstract bool HijackingKey (global::Android.Views.KeyEvent? p0, bool p1);

		/// <summary>
		/// Delegate cache for Java isWakeupRes, which takes an int and returns a boolean.
		/// </summary>
		static Delegate? cb_isWakeupRes_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the isWakeupRes delegate once and returns the cached one after that.
		/// </summary>
		static Delegate GetIsWakeupRes_IHandler ()
		{
			if (cb_isWakeupRes_I == null)
				cb_isWakeupRes_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsWakeupRes_I);
			return cb_isWakeupRes_I;
		}

		/// <summary>
		/// Pure primitive call: the int goes in and the bool comes out with no conversion beyond
		/// finding the managed object.
		/// </summary>
		static bool n_IsWakeupRes_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsWakeupRes (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='isWakeupRes' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isWakeupRes", "(I)Z", "GetIsWakeupRes_IHandler")]
		public abstract bool IsWakeupRes (int p0);

		/// <summary>
		/// Delegate cache for Java performKeyPressFeedback, which takes a KeyEvent and returns
		/// nothing.
		/// </summary>
		static Delegate? cb_performKeyPressFeedback_Landroid_view_KeyEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the performKeyPressFeedback delegate once.
		/// </summary>
		static Delegate GetPerformKeyPressFeedback_Landroid_view_KeyEvent_Handler ()
		{
			if (cb_performKeyPressFeedback_Landroid_view_KeyEvent_ == null)
				cb_performKeyPressFeedback_Landroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PerformKeyPressFeedback_Landroid_view_KeyEvent_);
			return cb_performKeyPressFeedback_Landroid_view_KeyEvent_;
		}

		/// <summary>
		/// Wraps the KeyEvent handle without ownership and hands it to the managed override. There
		/// is no result to convert.
		/// </summary>
		static void n_PerformKeyPressFeedback_Landroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.KeyEvent? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PerformKeyPressFeedback (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='performKeyPressFeedback' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
		[Register ("performKeyPressFeedback", "(Landroid/view/KeyEvent;)V", "GetPerformKeyPressFeedback_Landroid_view_KeyEvent_Handler")]
		public abstract void PerformKeyPressFeedback (global::Android.Views.KeyEvent? p0);

		/// <summary>
		/// Delegate cache for Java removeKCMapFile, which has no parameters and returns a boolean.
		/// </summary>
		static Delegate? cb_removeKCMapFile;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the removeKCMapFile delegate.
		/// </summary>
		static Delegate GetRemoveKCMapFileHandler ()
		{
			if (cb_removeKCMapFile == null)
				cb_removeKCMapFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_RemoveKCMapFile);
			return cb_removeKCMapFile;
		}

		/// <summary>
		/// Resolves the managed object and returns the override's bool to Java.
		/// </summary>
		static bool n_RemoveKCMapFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.RemoveKCMapFile ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='removeKCMapFile' and count(parameter)=0]"
		[Register ("removeKCMapFile", "()Z", "GetRemoveKCMapFileHandler")]
		public abstract bool RemoveKCMapFile ();

		/// <summary>
		/// Delegate cache for Java setAllHiJackData, which takes a HiJackData array and returns an
		/// int.
		/// </summary>
		static Delegate? cb_setAllHiJackData_arrayLdevice_common_HiJackData_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setAllHiJackData delegate once.
		/// </summary>
		static Delegate GetSetAllHiJackData_arrayLdevice_common_HiJackData_Handler ()
		{
			if (cb_setAllHiJackData_arrayLdevice_common_HiJackData_ == null)
				cb_setAllHiJackData_arrayLdevice_common_HiJackData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SetAllHiJackData_arrayLdevice_common_HiJackData_);
			return cb_setAllHiJackData_arrayLdevice_common_HiJackData_;
		}

		/// <summary>
		/// Copies the Java array into a new managed HiJackData array, with each element wrapped,
		/// before calling the managed override.
		/// </summary>
		static int n_SetAllHiJackData_arrayLdevice_common_HiJackData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Device.Common.HiJackData?[]? p0 = (global::Device.Common.HiJackData?[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Device.Common.HiJackData));
			int __ret = __this.SetAllHiJackData (p0);
			// After the call, the managed elements are written back into the Java array. If the
			// override replaces p0[1], for example, the Java caller sees the new element at index
			// 1. A null array is skipped.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='setAllHiJackData' and count(parameter)=1 and parameter[1][@type='device.common.HiJackData[]']]"
		[Register ("setAllHiJackData", "([Ldevice/common/HiJackData;)I", "GetSetAllHiJackData_arrayLdevice_common_HiJackData_Handler")]
		public abstract int SetAllHiJackData (global::Device.Common.HiJackData?[]? p0);

		/// <summary>
		/// Delegate cache for Java setDirectInputStyle, which takes a boolean and returns a
		/// boolean.
		/// </summary>
		static Delegate? cb_setDirectInputStyle_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setDirectInputStyle delegate once.
		/// </summary>
		static Delegate GetSetDirectInputStyle_ZHandler ()
		{
			if (cb_setDirectInputStyle_Z == null)
				cb_setDirectInputStyle_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetDirectInputStyle_Z);
			return cb_setDirectInputStyle_Z;
		}

		/// <summary>
		/// The boolean argument and result cross JNI directly, so only native__this is resolved.
		/// </summary>
		static bool n_SetDirectInputStyle_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SetDirectInputStyle (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='setDirectInputStyle' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDirectInputStyle", "(Z)Z", "GetSetDirectInputStyle_ZHandler")]
		public abstract bool SetDirectInputStyle (bool p0);

		/// <summary>
		/// Delegate cache for Java setFixedNumberMode, which takes a boolean and returns a boolean.
		/// </summary>
		static Delegate? cb_setFixedNumberMode_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setFixedNumberMode delegate on first request.
		/// </summary>
		static Delegate GetSetFixedNumberMode_ZHandler ()
		{
			if (cb_setFixedNumberMode_Z == null)
				cb_setFixedNumberMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetFixedNumberMode_Z);
			return cb_setFixedNumberMode_Z;
		}

		/// <summary>
		/// Resolves the managed object and forwards the boolean unchanged to the override.
		/// </summary>
		static bool n_SetFixedNumberMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SetFixedNumberMode (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='setFixedNumberMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFixedNumberMode", "(Z)Z", "GetSetFixedNumberMode_ZHandler")]
		public abstract bool SetFixedNumberMode (bool p0);

		/// <summary>
		/// Delegate cache for Java setKeyControlMode, which takes a boolean and returns a boolean.
		/// </summary>
		static Delegate? cb_setKeyControlMode_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setKeyControlMode delegate once and reuses it.
		/// </summary>
		static Delegate GetSetKeyControlMode_ZHandler ()
		{
			if (cb_setKeyControlMode_Z == null)
				cb_setKeyControlMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetKeyControlMode_Z);
			return cb_setKeyControlMode_Z;
		}

		/// <summary>
		/// Forwards the boolean to the managed override and returns its result to Java.
		/// </summary>
		static bool n_SetKeyControlMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SetKeyControlMode (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='setKeyControlMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setKeyControlMode", "(Z)Z", "GetSetKeyControlMode_ZHandler")]
		public abstract bool SetKeyControlMode (bool p0);

		/// <summary>
		/// Delegate cache for Java setKeypadMode, which takes an int and returns a boolean.
		/// </summary>
		static Delegate? cb_setKeypadMode_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the setKeypadMode delegate.
		/// </summary>
		static Delegate GetSetKeypadMode_IHandler ()
		{
			if (cb_setKeypadMode_I == null)
				cb_setKeypadMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SetKeypadMode_I);
			return cb_setKeypadMode_I;
		}

		/// <summary>
		/// The int is passed through as received, so any range check is up to the managed override.
		/// </summary>
		static bool n_SetKeypadMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SetKeypadMode (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='setKeypadMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setKeypadMode", "(I)Z", "GetSetKeypadMode_IHandler")]
		public abstract bool SetKeypadMode (int p0);

		/// <summary>
		/// Delegate cache for Java setWakeupRes, which takes an int and a boolean and returns a
		/// boolean.
		/// </summary>
		static Delegate? cb_setWakeupRes_IZ;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setWakeupRes delegate once.
		/// </summary>
		static Delegate GetSetWakeupRes_IZHandler ()
		{
			if (cb_setWakeupRes_IZ == null)
				cb_setWakeupRes_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_Z) n_SetWakeupRes_IZ);
			return cb_setWakeupRes_IZ;
		}

		/// <summary>
		/// Passes both primitives in Java parameter order, int then bool, to the managed override.
		/// </summary>
		static bool n_SetWakeupRes_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SetWakeupRes (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='setWakeupRes' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("setWakeupRes", "(IZ)Z", "GetSetWakeupRes_IZHandler")]
		public abstract bool SetWakeupRes (int p0, bool p1);

		/// <summary>
		/// Delegate cache for Java updateMetaState, which takes a KeyEvent and returns nothing.
		/// </summary>
		static Delegate? cb_updateMetaState_Landroid_view_KeyEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the updateMetaState delegate on first request.
		/// </summary>
		static Delegate GetUpdateMetaState_Landroid_view_KeyEvent_Handler ()
		{
			if (cb_updateMetaState_Landroid_view_KeyEvent_ == null)
				cb_updateMetaState_Landroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateMetaState_Landroid_view_KeyEvent_);
			return cb_updateMetaState_Landroid_view_KeyEvent_;
		}

		/// <summary>
		/// Wraps the KeyEvent without ownership and calls the managed override. Java gets no
		/// result.
		/// </summary>
		static void n_UpdateMetaState_Landroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.KeyEvent? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateMetaState (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='updateMetaState' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
		[Register ("updateMetaState", "(Landroid/view/KeyEvent;)V", "GetUpdateMetaState_Landroid_view_KeyEvent_Handler")]
		public abstract void UpdateMetaState (global::Android.Views.KeyEvent? p0);

		/// <summary>
		/// Delegate cache for Java useUnifiedKeycode, which takes a boolean and returns nothing.
		/// </summary>
		static Delegate? cb_useUnifiedKeycode_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the useUnifiedKeycode delegate once.
		/// </summary>
		static Delegate GetUseUnifiedKeycode_ZHandler ()
		{
			if (cb_useUnifiedKeycode_Z == null)
				cb_useUnifiedKeycode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_UseUnifiedKeycode_Z);
			return cb_useUnifiedKeycode_Z;
		}

		/// <summary>
		/// Forwards the boolean to the managed override. The Java method is void, so nothing comes
		/// back.
		/// </summary>
		static void n_UseUnifiedKeycode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UseUnifiedKeycode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='useUnifiedKeycode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("useUnifiedKeycode", "(Z)V", "GetUseUnifiedKeycode_ZHandler")]
		public abstract void UseUnifiedKeycode (bool p0);

		/// <summary>
		/// Delegate cache for the Java getter getCurrentKCMapFile, which is bound to the
		/// CurrentKCMapFile property getter below.
		/// </summary>
		static Delegate? cb_getCurrentKCMapFile;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getCurrentKCMapFile delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetCurrentKCMapFileHandler ()
		{
			if (cb_getCurrentKCMapFile == null)
				cb_getCurrentKCMapFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentKCMapFile);
			return cb_getCurrentKCMapFile;
		}

		/// <summary>
		/// Reads the managed property and turns it into a new Java string. Java receives that
		/// string's local reference.
		/// </summary>
		static IntPtr n_GetCurrentKCMapFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CurrentKCMapFile);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java getter is registered on the property's get accessor, so a Java call to
		/// getCurrentKCMapFile reaches the managed implementation of this property.
		/// </summary>
		public abstract string? CurrentKCMapFile {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='getCurrentKCMapFile' and count(parameter)=0]"
			[Register ("getCurrentKCMapFile", "()Ljava/lang/String;", "GetGetCurrentKCMapFileHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for the Java getter isDirectInputStyle, which is bound to the
		/// IsDirectInputStyle property.
		/// </summary>
		static Delegate? cb_isDirectInputStyle;
#pragma warning disable 0169
		/// <summary>
		/// Builds the isDirectInputStyle delegate once.
		/// </summary>
		static Delegate GetIsDirectInputStyleHandler ()
		{
			if (cb_isDirectInputStyle == null)
				cb_isDirectInputStyle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDirectInputStyle);
			return cb_isDirectInputStyle;
		}

		/// <summary>
		/// Reads the managed property and returns the value to Java.
		/// </summary>
		static bool n_IsDirectInputStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsDirectInputStyle;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract read-only property that maps to Java isDirectInputStyle. It has no setter here;
		/// SetDirectInputStyle is a separate method.
		/// </summary>
		public abstract bool IsDirectInputStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='isDirectInputStyle' and count(parameter)=0]"
			[Register ("isDirectInputStyle", "()Z", "GetIsDirectInputStyleHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for the Java getter isFinishedHandle, which is bound to the
		/// IsFinishedHandle property.
		/// </summary>
		static Delegate? cb_isFinishedHandle;
#pragma warning disable 0169
		/// <summary>
		/// Builds the isFinishedHandle delegate once.
		/// </summary>
		static Delegate GetIsFinishedHandleHandler ()
		{
			if (cb_isFinishedHandle == null)
				cb_isFinishedHandle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFinishedHandle);
			return cb_isFinishedHandle;
		}

		/// <summary>
		/// Returns the managed IsFinishedHandle value to the Java caller.
		/// </summary>
		static bool n_IsFinishedHandle (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsFinishedHandle;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract read-only property that maps to Java isFinishedHandle.
		/// </summary>
		public abstract bool IsFinishedHandle {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='isFinishedHandle' and count(parameter)=0]"
			[Register ("isFinishedHandle", "()Z", "GetIsFinishedHandleHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for the Java getter isKeyControlMode, which is bound to IsKeyControlMode.
		/// </summary>
		static Delegate? cb_isKeyControlMode;
#pragma warning disable 0169
		/// <summary>
		/// Builds the isKeyControlMode delegate on first request.
		/// </summary>
		static Delegate GetIsKeyControlModeHandler ()
		{
			if (cb_isKeyControlMode == null)
				cb_isKeyControlMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsKeyControlMode);
			return cb_isKeyControlMode;
		}

		/// <summary>
		/// Returns the managed IsKeyControlMode value to Java.
		/// </summary>
		static bool n_IsKeyControlMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsKeyControlMode;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract getter for Java isKeyControlMode. SetKeyControlMode is the matching setter
		/// method.
		/// </summary>
		public abstract bool IsKeyControlMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='isKeyControlMode' and count(parameter)=0]"
			[Register ("isKeyControlMode", "()Z", "GetIsKeyControlModeHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for the Java getter isUsingUnifiedKeycode, which is bound to
		/// IsUsingUnifiedKeycode.
		/// </summary>
		static Delegate? cb_isUsingUnifiedKeycode;
#pragma warning disable 0169
		/// <summary>
		/// Builds the isUsingUnifiedKeycode delegate once.
		/// </summary>
		static Delegate GetIsUsingUnifiedKeycodeHandler ()
		{
			if (cb_isUsingUnifiedKeycode == null)
				cb_isUsingUnifiedKeycode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUsingUnifiedKeycode);
			return cb_isUsingUnifiedKeycode;
		}

		/// <summary>
		/// Returns the managed IsUsingUnifiedKeycode value to Java.
		/// </summary>
		static bool n_IsUsingUnifiedKeycode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsUsingUnifiedKeycode;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract getter for Java isUsingUnifiedKeycode. UseUnifiedKeycode is the matching setter
		/// method.
		/// </summary>
		public abstract bool IsUsingUnifiedKeycode {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='isUsingUnifiedKeycode' and count(parameter)=0]"
			[Register ("isUsingUnifiedKeycode", "()Z", "GetIsUsingUnifiedKeycodeHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for the Java getter getKeypadMode, which is bound to KeypadMode.
		/// </summary>
		static Delegate? cb_getKeypadMode;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getKeypadMode delegate once.
		/// </summary>
		static Delegate GetGetKeypadModeHandler ()
		{
			if (cb_getKeypadMode == null)
				cb_getKeypadMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeypadMode);
			return cb_getKeypadMode;
		}

		/// <summary>
		/// Returns the managed KeypadMode int to Java unchanged.
		/// </summary>
		static int n_GetKeypadMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.KeypadMode;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract int getter for Java getKeypadMode. SetKeypadMode is the matching setter method.
		/// </summary>
		public abstract int KeypadMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='getKeypadMode' and count(parameter)=0]"
			[Register ("getKeypadMode", "()I", "GetGetKeypadModeHandler")]
			get;
		}

		/// <summary>
		/// Delegate cache for the Java getter getTestMode, which is bound to TestMode.
		/// </summary>
		static Delegate? cb_getTestMode;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getTestMode delegate once.
		/// </summary>
		static Delegate GetGetTestModeHandler ()
		{
			if (cb_getTestMode == null)
				cb_getTestMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTestMode);
			return cb_getTestMode;
		}

		/// <summary>
		/// Returns the managed TestMode int to Java unchanged.
		/// </summary>
		static int n_GetTestMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiJackServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.TestMode;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract int getter for Java getTestMode. No matching setter appears in this class.
		/// </summary>
		public abstract int TestMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub']/method[@name='getTestMode' and count(parameter)=0]"
			[Register ("getTestMode", "()I", "GetGetTestModeHandler")]
			get;
		}

		/// <summary>
		/// Concrete wrapper for the Java class "device/common/IHiJackService$Stub$Proxy". Each
		/// IHiJackService member here calls the same-named Java method through JNI. Its only
		/// constructor wraps an existing handle, so instances come from wrapping Java objects, not
		/// from new. The members are virtual and paired with n_ callbacks, so a managed subclass
		/// can still override them and be reached from Java.
		/// </summary>
		[Register ("device/common/IHiJackService$Stub$Proxy", DoNotGenerateAcw=true)]
		public class Proxy : global::Java.Lang.Object, global::Device.Common.IHiJackService {
			/// <summary>
			/// Global reference to the Proxy's Java class, which stays IntPtr.Zero until class_ref
			/// is first read. It is separate from the outer class's cache because Proxy is a
			/// different Java class.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// FindClass fills java_class_handle on the first read and returns the cached handle
			/// afterwards.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("device/common/IHiJackService$Stub$Proxy", ref java_class_handle);
				}
			}

			/// <summary>
			/// Nonvirtual calls from managed Proxy subclasses are made against this Java class, so
			/// the Proxy's own Java bodies run.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Exact-type test for the virtual-versus-nonvirtual choice in every Proxy member.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (HiJackServiceStub.Proxy); }
			}

			/// <summary>
			/// Wraps an existing Java Proxy object. The transfer argument decides whether the
			/// wrapper takes over the incoming reference.
			/// </summary>
			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Delegate cache for getCurrentKCMapFile when Java calls it on the peer of a managed
			/// Proxy subclass.
			/// </summary>
			static Delegate? cb_getCurrentKCMapFile;
#pragma warning disable 0169
			/// <summary>
			/// Builds the Proxy's getCurrentKCMapFile delegate once.
			/// </summary>
			static Delegate GetGetCurrentKCMapFileHandler ()
			{
				if (cb_getCurrentKCMapFile == null)
					cb_getCurrentKCMapFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentKCMapFile);
				return cb_getCurrentKCMapFile;
			}

			/// <summary>
			/// Reads the virtual CurrentKCMapFile, so a subclass override runs, and returns it to
			/// Java as a new string.
			/// </summary>
			static IntPtr n_GetCurrentKCMapFile (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.CurrentKCMapFile);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java getCurrentKCMapFile, filled on first read.
			/// </summary>
			static IntPtr id_getCurrentKCMapFile;
			/// <summary>
			/// Each read calls Java. The returned local string reference is copied into a managed
			/// string and released through TransferLocalRef.
			/// </summary>
			public virtual unsafe string? CurrentKCMapFile {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='getCurrentKCMapFile' and count(parameter)=0]"
				[Register ("getCurrentKCMapFile", "()Ljava/lang/String;", "GetGetCurrentKCMapFileHandler")]
				get {
					// The first read looks up the method ID, and later reads reuse it.
					if (id_getCurrentKCMapFile == IntPtr.Zero)
						id_getCurrentKCMapFile = JNIEnv.GetMethodID (class_ref, "getCurrentKCMapFile", "()Ljava/lang/String;");
					// A plain Proxy makes a virtual call. A managed subclass calls the Proxy
					// class's Java body nonvirtually to avoid re-entering its own override.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCurrentKCMapFile), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentKCMapFile", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for getInterfaceDescriptor, which exists on the Proxy but not on the
			/// abstract stub here.
			/// </summary>
			static Delegate? cb_getInterfaceDescriptor;
#pragma warning disable 0169
			/// <summary>
			/// Builds the getInterfaceDescriptor delegate once.
			/// </summary>
			static Delegate GetGetInterfaceDescriptorHandler ()
			{
				if (cb_getInterfaceDescriptor == null)
					cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInterfaceDescriptor);
				return cb_getInterfaceDescriptor;
			}

			/// <summary>
			/// Returns the virtual InterfaceDescriptor value to Java as a new string.
			/// </summary>
			static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.InterfaceDescriptor);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for Java getInterfaceDescriptor.
			/// </summary>
			static IntPtr id_getInterfaceDescriptor;
			/// <summary>
			/// Reads the descriptor string from the Java Proxy. A null Java result comes back as
			/// null.
			/// </summary>
			public virtual unsafe string? InterfaceDescriptor {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='getInterfaceDescriptor' and count(parameter)=0]"
				[Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get {
					// Looks the method ID up on the first read only.
					if (id_getInterfaceDescriptor == IntPtr.Zero)
						id_getInterfaceDescriptor = JNIEnv.GetMethodID (class_ref, "getInterfaceDescriptor", "()Ljava/lang/String;");
					// Chooses virtual or nonvirtual dispatch the same way as the other Proxy
					// members, with the nonvirtual method ID looked up each time.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getInterfaceDescriptor), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInterfaceDescriptor", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for isDirectInputStyle on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_isDirectInputStyle;
#pragma warning disable 0169
			/// <summary>
			/// Builds the Proxy's isDirectInputStyle delegate once.
			/// </summary>
			static Delegate GetIsDirectInputStyleHandler ()
			{
				if (cb_isDirectInputStyle == null)
					cb_isDirectInputStyle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDirectInputStyle);
				return cb_isDirectInputStyle;
			}

			/// <summary>
			/// Returns the possibly overridden IsDirectInputStyle value to Java.
			/// </summary>
			static bool n_IsDirectInputStyle (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.IsDirectInputStyle;
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java isDirectInputStyle.
			/// </summary>
			static IntPtr id_isDirectInputStyle;
			/// <summary>
			/// Boolean getter forwarded to Java. No arguments are passed, so there is no JValue
			/// buffer.
			/// </summary>
			public virtual unsafe bool IsDirectInputStyle {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='isDirectInputStyle' and count(parameter)=0]"
				[Register ("isDirectInputStyle", "()Z", "GetIsDirectInputStyleHandler")]
				get {
					// Filled on the first read and reused after that.
					if (id_isDirectInputStyle == IntPtr.Zero)
						id_isDirectInputStyle = JNIEnv.GetMethodID (class_ref, "isDirectInputStyle", "()Z");
					// The virtual call is used only when the object is exactly a Proxy; otherwise
					// the call is nonvirtual on ThresholdClass.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isDirectInputStyle);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDirectInputStyle", "()Z"));
				}
			}

			/// <summary>
			/// Delegate cache for isFinishedHandle on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_isFinishedHandle;
#pragma warning disable 0169
			/// <summary>
			/// Builds the isFinishedHandle delegate once.
			/// </summary>
			static Delegate GetIsFinishedHandleHandler ()
			{
				if (cb_isFinishedHandle == null)
					cb_isFinishedHandle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFinishedHandle);
				return cb_isFinishedHandle;
			}

			/// <summary>
			/// Returns the managed IsFinishedHandle value to Java.
			/// </summary>
			static bool n_IsFinishedHandle (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.IsFinishedHandle;
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java isFinishedHandle.
			/// </summary>
			static IntPtr id_isFinishedHandle;
			/// <summary>
			/// Boolean getter that reads the value from the Java Proxy on every access; nothing is
			/// cached on the managed side.
			/// </summary>
			public virtual unsafe bool IsFinishedHandle {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='isFinishedHandle' and count(parameter)=0]"
				[Register ("isFinishedHandle", "()Z", "GetIsFinishedHandleHandler")]
				get {
					// Looks the method ID up on the first read.
					if (id_isFinishedHandle == IntPtr.Zero)
						id_isFinishedHandle = JNIEnv.GetMethodID (class_ref, "isFinishedHandle", "()Z");
					// Exact Proxy type means a virtual call; a subclass means a nonvirtual call so
					// no recursion into the override can happen.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isFinishedHandle);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFinishedHandle", "()Z"));
				}
			}

			/// <summary>
			/// Delegate cache for isKeyControlMode on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_isKeyControlMode;
#pragma warning disable 0169
			/// <summary>
			/// Builds the isKeyControlMode delegate once.
			/// </summary>
			static Delegate GetIsKeyControlModeHandler ()
			{
				if (cb_isKeyControlMode == null)
					cb_isKeyControlMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsKeyControlMode);
				return cb_isKeyControlMode;
			}

			/// <summary>
			/// Returns the managed IsKeyControlMode value to Java.
			/// </summary>
			static bool n_IsKeyControlMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.IsKeyControlMode;
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java isKeyControlMode.
			/// </summary>
			static IntPtr id_isKeyControlMode;
			/// <summary>
			/// Boolean getter forwarded to Java on every read.
			/// </summary>
			public virtual unsafe bool IsKeyControlMode {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='isKeyControlMode' and count(parameter)=0]"
				[Register ("isKeyControlMode", "()Z", "GetIsKeyControlModeHandler")]
				get {
					// Looked up on first use, then reused.
					if (id_isKeyControlMode == IntPtr.Zero)
						id_isKeyControlMode = JNIEnv.GetMethodID (class_ref, "isKeyControlMode", "()Z");
					// Uses the same dispatch choice as the other Proxy getters.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isKeyControlMode);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isKeyControlMode", "()Z"));
				}
			}

			/// <summary>
			/// Delegate cache for isUsingUnifiedKeycode on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_isUsingUnifiedKeycode;
#pragma warning disable 0169
			/// <summary>
			/// Builds the isUsingUnifiedKeycode delegate once.
			/// </summary>
			static Delegate GetIsUsingUnifiedKeycodeHandler ()
			{
				if (cb_isUsingUnifiedKeycode == null)
					cb_isUsingUnifiedKeycode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUsingUnifiedKeycode);
				return cb_isUsingUnifiedKeycode;
			}

			/// <summary>
			/// Returns the managed IsUsingUnifiedKeycode value to Java.
			/// </summary>
			static bool n_IsUsingUnifiedKeycode (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.IsUsingUnifiedKeycode;
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java isUsingUnifiedKeycode.
			/// </summary>
			static IntPtr id_isUsingUnifiedKeycode;
			/// <summary>
			/// Boolean getter that queries the Java Proxy each time it is read.
			/// </summary>
			public virtual unsafe bool IsUsingUnifiedKeycode {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='isUsingUnifiedKeycode' and count(parameter)=0]"
				[Register ("isUsingUnifiedKeycode", "()Z", "GetIsUsingUnifiedKeycodeHandler")]
				get {
					// The method ID is filled lazily.
					if (id_isUsingUnifiedKeycode == IntPtr.Zero)
						id_isUsingUnifiedKeycode = JNIEnv.GetMethodID (class_ref, "isUsingUnifiedKeycode", "()Z");
					// Virtual call for an exact Proxy, nonvirtual call for a subclass.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isUsingUnifiedKeycode);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isUsingUnifiedKeycode", "()Z"));
				}
			}

			/// <summary>
			/// Delegate cache for getKeypadMode on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_getKeypadMode;
#pragma warning disable 0169
			/// <summary>
			/// Builds the getKeypadMode delegate once.
			/// </summary>
			static Delegate GetGetKeypadModeHandler ()
			{
				if (cb_getKeypadMode == null)
					cb_getKeypadMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeypadMode);
				return cb_getKeypadMode;
			}

			/// <summary>
			/// Returns the managed KeypadMode int to Java.
			/// </summary>
			static int n_GetKeypadMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				int __ret = __this.KeypadMode;
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java getKeypadMode.
			/// </summary>
			static IntPtr id_getKeypadMode;
			/// <summary>
			/// Int getter that uses CallIntMethod, whose result needs no reference cleanup because
			/// it is a primitive.
			/// </summary>
			public virtual unsafe int KeypadMode {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='getKeypadMode' and count(parameter)=0]"
				[Register ("getKeypadMode", "()I", "GetGetKeypadModeHandler")]
				get {
					// Looked up on the first read only.
					if (id_getKeypadMode == IntPtr.Zero)
						id_getKeypadMode = JNIEnv.GetMethodID (class_ref, "getKeypadMode", "()I");
					// Same dispatch rule as above, with CallNonvirtualIntMethod on the subclass
					// path.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getKeypadMode);
					else
						return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKeypadMode", "()I"));
				}
			}

			/// <summary>
			/// Delegate cache for getTestMode on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_getTestMode;
#pragma warning disable 0169
			/// <summary>
			/// Builds the getTestMode delegate once.
			/// </summary>
			static Delegate GetGetTestModeHandler ()
			{
				if (cb_getTestMode == null)
					cb_getTestMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTestMode);
				return cb_getTestMode;
			}

			/// <summary>
			/// Returns the managed TestMode int to Java.
			/// </summary>
			static int n_GetTestMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				int __ret = __this.TestMode;
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java getTestMode.
			/// </summary>
			static IntPtr id_getTestMode;
			/// <summary>
			/// Int getter forwarded to the Java Proxy on every access.
			/// </summary>
			public virtual unsafe int TestMode {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='getTestMode' and count(parameter)=0]"
				[Register ("getTestMode", "()I", "GetGetTestModeHandler")]
				get {
					// Filled on the first read.
					if (id_getTestMode == IntPtr.Zero)
						id_getTestMode = JNIEnv.GetMethodID (class_ref, "getTestMode", "()I");
					// Exact Proxy type calls virtually; a subclass calls the Proxy class's body
					// nonvirtually.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getTestMode);
					else
						return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTestMode", "()I"));
				}
			}

			/// <summary>
			/// Delegate cache for asBinder on Proxy subclass peers. It is separate from the outer
			/// class's cache because each class binds its own native methods.
			/// </summary>
			static Delegate? cb_asBinder;
#pragma warning disable 0169
			/// <summary>
			/// Builds the Proxy's asBinder delegate once.
			/// </summary>
			static Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
				return cb_asBinder;
			}

			/// <summary>
			/// Calls the virtual AsBinder and converts the result to a new local handle for Java.
			/// </summary>
			static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AsBinder ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java asBinder.
			/// </summary>
			static IntPtr id_asBinder;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='asBinder' and count(parameter)=0]"
			[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder? AsBinder ()
			{
				// Returns the binder that the Java Proxy reports, wrapped as IBinder. The local
				// reference is released through TransferLocalRef.
				if (id_asBinder == IntPtr.Zero)
					id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
				// Virtual call for an exact Proxy, nonvirtual call against ThresholdClass for a
				// subclass.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;")), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for broadcastKey on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the broadcastKey delegate once.
			/// </summary>
			static Delegate GetBroadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_Handler ()
			{
				if (cb_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_ == null)
					cb_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_BroadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_);
				return cb_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_;
			}

			/// <summary>
			/// Copies both strings and wraps the KeyEvent without ownership, then calls the virtual
			/// BroadcastKey.
			/// </summary>
			static void n_BroadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.KeyEvent? p2 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.BroadcastKey (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java broadcastKey.
			/// </summary>
			static IntPtr id_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='broadcastKey' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.view.KeyEvent']]"
			[Register ("broadcastKey", "(Ljava/lang/String;Ljava/lang/String;Landroid/view/KeyEvent;)V", "GetBroadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_Handler")]
			public virtual unsafe void BroadcastKey (string? p0, string? p1, global::Android.Views.KeyEvent? p2)
			{
				// Passes two strings and a KeyEvent to Java. This is the only Proxy member here
				// that uses try/finally, which it needs because it creates two string references
				// that must be freed.
				if (id_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_ == IntPtr.Zero)
					id_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "broadcastKey", "(Ljava/lang/String;Ljava/lang/String;Landroid/view/KeyEvent;)V");
				// NewString makes Java copies of the managed strings as local references. This
				// method owns them and must delete them.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				// The try block makes the cleanup in finally run even if the Java call ends in an
				// exception.
				try {
					// Three slots that match
					// "(Ljava/lang/String;Ljava/lang/String;Landroid/view/KeyEvent;)V" in order.
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (native_p1);
					// The KeyEvent is passed by its existing handle. No new reference is made, so
					// none needs deleting.
					__args [2] = new JValue (p2);
					// Virtual call for an exact Proxy, nonvirtual call for a subclass.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "broadcastKey", "(Ljava/lang/String;Ljava/lang/String;Landroid/view/KeyEvent;)V"), __args);
				} finally {
					// Deletes the string references created above. JNI local references are
					// limited in number, so they should not pile up on the calling thread.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
					// p2 went into the buffer only as a raw handle. KeepAlive holds the managed
					// wrapper reachable until the Java call has returned, so its handle cannot be
					// released mid-call.
					GC.KeepAlive (p2);
				}
			}

			/// <summary>
			/// Delegate cache for changeKCMapFile on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_changeKCMapFile_Ljava_lang_String_arrayB;
#pragma warning disable 0169
			/// <summary>
			/// Builds the changeKCMapFile delegate once.
			/// </summary>
			static Delegate GetChangeKCMapFile_Ljava_lang_String_arrayBHandler ()
			{
				if (cb_changeKCMapFile_Ljava_lang_String_arrayB == null)
					cb_changeKCMapFile_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_ChangeKCMapFile_Ljava_lang_String_arrayB);
				return cb_changeKCMapFile_Ljava_lang_String_arrayB;
			}

			/// <summary>
			/// Same copy-in and copy-back handling of the byte array as the outer stub's callback,
			/// here aimed at the Proxy's virtual method.
			/// </summary>
			static int n_ChangeKCMapFile_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
				int __ret = __this.ChangeKCMapFile (p0, p1);
				// Writes any managed edits back into the Java caller's array, unless the array is
				// null.
				if (p1 != null)
					JNIEnv.CopyArray (p1, native_p1);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java changeKCMapFile.
			/// </summary>
			static IntPtr id_changeKCMapFile_Ljava_lang_String_arrayB;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='changeKCMapFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
			[Register ("changeKCMapFile", "(Ljava/lang/String;[B)I", "GetChangeKCMapFile_Ljava_lang_String_arrayBHandler")]
			public virtual unsafe int ChangeKCMapFile (string? p0, byte[]? p1)
			{
				// Sends a string and a byte array to Java and returns Java's int. Any changes Java
				// makes to the array are copied back into p1 afterwards.
				if (id_changeKCMapFile_Ljava_lang_String_arrayB == IntPtr.Zero)
					id_changeKCMapFile_Ljava_lang_String_arrayB = JNIEnv.GetMethodID (class_ref, "changeKCMapFile", "(Ljava/lang/String;[B)I");
				// New local string reference, deleted after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// NewArray copies the managed bytes into a fresh Java array. Java works on that
				// copy, not on p1 itself.
				IntPtr native_p1 = JNIEnv.NewArray (p1);
				// Two slots, the String and the byte[] in signature order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				int __ret;
				// Virtual call for an exact Proxy, nonvirtual call for a subclass.
				if (((object) this).GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_changeKCMapFile_Ljava_lang_String_arrayB, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "changeKCMapFile", "(Ljava/lang/String;[B)I"), __args);
				// The string reference is no longer needed once the call has returned.
				JNIEnv.DeleteLocalRef (native_p0);
				// Only a non-null p1 has a managed array to receive the result, so both the
				// copy-back and the array-reference delete sit inside this test.
				if (p1 != null) {
					// The copy runs Java to managed: if Java sets byte 2 of a five-byte array,
					// p1[2] holds the new value when the method returns.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until the copy-back above is done.
				GC.KeepAlive (p1);
				return __ret;
			}

			/// <summary>
			/// Delegate cache for changeKCMapFileToDefault on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_changeKCMapFileToDefault;
#pragma warning disable 0169
			/// <summary>
			/// Builds the changeKCMapFileToDefault delegate once.
			/// </summary>
			static Delegate GetChangeKCMapFileToDefaultHandler ()
			{
				if (cb_changeKCMapFileToDefault == null)
					cb_changeKCMapFileToDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ChangeKCMapFileToDefault);
				return cb_changeKCMapFileToDefault;
			}

			/// <summary>
			/// Returns the managed override's bool to Java.
			/// </summary>
			static bool n_ChangeKCMapFileToDefault (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.ChangeKCMapFileToDefault ();
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java changeKCMapFileToDefault.
			/// </summary>
			static IntPtr id_changeKCMapFileToDefault;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='changeKCMapFileToDefault' and count(parameter)=0]"
			[Register ("changeKCMapFileToDefault", "()Z", "GetChangeKCMapFileToDefaultHandler")]
			public virtual unsafe bool ChangeKCMapFileToDefault ()
			{
				// Forwards a call that takes no arguments and returns the boolean from Java.
				if (id_changeKCMapFileToDefault == IntPtr.Zero)
					id_changeKCMapFileToDefault = JNIEnv.GetMethodID (class_ref, "changeKCMapFileToDefault", "()Z");
				// Same dispatch choice as the other Proxy members.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_changeKCMapFileToDefault);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "changeKCMapFileToDefault", "()Z"));
			}

			/// <summary>
			/// Delegate cache for changeTrayIcon on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_changeTrayIcon_Landroid_view_KeyEvent_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the changeTrayIcon delegate once.
			/// </summary>
			static Delegate GetChangeTrayIcon_Landroid_view_KeyEvent_Handler ()
			{
				if (cb_changeTrayIcon_Landroid_view_KeyEvent_ == null)
					cb_changeTrayIcon_Landroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ChangeTrayIcon_Landroid_view_KeyEvent_);
				return cb_changeTrayIcon_Landroid_view_KeyEvent_;
			}

			/// <summary>
			/// Wraps the KeyEvent without ownership and calls the virtual ChangeTrayIcon.
			/// </summary>
			static void n_ChangeTrayIcon_Landroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Views.KeyEvent? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.ChangeTrayIcon (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java changeTrayIcon.
			/// </summary>
			static IntPtr id_changeTrayIcon_Landroid_view_KeyEvent_;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='changeTrayIcon' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
			[Register ("changeTrayIcon", "(Landroid/view/KeyEvent;)V", "GetChangeTrayIcon_Landroid_view_KeyEvent_Handler")]
			public virtual unsafe void ChangeTrayIcon (global::Android.Views.KeyEvent? p0)
			{
				// Passes the KeyEvent to Java by its existing handle. There is no return value.
				if (id_changeTrayIcon_Landroid_view_KeyEvent_ == IntPtr.Zero)
					id_changeTrayIcon_Landroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "changeTrayIcon", "(Landroid/view/KeyEvent;)V");
				// One slot for the KeyEvent.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Virtual call for an exact Proxy, nonvirtual call for a subclass.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_changeTrayIcon_Landroid_view_KeyEvent_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "changeTrayIcon", "(Landroid/view/KeyEvent;)V"), __args);
				// Holds p0 until the call ends, because only its raw handle was passed to Java.
				GC.KeepAlive (p0);
			}

			/// <summary>
			/// Delegate cache for getAllHiJackData on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_getAllHiJackData;
#pragma warning disable 0169
			/// <summary>
			/// Builds the getAllHiJackData delegate once.
			/// </summary>
			static Delegate GetGetAllHiJackDataHandler ()
			{
				if (cb_getAllHiJackData == null)
					cb_getAllHiJackData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllHiJackData);
				return cb_getAllHiJackData;
			}

			/// <summary>
			/// Converts the managed result into a new Java array for the caller.
			/// </summary>
			static IntPtr n_GetAllHiJackData (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewArray (__this.GetAllHiJackData ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java getAllHiJackData.
			/// </summary>
			static IntPtr id_getAllHiJackData;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='getAllHiJackData' and count(parameter)=0]"
			[Register ("getAllHiJackData", "()[Ldevice/common/HiJackData;", "GetGetAllHiJackDataHandler")]
			public virtual unsafe global::Device.Common.HiJackData?[]? GetAllHiJackData ()
			{
				// Returns a managed copy of the HiJackData array that Java returns, or null if
				// Java returns null.
				if (id_getAllHiJackData == IntPtr.Zero)
					id_getAllHiJackData = JNIEnv.GetMethodID (class_ref, "getAllHiJackData", "()[Ldevice/common/HiJackData;");
				// GetArray turns the Java array into a managed array with each element wrapped.
				// TransferLocalRef then releases the returned array reference.
				if (((object) this).GetType () == ThresholdType)
					return (global::Device.Common.HiJackData?[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAllHiJackData), JniHandleOwnership.TransferLocalRef, typeof (global::Device.Common.HiJackData));
				else
					return (global::Device.Common.HiJackData?[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAllHiJackData", "()[Ldevice/common/HiJackData;")), JniHandleOwnership.TransferLocalRef, typeof (global::Device.Common.HiJackData));
			}

			/// <summary>
			/// Delegate cache for getHijackingKeys on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_getHijackingKeys;
#pragma warning disable 0169
			/// <summary>
			/// Builds the getHijackingKeys delegate once.
			/// </summary>
			static Delegate GetGetHijackingKeysHandler ()
			{
				if (cb_getHijackingKeys == null)
					cb_getHijackingKeys = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHijackingKeys);
				return cb_getHijackingKeys;
			}

			/// <summary>
			/// Converts the managed HijackingKeys array into a new Java array.
			/// </summary>
			static IntPtr n_GetHijackingKeys (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewArray (__this.GetHijackingKeys ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java getHijackingKeys.
			/// </summary>
			static IntPtr id_getHijackingKeys;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='getHijackingKeys' and count(parameter)=0]"
			[Register ("getHijackingKeys", "()[Ldevice/common/HijackingKeys;", "GetGetHijackingKeysHandler")]
			public virtual unsafe global::Device.Common.HijackingKeys?[]? GetHijackingKeys ()
			{
				// Returns a managed copy of the HijackingKeys array produced by Java.
				if (id_getHijackingKeys == IntPtr.Zero)
					id_getHijackingKeys = JNIEnv.GetMethodID (class_ref, "getHijackingKeys", "()[Ldevice/common/HijackingKeys;");
				// Same array conversion and reference release as GetAllHiJackData, with
				// HijackingKeys as the element type.
				if (((object) this).GetType () == ThresholdType)
					return (global::Device.Common.HijackingKeys?[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getHijackingKeys), JniHandleOwnership.TransferLocalRef, typeof (global::Device.Common.HijackingKeys));
				else
					return (global::Device.Common.HijackingKeys?[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHijackingKeys", "()[Ldevice/common/HijackingKeys;")), JniHandleOwnership.TransferLocalRef, typeof (global::Device.Common.HijackingKeys));
			}

			/// <summary>
			/// Delegate cache for hasHardwareKey on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_hasHardwareKey_I;
#pragma warning disable 0169
			/// <summary>
			/// Builds the hasHardwareKey delegate once.
			/// </summary>
			static Delegate GetHasHardwareKey_IHandler ()
			{
				if (cb_hasHardwareKey_I == null)
					cb_hasHardwareKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_HasHardwareKey_I);
				return cb_hasHardwareKey_I;
			}

			/// <summary>
			/// Passes the int to the virtual HasHardwareKey and returns its bool.
			/// </summary>
			static bool n_HasHardwareKey_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.HasHardwareKey (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java hasHardwareKey.
			/// </summary>
			static IntPtr id_hasHardwareKey_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='hasHardwareKey' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("hasHardwareKey", "(I)Z", "GetHasHardwareKey_IHandler")]
			public virtual unsafe bool HasHardwareKey (int p0)
			{
				// Sends one int to Java and returns the boolean result. No references are created,
				// so there is no cleanup.
				if (id_hasHardwareKey_I == IntPtr.Zero)
					id_hasHardwareKey_I = JNIEnv.GetMethodID (class_ref, "hasHardwareKey", "(I)Z");
				// One slot for the int argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same dispatch rule as the other Proxy members.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasHardwareKey_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasHardwareKey", "(I)Z"), __args);
			}

			/// <summary>
			/// Delegate cache for hasWakeupRes on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_hasWakeupRes_Landroid_view_KeyEvent_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the hasWakeupRes delegate once.
			/// </summary>
			static Delegate GetHasWakeupRes_Landroid_view_KeyEvent_Handler ()
			{
				if (cb_hasWakeupRes_Landroid_view_KeyEvent_ == null)
					cb_hasWakeupRes_Landroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasWakeupRes_Landroid_view_KeyEvent_);
				return cb_hasWakeupRes_Landroid_view_KeyEvent_;
			}

			/// <summary>
			/// Wraps the KeyEvent without ownership and returns the override's bool.
			/// </summary>
			static bool n_HasWakeupRes_Landroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Views.KeyEvent? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.HasWakeupRes (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java hasWakeupRes.
			/// </summary>
			static IntPtr id_hasWakeupRes_Landroid_view_KeyEvent_;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='hasWakeupRes' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
			[Register ("hasWakeupRes", "(Landroid/view/KeyEvent;)Z", "GetHasWakeupRes_Landroid_view_KeyEvent_Handler")]
			public virtual unsafe bool HasWakeupRes (global::Android.Views.KeyEvent? p0)
			{
				// Passes a KeyEvent and returns Java's boolean. The result is stored first so that
				// KeepAlive runs after the call.
				if (id_hasWakeupRes_Landroid_view_KeyEvent_ == IntPtr.Zero)
					id_hasWakeupRes_Landroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "hasWakeupRes", "(Landroid/view/KeyEvent;)Z");
				// One slot for the KeyEvent handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				bool __ret;
				// Virtual call for an exact Proxy, nonvirtual call for a subclass.
				if (((object) this).GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasWakeupRes_Landroid_view_KeyEvent_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasWakeupRes", "(Landroid/view/KeyEvent;)Z"), __args);
				// Keeps the KeyEvent wrapper alive until Java has returned.
				GC.KeepAlive (p0);
				return __ret;
			}

			/// <summary>
			/// Delegate cache for hijackingKey on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_hijackingKey_Landroid_view_KeyEvent_Z;
#pragma warning disable 0169
			/// <summary>
			/// Builds the hijackingKey delegate once.
			/// </summary>
			static Delegate GetHijackingKey_Landroid_view_KeyEvent_ZHandler ()
			{
				if (cb_hijackingKey_Landroid_view_KeyEvent_Z == null)
					cb_hijackingKey_Landroid_view_KeyEvent_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_Z) n_HijackingKey_Landroid_view_KeyEvent_Z);
				return cb_hijackingKey_Landroid_view_KeyEvent_Z;
			}

			/// <summary>
			/// Wraps the KeyEvent, passes the bool as is, and returns the override's result.
			/// </summary>
			static bool n_HijackingKey_Landroid_view_KeyEvent_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Views.KeyEvent? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.HijackingKey (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java hijackingKey.
			/// </summary>
			static IntPtr id_hijackingKey_Landroid_view_KeyEvent_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='hijackingKey' and count(parameter)=2 and parameter[1][@type='android.view.KeyEvent'] and parameter[2][@type='boolean']]"
			[Register ("hijackingKey", "(Landroid/view/KeyEvent;Z)Z", "GetHijackingKey_Landroid_view_KeyEvent_ZHandler")]
			public virtual unsafe bool HijackingKey (global::Android.Views.KeyEvent? p0, bool p1)
			{
				// Sends a KeyEvent and a boolean to Java and returns its boolean.
				if (id_hijackingKey_Landroid_view_KeyEvent_Z == IntPtr.Zero)
					id_hijackingKey_Landroid_view_KeyEvent_Z = JNIEnv.GetMethodID (class_ref, "hijackingKey", "(Landroid/view/KeyEvent;Z)Z");
				// Two slots, the KeyEvent then the boolean, in the order of
				// "(Landroid/view/KeyEvent;Z)Z".
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				bool __ret;
				// Same dispatch choice as the other Proxy members.
				if (((object) this).GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hijackingKey_Landroid_view_KeyEvent_Z, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hijackingKey", "(Landroid/view/KeyEvent;Z)Z"), __args);
				// Holds p0 reachable through the Java call, since only its handle was passed.
				GC.KeepAlive (p0);
				return __ret;
			}

			/// <summary>
			/// Delegate cache for isWakeupRes on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_isWakeupRes_I;
#pragma warning disable 0169
			/// <summary>
			/// Builds the isWakeupRes delegate once.
			/// </summary>
			static Delegate GetIsWakeupRes_IHandler ()
			{
				if (cb_isWakeupRes_I == null)
					cb_isWakeupRes_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsWakeupRes_I);
				return cb_isWakeupRes_I;
			}

			/// <summary>
			/// Forwards the int to the virtual IsWakeupRes.
			/// </summary>
			static bool n_IsWakeupRes_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.IsWakeupRes (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java isWakeupRes.
			/// </summary>
			static IntPtr id_isWakeupRes_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='isWakeupRes' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("isWakeupRes", "(I)Z", "GetIsWakeupRes_IHandler")]
			public virtual unsafe bool IsWakeupRes (int p0)
			{
				// Sends one int to Java and returns its boolean.
				if (id_isWakeupRes_I == IntPtr.Zero)
					id_isWakeupRes_I = JNIEnv.GetMethodID (class_ref, "isWakeupRes", "(I)Z");
				// One slot for the int argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Exact Proxy type calls virtually; a subclass calls nonvirtually.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isWakeupRes_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isWakeupRes", "(I)Z"), __args);
			}

			/// <summary>
			/// Delegate cache for performKeyPressFeedback on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_performKeyPressFeedback_Landroid_view_KeyEvent_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the performKeyPressFeedback delegate once.
			/// </summary>
			static Delegate GetPerformKeyPressFeedback_Landroid_view_KeyEvent_Handler ()
			{
				if (cb_performKeyPressFeedback_Landroid_view_KeyEvent_ == null)
					cb_performKeyPressFeedback_Landroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PerformKeyPressFeedback_Landroid_view_KeyEvent_);
				return cb_performKeyPressFeedback_Landroid_view_KeyEvent_;
			}

			/// <summary>
			/// Wraps the KeyEvent without ownership and calls the virtual method.
			/// </summary>
			static void n_PerformKeyPressFeedback_Landroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Views.KeyEvent? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.PerformKeyPressFeedback (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java performKeyPressFeedback.
			/// </summary>
			static IntPtr id_performKeyPressFeedback_Landroid_view_KeyEvent_;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='performKeyPressFeedback' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
			[Register ("performKeyPressFeedback", "(Landroid/view/KeyEvent;)V", "GetPerformKeyPressFeedback_Landroid_view_KeyEvent_Handler")]
			public virtual unsafe void PerformKeyPressFeedback (global::Android.Views.KeyEvent? p0)
			{
				// Passes a KeyEvent to Java. The method returns nothing.
				if (id_performKeyPressFeedback_Landroid_view_KeyEvent_ == IntPtr.Zero)
					id_performKeyPressFeedback_Landroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "performKeyPressFeedback", "(Landroid/view/KeyEvent;)V");
				// One slot for the KeyEvent handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same dispatch rule as the other Proxy members.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_performKeyPressFeedback_Landroid_view_KeyEvent_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "performKeyPressFeedback", "(Landroid/view/KeyEvent;)V"), __args);
				// Keeps p0 alive until Java has finished with its handle.
				GC.KeepAlive (p0);
			}

			/// <summary>
			/// Delegate cache for removeKCMapFile on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_removeKCMapFile;
#pragma warning disable 0169
			/// <summary>
			/// Builds the removeKCMapFile delegate once.
			/// </summary>
			static Delegate GetRemoveKCMapFileHandler ()
			{
				if (cb_removeKCMapFile == null)
					cb_removeKCMapFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_RemoveKCMapFile);
				return cb_removeKCMapFile;
			}

			/// <summary>
			/// Returns the managed override's bool to Java.
			/// </summary>
			static bool n_RemoveKCMapFile (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.RemoveKCMapFile ();
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java removeKCMapFile.
			/// </summary>
			static IntPtr id_removeKCMapFile;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='removeKCMapFile' and count(parameter)=0]"
			[Register ("removeKCMapFile", "()Z", "GetRemoveKCMapFileHandler")]
			public virtual unsafe bool RemoveKCMapFile ()
			{
				// Calls Java with no arguments and returns its boolean.
				if (id_removeKCMapFile == IntPtr.Zero)
					id_removeKCMapFile = JNIEnv.GetMethodID (class_ref, "removeKCMapFile", "()Z");
				// Virtual call for an exact Proxy, nonvirtual call for a subclass.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_removeKCMapFile);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeKCMapFile", "()Z"));
			}

			/// <summary>
			/// Delegate cache for setAllHiJackData on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_setAllHiJackData_arrayLdevice_common_HiJackData_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the setAllHiJackData delegate once.
			/// </summary>
			static Delegate GetSetAllHiJackData_arrayLdevice_common_HiJackData_Handler ()
			{
				if (cb_setAllHiJackData_arrayLdevice_common_HiJackData_ == null)
					cb_setAllHiJackData_arrayLdevice_common_HiJackData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SetAllHiJackData_arrayLdevice_common_HiJackData_);
				return cb_setAllHiJackData_arrayLdevice_common_HiJackData_;
			}

			/// <summary>
			/// Copies the Java array in, calls the virtual method, then writes the elements back.
			/// </summary>
			static int n_SetAllHiJackData_arrayLdevice_common_HiJackData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Device.Common.HiJackData?[]? p0 = (global::Device.Common.HiJackData?[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Device.Common.HiJackData));
				int __ret = __this.SetAllHiJackData (p0);
				// Write-back so that Java sees element changes made by the override. A null array
				// is skipped.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java setAllHiJackData.
			/// </summary>
			static IntPtr id_setAllHiJackData_arrayLdevice_common_HiJackData_;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='setAllHiJackData' and count(parameter)=1 and parameter[1][@type='device.common.HiJackData[]']]"
			[Register ("setAllHiJackData", "([Ldevice/common/HiJackData;)I", "GetSetAllHiJackData_arrayLdevice_common_HiJackData_Handler")]
			public virtual unsafe int SetAllHiJackData (global::Device.Common.HiJackData?[]? p0)
			{
				// Sends the array to Java and copies Java's element changes back into p0 before
				// returning Java's int.
				if (id_setAllHiJackData_arrayLdevice_common_HiJackData_ == IntPtr.Zero)
					id_setAllHiJackData_arrayLdevice_common_HiJackData_ = JNIEnv.GetMethodID (class_ref, "setAllHiJackData", "([Ldevice/common/HiJackData;)I");
				// NewArray builds a new Java array holding the handles of p0's elements. Java sees
				// the same element objects, in a different array.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				// One slot for the array reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				// Same dispatch rule as the other Proxy members.
				if (((object) this).GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_setAllHiJackData_arrayLdevice_common_HiJackData_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAllHiJackData", "([Ldevice/common/HiJackData;)I"), __args);
				// With a non-null p0, the Java array is copied back, so an element that Java
				// replaced at index 0 appears at p0[0]. The array's local reference is then
				// deleted.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 and its elements reachable until the copy-back above has finished.
				GC.KeepAlive (p0);
				return __ret;
			}

			/// <summary>
			/// Delegate cache for setDirectInputStyle on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_setDirectInputStyle_Z;
#pragma warning disable 0169
			/// <summary>
			/// Builds the setDirectInputStyle delegate once.
			/// </summary>
			static Delegate GetSetDirectInputStyle_ZHandler ()
			{
				if (cb_setDirectInputStyle_Z == null)
					cb_setDirectInputStyle_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetDirectInputStyle_Z);
				return cb_setDirectInputStyle_Z;
			}

			/// <summary>
			/// Forwards the boolean to the virtual method and returns its result.
			/// </summary>
			static bool n_SetDirectInputStyle_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.SetDirectInputStyle (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java setDirectInputStyle.
			/// </summary>
			static IntPtr id_setDirectInputStyle_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='setDirectInputStyle' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDirectInputStyle", "(Z)Z", "GetSetDirectInputStyle_ZHandler")]
			public virtual unsafe bool SetDirectInputStyle (bool p0)
			{
				// Sends one boolean to Java and returns Java's boolean.
				if (id_setDirectInputStyle_Z == IntPtr.Zero)
					id_setDirectInputStyle_Z = JNIEnv.GetMethodID (class_ref, "setDirectInputStyle", "(Z)Z");
				// One slot for the boolean argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same dispatch rule as the other Proxy members.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setDirectInputStyle_Z, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDirectInputStyle", "(Z)Z"), __args);
			}

			/// <summary>
			/// Delegate cache for setFixedNumberMode on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_setFixedNumberMode_Z;
#pragma warning disable 0169
			/// <summary>
			/// Builds the setFixedNumberMode delegate once.
			/// </summary>
			static Delegate GetSetFixedNumberMode_ZHandler ()
			{
				if (cb_setFixedNumberMode_Z == null)
					cb_setFixedNumberMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetFixedNumberMode_Z);
				return cb_setFixedNumberMode_Z;
			}

			/// <summary>
			/// Forwards the boolean to the virtual SetFixedNumberMode.
			/// </summary>
			static bool n_SetFixedNumberMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.SetFixedNumberMode (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java setFixedNumberMode.
			/// </summary>
			static IntPtr id_setFixedNumberMode_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='setFixedNumberMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setFixedNumberMode", "(Z)Z", "GetSetFixedNumberMode_ZHandler")]
			public virtual unsafe bool SetFixedNumberMode (bool p0)
			{
				// Sends one boolean to Java and returns Java's boolean.
				if (id_setFixedNumberMode_Z == IntPtr.Zero)
					id_setFixedNumberMode_Z = JNIEnv.GetMethodID (class_ref, "setFixedNumberMode", "(Z)Z");
				// One slot for the boolean argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Virtual call for an exact Proxy, nonvirtual call for a subclass.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setFixedNumberMode_Z, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFixedNumberMode", "(Z)Z"), __args);
			}

			/// <summary>
			/// Delegate cache for setKeyControlMode on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_setKeyControlMode_Z;
#pragma warning disable 0169
			/// <summary>
			/// Builds the setKeyControlMode delegate once.
			/// </summary>
			static Delegate GetSetKeyControlMode_ZHandler ()
			{
				if (cb_setKeyControlMode_Z == null)
					cb_setKeyControlMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetKeyControlMode_Z);
				return cb_setKeyControlMode_Z;
			}

			/// <summary>
			/// Forwards the boolean to the virtual SetKeyControlMode.
			/// </summary>
			static bool n_SetKeyControlMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.SetKeyControlMode (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java setKeyControlMode.
			/// </summary>
			static IntPtr id_setKeyControlMode_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='setKeyControlMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setKeyControlMode", "(Z)Z", "GetSetKeyControlMode_ZHandler")]
			public virtual unsafe bool SetKeyControlMode (bool p0)
			{
				// Sends one boolean to Java and returns Java's boolean.
				if (id_setKeyControlMode_Z == IntPtr.Zero)
					id_setKeyControlMode_Z = JNIEnv.GetMethodID (class_ref, "setKeyControlMode", "(Z)Z");
				// One slot for the boolean argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same dispatch choice as the other Proxy members.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setKeyControlMode_Z, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setKeyControlMode", "(Z)Z"), __args);
			}

			/// <summary>
			/// Delegate cache for setKeypadMode on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_setKeypadMode_I;
#pragma warning disable 0169
			/// <summary>
			/// Builds the setKeypadMode delegate once.
			/// </summary>
			static Delegate GetSetKeypadMode_IHandler ()
			{
				if (cb_setKeypadMode_I == null)
					cb_setKeypadMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SetKeypadMode_I);
				return cb_setKeypadMode_I;
			}

			/// <summary>
			/// Forwards the int to the virtual SetKeypadMode.
			/// </summary>
			static bool n_SetKeypadMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.SetKeypadMode (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java setKeypadMode.
			/// </summary>
			static IntPtr id_setKeypadMode_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='setKeypadMode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setKeypadMode", "(I)Z", "GetSetKeypadMode_IHandler")]
			public virtual unsafe bool SetKeypadMode (int p0)
			{
				// Sends one int to Java unchanged and returns Java's boolean.
				if (id_setKeypadMode_I == IntPtr.Zero)
					id_setKeypadMode_I = JNIEnv.GetMethodID (class_ref, "setKeypadMode", "(I)Z");
				// One slot for the int argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same dispatch rule as the other Proxy members.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setKeypadMode_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setKeypadMode", "(I)Z"), __args);
			}

			/// <summary>
			/// Delegate cache for setWakeupRes on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_setWakeupRes_IZ;
#pragma warning disable 0169
			/// <summary>
			/// Builds the setWakeupRes delegate once.
			/// </summary>
			static Delegate GetSetWakeupRes_IZHandler ()
			{
				if (cb_setWakeupRes_IZ == null)
					cb_setWakeupRes_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_Z) n_SetWakeupRes_IZ);
				return cb_setWakeupRes_IZ;
			}

			/// <summary>
			/// Forwards the int and the bool, in Java order, to the virtual method.
			/// </summary>
			static bool n_SetWakeupRes_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.SetWakeupRes (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java setWakeupRes.
			/// </summary>
			static IntPtr id_setWakeupRes_IZ;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='setWakeupRes' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
			[Register ("setWakeupRes", "(IZ)Z", "GetSetWakeupRes_IZHandler")]
			public virtual unsafe bool SetWakeupRes (int p0, bool p1)
			{
				// Sends an int and a boolean to Java and returns its boolean.
				if (id_setWakeupRes_IZ == IntPtr.Zero)
					id_setWakeupRes_IZ = JNIEnv.GetMethodID (class_ref, "setWakeupRes", "(IZ)Z");
				// Two slots, the int then the boolean, matching "(IZ)Z".
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Virtual call for an exact Proxy, nonvirtual call for a subclass.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setWakeupRes_IZ, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWakeupRes", "(IZ)Z"), __args);
			}

			/// <summary>
			/// Delegate cache for updateMetaState on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_updateMetaState_Landroid_view_KeyEvent_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the updateMetaState delegate once.
			/// </summary>
			static Delegate GetUpdateMetaState_Landroid_view_KeyEvent_Handler ()
			{
				if (cb_updateMetaState_Landroid_view_KeyEvent_ == null)
					cb_updateMetaState_Landroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateMetaState_Landroid_view_KeyEvent_);
				return cb_updateMetaState_Landroid_view_KeyEvent_;
			}

			/// <summary>
			/// Wraps the KeyEvent without ownership and calls the virtual method.
			/// </summary>
			static void n_UpdateMetaState_Landroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Views.KeyEvent? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UpdateMetaState (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java updateMetaState.
			/// </summary>
			static IntPtr id_updateMetaState_Landroid_view_KeyEvent_;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='updateMetaState' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
			[Register ("updateMetaState", "(Landroid/view/KeyEvent;)V", "GetUpdateMetaState_Landroid_view_KeyEvent_Handler")]
			public virtual unsafe void UpdateMetaState (global::Android.Views.KeyEvent? p0)
			{
				// Passes a KeyEvent to Java. There is no return value.
				if (id_updateMetaState_Landroid_view_KeyEvent_ == IntPtr.Zero)
					id_updateMetaState_Landroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "updateMetaState", "(Landroid/view/KeyEvent;)V");
				// One slot for the KeyEvent handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same dispatch rule as the other Proxy members.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateMetaState_Landroid_view_KeyEvent_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateMetaState", "(Landroid/view/KeyEvent;)V"), __args);
				// Keeps p0 reachable until Java has returned.
				GC.KeepAlive (p0);
			}

			/// <summary>
			/// Delegate cache for useUnifiedKeycode on Proxy subclass peers.
			/// </summary>
			static Delegate? cb_useUnifiedKeycode_Z;
#pragma warning disable 0169
			/// <summary>
			/// Builds the useUnifiedKeycode delegate once.
			/// </summary>
			static Delegate GetUseUnifiedKeycode_ZHandler ()
			{
				if (cb_useUnifiedKeycode_Z == null)
					cb_useUnifiedKeycode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_UseUnifiedKeycode_Z);
				return cb_useUnifiedKeycode_Z;
			}

			/// <summary>
			/// Forwards the boolean to the virtual UseUnifiedKeycode.
			/// </summary>
			static void n_UseUnifiedKeycode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.HiJackServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.UseUnifiedKeycode (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the Proxy's Java useUnifiedKeycode.
			/// </summary>
			static IntPtr id_useUnifiedKeycode_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IHiJackService.Stub.Proxy']/method[@name='useUnifiedKeycode' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("useUnifiedKeycode", "(Z)V", "GetUseUnifiedKeycode_ZHandler")]
			public virtual unsafe void UseUnifiedKeycode (bool p0)
			{
				// Sends one boolean to Java. The method is void, and a primitive argument needs no
				// KeepAlive.
				if (id_useUnifiedKeycode_Z == IntPtr.Zero)
					id_useUnifiedKeycode_Z = JNIEnv.GetMethodID (class_ref, "useUnifiedKeycode", "(Z)V");
				// One slot for the boolean argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Virtual call for an exact Proxy, nonvirtual call against ThresholdClass for a
				// subclass.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_useUnifiedKeycode_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "useUnifiedKeycode", "(Z)V"), __args);
			}
		}
	}
}
