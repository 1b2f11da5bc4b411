/*
 * Routes calls that reach this Binder-based scanner service from Java to the managed
 * ScannerServiceStub instance, one setting or operation at a time. Each operation has a pair of
 * static members: a Get…Handler method that builds a delegate around the matching n_ method on
 * first use and caches it in a static cb_ field, and the n_ method itself, which receives the JNI
 * environment and the Java object's handle. The n_ method looks up the managed instance for that
 * handle, converts any Java arguments (strings, byte arrays, Rect, StyleConfig, ActionConfig) to
 * managed values, calls the instance method of the same name and hands the result back. Byte
 * arrays are copied in, passed to the instance method, and copied back out afterwards. Apart from
 * the cached delegates, none of these members keeps state between calls.
 */
using System;
using Android.Runtime;

namespace Device.Common {
	public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService {
		/// <summary>
		/// Handles the serial-number query. It returns an IntPtr rather than a managed string,
		/// because a JNI caller can only receive an object reference, so the text has to be turned
		/// into a Java string first.
		/// </summary>
		static IntPtr n_ADecodeGetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed ScannerServiceStub that belongs to the Java object. DoNotTransfer
			// leaves the handle owned by the caller, so this lookup does not release the reference
			// it was given. Every handler below starts the same way.
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString creates a Java string from the text that ADecodeGetSerialNumber
			// returns, and the handle of that new string is what the Java caller receives.
			return global::Android.Runtime.JNIEnv.NewString (__this.ADecodeGetSerialNumber ());
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate for ADecodeGetStyle. The cast to _JniMarshal_PPLI_V only compiles
		/// because n_ADecodeGetStyle_Ldevice_common_StyleConfig_I has a matching shape: two IntPtr
		/// handles, one IntPtr object reference, an int, and no return value.
		/// </summary>
		static Delegate GetADecodeGetStyle_Ldevice_common_StyleConfig_IHandler ()
		{
			// The delegate is created only on the first request. Later requests return the same
			// instance from the static cb_ field. Because the class keeps that reference, the
			// garbage collector does not reclaim the delegate between calls.
			if (cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I == null)
				cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ADecodeGetStyle_Ldevice_common_StyleConfig_I);
			return cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I;
		}

		/// <summary>
		/// Receives a StyleConfig reference and an int from Java and passes both to
		/// ADecodeGetStyle. The method returns void, so whatever ADecodeGetStyle produces can reach
		/// the caller only through side effects, such as changes made through the StyleConfig
		/// object.
		/// </summary>
		static void n_ADecodeGetStyle_Ldevice_common_StyleConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Wraps the Java StyleConfig handle as a managed StyleConfig without taking ownership
			// of the reference. p0 is declared nullable, so ADecodeGetStyle has to allow for null.
			// p1 is passed on unchanged, with no range check.
			global::Device.Common.StyleConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.StyleConfig> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeGetStyle (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Getter for the total-count query. It follows the same create-once-and-cache steps as the
		/// one above, but uses a delegate type for a call that takes only the two handles and
		/// returns an int.
		/// </summary>
		static Delegate GetADecodeGetStyleTotalCountHandler ()
		{
			if (cb_aDecodeGetStyleTotalCount == null)
				cb_aDecodeGetStyleTotalCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetStyleTotalCount);
			return cb_aDecodeGetStyleTotalCount;
		}

