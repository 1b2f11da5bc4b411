/*
 * Exposes getter and setter methods of a bound Java class as .NET properties of the nested Proxy
 * class, and lets Java call back into managed overrides of those same properties. Each property
 * accessor looks up a JNI method ID once, keeps it in a static field, and then calls the Java
 * method either virtually or, for a managed subclass, non-virtually against ThresholdClass. In the
 * other direction, each Get...Handler method builds and caches a delegate around an n_ static
 * callback. The runtime finds that handler by the name given in the Register attribute on the
 * matching accessor. The callback turns the incoming JNI object reference into the managed Proxy
 * and forwards to the virtual property, converting strings, ints and booleans between their JNI
 * and .NET forms.
 */
using System;
using Android.Runtime;

namespace Device.Common
{
	public partial class DeviceServiceStub
	{
		partial class Proxy
		{
			/// <summary>
			/// Read-only string property: only a getter is bound, and the JNI signature
			/// ()Ljava/lang/String; means the Java method takes no arguments and returns a
			/// java.lang.String.
			/// </summary>
			public virtual string ChargingMainBatteryFromUsbFlag
			{
				// Register ties this getter to the Java method name and JNI signature, and names
				// the static handler that supplies the native callback. The name and signature
				// here must match the strings passed to GetMethodID in the body exactly, or the
				// lookup fails at run time.
				[Register ("getChargingMainBatteryFromUsbFlag", "()Ljava/lang/String;", "GetGetChargingMainBatteryFromUsbFlagHandler")]
				get {
					// The method ID is resolved against class_ref on the first read only and kept
					// in a static field, so later reads skip the lookup.
					if (id_getChargingMainBatteryFromUsbFlag == IntPtr.Zero)
						id_getChargingMainBatteryFromUsbFlag = JNIEnv.GetMethodID (class_ref, "getChargingMainBatteryFromUsbFlag", "()Ljava/lang/String;");
					// An exact match with ThresholdType means a plain bound instance, so a virtual
					// JNI call lets Java dispatch normally. A managed subclass has its own Java
					// peer that forwards this method back to the managed override, so a virtual
					// call from a base call in that override would loop. The non-virtual call on
					// ThresholdClass runs the bound Java implementation instead. That branch looks
					// up its method ID on every call instead of caching it.
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getChargingMainBatteryFromUsbFlag), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChargingMainBatteryFromUsbFlag", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Supplies the delegate that the runtime registers as the native body of
			/// getCountryCode when a managed subclass overrides CountryCode. It is found by the
			/// name in the Register attribute on that getter.
			/// </summary>
			static Delegate GetGetCountryCodeHandler ()
			{
				// The delegate is created only on the first request and reused after that. The
				// static field also keeps it alive while native code holds a pointer to it.
				if (cb_getCountryCode == null)
					cb_getCountryCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCountryCode);
				return cb_getCountryCode;
			}

			/// <summary>
			/// Entry point from Java. jnienv is the JNI environment of the calling thread and
			/// native__this is a reference to the Java object whose method was invoked.
			/// </summary>
			static IntPtr n_GetCountryCode (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer leaves the incoming reference owned by the Java caller, so it is
				// not released here. GetObject returns the managed peer of that Java object.
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Reading the virtual property means a managed override supplies the value.
				// NewString then creates a fresh Java String from it, and that reference is
				// returned to Java as the method result.
				return JNIEnv.NewString (__this.CountryCode);
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only string property backed by getCountryCode. It follows the same lookup and
			/// dispatch steps as the other string getters.
			/// </summary>
			public virtual string CountryCode
			{
				[Register ("getCountryCode", "()Ljava/lang/String;", "GetGetCountryCodeHandler")]
				get {
					if (id_getCountryCode == IntPtr.Zero)
						id_getCountryCode = JNIEnv.GetMethodID (class_ref, "getCountryCode", "()Ljava/lang/String;");
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCountryCode), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCountryCode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for getCriticalBatteryWarningLevel, which registers
			/// n_GetCriticalBatteryWarningLevel when a managed subclass overrides the property.
			/// </summary>
			static Delegate GetGetCriticalBatteryWarningLevelHandler ()
			{
				if (cb_getCriticalBatteryWarningLevel == null)
					cb_getCriticalBatteryWarningLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCriticalBatteryWarningLevel);
				return cb_getCriticalBatteryWarningLevel;
			}

			static IntPtr n_GetCriticalBatteryWarningLevel (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the managed peer without taking ownership of native__this, then reads
				// the possibly overridden property.
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.CriticalBatteryWarningLevel);
			}
#pragma warning restore 0169

