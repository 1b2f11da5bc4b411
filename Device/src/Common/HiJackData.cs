/*
 * Wraps a Java object of class device/common/HiJackData so managed code can read and write its
 * key-mapping, broadcast, label, flag and id values, and serialise it as an Android Parcelable.
 * Each public member lazily looks up a JNI method ID, caches it in a static field, and then calls
 * into Java either virtually or non-virtually, depending on whether the runtime type is exactly
 * HiJackData. The static n_ methods and their Get…Handler factories handle the reverse direction:
 * Java calls them, and they forward into the managed property or method so that an override in a
 * managed subclass takes effect. Strings cross the boundary as JNI local references that each
 * member creates and then releases or hands over. The class-reference cache underlies every other
 * member, so class_ref has to resolve before any method ID can be fetched.
 */
using System;
using Android.Runtime;

namespace Device.Common;

/// <summary>
/// Binds this type to the Java class device/common/HiJackData. DoNotGenerateAcw tells the Android
/// build to use that existing Java class rather than emit a Java wrapper for HiJackData itself.
/// </summary>
[global::Android.Runtime.Register ("device/common/HiJackData", DoNotGenerateAcw=true)]
public class HiJackData : global::Java.Lang.Object, global::Android.OS.IParcelable {
	/// <summary>
	/// Holds the JNI global reference to the Java class. It stays zero until class_ref is first
	/// read, and then keeps that value for the life of the process.
	/// </summary>
	internal static IntPtr java_class_handle;
	internal static IntPtr class_ref {
		get {
			// FindClass fills java_class_handle through the ref parameter on the first call. Later
			// calls hand back the cached reference, so the class is looked up only once.
			return JNIEnv.FindClass ("device/common/HiJackData", ref java_class_handle);
		}
	}

	/// <summary>
	/// The Java class that non-virtual calls are aimed at when a managed subclass overrides a
	/// member. Calling through it reaches the Java implementation instead of looping back into the
	/// override.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	/// <summary>
	/// Every member compares GetType() with this value. Equal means a plain HiJackData, where
	/// ordinary virtual JNI dispatch is used; unequal means a managed subclass, where the
	/// non-virtual path is taken.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return typeof (HiJackData); }
	}

	/// <summary>
	/// Builds a wrapper around a Java object that already exists. The transfer argument decides
	/// whether the wrapper takes over the given reference or leaves it with the caller.
	/// </summary>
	protected HiJackData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Cached JNI ID of the Java no-argument constructor. It is filled on the first direct
	/// construction of a plain HiJackData.
	/// </summary>
	static IntPtr id_ctor;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/constructor[@name='HiJackData' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe HiJackData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero Handle means the base constructor already attached a Java peer, as when the
		// runtime activates this wrapper for an object Java created. Creating a second Java
		// instance here would orphan the first.
		if (Handle != IntPtr.Zero)
			return;

		// For a managed subclass, the Java peer has to be an instance of the subclass's own Java
		// type, which is resolved from GetType(). Only that peer can route overridden calls back
		// into managed code.
		if (GetType () != typeof (HiJackData)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "()V"),
					JniHandleOwnership.TransferLocalRef);
			// The instance is created in two steps: StartCreateInstance allocates it, and
			// FinishCreateInstance runs the ()V constructor once the handle is set. A Java
			// callback made during construction can then find this wrapper.
			JNIEnv.FinishCreateInstance (Handle, "()V");
			// Returns early so that the subclass peer is not replaced by a plain HiJackData
			// instance from the branch below.
			return;
		}

		// Looks up the constructor ID only once; it is reused on every later construction.
		if (id_ctor == IntPtr.Zero)
			id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor),
				JniHandleOwnership.TransferLocalRef);
		// Runs the Java constructor on the handle that SetHandle just stored. Ownership of the
		// local reference passed to this wrapper through TransferLocalRef.
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
	}

	/// <summary>
	/// Caches the delegate that Java invokes for getActivityNameOfExecuteApp when a managed
	/// subclass overrides ActivityNameOfExecuteApp. It stays null until the runtime first asks for
	/// the handler.
	/// </summary>
	static Delegate? cb_getActivityNameOfExecuteApp;
#pragma warning disable 0169
	/// <summary>
	/// Named in the getter's Register attribute, so it is found by name rather than called
	/// directly. It wraps n_GetActivityNameOfExecuteApp once and returns the same delegate on every
	/// later request.
	/// </summary>
	static Delegate GetGetActivityNameOfExecuteAppHandler ()
	{
		if (cb_getActivityNameOfExecuteApp == null)
			cb_getActivityNameOfExecuteApp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetActivityNameOfExecuteApp);
		return cb_getActivityNameOfExecuteApp;
	}

	/// <summary>
	/// Entry point from Java: native__this is the Java object whose getter was called, and the
	/// return value is a Java string reference.
	/// </summary>
	static IntPtr n_GetActivityNameOfExecuteApp (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer is used because native__this belongs to the JNI call frame; the wrapper
		// must not delete it. The null-forgiving operator assumes a live peer always exists for
		// the caller.
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Reads through the virtual property, so a subclass override supplies the value. NewString
		// produces a new local reference that becomes Java's return value.
		return JNIEnv.NewString (__this.ActivityNameOfExecuteApp);
	}

	static Delegate? cb_setActivityNameOfExecuteApp_Ljava_lang_String_;
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// Handler for the setter direction. It wraps n_SetActivityNameOfExecuteApp_Ljava_lang_String_
	/// in a delegate whose signature takes one object argument and returns void.
	/// </summary>
	static Delegate GetSetActivityNameOfExecuteApp_Ljava_lang_String_Handler ()
	{
		if (cb_setActivityNameOfExecuteApp_Ljava_lang_String_ == null)
			cb_setActivityNameOfExecuteApp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetActivityNameOfExecuteApp_Ljava_lang_String_);
		return cb_setActivityNameOfExecuteApp_Ljava_lang_String_;
	}

	static void n_SetActivityNameOfExecuteApp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		// Same lookup as the getter callback: the Java receiver is borrowed, not owned.
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Converts the incoming Java string without taking ownership, because the reference
		// belongs to the calling JNI frame.
		global::System.String? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.ActivityNameOfExecuteApp = p0;
	}

