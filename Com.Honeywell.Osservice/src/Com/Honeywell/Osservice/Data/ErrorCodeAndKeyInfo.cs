/*
 * Exposes two Java classes to managed code through JNI. ErrorCode carries integer codes that run
 * one apart from 0x2710 to 0x2717, a zero connect code and matching message strings, all as
 * compile-time constants, and forwards two static calls to Java. KeyInfo wraps a Java object built
 * from a string and an int and reads its key code and name back through virtual Java calls. Each
 * class keeps one static peer-member table that every call and constructor uses to look up Java
 * methods. Connector handlers let Java call back into managed overrides of the getters.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Honeywell.Osservice.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']"
	[global::Android.Runtime.Register ("com/honeywell/osservice/data/ErrorCode", DoNotGenerateAcw=true)]
	public class ErrorCode : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_CODE_DEFAULT']"
		[Register ("ERROR_CODE_DEFAULT")]
		public const int ErrorCodeDefault = (int) 0x2710;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_CODE_METHOD_ID_INVALID']"
		[Register ("ERROR_CODE_METHOD_ID_INVALID")]
		public const int ErrorCodeMethodIdInvalid = (int) 0x2716;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_CODE_MODULE_NAME_INVALID']"
		[Register ("ERROR_CODE_MODULE_NAME_INVALID")]
		public const int ErrorCodeModuleNameInvalid = (int) 0x2715;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_CODE_NO_PERMISSION']"
		[Register ("ERROR_CODE_NO_PERMISSION")]
		public const int ErrorCodeNoPermission = (int) 0x2713;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_CODE_OS_SERVICE_NOT_CONNECTED']"
		[Register ("ERROR_CODE_OS_SERVICE_NOT_CONNECTED")]
		public const int ErrorCodeOsServiceNotConnected = (int) 0x2711;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_CODE_PARAMS_INVALID']"
		[Register ("ERROR_CODE_PARAMS_INVALID")]
		public const int ErrorCodeParamsInvalid = (int) 0x2712;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_CODE_RESPONSE_FORMAT_ERROR']"
		[Register ("ERROR_CODE_RESPONSE_FORMAT_ERROR")]
		public const int ErrorCodeResponseFormatError = (int) 0x2714;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_CODE_SUB_SERVICE_NOT_CONNECTED']"
		[Register ("ERROR_CODE_SUB_SERVICE_NOT_CONNECTED")]
		public const int ErrorCodeSubServiceNotConnected = (int) 0x2717;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_MSG_METHOD_ID_INVALID']"
		[Register ("ERROR_MSG_METHOD_ID_INVALID")]
		public const string ErrorMsgMethodIdInvalid = (string) "Method ID invalid";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_MSG_MODULE_NAME_INVALID']"
		[Register ("ERROR_MSG_MODULE_NAME_INVALID")]
		public const string ErrorMsgModuleNameInvalid = (string) "Module name invalid";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_MSG_NO_PERMISSION']"
		[Register ("ERROR_MSG_NO_PERMISSION")]
		public const string ErrorMsgNoPermission = (string) "No permission to call this method";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_MSG_OS_SERVICE_NOT_CONNECTED']"
		[Register ("ERROR_MSG_OS_SERVICE_NOT_CONNECTED")]
		public const string ErrorMsgOsServiceNotConnected = (string) "HoneywellOSService not connected";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_MSG_PARAMS_INVALID']"
		[Register ("ERROR_MSG_PARAMS_INVALID")]
		public const string ErrorMsgParamsInvalid = (string) "Parameters invalid";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_MSG_RESPONSE_FORMAT_ERROR']"
		[Register ("ERROR_MSG_RESPONSE_FORMAT_ERROR")]
		public const string ErrorMsgResponseFormatError = (string) "Response format error";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='ERROR_MSG_SUB_SERVICE_NOT_CONNECTED']"
		[Register ("ERROR_MSG_SUB_SERVICE_NOT_CONNECTED")]
		public const string ErrorMsgSubServiceNotConnected = (string) "Sub service not connected";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/field[@name='SUCCESS_CODE_CONNECT']"
		[Register ("SUCCESS_CODE_CONNECT")]
		public const int SuccessCodeConnect = (int) 0;

		/// <summary>
		/// Static JNI member cache for the Java class named here; every static call, constructor
		/// and property in ErrorCode resolves its Java method through this one table, keyed by name
		/// plus JNI signature.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/honeywell/osservice/data/ErrorCode", typeof (ErrorCode));

		/// <summary>
		/// Raw JNI class handle taken from the shared member table, so no separate class lookup is
		/// cached.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table ties instance dispatch to the same Java class that the static
		/// members use.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime the Java class and the managed type at
		/// which this binding stops, for dispatch between this class and managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over
		/// ownership of that JNI handle.
		/// </summary>
		protected ErrorCode (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/constructor[@name='ErrorCode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ErrorCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so a second Java instance
			// must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed rather than the declared type, so a managed subclass gets a Java
			// instance of its own registered class.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new local reference is handed to this wrapper, which owns and releases it from
			// here on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishing only after SetHandle lets the Java constructor's callbacks find the bound
			// managed object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/method[@name='gerDefaultErrorMessage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("gerDefaultErrorMessage", "(I)Ljava/lang/String;", "")]
		public static unsafe string GerDefaultErrorMessage (int p0)
		{
			// The id joins the Java method name with its JNI signature, here one int in and a
			// String out; the table finds the static method by this pair.
			const string __id = "gerDefaultErrorMessage.(I)Ljava/lang/String;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Java call returns a local String reference; TransferLocalRef copies it into a
			// managed string and frees the reference.
			return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='ErrorCode']/method[@name='getErrorCode' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("getErrorCode", "(Ljava/lang/String;I)I", "")]
		public static unsafe int GetErrorCode (string p0, int p1)
		{
			const string __id = "getErrorCode.(Ljava/lang/String;I)I";
			// The managed string is copied into a new Java local reference, which must be released
			// by hand once the call returns.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				int __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				// Runs in finally so the Java string reference is freed even when the static call
				// throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='KeyInfo']"
	[global::Android.Runtime.Register ("com/honeywell/osservice/data/KeyInfo", DoNotGenerateAcw=true)]
	public class KeyInfo : global::Java.Lang.Object {

		/// <summary>
		/// KeyInfo's own member cache, separate from ErrorCode's, used by its constructor and both
		/// getters.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/honeywell/osservice/data/KeyInfo", typeof (KeyInfo));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java KeyInfo reference is surfaced to managed code, for example by GetObject
		/// in the callback handlers below.
		/// </summary>
		protected KeyInfo (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='KeyInfo']/constructor[@name='KeyInfo' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public unsafe KeyInfo (string p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in ErrorCode: skip Java construction when a peer handle is already
			// attached.
			if (Handle != IntPtr.Zero)
				return;

			// The string argument becomes a Java local reference that lives only for the
			// constructor call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// Both arguments go in the order of the signature, String then int; a mismatch
				// with the signature string would break the method lookup.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
			} finally {
				// Releases the string reference in every case, including when construction throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate created once and reused for every registration of the getKeyCode callback.
		/// </summary>
		static Delegate cb_getKeyCode;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute, so it is only reached by name, which is why
		/// the unused-member warning is turned off around it.
		/// </summary>
		static Delegate GetGetKeyCodeHandler ()
		{
			if (cb_getKeyCode == null)
				cb_getKeyCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetKeyCode);
			return cb_getKeyCode;
		}

		/// <summary>
		/// Entry point Java calls when a managed subclass overrides KeyCode; it returns the managed
		/// property value as the Java int.
		/// </summary>
		static int n_GetKeyCode (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer looks up the wrapper for the Java this without taking ownership of a
			// reference owned by the Java caller.
			global::Com.Honeywell.Osservice.Data.KeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Data.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeyCode;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='KeyInfo']/method[@name='getKeyCode' and count(parameter)=0]"
		public virtual unsafe int KeyCode {
			// The third argument names the connector handler, linking this getter to n_GetKeyCode
			// for managed overrides.
			[Register ("getKeyCode", "()I", "GetGetKeyCodeHandler")]
			get {
				const string __id = "getKeyCode.()I";
				// A virtual call through the member table, so a Java-side override of getKeyCode
				// is the one that runs.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getKeyName, built lazily on first request just like cb_getKeyCode.
		/// </summary>
		static Delegate cb_getKeyName;
#pragma warning disable 0169
		static Delegate GetGetKeyNameHandler ()
		{
			if (cb_getKeyName == null)
				cb_getKeyName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeyName);
			return cb_getKeyName;
		}

		/// <summary>
		/// Java-facing callback for KeyName; its IntPtr result is a Java String reference, not a
		/// managed string.
		/// </summary>
		static IntPtr n_GetKeyName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Data.KeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Data.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed name is copied into a new Java local reference, which is handed back to
			// the Java caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.KeyName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='KeyInfo']/method[@name='getKeyName' and count(parameter)=0]"
		public virtual unsafe string KeyName {
			// Links the getter to GetGetKeyNameHandler so a managed override can answer Java calls
			// to getKeyName.
			[Register ("getKeyName", "()Ljava/lang/String;", "GetGetKeyNameHandler")]
			get {
				const string __id = "getKeyName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java String to managed and frees its local reference in
				// the same step.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
