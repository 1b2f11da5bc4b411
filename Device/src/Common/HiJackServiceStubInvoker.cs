/*
 * Forwards every call made on the abstract HiJackServiceStub type to a Java object of class
 * device/common/IHiJackService$Stub through JNI, so C# code can drive the Java service without
 * knowing its concrete type. Each member follows the same path: it looks up the Java method ID on
 * first use and caches it in a static field, packs the arguments into a stack-allocated JValue
 * array, calls through JNIEnv on the wrapped Handle, converts the Java result back to a managed
 * value, and releases any local references it created. The ID fields are static, so all instances
 * share one cache. Managed arrays passed in are copied back after the call, so the caller sees
 * changes the Java side made to them.
 */
namespace Device.Common
{
	using System;
	using Android.Runtime;

	/// <summary>
	/// Binds this class to the existing Java class named in the attribute, and DoNotGenerateAcw
	/// stops the build from emitting a Java callable wrapper for it, because the Java type it
	/// stands for already exists.
	/// </summary>
	[global::Android.Runtime.Register ("device/common/IHiJackService$Stub", DoNotGenerateAcw=true)]
	internal class HiJackServiceStubInvoker : global::Device.Common.HiJackServiceStub {

		/// <summary>
		/// Cached JNI method IDs, one per Java method, zero until the first call looks them up; the
		/// suffix of each name encodes the Java parameter signature, so overloads would get
		/// separate slots.
		/// </summary>
		static IntPtr id_getCurrentKCMapFile;
		static IntPtr id_isDirectInputStyle;
		static IntPtr id_isFinishedHandle;
		static IntPtr id_isKeyControlMode;
		static IntPtr id_isUsingUnifiedKeycode;
		static IntPtr id_getKeypadMode;
		static IntPtr id_getTestMode;
		static IntPtr id_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_;
		static IntPtr id_changeKCMapFile_Ljava_lang_String_arrayB;
		static IntPtr id_changeKCMapFileToDefault;
		static IntPtr id_changeTrayIcon_Landroid_view_KeyEvent_;
		static IntPtr id_getAllHiJackData;
		static IntPtr id_getHijackingKeys;
		static IntPtr id_hasHardwareKey_I;
		static IntPtr id_hasWakeupRes_Landroid_view_KeyEvent_;
		static IntPtr id_hijackingKey_Landroid_view_KeyEvent_Z;
		static IntPtr id_isWakeupRes_I;
		static IntPtr id_performKeyPressFeedback_Landroid_view_KeyEvent_;
		static IntPtr id_removeKCMapFile;
		static IntPtr id_setAllHiJackData_arrayLdevice_common_HiJackData_;
		static IntPtr id_setDirectInputStyle_Z;
		static IntPtr id_setFixedNumberMode_Z;
		static IntPtr id_setKeyControlMode_Z;
		static IntPtr id_setKeypadMode_I;
		static IntPtr id_setWakeupRes_IZ;
		static IntPtr id_updateMetaState_Landroid_view_KeyEvent_;
		static IntPtr id_useUnifiedKeycode_Z;


		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class whether it takes over a
		/// local reference or only borrows the handle, so the caller must pass the ownership that
		/// matches how it got the handle.
		/// </summary>
		public HiJackServiceStubInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Reports this invoker type to the Java.Lang.Object base, which uses it to tell calls on
		/// this exact wrapper apart from calls on managed subclasses.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (HiJackServiceStubInvoker); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='getCurrentKCMapFile' and count(parameter)=0]"
		public override unsafe string CurrentKCMapFile {
			// Links the getter to the Java method getCurrentKCMapFile returning a String; the
			// third argument names the connector the runtime uses when Java calls into a managed
			// override.
			[Register ("getCurrentKCMapFile", "()Ljava/lang/String;", "GetGetCurrentKCMapFileHandler")]
			get {
				// The lookup runs only while the cached ID is still zero; if two threads race
				// here, both resolve the same ID, so the field ends up with the same value.
				if (id_getCurrentKCMapFile == IntPtr.Zero)
					id_getCurrentKCMapFile = JNIEnv.GetMethodID (class_ref, "getCurrentKCMapFile", "()Ljava/lang/String;");
				// CallObjectMethod returns a new local reference; TransferLocalRef lets GetString
				// read it into a managed string and free it, so no JNI reference outlives the
				// call.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCurrentKCMapFile), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='isDirectInputStyle' and count(parameter)=0]"
		public override unsafe bool IsDirectInputStyle {
			[Register ("isDirectInputStyle", "()Z", "GetIsDirectInputStyleHandler")]
			get {
				if (id_isDirectInputStyle == IntPtr.Zero)
					id_isDirectInputStyle = JNIEnv.GetMethodID (class_ref, "isDirectInputStyle", "()Z");
				// A Java boolean comes back as a C# bool; no arguments are passed, so no JValue
				// array is built.
				return JNIEnv.CallBooleanMethod (Handle, id_isDirectInputStyle);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='isFinishedHandle' and count(parameter)=0]"
		public override unsafe bool IsFinishedHandle {
			[Register ("isFinishedHandle", "()Z", "GetIsFinishedHandleHandler")]
			get {
				if (id_isFinishedHandle == IntPtr.Zero)
					id_isFinishedHandle = JNIEnv.GetMethodID (class_ref, "isFinishedHandle", "()Z");
				// Same pattern as the other boolean getters; the value reflects the Java object's
				// state at the moment of the call and is never cached here.
				return JNIEnv.CallBooleanMethod (Handle, id_isFinishedHandle);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='isKeyControlMode' and count(parameter)=0]"
		public override unsafe bool IsKeyControlMode {
			[Register ("isKeyControlMode", "()Z", "GetIsKeyControlModeHandler")]
			get {
				if (id_isKeyControlMode == IntPtr.Zero)
					id_isKeyControlMode = JNIEnv.GetMethodID (class_ref, "isKeyControlMode", "()Z");
				// Read fresh on every access, so a change made by SetKeyControlMode is visible on
				// the next read without any extra step.
				return JNIEnv.CallBooleanMethod (Handle, id_isKeyControlMode);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='isUsingUnifiedKeycode' and count(parameter)=0]"
		public override unsafe bool IsUsingUnifiedKeycode {
			[Register ("isUsingUnifiedKeycode", "()Z", "GetIsUsingUnifiedKeycodeHandler")]
			get {
				if (id_isUsingUnifiedKeycode == IntPtr.Zero)
					id_isUsingUnifiedKeycode = JNIEnv.GetMethodID (class_ref, "isUsingUnifiedKeycode", "()Z");
				// Mirrors UseUnifiedKeycode at the end of the class; the getter reads whatever the
				// Java side holds now.
				return JNIEnv.CallBooleanMethod (Handle, id_isUsingUnifiedKeycode);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='getKeypadMode' and count(parameter)=0]"
		public override unsafe int KeypadMode {
			[Register ("getKeypadMode", "()I", "GetGetKeypadModeHandler")]
			get {
				if (id_getKeypadMode == IntPtr.Zero)
					id_getKeypadMode = JNIEnv.GetMethodID (class_ref, "getKeypadMode", "()I");
				// The Java int is returned as is; this wrapper applies no range check, so any
				// value the Java method yields reaches the caller unchanged.
				return JNIEnv.CallIntMethod (Handle, id_getKeypadMode);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='getTestMode' and count(parameter)=0]"
		public override unsafe int TestMode {
			[Register ("getTestMode", "()I", "GetGetTestModeHandler")]
			get {
				if (id_getTestMode == IntPtr.Zero)
					id_getTestMode = JNIEnv.GetMethodID (class_ref, "getTestMode", "()I");
				// Same int getter pattern as KeypadMode, with its own cached ID.
				return JNIEnv.CallIntMethod (Handle, id_getTestMode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='broadcastKey' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.view.KeyEvent']]"
		[Register ("broadcastKey", "(Ljava/lang/String;Ljava/lang/String;Landroid/view/KeyEvent;)V", "GetBroadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_Handler")]
		public override unsafe void BroadcastKey (string? p0, string? p1, global::Android.Views.KeyEvent? p2)
		{
			// Resolves the ID with the full three-argument signature, so the Java method must have
			// exactly these parameter types or the lookup fails.
			if (id_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_ == IntPtr.Zero)
				id_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "broadcastKey", "(Ljava/lang/String;Ljava/lang/String;Landroid/view/KeyEvent;)V");
			// Each managed string becomes a new Java string held by a local reference that this
			// method owns and must delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// One JValue slot per Java parameter, in the order of the signature; the array
				// lives only for this call.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The KeyEvent is passed through its own Handle, so no new Java reference is
				// created for it and none needs deleting.
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (Handle, id_broadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_, __args);
			} finally {
				// Runs even if the Java call throws, so the two string references are released on
				// every path.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the managed KeyEvent reachable until the call has returned, so its Java
				// peer cannot be collected while Java is still using the handle.
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='changeKCMapFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[Register ("changeKCMapFile", "(Ljava/lang/String;[B)I", "GetChangeKCMapFile_Ljava_lang_String_arrayBHandler")]
		public override unsafe int ChangeKCMapFile (string? p0, byte[]? p1)
		{
			if (id_changeKCMapFile_Ljava_lang_String_arrayB == IntPtr.Zero)
				id_changeKCMapFile_Ljava_lang_String_arrayB = JNIEnv.GetMethodID (class_ref, "changeKCMapFile", "(Ljava/lang/String;[B)I");
			// The string becomes a local Java reference, and the byte array is copied into a new
			// Java byte[] of the same length.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// The int result is saved first so the cleanup steps below can run before returning.
			int __ret = JNIEnv.CallIntMethod (Handle, id_changeKCMapFile_Ljava_lang_String_arrayB, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			// Copies the Java array back into p1 so that bytes the Java method wrote become
			// visible to the caller; for a four-byte p1, all four elements are written back before
			// the reference is deleted.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// Keeps p1 reachable until the copy-back has finished.
			GC.KeepAlive (p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='changeKCMapFileToDefault' and count(parameter)=0]"
		[Register ("changeKCMapFileToDefault", "()Z", "GetChangeKCMapFileToDefaultHandler")]
		public override unsafe bool ChangeKCMapFileToDefault ()
		{
			if (id_changeKCMapFileToDefault == IntPtr.Zero)
				id_changeKCMapFileToDefault = JNIEnv.GetMethodID (class_ref, "changeKCMapFileToDefault", "()Z");
			// Takes no arguments, so the call goes straight through with the cached ID.
			return JNIEnv.CallBooleanMethod (Handle, id_changeKCMapFileToDefault);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='changeTrayIcon' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
		[Register ("changeTrayIcon", "(Landroid/view/KeyEvent;)V", "GetChangeTrayIcon_Landroid_view_KeyEvent_Handler")]
		public override unsafe void ChangeTrayIcon (global::Android.Views.KeyEvent? p0)
		{
			if (id_changeTrayIcon_Landroid_view_KeyEvent_ == IntPtr.Zero)
				id_changeTrayIcon_Landroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "changeTrayIcon", "(Landroid/view/KeyEvent;)V");
			// One slot for the single KeyEvent argument, filled from its Handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_changeTrayIcon_Landroid_view_KeyEvent_, __args);
			// Keeps p0 alive across the void call for the same reason as in BroadcastKey.
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='getAllHiJackData' and count(parameter)=0]"
		[Register ("getAllHiJackData", "()[Ldevice/common/HiJackData;", "GetGetAllHiJackDataHandler")]
		public override unsafe global::Device.Common.HiJackData[]? GetAllHiJackData ()
		{
			if (id_getAllHiJackData == IntPtr.Zero)
				id_getAllHiJackData = JNIEnv.GetMethodID (class_ref, "getAllHiJackData", "()[Ldevice/common/HiJackData;");
			// GetArray turns the returned Java array into a managed HiJackData[], wrapping each
			// element, and TransferLocalRef frees the array reference once the conversion is done.
			return (global::Device.Common.HiJackData[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getAllHiJackData), JniHandleOwnership.TransferLocalRef, typeof (global::Device.Common.HiJackData));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='getHijackingKeys' and count(parameter)=0]"
		[Register ("getHijackingKeys", "()[Ldevice/common/HijackingKeys;", "GetGetHijackingKeysHandler")]
		public override unsafe global::Device.Common.HijackingKeys[]? GetHijackingKeys ()
		{
			if (id_getHijackingKeys == IntPtr.Zero)
				id_getHijackingKeys = JNIEnv.GetMethodID (class_ref, "getHijackingKeys", "()[Ldevice/common/HijackingKeys;");
			// Same conversion as GetAllHiJackData, but to HijackingKeys elements.
			return (global::Device.Common.HijackingKeys[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getHijackingKeys), JniHandleOwnership.TransferLocalRef, typeof (global::Device.Common.HijackingKeys));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='hasHardwareKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("hasHardwareKey", "(I)Z", "GetHasHardwareKey_IHandler")]
		public override unsafe bool HasHardwareKey (int p0)
		{
			if (id_hasHardwareKey_I == IntPtr.Zero)
				id_hasHardwareKey_I = JNIEnv.GetMethodID (class_ref, "hasHardwareKey", "(I)Z");
			// The int is copied by value into the JValue, so no reference needs releasing
			// afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_hasHardwareKey_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='hasWakeupRes' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
		[Register ("hasWakeupRes", "(Landroid/view/KeyEvent;)Z", "GetHasWakeupRes_Landroid_view_KeyEvent_Handler")]
		public override unsafe bool HasWakeupRes (global::Android.Views.KeyEvent? p0)
		{
			if (id_hasWakeupRes_Landroid_view_KeyEvent_ == IntPtr.Zero)
				id_hasWakeupRes_Landroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "hasWakeupRes", "(Landroid/view/KeyEvent;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The result is stored before KeepAlive so that p0 stays reachable until after the
			// Java call returns.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_hasWakeupRes_Landroid_view_KeyEvent_, __args);
			GC.KeepAlive (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='hijackingKey' and count(parameter)=2 and parameter[1][@type='android.view.KeyEvent'] and parameter[2][@type='boolean']]"
		[Register ("hijackingKey", "(Landroid/view/KeyEvent;Z)Z", "GetHijackingKey_Landroid_view_KeyEvent_ZHandler")]
		public override unsafe bool HijackingKey (global::Android.Views.KeyEvent? p0, bool p1)
		{
			if (id_hijackingKey_Landroid_view_KeyEvent_Z == IntPtr.Zero)
				id_hijackingKey_Landroid_view_KeyEvent_Z = JNIEnv.GetMethodID (class_ref, "hijackingKey", "(Landroid/view/KeyEvent;Z)Z");
			// The slots follow the Java signature (KeyEvent, boolean): the event goes first and
			// the flag second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Only the KeyEvent needs KeepAlive after this call; the bool is copied by value.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_hijackingKey_Landroid_view_KeyEvent_Z, __args);
			GC.KeepAlive (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='isWakeupRes' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isWakeupRes", "(I)Z", "GetIsWakeupRes_IHandler")]
		public override unsafe bool IsWakeupRes (int p0)
		{
			if (id_isWakeupRes_I == IntPtr.Zero)
				id_isWakeupRes_I = JNIEnv.GetMethodID (class_ref, "isWakeupRes", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The int argument is passed by value, with the same pattern as HasHardwareKey.
			return JNIEnv.CallBooleanMethod (Handle, id_isWakeupRes_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='performKeyPressFeedback' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
		[Register ("performKeyPressFeedback", "(Landroid/view/KeyEvent;)V", "GetPerformKeyPressFeedback_Landroid_view_KeyEvent_Handler")]
		public override unsafe void PerformKeyPressFeedback (global::Android.Views.KeyEvent? p0)
		{
			if (id_performKeyPressFeedback_Landroid_view_KeyEvent_ == IntPtr.Zero)
				id_performKeyPressFeedback_Landroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "performKeyPressFeedback", "(Landroid/view/KeyEvent;)V");
			JValue* __args = stackalloc JValue [1];
			// The void call returns nothing; only the event's lifetime needs to be kept through
			// it.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_performKeyPressFeedback_Landroid_view_KeyEvent_, __args);
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='removeKCMapFile' and count(parameter)=0]"
		[Register ("removeKCMapFile", "()Z", "GetRemoveKCMapFileHandler")]
		public override unsafe bool RemoveKCMapFile ()
		{
			if (id_removeKCMapFile == IntPtr.Zero)
				id_removeKCMapFile = JNIEnv.GetMethodID (class_ref, "removeKCMapFile", "()Z");
			// This boolean call passes no arguments, with the same shape as
			// ChangeKCMapFileToDefault.
			return JNIEnv.CallBooleanMethod (Handle, id_removeKCMapFile);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='setAllHiJackData' and count(parameter)=1 and parameter[1][@type='device.common.HiJackData[]']]"
		[Register ("setAllHiJackData", "([Ldevice/common/HiJackData;)I", "GetSetAllHiJackData_arrayLdevice_common_HiJackData_Handler")]
		public override unsafe int SetAllHiJackData (global::Device.Common.HiJackData[]? p0)
		{
			if (id_setAllHiJackData_arrayLdevice_common_HiJackData_ == IntPtr.Zero)
				id_setAllHiJackData_arrayLdevice_common_HiJackData_ = JNIEnv.GetMethodID (class_ref, "setAllHiJackData", "([Ldevice/common/HiJackData;)I");
			// Builds a new Java array that holds the Java peers of the managed HiJackData
			// elements, so Java receives references to those objects.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod (Handle, id_setAllHiJackData_arrayLdevice_common_HiJackData_, __args);
			// After the call, the elements now held in the Java array are copied back into p0,
			// which passes changes made on the Java side to the caller.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// Keeps p0 and its elements reachable until the copy-back is over.
			GC.KeepAlive (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='setDirectInputStyle' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDirectInputStyle", "(Z)Z", "GetSetDirectInputStyle_ZHandler")]
		public override unsafe bool SetDirectInputStyle (bool p0)
		{
			if (id_setDirectInputStyle_Z == IntPtr.Zero)
				id_setDirectInputStyle_Z = JNIEnv.GetMethodID (class_ref, "setDirectInputStyle", "(Z)Z");
			// The bool goes in a single JValue slot, and the Java boolean result is returned
			// directly.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setDirectInputStyle_Z, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='setFixedNumberMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFixedNumberMode", "(Z)Z", "GetSetFixedNumberMode_ZHandler")]
		public override unsafe bool SetFixedNumberMode (bool p0)
		{
			if (id_setFixedNumberMode_Z == IntPtr.Zero)
				id_setFixedNumberMode_Z = JNIEnv.GetMethodID (class_ref, "setFixedNumberMode", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same single-flag setter shape as SetDirectInputStyle, with its own cached ID.
			return JNIEnv.CallBooleanMethod (Handle, id_setFixedNumberMode_Z, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='setKeyControlMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setKeyControlMode", "(Z)Z", "GetSetKeyControlMode_ZHandler")]
		public override unsafe bool SetKeyControlMode (bool p0)
		{
			if (id_setKeyControlMode_Z == IntPtr.Zero)
				id_setKeyControlMode_Z = JNIEnv.GetMethodID (class_ref, "setKeyControlMode", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The new mode is read back by IsKeyControlMode through a separate JNI call.
			return JNIEnv.CallBooleanMethod (Handle, id_setKeyControlMode_Z, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='setKeypadMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setKeypadMode", "(I)Z", "GetSetKeypadMode_IHandler")]
		public override unsafe bool SetKeypadMode (int p0)
		{
			if (id_setKeypadMode_I == IntPtr.Zero)
				id_setKeypadMode_I = JNIEnv.GetMethodID (class_ref, "setKeypadMode", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The int goes in a single slot; the result is the Java method's boolean return,
			// passed through unchanged.
			return JNIEnv.CallBooleanMethod (Handle, id_setKeypadMode_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='setWakeupRes' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("setWakeupRes", "(IZ)Z", "GetSetWakeupRes_IZHandler")]
		public override unsafe bool SetWakeupRes (int p0, bool p1)
		{
			if (id_setWakeupRes_IZ == IntPtr.Zero)
				id_setWakeupRes_IZ = JNIEnv.GetMethodID (class_ref, "setWakeupRes", "(IZ)Z");
			// Slot order matches the (IZ) signature: the int comes first and the boolean second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return JNIEnv.CallBooleanMethod (Handle, id_setWakeupRes_IZ, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='updateMetaState' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
		[Register ("updateMetaState", "(Landroid/view/KeyEvent;)V", "GetUpdateMetaState_Landroid_view_KeyEvent_Handler")]
		public override unsafe void UpdateMetaState (global::Android.Views.KeyEvent? p0)
		{
			if (id_updateMetaState_Landroid_view_KeyEvent_ == IntPtr.Zero)
				id_updateMetaState_Landroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "updateMetaState", "(Landroid/view/KeyEvent;)V");
			// The event is passed by Handle, and KeepAlive below holds it until the void call
			// ends.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_updateMetaState_Landroid_view_KeyEvent_, __args);
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='useUnifiedKeycode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("useUnifiedKeycode", "(Z)V", "GetUseUnifiedKeycode_ZHandler")]
		public override unsafe void UseUnifiedKeycode (bool p0)
		{
			if (id_useUnifiedKeycode_Z == IntPtr.Zero)
				id_useUnifiedKeycode_Z = JNIEnv.GetMethodID (class_ref, "useUnifiedKeycode", "(Z)V");
			// Only a primitive is passed here, so there is no reference to delete and no object to
			// keep alive.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_useUnifiedKeycode_Z, __args);
		}

	}
}
