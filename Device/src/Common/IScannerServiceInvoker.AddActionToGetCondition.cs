/*
 * Connects a Java scanner-service interface to managed code over JNI, in both directions. For
 * managed-to-Java calls, each public method looks up its JNI method ID against class_ref the first
 * time it runs and caches it. It then copies its arguments into a stack-allocated JValue array in
 * descriptor order and calls the Java method on Handle. For Java-to-managed calls, the static n_
 * methods find the managed IScannerService peer of the Java receiver and forward to the matching
 * interface method. Each Get...Handler wraps one n_ method in a delegate, caches it in its cb_
 * field and is named by the Register attributes. Every cache is filled lazily, so callers need no
 * setup step.
 */
using System;
using Android.Drm;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;

namespace Device.Common
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']"
	internal partial class IScannerServiceInvoker : Java.Lang.Object, global::Device.Common.IScannerService {

#pragma warning disable 0169
		/// <summary>
		/// Entry point for Java calling aDecodeAddAction on a managed implementation. Its
		/// parameters are the raw JNI values: the environment pointer, the Java receiver's handle,
		/// the ActionConfig's object handle and the int, which arrives unchanged.
		/// </summary>
		static void n_ADecodeAddAction_Ldevice_common_ActionConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// DoNotTransfer leaves the incoming local reference owned by the JNI caller, so this
			// lookup neither takes nor deletes it. The null-forgiving operator means that if the
			// receiver had no managed peer, the call below would throw NullReferenceException.
			var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The config handle is turned into its managed wrapper with no null check. The
			// interface parameter is declared nullable, so implementations receive whatever Java
			// passed.
			var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ActionConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to whatever managed class implements the interface for this Java object.
			// If that object is this invoker, the call goes straight back to Java through
			// ADecodeAddAction below.
			__this.ADecodeAddAction (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeAddAction' and count(parameter)=2 and parameter[1][@type='device.common.ActionConfig'] and parameter[2][@type='int']]"
		[Register ("aDecodeAddAction", "(Ldevice/common/ActionConfig;I)V", "GetADecodeAddAction_Ldevice_common_ActionConfig_IHandler")]
		public unsafe void ADecodeAddAction (global::Device.Common.ActionConfig? p0, int p1)
		{
			// Descriptor (Ldevice/common/ActionConfig;I)V reads as one ActionConfig reference, one
			// int and a void return. The ID is resolved only while the field is still IntPtr.Zero
			// and then reused, and the descriptor must match the Java declaration exactly or the
			// lookup fails.
			if (id_aDecodeAddAction_Ldevice_common_ActionConfig_I == IntPtr.Zero)
				id_aDecodeAddAction_Ldevice_common_ActionConfig_I = JNIEnv.GetMethodID (class_ref, "aDecodeAddAction", "(Ldevice/common/ActionConfig;I)V");
			// Two slots, one for each Java parameter. The buffer lives on this call's stack, needs
			// no freeing and must not escape the method, which is why the method is marked unsafe.
			JValue* __args = stackalloc JValue [2];
			// Slot 0 is the object parameter, so it holds p0's JNI handle; the slot order must
			// follow the descriptor, which lists ActionConfig first.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Runs the Java method on Handle, the Java object this invoker wraps. The descriptor
			// ends in V, so there is no result to convert.
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeAddAction_Ldevice_common_ActionConfig_I, __args);
		}

		/// <summary>
		/// Holds the delegate for aDecodeAddStyle's Java-to-managed path; it stays null until the
		/// handler getter below first runs.
		/// </summary>
		static Delegate? cb_aDecodeAddStyle_Ldevice_common_StyleConfig_;
#pragma warning disable 0169
		/// <summary>
		/// The third argument of the Register attribute on ADecodeAddStyle, and on the interface
		/// declaration, names this getter, which is how the runtime finds the callback for the Java
		/// method.
		/// </summary>
		static Delegate GetADecodeAddStyle_Ldevice_common_StyleConfig_Handler ()
		{
			// Building the delegate once and keeping it in a static field keeps it reachable for
			// as long as native code may call through it. The cast picks a delegate shape of two
			// pointers (environment and receiver), one object reference (L) and a void return (V),
			// the same shape as n_ADecodeAddStyle's parameters.
			if (cb_aDecodeAddStyle_Ldevice_common_StyleConfig_ == null)
				cb_aDecodeAddStyle_Ldevice_common_StyleConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeAddStyle_Ldevice_common_StyleConfig_);
			return cb_aDecodeAddStyle_Ldevice_common_StyleConfig_;
		}

		/// <summary>
		/// Takes only the environment, the receiver and the StyleConfig handle, since
		/// aDecodeAddStyle has a single object parameter.
		/// </summary>
		static void n_ADecodeAddStyle_Ldevice_common_StyleConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the managed peer for the Java receiver without taking over the borrowed
			// reference.
			var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the StyleConfig handle the same way; a config of the wrong Java class would
			// not fit the StyleConfig type argument.
			var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.StyleConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeAddStyle (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeAddStyle' and count(parameter)=1 and parameter[1][@type='device.common.StyleConfig']]"
		[Register ("aDecodeAddStyle", "(Ldevice/common/StyleConfig;)V", "GetADecodeAddStyle_Ldevice_common_StyleConfig_Handler")]
		public unsafe void ADecodeAddStyle (global::Device.Common.StyleConfig? p0)
		{
			// Descriptor (Ldevice/common/StyleConfig;)V: one StyleConfig argument and no result.
			// The class name inside L...; uses slashes, not dots.
			if (id_aDecodeAddStyle_Ldevice_common_StyleConfig_ == IntPtr.Zero)
				id_aDecodeAddStyle_Ldevice_common_StyleConfig_ = JNIEnv.GetMethodID (class_ref, "aDecodeAddStyle", "(Ldevice/common/StyleConfig;)V");
			// One slot for the single StyleConfig argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Invokes the Java method with the cached ID and the one-slot array; the return is
			// void.
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeAddStyle_Ldevice_common_StyleConfig_, __args);
		}

		/// <summary>
		/// Delegate cache for the parameterless, void aDecodeCloseBeepFile callback.
		/// </summary>
		static Delegate? cb_aDecodeCloseBeepFile;
