/*
 * Exposes a Java tag-record class, its nested ChipInfo class and that class's Builder to .NET as
 * peer objects that forward every property and method over JNI. Calls go in two directions.
 * Managed getters and setters look up a Java method or field by a "name.signature" key in the
 * class's static _members cache and invoke it on the wrapped Java object. The static n_ callbacks
 * handle the reverse path, when Java calls one of these methods on a managed subclass that
 * overrides it: they find the managed peer and forward to the virtual member. Strings and arrays
 * cross the boundary as JNI local references, which are freed in finally blocks.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dorvivex.Deviceapi.Entity
{
	/// <summary>
	/// Maps this type to the Java class with that JNI name. DoNotGenerateAcw=true marks the Java
	/// class as one that already exists, so no Java wrapper class is produced from this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/entity/UHFTAGInfo", DoNotGenerateAcw=true)]
	public class UHFTAGInfo : global::Java.Lang.Object
	{
		/// <summary>
		/// Unlike the other members, this property reads and writes a Java instance field directly
		/// instead of calling an accessor method. The lookup key joins the field name and its JNI
		/// type descriptor with a dot.
		/// </summary>
		[global::Android.Runtime.Register ("EXTRADATA_EPCAREA")]
		public string ExtradataEpcarea {
			get {
				// GetObjectValue yields a fresh local reference to the field's string.
				// TransferLocalRef lets GetString take ownership of it and release it after
				// converting. A null field comes back as a null string.
				return Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("EXTRADATA_EPCAREA.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a Java string local reference from the managed value. A null
				// value is expected to give a zero handle, which stores Java null in the field.
				IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
				try {
					// The Java field keeps its own reference to the string once it is set, so the
					// value survives when the local reference is deleted below.
					_members.InstanceFields.SetValue ("EXTRADATA_EPCAREA.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					// The local reference is deleted in finally so it is released even when
					// SetValue throws. Otherwise repeated sets would pile up references in the
					// current JNI frame.
					Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Per-class cache holding the Java class reference and the method and field IDs resolved
		/// from their "name.signature" keys. Every property and method in this class resolves
		/// through it, so a key string must match the Java member's exact name and descriptor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorvivex/deviceapi/entity/UHFTAGInfo", typeof (UHFTAGInfo));

		/// <summary>
		/// Raw handle of the bound Java class. It is declared new so it hides the member of the
		/// same name on the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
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
		/// Wraps an existing Java object handle. The transfer argument decides whether the new peer
		/// takes over the caller's reference or makes its own.
		/// </summary>
		protected UHFTAGInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/constructor[@name='UHFTAGInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UHFTAGInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle here means the peer is already bound to a Java object, as when the
			// runtime builds a managed peer for an object Java created. Returning early avoids
			// creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The managed runtime type is passed in, so a managed subclass gets an instance of its
			// own Java class and not of the base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is bound to this object between the start and finish steps. That way the
			// peer is registered before FinishCreateInstance completes construction with the
			// parameterless "()V" constructor.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the getAnt callback. It stays null until the runtime first asks for
		/// the handler.
		/// </summary>
		static Delegate cb_getAnt;
#pragma warning disable 0169
		/// <summary>
		/// Reached through the handler name in the Register attribute on Ant, when the runtime
		/// wires up a managed subclass that overrides the property. CS0169 is suppressed because
		/// nothing in the code calls these members directly.
		/// </summary>
		static Delegate GetGetAntHandler ()
		{
			// Built once and reused. JNINativeWrapper wraps n_GetAnt so that a managed exception
			// is handed to the runtime instead of unwinding through native JNI frames.
			if (cb_getAnt == null)
				cb_getAnt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAnt);
			return cb_getAnt;
		}

		/// <summary>
		/// Runs when Java calls getAnt on an object whose managed type overrides Ant. The virtual
		/// call below then reaches that override.
		/// </summary>
		static IntPtr n_GetAnt (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this is borrowed from the Java caller, so the
			// peer lookup must not take or delete that reference.
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference, which Java owns after the callback
			// returns.
			return JNIEnv.NewString (__this.Ant);
		}
#pragma warning restore 0169

		static Delegate cb_setAnt_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAnt_Ljava_lang_String_Handler ()
		{
			if (cb_setAnt_Ljava_lang_String_ == null)
				cb_setAnt_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAnt_Ljava_lang_String_);
			return cb_setAnt_Ljava_lang_String_;
		}

		/// <summary>
		/// Reverse path for setAnt: Java's string argument is converted and assigned through the
		/// virtual Ant setter.
		/// </summary>
		static void n_SetAnt_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the Java caller. DoNotTransfer makes GetString
			// copy the characters and leave the reference alone.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Ant = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds no managed state. Each get and each set makes a JNI call to getAnt or setAnt, so
		/// every read sees the Java object's current value.
		/// </summary>
		public virtual unsafe string Ant {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getAnt' and count(parameter)=0]"
			[Register ("getAnt", "()Ljava/lang/String;", "GetGetAntHandler")]
			get {
				// The Java method is invoked virtually, so a Java subclass override runs. The
				// returned local reference is consumed and freed by GetString.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAnt.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setAnt' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAnt", "(Ljava/lang/String;)V", "GetSetAnt_Ljava_lang_String_Handler")]
			set {
				// The string reference is created before the try block. If NewString fails,
				// nothing has been allocated that would need deleting.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setAnt.(Ljava/lang/String;)V";
				// stackalloc puts the single argument slot on the stack for this call only, so
				// there is no heap allocation per set.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the argument's local reference once setAnt has returned or thrown.
					// Java keeps whatever reference it stores itself.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getCount;
#pragma warning disable 0169
		static Delegate GetGetCountHandler ()
		{
			if (cb_getCount == null)
				cb_getCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCount);
			return cb_getCount;
		}

		static int n_GetCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Count;
		}
#pragma warning restore 0169

		static Delegate cb_setCount_I;
#pragma warning disable 0169
		static Delegate GetSetCount_IHandler ()
		{
			if (cb_setCount_I == null)
				cb_setCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCount_I);
			return cb_setCount_I;
		}

		static void n_SetCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Count = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int property that crosses as a JNI int ("I"). Primitive values need no local
		/// references, so neither accessor needs try/finally cleanup.
		/// </summary>
		public virtual unsafe int Count {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getCount' and count(parameter)=0]"
			[Register ("getCount", "()I", "GetGetCountHandler")]
			get {
				const string __id = "getCount.()I";
				// InvokeVirtualInt32Method returns the Java int directly. If the Java method
				// throws, the exception surfaces in managed code and no value is returned.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setCount' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setCount", "(I)V", "GetSetCount_IHandler")]
			set {
				const string __id = "setCount.(I)V";
				// The value is copied into the argument slot by value. Nothing is allocated that
				// would need freeing afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getEPC. It follows the same lazy create-once pattern as the other cb_
		/// fields.
		/// </summary>
		static Delegate cb_getEPC;
#pragma warning disable 0169
		static Delegate GetGetEPCHandler ()
		{
			if (cb_getEPC == null)
				cb_getEPC = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEPC);
			return cb_getEPC;
		}

		/// <summary>
		/// Converts the managed override's string result to a new Java local reference for the Java
		/// caller. A null result is expected to become Java null.
		/// </summary>
		static IntPtr n_GetEPC (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.EPC);
		}
#pragma warning restore 0169

		static Delegate cb_setEPC_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetEPC_Ljava_lang_String_Handler ()
		{
			if (cb_setEPC_Ljava_lang_String_ == null)
				cb_setEPC_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEPC_Ljava_lang_String_);
			return cb_setEPC_Ljava_lang_String_;
		}

		static void n_SetEPC_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EPC = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property backed by Java getEPC/setEPC. Its raw byte form is read and written
		/// separately through GetEpcBytes and SetEpcBytes.
		/// </summary>
		public virtual unsafe string EPC {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getEPC' and count(parameter)=0]"
			[Register ("getEPC", "()Ljava/lang/String;", "GetGetEPCHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEPC.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setEPC' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setEPC", "(Ljava/lang/String;)V", "GetSetEPC_Ljava_lang_String_Handler")]
			set {
				// The same create, pass and delete sequence as the Ant setter. The reference is
				// released in finally however the call ends.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setEPC.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getFrequencyPoint. Its delegate type returns float, matching the JNI
		/// "F" descriptor.
		/// </summary>
		static Delegate cb_getFrequencyPoint;
#pragma warning disable 0169
		static Delegate GetGetFrequencyPointHandler ()
		{
			if (cb_getFrequencyPoint == null)
				cb_getFrequencyPoint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetFrequencyPoint);
			return cb_getFrequencyPoint;
		}

		/// <summary>
		/// The float from the managed override is returned by value to Java. No reference handling
		/// is involved.
		/// </summary>
		static float n_GetFrequencyPoint (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrequencyPoint;
		}
#pragma warning restore 0169

		static Delegate cb_setFrequencyPoint_F;
#pragma warning disable 0169
		static Delegate GetSetFrequencyPoint_FHandler ()
		{
			if (cb_setFrequencyPoint_F == null)
				cb_setFrequencyPoint_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetFrequencyPoint_F);
			return cb_setFrequencyPoint_F;
		}

		static void n_SetFrequencyPoint_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FrequencyPoint = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// A float property that crosses as a JNI float ("F"), mapped to C# float (Single).
		/// </summary>
		public virtual unsafe float FrequencyPoint {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getFrequencyPoint' and count(parameter)=0]"
			[Register ("getFrequencyPoint", "()F", "GetGetFrequencyPointHandler")]
			get {
				const string __id = "getFrequencyPoint.()F";
				// Uses InvokeVirtualSingleMethod because Single is the .NET name for the 32-bit
				// float that JNI "F" denotes.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setFrequencyPoint' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setFrequencyPoint", "(F)V", "GetSetFrequencyPoint_FHandler")]
			set {
				// The float argument is packed by value into one stack slot. A mismatch between
				// this key's descriptor and the Java method would make the method lookup fail.
				const string __id = "setFrequencyPoint.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getIndex. It is built lazily on the first request from the runtime.
		/// </summary>
		static Delegate cb_getIndex;
#pragma warning disable 0169
		static Delegate GetGetIndexHandler ()
		{
			if (cb_getIndex == null)
				cb_getIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIndex);
			return cb_getIndex;
		}

		static int n_GetIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Index;
		}
#pragma warning restore 0169

		static Delegate cb_setIndex_I;
#pragma warning disable 0169
		static Delegate GetSetIndex_IHandler ()
		{
			if (cb_setIndex_I == null)
				cb_setIndex_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIndex_I);
			return cb_setIndex_I;
		}

		static void n_SetIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Index = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int property delegating to Java getIndex/setIndex. Neither accessor keeps a managed
		/// copy or checks the range.
		/// </summary>
		public virtual unsafe int Index {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getIndex' and count(parameter)=0]"
			[Register ("getIndex", "()I", "GetGetIndexHandler")]
			get {
				const string __id = "getIndex.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setIndex' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setIndex", "(I)V", "GetSetIndex_IHandler")]
			set {
				const string __id = "setIndex.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getPc. It is filled when a managed subclass that overrides Pc is
		/// registered.
		/// </summary>
		static Delegate cb_getPc;
#pragma warning disable 0169
		static Delegate GetGetPcHandler ()
		{
			if (cb_getPc == null)
				cb_getPc = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPc);
			return cb_getPc;
		}

		static IntPtr n_GetPc (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Pc);
		}
#pragma warning restore 0169

		static Delegate cb_setPc_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPc_Ljava_lang_String_Handler ()
		{
			if (cb_setPc_Ljava_lang_String_ == null)
				cb_setPc_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPc_Ljava_lang_String_);
			return cb_setPc_Ljava_lang_String_;
		}

		static void n_SetPc_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Pc = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property over Java getPc/setPc. It uses the same local-reference handling as Ant
		/// and EPC.
		/// </summary>
		public virtual unsafe string Pc {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getPc' and count(parameter)=0]"
			[Register ("getPc", "()Ljava/lang/String;", "GetGetPcHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPc.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setPc' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPc", "(Ljava/lang/String;)V", "GetSetPc_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setPc.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getRemain. Its delegate returns a plain int.
		/// </summary>
		static Delegate cb_getRemain;
#pragma warning disable 0169
		static Delegate GetGetRemainHandler ()
		{
			if (cb_getRemain == null)
				cb_getRemain = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRemain);
			return cb_getRemain;
		}

		static int n_GetRemain (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Remain;
		}
#pragma warning restore 0169

		static Delegate cb_setRemain_I;
#pragma warning disable 0169
		static Delegate GetSetRemain_IHandler ()
		{
			if (cb_setRemain_I == null)
				cb_setRemain_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRemain_I);
			return cb_setRemain_I;
		}

		static void n_SetRemain_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Remain = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int property over Java getRemain/setRemain. Whatever value is passed is forwarded to
		/// Java without checking.
		/// </summary>
		public virtual unsafe int Remain {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getRemain' and count(parameter)=0]"
			[Register ("getRemain", "()I", "GetGetRemainHandler")]
			get {
				const string __id = "getRemain.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setRemain' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setRemain", "(I)V", "GetSetRemain_IHandler")]
			set {
				const string __id = "setRemain.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getReserved. Its delegate returns a string handle.
		/// </summary>
		static Delegate cb_getReserved;
#pragma warning disable 0169
		static Delegate GetGetReservedHandler ()
		{
			if (cb_getReserved == null)
				cb_getReserved = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReserved);
			return cb_getReserved;
		}

		static IntPtr n_GetReserved (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Reserved);
		}
#pragma warning restore 0169

		static Delegate cb_setReserved_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetReserved_Ljava_lang_String_Handler ()
		{
			if (cb_setReserved_Ljava_lang_String_ == null)
				cb_setReserved_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReserved_Ljava_lang_String_);
			return cb_setReserved_Ljava_lang_String_;
		}

		static void n_SetReserved_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Reserved = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property over Java getReserved/setReserved. Null can pass in both directions.
		/// </summary>
		public virtual unsafe string Reserved {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getReserved' and count(parameter)=0]"
			[Register ("getReserved", "()Ljava/lang/String;", "GetGetReservedHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getReserved.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setReserved' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setReserved", "(Ljava/lang/String;)V", "GetSetReserved_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setReserved.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getRssi. The value crosses as a string handle, not as a number.
		/// </summary>
		static Delegate cb_getRssi;
#pragma warning disable 0169
		static Delegate GetGetRssiHandler ()
		{
			if (cb_getRssi == null)
				cb_getRssi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRssi);
			return cb_getRssi;
		}

		static IntPtr n_GetRssi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Rssi);
		}
#pragma warning restore 0169

		static Delegate cb_setRssi_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetRssi_Ljava_lang_String_Handler ()
		{
			if (cb_setRssi_Ljava_lang_String_ == null)
				cb_setRssi_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRssi_Ljava_lang_String_);
			return cb_setRssi_Ljava_lang_String_;
		}

		static void n_SetRssi_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Rssi = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Held as a string on the Java side, so callers must parse it themselves if they need a
		/// number.
		/// </summary>
		public virtual unsafe string Rssi {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getRssi' and count(parameter)=0]"
			[Register ("getRssi", "()Ljava/lang/String;", "GetGetRssiHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRssi.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setRssi' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setRssi", "(Ljava/lang/String;)V", "GetSetRssi_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setRssi.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTid. It is created the first time the runtime asks for it.
		/// </summary>
		static Delegate cb_getTid;
#pragma warning disable 0169
		static Delegate GetGetTidHandler ()
		{
			if (cb_getTid == null)
				cb_getTid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTid);
			return cb_getTid;
		}

		static IntPtr n_GetTid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Tid);
		}
#pragma warning restore 0169

		static Delegate cb_setTid_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTid_Ljava_lang_String_Handler ()
		{
			if (cb_setTid_Ljava_lang_String_ == null)
				cb_setTid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTid_Ljava_lang_String_);
			return cb_setTid_Ljava_lang_String_;
		}

		static void n_SetTid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Tid = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property over Java getTid/setTid. It uses the same reference handling as the
		/// other string properties.
		/// </summary>
		public virtual unsafe string Tid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getTid' and count(parameter)=0]"
			[Register ("getTid", "()Ljava/lang/String;", "GetGetTidHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTid.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setTid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTid", "(Ljava/lang/String;)V", "GetSetTid_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setTid.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getUser. It uses the same lazy pattern as the other cb_ fields.
		/// </summary>
		static Delegate cb_getUser;
#pragma warning disable 0169
		static Delegate GetGetUserHandler ()
		{
			if (cb_getUser == null)
				cb_getUser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUser);
			return cb_getUser;
		}

		static IntPtr n_GetUser (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.User);
		}
#pragma warning restore 0169

		static Delegate cb_setUser_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUser_Ljava_lang_String_Handler ()
		{
			if (cb_setUser_Ljava_lang_String_ == null)
				cb_setUser_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUser_Ljava_lang_String_);
			return cb_setUser_Ljava_lang_String_;
		}

		static void n_SetUser_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.User = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property over Java getUser/setUser. Every access makes a fresh JNI call.
		/// </summary>
		public virtual unsafe string User {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getUser' and count(parameter)=0]"
			[Register ("getUser", "()Ljava/lang/String;", "GetGetUserHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUser.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setUser' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setUser", "(Ljava/lang/String;)V", "GetSetUser_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setUser.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getChipInfo. Its delegate returns an object handle.
		/// </summary>
		static Delegate cb_getChipInfo;
#pragma warning disable 0169
		static Delegate GetGetChipInfoHandler ()
		{
			if (cb_getChipInfo == null)
				cb_getChipInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChipInfo);
			return cb_getChipInfo;
		}

		/// <summary>
		/// Java-to-managed entry for getChipInfo. It returns whatever ChipInfo the managed override
		/// produces.
		/// </summary>
		static IntPtr n_GetChipInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a new local reference to the peer's Java object. A null
			// ChipInfo is expected to come back as a zero handle, which is Java null.
			return JNIEnv.ToLocalJniHandle (__this.GetChipInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getChipInfo' and count(parameter)=0]"
		[Register ("getChipInfo", "()Lcom/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo;", "GetGetChipInfoHandler")]
		public virtual unsafe global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo GetChipInfo ()
		{
			// GetObject reuses an existing managed peer when the returned Java object already has
			// one and wraps it in a new ChipInfo otherwise. A null Java result gives null here.
			return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getChipInfo.()Lcom/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for getEpcBytes. It is created on first use.
		/// </summary>
		static Delegate cb_getEpcBytes;
#pragma warning disable 0169
		static Delegate GetGetEpcBytesHandler ()
		{
			if (cb_getEpcBytes == null)
				cb_getEpcBytes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEpcBytes);
			return cb_getEpcBytes;
		}

		/// <summary>
		/// Reverse path for getEpcBytes: the override's managed byte array becomes a new Java byte
		/// array.
		/// </summary>
		static IntPtr n_GetEpcBytes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed bytes into a new Java array, so later changes to the
			// managed array do not reach the array Java received.
			return JNIEnv.NewArray (__this.GetEpcBytes ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getEpcBytes' and count(parameter)=0]"
		[Register ("getEpcBytes", "()[B", "GetGetEpcBytesHandler")]
		public virtual unsafe byte[] GetEpcBytes ()
		{
			// GetArray copies the Java byte[] into a new managed byte[] and frees the returned
			// local reference. Changing the managed result does not change the Java object.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEpcBytes.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_getExtraData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetExtraData_Ljava_lang_String_Handler ()
		{
			if (cb_getExtraData_Ljava_lang_String_ == null)
				cb_getExtraData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetExtraData_Ljava_lang_String_);
			return cb_getExtraData_Ljava_lang_String_;
		}

		/// <summary>
		/// Reverse path for getExtraData: the string key from Java is converted, passed to the
		/// override, and its answer is returned as a new Java string.
		/// </summary>
		static IntPtr n_GetExtraData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetExtraData (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='getExtraData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getExtraData", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetExtraData_Ljava_lang_String_Handler")]
		public virtual unsafe string GetExtraData (string? p0)
		{
			// The key crosses as a Java string. A null key is expected to reach Java as null, and
			// how that is handled is up to the Java method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getExtraData.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// The result string reference is consumed and freed by GetString. The argument
				// reference is deleted in the finally block that follows.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback cache for setChipInfo. Its delegate takes a ChipInfo handle and returns
		/// nothing.
		/// </summary>
		static Delegate cb_setChipInfo_Lcom_dorvivex_deviceapi_entity_UHFTAGInfo_ChipInfo_;
#pragma warning disable 0169
		static Delegate GetSetChipInfo_Lcom_dorvivex_deviceapi_entity_UHFTAGInfo_ChipInfo_Handler ()
		{
			if (cb_setChipInfo_Lcom_dorvivex_deviceapi_entity_UHFTAGInfo_ChipInfo_ == null)
				cb_setChipInfo_Lcom_dorvivex_deviceapi_entity_UHFTAGInfo_ChipInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetChipInfo_Lcom_dorvivex_deviceapi_entity_UHFTAGInfo_ChipInfo_);
			return cb_setChipInfo_Lcom_dorvivex_deviceapi_entity_UHFTAGInfo_ChipInfo_;
		}

		static void n_SetChipInfo_Lcom_dorvivex_deviceapi_entity_UHFTAGInfo_ChipInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java may pass null. In that case the managed override receives null and not a
			// wrapper.
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo? p0 = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetChipInfo (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setChipInfo' and count(parameter)=1 and parameter[1][@type='com.dorvivex.deviceapi.entity.UHFTAGInfo.ChipInfo']]"
		[Register ("setChipInfo", "(Lcom/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo;)V", "GetSetChipInfo_Lcom_dorvivex_deviceapi_entity_UHFTAGInfo_ChipInfo_Handler")]
		public virtual unsafe void SetChipInfo (global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo? p0)
		{
			// The try/finally exists only for GC.KeepAlive. No local reference is created here,
			// because the peer's own handle is passed.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to a zero handle, which Java reads as null. Any other ChipInfo passes
				// its existing Java handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setChipInfo.(Lcom/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java call has returned, so the managed peer cannot
				// be collected and its handle released while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Callback cache for setEpcBytes. Its delegate takes a byte-array handle.
		/// </summary>
		static Delegate cb_setEpcBytes_arrayB;
#pragma warning disable 0169
		static Delegate GetSetEpcBytes_arrayBHandler ()
		{
			if (cb_setEpcBytes_arrayB == null)
				cb_setEpcBytes_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEpcBytes_arrayB);
			return cb_setEpcBytes_arrayB;
		}

		static void n_SetEpcBytes_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies Java's byte array into a new managed array for the override. Java keeps
			// ownership of the original reference.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetEpcBytes (p0);
		// After the override runs, any changes it made to the managed array are copied back into
		// the Java array. The Java caller therefore sees in-place edits, as it would with a Java
		// implementation.
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setEpcBytes' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setEpcBytes", "([B)V", "GetSetEpcBytes_arrayBHandler")]
		public virtual unsafe void SetEpcBytes (byte[]? p0)
		{
			// NewArray copies p0 into a new Java byte array. The Java method works on that copy,
			// not on the managed array itself.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEpcBytes.([B)V", this, __args);
			} finally {
		// A null p0 produces no Java array, so there is nothing to copy back or delete.
		if (p0 != null) {
				// Copies the Java array back into p0 so that in-place writes by the Java method
				// show up in the caller's array. For example, if p0 is {1,2,3} and the Java method
				// sets element 0 to 9, p0 becomes {9,2,3}.
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
		}
				// Keeps p0 alive until the copy-back above has finished.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_setExtraData_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetExtraData_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setExtraData_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setExtraData_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetExtraData_Ljava_lang_String_Ljava_lang_String_);
			return cb_setExtraData_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Reverse path for setExtraData. Both strings are borrowed from Java and converted before
		/// the override is called.
		/// </summary>
		static void n_SetExtraData_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The key and value are passed to the override in the same order Java gave them.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetExtraData (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo']/method[@name='setExtraData' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setExtraData", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetExtraData_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetExtraData (string? p0, string? p1)
		{
			// Both string references are created before the try block. The finally block below
			// releases both whether the call succeeds or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Calls Java setExtraData with the key first and the value second. These
				// correspond to the two string arguments in the JNI descriptor.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setExtraData.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Each local reference is deleted separately. Deleting a zero handle from a null
				// argument is expected to do nothing.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Nested class mapped to the Java nested class; the dollar sign joins the outer and inner
		/// JNI class names. From this type its two values can only be read. They are set through
		/// the nested Builder.
		/// </summary>
		[global::Android.Runtime.Register ("com/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo", DoNotGenerateAcw=true)]
		public class ChipInfo : global::Java.Lang.Object
		{
			/// <summary>
			/// ChipInfo's own member cache, separate from the outer class's. Its keys resolve
			/// against the nested Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo", typeof (UHFTAGInfo.ChipInfo));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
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
			/// Wraps an existing Java ChipInfo handle. GetObject uses this when a Java method
			/// returns a ChipInfo that has no managed peer yet.
			/// </summary>
			protected ChipInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo.ChipInfo']/constructor[@name='UHFTAGInfo.ChipInfo' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe ChipInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// The same early return as the outer constructor. It skips creating a Java object
				// when this peer is already bound to one.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Callback cache for getChipType. This property has a getter only, so no setter
			/// callback exists.
			/// </summary>
			static Delegate cb_getChipType;
#pragma warning disable 0169
			static Delegate GetGetChipTypeHandler ()
			{
				if (cb_getChipType == null)
					cb_getChipType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChipType);
				return cb_getChipType;
			}

			static IntPtr n_GetChipType (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.ChipType);
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only over JNI: each read calls Java getChipType. Changing it requires building
			/// a new ChipInfo through Builder.
			/// </summary>
			public virtual unsafe string ChipType {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo.ChipInfo']/method[@name='getChipType' and count(parameter)=0]"
				[Register ("getChipType", "()Ljava/lang/String;", "GetGetChipTypeHandler")]
				get {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getChipType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_getFactory;
#pragma warning disable 0169
			static Delegate GetGetFactoryHandler ()
			{
				if (cb_getFactory == null)
					cb_getFactory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFactory);
				return cb_getFactory;
			}

			static IntPtr n_GetFactory (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Factory);
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only string backed by Java getFactory. Its value comes from SetFactory on the
			/// Builder that produced this instance.
			/// </summary>
			public virtual unsafe string Factory {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo.ChipInfo']/method[@name='getFactory' and count(parameter)=0]"
				[Register ("getFactory", "()Ljava/lang/String;", "GetGetFactoryHandler")]
				get {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFactory.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Nested builder mapped to the Java class UHFTAGInfo$ChipInfo$Builder. Its set methods
			/// return a builder for chaining, and Build produces the ChipInfo.
			/// </summary>
			[global::Android.Runtime.Register ("com/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo$Builder", DoNotGenerateAcw=true)]
			public class Builder : global::Java.Lang.Object
			{
				/// <summary>
				/// The builder's own member cache. Its method keys include the builder return type
				/// in their descriptors.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo$Builder", typeof (UHFTAGInfo.ChipInfo.Builder));

				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get {
						return _members;
					}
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
				/// Wraps an existing Java builder handle. Chained calls resolve returned handles
				/// through GetObject, which reuses a peer if one exists.
				/// </summary>
				protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo.ChipInfo.Builder']/constructor[@name='UHFTAGInfo.ChipInfo.Builder' and count(parameter)=0]"
				[Register (".ctor", "()V", "")]
				public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					const string __id = "()V";

					if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
						return;

					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				}

				/// <summary>
				/// Callback cache for build. Its delegate returns a ChipInfo handle.
				/// </summary>
				static Delegate cb_build;
#pragma warning disable 0169
				static Delegate GetBuildHandler ()
				{
					if (cb_build == null)
						cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
					return cb_build;
				}

				/// <summary>
				/// Reverse path for build: the ChipInfo from the managed override is returned to
				/// Java as a new local reference.
				/// </summary>
				static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.Build ());
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo.ChipInfo.Builder']/method[@name='build' and count(parameter)=0]"
				[Register ("build", "()Lcom/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo;", "GetBuildHandler")]
				public virtual unsafe global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo Build ()
				{
					// Each Build call goes to Java. Whether it returns a new or a shared ChipInfo
					// is decided on the Java side, and GetObject wraps or reuses a peer
					// accordingly.
					return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lcom/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}

				/// <summary>
				/// Callback cache for setChipType. Its delegate is a Func because the Java setter
				/// returns the builder.
				/// </summary>
				static Delegate cb_setChipType_Ljava_lang_String_;
#pragma warning disable 0169
				static Delegate GetSetChipType_Ljava_lang_String_Handler ()
				{
					if (cb_setChipType_Ljava_lang_String_ == null)
						cb_setChipType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetChipType_Ljava_lang_String_);
					return cb_setChipType_Ljava_lang_String_;
				}

				/// <summary>
				/// Forwards Java's string to the managed override and returns the builder it gives
				/// back as a Java local reference.
				/// </summary>
				static IntPtr n_SetChipType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
					// ToLocalJniHandle gives Java its own reference to the returned builder, so
					// the chain can continue on the Java side.
					return JNIEnv.ToLocalJniHandle (__this.SetChipType (p0));
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo.ChipInfo.Builder']/method[@name='setChipType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setChipType", "(Ljava/lang/String;)Lcom/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo$Builder;", "GetSetChipType_Ljava_lang_String_Handler")]
				public virtual unsafe global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo.Builder SetChipType (string? p0)
				{
					// The argument reference is freed in finally after the Java call, whatever
					// builder is returned.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setChipType.(Ljava/lang/String;)Lcom/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo$Builder;", this, __args);
						// If Java returns the same builder, GetObject resolves the handle to this
						// existing peer. For example, calling SetChipType on b returns b itself
						// and not a second wrapper.
						return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}

				/// <summary>
				/// Callback cache for setFactory. It is a Func for the same chaining reason as
				/// setChipType.
				/// </summary>
				static Delegate cb_setFactory_Ljava_lang_String_;
#pragma warning disable 0169
				static Delegate GetSetFactory_Ljava_lang_String_Handler ()
				{
					if (cb_setFactory_Ljava_lang_String_ == null)
						cb_setFactory_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFactory_Ljava_lang_String_);
					return cb_setFactory_Ljava_lang_String_;
				}

				static IntPtr n_SetFactory_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
					return JNIEnv.ToLocalJniHandle (__this.SetFactory (p0));
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='UHFTAGInfo.ChipInfo.Builder']/method[@name='setFactory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setFactory", "(Ljava/lang/String;)Lcom/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo$Builder;", "GetSetFactory_Ljava_lang_String_Handler")]
				public virtual unsafe global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo.Builder SetFactory (string? p0)
				{
					// The same pattern as SetChipType: create the string reference, call Java, and
					// free the reference in finally.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setFactory.(Ljava/lang/String;)Lcom/dorvivex/deviceapi/entity/UHFTAGInfo$ChipInfo$Builder;", this, __args);
						// Takes ownership of the returned local reference and gives back a managed
						// builder, so calls such as SetChipType(x).SetFactory(y).Build() can be
						// chained.
						return global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo.ChipInfo.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}
		}
	}
}
