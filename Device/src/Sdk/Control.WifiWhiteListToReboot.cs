/*
 * Binds a group of Java methods on the device.sdk Control class to managed members, so .NET code
 * can call them through JNI and Java can call back into managed overrides. Each Java method gets a
 * public virtual wrapper and a static handler/connector pair. The wrapper looks up and caches a
 * JNI method ID, packs its arguments into a JValue buffer and invokes the Java method. The
 * handler/connector pair is named by the Register attribute so that a managed subclass override
 * can be reached from Java. The wrappers share class_ref, ThresholdType, ThresholdClass and the
 * per-method id_ and cb_ caches.
 */
using System;
using Android.Runtime;

namespace Device.Sdk;

// Metadata.xml XPath class reference: path="/api/package[@name='device.sdk']/class[@name='Control']"
public partial class Control
	: global::Java.Lang.Object
{
	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='clearWifiSsidsFromWhiteList' and count(parameter)=0]"
	[Register ("clearWifiSsidsFromWhiteList", "()Z", "GetClearWifiSsidsFromWhiteListHandler")]
	public virtual bool ClearWifiSsidsFromWhiteList ()
	{
		// The method ID is resolved against class_ref only on the first call and kept in
		// id_clearWifiSsidsFromWhiteList, so later calls skip the JNI lookup. The "()Z" signature
		// must match the Java declaration exactly, or GetMethodID cannot find the method.
		if (id_clearWifiSsidsFromWhiteList == IntPtr.Zero)
			id_clearWifiSsidsFromWhiteList = JNIEnv.GetMethodID (class_ref, "clearWifiSsidsFromWhiteList", "()Z");

		// When the runtime type is exactly the bound type, a normal virtual JNI call is made so
		// Java-side overrides still apply. For a managed subclass, the call is made non-virtually
		// against ThresholdClass, which reaches the Java implementation instead of dispatching
		// back into the managed override and recursing. The non-virtual branch looks its method ID
		// up again on every call rather than using the cache.
		if (GetType () == ThresholdType)
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_clearWifiSsidsFromWhiteList);
		else
			return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearWifiSsidsFromWhiteList", "()Z"));
	}