#pragma warning restore 0169

	/// <summary>
	/// Getter and setter method IDs are cached separately. Each is filled on the first use of its
	/// own accessor.
	/// </summary>
	static IntPtr id_getActivityNameOfExecuteApp;
	static IntPtr id_setActivityNameOfExecuteApp_Ljava_lang_String_;
	/// <summary>
	/// Reads and writes the Java-side value through JNI. This wrapper keeps no copy, so every
	/// access makes a call across the boundary.
	/// </summary>
	public virtual unsafe string? ActivityNameOfExecuteApp {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='getActivityNameOfExecuteApp' and count(parameter)=0]"
		[Register ("getActivityNameOfExecuteApp", "()Ljava/lang/String;", "GetGetActivityNameOfExecuteAppHandler")]
		get {
			// When two threads race here, both store the same method ID, so the check needs no
			// lock.
			if (id_getActivityNameOfExecuteApp == IntPtr.Zero)
				id_getActivityNameOfExecuteApp = JNIEnv.GetMethodID (class_ref, "getActivityNameOfExecuteApp", "()Ljava/lang/String;");
			// For a plain HiJackData, a virtual call is enough. For a subclass, the else branch
			// looks up the ID on ThresholdClass on every call, without caching it, and calls
			// non-virtually.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getActivityNameOfExecuteApp), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActivityNameOfExecuteApp", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='setActivityNameOfExecuteApp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setActivityNameOfExecuteApp", "(Ljava/lang/String;)V", "GetSetActivityNameOfExecuteApp_Ljava_lang_String_Handler")]
		set {
			// The setter ID is cached independently of the getter ID above.
			if (id_setActivityNameOfExecuteApp_Ljava_lang_String_ == IntPtr.Zero)
				id_setActivityNameOfExecuteApp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setActivityNameOfExecuteApp", "(Ljava/lang/String;)V");
			// Creates a Java string local reference from value. It has to outlive the call below,
			// which is why its release is placed in finally.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// The single argument lives in stack memory that is valid only for the duration of
				// this accessor. The JNI call reads it synchronously.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setActivityNameOfExecuteApp_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setActivityNameOfExecuteApp", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Frees the local string reference even when the Java setter throws. This keeps
				// local references from building up on long-running threads.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for the Java getBroadcastKey callback, which returns an int. It is created on
	/// the first handler request.
	/// </summary>
	static Delegate? cb_getBroadcastKey;
#pragma warning disable 0169
	static Delegate GetGetBroadcastKeyHandler ()
	{
		if (cb_getBroadcastKey == null)
			cb_getBroadcastKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBroadcastKey);
		return cb_getBroadcastKey;
	}

	/// <summary>
	/// Returns the override's int directly, since primitives need no reference conversion.
	/// </summary>
	static int n_GetBroadcastKey (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.BroadcastKey;
	}

	/// <summary>
	/// Delegate cache for setBroadcastKey(int) calls coming from Java.
	/// </summary>
	static Delegate? cb_setBroadcastKey_I;
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate GetSetBroadcastKey_IHandler ()
	{
		if (cb_setBroadcastKey_I == null)
			cb_setBroadcastKey_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBroadcastKey_I);
		return cb_setBroadcastKey_I;
	}

	/// <summary>
	/// p0 arrives as a plain int and is assigned straight to the virtual property.
	/// </summary>
	static void n_SetBroadcastKey_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.BroadcastKey = p0;
	}

#pragma warning restore 0169

	static IntPtr id_getBroadcastKey;
	static IntPtr id_setBroadcastKey_I;
	public virtual unsafe int BroadcastKey {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='getBroadcastKey' and count(parameter)=0]"
		[Register ("getBroadcastKey", "()I", "GetGetBroadcastKeyHandler")]
		get {
			if (id_getBroadcastKey == IntPtr.Zero)
				id_getBroadcastKey = JNIEnv.GetMethodID (class_ref, "getBroadcastKey", "()I");
			// CallIntMethod returns the Java int unchanged; no ownership handling is needed.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_getBroadcastKey);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBroadcastKey", "()I"));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='setBroadcastKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setBroadcastKey", "(I)V", "GetSetBroadcastKey_IHandler")]
		set {
			if (id_setBroadcastKey_I == IntPtr.Zero)
				id_setBroadcastKey_I = JNIEnv.GetMethodID (class_ref, "setBroadcastKey", "(I)V");
			// For int setters, the JValue wraps the value itself; no reference is created, so no
			// finally block is needed.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setBroadcastKey_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBroadcastKey", "(I)V"), __args);
		}
	}

	/// <summary>
	/// Delegate cache for Java calls to getConvertKeyCode.
	/// </summary>
	static Delegate? cb_getConvertKeyCode;
#pragma warning disable 0169
	static Delegate GetGetConvertKeyCodeHandler ()
	{
		if (cb_getConvertKeyCode == null)
			cb_getConvertKeyCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetConvertKeyCode);
		return cb_getConvertKeyCode;
	}

	/// <summary>
	/// Forwards a Java getConvertKeyCode call to the managed ConvertKeyCode property.
	/// </summary>
	static int n_GetConvertKeyCode (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.ConvertKeyCode;
	}

	static Delegate? cb_setConvertKeyCode_I;
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// Builds, and keeps in cb_setConvertKeyCode_I, the delegate Java uses for
	/// setConvertKeyCode(int).
	/// </summary>
	static Delegate GetSetConvertKeyCode_IHandler ()
	{
		if (cb_setConvertKeyCode_I == null)
			cb_setConvertKeyCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetConvertKeyCode_I);
		return cb_setConvertKeyCode_I;
	}

	/// <summary>
	/// Forwards a Java setConvertKeyCode call into the managed ConvertKeyCode setter.
	/// </summary>
	static void n_SetConvertKeyCode_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ConvertKeyCode = p0;
	}

