/*
 * Wraps a Java power-management class so managed code can get an instance, read IsReady, and call
 * GoToSleep, Reboot and Close. Each call goes over JNI through the shared _members cache, keyed by
 * a name-and-signature string. Static Create and GetInstance take an Android Context, and Create
 * also takes a listener; both invoke static Java methods, and GetInstance wraps the object Java
 * returns. The Get…Handler methods and n_… callbacks form the reverse path: when a managed
 * subclass overrides a member, Java enters through n_…, which resolves the managed wrapper and
 * calls the virtual member. All state kept here is static: the peer-members cache and the lazily
 * built callback delegates.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Honeywell.Osservice.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='PowerManager']"
	[global::Android.Runtime.Register ("com/honeywell/osservice/sdk/PowerManager", DoNotGenerateAcw=true)]
	public class PowerManager : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every instance and static call. It resolves the Java class by its JNI name and
		/// caches method IDs under keys such as "isReady.()Z". Each key must match the Java name
		/// and signature exactly, or the lookup fails.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/honeywell/osservice/sdk/PowerManager", typeof (PowerManager));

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
		/// ThresholdClass and ThresholdType identify this binding's own Java class and managed
		/// type. The runtime compares an instance's type against them to choose between virtual
		/// dispatch and a non-virtual call into this class. The non-virtual call keeps a managed
		/// subclass from recursing into its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. The transfer value says whether the
		/// wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected PowerManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built on first request by the matching Get…Handler and reused after that.
		/// </summary>
		static Delegate cb_isReady;
		static Delegate cb_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='PowerManager']/method[@name='isReady' and count(parameter)=0]"
		public virtual unsafe bool IsReady {
			[Register ("isReady", "()Z", "GetIsReadyHandler")]
			get {
				const string __id = "isReady.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}


		/// <summary>
		/// Named in the Register attribute on IsReady. The delegate wraps n_IsReady with
		/// JNINativeWrapper so that a managed override can be called from Java.
		/// </summary>
		static Delegate GetIsReadyHandler ()
		{
			if (cb_isReady == null)
				cb_isReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReady);
			return cb_isReady;
		}

		static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller still owns native__this, so the wrapper must
			// not free it.
			global::Com.Honeywell.Osservice.Sdk.PowerManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.PowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReady;
		}

		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Sdk.PowerManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.PowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='PowerManager']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='PowerManager']/method[@name='create' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.honeywell.osservice.sdk.CreateListener']]"
		[Register ("create", "(Landroid/content/Context;Lcom/honeywell/osservice/sdk/CreateListener;)V", "")]
		public static unsafe void Create (global::Android.Content.Context p0, global::Com.Honeywell.Osservice.Sdk.ICreateListener p1)
		{
			const string __id = "create.(Landroid/content/Context;Lcom/honeywell/osservice/sdk/CreateListener;)V";
			// Null arguments become IntPtr.Zero, which Java receives as null. GC.KeepAlive in
			// finally keeps both wrappers, and therefore their handles, alive until the static
			// call returns.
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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='PowerManager']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/honeywell/osservice/sdk/PowerManager;", "")]
		public static unsafe global::Com.Honeywell.Osservice.Sdk.PowerManager GetInstance (global::Android.Content.Context p0)
		{
			const string __id = "getInstance.(Landroid/content/Context;)Lcom/honeywell/osservice/sdk/PowerManager;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which frees
				// it. A null Java result gives null here.
				return global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.PowerManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_goToSleep;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='PowerManager']/method[@name='goToSleep' and count(parameter)=0]"
		[Register ("goToSleep", "()V", "GetGoToSleepHandler")]
		public virtual unsafe void GoToSleep ()
		{
			// Takes no arguments, so the argument pointer is null. With a void result, a failure
			// can only surface as an exception raised on the Java side.
			const string __id = "goToSleep.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}


		static Delegate GetGoToSleepHandler ()
		{
			if (cb_goToSleep == null)
				cb_goToSleep = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_GoToSleep);
			return cb_goToSleep;
		}

		static void n_GoToSleep (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Sdk.PowerManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.PowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GoToSleep ();
		}

		static Delegate cb_reboot;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.sdk']/class[@name='PowerManager']/method[@name='reboot' and count(parameter)=0]"
		[Register ("reboot", "()V", "GetRebootHandler")]
		public virtual unsafe void Reboot ()
		{
			// Forwarded the same way as GoToSleep; the managed side adds no checks before the Java
			// call.
			const string __id = "reboot.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}


		static Delegate GetRebootHandler ()
		{
			if (cb_reboot == null)
				cb_reboot = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reboot);
			return cb_reboot;
		}

		static void n_Reboot (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Sdk.PowerManager __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Sdk.PowerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reboot ();
		}

	}
}
