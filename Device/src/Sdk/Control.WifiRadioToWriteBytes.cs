/*
 * Exposes four Java instance methods of device.sdk Control (setWiFiRadioPolicy, setWifiApEnabled,
 * setWifiEnabled and writeBytesToSystemFile) to managed code, and each one returns the Java
 * method's boolean result. A managed call caches its Java method ID on first use and then
 * dispatches through JNI. Calls also run the other way: when Java invokes one of these methods on
 * an object whose managed subclass overrides it, the call enters through a static n_ callback. A
 * Get...Handler method builds that callback's delegate once. The byte-file write copies the array
 * across the boundary in both directions, so in-place changes stay visible on each side.
 */
using System;
using Android.Runtime;

namespace Device.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='device.sdk']/class[@name='Control']"
	public partial class Control : global::Java.Lang.Object {
		/// <summary>
		/// Builds the Java-to-managed delegate on the first request and keeps it in a static field,
		/// so later requests reuse it. The Register attribute on SetWiFiRadioPolicy names this
		/// method for the runtime.
		/// </summary>
		static Delegate GetSetWiFiRadioPolicy_IHandler ()
		{
			if (cb_setWiFiRadioPolicy_I == null)
				cb_setWiFiRadioPolicy_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_Z (n_SetWiFiRadioPolicy_I));
			return cb_setWiFiRadioPolicy_I;
		}

		/// <summary>
		/// Resolves the managed peer from a borrowed handle and calls the virtual method, so an
		/// override receives p0. DoNotTransfer is used because the JNI caller still owns that
		/// handle.
		/// </summary>
		static bool n_SetWiFiRadioPolicy_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetWiFiRadioPolicy (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setWiFiRadioPolicy' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setWiFiRadioPolicy", "(I)Z", "GetSetWiFiRadioPolicy_IHandler")]
		public unsafe virtual bool SetWiFiRadioPolicy (int p0)
		{
			if (id_setWiFiRadioPolicy_I == IntPtr.Zero)
				id_setWiFiRadioPolicy_I = JNIEnv.GetMethodID (class_ref, "setWiFiRadioPolicy", "(I)Z");

			// Exact Control instances use an ordinary virtual Java call. A managed subclass
			// instead calls the Java implementation nonvirtually, so a base call from its override
			// does not loop back into that override. That path looks up the method ID on every
			// call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_setWiFiRadioPolicy_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWiFiRadioPolicy", "(I)Z"), new JValue (p0));
		}

		static Delegate GetSetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_ZHandler ()
		{
			if (cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z == null)
				cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLZ_Z (n_SetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z));
			return cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z;
		}

		/// <summary>
		/// Both the receiver and the WifiConfiguration argument are wrapped without taking their
		/// references. p1 arrives as a plain bool.
		/// </summary>
		static bool n_SetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Wifi.WifiConfiguration> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.SetWifiApEnabled (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setWifiApEnabled' and count(parameter)=2 and parameter[1][@type='android.net.wifi.WifiConfiguration'] and parameter[2][@type='boolean']]"
		[Register ("setWifiApEnabled", "(Landroid/net/wifi/WifiConfiguration;Z)Z", "GetSetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_ZHandler")]
		public unsafe virtual bool SetWifiApEnabled (global::Android.Net.Wifi.WifiConfiguration? p0, bool p1)
		{
			if (id_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z == IntPtr.Zero)
				id_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z = JNIEnv.GetMethodID (class_ref, "setWifiApEnabled", "(Landroid/net/wifi/WifiConfiguration;Z)Z");

			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				bool __rm;
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod (Handle, id_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWifiApEnabled", "(Landroid/net/wifi/WifiConfiguration;Z)Z"), __args);
				return __rm;
			} finally {
				// Keeps the managed WifiConfiguration, and so its Java handle, reachable until the
				// Java call has returned.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetWifiEnabled_ZHandler ()
		{
			if (cb_setWifiEnabled_Z == null)
				cb_setWifiEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_Z (n_SetWifiEnabled_Z));
			return cb_setWifiEnabled_Z;
		}

		static bool n_SetWifiEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetWifiEnabled (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='setWifiEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setWifiEnabled", "(Z)Z", "GetSetWifiEnabled_ZHandler")]
		public unsafe virtual bool SetWifiEnabled (bool p0)
		{
			if (id_setWifiEnabled_Z == IntPtr.Zero)
				id_setWifiEnabled_Z = JNIEnv.GetMethodID (class_ref, "setWifiEnabled", "(Z)Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_setWifiEnabled_Z, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWifiEnabled", "(Z)Z"), new JValue (p0));
		}

		static Delegate GetWriteBytesToSystemFile_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_writeBytesToSystemFile_Ljava_lang_String_arrayB == null)
				cb_writeBytesToSystemFile_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_Z (n_WriteBytesToSystemFile_Ljava_lang_String_arrayB));
			return cb_writeBytesToSystemFile_Ljava_lang_String_arrayB;
		}

		/// <summary>
		/// The string and byte array arrive as managed copies. After the override runs, the managed
		/// array is copied back into the caller's Java array, so edits the override made in place
		/// reach Java.
		/// </summary>
		static bool n_WriteBytesToSystemFile_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.WriteBytesToSystemFile (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Control']/method[@name='writeBytesToSystemFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[Register ("writeBytesToSystemFile", "(Ljava/lang/String;[B)Z", "GetWriteBytesToSystemFile_Ljava_lang_String_arrayBHandler")]
		public unsafe virtual bool WriteBytesToSystemFile (string? p0, byte[]? p1)
		{
			if (id_writeBytesToSystemFile_Ljava_lang_String_arrayB == IntPtr.Zero)
				id_writeBytesToSystemFile_Ljava_lang_String_arrayB = JNIEnv.GetMethodID (class_ref, "writeBytesToSystemFile", "(Ljava/lang/String;[B)Z");

			// Both arguments become new JNI local references, and the managed bytes are copied
			// into a fresh Java byte array.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				bool __rm;
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod (Handle, id_writeBytesToSystemFile_Ljava_lang_String_arrayB, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeBytesToSystemFile", "(Ljava/lang/String;[B)Z"), __args);
				return __rm;
			} finally {
				// Runs on both return and throw. The string reference is freed. For a non-null
				// array, the Java contents are copied back into p1 before its reference is freed.
				// For example, if Java sets element 0 of a 3-byte array to 1, p1[0] is 1
				// afterwards.
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}
	}
}
