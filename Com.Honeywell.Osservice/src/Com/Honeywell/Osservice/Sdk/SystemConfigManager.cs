/*
 * Wraps a Java system-configuration class. Managed code can read IsReady and
 * OSExtensionSDKVersion, apply configuration from a string with ApplyConfigByEXM or
 * ApplyConfigByFile, toggle NITZ, read a Bundle from GetCounters and a string from
 * GetSystemProperty, and call Close. Static Create and GetInstance take a Context and invoke
 * static Java methods. Each string argument becomes a temporary Java string that the method
 * deletes in finally, and each object or string result is wrapped or copied with TransferLocalRef,
 * so no local reference outlives the call. For managed subclasses, each Get…Handler builds and
 * caches a delegate to an n_… callback; the callback converts the JNI arguments, calls the virtual
 * member, and converts its result back for Java.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Honeywell.Osservice.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='SystemConfigManager']"
	[global::Android.Runtime.Register ("com/honeywell/osservice/sdk/SystemConfigManager", DoNotGenerateAcw=true)]
	public class SystemConfigManager : global::Java.Lang.Object {

		/// <summary>
		/// Caches the Java class and the method IDs for every call here. Keys such as
		/// "getSystemProperty.(Ljava/lang/String;)Ljava/lang/String;" must match the Java name and
		/// JNI signature, or the lookup fails.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/honeywell/osservice/sdk/SystemConfigManager", typeof (SystemConfigManager));

		/// <summary>
		/// The raw JNI class handle, read from the shared cache rather than looked up again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Marks this type as the boundary for non-virtual dispatch, so a managed subclass calling
		/// the base member reaches the Java implementation rather than its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. The transfer value decides whether
		/// the wrapper takes over the JNI reference.
		/// </summary>
		protected SystemConfigManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_isReady;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='SystemConfigManager']/method[@name='isReady' and count(parameter)=0]"
		public virtual unsafe bool IsReady {
			[Register ("isReady", "()Z", "GetIsReadyHandler")]
			get {
				const string __id = "isReady.()Z";
				// ()Z returns a JNI boolean; with no arguments, the argument pointer is null.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}


		/// <summary>
		/// Lazily creates the delegate named by the Register attribute on IsReady and keeps it in
		/// cb_isReady.
		/// </summary>
		static Delegate GetIsReadyHandler ()
		{
			if (cb_isReady == null)
				cb_isReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReady);
			return cb_isReady;
		}

		static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Sdk.SystemConfigManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.SystemConfigManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the wrapper for the Java this and reads IsReady, which runs a managed
			// override if one exists.
			return __this.IsReady;
		}

		static Delegate cb_getOSExtensionSDKVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='SystemConfigManager']/method[@name='getOSExtensionSDKVersion' and count(parameter)=0]"
		public virtual unsafe string OSExtensionSDKVersion {
			[Register ("getOSExtensionSDKVersion", "()Ljava/lang/String;", "GetGetOSExtensionSDKVersionHandler")]
			get {
				const string __id = "getOSExtensionSDKVersion.()Ljava/lang/String;";
				// The Java string comes back as a local reference. GetString copies it into a
				// managed string and, with TransferLocalRef, deletes that reference; it returns
				// null if Java returned null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		static Delegate GetGetOSExtensionSDKVersionHandler ()
		{
			if (cb_getOSExtensionSDKVersion == null)
				cb_getOSExtensionSDKVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOSExtensionSDKVersion);
			return cb_getOSExtensionSDKVersion;
		}

		static IntPtr n_GetOSExtensionSDKVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Sdk.SystemConfigManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.SystemConfigManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reverse direction: the managed string becomes a new Java local reference, which JNI
			// hands back to the Java caller.
			return JNIEnv.NewString (__this.OSExtensionSDKVersion);
		}

		static Delegate cb_applyConfigByEXM_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='SystemConfigManager']/method[@name='applyConfigByEXM' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("applyConfigByEXM", "(Ljava/lang/String;)V", "GetApplyConfigByEXM_Ljava_lang_String_Handler")]
		public virtual unsafe void ApplyConfigByEXM (string p0)
		{
			const string __id = "applyConfigByEXM.(Ljava/lang/String;)V";
			// NewString creates a Java local reference, or zero for a null p0. It is created
			// before the try so that finally can always delete it, even if the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Each JNI frame can hold only a limited number of local references, so the
				// temporary string is deleted as soon as the call ends rather than left for the
				// frame to release.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		static Delegate GetApplyConfigByEXM_Ljava_lang_String_Handler ()
		{
			// Action<IntPtr, IntPtr, IntPtr> matches n_ApplyConfigByEXM_Ljava_lang_String_: the
			// JNI env, the Java this, and the string argument.
			if (cb_applyConfigByEXM_Ljava_lang_String_ == null)
				cb_applyConfigByEXM_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyConfigByEXM_Ljava_lang_String_);
			return cb_applyConfigByEXM_Ljava_lang_String_;
		}

		static void n_ApplyConfigByEXM_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Honeywell.Osservice.Sdk.SystemConfigManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.SystemConfigManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the string reference belongs to the Java caller; only a
			// managed copy is made.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ApplyConfigByEXM (p0);
		}

		static Delegate cb_applyConfigByFile_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='SystemConfigManager']/method[@name='applyConfigByFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("applyConfigByFile", "(Ljava/lang/String;)V", "GetApplyConfigByFile_Ljava_lang_String_Handler")]
		public virtual unsafe void ApplyConfigByFile (string p0)
		{
			const string __id = "applyConfigByFile.(Ljava/lang/String;)V";
			// Same marshaling as ApplyConfigByEXM: a temporary Java string for p0, passed as the
			// single argument and deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		static Delegate GetApplyConfigByFile_Ljava_lang_String_Handler ()
		{
			if (cb_applyConfigByFile_Ljava_lang_String_ == null)
				cb_applyConfigByFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyConfigByFile_Ljava_lang_String_);
			return cb_applyConfigByFile_Ljava_lang_String_;
		}

		static void n_ApplyConfigByFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Honeywell.Osservice.Sdk.SystemConfigManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.SystemConfigManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ApplyConfigByFile (p0);
		}

		static Delegate cb_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='SystemConfigManager']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			// Only the Java close is invoked; nothing here disposes the managed wrapper.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}


		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Sdk.SystemConfigManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.SystemConfigManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='SystemConfigManager']/method[@name='create' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.honeywell.osservice.sdk.CreateListener']]"
		[Register ("create", "(Landroid/content/Context;Lcom/honeywell/osservice/sdk/CreateListener;)V", "")]
		public static unsafe void Create (global::Android.Content.Context p0, global::Com.Honeywell.Osservice.Sdk.ICreateListener p1)
		{
			const string __id = "create.(Landroid/content/Context;Lcom/honeywell/osservice/sdk/CreateListener;)V";
			// Null arguments become IntPtr.Zero. GC.KeepAlive in finally keeps both wrappers, and
			// so their handles, alive until the static Java call has returned.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		static Delegate cb_disableNITZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='SystemConfigManager']/method[@name='disableNITZ' and count(parameter)=0]"
		[Register ("disableNITZ", "()V", "GetDisableNITZHandler")]
		public virtual unsafe void DisableNITZ ()
		{
			const string __id = "disableNITZ.()V";
			// An argument-less void call like EnableNITZ. The two share no managed state, so each
			// simply forwards to its Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}


		static Delegate GetDisableNITZHandler ()
		{
			if (cb_disableNITZ == null)
				cb_disableNITZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableNITZ);
			return cb_disableNITZ;
		}

		static void n_DisableNITZ (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Sdk.SystemConfigManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.SystemConfigManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableNITZ ();
		}

		static Delegate cb_enableNITZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='SystemConfigManager']/method[@name='enableNITZ' and count(parameter)=0]"
		[Register ("enableNITZ", "()V", "GetEnableNITZHandler")]
		public virtual unsafe void EnableNITZ ()
		{
			const string __id = "enableNITZ.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}


		static Delegate GetEnableNITZHandler ()
		{
			if (cb_enableNITZ == null)
				cb_enableNITZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnableNITZ);
			return cb_enableNITZ;
		}

		static void n_EnableNITZ (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Sdk.SystemConfigManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.SystemConfigManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableNITZ ();
		}

		static Delegate cb_getCounters_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='SystemConfigManager']/method[@name='getCounters' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getCounters", "(Ljava/lang/String;)Landroid/os/Bundle;", "GetGetCounters_Ljava_lang_String_Handler")]
		public virtual unsafe global::Android.OS.Bundle GetCounters (string p0)
		{
			const string __id = "getCounters.(Ljava/lang/String;)Landroid/os/Bundle;";
			// p0 is marshaled as a temporary Java string, as in the apply methods.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Bundle wrapper takes ownership of the returned local reference. native_p0 is
				// still deleted in finally, but the Bundle lives on through its wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		/// <summary>
		/// The Func returns IntPtr because the Bundle goes back to Java as a JNI handle.
		/// </summary>
		static Delegate GetGetCounters_Ljava_lang_String_Handler ()
		{
			if (cb_getCounters_Ljava_lang_String_ == null)
				cb_getCounters_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCounters_Ljava_lang_String_);
			return cb_getCounters_Ljava_lang_String_;
		}

		static IntPtr n_GetCounters_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Honeywell.Osservice.Sdk.SystemConfigManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.SystemConfigManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a local reference for Java to receive, or zero when the
			// managed member returns null.
			return JNIEnv.ToLocalJniHandle (__this.GetCounters (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='SystemConfigManager']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/honeywell/osservice/sdk/SystemConfigManager;", "")]
		public static unsafe global::Com.Honeywell.Osservice.Sdk.SystemConfigManager GetInstance (global::Android.Content.Context p0)
		{
			const string __id = "getInstance.(Landroid/content/Context;)Lcom/honeywell/osservice/sdk/SystemConfigManager;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned Java object as a SystemConfigManager and takes over its local
				// reference; the result is null if Java returned null.
				return global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.SystemConfigManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_getSystemProperty_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='SystemConfigManager']/method[@name='getSystemProperty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getSystemProperty", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSystemProperty_Ljava_lang_String_Handler")]
		public virtual unsafe string GetSystemProperty (string p0)
		{
			const string __id = "getSystemProperty.(Ljava/lang/String;)Ljava/lang/String;";
			// Example: GetSystemProperty("x") creates one Java string for "x" and calls
			// getSystemProperty. It copies the returned Java string into a managed one and frees
			// it, then deletes the "x" reference in finally. That is two local references created,
			// both released before the method returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		static Delegate GetGetSystemProperty_Ljava_lang_String_Handler ()
		{
			if (cb_getSystemProperty_Ljava_lang_String_ == null)
				cb_getSystemProperty_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSystemProperty_Ljava_lang_String_);
			return cb_getSystemProperty_Ljava_lang_String_;
		}

		static IntPtr n_GetSystemProperty_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Honeywell.Osservice.Sdk.SystemConfigManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.SystemConfigManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Both directions are copied: the incoming key into a managed string, and the result
			// into a new Java string returned to the caller.
			return JNIEnv.NewString (__this.GetSystemProperty (p0));
		}

	}
}
