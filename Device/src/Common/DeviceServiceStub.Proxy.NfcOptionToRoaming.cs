/*
 * Exposes a Java device-service proxy's getters and setters as .NET properties on the nested Proxy
 * class, in both call directions. Managed code reads or writes a property. The accessor resolves a
 * JNI method ID once, caches it in a static field, and then calls Java either virtually or
 * nonvirtually depending on the object's runtime type. Java code reaching a managed subclass comes
 * in through static n_ callbacks instead. Each callback is wrapped in a delegate that a
 * Get...Handler method builds lazily and caches, and that handler is named as the third argument
 * of the matching Register attribute. Every callback maps the raw Java this handle back to its
 * managed Proxy and forwards to the same property, so one override serves both directions.
 */
using System;
using Android.Runtime;

namespace Device.Common {

	// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub']"
	public abstract partial class DeviceServiceStub : global::Android.OS.Binder, global::Device.Common.IDeviceService {
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IDeviceService {
			/// <summary>
			/// Static cache for a callback delegate, shared by every Proxy instance; it stays null
			/// until something assigns it.
			/// </summary>
			static Delegate? cb_isNfcEnabledOption;

			/// <summary>
			/// Callback for Java calls to isNfcEnabledOption. GetObject finds the managed Proxy for
			/// the raw this handle. DoNotTransfer leaves ownership of that reference with the JNI
			/// caller, so nothing is deleted here. The answer comes from the NfcEnabledOption
			/// property, so a subclass override is what Java sees.
			/// </summary>
			static bool n_IsNfcEnabledOption (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.NfcEnabledOption;
			}

			/// <summary>
			/// Named as the connector in the setter's Register attribute. It builds the delegate on
			/// first request and caches it in the static field, and later requests return that same
			/// instance. The _JniMarshal_PPZ_V type matches the shape of n_SetNfcEnabledOption_Z:
			/// an env pointer, a this pointer and one bool in, and nothing out.
			/// </summary>
			static Delegate GetSetNfcEnabledOption_ZHandler ()
			{
				if (cb_setNfcEnabledOption_Z == null)
					cb_setNfcEnabledOption_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetNfcEnabledOption_Z));
				return cb_setNfcEnabledOption_Z;
			}

