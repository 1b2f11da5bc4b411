/*
 * Exposes a Java peripheral-manager class to .NET through JNI. Every managed member forwards to
 * Java through the shared _members table, naming the target by a Java name-and-signature string.
 * Create and GetInstance call static Java methods. DockType, IsReady, Close and GetSerialPortInfo
 * call virtual instance methods. Each virtual member also has a cached delegate around an n_
 * method, so that Java calls on the object can reach the managed member, including any override in
 * a managed subclass.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Honeywell.Osservice.Sdk
{
	/// <summary>
	/// <para>Each instance is bound to an ExternalAccessory instance</para>
	/// <para>Code must call PeripheralManager.getInstance() before accessing any peripheral</para>
	/// </summary>
	/// <remarks>
	/// <para>Each instance is bound to an ExternalAccessory instance</para>
	/// <para>Code must call PeripheralManager.getInstance() before accessing any peripheral</para>
	/// </remarks>
	/// <since version="Added in API level 1 version 1.5.0" />
	/// <format>AOSP</format>
	[global::Android.Runtime.Register("com/honeywell/osservice/sdk/PeripheralManager", DoNotGenerateAcw=true)]
	public class PeripheralManager : global::Java.Lang.Object {

		/// <summary>
		/// Holds the Java class and resolves method IDs from the id strings, caching them for
		/// reuse; every call in this class goes through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/honeywell/osservice/sdk/PeripheralManager", typeof (PeripheralManager));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same lookup as _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object machinery use this class's member table instead of its
		/// own.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, identifies this binding's Java class and managed type to
		/// the base Object machinery.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes over that JNI
		/// reference. Used when a Java-returned instance needs a managed wrapper, as in
		/// GetInstance.
		/// </summary>
		protected PeripheralManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// <para>Returns the dock type </para>
		/// </summary>
		/// <returns>
		/// <para>Dock string </para>
		/// </returns>
		/// <java-name>getDockType</java-name>
		/// <eif>
		/// 
		/// {@code
			/// String getDockType();
		/// }
		/// </eif>
		public virtual unsafe string DockType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='PeripheralManager']/method[@name='getDockType' and count(parameter)=0]"
			[global::Android.Runtime.Register("getDockType", "()Ljava/lang/String;", "GetGetDockTypeHandler")]
			get {
				// The id must match the Java method name and JNI signature exactly;
				// "()Ljava/lang/String;" means no parameters and a String result.
				const string __id = "getDockType.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts the Java string to a managed string; TransferLocalRef releases the
					// local reference once it is copied.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Filled on the first request for the handler and reused afterwards; the Register
		/// attribute on DockType names GetGetDockTypeHandler as the way to obtain it.
		/// </summary>
		private static global::System.Delegate cb_getDockType;
		static global::System.Delegate GetGetDockTypeHandler ()
		{
			if (cb_getDockType == null)
				cb_getDockType = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_GetDockType);
			return cb_getDockType;
		}

		/// <summary>
		/// Entry point for calls from Java: DoNotTransfer leaves the incoming reference with its
		/// owner, and NewString hands Java a new string built from the managed property value.
		/// </summary>
		static IntPtr n_GetDockType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Sdk.PeripheralManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.PeripheralManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DockType);
		}

		/// <summary>
		/// <para>Returns whether the OS Service is connected to the Android service.</para>
		/// </summary>
		/// <returns>
		/// <para>
		/// true if ready, otherwise false. </para>
		/// </returns>
		/// <java-name>isReady</java-name>
		/// <eif>
		/// 
		/// {@code
			/// boolean isReady();
		/// }
		/// </eif>
		public virtual unsafe bool IsReady {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='PeripheralManager']/method[@name='isReady' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isReady", "()Z", "GetIsReadyHandler")]
			get {
				// "()Z" is a method with no parameters returning a Java boolean.
				const string __id = "isReady.()Z";
				try {
					// A boolean comes back as a plain value, so there is no reference to convert
					// or release.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		private static global::System.Delegate cb_isReady;
		static global::System.Delegate GetIsReadyHandler ()
		{
			if (cb_isReady == null)
				cb_isReady = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, bool>) n_IsReady);
			return cb_isReady;
		}

		/// <summary>
		/// Java-side entry for isReady: finds the managed wrapper for the Java object and returns
		/// its IsReady value.
		/// </summary>
		static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Sdk.PeripheralManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.PeripheralManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReady;
		}

		/// <java-name>close</java-name>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='PeripheralManager']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// "()V" is a method with no parameters and no return value.
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		private static global::System.Delegate cb_close;
		static global::System.Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Java-side entry for close: looks up the managed wrapper and calls its Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Sdk.PeripheralManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.PeripheralManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		/// <java-name>create</java-name>
		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;Lcom/honeywell/osservice/sdk/CreateListener;)V", "")]
		public static unsafe void Create (global::Android.Content.Context p0, global::Com.Honeywell.Osservice.Sdk.ICreateListener p1)
		{
			// Static Java method, so it is invoked on the class rather than on an instance, and
			// the empty handler name in Register leaves nothing to route back from Java.
			const string __id = "create.(Landroid/content/Context;Lcom/honeywell/osservice/sdk/CreateListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null argument is passed as IntPtr.Zero, which Java receives as null.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
			// Keeps both wrappers reachable until the Java call has returned; otherwise they could
			// be collected after their handles were read, leaving Java with stale references.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}

		/// <java-name>getInstance</java-name>
		[global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;)Lcom/honeywell/osservice/sdk/PeripheralManager;", "")]
		public static unsafe global::Com.Honeywell.Osservice.Sdk.PeripheralManager GetInstance (global::Android.Content.Context p0)
		{
			// Static call taking a Context and returning a PeripheralManager object from Java.
			const string __id = "getInstance.(Landroid/content/Context;)Lcom/honeywell/osservice/sdk/PeripheralManager;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Returns a managed wrapper for the returned Java object, building one through the
			// protected constructor when needed, and releases the local reference.
			var __retVal = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.PeripheralManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __retVal;
		}

		/// <summary>
		/// <para>Get serial port information </para>
		/// </summary>
		/// <returns>
		/// <para>serial port inform string list versionName,versionCode </para>
		/// </returns>
		/// <java-name>getSerialPortInfo</java-name>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='PeripheralManager']/method[@name='getSerialPortInfo' and count(parameter)=0]"
		[global::Android.Runtime.Register("getSerialPortInfo", "()[Ljava/lang/String;", "GetGetSerialPortInfoHandler")]
		public virtual unsafe string[] GetSerialPortInfo ()
		{
			// "()[Ljava/lang/String;" is a method with no parameters returning a Java String
			// array.
			const string __id = "getSerialPortInfo.()[Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java array into a new managed string array and releases the local
				// reference to the Java array.
				return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		private static global::System.Delegate cb_getSerialPortInfo;
		static global::System.Delegate GetGetSerialPortInfoHandler ()
		{
			if (cb_getSerialPortInfo == null)
				cb_getSerialPortInfo = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_GetSerialPortInfo);
			return cb_getSerialPortInfo;
		}

		/// <summary>
		/// Java-side entry for getSerialPortInfo: NewArray builds a Java String array from the
		/// managed result and returns its handle.
		/// </summary>
		static IntPtr n_GetSerialPortInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Sdk.PeripheralManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.PeripheralManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSerialPortInfo ());
		}
	}
}
