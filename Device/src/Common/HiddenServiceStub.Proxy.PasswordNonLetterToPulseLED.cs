/*
 * Lets managed code call a set of Java methods on an IHiddenService proxy, and lets Java call back
 * into managed overrides of those same methods. For most methods three members work together. A
 * static handler getter builds and caches a delegate over an n_ callback. Java enters through that
 * callback, which turns JNI handles into managed objects and calls the public virtual method. The
 * public virtual method goes the other way: it caches a JNI method ID in an id_ field, packs
 * arguments into a stack-allocated JValue array, and invokes the Java method on Handle, with
 * string arguments held as local references that a finally block releases.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;

namespace Device.Common {
	public abstract partial class HiddenServiceStub : global::Android.OS.Binder, global::Device.Common.IHiddenService
	{
		public  partial class Proxy : global::Java.Lang.Object, global::Device.Common.IHiddenService
		{
			/// <summary>
			/// Returns the delegate bound to getPasswordMinimumNonLetter, creating it on the first
			/// request and reusing the cached cb_ field afterwards; the Register attribute below
			/// names this method as a string, so renaming it breaks that binding.
			/// </summary>
			static Delegate GetGetPasswordMinimumNonLetter_Landroid_content_ComponentName_IHandler ()
			{
				// The delegate type must match n_GetPasswordMinimumNonLetter's shape exactly: two
				// pointers, one object reference and an int in, an int out.
				if (cb_getPasswordMinimumNonLetter_Landroid_content_ComponentName_I == null)
					cb_getPasswordMinimumNonLetter_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetPasswordMinimumNonLetter_Landroid_content_ComponentName_I);
				return cb_getPasswordMinimumNonLetter_Landroid_content_ComponentName_I;
			}

			/// <summary>
			/// Java enters here; the callback forwards to the virtual method, so a managed
			/// override, when present, supplies the returned int.
			/// </summary>
			static int n_GetPasswordMinimumNonLetter_Landroid_content_ComponentName_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				// DoNotTransfer is used because the incoming this and argument handles belong to
				// the JNI call frame, so the wrappers must not release them.
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.ComponentName? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				int __ret = __this.GetPasswordMinimumNonLetter (p0, p1);
				return __ret;
			}

#pragma warning disable 0169
			[Register ("getPasswordMinimumNonLetter", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumNonLetter_Landroid_content_ComponentName_IHandler")]
			public unsafe virtual int GetPasswordMinimumNonLetter (global::Android.Content.ComponentName? p0, int p1)
			{
				// The method ID is resolved against class_ref once and kept in a static field;
				// IntPtr.Zero means it has not been looked up yet.
				if (id_getPasswordMinimumNonLetter_Landroid_content_ComponentName_I == IntPtr.Zero)
					id_getPasswordMinimumNonLetter_Landroid_content_ComponentName_I = JNIEnv.GetMethodID (class_ref, "getPasswordMinimumNonLetter", "(Landroid/content/ComponentName;I)I");
				// Two JValue slots on the stack, in the order of the Java signature: the
				// ComponentName first, then the int.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				int __rm;
				// When the exact type is ThresholdType, the call dispatches virtually on the Java
				// object. A managed subclass instead makes a nonvirtual call to ThresholdClass's
				// implementation, so an override that calls base reaches Java rather than
				// re-entering itself. That path looks up the method ID on every call.
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallIntMethod  (Handle, id_getPasswordMinimumNonLetter_Landroid_content_ComponentName_I, __args);
				else
					__rm = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPasswordMinimumNonLetter", "(Landroid/content/ComponentName;I)I"), __args);
				// Keeps the ComponentName wrapper reachable until the JNI call has returned, so
				// garbage collection cannot release the reference held in __args while Java still
				// uses it.
				GC.KeepAlive (p0);

				return __rm;
			}

			/// <summary>
			/// Uses the same lazy delegate caching as the non-letter handler, here for
			/// getPasswordMinimumNumeric.
			/// </summary>
			static Delegate GetGetPasswordMinimumNumeric_Landroid_content_ComponentName_IHandler ()
			{
				if (cb_getPasswordMinimumNumeric_Landroid_content_ComponentName_I == null)
					cb_getPasswordMinimumNumeric_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetPasswordMinimumNumeric_Landroid_content_ComponentName_I);
				return cb_getPasswordMinimumNumeric_Landroid_content_ComponentName_I;
			}

			/// <summary>
			/// Maps the Java this pointer to its Proxy wrapper and the ComponentName handle to a
			/// managed wrapper, then returns whatever GetPasswordMinimumNumeric yields.
			/// </summary>
			static int n_GetPasswordMinimumNumeric_Landroid_content_ComponentName_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.ComponentName? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				int __ret = __this.GetPasswordMinimumNumeric (p0, p1);
				return __ret;
			}

#pragma warning disable 0169
			[Register ("getPasswordMinimumNumeric", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumNumeric_Landroid_content_ComponentName_IHandler")]
			public unsafe virtual int GetPasswordMinimumNumeric (global::Android.Content.ComponentName? p0, int p1)
			{
				// The method ID is cached separately for each Java method, so each one pays for
				// the lookup only on its first call.
				if (id_getPasswordMinimumNumeric_Landroid_content_ComponentName_I == IntPtr.Zero)
					id_getPasswordMinimumNumeric_Landroid_content_ComponentName_I = JNIEnv.GetMethodID (class_ref, "getPasswordMinimumNumeric", "(Landroid/content/ComponentName;I)I");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				int __rm;
				// Uses the same split as the non-letter method: a virtual call for the exact
				// ThresholdType, and a nonvirtual call otherwise.
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallIntMethod  (Handle, id_getPasswordMinimumNumeric_Landroid_content_ComponentName_I, __args);
				else
					__rm = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPasswordMinimumNumeric", "(Landroid/content/ComponentName;I)I"), __args);
				// Without this line the wrapper could be collected after the JValue was built but
				// before Java had read the reference.
				GC.KeepAlive (p0);

				return __rm;
			}

			static Delegate GetGetPasswordMinimumSymbols_Landroid_content_ComponentName_IHandler ()
			{
				if (cb_getPasswordMinimumSymbols_Landroid_content_ComponentName_I == null)
					cb_getPasswordMinimumSymbols_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetPasswordMinimumSymbols_Landroid_content_ComponentName_I);
				return cb_getPasswordMinimumSymbols_Landroid_content_ComponentName_I;
			}

			/// <summary>
			/// Java's getPasswordMinimumSymbols calls arrive here with raw handles; the int p1
			/// passes through unchanged.
			/// </summary>
			static int n_GetPasswordMinimumSymbols_Landroid_content_ComponentName_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.ComponentName? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				int __ret = __this.GetPasswordMinimumSymbols (p0, p1);
				return __ret;
			}

#pragma warning disable 0169
			[Register ("getPasswordMinimumSymbols", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumSymbols_Landroid_content_ComponentName_IHandler")]
			public unsafe virtual int GetPasswordMinimumSymbols (global::Android.Content.ComponentName? p0, int p1)
			{
				// The string in this call must stay identical to the name and descriptor in the
				// Register attribute above.
				if (id_getPasswordMinimumSymbols_Landroid_content_ComponentName_I == IntPtr.Zero)
					id_getPasswordMinimumSymbols_Landroid_content_ComponentName_I = JNIEnv.GetMethodID (class_ref, "getPasswordMinimumSymbols", "(Landroid/content/ComponentName;I)I");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				int __rm;
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallIntMethod  (Handle, id_getPasswordMinimumSymbols_Landroid_content_ComponentName_I, __args);
				else
					__rm = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPasswordMinimumSymbols", "(Landroid/content/ComponentName;I)I"), __args);
				// Only p0 needs keeping alive, because the int argument is copied by value into
				// the JValue.
				GC.KeepAlive (p0);

				return __rm;
			}

			static Delegate GetGetPasswordMinimumUpperCase_Landroid_content_ComponentName_IHandler ()
			{
				if (cb_getPasswordMinimumUpperCase_Landroid_content_ComponentName_I == null)
					cb_getPasswordMinimumUpperCase_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetPasswordMinimumUpperCase_Landroid_content_ComponentName_I);
				return cb_getPasswordMinimumUpperCase_Landroid_content_ComponentName_I;
			}

			/// <summary>
			/// Converts and forwards the call exactly as the other password-minimum callbacks do,
			/// returning the managed result as the JNI int.
			/// </summary>
			static int n_GetPasswordMinimumUpperCase_Landroid_content_ComponentName_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.ComponentName? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				int __ret = __this.GetPasswordMinimumUpperCase (p0, p1);
				return __ret;
			}

#pragma warning disable 0169
			/// <summary>
			/// GetPasswordMinimumUpperCase shares the (ComponentName, int) to int shape with the
			/// three methods above, so it uses the same marshalling delegate type.
			/// </summary>
			[Register ("getPasswordMinimumUpperCase", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumUpperCase_Landroid_content_ComponentName_IHandler")]
			public unsafe virtual int GetPasswordMinimumUpperCase (global::Android.Content.ComponentName? p0, int p1)
			{
				if (id_getPasswordMinimumUpperCase_Landroid_content_ComponentName_I == IntPtr.Zero)
					id_getPasswordMinimumUpperCase_Landroid_content_ComponentName_I = JNIEnv.GetMethodID (class_ref, "getPasswordMinimumUpperCase", "(Landroid/content/ComponentName;I)I");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				int __rm;
				// The virtual path reuses the cached ID; the nonvirtual path resolves the ID
				// against ThresholdClass, not class_ref.
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallIntMethod  (Handle, id_getPasswordMinimumUpperCase_Landroid_content_ComponentName_I, __args);
				else
					__rm = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPasswordMinimumUpperCase", "(Landroid/content/ComponentName;I)I"), __args);
				GC.KeepAlive (p0);

				return __rm;
			}

			static Delegate GetGetProfiles_IHandler ()
			{
				if (cb_getProfiles_I == null)
					cb_getProfiles_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetProfiles_I);
				return cb_getProfiles_I;
			}

			/// <summary>
			/// The managed IList returned by GetProfiles is turned into a local JNI reference by
			/// JavaList.ToLocalJniHandle, and Java receives it as the method's result.
			/// </summary>
			static IntPtr n_GetProfiles_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return Android.Runtime.JavaList.ToLocalJniHandle (__this.GetProfiles (p0));
			}

#pragma warning disable 0169
			[Register ("getProfiles", "(I)Ljava/util/List;", "GetGetProfiles_IHandler")]
			public unsafe virtual global::System.Collections.IList? GetProfiles (int p0)
			{
				if (id_getProfiles_I == IntPtr.Zero)
					id_getProfiles_I = JNIEnv.GetMethodID (class_ref, "getProfiles", "(I)Ljava/util/List;");
				// A single int argument needs only one JValue slot and creates no local
				// references, so this method needs no try/finally.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// TransferLocalRef hands the returned reference to JavaList.FromJniHandle, which
				// owns it from then on; the caller gets an IList over the Java list.
				if (GetType () == ThresholdType)
					return Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getProfiles_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProfiles", "(I)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetGetSecureSettings_Ljava_lang_String_Handler ()
			{
				if (cb_getSecureSettings_Ljava_lang_String_ == null)
					cb_getSecureSettings_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSecureSettings_Ljava_lang_String_);
				return cb_getSecureSettings_Ljava_lang_String_;
			}

			/// <summary>
			/// Incoming Java strings are copied into managed strings with GetString, and NewString
			/// makes a new Java string from the managed result to return.
			/// </summary>
			static IntPtr n_GetSecureSettings_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.GetSecureSettings (p0));
			}

#pragma warning disable 0169
			[Register ("getSecureSettings", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSecureSettings_Ljava_lang_String_Handler")]
			public unsafe virtual string? GetSecureSettings (string? p0)
			{
				if (id_getSecureSettings_Ljava_lang_String_ == IntPtr.Zero)
					id_getSecureSettings_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSecureSettings", "(Ljava/lang/String;)Ljava/lang/String;");
				// The Java string for p0 is created before the try, so the finally block can
				// always delete it, whether the call returns or throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					string? __rm;
					if (GetType () == ThresholdType)
						__rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSecureSettings_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__rm = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSecureSettings", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					// The JNI local reference table is finite, so deleting here stops repeated
					// calls from a managed loop from filling it.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate GetGetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler ()
			{
				if (cb_getString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ == null)
					cb_getString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIL_L) n_GetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_);
				return cb_getString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
			}

			/// <summary>
			/// Four Java arguments arrive: three string handles and an int in third position. Each
			/// string is copied to managed form before the call.
			/// </summary>
			static IntPtr n_GetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.GetString (p0, p1, p2, p3));
			}

#pragma warning disable 0169
			[Register ("getString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler")]
			public unsafe virtual string? GetString (string? p0, string? p1, int p2, string? p3)
			{
				if (id_getString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ == IntPtr.Zero)
					id_getString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;");
				// One local reference is created per string argument; the int p2 needs none.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				try {
					// The slot order must follow the Java descriptor, so the int sits at index 2,
					// between the second and third strings.
					JValue* __args = stackalloc JValue [4];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (native_p1);
					__args [2] = new JValue (p2);
					__args [3] = new JValue (native_p3);
					string? __rm;
					if (GetType () == ThresholdType)
						__rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__rm = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					// All three references are freed only after GetString has already copied the
					// result out, so the returned value does not depend on them.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
					JNIEnv.DeleteLocalRef (native_p3);
				}
			}

			static Delegate GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetSystemProperty_Ljava_lang_String_Ljava_lang_String_);
				return cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Both string handles are converted without taking ownership, then the managed result
			/// is returned as a new Java string.
			/// </summary>
			static IntPtr n_GetSystemProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.GetSystemProperty (p0, p1));
			}

#pragma warning disable 0169
			[Register ("getSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
			public unsafe virtual string? GetSystemProperty (string? p0, string? p1)
			{
				if (id_getSystemProperty_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_getSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
				// Both Java strings are created before the try, so the finally block deletes both
				// on every exit.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (native_p1);
					string? __rm;
					// The result string is copied to managed form inside the try, before the
					// argument references are deleted.
					if (GetType () == ThresholdType)
						__rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSystemProperty_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__rm = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			static Delegate GetHavePassword_ILjava_lang_String_Handler ()
			{
				if (cb_havePassword_ILjava_lang_String_ == null)
					cb_havePassword_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_HavePassword_ILjava_lang_String_);
				return cb_havePassword_ILjava_lang_String_;
			}

			/// <summary>
			/// The int comes first and the string second, matching (ILjava/lang/String;)Z; the
			/// managed bool becomes the JNI boolean result.
			/// </summary>
			static bool n_HavePassword_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.HavePassword (p0, p1);
				return __ret;
			}

#pragma warning disable 0169
			[Register ("havePassword", "(ILjava/lang/String;)Z", "GetHavePassword_ILjava_lang_String_Handler")]
			public unsafe virtual bool HavePassword (int p0, string? p1)
			{
				if (id_havePassword_ILjava_lang_String_ == IntPtr.Zero)
					id_havePassword_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "havePassword", "(ILjava/lang/String;)Z");
				// Only the string argument needs a local reference and cleanup; p0 goes into the
				// JValue by value.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (native_p1);
					bool __rm;
					// CallBooleanMethod and CallNonvirtualBooleanMethod return the Java boolean
					// already converted to a bool.
					if (GetType () == ThresholdType)
						__rm = JNIEnv.CallBooleanMethod  (Handle, id_havePassword_ILjava_lang_String_, __args);
					else
						__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "havePassword", "(ILjava/lang/String;)Z"), __args);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			static Delegate GetLoadKeyValues_Ljava_lang_String_Handler ()
			{
				if (cb_loadKeyValues_Ljava_lang_String_ == null)
					cb_loadKeyValues_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_LoadKeyValues_Ljava_lang_String_);
				return cb_loadKeyValues_Ljava_lang_String_;
			}

			/// <summary>
			/// JavaDictionary.ToLocalJniHandle turns the managed IDictionary into a local reference
			/// to a java.util.Map for the Java caller.
			/// </summary>
			static IntPtr n_LoadKeyValues_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return Android.Runtime.JavaDictionary.ToLocalJniHandle (__this.LoadKeyValues (p0));
			}

#pragma warning disable 0169
			[Register ("loadKeyValues", "(Ljava/lang/String;)Ljava/util/Map;", "GetLoadKeyValues_Ljava_lang_String_Handler")]
			public unsafe virtual global::System.Collections.IDictionary? LoadKeyValues (string? p0)
			{
				if (id_loadKeyValues_Ljava_lang_String_ == IntPtr.Zero)
					id_loadKeyValues_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "loadKeyValues", "(Ljava/lang/String;)Ljava/util/Map;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::System.Collections.IDictionary? __rm;
					// The returned Map reference is transferred to JavaDictionary.FromJniHandle,
					// so the managed dictionary wraps and owns it; this code does not fix the key
					// and value types.
					if (GetType () == ThresholdType)
						__rm = Android.Runtime.JavaDictionary.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_loadKeyValues_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__rm = Android.Runtime.JavaDictionary.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadKeyValues", "(Ljava/lang/String;)Ljava/util/Map;"), __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate GetLockNow_ZHandler ()
			{
				if (cb_lockNow_Z == null)
					cb_lockNow_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_LockNow_Z);
				return cb_lockNow_Z;
			}

			/// <summary>
			/// A void callback, so nothing is converted back; the bool reaches LockNow as received.
			/// </summary>
			static void n_LockNow_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.LockNow (p0);
			}

#pragma warning disable 0169
			[Register ("lockNow", "(Z)V", "GetLockNow_ZHandler")]
			public unsafe virtual void LockNow (bool p0)
			{
				if (id_lockNow_Z == IntPtr.Zero)
					id_lockNow_Z = JNIEnv.GetMethodID (class_ref, "lockNow", "(Z)V");
				// The bool is stored as a JNI boolean, matching the Z in (Z)V. A void return
				// leaves nothing to convert and no references to keep alive.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The void variants of the call follow the same ThresholdType rule as the methods
				// that return values.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_lockNow_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "lockNow", "(Z)V"), __args);
			}

			static Delegate GetPulseExtendLED_IIIHandler ()
			{
				if (cb_pulseExtendLED_III == null)
					cb_pulseExtendLED_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_PulseExtendLED_III);
				return cb_pulseExtendLED_III;
			}

			/// <summary>
			/// Forwards three ints from Java, in order, to PulseExtendLED on the resolved Proxy.
			/// </summary>
			static void n_PulseExtendLED_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.PulseExtendLED (p0, p1, p2);
			}

#pragma warning disable 0169
			[Register ("pulseExtendLED", "(III)V", "GetPulseExtendLED_IIIHandler")]
			public unsafe virtual void PulseExtendLED (int p0, int p1, int p2)
			{
				if (id_pulseExtendLED_III == IntPtr.Zero)
					id_pulseExtendLED_III = JNIEnv.GetMethodID (class_ref, "pulseExtendLED", "(III)V");
				// The ints are passed by position as p0, p1, p2 to match (III)V; none is a
				// reference, so no cleanup is needed.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// As elsewhere, a managed subclass gets the nonvirtual call to ThresholdClass, so
				// an override that calls base still reaches the Java implementation.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_pulseExtendLED_III, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "pulseExtendLED", "(III)V"), __args);
			}

			/// <summary>
			/// Builds and caches the delegate for pulseLED on first request, like the other
			/// handlers.
			/// </summary>
			static Delegate GetPulseLED_IHandler ()
			{
				if (cb_pulseLED_I == null)
					cb_pulseLED_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_PulseLED_I);
				return cb_pulseLED_I;
			}

			/// <summary>
			/// Resolves the Java this pointer to the Proxy wrapper and passes the single int to its
			/// PulseLED.
			/// </summary>
			static void n_PulseLED_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.PulseLED (p0);
			}


		}
	}
}
