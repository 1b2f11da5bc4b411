/*
 * Binds the Java class device/common/IHiddenService$Stub$Proxy to managed code in both directions:
 * C# code can call its getters and setters, and Java calls can reach managed overrides. Each
 * outbound property accessor looks up its JNI method ID once, stores it in a static id_ field, and
 * hands it to one of four helpers that make the JNI call and convert the result. Each inbound path
 * pairs a lazily built static delegate (a cb_ field filled by a Get...Handler method) with an n_
 * method. The n_ method finds the managed wrapper through GetProxy and reads or writes the same
 * public property. All static caches are shared by every instance and filled on first use, so no
 * setup call is needed beforehand.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Device.Common {
	public abstract partial class HiddenServiceStub : global::Android.OS.Binder, global::Android.OS.IInterface, global::Device.Common.IHiddenService {
		[global::Android.Runtime.RegisterAttribute ("device/common/IHiddenService$Stub$Proxy", DoNotGenerateAcw=true)]
		public partial class Proxy : global::Java.Lang.Object, global::Android.OS.IInterface, global::Device.Common.IHiddenService {
			/// <summary>
			/// Backing store for the Java class reference; it is passed by ref to JNIEnv.FindClass
			/// in class_ref, so the lookup result is kept here and reused instead of being repeated
			/// on every access.
			/// </summary>
			internal static IntPtr java_class_handle;

			/// <summary>
			/// Fields come in pairs for each Java method. A cb_ delegate is built on demand by the
			/// matching Get...Handler method below, then kept so the same delegate is returned
			/// every time. An id_ JNI method ID stays IntPtr.Zero until the first managed call
			/// looks it up. The suffix spells the JNI parameter signature: _Z means one boolean,
			/// _II two ints, arrayB a byte array, and Ljava_lang_String_ a String.
			/// </summary>
			static Delegate cb_getAttestationDeviceId;
			static IntPtr id_getAttestationDeviceId;
			static Delegate cb_getBaseModelName;
			static IntPtr id_getBaseModelName;
			static Delegate cb_getCpuCount;
			static IntPtr id_getCpuCount;
			static Delegate cb_getCpuScalingMinFreq;
			static IntPtr id_getCpuScalingMinFreq;
			static Delegate cb_isEnabledSaveLogcat;
			static Delegate cb_setEnabledSaveLogcat_Z;
			static IntPtr id_isEnabledSaveLogcat;
			static IntPtr id_setEnabledSaveLogcat_Z;
			static Delegate cb_isEnabledShowKernelLog;
			static Delegate cb_setEnabledShowKernelLog_Z;
			static IntPtr id_isEnabledShowKernelLog;
			static IntPtr id_setEnabledShowKernelLog_Z;
			static Delegate cb_isEnabledSuspendNotification;
			static Delegate cb_setEnabledSuspendNotification_Z;
			static IntPtr id_isEnabledSuspendNotification;
			static IntPtr id_setEnabledSuspendNotification_Z;
			static Delegate cb_getHwRevName;
			static IntPtr id_getHwRevName;
			static Delegate cb_getHwRevision;
			static IntPtr id_getHwRevision;
			static Delegate cb_getInterfaceDescriptor;
			static IntPtr id_getInterfaceDescriptor;
			static Delegate cb_getKeyboardVisibility;
			static Delegate cb_setKeyboardVisibility_Z;
			static IntPtr id_getKeyboardVisibility;
			static IntPtr id_setKeyboardVisibility_Z;
			static Delegate cb_getMajorNumberOfBaseModel;
			static IntPtr id_getMajorNumberOfBaseModel;
			static Delegate cb_getModelName;
			static IntPtr id_getModelName;
			static Delegate cb_getProcessorName;
			static IntPtr id_getProcessorName;
			static Delegate cb_getShowSoftKeyboard;
			static Delegate cb_setShowSoftKeyboard_Z;
			static IntPtr id_getShowSoftKeyboard;
			static IntPtr id_setShowSoftKeyboard_Z;
			static Delegate cb_getTouchSensitivityValue;
			static Delegate cb_setTouchSensitivityValue_I;
			static IntPtr id_getTouchSensitivityValue;
			static IntPtr id_setTouchSensitivityValue_I;
			static Delegate cb_isUsingConsoleSerialPort;
			static Delegate cb_setUsingConsoleSerialPort_Z;
			static IntPtr id_isUsingConsoleSerialPort;
			static IntPtr id_setUsingConsoleSerialPort_Z;
			static Delegate cb_getVibrateOnTouchEnabled;
			static Delegate cb_setVibrateOnTouchEnabled_Z;
			static IntPtr id_getVibrateOnTouchEnabled;
			static IntPtr id_setVibrateOnTouchEnabled_Z;
			static Delegate cb_asBinder;
			static IntPtr id_asBinder;
			static Delegate cb_checkPassword_arrayBILjava_lang_String_;
			static IntPtr id_checkPassword_arrayBILjava_lang_String_;
			static Delegate cb_clearFieldMDB_I;
			static IntPtr id_clearFieldMDB_I;
			static Delegate cb_clearRegionMDB_II;
			static IntPtr id_clearRegionMDB_II;
			static Delegate cb_deleteCustomBootScreenLogoBmp;
			static IntPtr id_deleteCustomBootScreenLogoBmp;
			static Delegate cb_getBoolean_Ljava_lang_String_ZILjava_lang_String_;
			static IntPtr id_getBoolean_Ljava_lang_String_ZILjava_lang_String_;
			static Delegate cb_getCpuScalingAvailableFreqs;
			static IntPtr id_getCpuScalingAvailableFreqs;
			static Delegate cb_getCpuScalingAvailableFreqsWidthCpu_I;
			static IntPtr id_getCpuScalingAvailableFreqsWidthCpu_I;
			static Delegate cb_getCpuScalingCurFreq_I;
			static IntPtr id_getCpuScalingCurFreq_I;
			static Delegate cb_getHashPassword_ILjava_lang_String_;
			static IntPtr id_getHashPassword_ILjava_lang_String_;
			static Delegate cb_getLong_Ljava_lang_String_JILjava_lang_String_;
			static IntPtr id_getLong_Ljava_lang_String_JILjava_lang_String_;
			static Delegate cb_getModuleName_I;
			static IntPtr id_getModuleName_I;
			static Delegate cb_getModuleType_I;
			static IntPtr id_getModuleType_I;
			static Delegate cb_getPasswordHistoryLength_Landroid_content_ComponentName_I;
			static IntPtr id_getPasswordHistoryLength_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumLength_Landroid_content_ComponentName_I;
			static IntPtr id_getPasswordMinimumLength_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumLetters_Landroid_content_ComponentName_I;
			static IntPtr id_getPasswordMinimumLetters_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumLowerCase_Landroid_content_ComponentName_I;
			static IntPtr id_getPasswordMinimumLowerCase_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumNonLetter_Landroid_content_ComponentName_I;
			static IntPtr id_getPasswordMinimumNonLetter_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumNumeric_Landroid_content_ComponentName_I;
			static IntPtr id_getPasswordMinimumNumeric_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumSymbols_Landroid_content_ComponentName_I;
			static IntPtr id_getPasswordMinimumSymbols_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumUpperCase_Landroid_content_ComponentName_I;
			static IntPtr id_getPasswordMinimumUpperCase_Landroid_content_ComponentName_I;
			static Delegate cb_getProfiles_I;
			static IntPtr id_getProfiles_I;
			static Delegate cb_getSecureSettings_Ljava_lang_String_;
			static IntPtr id_getSecureSettings_Ljava_lang_String_;
			static Delegate cb_getString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
			static IntPtr id_getString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
			static Delegate cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_;
			static IntPtr id_getSystemProperty_Ljava_lang_String_Ljava_lang_String_;
			static Delegate cb_havePassword_ILjava_lang_String_;
			static IntPtr id_havePassword_ILjava_lang_String_;
			static Delegate cb_loadKeyValues_Ljava_lang_String_;
			static IntPtr id_loadKeyValues_Ljava_lang_String_;
			static Delegate cb_lockNow_Z;
			static IntPtr id_lockNow_Z;
			static Delegate cb_pulseExtendLED_III;
			static IntPtr id_pulseExtendLED_III;
			static Delegate cb_pulseLED_I;
			static IntPtr id_pulseLED_I;
			static Delegate cb_putSecureSettings_Ljava_lang_String_Ljava_lang_String_;
			static IntPtr id_putSecureSettings_Ljava_lang_String_Ljava_lang_String_;
			static Delegate cb_readBytesMDB_II;
			static IntPtr id_readBytesMDB_II;
			static Delegate cb_readBytesSystem_Ljava_lang_String_;
			static IntPtr id_readBytesSystem_Ljava_lang_String_;
			static Delegate cb_readFieldMDB_I;
			static IntPtr id_readFieldMDB_I;
			static Delegate cb_readIntegerMDB_I;
			static IntPtr id_readIntegerMDB_I;
			static Delegate cb_readLineSystem_Ljava_lang_String_;
			static IntPtr id_readLineSystem_Ljava_lang_String_;
			static Delegate cb_readStringMDB_II;
			static IntPtr id_readStringMDB_II;
			static Delegate cb_reboot_ZLjava_lang_String_Z;
			static IntPtr id_reboot_ZLjava_lang_String_Z;
			static Delegate cb_removeUser_I;
			static IntPtr id_removeUser_I;
			static Delegate cb_runCommand_arrayLjava_lang_String_;
			static IntPtr id_runCommand_arrayLjava_lang_String_;
			static Delegate cb_setAlwaysAllowUsbDebugging_Z;
			static IntPtr id_setAlwaysAllowUsbDebugging_Z;
			static Delegate cb_setBoolean_Ljava_lang_String_ZILjava_lang_String_;
			static IntPtr id_setBoolean_Ljava_lang_String_ZILjava_lang_String_;
			static Delegate cb_setBrightnessExtendLED_III;
			static IntPtr id_setBrightnessExtendLED_III;
			static Delegate cb_setBrightnessLED_II;
			static IntPtr id_setBrightnessLED_II;
			static IntPtr id_setColorLED_II;
			static Delegate cb_setCpuScalingMinFreq_I;
			static IntPtr id_setCpuScalingMinFreq_I;
			static Delegate cb_setCpuScalingMinFreqWidthCpu_II;
			static IntPtr id_setCpuScalingMinFreqWidthCpu_II;
			static Delegate cb_setCustomBootScreenLogoBmp_arrayBI;
			static IntPtr id_setCustomBootScreenLogoBmp_arrayBI;
			static Delegate cb_setCustomBootScreenLogoBmpRange_arrayBII;
			static IntPtr id_setCustomBootScreenLogoBmpRange_arrayBII;
			static Delegate cb_setFlashingLED_IIIII;
			static IntPtr id_setFlashingLED_IIIII;
			static Delegate cb_setHumidityEnabled_Z;
			static IntPtr id_setHumidityEnabled_Z;
			static Delegate cb_setLightLockedLED_IIIIII;
			static IntPtr id_setLightLockedLED_IIIIII;
			static Delegate cb_setLong_Ljava_lang_String_JILjava_lang_String_;
			static IntPtr id_setLong_Ljava_lang_String_JILjava_lang_String_;
			static Delegate cb_setModuleType_IJ;
			static IntPtr id_setModuleType_IJ;
			static Delegate cb_setPassword_arrayBILjava_lang_String_;
			static IntPtr id_setPassword_arrayBILjava_lang_String_;
			static Delegate cb_setStayOnWhilePluggedInForProduction_Z;
			static IntPtr id_setStayOnWhilePluggedInForProduction_Z;
			static Delegate cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
			static IntPtr id_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
			static Delegate cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;
			static IntPtr id_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;
			static Delegate cb_stopFlashingLED_I;
			static IntPtr id_stopFlashingLED_I;
			static Delegate cb_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_;
			static IntPtr id_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_;
			static Delegate cb_toggleBrightness;
			static IntPtr id_toggleBrightness;
			static Delegate cb_turnOffLED_I;
			static IntPtr id_turnOffLED_I;
			static Delegate cb_turnOnKeyboardBacklight_Z;
			static IntPtr id_turnOnKeyboardBacklight_Z;
			static Delegate cb_writeBytesMDB_IarrayB;
			static IntPtr id_writeBytesMDB_IarrayB;
			static Delegate cb_writeBytesSystem_Ljava_lang_String_arrayB;
			static IntPtr id_writeBytesSystem_Ljava_lang_String_arrayB;
			static Delegate cb_writeFieldMDB_ILjava_lang_String_;
			static IntPtr id_writeFieldMDB_ILjava_lang_String_;
			static Delegate cb_writeIntegerMDB_II;
			static IntPtr id_writeIntegerMDB_II;
			static Delegate cb_writeLineSystem_Ljava_lang_String_Ljava_lang_String_;
			static IntPtr id_writeLineSystem_Ljava_lang_String_Ljava_lang_String_;
			static Delegate cb_writeStringMDB_ILjava_lang_String_;
			static IntPtr id_writeStringMDB_ILjava_lang_String_;

			/// <summary>
			/// Every id_ lookup below resolves its method against this class, so method IDs always
			/// belong to the Proxy class rather than to whatever subclass the instance really is.
			/// </summary>
			internal static IntPtr class_ref {
				get { return JNIEnv.FindClass ("device/common/IHiddenService$Stub$Proxy", ref java_class_handle); }
			}

			/// <summary>
			/// Used by the call helpers as the class for non-virtual calls when the instance is a
			/// managed subclass of Proxy.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with GetType() in each helper. Only an exact Proxy instance takes the fast
			/// path that uses the cached method ID with an ordinary virtual call.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (HiddenServiceStub.Proxy); }
			}

			/// <summary>
			/// Wraps an existing Java object instead of creating one. transfer tells the base class
			/// whether this wrapper now owns the JNI reference and must release it, or only borrows
			/// it.
			/// </summary>
			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Resolves the managed wrapper for the Java object that a native callback received.
			/// DoNotTransfer leaves the incoming local reference owned by the JNI caller, so the
			/// wrapper does not free it.
			/// </summary>
			static HiddenServiceStub.Proxy GetProxy (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			}

			/// <summary>
			/// For an exact Proxy, the cached ID is called virtually. For a managed subclass, the
			/// Java method is called non-virtually on ThresholdClass with a freshly looked-up ID,
			/// so the Java Proxy code runs instead of dispatching back into the managed override,
			/// which would loop. TransferLocalRef lets GetString release the returned local
			/// reference after copying the characters into a .NET string.
			/// </summary>
			string CallStringGetter (IntPtr cachedId, string name)
			{
				IntPtr handle = GetType () == ThresholdType
					? JNIEnv.CallObjectMethod (Handle, cachedId)
					: JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, name, "()Ljava/lang/String;"));
				return JNIEnv.GetString (handle, JniHandleOwnership.TransferLocalRef);
			}

			int CallIntGetter (IntPtr cachedId, string name)
			{
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, cachedId);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, name, "()I"));
			}

			/// <summary>
			/// Same dispatch rule with the ()Z signature. The JNI boolean is returned as a .NET
			/// bool.
			/// </summary>
			bool CallBooleanGetter (IntPtr cachedId, string name)
			{
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, cachedId);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, name, "()Z"));
			}

			/// <summary>
			/// The single boolean argument is packed into a one-element JValue buffer on the stack.
			/// That buffer is only valid until this method returns, which is enough because both
			/// JNI calls are synchronous. The early return after the virtual call keeps the
			/// non-virtual path from running a second time.
			/// </summary>
			unsafe void CallBooleanSetter (IntPtr cachedId, string name, bool value)
			{
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, cachedId, __args);
					return;
				}
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, name, "(Z)V"), __args);
			}

			/// <summary>
			/// Named as the connector in the Register attribute of AttestationDeviceId. The first
			/// call wraps n_GetAttestationDeviceId in a delegate of the (env, this) →
			/// object-reference shape, and later calls return the stored instance.
			/// </summary>
			static Delegate GetGetAttestationDeviceIdHandler ()
			{
				if (cb_getAttestationDeviceId == null)
					cb_getAttestationDeviceId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAttestationDeviceId));
				return cb_getAttestationDeviceId;
			}

			/// <summary>
			/// Entry point for Java calls into managed code. It reads the property through the
			/// wrapper, so a managed override is honoured, then turns the .NET string into a new
			/// Java string reference that is returned to the JVM.
			/// </summary>
			static IntPtr n_GetAttestationDeviceId (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (GetProxy (jnienv, native__this).AttestationDeviceId);
			}

			/// <summary>
			/// The first read fills id_getAttestationDeviceId. Later reads skip the lookup and go
			/// straight to CallStringGetter, which also receives the Java method name for the
			/// subclass path.
			/// </summary>
			public virtual string AttestationDeviceId {
				[Register ("getAttestationDeviceId", "()Ljava/lang/String;", "GetGetAttestationDeviceIdHandler")]
				get {
					if (id_getAttestationDeviceId == IntPtr.Zero)
						id_getAttestationDeviceId = JNIEnv.GetMethodID (class_ref, "getAttestationDeviceId", "()Ljava/lang/String;");
					return CallStringGetter (id_getAttestationDeviceId, "getAttestationDeviceId");
				}
			}

			/// <summary>
			/// Same lazy delegate pattern as GetGetAttestationDeviceIdHandler, wired to
			/// n_GetBaseModelName.
			/// </summary>
			static Delegate GetGetBaseModelNameHandler ()
			{
				if (cb_getBaseModelName == null)
					cb_getBaseModelName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetBaseModelName));
				return cb_getBaseModelName;
			}

			/// <summary>
			/// Returns the managed value of BaseModelName as a new Java string.
			/// </summary>
			static IntPtr n_GetBaseModelName (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (GetProxy (jnienv, native__this).BaseModelName);
			}

			/// <summary>
			/// String getter following the same cached-ID pattern; the method name passed to the
			/// helper must match the one used in the lookup.
			/// </summary>
			public virtual string BaseModelName {
				[Register ("getBaseModelName", "()Ljava/lang/String;", "GetGetBaseModelNameHandler")]
				get {
					if (id_getBaseModelName == IntPtr.Zero)
						id_getBaseModelName = JNIEnv.GetMethodID (class_ref, "getBaseModelName", "()Ljava/lang/String;");
					return CallStringGetter (id_getBaseModelName, "getBaseModelName");
				}
			}

			/// <summary>
			/// Uses the _JniMarshal_PP_I shape because the Java method returns int, so the callback
			/// needs no string conversion.
			/// </summary>
			static Delegate GetGetCpuCountHandler ()
			{
				if (cb_getCpuCount == null)
					cb_getCpuCount = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetCpuCount));
				return cb_getCpuCount;
			}

			/// <summary>
			/// Returns the int from the managed property unchanged to the JVM.
			/// </summary>
			static int n_GetCpuCount (IntPtr jnienv, IntPtr native__this)
			{
				return GetProxy (jnienv, native__this).CpuCount;
			}

			/// <summary>
			/// Int getter. CallIntGetter gets the cached ID plus the name "getCpuCount" for the
			/// non-virtual path.
			/// </summary>
			public virtual int CpuCount {
				[Register ("getCpuCount", "()I", "GetGetCpuCountHandler")]
				get {
					if (id_getCpuCount == IntPtr.Zero)
						id_getCpuCount = JNIEnv.GetMethodID (class_ref, "getCpuCount", "()I");
					return CallIntGetter (id_getCpuCount, "getCpuCount");
				}
			}

			/// <summary>
			/// Lazy delegate for the CpuScalingMinFreq callback, with the same int shape as the
			/// CpuCount handler.
			/// </summary>
			static Delegate GetGetCpuScalingMinFreqHandler ()
			{
				if (cb_getCpuScalingMinFreq == null)
					cb_getCpuScalingMinFreq = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetCpuScalingMinFreq));
				return cb_getCpuScalingMinFreq;
			}

			/// <summary>
			/// Forwards a Java call to the managed CpuScalingMinFreq getter.
			/// </summary>
			static int n_GetCpuScalingMinFreq (IntPtr jnienv, IntPtr native__this)
			{
				return GetProxy (jnienv, native__this).CpuScalingMinFreq;
			}

			/// <summary>
			/// Only a getter is bound here, so no setter ID is looked up for this property.
			/// </summary>
			public virtual int CpuScalingMinFreq {
				[Register ("getCpuScalingMinFreq", "()I", "GetGetCpuScalingMinFreqHandler")]
				get {
					if (id_getCpuScalingMinFreq == IntPtr.Zero)
						id_getCpuScalingMinFreq = JNIEnv.GetMethodID (class_ref, "getCpuScalingMinFreq", "()I");
					return CallIntGetter (id_getCpuScalingMinFreq, "getCpuScalingMinFreq");
				}
			}

			/// <summary>
			/// Boolean-returning callback shape (_JniMarshal_PP_Z) for the getter side of
			/// EnabledSaveLogcat.
			/// </summary>
			static Delegate GetIsEnabledSaveLogcatHandler ()
			{
				if (cb_isEnabledSaveLogcat == null)
					cb_isEnabledSaveLogcat = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsEnabledSaveLogcat));
				return cb_isEnabledSaveLogcat;
			}

			/// <summary>
			/// Passes the managed bool back as the Java boolean result.
			/// </summary>
			static bool n_IsEnabledSaveLogcat (IntPtr jnienv, IntPtr native__this)
			{
				return GetProxy (jnienv, native__this).EnabledSaveLogcat;
			}

			/// <summary>
			/// Setter-side callback shape (_JniMarshal_PPZ_V): it takes one boolean and returns
			/// void.
			/// </summary>
			static Delegate GetSetEnabledSaveLogcat_ZHandler ()
			{
				if (cb_setEnabledSaveLogcat_Z == null)
					cb_setEnabledSaveLogcat_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetEnabledSaveLogcat_Z));
				return cb_setEnabledSaveLogcat_Z;
			}

			/// <summary>
			/// p0 is the Java boolean argument already marshalled to bool. Assigning the property
			/// runs the managed setter, or a subclass override of it.
			/// </summary>
			static void n_SetEnabledSaveLogcat_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				GetProxy (jnienv, native__this).EnabledSaveLogcat = p0;
			}

			/// <summary>
			/// Getter and setter bind to two different Java methods, isEnabledSaveLogcat and
			/// setEnabledSaveLogcat. Each has its own cached ID and its own connector.
			/// </summary>
			public virtual bool EnabledSaveLogcat {
				[Register ("isEnabledSaveLogcat", "()Z", "GetIsEnabledSaveLogcatHandler")]
				get {
					if (id_isEnabledSaveLogcat == IntPtr.Zero)
						id_isEnabledSaveLogcat = JNIEnv.GetMethodID (class_ref, "isEnabledSaveLogcat", "()Z");
					return CallBooleanGetter (id_isEnabledSaveLogcat, "isEnabledSaveLogcat");
				}
				// The setter's connector name must match GetSetEnabledSaveLogcat_ZHandler so that
				// Java setter calls reach n_SetEnabledSaveLogcat_Z.
				[Register ("setEnabledSaveLogcat", "(Z)V", "GetSetEnabledSaveLogcat_ZHandler")]
				set {
					if (id_setEnabledSaveLogcat_Z == IntPtr.Zero)
						id_setEnabledSaveLogcat_Z = JNIEnv.GetMethodID (class_ref, "setEnabledSaveLogcat", "(Z)V");
					CallBooleanSetter (id_setEnabledSaveLogcat_Z, "setEnabledSaveLogcat", value);
				}
			}

			/// <summary>
			/// Getter-side connector for EnabledShowKernelLog, built the same way as the one for
			/// EnabledSaveLogcat.
			/// </summary>
			static Delegate GetIsEnabledShowKernelLogHandler ()
			{
				if (cb_isEnabledShowKernelLog == null)
					cb_isEnabledShowKernelLog = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsEnabledShowKernelLog));
				return cb_isEnabledShowKernelLog;
			}

			static bool n_IsEnabledShowKernelLog (IntPtr jnienv, IntPtr native__this)
			{
				return GetProxy (jnienv, native__this).EnabledShowKernelLog;
			}

			/// <summary>
			/// Setter-side connector for EnabledShowKernelLog.
			/// </summary>
			static Delegate GetSetEnabledShowKernelLog_ZHandler ()
			{
				if (cb_setEnabledShowKernelLog_Z == null)
					cb_setEnabledShowKernelLog_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetEnabledShowKernelLog_Z));
				return cb_setEnabledShowKernelLog_Z;
			}

			/// <summary>
			/// Runs the managed setter when Java calls setEnabledShowKernelLog.
			/// </summary>
			static void n_SetEnabledShowKernelLog_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				GetProxy (jnienv, native__this).EnabledShowKernelLog = p0;
			}

			/// <summary>
			/// Read/write boolean bound to isEnabledShowKernelLog and setEnabledShowKernelLog. The
			/// first get and the first set each fill their own id_ field.
			/// </summary>
			public virtual bool EnabledShowKernelLog {
				[Register ("isEnabledShowKernelLog", "()Z", "GetIsEnabledShowKernelLogHandler")]
				get {
					if (id_isEnabledShowKernelLog == IntPtr.Zero)
						id_isEnabledShowKernelLog = JNIEnv.GetMethodID (class_ref, "isEnabledShowKernelLog", "()Z");
					return CallBooleanGetter (id_isEnabledShowKernelLog, "isEnabledShowKernelLog");
				}
				[Register ("setEnabledShowKernelLog", "(Z)V", "GetSetEnabledShowKernelLog_ZHandler")]
				set {
					if (id_setEnabledShowKernelLog_Z == IntPtr.Zero)
						id_setEnabledShowKernelLog_Z = JNIEnv.GetMethodID (class_ref, "setEnabledShowKernelLog", "(Z)V");
					CallBooleanSetter (id_setEnabledShowKernelLog_Z, "setEnabledShowKernelLog", value);
				}
			}

			/// <summary>
			/// Getter-side connector for EnabledSuspendNotification.
			/// </summary>
			static Delegate GetIsEnabledSuspendNotificationHandler ()
			{
				if (cb_isEnabledSuspendNotification == null)
					cb_isEnabledSuspendNotification = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsEnabledSuspendNotification));
				return cb_isEnabledSuspendNotification;
			}

			static bool n_IsEnabledSuspendNotification (IntPtr jnienv, IntPtr native__this)
			{
				return GetProxy (jnienv, native__this).EnabledSuspendNotification;
			}

			/// <summary>
			/// Setter-side connector for EnabledSuspendNotification.
			/// </summary>
			static Delegate GetSetEnabledSuspendNotification_ZHandler ()
			{
				if (cb_setEnabledSuspendNotification_Z == null)
					cb_setEnabledSuspendNotification_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetEnabledSuspendNotification_Z));
				return cb_setEnabledSuspendNotification_Z;
			}

			/// <summary>
			/// Runs the managed setter when Java calls setEnabledSuspendNotification.
			/// </summary>
			static void n_SetEnabledSuspendNotification_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				GetProxy (jnienv, native__this).EnabledSuspendNotification = p0;
			}

			/// <summary>
			/// Read/write boolean with the same split-ID layout as the other flag properties.
			/// </summary>
			public virtual bool EnabledSuspendNotification {
				[Register ("isEnabledSuspendNotification", "()Z", "GetIsEnabledSuspendNotificationHandler")]
				get {
					if (id_isEnabledSuspendNotification == IntPtr.Zero)
						id_isEnabledSuspendNotification = JNIEnv.GetMethodID (class_ref, "isEnabledSuspendNotification", "()Z");
					return CallBooleanGetter (id_isEnabledSuspendNotification, "isEnabledSuspendNotification");
				}
				[Register ("setEnabledSuspendNotification", "(Z)V", "GetSetEnabledSuspendNotification_ZHandler")]
				set {
					if (id_setEnabledSuspendNotification_Z == IntPtr.Zero)
						id_setEnabledSuspendNotification_Z = JNIEnv.GetMethodID (class_ref, "setEnabledSuspendNotification", "(Z)V");
					CallBooleanSetter (id_setEnabledSuspendNotification_Z, "setEnabledSuspendNotification", value);
				}
			}

			/// <summary>
			/// Lazy delegate for the HwRevName string callback.
			/// </summary>
			static Delegate GetGetHwRevNameHandler ()
			{
				if (cb_getHwRevName == null)
					cb_getHwRevName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetHwRevName));
				return cb_getHwRevName;
			}

			/// <summary>
			/// Converts the managed HwRevName value into a new Java string for the JVM caller.
			/// </summary>
			static IntPtr n_GetHwRevName (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (GetProxy (jnienv, native__this).HwRevName);
			}

			/// <summary>
			/// String getter. CallStringGetter releases the local reference that JNI returns.
			/// </summary>
			public virtual string HwRevName {
				[Register ("getHwRevName", "()Ljava/lang/String;", "GetGetHwRevNameHandler")]
				get {
					if (id_getHwRevName == IntPtr.Zero)
						id_getHwRevName = JNIEnv.GetMethodID (class_ref, "getHwRevName", "()Ljava/lang/String;");
					return CallStringGetter (id_getHwRevName, "getHwRevName");
				}
			}

			/// <summary>
			/// Lazy delegate for the HwRevision callback, using the int-returning shape.
			/// </summary>
			static Delegate GetGetHwRevisionHandler ()
			{
				if (cb_getHwRevision == null)
					cb_getHwRevision = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetHwRevision));
				return cb_getHwRevision;
			}

			/// <summary>
			/// Forwards a Java call to the managed HwRevision getter and returns its int unchanged.
			/// </summary>
			static int n_GetHwRevision (IntPtr jnienv, IntPtr native__this)
			{
				return GetProxy (jnienv, native__this).HwRevision;
			}
		}
	}
}
