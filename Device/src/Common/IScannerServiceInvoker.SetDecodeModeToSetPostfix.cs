/*
 * Connects the scanner service interface between .NET and Java through JNI for the decode-setting
 * methods, from setting the decode mode through setting the postfix. Each interface method has
 * three parts: a public method that sends a managed call to the Java object behind Handle, a
 * static n_ callback that Java invokes to reach a managed implementation, and a Get…Handler
 * factory that builds and caches the delegate wrapping that callback. The public methods keep JNI
 * method IDs in static id_ fields, looked up from class_ref and a JNI descriptor on first use. The
 * factories keep their delegates in static cb_ fields, so later calls reuse them. Primitive
 * arguments travel in a stack-allocated JValue buffer, while strings and arrays become Java local
 * references that the method releases after the call.
 */
using System;
using Android.Runtime;

namespace Device.Common {

	internal partial class IScannerServiceInvoker : global::Java.Lang.Object, global::Device.Common.IScannerService {

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetDecodeMode' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetDecodeMode_IHandler ()
		{
			// The delegate is built on the first request and then reused. Holding it in a static
			// field keeps it reachable, so the garbage collector cannot reclaim a wrapper that
			// native code may still call. The _JniMarshal_PPI_V cast must match
			// n_ADecodeSetDecodeMode_I exactly: two pointers (environment and target object), one
			// int, and a void return.
			if (cb_aDecodeSetDecodeMode_I == null)
				cb_aDecodeSetDecodeMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetDecodeMode_I);
			return cb_aDecodeSetDecodeMode_I;
		}

		/// <summary>
		/// This is the entry point reached when Java code calls aDecodeSetDecodeMode on an object
		/// implemented in managed code. jnienv is the JNI environment of the calling thread, and
		/// native__this is the JNI reference to the Java object that received the call.
		/// </summary>
		static void n_ADecodeSetDecodeMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer is used because the reference belongs to the current JNI call frame,
			// so the managed side must neither own it nor release it. The lookup yields the
			// managed object paired with that Java instance, and the null-forgiving operator
			// asserts that such an object exists.
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int crosses JNI as a 32-bit value and is passed through unchanged, so no
			// conversion or range check happens at this layer.
			__this.ADecodeSetDecodeMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This is the managed-to-Java direction: a .NET caller holding this invoker reaches the
		/// real Java implementation of the interface.
		/// </summary>
		public unsafe void ADecodeSetDecodeMode (int p0)
		{
			// IntPtr.Zero marks an ID that has not been looked up yet. The descriptor "(I)V" means
			// one int parameter and a void return, and it must match the Java declaration exactly
			// or the lookup fails to find the method. A JNI method ID stays valid while its class
			// is loaded, so caching it in a static field is sound.
			if (id_aDecodeSetDecodeMode_I == IntPtr.Zero)
				id_aDecodeSetDecodeMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetDecodeMode", "(I)V");
			// The buffer lives only in this stack frame, which avoids a heap allocation per call.
			// This pointer use is why the method is marked unsafe. Its length must equal the
			// number of parameters in the descriptor.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The cast selects the Handle of the Java.Lang.Object base, which is the JNI reference
			// to the wrapped Java object. CallVoidMethod dispatches virtually, so whichever Java
			// class implements the interface runs the call.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetDecodeMode_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetDefaultAll' and count(parameter)=0]"
#pragma warning disable 0169
		static Delegate GetADecodeSetDefaultAllHandler ()
		{
			// This is the no-argument variant. _JniMarshal_PP_V matches a callback that takes only
			// the environment and the target pointer, with nothing else to marshal.
			if (cb_aDecodeSetDefaultAll == null)
				cb_aDecodeSetDefaultAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeSetDefaultAll);
			return cb_aDecodeSetDefaultAll;
		}

		/// <summary>
		/// Java reaches this callback for aDecodeSetDefaultAll. It only needs to resolve the
		/// managed target, because there are no arguments to convert.
		/// </summary>
		static void n_ADecodeSetDefaultAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The call goes to whatever managed class implements the interface. Any state change
			// it makes happens there, not in this invoker.
			__this.ADecodeSetDefaultAll ();
		}
