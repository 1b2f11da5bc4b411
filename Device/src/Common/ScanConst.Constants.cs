/*
 * Declares the constant values of the bound scanner class: broadcast action strings and extra
 * keys, beep file names and paths, key codes, notification ids, and integer codes for messages,
 * result kinds, notify events and scanner states. Each const carries a Register attribute that
 * names the Java field it mirrors. The value itself is compiled into every C# caller, so a change
 * here reaches other assemblies only when they are rebuilt, and it never alters the Java side.
 * Several groups reuse the same small integers, so a value means something only together with the
 * group it was read from.
 */
using Android.Runtime;

namespace Device.Common;

public partial class ScanConst
{
	/// <summary>
	/// This holds only the bare file name. FinalBadBeepFilePath spells out FinalBeepsPath + "/" +
	/// this name in full, "/data/system/scanner" + "/" + "ScanFail.wav", so renaming the file means
	/// editing both literals.
	/// </summary>
	[global::Android.Runtime.Register ("BAD_BEEP_FILE")]
	public const string BadBeepFile = "ScanFail.wav";

	/// <summary>
	/// The four message codes ClipboardChangeMsg 0, ScannerChangeMsg 1, ScreenChangeMsg 2 and this
	/// one at 3 cover 0 to 3 with no gaps. A switch over them can therefore treat any other value
	/// as unknown.
	/// </summary>
	[global::Android.Runtime.Register ("CHANGED_STATE_MSG")]
	public const int ChangedStateMsg = 3;

	[global::Android.Runtime.Register ("CLIPBOARD_CHANGE_MSG")]
	public const int ClipboardChangeMsg = 0;

	/// <summary>
	/// As a const, false is copied into each caller at compile time, and the compiler drops a
	/// branch guarded by it. Flipping it takes effect only in code that is rebuilt against the new
	/// value.
	/// </summary>
	[global::Android.Runtime.Register ("DEBUG")]
	public const bool Debug = false;

	/// <summary>
	/// The action strings are dotted names, while the extra keys further down are plain upper-case
	/// strings. A receiver matches an action only by comparing against the exact string, including
	/// case.
	/// </summary>
	[global::Android.Runtime.Register ("ENABLED_CAMERA_SYNC")]
	public const string EnabledCameraSync = "device.common.CAMERA_SYNC";

	[global::Android.Runtime.Register ("ENABLED_SCANNER_ACTION")]
	public const string EnabledScannerAction = "device.common.ENABLED_SCANNER";

	[global::Android.Runtime.Register ("ENABLED_TOUCHSCAN_ACTION")]
	public const string EnabledTouchscanAction = "device.commom.ENABLED_TOUCHSCAN";

	[global::Android.Runtime.Register ("ENABLED_TRIGGER_ACTION")]
	public const string EnabledTriggerAction = "device.common.ENABLED_TRIGGER";

	/// <summary>
	/// The four ExtraEnabled keys name camera sync, scanner, touchscan and trigger, the same four
	/// features as the Enabled actions above. Each key is its own literal, equal here to its
	/// registered Java field name.
	/// </summary>
	[global::Android.Runtime.Register ("EXTRA_ENABLED_CAMERASYNC")]
	public const string ExtraEnabledCamerasync = "EXTRA_ENABLED_CAMERASYNC";

	[global::Android.Runtime.Register ("EXTRA_ENABLED_SCANNER")]
	public const string ExtraEnabledScanner = "EXTRA_ENABLED_SCANNER";

	[global::Android.Runtime.Register ("EXTRA_ENABLED_TOUCHSCAN")]
	public const string ExtraEnabledTouchscan = "EXTRA_ENABLED_TOUCHSCAN";

	[global::Android.Runtime.Register ("EXTRA_ENABLED_TRIGGER")]
	public const string ExtraEnabledTrigger = "EXTRA_ENABLED_TRIGGER";

	/// <summary>
	/// The event extras fall into three families by prefix: bytes, decode and symbol. Every key is
	/// a distinct string, so an extra is found only under the exact key it was stored with.
	/// </summary>
	[global::Android.Runtime.Register ("EXTRA_EVENT_BYTES_LENGTH")]
	public const string ExtraEventBytesLength = "EXTRA_EVENT_BYTES_LENGTH";