#pragma warning restore 0169

	static IntPtr id_getConvertKeyCode;
	static IntPtr id_setConvertKeyCode_I;
	/// <summary>
	/// An int held on the Java side, read and written through getConvertKeyCode and
	/// setConvertKeyCode.
	/// </summary>
	public virtual unsafe int ConvertKeyCode {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='getConvertKeyCode' and count(parameter)=0]"
		[Register ("getConvertKeyCode", "()I", "GetGetConvertKeyCodeHandler")]
		get {
			if (id_getConvertKeyCode == IntPtr.Zero)
				id_getConvertKeyCode = JNIEnv.GetMethodID (class_ref, "getConvertKeyCode", "()I");
			// Chooses the dispatch in the same way as every other member. Non-virtual dispatch is
			// needed in a subclass because a virtual call would re-enter the override through the
			// registered handler.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_getConvertKeyCode);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConvertKeyCode", "()I"));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='setConvertKeyCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setConvertKeyCode", "(I)V", "GetSetConvertKeyCode_IHandler")]
		set {
			if (id_setConvertKeyCode_I == IntPtr.Zero)
				id_setConvertKeyCode_I = JNIEnv.GetMethodID (class_ref, "setConvertKeyCode", "(I)V");
			// The int value is passed unconverted as the single JNI argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setConvertKeyCode_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConvertKeyCode", "(I)V"), __args);
		}
	}

	/// <summary>
	/// Delegate cache for Java calls to getConvertSymbol, which returns a string.
	/// </summary>
	static Delegate? cb_getConvertSymbol;
#pragma warning disable 0169
	static Delegate GetGetConvertSymbolHandler ()
	{
		if (cb_getConvertSymbol == null)
			cb_getConvertSymbol = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConvertSymbol);
		return cb_getConvertSymbol;
	}

	/// <summary>
	/// Converts the override's string into a fresh Java string reference, which is returned to the
	/// caller in Java.
	/// </summary>
	static IntPtr n_GetConvertSymbol (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.ConvertSymbol);
	}

	static Delegate? cb_setConvertSymbol_Ljava_lang_String_;
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// Handler factory for setConvertSymbol(String). The delegate is created once and then reused.
	/// </summary>
	static Delegate GetSetConvertSymbol_Ljava_lang_String_Handler ()
	{
		if (cb_setConvertSymbol_Ljava_lang_String_ == null)
			cb_setConvertSymbol_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConvertSymbol_Ljava_lang_String_);
		return cb_setConvertSymbol_Ljava_lang_String_;
	}

	/// <summary>
	/// Bridges a Java setConvertSymbol call into the managed ConvertSymbol setter.
	/// </summary>
	static void n_SetConvertSymbol_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The string reference is borrowed from the JNI frame, so only its contents are copied
		// into a managed string.
		global::System.String? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.ConvertSymbol = p0;
	}

#pragma warning restore 0169

	static IntPtr id_getConvertSymbol;
	static IntPtr id_setConvertSymbol_Ljava_lang_String_;
	/// <summary>
	/// A nullable string value stored on the Java object, reached through getConvertSymbol and
	/// setConvertSymbol.
	/// </summary>
	public virtual unsafe string? ConvertSymbol {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='getConvertSymbol' and count(parameter)=0]"
		[Register ("getConvertSymbol", "()Ljava/lang/String;", "GetGetConvertSymbolHandler")]
		get {
			if (id_getConvertSymbol == IntPtr.Zero)
				id_getConvertSymbol = JNIEnv.GetMethodID (class_ref, "getConvertSymbol", "()Ljava/lang/String;");
			// TransferLocalRef makes GetString release the local reference that the Java getter
			// returned, after copying the text.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getConvertSymbol), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConvertSymbol", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='setConvertSymbol' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setConvertSymbol", "(Ljava/lang/String;)V", "GetSetConvertSymbol_Ljava_lang_String_Handler")]
		set {
			if (id_setConvertSymbol_Ljava_lang_String_ == IntPtr.Zero)
				id_setConvertSymbol_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setConvertSymbol", "(Ljava/lang/String;)V");
			// The Java string must exist before the argument array is built, since the JValue
			// carries its reference.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setConvertSymbol_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConvertSymbol", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the string reference whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for Java calls to getCustomBroadcastIntent.
	/// </summary>
	static Delegate? cb_getCustomBroadcastIntent;
#pragma warning disable 0169
	static Delegate GetGetCustomBroadcastIntentHandler ()
	{
		if (cb_getCustomBroadcastIntent == null)
			cb_getCustomBroadcastIntent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomBroadcastIntent);
		return cb_getCustomBroadcastIntent;
	}

	/// <summary>
	/// Returns the managed override's CustomBroadcastIntent to Java as a new string reference.
	/// </summary>
	static IntPtr n_GetCustomBroadcastIntent (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.CustomBroadcastIntent);
	}

	static Delegate? cb_setCustomBroadcastIntent_Ljava_lang_String_;
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// Handler factory for setCustomBroadcastIntent(String) callbacks.
	/// </summary>
	static Delegate GetSetCustomBroadcastIntent_Ljava_lang_String_Handler ()
	{
		if (cb_setCustomBroadcastIntent_Ljava_lang_String_ == null)
			cb_setCustomBroadcastIntent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCustomBroadcastIntent_Ljava_lang_String_);
		return cb_setCustomBroadcastIntent_Ljava_lang_String_;
	}

	/// <summary>
	/// Forwards a string set from Java into the managed CustomBroadcastIntent property.
	/// </summary>
	static void n_SetCustomBroadcastIntent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::System.String? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.CustomBroadcastIntent = p0;
	}

