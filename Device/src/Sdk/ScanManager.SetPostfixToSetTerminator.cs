/*
 * Bridges a set of scanner decode settings between managed code and the Java ScanManager class,
 * such as prefix and postfix text, power saving, security level, result format and terminator.
 * Each setting can have three pieces. A public virtual method lets managed callers invoke the Java
 * method through JNI. A static n_ callback lets Java reach a managed override. A Get...Handler
 * method builds and caches the delegate for that callback. The Register attribute on each public
 * method ties the three together by Java name, JNI signature and handler name, and the static
 * method-ID and delegate caches are shared by every instance and filled on first use.
 */
using System;
using Android.Runtime;
using Device.Common;


namespace Device.Sdk
{
	public partial class ScanManager : global::Java.Lang.Object
	{
		/// <summary>
		/// Entry point when Java calls aDecodeSetPostfix on an object whose managed class overrides
		/// ADecodeSetPostfix. It converts the raw JNI handles back into managed values and then
		/// makes a virtual call, so the override runs rather than the base wrapper.
		/// </summary>
		static void n_ADecodeSetPostfix_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
		{
			// GetObject finds or creates the managed peer for the Java object. DoNotTransfer
			// leaves the JNI reference owned by the calling native frame. The trailing ! only
			// silences the nullability warning and adds no runtime check.
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The string's local reference belongs to the JVM frame that made this call, so it is
			// read with DoNotTransfer and is not deleted here.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetPostfix (p0);
		}

		/// <summary>
		/// The signature (Ljava/lang/String;)V means one String argument and no return value. The
		/// handler name is how the runtime finds the delegate connector when a managed subclass
		/// overrides this method.
		/// </summary>
		[global::Android.Runtime.Register ("aDecodeSetPostfix", "(Ljava/lang/String;)V", "GetADecodeSetPostfix_Ljava_lang_String_Handler")]
		public unsafe virtual void ADecodeSetPostfix (string? p0)
		{
			// The method ID is looked up once and stored in a static field. If two threads race
			// here, each does the lookup and stores the same ID for the same class and method.
			if (id_aDecodeSetPostfix_Ljava_lang_String_ == IntPtr.Zero)
				id_aDecodeSetPostfix_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetPostfix", "(Ljava/lang/String;)V");
			// NewString creates a JNI local reference to a new Java string. The finally block
			// below must release it, or each call would leave one more entry in the thread's local
			// reference table.
			global::System.IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The argument array lives on this stack frame. That is enough because the JNI
				// call is synchronous and Java does not keep the array after it returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// When this object is exactly the bound type, a normal virtual call is used. When
				// it is a managed subclass, for example one whose override of ADecodeSetPostfix
				// calls base, a virtual Java call would dispatch back into that override and
				// recurse without end. The nonvirtual call on ThresholdClass runs the bound Java
				// implementation directly. In that branch the method ID is looked up on every call
				// rather than cached.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetPostfix_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetPostfix", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Runs even if the Java call throws, so the string reference is always released.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Called by the runtime when it registers native methods for a subclass that overrides
		/// ADecodeSetPostfixEnable. It returns the same delegate each time.
		/// </summary>
		static Delegate GetADecodeSetPostfixEnable_IHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the callback for use from native code. Caching
			// it in a static field also keeps the delegate reachable for as long as Java may call
			// it.
			if (cb_aDecodeSetPostfixEnable_I is null)
				cb_aDecodeSetPostfixEnable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetPostfixEnable_I);
			return cb_aDecodeSetPostfixEnable_I;
		}

