/*
 * Lets .NET code call the Java class device/sdk/KeyManager over JNI: read keypad and input-style
 * state, switch or remove the KCMapFile, get and set HiJackData and HijackingKeys, and obtain the
 * Java-side instance through Instance. Each outgoing call looks up its JNI method ID once, keeps
 * it in a static id_ field, and then calls into Java. When the object is a managed subclass, a
 * ThresholdType check switches to a nonvirtual call on this Java class. Calls in the other
 * direction enter through the static n_ methods. The handler named as the third Register argument
 * returns each n_ method's delegate, which is cached in a cb_ field. All cached IDs and delegates
 * are static, shared by every instance, and set lazily on first use.
 */
using System;
using Android.Runtime;

namespace Device.Sdk
{
    /// <summary>
    /// DoNotGenerateAcw = true binds this type to the existing Java class device/sdk/KeyManager
    /// instead of emitting a new Java class for it.
    /// </summary>
    [Register("device/sdk/KeyManager", DoNotGenerateAcw = true)]
    public class KeyManager : Java.Lang.Object
    {
        /// <summary>
        /// These constants mirror the Java static fields named in each Register attribute; as C#
        /// const values they are copied into callers at build time, so they must be kept equal to
        /// the Java side by hand.
        /// </summary>
        [Register("KEYCODE_SOFTKEY_LOCK")]
        public const int KeycodeSoftkeyLock = 1008;

        /// <summary>
        /// The five KEYPAD_MODE values run from 0 (normal) to 4 (function) without gaps; they are
        /// plain ints, and nothing here checks a value against this set before SetKeypadMode passes
        /// it on.
        /// </summary>
        [Register("KEYPAD_MODE_FUNCTION")]
        public const int KeypadModeFunction = 4;

        [Register("KEYPAD_MODE_LOWERCASE")]
        public const int KeypadModeLowercase = 2;

        [Register("KEYPAD_MODE_NORMAL")]
        public const int KeypadModeNormal = 0;

        [Register("KEYPAD_MODE_NUMBER")]
        public const int KeypadModeNumber = 1;

        [Register("KEYPAD_MODE_UPPERCASE")]
        public const int KeypadModeUppercase = 3;

        /// <summary>
        /// Holds the class reference found by FindClass; it stays IntPtr.Zero until class_ref is
        /// first read, and later reads reuse it.
        /// </summary>
        internal static IntPtr java_class_handle;

        /// <summary>
        /// Every method ID lookup and the static getInstance call in this class go through this
        /// class reference.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("device/sdk/KeyManager", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark where virtual dispatch stops: every member
        /// compares GetType() with ThresholdType and, for a subclass, calls ThresholdClass
        /// nonvirtually.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(KeyManager); }
        }

        /// <summary>
        /// Wraps an existing Java reference instead of creating a new Java object; GetObject uses
        /// this path when Java hands back an instance, and transfer says whether the wrapper takes
        /// over the reference.
        /// </summary>
        protected KeyManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached ID of the no-argument Java constructor, fetched only the first time a plain
        /// KeyManager is constructed.
        /// </summary>
        static IntPtr id_ctor;

