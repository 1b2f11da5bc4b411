using System;
using Android.Runtime;
using Java.Lang;
namespace Device.Sdk
{
	public partial class Control : global::Java.Lang.Object
	{
		/// <summary>
		/// Called from Java when a Java caller invokes setNavigationBarHide on a managed subclass;
		/// it finds the managed peer and runs the C# setter so a managed override takes effect.
		/// </summary>
		static void n_SetNavigationBarHide_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// DoNotTransfer leaves ownership of the incoming handle with the JNI caller. The
			// null-forgiving operator assumes the peer always exists while Java is calling into
			// it.
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.NavigationBarHide = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setNavigationBarHide' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool NavigationBarHide {
			[global::Android.Runtime.Register ("getNavigationBarHide", "()Z", "GetGetNavigationBarHideHandler")]
			get {
				const string __id = "getNavigationBarHide.()Z";
				// The method ID is looked up on first use and then cached in the static field. A
				// race between threads only repeats the lookup, which yields the same ID.
				if (id_getNavigationBarHide == IntPtr.Zero)
					id_getNavigationBarHide = JNIEnv.GetMethodID (class_ref, "getNavigationBarHide", "()Z");
				// An exact type match means no managed subclass overrides this member, so a normal
				// virtual call is made. For a managed subclass a nonvirtual call on ThresholdClass
				// is made instead, so a Java override that dispatches back into managed code
				// cannot loop into this getter forever.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getNavigationBarHide);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNavigationBarHide", "()Z"));
			}
			[global::Android.Runtime.Register ("setNavigationBarHide", "(Z)V", "GetSetNavigationBarHide_ZHandler")]
			set {
				const string __id = "setNavigationBarHide.(Z)V";
				if (id_setNavigationBarHide_Z == IntPtr.Zero)
					id_setNavigationBarHide_Z = JNIEnv.GetMethodID (class_ref, "setNavigationBarHide", "(Z)V");
				// One JValue on the stack holds the single boolean argument, so no heap allocation
				// is made. The stack memory only lasts for this call, which is all JNI needs.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same dispatch rule as the getter: a plain virtual call only when this object is
				// exactly ThresholdType, otherwise a nonvirtual call so Java does not route back
				// into a managed override.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setNavigationBarHide_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNavigationBarHide", "(Z)V"), __args);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetGetNfcEnabledHandler ()
		{
			// The delegate is built once and kept in a static field. That keeps it reachable so
			// the garbage collector cannot collect it while Java still holds the native callback.
			if (cb_getNfcEnabled == null)
				cb_getNfcEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNfcEnabled);
			return cb_getNfcEnabled;
		}

		/// <summary>
		/// Called from Java when getNfcEnabled is invoked on a managed subclass. Its result is an
		/// int, not a boolean, so its values come from the Java side and are passed through
		/// unchanged.
		/// </summary>
		static int n_GetNfcEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NfcEnabled;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getNfcEnabled' and count(parameter)=0]"
		public virtual int NfcEnabled {
			[global::Android.Runtime.Register ("getNfcEnabled", "()I", "GetGetNfcEnabledHandler")]
			get {
				const string __id = "getNfcEnabled.()I";
				if (id_getNfcEnabled == IntPtr.Zero)
					id_getNfcEnabled = JNIEnv.GetMethodID (class_ref, "getNfcEnabled", "()I");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getNfcEnabled);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNfcEnabled", "()I"));
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetIsNfcEnabledOptionHandler ()
		{
			if (cb_isNfcEnabledOption == null)
				cb_isNfcEnabledOption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNfcEnabledOption);
			return cb_isNfcEnabledOption;
		}

		static bool n_IsNfcEnabledOption (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NfcEnabledOption;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetSetNfcEnabledOption_ZHandler ()
		{
			if (cb_setNfcEnabledOption_Z == null)
				cb_setNfcEnabledOption_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetNfcEnabledOption_Z);
			return cb_setNfcEnabledOption_Z;
		}

