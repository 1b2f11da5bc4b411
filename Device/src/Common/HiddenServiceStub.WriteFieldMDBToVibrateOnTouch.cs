/*
 * Bridges Java calls on a Binder-based service object into this managed class. Each Get…Handler
 * method builds a delegate over a static n_ method on first request and caches it. When Java
 * invokes that delegate with the JNI environment and the Java object's handle, the n_ method finds
 * the matching managed HiddenServiceStub and forwards to one of its members. String handles become
 * managed strings before the call, and string results become new Java string handles on the way
 * out, while int and bool values pass through unchanged. The cb_ fields are the only shared state,
 * one cached delegate per exposed member.
 */
using System;

namespace Device.Common {

	public abstract partial class HiddenServiceStub : global::Android.OS.Binder, global::Device.Common.IHiddenService, global::Android.OS.IInterface {
		/// <summary>
		/// Receives an int and a string handle from Java, converts the handle, calls WriteFieldMDB
		/// and hands its int result back to Java unchanged.
		/// </summary>
		static int n_WriteFieldMDB_ILjava_lang_String_ (nint jnienv, nint native__this, int p0, nint native_p1)
		{
			// DoNotTransfer leaves ownership of the incoming reference with the caller, so this
			// lookup does not release it. The trailing ! only silences the nullable warning and
			// performs no run-time check.
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The declared string? type allows null here, so WriteFieldMDB must accept a null
			// second argument.
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.WriteFieldMDB (p0, p1);
		}

		/// <summary>
		/// Returns the delegate that Java's call is routed through for WriteIntegerMDB. After the
		/// first call stores it in cb_writeIntegerMDB_II, later calls return that same instance
		/// without creating another.
		/// </summary>
		static Delegate GetWriteIntegerMDB_IIHandler ()
		{
			// The cast fixes the delegate type, and n_WriteIntegerMDB_II must match its parameters
			// and return type or the conversion does not compile. CreateDelegate wraps the result
			// in the runtime's native-callback wrapper instead of handing the raw method to Java.
			if (cb_writeIntegerMDB_II == null)
				cb_writeIntegerMDB_II = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_WriteIntegerMDB_II);
			return cb_writeIntegerMDB_II;
		}

