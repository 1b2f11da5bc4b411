/*
 * Lets managed code call methods on a Java scanner-service object through JNI, and lets Java call
 * back into managed implementations of the same interface. Each outgoing method looks up its Java
 * method ID on first use and caches it in a static field. It then packs the arguments into a
 * stack-allocated JValue array and invokes the method on this object's Handle. Each incoming path
 * pairs a static n_ method with a Get…Handler method. The n_ method turns raw JNI handles back
 * into managed objects and forwards the call to the interface method, and the Get…Handler method
 * wraps it in a delegate once and reuses it. The byte-array paths copy element values back after
 * the call, so the caller sees changes made on the other side.
 */
using System;
using Android.Runtime;

namespace Device.Common
{
    internal partial class IScannerServiceInvoker : global::Java.Lang.Object, global::Device.Common.IScannerService
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymSetSymId' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='char']]"
        public unsafe void ADecodeSymSetSymId(int p0, char p1)
        {
            // The method ID is resolved once against class_ref and cached. The descriptor (IC)V
            // means an int and a char go in and nothing comes back, and it must match the Java
            // declaration exactly or the lookup fails.
            if (id_aDecodeSymSetSymId_IC == IntPtr.Zero)
                id_aDecodeSymSetSymId_IC = JNIEnv.GetMethodID(class_ref, "aDecodeSymSetSymId", "(IC)V");
            // Stack memory is enough here because CallVoidMethod reads the arguments during the
            // call and they are not needed afterwards.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSymSetSymId_IC, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeWriteBeepFile' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        public unsafe void ADecodeWriteBeepFile(byte[] p0)
        {
            if (id_aDecodeWriteBeepFile_arrayB == IntPtr.Zero)
                id_aDecodeWriteBeepFile_arrayB = JNIEnv.GetMethodID(class_ref, "aDecodeWriteBeepFile", "([B)V");
            // The managed bytes are copied into a new Java byte[] held as a local reference. This
            // call only works on that copy, not on p0 itself.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeWriteBeepFile_arrayB, __args);
            // The Java array's current contents are copied back into p0, so writes made by the
            // Java method reach the caller. After that the local reference created above is
            // released.
            if (p0 != null) {
                JNIEnv.CopyArray(native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Java calls this to reach a managed implementation. Both handles are borrowed
        /// (DoNotTransfer), so this method never releases them. The Java array is read into a
        /// managed byte[] before the call.
        /// </summary>
        static void n_ADecodeWriteBeepFile_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.ADecodeWriteBeepFile (p0);
            // Mirrors the outgoing path: changes the managed implementation made to the array are
            // written back into the Java array, so the Java caller sees them.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
        }

        /// <summary>
        /// The delegate is created only once and kept in a static field. Every request gets the
        /// same instance, and that instance stays referenced for as long as the type is loaded.
        /// </summary>
        private static Delegate GetADecodeWriteBeepFile_arrayBHandler()
        {
            if (cb_aDecodeWriteBeepFile_arrayB == null)
                cb_aDecodeWriteBeepFile_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeWriteBeepFile_arrayB);
            return cb_aDecodeWriteBeepFile_arrayB;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aRegisterDecodeStateCallback' and count(parameter)=1 and parameter[1][@type='device.common.IDecodeStateCallback']]"
        public unsafe bool ARegisterDecodeStateCallback(global::Device.Common.IDecodeStateCallback p0)
        {
            // In the descriptor, the L…; part names the Java callback interface, and the trailing
            // Z means the Java method returns a boolean.
            if (id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == IntPtr.Zero)
                id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNIEnv.GetMethodID(class_ref, "aRegisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // The boolean result from Java is passed through unchanged. No check is made here of
            // what true or false means.
            bool __rval = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_, __args);
            return __rval;
        }

        static bool n_ARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming Java callback reference as a managed IDecodeStateCallback without
            // taking ownership of that reference.
            global::Device.Common.IDecodeStateCallback p0 = global::Java.Lang.Object.GetObject<global::Device.Common.IDecodeStateCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.ARegisterDecodeStateCallback (p0);
            return __ret;
        }

        private static Delegate GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler()
        {
            if (cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == null)
                cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_);
            return cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aUnregisterDecodeStateCallback' and count(parameter)=1 and parameter[1][@type='device.common.IDecodeStateCallback']]"
        public unsafe bool AUnregisterDecodeStateCallback(global::Device.Common.IDecodeStateCallback p0)
        {
            // Uses the same lazy lookup and cache pattern as registration, but with its own cached
            // ID, because the two Java methods are distinct.
            if (id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == IntPtr.Zero)
                id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNIEnv.GetMethodID(class_ref, "aUnregisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            bool __rval = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_, __args);
            return __rval;
        }

        static bool n_AUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Mirrors the registration callback: the handles are borrowed, the call is forwarded
            // to the managed implementation, and its boolean is returned to Java.
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Device.Common.IDecodeStateCallback p0 = global::Java.Lang.Object.GetObject<global::Device.Common.IDecodeStateCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.AUnregisterDecodeStateCallback (p0);
            return __ret;
        }

        private static Delegate GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler()
        {
            if (cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == null)
                cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_);
            return cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='asBinder' and count(parameter)=0]"
        public global::Android.OS.IBinder AsBinder()
        {
            if (id_asBinder == IntPtr.Zero)
                id_asBinder = JNIEnv.GetMethodID(class_ref, "asBinder", "()Landroid/os/IBinder;");
            // The returned local reference is transferred to the managed wrapper
            // (TransferLocalRef). The wrapper becomes responsible for releasing it, so no explicit
            // DeleteLocalRef follows.
            global::Android.OS.IBinder __ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        static IntPtr n_AsBinder(IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The cast calls AsBinder through Android.OS.IInterface. ToLocalJniHandle turns the
            // resulting managed object into a local JNI reference that Java can receive as the
            // return value.
            return JNIEnv.ToLocalJniHandle (((global::Android.OS.IInterface) __this).AsBinder ());
        }

        private static Delegate GetAsBinderHandler()
        {
            // Uses the same once-only delegate caching as the other handlers.
            if (cb_asBinder == null)
                cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
            return cb_asBinder;
        }

        /// <summary>
        /// Resolves the Java class by its JNI name once, when the type's static fields are
        /// initialized. JNI class names use slashes rather than dots.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass ("device/common/IScannerService");
    }
}