			/// <summary>
			/// The JNI signature returns a String, not a number, so callers receive text and must
			/// convert it themselves if they need a numeric level.
			/// </summary>
			public virtual string CriticalBatteryWarningLevel
			{
				[Register ("getCriticalBatteryWarningLevel", "()Ljava/lang/String;", "GetGetCriticalBatteryWarningLevelHandler")]
				get {
					// Method ID cache for this getter. It is shared by all instances because the
					// field is static.
					if (id_getCriticalBatteryWarningLevel == IntPtr.Zero)
						id_getCriticalBatteryWarningLevel = JNIEnv.GetMethodID (class_ref, "getCriticalBatteryWarningLevel", "()Ljava/lang/String;");
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCriticalBatteryWarningLevel), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCriticalBatteryWarningLevel", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for getCustomerMfgStringData. The delegate uses the object-returning shape
			/// because the Java method returns a String.
			/// </summary>
			static Delegate GetGetCustomerMfgStringDataHandler ()
			{
				if (cb_getCustomerMfgStringData == null)
					cb_getCustomerMfgStringData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomerMfgStringData);
				return cb_getCustomerMfgStringData;
			}

			static IntPtr n_GetCustomerMfgStringData (IntPtr jnienv, IntPtr native__this)
			{
				// The managed peer is looked up from the Java reference on every call, and no
				// reference is cached across calls.
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.CustomerMfgStringData);
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only string property backed by getCustomerMfgStringData.
			/// </summary>
			public virtual string CustomerMfgStringData
			{
				[Register ("getCustomerMfgStringData", "()Ljava/lang/String;", "GetGetCustomerMfgStringDataHandler")]
				get {
					if (id_getCustomerMfgStringData == IntPtr.Zero)
						id_getCustomerMfgStringData = JNIEnv.GetMethodID (class_ref, "getCustomerMfgStringData", "()Ljava/lang/String;");
					// The non-virtual branch is chosen whenever this object's runtime type differs
					// from ThresholdType, which includes every managed subclass of Proxy.
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCustomerMfgStringData), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCustomerMfgStringData", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for getDeviceName, which creates its delegate once and returns the cached
			/// copy after that.
			/// </summary>
			static Delegate GetGetDeviceNameHandler ()
			{
				if (cb_getDeviceName == null)
					cb_getDeviceName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceName);
				return cb_getDeviceName;
			}