#pragma warning restore 0169

		/// <summary>
		/// This method is not marked unsafe because no JValue buffer is needed. The argument-free
		/// overload of CallVoidMethod is used instead.
		/// </summary>
		public void ADecodeSetDefaultAll ()
		{
			// The descriptor "()V" has empty parentheses: no parameters and a void return.
			if (id_aDecodeSetDefaultAll == IntPtr.Zero)
				id_aDecodeSetDefaultAll = JNIEnv.GetMethodID (class_ref, "aDecodeSetDefaultAll", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetDefaultAll);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetDefaultEnable' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetDefaultEnable_IHandler ()
		{
			// This follows the same lazy-cache pattern as the other int-taking handlers, with its
			// own cb_ field so each Java method keeps a distinct delegate.
			if (cb_aDecodeSetDefaultEnable_I == null)
				cb_aDecodeSetDefaultEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetDefaultEnable_I);
			return cb_aDecodeSetDefaultEnable_I;
		}

		/// <summary>
		/// This callback receives the int that the Java caller passed to aDecodeSetDefaultEnable.
		/// </summary>
		static void n_ADecodeSetDefaultEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetDefaultEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The int is handed to Java as is. Any meaning or valid range for p0 is defined by the
		/// Java implementation, not checked here.
		/// </summary>
		public unsafe void ADecodeSetDefaultEnable (int p0)
		{
			if (id_aDecodeSetDefaultEnable_I == IntPtr.Zero)
				id_aDecodeSetDefaultEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetDefaultEnable", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The ID, the buffer and the handle must all refer to the same method. Passing an ID
			// looked up for a different descriptor would make JNI read the arguments wrongly.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetDefaultEnable_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetExposureSettings' and count(parameter)=1 and parameter[1][@type='device.common.ExposureSettings']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler ()
		{
			// _JniMarshal_PPL_V has a reference slot after the two pointers. The object argument
			// therefore arrives as a raw IntPtr, not as a managed object.
			if (cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ == null)
				cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_);
			return cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
		}

		/// <summary>
		/// native_p0 is a JNI reference to a Java ExposureSettings instance, or zero if the Java
		/// caller passed null.
		/// </summary>
		static void n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject turns the reference into the managed ExposureSettings peer. The result is
			// typed nullable because Java may pass null. DoNotTransfer again leaves ownership of
			// the reference with the JNI frame.
			global::Device.Common.ExposureSettings? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ExposureSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetExposureSettings (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The managed ExposureSettings wraps an existing Java object, so its reference can be
		/// passed directly. No temporary local reference is created and nothing needs deleting
		/// afterwards, unlike the string and array methods below.
		/// </summary>
		public unsafe void ADecodeSetExposureSettings (global::Device.Common.ExposureSettings? p0)
		{
			// In a JNI descriptor, object types are written as L, then the class name with
			// slashes, then a semicolon. Here that is device/common/ExposureSettings.
			if (id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ == IntPtr.Zero)
				id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue is built from the managed wrapper, which supplies its underlying Java
			// reference for the call.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetGroupSeparator' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetGroupSeparator_IHandler ()
		{
			// This is the handler factory for aDecodeSetGroupSeparator. Its separator is an int
			// here, unlike the char used by the multi-scan separator further down.
			if (cb_aDecodeSetGroupSeparator_I == null)
				cb_aDecodeSetGroupSeparator_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetGroupSeparator_I);
			return cb_aDecodeSetGroupSeparator_I;
		}

		/// <summary>
		/// This callback forwards the group-separator value that Java passed, without interpreting
		/// it.
		/// </summary>
		static void n_ADecodeSetGroupSeparator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetGroupSeparator (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This sends the separator as a JNI int using the "(I)V" descriptor below.
		/// </summary>
		public unsafe void ADecodeSetGroupSeparator (int p0)
		{
			if (id_aDecodeSetGroupSeparator_I == IntPtr.Zero)
				id_aDecodeSetGroupSeparator_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetGroupSeparator", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetGroupSeparator_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetIllumLevel' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetIllumLevel_IHandler ()
		{
			// This is the handler factory for aDecodeSetIllumLevel. It has the same shape as the
			// other single-int handlers, each with its own cached delegate.
			if (cb_aDecodeSetIllumLevel_I == null)
				cb_aDecodeSetIllumLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetIllumLevel_I);
			return cb_aDecodeSetIllumLevel_I;
		}

		/// <summary>
		/// This callback forwards the illumination level from the Java caller to the managed
		/// implementation.
		/// </summary>
		static void n_ADecodeSetIllumLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetIllumLevel (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This passes the level through unchanged. This layer does not validate the level.
		/// </summary>
		public unsafe void ADecodeSetIllumLevel (int p0)
		{
			if (id_aDecodeSetIllumLevel_I == IntPtr.Zero)
				id_aDecodeSetIllumLevel_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetIllumLevel", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetIllumLevel_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetIllumOn' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetIllumOn_IHandler ()
		{
			// This is the handler factory for aDecodeSetIllumOn, cached in its own static field.
			if (cb_aDecodeSetIllumOn_I == null)
				cb_aDecodeSetIllumOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetIllumOn_I);
			return cb_aDecodeSetIllumOn_I;
		}

		static void n_ADecodeSetIllumOn_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetIllumOn (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Although the name suggests an on/off switch, the parameter is an int, and any value is
		/// sent as given.
		/// </summary>
		public unsafe void ADecodeSetIllumOn (int p0)
		{
			if (id_aDecodeSetIllumOn_I == IntPtr.Zero)
				id_aDecodeSetIllumOn_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetIllumOn", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetIllumOn_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetImagerPower' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetImagerPower_IHandler ()
		{
			// This is the handler factory for aDecodeSetImagerPower.
			if (cb_aDecodeSetImagerPower_I == null)
				cb_aDecodeSetImagerPower_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetImagerPower_I);
			return cb_aDecodeSetImagerPower_I;
		}

		static void n_ADecodeSetImagerPower_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetImagerPower (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This sends the imager-power value to the Java service as a single JNI int.
		/// </summary>
		public unsafe void ADecodeSetImagerPower (int p0)
		{
			if (id_aDecodeSetImagerPower_I == IntPtr.Zero)
				id_aDecodeSetImagerPower_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetImagerPower", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetImagerPower_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetIntercharacterGapSize' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetIntercharacterGapSize_IHandler ()
		{
			// This is the handler factory for aDecodeSetIntercharacterGapSize.
			if (cb_aDecodeSetIntercharacterGapSize_I == null)
				cb_aDecodeSetIntercharacterGapSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetIntercharacterGapSize_I);
			return cb_aDecodeSetIntercharacterGapSize_I;
		}

		static void n_ADecodeSetIntercharacterGapSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetIntercharacterGapSize (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This forwards the gap size unchanged. Units and limits are left to the Java
		/// implementation.
		/// </summary>
		public unsafe void ADecodeSetIntercharacterGapSize (int p0)
		{
			if (id_aDecodeSetIntercharacterGapSize_I == IntPtr.Zero)
				id_aDecodeSetIntercharacterGapSize_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetIntercharacterGapSize", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetIntercharacterGapSize_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetInverse1DMode' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetInverse1DMode_IHandler ()
		{
			// This is the handler factory for aDecodeSetInverse1DMode.
			if (cb_aDecodeSetInverse1DMode_I == null)
				cb_aDecodeSetInverse1DMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetInverse1DMode_I);
			return cb_aDecodeSetInverse1DMode_I;
		}

		static void n_ADecodeSetInverse1DMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetInverse1DMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The mode is an opaque int at this layer, so no mapping between values and modes is
		/// applied.
		/// </summary>
		public unsafe void ADecodeSetInverse1DMode (int p0)
		{
			if (id_aDecodeSetInverse1DMode_I == IntPtr.Zero)
				id_aDecodeSetInverse1DMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetInverse1DMode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetInverse1DMode_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetLaserFocusEnable' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetLaserFocusEnable_IHandler ()
		{
			// This is the handler factory for aDecodeSetLaserFocusEnable.
			if (cb_aDecodeSetLaserFocusEnable_I == null)
				cb_aDecodeSetLaserFocusEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetLaserFocusEnable_I);
			return cb_aDecodeSetLaserFocusEnable_I;
		}

		static void n_ADecodeSetLaserFocusEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetLaserFocusEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The enable flag is passed as an int, not a boolean, matching the "(I)V" descriptor on
		/// the next line.
		/// </summary>
		public unsafe void ADecodeSetLaserFocusEnable (int p0)
		{
			if (id_aDecodeSetLaserFocusEnable_I == IntPtr.Zero)
				id_aDecodeSetLaserFocusEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetLaserFocusEnable", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetLaserFocusEnable_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetLedEnable' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetLedEnable_IHandler ()
		{
			// This is the handler factory for aDecodeSetLedEnable.
			if (cb_aDecodeSetLedEnable_I == null)
				cb_aDecodeSetLedEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetLedEnable_I);
			return cb_aDecodeSetLedEnable_I;
		}

		static void n_ADecodeSetLedEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetLedEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Like the other enable methods, this sends an int flag rather than a JNI boolean.
		/// </summary>
		public unsafe void ADecodeSetLedEnable (int p0)
		{
			if (id_aDecodeSetLedEnable_I == IntPtr.Zero)
				id_aDecodeSetLedEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetLedEnable", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetLedEnable_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetLinearSecurityLevel' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetLinearSecurityLevel_IHandler ()
		{
			// This is the handler factory for aDecodeSetLinearSecurityLevel.
			if (cb_aDecodeSetLinearSecurityLevel_I == null)
				cb_aDecodeSetLinearSecurityLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetLinearSecurityLevel_I);
			return cb_aDecodeSetLinearSecurityLevel_I;
		}

		static void n_ADecodeSetLinearSecurityLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetLinearSecurityLevel (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This forwards the security level as given. No clamping happens here.
		/// </summary>
		public unsafe void ADecodeSetLinearSecurityLevel (int p0)
		{
			if (id_aDecodeSetLinearSecurityLevel_I == IntPtr.Zero)
				id_aDecodeSetLinearSecurityLevel_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetLinearSecurityLevel", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetLinearSecurityLevel_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetMultiScanNumber' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetMultiScanNumber_IHandler ()
		{
			// This is the handler factory for aDecodeSetMultiScanNumber.
			if (cb_aDecodeSetMultiScanNumber_I == null)
				cb_aDecodeSetMultiScanNumber_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetMultiScanNumber_I);
			return cb_aDecodeSetMultiScanNumber_I;
		}

		static void n_ADecodeSetMultiScanNumber_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetMultiScanNumber (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This sends the multi-scan count as a JNI int. Zero or negative values are not filtered
		/// at this layer.
		/// </summary>
		public unsafe void ADecodeSetMultiScanNumber (int p0)
		{
			if (id_aDecodeSetMultiScanNumber_I == IntPtr.Zero)
				id_aDecodeSetMultiScanNumber_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetMultiScanNumber", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetMultiScanNumber_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetMultiScanSeparator' and count(parameter)=1 and parameter[1][@type='char']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetMultiScanSeparator_CHandler ()
		{
			// _JniMarshal_PPC_V carries a char slot. A JNI char is an unsigned 16-bit UTF-16 unit,
			// the same size as a C# char, so the value crosses without conversion.
			if (cb_aDecodeSetMultiScanSeparator_C == null)
				cb_aDecodeSetMultiScanSeparator_C = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPC_V) n_ADecodeSetMultiScanSeparator_C);
			return cb_aDecodeSetMultiScanSeparator_C;
		}

		/// <summary>
		/// The separator arrives as a single UTF-16 code unit. A character outside the Basic
		/// Multilingual Plane cannot be passed through this parameter.
		/// </summary>
		static void n_ADecodeSetMultiScanSeparator_C (IntPtr jnienv, IntPtr native__this, char p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetMultiScanSeparator (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This uses the char JValue constructor so the value is stored as a JNI char, matching the
		/// "(C)V" descriptor.
		/// </summary>
		public unsafe void ADecodeSetMultiScanSeparator (char p0)
		{
			if (id_aDecodeSetMultiScanSeparator_C == IntPtr.Zero)
				id_aDecodeSetMultiScanSeparator_C = JNIEnv.GetMethodID (class_ref, "aDecodeSetMultiScanSeparator", "(C)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetMultiScanSeparator_C, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetMultipleConfirm' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetMultipleConfirm_IHandler ()
		{
			// This is the handler factory for aDecodeSetMultipleConfirm.
			if (cb_aDecodeSetMultipleConfirm_I == null)
				cb_aDecodeSetMultipleConfirm_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetMultipleConfirm_I);
			return cb_aDecodeSetMultipleConfirm_I;
		}

		static void n_ADecodeSetMultipleConfirm_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetMultipleConfirm (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This forwards the confirmation setting as an int, unchanged.
		/// </summary>
		public unsafe void ADecodeSetMultipleConfirm (int p0)
		{
			if (id_aDecodeSetMultipleConfirm_I == IntPtr.Zero)
				id_aDecodeSetMultipleConfirm_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetMultipleConfirm", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetMultipleConfirm_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetOCRTemplates' and count(parameter)=1 and parameter[1][@type='device.common.OCRProperty']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler ()
		{
			// This uses the same reference-carrying delegate shape as the exposure-settings
			// handler, this time for an OCRProperty argument.
			if (cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ == null)
				cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetOCRTemplates_Ldevice_common_OCRProperty_);
			return cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
		}

		static void n_ADecodeSetOCRTemplates_Ldevice_common_OCRProperty_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This converts the incoming reference to the managed OCRProperty peer. The value is
			// nullable when the Java caller passes null.
			global::Device.Common.OCRProperty? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.OCRProperty> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetOCRTemplates (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The OCRProperty wrapper already owns a Java reference, so as with exposure settings no
		/// local reference is created or freed here.
		/// </summary>
		public unsafe void ADecodeSetOCRTemplates (global::Device.Common.OCRProperty? p0)
		{
			// The descriptor names device/common/OCRProperty. It must match the Java parameter
			// type exactly for the lookup to succeed.
			if (id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ == IntPtr.Zero)
				id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetPEWEnable' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetPEWEnable_IHandler ()
		{
			// This is the handler factory for aDecodeSetPEWEnable.
			if (cb_aDecodeSetPEWEnable_I == null)
				cb_aDecodeSetPEWEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPEWEnable_I);
			return cb_aDecodeSetPEWEnable_I;
		}

		static void n_ADecodeSetPEWEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetPEWEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This forwards the int flag using the same pattern as the other enable methods.
		/// </summary>
		public unsafe void ADecodeSetPEWEnable (int p0)
		{
			if (id_aDecodeSetPEWEnable_I == IntPtr.Zero)
				id_aDecodeSetPEWEnable_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPEWEnable", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetPEWEnable_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetParameter' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetParameter_IIHandler ()
		{
			// _JniMarshal_PPII_V carries two int slots in order, matching the two-parameter
			// callback below.
			if (cb_aDecodeSetParameter_II == null)
				cb_aDecodeSetParameter_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSetParameter_II);
			return cb_aDecodeSetParameter_II;
		}

		/// <summary>
		/// p0 and p1 arrive in the order the Java caller passed them and are forwarded in that same
		/// order.
		/// </summary>
		static void n_ADecodeSetParameter_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetParameter (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// This is the general two-int setter. The meaning of each pair is decided by the Java
		/// implementation, not by this layer.
		/// </summary>
		public unsafe void ADecodeSetParameter (int p0, int p1)
		{
			if (id_aDecodeSetParameter_II == IntPtr.Zero)
				id_aDecodeSetParameter_II = JNIEnv.GetMethodID (class_ref, "aDecodeSetParameter", "(II)V");
			// The buffer holds two slots because the "(II)V" descriptor declares two ints.
			JValue* __args = stackalloc JValue [2];
			// Slot order is position order. Swapping the two assignments would pass p1 where Java
			// expects p0, for example sending (5, 3) instead of (3, 5).
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetParameter_II, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetParameterEx' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int[]'] and parameter[3][@type='int[]']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetParameterEx_IarrayIarrayIHandler ()
		{
			// _JniMarshal_PPILL_V is one int followed by two references, the two int arrays that
			// arrive as JNI array handles.
			if (cb_aDecodeSetParameterEx_IarrayIarrayI == null)
				cb_aDecodeSetParameterEx_IarrayIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_ADecodeSetParameterEx_IarrayIarrayI);
			return cb_aDecodeSetParameterEx_IarrayIarrayI;
		}

		/// <summary>
		/// native_p1 and native_p2 are references to Java int[] arrays owned by the caller's frame.
		/// </summary>
		static void n_ADecodeSetParameterEx_IarrayIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java array contents into a new managed int[]. The managed
			// implementation therefore works on a copy, not on Java's memory.
			int[]? p1 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
			int[]? p2 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (int));
			// This call runs on the managed copies. Any writes it makes are not yet visible to
			// Java.
			__this.ADecodeSetParameterEx (p0, p1, p2);
			// Copying back after the call makes the arrays behave as in/out parameters. If the
			// implementation changes p1 from {1, 2} to {7, 2}, the Java caller sees {7, 2}. A null
			// array is skipped because there is nothing to copy into.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Arrays are marshalled in both directions, so callers should expect p1 and p2 to be
		/// updated with any changes the Java side makes.
		/// </summary>
		public unsafe void ADecodeSetParameterEx (int p0, int[]? p1, int[]? p2)
		{
			if (id_aDecodeSetParameterEx_IarrayIarrayI == IntPtr.Zero)
				id_aDecodeSetParameterEx_IarrayIarrayI = JNIEnv.GetMethodID (class_ref, "aDecodeSetParameterEx", "(I[I[I)V");
			// NewArray creates a Java int[] holding a copy of the managed contents, as a local
			// reference this method must later delete.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			// Three slots are needed: the int and the two array references, in descriptor order.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// During this call Java reads and may write only its own array copies. Managed p1 and
			// p2 stay unchanged until the copy-back below.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetParameterEx_IarrayIarrayI, __args);
			// After the call, the Java contents are copied into the managed array so changes flow
			// back. For example, if Java sets element 0 of {4, 9} to 0, p1 becomes {0, 9}. The
			// copy must happen before the reference is deleted.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				// Deleting the local reference frees the slot in the JNI local reference table.
				// Without it, repeated calls inside one long native frame would accumulate
				// references.
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// The second array gets the same copy-back and release, also skipped when p2 is null.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetPhoneDisplayMode' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetPhoneDisplayMode_IHandler ()
		{
			// This is the handler factory for aDecodeSetPhoneDisplayMode.
			if (cb_aDecodeSetPhoneDisplayMode_I == null)
				cb_aDecodeSetPhoneDisplayMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPhoneDisplayMode_I);
			return cb_aDecodeSetPhoneDisplayMode_I;
		}

		static void n_ADecodeSetPhoneDisplayMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetPhoneDisplayMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This forwards the display mode as a plain int, unchanged.
		/// </summary>
		public unsafe void ADecodeSetPhoneDisplayMode (int p0)
		{
			if (id_aDecodeSetPhoneDisplayMode_I == IntPtr.Zero)
				id_aDecodeSetPhoneDisplayMode_I = JNIEnv.GetMethodID (class_ref, "aDecodeSetPhoneDisplayMode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetPhoneDisplayMode_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='ADecodeSetPostfix' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
#pragma warning disable 0169
		static Delegate GetADecodeSetPostfix_Ljava_lang_String_Handler ()
		{
			// A Java String arrives through the same reference slot as other objects, hence the
			// PPL_V delegate shape.
			if (cb_aDecodeSetPostfix_Ljava_lang_String_ == null)
				cb_aDecodeSetPostfix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetPostfix_Ljava_lang_String_);
			return cb_aDecodeSetPostfix_Ljava_lang_String_;
		}

		/// <summary>
		/// native_p0 is a reference to a java.lang.String, or zero when Java passes null.
		/// </summary>
		static void n_ADecodeSetPostfix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.IScannerService __this = global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string's characters into a new .NET string. DoNotTransfer
			// leaves the incoming reference for the JNI frame to release.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetPostfix (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the object-taking methods, a .NET string has no Java peer, so a temporary Java
		/// string must be created for each call.
		/// </summary>
		public unsafe void ADecodeSetPostfix (string? p0)
		{
			if (id_aDecodeSetPostfix_Ljava_lang_String_ == IntPtr.Zero)
				id_aDecodeSetPostfix_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "aDecodeSetPostfix", "(Ljava/lang/String;)V");
			// NewString creates a Java String holding a copy of p0. The result is a local
			// reference that this method owns until it deletes it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The Java implementation receives its own string copy. Changes to the managed string
			// afterwards cannot affect the value already sent.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_aDecodeSetPostfix_Ljava_lang_String_, __args);
			// The reference is released only after the call returns, because Java uses it during
			// the call. Skipping this would leave one leaked local reference per call until the
			// surrounding native frame ends.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