		static void n_SetNfcEnabledOption_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.NfcEnabledOption = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setNfcEnabledOption' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool NfcEnabledOption {
			[global::Android.Runtime.Register ("isNfcEnabledOption", "()Z", "GetIsNfcEnabledOptionHandler")]
			get {
				const string __id = "isNfcEnabledOption.()Z";
				if (id_isNfcEnabledOption == IntPtr.Zero)
					id_isNfcEnabledOption = JNIEnv.GetMethodID (class_ref, "isNfcEnabledOption", "()Z");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isNfcEnabledOption);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNfcEnabledOption", "()Z"));
			}
			[global::Android.Runtime.Register ("setNfcEnabledOption", "(Z)V", "GetSetNfcEnabledOption_ZHandler")]
			set {
				const string __id = "setNfcEnabledOption.(Z)V";
				if (id_setNfcEnabledOption_Z == IntPtr.Zero)
					id_setNfcEnabledOption_Z = JNIEnv.GetMethodID (class_ref, "setNfcEnabledOption", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setNfcEnabledOption_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNfcEnabledOption", "(Z)V"), __args);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetIsNonMarketAppsAllowedOptionHandler ()
		{
			if (cb_isNonMarketAppsAllowedOption == null)
				cb_isNonMarketAppsAllowedOption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNonMarketAppsAllowedOption);
			return cb_isNonMarketAppsAllowedOption;
		}

		static bool n_IsNonMarketAppsAllowedOption (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NonMarketAppsAllowedOption;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetSetNonMarketAppsAllowedOption_ZHandler ()
		{
			if (cb_setNonMarketAppsAllowedOption_Z == null)
				cb_setNonMarketAppsAllowedOption_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetNonMarketAppsAllowedOption_Z);
			return cb_setNonMarketAppsAllowedOption_Z;
		}

		static void n_SetNonMarketAppsAllowedOption_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.NonMarketAppsAllowedOption = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setNonMarketAppsAllowedOption' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool NonMarketAppsAllowedOption {
			[global::Android.Runtime.Register ("isNonMarketAppsAllowedOption", "()Z", "GetIsNonMarketAppsAllowedOptionHandler")]
			get {
				const string __id = "isNonMarketAppsAllowedOption.()Z";
				if (id_isNonMarketAppsAllowedOption == IntPtr.Zero)
					id_isNonMarketAppsAllowedOption = JNIEnv.GetMethodID (class_ref, "isNonMarketAppsAllowedOption", "()Z");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isNonMarketAppsAllowedOption);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNonMarketAppsAllowedOption", "()Z"));
			}
			[global::Android.Runtime.Register ("setNonMarketAppsAllowedOption", "(Z)V", "GetSetNonMarketAppsAllowedOption_ZHandler")]
			set {
				const string __id = "setNonMarketAppsAllowedOption.(Z)V";
				if (id_setNonMarketAppsAllowedOption_Z == IntPtr.Zero)
					id_setNonMarketAppsAllowedOption_Z = JNIEnv.GetMethodID (class_ref, "setNonMarketAppsAllowedOption", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setNonMarketAppsAllowedOption_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNonMarketAppsAllowedOption", "(Z)V"), __args);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetGetNtpServerHandler ()
		{
			if (cb_getNtpServer == null)
				cb_getNtpServer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNtpServer);
			return cb_getNtpServer;
		}

		/// <summary>
		/// Turns the managed string into a new Java string for the Java caller. A null property
		/// value becomes a null Java reference.
		/// </summary>
		static IntPtr n_GetNtpServer (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString returns a local reference that is passed straight back to Java as the
			// method result, so it is not deleted here.
			return JNIEnv.NewString (__this.NtpServer);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetSetNtpServer_Ljava_lang_String_Handler ()
		{
			if (cb_setNtpServer_Ljava_lang_String_ == null)
				cb_setNtpServer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNtpServer_Ljava_lang_String_);
			return cb_setNtpServer_Ljava_lang_String_;
		}

		static void n_SetNtpServer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because the string argument belongs to the Java caller, who
			// frees it once this callback returns.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.NtpServer = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setNtpServer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string NtpServer {
			[global::Android.Runtime.Register ("getNtpServer", "()Ljava/lang/String;", "GetGetNtpServerHandler")]
			get {
				const string __id = "getNtpServer.()Ljava/lang/String;";
				if (id_getNtpServer == IntPtr.Zero)
					id_getNtpServer = JNIEnv.GetMethodID (class_ref, "getNtpServer", "()Ljava/lang/String;");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNtpServer), JniHandleOwnership.TransferLocalRef)!;
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNtpServer", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setNtpServer", "(Ljava/lang/String;)V", "GetSetNtpServer_Ljava_lang_String_Handler")]
			set {
				const string __id = "setNtpServer.(Ljava/lang/String;)V";
				if (id_setNtpServer_Ljava_lang_String_ == IntPtr.Zero)
					id_setNtpServer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNtpServer", "(Ljava/lang/String;)V");
				// The Java string is created before the try so the finally can always release this
				// local reference; without the DeleteLocalRef each set would leak one JNI local
				// reference until the calling frame returns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setNtpServer_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNtpServer", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetGetOnlyHardKeyboardEnabledHandler ()
		{
			if (cb_getOnlyHardKeyboardEnabled == null)
				cb_getOnlyHardKeyboardEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetOnlyHardKeyboardEnabled);
			return cb_getOnlyHardKeyboardEnabled;
		}

		static bool n_GetOnlyHardKeyboardEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OnlyHardKeyboardEnabled;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetSetOnlyHardKeyboardEnabled_ZHandler ()
		{
			if (cb_setOnlyHardKeyboardEnabled_Z == null)
				cb_setOnlyHardKeyboardEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetOnlyHardKeyboardEnabled_Z);
			return cb_setOnlyHardKeyboardEnabled_Z;
		}

		static void n_SetOnlyHardKeyboardEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnlyHardKeyboardEnabled = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setOnlyHardKeyboardEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool OnlyHardKeyboardEnabled {
			[global::Android.Runtime.Register ("getOnlyHardKeyboardEnabled", "()Z", "GetGetOnlyHardKeyboardEnabledHandler")]
			get {
				const string __id = "getOnlyHardKeyboardEnabled.()Z";
				if (id_getOnlyHardKeyboardEnabled == IntPtr.Zero)
					id_getOnlyHardKeyboardEnabled = JNIEnv.GetMethodID (class_ref, "getOnlyHardKeyboardEnabled", "()Z");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getOnlyHardKeyboardEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOnlyHardKeyboardEnabled", "()Z"));
			}
			[global::Android.Runtime.Register ("setOnlyHardKeyboardEnabled", "(Z)V", "GetSetOnlyHardKeyboardEnabled_ZHandler")]
			set {
				const string __id = "setOnlyHardKeyboardEnabled.(Z)V";
				if (id_setOnlyHardKeyboardEnabled_Z == IntPtr.Zero)
					id_setOnlyHardKeyboardEnabled_Z = JNIEnv.GetMethodID (class_ref, "setOnlyHardKeyboardEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setOnlyHardKeyboardEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnlyHardKeyboardEnabled", "(Z)V"), __args);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetGetReconnectionIntervalHandler ()
		{
			if (cb_getReconnectionInterval == null)
				cb_getReconnectionInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReconnectionInterval);
			return cb_getReconnectionInterval;
		}

		static int n_GetReconnectionInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReconnectionInterval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getReconnectionInterval' and count(parameter)=0]"
		public virtual int ReconnectionInterval {
			[global::Android.Runtime.Register ("getReconnectionInterval", "()I", "GetGetReconnectionIntervalHandler")]
			get {
				const string __id = "getReconnectionInterval.()I";
				if (id_getReconnectionInterval == IntPtr.Zero)
					id_getReconnectionInterval = JNIEnv.GetMethodID (class_ref, "getReconnectionInterval", "()I");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getReconnectionInterval);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReconnectionInterval", "()I"));
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetGetRingerModeInternalHandler ()
		{
			if (cb_getRingerModeInternal == null)
				cb_getRingerModeInternal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRingerModeInternal);
			return cb_getRingerModeInternal;
		}

		static int n_GetRingerModeInternal (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RingerModeInternal;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getRingerModeInternal' and count(parameter)=0]"
		public virtual int RingerModeInternal {
			[global::Android.Runtime.Register ("getRingerModeInternal", "()I", "GetGetRingerModeInternalHandler")]
			get {
				const string __id = "getRingerModeInternal.()I";
				if (id_getRingerModeInternal == IntPtr.Zero)
					id_getRingerModeInternal = JNIEnv.GetMethodID (class_ref, "getRingerModeInternal", "()I");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getRingerModeInternal);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRingerModeInternal", "()I"));
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetGetRoamingTriggerHandler ()
		{
			if (cb_getRoamingTrigger == null)
				cb_getRoamingTrigger = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRoamingTrigger);
			return cb_getRoamingTrigger;
		}

		static int n_GetRoamingTrigger (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RoamingTrigger;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetSetRoamingTrigger_IHandler ()
		{
			if (cb_setRoamingTrigger_I == null)
				cb_setRoamingTrigger_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRoamingTrigger_I);
			return cb_setRoamingTrigger_I;
		}

		static void n_SetRoamingTrigger_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RoamingTrigger = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setRoamingTrigger' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int RoamingTrigger {
			[global::Android.Runtime.Register ("getRoamingTrigger", "()I", "GetGetRoamingTriggerHandler")]
			get {
				const string __id = "getRoamingTrigger.()I";
				if (id_getRoamingTrigger == IntPtr.Zero)
					id_getRoamingTrigger = JNIEnv.GetMethodID (class_ref, "getRoamingTrigger", "()I");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getRoamingTrigger);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRoamingTrigger", "()I"));
			}
			[global::Android.Runtime.Register ("setRoamingTrigger", "(I)V", "GetSetRoamingTrigger_IHandler")]
			set {
				const string __id = "setRoamingTrigger.(I)V";
				if (id_setRoamingTrigger_I == IntPtr.Zero)
					id_setRoamingTrigger_I = JNIEnv.GetMethodID (class_ref, "setRoamingTrigger", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setRoamingTrigger_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRoamingTrigger", "(I)V"), __args);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetGetRotationLockOrientationHandler ()
		{
			if (cb_getRotationLockOrientation == null)
				cb_getRotationLockOrientation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRotationLockOrientation);
			return cb_getRotationLockOrientation;
		}

		static int n_GetRotationLockOrientation (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RotationLockOrientation;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getRotationLockOrientation' and count(parameter)=0]"
		public virtual int RotationLockOrientation {
			[global::Android.Runtime.Register ("getRotationLockOrientation", "()I", "GetGetRotationLockOrientationHandler")]
			get {
				const string __id = "getRotationLockOrientation.()I";
				if (id_getRotationLockOrientation == IntPtr.Zero)
					id_getRotationLockOrientation = JNIEnv.GetMethodID (class_ref, "getRotationLockOrientation", "()I");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getRotationLockOrientation);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRotationLockOrientation", "()I"));
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetGetScreenBrightnessHandler ()
		{
			if (cb_getScreenBrightness == null)
				cb_getScreenBrightness = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScreenBrightness);
			return cb_getScreenBrightness;
		}

		static int n_GetScreenBrightness (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScreenBrightness;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getScreenBrightness' and count(parameter)=0]"
		public virtual int ScreenBrightness {
			[global::Android.Runtime.Register ("getScreenBrightness", "()I", "GetGetScreenBrightnessHandler")]
			get {
				const string __id = "getScreenBrightness.()I";
				if (id_getScreenBrightness == IntPtr.Zero)
					id_getScreenBrightness = JNIEnv.GetMethodID (class_ref, "getScreenBrightness", "()I");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getScreenBrightness);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScreenBrightness", "()I"));
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetGetScreenBrightnessMaxHandler ()
		{
			if (cb_getScreenBrightnessMax == null)
				cb_getScreenBrightnessMax = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScreenBrightnessMax);
			return cb_getScreenBrightnessMax;
		}

		static int n_GetScreenBrightnessMax (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScreenBrightnessMax;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getScreenBrightnessMax' and count(parameter)=0]"
		public virtual int ScreenBrightnessMax {
			[global::Android.Runtime.Register ("getScreenBrightnessMax", "()I", "GetGetScreenBrightnessMaxHandler")]
			get {
				const string __id = "getScreenBrightnessMax.()I";
				if (id_getScreenBrightnessMax == IntPtr.Zero)
					id_getScreenBrightnessMax = JNIEnv.GetMethodID (class_ref, "getScreenBrightnessMax", "()I");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getScreenBrightnessMax);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScreenBrightnessMax", "()I"));
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetGetScreenOffTimeoutHandler ()
		{
			if (cb_getScreenOffTimeout == null)
				cb_getScreenOffTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScreenOffTimeout);
			return cb_getScreenOffTimeout;
		}

		static int n_GetScreenOffTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScreenOffTimeout;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='getScreenOffTimeout' and count(parameter)=0]"
		public virtual int ScreenOffTimeout {
			[global::Android.Runtime.Register ("getScreenOffTimeout", "()I", "GetGetScreenOffTimeoutHandler")]
			get {
				const string __id = "getScreenOffTimeout.()I";
				if (id_getScreenOffTimeout == IntPtr.Zero)
					id_getScreenOffTimeout = JNIEnv.GetMethodID (class_ref, "getScreenOffTimeout", "()I");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getScreenOffTimeout);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScreenOffTimeout", "()I"));
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetGetSendDeauthBeforeConnectHandler ()
		{
			if (cb_getSendDeauthBeforeConnect == null)
				cb_getSendDeauthBeforeConnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetSendDeauthBeforeConnect);
			return cb_getSendDeauthBeforeConnect;
		}

		static bool n_GetSendDeauthBeforeConnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SendDeauthBeforeConnect;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Android.Lint.ConstantPropagatedLocalReference", "Android.Lint.DynamicFieldReference", Justification = "The warning ignore does not apply to source-generation.")]
		static Delegate GetSetSendDeauthBeforeConnect_ZHandler ()
		{
			if (cb_setSendDeauthBeforeConnect_Z == null)
				cb_setSendDeauthBeforeConnect_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSendDeauthBeforeConnect_Z);
			return cb_setSendDeauthBeforeConnect_Z;
		}

		static void n_SetSendDeauthBeforeConnect_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Sdk.Control __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SendDeauthBeforeConnect = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setSendDeauthBeforeConnect' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool SendDeauthBeforeConnect {
			[global::Android.Runtime.Register ("getSendDeauthBeforeConnect", "()Z", "GetGetSendDeauthBeforeConnectHandler")]
			get {
				const string __id = "getSendDeauthBeforeConnect.()Z";
				if (id_getSendDeauthBeforeConnect == IntPtr.Zero)
					id_getSendDeauthBeforeConnect = JNIEnv.GetMethodID (class_ref, "getSendDeauthBeforeConnect", "()Z");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getSendDeauthBeforeConnect);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSendDeauthBeforeConnect", "()Z"));
			}
			[global::Android.Runtime.Register ("setSendDeauthBeforeConnect", "(Z)V", "GetSetSendDeauthBeforeConnect_ZHandler")]
			set {
				const string __id = "setSendDeauthBeforeConnect.(Z)V";
				if (id_setSendDeauthBeforeConnect_Z == IntPtr.Zero)
					id_setSendDeauthBeforeConnect_Z = JNIEnv.GetMethodID (class_ref, "setSendDeauthBeforeConnect", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setSendDeauthBeforeConnect_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSendDeauthBeforeConnect", "(Z)V"), __args);
			}
		}
	}
}