			static IntPtr n_GetDeviceName (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A managed override of DeviceName supplies the string that is converted into the
				// new Java String returned here.
				return JNIEnv.NewString (__this.DeviceName);
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only string property backed by getDeviceName.
			/// </summary>
			public virtual string DeviceName
			{
				[Register ("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler")]
				get {
					if (id_getDeviceName == IntPtr.Zero)
						id_getDeviceName = JNIEnv.GetMethodID (class_ref, "getDeviceName", "()Ljava/lang/String;");
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDeviceName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PP_I is the shape for a callback that takes the two JNI pointers and
			/// returns a JNI int, matching n_GetDhcpNtpServer.
			/// </summary>
			static Delegate GetGetDhcpNtpServerHandler ()
			{
				if (cb_getDhcpNtpServer == null)
					cb_getDhcpNtpServer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDhcpNtpServer);
				return cb_getDhcpNtpServer;
			}

			/// <summary>
			/// Int results need no conversion, unlike the string callbacks, so the managed value is
			/// returned unchanged.
			/// </summary>
			static int n_GetDhcpNtpServer (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.DhcpNtpServer;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPI_V describes a callback taking the two JNI pointers plus one int and
			/// returning nothing, which matches n_SetDhcpNtpServer_I.
			/// </summary>
			static Delegate GetSetDhcpNtpServer_IHandler ()
			{
				if (cb_setDhcpNtpServer_I == null)
					cb_setDhcpNtpServer_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDhcpNtpServer_I);
				return cb_setDhcpNtpServer_I;
			}

			/// <summary>
			/// Java calls this when a managed subclass's setDhcpNtpServer runs. p0 is the single
			/// int argument, and it is stored through the virtual setter so a managed override can
			/// act on it.
			/// </summary>
			static void n_SetDhcpNtpServer_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.DhcpNtpServer = p0;
			}
#pragma warning restore 0169

			public virtual unsafe int DhcpNtpServer {
				[Register ("getDhcpNtpServer", "()I", "GetGetDhcpNtpServerHandler")]
				get {
					// Getter and setter keep separate method ID fields, because they resolve
					// different Java methods.
					if (id_getDhcpNtpServer == IntPtr.Zero)
						id_getDhcpNtpServer = JNIEnv.GetMethodID (class_ref, "getDhcpNtpServer", "()I");
					// Int results come back through CallIntMethod or CallNonvirtualIntMethod, so
					// no local reference is created and nothing needs releasing.
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getDhcpNtpServer);
					else
						return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDhcpNtpServer", "()I"));
				}
				// The setter has its own Java method, signature and handler, independent of the
				// getter's.
				[Register ("setDhcpNtpServer", "(I)V", "GetSetDhcpNtpServer_IHandler")]
				set {
					if (id_setDhcpNtpServer_I == IntPtr.Zero)
						id_setDhcpNtpServer_I = JNIEnv.GetMethodID (class_ref, "setDhcpNtpServer", "(I)V");
					// The single argument is held in a one-element JValue buffer on the stack, so
					// the call makes no heap allocation. The buffer lives only until the setter
					// returns, which covers the synchronous JNI call that reads it.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same dispatch rule as the getter: a virtual call for an exact ThresholdType,
					// and a non-virtual call on ThresholdClass for managed subclasses.
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setDhcpNtpServer_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDhcpNtpServer", "(I)V"), __args);
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Handler for getDisplayType. It uses the int-returning delegate shape.
			/// </summary>
			static Delegate GetGetDisplayTypeHandler ()
			{
				if (cb_getDisplayType == null)
					cb_getDisplayType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDisplayType);
				return cb_getDisplayType;
			}

			static int n_GetDisplayType (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The int is returned to Java as is. Any override of DisplayType decides the
				// value.
				return __this.DisplayType;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only int property: only getDisplayType is bound, so this property has no
			/// setter, no setter handler and no unsafe modifier.
			/// </summary>
			public virtual int DisplayType {
				[Register ("getDisplayType", "()I", "GetGetDisplayTypeHandler")]
				get {
					if (id_getDisplayType == IntPtr.Zero)
						id_getDisplayType = JNIEnv.GetMethodID (class_ref, "getDisplayType", "()I");
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getDisplayType);
					else
						return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDisplayType", "()I"));
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PP_Z is the shape for a callback that returns a JNI boolean. It is used
			/// for every boolean getter here.
			/// </summary>
			static Delegate GetGetEnable11dHandler ()
			{
				if (cb_getEnable11d == null)
					cb_getEnable11d = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetEnable11d);
				return cb_getEnable11d;
			}

			static bool n_GetEnable11d (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The .NET bool is turned into a JNI boolean by the delegate's marshalling on
				// return.
				return __this.Enable11d;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPZ_V takes one boolean after the two JNI pointers and returns nothing,
			/// matching n_SetEnable11d_Z.
			/// </summary>
			static Delegate GetSetEnable11d_ZHandler ()
			{
				if (cb_setEnable11d_Z == null)
					cb_setEnable11d_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable11d_Z);
				return cb_setEnable11d_Z;
			}

			static void n_SetEnable11d_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards the Java boolean argument to the virtual setter, so a managed override
				// receives it.
				__this.Enable11d = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-write bool property mapped to getEnable11d with signature ()Z and setEnable11d
			/// with signature (Z)V.
			/// </summary>
			public virtual unsafe bool Enable11d {
				[Register ("getEnable11d", "()Z", "GetGetEnable11dHandler")]
				get {
					if (id_getEnable11d == IntPtr.Zero)
						id_getEnable11d = JNIEnv.GetMethodID (class_ref, "getEnable11d", "()Z");
					// Boolean results use CallBooleanMethod or CallNonvirtualBooleanMethod, chosen
					// by the same ThresholdType test.
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getEnable11d);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnable11d", "()Z"));
				}
				[Register ("setEnable11d", "(Z)V", "GetSetEnable11d_ZHandler")]
				set {
					if (id_setEnable11d_Z == IntPtr.Zero)
						id_setEnable11d_Z = JNIEnv.GetMethodID (class_ref, "setEnable11d", "(Z)V");
					// One JValue slot holds the boolean argument for the duration of the call.
					JValue* __args = stackalloc JValue [1];
					// The bool constructor fills the boolean slot that the Z in (Z)V expects.
					__args [0] = new JValue (value);
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setEnable11d_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnable11d", "(Z)V"), __args);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for getEnableAirplaneModeMenu. Because the Java method returns an int, this
			/// uses the int shape, not the boolean one.
			/// </summary>
			static Delegate GetGetEnableAirplaneModeMenuHandler ()
			{
				if (cb_getEnableAirplaneModeMenu == null)
					cb_getEnableAirplaneModeMenu = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEnableAirplaneModeMenu);
				return cb_getEnableAirplaneModeMenu;
			}

			static int n_GetEnableAirplaneModeMenu (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.EnableAirplaneModeMenu;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetEnableAirplaneModeMenu_IHandler ()
			{
				if (cb_setEnableAirplaneModeMenu_I == null)
					cb_setEnableAirplaneModeMenu_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetEnableAirplaneModeMenu_I);
				return cb_setEnableAirplaneModeMenu_I;
			}

			/// <summary>
			/// p0 is an int, not a bool, so Java may pass any int value, and it is forwarded
			/// unchanged.
			/// </summary>
			static void n_SetEnableAirplaneModeMenu_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.EnableAirplaneModeMenu = p0;
			}
#pragma warning restore 0169

			public virtual unsafe int EnableAirplaneModeMenu {
				[Register ("getEnableAirplaneModeMenu", "()I", "GetGetEnableAirplaneModeMenuHandler")]
				get {
					if (id_getEnableAirplaneModeMenu == IntPtr.Zero)
						id_getEnableAirplaneModeMenu = JNIEnv.GetMethodID (class_ref, "getEnableAirplaneModeMenu", "()I");
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getEnableAirplaneModeMenu);
					else
						return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnableAirplaneModeMenu", "()I"));
				}
				[Register ("setEnableAirplaneModeMenu", "(I)V", "GetSetEnableAirplaneModeMenu_IHandler")]
				set {
					if (id_setEnableAirplaneModeMenu_I == IntPtr.Zero)
						id_setEnableAirplaneModeMenu_I = JNIEnv.GetMethodID (class_ref, "setEnableAirplaneModeMenu", "(I)V");
					// The argument buffer is local to this call, so separate calls never share it.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setEnableAirplaneModeMenu_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnableAirplaneModeMenu", "(I)V"), __args);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for getEnableFOTAClientMenu. It uses the int-returning shape because the
			/// Java method returns an int.
			/// </summary>
			static Delegate GetGetEnableFOTAClientMenuHandler ()
			{
				if (cb_getEnableFOTAClientMenu == null)
					cb_getEnableFOTAClientMenu = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEnableFOTAClientMenu);
				return cb_getEnableFOTAClientMenu;
			}

			static int n_GetEnableFOTAClientMenu (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.EnableFOTAClientMenu;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetEnableFOTAClientMenu_IHandler ()
			{
				if (cb_setEnableFOTAClientMenu_I == null)
					cb_setEnableFOTAClientMenu_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetEnableFOTAClientMenu_I);
				return cb_setEnableFOTAClientMenu_I;
			}

			/// <summary>
			/// Stores the int from Java through the virtual setter of the managed peer.
			/// </summary>
			static void n_SetEnableFOTAClientMenu_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.EnableFOTAClientMenu = p0;
			}
#pragma warning restore 0169

