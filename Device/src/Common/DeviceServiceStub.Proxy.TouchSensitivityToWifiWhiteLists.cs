/*
 * Exposes a Java device service object's touch, USB, vibration and Wi-Fi settings to .NET as
 * properties, and lets Java call back into managed overrides of those properties. Each getter or
 * setter looks up a JNI method ID on first use, keeps it in a static field, and then calls the
 * Java method on Handle, turning string and list results into .NET values. For each Java method, a
 * static handler getter creates a delegate to an n_ method once and caches it. That n_ method
 * finds the managed Proxy for the Java object and reads or writes the same property, so Java-side
 * calls run any managed override.
 */
using System;
using Android.Runtime;

namespace Device.Common
{
    public abstract partial class DeviceServiceStub : Android.OS.Binder, global::Device.Common.IDeviceService
    {
        public partial class Proxy : Java.Lang.Object, global::Device.Common.IDeviceService
        {
            /// <summary>
            /// Read-write int setting. Both accessors call the matching Java getter or setter on
            /// the wrapped object. The property is unsafe because the setter builds its argument
            /// array with stackalloc.
            /// </summary>
            public virtual unsafe int TouchSensitivityValue
            {
                // The JNI signature "()I" means no arguments and an int result. The third string
                // names the static method that supplies the native callback for this Java method.
                [global::Android.Runtime.Register("getTouchSensitivityValue", "()I", "GetGetTouchSensitivityValueHandler")]
                get
                {
                    // The method ID is looked up against class_ref only while the static field is
                    // still zero, so later reads skip the lookup. If two threads race on the first
                    // call, both store the same ID.
                    if (id_getTouchSensitivityValue == IntPtr.Zero)
                        id_getTouchSensitivityValue = JNIEnv.GetMethodID(class_ref, "getTouchSensitivityValue", "()I");
                    // When the runtime type is exactly ThresholdType, a normal virtual call
                    // through the cached ID is used. A managed subclass instead gets a nonvirtual
                    // call on ThresholdClass, because a virtual call would be routed back into the
                    // managed override and recurse. That branch looks up its method ID on every
                    // call.
                    if (this.GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getTouchSensitivityValue);
                    else
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getTouchSensitivityValue", "()I"));
                }

                // The signature "(I)V" means one int argument and no result, so the setter passes
                // exactly one JValue.
                [global::Android.Runtime.Register("setTouchSensitivityValue", "(I)V", "GetSetTouchSensitivityValue_IHandler")]
                set
                {
                    // The setter has its own cached ID, separate from the getter's, because the
                    // two are different Java methods with different signatures.
                    if (id_setTouchSensitivityValue_I == IntPtr.Zero)
                        id_setTouchSensitivityValue_I = JNIEnv.GetMethodID(class_ref, "setTouchSensitivityValue", "(I)V");
                    // A one-slot argument buffer on the stack avoids a heap allocation. It stays
                    // valid for the duration of the call, which completes before the setter
                    // returns.
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(value);
                    // Follows the same exact-type rule as the getter, so a managed subclass does
                    // not re-enter its own override.
                    if (this.GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setTouchSensitivityValue_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setTouchSensitivityValue", "(I)V"), __args);
                }
            }
#pragma warning restore CA1422

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// Supplies the delegate for Java's getTouchType. It is built on the first request and
            /// kept in a static field, so later requests return the same instance and it stays
            /// reachable for as long as native code may use it.
            /// </summary>
            private static Delegate GetGetTouchTypeHandler()
            {
                // _JniMarshal_PP_I matches a callback that takes the JNI environment and the Java
                // this pointer and returns an int.
                if (cb_getTouchType == null)
                    cb_getTouchType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetTouchType));
                return cb_getTouchType;
            }

            /// <summary>
            /// Entry point for Java calls to getTouchType. It maps the Java object back to its
            /// managed Proxy and returns TouchType, which runs any managed override.
            /// </summary>
            private static int n_GetTouchType(IntPtr jnienv, IntPtr native__this)
            {
                // DoNotTransfer is used because native__this belongs to the calling JNI frame.
                // Looking up the wrapper must not take ownership of that reference or release it.
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.TouchType;
            }

