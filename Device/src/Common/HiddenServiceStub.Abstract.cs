using System;
using Android.Runtime;

namespace Device.Common {
	// The class handle of device.common.IHiddenService$Stub and the members that a managed
	// HiddenServiceStub implements: those of IHiddenService, and the others that the n_ handlers
	// of the other pieces call when Java calls the stub.
	public abstract partial class HiddenServiceStub {
		/// <summary>
		/// Each cb_ field caches the delegate for one Java-callable method. Holding it in a static
		/// field keeps it reachable for as long as native code may call through it; a collected
		/// delegate would leave JNI with a dangling function pointer. The suffix is the JNI
		/// signature with punctuation flattened, which keeps overloads apart. For example,
		/// cb_setLong_Ljava_lang_String_JILjava_lang_String_ stands for setLong(String, long, int,
		/// String).
		/// </summary>
		static Delegate cb_getAttestationDeviceId;
		static Delegate cb_getBaseModelName;
		static Delegate cb_getCpuCount;
		static Delegate cb_getCpuScalingMinFreq;
		static Delegate cb_getHwRevision;
		static Delegate cb_getHwRevName;
		static Delegate cb_getKeyboardVisibility;
		static Delegate cb_getMajorNumberOfBaseModel;
		static Delegate cb_getModelName;
		static Delegate cb_getProcessorName;
		static Delegate cb_getShowSoftKeyboard;
		static Delegate cb_getTouchSensitivityValue;
		static Delegate cb_getVibrateOnTouchEnabled;
		static Delegate cb_isEnabledSaveLogcat;
		static Delegate cb_isEnabledShowKernelLog;
		static Delegate cb_isEnabledSuspendNotification;
		static Delegate cb_isUsingConsoleSerialPort;
		static Delegate cb_putSecureSettings_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_readBytesMDB_II;
		static Delegate cb_readBytesSystem_Ljava_lang_String_;
		static Delegate cb_readFieldMDB_I;
		static Delegate cb_readIntegerMDB_I;
		static Delegate cb_readLineSystem_Ljava_lang_String_;
		static Delegate cb_readStringMDB_II;
		static Delegate cb_reboot_ZLjava_lang_String_Z;
		static Delegate cb_removeUser_I;
		static Delegate cb_runCommand_arrayLjava_lang_String_;
		static Delegate cb_setAlwaysAllowUsbDebugging_Z;
		static Delegate cb_setBoolean_Ljava_lang_String_ZILjava_lang_String_;
		static Delegate cb_setBrightnessExtendLED_III;
		static Delegate cb_setBrightnessLED_II;
		static Delegate cb_setColorLED_II;
		static Delegate cb_setCpuScalingMinFreq_I;
		static Delegate cb_setCpuScalingMinFreqWidthCpu_II;
		static Delegate cb_setCustomBootScreenLogoBmp_arrayBI;
		static Delegate cb_setCustomBootScreenLogoBmpRange_arrayBII;
		static Delegate cb_setEnabledSaveLogcat_Z;
		static Delegate cb_setEnabledShowKernelLog_Z;
		static Delegate cb_setEnabledSuspendNotification_Z;
		static Delegate cb_setFlashingLED_IIIII;
		static Delegate cb_setHumidityEnabled_Z;
		static Delegate cb_setKeyboardVisibility_Z;
		static Delegate cb_setLightLockedLED_IIIIII;
		static Delegate cb_setLong_Ljava_lang_String_JILjava_lang_String_;
		static Delegate cb_setModuleType_IJ;
		static Delegate cb_setPassword_arrayBILjava_lang_String_;
		static Delegate cb_setShowSoftKeyboard_Z;
		static Delegate cb_setStayOnWhilePluggedInForProduction_Z;
		static Delegate cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
		static Delegate cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_setTouchSensitivityValue_I;
		static Delegate cb_setUsingConsoleSerialPort_Z;
		static Delegate cb_setVibrateOnTouchEnabled_Z;
		static Delegate cb_stopFlashingLED_I;
		static Delegate cb_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_;
		static Delegate cb_toggleBrightness;
		static Delegate cb_turnOffLED_I;
		static Delegate cb_turnOnKeyboardBacklight_Z;
		static Delegate cb_writeBytesMDB_IarrayB;
		static Delegate cb_writeBytesSystem_Ljava_lang_String_arrayB;
		static Delegate cb_writeFieldMDB_ILjava_lang_String_;
		static Delegate cb_writeIntegerMDB_II;
		static Delegate cb_writeLineSystem_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_writeStringMDB_ILjava_lang_String_;

