/*
 * Forwards calls that arrive from Java on this Binder-based scanner service object to the managed
 * instance methods of the same name. Each operation has three pieces: a static delegate field, a
 * getter that creates and caches the delegate on first use, and a static callback that finds the
 * managed object behind the Java handle and passes the arguments on. Plain ints, chars and
 * booleans pass through unchanged. Object references, strings and byte arrays are converted
 * between their Java handles and managed objects on the way in or out. The cached delegates live
 * in static fields, so every instance of the class shares them. Each getter must run before its
 * delegate can be handed to Java; the callbacks themselves never read the fields.
 */
using System;
using Android.Runtime;

namespace Device.Common {
	public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService {
		static Delegate cb_aDecodeSetSameReadDataValidation_I;
		static Delegate cb_aDecodeSetScanAngle_I;
		static Delegate cb_aDecodeSetScanImageMode_I;
		static Delegate cb_aDecodeSetScanKeyStartUp_I;
		static Delegate cb_aDecodeSetSecurityLevel_I;
		static Delegate cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I;
		static Delegate cb_aDecodeSetTerminator_I;
		static Delegate cb_aDecodeSetTriggerEnable_I;
		static Delegate cb_aDecodeSetTriggerInterval_I;
		static Delegate cb_aDecodeSetTriggerMode_I;
		static Delegate cb_aDecodeSetTriggerOn_I;
		static Delegate cb_aDecodeSetTriggerTimeout_I;
		static Delegate cb_aDecodeSetVibratorEnable_I;
		static Delegate cb_aDecodeSetVibratorFailInterval_I;
		static Delegate cb_aDecodeSetVibratorSuccessInterval_I;
		/// <summary>
		/// This field has no suffix because its callback takes nothing beyond the environment
		/// pointer and the object handle.
		/// </summary>
		static Delegate cb_aDecodeStartLaserCalibration;
		static Delegate cb_aDecodeSwitchPower_I;
		static Delegate cb_aDecodeSymGetDefaultMax_I;
		static Delegate cb_aDecodeSymGetDefaultMin_I;
		static Delegate cb_aDecodeSymGetEnable_I;
		static Delegate cb_aDecodeSymGetLocalPropChain_II;
		static Delegate cb_aDecodeSymGetLocalPropCount_I;
		static Delegate cb_aDecodeSymGetLocalPropEnable_II;
		static Delegate cb_aDecodeSymGetLocalPropName_II;
		static Delegate cb_aDecodeSymGetMax_I;
		static Delegate cb_aDecodeSymGetMin_I;
		static Delegate cb_aDecodeSymGetMinMaxEnable_I;
		static Delegate cb_aDecodeSymGetName_I;
		static Delegate cb_aDecodeSymGetRangeMax_I;
		static Delegate cb_aDecodeSymGetRangeMin_I;
		static Delegate cb_aDecodeSymGetRedundancy_I;
		static Delegate cb_aDecodeSymGetSymId_I;
		static Delegate cb_aDecodeSymSetEnable_II;
		static Delegate cb_aDecodeSymSetLocalPropEnable_III;
		static Delegate cb_aDecodeSymSetMax_II;
		static Delegate cb_aDecodeSymSetMin_II;
		static Delegate cb_aDecodeSymSetRedundancy_II;
		static Delegate cb_aDecodeSymSetSymId_IC;
		/// <summary>
		/// The byte-array entry is the only one whose callback copies data back to Java after the
		/// managed call returns.
		/// </summary>
		static Delegate cb_aDecodeWriteBeepFile_arrayB;
		/// <summary>
		/// Registration and unregistration use separate fields. Their callbacks share the same
		/// delegate shape: one object reference in, a boolean out.
		/// </summary>
		static Delegate cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		static Delegate cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate for ADecodeSetSameReadDataValidation. The cast to _JniMarshal_PPI_V
		/// gives the delegate type whose shape matches the callback: two pointers, one int and a
		/// void return. The method group has to convert to that type, so a callback with another
		/// signature would not compile here.
		/// </summary>
		static Delegate GetADecodeSetSameReadDataValidation_IHandler ()
		{
			// The null check makes this reuse the first delegate created. Later calls return the
			// cached instance instead of wrapping the callback again.
			if (cb_aDecodeSetSameReadDataValidation_I == null)
				cb_aDecodeSetSameReadDataValidation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetSameReadDataValidation_I);
			// Callers receive the cached delegate typed as Delegate. Its concrete type is the
			// _JniMarshal type chosen in the cast.
			return cb_aDecodeSetSameReadDataValidation_I;
		}

