/*
 * Exposes a Java device class to C# through JNI, so managed code can drive its buzzer, read its
 * input states and switch its outputs. Each public virtual method packs its arguments, calls the
 * Java method with the same name through a "name.(signature)" key, and converts the result back to
 * a managed value. For each method, a static delegate built on first use lets Java call back into
 * the managed method through a static n_ entry point, so C# subclasses can override these methods.
 * All lookups go through the one static _members table, which binds the Java class path to this
 * managed type. Shared instances come from the static Instance property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorvivex.Deviceapi
{
	/// <summary>
	/// Binds this type to the Java class at this path; DoNotGenerateAcw=true means no Java wrapper
	/// class is produced for it, so the Java class must already exist under that exact name.
	/// </summary>
	[global::Android.Runtime.Register("com/dorvivex/deviceapi/RFIDWithUHFA4", DoNotGenerateAcw=true)]
	public class RFIDWithUHFA4 : global::Com.Dorvivex.Deviceapi.RFIDWithUHFAxBase, global::Com.Dorvivex.Deviceapi.Interfaces.IRFIDWithUHFA4, global::Com.Dorvivex.Deviceapi.Interfaces.IMultipleAntenna {
		/// <summary>
		/// Uses `new` to hide the base class's class_ref, so code in this type gets the JNI class
		/// handle of this Java class and not that of the base class.
		/// </summary>
		internal static new nint class_ref {
			get {
				// The handle comes from _members, so it always names the class given in the
				// _members initializer.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These attributes hide the plumbing members from the debugger and from code completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this class's own table, so base-class code that reaches members through
			// JniPeerMembers resolves them against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Gives the same class handle as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type fixed in _members, which is RFIDWithUHFA4 even when the
			// object is a subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer states how the passed reference is
		/// owned and whether this wrapper takes it over.
		/// </summary>
		protected RFIDWithUHFA4 (nint javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/constructor[@name='RFIDWithUHFA4' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		protected unsafe RFIDWithUHFA4 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with a zero handle. If a handle is present now, the wrapper
			// is already bound to a Java object, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Passes GetType() rather than the fixed type, so the creation step sees a
				// subclass's runtime type.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle has to be bound before FinishCreateInstance runs, because that call
				// receives `this`. TransferLocalRef hands the local reference from creation over
				// to this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction of the Java object using the same "()V" signature that
				// started it.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for buzzer. It stays null until Java registration first asks
		/// for it through the handler name given in the Register attribute.
		/// </summary>
		static Delegate? cb_buzzer_III;
#pragma warning disable 0169
		static Delegate GetBuzzer_IIIHandler ()
		{
			// Built on the first request and reused on later ones, so the marshalling wrapper is
			// not rebuilt on every registration.
			if (cb_buzzer_III == null)
				cb_buzzer_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_Buzzer_III);
			return cb_buzzer_III;
		}

		/// <summary>
		/// Entry point for calls that arrive from Java. It finds the managed wrapper for
		/// native__this without taking ownership of the reference (DoNotTransfer) and calls the
		/// virtual Buzzer, so a subclass override runs. The `!` assumes a wrapper is always found.
		/// </summary>
		static void n_Buzzer_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Buzzer (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='buzzer' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("buzzer", "(III)V", "GetBuzzer_IIIHandler")]
		public virtual unsafe void Buzzer (int p0, int p1, int p2)
		{
			// Fills three argument slots in the order p0, p1, p2 to match the (III)V signature.
			// Changing the order would swap the values the Java method receives.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			// The key joins the Java method name and its JNI signature. It must match the Java
			// method exactly, or the method cannot be found.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("buzzer.(III)V", this, __args);
		}

		/// <summary>
		/// Callback cache for inputStatus, built lazily like the buzzer one.
		/// </summary>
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
			// The list the managed InputStatus returns is turned into a JNI local reference,
			// because Java expects a java.util.List and not a managed object.
			return Android.Runtime.JavaList<global::Com.Dorvivex.Deviceapi.Entity.GPIStateEntity>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.InputStatus ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='inputStatus' and count(parameter)=0]"
		[Register ("inputStatus", "()Ljava/util/List;", "GetInputStatusHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dorvivex.Deviceapi.Entity.GPIStateEntity>? InputStatus ()
		{
			// "()Ljava/util/List;" means no arguments and an object result of type java.util.List.
			const string __id = "inputStatus.()Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java list as IList<GPIStateEntity>, and the wrapper takes
				// over the local reference. The result is declared nullable, so callers must
				// handle null.
				return Android.Runtime.JavaList<global::Com.Dorvivex.Deviceapi.Entity.GPIStateEntity>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for output1Off.
		/// </summary>
		static Delegate? cb_output1Off;
#pragma warning disable 0169
		static Delegate GetOutput1OffHandler ()
		{
			if (cb_output1Off == null)
				cb_output1Off = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Output1Off);
			return cb_output1Off;
		}

		/// <summary>
		/// Returns the managed bool to Java directly. A JNI boolean needs no extra conversion,
		/// unlike the list in inputStatus.
		/// </summary>
		static bool n_Output1Off (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Output1Off ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='output1Off' and count(parameter)=0]"
		[Register ("output1Off", "()Z", "GetOutput1OffHandler")]
		public virtual unsafe bool Output1Off ()
		{
			// "()Z" means no arguments and a boolean result.
			const string __id = "output1Off.()Z";
			try {
				// Null takes the place of an argument array because the signature has no
				// parameters. The boolean from Java is returned unchanged.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for output1On.
		/// </summary>
		static Delegate? cb_output1On;
#pragma warning disable 0169
		static Delegate GetOutput1OnHandler ()
		{
			if (cb_output1On == null)
				cb_output1On = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Output1On);
			return cb_output1On;
		}

		static bool n_Output1On (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Output1On ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='output1On' and count(parameter)=0]"
		[Register ("output1On", "()Z", "GetOutput1OnHandler")]
		public virtual unsafe bool Output1On ()
		{
			// Same ()Z shape as output1Off. The boolean comes back from Java exactly as that
			// method returns it.
			const string __id = "output1On.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for output2Off.
		/// </summary>
		static Delegate? cb_output2Off;
#pragma warning disable 0169
		static Delegate GetOutput2OffHandler ()
		{
			if (cb_output2Off == null)
				cb_output2Off = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Output2Off);
			return cb_output2Off;
		}

		static bool n_Output2Off (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Output2Off ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='output2Off' and count(parameter)=0]"
		[Register ("output2Off", "()Z", "GetOutput2OffHandler")]
		public virtual unsafe bool Output2Off ()
		{
			// Key for the Java output2Off method. Only the name differs from the other output
			// switches.
			const string __id = "output2Off.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for output2On.
		/// </summary>
		static Delegate? cb_output2On;
#pragma warning disable 0169
		static Delegate GetOutput2OnHandler ()
		{
			if (cb_output2On == null)
				cb_output2On = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Output2On);
			return cb_output2On;
		}

		static bool n_Output2On (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Output2On ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='output2On' and count(parameter)=0]"
		[Register ("output2On", "()Z", "GetOutput2OnHandler")]
		public virtual unsafe bool Output2On ()
		{
			// Key for the Java output2On method.
			const string __id = "output2On.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for output3Off.
		/// </summary>
		static Delegate? cb_output3Off;
#pragma warning disable 0169
		static Delegate GetOutput3OffHandler ()
		{
			if (cb_output3Off == null)
				cb_output3Off = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Output3Off);
			return cb_output3Off;
		}

		static bool n_Output3Off (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Output3Off ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='output3Off' and count(parameter)=0]"
		[Register ("output3Off", "()Z", "GetOutput3OffHandler")]
		public virtual unsafe bool Output3Off ()
		{
			// Key for the Java output3Off method.
			const string __id = "output3Off.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for output3On.
		/// </summary>
		static Delegate? cb_output3On;
#pragma warning disable 0169
		static Delegate GetOutput3OnHandler ()
		{
			if (cb_output3On == null)
				cb_output3On = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Output3On);
			return cb_output3On;
		}

		static bool n_Output3On (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Output3On ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='output3On' and count(parameter)=0]"
		[Register ("output3On", "()Z", "GetOutput3OnHandler")]
		public virtual unsafe bool Output3On ()
		{
			// Key for the Java output3On method.
			const string __id = "output3On.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for output4Off.
		/// </summary>
		static Delegate? cb_output4Off;
#pragma warning disable 0169
		static Delegate GetOutput4OffHandler ()
		{
			if (cb_output4Off == null)
				cb_output4Off = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Output4Off);
			return cb_output4Off;
		}

		static bool n_Output4Off (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Output4Off ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='output4Off' and count(parameter)=0]"
		[Register ("output4Off", "()Z", "GetOutput4OffHandler")]
		public virtual unsafe bool Output4Off ()
		{
			// Key for the Java output4Off method.
			const string __id = "output4Off.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for output4On.
		/// </summary>
		static Delegate? cb_output4On;
#pragma warning disable 0169
		static Delegate GetOutput4OnHandler ()
		{
			if (cb_output4On == null)
				cb_output4On = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Output4On);
			return cb_output4On;
		}

		static bool n_Output4On (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Output4On ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='output4On' and count(parameter)=0]"
		[Register ("output4On", "()Z", "GetOutput4OnHandler")]
		public virtual unsafe bool Output4On ()
		{
			// Key for the Java output4On method.
			const string __id = "output4On.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for outputWgData0Off.
		/// </summary>
		static Delegate? cb_outputWgData0Off;
#pragma warning disable 0169
		static Delegate GetOutputWgData0OffHandler ()
		{
			if (cb_outputWgData0Off == null)
				cb_outputWgData0Off = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OutputWgData0Off);
			return cb_outputWgData0Off;
		}

		static bool n_OutputWgData0Off (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OutputWgData0Off ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='outputWgData0Off' and count(parameter)=0]"
		[Register ("outputWgData0Off", "()Z", "GetOutputWgData0OffHandler")]
		public virtual unsafe bool OutputWgData0Off ()
		{
			// Key for the Java outputWgData0Off method, which has the same ()Z shape as the
			// numbered output methods.
			const string __id = "outputWgData0Off.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for outputWgData0On.
		/// </summary>
		static Delegate? cb_outputWgData0On;
#pragma warning disable 0169
		static Delegate GetOutputWgData0OnHandler ()
		{
			if (cb_outputWgData0On == null)
				cb_outputWgData0On = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OutputWgData0On);
			return cb_outputWgData0On;
		}

		static bool n_OutputWgData0On (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OutputWgData0On ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='outputWgData0On' and count(parameter)=0]"
		[Register ("outputWgData0On", "()Z", "GetOutputWgData0OnHandler")]
		public virtual unsafe bool OutputWgData0On ()
		{
			// Key for the Java outputWgData0On method.
			const string __id = "outputWgData0On.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for outputWgData1Off.
		/// </summary>
		static Delegate? cb_outputWgData1Off;
#pragma warning disable 0169
		static Delegate GetOutputWgData1OffHandler ()
		{
			if (cb_outputWgData1Off == null)
				cb_outputWgData1Off = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OutputWgData1Off);
			return cb_outputWgData1Off;
		}

		static bool n_OutputWgData1Off (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OutputWgData1Off ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='outputWgData1Off' and count(parameter)=0]"
		[Register ("outputWgData1Off", "()Z", "GetOutputWgData1OffHandler")]
		public virtual unsafe bool OutputWgData1Off ()
		{
			// Key for the Java outputWgData1Off method.
			const string __id = "outputWgData1Off.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for outputWgData1On.
		/// </summary>
		static Delegate? cb_outputWgData1On;
#pragma warning disable 0169
		static Delegate GetOutputWgData1OnHandler ()
		{
			if (cb_outputWgData1On == null)
				cb_outputWgData1On = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OutputWgData1On);
			return cb_outputWgData1On;
		}

		static bool n_OutputWgData1On (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OutputWgData1On ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi']/class[@name='RFIDWithUHFA4']/method[@name='outputWgData1On' and count(parameter)=0]"
		[Register ("outputWgData1On", "()Z", "GetOutputWgData1OnHandler")]
		public virtual unsafe bool OutputWgData1On ()
		{
			// Key for the Java outputWgData1On method.
			const string __id = "outputWgData1On.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Built during type initialization, before any other member can use it. The class path
		/// must equal the one in the type's Register attribute, and typeof fixes the managed type
		/// that ThresholdType reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorvivex/deviceapi/RFIDWithUHFA4", typeof (RFIDWithUHFA4));

		/// <summary>
		/// Each read calls the Java static getInstance again, since the managed side keeps no copy
		/// of the result. The return type is nullable, so callers must check for null.
		/// </summary>
		public unsafe static global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4? Instance {
			// Maps the getter to the static Java method getInstance, which takes no arguments and
			// returns this class.
			[Register ("getInstance", "()Lcom/dorvivex/deviceapi/RFIDWithUHFA4;", "")]
			get {
				const string __id = "getInstance.()Lcom/dorvivex/deviceapi/RFIDWithUHFA4;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
					// StaticMethods is used because getInstance belongs to the class, not to an
					// object, so no `this` is passed.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Wraps the returned handle as an RFIDWithUHFA4, and the wrapper takes over
					// the local reference from the call.
					return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.RFIDWithUHFA4> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