#pragma warning disable 0169
		static Delegate GetADecodeCloseBeepFileHandler ()
		{
			// _JniMarshal_PP_V has only the two leading pointers and a void return, because the
			// Java method takes no arguments.
			if (cb_aDecodeCloseBeepFile == null)
				cb_aDecodeCloseBeepFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeCloseBeepFile);
			return cb_aDecodeCloseBeepFile;
		}

		/// <summary>
		/// The callback receives only the environment and the receiver, so the peer lookup and the
		/// call are folded into one statement.
		/// </summary>
		static void n_ADecodeCloseBeepFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeCloseBeepFile ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeCloseBeepFile' and count(parameter)=0]"
		[Register ("aDecodeCloseBeepFile", "()V", "GetADecodeCloseBeepFileHandler")]
		public void ADecodeCloseBeepFile ()
		{
			// Descriptor ()V: no parameters and no result.
			if (id_aDecodeCloseBeepFile == IntPtr.Zero)
				id_aDecodeCloseBeepFile = JNIEnv.GetMethodID (class_ref, "aDecodeCloseBeepFile", "()V");
			// No argument array is built; the overload without arguments is enough for a method
			// whose descriptor lists none.
			JNIEnv.CallVoidMethod (Handle, id_aDecodeCloseBeepFile);
		}

		/// <summary>
		/// Delegate cache for aDecodeDeleteAction, whose two int parameters give the suffix II.
		/// </summary>
		static Delegate? cb_aDecodeDeleteAction_II;
#pragma warning disable 0169
		static Delegate GetADecodeDeleteAction_IIHandler ()
		{
			if (cb_aDecodeDeleteAction_II == null)
				cb_aDecodeDeleteAction_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeDeleteAction_II);
			return cb_aDecodeDeleteAction_II;
		}

		/// <summary>
		/// Both ints arrive as plain values and need no conversion before forwarding.
		/// </summary>
		static void n_ADecodeDeleteAction_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// Forwards p0 and p1 in the same order Java passed them.
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeDeleteAction (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeDeleteAction' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("aDecodeDeleteAction", "(II)V", "GetADecodeDeleteAction_IIHandler")]
		public unsafe void ADecodeDeleteAction (int p0, int p1)
		{
			if (id_aDecodeDeleteAction_II == IntPtr.Zero)
				id_aDecodeDeleteAction_II = JNIEnv.GetMethodID (class_ref, "aDecodeDeleteAction", "(II)V");
			// One slot for each int, in parameter order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			// With p0 = 3 and p1 = 7, slot 0 holds 3 and slot 1 holds 7, so Java receives (3, 7);
			// swapping these two lines would swap the arguments on the Java side.
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeDeleteAction_II, __args);
		}

		/// <summary>
		/// Delegate cache for aDecodeDeleteStyle, which takes one int.
		/// </summary>
		static Delegate? cb_aDecodeDeleteStyle_I;