		/// <summary>
		/// Global reference to the Java class. It stays zero until class_ref first runs.
		/// JNIEnv.FindClass fills it through the ref argument and returns the cached value on later
		/// calls, so the lookup by name happens once.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("device/common/IHiddenService$Stub", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object machinery which Java class
		/// and which managed type this binding stands for. They must keep naming
		/// IHiddenService$Stub and HiddenServiceStub, or calls are resolved against the wrong
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HiddenServiceStub); }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java instance. Transfer says whether the wrapper takes
		/// over, copies or leaves the incoming JNI reference, so it must match the ownership the
		/// handle really has.
		/// </summary>
		protected HiddenServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of asBinder, zero until the first call. A method ID stays valid while its
		/// class is loaded. If two threads make the first call at once, both run the same lookup
		/// and store the same result.
		/// </summary>
		static IntPtr id_asBinder;
		[Register ("asBinder", "()Landroid/os/IBinder;", "")]
		public virtual global::Android.OS.IBinder? AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// CallObjectMethod dispatches virtually, so a Java override of asBinder is reached.
			// The result is a local reference; TransferLocalRef lets GetObject take it over and
			// release it, and a Java null comes back as null.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// For each abstract member, the Register attribute gives the Java name, the JNI signature
		/// and the connector that routes Java calls to the override. Name and signature must match
		/// the Java interface character for character, or calls from Java never reach the managed
		/// code.
		/// </summary>
		public abstract string AttestationDeviceId {
			[Register ("getAttestationDeviceId", "()Ljava/lang/String;", "GetGetAttestationDeviceIdHandler")]
			get;
		}

		public abstract string BaseModelName {
			[Register ("getBaseModelName", "()Ljava/lang/String;", "GetGetBaseModelNameHandler")]
			get;
		}

		/// <summary>
		/// ([BILjava/lang/String;)Z reads as (byte[], int, String) returning boolean. The C#
		/// parameters must follow the same order as the signature.
		/// </summary>
		[Register ("checkPassword", "([BILjava/lang/String;)Z", "GetCheckPassword_arrayBILjava_lang_String_Handler")]
		public abstract bool CheckPassword (byte[]? p0, int p1, string? p2);

		[Register ("clearFieldMDB", "(I)I", "GetClearFieldMDB_IHandler")]
		public abstract int ClearFieldMDB (int p0);

		[Register ("clearRegionMDB", "(II)I", "GetClearRegionMDB_IIHandler")]
		public abstract int ClearRegionMDB (int p0, int p1);

		public abstract int CpuCount {
			[Register ("getCpuCount", "()I", "GetGetCpuCountHandler")]
			get;
		}

		public abstract int CpuScalingMinFreq {
			[Register ("getCpuScalingMinFreq", "()I", "GetGetCpuScalingMinFreqHandler")]
			get;
		}

		[Register ("deleteCustomBootScreenLogoBmp", "()V", "GetDeleteCustomBootScreenLogoBmpHandler")]
		public abstract void DeleteCustomBootScreenLogoBmp ();

		/// <summary>
		/// Getter and setter are registered as two separate Java methods, isEnabledSaveLogcat and
		/// setEnabledSaveLogcat, so an override has to supply both. The same holds for every other
		/// property here that has both accessors.
		/// </summary>
		public abstract bool EnabledSaveLogcat {
			[Register ("isEnabledSaveLogcat", "()Z", "GetIsEnabledSaveLogcatHandler")]
			get;
			[Register ("setEnabledSaveLogcat", "(Z)V", "GetSetEnabledSaveLogcat_ZHandler")]
			set;
		}

		public abstract bool EnabledShowKernelLog {
			[Register ("isEnabledShowKernelLog", "()Z", "GetIsEnabledShowKernelLogHandler")]
			get;
			[Register ("setEnabledShowKernelLog", "(Z)V", "GetSetEnabledShowKernelLog_ZHandler")]
			set;
		}

		public abstract bool EnabledSuspendNotification {
			[Register ("isEnabledSuspendNotification", "()Z", "GetIsEnabledSuspendNotificationHandler")]
			get;
			[Register ("setEnabledSuspendNotification", "(Z)V", "GetSetEnabledSuspendNotification_ZHandler")]
			set;
		}

		[Register ("getBoolean", "(Ljava/lang/String;ZILjava/lang/String;)Z", "GetGetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler")]
		public abstract bool GetBoolean (string p0, bool p1, int p2, string p3);

		[Register ("getCpuScalingAvailableFreqs", "()[I", "GetGetCpuScalingAvailableFreqsHandler")]
		public abstract int[] GetCpuScalingAvailableFreqs ();

		[Register ("getCpuScalingAvailableFreqsWidthCpu", "(I)[I", "GetGetCpuScalingAvailableFreqsWidthCpu_IHandler")]
		public abstract int[] GetCpuScalingAvailableFreqsWidthCpu (int p0);

		[Register ("getCpuScalingCurFreq", "(I)I", "GetGetCpuScalingCurFreq_IHandler")]
		public abstract int GetCpuScalingCurFreq (int p0);

		[Register ("getHashPassword", "(ILjava/lang/String;)[B", "GetGetHashPassword_ILjava_lang_String_Handler")]
		public abstract byte[] GetHashPassword (int p0, string p1);

		[Register ("getLong", "(Ljava/lang/String;JILjava/lang/String;)J", "GetGetLong_Ljava_lang_String_JILjava_lang_String_Handler")]
		public abstract long GetLong (string p0, long p1, int p2, string p3);

		[Register ("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler")]
		public abstract string GetModuleName (int p0);

		[Register ("getModuleType", "(I)J", "GetGetModuleType_IHandler")]
		public abstract long GetModuleType (int p0);

		[Register ("getPasswordHistoryLength", "(Landroid/content/ComponentName;I)I", "GetGetPasswordHistoryLength_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordHistoryLength (global::Android.Content.ComponentName p0, int p1);

		[Register ("getPasswordMinimumLength", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLength_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumLength (global::Android.Content.ComponentName p0, int p1);

		[Register ("getPasswordMinimumLetters", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLetters_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumLetters (global::Android.Content.ComponentName p0, int p1);

		[Register ("getPasswordMinimumLowerCase", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLowerCase_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumLowerCase (global::Android.Content.ComponentName p0, int p1);

		[Register ("getPasswordMinimumNonLetter", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumNonLetter_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumNonLetter (global::Android.Content.ComponentName? p0, int p1);

		[Register ("getPasswordMinimumNumeric", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumNumeric_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumNumeric (global::Android.Content.ComponentName? p0, int p1);

		[Register ("getPasswordMinimumSymbols", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumSymbols_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumSymbols (global::Android.Content.ComponentName? p0, int p1);

		[Register ("getPasswordMinimumUpperCase", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumUpperCase_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumUpperCase (global::Android.Content.ComponentName? p0, int p1);

		/// <summary>
		/// The Java List arrives as a non-generic IList, so element types are not checked at
		/// compile time.
		/// </summary>
		[Register ("getProfiles", "(I)Ljava/util/List;", "GetGetProfiles_IHandler")]
		public abstract global::System.Collections.IList? GetProfiles (int p0);

		[Register ("getSecureSettings", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSecureSettings_Ljava_lang_String_Handler")]
		public abstract string? GetSecureSettings (string? p0);

		[Register ("getString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler")]
		public abstract string? GetString (string? p0, string? p1, int p2, string? p3);

		[Register ("getSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract string? GetSystemProperty (string? p0, string? p1);

		[Register ("havePassword", "(ILjava/lang/String;)Z", "GetHavePassword_ILjava_lang_String_Handler")]
		public abstract bool HavePassword (int p0, string? p1);

		public abstract string HwRevName {
			[Register ("getHwRevName", "()Ljava/lang/String;", "GetGetHwRevNameHandler")]
			get;
		}

		public abstract int HwRevision {
			[Register ("getHwRevision", "()I", "GetGetHwRevisionHandler")]
			get;
		}

		public abstract bool KeyboardVisibility {
			[Register ("getKeyboardVisibility", "()Z", "GetGetKeyboardVisibilityHandler")]
			get;
			[Register ("setKeyboardVisibility", "(Z)V", "GetSetKeyboardVisibility_ZHandler")]
			set;
		}

		/// <summary>
		/// A Java Map is exposed as a non-generic IDictionary; keys and values are plain objects on
		/// the managed side.
		/// </summary>
		[Register ("loadKeyValues", "(Ljava/lang/String;)Ljava/util/Map;", "GetLoadKeyValues_Ljava_lang_String_Handler")]
		public abstract global::System.Collections.IDictionary? LoadKeyValues (string? p0);

		[Register ("lockNow", "(Z)V", "GetLockNow_ZHandler")]
		public abstract void LockNow (bool p0);

		public abstract int MajorNumberOfBaseModel {
			[Register ("getMajorNumberOfBaseModel", "()I", "GetGetMajorNumberOfBaseModelHandler")]
			get;
		}

		public abstract string? ModelName {
			[Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler")]
			get;
		}

		public abstract string? ProcessorName {
			[Register ("getProcessorName", "()Ljava/lang/String;", "GetGetProcessorNameHandler")]
			get;
		}

		[Register ("pulseExtendLED", "(III)V", "GetPulseExtendLED_IIIHandler")]
		public abstract void PulseExtendLED (int p0, int p1, int p2);

		[Register ("pulseLED", "(I)V", "GetPulseLED_IHandler")]
		public abstract void PulseLED (int p0);

		[Register ("putSecureSettings", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPutSecureSettings_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void PutSecureSettings (string? p0, string? p1);

		[Register ("readBytesMDB", "(II)[B", "GetReadBytesMDB_IIHandler")]
		public abstract byte[]? ReadBytesMDB (int p0, int p1);

		[Register ("readBytesSystem", "(Ljava/lang/String;)[B", "GetReadBytesSystem_Ljava_lang_String_Handler")]
		public abstract byte[]? ReadBytesSystem (string? p0);

		[Register ("readFieldMDB", "(I)Ljava/lang/String;", "GetReadFieldMDB_IHandler")]
		public abstract string? ReadFieldMDB (int p0);

		[Register ("readIntegerMDB", "(I)I", "GetReadIntegerMDB_IHandler")]
		public abstract int ReadIntegerMDB (int p0);

		[Register ("readLineSystem", "(Ljava/lang/String;)Ljava/lang/String;", "GetReadLineSystem_Ljava_lang_String_Handler")]
		public abstract string? ReadLineSystem (string? p0);

		[Register ("readStringMDB", "(II)Ljava/lang/String;", "GetReadStringMDB_IIHandler")]
		public abstract string? ReadStringMDB (int p0, int p1);

		/// <summary>
		/// (ZLjava/lang/String;Z)V takes a boolean, a String and a boolean and returns nothing.
		/// Swapping p0 and p2 would still compile, so keep their order.
		/// </summary>
		[Register ("reboot", "(ZLjava/lang/String;Z)V", "GetReboot_ZLjava_lang_String_ZHandler")]
		public abstract void Reboot (bool p0, string? p1, bool p2);

		[Register ("removeUser", "(I)V", "GetRemoveUser_IHandler")]
		public abstract void RemoveUser (int p0);

		[Register ("runCommand", "([Ljava/lang/String;)V", "GetRunCommand_arrayLjava_lang_String_Handler")]
		public abstract void RunCommand (string[]? p0);

		[Register ("setAlwaysAllowUsbDebugging", "(Z)V", "GetSetAlwaysAllowUsbDebugging_ZHandler")]
		public abstract void SetAlwaysAllowUsbDebugging (bool p0);

		[Register ("setBoolean", "(Ljava/lang/String;ZILjava/lang/String;)V", "GetSetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler")]
		public abstract void SetBoolean (string? p0, bool p1, int p2, string? p3);

		[Register ("setBrightnessExtendLED", "(III)V", "GetSetBrightnessExtendLED_IIIHandler")]
		public abstract void SetBrightnessExtendLED (int p0, int p1, int p2);

		[Register ("setBrightnessLED", "(II)V", "GetSetBrightnessLED_IIHandler")]
		public abstract void SetBrightnessLED (int p0, int p1);

		[Register ("setColorLED", "(II)V", "GetSetColorLED_IIHandler")]
		public abstract void SetColorLED (int p0, int p1);

		[Register ("setCpuScalingMinFreq", "(I)Z", "GetSetCpuScalingMinFreq_IHandler")]
		public abstract bool SetCpuScalingMinFreq (int p0);

		[Register ("setCpuScalingMinFreqWidthCpu", "(II)Z", "GetSetCpuScalingMinFreqWidthCpu_IIHandler")]
		public abstract bool SetCpuScalingMinFreqWidthCpu (int p0, int p1);

		/// <summary>
		/// ([BI)Z takes a byte array and an int and returns boolean.
		/// </summary>
		[Register ("setCustomBootScreenLogoBmp", "([BI)Z", "GetSetCustomBootScreenLogoBmp_arrayBIHandler")]
		public abstract bool SetCustomBootScreenLogoBmp (byte[] p0, int p1);

		[Register ("setCustomBootScreenLogoBmpRange", "([BII)Z", "GetSetCustomBootScreenLogoBmpRange_arrayBIIHandler")]
		public abstract bool SetCustomBootScreenLogoBmpRange (byte[] p0, int p1, int p2);

		/// <summary>
		/// (IIIII)V takes five ints that differ only by position. Neither the signature nor the
		/// compiler catches reordered arguments.
		/// </summary>
		[Register ("setFlashingLED", "(IIIII)V", "GetSetFlashingLED_IIIIIHandler")]
		public abstract void SetFlashingLED (int p0, int p1, int p2, int p3, int p4);

		[Register ("setHumidityEnabled", "(Z)V", "GetSetHumidityEnabled_ZHandler")]
		public abstract void SetHumidityEnabled (bool p0);

		/// <summary>
		/// (IIIIII)V takes six ints distinguished only by position.
		/// </summary>
		[Register ("setLightLockedLED", "(IIIIII)V", "GetSetLightLockedLED_IIIIIIHandler")]
		public abstract void SetLightLockedLED (int p0, int p1, int p2, int p3, int p4, int p5);

		[Register ("setLong", "(Ljava/lang/String;JILjava/lang/String;)V", "GetSetLong_Ljava_lang_String_JILjava_lang_String_Handler")]
		public abstract void SetLong (string? p0, long p1, int p2, string? p3);

		[Register ("setModuleType", "(IJ)I", "GetSetModuleType_IJHandler")]
		public abstract int SetModuleType (int p0, long p1);

		[Register ("setPassword", "([BILjava/lang/String;)V", "GetSetPassword_arrayBILjava_lang_String_Handler")]
		public abstract void SetPassword (byte[] p0, int p1, string? p2);

		[Register ("setStayOnWhilePluggedInForProduction", "(Z)V", "GetSetStayOnWhilePluggedInForProduction_ZHandler")]
		public abstract void SetStayOnWhilePluggedInForProduction (bool p0);

		[Register ("setString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", "GetSetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler")]
		public abstract void SetString (string? p0, string? p1, int p2, string? p3);

		[Register ("setSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void SetSystemProperty (string? p0, string? p1);

		public abstract bool ShowSoftKeyboard {
			[Register ("getShowSoftKeyboard", "()Z", "GetGetShowSoftKeyboardHandler")]
			get;
			[Register ("setShowSoftKeyboard", "(Z)V", "GetSetShowSoftKeyboard_ZHandler")]
			set;
		}

		[Register ("stopFlashingLED", "(I)V", "GetStopFlashingLED_IHandler")]
		public abstract void StopFlashingLED (int p0);

		[Register ("storeKeyValuesToFile", "(Ljava/lang/String;Ljava/util/Map;)Z", "GetStoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_Handler")]
		public abstract bool StoreKeyValuesToFile (string? p0, global::System.Collections.IDictionary? p1);

		[Register ("toggleBrightness", "()V", "GetToggleBrightnessHandler")]
		public abstract void ToggleBrightness ();

		public abstract int TouchSensitivityValue {
			[Register ("getTouchSensitivityValue", "()I", "GetGetTouchSensitivityValueHandler")]
			get;
			[Register ("setTouchSensitivityValue", "(I)V", "GetSetTouchSensitivityValue_IHandler")]
			set;
		}

		[Register ("turnOffLED", "(I)V", "GetTurnOffLED_IHandler")]
		public abstract void TurnOffLED (int p0);

		[Register ("turnOnKeyboardBacklight", "(Z)V", "GetTurnOnKeyboardBacklight_ZHandler")]
		public abstract void TurnOnKeyboardBacklight (bool p0);

		public abstract bool UsingConsoleSerialPort {
			[Register ("isUsingConsoleSerialPort", "()Z", "GetIsUsingConsoleSerialPortHandler")]
			get;
			[Register ("setUsingConsoleSerialPort", "(Z)V", "GetSetUsingConsoleSerialPort_ZHandler")]
			set;
		}

		public abstract bool VibrateOnTouchEnabled {
			[Register ("getVibrateOnTouchEnabled", "()Z", "GetGetVibrateOnTouchEnabledHandler")]
			get;
			[Register ("setVibrateOnTouchEnabled", "(Z)V", "GetSetVibrateOnTouchEnabled_ZHandler")]
			set;
		}

		[Register ("writeBytesMDB", "(I[B)I", "GetWriteBytesMDB_IarrayBHandler")]
		public abstract int WriteBytesMDB (int p0, byte[]? p1);

		/// <summary>
		/// (Ljava/lang/String;[B)Z takes a String and a byte array and returns boolean.
		/// </summary>
		[Register ("writeBytesSystem", "(Ljava/lang/String;[B)Z", "GetWriteBytesSystem_Ljava_lang_String_arrayBHandler")]
		public abstract bool WriteBytesSystem (string? p0, byte[]? p1);

		[Register ("writeFieldMDB", "(ILjava/lang/String;)I", "GetWriteFieldMDB_ILjava_lang_String_Handler")]
		public abstract int WriteFieldMDB (int p0, string? p1);

		[Register ("writeIntegerMDB", "(II)I", "GetWriteIntegerMDB_IIHandler")]
		public abstract int WriteIntegerMDB (int p0, int p1);

		[Register ("writeLineSystem", "(Ljava/lang/String;Ljava/lang/String;)V", "GetWriteLineSystem_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void WriteLineSystem (string? p0, string? p1);

		[Register ("writeStringMDB", "(ILjava/lang/String;)I", "GetWriteStringMDB_ILjava_lang_String_Handler")]
		public abstract int WriteStringMDB (int p0, string? p1);
	}
}
