/*
 * Declares the managed view of a Java Android IInterface for key handling. Its members read and
 * replace keycode map data and hijack entries, query and switch input modes, and pass KeyEvent
 * objects in for broadcast, feedback and meta-state updates. Each Register attribute gives the
 * Java method name, its JNI signature and a connector naming a handler getter on the invoker type,
 * which the runtime uses to reach a managed implementation when Java calls in. Reference
 * parameters and results are marked nullable because Java may pass or return null for them.
 */
namespace Device.Common;

/// <summary>
/// Java interface bridge for device/common/IHiJackService
/// </summary>
[global::Android.Runtime.Register ("device/common/IHiJackService", "", "Device.Common.IHiJackServiceInvoker")]
public partial interface IHiJackService : global::Android.OS.IInterface
{

	/// <summary>
	/// The signature takes two java.lang.String values and an android.view.KeyEvent and returns
	/// void, so the managed strings and the event are marshalled to their Java forms.
	/// </summary>
	[global::Android.Runtime.Register ("broadcastKey", "(Ljava/lang/String;Ljava/lang/String;Landroid/view/KeyEvent;)V", "GetBroadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_Handler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	void BroadcastKey (string? p0, string? p1, global::Android.Views.KeyEvent? p2);

	/// <summary>
	/// In the signature, [B maps the byte array argument to a Java byte array, and the int result
	/// is whatever the Java method returns.
	/// </summary>
	[global::Android.Runtime.Register ("changeKCMapFile", "(Ljava/lang/String;[B)I", "GetChangeKCMapFile_Ljava_lang_String_arrayBHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	int ChangeKCMapFile (string? p0, byte[]? p1);

	[global::Android.Runtime.Register ("changeKCMapFileToDefault", "()Z", "GetChangeKCMapFileToDefaultHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	bool ChangeKCMapFileToDefault ();

	[global::Android.Runtime.Register ("changeTrayIcon", "(Landroid/view/KeyEvent;)V", "GetChangeTrayIcon_Landroid_view_KeyEvent_Handler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	void ChangeTrayIcon (global::Android.Views.KeyEvent? p0);

	/// <summary>
	/// The result is a Java array of device.common.HiJackData objects converted to a managed array;
	/// it may be null.
	/// </summary>
	[global::Android.Runtime.Register ("getAllHiJackData", "()[Ldevice/common/HiJackData;", "GetGetAllHiJackDataHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	global::Device.Common.HiJackData[]? GetAllHiJackData ();

	[global::Android.Runtime.Register ("getHijackingKeys", "()[Ldevice/common/HijackingKeys;", "GetGetHijackingKeysHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	global::Device.Common.HijackingKeys[]? GetHijackingKeys ();

	[global::Android.Runtime.Register ("hasHardwareKey", "(I)Z", "GetHasHardwareKey_IHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	bool HasHardwareKey (int p0);

	[global::Android.Runtime.Register ("hasWakeupRes", "(Landroid/view/KeyEvent;)Z", "GetHasWakeupRes_Landroid_view_KeyEvent_Handler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	bool HasWakeupRes (global::Android.Views.KeyEvent? p0);

	/// <summary>
	/// The (Landroid/view/KeyEvent;Z)Z signature takes an event and a boolean flag and returns a
	/// boolean.
	/// </summary>
	[global::Android.Runtime.Register ("hijackingKey", "(Landroid/view/KeyEvent;Z)Z", "GetHijackingKey_Landroid_view_KeyEvent_ZHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	bool HijackingKey (global::Android.Views.KeyEvent? p0, bool p1);

	[global::Android.Runtime.Register ("isWakeupRes", "(I)Z", "GetIsWakeupRes_IHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	bool IsWakeupRes (int p0);

	/// <summary>
	/// The Java method isDirectInputStyle is exposed as a read-only property. SetDirectInputStyle
	/// returns a boolean in Java, so it is declared as a separate method rather than as this
	/// property's setter.
	/// </summary>
	bool IsDirectInputStyle {
		[global::Android.Runtime.Register ("isDirectInputStyle", "()Z", "GetIsDirectInputStyleHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
		get;
	}

	bool IsFinishedHandle {
		[global::Android.Runtime.Register ("isFinishedHandle", "()Z", "GetIsFinishedHandleHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
		get;
	}

	bool IsKeyControlMode {
		[global::Android.Runtime.Register ("isKeyControlMode", "()Z", "GetIsKeyControlModeHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
		get;
	}

	bool IsUsingUnifiedKeycode {
		[global::Android.Runtime.Register ("isUsingUnifiedKeycode", "()Z", "GetIsUsingUnifiedKeycodeHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
		get;
	}

	/// <summary>
	/// Java getters with a get prefix, such as getKeypadMode, appear here as properties without the
	/// prefix; writing goes through SetKeypadMode, which returns a boolean.
	/// </summary>
	int KeypadMode {
		[global::Android.Runtime.Register ("getKeypadMode", "()I", "GetGetKeypadModeHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
		get;
	}
	int TestMode {
		[global::Android.Runtime.Register ("getTestMode", "()I", "GetGetTestModeHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
		get;
	}

	/// <summary>
	/// The Java String result is converted to a managed string, and a null Java result gives null.
	/// </summary>
	string? CurrentKCMapFile {
		[global::Android.Runtime.Register ("getCurrentKCMapFile", "()Ljava/lang/String;", "GetGetCurrentKCMapFileHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
		get;
	}

	[global::Android.Runtime.Register ("performKeyPressFeedback", "(Landroid/view/KeyEvent;)V", "GetPerformKeyPressFeedback_Landroid_view_KeyEvent_Handler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	void PerformKeyPressFeedback (global::Android.Views.KeyEvent? p0);

	[global::Android.Runtime.Register ("removeKCMapFile", "()Z", "GetRemoveKCMapFileHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	bool RemoveKCMapFile ();

	/// <summary>
	/// Sends the whole array of HiJackData objects in one call; the signature shows a Java object
	/// array argument and an int result.
	/// </summary>
	[global::Android.Runtime.Register ("setAllHiJackData", "([Ldevice/common/HiJackData;)I", "GetSetAllHiJackData_arrayLdevice_common_HiJackData_Handler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	int SetAllHiJackData (global::Device.Common.HiJackData[]? p0);

	[global::Android.Runtime.Register ("setDirectInputStyle", "(Z)Z", "GetSetDirectInputStyle_ZHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	bool SetDirectInputStyle (bool p0);

	[global::Android.Runtime.Register ("setFixedNumberMode", "(Z)Z", "GetSetFixedNumberMode_ZHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	bool SetFixedNumberMode (bool p0);

	[global::Android.Runtime.Register ("setKeyControlMode", "(Z)Z", "GetSetKeyControlMode_ZHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	bool SetKeyControlMode (bool p0);

	[global::Android.Runtime.Register ("setKeypadMode", "(I)Z", "GetSetKeypadMode_IHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	bool SetKeypadMode (int p0);

	/// <summary>
	/// The (IZ)Z signature takes an int and a boolean and returns a boolean.
	/// </summary>
	[global::Android.Runtime.Register ("setWakeupRes", "(IZ)Z", "GetSetWakeupRes_IZHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	bool SetWakeupRes (int p0, bool p1);

	[global::Android.Runtime.Register ("updateMetaState", "(Landroid/view/KeyEvent;)V", "GetUpdateMetaState_Landroid_view_KeyEvent_Handler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	void UpdateMetaState (global::Android.Views.KeyEvent? p0);

	/// <summary>
	/// The (Z)V signature takes one boolean and returns nothing, so no success result is reported
	/// to the caller.
	/// </summary>
	[global::Android.Runtime.Register ("useUnifiedKeycode", "(Z)V", "GetUseUnifiedKeycode_ZHandler:Device.Common.IHiJackServiceInvoker, PelbeNia")]
	void UseUnifiedKeycode (bool p0);

}