#pragma warning restore 0169

	static IntPtr id_getCustomBroadcastIntent;
	static IntPtr id_setCustomBroadcastIntent_Ljava_lang_String_;
	/// <summary>
	/// A nullable string on the Java object. The ExtraCustomBroadcastIskeydown constant further
	/// down gives an Intent extra name that sits alongside it.
	/// </summary>
	public virtual unsafe string? CustomBroadcastIntent {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='getCustomBroadcastIntent' and count(parameter)=0]"
		[Register ("getCustomBroadcastIntent", "()Ljava/lang/String;", "GetGetCustomBroadcastIntentHandler")]
		get {
			if (id_getCustomBroadcastIntent == IntPtr.Zero)
				id_getCustomBroadcastIntent = JNIEnv.GetMethodID (class_ref, "getCustomBroadcastIntent", "()Ljava/lang/String;");
			// Virtual call for the exact type; non-virtual call through ThresholdClass for
			// subclasses.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCustomBroadcastIntent), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCustomBroadcastIntent", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='setCustomBroadcastIntent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCustomBroadcastIntent", "(Ljava/lang/String;)V", "GetSetCustomBroadcastIntent_Ljava_lang_String_Handler")]
		set {
			if (id_setCustomBroadcastIntent_Ljava_lang_String_ == IntPtr.Zero)
				id_setCustomBroadcastIntent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCustomBroadcastIntent", "(Ljava/lang/String;)V");
			// The local reference is created here, used once by the Java setter, and deleted in
			// finally.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setCustomBroadcastIntent_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomBroadcastIntent", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Without this release, each set would leave a local reference alive until the
				// thread returns to Java.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for Java calls to getDefaultKeyCode.
	/// </summary>
	static Delegate? cb_getDefaultKeyCode;
#pragma warning disable 0169
	static Delegate GetGetDefaultKeyCodeHandler ()
	{
		if (cb_getDefaultKeyCode == null)
			cb_getDefaultKeyCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDefaultKeyCode);
		return cb_getDefaultKeyCode;
	}

	/// <summary>
	/// Returns the int from the managed DefaultKeyCode property to Java.
	/// </summary>
	static int n_GetDefaultKeyCode (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.DefaultKeyCode;
	}

	static Delegate? cb_setDefaultKeyCode_I;
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// Handler factory for setDefaultKeyCode(int) callbacks.
	/// </summary>
	static Delegate GetSetDefaultKeyCode_IHandler ()
	{
		if (cb_setDefaultKeyCode_I == null)
			cb_setDefaultKeyCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDefaultKeyCode_I);
		return cb_setDefaultKeyCode_I;
	}

	/// <summary>
	/// Applies an int set from Java to the managed DefaultKeyCode property.
	/// </summary>
	static void n_SetDefaultKeyCode_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.DefaultKeyCode = p0;
	}

#pragma warning restore 0169

	static IntPtr id_getDefaultKeyCode;
	static IntPtr id_setDefaultKeyCode_I;
	public virtual unsafe int DefaultKeyCode {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='getDefaultKeyCode' and count(parameter)=0]"
		[Register ("getDefaultKeyCode", "()I", "GetGetDefaultKeyCodeHandler")]
		get {
			if (id_getDefaultKeyCode == IntPtr.Zero)
				id_getDefaultKeyCode = JNIEnv.GetMethodID (class_ref, "getDefaultKeyCode", "()I");
			// The Java method is called on every read; no value is cached in managed memory.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_getDefaultKeyCode);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultKeyCode", "()I"));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='setDefaultKeyCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDefaultKeyCode", "(I)V", "GetSetDefaultKeyCode_IHandler")]
		set {
			if (id_setDefaultKeyCode_I == IntPtr.Zero)
				id_setDefaultKeyCode_I = JNIEnv.GetMethodID (class_ref, "setDefaultKeyCode", "(I)V");
			// A single int argument in stack memory; for example, setting 66 passes a JValue
			// holding 66 to setDefaultKeyCode.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setDefaultKeyCode_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultKeyCode", "(I)V"), __args);
		}
	}

	/// <summary>
	/// Delegate cache for Java calls to getDefaultSymbol.
	/// </summary>
	static Delegate? cb_getDefaultSymbol;
#pragma warning disable 0169
	static Delegate GetGetDefaultSymbolHandler ()
	{
		if (cb_getDefaultSymbol == null)
			cb_getDefaultSymbol = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefaultSymbol);
		return cb_getDefaultSymbol;
	}

	/// <summary>
	/// Converts the managed DefaultSymbol value into a Java string for the caller.
	/// </summary>
	static IntPtr n_GetDefaultSymbol (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.DefaultSymbol);
	}

	static Delegate? cb_setDefaultSymbol_Ljava_lang_String_;
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// Handler factory for setDefaultSymbol(String) callbacks.
	/// </summary>
	static Delegate GetSetDefaultSymbol_Ljava_lang_String_Handler ()
	{
		if (cb_setDefaultSymbol_Ljava_lang_String_ == null)
			cb_setDefaultSymbol_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDefaultSymbol_Ljava_lang_String_);
		return cb_setDefaultSymbol_Ljava_lang_String_;
	}

	/// <summary>
	/// Copies the incoming Java string and assigns it to the managed DefaultSymbol property.
	/// </summary>
	static void n_SetDefaultSymbol_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::System.String? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.DefaultSymbol = p0;
	}

