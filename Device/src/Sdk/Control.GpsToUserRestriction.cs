/*
 * Connects C# to a set of Java methods on the object behind this class, in both directions,
 * through JNI. Each public virtual method looks up and caches a JNI method ID, packs its arguments
 * into a JValue block on the stack, and calls Java, either virtually or non-virtually on
 * ThresholdClass depending on the runtime type. Each static handler builds and caches a delegate
 * over an n_ method, and the Register attribute on the public method names that handler. When Java
 * calls in, the n_ method recovers the C# Control from the raw handle and calls the public virtual
 * method, so a C# override runs. String arguments become Java local references that are deleted in
 * a finally block.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Device {
	namespace Sdk {
		// Metadata.xml XPath class reference: path="/api/package[@name='device.sdk']/class[@name='Control']"
		public partial class Control : global::Java.Lang.Object {

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setGpsAlwaysOff' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setGpsAlwaysOff", "(Z)V", "GetSetGpsAlwaysOff_ZHandler")]
			public virtual unsafe void SetGpsAlwaysOff (bool p0)
			{
				// Resolves the JNI method ID on first use and caches it, with IntPtr.Zero meaning
				// not yet resolved, so later calls skip the lookup. The descriptor (Z)V means one
				// boolean parameter and a void result. It must match the Java declaration exactly,
				// or GetMethodID will not find the method.
				if (id_setGpsAlwaysOff_Z == IntPtr.Zero)
					id_setGpsAlwaysOff_Z = JNIEnv.GetMethodID (class_ref, "setGpsAlwaysOff", "(Z)V");
				// The argument block lives on the stack and is released when the method returns,
				// which is enough because JNI reads it only during the call. Its length of 1
				// matches the one parameter in the descriptor.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// The JValue(bool) constructor stores p0 as a Java boolean, which fits the Z slot.
				// Slots must follow the descriptor's parameter order.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// If the runtime type is exactly ThresholdType, the call dispatches virtually
				// through the cached ID. For any other runtime type, the Java implementation
				// declared on ThresholdClass is invoked non-virtually, so a C# override that calls
				// base reaches Java and is not routed back to itself. That branch resolves its
				// method ID against ThresholdClass on every call instead of using the cached
				// field.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setGpsAlwaysOff_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGpsAlwaysOff", "(Z)V"), __args);
			}

			/// <summary>
			/// Holds the delegate for setGpsAlwaysOn once it has been requested. The static
			/// reference keeps the delegate reachable for as long as native code may call through
			/// it.
			/// </summary>
			static Delegate cb_setGpsAlwaysOn_Z;
			#pragma warning disable 0169
			/// <summary>
			/// Returns the handler named in SetGpsAlwaysOn's Register attribute. The cast picks a
			/// delegate type whose shape matches n_SetGpsAlwaysOn_Z: (IntPtr, IntPtr, bool)
			/// returning void.
			/// </summary>
			static Delegate GetSetGpsAlwaysOn_ZHandler ()
			{
				// Only the first request wraps the method; every later request returns the same
				// cached instance.
				if (cb_setGpsAlwaysOn_Z == null)
					cb_setGpsAlwaysOn_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetGpsAlwaysOn_Z);
				// Every caller gets the one delegate held in the static field.
				return cb_setGpsAlwaysOn_Z;
			}

			/// <summary>
			/// The entry point Java reaches when it calls setGpsAlwaysOn. jnienv is the JNI
			/// environment pointer and native__this is the reference to the Java object that
			/// received the call.
			/// </summary>
			static void n_SetGpsAlwaysOn_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				// DoNotTransfer leaves ownership of native__this with the caller, so looking up
				// the C# peer does not delete that reference. The trailing ! asserts that a peer
				// is found.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A virtual call, so a subclass override of SetGpsAlwaysOn runs. If that override
				// calls base, the base method reaches Java through the non-virtual path.
				__this.SetGpsAlwaysOn (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setGpsAlwaysOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setGpsAlwaysOn", "(Z)V", "GetSetGpsAlwaysOn_ZHandler")]
			public virtual unsafe void SetGpsAlwaysOn (bool p0)
			{
				// The same lazy ID caching with descriptor (Z)V. Its ID field is separate from
				// setGpsAlwaysOff's even though both have the same descriptor, because the method
				// names differ.
				if (id_setGpsAlwaysOn_Z == IntPtr.Zero)
					id_setGpsAlwaysOn_Z = JNIEnv.GetMethodID (class_ref, "setGpsAlwaysOn", "(Z)V");
				// One stack slot for the single boolean.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// The slot must hold a boolean to match the Z in the descriptor.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// The same split as the other wrappers: virtual for the exact ThresholdType, and
				// non-virtual on ThresholdClass for subclasses, so overrides do not loop.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setGpsAlwaysOn_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGpsAlwaysOn", "(Z)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// The handler carries Obsolete like SetGpsPower. Code that refers to it directly gets
			/// a warning at compile time, which does not change how it runs.
			/// </summary>
			[global::System.Obsolete ("deprecated")]
			static Delegate GetSetGpsPower_ZHandler ()
			{
				// The delegate over n_SetGpsPower_Z is created on the first request and then
				// reused. The cast matches that method's (IntPtr, IntPtr, bool) void shape.
				if (cb_setGpsPower_Z == null)
					cb_setGpsPower_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetGpsPower_Z);
				// Returns the cached instance.
				return cb_setGpsPower_Z;
			}

			/// <summary>
			/// This callback is marked obsolete to match the public method it forwards to.
			/// </summary>
			[global::System.Obsolete ("deprecated")]
			static void n_SetGpsPower_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				// Gets the C# peer without taking ownership of the Java reference.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Runs SetGpsPower virtually so that overrides take effect even though it is
				// obsolete.
				__this.SetGpsPower (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setGpsPower' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::System.Obsolete ("deprecated")]
			[global::Android.Runtime.Register ("setGpsPower", "(Z)V", "GetSetGpsPower_ZHandler")]
			public virtual unsafe void SetGpsPower (bool p0)
			{
				// The descriptor (Z)V means a boolean in and nothing back. The Obsolete attribute
				// only produces compile-time warnings at call sites; the JNI call itself goes
				// ahead unchanged.
				if (id_setGpsPower_Z == IntPtr.Zero)
					id_setGpsPower_Z = JNIEnv.GetMethodID (class_ref, "setGpsPower", "(Z)V");
				// A single slot for p0.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// Stored as a Java boolean.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// Subclasses take the non-virtual branch, so Java's own setGpsPower runs rather
				// than the override.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setGpsPower_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGpsPower", "(Z)V"), __args);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Supplies the callback for setHostname. The cast matches
			/// n_SetHostname_Ljava_lang_String_: (IntPtr, IntPtr, IntPtr) returning bool, where the
			/// third pointer carries the string.
			/// </summary>
			static Delegate GetSetHostname_Ljava_lang_String_Handler ()
			{
				// Created once on first request.
				if (cb_setHostname_Ljava_lang_String_ == null)
					cb_setHostname_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetHostname_Ljava_lang_String_);
				// Returns the shared delegate.
				return cb_setHostname_Ljava_lang_String_;
			}

			/// <summary>
			/// Java passes the hostname as a string reference in native_p0, and the bool this
			/// returns becomes the return value on the Java side.
			/// </summary>
			static bool n_SetHostname_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Recovers the C# object for native__this without taking ownership of it.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string into a C# string. DoNotTransfer leaves native_p0 owned by
				// the Java caller, so it is not deleted here.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// A virtual call, so an override's result is what Java sees.
				bool __ret = __this.SetHostname (p0);
				// Passes the bool back across JNI unchanged.
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setHostname' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setHostname", "(Ljava/lang/String;)Z", "GetSetHostname_Ljava_lang_String_Handler")]
			public virtual unsafe bool SetHostname (string? p0)
			{
				// The descriptor (Ljava/lang/String;)Z means one java.lang.String argument and a
				// boolean result. The L…; form names a class, and its semicolon is required.
				if (id_setHostname_Ljava_lang_String_ == IntPtr.Zero)
					id_setHostname_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setHostname", "(Ljava/lang/String;)Z");
				// NewString creates a Java string as a new local reference. This method owns it
				// and must delete it before returning.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// Local references are a limited per-frame resource in JNI. The try/finally makes
				// sure the string is released even if the Java call throws.
				try {
					// One slot, holding the string reference.
					global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
					// The JValue(IntPtr) constructor passes the object reference, which matches
					// the L…; parameter.
					__args [0] = new global::Android.Runtime.JValue (native_p0);
					// Receives the boolean from whichever call branch runs.
					bool __rm;
					// Virtual dispatch for the exact ThresholdType, otherwise a non-virtual call
					// on ThresholdClass, as in the other wrappers.
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setHostname_Ljava_lang_String_, __args);
					else
						__rm = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHostname", "(Ljava/lang/String;)Z"), __args);
					// The value is captured before the finally block runs, so deleting native_p0
					// afterwards does not affect the result.
					return __rm;
				} finally {
					// Deletes the local reference from NewString, whether the call returned
					// normally or threw.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds the setJeitaTestMode callback. The cast matches (IntPtr, IntPtr, int)
			/// returning bool.
			/// </summary>
			static Delegate GetSetJeitaTestMode_IHandler ()
			{
				// Creates the delegate on the first request only.
				if (cb_setJeitaTestMode_I == null)
					cb_setJeitaTestMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SetJeitaTestMode_I);
				// Returns the cached delegate.
				return cb_setJeitaTestMode_I;
			}

			/// <summary>
			/// Java's int argument arrives as a 32-bit C# int with no conversion.
			/// </summary>
			static bool n_SetJeitaTestMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// Looks up the peer without owning the handle.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards to the virtual method so overrides apply.
				bool __ret = __this.SetJeitaTestMode (p0);
				// The boolean result goes back to Java.
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setJeitaTestMode' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setJeitaTestMode", "(I)Z", "GetSetJeitaTestMode_IHandler")]
			public virtual unsafe bool SetJeitaTestMode (int p0)
			{
				// The descriptor (I)Z means one int in and a boolean out, which is why
				// CallBooleanMethod is used below.
				if (id_setJeitaTestMode_I == IntPtr.Zero)
					id_setJeitaTestMode_I = JNIEnv.GetMethodID (class_ref, "setJeitaTestMode", "(I)Z");
				// A single slot for the int.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// p0 is forwarded without a check; any int value, negative ones included, reaches
				// Java as it is.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// Holds the result of whichever branch runs.
				bool __rm;
				// The same virtual versus non-virtual choice based on the exact runtime type.
				if (((object) this).GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setJeitaTestMode_I, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setJeitaTestMode", "(I)Z"), __args);
				// Returns Java's boolean unchanged.
				return __rm;
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds the setMockLocationApp callback, whose shape is (IntPtr, IntPtr, IntPtr)
			/// returning bool.
			/// </summary>
			static Delegate GetSetMockLocationApp_Ljava_lang_String_Handler ()
			{
				// Wrapped once and cached in the static field.
				if (cb_setMockLocationApp_Ljava_lang_String_ == null)
					cb_setMockLocationApp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetMockLocationApp_Ljava_lang_String_);
				// Returns the shared delegate.
				return cb_setMockLocationApp_Ljava_lang_String_;
			}

			/// <summary>
			/// Java passes the string argument as a reference in native_p0.
			/// </summary>
			static bool n_SetMockLocationApp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Recovers the C# object without taking ownership.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string. The reference stays owned by the caller, so nothing is
				// deleted here.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// A virtual call, so an override decides the result.
				bool __ret = __this.SetMockLocationApp (p0);
				// The result becomes setMockLocationApp's return value in Java.
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setMockLocationApp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setMockLocationApp", "(Ljava/lang/String;)Z", "GetSetMockLocationApp_Ljava_lang_String_Handler")]
			public virtual unsafe bool SetMockLocationApp (string? p0)
			{
				// Cached lookup for the descriptor (Ljava/lang/String;)Z.
				if (id_setMockLocationApp_Ljava_lang_String_ == IntPtr.Zero)
					id_setMockLocationApp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMockLocationApp", "(Ljava/lang/String;)Z");
				// A new local reference that this method owns until the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// Ensures the reference is released even if the Java call throws.
				try {
					// One stack slot for the string reference.
					global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
					// Passes the Java reference, not the C# string.
					__args [0] = new global::Android.Runtime.JValue (native_p0);
					// The result of the call branch.
					bool __rm;
					// The usual split between virtual and non-virtual calls.
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setMockLocationApp_Ljava_lang_String_, __args);
					else
						__rm = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMockLocationApp", "(Ljava/lang/String;)Z"), __args);
					// Captured before the cleanup in the finally block runs.
					return __rm;
				} finally {
					// Releases the string that NewString created.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds the setNfcEnabled callback. Unlike its neighbours it returns int, so the cast
			/// matches (IntPtr, IntPtr, bool) returning int.
			/// </summary>
			static Delegate GetSetNfcEnabled_ZHandler ()
			{
				// Created on first use only.
				if (cb_setNfcEnabled_Z == null)
					cb_setNfcEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_I) n_SetNfcEnabled_Z);
				// Returns the cached instance.
				return cb_setNfcEnabled_Z;
			}

			/// <summary>
			/// Java receives the int returned here as setNfcEnabled's result.
			/// </summary>
			static int n_SetNfcEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				// Finds the peer object without owning the handle.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The override's int, if there is one, is what goes back.
				int __ret = __this.SetNfcEnabled (p0);
				// Returned to Java unchanged.
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setNfcEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setNfcEnabled", "(Z)I", "GetSetNfcEnabled_ZHandler")]
			public virtual unsafe int SetNfcEnabled (bool p0)
			{
				if (id_setNfcEnabled_Z == IntPtr.Zero)
					id_setNfcEnabled_Z = JNIEnv.GetMethodID (class_ref, "setNfcEnabled", "(Z)I");
				// One slot for the flag.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// Stored as a Java boolean.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// Receives the int from either branch.
				int __ret;
				// Virtual for the exact type, and non-virtual on ThresholdClass for subclasses.
				if (((object) this).GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_setNfcEnabled_Z, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNfcEnabled", "(Z)I"), __args);
				// Passes Java's int through without interpreting it.
				return __ret;
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds the setNonMarketAppsAllowed callback. The cast matches (IntPtr, IntPtr, bool)
			/// returning bool.
			/// </summary>
			static Delegate GetSetNonMarketAppsAllowed_ZHandler ()
			{
				// Built once.
				if (cb_setNonMarketAppsAllowed_Z == null)
					cb_setNonMarketAppsAllowed_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetNonMarketAppsAllowed_Z);
				// Returns the cached delegate.
				return cb_setNonMarketAppsAllowed_Z;
			}

			/// <summary>
			/// Java's boolean argument arrives as a C# bool.
			/// </summary>
			static bool n_SetNonMarketAppsAllowed_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				// Peer lookup without ownership.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Runs through the virtual method, so overrides apply.
				bool __ret = __this.SetNonMarketAppsAllowed (p0);
				// The boolean result goes back to Java.
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setNonMarketAppsAllowed' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setNonMarketAppsAllowed", "(Z)Z", "GetSetNonMarketAppsAllowed_ZHandler")]
			public virtual unsafe bool SetNonMarketAppsAllowed (bool p0)
			{
				// The descriptor (Z)Z means a boolean in and a boolean out.
				if (id_setNonMarketAppsAllowed_Z == IntPtr.Zero)
					id_setNonMarketAppsAllowed_Z = JNIEnv.GetMethodID (class_ref, "setNonMarketAppsAllowed", "(Z)Z");
				// One stack slot.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// The flag as a Java boolean.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// Holds the result.
				bool __rm;
				// The same dispatch split as the other wrappers.
				if (((object) this).GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setNonMarketAppsAllowed_Z, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNonMarketAppsAllowed", "(Z)Z"), __args);
				// Returns Java's answer as it is.
				return __rm;
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds the setReconnectionInterval callback. The cast matches (IntPtr, IntPtr, int)
			/// returning bool.
			/// </summary>
			static Delegate GetSetReconnectionInterval_IHandler ()
			{
				// Lazily created.
				if (cb_setReconnectionInterval_I == null)
					cb_setReconnectionInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SetReconnectionInterval_I);
				// Returns the cached delegate.
				return cb_setReconnectionInterval_I;
			}

			/// <summary>
			/// Receives the int argument from Java.
			/// </summary>
			static bool n_SetReconnectionInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// Looks up the C# peer.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A virtual call, so an override supplies the result.
				bool __ret = __this.SetReconnectionInterval (p0);
				// Sent back to Java.
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setReconnectionInterval' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setReconnectionInterval", "(I)Z", "GetSetReconnectionInterval_IHandler")]
			public virtual unsafe bool SetReconnectionInterval (int p0)
			{
				// The descriptor (I)Z means an int in and a boolean out.
				if (id_setReconnectionInterval_I == IntPtr.Zero)
					id_setReconnectionInterval_I = JNIEnv.GetMethodID (class_ref, "setReconnectionInterval", "(I)Z");
				// A single slot.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// p0 is passed unchecked; no unit conversion or range limit is applied here.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// The call's result.
				bool __rm;
				// Virtual or non-virtual depending on the exact runtime type.
				if (((object) this).GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setReconnectionInterval_I, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReconnectionInterval", "(I)Z"), __args);
				// Returns the boolean.
				return __rm;
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds the setRestrictedMtp callback. The cast matches (IntPtr, IntPtr, bool)
			/// returning bool.
			/// </summary>
			static Delegate GetSetRestrictedMtp_ZHandler ()
			{
				// Created once.
				if (cb_setRestrictedMtp_Z == null)
					cb_setRestrictedMtp_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetRestrictedMtp_Z);
				// Returns the cached delegate.
				return cb_setRestrictedMtp_Z;
			}

			/// <summary>
			/// The Java boolean arrives as p0.
			/// </summary>
			static bool n_SetRestrictedMtp_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				// Peer lookup.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Overrides run here.
				bool __ret = __this.SetRestrictedMtp (p0);
				// The boolean goes back to Java.
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setRestrictedMtp' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setRestrictedMtp", "(Z)Z", "GetSetRestrictedMtp_ZHandler")]
			public virtual unsafe bool SetRestrictedMtp (bool p0)
			{
				// The descriptor (Z)Z.
				if (id_setRestrictedMtp_Z == IntPtr.Zero)
					id_setRestrictedMtp_Z = JNIEnv.GetMethodID (class_ref, "setRestrictedMtp", "(Z)Z");
				// One slot.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// Stored as a Java boolean.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// Holds the result.
				bool __rm;
				// The usual split.
				if (((object) this).GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setRestrictedMtp_Z, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRestrictedMtp", "(Z)Z"), __args);
				// Returns the result.
				return __rm;
			}

			/// <summary>
			/// Keeps the setRotationLock delegate alive while native code may still call it.
			/// </summary>
			static Delegate cb_setRotationLock_Z;
			#pragma warning disable 0169
			/// <summary>
			/// Returns the handler named in SetRotationLock's Register attribute. The cast matches
			/// (IntPtr, IntPtr, bool) returning void.
			/// </summary>
			static Delegate GetSetRotationLock_ZHandler ()
			{
				// Wrapped only on the first request.
				if (cb_setRotationLock_Z == null)
					cb_setRotationLock_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRotationLock_Z);
				// Returns the same delegate every time.
				return cb_setRotationLock_Z;
			}

			/// <summary>
			/// Void callback, so nothing is returned to Java.
			/// </summary>
			static void n_SetRotationLock_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				// Gets the peer without ownership of the handle.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A virtual call, so a subclass override runs.
				__this.SetRotationLock (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setRotationLock' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setRotationLock", "(Z)V", "GetSetRotationLock_ZHandler")]
			public virtual unsafe void SetRotationLock (bool p0)
			{
				// The descriptor (Z)V.
				if (id_setRotationLock_Z == IntPtr.Zero)
					id_setRotationLock_Z = JNIEnv.GetMethodID (class_ref, "setRotationLock", "(Z)V");
				// One slot.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// Stored as a Java boolean.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// Subclasses go through the non-virtual branch to reach Java's implementation.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setRotationLock_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRotationLock", "(Z)V"), __args);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds the setScreenBrightness callback. The cast matches (IntPtr, IntPtr, bool,
			/// int) returning void.
			/// </summary>
			static Delegate GetSetScreenBrightness_ZIHandler ()
			{
				// Created once.
				if (cb_setScreenBrightness_ZI == null)
					cb_setScreenBrightness_ZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZI_V) n_SetScreenBrightness_ZI);
				// Returns the cached delegate.
				return cb_setScreenBrightness_ZI;
			}

			/// <summary>
			/// The arguments arrive in Java parameter order, with the boolean first and the int
			/// second.
			/// </summary>
			static void n_SetScreenBrightness_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
			{
				// Peer lookup.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Passes both values on in the same order.
				__this.SetScreenBrightness (p0, p1);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setScreenBrightness' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
			[global::Android.Runtime.Register ("setScreenBrightness", "(ZI)V", "GetSetScreenBrightness_ZIHandler")]
			public virtual unsafe void SetScreenBrightness (bool p0, int p1)
			{
				// The descriptor (ZI)V means a boolean then an int, with a void result. For
				// example, SetScreenBrightness(true, 128) puts boolean true in slot 0 and int 128
				// in slot 1.
				if (id_setScreenBrightness_ZI == IntPtr.Zero)
					id_setScreenBrightness_ZI = JNIEnv.GetMethodID (class_ref, "setScreenBrightness", "(ZI)V");
				// Two slots, one for each parameter in descriptor order.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
				// Slot 0 is the boolean, matching Z.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// Slot 1 is the int, matching I. Swapping the two would not match the descriptor.
				__args [1] = new global::Android.Runtime.JValue (p1);
				// The usual split between virtual and non-virtual calls.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setScreenBrightness_ZI, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScreenBrightness", "(ZI)V"), __args);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds the setScreenOffTimeout callback. The cast matches (IntPtr, IntPtr, int)
			/// returning bool.
			/// </summary>
			static Delegate GetSetScreenOffTimeout_IHandler ()
			{
				// Lazily created.
				if (cb_setScreenOffTimeout_I == null)
					cb_setScreenOffTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SetScreenOffTimeout_I);
				// Returns the cached delegate.
				return cb_setScreenOffTimeout_I;
			}

			/// <summary>
			/// Receives the int from Java.
			/// </summary>
			static bool n_SetScreenOffTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// Peer lookup.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Overrides apply.
				bool __ret = __this.SetScreenOffTimeout (p0);
				// The result goes back to Java.
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setScreenOffTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setScreenOffTimeout", "(I)Z", "GetSetScreenOffTimeout_IHandler")]
			public virtual unsafe bool SetScreenOffTimeout (int p0)
			{
				// The descriptor (I)Z.
				if (id_setScreenOffTimeout_I == IntPtr.Zero)
					id_setScreenOffTimeout_I = JNIEnv.GetMethodID (class_ref, "setScreenOffTimeout", "(I)Z");
				// One slot.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// Forwarded unchecked; zero and negative values pass through as they are.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// Holds the result.
				bool __rm;
				// Virtual or non-virtual dispatch.
				if (((object) this).GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setScreenOffTimeout_I, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScreenOffTimeout", "(I)Z"), __args);
				// Returns Java's boolean.
				return __rm;
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds the setStreamVolume callback. The cast matches (IntPtr, IntPtr, int, int,
			/// int) returning void.
			/// </summary>
			static Delegate GetSetStreamVolume_IIIHandler ()
			{
				// Created once.
				if (cb_setStreamVolume_III == null)
					cb_setStreamVolume_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_SetStreamVolume_III);
				// Returns the cached delegate.
				return cb_setStreamVolume_III;
			}

			/// <summary>
			/// The three ints arrive in Java's parameter order.
			/// </summary>
			static void n_SetStreamVolume_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
			{
				// Peer lookup.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Keeps the order p0, p1, p2 when forwarding.
				__this.SetStreamVolume (p0, p1, p2);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setStreamVolume' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
			[global::Android.Runtime.Register ("setStreamVolume", "(III)V", "GetSetStreamVolume_IIIHandler")]
			public virtual unsafe void SetStreamVolume (int p0, int p1, int p2)
			{
				// The descriptor (III)V means three ints with a void result.
				if (id_setStreamVolume_III == IntPtr.Zero)
					id_setStreamVolume_III = JNIEnv.GetMethodID (class_ref, "setStreamVolume", "(III)V");
				// Three slots. For example, SetStreamVolume(3, 5, 0) puts 3, 5 and 0 into slots 0,
				// 1 and 2, which is the order Java receives them in.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [3];
				// First int.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// Second int.
				__args [1] = new global::Android.Runtime.JValue (p1);
				// Third int.
				__args [2] = new global::Android.Runtime.JValue (p2);
				// The usual split.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setStreamVolume_III, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStreamVolume", "(III)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Obsolete here matches SetStyluspenMode, so direct references get a compile-time
			/// warning.
			/// </summary>
			[global::System.Obsolete ("deprecated")]
			static Delegate GetSetStyluspenMode_ZHandler ()
			{
				// The delegate is wrapped once. The cast matches (IntPtr, IntPtr, bool) returning
				// void.
				if (cb_setStyluspenMode_Z == null)
					cb_setStyluspenMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetStyluspenMode_Z);
				// Returns the cached delegate.
				return cb_setStyluspenMode_Z;
			}

			/// <summary>
			/// Marked obsolete to match its target.
			/// </summary>
			[global::System.Obsolete ("deprecated")]
			static void n_SetStyluspenMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				// Peer lookup.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards to the obsolete virtual method so that overrides still run.
				__this.SetStyluspenMode (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setStyluspenMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::System.Obsolete ("deprecated")]
			[global::Android.Runtime.Register ("setStyluspenMode", "(Z)V", "GetSetStyluspenMode_ZHandler")]
			public virtual unsafe void SetStyluspenMode (bool p0)
			{
				// The descriptor (Z)V. Being obsolete does not change the call.
				if (id_setStyluspenMode_Z == IntPtr.Zero)
					id_setStyluspenMode_Z = JNIEnv.GetMethodID (class_ref, "setStyluspenMode", "(Z)V");
				// One slot.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// Stored as a Java boolean.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// Virtual or non-virtual depending on the exact runtime type.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setStyluspenMode_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStyluspenMode", "(Z)V"), __args);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds the setUninstallBlocked callback. The cast matches (IntPtr, IntPtr, IntPtr,
			/// bool) returning void, with the string reference before the flag.
			/// </summary>
			static Delegate GetSetUninstallBlocked_Ljava_lang_String_ZHandler ()
			{
				// Created once.
				if (cb_setUninstallBlocked_Ljava_lang_String_Z == null)
					cb_setUninstallBlocked_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_SetUninstallBlocked_Ljava_lang_String_Z);
				// Returns the cached delegate.
				return cb_setUninstallBlocked_Ljava_lang_String_Z;
			}

			/// <summary>
			/// native_p0 is the Java string reference and p1 the boolean, in Java parameter order.
			/// </summary>
			static void n_SetUninstallBlocked_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				// Peer lookup.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the string. The caller keeps ownership of native_p0.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Forwards both values virtually.
				__this.SetUninstallBlocked (p0, p1);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setUninstallBlocked' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
			[global::Android.Runtime.Register ("setUninstallBlocked", "(Ljava/lang/String;Z)V", "GetSetUninstallBlocked_Ljava_lang_String_ZHandler")]
			public virtual unsafe void SetUninstallBlocked (string? p0, bool p1)
			{
				// The descriptor (Ljava/lang/String;Z)V means a string then a boolean, with a void
				// result.
				if (id_setUninstallBlocked_Ljava_lang_String_Z == IntPtr.Zero)
					id_setUninstallBlocked_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "setUninstallBlocked", "(Ljava/lang/String;Z)V");
				// This method owns the new local reference until the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// Makes sure the reference is freed even if Java throws.
				try {
					// Two slots, in descriptor order.
					global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
					// Slot 0 is the string reference, for the L…; parameter.
					__args [0] = new global::Android.Runtime.JValue (native_p0);
					// Slot 1 is the boolean.
					__args [1] = new global::Android.Runtime.JValue (p1);
					// The usual split.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setUninstallBlocked_Ljava_lang_String_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUninstallBlocked", "(Ljava/lang/String;Z)V"), __args);
				} finally {
					// Releases the string reference that NewString created.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds the setUsbPriority callback. The cast matches (IntPtr, IntPtr, int) returning
			/// bool.
			/// </summary>
			static Delegate GetSetUsbPriority_IHandler ()
			{
				// Lazily created.
				if (cb_setUsbPriority_I == null)
					cb_setUsbPriority_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SetUsbPriority_I);
				// Returns the cached delegate.
				return cb_setUsbPriority_I;
			}

			/// <summary>
			/// Receives the int from Java.
			/// </summary>
			static bool n_SetUsbPriority_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// Peer lookup.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Overrides apply.
				bool __ret = __this.SetUsbPriority (p0);
				// The result goes back to Java.
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setUsbPriority' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setUsbPriority", "(I)Z", "GetSetUsbPriority_IHandler")]
			public virtual unsafe bool SetUsbPriority (int p0)
			{
				// The descriptor (I)Z.
				if (id_setUsbPriority_I == IntPtr.Zero)
					id_setUsbPriority_I = JNIEnv.GetMethodID (class_ref, "setUsbPriority", "(I)Z");
				// One slot.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				// Forwarded unchecked.
				__args [0] = new global::Android.Runtime.JValue (p0);
				// Holds the result.
				bool __rm;
				// Virtual or non-virtual dispatch.
				if (((object) this).GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_setUsbPriority_I, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUsbPriority", "(I)Z"), __args);
				// Returns Java's boolean.
				return __rm;
			}

			/// <summary>
			/// Keeps the setUserRestriction delegate reachable for as long as native code may call
			/// it.
			/// </summary>
			static Delegate cb_setUserRestriction_Ljava_lang_String_Z;
			#pragma warning disable 0169
			/// <summary>
			/// Returns the handler named in SetUserRestriction's Register attribute. The cast
			/// matches (IntPtr, IntPtr, IntPtr, bool) returning void.
			/// </summary>
			static Delegate GetSetUserRestriction_Ljava_lang_String_ZHandler ()
			{
				// Wrapped on the first request only.
				if (cb_setUserRestriction_Ljava_lang_String_Z == null)
					cb_setUserRestriction_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_SetUserRestriction_Ljava_lang_String_Z);
				// Returns the same instance every time.
				return cb_setUserRestriction_Ljava_lang_String_Z;
			}

			/// <summary>
			/// Java passes a string reference and then a boolean.
			/// </summary>
			static void n_SetUserRestriction_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				// Peer lookup without ownership.
				global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string. native_p0 stays owned by the caller.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// A virtual call, so an override runs.
				__this.SetUserRestriction (p0, p1);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setUserRestriction' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
			[global::Android.Runtime.Register ("setUserRestriction", "(Ljava/lang/String;Z)V", "GetSetUserRestriction_Ljava_lang_String_ZHandler")]
			public virtual unsafe void SetUserRestriction (string? p0, bool p1)
			{
				// The descriptor (Ljava/lang/String;Z)V, the same shape as setUninstallBlocked but
				// resolved under its own name and ID field.
				if (id_setUserRestriction_Ljava_lang_String_Z == IntPtr.Zero)
					id_setUserRestriction_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "setUserRestriction", "(Ljava/lang/String;Z)V");
				// Creates a local reference that must be released below.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// The finally block releases it even if an exception is thrown.
				try {
					// Two slots, with the string first.
					global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
					// The Java string reference.
					__args [0] = new global::Android.Runtime.JValue (native_p0);
					// The boolean flag.
					__args [1] = new global::Android.Runtime.JValue (p1);
					// Virtual dispatch for the exact ThresholdType, and a non-virtual call on
					// ThresholdClass for subclasses.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setUserRestriction_Ljava_lang_String_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUserRestriction", "(Ljava/lang/String;Z)V"), __args);
				} finally {
					// Deletes the local reference from NewString.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

		}
	}
}
#pragma warning restore 1591