			public virtual unsafe int EnableFOTAClientMenu {
				[Register ("getEnableFOTAClientMenu", "()I", "GetGetEnableFOTAClientMenuHandler")]
				get {
					if (id_getEnableFOTAClientMenu == IntPtr.Zero)
						id_getEnableFOTAClientMenu = JNIEnv.GetMethodID (class_ref, "getEnableFOTAClientMenu", "()I");
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getEnableFOTAClientMenu);
					else
						return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnableFOTAClientMenu", "()I"));
				}
				[Register ("setEnableFOTAClientMenu", "(I)V", "GetSetEnableFOTAClientMenu_IHandler")]
				set {
					// The setter's method ID is cached separately from the getter's.
					if (id_setEnableFOTAClientMenu_I == IntPtr.Zero)
						id_setEnableFOTAClientMenu_I = JNIEnv.GetMethodID (class_ref, "setEnableFOTAClientMenu", "(I)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setEnableFOTAClientMenu_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnableFOTAClientMenu", "(I)V"), __args);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// The Java getter uses the is prefix, isEnabledOtherSoundsAll, and the handler and
			/// callback names follow that Java name, while the managed property drops the prefix.
			/// </summary>
			static Delegate GetIsEnabledOtherSoundsAllHandler ()
			{
				if (cb_isEnabledOtherSoundsAll == null)
					cb_isEnabledOtherSoundsAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledOtherSoundsAll);
				return cb_isEnabledOtherSoundsAll;
			}

