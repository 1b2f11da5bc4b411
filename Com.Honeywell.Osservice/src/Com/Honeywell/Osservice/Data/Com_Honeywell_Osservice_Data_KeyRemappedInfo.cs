/*
 * Exposes the Java class com/honeywell/osservice/data/KeyRemappedInfo to managed code through JNI,
 * with the static _members table as the shared link for class lookup and method calls. Each
 * property getter calls its Java method by name and signature and wraps the result. For each
 * getter there is a static n_ callback and a handler that creates its delegate on first use; the
 * Register attribute names that handler, so Java calls can reach managed overrides. The two
 * constructors create the Java object in the order StartCreateInstance, SetHandle, then
 * FinishCreateInstance, and skip this when a handle already exists.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Honeywell.Osservice.Data {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='KeyRemappedInfo']"
	[global::Android.Runtime.Register ("com/honeywell/osservice/data/KeyRemappedInfo", DoNotGenerateAcw=true)]
	public class KeyRemappedInfo : global::Java.Lang.Object {
		/// <summary>
		///  KeyInfoBase.getRemapType() - Checks the type of remapping this instance is.
		/// </summary>
		[Register ("REMAP_TYPE_ACTIVITY")]
		public const int RemapTypeActivity = (int) 100;

		/// <summary>
		///  KeyInfoBase.getRemapType() - Checks the type of remapping this instance is.
		/// </summary>
		[Register ("REMAP_TYPE_KEY")]
		public const int RemapTypeKey = (int) 101;



		/// <summary>
		/// Reads the JNI class handle from the shared _members table, so every instance uses the
		/// same class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the static _members table, the same object for every instance.
		/// </summary>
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
		/// Wraps a Java object that already exists; transfer tells the base class whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected KeyRemappedInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cache for the callback delegate; it stays null until GetGetOriginalKeyInfoHandler is
		/// first called.
		/// </summary>
		static Delegate cb_getOriginalKeyInfo;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on OriginalKeyInfo names this method; it builds the delegate once
		/// and returns the cached one after that.
		/// </summary>
		static Delegate GetGetOriginalKeyInfoHandler ()
		{
			if (cb_getOriginalKeyInfo == null)
				cb_getOriginalKeyInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOriginalKeyInfo);
			return cb_getOriginalKeyInfo;
		}

		/// <summary>
		/// Callback from Java: finds the managed wrapper for native__this with DoNotTransfer
		/// because the caller still owns that reference, then reads the virtual property so a
		/// managed override is used, and returns the result as a new local JNI reference.
		/// </summary>
		static IntPtr n_GetOriginalKeyInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Data.KeyRemappedInfo __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Data.KeyRemappedInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OriginalKeyInfo);
		}
#pragma warning restore 0169

		/// <summary>
		///  KeyInfo getOriginalKeyInfo() - The original key we want to remapping
		/// </summary>
		public unsafe virtual global::Com.Honeywell.Osservice.Data.KeyInfo OriginalKeyInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='KeyRemappedInfo']/method[@name='getOriginalKeyInfo' and count(parameter)=0]"
			[Register ("getOriginalKeyInfo", "()Lcom/honeywell/osservice/data/KeyInfo;", "GetGetOriginalKeyInfoHandler")]
			get {
				// The id is the Java method name joined to its JNI signature: no parameters,
				// returns a KeyInfo.
				const string __id = "getOriginalKeyInfo.()Lcom/honeywell/osservice/data/KeyInfo;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, so it is not
				// left open in the JNI frame.
				return global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Data.KeyInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getRemapType;
#pragma warning disable 0169
		static Delegate GetGetRemapTypeHandler ()
		{
			if (cb_getRemapType == null)
				cb_getRemapType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRemapType);
			return cb_getRemapType;
		}

		/// <summary>
		/// Same pattern as n_GetOriginalKeyInfo, but an int needs no handle conversion and is
		/// returned directly.
		/// </summary>
		static int n_GetRemapType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Data.KeyRemappedInfo __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Data.KeyRemappedInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RemapType;
		}
#pragma warning restore 0169

		/// <summary>
		///  int getRemapType() - The type of remapped object
		/// </summary>
		public unsafe virtual int RemapType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='KeyRemappedInfo']/method[@name='getRemapType' and count(parameter)=0]"
			[Register ("getRemapType", "()I", "GetGetRemapTypeHandler")]
			get {
				// Signature "()I" means no parameters and an int result, read without any object
				// wrapping.
				const string __id = "getRemapType.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the getRemapped callback, created on first request by
		/// GetGetRemappedHandler.
		/// </summary>
		static Delegate cb_getRemapped;
#pragma warning disable 0169
		static Delegate GetGetRemappedHandler ()
		{
			if (cb_getRemapped == null)
				cb_getRemapped = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRemapped);
			return cb_getRemapped;
		}

		static IntPtr n_GetRemapped (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Honeywell.Osservice.Data.KeyRemappedInfo __this = global::Java.Lang.Object.GetObject<global::Com.Honeywell.Osservice.Data.KeyRemappedInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Remapped);
		}
#pragma warning restore 0169

		/// <summary>
		///  Object getRemapped() - The remapped value
		/// </summary>
		public unsafe virtual global::Java.Lang.Object Remapped {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='KeyRemappedInfo']/method[@name='getRemapped' and count(parameter)=0]"
			[Register ("getRemapped", "()Ljava/lang/Object;", "GetGetRemappedHandler")]
			get {
				// The Java return type is plain java/lang/Object, so the wrapper is typed only as
				// Java.Lang.Object and any narrower conversion is left to the caller.
				const string __id = "getRemapped.()Ljava/lang/Object;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='KeyRemappedInfo']/constructor[@name='KeyRemappedInfo' and count(parameter)=2 and parameter[1][@type='com.honeywell.osservice.data.KeyInfo'] and parameter[2][@type='com.honeywell.osservice.data.KeyInfo']]"
		[Register (".ctor", "(Lcom/honeywell/osservice/data/KeyInfo;Lcom/honeywell/osservice/data/KeyInfo;)V", "")]
		public unsafe KeyRemappedInfo (global::Com.Honeywell.Osservice.Data.KeyInfo p0, global::Com.Honeywell.Osservice.Data.KeyInfo p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java object exists before this managed constructor
			// runs, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/honeywell/osservice/data/KeyInfo;Lcom/honeywell/osservice/data/KeyInfo;)V";

			// Two JNI argument slots on the stack; a null argument is passed as IntPtr.Zero, which
			// Java receives as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// StartCreateInstance is given the runtime type rather than KeyRemappedInfo, so a
			// managed subclass is set up as such; its handle is stored with SetHandle before
			// FinishCreateInstance finishes construction.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps p0 and p1 reachable until the JNI calls that use their raw handles have
			// returned.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.honeywell.osservice.data']/class[@name='KeyRemappedInfo']/constructor[@name='KeyRemappedInfo' and count(parameter)=2 and parameter[1][@type='com.honeywell.osservice.data.KeyInfo'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/honeywell/osservice/data/KeyInfo;Ljava/lang/String;)V", "")]
		public unsafe KeyRemappedInfo (global::Com.Honeywell.Osservice.Data.KeyInfo p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Turns the managed string into a local Java string reference, which must be freed
			// after use.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			const string __id = "(Lcom/honeywell/osservice/data/KeyInfo;Ljava/lang/String;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs even if construction throws, so the local string reference is always
				// deleted and p0 stays reachable until the end.
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Shared peer table pairing the Java class path with this managed type; every getter and
		/// constructor looks up its Java method through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/honeywell/osservice/data/KeyRemappedInfo", typeof (KeyRemappedInfo));
	}
}
