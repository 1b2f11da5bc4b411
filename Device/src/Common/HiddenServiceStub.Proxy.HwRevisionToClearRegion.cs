/*
 * Wraps a Java Binder interface proxy over JNI, so C# code can read and set its device properties
 * and call its password and clear methods. Each outbound member resolves its JNI method ID once
 * and caches it in a static id_ field. It then packs any arguments into a stack-allocated JValue
 * array and makes the call, either virtually or non-virtually depending on the runtime type.
 * Inbound, each Get...Handler builds and caches a delegate named in a Register attribute. The
 * delegate's n_ method resolves the managed Proxy from the Java reference and forwards to the same
 * property or method, so Java callers reach managed overrides. Strings, byte arrays and binder
 * objects are converted between JNI references and managed values on both paths, and local
 * references are released or handed back to the caller.
 */
using System;
using Android.Runtime;

namespace Device.Common;

public abstract partial class HiddenServiceStub : global::Android.OS.Binder, global::Device.Common.IHiddenService
{
    public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IHiddenService
    {
        /// <summary>
        /// Read-only int property backed by the Java getHwRevision method with signature ()I; the
        /// value is returned exactly as Java produces it, with no managed conversion.
        /// </summary>
        public virtual unsafe int HwRevision {
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='getHwRevision' and count(parameter)=0]"
            [Register ("getHwRevision", "()I", "GetGetHwRevisionHandler")]
            get {
                // A zero ID means the method has not been resolved yet; the ID is fixed for the
                // class, so it is looked up by name and signature once and reused on every later
                // read instead of searching per call.
                if (id_getHwRevision == IntPtr.Zero)
                    id_getHwRevision = JNIEnv.GetMethodID (class_ref, "getHwRevision", "()I");
                // When the object's runtime type is exactly the bound type, a normal virtual JNI
                // call lets Java dispatch. For a managed subclass that overrides this property and
                // calls base, GetType differs, so the call goes non-virtually to the Java
                // implementation on ThresholdClass; a virtual call there would route back into the
                // override and recurse. That branch looks up its method ID on every call and does
                // not cache it.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod  (Handle, id_getHwRevision);
                else
                    return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHwRevision", "()I"));
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector named in the Register attribute of InterfaceDescriptor; it supplies the
        /// delegate that Java invokes when a Java caller reaches an overridden
        /// getInterfaceDescriptor on a managed instance.
        /// </summary>
        static Delegate GetGetInterfaceDescriptorHandler ()
        {
            // The delegate is built once and stored in the static cb_ field, so repeated
            // registrations reuse it and it stays referenced for as long as Java may call it.
            if (cb_getInterfaceDescriptor == null)
                cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInterfaceDescriptor);
            return cb_getInterfaceDescriptor;
        }

        /// <summary>
        /// Entry point called from Java with the JNI environment and a reference to the Java
        /// object; the result is returned to Java as a jstring handle.
        /// </summary>
        static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves ownership of the incoming reference with the JNI frame, so the
            // managed peer wrapper does not delete it; the null-forgiving operator assumes a peer
            // always resolves.
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // NewString creates a fresh local reference holding the managed string, and Java
            // receives that reference as the method's return value.
            return JNIEnv.NewString (__this.InterfaceDescriptor);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only string property backed by getInterfaceDescriptor; the result may be null, as
        /// the nullable return type allows.
        /// </summary>
        public virtual unsafe string? InterfaceDescriptor {
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='getInterfaceDescriptor' and count(parameter)=0]"
            [Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
            get {
                if (id_getInterfaceDescriptor == IntPtr.Zero)
                    id_getInterfaceDescriptor = JNIEnv.GetMethodID (class_ref, "getInterfaceDescriptor", "()Ljava/lang/String;");
                // TransferLocalRef hands the local reference returned by the call to GetString,
                // which reads the characters and releases it, so reading the property repeatedly
                // does not pile up local references.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getInterfaceDescriptor), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInterfaceDescriptor", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for the Java getKeyboardVisibility callback; it follows the same build-once
        /// pattern as the other handlers, with a boolean-returning delegate shape.
        /// </summary>
        static Delegate GetGetKeyboardVisibilityHandler ()
        {
            if (cb_getKeyboardVisibility == null)
                cb_getKeyboardVisibility = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetKeyboardVisibility);
            return cb_getKeyboardVisibility;
        }

        /// <summary>
        /// Invoked by Java when it calls getKeyboardVisibility on an object whose behaviour is
        /// provided in managed code; a C# bool maps directly to a JNI boolean.
        /// </summary>
        static bool n_GetKeyboardVisibility (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads the managed property, so an override in a subclass of Proxy supplies the
            // answer Java sees.
            return __this.KeyboardVisibility;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Connector for setKeyboardVisibility; the delegate shape takes one boolean and returns
        /// nothing.
        /// </summary>
        static Delegate GetSetKeyboardVisibility_ZHandler ()
        {
            if (cb_setKeyboardVisibility_Z == null)
                cb_setKeyboardVisibility_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetKeyboardVisibility_Z);
            return cb_setKeyboardVisibility_Z;
        }

        /// <summary>
        /// Java-to-managed path for the setter: p0 is the boolean Java passed to
        /// setKeyboardVisibility.
        /// </summary>
        static void n_SetKeyboardVisibility_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Assigning the property runs the managed setter, so an override can intercept the
            // value before, or instead of, the Java call.
            __this.KeyboardVisibility = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-write property that pairs two Java methods, getKeyboardVisibility and
        /// setKeyboardVisibility; each accessor keeps its own cached method ID because the
        /// signatures differ.
        /// </summary>
        public virtual unsafe bool KeyboardVisibility {
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='getKeyboardVisibility' and count(parameter)=0]"
            [Register ("getKeyboardVisibility", "()Z", "GetGetKeyboardVisibilityHandler")]
            get {
                if (id_getKeyboardVisibility == IntPtr.Zero)
                    id_getKeyboardVisibility = JNIEnv.GetMethodID (class_ref, "getKeyboardVisibility", "()Z");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod  (Handle, id_getKeyboardVisibility);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKeyboardVisibility", "()Z"));
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='setKeyboardVisibility' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setKeyboardVisibility", "(Z)V", "GetSetKeyboardVisibility_ZHandler")]
            set {
                // The setter's method ID is cached separately from the getter's, under the (Z)V
                // signature.
                if (id_setKeyboardVisibility_Z == IntPtr.Zero)
                    id_setKeyboardVisibility_Z = JNIEnv.GetMethodID (class_ref, "setKeyboardVisibility", "(Z)V");
                // One JValue slot on the stack carries the single argument; it is released when
                // the setter returns, and the unsafe modifier is what allows the pointer.
                JValue* __args = stackalloc JValue [1];
                // The managed bool is stored as a JNI boolean in the argument slot.
                __args [0] = new JValue (value);
                // Same dispatch rule as the getter: virtual when the runtime type is the bound
                // type, otherwise non-virtual on ThresholdClass to avoid re-entering a managed
                // override.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setKeyboardVisibility_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setKeyboardVisibility", "(Z)V"), __args);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for getMajorNumberOfBaseModel, registered against the int-returning delegate
        /// shape.
        /// </summary>
        static Delegate GetGetMajorNumberOfBaseModelHandler ()
        {
            if (cb_getMajorNumberOfBaseModel == null)
                cb_getMajorNumberOfBaseModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMajorNumberOfBaseModel);
            return cb_getMajorNumberOfBaseModel;
        }

        /// <summary>
        /// Java-to-managed callback that returns the int from the managed property unchanged.
        /// </summary>
        static int n_GetMajorNumberOfBaseModel (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads through the virtual property, so a subclass override decides the value Java
            // receives.
            return __this.MajorNumberOfBaseModel;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only int backed by getMajorNumberOfBaseModel; it caches its method ID and
        /// dispatches the same way as HwRevision.
        /// </summary>
        public virtual unsafe int MajorNumberOfBaseModel {
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='getMajorNumberOfBaseModel' and count(parameter)=0]"
            [Register ("getMajorNumberOfBaseModel", "()I", "GetGetMajorNumberOfBaseModelHandler")]
            get {
                if (id_getMajorNumberOfBaseModel == IntPtr.Zero)
                    id_getMajorNumberOfBaseModel = JNIEnv.GetMethodID (class_ref, "getMajorNumberOfBaseModel", "()I");
                // A managed subclass gets a non-virtual call here, so base access reaches the Java
                // method rather than the override.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod  (Handle, id_getMajorNumberOfBaseModel);
                else
                    return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMajorNumberOfBaseModel", "()I"));
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for getModelName; the delegate returns an object reference, which here is a
        /// Java string.
        /// </summary>
        static Delegate GetGetModelNameHandler ()
        {
            if (cb_getModelName == null)
                cb_getModelName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModelName);
            return cb_getModelName;
        }

        /// <summary>
        /// Java-to-managed callback that converts the managed string into a new Java string for the
        /// caller.
        /// </summary>
        static IntPtr n_GetModelName (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // NewString allocates a local reference that becomes the jstring Java receives.
            return JNIEnv.NewString (__this.ModelName);
        }
#pragma warning restore 0169

        /// <summary>
        /// Nullable string property backed by getModelName with signature ()Ljava/lang/String;.
        /// </summary>
        public virtual unsafe string? ModelName {
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='getModelName' and count(parameter)=0]"
            [Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler")]
            get {
                if (id_getModelName == IntPtr.Zero)
                    id_getModelName = JNIEnv.GetMethodID (class_ref, "getModelName", "()Ljava/lang/String;");
                // The returned local reference is owned by GetString through TransferLocalRef and
                // is released after conversion.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getModelName), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getModelName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for getProcessorName, built once and cached like the other string handlers.
        /// </summary>
        static Delegate GetGetProcessorNameHandler ()
        {
            if (cb_getProcessorName == null)
                cb_getProcessorName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProcessorName);
            return cb_getProcessorName;
        }

        /// <summary>
        /// Java-to-managed callback for getProcessorName; it returns a fresh jstring built from the
        /// managed property.
        /// </summary>
        static IntPtr n_GetProcessorName (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // If an override returns a string, Java receives a new local reference holding it.
            return JNIEnv.NewString (__this.ProcessorName);
        }
#pragma warning restore 0169

        /// <summary>
        /// Nullable string property backed by getProcessorName; it follows the same lookup,
        /// dispatch and conversion steps as ModelName.
        /// </summary>
        public virtual unsafe string? ProcessorName {
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='getProcessorName' and count(parameter)=0]"
            [Register ("getProcessorName", "()Ljava/lang/String;", "GetGetProcessorNameHandler")]
            get {
                if (id_getProcessorName == IntPtr.Zero)
                    id_getProcessorName = JNIEnv.GetMethodID (class_ref, "getProcessorName", "()Ljava/lang/String;");
                // Virtual call for the exact bound type, non-virtual for managed subclasses;
                // either result is converted and its local reference released.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProcessorName), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProcessorName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for getShowSoftKeyboard, registered with the boolean-returning delegate shape.
        /// </summary>
        static Delegate GetGetShowSoftKeyboardHandler ()
        {
            if (cb_getShowSoftKeyboard == null)
                cb_getShowSoftKeyboard = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetShowSoftKeyboard);
            return cb_getShowSoftKeyboard;
        }

        /// <summary>
        /// Java-to-managed getter callback; the managed bool becomes the JNI boolean result.
        /// </summary>
        static bool n_GetShowSoftKeyboard (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Goes through the virtual property, so managed overrides are honoured.
            return __this.ShowSoftKeyboard;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Connector for setShowSoftKeyboard, taking one boolean and returning nothing.
        /// </summary>
        static Delegate GetSetShowSoftKeyboard_ZHandler ()
        {
            if (cb_setShowSoftKeyboard_Z == null)
                cb_setShowSoftKeyboard_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShowSoftKeyboard_Z);
            return cb_setShowSoftKeyboard_Z;
        }

        /// <summary>
        /// Invoked when Java calls setShowSoftKeyboard on a managed-backed object.
        /// </summary>
        static void n_SetShowSoftKeyboard_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Forwards the Java boolean into the managed setter.
            __this.ShowSoftKeyboard = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-write boolean mapped onto getShowSoftKeyboard and setShowSoftKeyboard, each with
        /// its own cached method ID.
        /// </summary>
        public virtual unsafe bool ShowSoftKeyboard {
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='getShowSoftKeyboard' and count(parameter)=0]"
            [Register ("getShowSoftKeyboard", "()Z", "GetGetShowSoftKeyboardHandler")]
            get {
                if (id_getShowSoftKeyboard == IntPtr.Zero)
                    id_getShowSoftKeyboard = JNIEnv.GetMethodID (class_ref, "getShowSoftKeyboard", "()Z");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod  (Handle, id_getShowSoftKeyboard);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getShowSoftKeyboard", "()Z"));
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='setShowSoftKeyboard' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setShowSoftKeyboard", "(Z)V", "GetSetShowSoftKeyboard_ZHandler")]
            set {
                // Resolves and caches the setter ID under the (Z)V signature, separately from the
                // getter's ()Z ID.
                if (id_setShowSoftKeyboard_Z == IntPtr.Zero)
                    id_setShowSoftKeyboard_Z = JNIEnv.GetMethodID (class_ref, "setShowSoftKeyboard", "(Z)V");
                // Single stack slot for the boolean argument; no heap allocation is made per call.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                // Chooses virtual or non-virtual dispatch by the same runtime-type comparison used
                // throughout this class.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setShowSoftKeyboard_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setShowSoftKeyboard", "(Z)V"), __args);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for getTouchSensitivityValue with an int-returning delegate.
        /// </summary>
        static Delegate GetGetTouchSensitivityValueHandler ()
        {
            if (cb_getTouchSensitivityValue == null)
                cb_getTouchSensitivityValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTouchSensitivityValue);
            return cb_getTouchSensitivityValue;
        }

        /// <summary>
        /// Java-to-managed callback that returns the managed int as is.
        /// </summary>
        static int n_GetTouchSensitivityValue (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads the virtual property, so overrides determine what Java sees.
            return __this.TouchSensitivityValue;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Connector for setTouchSensitivityValue; the delegate takes one int and returns nothing.
        /// </summary>
        static Delegate GetSetTouchSensitivityValue_IHandler ()
        {
            if (cb_setTouchSensitivityValue_I == null)
                cb_setTouchSensitivityValue_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTouchSensitivityValue_I);
            return cb_setTouchSensitivityValue_I;
        }

        /// <summary>
        /// Invoked when Java calls setTouchSensitivityValue on a managed-backed object; p0 is the
        /// Java int.
        /// </summary>
        static void n_SetTouchSensitivityValue_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Passes the int straight to the managed setter without any range check.
            __this.TouchSensitivityValue = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-write int mapped to getTouchSensitivityValue and setTouchSensitivityValue; the
        /// managed side does not clamp or validate, so any int, negative ones included, reaches
        /// Java unchanged.
        /// </summary>
        public virtual unsafe int TouchSensitivityValue {
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='getTouchSensitivityValue' and count(parameter)=0]"
            [Register ("getTouchSensitivityValue", "()I", "GetGetTouchSensitivityValueHandler")]
            get {
                if (id_getTouchSensitivityValue == IntPtr.Zero)
                    id_getTouchSensitivityValue = JNIEnv.GetMethodID (class_ref, "getTouchSensitivityValue", "()I");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod  (Handle, id_getTouchSensitivityValue);
                else
                    return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTouchSensitivityValue", "()I"));
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='setTouchSensitivityValue' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setTouchSensitivityValue", "(I)V", "GetSetTouchSensitivityValue_IHandler")]
            set {
                // The setter ID is cached under the (I)V signature.
                if (id_setTouchSensitivityValue_I == IntPtr.Zero)
                    id_setTouchSensitivityValue_I = JNIEnv.GetMethodID (class_ref, "setTouchSensitivityValue", "(I)V");
                // One stack-allocated JValue carries the int argument.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                // Virtual call for the exact bound type, otherwise non-virtual to the Java
                // implementation.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setTouchSensitivityValue_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTouchSensitivityValue", "(I)V"), __args);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for the Java isUsingConsoleSerialPort method; the handler name keeps the Java
        /// "is" prefix even though the property drops it.
        /// </summary>
        static Delegate GetIsUsingConsoleSerialPortHandler ()
        {
            if (cb_isUsingConsoleSerialPort == null)
                cb_isUsingConsoleSerialPort = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUsingConsoleSerialPort);
            return cb_isUsingConsoleSerialPort;
        }

        /// <summary>
        /// Java-to-managed callback returning the managed UsingConsoleSerialPort value.
        /// </summary>
        static bool n_IsUsingConsoleSerialPort (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads through the virtual property so that an override can answer.
            return __this.UsingConsoleSerialPort;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Connector for setUsingConsoleSerialPort with a boolean argument.
        /// </summary>
        static Delegate GetSetUsingConsoleSerialPort_ZHandler ()
        {
            if (cb_setUsingConsoleSerialPort_Z == null)
                cb_setUsingConsoleSerialPort_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUsingConsoleSerialPort_Z);
            return cb_setUsingConsoleSerialPort_Z;
        }

        /// <summary>
        /// Invoked when Java sets the flag on a managed-backed object.
        /// </summary>
        static void n_SetUsingConsoleSerialPort_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Forwards the boolean to the managed setter.
            __this.UsingConsoleSerialPort = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-write boolean whose getter maps to isUsingConsoleSerialPort and whose setter maps
        /// to setUsingConsoleSerialPort.
        /// </summary>
        public virtual unsafe bool UsingConsoleSerialPort {
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='isUsingConsoleSerialPort' and count(parameter)=0]"
            [Register ("isUsingConsoleSerialPort", "()Z", "GetIsUsingConsoleSerialPortHandler")]
            get {
                // Caches the getter ID under the Java name isUsingConsoleSerialPort, which differs
                // from the property name.
                if (id_isUsingConsoleSerialPort == IntPtr.Zero)
                    id_isUsingConsoleSerialPort = JNIEnv.GetMethodID (class_ref, "isUsingConsoleSerialPort", "()Z");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod  (Handle, id_isUsingConsoleSerialPort);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isUsingConsoleSerialPort", "()Z"));
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='setUsingConsoleSerialPort' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setUsingConsoleSerialPort", "(Z)V", "GetSetUsingConsoleSerialPort_ZHandler")]
            set {
                // The setter ID is cached independently under (Z)V.
                if (id_setUsingConsoleSerialPort_Z == IntPtr.Zero)
                    id_setUsingConsoleSerialPort_Z = JNIEnv.GetMethodID (class_ref, "setUsingConsoleSerialPort", "(Z)V");
                // Stack slot for the single boolean argument.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                // Same runtime-type check as the other accessors chooses how the call is
                // dispatched.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setUsingConsoleSerialPort_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUsingConsoleSerialPort", "(Z)V"), __args);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for getVibrateOnTouchEnabled, using the boolean-returning delegate shape.
        /// </summary>
        static Delegate GetGetVibrateOnTouchEnabledHandler ()
        {
            if (cb_getVibrateOnTouchEnabled == null)
                cb_getVibrateOnTouchEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetVibrateOnTouchEnabled);
            return cb_getVibrateOnTouchEnabled;
        }

        /// <summary>
        /// Java-to-managed callback returning the managed flag.
        /// </summary>
        static bool n_GetVibrateOnTouchEnabled (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads the virtual property so that overrides take effect.
            return __this.VibrateOnTouchEnabled;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Connector for setVibrateOnTouchEnabled taking one boolean.
        /// </summary>
        static Delegate GetSetVibrateOnTouchEnabled_ZHandler ()
        {
            if (cb_setVibrateOnTouchEnabled_Z == null)
                cb_setVibrateOnTouchEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetVibrateOnTouchEnabled_Z);
            return cb_setVibrateOnTouchEnabled_Z;
        }

        /// <summary>
        /// Invoked when Java sets the vibrate flag on a managed-backed object.
        /// </summary>
        static void n_SetVibrateOnTouchEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Passes the Java boolean to the managed setter.
            __this.VibrateOnTouchEnabled = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-write boolean mapped to getVibrateOnTouchEnabled and setVibrateOnTouchEnabled.
        /// </summary>
        public virtual unsafe bool VibrateOnTouchEnabled {
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='getVibrateOnTouchEnabled' and count(parameter)=0]"
            [Register ("getVibrateOnTouchEnabled", "()Z", "GetGetVibrateOnTouchEnabledHandler")]
            get {
                if (id_getVibrateOnTouchEnabled == IntPtr.Zero)
                    id_getVibrateOnTouchEnabled = JNIEnv.GetMethodID (class_ref, "getVibrateOnTouchEnabled", "()Z");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod  (Handle, id_getVibrateOnTouchEnabled);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVibrateOnTouchEnabled", "()Z"));
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='setVibrateOnTouchEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setVibrateOnTouchEnabled", "(Z)V", "GetSetVibrateOnTouchEnabled_ZHandler")]
            set {
                // Caches the setter's (Z)V method ID on first use.
                if (id_setVibrateOnTouchEnabled_Z == IntPtr.Zero)
                    id_setVibrateOnTouchEnabled_Z = JNIEnv.GetMethodID (class_ref, "setVibrateOnTouchEnabled", "(Z)V");
                // One JValue on the stack holds the boolean.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                // Virtual for the bound type, non-virtual on ThresholdClass for managed
                // subclasses.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setVibrateOnTouchEnabled_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVibrateOnTouchEnabled", "(Z)V"), __args);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for asBinder; the delegate returns an object reference.
        /// </summary>
        static Delegate GetAsBinderHandler ()
        {
            if (cb_asBinder == null)
                cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
            return cb_asBinder;
        }

        /// <summary>
        /// Java-to-managed callback that hands the managed binder back to Java as a JNI reference.
        /// </summary>
        static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle produces a local reference for the returned managed IBinder, which
            // Java takes as the return value.
            return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='asBinder' and count(parameter)=0]"
        [Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
        public virtual unsafe global::Android.OS.IBinder? AsBinder ()
        {
            // Caches the asBinder method ID, whose return type is android.os.IBinder.
            if (id_asBinder == IntPtr.Zero)
                id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
            // The returned reference is wrapped with TransferLocalRef, so the managed IBinder
            // wrapper owns it and the caller does not delete it.
            if (GetType () == ThresholdType)
                return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "asBinder", "()Landroid/os/IBinder;")), JniHandleOwnership.TransferLocalRef);
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for checkPassword, with a delegate taking an array reference, an int and a
        /// string reference and returning a boolean.
        /// </summary>
        static Delegate GetCheckPassword_arrayBILjava_lang_String_Handler ()
        {
            if (cb_checkPassword_arrayBILjava_lang_String_ == null)
                cb_checkPassword_arrayBILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_Z) n_CheckPassword_arrayBILjava_lang_String_);
            return cb_checkPassword_arrayBILjava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed callback: native_p0 is a Java byte array, p1 an int and native_p2 a Java
        /// string, all still owned by the JNI frame.
        /// </summary>
        static bool n_CheckPassword_arrayBILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // GetArray copies the Java bytes into a new managed byte array; DoNotTransfer leaves
            // the Java array reference alive for the copy-back below.
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // Converts the Java string without taking ownership of its reference; it may be null.
            string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            // Calls the managed method, which can modify the bytes in p0.
            bool __ret = __this.CheckPassword (p0, p1, p2);
            // The copy-back is skipped when the Java array was null, because p0 is then null too.
            if (p0 != null) {
                // Writes any changes the managed method made back into the Java array, so the Java
                // caller sees the same byte contents it would with a plain Java implementation.
                JNIEnv.CopyArray (p0, native_p0);
            }
            // The result is returned only after the array copy-back has run.
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='checkPassword' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
        [Register ("checkPassword", "([BILjava/lang/String;)Z", "GetCheckPassword_arrayBILjava_lang_String_Handler")]
        public virtual unsafe bool CheckPassword (byte[]? p0, int p1, string? p2)
        {
            // Caches the method ID for the ([BILjava/lang/String;)Z signature.
            if (id_checkPassword_arrayBILjava_lang_String_ == IntPtr.Zero)
                id_checkPassword_arrayBILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "checkPassword", "([BILjava/lang/String;)Z");
            // NewArray copies the managed bytes into a new Java byte array local reference; the
            // Java method works on this copy, not on p0 itself.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            // The string becomes a new Java string local reference, which is released in the
            // finally block.
            IntPtr native_p2 = JNIEnv.NewString (p2);
            // The try ensures the local references are released and the array is copied back even
            // if the Java call throws.
            try {
                // Three stack slots hold the arguments in the order of the Java signature: byte
                // array, int, string.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (native_p2);
                bool __ret;
                // Dispatch follows the same runtime-type rule used by the properties.
                if (GetType () == ThresholdType)
                    __ret = JNIEnv.CallBooleanMethod  (Handle, id_checkPassword_arrayBILjava_lang_String_, __args);
                else
                    __ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkPassword", "([BILjava/lang/String;)Z"), __args);
                // The return in the try still runs the finally block first, so p0 is updated
                // before the caller sees the result.
                return __ret;
            } finally {
                // Copy-back and array release only happen for a non-null input array.
                if (p0 != null) {
                    // Copies bytes changed by the Java method back into the caller's managed
                    // array; for example, if Java zeroes the buffer, p0 is all zeros after the
                    // call.
                    JNIEnv.CopyArray (native_p0, p0);
                    // Releases the Java array once its contents have been copied back.
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                // Releases the string reference whether or not p2 was null.
                JNIEnv.DeleteLocalRef (native_p2);
                // Keeps p0 reachable until after the native array work ends, so it is not
                // collected while its copy is still in use.
                GC.KeepAlive (p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for clearFieldMDB, whose delegate takes one int and returns an int.
        /// </summary>
        static Delegate GetClearFieldMDB_IHandler ()
        {
            if (cb_clearFieldMDB_I == null)
                cb_clearFieldMDB_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ClearFieldMDB_I);
            return cb_clearFieldMDB_I;
        }

        /// <summary>
        /// Java-to-managed callback forwarding the int argument and returning the managed result.
        /// </summary>
        static int n_ClearFieldMDB_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Calls the virtual method, so a subclass override decides the int returned to Java.
            return __this.ClearFieldMDB (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='clearFieldMDB' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("clearFieldMDB", "(I)I", "GetClearFieldMDB_IHandler")]
        public virtual unsafe int ClearFieldMDB (int p0)
        {
            if (id_clearFieldMDB_I == IntPtr.Zero)
                id_clearFieldMDB_I = JNIEnv.GetMethodID (class_ref, "clearFieldMDB", "(I)I");
            // One stack slot carries the int argument to Java.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // The int result from the Java method is returned unchanged; there is no managed
            // interpretation of its value.
            if (GetType () == ThresholdType)
                return JNIEnv.CallIntMethod  (Handle, id_clearFieldMDB_I, __args);
            else
                return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearFieldMDB", "(I)I"), __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for clearRegionMDB, whose delegate takes two ints and returns an int.
        /// </summary>
        static Delegate GetClearRegionMDB_IIHandler ()
        {
            if (cb_clearRegionMDB_II == null)
                cb_clearRegionMDB_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_ClearRegionMDB_II);
            return cb_clearRegionMDB_II;
        }

        /// <summary>
        /// Java-to-managed callback; p0 and p1 arrive in the same order Java passed them.
        /// </summary>
        static int n_ClearRegionMDB_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Forwards both ints, unchanged and in order, to the managed ClearRegionMDB and
            // returns its int result to Java.
            return __this.ClearRegionMDB (p0, p1);
        }
#pragma warning restore 0169

    }
}
