using System;
using Android.Runtime;

namespace Device.Common {
	/// <summary>
	/// Binds the Java interface device.common.IHiddenService, which HiddenServiceStub and its Proxy
	/// implement: the members that HiddenServiceStub.Proxy binds.
	/// </summary>
	[Register ("device/common/IHiddenService", "", "Device.Common.IHiddenServiceInvoker")]
	public partial interface IHiddenService : global::Android.OS.IInterface {

		/// <summary>
		/// Read-only properties bind a Java getter with no arguments; the name and signature in
		/// Register must match the Java method exactly, since the invoker looks it up by them at
		/// run time.
		/// </summary>
		string AttestationDeviceId {
			[Register ("getAttestationDeviceId", "()Ljava/lang/String;", "GetGetAttestationDeviceIdHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
		}

		string BaseModelName {
			[Register ("getBaseModelName", "()Ljava/lang/String;", "GetGetBaseModelNameHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
		}

		/// <summary>
		/// Signature ([BILjava/lang/String;)Z takes a byte array, an int and a string and returns a
		/// Java boolean; setPassword takes the same three.
		/// </summary>
		[Register ("checkPassword", "([BILjava/lang/String;)Z", "GetCheckPassword_arrayBILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		bool CheckPassword (byte[]? p0, int p1, string? p2);

		[Register ("clearFieldMDB", "(I)I", "GetClearFieldMDB_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int ClearFieldMDB (int p0);

		[Register ("clearRegionMDB", "(II)I", "GetClearRegionMDB_IIHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int ClearRegionMDB (int p0, int p1);

		int CpuCount {
			[Register ("getCpuCount", "()I", "GetGetCpuCountHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
		}

		/// <summary>
		/// Getter only; the minimum frequency is changed through setCpuScalingMinFreq, which
		/// reports its outcome as a boolean, so it cannot be a void property setter.
		/// </summary>
		int CpuScalingMinFreq {
			[Register ("getCpuScalingMinFreq", "()I", "GetGetCpuScalingMinFreqHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
		}

		[Register ("deleteCustomBootScreenLogoBmp", "()V", "GetDeleteCustomBootScreenLogoBmpHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		void DeleteCustomBootScreenLogoBmp ();

		/// <summary>
		/// A property with both accessors binds an is/set pair; each accessor carries its own
		/// Register, so renaming one Java method breaks only that accessor.
		/// </summary>
		bool EnabledSaveLogcat {
			[Register ("isEnabledSaveLogcat", "()Z", "GetIsEnabledSaveLogcatHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
			[Register ("setEnabledSaveLogcat", "(Z)V", "GetSetEnabledSaveLogcat_ZHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] set;
		}

		bool EnabledShowKernelLog {
			[Register ("isEnabledShowKernelLog", "()Z", "GetIsEnabledShowKernelLogHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
			[Register ("setEnabledShowKernelLog", "(Z)V", "GetSetEnabledShowKernelLog_ZHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] set;
		}

		bool EnabledSuspendNotification {
			[Register ("isEnabledSuspendNotification", "()Z", "GetIsEnabledSuspendNotificationHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
			[Register ("setEnabledSuspendNotification", "(Z)V", "GetSetEnabledSuspendNotification_ZHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] set;
		}

		/// <summary>
		/// getBoolean, getLong and getString share the argument order string, typed value, int,
		/// string; setLong and setString use the same order, so each get and set pair differs only
		/// in return type.
		/// </summary>
		[Register ("getBoolean", "(Ljava/lang/String;ZILjava/lang/String;)Z", "GetGetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		bool GetBoolean (string p0, bool p1, int p2, string p3);

		/// <summary>
		/// The WidthCpu form takes an int argument that the plain form lacks; both return a Java
		/// int array ([I).
		/// </summary>
		[Register ("getCpuScalingAvailableFreqs", "()[I", "GetGetCpuScalingAvailableFreqsHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int[] GetCpuScalingAvailableFreqs ();

		[Register ("getCpuScalingAvailableFreqsWidthCpu", "(I)[I", "GetGetCpuScalingAvailableFreqsWidthCpu_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int[] GetCpuScalingAvailableFreqsWidthCpu (int p0);

		[Register ("getCpuScalingCurFreq", "(I)I", "GetGetCpuScalingCurFreq_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int GetCpuScalingCurFreq (int p0);

		/// <summary>
		/// Returns a Java byte array ([B) from an int and a string, the same pair that havePassword
		/// takes.
		/// </summary>
		[Register ("getHashPassword", "(ILjava/lang/String;)[B", "GetGetHashPassword_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		byte[] GetHashPassword (int p0, string p1);

		[Register ("getLong", "(Ljava/lang/String;JILjava/lang/String;)J", "GetGetLong_Ljava_lang_String_JILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		long GetLong (string p0, long p1, int p2, string p3);

		[Register ("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		string GetModuleName (int p0);

		/// <summary>
		/// The module type is a Java long (J) both ways: getModuleType returns it and setModuleType
		/// takes it as its second argument, returning an int.
		/// </summary>
		[Register ("getModuleType", "(I)J", "GetGetModuleType_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		long GetModuleType (int p0);

		/// <summary>
		/// The eight password history and minimum getters share the signature
		/// (Landroid/content/ComponentName;I)I; only the Java method name differs, so a wrong name
		/// fails just that one call.
		/// </summary>
		[Register ("getPasswordHistoryLength", "(Landroid/content/ComponentName;I)I", "GetGetPasswordHistoryLength_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int GetPasswordHistoryLength (global::Android.Content.ComponentName p0, int p1);

		[Register ("getPasswordMinimumLength", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLength_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int GetPasswordMinimumLength (global::Android.Content.ComponentName p0, int p1);

		[Register ("getPasswordMinimumLetters", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLetters_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int GetPasswordMinimumLetters (global::Android.Content.ComponentName p0, int p1);

		[Register ("getPasswordMinimumLowerCase", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLowerCase_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int GetPasswordMinimumLowerCase (global::Android.Content.ComponentName p0, int p1);

		[Register ("getPasswordMinimumNonLetter", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumNonLetter_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int GetPasswordMinimumNonLetter (global::Android.Content.ComponentName? p0, int p1);

		[Register ("getPasswordMinimumNumeric", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumNumeric_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int GetPasswordMinimumNumeric (global::Android.Content.ComponentName? p0, int p1);

		[Register ("getPasswordMinimumSymbols", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumSymbols_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int GetPasswordMinimumSymbols (global::Android.Content.ComponentName? p0, int p1);

		[Register ("getPasswordMinimumUpperCase", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumUpperCase_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int GetPasswordMinimumUpperCase (global::Android.Content.ComponentName? p0, int p1);

		/// <summary>
		/// A java.util.List surfaces as the non-generic IList, so element types are not checked at
		/// compile time.
		/// </summary>
		[Register ("getProfiles", "(I)Ljava/util/List;", "GetGetProfiles_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		global::System.Collections.IList? GetProfiles (int p0);

		[Register ("getSecureSettings", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSecureSettings_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		string? GetSecureSettings (string? p0);

		[Register ("getString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		string? GetString (string? p0, string? p1, int p2, string? p3);

		/// <summary>
		/// Takes two strings and returns one; setSystemProperty takes the same two and returns
		/// nothing.
		/// </summary>
		[Register ("getSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		string? GetSystemProperty (string? p0, string? p1);

		[Register ("havePassword", "(ILjava/lang/String;)Z", "GetHavePassword_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		bool HavePassword (int p0, string? p1);

		string HwRevName {
			[Register ("getHwRevName", "()Ljava/lang/String;", "GetGetHwRevNameHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
		}

		int HwRevision {
			[Register ("getHwRevision", "()I", "GetGetHwRevisionHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
		}

		bool KeyboardVisibility {
			[Register ("getKeyboardVisibility", "()Z", "GetGetKeyboardVisibilityHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
			[Register ("setKeyboardVisibility", "(Z)V", "GetSetKeyboardVisibility_ZHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] set;
		}

		/// <summary>
		/// Same non-generic mapping as getProfiles: the java.util.Map comes back as IDictionary,
		/// with entries typed as object.
		/// </summary>
		[Register ("loadKeyValues", "(Ljava/lang/String;)Ljava/util/Map;", "GetLoadKeyValues_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		global::System.Collections.IDictionary? LoadKeyValues (string? p0);

		[Register ("lockNow", "(Z)V", "GetLockNow_ZHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		void LockNow (bool p0);

		int MajorNumberOfBaseModel {
			[Register ("getMajorNumberOfBaseModel", "()I", "GetGetMajorNumberOfBaseModelHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
		}

		string? ModelName {
			[Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
		}

		string? ProcessorName {
			[Register ("getProcessorName", "()Ljava/lang/String;", "GetGetProcessorNameHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
		}

		/// <summary>
		/// The LED calls differ in how many int arguments Java expects: pulseLED one, setColorLED
		/// two, pulseExtendLED three, setFlashingLED five, setLightLockedLED six.
		/// </summary>
		[Register ("pulseExtendLED", "(III)V", "GetPulseExtendLED_IIIHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		void PulseExtendLED (int p0, int p1, int p2);

		[Register ("pulseLED", "(I)V", "GetPulseLED_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		void PulseLED (int p0);

		[Register ("setColorLED", "(II)V", "GetSetColorLED_IIHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		void SetColorLED (int p0, int p1);

		[Register ("setCpuScalingMinFreq", "(I)Z", "GetSetCpuScalingMinFreq_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		bool SetCpuScalingMinFreq (int p0);

		[Register ("setCpuScalingMinFreqWidthCpu", "(II)Z", "GetSetCpuScalingMinFreqWidthCpu_IIHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		bool SetCpuScalingMinFreqWidthCpu (int p0, int p1);

		[Register ("setCustomBootScreenLogoBmp", "([BI)Z", "GetSetCustomBootScreenLogoBmp_arrayBIHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		bool SetCustomBootScreenLogoBmp (byte[] p0, int p1);

		/// <summary>
		/// The Range variant adds a second int after the first; both report the result as a Java
		/// boolean.
		/// </summary>
		[Register ("setCustomBootScreenLogoBmpRange", "([BII)Z", "GetSetCustomBootScreenLogoBmpRange_arrayBIIHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		bool SetCustomBootScreenLogoBmpRange (byte[] p0, int p1, int p2);

		[Register ("setFlashingLED", "(IIIII)V", "GetSetFlashingLED_IIIIIHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		void SetFlashingLED (int p0, int p1, int p2, int p3, int p4);

		[Register ("setHumidityEnabled", "(Z)V", "GetSetHumidityEnabled_ZHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		void SetHumidityEnabled (bool p0);

		[Register ("setLightLockedLED", "(IIIIII)V", "GetSetLightLockedLED_IIIIIIHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		void SetLightLockedLED (int p0, int p1, int p2, int p3, int p4, int p5);

		[Register ("setLong", "(Ljava/lang/String;JILjava/lang/String;)V", "GetSetLong_Ljava_lang_String_JILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		void SetLong (string? p0, long p1, int p2, string? p3);

		[Register ("setModuleType", "(IJ)I", "GetSetModuleType_IJHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		int SetModuleType (int p0, long p1);

		/// <summary>
		/// Void, unlike checkPassword with the same argument signature, so no outcome comes back
		/// through the return value.
		/// </summary>
		[Register ("setPassword", "([BILjava/lang/String;)V", "GetSetPassword_arrayBILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		void SetPassword (byte[] p0, int p1, string? p2);

		[Register ("setStayOnWhilePluggedInForProduction", "(Z)V", "GetSetStayOnWhilePluggedInForProduction_ZHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		void SetStayOnWhilePluggedInForProduction (bool p0);

		[Register ("setString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", "GetSetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		void SetString (string? p0, string? p1, int p2, string? p3);

		[Register ("setSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, PelbeNia")]
		void SetSystemProperty (string? p0, string? p1);

		bool ShowSoftKeyboard {
			[Register ("getShowSoftKeyboard", "()Z", "GetGetShowSoftKeyboardHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
			[Register ("setShowSoftKeyboard", "(Z)V", "GetSetShowSoftKeyboard_ZHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] set;
		}

		/// <summary>
		/// The only int property with a setter; getter and setter both use the Java int type (I).
		/// </summary>
		int TouchSensitivityValue {
			[Register ("getTouchSensitivityValue", "()I", "GetGetTouchSensitivityValueHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
			[Register ("setTouchSensitivityValue", "(I)V", "GetSetTouchSensitivityValue_IHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] set;
		}

		bool UsingConsoleSerialPort {
			[Register ("isUsingConsoleSerialPort", "()Z", "GetIsUsingConsoleSerialPortHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
			[Register ("setUsingConsoleSerialPort", "(Z)V", "GetSetUsingConsoleSerialPort_ZHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] set;
		}

		bool VibrateOnTouchEnabled {
			[Register ("getVibrateOnTouchEnabled", "()Z", "GetGetVibrateOnTouchEnabledHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] get;
			[Register ("setVibrateOnTouchEnabled", "(Z)V", "GetSetVibrateOnTouchEnabled_ZHandler:Device.Common.IHiddenServiceInvoker, PelbeNia")] set;
		}
	}
}
