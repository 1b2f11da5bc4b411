/*
 * Binds an existing Java RFID reader class into .NET so managed code can select an antenna, read
 * input states and switch outputs 3 and 4 on or off. Each public method forwards to its Java
 * counterpart through the shared `_members` table, using the "name.signature" id string given in
 * its Register attribute. Each overridable method also has a static `n_` callback and a lazily
 * cached delegate, so calls coming from Java reach a managed override. An instance comes from
 * `GetInstance`, from the protected constructors, or from wrapping an existing JNI reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorvivex.Team.Qcom.Deviceapi {
	/// <summary>
	/// Maps this managed type to the existing Java class. `DoNotGenerateAcw=true` stops the build
	/// from generating a Java callable wrapper, because the Java class is already supplied.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorvivex/team/qcom/deviceapi/B", DoNotGenerateAcw=true)]
	public class UhfRfidReader : global::Com.Dorvivex.Team.Qcom.Deviceapi.QcomDeviceApiBase, global::Com.Dorvivex.Deviceapi.Interfaces.IRFIDWithUHFA8, global::Com.Dorvivex.Deviceapi.Interfaces.IMultipleAntenna {
	
		/// <summary>
		/// JNI class handle, taken from the member table rather than looked up separately.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "This property is not supported in this subclass")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
		/// <summary>
		/// Wraps a Java object that already exists. `transfer` says whether this wrapper takes
		/// ownership of `javaReference` or leaves it with the caller.
		/// </summary>
		protected UhfRfidReader (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		protected unsafe UhfRfidReader () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
	
			// A nonzero handle means the Java object already exists, for example when it was
			// created from the Java side. Returning here avoids creating a second Java object for
			// the same wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
	
			try {
				// These steps must run in this order. Start allocates the Java object as a local
				// reference, `SetHandle` takes ownership of that reference, and Finish runs the
				// Java constructor on the now-bound instance.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
	
		/// <summary>
		/// Created on first request and reused afterwards. The check is not locked, so two threads
		/// racing can each create a delegate, and the last one stored is kept.
		/// </summary>
		static Delegate? cb_a_Lcom_dorvivex_deviceapi_enums_AntennaEnum_;
	#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on `SelectAntenna` names this method, and the runtime calls it to
		/// get the native entry for Java-to-managed calls.
		/// </summary>
		static Delegate GetA_Lcom_dorvivex_deviceapi_enums_AntennaEnum_Handler ()
		{
			if (cb_a_Lcom_dorvivex_deviceapi_enums_AntennaEnum_ == null)
				cb_a_Lcom_dorvivex_deviceapi_enums_AntennaEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_A_Lcom_dorvivex_deviceapi_enums_AntennaEnum_);
			return cb_a_Lcom_dorvivex_deviceapi_enums_AntennaEnum_;
		}
	
		/// <summary>
		/// Entry point for Java calls. It resolves the managed peer and the argument without taking
		/// ownership of either handle, then calls the virtual `SelectAntenna` so any managed
		/// override runs.
		/// </summary>
		static int n_A_Lcom_dorvivex_deviceapi_enums_AntennaEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dorvivex.Deviceapi.Enums.AntennaEnum? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Enums.AntennaEnum> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.SelectAntenna (p0);
			return __ret;
		}
	#pragma warning restore 0169
	
		/// <summary>
		/// Invokes Java method "a" with one antenna argument. A null `p0` is passed as a null Java
		/// reference. The int result comes straight from Java unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Lcom/dorvivex/deviceapi/enums/AntennaEnum;)I", "GetA_Lcom_dorvivex_deviceapi_enums_AntennaEnum_Handler")]
		public virtual unsafe int SelectAntenna (global::Com.Dorvivex.Deviceapi.Enums.AntennaEnum? p0)
		{
				const string __id = "a.(Lcom/dorvivex/deviceapi/enums/AntennaEnum;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps `p0` reachable until the Java call has returned, so its handle cannot be
				// collected while the call is in progress.
				GC.KeepAlive (p0);
			}
		}
	
		static Delegate? cb_inputStatus;
	#pragma warning disable 0169
		static Delegate GetInputStatusHandler ()
		{
			if (cb_inputStatus == null)
				cb_inputStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InputStatus);
			return cb_inputStatus;
		}
	
		static IntPtr n_InputStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed list into a new local JNI reference, because Java expects a
			// `java.util.List` handle as the return value.
			return global::Android.Runtime.JavaList<global::Com.Dorvivex.Deviceapi.Entity.GPIStateEntity>.ToLocalJniHandle (__this.InputStatus ());
		}
	#pragma warning restore 0169
	
		/// <summary>
		/// The third Register argument names the handler above, which makes this method overridable
		/// from managed subclasses.
		/// </summary>
		[global::Android.Runtime.Register ("inputStatus", "()Ljava/util/List;", "GetInputStatusHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dorvivex.Deviceapi.Entity.GPIStateEntity> InputStatus ()
		{
				const string __id = "inputStatus.()Ljava/util/List;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned `java.util.List` as an `IList` and takes ownership of the
				// local reference, so the caller does not have to release it.
				return global::Android.Runtime.JavaList<global::Com.Dorvivex.Deviceapi.Entity.GPIStateEntity>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	
		/// <summary>
		/// Static Java method "o". The empty handler name means there is no managed override path.
		/// The return type allows null when Java returns no object.
		/// </summary>
		[global::Android.Runtime.Register ("o", "()Lcom/dorvivex/team/qcom/deviceapi/B;", "")]
		public static unsafe global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader? GetInstance ()
		{
			const string __id = "o.()Lcom/dorvivex/team/qcom/deviceapi/B;";
			try {
				// Static invocation, so no instance is involved and the call takes no arguments.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	
		/// <summary>
		/// Same lazy-delegate pattern as the antenna handler, here for `Output3Off`.
		/// </summary>
		static Delegate? cb_output3Off;
	#pragma warning disable 0169
		static Delegate GetOutput3OffHandler ()
		{
			if (cb_output3Off == null)
				cb_output3Off = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Output3Off);
			return cb_output3Off;
		}
	
		/// <summary>
		/// Routes Java-side calls through the virtual `Output3Off` so managed overrides take
		/// effect.
		/// </summary>
		static bool n_Output3Off (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.Output3Off ();
			return __ret;
		}
	#pragma warning restore 0169
	
		/// <summary>
		/// Returns the boolean reported by Java `output3Off`. The binding adds no checks of its own
		/// and does not interpret the result.
		/// </summary>
		[global::Android.Runtime.Register ("output3Off", "()Z", "GetOutput3OffHandler")]
		public virtual unsafe bool Output3Off ()
		{
				const string __id = "output3Off.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	
		/// <summary>
		/// Lazily cached delegate for `Output3On` callbacks.
		/// </summary>
		static Delegate? cb_output3On;
	#pragma warning disable 0169
		static Delegate GetOutput3OnHandler ()
		{
			if (cb_output3On == null)
				cb_output3On = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Output3On);
			return cb_output3On;
		}
	
		/// <summary>
		/// Java-to-managed bridge that dispatches to the virtual `Output3On`.
		/// </summary>
		static bool n_Output3On (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.Output3On ();
			return __ret;
		}
	#pragma warning restore 0169
	
		/// <summary>
		/// Forwards to Java `output3On` and returns its boolean result as is.
		/// </summary>
		[global::Android.Runtime.Register ("output3On", "()Z", "GetOutput3OnHandler")]
		public virtual unsafe bool Output3On ()
		{
				const string __id = "output3On.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	
		/// <summary>
		/// Lazily cached delegate for `Output4Off` callbacks.
		/// </summary>
		static Delegate? cb_output4Off;
	#pragma warning disable 0169
		static Delegate GetOutput4OffHandler ()
		{
			if (cb_output4Off == null)
				cb_output4Off = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Output4Off);
			return cb_output4Off;
		}
	
		/// <summary>
		/// Java-to-managed bridge that dispatches to the virtual `Output4Off`.
		/// </summary>
		static bool n_Output4Off (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.Output4Off ();
			return __ret;
		}
	#pragma warning restore 0169
	
		/// <summary>
		/// Forwards to Java `output4Off`. Like the other output methods, it takes no arguments and
		/// passes null for the argument array.
		/// </summary>
		[global::Android.Runtime.Register ("output4Off", "()Z", "GetOutput4OffHandler")]
		public virtual unsafe bool Output4Off ()
		{
				const string __id = "output4Off.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	
		/// <summary>
		/// Lazily cached delegate for `Output4On` callbacks.
		/// </summary>
		static Delegate? cb_output4On;
	#pragma warning disable 0169
		static Delegate GetOutput4OnHandler ()
		{
			if (cb_output4On == null)
				cb_output4On = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Output4On);
			return cb_output4On;
		}
	
		/// <summary>
		/// Java-to-managed bridge that dispatches to the virtual `Output4On`.
		/// </summary>
		static bool n_Output4On (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Team.Qcom.Deviceapi.UhfRfidReader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.Output4On ();
			return __ret;
		}
	#pragma warning restore 0169
	
		/// <summary>
		/// Forwards to Java `output4On` and returns the boolean it reports.
		/// </summary>
		[global::Android.Runtime.Register ("output4On", "()Z", "GetOutput4OnHandler")]
		public virtual unsafe bool Output4On ()
		{
				const string __id = "output4On.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	
		/// <summary>
		/// JNI member table for the Java class "com/dorvivex/team/qcom/deviceapi/B". Every
		/// invocation below looks methods up through it by the "name.signature" id strings, so
		/// those ids must match the Java class exactly or the lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorvivex/team/qcom/deviceapi/B", typeof (UhfRfidReader));
	}
}
