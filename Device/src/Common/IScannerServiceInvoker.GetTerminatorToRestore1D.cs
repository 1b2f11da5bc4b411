/*
 * Lets managed code call methods on a Java scanner service object through JNI, and lets Java call
 * back into a managed IScannerService implementation. Most operations come as three members. A
 * static Get…Handler lazily builds and caches a delegate around the matching n_ method. That n_
 * method turns the native this pointer back into the managed object and forwards the call. A
 * public method looks up the Java method ID once, caches it in its id_ field and invokes it on
 * Handle. The cb_ and id_ fields, class_ref and Handle are shared by all these members of the
 * partial class.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Device.Common {
	internal partial class IScannerServiceInvoker : global::Java.Lang.Object, global::Device.Common.IScannerService {

#pragma warning disable 0169
		/// <summary>
		/// Returns the callback delegate that the Java runtime can invoke natively.
		/// JNINativeWrapper.CreateDelegate wraps n_ADecodeGetTerminator, and the result is stored
		/// in cb_aDecodeGetTerminator.
		/// </summary>
		static Delegate GetADecodeGetTerminatorHandler ()
		{
			// A null field means no delegate exists yet. After the first call, every later call
			// returns the same stored delegate instead of building a new one.
			if (cb_aDecodeGetTerminator == null)
				cb_aDecodeGetTerminator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTerminator);
			return cb_aDecodeGetTerminator;
		}

		/// <summary>
		/// Runs when Java calls aDecodeGetTerminator on a managed implementation. The int from the
		/// managed method goes back to Java unchanged.
		/// </summary>
		static int n_ADecodeGetTerminator (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the JNI reference owned by the caller, so this wrapper does not
			// release it. The trailing ! only silences nullable analysis and adds no runtime
			// check.
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetTerminator ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes Java aDecodeGetTerminator on the object behind Handle and returns its int as is,
		/// with no range check here.
		/// </summary>
		public int ADecodeGetTerminator ()
		{
			if (id_aDecodeGetTerminator == IntPtr.Zero)
				id_aDecodeGetTerminator = JNIEnv.GetMethodID (class_ref, "aDecodeGetTerminator", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetTerminator);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same caching rule as the other handlers, with its own field, so each operation keeps a
		/// separate delegate.
		/// </summary>
		static Delegate GetADecodeGetTriggerEnableHandler ()
		{
			if (cb_aDecodeGetTriggerEnable == null)
				cb_aDecodeGetTriggerEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerEnable);
			return cb_aDecodeGetTriggerEnable;
		}

		/// <summary>
		/// Forwards Java's call to the managed ADecodeGetTriggerEnable and hands its int straight
		/// back.
		/// </summary>
		static int n_ADecodeGetTriggerEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetTriggerEnable ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int from Java aDecodeGetTriggerEnable exactly as received. This layer does
		/// not turn it into a bool.
		/// </summary>
		public int ADecodeGetTriggerEnable ()
		{
			// Each method has its own static ID field, so looking up one method never fills in
			// another's ID.
			if (id_aDecodeGetTriggerEnable == IntPtr.Zero)
				id_aDecodeGetTriggerEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetTriggerEnable", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetTriggerEnable);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_ADecodeGetTriggerInterval on first request and reuses it
		/// afterwards.
		/// </summary>
		static Delegate GetADecodeGetTriggerIntervalHandler ()
		{
			if (cb_aDecodeGetTriggerInterval == null)
				cb_aDecodeGetTriggerInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerInterval);
			return cb_aDecodeGetTriggerInterval;
		}

		/// <summary>
		/// Resolves the managed object without taking ownership of native__this, then forwards the
		/// call.
		/// </summary>
		static int n_ADecodeGetTriggerInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetTriggerInterval ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the interval as a raw int from Java. Its unit and valid range are not checked
		/// here.
		/// </summary>
		public int ADecodeGetTriggerInterval ()
		{
			if (id_aDecodeGetTriggerInterval == IntPtr.Zero)
				id_aDecodeGetTriggerInterval = JNIEnv.GetMethodID (class_ref, "aDecodeGetTriggerInterval", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetTriggerInterval);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the trigger-mode callback, cached in cb_aDecodeGetTriggerMode.
		/// </summary>
		static Delegate GetADecodeGetTriggerModeHandler ()
		{
			if (cb_aDecodeGetTriggerMode == null)
				cb_aDecodeGetTriggerMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerMode);
			return cb_aDecodeGetTriggerMode;
		}

		/// <summary>
		/// Passes the managed implementation's int result back to Java unmodified.
		/// </summary>
		static int n_ADecodeGetTriggerMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetTriggerMode ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns Java's trigger-mode int as is. No mapping to an enum happens in this method.
		/// </summary>
		public int ADecodeGetTriggerMode ()
		{
			if (id_aDecodeGetTriggerMode == IntPtr.Zero)
				id_aDecodeGetTriggerMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetTriggerMode", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetTriggerMode);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate wrapping n_ADecodeGetTriggerTimeout the first time it is asked for.
		/// </summary>
		static Delegate GetADecodeGetTriggerTimeoutHandler ()
		{
			if (cb_aDecodeGetTriggerTimeout == null)
				cb_aDecodeGetTriggerTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerTimeout);
			return cb_aDecodeGetTriggerTimeout;
		}

		/// <summary>
		/// Forwards the call and returns the managed int to the Java caller.
		/// </summary>
		static int n_ADecodeGetTriggerTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetTriggerTimeout ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the raw timeout int from Java. Zero or negative values pass through untouched.
		/// </summary>
		public int ADecodeGetTriggerTimeout ()
		{
			if (id_aDecodeGetTriggerTimeout == IntPtr.Zero)
				id_aDecodeGetTriggerTimeout = JNIEnv.GetMethodID (class_ref, "aDecodeGetTriggerTimeout", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetTriggerTimeout);
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and keeps the delegate for the vibrator-enable callback.
		/// </summary>
		static Delegate GetADecodeGetVibratorEnableHandler ()
		{
			if (cb_aDecodeGetVibratorEnable == null)
				cb_aDecodeGetVibratorEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorEnable);
			return cb_aDecodeGetVibratorEnable;
		}

		/// <summary>
		/// Bridges Java's call into the managed ADecodeGetVibratorEnable.
		/// </summary>
		static int n_ADecodeGetVibratorEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetVibratorEnable ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The int from Java aDecodeGetVibratorEnable is returned unchanged to the caller.
		/// </summary>
		public int ADecodeGetVibratorEnable ()
		{
			if (id_aDecodeGetVibratorEnable == IntPtr.Zero)
				id_aDecodeGetVibratorEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetVibratorEnable", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetVibratorEnable);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the vibrator fail-interval callback, created once and then reused.
		/// </summary>
		static Delegate GetADecodeGetVibratorFailIntervalHandler ()
		{
			if (cb_aDecodeGetVibratorFailInterval == null)
				cb_aDecodeGetVibratorFailInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorFailInterval);
			return cb_aDecodeGetVibratorFailInterval;
		}

		/// <summary>
		/// Looks up the managed object for native__this and forwards the call.
		/// </summary>
		static int n_ADecodeGetVibratorFailInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetVibratorFailInterval ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns Java's fail-interval value as a plain int with no conversion.
		/// </summary>
		public int ADecodeGetVibratorFailInterval ()
		{
			if (id_aDecodeGetVibratorFailInterval == IntPtr.Zero)
				id_aDecodeGetVibratorFailInterval = JNIEnv.GetMethodID (class_ref, "aDecodeGetVibratorFailInterval", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetVibratorFailInterval);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_ADecodeGetVibratorSuccessInterval in its own cb_ field.
		/// </summary>
		static Delegate GetADecodeGetVibratorSuccessIntervalHandler ()
		{
			if (cb_aDecodeGetVibratorSuccessInterval == null)
				cb_aDecodeGetVibratorSuccessInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorSuccessInterval);
			return cb_aDecodeGetVibratorSuccessInterval;
		}

		/// <summary>
		/// Forwards Java's call and returns the managed result unchanged.
		/// </summary>
		static int n_ADecodeGetVibratorSuccessInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeGetVibratorSuccessInterval ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the success-interval int from Java as received.
		/// </summary>
		public int ADecodeGetVibratorSuccessInterval ()
		{
			if (id_aDecodeGetVibratorSuccessInterval == IntPtr.Zero)
				id_aDecodeGetVibratorSuccessInterval = JNIEnv.GetMethodID (class_ref, "aDecodeGetVibratorSuccessInterval", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetVibratorSuccessInterval);
		}

#pragma warning disable 0169
		/// <summary>
		/// Unlike the getters above, the wrapped callback takes a third pointer, which carries the
		/// Java byte array.
		/// </summary>
		static Delegate GetADecodeImageCapture_arrayBHandler ()
		{
			if (cb_aDecodeImageCapture_arrayB == null)
				cb_aDecodeImageCapture_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ADecodeImageCapture_arrayB);
			return cb_aDecodeImageCapture_arrayB;
		}

		/// <summary>
		/// Java passes a byte[] reference. GetArray copies its contents into a new managed byte[]
		/// before the implementation runs, so the implementation works on a copy.
		/// </summary>
		static int n_ADecodeImageCapture_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The implementation writes only into the managed copy, so the copy is written back
			// into the Java array. For example, if Java passes 4 bytes and the implementation
			// fills them, CopyArray puts those 4 bytes into native_p0 before __ret is returned.
			// This step is skipped when p0 is null.
			int __ret = __this.ADecodeImageCapture (p0!);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		public unsafe int ADecodeImageCapture (byte[] p0)
		{
			if (id_aDecodeImageCapture_arrayB == IntPtr.Zero)
				id_aDecodeImageCapture_arrayB = JNIEnv.GetMethodID (class_ref, "aDecodeImageCapture", "([B)I");
			// NewArray creates a Java byte array holding a copy of p0. Java writes into that
			// array, not into p0 itself, which is why a copy-back follows the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// stackalloc places the single argument slot on the stack. It lives until the method
			// returns, which covers the JNI call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The call runs before any copy-back, so p0 holds Java's writes only after the next
			// block.
			int __ret = JNIEnv.CallIntMethod (Handle, id_aDecodeImageCapture_arrayB, __args);
			if (p0 != null) {
				// Copies what Java wrote back into p0 so the caller sees it. The local reference
				// is then deleted so references do not pile up across repeated captures.
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the capture-height callback.
		/// </summary>
		static Delegate GetADecodeImageCaptureGetHeightHandler ()
		{
			if (cb_aDecodeImageCaptureGetHeight == null)
				cb_aDecodeImageCaptureGetHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageCaptureGetHeight);
			return cb_aDecodeImageCaptureGetHeight;
		}

		/// <summary>
		/// Forwards Java's call to the managed ADecodeImageCaptureGetHeight.
		/// </summary>
		static int n_ADecodeImageCaptureGetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageCaptureGetHeight ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns Java's height value as a plain int. Nothing here ties it to a specific capture.
		/// </summary>
		public int ADecodeImageCaptureGetHeight ()
		{
			if (id_aDecodeImageCaptureGetHeight == IntPtr.Zero)
				id_aDecodeImageCaptureGetHeight = JNIEnv.GetMethodID (class_ref, "aDecodeImageCaptureGetHeight", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeImageCaptureGetHeight);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the capture-width callback.
		/// </summary>
		static Delegate GetADecodeImageCaptureGetWidthHandler ()
		{
			if (cb_aDecodeImageCaptureGetWidth == null)
				cb_aDecodeImageCaptureGetWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageCaptureGetWidth);
			return cb_aDecodeImageCaptureGetWidth;
		}

		/// <summary>
		/// Forwards Java's call to the managed ADecodeImageCaptureGetWidth.
		/// </summary>
		static int n_ADecodeImageCaptureGetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageCaptureGetWidth ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns Java's width value unchanged. Width and height are separate calls, each with its
		/// own ID.
		/// </summary>
		public int ADecodeImageCaptureGetWidth ()
		{
			if (id_aDecodeImageCaptureGetWidth == IntPtr.Zero)
				id_aDecodeImageCaptureGetWidth = JNIEnv.GetMethodID (class_ref, "aDecodeImageCaptureGetWidth", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeImageCaptureGetWidth);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the light-mode getter callback, built once.
		/// </summary>
		static Delegate GetADecodeImageGetLightModeHandler ()
		{
			if (cb_aDecodeImageGetLightMode == null)
				cb_aDecodeImageGetLightMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageGetLightMode);
			return cb_aDecodeImageGetLightMode;
		}

		/// <summary>
		/// Returns the managed light-mode int to Java.
		/// </summary>
		static int n_ADecodeImageGetLightMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageGetLightMode ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the current light-mode int from Java with no mapping.
		/// </summary>
		public int ADecodeImageGetLightMode ()
		{
			if (id_aDecodeImageGetLightMode == IntPtr.Zero)
				id_aDecodeImageGetLightMode = JNIEnv.GetMethodID (class_ref, "aDecodeImageGetLightMode", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeImageGetLightMode);
		}

#pragma warning disable 0169
		/// <summary>
		/// This delegate wraps a callback that takes one int argument and returns nothing.
		/// </summary>
		static Delegate GetADecodeImageSetLightMode_IHandler ()
		{
			if (cb_aDecodeImageSetLightMode_I == null)
				cb_aDecodeImageSetLightMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeImageSetLightMode_I);
			return cb_aDecodeImageSetLightMode_I;
		}

		/// <summary>
		/// Forwards Java's int unchanged to the managed setter. Nothing is returned to Java.
		/// </summary>
		static void n_ADecodeImageSetLightMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeImageSetLightMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends p0 to Java aDecodeImageSetLightMode, whose descriptor (I)V means one int argument
		/// and a void return.
		/// </summary>
		public unsafe void ADecodeImageSetLightMode (int p0)
		{
			if (id_aDecodeImageSetLightMode_I == IntPtr.Zero)
				id_aDecodeImageSetLightMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeImageSetLightMode", "(I)V");
			// An int goes directly into a JValue and creates no local reference, so unlike the
			// array and string methods there is nothing to delete afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_aDecodeImageSetLightMode_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the stream-height callback.
		/// </summary>
		static Delegate GetADecodeImageStreamGetHeightHandler ()
		{
			if (cb_aDecodeImageStreamGetHeight == null)
				cb_aDecodeImageStreamGetHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageStreamGetHeight);
			return cb_aDecodeImageStreamGetHeight;
		}

		/// <summary>
		/// Forwards Java's call to the managed stream-height getter.
		/// </summary>
		static int n_ADecodeImageStreamGetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageStreamGetHeight ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns Java's stream height as a raw int.
		/// </summary>
		public int ADecodeImageStreamGetHeight ()
		{
			if (id_aDecodeImageStreamGetHeight == IntPtr.Zero)
				id_aDecodeImageStreamGetHeight = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamGetHeight", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeImageStreamGetHeight);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the stream-width callback.
		/// </summary>
		static Delegate GetADecodeImageStreamGetWidthHandler ()
		{
			if (cb_aDecodeImageStreamGetWidth == null)
				cb_aDecodeImageStreamGetWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageStreamGetWidth);
			return cb_aDecodeImageStreamGetWidth;
		}

		/// <summary>
		/// Forwards Java's call to the managed stream-width getter.
		/// </summary>
		static int n_ADecodeImageStreamGetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageStreamGetWidth ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns Java's stream width as a raw int.
		/// </summary>
		public int ADecodeImageStreamGetWidth ()
		{
			if (id_aDecodeImageStreamGetWidth == IntPtr.Zero)
				id_aDecodeImageStreamGetWidth = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamGetWidth", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeImageStreamGetWidth);
		}

#pragma warning disable 0169
		/// <summary>
		/// This delegate wraps a callback that returns a boolean.
		/// </summary>
		static Delegate GetADecodeImageStreamInitHandler ()
		{
			if (cb_aDecodeImageStreamInit == null)
				cb_aDecodeImageStreamInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamInit);
			return cb_aDecodeImageStreamInit;
		}

		/// <summary>
		/// Passes the managed bool result back to Java as its boolean.
		/// </summary>
		static bool n_ADecodeImageStreamInit (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageStreamInit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor ()Z means no parameters and a boolean return. CallBooleanMethod converts
		/// that return to a C# bool.
		/// </summary>
		public bool ADecodeImageStreamInit ()
		{
			if (id_aDecodeImageStreamInit == IntPtr.Zero)
				id_aDecodeImageStreamInit = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamInit", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_aDecodeImageStreamInit);
		}

#pragma warning disable 0169
		/// <summary>
		/// This handler wraps a callback that receives an object reference and an int and returns a
		/// boolean.
		/// </summary>
		static Delegate GetADecodeImageStreamInitEx_Landroid_graphics_Rect_IHandler ()
		{
			if (cb_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I == null)
				cb_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_ADecodeImageStreamInitEx_Landroid_graphics_Rect_I);
			return cb_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I;
		}

		/// <summary>
		/// native_p0 is the Java Rect reference and p1 arrives as an int.
		/// </summary>
		static bool n_ADecodeImageStreamInitEx_Landroid_graphics_Rect_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Gets the managed Rect wrapper for the Java object without taking ownership of the
			// reference. The ! adds no null check.
			global::Android.Graphics.Rect? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageStreamInitEx (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java aDecodeImageStreamInitEx with a Rect and an int. The descriptor
		/// (Landroid/graphics/Rect;I)Z lists them in that order and ends in a boolean return.
		/// </summary>
		public unsafe bool ADecodeImageStreamInitEx (global::Android.Graphics.Rect? p0, int p1)
		{
			if (id_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I == IntPtr.Zero)
				id_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamInitEx", "(Landroid/graphics/Rect;I)Z");
			// There are two argument slots, filled in descriptor order. Swapping them would hand
			// each value to the wrong Java parameter.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return JNIEnv.CallBooleanMethod (Handle, id_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the stream-read callback, which carries a byte-array pointer.
		/// </summary>
		static Delegate GetADecodeImageStreamRead_arrayBHandler ()
		{
			if (cb_aDecodeImageStreamRead_arrayB == null)
				cb_aDecodeImageStreamRead_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ADecodeImageStreamRead_arrayB);
			return cb_aDecodeImageStreamRead_arrayB;
		}

		/// <summary>
		/// Follows the same copy-in and copy-back steps as n_ADecodeImageCapture_arrayB, this time
		/// for stream reads.
		/// </summary>
		static int n_ADecodeImageStreamRead_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed implementation fills the copied array and returns an int. The write-back
			// below makes the filled bytes visible to Java.
			int __ret = __this.ADecodeImageStreamRead (p0!);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		public unsafe int ADecodeImageStreamRead (byte[] p0)
		{
			if (id_aDecodeImageStreamRead_arrayB == IntPtr.Zero)
				id_aDecodeImageStreamRead_arrayB = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamRead", "([B)I");
			// Java receives a fresh array copied from p0, so p0 reflects Java's writes only after
			// the copy-back below.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod (Handle, id_aDecodeImageStreamRead_arrayB, __args);
			// Copies Java's data back into p0 and then deletes the local array reference. Both
			// steps run only when p0 is not null.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the boolean stream-start callback.
		/// </summary>
		static Delegate GetADecodeImageStreamStartHandler ()
		{
			if (cb_aDecodeImageStreamStart == null)
				cb_aDecodeImageStreamStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamStart);
			return cb_aDecodeImageStreamStart;
		}

		/// <summary>
		/// Forwards Java's call to the managed ADecodeImageStreamStart and returns its bool.
		/// </summary>
		static bool n_ADecodeImageStreamStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageStreamStart ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns Java's boolean from aDecodeImageStreamStart, marshalled by CallBooleanMethod.
		/// </summary>
		public bool ADecodeImageStreamStart ()
		{
			if (id_aDecodeImageStreamStart == IntPtr.Zero)
				id_aDecodeImageStreamStart = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamStart", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_aDecodeImageStreamStart);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the boolean stream-stop callback.
		/// </summary>
		static Delegate GetADecodeImageStreamStopHandler ()
		{
			if (cb_aDecodeImageStreamStop == null)
				cb_aDecodeImageStreamStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamStop);
			return cb_aDecodeImageStreamStop;
		}

		/// <summary>
		/// Forwards Java's call to the managed ADecodeImageStreamStop and returns its bool.
		/// </summary>
		static bool n_ADecodeImageStreamStop (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageStreamStop ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns Java's boolean from aDecodeImageStreamStop.
		/// </summary>
		public bool ADecodeImageStreamStop ()
		{
			if (id_aDecodeImageStreamStop == IntPtr.Zero)
				id_aDecodeImageStreamStop = JNIEnv.GetMethodID (class_ref, "aDecodeImageStreamStop", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_aDecodeImageStreamStop);
		}

#pragma warning disable 0169
		/// <summary>
		/// This delegate wraps a callback that takes a boolean argument and returns nothing.
		/// </summary>
		static Delegate GetADecodeImageTestMode_ZHandler ()
		{
			if (cb_aDecodeImageTestMode_Z == null)
				cb_aDecodeImageTestMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_ADecodeImageTestMode_Z);
			return cb_aDecodeImageTestMode_Z;
		}

		/// <summary>
		/// The Java boolean arrives as a C# bool and is forwarded unchanged.
		/// </summary>
		static void n_ADecodeImageTestMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeImageTestMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java aDecodeImageTestMode, whose descriptor (Z)V means one boolean argument and a
		/// void return.
		/// </summary>
		public unsafe void ADecodeImageTestMode (bool p0)
		{
			if (id_aDecodeImageTestMode_Z == IntPtr.Zero)
				id_aDecodeImageTestMode_Z = JNIEnv.GetMethodID (class_ref, "aDecodeImageTestMode", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_aDecodeImageTestMode_Z, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the int-taking, void-returning notify-state callback.
		/// </summary>
		static Delegate GetADecodeNotifyState_IHandler ()
		{
			if (cb_aDecodeNotifyState_I == null)
				cb_aDecodeNotifyState_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeNotifyState_I);
			return cb_aDecodeNotifyState_I;
		}

		/// <summary>
		/// Forwards the state int from Java without checking it.
		/// </summary>
		static void n_ADecodeNotifyState_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeNotifyState (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends p0 to Java aDecodeNotifyState with descriptor (I)V. Any int is passed through.
		/// </summary>
		public unsafe void ADecodeNotifyState (int p0)
		{
			if (id_aDecodeNotifyState_I == IntPtr.Zero)
				id_aDecodeNotifyState_I = JNIEnv.GetMethodID (class_ref, "aDecodeNotifyState", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_aDecodeNotifyState_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for a callback that takes no arguments and returns nothing.
		/// </summary>
		static Delegate GetADecodeOemInitHandler ()
		{
			if (cb_aDecodeOemInit == null)
				cb_aDecodeOemInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeOemInit);
			return cb_aDecodeOemInit;
		}

		/// <summary>
		/// Resolves the managed object and calls ADecodeOemInit. Nothing is returned to Java.
		/// </summary>
		static void n_ADecodeOemInit (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeOemInit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes Java aDecodeOemInit, descriptor ()V. Because no arguments are sent, no argument
		/// array is built.
		/// </summary>
		public void ADecodeOemInit ()
		{
			if (id_aDecodeOemInit == IntPtr.Zero)
				id_aDecodeOemInit = JNIEnv.GetMethodID (class_ref, "aDecodeOemInit", "()V");
			JNIEnv.CallVoidMethod (Handle, id_aDecodeOemInit);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for a void callback that receives one string reference.
		/// </summary>
		static Delegate GetADecodeOpenBeepFile_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeOpenBeepFile_Ljava_lang_String_ == null)
				cb_aDecodeOpenBeepFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeOpenBeepFile_Ljava_lang_String_);
			return cb_aDecodeOpenBeepFile_Ljava_lang_String_;
		}

		/// <summary>
		/// native_p0 is a Java string reference owned by the caller.
		/// </summary>
		static void n_ADecodeOpenBeepFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString builds a managed string from the Java string. DoNotTransfer leaves the
			// reference to the caller to release.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeOpenBeepFile (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes p0 to Java aDecodeOpenBeepFile, whose descriptor (Ljava/lang/String;)V means one
		/// String argument and a void return.
		/// </summary>
		public unsafe void ADecodeOpenBeepFile (string p0)
		{
			if (id_aDecodeOpenBeepFile_Ljava_lang_String_ == IntPtr.Zero)
				id_aDecodeOpenBeepFile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeOpenBeepFile", "(Ljava/lang/String;)V");
			// NewString creates a Java string local reference holding p0's text. That reference
			// must outlive the call and is freed right after it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_aDecodeOpenBeepFile_Ljava_lang_String_, __args);
			// Deletes the local reference once Java has returned, so repeated calls do not
			// accumulate references.
			JNIEnv.DeleteLocalRef (native_p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the void, no-argument restore callback.
		/// </summary>
		static Delegate GetADecodeRestore1DSettingHandler ()
		{
			if (cb_aDecodeRestore1DSetting == null)
				cb_aDecodeRestore1DSetting = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeRestore1DSetting);
			return cb_aDecodeRestore1DSetting;
		}

		/// <summary>
		/// Forwards Java's call to the managed ADecodeRestore1DSetting.
		/// </summary>
		static void n_ADecodeRestore1DSetting (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeRestore1DSetting ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes Java aDecodeRestore1DSetting, descriptor ()V, on the object behind Handle.
		/// </summary>
		public void ADecodeRestore1DSetting ()
		{
			if (id_aDecodeRestore1DSetting == IntPtr.Zero)
				id_aDecodeRestore1DSetting = JNIEnv.GetMethodID (class_ref, "aDecodeRestore1DSetting", "()V");
			JNIEnv.CallVoidMethod (Handle, id_aDecodeRestore1DSetting);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate wrapping n_ADecodeSendArbitraryCommand_arrayB in
		/// cb_aDecodeSendArbitraryCommand_arrayB, using the same null check as every other handler.
		/// </summary>
		static Delegate GetADecodeSendArbitraryCommand_arrayBHandler ()
		{
			if (cb_aDecodeSendArbitraryCommand_arrayB == null)
				cb_aDecodeSendArbitraryCommand_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ADecodeSendArbitraryCommand_arrayB);
			return cb_aDecodeSendArbitraryCommand_arrayB;
		}
#pragma warning restore 0169
	}
}