	[global::Android.Runtime.Register ("EXTRA_EVENT_BYTES_VALUE")]
	public const string ExtraEventBytesValue = "EXTRA_EVENT_BYTES_VALUE";

	[global::Android.Runtime.Register ("EXTRA_EVENT_DECODE_LENGTH")]
	public const string ExtraEventDecodeLength = "EXTRA_EVENT_DECODE_LENGTH";

	[global::Android.Runtime.Register ("EXTRA_EVENT_DECODE_LETTER")]
	public const string ExtraEventDecodeLetter = "EXTRA_EVENT_DECODE_LETTER";

	[global::Android.Runtime.Register ("EXTRA_EVENT_DECODE_MODIFIER")]
	public const string ExtraEventDecodeModifier = "EXTRA_EVENT_DECODE_MODIFIER";

	[global::Android.Runtime.Register ("EXTRA_EVENT_DECODE_RESULT")]
	public const string ExtraEventDecodeResult = "EXTRA_EVENT_DECODE_RESULT";

	[global::Android.Runtime.Register ("EXTRA_EVENT_DECODE_TIME")]
	public const string ExtraEventDecodeTime = "EXTRA_EVENT_DECODE_TIME";

	[global::Android.Runtime.Register ("EXTRA_EVENT_DECODE_VALUE")]
	public const string ExtraEventDecodeValue = "EXTRA_EVENT_DECODE_VALUE";

	[global::Android.Runtime.Register ("EXTRA_EVENT_SYMBOL_ID")]
	public const string ExtraEventSymbolId = "EXTRA_EVENT_SYMBOL_ID";

	[global::Android.Runtime.Register ("EXTRA_EVENT_SYMBOL_NAME")]
	public const string ExtraEventSymbolName = "EXTRA_EVENT_SYMBOL_NAME";

	[global::Android.Runtime.Register ("EXTRA_EVENT_SYMBOL_TYPE")]
	public const string ExtraEventSymbolType = "EXTRA_EVENT_SYMBOL_TYPE";

	[global::Android.Runtime.Register ("EXTRA_LASER_CALIBRATION_RESULT")]
	public const string ExtraLaserCalibrationResult = "EXTRA_LASER_CALIBRATION_RESULT";

	[global::Android.Runtime.Register ("EXTRA_NOTIFY_TIME")]
	public const string ExtraNotifyTime = "EXTRA_NOTIFY_TIME";

	/// <summary>
	/// The value "EXTRA_SCANKEY" is shorter than the registered Java name EXTRA_SCANKEY_EVENT. At
	/// run time the value, not the attribute name, is what appears as the key.
	/// </summary>
	[global::Android.Runtime.Register ("EXTRA_SCANKEY_EVENT")]
	public const string ExtraScankeyEvent = "EXTRA_SCANKEY";

	[global::Android.Runtime.Register ("EXTRA_SCAN_STATE")]
	public const string ExtraScanState = "EXTRA_SCAN_STATE";

	[global::Android.Runtime.Register ("EXTRA_TOUCHSCAN_STATE")]
	public const string ExtraTouchscanState = "EXTRA_TOUCHSCAN_STATE";

	[global::Android.Runtime.Register ("EXTRA_USERMSG")]
	public const string ExtraUsermsg = "EXTRA_USERMSG";

	/// <summary>
	/// This spells out FinalBeepsPath + "/" + BadBeepFile rather than composing them. Changing the
	/// directory or the file name leaves this path stale unless it is edited too.
	/// </summary>
	[global::Android.Runtime.Register ("FINAL_BAD_BEEP_FILE_PATH")]
	public const string FinalBadBeepFilePath = "/data/system/scanner/ScanFail.wav";

	[global::Android.Runtime.Register ("FINAL_BEEPS_PATH")]
	public const string FinalBeepsPath = "/data/system/scanner";

