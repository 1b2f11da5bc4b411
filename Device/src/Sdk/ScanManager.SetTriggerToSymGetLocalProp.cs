/*
 * Lets C# code call a set of ScanManager methods on a Java object through JNI, and lets Java call
 * back into C# overrides of those methods. Each operation has three parts. A public virtual method
 * looks up the Java method ID once, packs its int arguments into a stack array and calls the Java
 * method. A static n_ callback turns the incoming Java handle back into the managed ScanManager
 * and calls that virtual method. A static Get…Handler builds and caches the callback delegate, and
 * the Register attribute names it. Method IDs and delegates sit in static fields that all
 * instances share.
 */
using System;
using Android.Runtime;
namespace Device.Sdk {
	public partial class ScanManager : global::Java.Lang.Object {

		/// <summary>
		/// Returns the delegate the runtime binds as the native body of the Java method, so Java
		/// calls reach a C# override. It is built on the first call and cached in
		/// cb_aDecodeSetTriggerEnable_I. Every later call returns that same instance.
		/// JNINativeWrapper.CreateDelegate wraps the callback so that a managed exception does not
		/// cross the JNI boundary unhandled.
		/// </summary>
		static Delegate GetADecodeSetTriggerEnable_IHandler ()
		{
			if (cb_aDecodeSetTriggerEnable_I == null)
				cb_aDecodeSetTriggerEnable_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_ADecodeSetTriggerEnable_I));
			return cb_aDecodeSetTriggerEnable_I;
		}

		/// <summary>
		/// Java calls this with the JNI environment, the handle of the Java object and the int
		/// argument. DoNotTransfer leaves ownership of that handle with the caller, so fetching the
		/// managed peer does not release it. The trailing ! only silences the nullable warning and
		/// does no check.
		/// </summary>
		static void n_ADecodeSetTriggerEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerEnable (p0);
		}

		/// <summary>
		/// The Register attribute gives the Java method name, its JNI signature and the handler
		/// name. "(I)V" means one int argument and a void return. All three strings must match the
		/// Java method and the Get…Handler method above, character for character.
		/// </summary>
		[global::Android.Runtime.Register ("aDecodeSetTriggerEnable", "(I)V", "GetADecodeSetTriggerEnable_IHandler")]
		public virtual unsafe void ADecodeSetTriggerEnable (int p0)
		{
			// IntPtr.Zero marks an ID that has not been looked up yet. The lookup against
			// class_ref runs once, and later calls reuse the stored ID.
			if (id_aDecodeSetTriggerEnable_I == IntPtr.Zero)
				id_aDecodeSetTriggerEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerEnable", "(I)V");
			// One JValue is allocated for each Java parameter. The stack memory goes away when the
			// method returns, so nothing needs pinning or freeing. Using the pointer is why the
			// method is marked unsafe.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// An exact type match means this object is a plain ScanManager, so an ordinary virtual
			// JNI call is enough. For a managed subclass, a virtual call would go to the
			// subclass's Java peer and come back into the C# override. If that override called
			// base, it would recurse. The non-virtual call runs ThresholdClass's own Java code
			// instead. That branch looks up the method ID on every call rather than using the
			// cached one.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetTriggerEnable_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetTriggerEnable", "(I)V"), __args);
		}

		/// <summary>
		/// Same caching pattern as the trigger-enable handler, with its own static field, so each
		/// Java method keeps a separate delegate.
		/// </summary>
		static Delegate GetADecodeSetTriggerInterval_IHandler ()
		{
			if (cb_aDecodeSetTriggerInterval_I == null)
				cb_aDecodeSetTriggerInterval_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_ADecodeSetTriggerInterval_I));
			return cb_aDecodeSetTriggerInterval_I;
		}

		/// <summary>
		/// Passes p0 through unchanged, so any range or unit meaning of the interval is decided on
		/// the Java side.
		/// </summary>
		static void n_ADecodeSetTriggerInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerInterval (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetTriggerInterval", "(I)V", "GetADecodeSetTriggerInterval_IHandler")]
		public virtual unsafe void ADecodeSetTriggerInterval (int p0)
		{
			// Cached separately from the other IDs, because a JNI method ID belongs to one name
			// and signature pair.
			if (id_aDecodeSetTriggerInterval_I == IntPtr.Zero)
				id_aDecodeSetTriggerInterval_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerInterval", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int becomes a JValue with no conversion or check. Negative and zero values reach
			// Java as they are.
			__args [0] = new JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetTriggerInterval_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetTriggerInterval", "(I)V"), __args);
		}

		/// <summary>
		/// Builds the trigger-mode callback once, using the same PPI_V delegate shape: environment,
		/// object, one int, and no return value.
		/// </summary>
		static Delegate GetADecodeSetTriggerMode_IHandler ()
		{
			if (cb_aDecodeSetTriggerMode_I == null)
				cb_aDecodeSetTriggerMode_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_ADecodeSetTriggerMode_I));
			return cb_aDecodeSetTriggerMode_I;
		}

		static void n_ADecodeSetTriggerMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual method, so a C# subclass override runs when Java calls this
			// method.
			__this.ADecodeSetTriggerMode (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetTriggerMode", "(I)V", "GetADecodeSetTriggerMode_IHandler")]
		public virtual unsafe void ADecodeSetTriggerMode (int p0)
		{
			if (id_aDecodeSetTriggerMode_I == IntPtr.Zero)
				id_aDecodeSetTriggerMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerMode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same dispatch split as the other setters: virtual for an exact ScanManager,
			// non-virtual to ThresholdClass for subclasses.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetTriggerMode_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetTriggerMode", "(I)V"), __args);
		}

		/// <summary>
		/// Handler for the trigger-on callback. The first call builds the delegate and later calls
		/// reuse it.
		/// </summary>
		static Delegate GetADecodeSetTriggerOn_IHandler ()
		{
			if (cb_aDecodeSetTriggerOn_I == null)
				cb_aDecodeSetTriggerOn_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_ADecodeSetTriggerOn_I));
			return cb_aDecodeSetTriggerOn_I;
		}

		static void n_ADecodeSetTriggerOn_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerOn (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetTriggerOn", "(I)V", "GetADecodeSetTriggerOn_IHandler")]
		public virtual unsafe void ADecodeSetTriggerOn (int p0)
		{
			// Resolved lazily against class_ref on the first call through this wrapper.
			if (id_aDecodeSetTriggerOn_I == IntPtr.Zero)
				id_aDecodeSetTriggerOn_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerOn", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetTriggerOn_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetTriggerOn", "(I)V"), __args);
		}

		/// <summary>
		/// Handler for the timeout callback, with the same lazy, cached construction.
		/// </summary>
		static Delegate GetADecodeSetTriggerTimeout_IHandler ()
		{
			if (cb_aDecodeSetTriggerTimeout_I == null)
				cb_aDecodeSetTriggerTimeout_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_ADecodeSetTriggerTimeout_I));
			return cb_aDecodeSetTriggerTimeout_I;
		}

		static void n_ADecodeSetTriggerTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerTimeout (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetTriggerTimeout", "(I)V", "GetADecodeSetTriggerTimeout_IHandler")]
		public virtual unsafe void ADecodeSetTriggerTimeout (int p0)
		{
			if (id_aDecodeSetTriggerTimeout_I == IntPtr.Zero)
				id_aDecodeSetTriggerTimeout_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerTimeout", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// Whatever int the caller passes for the timeout is handed to Java as is. This wrapper
			// sets no default and no limits.
			__args [0] = new JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetTriggerTimeout_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetTriggerTimeout", "(I)V"), __args);
		}

		/// <summary>
		/// Handler for the vibrator-enable callback. It is cached in its own static field so
		/// repeated registrations reuse one delegate.
		/// </summary>
		static Delegate GetADecodeSetVibratorEnable_IHandler ()
		{
			if (cb_aDecodeSetVibratorEnable_I == null)
				cb_aDecodeSetVibratorEnable_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_ADecodeSetVibratorEnable_I));
			return cb_aDecodeSetVibratorEnable_I;
		}

		static void n_ADecodeSetVibratorEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetVibratorEnable (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetVibratorEnable", "(I)V", "GetADecodeSetVibratorEnable_IHandler")]
		public virtual unsafe void ADecodeSetVibratorEnable (int p0)
		{
			if (id_aDecodeSetVibratorEnable_I == IntPtr.Zero)
				id_aDecodeSetVibratorEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetVibratorEnable", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The exact-type test uses GetType rather than is, so any subclass, even one with no
			// overrides, takes the non-virtual path.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetVibratorEnable_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetVibratorEnable", "(I)V"), __args);
		}

		/// <summary>
		/// Handler for the vibrator fail-interval callback, following the same one-int, void-return
		/// delegate shape.
		/// </summary>
		static Delegate GetADecodeSetVibratorFailInterval_IHandler ()
		{
			if (cb_aDecodeSetVibratorFailInterval_I == null)
				cb_aDecodeSetVibratorFailInterval_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_ADecodeSetVibratorFailInterval_I));
			return cb_aDecodeSetVibratorFailInterval_I;
		}

		static void n_ADecodeSetVibratorFailInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetVibratorFailInterval (p0);
		}

		/// <summary>
		/// The signature string must match the Java declaration exactly. A different name or
		/// signature would make the GetMethodID lookup fail instead of binding.
		/// </summary>
		[global::Android.Runtime.Register ("aDecodeSetVibratorFailInterval", "(I)V", "GetADecodeSetVibratorFailInterval_IHandler")]
		public virtual unsafe void ADecodeSetVibratorFailInterval (int p0)
		{
			if (id_aDecodeSetVibratorFailInterval_I == IntPtr.Zero)
				id_aDecodeSetVibratorFailInterval_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetVibratorFailInterval", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetVibratorFailInterval_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetVibratorFailInterval", "(I)V"), __args);
		}

		/// <summary>
		/// Handler for the vibrator success-interval callback, built once and then reused.
		/// </summary>
		static Delegate GetADecodeSetVibratorSuccessInterval_IHandler ()
		{
			if (cb_aDecodeSetVibratorSuccessInterval_I == null)
				cb_aDecodeSetVibratorSuccessInterval_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_ADecodeSetVibratorSuccessInterval_I));
			return cb_aDecodeSetVibratorSuccessInterval_I;
		}

		static void n_ADecodeSetVibratorSuccessInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetVibratorSuccessInterval (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSetVibratorSuccessInterval", "(I)V", "GetADecodeSetVibratorSuccessInterval_IHandler")]
		public virtual unsafe void ADecodeSetVibratorSuccessInterval (int p0)
		{
			if (id_aDecodeSetVibratorSuccessInterval_I == IntPtr.Zero)
				id_aDecodeSetVibratorSuccessInterval_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetVibratorSuccessInterval", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Each setter repeats this dispatch split independently. Changing how one of them
			// calls Java leaves the others unchanged.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetVibratorSuccessInterval_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetVibratorSuccessInterval", "(I)V"), __args);
		}

		/// <summary>
		/// This handler uses the PP_V delegate shape, which takes only the environment and object
		/// pointers, because the Java method has no parameters.
		/// </summary>
		static Delegate GetADecodeStartLaserCalibrationHandler ()
		{
			if (cb_aDecodeStartLaserCalibration == null)
				cb_aDecodeStartLaserCalibration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ADecodeStartLaserCalibration));
			return cb_aDecodeStartLaserCalibration;
		}

		/// <summary>
		/// No argument to forward. The callback only maps the Java handle back to the managed
		/// object and calls the virtual method.
		/// </summary>
		static void n_ADecodeStartLaserCalibration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeStartLaserCalibration ();
		}

		/// <summary>
		/// "()V" means no arguments and a void return. With no JValue array to allocate, the method
		/// needs no unsafe modifier and calls the JNIEnv overloads that take no argument pointer.
		/// </summary>
		[global::Android.Runtime.Register ("aDecodeStartLaserCalibration", "()V", "GetADecodeStartLaserCalibrationHandler")]
		public virtual void ADecodeStartLaserCalibration ()
		{
			if (id_aDecodeStartLaserCalibration == IntPtr.Zero)
				id_aDecodeStartLaserCalibration = JNIEnv.GetMethodID (class_ref, "aDecodeStartLaserCalibration", "()V");
			// Same dispatch rule as the setters, using the argument-less call variants.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeStartLaserCalibration);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeStartLaserCalibration", "()V"));
		}

		/// <summary>
		/// Handler for the power-switch callback, using the one-int, void-return delegate shape.
		/// </summary>
		static Delegate GetADecodeSwitchPower_IHandler ()
		{
			if (cb_aDecodeSwitchPower_I == null)
				cb_aDecodeSwitchPower_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_ADecodeSwitchPower_I));
			return cb_aDecodeSwitchPower_I;
		}

		static void n_ADecodeSwitchPower_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSwitchPower (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSwitchPower", "(I)V", "GetADecodeSwitchPower_IHandler")]
		public virtual unsafe void ADecodeSwitchPower (int p0)
		{
			if (id_aDecodeSwitchPower_I == IntPtr.Zero)
				id_aDecodeSwitchPower_I = JNIEnv.GetMethodID (class_ref, "aDecodeSwitchPower", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int is passed to Java unchanged. What its values mean is decided only by the
			// Java method.
			__args [0] = new JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_aDecodeSwitchPower_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSwitchPower", "(I)V"), __args);
		}

		/// <summary>
		/// The PPI_I delegate shape takes one int and returns an int, matching the "(I)I" getters
		/// that follow.
		/// </summary>
		static Delegate GetADecodeSymGetDefaultMax_IHandler ()
		{
			if (cb_aDecodeSymGetDefaultMax_I == null)
				cb_aDecodeSymGetDefaultMax_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_ADecodeSymGetDefaultMax_I));
			return cb_aDecodeSymGetDefaultMax_I;
		}

		/// <summary>
		/// The managed return value goes straight back to Java as the JNI int result.
		/// </summary>
		static int n_ADecodeSymGetDefaultMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetDefaultMax (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSymGetDefaultMax", "(I)I", "GetADecodeSymGetDefaultMax_IHandler")]
		public virtual unsafe int ADecodeSymGetDefaultMax (int p0)
		{
			if (id_aDecodeSymGetDefaultMax_I == IntPtr.Zero)
				id_aDecodeSymGetDefaultMax_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetDefaultMax", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// __ret is set on both branches. CallIntMethod and CallNonvirtualIntMethod return the
			// Java int without conversion.
			int __ret;
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_aDecodeSymGetDefaultMax_I, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetDefaultMax", "(I)I"), __args);
			// Returned unchanged, so any error or sentinel value produced by the Java method
			// reaches the caller as a plain int.
			return __ret;
		}

		/// <summary>
		/// Handler for the default-minimum getter. It has the same delegate shape as the
		/// default-maximum handler but its own cached delegate.
		/// </summary>
		static Delegate GetADecodeSymGetDefaultMin_IHandler ()
		{
			if (cb_aDecodeSymGetDefaultMin_I == null)
				cb_aDecodeSymGetDefaultMin_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_ADecodeSymGetDefaultMin_I));
			return cb_aDecodeSymGetDefaultMin_I;
		}

		static int n_ADecodeSymGetDefaultMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetDefaultMin (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSymGetDefaultMin", "(I)I", "GetADecodeSymGetDefaultMin_IHandler")]
		public virtual unsafe int ADecodeSymGetDefaultMin (int p0)
		{
			if (id_aDecodeSymGetDefaultMin_I == IntPtr.Zero)
				id_aDecodeSymGetDefaultMin_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetDefaultMin", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			int __ret;
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_aDecodeSymGetDefaultMin_I, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetDefaultMin", "(I)I"), __args);
			return __ret;
		}

		/// <summary>
		/// Handler for the enable-state getter. It takes one int and returns an int, and the
		/// delegate is cached after the first build.
		/// </summary>
		static Delegate GetADecodeSymGetEnable_IHandler ()
		{
			if (cb_aDecodeSymGetEnable_I == null)
				cb_aDecodeSymGetEnable_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_ADecodeSymGetEnable_I));
			return cb_aDecodeSymGetEnable_I;
		}

		static int n_ADecodeSymGetEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetEnable (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSymGetEnable", "(I)I", "GetADecodeSymGetEnable_IHandler")]
		public virtual unsafe int ADecodeSymGetEnable (int p0)
		{
			if (id_aDecodeSymGetEnable_I == IntPtr.Zero)
				id_aDecodeSymGetEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetEnable", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			int __ret;
			// The result comes from whichever path runs: the virtual Java method, or
			// ThresholdClass's own implementation for subclasses.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_aDecodeSymGetEnable_I, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetEnable", "(I)I"), __args);
			return __ret;
		}

		/// <summary>
		/// The PPII_I delegate shape takes two ints and returns an int, matching "(II)I".
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropChain_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropChain_II == null)
				cb_aDecodeSymGetLocalPropChain_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_I (n_ADecodeSymGetLocalPropChain_II));
			return cb_aDecodeSymGetLocalPropChain_II;
		}

		/// <summary>
		/// Both ints are forwarded in the same order Java passed them.
		/// </summary>
		static int n_ADecodeSymGetLocalPropChain_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetLocalPropChain (p0, p1);
		}

		[global::Android.Runtime.Register ("aDecodeSymGetLocalPropChain", "(II)I", "GetADecodeSymGetLocalPropChain_IIHandler")]
		public virtual unsafe int ADecodeSymGetLocalPropChain (int p0, int p1)
		{
			if (id_aDecodeSymGetLocalPropChain_II == IntPtr.Zero)
				id_aDecodeSymGetLocalPropChain_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetLocalPropChain", "(II)I");
			// Two slots for two parameters. Their order must follow the "(II)I" signature, with p0
			// in the first slot and p1 in the second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			int __ret;
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_aDecodeSymGetLocalPropChain_II, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetLocalPropChain", "(II)I"), __args);
			return __ret;
		}

		/// <summary>
		/// Handler for the local-property count getter. It takes one int, returns an int, and is
		/// cached after first use.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropCount_IHandler ()
		{
			if (cb_aDecodeSymGetLocalPropCount_I == null)
				cb_aDecodeSymGetLocalPropCount_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_ADecodeSymGetLocalPropCount_I));
			return cb_aDecodeSymGetLocalPropCount_I;
		}

		static int n_ADecodeSymGetLocalPropCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetLocalPropCount (p0);
		}

		[global::Android.Runtime.Register ("aDecodeSymGetLocalPropCount", "(I)I", "GetADecodeSymGetLocalPropCount_IHandler")]
		public virtual unsafe int ADecodeSymGetLocalPropCount (int p0)
		{
			if (id_aDecodeSymGetLocalPropCount_I == IntPtr.Zero)
				id_aDecodeSymGetLocalPropCount_I = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetLocalPropCount", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			int __ret;
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_aDecodeSymGetLocalPropCount_I, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetLocalPropCount", "(I)I"), __args);
			return __ret;
		}

		/// <summary>
		/// Handler for the local-property enable getter, using the two-int delegate shape.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropEnable_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropEnable_II == null)
				cb_aDecodeSymGetLocalPropEnable_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_I (n_ADecodeSymGetLocalPropEnable_II));
			return cb_aDecodeSymGetLocalPropEnable_II;
		}

		static int n_ADecodeSymGetLocalPropEnable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetLocalPropEnable (p0, p1);
		}

		[global::Android.Runtime.Register ("aDecodeSymGetLocalPropEnable", "(II)I", "GetADecodeSymGetLocalPropEnable_IIHandler")]
		public virtual unsafe int ADecodeSymGetLocalPropEnable (int p0, int p1)
		{
			if (id_aDecodeSymGetLocalPropEnable_II == IntPtr.Zero)
				id_aDecodeSymGetLocalPropEnable_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetLocalPropEnable", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			// Swapping these two assignments would pass the arguments to Java in the wrong order
			// without any error.
			__args [1] = new JValue (p1);
			int __ret;
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_aDecodeSymGetLocalPropEnable_II, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetLocalPropEnable", "(II)I"), __args);
			return __ret;
		}

		/// <summary>
		/// The PPII_L delegate shape takes two ints and returns an object handle, here a Java
		/// string.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropName_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropName_II == null)
				cb_aDecodeSymGetLocalPropName_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_L (n_ADecodeSymGetLocalPropName_II));
			return cb_aDecodeSymGetLocalPropName_II;
		}

		/// <summary>
		/// JNIEnv.NewString copies the managed result into a new Java string, and Java receives
		/// that handle.
		/// </summary>
		static IntPtr n_ADecodeSymGetLocalPropName_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ADecodeSymGetLocalPropName (p0, p1));
		}

		/// <summary>
		/// The signature returns java.lang.String, so the wrapper returns string? and may give back
		/// null.
		/// </summary>
		[global::Android.Runtime.Register ("aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;", "GetADecodeSymGetLocalPropName_IIHandler")]
		public virtual unsafe string? ADecodeSymGetLocalPropName (int p0, int p1)
		{
			if (id_aDecodeSymGetLocalPropName_II == IntPtr.Zero)
				id_aDecodeSymGetLocalPropName_II = JNIEnv.GetMethodID (class_ref, "aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			string? __ret;
			// TransferLocalRef hands the local reference returned by the call to GetString, which
			// releases it after copying the text. Without this, repeated calls would build up
			// local references.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeSymGetLocalPropName_II, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Handler for the maximum getter, using the one-int, int-return delegate shape and cached
		/// after the first build.
		/// </summary>
		static Delegate GetADecodeSymGetMax_IHandler ()
		{
			if (cb_aDecodeSymGetMax_I == null)
				cb_aDecodeSymGetMax_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_ADecodeSymGetMax_I));
			return cb_aDecodeSymGetMax_I;
		}

		/// <summary>
		/// Java calls this to run ScanManager.ADecodeSymGetMax, or a C# override of it, and gets
		/// the int it returns.
		/// </summary>
		static int n_ADecodeSymGetMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetMax (p0);
		}
	}
}
