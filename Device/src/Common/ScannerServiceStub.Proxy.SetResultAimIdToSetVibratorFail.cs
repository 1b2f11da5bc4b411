/*
 * Connects a set of Java scanner-service setter methods on a proxy class to C#, in both
 * directions. Calls from C# go through the public virtual methods. Each one packs its int
 * arguments, or in one case an object and an int, into a JValue buffer and invokes the matching
 * Java method through JNI. It caches the method ID in a static id_ field the first time it runs.
 * Calls from Java arrive at static n_ callbacks, which a handler getter hands out and caches in a
 * static cb_ field; each callback wraps the Java receiver and forwards to the virtual C# method.
 * The handler name in each RegisterAttribute ties a Java method to its getter, and class_ref,
 * ThresholdType and ThresholdClass are shared by every method here.
 */
using System;
using System.Runtime.CompilerServices;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace Device.Common {
	public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService {
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IScannerService
		{
			/// <summary>
			/// Java enters here for aDecodeSetResultAimIdEnable(int). jnienv and native__this are
			/// raw JNI pointers, and the Java int arrives already converted to a C# int, so no
			/// unpacking is needed for p0.
			/// </summary>
			static void n_ADecodeSetResultAimIdEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// DoNotTransfer wraps the existing Java object in its managed peer without taking
				// over the JNI reference. That reference stays owned by the calling JNI frame and
				// is released there, not by this wrapper.
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Forwarding through the virtual method lets a C# subclass override receive calls
				// that start in Java. The ! only silences the nullable warning, so a null peer
				// would throw NullReferenceException on this line.
				__this!.ADecodeSetResultAimIdEnable (p0);
			}

			/// <summary>
			/// Maps the method to Java's aDecodeSetResultAimIdEnable with JNI signature (I)V,
			/// meaning one int in and void out. The third string names the static getter that
			/// supplies the native callback when the method is bound.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("aDecodeSetResultAimIdEnable", "(I)V", "GetADecodeSetResultAimIdEnable_IHandler")]
			public virtual unsafe void ADecodeSetResultAimIdEnable (int p0)
			{
				// IntPtr.Zero marks an ID not yet resolved. The first call looks the method up on
				// class_ref and stores the ID, and every later call reuses it without another
				// lookup.
				if (id_aDecodeSetResultAimIdEnable_I == IntPtr.Zero)
					id_aDecodeSetResultAimIdEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetResultAimIdEnable", "(I)V");
				// One JValue slot per Java parameter, allocated on the stack so each call makes no
				// heap allocation. The buffer only lives until the method returns, which is long
				// enough because the JNI call is synchronous.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// If the runtime type is exactly the bound type, a normal virtual Java call is
				// made. For a managed subclass, the nonvirtual call runs ThresholdClass's Java
				// body directly, so an override that calls base does not bounce back into itself.
				// Example: a Sub : Proxy override that calls base.ADecodeSetResultAimIdEnable(1)
				// takes the else branch, and Java receives 1.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetResultAimIdEnable_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetResultAimIdEnable", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Hands JNI the delegate that becomes the native body of aDecodeSetResultSymIdEnable.
			/// It is built once and held in a static field, so it cannot be collected while Java
			/// still holds a pointer to it.
			/// </summary>
			static Delegate? GetADecodeSetResultSymIdEnable_IHandler ()
			{
				if (cb_aDecodeSetResultSymIdEnable_I == null)
					cb_aDecodeSetResultSymIdEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetResultSymIdEnable_I);
				return cb_aDecodeSetResultSymIdEnable_I;
			}

			/// <summary>
			/// Callback behind aDecodeSetResultSymIdEnable. It resolves the receiver to its managed
			/// Proxy and passes the int through unchanged.
			/// </summary>
			static void n_ADecodeSetResultSymIdEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetResultSymIdEnable (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// The handler name here must match the getter above character for character, because
			/// the binding finds that getter by this name.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("aDecodeSetResultSymIdEnable", "(I)V", "GetADecodeSetResultSymIdEnable_IHandler")]
			public virtual unsafe void ADecodeSetResultSymIdEnable (int p0)
			{
				// The name and signature strings here must stay identical to the ones in the
				// attribute. With any other string the JNI lookup finds no such method and the
				// call cannot proceed.
				if (id_aDecodeSetResultSymIdEnable_I == IntPtr.Zero)
					id_aDecodeSetResultSymIdEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetResultSymIdEnable", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Only the first branch uses the cached ID. The else branch resolves its ID
				// against ThresholdClass on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetResultSymIdEnable_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetResultSymIdEnable", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Lazily builds the aDecodeSetResultType callback. The null check means the first call
			/// creates the delegate and every later call returns that same instance.
			/// </summary>
			static Delegate? GetADecodeSetResultType_IHandler ()
			{
				if (cb_aDecodeSetResultType_I == null)
					cb_aDecodeSetResultType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetResultType_I);
				return cb_aDecodeSetResultType_I;
			}

			/// <summary>
			/// Receives aDecodeSetResultType from Java and hands p0 straight to the managed
			/// override or to the base implementation.
			/// </summary>
			static void n_ADecodeSetResultType_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetResultType (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// The signature (I)V again declares a single Java int parameter and a void result.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("aDecodeSetResultType", "(I)V", "GetADecodeSetResultType_IHandler")]
			public virtual unsafe void ADecodeSetResultType (int p0)
			{
				if (id_aDecodeSetResultType_I == IntPtr.Zero)
					id_aDecodeSetResultType_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetResultType", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Example: calling ADecodeSetResultType(3) on a plain Proxy takes this first
				// branch, and Java reads the int 3 from __args[0].
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetResultType_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetResultType", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Getter for the aDecodeSetSameReadDataValidation callback. It follows the same
			/// create-once, return-cached pattern as the other getters in this class.
			/// </summary>
			static Delegate? GetADecodeSetSameReadDataValidation_IHandler ()
			{
				if (cb_aDecodeSetSameReadDataValidation_I == null)
					cb_aDecodeSetSameReadDataValidation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetSameReadDataValidation_I);
				return cb_aDecodeSetSameReadDataValidation_I;
			}

			/// <summary>
			/// Lets Java-originated calls to aDecodeSetSameReadDataValidation reach any C# override
			/// of ADecodeSetSameReadDataValidation.
			/// </summary>
			static void n_ADecodeSetSameReadDataValidation_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetSameReadDataValidation (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.RegisterAttribute ("aDecodeSetSameReadDataValidation", "(I)V", "GetADecodeSetSameReadDataValidation_IHandler")]
			public virtual unsafe void ADecodeSetSameReadDataValidation (int p0)
			{
				// Caches the method ID on first use. Since the lookup always returns the same ID
				// for this class, name and signature, reusing it is equivalent to looking it up
				// again.
				if (id_aDecodeSetSameReadDataValidation_I == IntPtr.Zero)
					id_aDecodeSetSameReadDataValidation_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetSameReadDataValidation", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The ThresholdType comparison uses the exact runtime type, so even a subclass
				// that overrides nothing takes the nonvirtual path.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetSameReadDataValidation_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetSameReadDataValidation", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Supplies the native delegate for aDecodeSetScanAngle, creating it only on the first
			/// request.
			/// </summary>
			static Delegate? GetADecodeSetScanAngle_IHandler ()
			{
				if (cb_aDecodeSetScanAngle_I == null)
					cb_aDecodeSetScanAngle_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetScanAngle_I);
				return cb_aDecodeSetScanAngle_I;
			}

			/// <summary>
			/// The angle value is forwarded as received, with no range check on this side.
			/// </summary>
			static void n_ADecodeSetScanAngle_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetScanAngle (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.RegisterAttribute ("aDecodeSetScanAngle", "(I)V", "GetADecodeSetScanAngle_IHandler")]
			public virtual unsafe void ADecodeSetScanAngle (int p0)
			{
				// p0 is passed to Java without validation, so any int, including negative values,
				// reaches the Java method as given.
				if (id_aDecodeSetScanAngle_I == IntPtr.Zero)
					id_aDecodeSetScanAngle_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetScanAngle", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetScanAngle_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetScanAngle", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPI_Z differs from the other getters in its trailing Z. The delegate
			/// returns a boolean to Java, matching the boolean result of aDecodeSetScanImageMode.
			/// </summary>
			static Delegate? GetADecodeSetScanImageMode_IHandler ()
			{
				if (cb_aDecodeSetScanImageMode_I == null)
					cb_aDecodeSetScanImageMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ADecodeSetScanImageMode_I);
				return cb_aDecodeSetScanImageMode_I;
			}

			/// <summary>
			/// Unlike the void callbacks, this one returns the managed result, so Java's call gets
			/// the bool that ADecodeSetScanImageMode produced.
			/// </summary>
			static bool n_ADecodeSetScanImageMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this!.ADecodeSetScanImageMode (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// (I)Z declares one int parameter and a Java boolean result, which becomes the C# bool
			/// return.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("aDecodeSetScanImageMode", "(I)Z", "GetADecodeSetScanImageMode_IHandler")]
			public virtual unsafe bool ADecodeSetScanImageMode (int p0)
			{
				if (id_aDecodeSetScanImageMode_I == IntPtr.Zero)
					id_aDecodeSetScanImageMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetScanImageMode", "(I)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Both branches return Java's answer directly. CallBooleanMethod converts the
				// jboolean, so a Java true comes back as C# true.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_aDecodeSetScanImageMode_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetScanImageMode", "(I)Z"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Getter for the aDecodeSetScanKeyStartUp callback, kept alive in its static field for
			/// as long as the class is loaded.
			/// </summary>
			static Delegate? GetADecodeSetScanKeyStartUp_IHandler ()
			{
				if (cb_aDecodeSetScanKeyStartUp_I == null)
					cb_aDecodeSetScanKeyStartUp_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetScanKeyStartUp_I);
				return cb_aDecodeSetScanKeyStartUp_I;
			}

			/// <summary>
			/// Bridges Java's aDecodeSetScanKeyStartUp into the managed virtual method.
			/// </summary>
			static void n_ADecodeSetScanKeyStartUp_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetScanKeyStartUp (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.RegisterAttribute ("aDecodeSetScanKeyStartUp", "(I)V", "GetADecodeSetScanKeyStartUp_IHandler")]
			public virtual unsafe void ADecodeSetScanKeyStartUp (int p0)
			{
				if (id_aDecodeSetScanKeyStartUp_I == IntPtr.Zero)
					id_aDecodeSetScanKeyStartUp_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetScanKeyStartUp", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A single JValue carries p0 as a Java int in both branches. Only the way the
				// method is dispatched differs between them.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetScanKeyStartUp_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetScanKeyStartUp", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Creates and caches the aDecodeSetSecurityLevel callback delegate.
			/// </summary>
			static Delegate? GetADecodeSetSecurityLevel_IHandler ()
			{
				if (cb_aDecodeSetSecurityLevel_I == null)
					cb_aDecodeSetSecurityLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetSecurityLevel_I);
				return cb_aDecodeSetSecurityLevel_I;
			}

			/// <summary>
			/// Passes the level from Java into ADecodeSetSecurityLevel without interpreting it.
			/// </summary>
			static void n_ADecodeSetSecurityLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetSecurityLevel (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.RegisterAttribute ("aDecodeSetSecurityLevel", "(I)V", "GetADecodeSetSecurityLevel_IHandler")]
			public virtual unsafe void ADecodeSetSecurityLevel (int p0)
			{
				// The first call resolves the ID for aDecodeSetSecurityLevel, and later calls
				// reuse it.
				if (id_aDecodeSetSecurityLevel_I == IntPtr.Zero)
					id_aDecodeSetSecurityLevel_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetSecurityLevel", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetSecurityLevel_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetSecurityLevel", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPLI_V adds an L, a JNI object reference, ahead of the int. This matches
			/// the StyleConfig parameter that precedes the int in aDecodeSetStyle.
			/// </summary>
			static Delegate? GetADecodeSetStyle_Ldevice_common_StyleConfig_IHandler ()
			{
				if (cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I == null)
					cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ADecodeSetStyle_Ldevice_common_StyleConfig_I);
				return cb_aDecodeSetStyle_Ldevice_common_StyleConfig_I;
			}

			/// <summary>
			/// native_p0 is a JNI reference to a Java StyleConfig, and p1 is the plain int that
			/// follows it.
			/// </summary>
			static void n_ADecodeSetStyle_Ldevice_common_StyleConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Maps the Java StyleConfig to its managed peer, again without taking ownership. A
				// null reference yields a null p0, and the ! lets it through to ADecodeSetStyle
				// unchecked.
				global::Device.Common.StyleConfig? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.StyleConfig>(native_p0, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetStyle (p0!, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// The signature lists the object type device/common/StyleConfig before the int, so the
			/// argument order in __args must follow it.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("aDecodeSetStyle", "(Ldevice/common/StyleConfig;I)V", "GetADecodeSetStyle_Ldevice_common_StyleConfig_IHandler")]
			public virtual unsafe void ADecodeSetStyle (global::Device.Common.StyleConfig p0, int p1)
			{
				if (id_aDecodeSetStyle_Ldevice_common_StyleConfig_I == IntPtr.Zero)
					id_aDecodeSetStyle_Ldevice_common_StyleConfig_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetStyle", "(Ldevice/common/StyleConfig;I)V");
				// Two slots, filled in Java parameter order: the object first, then the int.
				JValue* __args = stackalloc JValue [2];
				// A JValue built from a Java object holds that object's JNI handle, and that
				// handle is only usable while the managed wrapper p0 stays alive.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetStyle_Ldevice_common_StyleConfig_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetStyle", "(Ldevice/common/StyleConfig;I)V"), __args);
				// Keeps p0 reachable until the JNI call has returned. Without this, nothing in the
				// method refers to p0 after its handle is copied into __args, so the GC could
				// collect the wrapper mid-call and release the handle Java is reading.
				GC.KeepAlive (p0);
			}

#pragma warning disable 0169
			/// <summary>
			/// Getter for the aDecodeSetTerminator callback, using the same int-only delegate shape
			/// as most setters here.
			/// </summary>
			static Delegate? GetADecodeSetTerminator_IHandler ()
			{
				if (cb_aDecodeSetTerminator_I == null)
					cb_aDecodeSetTerminator_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTerminator_I);
				return cb_aDecodeSetTerminator_I;
			}

			/// <summary>
			/// Forwards the terminator value from Java to the managed method.
			/// </summary>
			static void n_ADecodeSetTerminator_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetTerminator (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.RegisterAttribute ("aDecodeSetTerminator", "(I)V", "GetADecodeSetTerminator_IHandler")]
			public virtual unsafe void ADecodeSetTerminator (int p0)
			{
				if (id_aDecodeSetTerminator_I == IntPtr.Zero)
					id_aDecodeSetTerminator_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTerminator", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Example: calling ADecodeSetTerminator(0) on a plain Proxy makes one virtual Java
				// call with 0 in __args[0].
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetTerminator_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetTerminator", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Lazily creates the aDecodeSetTriggerEnable callback and returns the cached delegate
			/// afterwards.
			/// </summary>
			static Delegate? GetADecodeSetTriggerEnable_IHandler ()
			{
				if (cb_aDecodeSetTriggerEnable_I == null)
					cb_aDecodeSetTriggerEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerEnable_I);
				return cb_aDecodeSetTriggerEnable_I;
			}

			/// <summary>
			/// Runs when Java calls aDecodeSetTriggerEnable and routes the int to the managed
			/// virtual method.
			/// </summary>
			static void n_ADecodeSetTriggerEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetTriggerEnable (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.RegisterAttribute ("aDecodeSetTriggerEnable", "(I)V", "GetADecodeSetTriggerEnable_IHandler")]
			public virtual unsafe void ADecodeSetTriggerEnable (int p0)
			{
				if (id_aDecodeSetTriggerEnable_I == IntPtr.Zero)
					id_aDecodeSetTriggerEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerEnable", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// An override of ADecodeSetTriggerEnable that calls base lands in the else branch
				// and reaches Java's own implementation directly.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetTriggerEnable_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetTriggerEnable", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Supplies the aDecodeSetTriggerInterval callback to the runtime when the method is
			/// registered.
			/// </summary>
			static Delegate? GetADecodeSetTriggerInterval_IHandler ()
			{
				if (cb_aDecodeSetTriggerInterval_I == null)
					cb_aDecodeSetTriggerInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerInterval_I);
				return cb_aDecodeSetTriggerInterval_I;
			}

			static void n_ADecodeSetTriggerInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetTriggerInterval (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.RegisterAttribute ("aDecodeSetTriggerInterval", "(I)V", "GetADecodeSetTriggerInterval_IHandler")]
			public virtual unsafe void ADecodeSetTriggerInterval (int p0)
			{
				// The interval is sent as a raw int, and no unit conversion happens on this side.
				if (id_aDecodeSetTriggerInterval_I == IntPtr.Zero)
					id_aDecodeSetTriggerInterval_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerInterval", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetTriggerInterval_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetTriggerInterval", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Delegate getter for aDecodeSetTriggerMode. The cast must match the n_ method's
			/// parameters exactly, or the delegate cannot be created.
			/// </summary>
			static Delegate? GetADecodeSetTriggerMode_IHandler ()
			{
				if (cb_aDecodeSetTriggerMode_I == null)
					cb_aDecodeSetTriggerMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerMode_I);
				return cb_aDecodeSetTriggerMode_I;
			}

			static void n_ADecodeSetTriggerMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetTriggerMode (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// The mode value crosses JNI as a plain int, so no C# enum or range check applies to
			/// it here.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("aDecodeSetTriggerMode", "(I)V", "GetADecodeSetTriggerMode_IHandler")]
			public virtual unsafe void ADecodeSetTriggerMode (int p0)
			{
				if (id_aDecodeSetTriggerMode_I == IntPtr.Zero)
					id_aDecodeSetTriggerMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerMode", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetTriggerMode_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetTriggerMode", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the aDecodeSetTriggerOn callback so each registration sees the same delegate.
			/// </summary>
			static Delegate? GetADecodeSetTriggerOn_IHandler ()
			{
				if (cb_aDecodeSetTriggerOn_I == null)
					cb_aDecodeSetTriggerOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerOn_I);
				return cb_aDecodeSetTriggerOn_I;
			}

			/// <summary>
			/// Brings Java's aDecodeSetTriggerOn call into ADecodeSetTriggerOn on the managed peer.
			/// </summary>
			static void n_ADecodeSetTriggerOn_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetTriggerOn (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.RegisterAttribute ("aDecodeSetTriggerOn", "(I)V", "GetADecodeSetTriggerOn_IHandler")]
			public virtual unsafe void ADecodeSetTriggerOn (int p0)
			{
				if (id_aDecodeSetTriggerOn_I == IntPtr.Zero)
					id_aDecodeSetTriggerOn_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerOn", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetTriggerOn_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetTriggerOn", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Getter for the aDecodeSetTriggerTimeout callback.
			/// </summary>
			static Delegate? GetADecodeSetTriggerTimeout_IHandler ()
			{
				if (cb_aDecodeSetTriggerTimeout_I == null)
					cb_aDecodeSetTriggerTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerTimeout_I);
				return cb_aDecodeSetTriggerTimeout_I;
			}

			static void n_ADecodeSetTriggerTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetTriggerTimeout (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.RegisterAttribute ("aDecodeSetTriggerTimeout", "(I)V", "GetADecodeSetTriggerTimeout_IHandler")]
			public virtual unsafe void ADecodeSetTriggerTimeout (int p0)
			{
				if (id_aDecodeSetTriggerTimeout_I == IntPtr.Zero)
					id_aDecodeSetTriggerTimeout_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetTriggerTimeout", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The timeout is passed through as given, so zero or negative values reach Java
				// unchanged.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetTriggerTimeout_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetTriggerTimeout", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Creates the aDecodeSetVibratorEnable callback on first request and caches it.
			/// </summary>
			static Delegate? GetADecodeSetVibratorEnable_IHandler ()
			{
				if (cb_aDecodeSetVibratorEnable_I == null)
					cb_aDecodeSetVibratorEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorEnable_I);
				return cb_aDecodeSetVibratorEnable_I;
			}

			static void n_ADecodeSetVibratorEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetVibratorEnable (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.RegisterAttribute ("aDecodeSetVibratorEnable", "(I)V", "GetADecodeSetVibratorEnable_IHandler")]
			public virtual unsafe void ADecodeSetVibratorEnable (int p0)
			{
				// The first call resolves the aDecodeSetVibratorEnable ID, and later calls skip
				// the lookup.
				if (id_aDecodeSetVibratorEnable_I == IntPtr.Zero)
					id_aDecodeSetVibratorEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetVibratorEnable", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetVibratorEnable_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetVibratorEnable", "(I)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Getter for the aDecodeSetVibratorFailInterval callback, cached like the others so it
			/// stays alive while Java can still call it.
			/// </summary>
			static Delegate? GetADecodeSetVibratorFailInterval_IHandler ()
			{
				if (cb_aDecodeSetVibratorFailInterval_I == null)
					cb_aDecodeSetVibratorFailInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorFailInterval_I);
				return cb_aDecodeSetVibratorFailInterval_I;
			}

			/// <summary>
			/// Forwards the fail interval from Java into the managed virtual method.
			/// </summary>
			static void n_ADecodeSetVibratorFailInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this!.ADecodeSetVibratorFailInterval (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.RegisterAttribute ("aDecodeSetVibratorFailInterval", "(I)V", "GetADecodeSetVibratorFailInterval_IHandler")]
			public virtual unsafe void ADecodeSetVibratorFailInterval (int p0)
			{
				if (id_aDecodeSetVibratorFailInterval_I == IntPtr.Zero)
					id_aDecodeSetVibratorFailInterval_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetVibratorFailInterval", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same dispatch rule as the other setters: an exact Proxy instance makes a virtual
				// Java call, and a subclass makes a nonvirtual call against ThresholdClass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_aDecodeSetVibratorFailInterval_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "aDecodeSetVibratorFailInterval", "(I)V"), __args);
			}
		}
	}
}