		/// <summary>
		/// An int crosses JNI unchanged, so unlike the string callbacks no conversion step is
		/// needed.
		/// </summary>
		static void n_ADecodeSetPostfixEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetPostfixEnable (p0);
		}

		/// <summary>
		/// The signature (I)V means one int argument and no return value. It must match both the
		/// Java method and the Action&lt;IntPtr, IntPtr, int&gt; delegate type used by the handler.
		/// </summary>
		[global::Android.Runtime.Register ("aDecodeSetPostfixEnable", "(I)V", "GetADecodeSetPostfixEnable_IHandler")]
		public unsafe virtual void ADecodeSetPostfixEnable (int p0)
		{
			// Each Java method has its own cached ID field, so this cache is independent of the
			// one used by ADecodeSetPostfix.
			if (id_aDecodeSetPostfixEnable_I == IntPtr.Zero)
				id_aDecodeSetPostfixEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPostfixEnable", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int is wrapped as is, with no range check here. A value such as -1 reaches Java
			// as -1.
			__args [0] = new JValue (p0);
			// Uses the same subclass test as ADecodeSetPostfix to avoid recursing into a managed
			// override.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetPostfixEnable_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetPostfixEnable", "(I)V"), __args);
		}

		/// <summary>
		/// Connector for aDecodeSetPowerSaveMode. It follows the same lazy create-and-cache pattern
		/// as the other handlers.
		/// </summary>
		static Delegate GetADecodeSetPowerSaveMode_IHandler ()
		{
			if (cb_aDecodeSetPowerSaveMode_I is null)
				cb_aDecodeSetPowerSaveMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetPowerSaveMode_I);
			return cb_aDecodeSetPowerSaveMode_I;
		}

		/// <summary>
		/// Forwards the int from Java straight to the virtual managed method.
		/// </summary>
		static void n_ADecodeSetPowerSaveMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetPowerSaveMode (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetPowerSaveMode", "(I)V", "GetADecodeSetPowerSaveMode_IHandler")]
		public unsafe virtual void ADecodeSetPowerSaveMode (int p0)
		{
			// The cached ID is reused by every ScanManager instance, because method IDs belong to
			// the class, not to an object.
			if (id_aDecodeSetPowerSaveMode_I == IntPtr.Zero)
				id_aDecodeSetPowerSaveMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPowerSaveMode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The mode value is passed through without interpretation. Any meaning the number has
			// is decided on the Java side.
			__args [0] = new JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetPowerSaveMode_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetPowerSaveMode", "(I)V"), __args);
		}

		/// <summary>
		/// Connector for aDecodeSetPowerSaveTimeOut. It builds the delegate only on its first call.
		/// </summary>
		static Delegate GetADecodeSetPowerSaveTimeOut_IHandler ()
		{
			if (cb_aDecodeSetPowerSaveTimeOut_I is null)
				cb_aDecodeSetPowerSaveTimeOut_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetPowerSaveTimeOut_I);
			return cb_aDecodeSetPowerSaveTimeOut_I;
		}

		/// <summary>
		/// The managed override receives exactly the int that the Java caller passed.
		/// </summary>
		static void n_ADecodeSetPowerSaveTimeOut_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetPowerSaveTimeOut (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetPowerSaveTimeOut", "(I)V", "GetADecodeSetPowerSaveTimeOut_IHandler")]
		public unsafe virtual void ADecodeSetPowerSaveTimeOut (int p0)
		{
			// Lazy lookup against class_ref. This is the class the wrapper is bound to, whatever
			// this object's runtime type is.
			if (id_aDecodeSetPowerSaveTimeOut_I == IntPtr.Zero)
				id_aDecodeSetPowerSaveTimeOut_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPowerSaveTimeOut", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The timeout is sent as a plain int, with no unit conversion or clamping in this
			// wrapper.
			__args [0] = new JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetPowerSaveTimeOut_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetPowerSaveTimeOut", "(I)V"), __args);
		}

		/// <summary>
		/// Connector for aDecodeSetPrefix. Its delegate takes three IntPtr values because the
		/// string arrives as a JNI handle.
		/// </summary>
		static Delegate GetADecodeSetPrefix_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetPrefix_Ljava_lang_String_ is null)
				cb_aDecodeSetPrefix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ADecodeSetPrefix_Ljava_lang_String_);
			return cb_aDecodeSetPrefix_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors the postfix callback. The string handle is turned into a managed string before
		/// the override is called.
		/// </summary>
		static void n_ADecodeSetPrefix_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A nullable string is produced, so an override has to cope with a null prefix.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetPrefix (p0);
		}

		/// <summary>
		/// Same String-argument signature as aDecodeSetPostfix, bound to the Java method
		/// aDecodeSetPrefix.
		/// </summary>
		[global::Android.Runtime.Register ("aDecodeSetPrefix", "(Ljava/lang/String;)V", "GetADecodeSetPrefix_Ljava_lang_String_Handler")]
		public unsafe virtual void ADecodeSetPrefix (string? p0)
		{
			if (id_aDecodeSetPrefix_Ljava_lang_String_ == IntPtr.Zero)
				id_aDecodeSetPrefix_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetPrefix", "(Ljava/lang/String;)V");
			// Creates the Java string that is passed as the argument. It is released in the
			// finally block whichever branch makes the call.
			global::System.IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One slot is enough, since the only argument is the string handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The subclass test decides between virtual and nonvirtual dispatch, for the same
				// recursion reason described for ADecodeSetPostfix.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetPrefix_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetPrefix", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Frees the local reference created above, including when the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector for aDecodeSetPrefixEnable. It is built once per process and then reused.
		/// </summary>
		static Delegate GetADecodeSetPrefixEnable_IHandler ()
		{
			if (cb_aDecodeSetPrefixEnable_I is null)
				cb_aDecodeSetPrefixEnable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetPrefixEnable_I);
			return cb_aDecodeSetPrefixEnable_I;
		}

		/// <summary>
		/// Flag callback. The int is passed on without any conversion to bool.
		/// </summary>
		static void n_ADecodeSetPrefixEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetPrefixEnable (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetPrefixEnable", "(I)V", "GetADecodeSetPrefixEnable_IHandler")]
		public unsafe virtual void ADecodeSetPrefixEnable (int p0)
		{
			// The ID is fetched only while the cached field is still zero.
			if (id_aDecodeSetPrefixEnable_I == IntPtr.Zero)
				id_aDecodeSetPrefixEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPrefixEnable", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The enable value stays an int. Java receives whatever number the caller gives, not
			// just 0 or 1.
			__args [0] = new JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetPrefixEnable_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetPrefixEnable", "(I)V"), __args);
		}

		/// <summary>
		/// Connector for aDecodeSetRedundancyLevel. It is cached like the other handlers.
		/// </summary>
		static Delegate GetADecodeSetRedundancyLevel_IHandler ()
		{
			if (cb_aDecodeSetRedundancyLevel_I is null)
				cb_aDecodeSetRedundancyLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetRedundancyLevel_I);
			return cb_aDecodeSetRedundancyLevel_I;
		}

		/// <summary>
		/// Passes the level from Java to the virtual managed method.
		/// </summary>
		static void n_ADecodeSetRedundancyLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetRedundancyLevel (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetRedundancyLevel", "(I)V", "GetADecodeSetRedundancyLevel_IHandler")]
		public unsafe virtual void ADecodeSetRedundancyLevel (int p0)
		{
			// Lazy per-method ID cache for aDecodeSetRedundancyLevel.
			if (id_aDecodeSetRedundancyLevel_I == IntPtr.Zero)
				id_aDecodeSetRedundancyLevel_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetRedundancyLevel", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The level is forwarded unchanged, with no bounds check here.
			__args [0] = new JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetRedundancyLevel_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetRedundancyLevel", "(I)V"), __args);
		}

		/// <summary>
		/// Connector for aDecodeSetResultAimIdEnable. It is created once and then returned from the
		/// static field.
		/// </summary>
		static Delegate GetADecodeSetResultAimIdEnable_IHandler ()
		{
			if (cb_aDecodeSetResultAimIdEnable_I is null)
				cb_aDecodeSetResultAimIdEnable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetResultAimIdEnable_I);
			return cb_aDecodeSetResultAimIdEnable_I;
		}

		/// <summary>
		/// Int-argument callback that dispatches to a possible managed override.
		/// </summary>
		static void n_ADecodeSetResultAimIdEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetResultAimIdEnable (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetResultAimIdEnable", "(I)V", "GetADecodeSetResultAimIdEnable_IHandler")]
		public unsafe virtual void ADecodeSetResultAimIdEnable (int p0)
		{
			// The ID is resolved against class_ref on the first call only.
			if (id_aDecodeSetResultAimIdEnable_I == IntPtr.Zero)
				id_aDecodeSetResultAimIdEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetResultAimIdEnable", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Virtual dispatch is used only for the exact bound type. A subclass goes through the
			// nonvirtual branch.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetResultAimIdEnable_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetResultAimIdEnable", "(I)V"), __args);
		}

		/// <summary>
		/// Connector for aDecodeSetResultSymIdEnable, using the same caching pattern.
		/// </summary>
		static Delegate GetADecodeSetResultSymIdEnable_IHandler ()
		{
			if (cb_aDecodeSetResultSymIdEnable_I is null)
				cb_aDecodeSetResultSymIdEnable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetResultSymIdEnable_I);
			return cb_aDecodeSetResultSymIdEnable_I;
		}

		/// <summary>
		/// Converts the Java receiver to its managed peer and forwards the int.
		/// </summary>
		static void n_ADecodeSetResultSymIdEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetResultSymIdEnable (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetResultSymIdEnable", "(I)V", "GetADecodeSetResultSymIdEnable_IHandler")]
		public unsafe virtual void ADecodeSetResultSymIdEnable (int p0)
		{
			// The cached ID is shared by all instances of ScanManager.
			if (id_aDecodeSetResultSymIdEnable_I == IntPtr.Zero)
				id_aDecodeSetResultSymIdEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetResultSymIdEnable", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same dispatch choice as the other void setters.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetResultSymIdEnable_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetResultSymIdEnable", "(I)V"), __args);
		}

		/// <summary>
		/// Connector for aDecodeSetResultType. The delegate shape matches the (I)V signature.
		/// </summary>
		static Delegate GetADecodeSetResultType_IHandler ()
		{
			if (cb_aDecodeSetResultType_I is null)
				cb_aDecodeSetResultType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetResultType_I);
			return cb_aDecodeSetResultType_I;
		}

		/// <summary>
		/// Forwards the result-type int to the managed method.
		/// </summary>
		static void n_ADecodeSetResultType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetResultType (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetResultType", "(I)V", "GetADecodeSetResultType_IHandler")]
		public unsafe virtual void ADecodeSetResultType (int p0)
		{
			// The ID is looked up once, on first use.
			if (id_aDecodeSetResultType_I == IntPtr.Zero)
				id_aDecodeSetResultType_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetResultType", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The type value is sent as a raw int. Its meaning is defined by the Java side.
			__args [0] = new JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetResultType_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetResultType", "(I)V"), __args);
		}

		/// <summary>
		/// Connector for aDecodeSetSameReadDataValidation.
		/// </summary>
		static Delegate GetADecodeSetSameReadDataValidation_IHandler ()
		{
			if (cb_aDecodeSetSameReadDataValidation_I is null)
				cb_aDecodeSetSameReadDataValidation_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetSameReadDataValidation_I);
			return cb_aDecodeSetSameReadDataValidation_I;
		}

		/// <summary>
		/// The int argument reaches the override unchanged.
		/// </summary>
		static void n_ADecodeSetSameReadDataValidation_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetSameReadDataValidation (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetSameReadDataValidation", "(I)V", "GetADecodeSetSameReadDataValidation_IHandler")]
		public unsafe virtual void ADecodeSetSameReadDataValidation (int p0)
		{
			// Lazy lookup of the Java method ID for aDecodeSetSameReadDataValidation.
			if (id_aDecodeSetSameReadDataValidation_I == IntPtr.Zero)
				id_aDecodeSetSameReadDataValidation_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetSameReadDataValidation", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Uses virtual dispatch for the exact type and nonvirtual dispatch for subclasses.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetSameReadDataValidation_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetSameReadDataValidation", "(I)V"), __args);
		}

		/// <summary>
		/// Connector for aDecodeSetScanAngle.
		/// </summary>
		static Delegate GetADecodeSetScanAngle_IHandler ()
		{
			if (cb_aDecodeSetScanAngle_I is null)
				cb_aDecodeSetScanAngle_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetScanAngle_I);
			return cb_aDecodeSetScanAngle_I;
		}

		/// <summary>
		/// Passes the angle value through to the virtual method.
		/// </summary>
		static void n_ADecodeSetScanAngle_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetScanAngle (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetScanAngle", "(I)V", "GetADecodeSetScanAngle_IHandler")]
		public unsafe virtual void ADecodeSetScanAngle (int p0)
		{
			// Cached method ID, filled on the first call.
			if (id_aDecodeSetScanAngle_I == IntPtr.Zero)
				id_aDecodeSetScanAngle_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetScanAngle", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The angle is passed as given, with no validation in this wrapper.
			__args [0] = new JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetScanAngle_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetScanAngle", "(I)V"), __args);
		}

		/// <summary>
		/// The only handler here whose delegate returns a value. Func&lt;IntPtr, IntPtr, int,
		/// bool&gt; has to match the (I)Z signature, or the callback's return value would not fit
		/// what Java expects.
		/// </summary>
		static Delegate GetADecodeSetScanImageMode_IHandler ()
		{
			if (cb_aDecodeSetScanImageMode_I is null)
				cb_aDecodeSetScanImageMode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ADecodeSetScanImageMode_I);
			return cb_aDecodeSetScanImageMode_I;
		}

		/// <summary>
		/// Returns the override's result to Java as the boolean result of aDecodeSetScanImageMode.
		/// </summary>
		static bool n_ADecodeSetScanImageMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSetScanImageMode (p0);
		}

		/// <summary>
		/// The signature (I)Z means one int argument and a boolean return value.
		/// </summary>
		[global::Android.Runtime.Register ("aDecodeSetScanImageMode", "(I)Z", "GetADecodeSetScanImageMode_IHandler")]
		public unsafe virtual bool ADecodeSetScanImageMode (int p0)
		{
			// Cached ID for the boolean-returning method. It is a separate field from the void
			// setters.
			if (id_aDecodeSetScanImageMode_I == IntPtr.Zero)
				id_aDecodeSetScanImageMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetScanImageMode", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Both branches return the Java boolean directly. CallBooleanMethod and
			// CallNonvirtualBooleanMethod replace the void call variants used elsewhere.
			if (((object) this).GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetScanImageMode_I, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetScanImageMode", "(I)Z"), __args);
		}

		/// <summary>
		/// Connector for aDecodeSetScanKeyStartUp.
		/// </summary>
		static Delegate GetADecodeSetScanKeyStartUp_IHandler ()
		{
			if (cb_aDecodeSetScanKeyStartUp_I is null)
				cb_aDecodeSetScanKeyStartUp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetScanKeyStartUp_I);
			return cb_aDecodeSetScanKeyStartUp_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed method.
		/// </summary>
		static void n_ADecodeSetScanKeyStartUp_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetScanKeyStartUp (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetScanKeyStartUp", "(I)V", "GetADecodeSetScanKeyStartUp_IHandler")]
		public unsafe virtual void ADecodeSetScanKeyStartUp (int p0)
		{
			// Lazy lookup of the method ID against class_ref.
			if (id_aDecodeSetScanKeyStartUp_I == IntPtr.Zero)
				id_aDecodeSetScanKeyStartUp_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetScanKeyStartUp", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same subclass dispatch rule as the other setters.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetScanKeyStartUp_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetScanKeyStartUp", "(I)V"), __args);
		}

		/// <summary>
		/// Connector for aDecodeSetSecurityLevel.
		/// </summary>
		static Delegate GetADecodeSetSecurityLevel_IHandler ()
		{
			if (cb_aDecodeSetSecurityLevel_I is null)
				cb_aDecodeSetSecurityLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetSecurityLevel_I);
			return cb_aDecodeSetSecurityLevel_I;
		}

		/// <summary>
		/// Passes the level straight to the managed virtual method.
		/// </summary>
		static void n_ADecodeSetSecurityLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetSecurityLevel (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetSecurityLevel", "(I)V", "GetADecodeSetSecurityLevel_IHandler")]
		public unsafe virtual void ADecodeSetSecurityLevel (int p0)
		{
			// The method ID is cached after the first lookup.
			if (id_aDecodeSetSecurityLevel_I == IntPtr.Zero)
				id_aDecodeSetSecurityLevel_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetSecurityLevel", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The level is sent unchanged. For example, 3 reaches Java as 3.
			__args [0] = new JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetSecurityLevel_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetSecurityLevel", "(I)V"), __args);
		}

		/// <summary>
		/// Connector for the two-argument aDecodeSetStyle. The delegate carries an extra IntPtr for
		/// the StyleConfig handle, followed by the int.
		/// </summary>
		static Delegate GetADecodeSetStyle_Ldevice_common_StyleConfig_IHandler ()
		{
			if (cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I is null)
				cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_ADecodeSetStyle_Ldevice_common_StyleConfig_I);
			return cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I;
		}

		/// <summary>
		/// The two arguments arrive in the order the Java signature lists them: the object handle,
		/// then the int.
		/// </summary>
		static void n_ADecodeSetStyle_Ldevice_common_StyleConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The StyleConfig handle is wrapped in its managed peer without taking ownership. The
			// nullable type means an override may receive null.
			global::Device.Common.StyleConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.StyleConfig> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetStyle (p0, p1);
		}

		/// <summary>
		/// The signature (Ldevice/common/StyleConfig;I)V means a StyleConfig object, then an int,
		/// with no return value.
		/// </summary>
		[global::Android.Runtime.Register ("aDecodeSetStyle", "(Ldevice/common/StyleConfig;I)V", "GetADecodeSetStyle_Ldevice_common_StyleConfig_IHandler")]
		public unsafe virtual void ADecodeSetStyle (global::Device.Common.StyleConfig? p0, int p1)
		{
			if (id_aDecodeSetStyle_Ldevice_common_StyleConfig_I == IntPtr.Zero)
				id_aDecodeSetStyle_Ldevice_common_StyleConfig_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetStyle", "(Ldevice/common/StyleConfig;I)V");
			// Two argument slots, filled in the same order as the JNI signature. Swapping them
			// would pass values in the wrong positions.
			JValue* __args = stackalloc JValue [2];
			// A JValue made from a Java object carries that object's handle, not the managed
			// wrapper itself.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetStyle_Ldevice_common_StyleConfig_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetStyle", "(Ldevice/common/StyleConfig;I)V"), __args);
			// Only p0's raw handle sits in __args. Keeping p0 alive until this point stops the
			// managed wrapper from being collected, and its handle released, while Java is still
			// using it.
			global::System.GC.KeepAlive (p0);
		}

		/// <summary>
		/// Connector for aDecodeSetTerminator, cached like every other handler.
		/// </summary>
		static Delegate GetADecodeSetTerminator_IHandler ()
		{
			if (cb_aDecodeSetTerminator_I is null)
				cb_aDecodeSetTerminator_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetTerminator_I);
			return cb_aDecodeSetTerminator_I;
		}

		/// <summary>
		/// Forwards the terminator int from Java to the managed method.
		/// </summary>
		static void n_ADecodeSetTerminator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTerminator (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetTerminator", "(I)V", "GetADecodeSetTerminator_IHandler")]
		public unsafe virtual void ADecodeSetTerminator (int p0)
		{
			// Lazy per-method ID lookup for aDecodeSetTerminator.
			if (id_aDecodeSetTerminator_I == IntPtr.Zero)
				id_aDecodeSetTerminator_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTerminator", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The terminator value is passed as a raw int, without mapping.
			__args [0] = new JValue (p0);
			// Dispatch follows the same exact-type rule as every other outbound method in this
			// class.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetTerminator_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetTerminator", "(I)V"), __args);
		}
	}
}