			static bool n_IsEnabledOtherSoundsAll (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Reads the possibly overridden EnabledOtherSoundsAll and returns it as a JNI
				// boolean.
				return __this.EnabledOtherSoundsAll;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetEnabledOtherSoundsAll_ZHandler ()
			{
				if (cb_setEnabledOtherSoundsAll_Z == null)
					cb_setEnabledOtherSoundsAll_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabledOtherSoundsAll_Z);
				return cb_setEnabledOtherSoundsAll_Z;
			}

			/// <summary>
			/// Java passes the new flag as p0, and it reaches the managed setter unchanged.
			/// </summary>
			static void n_SetEnabledOtherSoundsAll_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.EnabledOtherSoundsAll = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-write bool property: the getter is isEnabledOtherSoundsAll with signature ()Z,
			/// and the setter is setEnabledOtherSoundsAll with signature (Z)V.
			/// </summary>
			public virtual unsafe bool EnabledOtherSoundsAll {
				[Register ("isEnabledOtherSoundsAll", "()Z", "GetIsEnabledOtherSoundsAllHandler")]
				get {
					if (id_isEnabledOtherSoundsAll == IntPtr.Zero)
						id_isEnabledOtherSoundsAll = JNIEnv.GetMethodID (class_ref, "isEnabledOtherSoundsAll", "()Z");
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isEnabledOtherSoundsAll);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEnabledOtherSoundsAll", "()Z"));
				}
				[Register ("setEnabledOtherSoundsAll", "(Z)V", "GetSetEnabledOtherSoundsAll_ZHandler")]
				set {
					if (id_setEnabledOtherSoundsAll_Z == IntPtr.Zero)
						id_setEnabledOtherSoundsAll_Z = JNIEnv.GetMethodID (class_ref, "setEnabledOtherSoundsAll", "(Z)V");
					// The argument buffer holds exactly one boolean, which matches the one
					// parameter in (Z)V.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setEnabledOtherSoundsAll_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabledOtherSoundsAll", "(Z)V"), __args);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for isEnabledScreenCapture, which creates its delegate on the first request
			/// only.
			/// </summary>
			static Delegate GetIsEnabledScreenCaptureHandler ()
			{
				if (cb_isEnabledScreenCapture == null)
					cb_isEnabledScreenCapture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledScreenCapture);
				return cb_isEnabledScreenCapture;
			}