			/// <summary>
			/// Java-to-managed path for setNfcEnabledOption. The JNI boolean arrives as p0 and is
			/// assigned through the property, so an overriding setter receives it.
			/// </summary>
			static void n_SetNfcEnabledOption_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.NfcEnabledOption = p0;
			}

			/// <summary>
			/// Binds the Java isNfcEnabledOption and setNfcEnabledOption pair. The Register
			/// attributes carry the exact Java name and descriptor that each accessor uses, and
			/// they must agree with the strings passed to GetMethodID below.
			/// </summary>
			public virtual unsafe bool NfcEnabledOption {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='isNfcEnabledOption' and count(parameter)=0]"
				[Register ("isNfcEnabledOption", "()Z", "GetIsNfcEnabledOptionHandler")]
				get {
					// IntPtr.Zero marks an ID that has not been resolved yet. The first read looks
					// it up against class_ref and stores it, and later reads skip the lookup.
					// Descriptor ()Z means no arguments and a boolean result.
					if (id_isNfcEnabledOption == IntPtr.Zero)
						id_isNfcEnabledOption = JNIEnv.GetMethodID (class_ref, "isNfcEnabledOption", "()Z");
					try {

						// When this object is exactly the bound type, an ordinary virtual call
						// lets Java dispatch. For a managed subclass, the call is made nonvirtual
						// against ThresholdClass so that class's Java body runs. A virtual call
						// there would route back through n_IsNfcEnabledOption into the subclass
						// override, which could recurse. This branch looks up its method ID on
						// every call rather than using the cache.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_isNfcEnabledOption);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNfcEnabledOption", "()Z"));
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='setNfcEnabledOption' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[Register ("setNfcEnabledOption", "(Z)V", "GetSetNfcEnabledOption_ZHandler")]
				set {
					// Same resolve-once ID lookup as the getter, with descriptor (Z)V: one boolean
					// argument and a void result.
					if (id_setNfcEnabledOption_Z == IntPtr.Zero)
						id_setNfcEnabledOption_Z = JNIEnv.GetMethodID (class_ref, "setNfcEnabledOption", "(Z)V");
					try {
						// The single JNI argument is packed into a one-element array on the stack.
						// That is enough because the Java call finishes before the setter returns.
						JValue* __args = stackalloc JValue [1];
						__args [0] = new JValue (value);
						// Same virtual or nonvirtual choice as the getter, for the same reason: a
						// subclass must reach the Java body, not its own override.
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setNfcEnabledOption_Z, __args);
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNfcEnabledOption", "(Z)V"), __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Builds and caches the delegate for n_IsNonMarketAppsAllowedOption. _JniMarshal_PP_Z
			/// fits its shape: env and this pointers in, one bool out.
			/// </summary>
			static Delegate GetIsNonMarketAppsAllowedOptionHandler ()
			{
				if (cb_isNonMarketAppsAllowedOption == null)
					cb_isNonMarketAppsAllowedOption = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsNonMarketAppsAllowedOption));
				return cb_isNonMarketAppsAllowedOption;
			}

			/// <summary>
			/// Answers Java's isNonMarketAppsAllowedOption by reading the managed property on the
			/// Proxy found for the incoming handle.
			/// </summary>
			static bool n_IsNonMarketAppsAllowedOption (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.NonMarketAppsAllowedOption;
			}

			/// <summary>
			/// Setter connector. It creates the bool-argument delegate once and returns the cached
			/// one afterwards.
			/// </summary>
			static Delegate GetSetNonMarketAppsAllowedOption_ZHandler ()
			{
				if (cb_setNonMarketAppsAllowedOption_Z == null)
					cb_setNonMarketAppsAllowedOption_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetNonMarketAppsAllowedOption_Z));
				return cb_setNonMarketAppsAllowedOption_Z;
			}

			/// <summary>
			/// Receives the boolean from Java and writes it through NonMarketAppsAllowedOption, so
			/// any override runs.
			/// </summary>
			static void n_SetNonMarketAppsAllowedOption_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.NonMarketAppsAllowedOption = p0;
			}

			/// <summary>
			/// Boolean pair over isNonMarketAppsAllowedOption and setNonMarketAppsAllowedOption,
			/// laid out the same way as NfcEnabledOption.
			/// </summary>
			public virtual unsafe bool NonMarketAppsAllowedOption {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='isNonMarketAppsAllowedOption' and count(parameter)=0]"
				[Register ("isNonMarketAppsAllowedOption", "()Z", "GetIsNonMarketAppsAllowedOptionHandler")]
				get {
					if (id_isNonMarketAppsAllowedOption == IntPtr.Zero)
						id_isNonMarketAppsAllowedOption = JNIEnv.GetMethodID (class_ref, "isNonMarketAppsAllowedOption", "()Z");
					try {

						// The exact bound type dispatches virtually. A subclass calls the
						// ThresholdClass body directly, resolving that ID fresh on each read.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_isNonMarketAppsAllowedOption);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNonMarketAppsAllowedOption", "()Z"));
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='setNonMarketAppsAllowedOption' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[Register ("setNonMarketAppsAllowedOption", "(Z)V", "GetSetNonMarketAppsAllowedOption_ZHandler")]
				set {
					// Resolves the setter ID once against class_ref, using descriptor (Z)V.
					if (id_setNonMarketAppsAllowedOption_Z == IntPtr.Zero)
						id_setNonMarketAppsAllowedOption_Z = JNIEnv.GetMethodID (class_ref, "setNonMarketAppsAllowedOption", "(Z)V");
					try {
						// One boolean argument on the stack, valid only for the duration of this
						// call.
						JValue* __args = stackalloc JValue [1];
						__args [0] = new JValue (value);
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setNonMarketAppsAllowedOption_Z, __args);
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNonMarketAppsAllowedOption", "(Z)V"), __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Builds the getNtpServer callback delegate once. _JniMarshal_PP_L returns a
			/// pointer-sized value because the Java result is a String reference, not a primitive.
			/// </summary>
			static Delegate GetGetNtpServerHandler ()
			{
				if (cb_getNtpServer == null)
					cb_getNtpServer = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetNtpServer));
				return cb_getNtpServer;
			}

			/// <summary>
			/// Converts the managed string into a new Java string reference for the return. JNI
			/// frees local references created inside a native method when control returns to Java,
			/// so this code deletes nothing.
			/// </summary>
			static IntPtr n_GetNtpServer (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.NtpServer);
			}

			/// <summary>
			/// Connector for setNtpServer. The PPL_V shape is env, this and one object reference
			/// in, with nothing returned.
			/// </summary>
			static Delegate GetSetNtpServer_Ljava_lang_String_Handler ()
			{
				if (cb_setNtpServer_Ljava_lang_String_ == null)
					cb_setNtpServer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetNtpServer_Ljava_lang_String_));
				return cb_setNtpServer_Ljava_lang_String_;
			}

			/// <summary>
			/// Reverse of the getter. The incoming Java String handle is read into a managed string
			/// with DoNotTransfer, because the caller still owns it, and then assigned to the
			/// property.
			/// </summary>
			static void n_SetNtpServer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.NtpServer = p0;
			}

			/// <summary>
			/// String-valued pair. The getter turns the returned Java reference into a managed
			/// string, and the setter creates a Java string from the managed value before calling.
			/// </summary>
			public virtual unsafe string? NtpServer {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getNtpServer' and count(parameter)=0]"
				[Register ("getNtpServer", "()Ljava/lang/String;", "GetGetNtpServerHandler")]
				get {
					if (id_getNtpServer == IntPtr.Zero)
						id_getNtpServer = JNIEnv.GetMethodID (class_ref, "getNtpServer", "()Ljava/lang/String;");
					try {

						// GetString with TransferLocalRef takes ownership of the local reference
						// that the call returns and releases it after reading. Repeated reads
						// therefore do not pile up references in the current JNI frame.
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNtpServer), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNtpServer", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='setNtpServer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setNtpServer", "(Ljava/lang/String;)V", "GetSetNtpServer_Ljava_lang_String_Handler")]
				set {
					// Descriptor (Ljava/lang/String;)V means one String argument and a void
					// result.
					if (id_setNtpServer_Ljava_lang_String_ == IntPtr.Zero)
						id_setNtpServer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNtpServer", "(Ljava/lang/String;)V");
					// The Java string is created before the try so that the finally block can
					// delete it. It must still be live while Java runs setNtpServer.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JValue* __args = stackalloc JValue [1];
						// The argument slot holds the string's JNI reference rather than a
						// primitive value.
						__args [0] = new JValue (native_p0);
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setNtpServer_Ljava_lang_String_, __args);
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNtpServer", "(Ljava/lang/String;)V"), __args);
					} finally {
						// Releases the reference made by NewString even if the call throws.
						// Otherwise each assignment would leave one more local reference behind.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Lazily built, cached delegate for the boolean getOnlyHardKeyboardEnabled callback.
			/// </summary>
			static Delegate GetGetOnlyHardKeyboardEnabledHandler ()
			{
				if (cb_getOnlyHardKeyboardEnabled == null)
					cb_getOnlyHardKeyboardEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetOnlyHardKeyboardEnabled));
				return cb_getOnlyHardKeyboardEnabled;
			}

			/// <summary>
			/// Forwards Java's request to the managed OnlyHardKeyboardEnabled property of the
			/// matching Proxy.
			/// </summary>
			static bool n_GetOnlyHardKeyboardEnabled (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnlyHardKeyboardEnabled;
			}

			static Delegate GetSetOnlyHardKeyboardEnabled_ZHandler ()
			{
				// Builds the setter callback delegate on first request, with the same bool-in,
				// void-out shape as the other boolean setters.
				if (cb_setOnlyHardKeyboardEnabled_Z == null)
					cb_setOnlyHardKeyboardEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetOnlyHardKeyboardEnabled_Z));
				return cb_setOnlyHardKeyboardEnabled_Z;
			}

			/// <summary>
			/// Writes the Java-supplied boolean through the property.
			/// </summary>
			static void n_SetOnlyHardKeyboardEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnlyHardKeyboardEnabled = p0;
			}

			/// <summary>
			/// The Java getter here is named getOnlyHardKeyboardEnabled, not with an is- prefix.
			/// Only the Register attribute shows which Java method a property maps to.
			/// </summary>
			public virtual unsafe bool OnlyHardKeyboardEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getOnlyHardKeyboardEnabled' and count(parameter)=0]"
				[Register ("getOnlyHardKeyboardEnabled", "()Z", "GetGetOnlyHardKeyboardEnabledHandler")]
				get {
					if (id_getOnlyHardKeyboardEnabled == IntPtr.Zero)
						id_getOnlyHardKeyboardEnabled = JNIEnv.GetMethodID (class_ref, "getOnlyHardKeyboardEnabled", "()Z");
					try {

						// Virtual call for the exact bound type, nonvirtual ThresholdClass call
						// for subclasses.
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_getOnlyHardKeyboardEnabled);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOnlyHardKeyboardEnabled", "()Z"));
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='setOnlyHardKeyboardEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[Register ("setOnlyHardKeyboardEnabled", "(Z)V", "GetSetOnlyHardKeyboardEnabled_ZHandler")]
				set {
					// Resolves and caches the setter ID on first assignment.
					if (id_setOnlyHardKeyboardEnabled_Z == IntPtr.Zero)
						id_setOnlyHardKeyboardEnabled_Z = JNIEnv.GetMethodID (class_ref, "setOnlyHardKeyboardEnabled", "(Z)V");
					try {
						// Stack argument array holding the one boolean.
						JValue* __args = stackalloc JValue [1];
						__args [0] = new JValue (value);
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setOnlyHardKeyboardEnabled_Z, __args);
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnlyHardKeyboardEnabled", "(Z)V"), __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate builder for getPartNumber. PartNumber has no setter, so this is its only
			/// handler.
			/// </summary>
			static Delegate GetGetPartNumberHandler ()
			{
				if (cb_getPartNumber == null)
					cb_getPartNumber = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPartNumber));
				return cb_getPartNumber;
			}

			/// <summary>
			/// Returns a new Java string built from the managed PartNumber.
			/// </summary>
			static IntPtr n_GetPartNumber (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.PartNumber);
			}

			/// <summary>
			/// Read-only string property. It uses the same resolve-once ID and GetString ownership
			/// transfer as the NtpServer getter.
			/// </summary>
			public virtual unsafe string? PartNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getPartNumber' and count(parameter)=0]"
				[Register ("getPartNumber", "()Ljava/lang/String;", "GetGetPartNumberHandler")]
				get {
					if (id_getPartNumber == IntPtr.Zero)
						id_getPartNumber = JNIEnv.GetMethodID (class_ref, "getPartNumber", "()Ljava/lang/String;");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPartNumber), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPartNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// _JniMarshal_PP_I matches n_GetPhoneStatus: env and this in, one 32-bit int out.
			/// </summary>
			static Delegate GetGetPhoneStatusHandler ()
			{
				if (cb_getPhoneStatus == null)
					cb_getPhoneStatus = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPhoneStatus));
				return cb_getPhoneStatus;
			}

			/// <summary>
			/// Returns the managed PhoneStatus value unchanged, since a Java int and a C# int have
			/// the same size.
			/// </summary>
			static int n_GetPhoneStatus (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.PhoneStatus;
			}

			public virtual unsafe int PhoneStatus {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getPhoneStatus' and count(parameter)=0]"
				[Register ("getPhoneStatus", "()I", "GetGetPhoneStatusHandler")]
				get {
					if (id_getPhoneStatus == IntPtr.Zero)
						id_getPhoneStatus = JNIEnv.GetMethodID (class_ref, "getPhoneStatus", "()I");
					try {

						// CallIntMethod for the exact bound type; CallNonvirtualIntMethod on
						// ThresholdClass for subclasses.
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getPhoneStatus);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPhoneStatus", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate builder for the getPhoneType callback.
			/// </summary>
			static Delegate GetGetPhoneTypeHandler ()
			{
				if (cb_getPhoneType == null)
					cb_getPhoneType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPhoneType));
				return cb_getPhoneType;
			}

			/// <summary>
			/// Forwards Java's getPhoneType request to the PhoneType property.
			/// </summary>
			static int n_GetPhoneType (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.PhoneType;
			}

			/// <summary>
			/// Read-only int binding for getPhoneType with descriptor ()I.
			/// </summary>
			public virtual unsafe int PhoneType {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getPhoneType' and count(parameter)=0]"
				[Register ("getPhoneType", "()I", "GetGetPhoneTypeHandler")]
				get {
					if (id_getPhoneType == IntPtr.Zero)
						id_getPhoneType = JNIEnv.GetMethodID (class_ref, "getPhoneType", "()I");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getPhoneType);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPhoneType", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate builder for the boolean getPowerSaveModeJEITA callback.
			/// </summary>
			static Delegate GetGetPowerSaveModeJEITAHandler ()
			{
				if (cb_getPowerSaveModeJEITA == null)
					cb_getPowerSaveModeJEITA = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetPowerSaveModeJEITA));
				return cb_getPowerSaveModeJEITA;
			}

			/// <summary>
			/// Reads PowerSaveModeJEITA on the managed Proxy and hands the bool back to Java.
			/// </summary>
			static bool n_GetPowerSaveModeJEITA (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.PowerSaveModeJEITA;
			}

			/// <summary>
			/// Read-only boolean property. No setter is bound, so assignments are not possible from
			/// managed code.
			/// </summary>
			public virtual unsafe bool PowerSaveModeJEITA {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getPowerSaveModeJEITA' and count(parameter)=0]"
				[Register ("getPowerSaveModeJEITA", "()Z", "GetGetPowerSaveModeJEITAHandler")]
				get {
					if (id_getPowerSaveModeJEITA == IntPtr.Zero)
						id_getPowerSaveModeJEITA = JNIEnv.GetMethodID (class_ref, "getPowerSaveModeJEITA", "()Z");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod  (Handle, id_getPowerSaveModeJEITA);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPowerSaveModeJEITA", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate builder for getProcessorInfo, using the reference-returning PP_L
			/// shape.
			/// </summary>
			static Delegate GetGetProcessorInfoHandler ()
			{
				if (cb_getProcessorInfo == null)
					cb_getProcessorInfo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetProcessorInfo));
				return cb_getProcessorInfo;
			}

			/// <summary>
			/// Wraps the managed ProcessorInfo string as a new Java string for the return value.
			/// </summary>
			static IntPtr n_GetProcessorInfo (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.ProcessorInfo);
			}

			/// <summary>
			/// Read-only string property. Ownership of the returned reference passes to GetString.
			/// </summary>
			public virtual unsafe string? ProcessorInfo {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getProcessorInfo' and count(parameter)=0]"
				[Register ("getProcessorInfo", "()Ljava/lang/String;", "GetGetProcessorInfoHandler")]
				get {
					if (id_getProcessorInfo == IntPtr.Zero)
						id_getProcessorInfo = JNIEnv.GetMethodID (class_ref, "getProcessorInfo", "()Ljava/lang/String;");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProcessorInfo), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProcessorInfo", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate builder for getReconnectionInterval.
			/// </summary>
			static Delegate GetGetReconnectionIntervalHandler ()
			{
				if (cb_getReconnectionInterval == null)
					cb_getReconnectionInterval = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetReconnectionInterval));
				return cb_getReconnectionInterval;
			}

			/// <summary>
			/// Returns ReconnectionInterval from the managed side as a Java int.
			/// </summary>
			static int n_GetReconnectionInterval (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ReconnectionInterval;
			}

			/// <summary>
			/// Read-only int property. Any units or meaning of the value are decided on the Java
			/// side; the binding passes the number through untouched.
			/// </summary>
			public virtual unsafe int ReconnectionInterval {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getReconnectionInterval' and count(parameter)=0]"
				[Register ("getReconnectionInterval", "()I", "GetGetReconnectionIntervalHandler")]
				get {
					if (id_getReconnectionInterval == IntPtr.Zero)
						id_getReconnectionInterval = JNIEnv.GetMethodID (class_ref, "getReconnectionInterval", "()I");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getReconnectionInterval);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReconnectionInterval", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate builder for getRecoveryImageVersion.
			/// </summary>
			static Delegate GetGetRecoveryImageVersionHandler ()
			{
				if (cb_getRecoveryImageVersion == null)
					cb_getRecoveryImageVersion = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetRecoveryImageVersion));
				return cb_getRecoveryImageVersion;
			}

			/// <summary>
			/// New Java string from the managed RecoveryImageVersion.
			/// </summary>
			static IntPtr n_GetRecoveryImageVersion (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.RecoveryImageVersion);
			}

			/// <summary>
			/// Read-only string property following the same getter path as PartNumber.
			/// </summary>
			public virtual unsafe string? RecoveryImageVersion {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getRecoveryImageVersion' and count(parameter)=0]"
				[Register ("getRecoveryImageVersion", "()Ljava/lang/String;", "GetGetRecoveryImageVersionHandler")]
				get {
					if (id_getRecoveryImageVersion == IntPtr.Zero)
						id_getRecoveryImageVersion = JNIEnv.GetMethodID (class_ref, "getRecoveryImageVersion", "()Ljava/lang/String;");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRecoveryImageVersion), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecoveryImageVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate builder for getRfidFirmwareVersion.
			/// </summary>
			static Delegate GetGetRfidFirmwareVersionHandler ()
			{
				if (cb_getRfidFirmwareVersion == null)
					cb_getRfidFirmwareVersion = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetRfidFirmwareVersion));
				return cb_getRfidFirmwareVersion;
			}

			/// <summary>
			/// Returns the managed RfidFirmwareVersion as a new Java string.
			/// </summary>
			static IntPtr n_GetRfidFirmwareVersion (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.RfidFirmwareVersion);
			}

			/// <summary>
			/// Read-only string property bound to getRfidFirmwareVersion.
			/// </summary>
			public virtual unsafe string? RfidFirmwareVersion {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getRfidFirmwareVersion' and count(parameter)=0]"
				[Register ("getRfidFirmwareVersion", "()Ljava/lang/String;", "GetGetRfidFirmwareVersionHandler")]
				get {
					if (id_getRfidFirmwareVersion == IntPtr.Zero)
						id_getRfidFirmwareVersion = JNIEnv.GetMethodID (class_ref, "getRfidFirmwareVersion", "()Ljava/lang/String;");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRfidFirmwareVersion), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRfidFirmwareVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate builder for getRfidSerialNumber.
			/// </summary>
			static Delegate GetGetRfidSerialNumberHandler ()
			{
				if (cb_getRfidSerialNumber == null)
					cb_getRfidSerialNumber = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetRfidSerialNumber));
				return cb_getRfidSerialNumber;
			}

			/// <summary>
			/// Returns the managed RfidSerialNumber as a new Java string.
			/// </summary>
			static IntPtr n_GetRfidSerialNumber (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.RfidSerialNumber);
			}

			/// <summary>
			/// Read-only string property bound to getRfidSerialNumber.
			/// </summary>
			public virtual unsafe string? RfidSerialNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getRfidSerialNumber' and count(parameter)=0]"
				[Register ("getRfidSerialNumber", "()Ljava/lang/String;", "GetGetRfidSerialNumberHandler")]
				get {
					if (id_getRfidSerialNumber == IntPtr.Zero)
						id_getRfidSerialNumber = JNIEnv.GetMethodID (class_ref, "getRfidSerialNumber", "()Ljava/lang/String;");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRfidSerialNumber), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRfidSerialNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate builder for the int-returning getRfidType callback.
			/// </summary>
			static Delegate GetGetRfidTypeHandler ()
			{
				if (cb_getRfidType == null)
					cb_getRfidType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetRfidType));
				return cb_getRfidType;
			}

			/// <summary>
			/// Forwards Java's getRfidType request to the RfidType property.
			/// </summary>
			static int n_GetRfidType (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.RfidType;
			}

			/// <summary>
			/// Read-only int property with descriptor ()I. The value is returned as Java produced
			/// it.
			/// </summary>
			public virtual unsafe int RfidType {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getRfidType' and count(parameter)=0]"
				[Register ("getRfidType", "()I", "GetGetRfidTypeHandler")]
				get {
					if (id_getRfidType == IntPtr.Zero)
						id_getRfidType = JNIEnv.GetMethodID (class_ref, "getRfidType", "()I");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getRfidType);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRfidType", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate builder for getRingerModeInternal.
			/// </summary>
			static Delegate GetGetRingerModeInternalHandler ()
			{
				if (cb_getRingerModeInternal == null)
					cb_getRingerModeInternal = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetRingerModeInternal));
				return cb_getRingerModeInternal;
			}

			/// <summary>
			/// Returns RingerModeInternal from the managed Proxy to Java.
			/// </summary>
			static int n_GetRingerModeInternal (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.RingerModeInternal;
			}

			/// <summary>
			/// Read-only int property bound to getRingerModeInternal.
			/// </summary>
			public virtual unsafe int RingerModeInternal {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IDeviceService.Stub.Proxy']/method[@name='getRingerModeInternal' and count(parameter)=0]"
				[Register ("getRingerModeInternal", "()I", "GetGetRingerModeInternalHandler")]
				get {
					if (id_getRingerModeInternal == IntPtr.Zero)
						id_getRingerModeInternal = JNIEnv.GetMethodID (class_ref, "getRingerModeInternal", "()I");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getRingerModeInternal);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRingerModeInternal", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Builds and caches the getRoamingTrigger callback delegate with the int-returning
			/// PP_I shape.
			/// </summary>
			static Delegate GetGetRoamingTriggerHandler ()
			{
				if (cb_getRoamingTrigger == null)
					cb_getRoamingTrigger = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetRoamingTrigger));
				return cb_getRoamingTrigger;
			}

			/// <summary>
			/// Java-to-managed path for getRoamingTrigger. It maps the handle to its Proxy without
			/// taking ownership and returns that Proxy's RoamingTrigger.
			/// </summary>
			static int n_GetRoamingTrigger (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.RoamingTrigger;
			}

#pragma warning restore 169, 414
		}
	}
}