            /// <summary>
            /// Read-only, so the Java side has only a getter and the managed side has only a get
            /// handler.
            /// </summary>
            public virtual int TouchType
            {
                [global::Android.Runtime.Register("getTouchType", "()I", "GetGetTouchTypeHandler")]
                get {
                    // The method ID is resolved lazily on first read and reused afterwards.
                    if (id_getTouchType == IntPtr.Zero)
                        id_getTouchType = JNIEnv.GetMethodID(class_ref, "getTouchType", "()I");
                    // A plain virtual call is used only for exact Proxy instances. Subclasses take
                    // the nonvirtual branch so that an override calling the base getter reaches
                    // Java's implementation.
                    if (this.GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getTouchType);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTouchType", "()I"));
                }
            }
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// Caches the getUsbPriority callback delegate, so repeated requests do not allocate a
            /// new wrapper and the stored delegate is not collected.
            /// </summary>
            private static Delegate GetGetUsbPriorityHandler()
            {
                if (cb_getUsbPriority == null)
                    cb_getUsbPriority = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetUsbPriority));
                return cb_getUsbPriority;
            }

            /// <summary>
            /// Java-invoked bridge for getUsbPriority. It resolves the managed instance without
            /// taking over the caller's reference, then reads UsbPriority.
            /// </summary>
            private static int n_GetUsbPriority(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.UsbPriority;
            }

            /// <summary>
            /// Read-only int bound to Java's getUsbPriority. Any interpretation of the value is
            /// left to the caller.
            /// </summary>
            public virtual int UsbPriority
            {
                [global::Android.Runtime.Register("getUsbPriority", "()I", "GetGetUsbPriorityHandler")]
                get {
                    // The lookup uses class_ref and runs only while the cached ID is still zero.
                    if (id_getUsbPriority == IntPtr.Zero)
                        id_getUsbPriority = JNIEnv.GetMethodID(class_ref, "getUsbPriority", "()I");
                    if (this.GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getUsbPriority);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUsbPriority", "()I"));
                }
            }
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// Creates the getVibrateIntensity callback delegate once, then hands back the cached
            /// instance.
            /// </summary>
            private static Delegate GetGetVibrateIntensityHandler()
            {
                if (cb_getVibrateIntensity == null)
                    cb_getVibrateIntensity = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetVibrateIntensity));
                return cb_getVibrateIntensity;
            }

            /// <summary>
            /// Called from Java. It returns the managed VibrateIntensity of the Proxy that
            /// corresponds to native__this.
            /// </summary>
            private static int n_GetVibrateIntensity(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.VibrateIntensity;
            }

            /// <summary>
            /// Setter callback getter. It uses _JniMarshal_PPI_V because the Java setter takes one
            /// int and returns nothing.
            /// </summary>
            private static Delegate GetSetVibrateIntensity_IHandler()
            {
                if (cb_setVibrateIntensity_I == null)
                    cb_setVibrateIntensity_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetVibrateIntensity_I));
                return cb_setVibrateIntensity_I;
            }

            /// <summary>
            /// Java-invoked setter bridge. p0 arrives as a plain int and is assigned to
            /// VibrateIntensity, so a managed override of the setter sees it.
            /// </summary>
            private static void n_SetVibrateIntensity_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.VibrateIntensity = p0;
            }

            /// <summary>
            /// Read-write int forwarded to Java's getVibrateIntensity and setVibrateIntensity. No
            /// range check is done here, so the value passes through unchanged.
            /// </summary>
            public virtual unsafe int VibrateIntensity
            {
                [global::Android.Runtime.Register("getVibrateIntensity", "()I", "GetGetVibrateIntensityHandler")]
                get {
                    // The getter's ID is cached separately from the setter's ID.
                    if (id_getVibrateIntensity == IntPtr.Zero)
                        id_getVibrateIntensity = JNIEnv.GetMethodID(class_ref, "getVibrateIntensity", "()I");
                    if (this.GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getVibrateIntensity);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVibrateIntensity", "()I"));
                }

                // Bound to setVibrateIntensity "(I)V", which has one int parameter and no return
                // value.
                [global::Android.Runtime.Register("setVibrateIntensity", "(I)V", "GetSetVibrateIntensity_IHandler")]
                set {
                    if (id_setVibrateIntensity_I == IntPtr.Zero)
                        id_setVibrateIntensity_I = JNIEnv.GetMethodID (class_ref, "setVibrateIntensity", "(I)V");
                    // A single-element stack buffer holds the one argument for the JNI call.
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (value);
                    // For example, assigning 2 passes int 2 either through the cached virtual ID
                    // or, for subclasses, through a nonvirtual call on ThresholdClass.
                    if (this.GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setVibrateIntensity_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVibrateIntensity", "(I)V"), __args);
                }
            }
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// _JniMarshal_PP_Z matches a callback returning a JNI boolean, which is the Z in
            /// getVibrateOnTouchEnabled's signature.
            /// </summary>
            private static Delegate GetGetVibrateOnTouchEnabledHandler()
            {
                if (cb_getVibrateOnTouchEnabled == null)
                    cb_getVibrateOnTouchEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetVibrateOnTouchEnabled));
                return cb_getVibrateOnTouchEnabled;
            }

            /// <summary>
            /// Bridge for Java calls to getVibrateOnTouchEnabled. The managed bool result is handed
            /// back as the Java boolean.
            /// </summary>
            private static bool n_GetVibrateOnTouchEnabled(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.VibrateOnTouchEnabled;
            }

            /// <summary>
            /// The setter handler uses the PPZ_V shape: environment, this, and one boolean, with no
            /// result.
            /// </summary>
            private static Delegate GetSetVibrateOnTouchEnabled_ZHandler()
            {
                if (cb_setVibrateOnTouchEnabled_Z == null)
                    cb_setVibrateOnTouchEnabled_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetVibrateOnTouchEnabled_Z));
                return cb_setVibrateOnTouchEnabled_Z;
            }

            /// <summary>
            /// p0 is the Java boolean already converted to bool, and it is written through the
            /// property so overrides run.
            /// </summary>
            private static void n_SetVibrateOnTouchEnabled_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.VibrateOnTouchEnabled = p0;
            }

            /// <summary>
            /// Read-write flag bound to the Java getter and setter with signatures "()Z" and
            /// "(Z)V".
            /// </summary>
            public virtual unsafe bool VibrateOnTouchEnabled
            {
                [global::Android.Runtime.Register("getVibrateOnTouchEnabled", "()Z", "GetGetVibrateOnTouchEnabledHandler")]
                get {
                    if (id_getVibrateOnTouchEnabled == IntPtr.Zero)
                        id_getVibrateOnTouchEnabled = JNIEnv.GetMethodID(class_ref, "getVibrateOnTouchEnabled", "()Z");
                    // CallBooleanMethod is used here because the Java result type is boolean
                    // rather than int.
                    if (this.GetType () == ThresholdType)
                        return JNIEnv.CallBooleanMethod (Handle, id_getVibrateOnTouchEnabled);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVibrateOnTouchEnabled", "()Z"));
                }

                [global::Android.Runtime.Register("setVibrateOnTouchEnabled", "(Z)V", "GetSetVibrateOnTouchEnabled_ZHandler")]
                set {
                    if (id_setVibrateOnTouchEnabled_Z == IntPtr.Zero)
                        id_setVibrateOnTouchEnabled_Z = JNIEnv.GetMethodID (class_ref, "setVibrateOnTouchEnabled", "(Z)V");
                    // The argument buffer has one slot because the setter signature has one
                    // parameter.
                    JValue* __args = stackalloc JValue [1];
                    // Assigning true stores a boolean JValue, which matches the Z parameter of
                    // setVibrateOnTouchEnabled.
                    __args [0] = new JValue (value);
                    if (this.GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setVibrateOnTouchEnabled_Z, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVibrateOnTouchEnabled", "(Z)V"), __args);
                }
            }
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// Creates and caches the delegate that Java's getWLANPowerSaveMode is bound to. The
            /// null check limits creation to the first request.
            /// </summary>
            private static Delegate GetGetWLANPowerSaveModeHandler()
            {
                if (cb_getWLANPowerSaveMode == null)
                    cb_getWLANPowerSaveMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetWLANPowerSaveMode));
                return cb_getWLANPowerSaveMode;
            }

            /// <summary>
            /// Reverse call path: Java invokes this, and it reads WLANPowerSaveMode on the managed
            /// wrapper found for native__this.
            /// </summary>
            private static bool n_GetWLANPowerSaveMode(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.WLANPowerSaveMode;
            }

            /// <summary>
            /// Supplies the boolean setter callback for setWLANPowerSaveMode, caching it in its own
            /// static field.
            /// </summary>
            private static Delegate GetSetWLANPowerSaveMode_ZHandler()
            {
                if (cb_setWLANPowerSaveMode_Z == null)
                    cb_setWLANPowerSaveMode_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetWLANPowerSaveMode_Z));
                return cb_setWLANPowerSaveMode_Z;
            }

            /// <summary>
            /// Forwards a boolean written from Java into the managed property, reaching any
            /// override.
            /// </summary>
            private static void n_SetWLANPowerSaveMode_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.WLANPowerSaveMode = p0;
            }

            /// <summary>
            /// Boolean setting backed by Java's getWLANPowerSaveMode and setWLANPowerSaveMode.
            /// Reads and writes each cross JNI, and no value is cached on the managed side.
            /// </summary>
            public virtual unsafe bool WLANPowerSaveMode
            {
                [global::Android.Runtime.Register("getWLANPowerSaveMode", "()Z", "GetGetWLANPowerSaveModeHandler")]
                get {
                    if (id_getWLANPowerSaveMode == IntPtr.Zero)
                        id_getWLANPowerSaveMode = JNIEnv.GetMethodID(class_ref, "getWLANPowerSaveMode", "()Z");
                    // As with the other properties, only an exact Proxy type uses the cached
                    // virtual ID.
                    if (this.GetType () == ThresholdType)
                        return JNIEnv.CallBooleanMethod (Handle, id_getWLANPowerSaveMode);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWLANPowerSaveMode", "()Z"));
                }

                [global::Android.Runtime.Register("setWLANPowerSaveMode", "(Z)V", "GetSetWLANPowerSaveMode_ZHandler")]
                set {
                    if (id_setWLANPowerSaveMode_Z == IntPtr.Zero)
                        id_setWLANPowerSaveMode_Z = JNIEnv.GetMethodID (class_ref, "setWLANPowerSaveMode", "(Z)V");
                    // The stack buffer lives only for this call, which is enough because the JNI
                    // call is synchronous.
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (value);
                    // A write of false passes a single boolean JValue to the Java setter.
                    if (this.GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setWLANPowerSaveMode_Z, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWLANPowerSaveMode", "(Z)V"), __args);
                }
            }
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// Returns the cached delegate for getWiFiRadioPolicy, creating it on the first request
            /// only.
            /// </summary>
            private static Delegate GetGetWiFiRadioPolicyHandler()
            {
                if (cb_getWiFiRadioPolicy == null)
                    cb_getWiFiRadioPolicy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetWiFiRadioPolicy));
                return cb_getWiFiRadioPolicy;
            }

            /// <summary>
            /// Java-facing bridge that returns the managed WiFiRadioPolicy value as an int.
            /// </summary>
            private static int n_GetWiFiRadioPolicy(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.WiFiRadioPolicy;
            }

            /// <summary>
            /// Read-only int from Java's getWiFiRadioPolicy. The binding has no setter for it.
            /// </summary>
            public virtual int WiFiRadioPolicy
            {
                [global::Android.Runtime.Register("getWiFiRadioPolicy", "()I", "GetGetWiFiRadioPolicyHandler")]
                get {
                    if (id_getWiFiRadioPolicy == IntPtr.Zero)
                        id_getWiFiRadioPolicy = JNIEnv.GetMethodID(class_ref, "getWiFiRadioPolicy", "()I");
                    // The nonvirtual branch resolves the method on ThresholdClass each time
                    // instead of using the cached ID.
                    if (this.GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getWiFiRadioPolicy);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWiFiRadioPolicy", "()I"));
                }
            }
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// Caches the getWifiApState callback delegate in a static field after building it
            /// once.
            /// </summary>
            private static Delegate GetGetWifiApStateHandler()
            {
                if (cb_getWifiApState == null)
                    cb_getWifiApState = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetWifiApState));
                return cb_getWifiApState;
            }

            /// <summary>
            /// Bridge for Java calls. It resolves the managed instance without owning the reference
            /// and returns WifiApState.
            /// </summary>
            private static int n_GetWifiApState(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.WifiApState;
            }

            /// <summary>
            /// Read-only int returned by Java's getWifiApState, passed through unchanged.
            /// </summary>
            public virtual int WifiApState
            {
                [global::Android.Runtime.Register("getWifiApState", "()I", "GetGetWifiApStateHandler")]
                get {
                    if (id_getWifiApState == IntPtr.Zero)
                        id_getWifiApState = JNIEnv.GetMethodID(class_ref, "getWifiApState", "()I");
                    if (this.GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getWifiApState);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiApState", "()I"));
                }
            }
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// _JniMarshal_PP_L matches a callback that returns an object reference as an IntPtr,
            /// which is how the string result travels back to Java.
            /// </summary>
            private static Delegate GetGetWifiConfigurationDataVersionHandler()
            {
                if (cb_getWifiConfigurationDataVersion == null)
                    cb_getWifiConfigurationDataVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWifiConfigurationDataVersion));
                return cb_getWifiConfigurationDataVersion;
            }

            /// <summary>
            /// Entry point for Java's getWifiConfigurationDataVersion. The managed string has to
            /// become a Java string before it can be returned.
            /// </summary>
            private static IntPtr n_GetWifiConfigurationDataVersion(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // NewString creates a new Java string local reference from the managed value, and
                // that reference becomes the native method's result.
                return JNIEnv.NewString(__this.WifiConfigurationDataVersion);
            }

            /// <summary>
            /// String read from Java's getWifiConfigurationDataVersion, with signature
            /// "()Ljava/lang/String;".
            /// </summary>
            public virtual string WifiConfigurationDataVersion
            {
                [global::Android.Runtime.Register("getWifiConfigurationDataVersion", "()Ljava/lang/String;", "GetGetWifiConfigurationDataVersionHandler")]
                get {
                    if (id_getWifiConfigurationDataVersion == IntPtr.Zero)
                        id_getWifiConfigurationDataVersion = JNIEnv.GetMethodID(class_ref, "getWifiConfigurationDataVersion", "()Ljava/lang/String;");
                    // CallObjectMethod yields a local reference to a Java string. GetString with
                    // TransferLocalRef copies it into a .NET string and takes over that reference,
                    // so it is not left behind in the JNI frame.
                    if (this.GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWifiConfigurationDataVersion), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiConfigurationDataVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
            }
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// Delegate getter for getWifiDriverVersion, with the same object-returning callback
            /// shape as the other string properties.
            /// </summary>
            private static Delegate GetGetWifiDriverVersionHandler()
            {
                if (cb_getWifiDriverVersion == null)
                    cb_getWifiDriverVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWifiDriverVersion));
                return cb_getWifiDriverVersion;
            }

            /// <summary>
            /// Converts the managed WifiDriverVersion string to a new Java string reference for the
            /// Java caller.
            /// </summary>
            private static IntPtr n_GetWifiDriverVersion(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString(__this.WifiDriverVersion);
            }

            /// <summary>
            /// Read-only string from Java's getWifiDriverVersion. Each read makes a JNI call and
            /// converts the result.
            /// </summary>
            public virtual string WifiDriverVersion
            {
                [global::Android.Runtime.Register("getWifiDriverVersion", "()Ljava/lang/String;", "GetGetWifiDriverVersionHandler")]
                get {
                    if (id_getWifiDriverVersion == IntPtr.Zero)
                        id_getWifiDriverVersion = JNIEnv.GetMethodID(class_ref, "getWifiDriverVersion", "()Ljava/lang/String;");
                    // The returned local reference is handed to GetString, which owns it from this
                    // point.
                    if (this.GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWifiDriverVersion), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiDriverVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
            }
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// Caches the callback for getWifiFirmwareVersion after creating it on the first
            /// request.
            /// </summary>
            private static Delegate GetGetWifiFirmwareVersionHandler()
            {
                if (cb_getWifiFirmwareVersion == null)
                    cb_getWifiFirmwareVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWifiFirmwareVersion));
                return cb_getWifiFirmwareVersion;
            }

            /// <summary>
            /// Java calls this to get the managed WifiFirmwareVersion, which is returned as a newly
            /// created Java string.
            /// </summary>
            private static IntPtr n_GetWifiFirmwareVersion(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString(__this.WifiFirmwareVersion);
            }

            /// <summary>
            /// Read-only string bound to Java's getWifiFirmwareVersion.
            /// </summary>
            public virtual string WifiFirmwareVersion
            {
                [global::Android.Runtime.Register("getWifiFirmwareVersion", "()Ljava/lang/String;", "GetGetWifiFirmwareVersionHandler")]
                get {
                    if (id_getWifiFirmwareVersion == IntPtr.Zero)
                        id_getWifiFirmwareVersion = JNIEnv.GetMethodID(class_ref, "getWifiFirmwareVersion", "()Ljava/lang/String;");
                    // Exact-type instances call through the cached ID. Subclasses call
                    // ThresholdClass's method nonvirtually, and either result is converted with
                    // TransferLocalRef.
                    if (this.GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWifiFirmwareVersion), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiFirmwareVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
            }
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// Supplies the cached delegate for getWifiIpAddress.
            /// </summary>
            private static Delegate GetGetWifiIpAddressHandler()
            {
                if (cb_getWifiIpAddress == null)
                    cb_getWifiIpAddress = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWifiIpAddress));
                return cb_getWifiIpAddress;
            }

            /// <summary>
            /// Bridge that returns the managed WifiIpAddress to Java as a new string reference.
            /// </summary>
            private static IntPtr n_GetWifiIpAddress(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString(__this.WifiIpAddress);
            }

            /// <summary>
            /// String property read from Java's getWifiIpAddress. It is returned as text, and no
            /// parsing or validation happens here.
            /// </summary>
            public virtual string WifiIpAddress
            {
                [global::Android.Runtime.Register("getWifiIpAddress", "()Ljava/lang/String;", "GetGetWifiIpAddressHandler")]
                get {
                    if (id_getWifiIpAddress == IntPtr.Zero)
                        id_getWifiIpAddress = JNIEnv.GetMethodID(class_ref, "getWifiIpAddress", "()Ljava/lang/String;");
                    // The first read fills id_getWifiIpAddress, and later reads reuse it.
                    if (this.GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWifiIpAddress), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiIpAddress", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
            }
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// Creates the getWifiMacAddress callback once and returns the cached instance
            /// afterwards.
            /// </summary>
            private static Delegate GetGetWifiMacAddressHandler()
            {
                if (cb_getWifiMacAddress == null)
                    cb_getWifiMacAddress = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWifiMacAddress));
                return cb_getWifiMacAddress;
            }

            /// <summary>
            /// Java-invoked path that turns the managed WifiMacAddress into a Java string.
            /// </summary>
            private static IntPtr n_GetWifiMacAddress(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString(__this.WifiMacAddress);
            }

            /// <summary>
            /// Read-only string from Java's getWifiMacAddress, returned without reformatting.
            /// </summary>
            public virtual string WifiMacAddress
            {
                [global::Android.Runtime.Register("getWifiMacAddress", "()Ljava/lang/String;", "GetGetWifiMacAddressHandler")]
                get {
                    if (id_getWifiMacAddress == IntPtr.Zero)
                        id_getWifiMacAddress = JNIEnv.GetMethodID(class_ref, "getWifiMacAddress", "()Ljava/lang/String;");
                    if (this.GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWifiMacAddress), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiMacAddress", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
            }
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// Getter handler for getWifiSleepPolicy, cached like the others.
            /// </summary>
            private static Delegate GetGetWifiSleepPolicyHandler()
            {
                if (cb_getWifiSleepPolicy == null)
                    cb_getWifiSleepPolicy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetWifiSleepPolicy));
                return cb_getWifiSleepPolicy;
            }

            /// <summary>
            /// Returns the managed WifiSleepPolicy to a Java caller as an int.
            /// </summary>
            private static int n_GetWifiSleepPolicy(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.WifiSleepPolicy;
            }

            /// <summary>
            /// Setter handler for setWifiSleepPolicy. It uses the one-int, void-result callback
            /// shape.
            /// </summary>
            private static Delegate GetSetWifiSleepPolicy_IHandler()
            {
                if (cb_setWifiSleepPolicy_I == null)
                    cb_setWifiSleepPolicy_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetWifiSleepPolicy_I));
                return cb_setWifiSleepPolicy_I;
            }

            /// <summary>
            /// Java-side writes land here. p0 is assigned through the property, so a managed
            /// override of the setter is honoured.
            /// </summary>
            private static void n_SetWifiSleepPolicy_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.WifiSleepPolicy = p0;
            }

            /// <summary>
            /// Read-write int backed by Java's getWifiSleepPolicy and setWifiSleepPolicy. Any int,
            /// including negative values, is forwarded without checks.
            /// </summary>
            public virtual unsafe int WifiSleepPolicy
            {
                [global::Android.Runtime.Register("getWifiSleepPolicy", "()I", "GetGetWifiSleepPolicyHandler")]
                get {
                    if (id_getWifiSleepPolicy == IntPtr.Zero)
                        id_getWifiSleepPolicy = JNIEnv.GetMethodID(class_ref, "getWifiSleepPolicy", "()I");
                    // Reads call through the cached ID only for exact Proxy instances.
                    if (this.GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod (Handle, id_getWifiSleepPolicy);
                    else
                        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiSleepPolicy", "()I"));
                }

                [global::Android.Runtime.Register("setWifiSleepPolicy", "(I)V", "GetSetWifiSleepPolicy_IHandler")]
                set {
                    if (id_setWifiSleepPolicy_I == IntPtr.Zero)
                        id_setWifiSleepPolicy_I = JNIEnv.GetMethodID (class_ref, "setWifiSleepPolicy", "(I)V");
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (value);
                    // Writing 1 passes int 1 to setWifiSleepPolicy through whichever call path the
                    // runtime type selects.
                    if (this.GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setWifiSleepPolicy_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWifiSleepPolicy", "(I)V"), __args);
                }
            }
#pragma warning restore CA1416, CA1418

#pragma warning disable CA1416, CA1418

            /// <summary>
            /// Uses the object-returning callback shape because the Java method returns a
            /// java.util.List.
            /// </summary>
            private static Delegate GetGetWifiSsidsFromWhiteListsHandler()
            {
                if (cb_getWifiSsidsFromWhiteLists == null)
                    cb_getWifiSsidsFromWhiteLists = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWifiSsidsFromWhiteLists));
                return cb_getWifiSsidsFromWhiteLists;
            }

            /// <summary>
            /// Bridge for Java's getWifiSsidsFromWhiteLists. It reads the managed list and converts
            /// it for the Java caller.
            /// </summary>
            private static IntPtr n_GetWifiSsidsFromWhiteLists(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // ToLocalJniHandle turns the managed IList<string> into a local Java list
                // reference that becomes the native method's result.
                return global::Android.Runtime.JavaList<string>.ToLocalJniHandle(__this.WifiSsidsFromWhiteLists);
            }

            /// <summary>
            /// List of strings read from Java's getWifiSsidsFromWhiteLists, with signature
            /// "()Ljava/util/List;".
            /// </summary>
            public virtual global::System.Collections.Generic.IList<string> WifiSsidsFromWhiteLists
            {
                [global::Android.Runtime.Register("getWifiSsidsFromWhiteLists", "()Ljava/util/List;", "GetGetWifiSsidsFromWhiteListsHandler")]
                get {
                    if (id_getWifiSsidsFromWhiteLists == IntPtr.Zero)
                        id_getWifiSsidsFromWhiteLists = JNIEnv.GetMethodID(class_ref, "getWifiSsidsFromWhiteLists", "()Ljava/util/List;");
                    // FromJniHandle wraps the returned Java list as an IList<string>.
                    // TransferLocalRef gives the wrapper ownership of the local reference, and the
                    // nonvirtual branch does the same with the result it gets from ThresholdClass.
                    if (this.GetType () == ThresholdType)
                        return global::Android.Runtime.JavaList<string>.FromJniHandle(JNIEnv.CallObjectMethod  (Handle, id_getWifiSsidsFromWhiteLists), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Android.Runtime.JavaList<string>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiSsidsFromWhiteLists", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
                }
            }
#pragma warning restore CA1416, CA1418
        }
    }
}
