/*
 * Exposes the Java class device/common/ScanConst and its nested constant holders to .NET through
 * the Android JNI runtime. Each class caches its Java class reference in a static field the first
 * time class_ref is read. It reports that reference and its own .NET type through ThresholdClass
 * and ThresholdType, which the inherited Java.Lang.Object code uses when working with the Java
 * peer. The integer constants need no JNI call at all, because they are C# consts copied into
 * callers. Only the outer class has a public constructor that creates a Java object, while the
 * nested classes have internal constructors that wrap references the runtime already holds.
 */
using System;
using System.Linq;

using Android.Runtime;

namespace Device.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst']"
	[global::Android.Runtime.Register ("device/common/ScanConst", DoNotGenerateAcw=true)]
	public partial class ScanConst : global::Java.Lang.Object {
		/// <summary>
		/// This is the cached JNI reference to the outer Java class. It stays zero until class_ref
		/// is first read, and each nested class keeps its own separate cache.
		/// </summary>
		internal static new nint java_class_handle;
		/// <summary>
		/// This is read by ThresholdClass and by the constructor below, so the first of those to
		/// run triggers the lookup.
		/// </summary>
		internal static nint class_ref {
			get {
				// JNIEnv.FindClass with a ref argument looks the class up only while the cache is
				// zero, stores the result, and returns the cached value on later reads. The path
				// uses slashes, as JNI class names require.
				return JNIEnv.FindClass ("device/common/ScanConst", ref java_class_handle);
			}
		}

		/// <summary>
		/// This gives the base Java.Lang.Object the Java class that it uses for this peer. Reading
		/// it can trigger the first class lookup.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The base class compares this with GetType() to tell an object of exactly ScanConst from
		/// one of a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ScanConst); }
		}

		/// <summary>
		/// This is the JNI method ID of the no-argument Java constructor. It is looked up once, on
		/// the first construction of an exact ScanConst, and then reused; under JNI a method ID
		/// stays valid while its class is loaded.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// This wraps a Java reference that already exists instead of creating a new one. The
		/// transfer value tells the runtime who owns that reference afterwards.
		/// </summary>
		protected ScanConst (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='device.common']/class[@name='ScanConst']/constructor[@name='ScanConst' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public ScanConst ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the Java object already exists and only this managed
			// peer is being built for it. Creating another Java instance would bind this peer to a
			// second object.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass has its own Java type, so its instance is created from GetType()
			// with the "()V" signature. Using ScanConst's class instead would give a Java object
			// of the base type.
			if (GetType () != typeof (ScanConst)) {
				// StartCreateInstance allocates the Java object and returns a local reference, and
				// TransferLocalRef hands that reference to SetHandle. Handle is therefore set
				// before the Java constructor runs, so callbacks made during construction can find
				// this peer.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the no-argument constructor on the object just stored
				// in Handle. It has to come after SetHandle, because it works on Handle.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				// Returning here skips the exact-type path below, so the object is created once
				// per instance.
				return;
			}

			// id_ctor is filled on the first exact ScanConst construction and reused afterwards.
			// Reading class_ref here also triggers the class lookup if no earlier code has done
			// it.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// This follows the same two-step creation as the subclass branch, but it uses the
			// cached class reference and constructor ID rather than looking them up by type and
			// signature.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// After this call the Java object is fully constructed, and Handle holds the reference
			// owned by the new peer.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']"
		[global::Android.Runtime.Register ("device/common/ScanConst$ActionIndex", DoNotGenerateAcw=true)]
		public sealed partial class ActionIndex : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/ActionIndex

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_MOVE_TO_AFTER']"
			[global::Android.Runtime.Register ("ACTION_MOVE_TO_AFTER")]
			public const int ActionMoveToAfter = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_MOVE_TO_BEFORE']"
			[global::Android.Runtime.Register ("ACTION_MOVE_TO_BEFORE")]
			public const int ActionMoveToBefore = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_MOVE_TO_START']"
			[global::Android.Runtime.Register ("ACTION_MOVE_TO_START")]
			public const int ActionMoveToStart = 2;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_MOVE_TO_STRING_FORWARD']"
			[global::Android.Runtime.Register ("ACTION_MOVE_TO_STRING_FORWARD")]
			public const int ActionMoveToStringForward = 3;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_MOVE_TO_STRING_BACKWARD']"
			[global::Android.Runtime.Register ("ACTION_MOVE_TO_STRING_BACKWARD")]
			public const int ActionMoveToStringBackward = 4;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_REMOVE_ALL_SPACE']"
			[global::Android.Runtime.Register ("ACTION_REMOVE_ALL_SPACE")]
			public const int ActionRemoveAllSpace = 6;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_REMOVE_SPACE']"
			[global::Android.Runtime.Register ("ACTION_REMOVE_SPACE")]
			public const int ActionRemoveSpace = 5;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_REMOVE_ZERO']"
			[global::Android.Runtime.Register ("ACTION_REMOVE_ZERO")]
			public const int ActionRemoveZero = 7;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_REMOVE_ALL_ZERO']"
			[global::Android.Runtime.Register ("ACTION_REMOVE_ALL_ZERO")]
			public const int ActionRemoveAllZero = 8;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_FILL_ZERO']"
			[global::Android.Runtime.Register ("ACTION_FILL_ZERO")]
			public const int ActionFillZero = 9;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_FILL_SPACE']"
			[global::Android.Runtime.Register ("ACTION_FILL_SPACE")]
			public const int ActionFillSpace = 10;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_CHANGE_STRING']"
			[global::Android.Runtime.Register ("ACTION_CHANGE_STRING")]
			public const int ActionChangeString = 11;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_SEND_NEXT']"
			[global::Android.Runtime.Register ("ACTION_SEND_NEXT")]
			public const int ActionSendNext = 12;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_SEND_REMAINING']"
			[global::Android.Runtime.Register ("ACTION_SEND_REMAINING")]
			public const int ActionSendRemaining = 13;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_SEND_FIND_STRING']"
			[global::Android.Runtime.Register ("ACTION_SEND_FIND_STRING")]
			public const int ActionSendFindString = 14;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_SEND_DELAY']"
			[global::Android.Runtime.Register ("ACTION_SEND_DELAY")]
			public const int ActionSendDelay = 15;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_SEND_STRING']"
			[global::Android.Runtime.Register ("ACTION_SEND_STRING")]
			public const int ActionSendString = 16;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_SEND_CHAR']"
			[global::Android.Runtime.Register ("ACTION_SEND_CHAR")]
			public const int ActionSendChar = 17;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_MOVE_CHAR_FORWARD']"
			[global::Android.Runtime.Register ("ACTION_MOVE_CHAR_FORWARD")]
			public const int ActionMoveCharForward = 18;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_MOVE_CHAR_BACKWARD']"
			[global::Android.Runtime.Register ("ACTION_MOVE_CHAR_BACKWARD")]
			public const int ActionMoveCharBackward = 19;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_REMOVE_CHAR']"
			[global::Android.Runtime.Register ("ACTION_REMOVE_CHAR")]
			public const int ActionRemoveChar = 20;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_REMOVE_ALL_CHAR']"
			[global::Android.Runtime.Register ("ACTION_REMOVE_ALL_CHAR")]
			public const int ActionRemoveAllChar = 21;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_CHANGE_CHAR']"
			[global::Android.Runtime.Register ("ACTION_CHANGE_CHAR")]
			public const int ActionChangeChar = 22;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_CHANGE_ALL_STRING']"
			[global::Android.Runtime.Register ("ACTION_CHANGE_ALL_STRING")]
			public const int ActionChangeAllString = 23;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_CHANGE_ALL_CHAR']"
			[global::Android.Runtime.Register ("ACTION_CHANGE_ALL_CHAR")]
			public const int ActionChangeAllChar = 24;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ActionIndex']/field[@name='ACTION_LAST']"
			[global::Android.Runtime.Register ("ACTION_LAST")]
			public const int ActionLast = 25;

			/// <summary>
			/// The action values cover every integer from 0 to 24 exactly once, although
			/// RemoveSpace 5 is declared after RemoveAllSpace 6. ActionLast, 25, lies one past the
			/// highest value, so counting from 0 up to but not including ActionLast visits each of
			/// the 25 actions once.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// ActionIndex has its own class reference for "device/common/ScanConst$ActionIndex".
			/// Looking it up does not fill or depend on the outer class's cache.
			/// </summary>
			internal static nint class_ref {
				get {
					// The $ joins the outer and nested Java class names, as JNI names nested
					// classes.
					return JNIEnv.FindClass ("device/common/ScanConst$ActionIndex", ref java_class_handle);
				}
			}

			/// <summary>
			/// This points the base class at the nested Java class rather than at the outer
			/// ScanConst.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// This is compared with GetType() by the base class. The class is sealed, so the two
			/// always match.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.ActionIndex); }
			}

			/// <summary>
			/// The constructor is internal, so code outside this assembly cannot wrap an
			/// ActionIndex reference. The constants above are read without any instance.
			/// </summary>
			internal ActionIndex (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.DecodeMode']"
		[global::Android.Runtime.Register ("device/common/ScanConst$DecodeMode", DoNotGenerateAcw=true)]
		public sealed partial class DecodeMode : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/DecodeMode

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.DecodeMode']/field[@name='DCD_DECODE_MODE_STANDARD']"
			[global::Android.Runtime.Register ("DCD_DECODE_MODE_STANDARD")]
			public const int DcdDecodeModeStandard = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.DecodeMode']/field[@name='DCD_DECODE_MODE_QUICK_OMNI']"
			[global::Android.Runtime.Register ("DCD_DECODE_MODE_QUICK_OMNI")]
			public const int DcdDecodeModeQuickOmni = 1;

			/// <summary>
			/// There are two decode modes, standard 0 and quick omni 1. Each group in this file
			/// numbers its own members, so a 0 here and a 0 in ScanMode or TriggerMode are
			/// unrelated values.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$DecodeMode" on first read, using a cache
			/// separate from every other class here.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$DecodeMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// This gives the base class the DecodeMode Java class, not the outer one.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, GetType() on an instance always equals this value.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.DecodeMode); }
			}

			/// <summary>
			/// This is used only to wrap an existing DecodeMode reference; the constructor is
			/// internal, so no code outside the assembly creates one.
			/// </summary>
			internal DecodeMode (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.IntercharacterGapSize']"
		[global::Android.Runtime.Register ("device/common/ScanConst$IntercharacterGapSize", DoNotGenerateAcw=true)]
		public sealed partial class IntercharacterGapSize : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/IntercharacterGapSize

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.IntercharacterGapSize']/field[@name='NORMAL']"
			[global::Android.Runtime.Register ("NORMAL")]
			public const int Normal = 6;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.IntercharacterGapSize']/field[@name='LARGE']"
			[global::Android.Runtime.Register ("LARGE")]
			public const int Large = 10;

			/// <summary>
			/// Normal is 6 and Large is 10. Unlike most groups, these are not consecutive indexes
			/// from zero, so code has to pass the constant itself rather than a position in a list.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$IntercharacterGapSize" once and caches it in
			/// the field above.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$IntercharacterGapSize", ref java_class_handle);
				}
			}

			/// <summary>
			/// This names the nested Java class for the base class's JNI work on this peer.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.IntercharacterGapSize); }
			}

			/// <summary>
			/// The constructor is internal and only wraps an existing reference; the two constants
			/// need no instance.
			/// </summary>
			internal IntercharacterGapSize (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.Inverse1DMode']"
		[global::Android.Runtime.Register ("device/common/ScanConst$Inverse1DMode", DoNotGenerateAcw=true)]
		public sealed partial class Inverse1DMode : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/Inverse1DMode

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.Inverse1DMode']/field[@name='REGULAR_ONLY']"
			[global::Android.Runtime.Register ("REGULAR_ONLY")]
			public const int RegularOnly = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.Inverse1DMode']/field[@name='INVERSE_ONLY']"
			[global::Android.Runtime.Register ("INVERSE_ONLY")]
			public const int InverseOnly = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.Inverse1DMode']/field[@name='INVERSE_AUTODETECT']"
			[global::Android.Runtime.Register ("INVERSE_AUTODETECT")]
			public const int InverseAutodetect = 2;

			/// <summary>
			/// The 1D inverse modes run from 0 to 2: regular only 0, inverse only 1 and autodetect
			/// 2.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$Inverse1DMode" on first read and then returns
			/// the cached value.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$Inverse1DMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// This gives the base class the Inverse1DMode Java class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.Inverse1DMode); }
			}

			/// <summary>
			/// The constructor is internal; it wraps a reference the runtime already holds.
			/// </summary>
			internal Inverse1DMode (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LastError']"
		[global::Android.Runtime.Register ("device/common/ScanConst$LastError", DoNotGenerateAcw=true)]
		public sealed partial class LastError : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/LastError

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LastError']/field[@name='ERROR_NO_ERROR']"
			[global::Android.Runtime.Register ("ERROR_NO_ERROR")]
			public const int ErrorNoError = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LastError']/field[@name='ERROR_NOT_SUPPORTED']"
			[global::Android.Runtime.Register ("ERROR_NOT_SUPPORTED")]
			public const int ErrorNotSupported = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LastError']/field[@name='ERROR_INVALID_PARAMETER']"
			[global::Android.Runtime.Register ("ERROR_INVALID_PARAMETER")]
			public const int ErrorInvalidParameter = 2;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LastError']/field[@name='ERROR_CANCELLED']"
			[global::Android.Runtime.Register ("ERROR_CANCELLED")]
			public const int ErrorCancelled = 3;

			/// <summary>
			/// ErrorNoError is 0, so a zero result means no error, and 1 to 3 name the three error
			/// kinds. A test such as value != ErrorNoError catches all three.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$LastError" once and caches it in the field
			/// above.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$LastError", ref java_class_handle);
				}
			}

			/// <summary>
			/// This names the LastError Java class for the base class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.LastError); }
			}

			/// <summary>
			/// The constructor is internal and only wraps an existing reference.
			/// </summary>
			internal LastError (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LightMode']"
		[global::Android.Runtime.Register ("device/common/ScanConst$LightMode", DoNotGenerateAcw=true)]
		public sealed partial class LightMode : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/LightMode

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LightMode']/field[@name='DCD_LIGHT_MODE_OFF']"
			[global::Android.Runtime.Register ("DCD_LIGHT_MODE_OFF")]
			public const int DcdLightModeOff = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LightMode']/field[@name='DCD_LIGHT_MODE_AIM_ON']"
			[global::Android.Runtime.Register ("DCD_LIGHT_MODE_AIM_ON")]
			public const int DcdLightModeAimOn = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LightMode']/field[@name='DCD_LIGHT_MODE_ILLUM_ON']"
			[global::Android.Runtime.Register ("DCD_LIGHT_MODE_ILLUM_ON")]
			public const int DcdLightModeIllumOn = 2;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LightMode']/field[@name='DCD_LIGHT_MODE_ON']"
			[global::Android.Runtime.Register ("DCD_LIGHT_MODE_ON")]
			public const int DcdLightModeOn = 3;

			/// <summary>
			/// The light modes run from 0 to 3. AimOn 1 and IllumOn 2 OR together to On 3, and Off
			/// is 0.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$LightMode" on first read, separately from the
			/// other caches.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$LightMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// This gives the base class the LightMode Java class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.LightMode); }
			}

			/// <summary>
			/// The constructor is internal; the constants are read without an instance.
			/// </summary>
			internal LightMode (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LinearSecurityLevel']"
		[global::Android.Runtime.Register ("device/common/ScanConst$LinearSecurityLevel", DoNotGenerateAcw=true)]
		public sealed partial class LinearSecurityLevel : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/LinearSecurityLevel

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LinearSecurityLevel']/field[@name='LEVEL_1']"
			[global::Android.Runtime.Register ("LEVEL_1")]
			public const int Level1 = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LinearSecurityLevel']/field[@name='LEVEL_2']"
			[global::Android.Runtime.Register ("LEVEL_2")]
			public const int Level2 = 2;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LinearSecurityLevel']/field[@name='LEVEL_3']"
			[global::Android.Runtime.Register ("LEVEL_3")]
			public const int Level3 = 3;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.LinearSecurityLevel']/field[@name='LEVEL_4']"
			[global::Android.Runtime.Register ("LEVEL_4")]
			public const int Level4 = 4;

			/// <summary>
			/// The linear security levels run from 1 to 4 with no zero, while SecurityLevel below
			/// runs from 0 to 3. Passing a value from one group where the other is expected shifts
			/// the level by one.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$LinearSecurityLevel" once and caches the
			/// result.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$LinearSecurityLevel", ref java_class_handle);
				}
			}

			/// <summary>
			/// This names the LinearSecurityLevel Java class for the base class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.LinearSecurityLevel); }
			}

			/// <summary>
			/// The constructor is internal and only wraps a reference that already exists.
			/// </summary>
			internal LinearSecurityLevel (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.OCRFont']"
		[global::Android.Runtime.Register ("device/common/ScanConst$OCRFont", DoNotGenerateAcw=true)]
		public sealed partial class OCRFont : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/OCRFont

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.OCRFont']/field[@name='DCD_OCRFONT_DISABLED']"
			[global::Android.Runtime.Register ("DCD_OCRFONT_DISABLED")]
			public const int DcdOcrfontDisabled = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.OCRFont']/field[@name='DCD_OCRFONT_A']"
			[global::Android.Runtime.Register ("DCD_OCRFONT_A")]
			public const int DcdOcrfontA = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.OCRFont']/field[@name='DCD_OCRFONT_B']"
			[global::Android.Runtime.Register ("DCD_OCRFONT_B")]
			public const int DcdOcrfontB = 2;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.OCRFont']/field[@name='DCD_OCRFONT_MONEY']"
			[global::Android.Runtime.Register ("DCD_OCRFONT_MONEY")]
			public const int DcdOcrfontMoney = 3;

			/// <summary>
			/// Zero means OCR is disabled, and 1 to 3 select one of three fonts: A, B and money.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$OCRFont" on first read and caches it.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$OCRFont", ref java_class_handle);
				}
			}

			/// <summary>
			/// This gives the base class the OCRFont Java class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.OCRFont); }
			}

			/// <summary>
			/// The constructor is internal; no code outside the assembly creates an OCRFont peer.
			/// </summary>
			internal OCRFont (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.PowerSaveMode']"
		[global::Android.Runtime.Register ("device/common/ScanConst$PowerSaveMode", DoNotGenerateAcw=true)]
		public sealed partial class PowerSaveMode : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/PowerSaveMode

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.PowerSaveMode']/field[@name='POWER_SAVE_OFF']"
			[global::Android.Runtime.Register ("POWER_SAVE_OFF")]
			public const int PowerSaveOff = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.PowerSaveMode']/field[@name='POWER_SAVE_SLEEP']"
			[global::Android.Runtime.Register ("POWER_SAVE_SLEEP")]
			public const int PowerSaveSleep = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.PowerSaveMode']/field[@name='POWER_SAVE_HIBERNATE']"
			[global::Android.Runtime.Register ("POWER_SAVE_HIBERNATE")]
			public const int PowerSaveHibernate = 2;

			/// <summary>
			/// The power save modes run from 0 to 2, with 0 meaning power saving is off and sleep 1
			/// and hibernate 2 as the other two modes.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$PowerSaveMode" once and caches it in the
			/// field above.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$PowerSaveMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// This names the PowerSaveMode Java class for the base class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.PowerSaveMode); }
			}

			/// <summary>
			/// The constructor is internal and only wraps an existing reference.
			/// </summary>
			internal PowerSaveMode (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.QuietZone1DLevel']"
		[global::Android.Runtime.Register ("device/common/ScanConst$QuietZone1DLevel", DoNotGenerateAcw=true)]
		public sealed partial class QuietZone1DLevel : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/QuietZone1DLevel

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.QuietZone1DLevel']/field[@name='LEVEL_0']"
			[global::Android.Runtime.Register ("LEVEL_0")]
			public const int Level0 = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.QuietZone1DLevel']/field[@name='LEVEL_1']"
			[global::Android.Runtime.Register ("LEVEL_1")]
			public const int Level1 = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.QuietZone1DLevel']/field[@name='LEVEL_2']"
			[global::Android.Runtime.Register ("LEVEL_2")]
			public const int Level2 = 2;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.QuietZone1DLevel']/field[@name='LEVEL_3']"
			[global::Android.Runtime.Register ("LEVEL_3")]
			public const int Level3 = 3;

			/// <summary>
			/// The quiet zone levels run from 0 to 3, the same numbers as SecurityLevel, but they
			/// belong to a separate Java class, so the two groups are not interchangeable by name.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$QuietZone1DLevel" on first read and caches
			/// it.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$QuietZone1DLevel", ref java_class_handle);
				}
			}

			/// <summary>
			/// This gives the base class the QuietZone1DLevel Java class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.QuietZone1DLevel); }
			}

			/// <summary>
			/// The constructor is internal; the four levels need no instance.
			/// </summary>
			internal QuietZone1DLevel (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.RedundancyLevel']"
		[global::Android.Runtime.Register ("device/common/ScanConst$RedundancyLevel", DoNotGenerateAcw=true)]
		public sealed partial class RedundancyLevel : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/RedundancyLevel

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.RedundancyLevel']/field[@name='LEVEL_1']"
			[global::Android.Runtime.Register ("LEVEL_1")]
			public const int Level1 = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.RedundancyLevel']/field[@name='LEVEL_2']"
			[global::Android.Runtime.Register ("LEVEL_2")]
			public const int Level2 = 2;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.RedundancyLevel']/field[@name='LEVEL_3']"
			[global::Android.Runtime.Register ("LEVEL_3")]
			public const int Level3 = 3;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.RedundancyLevel']/field[@name='LEVEL_4']"
			[global::Android.Runtime.Register ("LEVEL_4")]
			public const int Level4 = 4;

			/// <summary>
			/// The redundancy levels run from 1 to 4 with no zero, like LinearSecurityLevel, so 0
			/// is not one of the named values here.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$RedundancyLevel" once and caches it.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$RedundancyLevel", ref java_class_handle);
				}
			}

			/// <summary>
			/// This names the RedundancyLevel Java class for the base class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.RedundancyLevel); }
			}

			/// <summary>
			/// The constructor is internal and only wraps an existing reference.
			/// </summary>
			internal RedundancyLevel (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ResultType']"
		[global::Android.Runtime.Register ("device/common/ScanConst$ResultType", DoNotGenerateAcw=true)]
		public sealed partial class ResultType : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/ResultType

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ResultType']/field[@name='DCD_RESULT_USERMSG']"
			[global::Android.Runtime.Register ("DCD_RESULT_USERMSG")]
			public const int DcdResultUsermsg = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ResultType']/field[@name='DCD_RESULT_KBDMSG']"
			[global::Android.Runtime.Register ("DCD_RESULT_KBDMSG")]
			public const int DcdResultKbdmsg = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ResultType']/field[@name='DCD_RESULT_COPYPASTE']"
			[global::Android.Runtime.Register ("DCD_RESULT_COPYPASTE")]
			public const int DcdResultCopypaste = 2;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ResultType']/field[@name='DCD_RESULT_EVENT']"
			[global::Android.Runtime.Register ("DCD_RESULT_EVENT")]
			public const int DcdResultEvent = 3;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ResultType']/field[@name='DCD_RESULT_CUSTOM_INTENT']"
			[global::Android.Runtime.Register ("DCD_RESULT_CUSTOM_INTENT")]
			public const int DcdResultCustomIntent = 4;

			/// <summary>
			/// These five values, 0 to 4, are the same numbers as the top-level Result constants:
			/// usermsg 0, kbdmsg 1, copypaste 2, event 3 and custom intent 4. Either set can be
			/// compared with the other, as long as the two stay equal.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$ResultType" on first read and caches it.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$ResultType", ref java_class_handle);
				}
			}

			/// <summary>
			/// This gives the base class the ResultType Java class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.ResultType); }
			}

			/// <summary>
			/// The constructor is internal; the constants are read without an instance.
			/// </summary>
			internal ResultType (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScanAngle']"
		[global::Android.Runtime.Register ("device/common/ScanConst$ScanAngle", DoNotGenerateAcw=true)]
		public sealed partial class ScanAngle : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/ScanAngle

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScanAngle']/field[@name='DISABLE']"
			[global::Android.Runtime.Register ("DISABLE")]
			public const int Disable = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScanAngle']/field[@name='NARROW']"
			[global::Android.Runtime.Register ("NARROW")]
			public const int Narrow = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScanAngle']/field[@name='MIDDLE']"
			[global::Android.Runtime.Register ("MIDDLE")]
			public const int Middle = 2;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScanAngle']/field[@name='WIDE']"
			[global::Android.Runtime.Register ("WIDE")]
			public const int Wide = 3;

			/// <summary>
			/// The scan angles run from 0 to 3, with Disable at 0 and then Narrow 1, Middle 2 and
			/// Wide 3 in increasing order.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$ScanAngle" once and caches it in the field
			/// above.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$ScanAngle", ref java_class_handle);
				}
			}

			/// <summary>
			/// This names the ScanAngle Java class for the base class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.ScanAngle); }
			}

			/// <summary>
			/// The constructor is internal and only wraps an existing reference.
			/// </summary>
			internal ScanAngle (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScanMode']"
		[global::Android.Runtime.Register ("device/common/ScanConst$ScanMode", DoNotGenerateAcw=true)]
		public sealed partial class ScanMode : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/ScanMode

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScanMode']/field[@name='DCD_MODE_SCAN']"
			[global::Android.Runtime.Register ("DCD_MODE_SCAN")]
			public const int DcdModeScan = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScanMode']/field[@name='DCD_MODE_IMAGE']"
			[global::Android.Runtime.Register ("DCD_MODE_IMAGE")]
			public const int DcdModeImage = 1;

			/// <summary>
			/// There are two scan modes, scan 0 and image 1.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$ScanMode" on first read and caches it.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$ScanMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// This gives the base class the ScanMode Java class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.ScanMode); }
			}

			/// <summary>
			/// The constructor is internal; no code outside the assembly wraps a ScanMode.
			/// </summary>
			internal ScanMode (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']"
		[global::Android.Runtime.Register ("device/common/ScanConst$ScannerType", DoNotGenerateAcw=true)]
		public sealed partial class ScannerType : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/ScannerType

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_UNKNOWN']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_UNKNOWN")]
			public const int DcdModuleTypeUnknown = -1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_NONE']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_NONE")]
			public const int DcdModuleTypeNone = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_IT4000']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_IT4000")]
			public const int DcdModuleTypeIt4000 = 5;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_IT4100']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_IT4100")]
			public const int DcdModuleTypeIt4100 = 6;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_IT4300']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_IT4300")]
			public const int DcdModuleTypeIt4300 = 7;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_IT5100']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_IT5100")]
			public const int DcdModuleTypeIt5100 = 8;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_IT5300']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_IT5300")]
			public const int DcdModuleTypeIt5300 = 9;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_N5603']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_N5603")]
			public const int DcdModuleTypeN5603 = 12;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_N5600']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_N5600")]
			public const int DcdModuleTypeN5600 = 13;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_IS4813']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_IS4813")]
			public const int DcdModuleTypeIs4813 = 14;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_HI704A']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_HI704A")]
			public const int DcdModuleTypeHi704a = 15;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_N4313']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_N4313")]
			public const int DcdModuleTypeN4313 = 16;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_N6603']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_N6603")]
			public const int DcdModuleTypeN6603 = 17;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_EX25']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_EX25")]
			public const int DcdModuleTypeEx25 = 18;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_SE955']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_SE955")]
			public const int DcdModuleTypeSe955 = 20;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_SE4500']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_SE4500")]
			public const int DcdModuleTypeSe4500 = 21;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_SE655']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_SE655")]
			public const int DcdModuleTypeSe655 = 22;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_SE965']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_SE965")]
			public const int DcdModuleTypeSe965 = 23;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_SE4710']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_SE4710")]
			public const int DcdModuleTypeSe4710 = 24;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_CR8000']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_CR8000")]
			public const int DcdModuleTypeCr8000 = 26;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_UE966']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_UE966")]
			public const int DcdModuleTypeUe966 = 25;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_SE4750']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_SE4750")]
			public const int DcdModuleTypeSe4750 = 27;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_MDL1500']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_MDL1500")]
			public const int DcdModuleTypeMdl1500 = 28;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_N6703']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_N6703")]
			public const int DcdModuleTypeN6703 = 29;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_N3601']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_N3601")]
			public const int DcdModuleTypeN3601 = 31;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.ScannerType']/field[@name='DCD_MODULE_TYPE_N3603']"
			[global::Android.Runtime.Register ("DCD_MODULE_TYPE_N3603")]
			public const int DcdModuleTypeN3603 = 32;

			/// <summary>
			/// Unknown is -1 and none is 0, and both sit below the module types. The module types
			/// use 5 to 9, 12 to 18, 20 to 29 and 31 to 32, leaving 1 to 4, 10, 11, 19 and 30
			/// unused. The values declared as 26 and 25 also appear in reverse order, so neither
			/// position nor a contiguous range can stand in for the value.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$ScannerType" once and caches it.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$ScannerType", ref java_class_handle);
				}
			}

			/// <summary>
			/// This names the ScannerType Java class for the base class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.ScannerType); }
			}

			/// <summary>
			/// The constructor is internal and only wraps a reference the runtime already holds.
			/// </summary>
			internal ScannerType (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SecurityLevel']"
		[global::Android.Runtime.Register ("device/common/ScanConst$SecurityLevel", DoNotGenerateAcw=true)]
		public sealed partial class SecurityLevel : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/SecurityLevel

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SecurityLevel']/field[@name='LEVEL_0']"
			[global::Android.Runtime.Register ("LEVEL_0")]
			public const int Level0 = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SecurityLevel']/field[@name='LEVEL_1']"
			[global::Android.Runtime.Register ("LEVEL_1")]
			public const int Level1 = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SecurityLevel']/field[@name='LEVEL_2']"
			[global::Android.Runtime.Register ("LEVEL_2")]
			public const int Level2 = 2;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SecurityLevel']/field[@name='LEVEL_3']"
			[global::Android.Runtime.Register ("LEVEL_3")]
			public const int Level3 = 3;

			/// <summary>
			/// The security levels run from 0 to 3, starting at zero, unlike LinearSecurityLevel
			/// and RedundancyLevel, which start at 1.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$SecurityLevel" on first read and caches it.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$SecurityLevel", ref java_class_handle);
				}
			}

			/// <summary>
			/// This gives the base class the SecurityLevel Java class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.SecurityLevel); }
			}

			/// <summary>
			/// The constructor is internal; the levels need no instance.
			/// </summary>
			internal SecurityLevel (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']"
		[global::Android.Runtime.Register ("device/common/ScanConst$SymbologyID", DoNotGenerateAcw=true)]
		public sealed partial class SymbologyID : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/SymbologyID

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_NIL']"
			[global::Android.Runtime.Register ("DCD_SYM_NIL")]
			public const int DcdSymNil = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_AIRLINE_2OF5_13_DIGIT']"
			[global::Android.Runtime.Register ("DCD_SYM_AIRLINE_2OF5_13_DIGIT")]
			public const int DcdSymAirline2of513Digit = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_AIRLINE_2OF5_15_DIGIT']"
			[global::Android.Runtime.Register ("DCD_SYM_AIRLINE_2OF5_15_DIGIT")]
			public const int DcdSymAirline2of515Digit = 2;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_AZTEC']"
			[global::Android.Runtime.Register ("DCD_SYM_AZTEC")]
			public const int DcdSymAztec = 3;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_AUSTRALIAN_POSTAL']"
			[global::Android.Runtime.Register ("DCD_SYM_AUSTRALIAN_POSTAL")]
			public const int DcdSymAustralianPostal = 4;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_BOOKLAND_EAN']"
			[global::Android.Runtime.Register ("DCD_SYM_BOOKLAND_EAN")]
			public const int DcdSymBooklandEan = 5;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_BPO']"
			[global::Android.Runtime.Register ("DCD_SYM_BPO")]
			public const int DcdSymBpo = 6;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_CANPOST']"
			[global::Android.Runtime.Register ("DCD_SYM_CANPOST")]
			public const int DcdSymCanpost = 7;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_CHINAPOST']"
			[global::Android.Runtime.Register ("DCD_SYM_CHINAPOST")]
			public const int DcdSymChinapost = 8;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_CHINESE_2OF5']"
			[global::Android.Runtime.Register ("DCD_SYM_CHINESE_2OF5")]
			public const int DcdSymChinese2of5 = 9;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_CODABAR']"
			[global::Android.Runtime.Register ("DCD_SYM_CODABAR")]
			public const int DcdSymCodabar = 10;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_CODABLOCK']"
			[global::Android.Runtime.Register ("DCD_SYM_CODABLOCK")]
			public const int DcdSymCodablock = 11;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_CODE11']"
			[global::Android.Runtime.Register ("DCD_SYM_CODE11")]
			public const int DcdSymCode11 = 12;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_CODE128']"
			[global::Android.Runtime.Register ("DCD_SYM_CODE128")]
			public const int DcdSymCode128 = 13;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_CODE16K']"
			[global::Android.Runtime.Register ("DCD_SYM_CODE16K")]
			public const int DcdSymCode16k = 14;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_CODE32']"
			[global::Android.Runtime.Register ("DCD_SYM_CODE32")]
			public const int DcdSymCode32 = 15;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_CODE39']"
			[global::Android.Runtime.Register ("DCD_SYM_CODE39")]
			public const int DcdSymCode39 = 16;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_CODE49']"
			[global::Android.Runtime.Register ("DCD_SYM_CODE49")]
			public const int DcdSymCode49 = 17;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_CODE93']"
			[global::Android.Runtime.Register ("DCD_SYM_CODE93")]
			public const int DcdSymCode93 = 18;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_COMPOSITE']"
			[global::Android.Runtime.Register ("DCD_SYM_COMPOSITE")]
			public const int DcdSymComposite = 19;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_COUPON_CODE']"
			[global::Android.Runtime.Register ("DCD_SYM_COUPON_CODE")]
			public const int DcdSymCouponCode = 20;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_DATAMATRIX']"
			[global::Android.Runtime.Register ("DCD_SYM_DATAMATRIX")]
			public const int DcdSymDatamatrix = 21;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_DISCRETE_2OF5']"
			[global::Android.Runtime.Register ("DCD_SYM_DISCRETE_2OF5")]
			public const int DcdSymDiscrete2of5 = 22;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_DUTCH_POSTAL']"
			[global::Android.Runtime.Register ("DCD_SYM_DUTCH_POSTAL")]
			public const int DcdSymDutchPostal = 23;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_EAN128']"
			[global::Android.Runtime.Register ("DCD_SYM_EAN128")]
			public const int DcdSymEan128 = 24;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_EAN13']"
			[global::Android.Runtime.Register ("DCD_SYM_EAN13")]
			public const int DcdSymEan13 = 25;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_EAN8']"
			[global::Android.Runtime.Register ("DCD_SYM_EAN8")]
			public const int DcdSymEan8 = 26;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_GS1_DATABAR_14']"
			[global::Android.Runtime.Register ("DCD_SYM_GS1_DATABAR_14")]
			public const int DcdSymGs1Databar14 = 27;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_GS1_DATABAR_EXPANDED']"
			[global::Android.Runtime.Register ("DCD_SYM_GS1_DATABAR_EXPANDED")]
			public const int DcdSymGs1DatabarExpanded = 28;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_GS1_DATABAR_LIMITED']"
			[global::Android.Runtime.Register ("DCD_SYM_GS1_DATABAR_LIMITED")]
			public const int DcdSymGs1DatabarLimited = 29;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_HONGKONG_2OF5']"
			[global::Android.Runtime.Register ("DCD_SYM_HONGKONG_2OF5")]
			public const int DcdSymHongkong2of5 = 30;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_IATA_2OF5']"
			[global::Android.Runtime.Register ("DCD_SYM_IATA_2OF5")]
			public const int DcdSymIata2of5 = 31;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_IDTAG']"
			[global::Android.Runtime.Register ("DCD_SYM_IDTAG")]
			public const int DcdSymIdtag = 32;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_INTERLEAVED_2OF5']"
			[global::Android.Runtime.Register ("DCD_SYM_INTERLEAVED_2OF5")]
			public const int DcdSymInterleaved2of5 = 33;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_ISBT128']"
			[global::Android.Runtime.Register ("DCD_SYM_ISBT128")]
			public const int DcdSymIsbt128 = 34;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_JAPANESE_POSTAL']"
			[global::Android.Runtime.Register ("DCD_SYM_JAPANESE_POSTAL")]
			public const int DcdSymJapanesePostal = 35;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_KOREAN_POSTAL']"
			[global::Android.Runtime.Register ("DCD_SYM_KOREAN_POSTAL")]
			public const int DcdSymKoreanPostal = 36;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_MATRIX_2OF5']"
			[global::Android.Runtime.Register ("DCD_SYM_MATRIX_2OF5")]
			public const int DcdSymMatrix2of5 = 37;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_MAXICODE']"
			[global::Android.Runtime.Register ("DCD_SYM_MAXICODE")]
			public const int DcdSymMaxicode = 38;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_MESA']"
			[global::Android.Runtime.Register ("DCD_SYM_MESA")]
			public const int DcdSymMesa = 39;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_MICRO_PDF417']"
			[global::Android.Runtime.Register ("DCD_SYM_MICRO_PDF417")]
			public const int DcdSymMicroPdf417 = 40;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_MICRO_QR']"
			[global::Android.Runtime.Register ("DCD_SYM_MICRO_QR")]
			public const int DcdSymMicroQr = 41;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_MSI']"
			[global::Android.Runtime.Register ("DCD_SYM_MSI")]
			public const int DcdSymMsi = 42;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_NEC_2OF5']"
			[global::Android.Runtime.Register ("DCD_SYM_NEC_2OF5")]
			public const int DcdSymNec2of5 = 43;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_OCR']"
			[global::Android.Runtime.Register ("DCD_SYM_OCR")]
			public const int DcdSymOcr = 44;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_PDF417']"
			[global::Android.Runtime.Register ("DCD_SYM_PDF417")]
			public const int DcdSymPdf417 = 45;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_PLESSEY']"
			[global::Android.Runtime.Register ("DCD_SYM_PLESSEY")]
			public const int DcdSymPlessey = 46;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_POSICODE']"
			[global::Android.Runtime.Register ("DCD_SYM_POSICODE")]
			public const int DcdSymPosicode = 47;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_POST_US4']"
			[global::Android.Runtime.Register ("DCD_SYM_POST_US4")]
			public const int DcdSymPostUs4 = 48;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_QR']"
			[global::Android.Runtime.Register ("DCD_SYM_QR")]
			public const int DcdSymQr = 49;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_STRAIGHT_2OF5']"
			[global::Android.Runtime.Register ("DCD_SYM_STRAIGHT_2OF5")]
			public const int DcdSymStraight2of5 = 50;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_STANDARD_2OF5']"
			[global::Android.Runtime.Register ("DCD_SYM_STANDARD_2OF5")]
			public const int DcdSymStandard2of5 = 51;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_TELEPEN']"
			[global::Android.Runtime.Register ("DCD_SYM_TELEPEN")]
			public const int DcdSymTelepen = 52;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_TLCODE39']"
			[global::Android.Runtime.Register ("DCD_SYM_TLCODE39")]
			public const int DcdSymTlcode39 = 53;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_TRIOPTIC']"
			[global::Android.Runtime.Register ("DCD_SYM_TRIOPTIC")]
			public const int DcdSymTrioptic = 54;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_UK_POSTAL']"
			[global::Android.Runtime.Register ("DCD_SYM_UK_POSTAL")]
			public const int DcdSymUkPostal = 55;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_UPCA']"
			[global::Android.Runtime.Register ("DCD_SYM_UPCA")]
			public const int DcdSymUpca = 56;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_UPCE']"
			[global::Android.Runtime.Register ("DCD_SYM_UPCE")]
			public const int DcdSymUpce = 57;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_UPCE1']"
			[global::Android.Runtime.Register ("DCD_SYM_UPCE1")]
			public const int DcdSymUpce1 = 58;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_US_PLANET']"
			[global::Android.Runtime.Register ("DCD_SYM_US_PLANET")]
			public const int DcdSymUsPlanet = 59;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_US_POSTNET']"
			[global::Android.Runtime.Register ("DCD_SYM_US_POSTNET")]
			public const int DcdSymUsPostnet = 60;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_USPS_4CB']"
			[global::Android.Runtime.Register ("DCD_SYM_USPS_4CB")]
			public const int DcdSymUsps4cb = 61;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_RSS']"
			[global::Android.Runtime.Register ("DCD_SYM_RSS")]
			public const int DcdSymRss = 62;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_LABEL']"
			[global::Android.Runtime.Register ("DCD_SYM_LABEL")]
			public const int DcdSymLabel = 63;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_GRIDMATRIX']"
			[global::Android.Runtime.Register ("DCD_SYM_GRIDMATRIX")]
			public const int DcdSymGridmatrix = 65;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_HANXIN']"
			[global::Android.Runtime.Register ("DCD_SYM_HANXIN")]
			public const int DcdSymHanxin = 64;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_INFO_MAIL']"
			[global::Android.Runtime.Register ("DCD_SYM_INFO_MAIL")]
			public const int DcdSymInfoMail = 66;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_INTELLIGENT_MAIL']"
			[global::Android.Runtime.Register ("DCD_SYM_INTELLIGENT_MAIL")]
			public const int DcdSymIntelligentMail = 67;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_DOTCODE']"
			[global::Android.Runtime.Register ("DCD_SYM_DOTCODE")]
			public const int DcdSymDotcode = 69;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_SWEDENPOST']"
			[global::Android.Runtime.Register ("DCD_SYM_SWEDENPOST")]
			public const int DcdSymSwedenpost = 68;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.SymbologyID']/field[@name='DCD_SYM_LAST']"
			[global::Android.Runtime.Register ("DCD_SYM_LAST")]
			public const int DcdSymLast = 70;

			/// <summary>
			/// Nil is 0, and each value from 1 to 69 names exactly one symbology. Hanxin 64 is
			/// declared after Gridmatrix 65, and Swedenpost 68 after Dotcode 69. DcdSymLast, 70, is
			/// one past the highest value, so 0 up to but not including DcdSymLast covers all 70
			/// values, Nil included.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$SymbologyID" once and caches it in the field
			/// above.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$SymbologyID", ref java_class_handle);
				}
			}

			/// <summary>
			/// This names the SymbologyID Java class for the base class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.SymbologyID); }
			}

			/// <summary>
			/// The constructor is internal and only wraps an existing reference.
			/// </summary>
			internal SymbologyID (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.Terminator']"
		[global::Android.Runtime.Register ("device/common/ScanConst$Terminator", DoNotGenerateAcw=true)]
		public sealed partial class Terminator : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/Terminator

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.Terminator']/field[@name='DCD_TERMINATOR_NONE']"
			[global::Android.Runtime.Register ("DCD_TERMINATOR_NONE")]
			public const int DcdTerminatorNone = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.Terminator']/field[@name='DCD_TERMINATOR_CRLF']"
			[global::Android.Runtime.Register ("DCD_TERMINATOR_CRLF")]
			public const int DcdTerminatorCrlf = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.Terminator']/field[@name='DCD_TERMINATOR_SPACE']"
			[global::Android.Runtime.Register ("DCD_TERMINATOR_SPACE")]
			public const int DcdTerminatorSpace = 2;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.Terminator']/field[@name='DCD_TERMINATOR_TAB']"
			[global::Android.Runtime.Register ("DCD_TERMINATOR_TAB")]
			public const int DcdTerminatorTab = 3;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.Terminator']/field[@name='DCD_TERMINATOR_CR']"
			[global::Android.Runtime.Register ("DCD_TERMINATOR_CR")]
			public const int DcdTerminatorCr = 4;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.Terminator']/field[@name='DCD_TERMINATOR_LF']"
			[global::Android.Runtime.Register ("DCD_TERMINATOR_LF")]
			public const int DcdTerminatorLf = 5;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.Terminator']/field[@name='DCD_TERMINATOR_TAB_LF']"
			[global::Android.Runtime.Register ("DCD_TERMINATOR_TAB_LF")]
			public const int DcdTerminatorTabLf = 6;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.Terminator']/field[@name='DCD_TERMINATOR_TAB_CRLF']"
			[global::Android.Runtime.Register ("DCD_TERMINATOR_TAB_CRLF")]
			public const int DcdTerminatorTabCrlf = 7;

			/// <summary>
			/// The single terminators take 0 to 5, None through LF, and the combined tab forms
			/// follow them, TabLf at 6 and TabCrlf at 7.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// The terminator values run from 0 to 7, one for each name.
			/// </summary>
			internal static nint class_ref {
				get {
					// This looks up "device/common/ScanConst$Terminator" on first read and returns
					// the cached value afterwards.
					return JNIEnv.FindClass ("device/common/ScanConst$Terminator", ref java_class_handle);
				}
			}

			/// <summary>
			/// This gives the base class the Terminator Java class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.Terminator); }
			}

			/// <summary>
			/// The constructor is internal; the terminator values are read without an instance.
			/// </summary>
			internal Terminator (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.TriggerMode']"
		[global::Android.Runtime.Register ("device/common/ScanConst$TriggerMode", DoNotGenerateAcw=true)]
		public sealed partial class TriggerMode : global::Java.Lang.Object {
			// The following are fields from: Device.Common.ScanConst/TriggerMode

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.TriggerMode']/field[@name='DCD_TRIGGER_MODE_ONESHOT']"
			[global::Android.Runtime.Register ("DCD_TRIGGER_MODE_ONESHOT")]
			public const int DcdTriggerModeOneshot = 0;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.TriggerMode']/field[@name='DCD_TRIGGER_MODE_AUTO']"
			[global::Android.Runtime.Register ("DCD_TRIGGER_MODE_AUTO")]
			public const int DcdTriggerModeAuto = 1;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.TriggerMode']/field[@name='DCD_TRIGGER_MODE_CONTINUOUS']"
			[global::Android.Runtime.Register ("DCD_TRIGGER_MODE_CONTINUOUS")]
			public const int DcdTriggerModeContinuous = 2;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.TriggerMode']/field[@name='DCD_TRIGGER_MODE_MULTI']"
			[global::Android.Runtime.Register ("DCD_TRIGGER_MODE_MULTI")]
			public const int DcdTriggerModeMulti = 3;

			// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ScanConst.TriggerMode']/field[@name='DCD_TRIGGER_MODE_MULTI_ONCE']"
			[global::Android.Runtime.Register ("DCD_TRIGGER_MODE_MULTI_ONCE")]
			public const int DcdTriggerModeMultiOnce = 4;

			/// <summary>
			/// The trigger modes run from 0 to 4 with no gaps. Oneshot is 0, and MultiOnce 4
			/// follows Multi 3.
			/// </summary>
			internal static new nint java_class_handle;
			/// <summary>
			/// This looks up "device/common/ScanConst$TriggerMode" once and caches it.
			/// </summary>
			internal static nint class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ScanConst$TriggerMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// This names the TriggerMode Java class for the base class.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the class is sealed, this always equals GetType().
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScanConst.TriggerMode); }
			}

			/// <summary>
			/// The constructor is internal and only wraps a reference that already exists.
			/// </summary>
			internal TriggerMode (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
