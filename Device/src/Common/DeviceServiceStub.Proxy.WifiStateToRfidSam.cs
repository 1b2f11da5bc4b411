/*
 * Exposes calls on a Java device-service proxy object to managed code through JNI, and lets Java
 * call back into managed overrides of the same calls. Each member comes in three parts. A static
 * handler getter builds and caches a marshalling delegate. A static n_ callback resolves the
 * managed peer and invokes the virtual member. The public virtual member forwards to the Java
 * method. The virtual members look up and cache a method ID on first use, then choose a virtual or
 * nonvirtual JNI call depending on whether the object is exactly the bound type. Arguments become
 * JNI values before each call, local references are released in finally blocks, and returned Java
 * strings, arrays and objects are turned into managed values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
	/// <summary>
	/// <para>Local-side IPC implementation stub class.   </para>
	/// </summary>
	/// <java-name>
	/// device/common/IDeviceService$Stub
	/// </java-name>
	public abstract partial class DeviceServiceStub : global::Android.OS.Binder, global::Device.Common.IDeviceService {

		/// <java-name>
		/// device/common/IDeviceService$Stub$Proxy
		/// </java-name>
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IDeviceService {

			/// <summary>
			/// Holds the marshalling delegate for getWifiState once it has been built. Because the
			/// field is static, one delegate serves every instance, and it stays reachable from
			/// managed code for as long as the type is loaded.
			/// </summary>
			static Delegate? cb_getWifiState;
			/// <summary>
			/// Named as the connector in the Register attribute on WifiState, so the runtime asks
			/// this method for the callback to bind to the Java getWifiState when a managed
			/// subclass overrides it.
			/// </summary>
			static global::System.Delegate GetGetWifiStateHandler ()
			{
				// The delegate is built on the first request only. The cast selects the delegate
				// shape matching n_GetWifiState: two pointer arguments and an int result.
				if (cb_getWifiState == null)
					cb_getWifiState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWifiState);
				return cb_getWifiState;
			}

			/// <summary>
			/// Java enters here when it calls getWifiState on an object backed by a managed
			/// subclass. jnienv is the calling thread's JNI environment, and native__this is the
			/// Java object's reference.
			/// </summary>
			static int n_GetWifiState (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer leaves the reference owned by the caller's JNI frame, so looking
				// up the peer does not delete it. The null-forgiving operator asserts that a
				// managed peer exists for this Java object.
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Goes through the virtual property, so a managed override of WifiState supplies
				// the value handed back to Java.
				int __ret = __this.WifiState;
				return __ret;
			}

			/// <summary>
			/// Reads an int from the Java object. Each read crosses into Java, so the value is
			/// never held on the managed side.
			/// </summary>
			public virtual unsafe int WifiState {
				[global::Android.Runtime.Register ("getWifiState", "()I", "GetGetWifiStateHandler")]
				get {
					// A zero ID means the lookup against class_ref has not happened yet. After the
					// first read, later reads reuse the cached ID.
					if (id_getWifiState == IntPtr.Zero)
						id_getWifiState = JNIEnv.GetMethodID (class_ref, "getWifiState", "()I");
					try {
						// For a plain Proxy, GetType equals ThresholdType, so CallIntMethod
						// dispatches virtually in Java. For a managed subclass, a virtual call
						// would land back in the managed override. The nonvirtual call on
						// ThresholdClass runs the bound class's own getWifiState instead, so a
						// base call from an override does not recurse. Its method ID is looked up
						// on every call and is not cached.
						if (((object) this).GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (Handle, id_getWifiState);
						else
							return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiState", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Supplies the callback for getWifiStatus, following the same one-time creation as the
			/// getWifiState handler but with its own cache field.
			/// </summary>
			static global::System.Delegate GetGetWifiStatusHandler ()
			{
				if (cb_getWifiStatus == null)
					cb_getWifiStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWifiStatus);
				return cb_getWifiStatus;
			}

			static int n_GetWifiStatus (IntPtr jnienv, IntPtr native__this)
			{
				// The Java reference is borrowed here, not owned, exactly as in the other
				// callbacks.
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A managed override of WifiStatus answers the Java caller through this read.
				int __ret = __this.WifiStatus;
				return __ret;
			}

			/// <summary>
			/// Returns the Java getWifiStatus result unchanged as an int, with no conversion on the
			/// managed side.
			/// </summary>
			public virtual unsafe int WifiStatus {
				[global::Android.Runtime.Register ("getWifiStatus", "()I", "GetGetWifiStatusHandler")]
				get {
					if (id_getWifiStatus == IntPtr.Zero)
						id_getWifiStatus = JNIEnv.GetMethodID (class_ref, "getWifiStatus", "()I");
					try {
						// The same split applies as in WifiState: a virtual call for the exact
						// bound type, and a nonvirtual call on ThresholdClass for managed
						// subclasses.
						if (((object) this).GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (Handle, id_getWifiStatus);
						else
							return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiStatus", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback provider for getWifiType, cached in its own static field after the first
			/// request.
			/// </summary>
			static global::System.Delegate GetGetWifiTypeHandler ()
			{
				if (cb_getWifiType == null)
					cb_getWifiType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWifiType);
				return cb_getWifiType;
			}

			static int n_GetWifiType (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// An override of WifiType is invoked through this property read.
				int __ret = __this.WifiType;
				return __ret;
			}

			/// <summary>
			/// Returns the Java getWifiType int as is.
			/// </summary>
			public virtual unsafe int WifiType {
				[global::Android.Runtime.Register ("getWifiType", "()I", "GetGetWifiTypeHandler")]
				get {
					if (id_getWifiType == IntPtr.Zero)
						id_getWifiType = JNIEnv.GetMethodID (class_ref, "getWifiType", "()I");
					try {
						// Subclass instances take the nonvirtual branch so the Java implementation
						// runs rather than the managed override.
						if (((object) this).GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (Handle, id_getWifiType);
						else
							return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiType", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback provider for getXloaderImageVersion. The cast picks a delegate shape
			/// returning a pointer, because the Java result is an object reference.
			/// </summary>
			static global::System.Delegate GetGetXloaderImageVersionHandler ()
			{
				if (cb_getXloaderImageVersion == null)
					cb_getXloaderImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetXloaderImageVersion);
				return cb_getXloaderImageVersion;
			}

			static IntPtr n_GetXloaderImageVersion (IntPtr jnienv, IntPtr native__this)
			{
				// The peer is resolved without taking ownership of the caller's reference.
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? __ret = __this.XloaderImageVersion;
				// Turns the managed string from the override into a new Java string reference that
				// is returned to the Java caller.
				return JNIEnv.NewString (__ret);
			}

			/// <summary>
			/// Fetches a Java string and hands back a managed copy of it.
			/// </summary>
			public virtual unsafe string? XloaderImageVersion {
				[global::Android.Runtime.Register ("getXloaderImageVersion", "()Ljava/lang/String;", "GetGetXloaderImageVersionHandler")]
				get {
					if (id_getXloaderImageVersion == IntPtr.Zero)
						id_getXloaderImageVersion = JNIEnv.GetMethodID (class_ref, "getXloaderImageVersion", "()Ljava/lang/String;");
					try {
						// GetString with TransferLocalRef takes over the local reference returned
						// by the call, copies its text into a managed string and releases the
						// reference. Without the release, repeated reads would keep filling the
						// thread's local reference table.
						if (((object) this).GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getXloaderImageVersion), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getXloaderImageVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback provider for addWifiSsidsToWhiteList. Its delegate shape takes one extra
			/// reference argument and returns a boolean.
			/// </summary>
			static global::System.Delegate GetAddWifiSsidsToWhiteList_Ljava_util_List_Handler ()
			{
				if (cb_addWifiSsidsToWhiteList_Ljava_util_List_ == null)
					cb_addWifiSsidsToWhiteList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddWifiSsidsToWhiteList_Ljava_util_List_);
				return cb_addWifiSsidsToWhiteList_Ljava_util_List_;
			}

			static bool n_AddWifiSsidsToWhiteList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming Java list as an IList of strings without taking ownership of
				// its reference, so the caller's frame still releases it.
				global::System.Collections.Generic.IList<string>? p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
				// The override receives the wrapped list, and its boolean result goes straight
				// back to Java.
				bool __ret = __this.AddWifiSsidsToWhiteList (p0);
				return __ret;
			}

			/// <summary>
			/// The Register signature (Ljava/util/List;)Z must match the Java method exactly,
			/// because the same string is used for the method ID lookups below.
			/// </summary>
			[global::Android.Runtime.Register ("addWifiSsidsToWhiteList", "(Ljava/util/List;)Z", "GetAddWifiSsidsToWhiteList_Ljava_util_List_Handler")]
			public virtual unsafe bool AddWifiSsidsToWhiteList (global::System.Collections.Generic.IList<string>? p0)
			{
				if (id_addWifiSsidsToWhiteList_Ljava_util_List_ == IntPtr.Zero)
					id_addWifiSsidsToWhiteList_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "addWifiSsidsToWhiteList", "(Ljava/util/List;)Z");
				// Produces a local Java reference for the list so it can be passed as a JNI
				// argument. The reference is released in the finally block.
				IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
				try {
					// The argument array lives on the stack for this call only, so no managed
					// allocation is made per call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_addWifiSsidsToWhiteList_Ljava_util_List_, __args);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addWifiSsidsToWhiteList", "(Ljava/util/List;)Z"), __args);
				} finally {
					// Runs even when the Java call throws, so the list reference is freed on every
					// path.
					JNIEnv.DeleteLocalRef (native_p0);
					// Keeps p0 reachable until after the Java call, so the managed list behind
					// native_p0 cannot be collected while Java may still be reading it.
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Callback provider for adjustStreamVolume. Its delegate shape carries three ints and
			/// returns nothing.
			/// </summary>
			static global::System.Delegate GetAdjustStreamVolume_IIIHandler ()
			{
				if (cb_adjustStreamVolume_III == null)
					cb_adjustStreamVolume_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_AdjustStreamVolume_III);
				return cb_adjustStreamVolume_III;
			}

			static void n_AdjustStreamVolume_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The three ints are passed to the override in the order Java supplied them, and
				// nothing is returned.
				__this.AdjustStreamVolume (p0, p1, p2);
			}

			[global::Android.Runtime.Register ("adjustStreamVolume", "(III)V", "GetAdjustStreamVolume_IIIHandler")]
			public virtual unsafe void AdjustStreamVolume (int p0, int p1, int p2)
			{
				if (id_adjustStreamVolume_III == IntPtr.Zero)
					id_adjustStreamVolume_III = JNIEnv.GetMethodID (class_ref, "adjustStreamVolume", "(III)V");
				try {
					// Three slots, filled in parameter order to match (III)V. Reordering the
					// assignments would silently swap the arguments on the Java side. The values
					// are plain ints, so no references need releasing afterwards.
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_adjustStreamVolume_III, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "adjustStreamVolume", "(III)V"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Callback provider for areAllRotationsAllowed, a call with no arguments and a boolean
			/// result.
			/// </summary>
			static global::System.Delegate GetAreAllRotationsAllowedHandler ()
			{
				if (cb_areAllRotationsAllowed == null)
					cb_areAllRotationsAllowed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_AreAllRotationsAllowed);
				return cb_areAllRotationsAllowed;
			}

			static bool n_AreAllRotationsAllowed (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The result of the managed override is returned to Java as the JNI boolean.
				bool __ret = __this.AreAllRotationsAllowed ();
				return __ret;
			}

			[global::Android.Runtime.Register ("areAllRotationsAllowed", "()Z", "GetAreAllRotationsAllowedHandler")]
			public virtual unsafe bool AreAllRotationsAllowed ()
			{
				if (id_areAllRotationsAllowed == IntPtr.Zero)
					id_areAllRotationsAllowed = JNIEnv.GetMethodID (class_ref, "areAllRotationsAllowed", "()Z");
				try {
					// Same dispatch choice as the other members. The bound type calls virtually,
					// and subclasses call the ThresholdClass implementation directly.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_areAllRotationsAllowed);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "areAllRotationsAllowed", "()Z"));
				} finally {
				}
			}

			/// <summary>
			/// Callback provider for asBinder, whose result is an object reference.
			/// </summary>
			static global::System.Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
				return cb_asBinder;
			}

			static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The override may return null; the value is handed to ToLocalJniHandle either
				// way.
				global::Android.OS.IBinder? __ret = __this.AsBinder ();
				// Turns the managed binder into a local reference the Java caller receives as its
				// return value.
				return JNIEnv.ToLocalJniHandle (__ret);
			}

			[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder? AsBinder ()
			{
				if (id_asBinder == IntPtr.Zero)
					id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
				try {
					// GetObject maps the returned Java binder to a managed IBinder peer.
					// TransferLocalRef hands ownership of the local reference to that mapping, so
					// it is released there.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Callback provider for clearWifiSsidsFromWhiteList, a call with no arguments and a
			/// boolean result.
			/// </summary>
			static global::System.Delegate GetClearWifiSsidsFromWhiteListHandler ()
			{
				if (cb_clearWifiSsidsFromWhiteList == null)
					cb_clearWifiSsidsFromWhiteList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ClearWifiSsidsFromWhiteList);
				return cb_clearWifiSsidsFromWhiteList;
			}

			static bool n_ClearWifiSsidsFromWhiteList (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Passes the boolean from a managed override back to Java.
				bool __ret = __this.ClearWifiSsidsFromWhiteList ();
				return __ret;
			}

			[global::Android.Runtime.Register ("clearWifiSsidsFromWhiteList", "()Z", "GetClearWifiSsidsFromWhiteListHandler")]
			public virtual unsafe bool ClearWifiSsidsFromWhiteList ()
			{
				if (id_clearWifiSsidsFromWhiteList == IntPtr.Zero)
					id_clearWifiSsidsFromWhiteList = JNIEnv.GetMethodID (class_ref, "clearWifiSsidsFromWhiteList", "()Z");
				try {
					// No arguments are built here because the Java method takes none.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_clearWifiSsidsFromWhiteList);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearWifiSsidsFromWhiteList", "()Z"));
				} finally {
				}
			}

			/// <summary>
			/// Callback provider for deletePackage. Its delegate shape takes a reference and an int
			/// and returns nothing.
			/// </summary>
			static global::System.Delegate GetDeletePackage_Ljava_lang_String_IHandler ()
			{
				if (cb_deletePackage_Ljava_lang_String_I == null)
					cb_deletePackage_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_DeletePackage_Ljava_lang_String_I);
				return cb_deletePackage_Ljava_lang_String_I;
			}

			static void n_DeletePackage_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string into a managed string without taking its reference, which
				// stays with the caller.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.DeletePackage (p0, p1);
			}

			[global::Android.Runtime.Register ("deletePackage", "(Ljava/lang/String;I)V", "GetDeletePackage_Ljava_lang_String_IHandler")]
			public virtual unsafe void DeletePackage (string? p0, int p1)
			{
				if (id_deletePackage_Ljava_lang_String_I == IntPtr.Zero)
					id_deletePackage_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "deletePackage", "(Ljava/lang/String;I)V");
				// Creates a Java string local reference for p0. The finally block releases it,
				// including when the call throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// The string reference goes in slot 0 and the int in slot 1, matching
					// (Ljava/lang/String;I)V.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_deletePackage_Ljava_lang_String_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deletePackage", "(Ljava/lang/String;I)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Callback provider for get24GHzChannelList. The result is a Java int array, so the
			/// delegate returns a reference.
			/// </summary>
			static global::System.Delegate GetGet24GHzChannelListHandler ()
			{
				if (cb_get24GHzChannelList == null)
					cb_get24GHzChannelList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get24GHzChannelList);
				return cb_get24GHzChannelList;
			}

			static IntPtr n_Get24GHzChannelList (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				int[] __ret = __this.Get24GHzChannelList ();
				// Copies the managed int array returned by the override into a new Java int array
				// for the caller.
				return JNIEnv.NewArray (__ret);
			}

			/// <summary>
			/// Returns a managed copy of the Java int array. Changing the returned array does not
			/// reach the Java side.
			/// </summary>
			[global::Android.Runtime.Register ("get24GHzChannelList", "()[I", "GetGet24GHzChannelListHandler")]
			public virtual unsafe int[] Get24GHzChannelList ()
			{
				if (id_get24GHzChannelList == IntPtr.Zero)
					id_get24GHzChannelList = JNIEnv.GetMethodID (class_ref, "get24GHzChannelList", "()[I");
				try {
					if (((object) this).GetType () == ThresholdType)
						return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_get24GHzChannelList), JniHandleOwnership.TransferLocalRef, typeof (int));
					else
						return (int[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get24GHzChannelList", "()[I")), JniHandleOwnership.TransferLocalRef, typeof (int));
				} finally {
				}
			}

			/// <summary>
			/// Callback provider for get5GHzChannelList, built the same way as the 2.4 GHz one but
			/// with its own cache field.
			/// </summary>
			static global::System.Delegate GetGet5GHzChannelListHandler ()
			{
				if (cb_get5GHzChannelList == null)
					cb_get5GHzChannelList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get5GHzChannelList);
				return cb_get5GHzChannelList;
			}

			static IntPtr n_Get5GHzChannelList (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// An override's int array is copied into a new Java array by NewArray below.
				int[] __ret = __this.Get5GHzChannelList ();
				return JNIEnv.NewArray (__ret);
			}

			[global::Android.Runtime.Register ("get5GHzChannelList", "()[I", "GetGet5GHzChannelListHandler")]
			public virtual unsafe int[] Get5GHzChannelList ()
			{
				if (id_get5GHzChannelList == IntPtr.Zero)
					id_get5GHzChannelList = JNIEnv.GetMethodID (class_ref, "get5GHzChannelList", "()[I");
				try {
					// The array result is converted with the same copy-and-release step as
					// Get24GHzChannelList.
					if (((object) this).GetType () == ThresholdType)
						return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_get5GHzChannelList), JniHandleOwnership.TransferLocalRef, typeof (int));
					else
						return (int[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get5GHzChannelList", "()[I")), JniHandleOwnership.TransferLocalRef, typeof (int));
				} finally {
				}
			}

			/// <summary>
			/// Callback provider for getCameraFirmwareVersion, which takes one reference and
			/// returns one.
			/// </summary>
			static global::System.Delegate GetGetCameraFirmwareVersion_Ljava_lang_String_Handler ()
			{
				if (cb_getCameraFirmwareVersion_Ljava_lang_String_ == null)
					cb_getCameraFirmwareVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCameraFirmwareVersion_Ljava_lang_String_);
				return cb_getCameraFirmwareVersion_Ljava_lang_String_;
			}

			static IntPtr n_GetCameraFirmwareVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The incoming Java string is copied into a managed string and its reference is
				// left with the caller.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string? __ret = __this.GetCameraFirmwareVersion (p0);
				// The managed result becomes a new Java string for the caller.
				return JNIEnv.NewString (__ret);
			}

			[global::Android.Runtime.Register ("getCameraFirmwareVersion", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetCameraFirmwareVersion_Ljava_lang_String_Handler")]
			public virtual unsafe string? GetCameraFirmwareVersion (string? p0)
			{
				if (id_getCameraFirmwareVersion_Ljava_lang_String_ == IntPtr.Zero)
					id_getCameraFirmwareVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getCameraFirmwareVersion", "(Ljava/lang/String;)Ljava/lang/String;");
				// The argument string reference is created before the try, so the finally block
				// can always release it.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCameraFirmwareVersion_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCameraFirmwareVersion", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Callback provider for getCustomerMfgData, whose result is a Java byte array.
			/// </summary>
			static global::System.Delegate GetGetCustomerMfgDataHandler ()
			{
				if (cb_getCustomerMfgData == null)
					cb_getCustomerMfgData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomerMfgData);
				return cb_getCustomerMfgData;
			}

			static IntPtr n_GetCustomerMfgData (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				byte[]? __ret = __this.GetCustomerMfgData ();
				// Copies the override's byte array into a new Java byte array.
				return JNIEnv.NewArray (__ret);
			}

			[global::Android.Runtime.Register ("getCustomerMfgData", "()[B", "GetGetCustomerMfgDataHandler")]
			public virtual unsafe byte[]? GetCustomerMfgData ()
			{
				if (id_getCustomerMfgData == IntPtr.Zero)
					id_getCustomerMfgData = JNIEnv.GetMethodID (class_ref, "getCustomerMfgData", "()[B");
				try {
					if (((object) this).GetType () == ThresholdType)
						return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getCustomerMfgData), JniHandleOwnership.TransferLocalRef, typeof (byte));
					else
						return (byte[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCustomerMfgData", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
				} finally {
				}
			}

			/// <summary>
			/// Callback provider for getEnabledOtherSounds, which takes an int and returns an int.
			/// </summary>
			static global::System.Delegate GetGetEnabledOtherSounds_IHandler ()
			{
				if (cb_getEnabledOtherSounds_I == null)
					cb_getEnabledOtherSounds_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetEnabledOtherSounds_I);
				return cb_getEnabledOtherSounds_I;
			}

			static int n_GetEnabledOtherSounds_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The int argument is forwarded to the override as is, and its int result is
				// returned unchanged.
				int __ret = __this.GetEnabledOtherSounds (p0);
				return __ret;
			}

			[global::Android.Runtime.Register ("getEnabledOtherSounds", "(I)I", "GetGetEnabledOtherSounds_IHandler")]
			public virtual unsafe int GetEnabledOtherSounds (int p0)
			{
				if (id_getEnabledOtherSounds_I == IntPtr.Zero)
					id_getEnabledOtherSounds_I = JNIEnv.GetMethodID (class_ref, "getEnabledOtherSounds", "(I)I");
				try {
					JValue* __args = stackalloc JValue [1];
					// A single int argument, so one JValue slot holds it by value.
					__args [0] = new JValue (p0);
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getEnabledOtherSounds_I, __args);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnabledOtherSounds", "(I)I"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Callback provider for getLastAudibleStreamVolume, with the same int-in, int-out
			/// shape as getEnabledOtherSounds.
			/// </summary>
			static global::System.Delegate GetGetLastAudibleStreamVolume_IHandler ()
			{
				if (cb_getLastAudibleStreamVolume_I == null)
					cb_getLastAudibleStreamVolume_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetLastAudibleStreamVolume_I);
				return cb_getLastAudibleStreamVolume_I;
			}

			static int n_GetLastAudibleStreamVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards the int to an override and returns its answer unchanged.
				int __ret = __this.GetLastAudibleStreamVolume (p0);
				return __ret;
			}

			[global::Android.Runtime.Register ("getLastAudibleStreamVolume", "(I)I", "GetGetLastAudibleStreamVolume_IHandler")]
			public virtual unsafe int GetLastAudibleStreamVolume (int p0)
			{
				if (id_getLastAudibleStreamVolume_I == IntPtr.Zero)
					id_getLastAudibleStreamVolume_I = JNIEnv.GetMethodID (class_ref, "getLastAudibleStreamVolume", "(I)I");
				try {
					JValue* __args = stackalloc JValue [1];
					// The int is passed by value, so no reference is created and nothing needs
					// releasing.
					__args [0] = new JValue (p0);
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getLastAudibleStreamVolume_I, __args);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastAudibleStreamVolume", "(I)I"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Callback provider for getModuleName, which takes an int and returns a Java string
			/// reference.
			/// </summary>
			static global::System.Delegate GetGetModuleName_IHandler ()
			{
				if (cb_getModuleName_I == null)
					cb_getModuleName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetModuleName_I);
				return cb_getModuleName_I;
			}

			static IntPtr n_GetModuleName_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The override's string is converted to a new Java string on return.
				string? __ret = __this.GetModuleName (p0);
				return JNIEnv.NewString (__ret);
			}

			[global::Android.Runtime.Register ("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler")]
			public virtual unsafe string? GetModuleName (int p0)
			{
				if (id_getModuleName_I == IntPtr.Zero)
					id_getModuleName_I = JNIEnv.GetMethodID (class_ref, "getModuleName", "(I)Ljava/lang/String;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// The returned string reference is taken over and released by GetString, as in
					// the other string-returning members.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getModuleName_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getModuleName", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Callback provider for getRfidSamInfo. It is built once from n_GetRfidSamInfo_I and
			/// cached like the other handlers.
			/// </summary>
			static global::System.Delegate GetGetRfidSamInfo_IHandler ()
			{
				if (cb_getRfidSamInfo_I == null)
					cb_getRfidSamInfo_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetRfidSamInfo_I);
				return cb_getRfidSamInfo_I;
			}

			static IntPtr n_GetRfidSamInfo_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// The peer is borrowed, not owned, for the length of this call.
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A managed override of GetRfidSamInfo produces the string, and it is handed back
				// to Java as a new string reference.
				string? __ret = __this.GetRfidSamInfo (p0);
				return JNIEnv.NewString (__ret);
			}
		}
	}
}