#pragma warning disable 0169
		static Delegate GetADecodeDeleteStyle_IHandler ()
		{
			if (cb_aDecodeDeleteStyle_I == null)
				cb_aDecodeDeleteStyle_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeDeleteStyle_I);
			return cb_aDecodeDeleteStyle_I;
		}

		/// <summary>
		/// The int argument passes straight through to the managed implementation.
		/// </summary>
		static void n_ADecodeDeleteStyle_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeDeleteStyle (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeDeleteStyle' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("aDecodeDeleteStyle", "(I)V", "GetADecodeDeleteStyle_IHandler")]
		public unsafe void ADecodeDeleteStyle (int p0)
		{
			// Descriptor (I)V: a single int and no result.
			if (id_aDecodeDeleteStyle_I == IntPtr.Zero)
				id_aDecodeDeleteStyle_I = JNIEnv.GetMethodID (class_ref, "aDecodeDeleteStyle", "(I)V");
			// A single slot is enough for the one int.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeDeleteStyle_I, __args);
		}

		/// <summary>
		/// Delegate cache for the parameterless aDecodeEndLaserCalibration callback.
		/// </summary>
		static Delegate? cb_aDecodeEndLaserCalibration;
#pragma warning disable 0169
		static Delegate GetADecodeEndLaserCalibrationHandler ()
		{
			if (cb_aDecodeEndLaserCalibration == null)
				cb_aDecodeEndLaserCalibration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeEndLaserCalibration);
			return cb_aDecodeEndLaserCalibration;
		}

		/// <summary>
		/// Only the environment and the receiver arrive, because the Java method has no parameters.
		/// </summary>
		static void n_ADecodeEndLaserCalibration (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeEndLaserCalibration ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeEndLaserCalibration' and count(parameter)=0]"
		[Register ("aDecodeEndLaserCalibration", "()V", "GetADecodeEndLaserCalibrationHandler")]
		public void ADecodeEndLaserCalibration ()
		{
			if (id_aDecodeEndLaserCalibration == IntPtr.Zero)
				id_aDecodeEndLaserCalibration = JNIEnv.GetMethodID (class_ref, "aDecodeEndLaserCalibration", "()V");
			// Calls the Java method with no argument array, since ()V lists no parameters.
			JNIEnv.CallVoidMethod (Handle, id_aDecodeEndLaserCalibration);
		}

		/// <summary>
		/// Delegate cache for aDecodeForceChangeScanner, the first method here with a boolean
		/// result.
		/// </summary>
		static Delegate? cb_aDecodeForceChangeScanner_I;
#pragma warning disable 0169
		static Delegate GetADecodeForceChangeScanner_IHandler ()
		{
			if (cb_aDecodeForceChangeScanner_I == null)
				cb_aDecodeForceChangeScanner_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ADecodeForceChangeScanner_I);
			return cb_aDecodeForceChangeScanner_I;
		}

		/// <summary>
		/// Returns the managed implementation's bool straight to the Java caller.
		/// </summary>
		static bool n_ADecodeForceChangeScanner_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeForceChangeScanner (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeForceChangeScanner' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("aDecodeForceChangeScanner", "(I)Z", "GetADecodeForceChangeScanner_IHandler")]
		public unsafe bool ADecodeForceChangeScanner (int p0)
		{
			// Descriptor (I)Z: one int in and a Java boolean out. A mismatch here would bind to a
			// different Java method or fail the lookup.
			if (id_aDecodeForceChangeScanner_I == IntPtr.Zero)
				id_aDecodeForceChangeScanner_I = JNIEnv.GetMethodID (class_ref, "aDecodeForceChangeScanner", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallBooleanMethod converts the Java boolean result into a managed bool, which this
			// method returns unchanged.
			return JNIEnv.CallBooleanMethod (Handle, id_aDecodeForceChangeScanner_I, __args);
		}

		/// <summary>
		/// Delegate cache for aDecodeGet1DQuietZoneLevel, which returns an int.
		/// </summary>
		static Delegate? cb_aDecodeGet1DQuietZoneLevel;
#pragma warning disable 0169
		static Delegate GetADecodeGet1DQuietZoneLevelHandler ()
		{
			if (cb_aDecodeGet1DQuietZoneLevel == null)
				cb_aDecodeGet1DQuietZoneLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGet1DQuietZoneLevel);
			return cb_aDecodeGet1DQuietZoneLevel;
		}

		/// <summary>
		/// Passes the implementation's int back to Java unchanged; no range is enforced here.
		/// </summary>
		static int n_ADecodeGet1DQuietZoneLevel (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGet1DQuietZoneLevel ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGet1DQuietZoneLevel' and count(parameter)=0]"
		[Register ("aDecodeGet1DQuietZoneLevel", "()I", "GetADecodeGet1DQuietZoneLevelHandler")]
		public int ADecodeGet1DQuietZoneLevel ()
		{
			// Descriptor ()I: no arguments and an int result.
			if (id_aDecodeGet1DQuietZoneLevel == IntPtr.Zero)
				id_aDecodeGet1DQuietZoneLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGet1DQuietZoneLevel", "()I");
			// The raw Java int is returned with no mapping or validation.
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGet1DQuietZoneLevel);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetAPIVersion, the first method here returning a Java String.
		/// </summary>
		static Delegate? cb_aDecodeGetAPIVersion;
#pragma warning disable 0169
		static Delegate GetADecodeGetAPIVersionHandler ()
		{
			if (cb_aDecodeGetAPIVersion == null)
				cb_aDecodeGetAPIVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetAPIVersion);
			return cb_aDecodeGetAPIVersion;
		}

		/// <summary>
		/// The managed result is a .NET string, so JNIEnv.NewString builds a Java String from it
		/// and hands that reference back as the IntPtr result.
		/// </summary>
		static IntPtr n_ADecodeGetAPIVersion (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetAPIVersion ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAPIVersion' and count(parameter)=0]"
		[Register ("aDecodeGetAPIVersion", "()Ljava/lang/String;", "GetADecodeGetAPIVersionHandler")]
		public string? ADecodeGetAPIVersion ()
		{
			// Descriptor ()Ljava/lang/String;: the return type is spelled out as a full class name
			// between L and the semicolon.
			if (id_aDecodeGetAPIVersion == IntPtr.Zero)
				id_aDecodeGetAPIVersion = JNIEnv.GetMethodID (class_ref, "aDecodeGetAPIVersion", "()Ljava/lang/String;");
			// CallObjectMethod returns a local reference to the Java String. GetString with
			// TransferLocalRef converts it to a managed string and releases that reference, so
			// repeated calls do not pile up local references.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeGetAPIVersion), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetAction, which takes an ActionConfig and two ints.
		/// </summary>
		static Delegate? cb_aDecodeGetAction_Ldevice_common_ActionConfig_II;
#pragma warning disable 0169
		static Delegate GetADecodeGetAction_Ldevice_common_ActionConfig_IIHandler ()
		{
			if (cb_aDecodeGetAction_Ldevice_common_ActionConfig_II == null)
				cb_aDecodeGetAction_Ldevice_common_ActionConfig_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_ADecodeGetAction_Ldevice_common_ActionConfig_II);
			return cb_aDecodeGetAction_Ldevice_common_ActionConfig_II;
		}

		/// <summary>
		/// Although the name starts with Get, the Java method returns void; nothing comes back
		/// through a return value.
		/// </summary>
		static void n_ADecodeGetAction_Ldevice_common_ActionConfig_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Only the ActionConfig needs wrapping; both ints are forwarded as they arrived.
			var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ActionConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Argument order is kept: config first, then p1, then p2.
			__this.ADecodeGetAction (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAction' and count(parameter)=3 and parameter[1][@type='device.common.ActionConfig'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("aDecodeGetAction", "(Ldevice/common/ActionConfig;II)V", "GetADecodeGetAction_Ldevice_common_ActionConfig_IIHandler")]
		public unsafe void ADecodeGetAction (global::Device.Common.ActionConfig? p0, int p1, int p2)
		{
			// Descriptor (Ldevice/common/ActionConfig;II)V: one ActionConfig, two ints, no result.
			if (id_aDecodeGetAction_Ldevice_common_ActionConfig_II == IntPtr.Zero)
				id_aDecodeGetAction_Ldevice_common_ActionConfig_II = JNIEnv.GetMethodID (class_ref, "aDecodeGetAction", "(Ldevice/common/ActionConfig;II)V");
			// Three slots, one for each Java parameter.
			JValue* __args = stackalloc JValue [3];
			// The object handle goes first, matching the descriptor's first entry.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// With p1 = 2 and p2 = 5, slots 1 and 2 hold 2 and 5, so the Java method sees them in
			// that order after the config.
			__args [2] = new JValue (p2);
			// Void call; the only data passed is what sits in the three slots.
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeGetAction_Ldevice_common_ActionConfig_II, __args);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetActionName, which maps an int to a String.
		/// </summary>
		static Delegate? cb_aDecodeGetActionName_I;
#pragma warning disable 0169
		static Delegate GetADecodeGetActionName_IHandler ()
		{
			if (cb_aDecodeGetActionName_I == null)
				cb_aDecodeGetActionName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ADecodeGetActionName_I);
			return cb_aDecodeGetActionName_I;
		}

		/// <summary>
		/// Converts the implementation's string into a new Java String reference before returning
		/// it across JNI.
		/// </summary>
		static IntPtr n_ADecodeGetActionName_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetActionName (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetActionName' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("aDecodeGetActionName", "(I)Ljava/lang/String;", "GetADecodeGetActionName_IHandler")]
		public unsafe string? ADecodeGetActionName (int p0)
		{
			// Descriptor (I)Ljava/lang/String;: one int and a String result.
			if (id_aDecodeGetActionName_I == IntPtr.Zero)
				id_aDecodeGetActionName_I = JNIEnv.GetMethodID (class_ref, "aDecodeGetActionName", "(I)Ljava/lang/String;");
			// A single slot for the int argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Reads the returned String into managed form and releases the local reference in the
			// same call.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeGetActionName_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetAdaptiveScanningMode, another getter that takes nothing and
		/// returns an int.
		/// </summary>
		static Delegate? cb_aDecodeGetAdaptiveScanningMode;
#pragma warning disable 0169
		static Delegate GetADecodeGetAdaptiveScanningModeHandler ()
		{
			if (cb_aDecodeGetAdaptiveScanningMode == null)
				cb_aDecodeGetAdaptiveScanningMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAdaptiveScanningMode);
			return cb_aDecodeGetAdaptiveScanningMode;
		}

		/// <summary>
		/// Hands the implementation's int straight back to Java.
		/// </summary>
		static int n_ADecodeGetAdaptiveScanningMode (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetAdaptiveScanningMode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAdaptiveScanningMode' and count(parameter)=0]"
		[Register ("aDecodeGetAdaptiveScanningMode", "()I", "GetADecodeGetAdaptiveScanningModeHandler")]
		public int ADecodeGetAdaptiveScanningMode ()
		{
			if (id_aDecodeGetAdaptiveScanningMode == IntPtr.Zero)
				id_aDecodeGetAdaptiveScanningMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetAdaptiveScanningMode", "()I");
			// The int is returned exactly as Java produced it.
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetAdaptiveScanningMode);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetAimOn, which returns an int.
		/// </summary>
		static Delegate? cb_aDecodeGetAimOn;
#pragma warning disable 0169
		static Delegate GetADecodeGetAimOnHandler ()
		{
			if (cb_aDecodeGetAimOn == null)
				cb_aDecodeGetAimOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimOn);
			return cb_aDecodeGetAimOn;
		}

		static int n_ADecodeGetAimOn (IntPtr jnienv, IntPtr native__this)
		{
			// The value is not mapped to a bool here; callers receive the raw int.
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetAimOn ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAimOn' and count(parameter)=0]"
		[Register ("aDecodeGetAimOn", "()I", "GetADecodeGetAimOnHandler")]
		public int ADecodeGetAimOn ()
		{
			if (id_aDecodeGetAimOn == IntPtr.Zero)
				id_aDecodeGetAimOn = JNIEnv.GetMethodID (class_ref, "aDecodeGetAimOn", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetAimOn);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetAimerEnable. Despite the name, its Java type is int, not
		/// boolean.
		/// </summary>
		static Delegate? cb_aDecodeGetAimerEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetAimerEnableHandler ()
		{
			if (cb_aDecodeGetAimerEnable == null)
				cb_aDecodeGetAimerEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimerEnable);
			return cb_aDecodeGetAimerEnable;
		}

		static int n_ADecodeGetAimerEnable (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetAimerEnable ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAimerEnable' and count(parameter)=0]"
		[Register ("aDecodeGetAimerEnable", "()I", "GetADecodeGetAimerEnableHandler")]
		public int ADecodeGetAimerEnable ()
		{
			// Descriptor ()I, so the method must be declared as returning int; binding it with Z
			// would not match the Java method.
			if (id_aDecodeGetAimerEnable == IntPtr.Zero)
				id_aDecodeGetAimerEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetAimerEnable", "()I");
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetAimerEnable);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetAimerTimeOut.
		/// </summary>
		static Delegate? cb_aDecodeGetAimerTimeOut;
#pragma warning disable 0169
		static Delegate GetADecodeGetAimerTimeOutHandler ()
		{
			if (cb_aDecodeGetAimerTimeOut == null)
				cb_aDecodeGetAimerTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimerTimeOut);
			return cb_aDecodeGetAimerTimeOut;
		}

		static int n_ADecodeGetAimerTimeOut (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetAimerTimeOut ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAimerTimeOut' and count(parameter)=0]"
		[Register ("aDecodeGetAimerTimeOut", "()I", "GetADecodeGetAimerTimeOutHandler")]
		public int ADecodeGetAimerTimeOut ()
		{
			// The method ID is resolved once and reused for every later call through this invoker.
			if (id_aDecodeGetAimerTimeOut == IntPtr.Zero)
				id_aDecodeGetAimerTimeOut = JNIEnv.GetMethodID (class_ref, "aDecodeGetAimerTimeOut", "()I");
			// No unit conversion is applied; the value is whatever the Java service returns.
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetAimerTimeOut);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetBeepEnable, which returns an int.
		/// </summary>
		static Delegate? cb_aDecodeGetBeepEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetBeepEnableHandler ()
		{
			if (cb_aDecodeGetBeepEnable == null)
				cb_aDecodeGetBeepEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetBeepEnable);
			return cb_aDecodeGetBeepEnable;
		}

		static int n_ADecodeGetBeepEnable (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetBeepEnable ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetBeepEnable' and count(parameter)=0]"
		[Register ("aDecodeGetBeepEnable", "()I", "GetADecodeGetBeepEnableHandler")]
		public int ADecodeGetBeepEnable ()
		{
			if (id_aDecodeGetBeepEnable == IntPtr.Zero)
				id_aDecodeGetBeepEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetBeepEnable", "()I");
			// Returns the raw int from the Java call.
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetBeepEnable);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetBeepFailFile, which returns a String.
		/// </summary>
		static Delegate? cb_aDecodeGetBeepFailFile;
#pragma warning disable 0169
		static Delegate GetADecodeGetBeepFailFileHandler ()
		{
			if (cb_aDecodeGetBeepFailFile == null)
				cb_aDecodeGetBeepFailFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetBeepFailFile);
			return cb_aDecodeGetBeepFailFile;
		}

		static IntPtr n_ADecodeGetBeepFailFile (IntPtr jnienv, IntPtr native__this)
		{
			// Creates a Java String from the managed result so it can be returned as an object
			// reference.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetBeepFailFile ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetBeepFailFile' and count(parameter)=0]"
		[Register ("aDecodeGetBeepFailFile", "()Ljava/lang/String;", "GetADecodeGetBeepFailFileHandler")]
		public string? ADecodeGetBeepFailFile ()
		{
			if (id_aDecodeGetBeepFailFile == IntPtr.Zero)
				id_aDecodeGetBeepFailFile = JNIEnv.GetMethodID (class_ref, "aDecodeGetBeepFailFile", "()Ljava/lang/String;");
			// Converting and releasing in one step frees the local reference right away.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeGetBeepFailFile), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetBeepSuccessFile, the counterpart of the fail-file getter
		/// with the same shape.
		/// </summary>
		static Delegate? cb_aDecodeGetBeepSuccessFile;
#pragma warning disable 0169
		static Delegate GetADecodeGetBeepSuccessFileHandler ()
		{
			if (cb_aDecodeGetBeepSuccessFile == null)
				cb_aDecodeGetBeepSuccessFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetBeepSuccessFile);
			return cb_aDecodeGetBeepSuccessFile;
		}

		static IntPtr n_ADecodeGetBeepSuccessFile (IntPtr jnienv, IntPtr native__this)
		{
			// Same string round trip as the fail-file callback: managed string in, new Java String
			// reference out.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetBeepSuccessFile ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetBeepSuccessFile' and count(parameter)=0]"
		[Register ("aDecodeGetBeepSuccessFile", "()Ljava/lang/String;", "GetADecodeGetBeepSuccessFileHandler")]
		public string? ADecodeGetBeepSuccessFile ()
		{
			if (id_aDecodeGetBeepSuccessFile == IntPtr.Zero)
				id_aDecodeGetBeepSuccessFile = JNIEnv.GetMethodID (class_ref, "aDecodeGetBeepSuccessFile", "()Ljava/lang/String;");
			// Same conversion as ADecodeGetBeepFailFile, through a separately cached method ID.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeGetBeepSuccessFile), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetBidirectionalMode.
		/// </summary>
		static Delegate? cb_aDecodeGetBidirectionalMode;
#pragma warning disable 0169
		static Delegate GetADecodeGetBidirectionalModeHandler ()
		{
			if (cb_aDecodeGetBidirectionalMode == null)
				cb_aDecodeGetBidirectionalMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetBidirectionalMode);
			return cb_aDecodeGetBidirectionalMode;
		}

		static int n_ADecodeGetBidirectionalMode (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetBidirectionalMode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetBidirectionalMode' and count(parameter)=0]"
		[Register ("aDecodeGetBidirectionalMode", "()I", "GetADecodeGetBidirectionalModeHandler")]
		public int ADecodeGetBidirectionalMode ()
		{
			if (id_aDecodeGetBidirectionalMode == IntPtr.Zero)
				id_aDecodeGetBidirectionalMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetBidirectionalMode", "()I");
			// The int result goes back with no interpretation.
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetBidirectionalMode);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetCameraBusy, which returns a boolean.
		/// </summary>
		static Delegate? cb_aDecodeGetCameraBusy;
#pragma warning disable 0169
		static Delegate GetADecodeGetCameraBusyHandler ()
		{
			if (cb_aDecodeGetCameraBusy == null)
				cb_aDecodeGetCameraBusy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeGetCameraBusy);
			return cb_aDecodeGetCameraBusy;
		}

		/// <summary>
		/// The bool from the implementation is returned to Java directly.
		/// </summary>
		static bool n_ADecodeGetCameraBusy (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetCameraBusy ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCameraBusy' and count(parameter)=0]"
		[Register ("aDecodeGetCameraBusy", "()Z", "GetADecodeGetCameraBusyHandler")]
		public bool ADecodeGetCameraBusy ()
		{
			// Descriptor ()Z: no arguments and a Java boolean result.
			if (id_aDecodeGetCameraBusy == IntPtr.Zero)
				id_aDecodeGetCameraBusy = JNIEnv.GetMethodID (class_ref, "aDecodeGetCameraBusy", "()Z");
			// CallBooleanMethod without an argument array, because nothing is passed in.
			return JNIEnv.CallBooleanMethod (Handle, id_aDecodeGetCameraBusy);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetCenterWindowEnable. Like the other Enable getters, its
		/// result is an int.
		/// </summary>
		static Delegate? cb_aDecodeGetCenterWindowEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetCenterWindowEnableHandler ()
		{
			if (cb_aDecodeGetCenterWindowEnable == null)
				cb_aDecodeGetCenterWindowEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetCenterWindowEnable);
			return cb_aDecodeGetCenterWindowEnable;
		}

		static int n_ADecodeGetCenterWindowEnable (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetCenterWindowEnable ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCenterWindowEnable' and count(parameter)=0]"
		[Register ("aDecodeGetCenterWindowEnable", "()I", "GetADecodeGetCenterWindowEnableHandler")]
		public int ADecodeGetCenterWindowEnable ()
		{
			if (id_aDecodeGetCenterWindowEnable == IntPtr.Zero)
				id_aDecodeGetCenterWindowEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetCenterWindowEnable", "()I");
			// Returns the int unchanged.
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetCenterWindowEnable);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetCenterWindowTolerance.
		/// </summary>
		static Delegate? cb_aDecodeGetCenterWindowTolerance;
#pragma warning disable 0169
		static Delegate GetADecodeGetCenterWindowToleranceHandler ()
		{
			if (cb_aDecodeGetCenterWindowTolerance == null)
				cb_aDecodeGetCenterWindowTolerance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetCenterWindowTolerance);
			return cb_aDecodeGetCenterWindowTolerance;
		}

		static int n_ADecodeGetCenterWindowTolerance (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetCenterWindowTolerance ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCenterWindowTolerance' and count(parameter)=0]"
		[Register ("aDecodeGetCenterWindowTolerance", "()I", "GetADecodeGetCenterWindowToleranceHandler")]
		public int ADecodeGetCenterWindowTolerance ()
		{
			if (id_aDecodeGetCenterWindowTolerance == IntPtr.Zero)
				id_aDecodeGetCenterWindowTolerance = JNIEnv.GetMethodID (class_ref, "aDecodeGetCenterWindowTolerance", "()I");
			// No range check is applied to the returned tolerance.
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetCenterWindowTolerance);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetCharset, which returns a String.
		/// </summary>
		static Delegate? cb_aDecodeGetCharset;
#pragma warning disable 0169
		static Delegate GetADecodeGetCharsetHandler ()
		{
			if (cb_aDecodeGetCharset == null)
				cb_aDecodeGetCharset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetCharset);
			return cb_aDecodeGetCharset;
		}

		static IntPtr n_ADecodeGetCharset (IntPtr jnienv, IntPtr native__this)
		{
			// Builds a new Java String from the managed charset text for the Java caller.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetCharset ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCharset' and count(parameter)=0]"
		[Register ("aDecodeGetCharset", "()Ljava/lang/String;", "GetADecodeGetCharsetHandler")]
		public string? ADecodeGetCharset ()
		{
			if (id_aDecodeGetCharset == IntPtr.Zero)
				id_aDecodeGetCharset = JNIEnv.GetMethodID (class_ref, "aDecodeGetCharset", "()Ljava/lang/String;");
			// The local reference is released once the managed string has been built.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_aDecodeGetCharset), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetClockMode24Mhz, whose Java result is an int.
		/// </summary>
		static Delegate? cb_aDecodeGetClockMode24Mhz;
#pragma warning disable 0169
		static Delegate GetADecodeGetClockMode24MhzHandler ()
		{
			if (cb_aDecodeGetClockMode24Mhz == null)
				cb_aDecodeGetClockMode24Mhz = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetClockMode24Mhz);
			return cb_aDecodeGetClockMode24Mhz;
		}

		static int n_ADecodeGetClockMode24Mhz (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ADecodeGetClockMode24Mhz ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetClockMode24Mhz' and count(parameter)=0]"
		[Register ("aDecodeGetClockMode24Mhz", "()I", "GetADecodeGetClockMode24MhzHandler")]
		public int ADecodeGetClockMode24Mhz ()
		{
			if (id_aDecodeGetClockMode24Mhz == IntPtr.Zero)
				id_aDecodeGetClockMode24Mhz = JNIEnv.GetMethodID (class_ref, "aDecodeGetClockMode24Mhz", "()I");
			// The raw int is returned; this layer does not turn it into a flag or a frequency.
			return JNIEnv.CallIntMethod (Handle, id_aDecodeGetClockMode24Mhz);
		}

		/// <summary>
		/// Delegate cache for aDecodeGetCondition, which takes a ConditionConfig and an int.
		/// </summary>
		static Delegate? cb_aDecodeGetCondition_Ldevice_common_ConditionConfig_I;
#pragma warning disable 0169
		static Delegate GetADecodeGetCondition_Ldevice_common_ConditionConfig_IHandler ()
		{
			if (cb_aDecodeGetCondition_Ldevice_common_ConditionConfig_I == null)
				cb_aDecodeGetCondition_Ldevice_common_ConditionConfig_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ADecodeGetCondition_Ldevice_common_ConditionConfig_I);
			return cb_aDecodeGetCondition_Ldevice_common_ConditionConfig_I;
		}

		/// <summary>
		/// As with aDecodeGetAction, the Java method returns void, so a caller gets nothing back
		/// through a return value.
		/// </summary>
		static void n_ADecodeGetCondition_Ldevice_common_ConditionConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Only the ConditionConfig handle is wrapped; the int passes through unchanged.
			var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ConditionConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeGetCondition (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCondition' and count(parameter)=2 and parameter[1][@type='device.common.ConditionConfig'] and parameter[2][@type='int']]"
		[Register ("aDecodeGetCondition", "(Ldevice/common/ConditionConfig;I)V", "GetADecodeGetCondition_Ldevice_common_ConditionConfig_IHandler")]
		public unsafe void ADecodeGetCondition (global::Device.Common.ConditionConfig? p0, int p1)
		{
			// Descriptor (Ldevice/common/ConditionConfig;I)V: one ConditionConfig, one int, no
			// result.
			if (id_aDecodeGetCondition_Ldevice_common_ConditionConfig_I == IntPtr.Zero)
				id_aDecodeGetCondition_Ldevice_common_ConditionConfig_I = JNIEnv.GetMethodID (class_ref, "aDecodeGetCondition", "(Ldevice/common/ConditionConfig;I)V");
			// Two slots, config first, then the int.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Void call on the wrapped Java object with the cached ID and both slots.
			JNIEnv.CallVoidMethod  (Handle, id_aDecodeGetCondition_Ldevice_common_ConditionConfig_I, __args);
		}

	}

	[global::Android.Runtime.Register ("device/common/IScannerService", DoNotGenerateAcw=true)]
	public partial interface IScannerService : global::Android.OS.IInterface {

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeAddAction' and count(parameter)=2 and parameter[1][@type='device.common.ActionConfig'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("aDecodeAddAction", "(Ldevice/common/ActionConfig;I)V", "GetADecodeAddAction_Ldevice_common_ActionConfig_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeAddAction (global::Device.Common.ActionConfig? p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeAddStyle' and count(parameter)=1 and parameter[1][@type='device.common.StyleConfig']]"
		[global::Android.Runtime.Register ("aDecodeAddStyle", "(Ldevice/common/StyleConfig;)V", "GetADecodeAddStyle_Ldevice_common_StyleConfig_Handler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeAddStyle (global::Device.Common.StyleConfig? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeCloseBeepFile' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeCloseBeepFile", "()V", "GetADecodeCloseBeepFileHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeCloseBeepFile ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeDeleteAction' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("aDecodeDeleteAction", "(II)V", "GetADecodeDeleteAction_IIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeDeleteAction (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeDeleteStyle' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("aDecodeDeleteStyle", "(I)V", "GetADecodeDeleteStyle_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeDeleteStyle (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeEndLaserCalibration' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeEndLaserCalibration", "()V", "GetADecodeEndLaserCalibrationHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeEndLaserCalibration ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeForceChangeScanner' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("aDecodeForceChangeScanner", "(I)Z", "GetADecodeForceChangeScanner_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		bool ADecodeForceChangeScanner (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGet1DQuietZoneLevel' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGet1DQuietZoneLevel", "()I", "GetADecodeGet1DQuietZoneLevelHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGet1DQuietZoneLevel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAPIVersion' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetAPIVersion", "()Ljava/lang/String;", "GetADecodeGetAPIVersionHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string? ADecodeGetAPIVersion ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAction' and count(parameter)=3 and parameter[1][@type='device.common.ActionConfig'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("aDecodeGetAction", "(Ldevice/common/ActionConfig;II)V", "GetADecodeGetAction_Ldevice_common_ActionConfig_IIHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeGetAction (global::Device.Common.ActionConfig? p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetActionName' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("aDecodeGetActionName", "(I)Ljava/lang/String;", "GetADecodeGetActionName_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string? ADecodeGetActionName (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAdaptiveScanningMode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetAdaptiveScanningMode", "()I", "GetADecodeGetAdaptiveScanningModeHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetAdaptiveScanningMode ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAimOn' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetAimOn", "()I", "GetADecodeGetAimOnHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetAimOn ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAimerEnable' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetAimerEnable", "()I", "GetADecodeGetAimerEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetAimerEnable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAimerTimeOut' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetAimerTimeOut", "()I", "GetADecodeGetAimerTimeOutHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetAimerTimeOut ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetBeepEnable' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetBeepEnable", "()I", "GetADecodeGetBeepEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetBeepEnable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetBeepFailFile' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetBeepFailFile", "()Ljava/lang/String;", "GetADecodeGetBeepFailFileHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string? ADecodeGetBeepFailFile ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetBeepSuccessFile' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetBeepSuccessFile", "()Ljava/lang/String;", "GetADecodeGetBeepSuccessFileHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string? ADecodeGetBeepSuccessFile ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetBidirectionalMode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetBidirectionalMode", "()I", "GetADecodeGetBidirectionalModeHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetBidirectionalMode ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCameraBusy' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetCameraBusy", "()Z", "GetADecodeGetCameraBusyHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		bool ADecodeGetCameraBusy ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCenterWindowEnable' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetCenterWindowEnable", "()I", "GetADecodeGetCenterWindowEnableHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetCenterWindowEnable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCenterWindowTolerance' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetCenterWindowTolerance", "()I", "GetADecodeGetCenterWindowToleranceHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetCenterWindowTolerance ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCharset' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetCharset", "()Ljava/lang/String;", "GetADecodeGetCharsetHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		string? ADecodeGetCharset ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetClockMode24Mhz' and count(parameter)=0]"
		[global::Android.Runtime.Register ("aDecodeGetClockMode24Mhz", "()I", "GetADecodeGetClockMode24MhzHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		int ADecodeGetClockMode24Mhz ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCondition' and count(parameter)=2 and parameter[1][@type='device.common.ConditionConfig'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("aDecodeGetCondition", "(Ldevice/common/ConditionConfig;I)V", "GetADecodeGetCondition_Ldevice_common_ConditionConfig_IHandler:Device.Common.IScannerServiceInvoker, PelbeNia")]
		void ADecodeGetCondition (global::Device.Common.ConditionConfig? p0, int p1);

	}
}
