/*
 * Forwards scanner-service calls between managed code and a Java object over JNI, in both
 * directions. Each public method looks up its Java method ID from class_ref on first use and keeps
 * it in a static id_ field. It then packs any arguments into a stack-allocated JValue buffer,
 * invokes the method on this object's Handle, and converts Java strings and arrays back to managed
 * values. Each Get...Handler builds a delegate over its static n_ method once and keeps it in a
 * cb_ field. When that delegate is invoked with a JNI environment and object handle, the n_ method
 * finds the managed IScannerService for the handle, calls the matching public method and converts
 * the result for Java. The id_ and cb_ fields are static and shared by every instance, while
 * Handle ties each outgoing call to one Java object.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Device.Common
{
    internal partial class IScannerServiceInvoker : Java.Lang.Object, IScannerService {
        /// <summary>
        /// The Java method has signature (Ldevice/common/OCRProperty;)V and returns nothing, so
        /// whatever it produces can only reach the caller through the object passed as p0.
        /// </summary>
        public unsafe void ADecodeGetOCRTemplates (global::Device.Common.OCRProperty p0)
        {
            // The lookup by name and signature runs only while the cached ID is still IntPtr.Zero;
            // every later call reuses the stored ID. The name and signature string must match the
            // Java method exactly, or GetMethodID fails.
            if (id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ == IntPtr.Zero)
                id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V");
            // One JValue slot per Java parameter. The buffer lives on this method's stack frame,
            // which is enough because CallVoidMethod reads it before returning.
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (  Handle, id_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate over n_ADecodeGetPEWEnable on the first request and hands back the
        /// same instance afterwards. Keeping it in a static field keeps it alive instead of
        /// building a new one per request.
        /// </summary>
        static Delegate GetADecodeGetPEWEnableHandler ()
        {
            if (cb_aDecodeGetPEWEnable == null)
                cb_aDecodeGetPEWEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPEWEnable);
            return cb_aDecodeGetPEWEnable;
        }

        /// <summary>
        /// Entry point for incoming calls. GetObject maps native__this to its managed
        /// IScannerService with DoNotTransfer, because the reference belongs to the JNI caller and
        /// must not be released here. The int result goes back unchanged.
        /// </summary>
        static int n_ADecodeGetPEWEnable (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetPEWEnable ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature ()I: no arguments and a primitive int result, so there is nothing to marshal
        /// or release after the call.
        /// </summary>
        public int ADecodeGetPEWEnable ()
        {
            if (id_aDecodeGetPEWEnable == IntPtr.Zero)
                id_aDecodeGetPEWEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetPEWEnable", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetPEWEnable);
        }

#pragma warning disable 0169
        /// <summary>
        /// Follows the same build-once pattern as the other handlers, but the delegate type matches
        /// an n_ method that returns a Java reference as IntPtr rather than an int.
        /// </summary>
        static Delegate GetADecodeGetPSOCVersionHandler ()
        {
            if (cb_aDecodeGetPSOCVersion == null)
                cb_aDecodeGetPSOCVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPSOCVersion);
            return cb_aDecodeGetPSOCVersion;
        }

        /// <summary>
        /// JNIEnv.NewString turns the managed string into a new Java string and returns its handle,
        /// which is what the caller receives as the ()Ljava/lang/String; result.
        /// </summary>
        static IntPtr n_ADecodeGetPSOCVersion (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ADecodeGetPSOCVersion ());
        }
#pragma warning restore 0169

        /// <summary>
        /// CallObjectMethod yields a local reference to a Java string. GetString converts it and,
        /// with TransferLocalRef, takes ownership and deletes that reference, so repeated calls do
        /// not pile up local references.
        /// </summary>
        public string ADecodeGetPSOCVersion ()
        {
            if (id_aDecodeGetPSOCVersion == IntPtr.Zero)
                id_aDecodeGetPSOCVersion = JNIEnv.GetMethodID (class_ref, "aDecodeGetPSOCVersion", "()Ljava/lang/String;");
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (  Handle, id_aDecodeGetPSOCVersion), JniHandleOwnership.TransferLocalRef);
        }

#pragma warning disable 0169
        /// <summary>
        /// Its delegate type differs from the no-argument getters because n_ADecodeGetParameter_I
        /// takes an extra int parameter.
        /// </summary>
        static Delegate GetADecodeGetParameter_IHandler ()
        {
            if (cb_aDecodeGetParameter_I == null)
                cb_aDecodeGetParameter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeGetParameter_I);
            return cb_aDecodeGetParameter_I;
        }

        /// <summary>
        /// The int argument p0 arrives as a plain JNI int and needs no conversion before it is
        /// forwarded.
        /// </summary>
        static int n_ADecodeGetParameter_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetParameter (p0);
        }
#pragma warning restore 0169

        public unsafe int ADecodeGetParameter (int p0)
        {
            if (id_aDecodeGetParameter_I == IntPtr.Zero)
                id_aDecodeGetParameter_I = JNIEnv.GetMethodID (class_ref, "aDecodeGetParameter", "(I)I");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
            __args [0] = new JValue (p0);
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetParameter_I, __args);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetParameterEx_arrayIarrayIHandler ()
        {
            if (cb_aDecodeGetParameterEx_arrayIarrayI == null)
                cb_aDecodeGetParameterEx_arrayIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_ADecodeGetParameterEx_arrayIarrayI);
            return cb_aDecodeGetParameterEx_arrayIarrayI;
        }

        /// <summary>
        /// Both arrays get in-out behaviour. GetArray copies each Java int[] into a new managed
        /// int[], the managed method may write into those copies, and CopyArray then pushes their
        /// contents back into the original Java arrays for the caller to see.
        /// </summary>
        static int n_ADecodeGetParameterEx_arrayIarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
            int[] p1 = (int[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
            // The call must happen before the copy-back, or the Java arrays would keep their old
            // contents instead of the values ADecodeGetParameterEx wrote.
            int __ret = __this.ADecodeGetParameterEx (p0, p1);
            // The null checks skip the copy-back for any array that did not come through as a
            // managed array.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
            return __ret;
        }
#pragma warning restore 0169

        public unsafe int ADecodeGetParameterEx (int[] p0, int[] p1)
        {
            if (id_aDecodeGetParameterEx_arrayIarrayI == IntPtr.Zero)
                id_aDecodeGetParameterEx_arrayIarrayI = JNIEnv.GetMethodID (class_ref, "aDecodeGetParameterEx", "([I[I)I");
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            // Slot order follows the signature: slot 0 carries the first array handle and slot 1
            // the second, so swapping them would swap the arrays seen by Java.
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (native_p1);
            // The int result is kept aside so the arrays can be refreshed before it is returned.
            int __ret = JNIEnv.CallIntMethod (  Handle, id_aDecodeGetParameterEx_arrayIarrayI, __args);
            // Copy-back comes before DeleteLocalRef because the temporary Java array must still be
            // valid while it is read. Deleting it afterwards frees the local reference once its
            // values are in p0.
            if (p0 != null) {
                JNIEnv.CopyArray (native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
            // The same copy-then-release order applies to p1, again only when a managed array was
            // supplied.
            if (p1 != null) {
                JNIEnv.CopyArray (native_p1, p1);
                JNIEnv.DeleteLocalRef (native_p1);
            }
            return __ret;
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetPhoneDisplayModeHandler ()
        {
            if (cb_aDecodeGetPhoneDisplayMode == null)
                cb_aDecodeGetPhoneDisplayMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPhoneDisplayMode);
            return cb_aDecodeGetPhoneDisplayMode;
        }

        /// <summary>
        /// Like the other int getters, it resolves the managed instance from native__this and
        /// returns the int to Java directly.
        /// </summary>
        static int n_ADecodeGetPhoneDisplayMode (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetPhoneDisplayMode ();
        }
#pragma warning restore 0169

        /// <summary>
        /// No arguments, so no JValue buffer is needed. CallIntMethod takes just the handle and the
        /// cached ID.
        /// </summary>
        public int ADecodeGetPhoneDisplayMode ()
        {
            if (id_aDecodeGetPhoneDisplayMode == IntPtr.Zero)
                id_aDecodeGetPhoneDisplayMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetPhoneDisplayMode", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetPhoneDisplayMode);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetPostfixHandler ()
        {
            if (cb_aDecodeGetPostfix == null)
                cb_aDecodeGetPostfix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPostfix);
            return cb_aDecodeGetPostfix;
        }

        /// <summary>
        /// Converts the managed string into a fresh Java string, so Java receives a handle it can
        /// use after this method returns.
        /// </summary>
        static IntPtr n_ADecodeGetPostfix (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ADecodeGetPostfix ());
        }
#pragma warning restore 0169

        /// <summary>
        /// The returned local reference is handed to GetString with TransferLocalRef, which
        /// converts it and releases it in one step.
        /// </summary>
        public string ADecodeGetPostfix ()
        {
            if (id_aDecodeGetPostfix == IntPtr.Zero)
                id_aDecodeGetPostfix = JNIEnv.GetMethodID (class_ref, "aDecodeGetPostfix", "()Ljava/lang/String;");
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (  Handle, id_aDecodeGetPostfix), JniHandleOwnership.TransferLocalRef);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetPostfixEnableHandler ()
        {
            if (cb_aDecodeGetPostfixEnable == null)
                cb_aDecodeGetPostfixEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPostfixEnable);
            return cb_aDecodeGetPostfixEnable;
        }

        static int n_ADecodeGetPostfixEnable (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetPostfixEnable ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Uses its own cached ID. Sharing one field between getters would call the wrong Java
        /// method, because each ID is bound to one name and signature.
        /// </summary>
        public int ADecodeGetPostfixEnable ()
        {
            if (id_aDecodeGetPostfixEnable == IntPtr.Zero)
                id_aDecodeGetPostfixEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetPostfixEnable", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetPostfixEnable);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetPowerSaveModeHandler ()
        {
            if (cb_aDecodeGetPowerSaveMode == null)
                cb_aDecodeGetPowerSaveMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPowerSaveMode);
            return cb_aDecodeGetPowerSaveMode;
        }

        static int n_ADecodeGetPowerSaveMode (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetPowerSaveMode ();
        }
#pragma warning restore 0169

        public int ADecodeGetPowerSaveMode ()
        {
            if (id_aDecodeGetPowerSaveMode == IntPtr.Zero)
                id_aDecodeGetPowerSaveMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetPowerSaveMode", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetPowerSaveMode);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetPowerSaveTimeOutHandler ()
        {
            if (cb_aDecodeGetPowerSaveTimeOut == null)
                cb_aDecodeGetPowerSaveTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPowerSaveTimeOut);
            return cb_aDecodeGetPowerSaveTimeOut;
        }

        static int n_ADecodeGetPowerSaveTimeOut (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetPowerSaveTimeOut ();
        }
#pragma warning restore 0169

        /// <summary>
        /// The returned int is passed through without checks or scaling. Any unit or range is
        /// decided by the Java side.
        /// </summary>
        public int ADecodeGetPowerSaveTimeOut ()
        {
            if (id_aDecodeGetPowerSaveTimeOut == IntPtr.Zero)
                id_aDecodeGetPowerSaveTimeOut = JNIEnv.GetMethodID (class_ref, "aDecodeGetPowerSaveTimeOut", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetPowerSaveTimeOut);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetPrefixHandler ()
        {
            if (cb_aDecodeGetPrefix == null)
                cb_aDecodeGetPrefix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPrefix);
            return cb_aDecodeGetPrefix;
        }

        static IntPtr n_ADecodeGetPrefix (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ADecodeGetPrefix ());
        }
#pragma warning restore 0169

        /// <summary>
        /// String getter: the Java result is turned into a managed string and its local reference
        /// released, as with the other ()Ljava/lang/String; getters.
        /// </summary>
        public string ADecodeGetPrefix ()
        {
            if (id_aDecodeGetPrefix == IntPtr.Zero)
                id_aDecodeGetPrefix = JNIEnv.GetMethodID (class_ref, "aDecodeGetPrefix", "()Ljava/lang/String;");
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (  Handle, id_aDecodeGetPrefix), JniHandleOwnership.TransferLocalRef);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetPrefixEnableHandler ()
        {
            if (cb_aDecodeGetPrefixEnable == null)
                cb_aDecodeGetPrefixEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPrefixEnable);
            return cb_aDecodeGetPrefixEnable;
        }

        static int n_ADecodeGetPrefixEnable (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetPrefixEnable ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Returns the Java method's int untouched. This code does not fold it into a bool, so
        /// callers see whatever values the Java side uses.
        /// </summary>
        public int ADecodeGetPrefixEnable ()
        {
            if (id_aDecodeGetPrefixEnable == IntPtr.Zero)
                id_aDecodeGetPrefixEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetPrefixEnable", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetPrefixEnable);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetRedundancyLevelHandler ()
        {
            if (cb_aDecodeGetRedundancyLevel == null)
                cb_aDecodeGetRedundancyLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetRedundancyLevel);
            return cb_aDecodeGetRedundancyLevel;
        }

        static int n_ADecodeGetRedundancyLevel (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetRedundancyLevel ();
        }
#pragma warning restore 0169

        public int ADecodeGetRedundancyLevel ()
        {
            if (id_aDecodeGetRedundancyLevel == IntPtr.Zero)
                id_aDecodeGetRedundancyLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGetRedundancyLevel", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetRedundancyLevel);
        }

#pragma warning disable 0169
        /// <summary>
        /// The delegate type here matches an n_ method that takes one object handle and returns
        /// nothing.
        /// </summary>
        static Delegate GetADecodeGetResult_Ldevice_common_DecodeResult_Handler ()
        {
            if (cb_aDecodeGetResult_Ldevice_common_DecodeResult_ == null)
                cb_aDecodeGetResult_Ldevice_common_DecodeResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetResult_Ldevice_common_DecodeResult_);
            return cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
        }

        /// <summary>
        /// Incoming calls carry the DecodeResult as a raw handle. The overload of GetObject without
        /// jnienv wraps it as a managed DecodeResult, and DoNotTransfer leaves that reference owned
        /// by the caller.
        /// </summary>
        static void n_ADecodeGetResult_Ldevice_common_DecodeResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Device.Common.DecodeResult p0 = global::Java.Lang.Object.GetObject<global::Device.Common.DecodeResult> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeGetResult (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// The Java (Ldevice/common/DecodeResult;)V method returns nothing, so a result can only
        /// reach the caller through the DecodeResult passed in as p0.
        /// </summary>
        public unsafe void ADecodeGetResult (global::Device.Common.DecodeResult p0)
        {
            if (id_aDecodeGetResult_Ldevice_common_DecodeResult_ == IntPtr.Zero)
                id_aDecodeGetResult_Ldevice_common_DecodeResult_ = JNIEnv.GetMethodID (class_ref, "aDecodeGetResult", "(Ldevice/common/DecodeResult;)V");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
            // The JValue holds a reference to the Java object behind p0, not a copy, so changes
            // made by the Java method are on that same object.
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (  Handle, id_aDecodeGetResult_Ldevice_common_DecodeResult_, __args);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetResultAimIdEnableHandler ()
        {
            if (cb_aDecodeGetResultAimIdEnable == null)
                cb_aDecodeGetResultAimIdEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultAimIdEnable);
            return cb_aDecodeGetResultAimIdEnable;
        }

        static int n_ADecodeGetResultAimIdEnable (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetResultAimIdEnable ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Int getter with no arguments. The value crosses JNI as a primitive, so there is no
        /// reference to release.
        /// </summary>
        public int ADecodeGetResultAimIdEnable ()
        {
            if (id_aDecodeGetResultAimIdEnable == IntPtr.Zero)
                id_aDecodeGetResultAimIdEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetResultAimIdEnable", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetResultAimIdEnable);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetResultSymIdEnableHandler ()
        {
            if (cb_aDecodeGetResultSymIdEnable == null)
                cb_aDecodeGetResultSymIdEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultSymIdEnable);
            return cb_aDecodeGetResultSymIdEnable;
        }

        static int n_ADecodeGetResultSymIdEnable (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetResultSymIdEnable ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Same shape as ADecodeGetResultAimIdEnable but with its own cached method ID and Java
        /// method name.
        /// </summary>
        public int ADecodeGetResultSymIdEnable ()
        {
            if (id_aDecodeGetResultSymIdEnable == IntPtr.Zero)
                id_aDecodeGetResultSymIdEnable = JNIEnv.GetMethodID (class_ref, "aDecodeGetResultSymIdEnable", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetResultSymIdEnable);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetResultTypeHandler ()
        {
            if (cb_aDecodeGetResultType == null)
                cb_aDecodeGetResultType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultType);
            return cb_aDecodeGetResultType;
        }

        static int n_ADecodeGetResultType (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetResultType ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Returns the Java int unchanged. This code does not check the value against any set of
        /// result types.
        /// </summary>
        public int ADecodeGetResultType ()
        {
            if (id_aDecodeGetResultType == IntPtr.Zero)
                id_aDecodeGetResultType = JNIEnv.GetMethodID (class_ref, "aDecodeGetResultType", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetResultType);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetSameReadDataValidationHandler ()
        {
            if (cb_aDecodeGetSameReadDataValidation == null)
                cb_aDecodeGetSameReadDataValidation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSameReadDataValidation);
            return cb_aDecodeGetSameReadDataValidation;
        }

        static int n_ADecodeGetSameReadDataValidation (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetSameReadDataValidation ();
        }
#pragma warning restore 0169

        public int ADecodeGetSameReadDataValidation ()
        {
            if (id_aDecodeGetSameReadDataValidation == IntPtr.Zero)
                id_aDecodeGetSameReadDataValidation = JNIEnv.GetMethodID (class_ref, "aDecodeGetSameReadDataValidation", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetSameReadDataValidation);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetScanAngleHandler ()
        {
            if (cb_aDecodeGetScanAngle == null)
                cb_aDecodeGetScanAngle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetScanAngle);
            return cb_aDecodeGetScanAngle;
        }

        static int n_ADecodeGetScanAngle (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetScanAngle ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the Java int through without unit conversion.
        /// </summary>
        public int ADecodeGetScanAngle ()
        {
            if (id_aDecodeGetScanAngle == IntPtr.Zero)
                id_aDecodeGetScanAngle = JNIEnv.GetMethodID (class_ref, "aDecodeGetScanAngle", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetScanAngle);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetScanImageModeHandler ()
        {
            if (cb_aDecodeGetScanImageMode == null)
                cb_aDecodeGetScanImageMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetScanImageMode);
            return cb_aDecodeGetScanImageMode;
        }

        static int n_ADecodeGetScanImageMode (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetScanImageMode ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Looks up the ID on first use, then performs a direct int call on Handle.
        /// </summary>
        public int ADecodeGetScanImageMode ()
        {
            if (id_aDecodeGetScanImageMode == IntPtr.Zero)
                id_aDecodeGetScanImageMode = JNIEnv.GetMethodID (class_ref, "aDecodeGetScanImageMode", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetScanImageMode);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetScanKeyStartUpHandler ()
        {
            if (cb_aDecodeGetScanKeyStartUp == null)
                cb_aDecodeGetScanKeyStartUp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetScanKeyStartUp);
            return cb_aDecodeGetScanKeyStartUp;
        }

        static int n_ADecodeGetScanKeyStartUp (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetScanKeyStartUp ();
        }
#pragma warning restore 0169

        public int ADecodeGetScanKeyStartUp ()
        {
            if (id_aDecodeGetScanKeyStartUp == IntPtr.Zero)
                id_aDecodeGetScanKeyStartUp = JNIEnv.GetMethodID (class_ref, "aDecodeGetScanKeyStartUp", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetScanKeyStartUp);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetSecurityLevelHandler ()
        {
            if (cb_aDecodeGetSecurityLevel == null)
                cb_aDecodeGetSecurityLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSecurityLevel);
            return cb_aDecodeGetSecurityLevel;
        }

        static int n_ADecodeGetSecurityLevel (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetSecurityLevel ();
        }
#pragma warning restore 0169

        /// <summary>
        /// The int is forwarded as is. No range checks are applied here.
        /// </summary>
        public int ADecodeGetSecurityLevel ()
        {
            if (id_aDecodeGetSecurityLevel == IntPtr.Zero)
                id_aDecodeGetSecurityLevel = JNIEnv.GetMethodID (class_ref, "aDecodeGetSecurityLevel", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetSecurityLevel);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetSerialNumberHandler ()
        {
            if (cb_aDecodeGetSerialNumber == null)
                cb_aDecodeGetSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetSerialNumber);
            return cb_aDecodeGetSerialNumber;
        }

        /// <summary>
        /// Builds a new Java string from the managed result for the ()Ljava/lang/String; contract.
        /// </summary>
        static IntPtr n_ADecodeGetSerialNumber (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ADecodeGetSerialNumber ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Converts and releases the Java string in one step through GetString with
        /// TransferLocalRef.
        /// </summary>
        public string ADecodeGetSerialNumber ()
        {
            if (id_aDecodeGetSerialNumber == IntPtr.Zero)
                id_aDecodeGetSerialNumber = JNIEnv.GetMethodID (class_ref, "aDecodeGetSerialNumber", "()Ljava/lang/String;");
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (  Handle, id_aDecodeGetSerialNumber), JniHandleOwnership.TransferLocalRef);
        }

#pragma warning disable 0169
        /// <summary>
        /// The delegate type matches an n_ method taking one object handle and one int, with no
        /// return value.
        /// </summary>
        static Delegate GetADecodeGetStyle_Ldevice_common_StyleConfig_IHandler ()
        {
            if (cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I == null)
                cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ADecodeGetStyle_Ldevice_common_StyleConfig_I);
            return cb_aDecodeGetStyle_Ldevice_common_StyleConfig_I;
        }

        /// <summary>
        /// The StyleConfig arrives as a handle and is wrapped with GetObject without taking
        /// ownership. The int p1 needs no conversion.
        /// </summary>
        static void n_ADecodeGetStyle_Ldevice_common_StyleConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Device.Common.StyleConfig p0 = global::Java.Lang.Object.GetObject<global::Device.Common.StyleConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ADecodeGetStyle (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Arguments of different kinds share one JValue buffer: slot 0 carries the StyleConfig
        /// reference and slot 1 the int, in the order of (Ldevice/common/StyleConfig;I)V. Because
        /// the method returns nothing, any data comes back only through the object passed as p0.
        /// </summary>
        public unsafe void ADecodeGetStyle (global::Device.Common.StyleConfig p0, int p1)
        {
            if (id_aDecodeGetStyle_Ldevice_common_StyleConfig_I == IntPtr.Zero)
                id_aDecodeGetStyle_Ldevice_common_StyleConfig_I = JNIEnv.GetMethodID (class_ref, "aDecodeGetStyle", "(Ldevice/common/StyleConfig;I)V");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (  Handle, id_aDecodeGetStyle_Ldevice_common_StyleConfig_I, __args);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetStyleTotalCountHandler ()
        {
            if (cb_aDecodeGetStyleTotalCount == null)
                cb_aDecodeGetStyleTotalCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetStyleTotalCount);
            return cb_aDecodeGetStyleTotalCount;
        }

        static int n_ADecodeGetStyleTotalCount (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetStyleTotalCount ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Int getter. This code does not tie the returned count to the p1 argument of
        /// ADecodeGetStyle.
        /// </summary>
        public int ADecodeGetStyleTotalCount ()
        {
            if (id_aDecodeGetStyleTotalCount == IntPtr.Zero)
                id_aDecodeGetStyleTotalCount = JNIEnv.GetMethodID (class_ref, "aDecodeGetStyleTotalCount", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetStyleTotalCount);
        }

#pragma warning disable 0169
        static Delegate GetADecodeGetSupport2DHandler ()
        {
            if (cb_aDecodeGetSupport2D == null)
                cb_aDecodeGetSupport2D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSupport2D);
            return cb_aDecodeGetSupport2D;
        }

        static int n_ADecodeGetSupport2D (IntPtr jnienv, IntPtr native__this)
        {
            global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ADecodeGetSupport2D ();
        }
#pragma warning restore 0169

        public int ADecodeGetSupport2D ()
        {
            if (id_aDecodeGetSupport2D == IntPtr.Zero)
                id_aDecodeGetSupport2D = JNIEnv.GetMethodID (class_ref, "aDecodeGetSupport2D", "()I");
            return JNIEnv.CallIntMethod (  Handle, id_aDecodeGetSupport2D);
        }
    }
}