	/// <summary>
	/// This is likewise FinalBeepsPath + "/" + GoodBeepFile, "/data/system/scanner" + "/" +
	/// "ScanSuccess.wav", written out as one literal.
	/// </summary>
	[global::Android.Runtime.Register ("FINAL_GOOD_BEEP_FILE_PATH")]
	public const string FinalGoodBeepFilePath = "/data/system/scanner/ScanSuccess.wav";

	[global::Android.Runtime.Register ("GOOD_BEEP_FILE")]
	public const string GoodBeepFile = "ScanSuccess.wav";

	/// <summary>
	/// IntentEvent alone sits under the "device.scanner." prefix, while the other Intent actions
	/// below use "device.common.". A filter keyed on one prefix does not match all of them.
	/// </summary>
	[global::Android.Runtime.Register ("INTENT_EVENT")]
	public const string IntentEvent = "device.scanner.EVENT";

	[global::Android.Runtime.Register ("INTENT_LASER_CALIBRATION")]
	public const string IntentLaserCalibration = "device.common.LASER_CALIBRATION";

	[global::Android.Runtime.Register ("INTENT_SCANKEY_EVENT")]
	public const string IntentScankeyEvent = "device.common.SCANKEY_EVENT";

	[global::Android.Runtime.Register ("INTENT_SCAN_STATE")]
	public const string IntentScanState = "device.common.SCAN_STATE";

	[global::Android.Runtime.Register ("INTENT_USERMSG")]
	public const string IntentUsermsg = "device.common.USERMSG";

	/// <summary>
	/// The key codes run 1010 front, 1011 right, 1012 left and 1013 rear, so declaration order
	/// differs from numeric order. A range check from 1010 to 1013 covers all four.
	/// </summary>
	[global::Android.Runtime.Register ("KEYCODE_SCAN_FRONT")]
	public const int KeycodeScanFront = 1010;

	[global::Android.Runtime.Register ("KEYCODE_SCAN_LEFT")]
	public const int KeycodeScanLeft = 1012;

	[global::Android.Runtime.Register ("KEYCODE_SCAN_REAR")]
	public const int KeycodeScanRear = 1013;

	[global::Android.Runtime.Register ("KEYCODE_SCAN_RIGHT")]
	public const int KeycodeScanRight = 1011;

	[global::Android.Runtime.Register ("LAUNCH_SCAN_SETTING_ACITON")]
	public const string LaunchScanSettingAciton = "device.common.LAUNCH_SCAN_SETTING";

	/// <summary>
	/// The LED and scanner notification ids differ by one, 27155276 and 27155275. Android replaces
	/// a notification posted again under the same id, so keeping the two ids distinct lets both
	/// notifications show at once.
	/// </summary>
	[global::Android.Runtime.Register ("NOTIFICATION_ID_LED")]
	public const int NotificationIdLed = 27155276;

	[global::Android.Runtime.Register ("NOTIFICATION_ID_SCANNER")]
	public const int NotificationIdScanner = 27155275;

	/// <summary>
	/// NotifyScannerDisable and NotifyScannerResume are both 0, and NotifyScannerEnable and
	/// NotifyScannerSuspend are both 1, so the pair in use must be known from context.
	/// NotifyScannerGone at -1 sits outside both pairs.
	/// </summary>
	[global::Android.Runtime.Register ("NOTIFY_SCANNER_DISABLE")]
	public const int NotifyScannerDisable = 0;

	[global::Android.Runtime.Register ("NOTIFY_SCANNER_ENABLE")]
	public const int NotifyScannerEnable = 1;

	[global::Android.Runtime.Register ("NOTIFY_SCANNER_GONE")]
	public const int NotifyScannerGone = -1;

	[global::Android.Runtime.Register ("NOTIFY_SCANNER_RESUME")]
	public const int NotifyScannerResume = 0;

	[global::Android.Runtime.Register ("NOTIFY_SCANNER_SUSPEND")]
	public const int NotifyScannerSuspend = 1;

	[global::Android.Runtime.Register ("READ_TOUCHSCAN_STATE_ACTION")]
	public const string ReadTouchscanStateAction = "device.commom.READ_TOUCHSCAN_STATE";

