/*
 * Exposes a set of Java ScanManager methods to C# through JNI, in both directions. Each public
 * virtual method calls the Java object behind this wrapper: it looks up and caches a JNI method
 * ID, marshals its arguments into a JValue buffer, and makes a virtual or nonvirtual call
 * depending on whether the runtime type is exactly the bound type. In the other direction, each
 * Get…Handler connector lazily builds and caches a delegate over a static n_ method. That n_
 * method rebuilds the managed wrapper from the Java handle and calls the virtual method, so a
 * managed override can answer Java. Most members return a Java int or string;
 * ADecodeGetParameterEx round-trips two int arrays, and ADecodeGetResult passes one DecodeResult
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Sdk {
	[global::Android.Runtime.Register ("device/sdk/ScanManager", DoNotGenerateAcw=true)]
	public partial class ScanManager : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetParameterEx' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='int[]']]"
		[Register ("aDecodeGetParameterEx", "([I[I)I", "GetADecodeGetParameterEx_arrayIarrayIHandler")]
		public virtual unsafe int ADecodeGetParameterEx (int[] p0, int[] p1)
		{
			// The method ID is resolved once, by name and the signature ([I[I)I (two int arrays
			// in, one int out), and kept in a static field for later calls. The lookup will not
			// resolve if the Java method's name or signature no longer matches.
			if (id_aDecodeGetParameterEx_arrayIarrayI == IntPtr.Zero)
				id_aDecodeGetParameterEx_arrayIarrayI = JNIEnv.GetMethodID (class_ref, "aDecodeGetParameterEx", "([I[I)I");
			// Java cannot read managed memory, so each managed array is copied into a new Java int
			// array before the call. The handles returned are local references that this method
			// must release.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			// Declared outside the try so the Java method's result survives the finally block that
			// copies the arrays back.
			int __retval;
			try {
				// The argument buffer lives on the stack for this call only. Its slot order must
				// follow the JNI signature: p0 goes in slot 0 and p1 in slot 1.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				int __ret;
				// If the runtime type is exactly the bound type, an ordinary virtual JNI call lets
				// Java dispatch. For a managed subclass, the call is made nonvirtually against
				// ThresholdClass. This way a C# override that calls base reaches the Java
				// implementation instead of being routed back into itself through the registered
				// callback. On that branch the method ID is looked up on every call rather than
				// cached.
				if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetParameterEx_arrayIarrayI, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetParameterEx", "([I[I)I"), __args);
				// The result is stored before the finally block runs, so it is returned only after
				// both arrays have been copied back.
				__retval = __ret;
			} finally {
				// The finally block runs even if the Java call throws. Java's writes to the arrays
				// still reach the managed arrays, and the local references are still released.
				// Each array is handled only when its managed argument is non-null.
				if (p0 != null) {
					// CopyArray overwrites the managed array with the Java array's current
					// contents. This is how values the Java method stores reach the caller: if
					// Java sets element 0 to 5, p0[0] reads 5 after this method returns.
					JNIEnv.CopyArray (native_p0, p0);
					// Releasing the local reference at once stops JNI local references from piling
					// up when this method is called repeatedly from managed code.
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					// The second array gets the same copy-back and release, after the first.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			// Keeps both managed arrays reachable until the copy-back has finished.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			// The Java method's int is returned unchanged; its meaning is defined by the Java
			// side.
			return __retval;
		}

		#pragma warning disable 0169
		/// <summary>
		/// This connector is named in the Register attribute of ADecodeGetPhoneDisplayMode, which
		/// is how the Java method is tied to its managed callback. It creates the delegate on first
		/// request and caches it in a static field, so later requests reuse the same instance.
		/// </summary>
		static Delegate GetADecodeGetPhoneDisplayModeHandler ()
		{
			// The cast selects the delegate type whose shape matches n_ADecodeGetPhoneDisplayMode:
			// the JNI environment and the this handle in, an int out.
			if (cb_aDecodeGetPhoneDisplayMode == null)
				cb_aDecodeGetPhoneDisplayMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPhoneDisplayMode);
			return cb_aDecodeGetPhoneDisplayMode;
		}

		/// <summary>
		/// This is the Java-to-managed entry point for aDecodeGetPhoneDisplayMode, reached through
		/// the delegate built above.
		/// </summary>
		static int n_ADecodeGetPhoneDisplayMode (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer wraps the incoming this handle without taking ownership, because the
			// reference belongs to the JNI caller. The ! only silences the nullability warning.
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual method, so a managed override, if any, supplies the int handed
			// back to Java.
			return __this.ADecodeGetPhoneDisplayMode ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetPhoneDisplayMode' and count(parameter)=0]"
		[Register ("aDecodeGetPhoneDisplayMode", "()I", "GetADecodeGetPhoneDisplayModeHandler")]
		public virtual int ADecodeGetPhoneDisplayMode ()
		{
			if (id_aDecodeGetPhoneDisplayMode == IntPtr.Zero)
				id_aDecodeGetPhoneDisplayMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetPhoneDisplayMode", "()I");
			// The type check keeps managed subclasses from re-entering their own override through
			// Java; exact ScanManager instances use a plain virtual call.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPhoneDisplayMode);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPhoneDisplayMode", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Connector for the string-returning callback. It follows the same lazy, cached pattern as
		/// the int getters, but the delegate returns a handle instead of an int.
		/// </summary>
		static Delegate GetADecodeGetPostfixHandler ()
		{
			if (cb_aDecodeGetPostfix == null)
				cb_aDecodeGetPostfix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPostfix);
			return cb_aDecodeGetPostfix;
		}

		/// <summary>
		/// Returns a JNI handle rather than an int, because the Java method yields a String object.
		/// </summary>
		static IntPtr n_ADecodeGetPostfix (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed string from the virtual method becomes a new Java string, and its handle
			// is what Java receives.
			return JNIEnv.NewString (__this.ADecodeGetPostfix ());
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetPostfix' and count(parameter)=0]"
		[Register ("aDecodeGetPostfix", "()Ljava/lang/String;", "GetADecodeGetPostfixHandler")]
		public virtual string? ADecodeGetPostfix ()
		{
			// The ID is cached for the signature ()Ljava/lang/String;, whose return is an object
			// handle rather than a primitive.
			if (id_aDecodeGetPostfix == IntPtr.Zero)
				id_aDecodeGetPostfix = JNIEnv.GetMethodID (class_ref, "aDecodeGetPostfix", "()Ljava/lang/String;");
			// GetString reads the returned Java string into a managed string. With
			// TransferLocalRef, it also takes over and releases the local reference the call
			// produced.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPostfix), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPostfix", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeGetPostfixEnable. It creates the int-returning callback delegate
		/// once and caches it.
		/// </summary>
		static Delegate GetADecodeGetPostfixEnableHandler ()
		{
			if (cb_aDecodeGetPostfixEnable == null)
				cb_aDecodeGetPostfixEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPostfixEnable);
			return cb_aDecodeGetPostfixEnable;
		}

		/// <summary>
		/// Rewraps this and forwards to ADecodeGetPostfixEnable, returning its int to Java.
		/// </summary>
		static int n_ADecodeGetPostfixEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetPostfixEnable ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetPostfixEnable' and count(parameter)=0]"
		[Register ("aDecodeGetPostfixEnable", "()I", "GetADecodeGetPostfixEnableHandler")]
		public virtual int ADecodeGetPostfixEnable ()
		{
			// This ID is independent of the one for aDecodeGetPostfix; each Java method has its
			// own cached field.
			if (id_aDecodeGetPostfixEnable == IntPtr.Zero)
				id_aDecodeGetPostfixEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetPostfixEnable", "()I");
			// The same virtual or nonvirtual choice as the other getters; the int comes straight
			// from Java.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPostfixEnable);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPostfixEnable", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for aDecodeGetPowerSaveMode.
		/// </summary>
		static Delegate GetADecodeGetPowerSaveModeHandler ()
		{
			if (cb_aDecodeGetPowerSaveMode == null)
				cb_aDecodeGetPowerSaveMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPowerSaveMode);
			return cb_aDecodeGetPowerSaveMode;
		}

		/// <summary>
		/// Forwards the Java call to the managed virtual method, which may be overridden.
		/// </summary>
		static int n_ADecodeGetPowerSaveMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetPowerSaveMode ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetPowerSaveMode' and count(parameter)=0]"
		[Register ("aDecodeGetPowerSaveMode", "()I", "GetADecodeGetPowerSaveModeHandler")]
		public virtual int ADecodeGetPowerSaveMode ()
		{
			// Cached on first use, so repeated reads cost a single lookup.
			if (id_aDecodeGetPowerSaveMode == IntPtr.Zero)
				id_aDecodeGetPowerSaveMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetPowerSaveMode", "()I");
			// Plain virtual call for the exact type; nonvirtual call on ThresholdClass for
			// subclasses.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPowerSaveMode);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPowerSaveMode", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for aDecodeGetPowerSaveTimeOut.
		/// </summary>
		static Delegate GetADecodeGetPowerSaveTimeOutHandler ()
		{
			if (cb_aDecodeGetPowerSaveTimeOut == null)
				cb_aDecodeGetPowerSaveTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPowerSaveTimeOut);
			return cb_aDecodeGetPowerSaveTimeOut;
		}

		/// <summary>
		/// Wraps this without taking ownership of the handle and returns the managed method's int.
		/// </summary>
		static int n_ADecodeGetPowerSaveTimeOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetPowerSaveTimeOut ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetPowerSaveTimeOut' and count(parameter)=0]"
		[Register ("aDecodeGetPowerSaveTimeOut", "()I", "GetADecodeGetPowerSaveTimeOutHandler")]
		public virtual int ADecodeGetPowerSaveTimeOut ()
		{
			// The ID is looked up with ()I, so it matches only a Java method taking no arguments
			// and returning int.
			if (id_aDecodeGetPowerSaveTimeOut == IntPtr.Zero)
				id_aDecodeGetPowerSaveTimeOut = JNIEnv.GetMethodID (class_ref, "aDecodeGetPowerSaveTimeOut", "()I");
			// The int is passed through unchanged; no unit conversion happens here.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPowerSaveTimeOut);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPowerSaveTimeOut", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Connector for the aDecodeGetPrefix callback, using the string-returning delegate shape
		/// shared with aDecodeGetPostfix.
		/// </summary>
		static Delegate GetADecodeGetPrefixHandler ()
		{
			if (cb_aDecodeGetPrefix == null)
				cb_aDecodeGetPrefix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPrefix);
			return cb_aDecodeGetPrefix;
		}

		/// <summary>
		/// Java calls this to obtain the prefix string from a managed override.
		/// </summary>
		static IntPtr n_ADecodeGetPrefix (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString hands Java a fresh string built from the managed result.
			return JNIEnv.NewString (__this.ADecodeGetPrefix ());
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetPrefix' and count(parameter)=0]"
		[Register ("aDecodeGetPrefix", "()Ljava/lang/String;", "GetADecodeGetPrefixHandler")]
		public virtual string? ADecodeGetPrefix ()
		{
			// Cached ID for the string-returning aDecodeGetPrefix.
			if (id_aDecodeGetPrefix == IntPtr.Zero)
				id_aDecodeGetPrefix = JNIEnv.GetMethodID (class_ref, "aDecodeGetPrefix", "()Ljava/lang/String;");
			// The returned local reference is consumed by GetString, so no separate release is
			// needed here.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPrefix), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPrefix", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for aDecodeGetPrefixEnable.
		/// </summary>
		static Delegate GetADecodeGetPrefixEnableHandler ()
		{
			if (cb_aDecodeGetPrefixEnable == null)
				cb_aDecodeGetPrefixEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPrefixEnable);
			return cb_aDecodeGetPrefixEnable;
		}

		/// <summary>
		/// Forwards to ADecodeGetPrefixEnable and returns its int to Java.
		/// </summary>
		static int n_ADecodeGetPrefixEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetPrefixEnable ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetPrefixEnable' and count(parameter)=0]"
		[Register ("aDecodeGetPrefixEnable", "()I", "GetADecodeGetPrefixEnableHandler")]
		public virtual int ADecodeGetPrefixEnable ()
		{
			// Cached ID for aDecodeGetPrefixEnable, signature ()I.
			if (id_aDecodeGetPrefixEnable == IntPtr.Zero)
				id_aDecodeGetPrefixEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetPrefixEnable", "()I");
			// Same dispatch rule as every other bound call in this type.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetPrefixEnable);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPrefixEnable", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for aDecodeGetRedundancyLevel.
		/// </summary>
		static Delegate GetADecodeGetRedundancyLevelHandler ()
		{
			if (cb_aDecodeGetRedundancyLevel == null)
				cb_aDecodeGetRedundancyLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetRedundancyLevel);
			return cb_aDecodeGetRedundancyLevel;
		}

		/// <summary>
		/// Rewraps this and returns the managed override's int to Java.
		/// </summary>
		static int n_ADecodeGetRedundancyLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetRedundancyLevel ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetRedundancyLevel' and count(parameter)=0]"
		[Register ("aDecodeGetRedundancyLevel", "()I", "GetADecodeGetRedundancyLevelHandler")]
		public virtual int ADecodeGetRedundancyLevel ()
		{
			// Cached ID for aDecodeGetRedundancyLevel, signature ()I.
			if (id_aDecodeGetRedundancyLevel == IntPtr.Zero)
				id_aDecodeGetRedundancyLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGetRedundancyLevel", "()I");
			// Virtual call for the exact type; nonvirtual call through ThresholdClass otherwise.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetRedundancyLevel);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetRedundancyLevel", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Connector for the one callback here that takes an object argument and returns nothing.
		/// The delegate shape therefore carries an extra handle and returns void.
		/// </summary>
		static Delegate GetADecodeGetResult_Ldevice_common_DecodeResult_Handler ()
		{
			if (cb_aDecodeGetResult_Ldevice_common_DecodeResult_ == null)
				cb_aDecodeGetResult_Ldevice_common_DecodeResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetResult_Ldevice_common_DecodeResult_);
			return cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
		}

		/// <summary>
		/// Receives two handles from Java: the target object and the DecodeResult argument.
		/// </summary>
		static void n_ADecodeGetResult_Ldevice_common_DecodeResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is wrapped with the GetObject overload that takes no JNI environment.
			// DoNotTransfer again leaves ownership of the reference with the Java caller.
			global::Device.Common.DecodeResult p0 = global::Java.Lang.Object.GetObject<global::Device.Common.DecodeResult> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Passes the wrapped argument to the virtual method; nothing is returned to Java.
			__this.ADecodeGetResult (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetResult' and count(parameter)=1 and parameter[1][@type='device.common.DecodeResult']]"
		[Register ("aDecodeGetResult", "(Ldevice/common/DecodeResult;)V", "GetADecodeGetResult_Ldevice_common_DecodeResult_Handler")]
		public virtual unsafe void ADecodeGetResult (global::Device.Common.DecodeResult? p0)
		{
			// Cached ID for the signature (Ldevice/common/DecodeResult;)V: one DecodeResult in,
			// void out.
			if (id_aDecodeGetResult_Ldevice_common_DecodeResult_ == IntPtr.Zero)
				id_aDecodeGetResult_Ldevice_common_DecodeResult_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetResult", "(Ldevice/common/DecodeResult;)V");
			// A one-slot stack buffer holds the single object argument.
			JValue* __args = stackalloc JValue [1];
			// The JValue carries the Java handle of the DecodeResult wrapper into the call.
			__args [0] = new JValue (p0);
			// There is no return value, so the call variants used here are the void ones.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetResult_Ldevice_common_DecodeResult_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetResult", "(Ldevice/common/DecodeResult;)V"), __args);
			// Keeps the DecodeResult wrapper, and with it the Java object its handle names, from
			// being collected while the call is still using that handle.
			GC.KeepAlive (p0);
		}

		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for aDecodeGetResultAimIdEnable.
		/// </summary>
		static Delegate GetADecodeGetResultAimIdEnableHandler ()
		{
			if (cb_aDecodeGetResultAimIdEnable == null)
				cb_aDecodeGetResultAimIdEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultAimIdEnable);
			return cb_aDecodeGetResultAimIdEnable;
		}

		/// <summary>
		/// Forwards to ADecodeGetResultAimIdEnable and returns its int to Java.
		/// </summary>
		static int n_ADecodeGetResultAimIdEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetResultAimIdEnable ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetResultAimIdEnable' and count(parameter)=0]"
		[Register ("aDecodeGetResultAimIdEnable", "()I", "GetADecodeGetResultAimIdEnableHandler")]
		public virtual int ADecodeGetResultAimIdEnable ()
		{
			// Cached ID for aDecodeGetResultAimIdEnable, signature ()I.
			if (id_aDecodeGetResultAimIdEnable == IntPtr.Zero)
				id_aDecodeGetResultAimIdEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetResultAimIdEnable", "()I");
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetResultAimIdEnable);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetResultAimIdEnable", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for aDecodeGetResultSymIdEnable.
		/// </summary>
		static Delegate GetADecodeGetResultSymIdEnableHandler ()
		{
			if (cb_aDecodeGetResultSymIdEnable == null)
				cb_aDecodeGetResultSymIdEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultSymIdEnable);
			return cb_aDecodeGetResultSymIdEnable;
		}

		/// <summary>
		/// Forwards to ADecodeGetResultSymIdEnable and returns its int to Java.
		/// </summary>
		static int n_ADecodeGetResultSymIdEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetResultSymIdEnable ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetResultSymIdEnable' and count(parameter)=0]"
		[Register ("aDecodeGetResultSymIdEnable", "()I", "GetADecodeGetResultSymIdEnableHandler")]
		public virtual int ADecodeGetResultSymIdEnable ()
		{
			// Cached ID for aDecodeGetResultSymIdEnable, signature ()I.
			if (id_aDecodeGetResultSymIdEnable == IntPtr.Zero)
				id_aDecodeGetResultSymIdEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetResultSymIdEnable", "()I");
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetResultSymIdEnable);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetResultSymIdEnable", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for aDecodeGetResultType.
		/// </summary>
		static Delegate GetADecodeGetResultTypeHandler ()
		{
			if (cb_aDecodeGetResultType == null)
				cb_aDecodeGetResultType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultType);
			return cb_aDecodeGetResultType;
		}

		/// <summary>
		/// Forwards to ADecodeGetResultType and returns its int to Java.
		/// </summary>
		static int n_ADecodeGetResultType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetResultType ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetResultType' and count(parameter)=0]"
		[Register ("aDecodeGetResultType", "()I", "GetADecodeGetResultTypeHandler")]
		public virtual int ADecodeGetResultType ()
		{
			// Cached ID for aDecodeGetResultType, signature ()I.
			if (id_aDecodeGetResultType == IntPtr.Zero)
				id_aDecodeGetResultType = JNIEnv.GetMethodID (class_ref, "aDecodeGetResultType", "()I");
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetResultType);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetResultType", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for aDecodeGetSameReadDataValidation.
		/// </summary>
		static Delegate GetADecodeGetSameReadDataValidationHandler ()
		{
			if (cb_aDecodeGetSameReadDataValidation == null)
				cb_aDecodeGetSameReadDataValidation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSameReadDataValidation);
			return cb_aDecodeGetSameReadDataValidation;
		}

		/// <summary>
		/// Forwards to ADecodeGetSameReadDataValidation and returns its int to Java.
		/// </summary>
		static int n_ADecodeGetSameReadDataValidation (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetSameReadDataValidation ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetSameReadDataValidation' and count(parameter)=0]"
		[Register ("aDecodeGetSameReadDataValidation", "()I", "GetADecodeGetSameReadDataValidationHandler")]
		public virtual int ADecodeGetSameReadDataValidation ()
		{
			// Cached ID for aDecodeGetSameReadDataValidation, signature ()I.
			if (id_aDecodeGetSameReadDataValidation == IntPtr.Zero)
				id_aDecodeGetSameReadDataValidation = JNIEnv.GetMethodID (class_ref, "aDecodeGetSameReadDataValidation", "()I");
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetSameReadDataValidation);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetSameReadDataValidation", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for aDecodeGetScanAngle.
		/// </summary>
		static Delegate GetADecodeGetScanAngleHandler ()
		{
			if (cb_aDecodeGetScanAngle == null)
				cb_aDecodeGetScanAngle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetScanAngle);
			return cb_aDecodeGetScanAngle;
		}

		/// <summary>
		/// Forwards to ADecodeGetScanAngle and returns its int to Java.
		/// </summary>
		static int n_ADecodeGetScanAngle (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetScanAngle ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetScanAngle' and count(parameter)=0]"
		[Register ("aDecodeGetScanAngle", "()I", "GetADecodeGetScanAngleHandler")]
		public virtual int ADecodeGetScanAngle ()
		{
			// Cached ID for aDecodeGetScanAngle, signature ()I.
			if (id_aDecodeGetScanAngle == IntPtr.Zero)
				id_aDecodeGetScanAngle = JNIEnv.GetMethodID (class_ref, "aDecodeGetScanAngle", "()I");
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetScanAngle);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetScanAngle", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for aDecodeGetScanImageMode.
		/// </summary>
		static Delegate GetADecodeGetScanImageModeHandler ()
		{
			if (cb_aDecodeGetScanImageMode == null)
				cb_aDecodeGetScanImageMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetScanImageMode);
			return cb_aDecodeGetScanImageMode;
		}

		/// <summary>
		/// Forwards to ADecodeGetScanImageMode and returns its int to Java.
		/// </summary>
		static int n_ADecodeGetScanImageMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetScanImageMode ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetScanImageMode' and count(parameter)=0]"
		[Register ("aDecodeGetScanImageMode", "()I", "GetADecodeGetScanImageModeHandler")]
		public virtual int ADecodeGetScanImageMode ()
		{
			// Cached ID for aDecodeGetScanImageMode, signature ()I.
			if (id_aDecodeGetScanImageMode == IntPtr.Zero)
				id_aDecodeGetScanImageMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetScanImageMode", "()I");
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetScanImageMode);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetScanImageMode", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for aDecodeGetScanKeyStartUp.
		/// </summary>
		static Delegate GetADecodeGetScanKeyStartUpHandler ()
		{
			if (cb_aDecodeGetScanKeyStartUp == null)
				cb_aDecodeGetScanKeyStartUp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetScanKeyStartUp);
			return cb_aDecodeGetScanKeyStartUp;
		}

		/// <summary>
		/// Forwards to ADecodeGetScanKeyStartUp and returns its int to Java.
		/// </summary>
		static int n_ADecodeGetScanKeyStartUp (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetScanKeyStartUp ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetScanKeyStartUp' and count(parameter)=0]"
		[Register ("aDecodeGetScanKeyStartUp", "()I", "GetADecodeGetScanKeyStartUpHandler")]
		public virtual int ADecodeGetScanKeyStartUp ()
		{
			// Cached ID for aDecodeGetScanKeyStartUp, signature ()I.
			if (id_aDecodeGetScanKeyStartUp == IntPtr.Zero)
				id_aDecodeGetScanKeyStartUp = JNIEnv.GetMethodID (class_ref, "aDecodeGetScanKeyStartUp", "()I");
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetScanKeyStartUp);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetScanKeyStartUp", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for aDecodeGetSecurityLevel.
		/// </summary>
		static Delegate GetADecodeGetSecurityLevelHandler ()
		{
			if (cb_aDecodeGetSecurityLevel == null)
				cb_aDecodeGetSecurityLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSecurityLevel);
			return cb_aDecodeGetSecurityLevel;
		}

		/// <summary>
		/// Forwards to ADecodeGetSecurityLevel and returns its int to Java.
		/// </summary>
		static int n_ADecodeGetSecurityLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetSecurityLevel ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetSecurityLevel' and count(parameter)=0]"
		[Register ("aDecodeGetSecurityLevel", "()I", "GetADecodeGetSecurityLevelHandler")]
		public virtual int ADecodeGetSecurityLevel ()
		{
			// Cached ID for aDecodeGetSecurityLevel, signature ()I.
			if (id_aDecodeGetSecurityLevel == IntPtr.Zero)
				id_aDecodeGetSecurityLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGetSecurityLevel", "()I");
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetSecurityLevel);
			else
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetSecurityLevel", "()I"));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Connector for the string-returning aDecodeGetSerialNumber callback, cached after the
		/// first call.
		/// </summary>
		static Delegate GetADecodeGetSerialNumberHandler ()
		{
			if (cb_aDecodeGetSerialNumber == null)
				cb_aDecodeGetSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetSerialNumber);
			return cb_aDecodeGetSerialNumber;
		}

		/// <summary>
		/// Java reaches this to get the serial number string from a managed override.
		/// </summary>
		static IntPtr n_ADecodeGetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is converted into a new Java string, whose handle is returned.
			return JNIEnv.NewString (__this.ADecodeGetSerialNumber ());
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetSerialNumber' and count(parameter)=0]"
		[Register ("aDecodeGetSerialNumber", "()Ljava/lang/String;", "GetADecodeGetSerialNumberHandler")]
		public virtual string? ADecodeGetSerialNumber ()
		{
			// Cached ID for aDecodeGetSerialNumber, signature ()Ljava/lang/String;.
			if (id_aDecodeGetSerialNumber == IntPtr.Zero)
				id_aDecodeGetSerialNumber = JNIEnv.GetMethodID (class_ref, "aDecodeGetSerialNumber", "()Ljava/lang/String;");
			// GetString with TransferLocalRef both converts the returned string and releases its
			// local reference.
			if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeGetSerialNumber), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetSerialNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		#pragma warning disable 0169
		/// <summary>
		/// This connector caches a delegate over n_ADecodeGetStyle_Ldevice_common_StyleConfig_I in
		/// the same lazy way as the other connectors, but with a delegate shape that takes an
		/// object handle and an int and returns void.
		/// </summary>
		static Delegate GetADecodeGetStyle_Ldevice_common_StyleConfig_IHandler ()
		{
			// The cast must match the n_ method's parameters, or creating the delegate fails.
			if (cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I == null)
				cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ADecodeGetStyle_Ldevice_common_StyleConfig_I);
			return cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I;
		}
		#pragma warning restore 0169
	}
}