			static bool n_IsEnabledScreenCapture (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.EnabledScreenCapture;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetEnabledScreenCapture_ZHandler ()
			{
				if (cb_setEnabledScreenCapture_Z == null)
					cb_setEnabledScreenCapture_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabledScreenCapture_Z);
				return cb_setEnabledScreenCapture_Z;
			}

			/// <summary>
			/// Assigns p0 through the virtual EnabledScreenCapture setter, so a managed subclass
			/// sees the value Java passed.
			/// </summary>
			static void n_SetEnabledScreenCapture_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.EnabledScreenCapture = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-write bool property backed by isEnabledScreenCapture and
			/// setEnabledScreenCapture.
			/// </summary>
			public virtual unsafe bool EnabledScreenCapture {
				[Register ("isEnabledScreenCapture", "()Z", "GetIsEnabledScreenCaptureHandler")]
				get {
					if (id_isEnabledScreenCapture == IntPtr.Zero)
						id_isEnabledScreenCapture = JNIEnv.GetMethodID (class_ref, "isEnabledScreenCapture", "()Z");
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isEnabledScreenCapture);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEnabledScreenCapture", "()Z"));
				}
				// The setter's Register entry names its own handler,
				// GetSetEnabledScreenCapture_ZHandler. The getter's entry names a different
				// handler.
				[Register ("setEnabledScreenCapture", "(Z)V", "GetSetEnabledScreenCapture_ZHandler")]
				set {
					if (id_setEnabledScreenCapture_Z == IntPtr.Zero)
						id_setEnabledScreenCapture_Z = JNIEnv.GetMethodID (class_ref, "setEnabledScreenCapture", "(Z)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setEnabledScreenCapture_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabledScreenCapture", "(Z)V"), __args);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for isEnabledStayAwake, cached in cb_isEnabledStayAwake after the first
			/// call.
			/// </summary>
			static Delegate GetIsEnabledStayAwakeHandler ()
			{
				if (cb_isEnabledStayAwake == null)
					cb_isEnabledStayAwake = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledStayAwake);
				return cb_isEnabledStayAwake;
			}

			static bool n_IsEnabledStayAwake (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Reads EnabledStayAwake on the managed peer found from the Java reference and
				// returns it as a JNI boolean.
				return __this.EnabledStayAwake;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Handler for setEnabledStayAwake. Its delegate takes one boolean and returns nothing.
			/// </summary>
			static Delegate GetSetEnabledStayAwake_ZHandler ()
			{
				if (cb_setEnabledStayAwake_Z == null)
					cb_setEnabledStayAwake_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabledStayAwake_Z);
				return cb_setEnabledStayAwake_Z;
			}

			/// <summary>
			/// Java calls this with the new flag in p0. The managed peer is resolved without taking
			/// ownership of native__this, and the value is assigned through its virtual property.
			/// </summary>
			static void n_SetEnabledStayAwake_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.EnabledStayAwake = p0;
			}
#pragma warning restore 0169

		}
	}
}
