/*
 * Lets managed code call a group of Java methods on the nested Proxy class of the Java
 * IScannerService stub, and lets Java call managed overrides of them. Each Java method has four
 * parts: a static delegate cache, a handler getter that the Register attribute names, a static n_
 * entry point that Java invokes, and a public virtual member that calls into Java through JNI. The
 * n_ entry point finds the managed Proxy for the Java handle and calls the virtual member. The
 * public member calls Java using a method ID that is looked up once and then cached. Ints pass
 * through unchanged, strings are converted between Java and managed form, int arrays are copied
 * both ways, and DecodeResult objects travel as Java references.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using Device.Common;


namespace Device.Common;

/// <java-name>device/common/IScannerService$Stub</java-name>
public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService {

	// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='IScannerService.Stub']"
	public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IScannerService {
		/// <summary>
		/// Holds the delegate handed to Java for aDecodeGetPEWEnable. It stays null until the
		/// handler getter first runs, and that same instance is returned afterwards, so the wrapper
		/// is built once and then shared.
		/// </summary>
		private   static   Delegate cb_aDecodeGetPEWEnable;
		/// <summary>
		/// The Register attribute on ADecodeGetPEWEnable names this getter as its third argument.
		/// It wraps n_ADecodeGetPEWEnable in a delegate whose shape matches that method: two
		/// pointers in, an int out.
		/// </summary>
		static Delegate GetADecodeGetPEWEnableHandler ()
		{
			// The check is not guarded by a lock. If two threads both find null, each builds an
			// equivalent wrapper and the last assignment is the one kept.
			if (cb_aDecodeGetPEWEnable == null)
				cb_aDecodeGetPEWEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPEWEnable);
			return cb_aDecodeGetPEWEnable;
		}

		/// <summary>
		/// Java reaches this when aDecodeGetPEWEnable is called on an object whose managed peer is
		/// a Proxy. jnienv is the JNI environment pointer and native__this is the Java object's
		/// handle.
		/// </summary>
		static int n_ADecodeGetPEWEnable (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the JNI reference with the caller, because Java
			// still holds it. The null-forgiving operator assumes a managed peer exists for this
			// handle.
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The call goes through the virtual member, so an override in a managed subclass
			// supplies the int that Java receives.
			return __this.ADecodeGetPEWEnable ();
		}
		
		/// <summary>
		/// Binds this member to the Java method aDecodeGetPEWEnable. The JNI signature "()I" means
		/// no arguments and an int result, and the handler getter above is named here.
		/// </summary>
		[Register ("aDecodeGetPEWEnable", "()I", "GetADecodeGetPEWEnableHandler")]
		public virtual unsafe int ADecodeGetPEWEnable ()
		{
			// The method ID is resolved against class_ref only on first use and then kept in
			// id_aDecodeGetPEWEnable. IntPtr.Zero marks that it has not been resolved yet.
			if (id_aDecodeGetPEWEnable == IntPtr.Zero)
				id_aDecodeGetPEWEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetPEWEnable", "()I");
			try {
				// If the runtime type is exactly ThresholdType, an ordinary virtual JNI call is
				// made. A managed subclass instead gets a nonvirtual call to ThresholdClass's own
				// implementation, because a virtual call would route back into the managed
				// override and recurse. That nonvirtual method ID is looked up on every call
				// rather than cached.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetPEWEnable);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPEWEnable", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetPSOCVersion, filled lazily by the getter below in the same
		/// way as the other cb_ fields.
		/// </summary>
		private   static   Delegate cb_aDecodeGetPSOCVersion;
		static Delegate GetADecodeGetPSOCVersionHandler ()
		{
			if (cb_aDecodeGetPSOCVersion == null)
				cb_aDecodeGetPSOCVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPSOCVersion);
			return cb_aDecodeGetPSOCVersion;
		}

		static IntPtr n_ADecodeGetPSOCVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString turns the managed result into a new Java string, and that reference is
			// what Java receives as the method's return value.
			return JNIEnv.NewString (__this.ADecodeGetPSOCVersion ());
		}
		
		/// <summary>
		/// The signature "()Ljava/lang/String;" declares a Java String result, so the managed
		/// member returns string? instead of an int.
		/// </summary>
		[Register ("aDecodeGetPSOCVersion", "()Ljava/lang/String;", "GetADecodeGetPSOCVersionHandler")]
		public virtual unsafe string? ADecodeGetPSOCVersion ()
		{
			if (id_aDecodeGetPSOCVersion == IntPtr.Zero)
				id_aDecodeGetPSOCVersion = JNIEnv.GetMethodID (class_ref, "aDecodeGetPSOCVersion", "()Ljava/lang/String;");
			try {
				// In both branches the returned local reference goes to GetString with
				// TransferLocalRef. GetString therefore takes ownership of that reference and
				// releases it once the characters have been read into a managed string.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeGetPSOCVersion), JniHandleOwnership.TransferLocalRef)!;
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPSOCVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetParameter. The _I suffix in these member names mirrors the
		/// single int parameter in the signature "(I)I".
		/// </summary>
		private   static   Delegate cb_aDecodeGetParameter_I;
		static Delegate GetADecodeGetParameter_IHandler ()
		{
			if (cb_aDecodeGetParameter_I == null)
				cb_aDecodeGetParameter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeGetParameter_I);
			return cb_aDecodeGetParameter_I;
		}

		/// <summary>
		/// p0 arrives from Java as a plain int and is passed on unchanged, because primitives need
		/// no conversion.
		/// </summary>
		static int n_ADecodeGetParameter_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetParameter (p0);
		}
		
		[Register ("aDecodeGetParameter", "(I)I", "GetADecodeGetParameter_IHandler")]
		public virtual unsafe int ADecodeGetParameter (int p0)
		{
			if (id_aDecodeGetParameter_I == IntPtr.Zero)
				id_aDecodeGetParameter_I = JNIEnv.GetMethodID (class_ref, "aDecodeGetParameter", "(I)I");
			try {
				// The argument is packed into a JValue array on the stack, which lasts only for
				// this call. For example, ADecodeGetParameter(5) stores 5 in __args[0], and Java
				// receives 5 as its int parameter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetParameter_I, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetParameter", "(I)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetParameterEx. Its two int-array parameters make its
		/// marshalling the most involved in this file.
		/// </summary>
		private   static   Delegate cb_aDecodeGetParameterEx_arrayIarrayI;
		static Delegate GetADecodeGetParameterEx_arrayIarrayIHandler ()
		{
			if (cb_aDecodeGetParameterEx_arrayIarrayI == null)
				cb_aDecodeGetParameterEx_arrayIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_ADecodeGetParameterEx_arrayIarrayI);
			return cb_aDecodeGetParameterEx_arrayIarrayI;
		}

		/// <summary>
		/// Entry point for Java calls with two int[] arguments; native_p0 and native_p1 are the
		/// Java array references.
		/// </summary>
		static int n_ADecodeGetParameterEx_arrayIarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray produces a managed int[] for each Java array. DoNotTransfer keeps the
			// caller's references intact, and a null reference yields null.
			int[]? p0 = (int[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			int[]? p1 = (int[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __ret = __this.ADecodeGetParameterEx (p0, p1);
			// After the managed call returns, any changes it made to the arrays are written back
			// into the Java arrays, so the Java caller sees them as output values. A null array is
			// skipped because there is nothing to write back.
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (p1, native_p1);
			}
			// The managed int result is returned only after both arrays have been synchronised.
			return __ret;
		}
		
		/// <summary>
		/// The signature "([I[I)I" means two int arrays in and an int result out; both arrays may
		/// be null on the managed side.
		/// </summary>
		[Register ("aDecodeGetParameterEx", "([I[I)I", "GetADecodeGetParameterEx_arrayIarrayIHandler")]
		public virtual unsafe int ADecodeGetParameterEx (int[]? p0, int[]? p1)
		{
			if (id_aDecodeGetParameterEx_arrayIarrayI == IntPtr.Zero)
				id_aDecodeGetParameterEx_arrayIarrayI = JNIEnv.GetMethodID (class_ref, "aDecodeGetParameterEx", "([I[I)I");
			// Java arrays are created from the managed arrays before the call, because JValue
			// arguments must carry native references.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_aDecodeGetParameterEx_arrayIarrayI, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetParameterEx", "([I[I)I"), __args);
				return __ret;
			} finally {
				// The finally block runs whether the Java call returns or throws. For example, if
				// the caller passes p0 = {3, 0} and the Java side stores 7 in element 1, the copy
				// here leaves p0 as {3, 7} when the call returns.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					// DeleteLocalRef frees the reference that NewArray created. Local references
					// are a limited per-frame resource, so they must not pile up across repeated
					// calls.
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// KeepAlive keeps both managed arrays reachable until the Java call and the
				// copy-back have finished.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetPhoneDisplayMode. It follows the same int-returning pattern
		/// as aDecodeGetPEWEnable.
		/// </summary>
		private   static   Delegate cb_aDecodeGetPhoneDisplayMode;
		static Delegate GetADecodeGetPhoneDisplayModeHandler ()
		{
			if (cb_aDecodeGetPhoneDisplayMode == null)
				cb_aDecodeGetPhoneDisplayMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPhoneDisplayMode);
			return cb_aDecodeGetPhoneDisplayMode;
		}

		static int n_ADecodeGetPhoneDisplayMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetPhoneDisplayMode ();
		}
		
		[Register ("aDecodeGetPhoneDisplayMode", "()I", "GetADecodeGetPhoneDisplayModeHandler")]
		public virtual unsafe int ADecodeGetPhoneDisplayMode ()
		{
			if (id_aDecodeGetPhoneDisplayMode == IntPtr.Zero)
				id_aDecodeGetPhoneDisplayMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetPhoneDisplayMode", "()I");
			try {
				// Same dispatch rule as ADecodeGetPEWEnable: a virtual call when the type is
				// exactly ThresholdType, and a nonvirtual base call for managed subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetPhoneDisplayMode);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPhoneDisplayMode", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetPostfix, one of the string-returning members, built like
		/// the others on first request.
		/// </summary>
		private   static   Delegate cb_aDecodeGetPostfix;
		static Delegate GetADecodeGetPostfixHandler ()
		{
			if (cb_aDecodeGetPostfix == null)
				cb_aDecodeGetPostfix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPostfix);
			return cb_aDecodeGetPostfix;
		}

		static IntPtr n_ADecodeGetPostfix (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A new Java string is created from the managed override's result, following the same
			// path as the aDecodeGetPSOCVersion handler.
			return JNIEnv.NewString (__this.ADecodeGetPostfix ());
		}
		
		[Register ("aDecodeGetPostfix", "()Ljava/lang/String;", "GetADecodeGetPostfixHandler")]
		public virtual unsafe string? ADecodeGetPostfix ()
		{
			if (id_aDecodeGetPostfix == IntPtr.Zero)
				id_aDecodeGetPostfix = JNIEnv.GetMethodID (class_ref, "aDecodeGetPostfix", "()Ljava/lang/String;");
			try {
				// TransferLocalRef lets GetString take ownership of the local reference returned
				// by Java and release it after the conversion.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeGetPostfix), JniHandleOwnership.TransferLocalRef)!;
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPostfix", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetPostfixEnable, which uses the int "()I" pattern.
		/// </summary>
		private   static   Delegate cb_aDecodeGetPostfixEnable;
		static Delegate GetADecodeGetPostfixEnableHandler ()
		{
			if (cb_aDecodeGetPostfixEnable == null)
				cb_aDecodeGetPostfixEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPostfixEnable);
			return cb_aDecodeGetPostfixEnable;
		}

		static int n_ADecodeGetPostfixEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetPostfixEnable ();
		}
		
		[Register ("aDecodeGetPostfixEnable", "()I", "GetADecodeGetPostfixEnableHandler")]
		public virtual unsafe int ADecodeGetPostfixEnable ()
		{
			if (id_aDecodeGetPostfixEnable == IntPtr.Zero)
				id_aDecodeGetPostfixEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetPostfixEnable", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetPostfixEnable);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPostfixEnable", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetPowerSaveMode, built on the first call to the getter below.
		/// </summary>
		private   static   Delegate cb_aDecodeGetPowerSaveMode;
		static Delegate GetADecodeGetPowerSaveModeHandler ()
		{
			if (cb_aDecodeGetPowerSaveMode == null)
				cb_aDecodeGetPowerSaveMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPowerSaveMode);
			return cb_aDecodeGetPowerSaveMode;
		}

		static int n_ADecodeGetPowerSaveMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetPowerSaveMode ();
		}
		
		[Register ("aDecodeGetPowerSaveMode", "()I", "GetADecodeGetPowerSaveModeHandler")]
		public virtual unsafe int ADecodeGetPowerSaveMode ()
		{
			if (id_aDecodeGetPowerSaveMode == IntPtr.Zero)
				id_aDecodeGetPowerSaveMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetPowerSaveMode", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetPowerSaveMode);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPowerSaveMode", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetPowerSaveTimeOut. Its int result passes between the two
		/// sides unchanged.
		/// </summary>
		private   static   Delegate cb_aDecodeGetPowerSaveTimeOut;
		static Delegate GetADecodeGetPowerSaveTimeOutHandler ()
		{
			if (cb_aDecodeGetPowerSaveTimeOut == null)
				cb_aDecodeGetPowerSaveTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPowerSaveTimeOut);
			return cb_aDecodeGetPowerSaveTimeOut;
		}

		static int n_ADecodeGetPowerSaveTimeOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetPowerSaveTimeOut ();
		}
		
		[Register ("aDecodeGetPowerSaveTimeOut", "()I", "GetADecodeGetPowerSaveTimeOutHandler")]
		public virtual unsafe int ADecodeGetPowerSaveTimeOut ()
		{
			if (id_aDecodeGetPowerSaveTimeOut == IntPtr.Zero)
				id_aDecodeGetPowerSaveTimeOut = JNIEnv.GetMethodID (class_ref, "aDecodeGetPowerSaveTimeOut", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetPowerSaveTimeOut);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPowerSaveTimeOut", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetPrefix, another string-returning member that is converted
		/// with NewString and GetString.
		/// </summary>
		private   static   Delegate cb_aDecodeGetPrefix;
		static Delegate GetADecodeGetPrefixHandler ()
		{
			if (cb_aDecodeGetPrefix == null)
				cb_aDecodeGetPrefix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPrefix);
			return cb_aDecodeGetPrefix;
		}

		static IntPtr n_ADecodeGetPrefix (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed string is converted to a Java string before it is returned, as in the
			// other string handlers.
			return JNIEnv.NewString (__this.ADecodeGetPrefix ());
		}
		
		[Register ("aDecodeGetPrefix", "()Ljava/lang/String;", "GetADecodeGetPrefixHandler")]
		public virtual unsafe string? ADecodeGetPrefix ()
		{
			if (id_aDecodeGetPrefix == IntPtr.Zero)
				id_aDecodeGetPrefix = JNIEnv.GetMethodID (class_ref, "aDecodeGetPrefix", "()Ljava/lang/String;");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeGetPrefix), JniHandleOwnership.TransferLocalRef)!;
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPrefix", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetPrefixEnable, which uses the int "()I" pattern.
		/// </summary>
		private   static   Delegate cb_aDecodeGetPrefixEnable;
		static Delegate GetADecodeGetPrefixEnableHandler ()
		{
			if (cb_aDecodeGetPrefixEnable == null)
				cb_aDecodeGetPrefixEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPrefixEnable);
			return cb_aDecodeGetPrefixEnable;
		}

		static int n_ADecodeGetPrefixEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetPrefixEnable ();
		}
		
		[Register ("aDecodeGetPrefixEnable", "()I", "GetADecodeGetPrefixEnableHandler")]
		public virtual unsafe int ADecodeGetPrefixEnable ()
		{
			if (id_aDecodeGetPrefixEnable == IntPtr.Zero)
				id_aDecodeGetPrefixEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetPrefixEnable", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetPrefixEnable);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetPrefixEnable", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetRedundancyLevel, filled lazily and then reused.
		/// </summary>
		private   static   Delegate cb_aDecodeGetRedundancyLevel;
		static Delegate GetADecodeGetRedundancyLevelHandler ()
		{
			if (cb_aDecodeGetRedundancyLevel == null)
				cb_aDecodeGetRedundancyLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetRedundancyLevel);
			return cb_aDecodeGetRedundancyLevel;
		}

		static int n_ADecodeGetRedundancyLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetRedundancyLevel ();
		}
		
		[Register ("aDecodeGetRedundancyLevel", "()I", "GetADecodeGetRedundancyLevelHandler")]
		public virtual unsafe int ADecodeGetRedundancyLevel ()
		{
			if (id_aDecodeGetRedundancyLevel == IntPtr.Zero)
				id_aDecodeGetRedundancyLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGetRedundancyLevel", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetRedundancyLevel);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetRedundancyLevel", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetResult, the only member in this file that returns void and
		/// takes an object argument.
		/// </summary>
		private   static   Delegate cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
		static Delegate GetADecodeGetResult_Ldevice_common_DecodeResult_Handler ()
		{
			if (cb_aDecodeGetResult_Ldevice_common_DecodeResult_ == null)
				cb_aDecodeGetResult_Ldevice_common_DecodeResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetResult_Ldevice_common_DecodeResult_);
			return cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
		}

		/// <summary>
		/// native_p0 is the Java DecodeResult reference. Nothing is returned to Java from this
		/// entry point.
		/// </summary>
		static void n_ADecodeGetResult_Ldevice_common_DecodeResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject finds or creates the managed DecodeResult wrapper for the Java reference.
			// DoNotTransfer leaves the reference owned by Java.
			global::Device.Common.DecodeResult p0 = global::Java.Lang.Object.GetObject<global::Device.Common.DecodeResult> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeGetResult (p0);
		}
		
		/// <summary>
		/// The signature "(Ldevice/common/DecodeResult;)V" means one DecodeResult object in and no
		/// result.
		/// </summary>
		[Register ("aDecodeGetResult", "(Ldevice/common/DecodeResult;)V", "GetADecodeGetResult_Ldevice_common_DecodeResult_Handler")]
		public virtual unsafe void ADecodeGetResult (global::Device.Common.DecodeResult? p0)
		{
			if (id_aDecodeGetResult_Ldevice_common_DecodeResult_ == IntPtr.Zero)
				id_aDecodeGetResult_Ldevice_common_DecodeResult_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetResult", "(Ldevice/common/DecodeResult;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The JValue built from p0 carries the Java handle of that DecodeResult, and that
				// handle is what the Java method receives.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeGetResult_Ldevice_common_DecodeResult_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetResult", "(Ldevice/common/DecodeResult;)V"), __args);
			} finally {
				// KeepAlive holds the managed DecodeResult until the Java call has finished with
				// its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetResultAimIdEnable, which uses the int "()I" pattern.
		/// </summary>
		private   static   Delegate cb_aDecodeGetResultAimIdEnable;
		static Delegate GetADecodeGetResultAimIdEnableHandler ()
		{
			if (cb_aDecodeGetResultAimIdEnable == null)
				cb_aDecodeGetResultAimIdEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultAimIdEnable);
			return cb_aDecodeGetResultAimIdEnable;
		}

		static int n_ADecodeGetResultAimIdEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetResultAimIdEnable ();
		}
		
		[Register ("aDecodeGetResultAimIdEnable", "()I", "GetADecodeGetResultAimIdEnableHandler")]
		public virtual unsafe int ADecodeGetResultAimIdEnable ()
		{
			if (id_aDecodeGetResultAimIdEnable == IntPtr.Zero)
				id_aDecodeGetResultAimIdEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetResultAimIdEnable", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetResultAimIdEnable);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetResultAimIdEnable", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetResultSymIdEnable, built lazily like its neighbours.
		/// </summary>
		private   static   Delegate cb_aDecodeGetResultSymIdEnable;
		static Delegate GetADecodeGetResultSymIdEnableHandler ()
		{
			if (cb_aDecodeGetResultSymIdEnable == null)
				cb_aDecodeGetResultSymIdEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultSymIdEnable);
			return cb_aDecodeGetResultSymIdEnable;
		}

		static int n_ADecodeGetResultSymIdEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetResultSymIdEnable ();
		}
		
		[Register ("aDecodeGetResultSymIdEnable", "()I", "GetADecodeGetResultSymIdEnableHandler")]
		public virtual unsafe int ADecodeGetResultSymIdEnable ()
		{
			if (id_aDecodeGetResultSymIdEnable == IntPtr.Zero)
				id_aDecodeGetResultSymIdEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetResultSymIdEnable", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetResultSymIdEnable);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetResultSymIdEnable", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetResultType; its int result passes between the two sides
		/// unchanged.
		/// </summary>
		private   static   Delegate cb_aDecodeGetResultType;
		static Delegate GetADecodeGetResultTypeHandler ()
		{
			if (cb_aDecodeGetResultType == null)
				cb_aDecodeGetResultType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultType);
			return cb_aDecodeGetResultType;
		}

		static int n_ADecodeGetResultType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetResultType ();
		}
		
		[Register ("aDecodeGetResultType", "()I", "GetADecodeGetResultTypeHandler")]
		public virtual unsafe int ADecodeGetResultType ()
		{
			if (id_aDecodeGetResultType == IntPtr.Zero)
				id_aDecodeGetResultType = JNIEnv.GetMethodID (class_ref, "aDecodeGetResultType", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetResultType);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetResultType", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetSameReadDataValidation, which uses the int "()I" pattern.
		/// </summary>
		private   static   Delegate cb_aDecodeGetSameReadDataValidation;
		static Delegate GetADecodeGetSameReadDataValidationHandler ()
		{
			if (cb_aDecodeGetSameReadDataValidation == null)
				cb_aDecodeGetSameReadDataValidation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSameReadDataValidation);
			return cb_aDecodeGetSameReadDataValidation;
		}

		static int n_ADecodeGetSameReadDataValidation (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetSameReadDataValidation ();
		}
		
		[Register ("aDecodeGetSameReadDataValidation", "()I", "GetADecodeGetSameReadDataValidationHandler")]
		public virtual unsafe int ADecodeGetSameReadDataValidation ()
		{
			if (id_aDecodeGetSameReadDataValidation == IntPtr.Zero)
				id_aDecodeGetSameReadDataValidation = JNIEnv.GetMethodID (class_ref, "aDecodeGetSameReadDataValidation", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_aDecodeGetSameReadDataValidation);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeGetSameReadDataValidation", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for aDecodeGetScanAngle, created on the first call to the getter below
		/// and reused afterwards.
		/// </summary>
		private   static   Delegate cb_aDecodeGetScanAngle;
		static Delegate GetADecodeGetScanAngleHandler ()
		{
			if (cb_aDecodeGetScanAngle == null)
				cb_aDecodeGetScanAngle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetScanAngle);
			return cb_aDecodeGetScanAngle;
		}

		/// <summary>
		/// Java-to-managed entry point for aDecodeGetScanAngle. It resolves the Proxy peer from
		/// native__this without taking ownership of the handle.
		/// </summary>
		static int n_ADecodeGetScanAngle (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The call goes through the virtual member, so a managed override supplies the int
			// that Java receives.
			return __this.ADecodeGetScanAngle ();
		}
	}
}