        [Register(".ctor", "()V", "")]
        public KeyManager() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer is already bound to this wrapper, so no second
            // Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass is created from its own runtime type, so the Java object matches
            // the subclass; SetHandle binds the new reference before FinishCreateInstance runs the
            // constructor.
            if (GetType() != typeof(KeyManager))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", Array.Empty<JValue>());
                return;
            }

            // For KeyManager itself the constructor is looked up on class_ref and the ID is
            // cached.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, Array.Empty<JValue>());
        }

        /// <summary>
        /// Each cb_ field caches one delegate, which the Get…Handler method creates on first
        /// request; the n_ method it wraps is what Java invokes, and it forwards the call to the
        /// virtual member so a managed override answers.
        /// </summary>
        static Delegate cb_getCurrentKCMapFile;

        static Delegate GetGetCurrentKCMapFileHandler()
        {
            if (cb_getCurrentKCMapFile == null)
                cb_getCurrentKCMapFile = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCurrentKCMapFile));
            return cb_getCurrentKCMapFile;
        }

        static IntPtr n_GetCurrentKCMapFile(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because native__this belongs to the Java caller's frame, and
            // the wrapper must not release it.
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed string becomes a new Java string reference, which is returned to the
            // Java caller.
            return JNIEnv.NewString(self.CurrentKCMapFile);
        }

        /// <summary>
        /// Each id_ field is IntPtr.Zero until its member is first called, then holds the method ID
        /// for class_ref.
        /// </summary>
        static IntPtr id_getCurrentKCMapFile;

        public virtual string CurrentKCMapFile
        {
            [Register("getCurrentKCMapFile", "()Ljava/lang/String;", "GetGetCurrentKCMapFileHandler")]
            get
            {
                if (id_getCurrentKCMapFile == IntPtr.Zero)
                    id_getCurrentKCMapFile = JNIEnv.GetMethodID(class_ref, "getCurrentKCMapFile", "()Ljava/lang/String;");

                // For an exact KeyManager, a virtual call is enough. For a subclass, a virtual
                // call could reach the subclass's Java override and come back into managed code
                // through n_GetCurrentKCMapFile, so the nonvirtual call runs KeyManager's own Java
                // method instead; that ID is looked up again on every call.
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getCurrentKCMapFile), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCurrentKCMapFile", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getInstance;

        /// <summary>
        /// Each read calls the static Java getInstance again; GetObject takes ownership of the
        /// returned local reference and gives back a KeyManager wrapper for it.
        /// </summary>
        public static KeyManager Instance
        {
            [Register("getInstance", "()Ldevice/sdk/KeyManager;", "")]
            get
            {
                if (id_getInstance == IntPtr.Zero)
                    id_getInstance = JNIEnv.GetStaticMethodID(class_ref, "getInstance", "()Ldevice/sdk/KeyManager;");
                return GetObject<KeyManager>(JNIEnv.CallStaticObjectMethod(class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// IsDirectInputStyle follows the same callback and dispatch pattern as CurrentKCMapFile,
        /// with a boolean result passed back without conversion.
        /// </summary>
        static Delegate cb_isDirectInputStyle;

        static Delegate GetIsDirectInputStyleHandler()
        {
            if (cb_isDirectInputStyle == null)
                cb_isDirectInputStyle = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsDirectInputStyle));
            return cb_isDirectInputStyle;
        }

        static bool n_IsDirectInputStyle(IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsDirectInputStyle;
        }

        static IntPtr id_isDirectInputStyle;

        /// <summary>
        /// Reads the state that SetDirectInputStyle changes on the Java side.
        /// </summary>
        public virtual bool IsDirectInputStyle
        {
            [Register("isDirectInputStyle", "()Z", "GetIsDirectInputStyleHandler")]
            get
            {
                if (id_isDirectInputStyle == IntPtr.Zero)
                    id_isDirectInputStyle = JNIEnv.GetMethodID(class_ref, "isDirectInputStyle", "()Z");

                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_isDirectInputStyle);
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isDirectInputStyle", "()Z"));
            }
        }

        /// <summary>
        /// IsKeyControlMode uses the same boolean callback and dispatch pattern.
        /// </summary>
        static Delegate cb_isKeyControlMode;

        static Delegate GetIsKeyControlModeHandler()
        {
            if (cb_isKeyControlMode == null)
                cb_isKeyControlMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsKeyControlMode));
            return cb_isKeyControlMode;
        }

        static bool n_IsKeyControlMode(IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsKeyControlMode;
        }

        static IntPtr id_isKeyControlMode;

        /// <summary>
        /// Reads the state that SetKeyControlMode changes on the Java side.
        /// </summary>
        public virtual bool IsKeyControlMode
        {
            [Register("isKeyControlMode", "()Z", "GetIsKeyControlModeHandler")]
            get
            {
                if (id_isKeyControlMode == IntPtr.Zero)
                    id_isKeyControlMode = JNIEnv.GetMethodID(class_ref, "isKeyControlMode", "()Z");

                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_isKeyControlMode);
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isKeyControlMode", "()Z"));
            }
        }

        /// <summary>
        /// IsUsingUnifiedKeycode uses the same boolean callback and dispatch pattern.
        /// </summary>
        static Delegate cb_isUsingUnifiedKeycode;

        static Delegate GetIsUsingUnifiedKeycodeHandler()
        {
            if (cb_isUsingUnifiedKeycode == null)
                cb_isUsingUnifiedKeycode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsUsingUnifiedKeycode));
            return cb_isUsingUnifiedKeycode;
        }

        static bool n_IsUsingUnifiedKeycode(IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsUsingUnifiedKeycode;
        }

        static IntPtr id_isUsingUnifiedKeycode;

        /// <summary>
        /// Reads the state that UseUnifiedKeycode sets; the setter returns nothing, so this getter
        /// is the only way to confirm the change.
        /// </summary>
        public virtual bool IsUsingUnifiedKeycode
        {
            [Register("isUsingUnifiedKeycode", "()Z", "GetIsUsingUnifiedKeycodeHandler")]
            get
            {
                if (id_isUsingUnifiedKeycode == IntPtr.Zero)
                    id_isUsingUnifiedKeycode = JNIEnv.GetMethodID(class_ref, "isUsingUnifiedKeycode", "()Z");

                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_isUsingUnifiedKeycode);
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isUsingUnifiedKeycode", "()Z"));
            }
        }

        /// <summary>
        /// The KeypadMode callback returns a plain int to Java through the _JniMarshal_PP_I
        /// delegate.
        /// </summary>
        static Delegate cb_getKeypadMode;

        static Delegate GetGetKeypadModeHandler()
        {
            if (cb_getKeypadMode == null)
                cb_getKeypadMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetKeypadMode));
            return cb_getKeypadMode;
        }

        static int n_GetKeypadMode(IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.KeypadMode;
        }

        static IntPtr id_getKeypadMode;

        /// <summary>
        /// The Java int is returned as is, with no mapping to the KEYPAD_MODE constants.
        /// </summary>
        public virtual int KeypadMode
        {
            [Register("getKeypadMode", "()I", "GetGetKeypadModeHandler")]
            get
            {
                if (id_getKeypadMode == IntPtr.Zero)
                    id_getKeypadMode = JNIEnv.GetMethodID(class_ref, "getKeypadMode", "()I");

                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getKeypadMode);
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getKeypadMode", "()I"));
            }
        }

        static Delegate cb_changeKCMapFile_Ljava_lang_String_;

        static Delegate GetChangeKCMapFile_Ljava_lang_String_Handler()
        {
            if (cb_changeKCMapFile_Ljava_lang_String_ == null)
                cb_changeKCMapFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_I(n_ChangeKCMapFile_Ljava_lang_String_));
            return cb_changeKCMapFile_Ljava_lang_String_;
        }

        static int n_ChangeKCMapFile_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument string is copied into a managed string; DoNotTransfer leaves the Java
            // reference to the caller.
            var fileName = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return self.ChangeKCMapFile(fileName);
        }

        static IntPtr id_changeKCMapFile_Ljava_lang_String_;

        /// <summary>
        /// Passes the file name to Java and returns Java's int result unchanged.
        /// </summary>
        [Register("changeKCMapFile", "(Ljava/lang/String;)I", "GetChangeKCMapFile_Ljava_lang_String_Handler")]
        public virtual unsafe int ChangeKCMapFile(string p0)
        {
            if (id_changeKCMapFile_Ljava_lang_String_ == IntPtr.Zero)
                id_changeKCMapFile_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "changeKCMapFile", "(Ljava/lang/String;)I");

            // NewString creates a local reference that Java needs for the call; the finally block
            // deletes it whether the call returns or throws, so repeated calls do not pile up
            // local references.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                // A one-element JValue array on the stack carries the single argument; it lives
                // only for the duration of this call.
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(native_p0);

                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_changeKCMapFile_Ljava_lang_String_, args);
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "changeKCMapFile", "(Ljava/lang/String;)I"), args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// ChangeKCMapFileToDefault takes no argument and returns Java's boolean unchanged.
        /// </summary>
        static Delegate cb_changeKCMapFileToDefault;

        static Delegate GetChangeKCMapFileToDefaultHandler()
        {
            if (cb_changeKCMapFileToDefault == null)
                cb_changeKCMapFileToDefault = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_ChangeKCMapFileToDefault));
            return cb_changeKCMapFileToDefault;
        }

        static bool n_ChangeKCMapFileToDefault(IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.ChangeKCMapFileToDefault();
        }

        static IntPtr id_changeKCMapFileToDefault;

        [Register("changeKCMapFileToDefault", "()Z", "GetChangeKCMapFileToDefaultHandler")]
        public virtual bool ChangeKCMapFileToDefault()
        {
            if (id_changeKCMapFileToDefault == IntPtr.Zero)
                id_changeKCMapFileToDefault = JNIEnv.GetMethodID(class_ref, "changeKCMapFileToDefault", "()Z");

            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_changeKCMapFileToDefault);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "changeKCMapFileToDefault", "()Z"));
        }

        static Delegate cb_getAllHiJackData;

        static Delegate GetGetAllHiJackDataHandler()
        {
            if (cb_getAllHiJackData == null)
                cb_getAllHiJackData = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAllHiJackData));
            return cb_getAllHiJackData;
        }

        static IntPtr n_GetAllHiJackData(IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray builds a Java array from the managed result, which becomes the return value
            // of the Java call.
            return JNIEnv.NewArray<Device.Common.HiJackData>(self.GetAllHiJackData());
        }

        static IntPtr id_getAllHiJackData;

        /// <summary>
        /// The Java call's array result is converted into a managed HiJackData array.
        /// </summary>
        [Register("getAllHiJackData", "()[Ldevice/common/HiJackData;", "GetGetAllHiJackDataHandler")]
        public virtual Device.Common.HiJackData[] GetAllHiJackData()
        {
            if (id_getAllHiJackData == IntPtr.Zero)
                id_getAllHiJackData = JNIEnv.GetMethodID(class_ref, "getAllHiJackData", "()[Ldevice/common/HiJackData;");

            IntPtr result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallObjectMethod(Handle, id_getAllHiJackData);
            else
                result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAllHiJackData", "()[Ldevice/common/HiJackData;"));
            // GetArray takes ownership of the returned local reference and builds a managed array
            // of HiJackData, so the cast matches the element type passed in.
            return (Device.Common.HiJackData[])JNIEnv.GetArray(result, JniHandleOwnership.TransferLocalRef, typeof(Device.Common.HiJackData));
        }

        static Delegate cb_getHijackingKeys;

        static Delegate GetGetHijackingKeysHandler()
        {
            if (cb_getHijackingKeys == null)
                cb_getHijackingKeys = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetHijackingKeys));
            return cb_getHijackingKeys;
        }

        static IntPtr n_GetHijackingKeys(IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same as n_GetAllHiJackData, but for HijackingKeys elements.
            return JNIEnv.NewArray<Device.Common.HijackingKeys>(self.GetHijackingKeys());
        }

        static IntPtr id_getHijackingKeys;

        /// <summary>
        /// Mirrors GetAllHiJackData with HijackingKeys as the element type.
        /// </summary>
        [Register("getHijackingKeys", "()[Ldevice/common/HijackingKeys;", "GetGetHijackingKeysHandler")]
        public virtual Device.Common.HijackingKeys[] GetHijackingKeys()
        {
            if (id_getHijackingKeys == IntPtr.Zero)
                id_getHijackingKeys = JNIEnv.GetMethodID(class_ref, "getHijackingKeys", "()[Ldevice/common/HijackingKeys;");

            IntPtr result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallObjectMethod(Handle, id_getHijackingKeys);
            else
                result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getHijackingKeys", "()[Ldevice/common/HijackingKeys;"));
            // The returned array reference is converted and released in the same way as in
            // GetAllHiJackData.
            return (Device.Common.HijackingKeys[])JNIEnv.GetArray(result, JniHandleOwnership.TransferLocalRef, typeof(Device.Common.HijackingKeys));
        }

        /// <summary>
        /// RemoveKCMapFile takes no argument and returns Java's boolean unchanged.
        /// </summary>
        static Delegate cb_removeKCMapFile;

        static Delegate GetRemoveKCMapFileHandler()
        {
            if (cb_removeKCMapFile == null)
                cb_removeKCMapFile = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_RemoveKCMapFile));
            return cb_removeKCMapFile;
        }

        static bool n_RemoveKCMapFile(IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.RemoveKCMapFile();
        }

        static IntPtr id_removeKCMapFile;

        [Register("removeKCMapFile", "()Z", "GetRemoveKCMapFileHandler")]
        public virtual bool RemoveKCMapFile()
        {
            if (id_removeKCMapFile == IntPtr.Zero)
                id_removeKCMapFile = JNIEnv.GetMethodID(class_ref, "removeKCMapFile", "()Z");

            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_removeKCMapFile);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "removeKCMapFile", "()Z"));
        }

        static Delegate cb_setAllHiJackData_arrayLdevice_common_HiJackData_;

        static Delegate GetSetAllHiJackData_arrayLdevice_common_HiJackData_Handler()
        {
            if (cb_setAllHiJackData_arrayLdevice_common_HiJackData_ == null)
                cb_setAllHiJackData_arrayLdevice_common_HiJackData_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_I(n_SetAllHiJackData_arrayLdevice_common_HiJackData_));
            return cb_setAllHiJackData_arrayLdevice_common_HiJackData_;
        }

        static int n_SetAllHiJackData_arrayLdevice_common_HiJackData_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java array is converted into a managed copy before the managed override sees it.
            var data = (Device.Common.HiJackData[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(Device.Common.HiJackData));
            int result = self.SetAllHiJackData(data);
            // After the override runs, any changes it made to the managed copy are written back
            // into the caller's Java array; a null array skips this step.
            if (data != null)
                JNIEnv.CopyArray<Device.Common.HiJackData>(data, native_p0);
            return result;
        }

        static IntPtr id_setAllHiJackData_arrayLdevice_common_HiJackData_;

        [Register("setAllHiJackData", "([Ldevice/common/HiJackData;)I", "GetSetAllHiJackData_arrayLdevice_common_HiJackData_Handler")]
        public virtual unsafe int SetAllHiJackData(Device.Common.HiJackData[] p0)
        {
            if (id_setAllHiJackData_arrayLdevice_common_HiJackData_ == IntPtr.Zero)
                id_setAllHiJackData_arrayLdevice_common_HiJackData_ = JNIEnv.GetMethodID(class_ref, "setAllHiJackData", "([Ldevice/common/HiJackData;)I");

            // NewArray builds a Java array holding p0's elements for the call.
            IntPtr native_p0 = JNIEnv.NewArray<Device.Common.HiJackData>(p0);
            try
            {
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(native_p0);

                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_setAllHiJackData_arrayLdevice_common_HiJackData_, args);
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAllHiJackData", "([Ldevice/common/HiJackData;)I"), args);
            }
            finally
            {
                // When p0 is non-null, the finally block copies the Java array back into p0, so
                // changes made by the Java method show up in the caller's array, and then deletes
                // the local reference; both steps run even if the call throws.
                if (p0 != null)
                {
                    JNIEnv.CopyArray<Device.Common.HiJackData>(native_p0, p0);
                    JNIEnv.DeleteLocalRef(native_p0);
                }
                // GC.KeepAlive keeps p0 reachable until the copy-back has finished.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// SetDirectInputStyle is marshalled as (Z)Z: a boolean in and a boolean out through
        /// _JniMarshal_PPZ_Z.
        /// </summary>
        static Delegate cb_setDirectInputStyle_Z;

        static Delegate GetSetDirectInputStyle_ZHandler()
        {
            if (cb_setDirectInputStyle_Z == null)
                cb_setDirectInputStyle_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_Z(n_SetDirectInputStyle_Z));
            return cb_setDirectInputStyle_Z;
        }

        static bool n_SetDirectInputStyle_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.SetDirectInputStyle(p0);
        }

        static IntPtr id_setDirectInputStyle_Z;

        [Register("setDirectInputStyle", "(Z)Z", "GetSetDirectInputStyle_ZHandler")]
        public virtual unsafe bool SetDirectInputStyle(bool p0)
        {
            if (id_setDirectInputStyle_Z == IntPtr.Zero)
                id_setDirectInputStyle_Z = JNIEnv.GetMethodID(class_ref, "setDirectInputStyle", "(Z)Z");

            JValue* args = stackalloc JValue[1];
            // A bool needs no local reference, so unlike the string and array setters there is no
            // try/finally.
            args[0] = new JValue(p0);

            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_setDirectInputStyle_Z, args);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDirectInputStyle", "(Z)Z"), args);
        }

        static Delegate cb_setKeyControlMode_Z;

        static Delegate GetSetKeyControlMode_ZHandler()
        {
            if (cb_setKeyControlMode_Z == null)
                cb_setKeyControlMode_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_Z(n_SetKeyControlMode_Z));
            return cb_setKeyControlMode_Z;
        }

        static bool n_SetKeyControlMode_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.SetKeyControlMode(p0);
        }

        static IntPtr id_setKeyControlMode_Z;

        /// <summary>
        /// Returns Java's boolean result unchanged, with the same dispatch as the other setters.
        /// </summary>
        [Register("setKeyControlMode", "(Z)Z", "GetSetKeyControlMode_ZHandler")]
        public virtual unsafe bool SetKeyControlMode(bool p0)
        {
            if (id_setKeyControlMode_Z == IntPtr.Zero)
                id_setKeyControlMode_Z = JNIEnv.GetMethodID(class_ref, "setKeyControlMode", "(Z)Z");

            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);

            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_setKeyControlMode_Z, args);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setKeyControlMode", "(Z)Z"), args);
        }

        /// <summary>
        /// The int argument arrives from Java already as a C# int and is passed straight to the
        /// managed override.
        /// </summary>
        static Delegate cb_setKeypadMode_I;

        static Delegate GetSetKeypadMode_IHandler()
        {
            if (cb_setKeypadMode_I == null)
                cb_setKeypadMode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_Z(n_SetKeypadMode_I));
            return cb_setKeypadMode_I;
        }

        static bool n_SetKeypadMode_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.SetKeypadMode(p0);
        }

        static IntPtr id_setKeypadMode_I;

        /// <summary>
        /// p0 goes to Java unchanged; no check limits it to the KEYPAD_MODE values 0 to 4.
        /// </summary>
        [Register("setKeypadMode", "(I)Z", "GetSetKeypadMode_IHandler")]
        public virtual unsafe bool SetKeypadMode(int p0)
        {
            if (id_setKeypadMode_I == IntPtr.Zero)
                id_setKeypadMode_I = JNIEnv.GetMethodID(class_ref, "setKeypadMode", "(I)Z");

            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);

            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(Handle, id_setKeypadMode_I, args);
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setKeypadMode", "(I)Z"), args);
        }

        /// <summary>
        /// The UseUnifiedKeycode callback returns nothing, so the delegate type ends in V.
        /// </summary>
        static Delegate cb_useUnifiedKeycode_Z;

        static Delegate GetUseUnifiedKeycode_ZHandler()
        {
            if (cb_useUnifiedKeycode_Z == null)
                cb_useUnifiedKeycode_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_UseUnifiedKeycode_Z));
            return cb_useUnifiedKeycode_Z;
        }

        static void n_UseUnifiedKeycode_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var self = GetObject<KeyManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.UseUnifiedKeycode(p0);
        }

        static IntPtr id_useUnifiedKeycode_Z;

        [Register("useUnifiedKeycode", "(Z)V", "GetUseUnifiedKeycode_ZHandler")]
        public virtual unsafe void UseUnifiedKeycode(bool p0)
        {
            if (id_useUnifiedKeycode_Z == IntPtr.Zero)
                id_useUnifiedKeycode_Z = JNIEnv.GetMethodID(class_ref, "useUnifiedKeycode", "(Z)V");

            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);

            // Both branches make a void call; the early return keeps the exact-type path from also
            // making the nonvirtual call.
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_useUnifiedKeycode_Z, args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "useUnifiedKeycode", "(Z)V"), args);
        }
    }
}