		/// <summary>
		/// Both arguments are primitives, so nothing is converted. For example, Java passing 3 and
		/// 7 reaches WriteIntegerMDB(3, 7), and whatever int it returns goes straight back.
		/// </summary>
		static int n_WriteIntegerMDB_II (nint jnienv, nint native__this, int p0, int p1)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteIntegerMDB (p0, p1);
		}

		/// <summary>
		/// Same lazy caching as the other handler getters, here for the two-string, no-result
		/// WriteLineSystem call.
		/// </summary>
		static Delegate GetWriteLineSystem_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_writeLineSystem_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_writeLineSystem_Ljava_lang_String_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_WriteLineSystem_Ljava_lang_String_Ljava_lang_String_);
			return cb_writeLineSystem_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns void, so Java gets no value back and only the side effects of WriteLineSystem
		/// matter.
		/// </summary>
		static void n_WriteLineSystem_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Each handle is converted into the variable of the same position. Swapping p0 and p1
			// would hand Java's arguments to the wrong parameters of WriteLineSystem.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Either argument may be null after conversion, since both are declared string?.
			__this.WriteLineSystem (p0, p1);
		}

		/// <summary>
		/// Caches the delegate for WriteStringMDB in its own field, separate from the WriteFieldMDB
		/// one, even though both take an int and a string.
		/// </summary>
		static Delegate GetWriteStringMDB_ILjava_lang_String_Handler ()
		{
			if (cb_writeStringMDB_ILjava_lang_String_ == null)
				cb_writeStringMDB_ILjava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_I) n_WriteStringMDB_ILjava_lang_String_);
			return cb_writeStringMDB_ILjava_lang_String_;
		}

		/// <summary>
		/// Same conversion steps as n_WriteFieldMDB_ILjava_lang_String_, but the call goes to
		/// WriteStringMDB.
		/// </summary>
		static int n_WriteStringMDB_ILjava_lang_String_ (nint jnienv, nint native__this, int p0, nint native_p1)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.WriteStringMDB (p0, p1);
		}

		/// <summary>
		/// Exposes the AttestationDeviceId property to Java as a no-argument method that returns an
		/// object handle.
		/// </summary>
		static Delegate GetGetAttestationDeviceIdHandler ()
		{
			if (cb_getAttestationDeviceId == null)
				cb_getAttestationDeviceId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAttestationDeviceId);
			return cb_getAttestationDeviceId;
		}

		/// <summary>
		/// Java sees a method, while the managed side reads a property. The nint result is a Java
		/// string reference, not a managed string.
		/// </summary>
		static nint n_GetAttestationDeviceId (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// NewString builds a new Java string from the current property value on every call, so
			// changes to AttestationDeviceId show up on the next read.
			return global::Android.Runtime.JNIEnv.NewString (__this.AttestationDeviceId);
		}

		static Delegate GetGetBaseModelNameHandler ()
		{
			if (cb_getBaseModelName == null)
				cb_getBaseModelName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBaseModelName);
			return cb_getBaseModelName;
		}

		/// <summary>
		/// Reads BaseModelName and turns it into a new Java string handle, just as
		/// n_GetAttestationDeviceId does.
		/// </summary>
		static nint n_GetBaseModelName (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.BaseModelName);
		}

		static Delegate GetGetCpuCountHandler ()
		{
			if (cb_getCpuCount == null)
				cb_getCpuCount = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCpuCount);
			return cb_getCpuCount;
		}

		/// <summary>
		/// An int property is returned directly with no handle work, so CpuCount's value reaches
		/// Java exactly as read.
		/// </summary>
		static int n_GetCpuCount (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.CpuCount;
		}

		static Delegate GetGetCpuScalingMinFreqHandler ()
		{
			if (cb_getCpuScalingMinFreq == null)
				cb_getCpuScalingMinFreq = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCpuScalingMinFreq);
			return cb_getCpuScalingMinFreq;
		}

		/// <summary>
		/// Passes CpuScalingMinFreq through as a plain int. No unit or range is enforced here, so
		/// any value the property yields is returned.
		/// </summary>
		static int n_GetCpuScalingMinFreq (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.CpuScalingMinFreq;
		}

		/// <summary>
		/// Boolean getters keep their own cache field apart from the matching setter, so the two
		/// Java methods resolve independently.
		/// </summary>
		static Delegate GetIsEnabledSaveLogcatHandler ()
		{
			if (cb_isEnabledSaveLogcat == null)
				cb_isEnabledSaveLogcat = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledSaveLogcat);
			return cb_isEnabledSaveLogcat;
		}

		/// <summary>
		/// Returns the property's bool directly, and the delegate type handles the conversion to
		/// Java's boolean.
		/// </summary>
		static bool n_IsEnabledSaveLogcat (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.EnabledSaveLogcat;
		}

		static Delegate GetSetEnabledSaveLogcat_ZHandler ()
		{
			if (cb_setEnabledSaveLogcat_Z == null)
				cb_setEnabledSaveLogcat_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabledSaveLogcat_Z);
			return cb_setEnabledSaveLogcat_Z;
		}

		/// <summary>
		/// Java's boolean arrives as p0 and is written straight to EnabledSaveLogcat. Nothing is
		/// returned, so Java learns nothing of whether the setter did anything.
		/// </summary>
		static void n_SetEnabledSaveLogcat_Z (nint jnienv, nint native__this, bool p0)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.EnabledSaveLogcat = p0;
		}

		static Delegate GetIsEnabledShowKernelLogHandler ()
		{
			if (cb_isEnabledShowKernelLog == null)
				cb_isEnabledShowKernelLog = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledShowKernelLog);
			return cb_isEnabledShowKernelLog;
		}

		/// <summary>
		/// Read side of the EnabledShowKernelLog pair. A value set through
		/// n_SetEnabledShowKernelLog_Z is seen here only if the property itself keeps it.
		/// </summary>
		static bool n_IsEnabledShowKernelLog (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.EnabledShowKernelLog;
		}

		static Delegate GetSetEnabledShowKernelLog_ZHandler ()
		{
			if (cb_setEnabledShowKernelLog_Z == null)
				cb_setEnabledShowKernelLog_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabledShowKernelLog_Z);
			return cb_setEnabledShowKernelLog_Z;
		}

		/// <summary>
		/// Assigns Java's value to EnabledShowKernelLog without checking it, since a bool needs no
		/// range check.
		/// </summary>
		static void n_SetEnabledShowKernelLog_Z (nint jnienv, nint native__this, bool p0)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.EnabledShowKernelLog = p0;
		}

		static Delegate GetIsEnabledSuspendNotificationHandler ()
		{
			if (cb_isEnabledSuspendNotification == null)
				cb_isEnabledSuspendNotification = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledSuspendNotification);
			return cb_isEnabledSuspendNotification;
		}

		/// <summary>
		/// Getter for EnabledSuspendNotification. It shares no state with the setter handler other
		/// than the object both resolve to.
		/// </summary>
		static bool n_IsEnabledSuspendNotification (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.EnabledSuspendNotification;
		}

		static Delegate GetSetEnabledSuspendNotification_ZHandler ()
		{
			if (cb_setEnabledSuspendNotification_Z == null)
				cb_setEnabledSuspendNotification_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabledSuspendNotification_Z);
			return cb_setEnabledSuspendNotification_Z;
		}

		/// <summary>
		/// Writes p0 into EnabledSuspendNotification on the object found from native__this.
		/// </summary>
		static void n_SetEnabledSuspendNotification_Z (nint jnienv, nint native__this, bool p0)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.EnabledSuspendNotification = p0;
		}

		static Delegate GetGetHwRevNameHandler ()
		{
			if (cb_getHwRevName == null)
				cb_getHwRevName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHwRevName);
			return cb_getHwRevName;
		}

		/// <summary>
		/// Returns HwRevName as a new Java string. It is separate from n_GetHwRevision, which
		/// returns an int rather than text.
		/// </summary>
		static nint n_GetHwRevName (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.HwRevName);
		}

		static Delegate GetGetHwRevisionHandler ()
		{
			if (cb_getHwRevision == null)
				cb_getHwRevision = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHwRevision);
			return cb_getHwRevision;
		}

		/// <summary>
		/// Returns HwRevision as a raw int with no conversion.
		/// </summary>
		static int n_GetHwRevision (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.HwRevision;
		}

		static Delegate GetGetKeyboardVisibilityHandler ()
		{
			if (cb_getKeyboardVisibility == null)
				cb_getKeyboardVisibility = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetKeyboardVisibility);
			return cb_getKeyboardVisibility;
		}

		/// <summary>
		/// Exposes KeyboardVisibility to Java under a get-prefixed name even though the value is a
		/// bool.
		/// </summary>
		static bool n_GetKeyboardVisibility (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.KeyboardVisibility;
		}

		static Delegate GetSetKeyboardVisibility_ZHandler ()
		{
			if (cb_setKeyboardVisibility_Z == null)
				cb_setKeyboardVisibility_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetKeyboardVisibility_Z);
			return cb_setKeyboardVisibility_Z;
		}

		/// <summary>
		/// Assigns Java's boolean to KeyboardVisibility. This path and n_SetShowSoftKeyboard_Z
		/// write different properties.
		/// </summary>
		static void n_SetKeyboardVisibility_Z (nint jnienv, nint native__this, bool p0)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.KeyboardVisibility = p0;
		}

		static Delegate GetGetMajorNumberOfBaseModelHandler ()
		{
			if (cb_getMajorNumberOfBaseModel == null)
				cb_getMajorNumberOfBaseModel = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMajorNumberOfBaseModel);
			return cb_getMajorNumberOfBaseModel;
		}

		/// <summary>
		/// Returns MajorNumberOfBaseModel as an int, alongside the string that n_GetBaseModelName
		/// returns.
		/// </summary>
		static int n_GetMajorNumberOfBaseModel (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.MajorNumberOfBaseModel;
		}

		static Delegate GetGetModelNameHandler ()
		{
			if (cb_getModelName == null)
				cb_getModelName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModelName);
			return cb_getModelName;
		}

		/// <summary>
		/// Converts ModelName into a new Java string for each call, as the other string getters do.
		/// </summary>
		static nint n_GetModelName (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.ModelName);
		}

		static Delegate GetGetProcessorNameHandler ()
		{
			if (cb_getProcessorName == null)
				cb_getProcessorName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProcessorName);
			return cb_getProcessorName;
		}

		/// <summary>
		/// Same string-return path for ProcessorName: read the property, then create the Java
		/// string.
		/// </summary>
		static nint n_GetProcessorName (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.ProcessorName);
		}

		static Delegate GetGetShowSoftKeyboardHandler ()
		{
			if (cb_getShowSoftKeyboard == null)
				cb_getShowSoftKeyboard = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetShowSoftKeyboard);
			return cb_getShowSoftKeyboard;
		}

		/// <summary>
		/// Reads ShowSoftKeyboard and returns it as a bool.
		/// </summary>
		static bool n_GetShowSoftKeyboard (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.ShowSoftKeyboard;
		}

		static Delegate GetSetShowSoftKeyboard_ZHandler ()
		{
			if (cb_setShowSoftKeyboard_Z == null)
				cb_setShowSoftKeyboard_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShowSoftKeyboard_Z);
			return cb_setShowSoftKeyboard_Z;
		}

		/// <summary>
		/// Writes p0 into ShowSoftKeyboard. Each call reassigns it, even when the value is
		/// unchanged.
		/// </summary>
		static void n_SetShowSoftKeyboard_Z (nint jnienv, nint native__this, bool p0)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ShowSoftKeyboard = p0;
		}

		static Delegate GetGetTouchSensitivityValueHandler ()
		{
			if (cb_getTouchSensitivityValue == null)
				cb_getTouchSensitivityValue = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTouchSensitivityValue);
			return cb_getTouchSensitivityValue;
		}

		/// <summary>
		/// Returns TouchSensitivityValue as an int. Nothing here limits its range.
		/// </summary>
		static int n_GetTouchSensitivityValue (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.TouchSensitivityValue;
		}

		static Delegate GetSetTouchSensitivityValue_IHandler ()
		{
			if (cb_setTouchSensitivityValue_I == null)
				cb_setTouchSensitivityValue_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTouchSensitivityValue_I);
			return cb_setTouchSensitivityValue_I;
		}

		/// <summary>
		/// Java's int is assigned to TouchSensitivityValue as given. Negative or very large values
		/// reach the property unchanged, and any bounds must be enforced there.
		/// </summary>
		static void n_SetTouchSensitivityValue_I (nint jnienv, nint native__this, int p0)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.TouchSensitivityValue = p0;
		}

		static Delegate GetIsUsingConsoleSerialPortHandler ()
		{
			if (cb_isUsingConsoleSerialPort == null)
				cb_isUsingConsoleSerialPort = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUsingConsoleSerialPort);
			return cb_isUsingConsoleSerialPort;
		}

		/// <summary>
		/// Reads UsingConsoleSerialPort and returns the bool to Java.
		/// </summary>
		static bool n_IsUsingConsoleSerialPort (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.UsingConsoleSerialPort;
		}

		static Delegate GetSetUsingConsoleSerialPort_ZHandler ()
		{
			if (cb_setUsingConsoleSerialPort_Z == null)
				cb_setUsingConsoleSerialPort_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUsingConsoleSerialPort_Z);
			return cb_setUsingConsoleSerialPort_Z;
		}

		/// <summary>
		/// Stores Java's boolean in UsingConsoleSerialPort.
		/// </summary>
		static void n_SetUsingConsoleSerialPort_Z (nint jnienv, nint native__this, bool p0)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.UsingConsoleSerialPort = p0;
		}

		static Delegate GetGetVibrateOnTouchEnabledHandler ()
		{
			if (cb_getVibrateOnTouchEnabled == null)
				cb_getVibrateOnTouchEnabled = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetVibrateOnTouchEnabled);
			return cb_getVibrateOnTouchEnabled;
		}

		/// <summary>
		/// Getter for VibrateOnTouchEnabled, cached separately from its setter like the other bool
		/// pairs.
		/// </summary>
		static bool n_GetVibrateOnTouchEnabled (nint jnienv, nint native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.VibrateOnTouchEnabled;
		}

		static Delegate GetSetVibrateOnTouchEnabled_ZHandler ()
		{
			if (cb_setVibrateOnTouchEnabled_Z == null)
				cb_setVibrateOnTouchEnabled_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetVibrateOnTouchEnabled_Z);
			return cb_setVibrateOnTouchEnabled_Z;
		}

		/// <summary>
		/// Writes p0 into VibrateOnTouchEnabled. Like the other setters here, it returns nothing to
		/// Java.
		/// </summary>
		static void n_SetVibrateOnTouchEnabled_Z (nint jnienv, nint native__this, bool p0)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.VibrateOnTouchEnabled = p0;
		}

	}
}
