using System;
using Android.Runtime;

namespace Device.Common {
	public abstract partial class DeviceServiceStub {
		// The interface members that the other Proxy pieces lack, bound the way the invoker of
		// the interface binds them: a JNI call on the Java proxy object.
		public partial class Proxy {

			/// <summary>
			/// Register binds this member to the Java method "getRfidSamInfo" with the JNI
			/// signature "(I)Ljava/lang/String;", which takes one int and returns a
			/// java.lang.String.
			/// </summary>
			[Register ("getRfidSamInfo", "(I)Ljava/lang/String;", "")]
			public unsafe string GetRfidSamInfo (int p0)
			{
				// The method ID is looked up only on the first call and then cached in this field;
				// zero means it is not resolved yet. The name and signature given here must match
				// the Register attribute above, or the lookup fails and the call never reaches
				// Java.
				if (id_getRfidSamInfo_I == IntPtr.Zero)
					id_getRfidSamInfo_I = JNIEnv.GetMethodID (class_ref, "getRfidSamInfo", "(I)Ljava/lang/String;");
				// The arguments sit in a stack buffer with one JValue for each parameter in the
				// signature. The buffer is released when the method returns, so nothing has to be
				// pinned or freed.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// TransferLocalRef hands the returned local reference to GetString. GetString
				// converts it to a managed string and releases the reference, so no DeleteLocalRef
				// is needed here.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRfidSamInfo_I, __args), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("getScannerClass", "(I)I", "")]
			public unsafe int GetScannerClass (int p0)
			{
				if (id_getScannerClass_I == IntPtr.Zero)
					id_getScannerClass_I = JNIEnv.GetMethodID (class_ref, "getScannerClass", "(I)I");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The int comes back by value, so there is no local reference to release.
				return JNIEnv.CallIntMethod (Handle, id_getScannerClass_I, __args);
			}

			[Register ("getScannerClassName", "(I)Ljava/lang/String;", "")]
			public unsafe string GetScannerClassName (int p0)
			{
				if (id_getScannerClassName_I == IntPtr.Zero)
					id_getScannerClassName_I = JNIEnv.GetMethodID (class_ref, "getScannerClassName", "(I)Ljava/lang/String;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getScannerClassName_I, __args), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("getScannerName", "(I)Ljava/lang/String;", "")]
			public unsafe string GetScannerName (int p0)
			{
				if (id_getScannerName_I == IntPtr.Zero)
					id_getScannerName_I = JNIEnv.GetMethodID (class_ref, "getScannerName", "(I)Ljava/lang/String;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getScannerName_I, __args), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("getStreamMaxVolume", "(I)I", "")]
			public unsafe int GetStreamMaxVolume (int p0)
			{
				if (id_getStreamMaxVolume_I == IntPtr.Zero)
					id_getStreamMaxVolume_I = JNIEnv.GetMethodID (class_ref, "getStreamMaxVolume", "(I)I");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallIntMethod (Handle, id_getStreamMaxVolume_I, __args);
			}

			[Register ("getStreamVolume", "(I)I", "")]
			public unsafe int GetStreamVolume (int p0)
			{
				if (id_getStreamVolume_I == IntPtr.Zero)
					id_getStreamVolume_I = JNIEnv.GetMethodID (class_ref, "getStreamVolume", "(I)I");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallIntMethod (Handle, id_getStreamVolume_I, __args);
			}

			[Register ("hasUserRestriction", "(Ljava/lang/String;)Z", "")]
			public unsafe bool HasUserRestriction (string p0)
			{
				if (id_hasUserRestriction_Ljava_lang_String_ == IntPtr.Zero)
					id_hasUserRestriction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "hasUserRestriction", "(Ljava/lang/String;)Z");
				// The managed string is copied into a new Java string. Its local reference stays
				// alive until it is deleted, and local references count against a limited table
				// per native frame, so each call releases its own.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// The finally block still runs before this value reaches the caller.
					return JNIEnv.CallBooleanMethod (Handle, id_hasUserRestriction_Ljava_lang_String_, __args);
				} finally {
					// This runs even when the Java call throws, so a failed call does not leave
					// the reference behind.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("isApplicationHidden", "(Ljava/lang/String;)Z", "")]
			public unsafe bool IsApplicationHidden (string p0)
			{
				if (id_isApplicationHidden_Ljava_lang_String_ == IntPtr.Zero)
					id_isApplicationHidden_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isApplicationHidden", "(Ljava/lang/String;)Z");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					return JNIEnv.CallBooleanMethod (Handle, id_isApplicationHidden_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("isStreamAffectedByRingerMode", "(I)Z", "")]
			public unsafe bool IsStreamAffectedByRingerMode (int p0)
			{
				if (id_isStreamAffectedByRingerMode_I == IntPtr.Zero)
					id_isStreamAffectedByRingerMode_I = JNIEnv.GetMethodID (class_ref, "isStreamAffectedByRingerMode", "(I)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_isStreamAffectedByRingerMode_I, __args);
			}

			[Register ("isStreamMute", "(I)Z", "")]
			public unsafe bool IsStreamMute (int p0)
			{
				if (id_isStreamMute_I == IntPtr.Zero)
					id_isStreamMute_I = JNIEnv.GetMethodID (class_ref, "isStreamMute", "(I)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_isStreamMute_I, __args);
			}

			[Register ("isUninstallBlocked", "(Ljava/lang/String;)Z", "")]
			public unsafe bool IsUninstallBlocked (string p0)
			{
				if (id_isUninstallBlocked_Ljava_lang_String_ == IntPtr.Zero)
					id_isUninstallBlocked_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isUninstallBlocked", "(Ljava/lang/String;)Z");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					return JNIEnv.CallBooleanMethod (Handle, id_isUninstallBlocked_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("lockNow", "(Z)V", "")]
			public unsafe void LockNow (bool p0)
			{
				if (id_lockNow_Z == IntPtr.Zero)
					id_lockNow_Z = JNIEnv.GetMethodID (class_ref, "lockNow", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_lockNow_Z, __args);
			}

			[Register ("reboot", "(ZLjava/lang/String;Z)V", "")]
			public unsafe void Reboot (bool p0, string p1, bool p2)
			{
				if (id_reboot_ZLjava_lang_String_Z == IntPtr.Zero)
					id_reboot_ZLjava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "reboot", "(ZLjava/lang/String;Z)V");
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					// There are three slots in signature order (Z, String, Z): p0, then the Java
					// string for p1, then p2. Reordering them would put values into the wrong Java
					// parameters.
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (native_p1);
					__args [2] = new JValue (p2);
					JNIEnv.CallVoidMethod (Handle, id_reboot_ZLjava_lang_String_Z, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			[Register ("removeWifiSsidsFromWhiteList", "(Ljava/util/List;)Z", "")]
			public unsafe bool RemoveWifiSsidsFromWhiteList (global::System.Collections.Generic.IList<string> p0)
			{
				if (id_removeWifiSsidsFromWhiteList_Ljava_util_List_ == IntPtr.Zero)
					id_removeWifiSsidsFromWhiteList_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "removeWifiSsidsFromWhiteList", "(Ljava/util/List;)Z");
				// p0 becomes a java.util.List local reference, which this method owns and deletes
				// in the finally block below.
				IntPtr native_p0 = JavaList<string>.ToLocalJniHandle (p0);
				// The result is held outside the try so that the finally block and GC.KeepAlive
				// can both run before it is returned.
				bool __ret;
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					__ret = JNIEnv.CallBooleanMethod (Handle, id_removeWifiSsidsFromWhiteList_Ljava_util_List_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// This keeps p0 reachable until the Java call has returned, so it cannot be
				// collected while its converted form is still in use.
				GC.KeepAlive (p0);
				return __ret;
			}

			[Register ("saveWifiConfig", "(Landroid/net/wifi/WifiConfiguration;)V", "")]
			public unsafe void SaveWifiConfig (global::Android.Net.Wifi.WifiConfiguration p0)
			{
				if (id_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_ == IntPtr.Zero)
					id_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_ = JNIEnv.GetMethodID (class_ref, "saveWifiConfig", "(Landroid/net/wifi/WifiConfiguration;)V");
				JValue* __args = stackalloc JValue [1];
				// Only p0's handle goes into the argument slot. Nothing in the call keeps the
				// managed wrapper itself alive.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_, __args);
				// This keeps the wrapper reachable until the call has returned, so its finalizer
				// cannot release the Java object behind the handle partway through the call.
				GC.KeepAlive (p0);
			}

			[Register ("set24GHzChannelList", "([I)Z", "")]
			public unsafe bool Set24GHzChannelList (int[] p0)
			{
				if (id_set24GHzChannelList_arrayI == IntPtr.Zero)
					id_set24GHzChannelList_arrayI = JNIEnv.GetMethodID (class_ref, "set24GHzChannelList", "([I)Z");
				// The int array is copied into a new Java int[]. The Java method works on that
				// copy, not on p0.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				bool __ret;
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					__ret = JNIEnv.CallBooleanMethod (Handle, id_set24GHzChannelList_arrayI, __args);
				} finally {
					// The copy-back runs only for a non-null p0.
					if (p0 != null) {
						// This copies the Java array back into p0, so any element the Java method
						// changed shows up in the caller's array. For example, if Java rewrote
						// element 0 from 1 to 6, p0[0] reads 6 afterwards.
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
				// This keeps p0 reachable until after the copy-back has finished.
				GC.KeepAlive (p0);
				return __ret;
			}

			[Register ("set5GHzChannelList", "([I)Z", "")]
			public unsafe bool Set5GHzChannelList (int[] p0)
			{
				if (id_set5GHzChannelList_arrayI == IntPtr.Zero)
					id_set5GHzChannelList_arrayI = JNIEnv.GetMethodID (class_ref, "set5GHzChannelList", "([I)Z");
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				bool __ret;
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					__ret = JNIEnv.CallBooleanMethod (Handle, id_set5GHzChannelList_arrayI, __args);
				} finally {
					if (p0 != null) {
						// The copy-back works as in Set24GHzChannelList: p0 ends up holding
						// whatever the Java side left in the array.
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
				GC.KeepAlive (p0);
				return __ret;
			}

			[Register ("setApplicationEnabledSetting", "(Ljava/lang/String;I)V", "")]
			public unsafe void SetApplicationEnabledSetting (string p0, int p1)
			{
				if (id_setApplicationEnabledSetting_Ljava_lang_String_I == IntPtr.Zero)
					id_setApplicationEnabledSetting_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "setApplicationEnabledSetting", "(Ljava/lang/String;I)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// There are two slots: the Java string for p0, then the int p1, matching
					// "(Ljava/lang/String;I)V".
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					JNIEnv.CallVoidMethod (Handle, id_setApplicationEnabledSetting_Ljava_lang_String_I, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("setApplicationHidden", "(Ljava/lang/String;Z)Z", "")]
			public unsafe bool SetApplicationHidden (string p0, bool p1)
			{
				if (id_setApplicationHidden_Ljava_lang_String_Z == IntPtr.Zero)
					id_setApplicationHidden_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "setApplicationHidden", "(Ljava/lang/String;Z)Z");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					return JNIEnv.CallBooleanMethod (Handle, id_setApplicationHidden_Ljava_lang_String_Z, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("setCountryCode", "(Ljava/lang/String;Z)V", "")]
			public unsafe void SetCountryCode (string p0, bool p1)
			{
				if (id_setCountryCode_Ljava_lang_String_Z == IntPtr.Zero)
					id_setCountryCode_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "setCountryCode", "(Ljava/lang/String;Z)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					JNIEnv.CallVoidMethod (Handle, id_setCountryCode_Ljava_lang_String_Z, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("setCustomerMfgData", "([B)Z", "")]
			public unsafe bool SetCustomerMfgData (byte[] p0)
			{
				if (id_setCustomerMfgData_arrayB == IntPtr.Zero)
					id_setCustomerMfgData_arrayB = JNIEnv.GetMethodID (class_ref, "setCustomerMfgData", "([B)Z");
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				bool __ret;
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					__ret = JNIEnv.CallBooleanMethod (Handle, id_setCustomerMfgData_arrayB, __args);
				} finally {
					if (p0 != null) {
						// The byte array is copied back the same way, so p0 shows any bytes the
						// Java method changed.
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
				GC.KeepAlive (p0);
				return __ret;
			}

			[Register ("setCustomerMfgStringData", "(Ljava/lang/String;)Z", "")]
			public unsafe bool SetCustomerMfgStringData (string p0)
			{
				if (id_setCustomerMfgStringData_Ljava_lang_String_ == IntPtr.Zero)
					id_setCustomerMfgStringData_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCustomerMfgStringData", "(Ljava/lang/String;)Z");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					return JNIEnv.CallBooleanMethod (Handle, id_setCustomerMfgStringData_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("setDataEnabled", "(Z)V", "")]
			public unsafe void SetDataEnabled (bool p0)
			{
				if (id_setDataEnabled_Z == IntPtr.Zero)
					id_setDataEnabled_Z = JNIEnv.GetMethodID (class_ref, "setDataEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setDataEnabled_Z, __args);
			}

			[Register ("setEnabledOtherSounds", "(II)V", "")]
			public unsafe void SetEnabledOtherSounds (int p0, int p1)
			{
				if (id_setEnabledOtherSounds_II == IntPtr.Zero)
					id_setEnabledOtherSounds_II = JNIEnv.GetMethodID (class_ref, "setEnabledOtherSounds", "(II)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_setEnabledOtherSounds_II, __args);
			}

			[Register ("setExpansion3p3vPower", "(Z)V", "")]
			public unsafe void SetExpansion3p3vPower (bool p0)
			{
				if (id_setExpansion3p3vPower_Z == IntPtr.Zero)
					id_setExpansion3p3vPower_Z = JNIEnv.GetMethodID (class_ref, "setExpansion3p3vPower", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setExpansion3p3vPower_Z, __args);
			}

			[Register ("setExpansion5vPower", "(Z)V", "")]
			public unsafe void SetExpansion5vPower (bool p0)
			{
				if (id_setExpansion5vPower_Z == IntPtr.Zero)
					id_setExpansion5vPower_Z = JNIEnv.GetMethodID (class_ref, "setExpansion5vPower", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setExpansion5vPower_Z, __args);
			}

			[Register ("setExpansionGpio", "(Z)V", "")]
			public unsafe void SetExpansionGpio (bool p0)
			{
				if (id_setExpansionGpio_Z == IntPtr.Zero)
					id_setExpansionGpio_Z = JNIEnv.GetMethodID (class_ref, "setExpansionGpio", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setExpansionGpio_Z, __args);
			}

			[Register ("setGpsAlwaysOff", "(Z)V", "")]
			public unsafe void SetGpsAlwaysOff (bool p0)
			{
				if (id_setGpsAlwaysOff_Z == IntPtr.Zero)
					id_setGpsAlwaysOff_Z = JNIEnv.GetMethodID (class_ref, "setGpsAlwaysOff", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setGpsAlwaysOff_Z, __args);
			}

			[Register ("setGpsAlwaysOn", "(Z)V", "")]
			public unsafe void SetGpsAlwaysOn (bool p0)
			{
				if (id_setGpsAlwaysOn_Z == IntPtr.Zero)
					id_setGpsAlwaysOn_Z = JNIEnv.GetMethodID (class_ref, "setGpsAlwaysOn", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setGpsAlwaysOn_Z, __args);
			}

			[Register ("setGpsPower", "(Z)V", "")]
			public unsafe void SetGpsPower (bool p0)
			{
				if (id_setGpsPower_Z == IntPtr.Zero)
					id_setGpsPower_Z = JNIEnv.GetMethodID (class_ref, "setGpsPower", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setGpsPower_Z, __args);
			}

			[Register ("setHostname", "(Ljava/lang/String;)Z", "")]
			public unsafe bool SetHostname (string p0)
			{
				if (id_setHostname_Ljava_lang_String_ == IntPtr.Zero)
					id_setHostname_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setHostname", "(Ljava/lang/String;)Z");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					return JNIEnv.CallBooleanMethod (Handle, id_setHostname_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("setJeitaTestMode", "(I)Z", "")]
			public unsafe bool SetJeitaTestMode (int p0)
			{
				if (id_setJeitaTestMode_I == IntPtr.Zero)
					id_setJeitaTestMode_I = JNIEnv.GetMethodID (class_ref, "setJeitaTestMode", "(I)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_setJeitaTestMode_I, __args);
			}

			[Register ("setMockLocationApp", "(Ljava/lang/String;)Z", "")]
			public unsafe bool SetMockLocationApp (string p0)
			{
				if (id_setMockLocationApp_Ljava_lang_String_ == IntPtr.Zero)
					id_setMockLocationApp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMockLocationApp", "(Ljava/lang/String;)Z");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					return JNIEnv.CallBooleanMethod (Handle, id_setMockLocationApp_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("setNfcEnabled", "(Z)I", "")]
			public unsafe int SetNfcEnabled (bool p0)
			{
				if (id_setNfcEnabled_Z == IntPtr.Zero)
					id_setNfcEnabled_Z = JNIEnv.GetMethodID (class_ref, "setNfcEnabled", "(Z)I");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The signature "(Z)I" returns an int, so the raw Java int is passed back
				// unchanged rather than turned into a bool.
				return JNIEnv.CallIntMethod (Handle, id_setNfcEnabled_Z, __args);
			}

			[Register ("setNonMarketAppsAllowed", "(Z)Z", "")]
			public unsafe bool SetNonMarketAppsAllowed (bool p0)
			{
				if (id_setNonMarketAppsAllowed_Z == IntPtr.Zero)
					id_setNonMarketAppsAllowed_Z = JNIEnv.GetMethodID (class_ref, "setNonMarketAppsAllowed", "(Z)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_setNonMarketAppsAllowed_Z, __args);
			}

			[Register ("setPowerSaveModeJEITA", "(Z)Z", "")]
			public unsafe bool SetPowerSaveModeJEITA (bool p0)
			{
				if (id_setPowerSaveModeJEITA_Z == IntPtr.Zero)
					id_setPowerSaveModeJEITA_Z = JNIEnv.GetMethodID (class_ref, "setPowerSaveModeJEITA", "(Z)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_setPowerSaveModeJEITA_Z, __args);
			}

			[Register ("setReconnectionInterval", "(I)Z", "")]
			public unsafe bool SetReconnectionInterval (int p0)
			{
				if (id_setReconnectionInterval_I == IntPtr.Zero)
					id_setReconnectionInterval_I = JNIEnv.GetMethodID (class_ref, "setReconnectionInterval", "(I)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_setReconnectionInterval_I, __args);
			}

			[Register ("setRestrictedMtp", "(Z)Z", "")]
			public unsafe bool SetRestrictedMtp (bool p0)
			{
				if (id_setRestrictedMtp_Z == IntPtr.Zero)
					id_setRestrictedMtp_Z = JNIEnv.GetMethodID (class_ref, "setRestrictedMtp", "(Z)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_setRestrictedMtp_Z, __args);
			}

			[Register ("setRotationLock", "(Z)V", "")]
			public unsafe void SetRotationLock (bool p0)
			{
				if (id_setRotationLock_Z == IntPtr.Zero)
					id_setRotationLock_Z = JNIEnv.GetMethodID (class_ref, "setRotationLock", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setRotationLock_Z, __args);
			}

			[Register ("setScreenBrightness", "(ZI)V", "")]
			public unsafe void SetScreenBrightness (bool p0, int p1)
			{
				if (id_setScreenBrightness_ZI == IntPtr.Zero)
					id_setScreenBrightness_ZI = JNIEnv.GetMethodID (class_ref, "setScreenBrightness", "(ZI)V");
				JValue* __args = stackalloc JValue [2];
				// The order follows "(ZI)V": the bool first, then the int.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_setScreenBrightness_ZI, __args);
			}

			[Register ("setScreenOffTimeout", "(I)Z", "")]
			public unsafe bool SetScreenOffTimeout (int p0)
			{
				if (id_setScreenOffTimeout_I == IntPtr.Zero)
					id_setScreenOffTimeout_I = JNIEnv.GetMethodID (class_ref, "setScreenOffTimeout", "(I)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_setScreenOffTimeout_I, __args);
			}

			[Register ("setStreamVolume", "(III)V", "")]
			public unsafe void SetStreamVolume (int p0, int p1, int p2)
			{
				if (id_setStreamVolume_III == IntPtr.Zero)
					id_setStreamVolume_III = JNIEnv.GetMethodID (class_ref, "setStreamVolume", "(III)V");
				// The three ints go in as p0, p1, p2, the order "(III)V" declares.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (Handle, id_setStreamVolume_III, __args);
			}

			[Register ("setStyluspenMode", "(Z)V", "")]
			public unsafe void SetStyluspenMode (bool p0)
			{
				if (id_setStyluspenMode_Z == IntPtr.Zero)
					id_setStyluspenMode_Z = JNIEnv.GetMethodID (class_ref, "setStyluspenMode", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setStyluspenMode_Z, __args);
			}

			[Register ("setUninstallBlocked", "(Ljava/lang/String;Z)V", "")]
			public unsafe void SetUninstallBlocked (string p0, bool p1)
			{
				if (id_setUninstallBlocked_Ljava_lang_String_Z == IntPtr.Zero)
					id_setUninstallBlocked_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "setUninstallBlocked", "(Ljava/lang/String;Z)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					JNIEnv.CallVoidMethod (Handle, id_setUninstallBlocked_Ljava_lang_String_Z, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("setUsbPriority", "(I)Z", "")]
			public unsafe bool SetUsbPriority (int p0)
			{
				if (id_setUsbPriority_I == IntPtr.Zero)
					id_setUsbPriority_I = JNIEnv.GetMethodID (class_ref, "setUsbPriority", "(I)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_setUsbPriority_I, __args);
			}

			[Register ("setUserRestriction", "(Ljava/lang/String;Z)V", "")]
			public unsafe void SetUserRestriction (string p0, bool p1)
			{
				if (id_setUserRestriction_Ljava_lang_String_Z == IntPtr.Zero)
					id_setUserRestriction_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "setUserRestriction", "(Ljava/lang/String;Z)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					JNIEnv.CallVoidMethod (Handle, id_setUserRestriction_Ljava_lang_String_Z, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("setWiFiRadioPolicy", "(I)Z", "")]
			public unsafe bool SetWiFiRadioPolicy (int p0)
			{
				if (id_setWiFiRadioPolicy_I == IntPtr.Zero)
					id_setWiFiRadioPolicy_I = JNIEnv.GetMethodID (class_ref, "setWiFiRadioPolicy", "(I)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_setWiFiRadioPolicy_I, __args);
			}
		}
	}
}