		/// <summary>
		/// Returns the int from ADecodeGetStyleTotalCount directly. An int crosses JNI as it is, so
		/// unlike the serial-number handler there is no Java object to create.
		/// </summary>
		static int n_ADecodeGetStyleTotalCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetStyleTotalCount ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeGetSupport2DHandler ()
		{
			if (cb_aDecodeGetSupport2D == null)
				cb_aDecodeGetSupport2D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSupport2D);
			return cb_aDecodeGetSupport2D;
		}

		/// <summary>
		/// The value is passed on untouched. How ADecodeGetSupport2D encodes its answer is decided
		/// by the implementation, not by this handler.
		/// </summary>
		static int n_ADecodeGetSupport2D (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetSupport2D ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Getter for the terminator query. It uses the same int-returning delegate type and
		/// caching as the other parameterless queries.
		/// </summary>
		static Delegate GetADecodeGetTerminatorHandler ()
		{
			if (cb_aDecodeGetTerminator == null)
				cb_aDecodeGetTerminator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTerminator);
			return cb_aDecodeGetTerminator;
		}

		/// <summary>
		/// Passes the int from ADecodeGetTerminator straight back to Java without checking it.
		/// </summary>
		static int n_ADecodeGetTerminator (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetTerminator ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The trigger getters from here down to ADecodeGetTriggerTimeout all have this shape: one
		/// cached delegate per query, and an n_ method that returns the instance's int unchanged.
		/// </summary>
		static Delegate GetADecodeGetTriggerEnableHandler ()
		{
			if (cb_aDecodeGetTriggerEnable == null)
				cb_aDecodeGetTriggerEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerEnable);
			return cb_aDecodeGetTriggerEnable;
		}

		/// <summary>
		/// Resolves the instance and returns ADecodeGetTriggerEnable's int as it is. Treating the
		/// value as a flag is left to the caller.
		/// </summary>
		static int n_ADecodeGetTriggerEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetTriggerEnable ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeGetTriggerIntervalHandler ()
		{
			if (cb_aDecodeGetTriggerInterval == null)
				cb_aDecodeGetTriggerInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerInterval);
			return cb_aDecodeGetTriggerInterval;
		}

		/// <summary>
		/// Returns ADecodeGetTriggerInterval's value without converting units. Whatever scale the
		/// implementation uses is what Java sees.
		/// </summary>
		static int n_ADecodeGetTriggerInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetTriggerInterval ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeGetTriggerModeHandler ()
		{
			if (cb_aDecodeGetTriggerMode == null)
				cb_aDecodeGetTriggerMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerMode);
			return cb_aDecodeGetTriggerMode;
		}

		/// <summary>
		/// Passes ADecodeGetTriggerMode's int through unchanged. Mapping the number to a mode
		/// happens outside this handler.
		/// </summary>
		static int n_ADecodeGetTriggerMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetTriggerMode ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeGetTriggerTimeoutHandler ()
		{
			if (cb_aDecodeGetTriggerTimeout == null)
				cb_aDecodeGetTriggerTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerTimeout);
			return cb_aDecodeGetTriggerTimeout;
		}

		/// <summary>
		/// Returns the trigger timeout exactly as ADecodeGetTriggerTimeout reports it.
		/// </summary>
		static int n_ADecodeGetTriggerTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetTriggerTimeout ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The three vibrator getters that follow are plain int queries with their own cached
		/// delegates. They share nothing except the pattern.
		/// </summary>
		static Delegate GetADecodeGetVibratorEnableHandler ()
		{
			if (cb_aDecodeGetVibratorEnable == null)
				cb_aDecodeGetVibratorEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorEnable);
			return cb_aDecodeGetVibratorEnable;
		}

		/// <summary>
		/// Forwards ADecodeGetVibratorEnable's int without interpreting it.
		/// </summary>
		static int n_ADecodeGetVibratorEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetVibratorEnable ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeGetVibratorFailIntervalHandler ()
		{
			if (cb_aDecodeGetVibratorFailInterval == null)
				cb_aDecodeGetVibratorFailInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorFailInterval);
			return cb_aDecodeGetVibratorFailInterval;
		}

		/// <summary>
		/// Returns the fail-case vibration interval from the implementation as is.
		/// </summary>
		static int n_ADecodeGetVibratorFailInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetVibratorFailInterval ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeGetVibratorSuccessIntervalHandler ()
		{
			if (cb_aDecodeGetVibratorSuccessInterval == null)
				cb_aDecodeGetVibratorSuccessInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorSuccessInterval);
			return cb_aDecodeGetVibratorSuccessInterval;
		}

		/// <summary>
		/// Returns the success-case vibration interval. It is separate from the fail interval, so
		/// the two can differ.
		/// </summary>
		static int n_ADecodeGetVibratorSuccessInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetVibratorSuccessInterval ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// This delegate type differs from the int queries only by the extra object-reference
		/// argument, which carries the Java byte array.
		/// </summary>
		static Delegate GetADecodeImageCapture_arrayBHandler ()
		{
			if (cb_aDecodeImageCapture_arrayB == null)
				cb_aDecodeImageCapture_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ADecodeImageCapture_arrayB);
			return cb_aDecodeImageCapture_arrayB;
		}

		/// <summary>
		/// Serves image capture through a buffer that the Java caller supplies. The steps have to
		/// run in this order: copy the Java array into a managed byte[], let ADecodeImageCapture
		/// work on it, then copy it back. Without the last step the caller's array would never see
		/// what was written.
		/// </summary>
		static int n_ADecodeImageCapture_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// GetArray gives a managed byte[] holding the Java array's contents. Changes made to
			// p0 reach the Java array only through the CopyArray call below.
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is kept in __ret instead of being returned at once, because the array
			// still has to be copied back before the method exits.
			int __ret = __this.ADecodeImageCapture (p0);
			// When p0 is null there is nothing to copy back. Otherwise the whole managed array is
			// written back, not just the part that changed: with a 4096-byte buffer, all 4096
			// bytes are copied even if only the first 100 were filled. If ADecodeImageCapture
			// throws, this copy never runs.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeImageCaptureGetHeightHandler ()
		{
			if (cb_aDecodeImageCaptureGetHeight == null)
				cb_aDecodeImageCaptureGetHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageCaptureGetHeight);
			return cb_aDecodeImageCaptureGetHeight;
		}

		/// <summary>
		/// Returns the capture height reported by the instance. It is a separate query from the
		/// width, so the two are read with two calls.
		/// </summary>
		static int n_ADecodeImageCaptureGetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageCaptureGetHeight ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeImageCaptureGetWidthHandler ()
		{
			if (cb_aDecodeImageCaptureGetWidth == null)
				cb_aDecodeImageCaptureGetWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageCaptureGetWidth);
			return cb_aDecodeImageCaptureGetWidth;
		}

		/// <summary>
		/// Returns the capture width as an int, unchanged.
		/// </summary>
		static int n_ADecodeImageCaptureGetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageCaptureGetWidth ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeImageGetLightModeHandler ()
		{
			if (cb_aDecodeImageGetLightMode == null)
				cb_aDecodeImageGetLightMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageGetLightMode);
			return cb_aDecodeImageGetLightMode;
		}

		/// <summary>
		/// Returns the current light mode from ADecodeImageGetLightMode. It is paired with the
		/// setter below, which takes the same int.
		/// </summary>
		static int n_ADecodeImageGetLightMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageGetLightMode ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeImageSetLightMode_IHandler ()
		{
			if (cb_aDecodeImageSetLightMode_I == null)
				cb_aDecodeImageSetLightMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeImageSetLightMode_I);
			return cb_aDecodeImageSetLightMode_I;
		}

		/// <summary>
		/// Setter handlers like this one return nothing. p0 goes to ADecodeImageSetLightMode as
		/// received, with no validation, so any range rules belong to the implementation.
		/// </summary>
		static void n_ADecodeImageSetLightMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeImageSetLightMode (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeImageStreamGetHeightHandler ()
		{
			if (cb_aDecodeImageStreamGetHeight == null)
				cb_aDecodeImageStreamGetHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageStreamGetHeight);
			return cb_aDecodeImageStreamGetHeight;
		}

		/// <summary>
		/// The stream height query is separate from the capture height above. Each is forwarded to
		/// its own instance method.
		/// </summary>
		static int n_ADecodeImageStreamGetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageStreamGetHeight ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeImageStreamGetWidthHandler ()
		{
			if (cb_aDecodeImageStreamGetWidth == null)
				cb_aDecodeImageStreamGetWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageStreamGetWidth);
			return cb_aDecodeImageStreamGetWidth;
		}

		/// <summary>
		/// Returns the stream width unchanged from ADecodeImageStreamGetWidth.
		/// </summary>
		static int n_ADecodeImageStreamGetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageStreamGetWidth ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The delegate type here returns a bool, unlike the int queries. It is shared with the
		/// Start and Stop handlers below.
		/// </summary>
		static Delegate GetADecodeImageStreamInitHandler ()
		{
			if (cb_aDecodeImageStreamInit == null)
				cb_aDecodeImageStreamInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamInit);
			return cb_aDecodeImageStreamInit;
		}

		/// <summary>
		/// Returns ADecodeImageStreamInit's bool to Java directly. This handler keeps no record of
		/// whether initialisation succeeded.
		/// </summary>
		static bool n_ADecodeImageStreamInit (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageStreamInit ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The delegate type for the extended init takes an object reference and an int and returns
		/// a bool, to match n_ADecodeImageStreamInitEx_Landroid_graphics_Rect_I.
		/// </summary>
		static Delegate GetADecodeImageStreamInitEx_Landroid_graphics_Rect_IHandler ()
		{
			if (cb_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I == null)
				cb_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_ADecodeImageStreamInitEx_Landroid_graphics_Rect_I);
			return cb_aDecodeImageStreamInitEx_Landroid_graphics_Rect_I;
		}

		/// <summary>
		/// Extended stream initialisation. It takes an android.graphics.Rect and an int, wraps the
		/// Rect handle, and returns the implementation's bool.
		/// </summary>
		static bool n_ADecodeImageStreamInitEx_Landroid_graphics_Rect_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Rect wrapper is obtained with DoNotTransfer, so the caller keeps ownership of
			// the reference. p0 is declared nullable, so ADecodeImageStreamInitEx has to handle a
			// missing Rect.
			global::Android.Graphics.Rect? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageStreamInitEx (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeImageStreamRead_arrayBHandler ()
		{
			if (cb_aDecodeImageStreamRead_arrayB == null)
				cb_aDecodeImageStreamRead_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ADecodeImageStreamRead_arrayB);
			return cb_aDecodeImageStreamRead_arrayB;
		}

		/// <summary>
		/// Reads stream data into a buffer the caller supplies. It uses the same copy-in, call,
		/// copy-back sequence as the image-capture handler, and saves the int result first so the
		/// copy-back runs before the method returns.
		/// </summary>
		static int n_ADecodeImageStreamRead_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ADecodeImageStreamRead (p0);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeImageStreamStartHandler ()
		{
			if (cb_aDecodeImageStreamStart == null)
				cb_aDecodeImageStreamStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamStart);
			return cb_aDecodeImageStreamStart;
		}

		/// <summary>
		/// Start and Stop each return the implementation's bool directly. No state is kept here
		/// between the Init, Start, Read and Stop handlers, so any required call order is enforced,
		/// if at all, by the instance methods.
		/// </summary>
		static bool n_ADecodeImageStreamStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageStreamStart ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeImageStreamStopHandler ()
		{
			if (cb_aDecodeImageStreamStop == null)
				cb_aDecodeImageStreamStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamStop);
			return cb_aDecodeImageStreamStop;
		}

		/// <summary>
		/// Returns ADecodeImageStreamStop's bool without further action. Stopping twice is handled,
		/// or not, by the implementation.
		/// </summary>
		static bool n_ADecodeImageStreamStop (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeImageStreamStop ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeImageTestMode_ZHandler ()
		{
			if (cb_aDecodeImageTestMode_Z == null)
				cb_aDecodeImageTestMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_ADecodeImageTestMode_Z);
			return cb_aDecodeImageTestMode_Z;
		}

		/// <summary>
		/// The Java boolean arrives as a C# bool and is passed straight to ADecodeImageTestMode.
		/// There is no return value.
		/// </summary>
		static void n_ADecodeImageTestMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeImageTestMode (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeNotifyState_IHandler ()
		{
			if (cb_aDecodeNotifyState_I == null)
				cb_aDecodeNotifyState_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeNotifyState_I);
			return cb_aDecodeNotifyState_I;
		}

		/// <summary>
		/// Forwards a state code to ADecodeNotifyState. The int is not checked here.
		/// </summary>
		static void n_ADecodeNotifyState_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeNotifyState (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeOemInitHandler ()
		{
			if (cb_aDecodeOemInit == null)
				cb_aDecodeOemInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeOemInit);
			return cb_aDecodeOemInit;
		}

		/// <summary>
		/// Takes no arguments and returns nothing. It only resolves the instance and calls
		/// ADecodeOemInit.
		/// </summary>
		static void n_ADecodeOemInit (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeOemInit ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeOpenBeepFile_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeOpenBeepFile_Ljava_lang_String_ == null)
				cb_aDecodeOpenBeepFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeOpenBeepFile_Ljava_lang_String_);
			return cb_aDecodeOpenBeepFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string handle to a managed string and passes it to
		/// ADecodeOpenBeepFile.
		/// </summary>
		static void n_ADecodeOpenBeepFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// GetString uses DoNotTransfer, so the Java string reference stays with the caller. p0
			// is nullable, so the implementation must allow for a null file name.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeOpenBeepFile (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeRestore1DSettingHandler ()
		{
			if (cb_aDecodeRestore1DSetting == null)
				cb_aDecodeRestore1DSetting = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeRestore1DSetting);
			return cb_aDecodeRestore1DSetting;
		}

		/// <summary>
		/// Calls ADecodeRestore1DSetting with no arguments and no result. Any effect comes from the
		/// instance method alone.
		/// </summary>
		static void n_ADecodeRestore1DSetting (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeRestore1DSetting ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Unlike the other byte-array handlers, this one uses a delegate type that returns a bool
		/// instead of an int.
		/// </summary>
		static Delegate GetADecodeSendArbitraryCommand_arrayBHandler ()
		{
			if (cb_aDecodeSendArbitraryCommand_arrayB == null)
				cb_aDecodeSendArbitraryCommand_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ADecodeSendArbitraryCommand_arrayB);
			return cb_aDecodeSendArbitraryCommand_arrayB;
		}

		/// <summary>
		/// Forwards a raw command buffer. The array is still copied back after the call, so any
		/// bytes ADecodeSendArbitraryCommand writes into p0 become visible in the Java caller's
		/// array.
		/// </summary>
		static bool n_ADecodeSendArbitraryCommand_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.ADecodeSendArbitraryCommand (p0);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeSet1DQuietZoneLevel_IHandler ()
		{
			if (cb_aDecodeSet1DQuietZoneLevel_I == null)
				cb_aDecodeSet1DQuietZoneLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSet1DQuietZoneLevel_I);
			return cb_aDecodeSet1DQuietZoneLevel_I;
		}

		/// <summary>
		/// Passes the quiet-zone level to ADecodeSet1DQuietZoneLevel exactly as received, with no
		/// clamping.
		/// </summary>
		static void n_ADecodeSet1DQuietZoneLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSet1DQuietZoneLevel (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeSetAction_Ldevice_common_ActionConfig_IIHandler ()
		{
			if (cb_aDecodeSetAction_Ldevice_common_ActionConfig_II == null)
				cb_aDecodeSetAction_Ldevice_common_ActionConfig_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_ADecodeSetAction_Ldevice_common_ActionConfig_II);
			return cb_aDecodeSetAction_Ldevice_common_ActionConfig_II;
		}

		/// <summary>
		/// Receives an ActionConfig and two ints and passes them to ADecodeSetAction in the same
		/// order. Swapping p1 and p2 here would silently change their meaning for the
		/// implementation.
		/// </summary>
		static void n_ADecodeSetAction_Ldevice_common_ActionConfig_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Wraps the ActionConfig handle without taking ownership. The nullable type means
			// ADecodeSetAction may be given null.
			global::Device.Common.ActionConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ActionConfig> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetAction (p0, p1, p2);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeSetAdaptiveScanningMode_IHandler ()
		{
			if (cb_aDecodeSetAdaptiveScanningMode_I == null)
				cb_aDecodeSetAdaptiveScanningMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAdaptiveScanningMode_I);
			return cb_aDecodeSetAdaptiveScanningMode_I;
		}

		/// <summary>
		/// The int setters from here down to ADecodeSetBatteryTestMode all share the int-argument,
		/// no-return delegate type. Each one forwards its value unchanged.
		/// </summary>
		static void n_ADecodeSetAdaptiveScanningMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetAdaptiveScanningMode (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeSetAimOn_IHandler ()
		{
			if (cb_aDecodeSetAimOn_I == null)
				cb_aDecodeSetAimOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAimOn_I);
			return cb_aDecodeSetAimOn_I;
		}

		/// <summary>
		/// Forwards the aim-on value to ADecodeSetAimOn. It is a separate setting from the aimer
		/// enable below.
		/// </summary>
		static void n_ADecodeSetAimOn_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetAimOn (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeSetAimerEnable_IHandler ()
		{
			if (cb_aDecodeSetAimerEnable_I == null)
				cb_aDecodeSetAimerEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAimerEnable_I);
			return cb_aDecodeSetAimerEnable_I;
		}

		static void n_ADecodeSetAimerEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetAimerEnable (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeSetAimerTimeOut_IHandler ()
		{
			if (cb_aDecodeSetAimerTimeOut_I == null)
				cb_aDecodeSetAimerTimeOut_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAimerTimeOut_I);
			return cb_aDecodeSetAimerTimeOut_I;
		}

		/// <summary>
		/// Passes the aimer timeout to ADecodeSetAimerTimeOut without converting units.
		/// </summary>
		static void n_ADecodeSetAimerTimeOut_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetAimerTimeOut (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeSetBatteryTestMode_IHandler ()
		{
			if (cb_aDecodeSetBatteryTestMode_I == null)
				cb_aDecodeSetBatteryTestMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetBatteryTestMode_I);
			return cb_aDecodeSetBatteryTestMode_I;
		}

		/// <summary>
		/// Forwards the battery test mode value as an int. Interpreting it is left to
		/// ADecodeSetBatteryTestMode.
		/// </summary>
		static void n_ADecodeSetBatteryTestMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBatteryTestMode (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeSetBeepEnable_IHandler ()
		{
			if (cb_aDecodeSetBeepEnable_I == null)
				cb_aDecodeSetBeepEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetBeepEnable_I);
			return cb_aDecodeSetBeepEnable_I;
		}

		/// <summary>
		/// Forwards the beep enable value. The success and fail sound files are set by the two
		/// string handlers that follow.
		/// </summary>
		static void n_ADecodeSetBeepEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBeepEnable (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeSetBeepFailFile_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetBeepFailFile_Ljava_lang_String_ == null)
				cb_aDecodeSetBeepFailFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetBeepFailFile_Ljava_lang_String_);
			return cb_aDecodeSetBeepFailFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string to a managed one for ADecodeSetBeepFailFile. As with the other
		/// string handlers, a null name reaches the implementation as null.
		/// </summary>
		static void n_ADecodeSetBeepFailFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBeepFailFile (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ == null)
				cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetBeepSuccessFile_Ljava_lang_String_);
			return cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string for ADecodeSetBeepSuccessFile in the same way as the fail-file
		/// handler. The two paths stay independent.
		/// </summary>
		static void n_ADecodeSetBeepSuccessFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBeepSuccessFile (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetADecodeSetBidirectionalMode_IHandler ()
		{
			if (cb_aDecodeSetBidirectionalMode_I == null)
				cb_aDecodeSetBidirectionalMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetBidirectionalMode_I);
			return cb_aDecodeSetBidirectionalMode_I;
		}

		static void n_ADecodeSetBidirectionalMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Passes the bidirectional mode value to ADecodeSetBidirectionalMode unchanged.
			__this.ADecodeSetBidirectionalMode (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Getter for the centre-window enable setter. It is built and cached like the others and
		/// uses the int-argument, no-return delegate type.
		/// </summary>
		static Delegate GetADecodeSetCenterWindowEnable_IHandler ()
		{
			if (cb_aDecodeSetCenterWindowEnable_I == null)
				cb_aDecodeSetCenterWindowEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetCenterWindowEnable_I);
			return cb_aDecodeSetCenterWindowEnable_I;
		}
#pragma warning restore 0169
	}
}
