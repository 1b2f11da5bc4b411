/*
 * Exposes a set of settings on a Java object as virtual .NET properties of Control, and lets Java
 * call back into managed overrides of them. Each property accessor calls the matching Java getter
 * or setter through JNI and caches the method ID in a static field on first use. Each n_ method
 * runs the other way: Java invokes it through a delegate that a Get…Handler method builds once and
 * caches, and the n_ method finds the managed Control for the Java object and forwards to the
 * property. Integer and boolean values pass directly, while string getters convert between Java
 * and .NET strings. Three of the properties have getters only.
 */
using Android.Runtime;
using Java.Interop;
using System;

using System.Runtime.CompilerServices;
using System.Text;
using Java.Lang;
using Android.Util;

#nullable enable

namespace Device.Sdk {
	public partial class Control : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI-callable delegate for the Java setter callback. It is null until
		/// GetSetBackgroundScanTrigger_IHandler first builds it, and after that the same delegate
		/// instance serves every call.
		/// </summary>
		static Delegate? cb_setBackgroundScanTrigger_I;
#pragma warning disable 0169
		/// <summary>
		/// The setter's Register attribute names this method. The runtime calls it when it
		/// registers Java native methods for a managed subclass of Control, so that Java's
		/// setBackgroundScanTrigger can reach managed code.
		/// </summary>
		static Delegate GetSetBackgroundScanTrigger_IHandler ()
		{
			// Lazy creation with no lock: racing threads may each create a delegate, and the later
			// assignment is kept. Both delegates wrap the same static method.
			if (cb_setBackgroundScanTrigger_I == null)
				cb_setBackgroundScanTrigger_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBackgroundScanTrigger_I);
			return cb_setBackgroundScanTrigger_I;
		}

		/// <summary>
		/// Entry point reached from Java. jnienv and native__this are raw JNI pointers, and p0 is
		/// the Java int argument. Assigning the virtual property means a managed override of the
		/// setter is what runs.
		/// </summary>
		static void n_SetBackgroundScanTrigger_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer is used because native__this belongs to the JNI call frame and must
			// not be released here. The ! only tells the compiler to treat the lookup result as
			// non-null.
			global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.BackgroundScanTrigger = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method ID for the Java getter, zero until the first lookup. A method ID stays valid
		/// while its class is loaded, so one lookup serves every instance.
		/// </summary>
		static IntPtr id_getBackgroundScanTrigger;
		/// <summary>
		/// Virtual so a managed subclass can override it; Java calls to setBackgroundScanTrigger on
		/// such a subclass reach the override through n_SetBackgroundScanTrigger_I.
		/// </summary>
		public unsafe virtual int BackgroundScanTrigger {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getBackgroundScanTrigger' and count(parameter)=0]"
			[Register ("getBackgroundScanTrigger", "()I", "GetGetBackgroundScanTriggerHandler")]
			get {
				// The ID is resolved against class_ref and cached only on this path. The else
				// branch below looks its ID up again on every call.
				if (id_getBackgroundScanTrigger == IntPtr.Zero)
					id_getBackgroundScanTrigger = JNIEnv.GetMethodID (class_ref, "getBackgroundScanTrigger", "()I");
				// If the runtime type is exactly the bound type, a normal virtual Java call is
				// made. For a managed subclass, the call goes non-virtually to ThresholdClass's
				// implementation. Otherwise Java would dispatch back into the managed override,
				// and that would recurse whenever the override calls base.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getBackgroundScanTrigger);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackgroundScanTrigger", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setBackgroundScanTrigger' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBackgroundScanTrigger", "(I)V", "GetSetBackgroundScanTrigger_IHandler")]
			set {
				// The setter keeps its own cached ID, separate from the getter's, because the two
				// are different Java methods with different signatures.
				if (id_setBackgroundScanTrigger_I == IntPtr.Zero)
					id_setBackgroundScanTrigger_I = JNIEnv.GetMethodID (class_ref, "setBackgroundScanTrigger", "(I)V");
				// One-slot argument array on the stack, which is why the accessor is unsafe. It
				// lives until the setter returns, and that covers the synchronous JNI call that
				// reads it.
				JValue* __args = stackalloc JValue [1];
				// JValue carries the int as the single Java int argument that the (I)V signature
				// expects.
				__args [0] = new JValue (value);
				// Same dispatch choice as the getter, made for the same recursion reason, with the
				// argument array passed on both paths.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBackgroundScanTrigger_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundScanTrigger", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for the Java getter callback. The getter and setter of CCXSupporting each
		/// keep their own cached delegate.
		/// </summary>
		static Delegate? cb_getCCXSupporting;
#pragma warning disable 0169
		static Delegate GetGetCCXSupportingHandler ()
		{
			// _JniMarshal_PP_Z matches the shape of n_GetCCXSupporting: two pointers in and a bool
			// out.
			if (cb_getCCXSupporting == null)
				cb_getCCXSupporting = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetCCXSupporting);
			return cb_getCCXSupporting;
		}

		/// <summary>
		/// Called from Java for getCCXSupporting. It returns the managed property value, so Java
		/// sees whatever an override returns.
		/// </summary>
		static bool n_GetCCXSupporting (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CCXSupporting;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the Java setter callback of CCXSupporting, filled on first request.
		/// </summary>
		static Delegate? cb_setCCXSupporting_Z;
#pragma warning disable 0169
		static Delegate GetSetCCXSupporting_ZHandler ()
		{
			if (cb_setCCXSupporting_Z == null)
				cb_setCCXSupporting_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetCCXSupporting_Z);
			return cb_setCCXSupporting_Z;
		}

		/// <summary>
		/// p0 arrives as the Java boolean argument, already marshalled to a .NET bool.
		/// </summary>
		static void n_SetCCXSupporting_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CCXSupporting = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps the Java pair getCCXSupporting ()Z and setCCXSupporting (Z)V, where Z is the JNI
		/// code for boolean.
		/// </summary>
		public unsafe virtual bool CCXSupporting {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getCCXSupporting' and count(parameter)=0]"
			[Register ("getCCXSupporting", "()Z", "GetGetCCXSupportingHandler")]
			get {
				if (id_getCCXSupporting == IntPtr.Zero)
					id_getCCXSupporting = JNIEnv.GetMethodID (class_ref, "getCCXSupporting", "()Z");
				// A managed subclass gets a non-virtual call here, so an override that calls base
				// does not loop back into itself.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getCCXSupporting);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCCXSupporting", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setCCXSupporting' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setCCXSupporting", "(Z)V", "GetSetCCXSupporting_ZHandler")]
			set {
				if (id_setCCXSupporting_Z == IntPtr.Zero)
					id_setCCXSupporting_Z = JNIEnv.GetMethodID (class_ref, "setCCXSupporting", "(Z)V");
				// Single boolean argument for the (Z)V setter, stack-allocated for this one call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setCCXSupporting_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCCXSupporting", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// CountryCode has only a getter, so it has only a getter callback cache.
		/// </summary>
		static Delegate? cb_getCountryCode;
#pragma warning disable 0169
		static Delegate GetGetCountryCodeHandler ()
		{
			// _JniMarshal_PP_L fits a callback that returns a Java object reference as an IntPtr.
			if (cb_getCountryCode == null)
				cb_getCountryCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCountryCode);
			return cb_getCountryCode;
		}

		/// <summary>
		/// Builds a new Java string from the managed value and hands that local reference back to
		/// JNI as the callback's result.
		/// </summary>
		static IntPtr n_GetCountryCode (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CountryCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only mapping of a Java getter that returns a String; the result is declared
		/// nullable.
		/// </summary>
		public unsafe virtual string? CountryCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getCountryCode' and count(parameter)=0]"
			[Register ("getCountryCode", "()Ljava/lang/String;", "GetGetCountryCodeHandler")]
			get {
				if (id_getCountryCode == IntPtr.Zero)
					id_getCountryCode = JNIEnv.GetMethodID (class_ref, "getCountryCode", "()Ljava/lang/String;");
				// GetString copies the Java string into a .NET string. TransferLocalRef then
				// releases the local reference returned by the call, so repeated reads do not
				// accumulate local references.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCountryCode), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCountryCode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Getter-only callback cache; CustomerMfgStringData has no setter on the managed side.
		/// </summary>
		static Delegate? cb_getCustomerMfgStringData;
#pragma warning disable 0169
		static Delegate GetGetCustomerMfgStringDataHandler ()
		{
			if (cb_getCustomerMfgStringData == null)
				cb_getCustomerMfgStringData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomerMfgStringData);
			return cb_getCustomerMfgStringData;
		}

		/// <summary>
		/// Same string return path as n_GetCountryCode: the managed value becomes a new Java string
		/// handed to the caller.
		/// </summary>
		static IntPtr n_GetCustomerMfgStringData (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CustomerMfgStringData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only string property mapped to getCustomerMfgStringData with signature
		/// ()Ljava/lang/String;.
		/// </summary>
		public unsafe virtual string? CustomerMfgStringData {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getCustomerMfgStringData' and count(parameter)=0]"
			[Register ("getCustomerMfgStringData", "()Ljava/lang/String;", "GetGetCustomerMfgStringDataHandler")]
			get {
				if (id_getCustomerMfgStringData == IntPtr.Zero)
					id_getCustomerMfgStringData = JNIEnv.GetMethodID (class_ref, "getCustomerMfgStringData", "()Ljava/lang/String;");
				// Exact-type instances call the Java method virtually, and subclasses call
				// ThresholdClass's version. Both paths release the returned local reference inside
				// GetString.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCustomerMfgStringData), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCustomerMfgStringData", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the DhcpNtpServer getter callback.
		/// </summary>
		static Delegate? cb_getDhcpNtpServer;
#pragma warning disable 0169
		static Delegate GetGetDhcpNtpServerHandler ()
		{
			if (cb_getDhcpNtpServer == null)
				cb_getDhcpNtpServer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetDhcpNtpServer);
			return cb_getDhcpNtpServer;
		}

		/// <summary>
		/// Reached from Java's getDhcpNtpServer on a managed subclass instance, and returns the
		/// managed property value.
		/// </summary>
		static bool n_GetDhcpNtpServer (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DhcpNtpServer;
		}
#pragma warning restore 0169

		static Delegate? cb_setDhcpNtpServer_Z;
#pragma warning disable 0169
		static Delegate GetSetDhcpNtpServer_ZHandler ()
		{
			if (cb_setDhcpNtpServer_Z == null)
				cb_setDhcpNtpServer_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDhcpNtpServer_Z);
			return cb_setDhcpNtpServer_Z;
		}

		/// <summary>
		/// Forwards Java's boolean argument to the managed setter, so an override sees every
		/// Java-side assignment.
		/// </summary>
		static void n_SetDhcpNtpServer_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DhcpNtpServer = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean property mapped to getDhcpNtpServer ()Z and setDhcpNtpServer (Z)V.
		/// </summary>
		public unsafe virtual bool DhcpNtpServer {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getDhcpNtpServer' and count(parameter)=0]"
			[Register ("getDhcpNtpServer", "()Z", "GetGetDhcpNtpServerHandler")]
			get {
				if (id_getDhcpNtpServer == IntPtr.Zero)
					id_getDhcpNtpServer = JNIEnv.GetMethodID (class_ref, "getDhcpNtpServer", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getDhcpNtpServer);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDhcpNtpServer", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setDhcpNtpServer' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDhcpNtpServer", "(Z)V", "GetSetDhcpNtpServer_ZHandler")]
			set {
				// Setter ID lookup happens once and then the cached value is used for exact-type
				// calls.
				if (id_setDhcpNtpServer_Z == IntPtr.Zero)
					id_setDhcpNtpServer_Z = JNIEnv.GetMethodID (class_ref, "setDhcpNtpServer", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDhcpNtpServer_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDhcpNtpServer", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for the Enable11d getter callback, built on first request.
		/// </summary>
		static Delegate? cb_getEnable11d;
#pragma warning disable 0169
		static Delegate GetGetEnable11dHandler ()
		{
			if (cb_getEnable11d == null)
				cb_getEnable11d = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetEnable11d);
			return cb_getEnable11d;
		}

		static bool n_GetEnable11d (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Enable11d;
		}
#pragma warning restore 0169

		static Delegate? cb_setEnable11d_Z;
#pragma warning disable 0169
		static Delegate GetSetEnable11d_ZHandler ()
		{
			if (cb_setEnable11d_Z == null)
				cb_setEnable11d_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable11d_Z);
			return cb_setEnable11d_Z;
		}

		/// <summary>
		/// Java-to-managed setter bridge; p0 is the boolean Java passed.
		/// </summary>
		static void n_SetEnable11d_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Enable11d = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean property bound to getEnable11d and setEnable11d. It follows the same
		/// cache-then-dispatch steps as the other boolean properties.
		/// </summary>
		public unsafe virtual bool Enable11d {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getEnable11d' and count(parameter)=0]"
			[Register ("getEnable11d", "()Z", "GetGetEnable11dHandler")]
			get {
				if (id_getEnable11d == IntPtr.Zero)
					id_getEnable11d = JNIEnv.GetMethodID (class_ref, "getEnable11d", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getEnable11d);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnable11d", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setEnable11d' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable11d", "(Z)V", "GetSetEnable11d_ZHandler")]
			set {
				if (id_setEnable11d_Z == IntPtr.Zero)
					id_setEnable11d_Z = JNIEnv.GetMethodID (class_ref, "setEnable11d", "(Z)V");
				// One boolean argument, stack-allocated for the duration of the JNI call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setEnable11d_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnable11d", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for the getter callback. This property is an int, not a bool, so its
		/// delegate type ends in I.
		/// </summary>
		static Delegate? cb_getEnableAirplaneModeMenu;
#pragma warning disable 0169
		static Delegate GetGetEnableAirplaneModeMenuHandler ()
		{
			if (cb_getEnableAirplaneModeMenu == null)
				cb_getEnableAirplaneModeMenu = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEnableAirplaneModeMenu);
			return cb_getEnableAirplaneModeMenu;
		}

		/// <summary>
		/// Returns the managed int as Java's int result for getEnableAirplaneModeMenu.
		/// </summary>
		static int n_GetEnableAirplaneModeMenu (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnableAirplaneModeMenu;
		}
#pragma warning restore 0169

		static Delegate? cb_setEnableAirplaneModeMenu_I;
#pragma warning disable 0169
		static Delegate GetSetEnableAirplaneModeMenu_IHandler ()
		{
			if (cb_setEnableAirplaneModeMenu_I == null)
				cb_setEnableAirplaneModeMenu_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetEnableAirplaneModeMenu_I);
			return cb_setEnableAirplaneModeMenu_I;
		}

		static void n_SetEnableAirplaneModeMenu_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnableAirplaneModeMenu = p0;
		}
#pragma warning restore 0169

		public unsafe virtual int EnableAirplaneModeMenu {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getEnableAirplaneModeMenu' and count(parameter)=0]"
			[Register ("getEnableAirplaneModeMenu", "()I", "GetGetEnableAirplaneModeMenuHandler")]
			get {
				if (id_getEnableAirplaneModeMenu == IntPtr.Zero)
					id_getEnableAirplaneModeMenu = JNIEnv.GetMethodID (class_ref, "getEnableAirplaneModeMenu", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getEnableAirplaneModeMenu);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnableAirplaneModeMenu", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setEnableAirplaneModeMenu' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setEnableAirplaneModeMenu", "(I)V", "GetSetEnableAirplaneModeMenu_IHandler")]
			set {
				if (id_setEnableAirplaneModeMenu_I == IntPtr.Zero)
					id_setEnableAirplaneModeMenu_I = JNIEnv.GetMethodID (class_ref, "setEnableAirplaneModeMenu", "(I)V");
				// A single int argument is passed to the (I)V setter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setEnableAirplaneModeMenu_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnableAirplaneModeMenu", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for the EnableFOTAClientMenu getter callback, an int-returning shape.
		/// </summary>
		static Delegate? cb_getEnableFOTAClientMenu;
#pragma warning disable 0169
		static Delegate GetGetEnableFOTAClientMenuHandler ()
		{
			if (cb_getEnableFOTAClientMenu == null)
				cb_getEnableFOTAClientMenu = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEnableFOTAClientMenu);
			return cb_getEnableFOTAClientMenu;
		}

		static int n_GetEnableFOTAClientMenu (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnableFOTAClientMenu;
		}
#pragma warning restore 0169

		static Delegate? cb_setEnableFOTAClientMenu_I;
#pragma warning disable 0169
		static Delegate GetSetEnableFOTAClientMenu_IHandler ()
		{
			if (cb_setEnableFOTAClientMenu_I == null)
				cb_setEnableFOTAClientMenu_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetEnableFOTAClientMenu_I);
			return cb_setEnableFOTAClientMenu_I;
		}

		/// <summary>
		/// Hands Java's int argument to the managed setter.
		/// </summary>
		static void n_SetEnableFOTAClientMenu_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnableFOTAClientMenu = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int property bound to getEnableFOTAClientMenu and setEnableFOTAClientMenu. Values are
		/// passed through unchanged in both directions.
		/// </summary>
		public unsafe virtual int EnableFOTAClientMenu {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getEnableFOTAClientMenu' and count(parameter)=0]"
			[Register ("getEnableFOTAClientMenu", "()I", "GetGetEnableFOTAClientMenuHandler")]
			get {
				if (id_getEnableFOTAClientMenu == IntPtr.Zero)
					id_getEnableFOTAClientMenu = JNIEnv.GetMethodID (class_ref, "getEnableFOTAClientMenu", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getEnableFOTAClientMenu);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnableFOTAClientMenu", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setEnableFOTAClientMenu' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setEnableFOTAClientMenu", "(I)V", "GetSetEnableFOTAClientMenu_IHandler")]
			set {
				// Cached setter ID, looked up on first assignment.
				if (id_setEnableFOTAClientMenu_I == IntPtr.Zero)
					id_setEnableFOTAClientMenu_I = JNIEnv.GetMethodID (class_ref, "setEnableFOTAClientMenu", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setEnableFOTAClientMenu_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnableFOTAClientMenu", "(I)V"), __args);
			}
		}

		/// <summary>
		/// The Java getter here is isEnabledOtherSoundsAll, so the cache, handler and callback
		/// names use the is- form while the setter keeps set-.
		/// </summary>
		static Delegate? cb_isEnabledOtherSoundsAll;
#pragma warning disable 0169
		static Delegate GetIsEnabledOtherSoundsAllHandler ()
		{
			if (cb_isEnabledOtherSoundsAll == null)
				cb_isEnabledOtherSoundsAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledOtherSoundsAll);
			return cb_isEnabledOtherSoundsAll;
		}

		/// <summary>
		/// Called from Java's isEnabledOtherSoundsAll and returns the managed property value.
		/// </summary>
		static bool n_IsEnabledOtherSoundsAll (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnabledOtherSoundsAll;
		}
#pragma warning restore 0169

		static Delegate? cb_setEnabledOtherSoundsAll_Z;
#pragma warning disable 0169
		static Delegate GetSetEnabledOtherSoundsAll_ZHandler ()
		{
			if (cb_setEnabledOtherSoundsAll_Z == null)
				cb_setEnabledOtherSoundsAll_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabledOtherSoundsAll_Z);
			return cb_setEnabledOtherSoundsAll_Z;
		}

		static void n_SetEnabledOtherSoundsAll_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnabledOtherSoundsAll = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The property name drops the is prefix, but the Register attribute and method lookup use
		/// the exact Java names, isEnabledOtherSoundsAll and setEnabledOtherSoundsAll. Renaming
		/// either string would break the binding.
		/// </summary>
		public unsafe virtual bool EnabledOtherSoundsAll {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='isEnabledOtherSoundsAll' and count(parameter)=0]"
			[Register ("isEnabledOtherSoundsAll", "()Z", "GetIsEnabledOtherSoundsAllHandler")]
			get {
				if (id_isEnabledOtherSoundsAll == IntPtr.Zero)
					id_isEnabledOtherSoundsAll = JNIEnv.GetMethodID (class_ref, "isEnabledOtherSoundsAll", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isEnabledOtherSoundsAll);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEnabledOtherSoundsAll", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setEnabledOtherSoundsAll' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnabledOtherSoundsAll", "(Z)V", "GetSetEnabledOtherSoundsAll_ZHandler")]
			set {
				if (id_setEnabledOtherSoundsAll_Z == IntPtr.Zero)
					id_setEnabledOtherSoundsAll_Z = JNIEnv.GetMethodID (class_ref, "setEnabledOtherSoundsAll", "(Z)V");
				// Single boolean argument for setEnabledOtherSoundsAll.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setEnabledOtherSoundsAll_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabledOtherSoundsAll", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Getter callback cache for isEnabledScreenCapture, built on first request.
		/// </summary>
		static Delegate? cb_isEnabledScreenCapture;
#pragma warning disable 0169
		static Delegate GetIsEnabledScreenCaptureHandler ()
		{
			if (cb_isEnabledScreenCapture == null)
				cb_isEnabledScreenCapture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledScreenCapture);
			return cb_isEnabledScreenCapture;
		}

		static bool n_IsEnabledScreenCapture (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnabledScreenCapture;
		}