#pragma warning restore 0169

	static IntPtr id_getDefaultSymbol;
	static IntPtr id_setDefaultSymbol_Ljava_lang_String_;
	/// <summary>
	/// A nullable string value held on the Java side and reached through getDefaultSymbol and
	/// setDefaultSymbol.
	/// </summary>
	public virtual unsafe string? DefaultSymbol {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='getDefaultSymbol' and count(parameter)=0]"
		[Register ("getDefaultSymbol", "()Ljava/lang/String;", "GetGetDefaultSymbolHandler")]
		get {
			if (id_getDefaultSymbol == IntPtr.Zero)
				id_getDefaultSymbol = JNIEnv.GetMethodID (class_ref, "getDefaultSymbol", "()Ljava/lang/String;");
			// GetString with TransferLocalRef both copies the text and frees the returned
			// reference.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDefaultSymbol), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultSymbol", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='setDefaultSymbol' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDefaultSymbol", "(Ljava/lang/String;)V", "GetSetDefaultSymbol_Ljava_lang_String_Handler")]
		set {
			if (id_setDefaultSymbol_Ljava_lang_String_ == IntPtr.Zero)
				id_setDefaultSymbol_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDefaultSymbol", "(Ljava/lang/String;)V");
			// Creates the Java string argument for setDefaultSymbol.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDefaultSymbol_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultSymbol", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Deletes the argument reference once the call has finished or failed.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for Java calls to getDefineKeyCode.
	/// </summary>
	static Delegate? cb_getDefineKeyCode;
#pragma warning disable 0169
	static Delegate GetGetDefineKeyCodeHandler ()
	{
		if (cb_getDefineKeyCode == null)
			cb_getDefineKeyCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDefineKeyCode);
		return cb_getDefineKeyCode;
	}

	/// <summary>
	/// Forwards getDefineKeyCode from Java to the managed DefineKeyCode property.
	/// </summary>
	static int n_GetDefineKeyCode (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.DefineKeyCode;
	}

	static Delegate? cb_setDefineKeyCode_I;
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// Handler factory for setDefineKeyCode(int) callbacks.
	/// </summary>
	static Delegate GetSetDefineKeyCode_IHandler ()
	{
		if (cb_setDefineKeyCode_I == null)
			cb_setDefineKeyCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDefineKeyCode_I);
		return cb_setDefineKeyCode_I;
	}

	/// <summary>
	/// Stores an int passed from Java into the managed DefineKeyCode property.
	/// </summary>
	static void n_SetDefineKeyCode_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.DefineKeyCode = p0;
	}

#pragma warning restore 0169

	static IntPtr id_getDefineKeyCode;
	static IntPtr id_setDefineKeyCode_I;
	/// <summary>
	/// An int value on the Java object, stored separately from DefaultKeyCode and ConvertKeyCode.
	/// </summary>
	public virtual unsafe int DefineKeyCode {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='getDefineKeyCode' and count(parameter)=0]"
		[Register ("getDefineKeyCode", "()I", "GetGetDefineKeyCodeHandler")]
		get {
			if (id_getDefineKeyCode == IntPtr.Zero)
				id_getDefineKeyCode = JNIEnv.GetMethodID (class_ref, "getDefineKeyCode", "()I");
			// Same two-way choice between dispatch modes as the other accessors.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_getDefineKeyCode);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefineKeyCode", "()I"));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='setDefineKeyCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDefineKeyCode", "(I)V", "GetSetDefineKeyCode_IHandler")]
		set {
			if (id_setDefineKeyCode_I == IntPtr.Zero)
				id_setDefineKeyCode_I = JNIEnv.GetMethodID (class_ref, "setDefineKeyCode", "(I)V");
			// Packs the int into the one-element argument array for setDefineKeyCode.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setDefineKeyCode_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefineKeyCode", "(I)V"), __args);
		}
	}

	/// <summary>
	/// Delegate cache for Java calls to getDefineSymbol.
	/// </summary>
	static Delegate? cb_getDefineSymbol;
#pragma warning disable 0169
	static Delegate GetGetDefineSymbolHandler ()
	{
		if (cb_getDefineSymbol == null)
			cb_getDefineSymbol = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefineSymbol);
		return cb_getDefineSymbol;
	}

	/// <summary>
	/// Returns the managed DefineSymbol to Java as a new string reference.
	/// </summary>
	static IntPtr n_GetDefineSymbol (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.DefineSymbol);
	}

	static Delegate? cb_setDefineSymbol_Ljava_lang_String_;
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// Handler factory for setDefineSymbol(String) callbacks.
	/// </summary>
	static Delegate GetSetDefineSymbol_Ljava_lang_String_Handler ()
	{
		if (cb_setDefineSymbol_Ljava_lang_String_ == null)
			cb_setDefineSymbol_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDefineSymbol_Ljava_lang_String_);
		return cb_setDefineSymbol_Ljava_lang_String_;
	}

	/// <summary>
	/// Forwards a Java setDefineSymbol call into the managed DefineSymbol setter.
	/// </summary>
	static void n_SetDefineSymbol_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::System.String? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.DefineSymbol = p0;
	}

#pragma warning restore 0169

	static IntPtr id_getDefineSymbol;
	static IntPtr id_setDefineSymbol_Ljava_lang_String_;
	/// <summary>
	/// A nullable string value on the Java object, reached through getDefineSymbol and
	/// setDefineSymbol.
	/// </summary>
	public virtual unsafe string? DefineSymbol {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='getDefineSymbol' and count(parameter)=0]"
		[Register ("getDefineSymbol", "()Ljava/lang/String;", "GetGetDefineSymbolHandler")]
		get {
			if (id_getDefineSymbol == IntPtr.Zero)
				id_getDefineSymbol = JNIEnv.GetMethodID (class_ref, "getDefineSymbol", "()Ljava/lang/String;");
			// Reads the Java string and releases its local reference after the copy.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDefineSymbol), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefineSymbol", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='setDefineSymbol' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDefineSymbol", "(Ljava/lang/String;)V", "GetSetDefineSymbol_Ljava_lang_String_Handler")]
		set {
			if (id_setDefineSymbol_Ljava_lang_String_ == IntPtr.Zero)
				id_setDefineSymbol_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDefineSymbol", "(Ljava/lang/String;)V");
			// The Java string reference stays valid until finally deletes it.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDefineSymbol_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefineSymbol", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the setDefineSymbol argument on every exit path.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for Java calls to getFlag.
	/// </summary>
	static Delegate? cb_getFlag;
#pragma warning disable 0169
	static Delegate GetGetFlagHandler ()
	{
		if (cb_getFlag == null)
			cb_getFlag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFlag);
		return cb_getFlag;
	}

	/// <summary>
	/// Returns the int from the managed Flag property to Java.
	/// </summary>
	static int n_GetFlag (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Flag;
	}

	static Delegate? cb_setFlag_I;
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// Handler factory for setFlag(int) callbacks.
	/// </summary>
	static Delegate GetSetFlag_IHandler ()
	{
		if (cb_setFlag_I == null)
			cb_setFlag_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFlag_I);
		return cb_setFlag_I;
	}

	/// <summary>
	/// Stores an int passed from Java into the managed Flag property.
	/// </summary>
	static void n_SetFlag_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Flag = p0;
	}

