/*
 * Connects managed code and Java for three methods of a Java service interface: enabling the Wi-Fi
 * access point with a configuration, toggling Wi-Fi, and writing a byte array to a named file.
 * Each outgoing method caches its JNI method ID on first use, packs its arguments into a stack
 * buffer of JValue slots and calls the Java method through the object's Handle. Each static n_
 * method is the reverse path: it wraps the raw JNI handles as managed objects and calls the
 * matching virtual method. The Get…Handler methods build and cache the delegates that the Register
 * attributes name for that reverse path.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common {

	public abstract partial class DeviceServiceStub : global::Android.OS.Binder, IDeviceService {
		public partial class Proxy : global::Java.Lang.Object, IDeviceService {

			private static bool n_SetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				// DoNotTransfer leaves ownership of the incoming JNI handles with the caller, so
				// nothing here releases them.
				global::Device.Common.DeviceServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Net.Wifi.WifiConfiguration? p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Wifi.WifiConfiguration> (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.SetWifiApEnabled (p0, p1);
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IDeviceService']/method[@name='setWifiApEnabled' and count(parameter)=2 and parameter[1][@type='android.net.wifi.WifiConfiguration'] and parameter[2][@type='boolean']]"
			[Register ("setWifiApEnabled", "(Landroid/net/wifi/WifiConfiguration;Z)Z", "GetSetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_ZHandler")]
			public virtual unsafe bool SetWifiApEnabled (global::Android.Net.Wifi.WifiConfiguration? p0, bool p1)
			{
				// The ID is looked up on class_ref only while the cached field is still zero;
				// later calls reuse it.
				if (id_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z == IntPtr.Zero)
					id_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z = JNIEnv.GetMethodID (class_ref, "setWifiApEnabled", "(Landroid/net/wifi/WifiConfiguration;Z)Z");
				// Slot order must follow the signature (WifiConfiguration, then boolean), or Java
				// reads the arguments in the wrong positions.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				bool __ret;
				// When the runtime type is exactly ThresholdType, a normal virtual call is made.
				// For any other type, the call is nonvirtual against ThresholdClass, and its
				// method ID is looked up again on every call instead of being cached.
				if (((object) this).GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWifiApEnabled", "(Landroid/net/wifi/WifiConfiguration;Z)Z"), __args);
				// Keeps p0 reachable until the Java call has returned, so its wrapped handle stays
				// valid during the call.
				GC.KeepAlive (p0);
				return __ret;
			}

#pragma warning disable 0169
			/// <summary>
			/// Creates the marshalling delegate on the first request and returns the same instance
			/// afterwards.
			/// </summary>
			static Delegate GetSetWifiEnabled_ZHandler ()
			{
				if (cb_setWifiEnabled_Z == null)
					cb_setWifiEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetWifiEnabled_Z);
				return cb_setWifiEnabled_Z;
			}

			/// <summary>
			/// Java calls into this entry point. The boolean arrives as a plain value, so the only
			/// conversion needed is wrapping native__this.
			/// </summary>
			private static bool n_SetWifiEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.SetWifiEnabled (p0);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IDeviceService']/method[@name='setWifiEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setWifiEnabled", "(Z)Z", "GetSetWifiEnabled_ZHandler")]
			public virtual unsafe bool SetWifiEnabled (bool p0)
			{
				if (id_setWifiEnabled_Z == IntPtr.Zero)
					id_setWifiEnabled_Z = JNIEnv.GetMethodID (class_ref, "setWifiEnabled", "(Z)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_setWifiEnabled_Z, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWifiEnabled", "(Z)Z"), __args);
			}

#pragma warning disable 0169
			static Delegate GetWriteBytesToSystemFile_Ljava_lang_String_arrayBHandler ()
			{
				if (cb_writeBytesToSystemFile_Ljava_lang_String_arrayB == null)
					cb_writeBytesToSystemFile_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_WriteBytesToSystemFile_Ljava_lang_String_arrayB);
				return cb_writeBytesToSystemFile_Ljava_lang_String_arrayB;
			}

			private static bool n_WriteBytesToSystemFile_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Device.Common.DeviceServiceStub.Proxy? __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java array into a new managed array, which is null if native_p1 is
				// null.
				byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
				bool __ret = __this.WriteBytesToSystemFile (p0, p1);
				// Writes any changes the managed method made to the array back into the Java
				// array, so the Java caller sees them.
				if (p1 != null)
					JNIEnv.CopyArray (p1, native_p1);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IDeviceService']/method[@name='writeBytesToSystemFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
			[Register ("writeBytesToSystemFile", "(Ljava/lang/String;[B)Z", "GetWriteBytesToSystemFile_Ljava_lang_String_arrayBHandler")]
			public virtual unsafe bool WriteBytesToSystemFile (string? p0, byte[]? p1)
			{
				if (id_writeBytesToSystemFile_Ljava_lang_String_arrayB == IntPtr.Zero)
					id_writeBytesToSystemFile_Ljava_lang_String_arrayB = JNIEnv.GetMethodID (class_ref, "writeBytesToSystemFile", "(Ljava/lang/String;[B)Z");
				// Both calls create local references that must be freed. The finally block frees
				// them even if the Java call throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewArray (p1);
				bool __ret;
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (native_p1);
					if (((object) this).GetType () == ThresholdType)
						__ret = JNIEnv.CallBooleanMethod (Handle, id_writeBytesToSystemFile_Ljava_lang_String_arrayB, __args);
					else
						__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeBytesToSystemFile", "(Ljava/lang/String;[B)Z"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					// The array is copied back and freed only when p1 is non-null.
					if (p1 != null) {
						// Copies the Java array back into p1, so writes the Java method made to
						// the buffer show up in the caller's managed array.
						JNIEnv.CopyArray (native_p1, p1);
						JNIEnv.DeleteLocalRef (native_p1);
					}
				}
				// Keeps p1 reachable until the copy-back has finished.
				GC.KeepAlive (p1);
				return __ret;
			}

		}
	}
}