		/// <summary>
		/// Java calls this with the JNI environment pointer, a reference to the Java object and the
		/// int argument. The int is forwarded with no range check here.
		/// </summary>
		static void n_ADecodeSetSameReadDataValidation_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// GetObject maps the Java handle to its managed peer. DoNotTransfer leaves ownership
			// of the reference with the caller, so this method never deletes it. The ! only
			// silences the nullable warning; if GetObject returns null, the call on the next line
			// throws NullReferenceException.
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetSameReadDataValidation (p0);
		}

		/// <summary>
		/// Same lazy caching as the getter above, applied to ADecodeSetScanAngle with the (int) →
		/// void shape.
		/// </summary>
		static Delegate GetADecodeSetScanAngle_IHandler ()
		{
			if (cb_aDecodeSetScanAngle_I == null)
				cb_aDecodeSetScanAngle_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetScanAngle_I);
			return cb_aDecodeSetScanAngle_I;
		}

		/// <summary>
		/// Resolves the peer, then hands the int to ADecodeSetScanAngle; nothing is returned to
		/// Java.
		/// </summary>
		static void n_ADecodeSetScanAngle_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetScanAngle (p0);
		}

		/// <summary>
		/// The _Z ending marks a boolean return, unlike the void setters around it. The delegate
		/// therefore hands a bool result back to Java.
		/// </summary>
		static Delegate GetADecodeSetScanImageMode_IHandler ()
		{
			if (cb_aDecodeSetScanImageMode_I == null)
				cb_aDecodeSetScanImageMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ADecodeSetScanImageMode_I);
			return cb_aDecodeSetScanImageMode_I;
		}

		/// <summary>
		/// The bool from ADecodeSetScanImageMode is returned directly and reaches Java as a
		/// boolean.
		/// </summary>
		static bool n_ADecodeSetScanImageMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSetScanImageMode (p0);
		}

		/// <summary>
		/// Cached (int) → void delegate for ADecodeSetScanKeyStartUp, built on first request.
		/// </summary>
		static Delegate GetADecodeSetScanKeyStartUp_IHandler ()
		{
			if (cb_aDecodeSetScanKeyStartUp_I == null)
				cb_aDecodeSetScanKeyStartUp_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetScanKeyStartUp_I);
			return cb_aDecodeSetScanKeyStartUp_I;
		}

		static void n_ADecodeSetScanKeyStartUp_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetScanKeyStartUp (p0);
		}

		/// <summary>
		/// Cached (int) → void delegate for ADecodeSetSecurityLevel.
		/// </summary>
		static Delegate GetADecodeSetSecurityLevel_IHandler ()
		{
			if (cb_aDecodeSetSecurityLevel_I == null)
				cb_aDecodeSetSecurityLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetSecurityLevel_I);
			return cb_aDecodeSetSecurityLevel_I;
		}

		static void n_ADecodeSetSecurityLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetSecurityLevel (p0);
		}

		/// <summary>
		/// _JniMarshal_PPLI_V takes an object reference followed by an int. The order matches
		/// (StyleConfig, int) in the callback below.
		/// </summary>
		static Delegate GetADecodeSetStyle_Ldevice_common_StyleConfig_IHandler ()
		{
			if (cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I == null)
				cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ADecodeSetStyle_Ldevice_common_StyleConfig_I);
			return cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I;
		}

		/// <summary>
		/// native_p0 is a raw JNI reference to a StyleConfig object, and p1 is a plain int passed
		/// through as is.
		/// </summary>
		static void n_ADecodeSetStyle_Ldevice_common_StyleConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This lookup has no environment pointer, unlike the one for the service object. It
			// uses DoNotTransfer, so the StyleConfig reference stays owned by Java.
			global::Device.Common.StyleConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.StyleConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			// p0 is declared nullable, but the ! forwards whatever GetObject produced without a
			// check. ADecodeSetStyle must therefore cope with a null style itself.
			__this.ADecodeSetStyle (p0!, p1);
		}

		/// <summary>
		/// Cached (int) → void delegate for ADecodeSetTerminator.
		/// </summary>
		static Delegate GetADecodeSetTerminator_IHandler ()
		{
			if (cb_aDecodeSetTerminator_I == null)
				cb_aDecodeSetTerminator_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTerminator_I);
			return cb_aDecodeSetTerminator_I;
		}

		static void n_ADecodeSetTerminator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTerminator (p0);
		}

		/// <summary>
		/// The trigger setters that follow (enable, interval, mode, on, timeout) all share the
		/// (int) → void shape. Each one forwards its single int unchanged.
		/// </summary>
		static Delegate GetADecodeSetTriggerEnable_IHandler ()
		{
			if (cb_aDecodeSetTriggerEnable_I == null)
				cb_aDecodeSetTriggerEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerEnable_I);
			return cb_aDecodeSetTriggerEnable_I;
		}

		static void n_ADecodeSetTriggerEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerEnable (p0);
		}

		static Delegate GetADecodeSetTriggerInterval_IHandler ()
		{
			if (cb_aDecodeSetTriggerInterval_I == null)
				cb_aDecodeSetTriggerInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerInterval_I);
			return cb_aDecodeSetTriggerInterval_I;
		}

		static void n_ADecodeSetTriggerInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerInterval (p0);
		}

		static Delegate GetADecodeSetTriggerMode_IHandler ()
		{
			if (cb_aDecodeSetTriggerMode_I == null)
				cb_aDecodeSetTriggerMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerMode_I);
			return cb_aDecodeSetTriggerMode_I;
		}

		static void n_ADecodeSetTriggerMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerMode (p0);
		}

		static Delegate GetADecodeSetTriggerOn_IHandler ()
		{
			if (cb_aDecodeSetTriggerOn_I == null)
				cb_aDecodeSetTriggerOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerOn_I);
			return cb_aDecodeSetTriggerOn_I;
		}

		static void n_ADecodeSetTriggerOn_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerOn (p0);
		}

		/// <summary>
		/// Cached (int) → void delegate for ADecodeSetTriggerTimeout. The value's unit is decided
		/// by the managed implementation, not here.
		/// </summary>
		static Delegate GetADecodeSetTriggerTimeout_IHandler ()
		{
			if (cb_aDecodeSetTriggerTimeout_I == null)
				cb_aDecodeSetTriggerTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerTimeout_I);
			return cb_aDecodeSetTriggerTimeout_I;
		}

		static void n_ADecodeSetTriggerTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerTimeout (p0);
		}

		/// <summary>
		/// The three vibrator setters that follow also use (int) → void. They differ only in which
		/// instance method receives the value.
		/// </summary>
		static Delegate GetADecodeSetVibratorEnable_IHandler ()
		{
			if (cb_aDecodeSetVibratorEnable_I == null)
				cb_aDecodeSetVibratorEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorEnable_I);
			return cb_aDecodeSetVibratorEnable_I;
		}

		static void n_ADecodeSetVibratorEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetVibratorEnable (p0);
		}

		static Delegate GetADecodeSetVibratorFailInterval_IHandler ()
		{
			if (cb_aDecodeSetVibratorFailInterval_I == null)
				cb_aDecodeSetVibratorFailInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorFailInterval_I);
			return cb_aDecodeSetVibratorFailInterval_I;
		}

		static void n_ADecodeSetVibratorFailInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetVibratorFailInterval (p0);
		}

		static Delegate GetADecodeSetVibratorSuccessInterval_IHandler ()
		{
			if (cb_aDecodeSetVibratorSuccessInterval_I == null)
				cb_aDecodeSetVibratorSuccessInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorSuccessInterval_I);
			return cb_aDecodeSetVibratorSuccessInterval_I;
		}

		static void n_ADecodeSetVibratorSuccessInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetVibratorSuccessInterval (p0);
		}

		/// <summary>
		/// _JniMarshal_PP_V carries only the two handles: no arguments and no return value.
		/// </summary>
		static Delegate GetADecodeStartLaserCalibrationHandler ()
		{
			if (cb_aDecodeStartLaserCalibration == null)
				cb_aDecodeStartLaserCalibration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeStartLaserCalibration);
			return cb_aDecodeStartLaserCalibration;
		}

		/// <summary>
		/// The only callback here with no parameters beyond the handles. It resolves the peer and
		/// starts the call, and returns nothing to Java.
		/// </summary>
		static void n_ADecodeStartLaserCalibration (IntPtr jnienv, IntPtr native__this)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeStartLaserCalibration ();
		}

		/// <summary>
		/// Cached (int) → void delegate for ADecodeSwitchPower.
		/// </summary>
		static Delegate GetADecodeSwitchPower_IHandler ()
		{
			if (cb_aDecodeSwitchPower_I == null)
				cb_aDecodeSwitchPower_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSwitchPower_I);
			return cb_aDecodeSwitchPower_I;
		}

		static void n_ADecodeSwitchPower_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSwitchPower (p0);
		}

		/// <summary>
		/// _PPI_I takes one int and returns an int. The Sym getters below share this shape unless
		/// their delegate type says otherwise.
		/// </summary>
		static Delegate GetADecodeSymGetDefaultMax_IHandler ()
		{
			if (cb_aDecodeSymGetDefaultMax_I == null)
				cb_aDecodeSymGetDefaultMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetDefaultMax_I);
			return cb_aDecodeSymGetDefaultMax_I;
		}

		/// <summary>
		/// The int returned by ADecodeSymGetDefaultMax goes back to Java unchanged. Java's int and
		/// C# int are both 32-bit signed, so nothing is widened or truncated.
		/// </summary>
		static int n_ADecodeSymGetDefaultMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetDefaultMax (p0);
		}

		static Delegate GetADecodeSymGetDefaultMin_IHandler ()
		{
			if (cb_aDecodeSymGetDefaultMin_I == null)
				cb_aDecodeSymGetDefaultMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetDefaultMin_I);
			return cb_aDecodeSymGetDefaultMin_I;
		}

		static int n_ADecodeSymGetDefaultMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetDefaultMin (p0);
		}

		/// <summary>
		/// ADecodeSymGetEnable also returns int rather than bool. Java sees whatever number the
		/// implementation returns.
		/// </summary>
		static Delegate GetADecodeSymGetEnable_IHandler ()
		{
			if (cb_aDecodeSymGetEnable_I == null)
				cb_aDecodeSymGetEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetEnable_I);
			return cb_aDecodeSymGetEnable_I;
		}

		static int n_ADecodeSymGetEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetEnable (p0);
		}

		/// <summary>
		/// _PPII_I takes two ints and returns one. The two parameters keep their order (p0 then p1)
		/// through to ADecodeSymGetLocalPropChain.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropChain_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropChain_II == null)
				cb_aDecodeSymGetLocalPropChain_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_ADecodeSymGetLocalPropChain_II);
			return cb_aDecodeSymGetLocalPropChain_II;
		}

		static int n_ADecodeSymGetLocalPropChain_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetLocalPropChain (p0, p1);
		}

		/// <summary>
		/// Cached (int) → int delegate for ADecodeSymGetLocalPropCount.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropCount_IHandler ()
		{
			if (cb_aDecodeSymGetLocalPropCount_I == null)
				cb_aDecodeSymGetLocalPropCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetLocalPropCount_I);
			return cb_aDecodeSymGetLocalPropCount_I;
		}

		static int n_ADecodeSymGetLocalPropCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetLocalPropCount (p0);
		}

		/// <summary>
		/// Cached (int, int) → int delegate for ADecodeSymGetLocalPropEnable.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropEnable_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropEnable_II == null)
				cb_aDecodeSymGetLocalPropEnable_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_ADecodeSymGetLocalPropEnable_II);
			return cb_aDecodeSymGetLocalPropEnable_II;
		}

		static int n_ADecodeSymGetLocalPropEnable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetLocalPropEnable (p0, p1);
		}

		/// <summary>
		/// _PPII_L returns an object reference: the callback below gives Java a string handle, not
		/// a managed string.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropName_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropName_II == null)
				cb_aDecodeSymGetLocalPropName_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_ADecodeSymGetLocalPropName_II);
			return cb_aDecodeSymGetLocalPropName_II;
		}

		/// <summary>
		/// The return type is IntPtr because Java expects a JNI reference, not a managed object.
		/// </summary>
		static IntPtr n_ADecodeSymGetLocalPropName_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.NewString creates a Java string from the managed result and returns its
			// handle, which is the value Java receives.
			return JNIEnv.NewString (__this.ADecodeSymGetLocalPropName (p0, p1));
		}

		/// <summary>
		/// Cached (int) → int delegate for ADecodeSymGetMax.
		/// </summary>
		static Delegate GetADecodeSymGetMax_IHandler ()
		{
			if (cb_aDecodeSymGetMax_I == null)
				cb_aDecodeSymGetMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMax_I);
			return cb_aDecodeSymGetMax_I;
		}

		static int n_ADecodeSymGetMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetMax (p0);
		}

		/// <summary>
		/// Cached (int) → int delegate for ADecodeSymGetMin.
		/// </summary>
		static Delegate GetADecodeSymGetMin_IHandler ()
		{
			if (cb_aDecodeSymGetMin_I == null)
				cb_aDecodeSymGetMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMin_I);
			return cb_aDecodeSymGetMin_I;
		}

		static int n_ADecodeSymGetMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetMin (p0);
		}

		/// <summary>
		/// Cached (int) → int delegate for ADecodeSymGetMinMaxEnable. Like the other enable
		/// getters, it returns an int.
		/// </summary>
		static Delegate GetADecodeSymGetMinMaxEnable_IHandler ()
		{
			if (cb_aDecodeSymGetMinMaxEnable_I == null)
				cb_aDecodeSymGetMinMaxEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMinMaxEnable_I);
			return cb_aDecodeSymGetMinMaxEnable_I;
		}

		static int n_ADecodeSymGetMinMaxEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetMinMaxEnable (p0);
		}

		/// <summary>
		/// _PPI_L takes one int and returns a string reference. It is converted the same way as the
		/// local property name above.
		/// </summary>
		static Delegate GetADecodeSymGetName_IHandler ()
		{
			if (cb_aDecodeSymGetName_I == null)
				cb_aDecodeSymGetName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ADecodeSymGetName_I);
			return cb_aDecodeSymGetName_I;
		}

		static IntPtr n_ADecodeSymGetName_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed name is turned into a new Java string with NewString before it crosses
			// back to Java.
			return JNIEnv.NewString (__this.ADecodeSymGetName (p0));
		}

		/// <summary>
		/// Cached (int) → int delegate for ADecodeSymGetRangeMax.
		/// </summary>
		static Delegate GetADecodeSymGetRangeMax_IHandler ()
		{
			if (cb_aDecodeSymGetRangeMax_I == null)
				cb_aDecodeSymGetRangeMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRangeMax_I);
			return cb_aDecodeSymGetRangeMax_I;
		}

		static int n_ADecodeSymGetRangeMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetRangeMax (p0);
		}

		/// <summary>
		/// Cached (int) → int delegate for ADecodeSymGetRangeMin.
		/// </summary>
		static Delegate GetADecodeSymGetRangeMin_IHandler ()
		{
			if (cb_aDecodeSymGetRangeMin_I == null)
				cb_aDecodeSymGetRangeMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRangeMin_I);
			return cb_aDecodeSymGetRangeMin_I;
		}

		static int n_ADecodeSymGetRangeMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetRangeMin (p0);
		}

		/// <summary>
		/// Cached (int) → int delegate for ADecodeSymGetRedundancy.
		/// </summary>
		static Delegate GetADecodeSymGetRedundancy_IHandler ()
		{
			if (cb_aDecodeSymGetRedundancy_I == null)
				cb_aDecodeSymGetRedundancy_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRedundancy_I);
			return cb_aDecodeSymGetRedundancy_I;
		}

		static int n_ADecodeSymGetRedundancy_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetRedundancy (p0);
		}

		/// <summary>
		/// _PPI_C returns a char. It is the only getter here whose result is neither int, bool nor
		/// a reference.
		/// </summary>
		static Delegate GetADecodeSymGetSymId_IHandler ()
		{
			if (cb_aDecodeSymGetSymId_I == null)
				cb_aDecodeSymGetSymId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_C) n_ADecodeSymGetSymId_I);
			return cb_aDecodeSymGetSymId_I;
		}

		/// <summary>
		/// C# char and Java char are both 16-bit UTF-16 code units, so the value from
		/// ADecodeSymGetSymId is returned without conversion.
		/// </summary>
		static char n_ADecodeSymGetSymId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetSymId (p0);
		}

		/// <summary>
		/// _PPII_V takes two ints and returns nothing. The Sym setters below use it unless their
		/// delegate type says otherwise.
		/// </summary>
		static Delegate GetADecodeSymSetEnable_IIHandler ()
		{
			if (cb_aDecodeSymSetEnable_II == null)
				cb_aDecodeSymSetEnable_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetEnable_II);
			return cb_aDecodeSymSetEnable_II;
		}

		/// <summary>
		/// Both ints go straight to ADecodeSymSetEnable in the same order; any range check happens
		/// in the implementation.
		/// </summary>
		static void n_ADecodeSymSetEnable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSymSetEnable (p0, p1);
		}

		/// <summary>
		/// _PPIII_V carries three ints. It is the widest parameter list in this part of the class.
		/// </summary>
		static Delegate GetADecodeSymSetLocalPropEnable_IIIHandler ()
		{
			if (cb_aDecodeSymSetLocalPropEnable_III == null)
				cb_aDecodeSymSetLocalPropEnable_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_ADecodeSymSetLocalPropEnable_III);
			return cb_aDecodeSymSetLocalPropEnable_III;
		}

		/// <summary>
		/// p0, p1 and p2 keep their positions when forwarded, so reordering the parameters here
		/// would silently change their meaning.
		/// </summary>
		static void n_ADecodeSymSetLocalPropEnable_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSymSetLocalPropEnable (p0, p1, p2);
		}

		/// <summary>
		/// Cached (int, int) → void delegate for ADecodeSymSetMax.
		/// </summary>
		static Delegate GetADecodeSymSetMax_IIHandler ()
		{
			if (cb_aDecodeSymSetMax_II == null)
				cb_aDecodeSymSetMax_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetMax_II);
			return cb_aDecodeSymSetMax_II;
		}

		static void n_ADecodeSymSetMax_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSymSetMax (p0, p1);
		}

		/// <summary>
		/// Cached (int, int) → void delegate for ADecodeSymSetMin.
		/// </summary>
		static Delegate GetADecodeSymSetMin_IIHandler ()
		{
			if (cb_aDecodeSymSetMin_II == null)
				cb_aDecodeSymSetMin_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetMin_II);
			return cb_aDecodeSymSetMin_II;
		}

		static void n_ADecodeSymSetMin_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSymSetMin (p0, p1);
		}

		/// <summary>
		/// Cached (int, int) → void delegate for ADecodeSymSetRedundancy.
		/// </summary>
		static Delegate GetADecodeSymSetRedundancy_IIHandler ()
		{
			if (cb_aDecodeSymSetRedundancy_II == null)
				cb_aDecodeSymSetRedundancy_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetRedundancy_II);
			return cb_aDecodeSymSetRedundancy_II;
		}

		static void n_ADecodeSymSetRedundancy_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSymSetRedundancy (p0, p1);
		}

		/// <summary>
		/// _PPIC_V takes an int and a char, the setter counterpart of the char-returning getter
		/// above.
		/// </summary>
		static Delegate GetADecodeSymSetSymId_ICHandler ()
		{
			if (cb_aDecodeSymSetSymId_IC == null)
				cb_aDecodeSymSetSymId_IC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIC_V) n_ADecodeSymSetSymId_IC);
			return cb_aDecodeSymSetSymId_IC;
		}

		/// <summary>
		/// p1 arrives as a 16-bit Java char and is forwarded as a C# char unchanged.
		/// </summary>
		static void n_ADecodeSymSetSymId_IC (IntPtr jnienv, IntPtr native__this, int p0, char p1)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSymSetSymId (p0, p1);
		}

		/// <summary>
		/// _PPL_V is used because a Java byte array reaches native code as a single object
		/// reference.
		/// </summary>
		static Delegate GetADecodeWriteBeepFile_arrayBHandler ()
		{
			if (cb_aDecodeWriteBeepFile_arrayB == null)
				cb_aDecodeWriteBeepFile_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeWriteBeepFile_arrayB);
			return cb_aDecodeWriteBeepFile_arrayB;
		}

		/// <summary>
		/// native_p0 is the JNI handle of the Java byte array. The managed copy and the Java array
		/// are separate, so the copy-back step below is needed.
		/// </summary>
		static void n_ADecodeWriteBeepFile_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java array's contents into a new managed byte[]. The cast is
			// needed because it returns a general Array.
			var p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The ! passes p0 on even when it is null, which happens when Java supplied a null
			// array.
			__this.ADecodeWriteBeepFile (p0!);
			// After the call, the managed bytes are written back into the Java array so that
			// changes made by ADecodeWriteBeepFile reach the Java caller. For example, Java passes
			// a 4-byte array and the implementation sets p0[0] to 1; CopyArray writes that byte
			// back, and without this step Java would still see its original first byte. When p0 is
			// null there is no array, so the copy is skipped.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		/// <summary>
		/// _PPL_Z takes one object reference and returns a boolean, matching the register callback
		/// below.
		/// </summary>
		static Delegate GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler ()
		{
			if (cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == null)
				cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_);
			return cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		}

		/// <summary>
		/// native_p0 is the JNI handle of the callback object being registered.
		/// </summary>
		static bool n_ARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject produces a managed IDecodeStateCallback for the Java reference without
			// taking ownership of that reference.
			global::Device.Common.IDecodeStateCallback? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.IDecodeStateCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The bool from ARegisterDecodeStateCallback goes straight back to Java; this layer
			// adds no duplicate or null check.
			return __this.ARegisterDecodeStateCallback (p0!);
		}

		/// <summary>
		/// Same (object) → bool shape as registration, cached in its own field.
		/// </summary>
		static Delegate GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler ()
		{
			if (cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == null)
				cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_);
			return cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		}

		/// <summary>
		/// The conversion steps mirror the register callback, so both operations see the Java
		/// callback object in the same managed form.
		/// </summary>
		static bool n_AUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ScannerServiceStub __this = global::Java.Lang.Object.GetObject<Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The lookup uses DoNotTransfer, as in registration, so the Java caller keeps its
			// reference.
			global::Device.Common.IDecodeStateCallback? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.IDecodeStateCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The result of AUnregisterDecodeStateCallback is returned unchanged. Java receives
			// exactly the boolean the managed implementation decides on.
			return __this.AUnregisterDecodeStateCallback (p0!);
		}
#pragma warning restore 0169
	}
}