#pragma warning restore 0169

	/// <summary>
	/// Getter and setter IDs for Flag. The constants that follow are the named int values declared
	/// alongside it.
	/// </summary>
	static IntPtr id_getFlag;
	static IntPtr id_setFlag_I;
	// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/field[@name='FLAG_NORMAL']"
	[Register ("FLAG_NORMAL")]
	public const int FlagNormal = (int) 0;

	// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/field[@name='FLAG_INSERT']"
	[Register ("FLAG_INSERT")]
	public const int FlagInsert = (int) 1;

	// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/field[@name='FLAG_UPDATE']"
	[Register ("FLAG_UPDATE")]
	public const int FlagUpdate = (int) 2;

	// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/field[@name='FLAG_DELETE']"
	[Register ("FLAG_DELETE")]
	public const int FlagDelete = (int) 3;
	/// <summary>
	/// An int held on the Java object; FlagNormal through FlagDelete name the values 0 to 3.
	/// Because those are C# const values, callers compile the numbers in directly, so changing them
	/// requires rebuilding the callers. Setting Flag = FlagUpdate, for example, sends 2 to setFlag.
	/// </summary>
	public virtual unsafe int Flag {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='getFlag' and count(parameter)=0]"
		[Register ("getFlag", "()I", "GetGetFlagHandler")]
		get {
			if (id_getFlag == IntPtr.Zero)
				id_getFlag = JNIEnv.GetMethodID (class_ref, "getFlag", "()I");
			// Reads the Java int through a virtual or non-virtual call, depending on the runtime
			// type.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_getFlag);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFlag", "()I"));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='setFlag' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFlag", "(I)V", "GetSetFlag_IHandler")]
		set {
			if (id_setFlag_I == IntPtr.Zero)
				id_setFlag_I = JNIEnv.GetMethodID (class_ref, "setFlag", "(I)V");
			// The value passes through unchanged; no range check against the Flag constants
			// happens here.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setFlag_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlag", "(I)V"), __args);
		}
	}

	/// <summary>
	/// Delegate cache for Java calls to getID. Its delegate signature returns a long, matching the
	/// J in the JNI signature.
	/// </summary>
	static Delegate? cb_getID;
#pragma warning disable 0169
	static Delegate GetGetIDHandler ()
	{
		if (cb_getID == null)
			cb_getID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetID);
		return cb_getID;
	}

	/// <summary>
	/// Returns the managed ID to Java as a 64-bit value.
	/// </summary>
	static long n_GetID (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.ID;
	}

	static Delegate? cb_setID_J;
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// Handler factory for setID(long) callbacks.
	/// </summary>
	static Delegate GetSetID_JHandler ()
	{
		if (cb_setID_J == null)
			cb_setID_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetID_J);
		return cb_setID_J;
	}

	/// <summary>
	/// Stores the long received from Java into the managed ID property.
	/// </summary>
	static void n_SetID_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ID = p0;
	}

#pragma warning restore 0169

	static IntPtr id_getID;
	static IntPtr id_setID_J;
	/// <summary>
	/// A 64-bit value on the Java object. The signatures use J, the JNI code for long, so
	/// CallLongMethod and a long JValue are used rather than the int variants.
	/// </summary>
	public virtual unsafe long ID {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='getID' and count(parameter)=0]"
		[Register ("getID", "()J", "GetGetIDHandler")]
		get {
			if (id_getID == IntPtr.Zero)
				id_getID = JNIEnv.GetMethodID (class_ref, "getID", "()J");
			// CallLongMethod is required here; an int call would not match the ()J method.
			if (GetType () == ThresholdType)
				return JNIEnv.CallLongMethod (Handle, id_getID);
			else
				return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getID", "()J"));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='setID' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setID", "(J)V", "GetSetID_JHandler")]
		set {
			if (id_setID_J == IntPtr.Zero)
				id_setID_J = JNIEnv.GetMethodID (class_ref, "setID", "(J)V");
			// The JValue holds the full 64-bit value for setID(J)V.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setID_J, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setID", "(J)V"), __args);
		}
	}

	/// <summary>
	/// Delegate cache for Java calls to isBroadcastKey, whose delegate returns a boolean.
	/// </summary>
	static Delegate? cb_isBroadcastKey;
#pragma warning disable 0169
	static Delegate GetIsBroadcastKeyHandler ()
	{
		if (cb_isBroadcastKey == null)
			cb_isBroadcastKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBroadcastKey);
		return cb_isBroadcastKey;
	}

	/// <summary>
	/// Forwards isBroadcastKey from Java to the managed IsBroadcastKey property.
	/// </summary>
	static bool n_IsBroadcastKey (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsBroadcastKey;
	}

#pragma warning restore 0169

	static IntPtr id_isBroadcastKey;
	/// <summary>
	/// Read-only boolean from Java's isBroadcastKey. No setter is bound, so Java decides its value;
	/// it is read separately from the int BroadcastKey property.
	/// </summary>
	public virtual bool IsBroadcastKey {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='isBroadcastKey' and count(parameter)=0]"
		[Register ("isBroadcastKey", "()Z", "GetIsBroadcastKeyHandler")]
		get {
			if (id_isBroadcastKey == IntPtr.Zero)
				id_isBroadcastKey = JNIEnv.GetMethodID (class_ref, "isBroadcastKey", "()Z");
			// Uses the Z (boolean) signature, so CallBooleanMethod returns the Java result as a
			// bool.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_isBroadcastKey);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isBroadcastKey", "()Z"));
		}
	}

	/// <summary>
	/// Delegate cache for Java calls to getLabel.
	/// </summary>
	static Delegate? cb_getLabel;
