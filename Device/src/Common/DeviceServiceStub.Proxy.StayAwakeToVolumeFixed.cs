/*
 * Exposes the Java proxy class named in the Register attributes to managed code as properties, and
 * lets Java call back into managed overrides of them. Each property accessor looks up a JNI method
 * ID once, caches it, and calls the Java method on this object's Handle. The call is virtual when
 * the runtime type is exactly ThresholdType, and non-virtual through ThresholdClass otherwise.
 * Each n_ method runs the other way: Java reaches it through a delegate that its Get...Handler
 * method creates once and keeps in a static cb_ field, and it reads or writes the same property on
 * the managed peer. Booleans and ints pass through unchanged, while strings are converted with
 * NewString and GetString.
 */
using System;
using Android.Runtime;

namespace Device.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub']"
	public abstract partial class DeviceServiceStub : global::Android.OS.Binder, global::Device.Common.IDeviceService {

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']"
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IDeviceService {
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='isEnabledStayAwake' and count(parameter)=0]"
			public virtual unsafe bool EnabledStayAwake {
				// The Register attribute ties this getter to the Java method isEnabledStayAwake
				// with JNI signature ()Z, meaning no arguments and a boolean result. It also names
				// the handler method the runtime asks for a callback delegate when a Java subclass
				// overrides the method.
				[Register ("isEnabledStayAwake", "()Z", "GetIsEnabledStayAwakeHandler")]
				get {
					const string __id = "isEnabledStayAwake.()Z";

					// The method ID is resolved against class_ref only while the cached field is
					// still IntPtr.Zero, and is reused afterwards. JNI method IDs stay valid while
					// the class is loaded, so two threads racing here would both store the same
					// value.
					if (id_isEnabledStayAwake == IntPtr.Zero)
						id_isEnabledStayAwake = JNIEnv.GetMethodID (class_ref, "isEnabledStayAwake", "()Z");
					
					bool __rm;
					// Example: a plain Proxy instance has GetType() equal to ThresholdType, so no
					// managed override can exist and an ordinary virtual call lets Java pick the
					// target. For a managed subclass of Proxy, a virtual call could reach the Java
					// override that forwards back into the managed override, and a base call from
					// there would loop. Calling non-virtually through ThresholdClass runs that
					// class's own implementation instead. This branch looks up the ID on every
					// call rather than caching it.
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isEnabledStayAwake);
					else
						__rm = JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEnabledStayAwake", "()Z"));
					return __rm;
				}
				// The setter maps to setEnabledStayAwake with signature (Z)V, which takes one
				// boolean argument and returns nothing.
				[Register ("setEnabledStayAwake", "(Z)V", "GetSetEnabledStayAwake_ZHandler")]
				set {
					const string __id = "setEnabledStayAwake.(Z)V";
					
					if (id_setEnabledStayAwake_Z == IntPtr.Zero)
						id_setEnabledStayAwake_Z = JNIEnv.GetMethodID (class_ref, "setEnabledStayAwake", "(Z)V");

					// The single JNI argument is placed in a stack-allocated JValue array, which
					// is why the property is declared unsafe. The array lives only for this call,
					// so there is nothing to free afterwards.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// This uses the same dispatch rule as the getter, and both branches pass the
					// same one-element argument block.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setEnabledStayAwake_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabledStayAwake", "(Z)V"), __args);
				}
			}

			/// <summary>
			/// Java reaches this entry point when the Java side of a managed subclass calls
			/// getExpansion3p3vPower. GetObject with DoNotTransfer finds or wraps the managed peer
			/// for native__this without taking ownership of that reference. The property is then
			/// read through normal virtual dispatch, so a managed override runs. NewString turns
			/// the managed result into a Java string reference, which becomes the return value.
			/// </summary>
			static IntPtr n_GetExpansion3p3vPower (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Expansion3p3vPower);
			}
			/// <summary>
			/// The delegate for n_GetExpansion3p3vPower is built on the first request and stored in
			/// a static field. That reference keeps the delegate alive for as long as native code
			/// may call through it, and later requests return the same instance. The
			/// _JniMarshal_PP_L cast selects a shape of two pointer arguments returning an object
			/// reference.
			/// </summary>
			static Delegate GetGetExpansion3p3vPowerHandler ()
			{
				if (cb_getExpansion3p3vPower == null)
					cb_getExpansion3p3vPower = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExpansion3p3vPower);
				return cb_getExpansion3p3vPower;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getExpansion3p3vPower' and count(parameter)=0]"
			public virtual string Expansion3p3vPower {
				// The ()Ljava/lang/String; signature means no arguments and a java.lang.String
				// result.
				[Register ("getExpansion3p3vPower", "()Ljava/lang/String;", "GetGetExpansion3p3vPowerHandler")]
				get {
					const string __id = "getExpansion3p3vPower.()Ljava/lang/String;";

					if (id_getExpansion3p3vPower == IntPtr.Zero)
						id_getExpansion3p3vPower = JNIEnv.GetMethodID (class_ref, "getExpansion3p3vPower", "()Ljava/lang/String;");
					
					string __rm;
					// A String result arrives as a JNI local reference. GetString with
					// TransferLocalRef copies it into a managed string and takes over that local
					// reference, so it is released here instead of piling up in the current JNI
					// frame.
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getExpansion3p3vPower), JniHandleOwnership.TransferLocalRef);
					else
						__rm = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExpansion3p3vPower", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					return __rm;
				}
			}

			/// <summary>
			/// This follows the same callback path as n_GetExpansion3p3vPower, but reads
			/// Expansion5vPower. A managed override of that property is what Java ends up running.
			/// </summary>
			static IntPtr n_GetExpansion5vPower (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Expansion5vPower);
			}
			/// <summary>
			/// The delegate is created lazily and cached in cb_getExpansion5vPower, so repeated
			/// registration requests share one instance.
			/// </summary>
			static Delegate GetGetExpansion5vPowerHandler ()
			{
				if (cb_getExpansion5vPower == null)
					cb_getExpansion5vPower = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExpansion5vPower);
				return cb_getExpansion5vPower;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getExpansion5vPower' and count(parameter)=0]"
			public virtual string Expansion5vPower {
				[Register ("getExpansion5vPower", "()Ljava/lang/String;", "GetGetExpansion5vPowerHandler")]
				get {
					const string __id = "getExpansion5vPower.()Ljava/lang/String;";

					// The ID is cached in id_getExpansion5vPower, separate from the other
					// properties' IDs, so each Java method is looked up at most once on the
					// virtual path.
					if (id_getExpansion5vPower == IntPtr.Zero)
						id_getExpansion5vPower = JNIEnv.GetMethodID (class_ref, "getExpansion5vPower", "()Ljava/lang/String;");
					
					string __rm;
					// On the exact-type path the cached ID is used. On the subclass path a fresh
					// ID from ThresholdClass is used, and the non-virtual call keeps a managed
					// override from being re-entered.
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getExpansion5vPower), JniHandleOwnership.TransferLocalRef);
					else
						__rm = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExpansion5vPower", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					return __rm;
				}
			}

			/// <summary>
			/// This callback reads ExpansionGpio on the managed peer and returns it to Java as a
			/// new string reference.
			/// </summary>
			static IntPtr n_GetExpansionGpio (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ExpansionGpio);
			}
			/// <summary>
			/// The handler returns the cached delegate for n_GetExpansionGpio and builds it only
			/// while the static field is null.
			/// </summary>
			static Delegate GetGetExpansionGpioHandler ()
			{
				if (cb_getExpansionGpio == null)
					cb_getExpansionGpio = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExpansionGpio);
				return cb_getExpansionGpio;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getExpansionGpio' and count(parameter)=0]"
			public virtual string ExpansionGpio {
				[Register ("getExpansionGpio", "()Ljava/lang/String;", "GetGetExpansionGpioHandler")]
				get {
					const string __id = "getExpansionGpio.()Ljava/lang/String;";

					if (id_getExpansionGpio == IntPtr.Zero)
						id_getExpansionGpio = JNIEnv.GetMethodID (class_ref, "getExpansionGpio", "()Ljava/lang/String;");
					
					string __rm;
					// The string conversion and local-reference release happen identically in both
					// branches, so callers get a managed string either way.
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getExpansionGpio), JniHandleOwnership.TransferLocalRef);
					else
						__rm = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExpansionGpio", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					return __rm;
				}
			}

			/// <summary>
			/// This boolean callback returns the managed value directly. The _JniMarshal_PP_Z
			/// delegate shape, two pointers in and a boolean out, covers the conversion to
			/// jboolean.
			/// </summary>
			static bool n_GetExtensionBrightness (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ExtensionBrightness;
			}
			/// <summary>
			/// The delegate is created once for n_GetExtensionBrightness and held statically so it
			/// outlives any native pointer to it.
			/// </summary>
			static Delegate GetGetExtensionBrightnessHandler ()
			{
				if (cb_getExtensionBrightness == null)
					cb_getExtensionBrightness = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetExtensionBrightness);
				return cb_getExtensionBrightness;
			}

			/// <summary>
			/// Java calls this with the new value as p0, and it is assigned to the managed
			/// property. Worked case: if a managed subclass does not override the setter, the base
			/// setter runs, sees a type other than ThresholdType, and calls Java non-virtually.
			/// That call lands in the proxy's own implementation rather than bouncing back here.
			/// </summary>
			static void n_SetExtensionBrightness_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ExtensionBrightness = p0;
			}
			/// <summary>
			/// The _JniMarshal_PP Z_V shape takes two pointers plus a boolean and returns nothing,
			/// matching the (Z)V signature of setExtensionBrightness.
			/// </summary>
			static Delegate GetSetExtensionBrightness_ZHandler ()
			{
				if (cb_setExtensionBrightness_Z == null)
					cb_setExtensionBrightness_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetExtensionBrightness_Z);
				return cb_setExtensionBrightness_Z;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getExtensionBrightness' and count(parameter)=0]"
			public virtual unsafe bool ExtensionBrightness {
				[Register ("getExtensionBrightness", "()Z", "GetGetExtensionBrightnessHandler")]
				get {
					const string __id = "getExtensionBrightness.()Z";

					if (id_getExtensionBrightness == IntPtr.Zero)
						id_getExtensionBrightness = JNIEnv.GetMethodID (class_ref, "getExtensionBrightness", "()Z");
					
					bool __rm;
					// Reading ExtensionBrightness follows the same two-way dispatch, and
					// CallBooleanMethod already yields a managed bool.
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_getExtensionBrightness);
					else
						__rm = JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExtensionBrightness", "()Z"));
					return __rm;
				}
				[Register ("setExtensionBrightness", "(Z)V", "GetSetExtensionBrightness_ZHandler")]
				set {
					const string __id = "setExtensionBrightness.(Z)V";
					
					if (id_setExtensionBrightness_Z == IntPtr.Zero)
						id_setExtensionBrightness_Z = JNIEnv.GetMethodID (class_ref, "setExtensionBrightness", "(Z)V");

					// The boolean to send is wrapped in a one-element JValue buffer on the stack,
					// as in the other setters.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// The virtual call is used only for an exact Proxy instance. Subclasses go
					// non-virtual so that a setter override calling base cannot recurse through
					// Java.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setExtensionBrightness_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExtensionBrightness", "(Z)V"), __args);
				}
			}

			/// <summary>
			/// This callback reads GpsPower on the managed peer and hands it back as a new Java
			/// string.
			/// </summary>
			static IntPtr n_GetGpsPower (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GpsPower);
			}
			/// <summary>
			/// The delegate for n_GetGpsPower is built on first request and reused afterwards.
			/// </summary>
			static Delegate GetGetGpsPowerHandler ()
			{
				if (cb_getGpsPower == null)
					cb_getGpsPower = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGpsPower);
				return cb_getGpsPower;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getGpsPower' and count(parameter)=0]"
			public virtual string GpsPower {
				[Register ("getGpsPower", "()Ljava/lang/String;", "GetGetGpsPowerHandler")]
				get {
					const string __id = "getGpsPower.()Ljava/lang/String;";

					if (id_getGpsPower == IntPtr.Zero)
						id_getGpsPower = JNIEnv.GetMethodID (class_ref, "getGpsPower", "()Ljava/lang/String;");
					
					string __rm;
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getGpsPower), JniHandleOwnership.TransferLocalRef);
					else
						__rm = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGpsPower", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					return __rm;
				}
			}

			/// <summary>
			/// This int callback returns the managed value as a jint unchanged, using the
			/// _JniMarshal_PP_I shape.
			/// </summary>
			static int n_GetGpsStatus (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GpsStatus;
			}
			/// <summary>
			/// The delegate for n_GetGpsStatus is stored in cb_getGpsStatus on first use.
			/// </summary>
			static Delegate GetGetGpsStatusHandler ()
			{
				if (cb_getGpsStatus == null)
					cb_getGpsStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetGpsStatus);
				return cb_getGpsStatus;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getGpsStatus' and count(parameter)=0]"
			public virtual int GpsStatus {
				[Register ("getGpsStatus", "()I", "GetGetGpsStatusHandler")]
				get {
					const string __id = "getGpsStatus.()I";

					if (id_getGpsStatus == IntPtr.Zero)
						id_getGpsStatus = JNIEnv.GetMethodID (class_ref, "getGpsStatus", "()I");
					
					int __rm;
					// CallIntMethod and CallNonvirtualIntMethod both return the Java int directly,
					// so no conversion or reference cleanup is needed.
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getGpsStatus);
					else
						__rm = JNIEnv.CallNonvirtualIntMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGpsStatus", "()I"));
					return __rm;
				}
			}

			/// <summary>
			/// This is the same int callback pattern as n_GetGpsStatus, applied to GpsType.
			/// </summary>
			static int n_GetGpsType (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GpsType;
			}
			/// <summary>
			/// Because the cached delegate is returned on each later call, native code keeps a
			/// pointer to one stable delegate.
			/// </summary>
			static Delegate GetGetGpsTypeHandler ()
			{
				if (cb_getGpsType == null)
					cb_getGpsType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetGpsType);
				return cb_getGpsType;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getGpsType' and count(parameter)=0]"
			public virtual int GpsType {
				[Register ("getGpsType", "()I", "GetGetGpsTypeHandler")]
				get {
					const string __id = "getGpsType.()I";

					if (id_getGpsType == IntPtr.Zero)
						id_getGpsType = JNIEnv.GetMethodID (class_ref, "getGpsType", "()I");
					
					int __rm;
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getGpsType);
					else
						__rm = JNIEnv.CallNonvirtualIntMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGpsType", "()I"));
					return __rm;
				}
			}

			/// <summary>
			/// This static field holds the delegate for the getHardwareRevision callback. It is
			/// null until GetGetHardwareRevisionHandler first runs, and is then kept for the life
			/// of the process.
			/// </summary>
			static Delegate cb_getHardwareRevision;
			/// <summary>
			/// The string callback resolves the peer without taking ownership of native__this,
			/// reads HardwareRevision, and returns a newly created Java string.
			/// </summary>
			static IntPtr n_GetHardwareRevision (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HardwareRevision);
			}
			static Delegate GetGetHardwareRevisionHandler ()
			{
				if (cb_getHardwareRevision == null)
					cb_getHardwareRevision = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHardwareRevision);
				return cb_getHardwareRevision;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getHardwareRevision' and count(parameter)=0]"
			public virtual string HardwareRevision {
				[Register ("getHardwareRevision", "()Ljava/lang/String;", "GetGetHardwareRevisionHandler")]
				get {
					const string __id = "getHardwareRevision.()Ljava/lang/String;";

					if (id_getHardwareRevision == IntPtr.Zero)
						id_getHardwareRevision = JNIEnv.GetMethodID (class_ref, "getHardwareRevision", "()Ljava/lang/String;");
					
					string __rm;
					// The choice between the cached virtual ID and a fresh ThresholdClass ID
					// follows the same type check used by every accessor here.
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getHardwareRevision), JniHandleOwnership.TransferLocalRef);
					else
						__rm = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHardwareRevision", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					return __rm;
				}
			}

			/// <summary>
			/// This callback reads Hostname on the managed peer and returns it to Java as a string
			/// reference.
			/// </summary>
			static IntPtr n_GetHostname (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Hostname);
			}
			/// <summary>
			/// The delegate for n_GetHostname is created lazily and reused.
			/// </summary>
			static Delegate GetGetHostnameHandler ()
			{
				if (cb_getHostname == null)
					cb_getHostname = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHostname);
				return cb_getHostname;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getHostname' and count(parameter)=0]"
			public virtual string Hostname {
				[Register ("getHostname", "()Ljava/lang/String;", "GetGetHostnameHandler")]
				get {
					const string __id = "getHostname.()Ljava/lang/String;";

					if (id_getHostname == IntPtr.Zero)
						id_getHostname = JNIEnv.GetMethodID (class_ref, "getHostname", "()Ljava/lang/String;");
					
					string __rm;
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getHostname), JniHandleOwnership.TransferLocalRef);
					else
						__rm = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHostname", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					return __rm;
				}
			}

			/// <summary>
			/// This callback reads InterfaceDescriptor on the managed peer and converts it with
			/// NewString for the return value.
			/// </summary>
			static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).InterfaceDescriptor);
			}
			/// <summary>
			/// The delegate for n_GetInterfaceDescriptor is built once and cached in its own static
			/// field.
			/// </summary>
			static Delegate GetGetInterfaceDescriptorHandler ()
			{
				if (cb_getInterfaceDescriptor == null)
					cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInterfaceDescriptor);
				return cb_getInterfaceDescriptor;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getInterfaceDescriptor' and count(parameter)=0]"
			public virtual string InterfaceDescriptor {
				[Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get {
					const string __id = "getInterfaceDescriptor.()Ljava/lang/String;";

					if (id_getInterfaceDescriptor == IntPtr.Zero)
						id_getInterfaceDescriptor = JNIEnv.GetMethodID (class_ref, "getInterfaceDescriptor", "()Ljava/lang/String;");
					
					string __rm;
					// The String result is copied and its local reference released through
					// GetString with TransferLocalRef.
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getInterfaceDescriptor), JniHandleOwnership.TransferLocalRef);
					else
						__rm = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInterfaceDescriptor", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					return __rm;
				}
			}

			/// <summary>
			/// This boolean callback returns InternetAccessCheck from the managed peer to Java.
			/// </summary>
			static bool n_GetInternetAccessCheck (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).InternetAccessCheck;
			}
			static Delegate GetGetInternetAccessCheckHandler ()
			{
				if (cb_getInternetAccessCheck == null)
					cb_getInternetAccessCheck = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetInternetAccessCheck);
				return cb_getInternetAccessCheck;
			}

			/// <summary>
			/// This setter callback writes the boolean from Java into InternetAccessCheck on the
			/// managed peer, so an override of the setter sees the call.
			/// </summary>
			static void n_SetInternetAccessCheck_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).InternetAccessCheck = p0;
			}
			/// <summary>
			/// The two-pointers-plus-boolean delegate for n_SetInternetAccessCheck_Z is created
			/// once and then reused.
			/// </summary>
			static Delegate GetSetInternetAccessCheck_ZHandler ()
			{
				if (cb_setInternetAccessCheck_Z == null)
					cb_setInternetAccessCheck_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetInternetAccessCheck_Z);
				return cb_setInternetAccessCheck_Z;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getInternetAccessCheck' and count(parameter)=0]"
			public virtual unsafe bool InternetAccessCheck {
				[Register ("getInternetAccessCheck", "()Z", "GetGetInternetAccessCheckHandler")]
				get {
					const string __id = "getInternetAccessCheck.()Z";

					if (id_getInternetAccessCheck == IntPtr.Zero)
						id_getInternetAccessCheck = JNIEnv.GetMethodID (class_ref, "getInternetAccessCheck", "()Z");
					
					bool __rm;
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_getInternetAccessCheck);
					else
						__rm = JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInternetAccessCheck", "()Z"));
					return __rm;
				}
				[Register ("setInternetAccessCheck", "(Z)V", "GetSetInternetAccessCheck_ZHandler")]
				set {
					const string __id = "setInternetAccessCheck.(Z)V";
					
					// The setter's ID has its own cache field, id_setInternetAccessCheck_Z,
					// separate from the getter's.
					if (id_setInternetAccessCheck_Z == IntPtr.Zero)
						id_setInternetAccessCheck_Z = JNIEnv.GetMethodID (class_ref, "setInternetAccessCheck", "(Z)V");

					// The value to send is passed in a stack-allocated one-element argument array
					// that is discarded when the setter returns.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setInternetAccessCheck_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInternetAccessCheck", "(Z)V"), __args);
				}
			}

			/// <summary>
			/// This static field keeps the isNonMarketAppsAllowed callback delegate alive once
			/// GetIsNonMarketAppsAllowedHandler has created it.
			/// </summary>
			static Delegate cb_isNonMarketAppsAllowed;
			/// <summary>
			/// The boolean callback reads IsNonMarketAppsAllowed on the managed peer found for
			/// native__this.
			/// </summary>
			static bool n_IsNonMarketAppsAllowed (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsNonMarketAppsAllowed;
			}
			static Delegate GetIsNonMarketAppsAllowedHandler ()
			{
				if (cb_isNonMarketAppsAllowed == null)
					cb_isNonMarketAppsAllowed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNonMarketAppsAllowed);
				return cb_isNonMarketAppsAllowed;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='isNonMarketAppsAllowed' and count(parameter)=0]"
			public virtual bool IsNonMarketAppsAllowed {
				// The Java name here is isNonMarketAppsAllowed with signature ()Z, and the handler
				// attribute points to GetIsNonMarketAppsAllowedHandler.
				[Register ("isNonMarketAppsAllowed", "()Z", "GetIsNonMarketAppsAllowedHandler")]
				get {
					const string __id = "isNonMarketAppsAllowed.()Z";

					if (id_isNonMarketAppsAllowed == IntPtr.Zero)
						id_isNonMarketAppsAllowed = JNIEnv.GetMethodID (class_ref, "isNonMarketAppsAllowed", "()Z");
					
					bool __rm;
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isNonMarketAppsAllowed);
					else
						__rm = JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNonMarketAppsAllowed", "()Z"));
					return __rm;
				}
			}

			/// <summary>
			/// This static field keeps the isRestricted callback delegate; it is null until first
			/// requested.
			/// </summary>
			static Delegate cb_isRestricted;
			/// <summary>
			/// The boolean callback returns IsRestricted from the managed peer.
			/// </summary>
			static bool n_IsRestricted (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsRestricted;
			}
			static Delegate GetIsRestrictedHandler ()
			{
				if (cb_isRestricted == null)
					cb_isRestricted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRestricted);
				return cb_isRestricted;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='isRestricted' and count(parameter)=0]"
			public virtual bool IsRestricted {
				[Register ("isRestricted", "()Z", "GetIsRestrictedHandler")]
				get {
					const string __id = "isRestricted.()Z";

					if (id_isRestricted == IntPtr.Zero)
						id_isRestricted = JNIEnv.GetMethodID (class_ref, "isRestricted", "()Z");
					
					bool __rm;
					// The exact-type check decides between the cached virtual ID and a non-virtual
					// call through ThresholdClass.
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isRestricted);
					else
						__rm = JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRestricted", "()Z"));
					return __rm;
				}
			}

			/// <summary>
			/// This boolean callback returns IsRestrictedMtp from the managed peer.
			/// </summary>
			static bool n_IsRestrictedMtp (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsRestrictedMtp;
			}
			/// <summary>
			/// The delegate for n_IsRestrictedMtp is created on the first request and reused
			/// afterwards.
			/// </summary>
			static Delegate GetIsRestrictedMtpHandler ()
			{
				if (cb_isRestrictedMtp == null)
					cb_isRestrictedMtp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRestrictedMtp);
				return cb_isRestrictedMtp;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='isRestrictedMtp' and count(parameter)=0]"
			public virtual bool IsRestrictedMtp {
				[Register ("isRestrictedMtp", "()Z", "GetIsRestrictedMtpHandler")]
				get {
					const string __id = "isRestrictedMtp.()Z";

					if (id_isRestrictedMtp == IntPtr.Zero)
						id_isRestrictedMtp = JNIEnv.GetMethodID (class_ref, "isRestrictedMtp", "()Z");
					
					bool __rm;
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isRestrictedMtp);
					else
						__rm = JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRestrictedMtp", "()Z"));
					return __rm;
				}
			}

			/// <summary>
			/// This boolean callback returns IsRotationLockToggleVisible from the managed peer.
			/// </summary>
			static bool n_IsRotationLockToggleVisible (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsRotationLockToggleVisible;
			}
			/// <summary>
			/// The delegate is stored in cb_isRotationLockToggleVisible so that later requests get
			/// the same instance.
			/// </summary>
			static Delegate GetIsRotationLockToggleVisibleHandler ()
			{
				if (cb_isRotationLockToggleVisible == null)
					cb_isRotationLockToggleVisible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRotationLockToggleVisible);
				return cb_isRotationLockToggleVisible;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='isRotationLockToggleVisible' and count(parameter)=0]"
			public virtual bool IsRotationLockToggleVisible {
				[Register ("isRotationLockToggleVisible", "()Z", "GetIsRotationLockToggleVisibleHandler")]
				get {
					const string __id = "isRotationLockToggleVisible.()Z";

					if (id_isRotationLockToggleVisible == IntPtr.Zero)
						id_isRotationLockToggleVisible = JNIEnv.GetMethodID (class_ref, "isRotationLockToggleVisible", "()Z");
					
					bool __rm;
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isRotationLockToggleVisible);
					else
						__rm = JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRotationLockToggleVisible", "()Z"));
					return __rm;
				}
			}

			/// <summary>
			/// This boolean callback returns IsRotationLocked from the managed peer.
			/// </summary>
			static bool n_IsRotationLocked (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsRotationLocked;
			}
			/// <summary>
			/// The delegate for n_IsRotationLocked is created once and stays referenced statically.
			/// </summary>
			static Delegate GetIsRotationLockedHandler ()
			{
				if (cb_isRotationLocked == null)
					cb_isRotationLocked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRotationLocked);
				return cb_isRotationLocked;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='isRotationLocked' and count(parameter)=0]"
			public virtual bool IsRotationLocked {
				[Register ("isRotationLocked", "()Z", "GetIsRotationLockedHandler")]
				get {
					const string __id = "isRotationLocked.()Z";

					if (id_isRotationLocked == IntPtr.Zero)
						id_isRotationLocked = JNIEnv.GetMethodID (class_ref, "isRotationLocked", "()Z");
					
					bool __rm;
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isRotationLocked);
					else
						__rm = JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRotationLocked", "()Z"));
					return __rm;
				}
			}

			/// <summary>
			/// This static field holds the isVolumeFixed callback delegate once
			/// GetIsVolumeFixedHandler has built it.
			/// </summary>
			static Delegate cb_isVolumeFixed;
			/// <summary>
			/// The boolean callback reads IsVolumeFixed on the managed peer without taking
			/// ownership of native__this.
			/// </summary>
			static bool n_IsVolumeFixed (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsVolumeFixed;
			}
			static Delegate GetIsVolumeFixedHandler ()
			{
				if (cb_isVolumeFixed == null)
					cb_isVolumeFixed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVolumeFixed);
				return cb_isVolumeFixed;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='isVolumeFixed' and count(parameter)=0]"
			public virtual bool IsVolumeFixed {
				[Register ("isVolumeFixed", "()Z", "GetIsVolumeFixedHandler")]
				get {
					const string __id = "isVolumeFixed.()Z";

					if (id_isVolumeFixed == IntPtr.Zero)
						id_isVolumeFixed = JNIEnv.GetMethodID (class_ref, "isVolumeFixed", "()Z");
					
					bool __rm;
					// As with every getter here, an exact Proxy instance uses the cached ID
					// virtually, while a subclass calls through ThresholdClass non-virtually to
					// avoid re-entering a managed override.
					if (((object) this).GetType () == ThresholdType)
						__rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isVolumeFixed);
					else
						__rm = JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVolumeFixed", "()Z"));
					return __rm;
				}
			}
		}
	}
}