#pragma warning restore 0169

		static Delegate? cb_setEnabledScreenCapture_Z;
#pragma warning disable 0169
		static Delegate GetSetEnabledScreenCapture_ZHandler ()
		{
			if (cb_setEnabledScreenCapture_Z == null)
				cb_setEnabledScreenCapture_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabledScreenCapture_Z);
			return cb_setEnabledScreenCapture_Z;
		}

		/// <summary>
		/// Java-to-managed bridge for setEnabledScreenCapture, so an override receives Java's
		/// boolean.
		/// </summary>
		static void n_SetEnabledScreenCapture_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnabledScreenCapture = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean property bound to isEnabledScreenCapture ()Z and setEnabledScreenCapture (Z)V.
		/// </summary>
		public unsafe virtual bool EnabledScreenCapture {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='isEnabledScreenCapture' and count(parameter)=0]"
			[Register ("isEnabledScreenCapture", "()Z", "GetIsEnabledScreenCaptureHandler")]
			get {
				if (id_isEnabledScreenCapture == IntPtr.Zero)
					id_isEnabledScreenCapture = JNIEnv.GetMethodID (class_ref, "isEnabledScreenCapture", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isEnabledScreenCapture);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEnabledScreenCapture", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setEnabledScreenCapture' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnabledScreenCapture", "(Z)V", "GetSetEnabledScreenCapture_ZHandler")]
			set {
				if (id_setEnabledScreenCapture_Z == IntPtr.Zero)
					id_setEnabledScreenCapture_Z = JNIEnv.GetMethodID (class_ref, "setEnabledScreenCapture", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Exact-type instances use the cached ID. Subclasses resolve the ID on
				// ThresholdClass on every call and invoke it non-virtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setEnabledScreenCapture_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabledScreenCapture", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Getter callback cache for isEnabledStayAwake.
		/// </summary>
		static Delegate? cb_isEnabledStayAwake;
#pragma warning disable 0169
		static Delegate GetIsEnabledStayAwakeHandler ()
		{
			if (cb_isEnabledStayAwake == null)
				cb_isEnabledStayAwake = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledStayAwake);
			return cb_isEnabledStayAwake;
		}

		static bool n_IsEnabledStayAwake (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnabledStayAwake;
		}
#pragma warning restore 0169

		static Delegate? cb_setEnabledStayAwake_Z;
#pragma warning disable 0169
		static Delegate GetSetEnabledStayAwake_ZHandler ()
		{
			if (cb_setEnabledStayAwake_Z == null)
				cb_setEnabledStayAwake_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabledStayAwake_Z);
			return cb_setEnabledStayAwake_Z;
		}

		/// <summary>
		/// Forwards Java's boolean argument to the managed EnabledStayAwake setter.
		/// </summary>
		static void n_SetEnabledStayAwake_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnabledStayAwake = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean property bound to isEnabledStayAwake and setEnabledStayAwake, with the same
		/// lookup and dispatch steps as the other boolean properties.
		/// </summary>
		public unsafe virtual bool EnabledStayAwake {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='isEnabledStayAwake' and count(parameter)=0]"
			[Register ("isEnabledStayAwake", "()Z", "GetIsEnabledStayAwakeHandler")]
			get {
				if (id_isEnabledStayAwake == IntPtr.Zero)
					id_isEnabledStayAwake = JNIEnv.GetMethodID (class_ref, "isEnabledStayAwake", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isEnabledStayAwake);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEnabledStayAwake", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setEnabledStayAwake' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnabledStayAwake", "(Z)V", "GetSetEnabledStayAwake_ZHandler")]
			set {
				if (id_setEnabledStayAwake_Z == IntPtr.Zero)
					id_setEnabledStayAwake_Z = JNIEnv.GetMethodID (class_ref, "setEnabledStayAwake", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setEnabledStayAwake_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabledStayAwake", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// The Obsolete mark extends to the callback cache, its handler and the callback, so all of
		/// them match the obsolete property.
		/// </summary>
		[Obsolete (@"deprecated")]
		static Delegate? cb_getExpansion3p3vPower;
#pragma warning disable 0169
		/// <summary>
		/// Builds the string-returning callback delegate for getExpansion3p3vPower on first
		/// request.
		/// </summary>
		[Obsolete]
		static Delegate GetGetExpansion3p3vPowerHandler ()
		{
			if (cb_getExpansion3p3vPower == null)
				cb_getExpansion3p3vPower = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExpansion3p3vPower);
			return cb_getExpansion3p3vPower;
		}

		[Obsolete]
		static IntPtr n_GetExpansion3p3vPower (IntPtr jnienv, IntPtr native__this)
		{
			// Turns the managed string into a new Java string and returns that reference to the
			// JNI caller.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Expansion3p3vPower);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only and obsolete; uses of it raise a compiler warning. Apart from that, it reads a
		/// Java String by the same path as CountryCode.
		/// </summary>
		[Obsolete (@"deprecated")]
		public unsafe virtual string? Expansion3p3vPower {
			[Register ("getExpansion3p3vPower", "()Ljava/lang/String;", "GetGetExpansion3p3vPowerHandler")]
			get {
				if (id_getExpansion3p3vPower == IntPtr.Zero)
					id_getExpansion3p3vPower = JNIEnv.GetMethodID (class_ref, "getExpansion3p3vPower", "()Ljava/lang/String;");
				// Both branches pass the returned reference to GetString with TransferLocalRef,
				// which converts it to a .NET string and frees the local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getExpansion3p3vPower), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExpansion3p3vPower", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