#pragma warning disable 0169
	static Delegate GetGetLabelHandler ()
	{
		if (cb_getLabel == null)
			cb_getLabel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLabel);
		return cb_getLabel;
	}

	/// <summary>
	/// Returns the managed Label to Java as a new string reference.
	/// </summary>
	static IntPtr n_GetLabel (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.Label);
	}

	static Delegate? cb_setLabel_Ljava_lang_String_;
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// Handler factory for setLabel(String) callbacks.
	/// </summary>
	static Delegate GetSetLabel_Ljava_lang_String_Handler ()
	{
		if (cb_setLabel_Ljava_lang_String_ == null)
			cb_setLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLabel_Ljava_lang_String_);
		return cb_setLabel_Ljava_lang_String_;
	}

	/// <summary>
	/// Copies a Java string into the managed Label setter.
	/// </summary>
	static void n_SetLabel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::System.String? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.Label = p0;
	}

#pragma warning restore 0169

	static IntPtr id_getLabel;
	static IntPtr id_setLabel_Ljava_lang_String_;
	/// <summary>
	/// A nullable string stored on the Java object, reached through getLabel and setLabel.
	/// </summary>
	public virtual unsafe string? Label {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='getLabel' and count(parameter)=0]"
		[Register ("getLabel", "()Ljava/lang/String;", "GetGetLabelHandler")]
		get {
			if (id_getLabel == IntPtr.Zero)
				id_getLabel = JNIEnv.GetMethodID (class_ref, "getLabel", "()Ljava/lang/String;");
			// Frees the returned string reference once its text has been copied.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLabel), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabel", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='setLabel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setLabel", "(Ljava/lang/String;)V", "GetSetLabel_Ljava_lang_String_Handler")]
		set {
			if (id_setLabel_Ljava_lang_String_ == IntPtr.Zero)
				id_setLabel_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLabel", "(Ljava/lang/String;)V");
			// Creates the Java string argument for setLabel.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setLabel_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLabel", "(Ljava/lang/String;)V"), __args);
			} finally {
				// The argument reference is deleted on every path, including exceptions.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for Java calls to getPackageNameOfExecuteApp.
	/// </summary>
	static Delegate? cb_getPackageNameOfExecuteApp;
#pragma warning disable 0169
	static Delegate GetGetPackageNameOfExecuteAppHandler ()
	{
		if (cb_getPackageNameOfExecuteApp == null)
			cb_getPackageNameOfExecuteApp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPackageNameOfExecuteApp);
		return cb_getPackageNameOfExecuteApp;
	}

	/// <summary>
	/// Returns the managed PackageNameOfExecuteApp to Java as a string reference.
	/// </summary>
	static IntPtr n_GetPackageNameOfExecuteApp (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.PackageNameOfExecuteApp);
	}

	static Delegate? cb_setPackageNameOfExecuteApp_Ljava_lang_String_;
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// Handler factory for setPackageNameOfExecuteApp(String) callbacks.
	/// </summary>
	static Delegate GetSetPackageNameOfExecuteApp_Ljava_lang_String_Handler ()
	{
		if (cb_setPackageNameOfExecuteApp_Ljava_lang_String_ == null)
			cb_setPackageNameOfExecuteApp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPackageNameOfExecuteApp_Ljava_lang_String_);
		return cb_setPackageNameOfExecuteApp_Ljava_lang_String_;
	}

	/// <summary>
	/// Forwards a string set from Java into the managed PackageNameOfExecuteApp property.
	/// </summary>
	static void n_SetPackageNameOfExecuteApp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::System.String? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.PackageNameOfExecuteApp = p0;
	}

#pragma warning restore 0169

	static IntPtr id_getPackageNameOfExecuteApp;
	static IntPtr id_setPackageNameOfExecuteApp_Ljava_lang_String_;
	/// <summary>
	/// A nullable string on the Java object. It is kept apart from ActivityNameOfExecuteApp, which
	/// holds its own string through separate Java methods.
	/// </summary>
	public virtual unsafe string? PackageNameOfExecuteApp {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='getPackageNameOfExecuteApp' and count(parameter)=0]"
		[Register ("getPackageNameOfExecuteApp", "()Ljava/lang/String;", "GetGetPackageNameOfExecuteAppHandler")]
		get {
			if (id_getPackageNameOfExecuteApp == IntPtr.Zero)
				id_getPackageNameOfExecuteApp = JNIEnv.GetMethodID (class_ref, "getPackageNameOfExecuteApp", "()Ljava/lang/String;");
			// Same copy-and-release handling of the returned string as the other string getters.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPackageNameOfExecuteApp), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPackageNameOfExecuteApp", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='setPackageNameOfExecuteApp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPackageNameOfExecuteApp", "(Ljava/lang/String;)V", "GetSetPackageNameOfExecuteApp_Ljava_lang_String_Handler")]
		set {
			if (id_setPackageNameOfExecuteApp_Ljava_lang_String_ == IntPtr.Zero)
				id_setPackageNameOfExecuteApp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPackageNameOfExecuteApp", "(Ljava/lang/String;)V");
			// Creates the Java string argument for setPackageNameOfExecuteApp.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPackageNameOfExecuteApp_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPackageNameOfExecuteApp", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the argument reference after the setter has run.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for Java calls to describeContents, part of the Parcelable contract.
	/// </summary>
	static Delegate? cb_describeContents;
#pragma warning disable 0169
	static Delegate GetDescribeContentsHandler ()
	{
		if (cb_describeContents == null)
			cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
		return cb_describeContents;
	}

	/// <summary>
	/// Lets a managed subclass answer describeContents when Android asks the Java peer.
	/// </summary>
	static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.DescribeContents ();
	}

#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for describeContents, filled on first use.
	/// </summary>
	static IntPtr id_describeContents;
	// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='describeContents' and count(parameter)=0]"
	[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
	public virtual int DescribeContents ()
	{
		// Looks up the ID on the bound class once and reuses it afterwards.
		if (id_describeContents == IntPtr.Zero)
			id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
		// Returns whatever int the Java describeContents reports; this wrapper adds no flags of
		// its own.
		if (GetType () == ThresholdType)
			return JNIEnv.CallIntMethod (Handle, id_describeContents);
		else
			return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "describeContents", "()I"));
	}

	/// <summary>
	/// Delegate cache for Java calls to readFromParcel.
	/// </summary>
	static Delegate? cb_readFromParcel_Landroid_os_Parcel_;