	/// <summary>
	/// The five result codes run from 0 to 4 and match the DcdResult constants in
	/// ScanConst.ResultType one for one. For example, ResultUsermsg 0 equals DcdResultUsermsg 0, up
	/// to ResultCustomIntent 4, which equals DcdResultCustomIntent 4. Changing either set alone
	/// makes the two disagree.
	/// </summary>
	[global::Android.Runtime.Register ("RESULT_COPYPASTE")]
	public const int ResultCopypaste = 2;

	[global::Android.Runtime.Register ("RESULT_CUSTOM_INTENT")]
	public const int ResultCustomIntent = 4;

	[global::Android.Runtime.Register ("RESULT_EVENT")]
	public const int ResultEvent = 3;

	[global::Android.Runtime.Register ("RESULT_KBDMSG")]
	public const int ResultKbdmsg = 1;

	[global::Android.Runtime.Register ("RESULT_USERMSG")]
	public const int ResultUsermsg = 0;

	[global::Android.Runtime.Register ("SCANNER_CHANGE_MSG")]
	public const int ScannerChangeMsg = 1;

	[global::Android.Runtime.Register ("SCREEN_CHANGE_MSG")]
	public const int ScreenChangeMsg = 2;

	/// <summary>
	/// The state codes span -2 to 12, and every value from 0 to 12 is taken exactly once. The two
	/// negative values are named as failures rather than as scanner states.
	/// </summary>
	[global::Android.Runtime.Register ("STATE_CAMERA_OFF")]
	public const int StateCameraOff = 8;

	[global::Android.Runtime.Register ("STATE_CAMERA_ON")]
	public const int StateCameraOn = 7;

	[global::Android.Runtime.Register ("STATE_FAILED_TO_DO_SOMETHING")]
	public const int StateFailedToDoSomething = -1;

	[global::Android.Runtime.Register ("STATE_INIT")]
	public const int StateInit = 0;

	/// <summary>
	/// The four camera-related states take 5 to 8, namely LockByCamera 5, UnlockByCamera 6,
	/// CameraOn 7 and CameraOff 8. They sit between StateOff 4 and StateSuspending 9.
	/// </summary>
	[global::Android.Runtime.Register ("STATE_LOCK_BY_CAMERA")]
	public const int StateLockByCamera = 5;

	[global::Android.Runtime.Register ("STATE_OFF")]
	public const int StateOff = 4;

	[global::Android.Runtime.Register ("STATE_ON")]
	public const int StateOn = 2;

	[global::Android.Runtime.Register ("STATE_REJECTED_GETTING_VALUE")]
	public const int StateRejectedGettingValue = -2;

	[global::Android.Runtime.Register ("STATE_RESUME_DONE")]
	public const int StateResumeDone = 12;

	[global::Android.Runtime.Register ("STATE_RESUMING")]
	public const int StateResuming = 11;

	[global::Android.Runtime.Register ("STATE_SUSPENDING")]
	public const int StateSuspending = 9;

	[global::Android.Runtime.Register ("STATE_SUSPEND_DONE")]
	public const int StateSuspendDone = 10;

	[global::Android.Runtime.Register ("STATE_TOUCHSCAN_ACTION")]
	public const string StateTouchscanAction = "device.commom.STATE_TOUCHSCAN";

	/// <summary>
	/// Each transition in progress is numbered one below its settled state: TurningOn 1 before On
	/// 2, TurningOff 3 before Off 4, Suspending 9 before SuspendDone 10, and Resuming 11 before
	/// ResumeDone 12.
	/// </summary>
	[global::Android.Runtime.Register ("STATE_TURNING_OFF")]
	public const int StateTurningOff = 3;

	[global::Android.Runtime.Register ("STATE_TURNING_ON")]
	public const int StateTurningOn = 1;

	[global::Android.Runtime.Register ("STATE_UNLOCK_BY_CAMERA")]
	public const int StateUnlockByCamera = 6;

	/// <summary>
	/// Like every const here, the string "ScannerService" is copied into each caller when it is
	/// compiled.
	/// </summary>
	[global::Android.Runtime.Register ("TAG")]
	public const string Tag = "ScannerService";

}