#pragma warning disable 0169
	/// <summary>
	/// Returns the delegate that the Register attribute on DeletePackage names; the runtime uses it
	/// to register n_DeletePackage_Ljava_lang_String_I as the native entry point for a managed
	/// override.
	/// </summary>
	static Delegate GetDeletePackage_Ljava_lang_String_IHandler ()
	{
		// The delegate is built on the first request and stored in
		// cb_deletePackage_Ljava_lang_String_I, so later requests reuse the same instance.
		if (cb_deletePackage_Ljava_lang_String_I == null)
			cb_deletePackage_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_DeletePackage_Ljava_lang_String_I);
		return cb_deletePackage_Ljava_lang_String_I!;
	}

	/// <summary>
	/// Called from Java with raw JNI handles. It recovers the managed peer for native__this and
	/// converts the Java string before calling the virtual DeletePackage, so an override receives
	/// ordinary .NET values.
	/// </summary>
	static void n_DeletePackage_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		// DoNotTransfer is used because the handle belongs to the JNI caller for the duration of
		// the callback; the managed side must not delete it.
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The Java string's characters are copied into a .NET string, and the native reference is
		// left for the caller to release.
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.DeletePackage (p0, p1);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='deletePackage' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
	[Register ("deletePackage", "(Ljava/lang/String;I)V", "GetDeletePackage_Ljava_lang_String_IHandler")]
	public virtual unsafe void DeletePackage (string? p0, int p1)
	{
		if (id_deletePackage_Ljava_lang_String_I == IntPtr.Zero)
			id_deletePackage_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "deletePackage", "(Ljava/lang/String;I)V");
		// The .NET string becomes a new Java string local reference before the try, so the finally
		// block always has a handle to delete.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			// One JValue slot per Java parameter, in declaration order: slot 0 holds the string
			// reference and slot 1 the int. The buffer lives on the stack only for this call.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			// Same virtual versus non-virtual choice as in ClearWifiSsidsFromWhiteList, here with
			// the void-returning JNI calls.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_deletePackage_Ljava_lang_String_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deletePackage", "(Ljava/lang/String;I)V"), __args);
		} finally {
			// Deleting the local reference in finally releases it even if the Java call throws;
			// without this, local references could build up on the calling thread.
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the connector delegate for Get24GHzChannelList, built once in the same way as the
	/// other handler getters.
	/// </summary>
	static Delegate GetGet24GHzChannelListHandler ()
	{
		if (cb_get24GHzChannelList == null)
			cb_get24GHzChannelList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get24GHzChannelList);
		return cb_get24GHzChannelList!;
	}

	/// <summary>
	/// Java-to-managed path for get24GHzChannelList: it calls the managed method and hands its int
	/// array back to Java.
	/// </summary>
	static IntPtr n_Get24GHzChannelList (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// JNIEnv.NewArray copies the managed int[] into a new Java int array and returns that
		// reference as the JNI result.
		return JNIEnv.NewArray (__this.Get24GHzChannelList ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='get24GHzChannelList' and count(parameter)=0]"
	[Register ("get24GHzChannelList", "()[I", "GetGet24GHzChannelListHandler")]
	public virtual int[]? Get24GHzChannelList ()
	{
		// The "()[I" signature marks a method with no arguments that returns a Java int array; the
		// ID is cached after the first lookup.
		if (id_get24GHzChannelList == IntPtr.Zero)
			id_get24GHzChannelList = JNIEnv.GetMethodID (class_ref, "get24GHzChannelList", "()[I");

		// CallObjectMethod returns a local reference to the Java array, and GetArray copies its
		// elements into a new int[]. Because of TransferLocalRef, GetArray takes over that
		// reference and releases it, so no finally block is needed here.
		if (GetType () == ThresholdType)
			return (int[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_get24GHzChannelList), JniHandleOwnership.TransferLocalRef, typeof (int));
		else
			return (int[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get24GHzChannelList", "()[I")), JniHandleOwnership.TransferLocalRef, typeof (int));
	}

#pragma warning disable 0169
	/// <summary>
	/// Handler getter for Get5GHzChannelList; this pair mirrors the 2.4 GHz pair and differs only
	/// in the Java method it binds.
	/// </summary>
	static Delegate GetGet5GHzChannelListHandler ()
	{
		if (cb_get5GHzChannelList == null)
			cb_get5GHzChannelList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get5GHzChannelList);
		return cb_get5GHzChannelList!;
	}

	/// <summary>
	/// Same shape as the 2.4 GHz connector: only the JNI environment and the receiver come in, and
	/// an object reference goes out.
	/// </summary>
	static IntPtr n_Get5GHzChannelList (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Gives Java its own array copy of the override's result rather than a view of managed
		// memory.
		return JNIEnv.NewArray (__this.Get5GHzChannelList ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='get5GHzChannelList' and count(parameter)=0]"
	[Register ("get5GHzChannelList", "()[I", "GetGet5GHzChannelListHandler")]
	public virtual int[]? Get5GHzChannelList ()
	{
		// The signature text must stay identical here and in the non-virtual lookup below, since
		// both resolve the same Java method.
		if (id_get5GHzChannelList == IntPtr.Zero)
			id_get5GHzChannelList = JNIEnv.GetMethodID (class_ref, "get5GHzChannelList", "()[I");

		// As with the 2.4 GHz list, GetArray consumes the returned local reference through
		// TransferLocalRef; typeof(int) sets the element type it builds.
		if (GetType () == ThresholdType)
			return (int[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_get5GHzChannelList), JniHandleOwnership.TransferLocalRef, typeof (int));
		else
			return (int[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get5GHzChannelList", "()[I")), JniHandleOwnership.TransferLocalRef, typeof (int));
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector delegate provider for GetCustomerMfgData, registered under the handler name given
	/// in its Register attribute.
	/// </summary>
	static Delegate GetGetCustomerMfgDataHandler ()
	{
		if (cb_getCustomerMfgData == null)
			cb_getCustomerMfgData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomerMfgData);
		return cb_getCustomerMfgData!;
	}

	/// <summary>
	/// Reached from Java for a managed override of GetCustomerMfgData; it returns the override's
	/// bytes as a new Java byte array.
	/// </summary>
	static IntPtr n_GetCustomerMfgData (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewArray (__this.GetCustomerMfgData ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getCustomerMfgData' and count(parameter)=0]"
	[Register ("getCustomerMfgData", "()[B", "GetGetCustomerMfgDataHandler")]
	public virtual byte[]? GetCustomerMfgData ()
	{
		// "()[B" means no arguments and a Java byte array result.
		if (id_getCustomerMfgData == IntPtr.Zero)
			id_getCustomerMfgData = JNIEnv.GetMethodID (class_ref, "getCustomerMfgData", "()[B");

		// Same flow as the channel lists, except that typeof(byte) makes GetArray produce a
		// byte[].
		if (GetType () == ThresholdType)
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCustomerMfgData), JniHandleOwnership.TransferLocalRef, typeof (byte));
		else
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCustomerMfgData", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

#pragma warning disable 0169
	/// <summary>
	/// Handler getter for GetEnabledOtherSounds; the _JniMarshal_PPI_I shape takes one int beyond
	/// the environment and receiver, and returns an int.
	/// </summary>
	static Delegate GetGetEnabledOtherSounds_IHandler ()
	{
		if (cb_getEnabledOtherSounds_I == null)
			cb_getEnabledOtherSounds_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetEnabledOtherSounds_I);
		return cb_getEnabledOtherSounds_I!;
	}

	/// <summary>
	/// The int passes straight through; primitives need no handle conversion, so only the receiver
	/// is looked up.
	/// </summary>
	static int n_GetEnabledOtherSounds_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetEnabledOtherSounds (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getEnabledOtherSounds' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getEnabledOtherSounds", "(I)I", "GetGetEnabledOtherSounds_IHandler")]
	public virtual unsafe int GetEnabledOtherSounds (int p0)
	{
		if (id_getEnabledOtherSounds_I == IntPtr.Zero)
			id_getEnabledOtherSounds_I = JNIEnv.GetMethodID (class_ref, "getEnabledOtherSounds", "(I)I");
		// A single slot is enough because the only argument is a primitive int, which needs no
		// local reference and so no try/finally cleanup.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		// Int-returning form of the virtual/non-virtual choice; the Java result is returned
		// unchanged.
		if (GetType () == ThresholdType)
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getEnabledOtherSounds_I, __args);
		else
			return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnabledOtherSounds", "(I)I"), __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector delegate for GetLastAudibleStreamVolume, created lazily and then reused from
	/// cb_getLastAudibleStreamVolume_I.
	/// </summary>
	static Delegate GetGetLastAudibleStreamVolume_IHandler ()
	{
		if (cb_getLastAudibleStreamVolume_I == null)
			cb_getLastAudibleStreamVolume_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetLastAudibleStreamVolume_I);
		return cb_getLastAudibleStreamVolume_I!;
	}

	/// <summary>
	/// Java entry point for a managed override; its int argument and int result pass through
	/// unchanged.
	/// </summary>
	static int n_GetLastAudibleStreamVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetLastAudibleStreamVolume (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getLastAudibleStreamVolume' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getLastAudibleStreamVolume", "(I)I", "GetGetLastAudibleStreamVolume_IHandler")]
	public virtual unsafe int GetLastAudibleStreamVolume (int p0)
	{
		// Apart from the bound Java method name, the flow below matches GetEnabledOtherSounds.
		if (id_getLastAudibleStreamVolume_I == IntPtr.Zero)
			id_getLastAudibleStreamVolume_I = JNIEnv.GetMethodID (class_ref, "getLastAudibleStreamVolume", "(I)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (GetType () == ThresholdType)
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getLastAudibleStreamVolume_I, __args);
		else
			return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastAudibleStreamVolume", "(I)I"), __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector delegate for GetStreamMaxVolume, with the same int-in, int-out marshaling shape.
	/// </summary>
	static Delegate GetGetStreamMaxVolume_IHandler ()
	{
		if (cb_getStreamMaxVolume_I == null)
			cb_getStreamMaxVolume_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetStreamMaxVolume_I);
		return cb_getStreamMaxVolume_I!;
	}

	static int n_GetStreamMaxVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetStreamMaxVolume (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getStreamMaxVolume' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getStreamMaxVolume", "(I)I", "GetGetStreamMaxVolume_IHandler")]
	public virtual unsafe int GetStreamMaxVolume (int p0)
	{
		// Uses a cached ID and a single int argument, as in the other "(I)I" wrappers of this
		// class.
		if (id_getStreamMaxVolume_I == IntPtr.Zero)
			id_getStreamMaxVolume_I = JNIEnv.GetMethodID (class_ref, "getStreamMaxVolume", "(I)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (GetType () == ThresholdType)
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getStreamMaxVolume_I, __args);
		else
			return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStreamMaxVolume", "(I)I"), __args);
	}

#pragma warning disable 0169
	static Delegate GetGetStreamVolume_IHandler ()
	{
		if (cb_getStreamVolume_I == null)
			cb_getStreamVolume_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetStreamVolume_I);
		return cb_getStreamVolume_I!;
	}

	static int n_GetStreamVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetStreamVolume (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getStreamVolume' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getStreamVolume", "(I)I", "GetGetStreamVolume_IHandler")]
	public virtual unsafe int GetStreamVolume (int p0)
	{
		// Same "(I)I" pattern: p0 goes into the buffer unchanged, and the Java int result is
		// returned as is.
		if (id_getStreamVolume_I == IntPtr.Zero)
			id_getStreamVolume_I = JNIEnv.GetMethodID (class_ref, "getStreamVolume", "(I)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (GetType () == ThresholdType)
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getStreamVolume_I, __args);
		else
			return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStreamVolume", "(I)I"), __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector delegate for HasUserRestriction; _JniMarshal_PPL_Z takes one object reference and
	/// returns a boolean.
	/// </summary>
	static Delegate GetHasUserRestriction_Ljava_lang_String_Handler ()
	{
		if (cb_hasUserRestriction_Ljava_lang_String_ == null)
			cb_hasUserRestriction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasUserRestriction_Ljava_lang_String_);
		return cb_hasUserRestriction_Ljava_lang_String_!;
	}

	/// <summary>
	/// Converts the Java string argument to a .NET string and returns the override's answer as the
	/// JNI boolean.
	/// </summary>
	static bool n_HasUserRestriction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
		return __this.HasUserRestriction (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='hasUserRestriction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("hasUserRestriction", "(Ljava/lang/String;)Z", "GetHasUserRestriction_Ljava_lang_String_Handler")]
	public virtual unsafe bool HasUserRestriction (string? p0)
	{
		if (id_hasUserRestriction_Ljava_lang_String_ == IntPtr.Zero)
			id_hasUserRestriction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "hasUserRestriction", "(Ljava/lang/String;)Z");
		// This Java string for p0 is the only local reference the method creates.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The return statements sit inside try, so the finally block deletes the string
			// reference after the Java call has produced its value and before control leaves the
			// method.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_hasUserRestriction_Ljava_lang_String_, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasUserRestriction", "(Ljava/lang/String;)Z"), __args);
		} finally {
			// Released whether the call returns normally or throws.
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

#pragma warning disable 0169
	static Delegate GetIsApplicationHidden_Ljava_lang_String_Handler ()
	{
		if (cb_isApplicationHidden_Ljava_lang_String_ == null)
			cb_isApplicationHidden_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsApplicationHidden_Ljava_lang_String_);
		return cb_isApplicationHidden_Ljava_lang_String_!;
	}

	/// <summary>
	/// Java-to-managed bridge for IsApplicationHidden: it looks up the receiver, copies the string,
	/// then calls the virtual method.
	/// </summary>
	static bool n_IsApplicationHidden_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsApplicationHidden (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='isApplicationHidden' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("isApplicationHidden", "(Ljava/lang/String;)Z", "GetIsApplicationHidden_Ljava_lang_String_Handler")]
	public virtual unsafe bool IsApplicationHidden (string? p0)
	{
		// The body follows HasUserRestriction step for step, differing only in the bound Java
		// method.
		if (id_isApplicationHidden_Ljava_lang_String_ == IntPtr.Zero)
			id_isApplicationHidden_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isApplicationHidden", "(Ljava/lang/String;)Z");
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isApplicationHidden_Ljava_lang_String_, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isApplicationHidden", "(Ljava/lang/String;)Z"), __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector delegate for IsStreamAffectedByRingerMode; _JniMarshal_PPI_Z takes one int and
	/// returns a boolean.
	/// </summary>
	static Delegate GetIsStreamAffectedByRingerMode_IHandler ()
	{
		if (cb_isStreamAffectedByRingerMode_I == null)
			cb_isStreamAffectedByRingerMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsStreamAffectedByRingerMode_I);
		return cb_isStreamAffectedByRingerMode_I!;
	}

	static bool n_IsStreamAffectedByRingerMode_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsStreamAffectedByRingerMode (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='isStreamAffectedByRingerMode' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("isStreamAffectedByRingerMode", "(I)Z", "GetIsStreamAffectedByRingerMode_IHandler")]
	public virtual unsafe bool IsStreamAffectedByRingerMode (int p0)
	{
		// The "(I)Z" ID is cached; with only a primitive argument there is no reference to delete
		// afterward.
		if (id_isStreamAffectedByRingerMode_I == IntPtr.Zero)
			id_isStreamAffectedByRingerMode_I = JNIEnv.GetMethodID (class_ref, "isStreamAffectedByRingerMode", "(I)Z");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (GetType () == ThresholdType)
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isStreamAffectedByRingerMode_I, __args);
		else
			return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isStreamAffectedByRingerMode", "(I)Z"), __args);
	}

#pragma warning disable 0169
	static Delegate GetIsStreamMute_IHandler ()
	{
		if (cb_isStreamMute_I == null)
			cb_isStreamMute_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsStreamMute_I);
		return cb_isStreamMute_I!;
	}

	static bool n_IsStreamMute_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsStreamMute (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='isStreamMute' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("isStreamMute", "(I)Z", "GetIsStreamMute_IHandler")]
	public virtual unsafe bool IsStreamMute (int p0)
	{
		// Same int-in, boolean-out flow as IsStreamAffectedByRingerMode.
		if (id_isStreamMute_I == IntPtr.Zero)
			id_isStreamMute_I = JNIEnv.GetMethodID (class_ref, "isStreamMute", "(I)Z");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (GetType () == ThresholdType)
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isStreamMute_I, __args);
		else
			return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isStreamMute", "(I)Z"), __args);
	}

#pragma warning disable 0169
	static Delegate GetIsUninstallBlocked_Ljava_lang_String_Handler ()
	{
		if (cb_isUninstallBlocked_Ljava_lang_String_ == null)
			cb_isUninstallBlocked_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsUninstallBlocked_Ljava_lang_String_);
		return cb_isUninstallBlocked_Ljava_lang_String_!;
	}

	/// <summary>
	/// Bridges Java calls to a managed IsUninstallBlocked override, copying the string argument
	/// first.
	/// </summary>
	static bool n_IsUninstallBlocked_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsUninstallBlocked (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='isUninstallBlocked' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("isUninstallBlocked", "(Ljava/lang/String;)Z", "GetIsUninstallBlocked_Ljava_lang_String_Handler")]
	public virtual unsafe bool IsUninstallBlocked (string? p0)
	{
		// The string argument goes through the same create, call and delete sequence used by
		// HasUserRestriction.
		if (id_isUninstallBlocked_Ljava_lang_String_ == IntPtr.Zero)
			id_isUninstallBlocked_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isUninstallBlocked", "(Ljava/lang/String;)Z");
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isUninstallBlocked_Ljava_lang_String_, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isUninstallBlocked", "(Ljava/lang/String;)Z"), __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector delegate for LockNow; _JniMarshal_PPZ_V takes one boolean and returns nothing.
	/// </summary>
	static Delegate GetLockNow_ZHandler ()
	{
		if (cb_lockNow_Z == null)
			cb_lockNow_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_LockNow_Z);
		return cb_lockNow_Z!;
	}

	/// <summary>
	/// The JNI boolean arrives already marshaled as a .NET bool and is passed straight to LockNow.
	/// </summary>
	static void n_LockNow_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.LockNow (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='lockNow' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[Register ("lockNow", "(Z)V", "GetLockNow_ZHandler")]
	public virtual unsafe void LockNow (bool p0)
	{
		// The cached "(Z)V" ID stands for one boolean parameter and no result.
		if (id_lockNow_Z == IntPtr.Zero)
			id_lockNow_Z = JNIEnv.GetMethodID (class_ref, "lockNow", "(Z)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (GetType () == ThresholdType)
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_lockNow_Z, __args);
		else
			JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "lockNow", "(Z)V"), __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector delegate for OsImageUpgrade; _JniMarshal_PPLIL_I carries an object, an int and a
	/// second object, and returns an int.
	/// </summary>
	static Delegate GetOsImageUpgrade_Landroid_content_Context_ILjava_lang_String_Handler ()
	{
		if (cb_osImageUpgrade_Landroid_content_Context_ILjava_lang_String_ == null)
			cb_osImageUpgrade_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_I) n_OsImageUpgrade_Landroid_content_Context_ILjava_lang_String_);
		return cb_osImageUpgrade_Landroid_content_Context_ILjava_lang_String_!;
	}

	/// <summary>
	/// Java-to-managed bridge with three arguments: a Context reference, an int and a string.
	/// </summary>
	static int n_OsImageUpgrade_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Obtains a managed Android.Content.Context for the Java reference without taking
		// ownership of that reference.
		var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
		return __this.OsImageUpgrade (p0, p1, p2);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='osImageUpgrade' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
	[Register ("osImageUpgrade", "(Landroid/content/Context;ILjava/lang/String;)I", "GetOsImageUpgrade_Landroid_content_Context_ILjava_lang_String_Handler")]
	public virtual unsafe int OsImageUpgrade (global::Android.Content.Context? p0, int p1, string? p2)
	{
		if (id_osImageUpgrade_Landroid_content_Context_ILjava_lang_String_ == IntPtr.Zero)
			id_osImageUpgrade_Landroid_content_Context_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "osImageUpgrade", "(Landroid/content/Context;ILjava/lang/String;)I");
		// Only the string argument needs a new local reference; the Context already has a Java
		// handle of its own.
		IntPtr native_p2 = JNIEnv.NewString (p2);
		try {
			// Slots follow the Java parameter order: Context, int, String. The Context goes in
			// through its existing handle, so no reference is allocated for it.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			// The result is held in __ret so that both branches share one return inside the try,
			// with the finally block still running afterward.
			int __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_osImageUpgrade_Landroid_content_Context_ILjava_lang_String_, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "osImageUpgrade", "(Landroid/content/Context;ILjava/lang/String;)I"), __args);
			return __ret;
		} finally {
			// Deletes the Java string created for p2.
			JNIEnv.DeleteLocalRef (native_p2);
			// The buffer holds only p0's raw handle, which the garbage collector does not follow.
			// KeepAlive keeps p0 reachable until the Java call has finished, so it is not
			// collected while Java may still use its handle.
			global::System.GC.KeepAlive (p0);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector delegate for Reboot; _JniMarshal_PPZLZ_V takes a boolean, an object and another
	/// boolean, and returns nothing.
	/// </summary>
	static Delegate GetReboot_ZLjava_lang_String_ZHandler ()
	{
		if (cb_reboot_ZLjava_lang_String_Z == null)
			cb_reboot_ZLjava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLZ_V) n_Reboot_ZLjava_lang_String_Z);
		return cb_reboot_ZLjava_lang_String_Z!;
	}

	/// <summary>
	/// Bridges a Java call of reboot to a managed override, converting only the middle string
	/// argument.
	/// </summary>
	static void n_Reboot_ZLjava_lang_String_Z (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, bool p2)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// p0 and p2 arrive as bools, while p1 is copied out of a Java string reference that stays
		// owned by the caller.
		var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
		__this.Reboot (p0, p1, p2);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='reboot' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
	[Register ("reboot", "(ZLjava/lang/String;Z)V", "GetReboot_ZLjava_lang_String_ZHandler")]
	public virtual unsafe void Reboot (bool p0, string? p1, bool p2)
	{
		if (id_reboot_ZLjava_lang_String_Z == IntPtr.Zero)
			id_reboot_ZLjava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "reboot", "(ZLjava/lang/String;Z)V");
		// Created before the try, so the finally block can delete it on every path.
		IntPtr native_p1 = JNIEnv.NewString (p1);
		try {
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			// The string sits between the two booleans, matching the Java signature; swapping
			// slots would pass values to the wrong parameters.
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_reboot_ZLjava_lang_String_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reboot", "(ZLjava/lang/String;Z)V"), __args);
		} finally {
			// Releases the Java string made for p1 whether reboot returns or throws.
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}
}