#pragma warning disable 0169
	static Delegate GetReadFromParcel_Landroid_os_Parcel_Handler ()
	{
		if (cb_readFromParcel_Landroid_os_Parcel_ == null)
			cb_readFromParcel_Landroid_os_Parcel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReadFromParcel_Landroid_os_Parcel_);
		return cb_readFromParcel_Landroid_os_Parcel_;
	}

	/// <summary>
	/// Java passes the object and a Parcel; both are borrowed references from the JNI frame.
	/// </summary>
	static void n_ReadFromParcel_Landroid_os_Parcel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Wraps the Parcel without taking its reference, then hands the wrapper to the managed
		// ReadFromParcel.
		global::Android.OS.Parcel? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.ReadFromParcel (p0);
	}

#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for readFromParcel, filled on the first call.
	/// </summary>
	static IntPtr id_readFromParcel_Landroid_os_Parcel_;
	// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='readFromParcel' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
	[Register ("readFromParcel", "(Landroid/os/Parcel;)V", "GetReadFromParcel_Landroid_os_Parcel_Handler")]
	public virtual unsafe void ReadFromParcel (global::Android.OS.Parcel? p0)
	{
		// The (Landroid/os/Parcel;)V signature must match the Java method for the lookup to
		// succeed.
		if (id_readFromParcel_Landroid_os_Parcel_ == IntPtr.Zero)
			id_readFromParcel_Landroid_os_Parcel_ = JNIEnv.GetMethodID (class_ref, "readFromParcel", "(Landroid/os/Parcel;)V");
		JValue* __args = stackalloc JValue [1];
		// The JValue carries p0's JNI handle, so the managed Parcel wrapper must stay alive until
		// the call returns.
		__args [0] = new JValue (p0);
		if (GetType () == ThresholdType)
			JNIEnv.CallVoidMethod (Handle, id_readFromParcel_Landroid_os_Parcel_, __args);
		else
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readFromParcel", "(Landroid/os/Parcel;)V"), __args);
		// Keeps p0 reachable until after the JNI call, so the garbage collector cannot finalise it
		// and release its handle while Java is still reading from it.
		GC.KeepAlive (p0);
	}

	/// <summary>
	/// Delegate cache for Java calls to writeToParcel, which takes a Parcel and an int.
	/// </summary>
	static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
	static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
	{
		if (cb_writeToParcel_Landroid_os_Parcel_I == null)
			cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
		return cb_writeToParcel_Landroid_os_Parcel_I;
	}

	/// <summary>
	/// Java passes the Parcel reference and the write flags as a raw int.
	/// </summary>
	static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
	{
		global::Device.Common.HiJackData __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiJackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Wraps the borrowed Parcel reference without taking ownership of it.
		global::Android.OS.Parcel? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		// Casts the raw int to the ParcelableWriteFlags enum; the value is kept as-is, whether or
		// not it is a named member.
		global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
		__this.WriteToParcel (p0, p1);
	}

#pragma warning restore 0169

	/// <summary>
	/// Cached JNI field ID for the static CREATOR field. Only the ID is cached; the field's value
	/// is read fresh on each access.
	/// </summary>
	static IntPtr CREATOR_jfieldId;
	// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/field[@name='CREATOR']"
	[Register ("CREATOR")]
	public static global::Android.OS.IParcelableCreator? Creator {
		// Android uses CREATOR to rebuild HiJackData instances from a Parcel; this exposes that
		// Java object to managed code.
		get {
			// Resolves the field ID on first access, using the Parcelable$Creator type signature.
			if (CREATOR_jfieldId == IntPtr.Zero)
				CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
			// Reads the static field on every access and wraps the returned local reference.
			// TransferLocalRef gives that reference to the wrapper, so nothing leaks here.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId), JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Cached method ID for writeToParcel. The string constants that follow are fixed names shared
	/// with Java: an Intent action and two Intent extra keys.
	/// </summary>
	static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
	// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/field[@name='EXTRA_CUSTOM_BROADCAST_ISKEYDOWN']"
	[Register ("EXTRA_CUSTOM_BROADCAST_ISKEYDOWN")]
	public const string ExtraCustomBroadcastIskeydown = (string) "EXTRA_ISKEYDOWN";

	// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/field[@name='EXTRA_BROADCAST_KEY']"
	[Register ("EXTRA_BROADCAST_KEY")]
	public const string ExtraBroadcastKey = (string) "EXTRA_KEYEVENT";

	// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/field[@name='INTENT_BROADCAST_KEY']"
	[Register ("INTENT_BROADCAST_KEY")]
	public const string IntentBroadcastKey = (string) "device.common.BROADCAST_KEYEVENT";

	// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='HiJackData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
	[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
	public virtual unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
	{
		// Looks up writeToParcel's method ID on the bound class on the first call only.
		if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
			id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
		// Two arguments, matching (Landroid/os/Parcel;I)V: the Parcel reference first, then the
		// flags.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		// The enum is converted back to its underlying int, since JNI expects a plain int here.
		__args [1] = new JValue ((int) p1);
		// As elsewhere, a virtual call is used for the exact type and a non-virtual call for
		// managed subclasses.
		if (GetType () == ThresholdType)
			JNIEnv.CallVoidMethod (Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
		else
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), __args);
		// Keeps the Parcel wrapper alive until Java has finished writing into it.
		GC.KeepAlive (p0);
	}

}
