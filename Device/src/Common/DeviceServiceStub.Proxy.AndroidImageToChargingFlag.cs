/*
 * Binds device-information properties on the nested Proxy class to Java methods of the same names
 * through JNI. Each property getter or setter looks up a Java method ID once and caches it. It
 * then calls the Java object behind Handle: a virtual call when the instance is exactly
 * ThresholdType, otherwise a nonvirtual call against ThresholdClass. In the other direction, each
 * Get...Handler builds and caches a delegate around a static n_ method, so Java can call into the
 * managed property; the n_ method finds the managed Proxy for the Java object and forwards to the
 * property. Strings cross as JNI strings, read with JNIEnv.GetString and created with
 * JNIEnv.NewString.
 */
using System;
using System.Text;
using Android;
using Android.Runtime;

namespace Device.Common
{
	public abstract partial class DeviceServiceStub : Android.OS.Binder, IDeviceService
	{
		public partial class Proxy : Java.Lang.Object, IDeviceService
		{
			/// <summary>
			/// Read-only string property. It is only a getter: no setter is declared here.
			/// </summary>
			public virtual string AndroidImageVersion
			{
				// The Register attribute ties this getter to the Java name and JNI signature
				// "()Ljava/lang/String;" (no arguments, returns a String). Its third argument
				// names the static method that supplies the callback delegate for Java-to-managed
				// calls.
				[Register ("getAndroidImageVersion", "()Ljava/lang/String;", "GetGetAndroidImageVersionHandler")]
				get {
					// The method ID is resolved on first use and kept in
					// id_getAndroidImageVersion, so later reads skip the GetMethodID lookup. The
					// check is a plain null test with no lock, so two threads racing here would
					// both look up the same ID and store equal values.
					if (id_getAndroidImageVersion == IntPtr.Zero)
						id_getAndroidImageVersion = JNIEnv.GetMethodID (class_ref, "getAndroidImageVersion", "()Ljava/lang/String;");
					// When the runtime type is exactly ThresholdType, a normal virtual JNI call is
					// made with the cached ID. For any other type, the nonvirtual call runs the
					// implementation declared on ThresholdClass rather than dispatching through
					// the object's real Java class. That keeps a managed subclass override,
					// reached through the registered callback, from being re-entered by its own
					// base call. The ID for that branch is looked up on every call and is not
					// cached. TransferLocalRef lets GetString release the returned local reference
					// after copying the text.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAndroidImageVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAndroidImageVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Called by name through the Register attribute on AndroidVersion. It creates the
			/// delegate wrapping n_GetAndroidVersion the first time and returns the same cached
			/// instance afterwards.
			/// </summary>
			static Delegate GetGetAndroidVersionHandler ()
			{
				// The Func type must match the native callback shape: JNIEnv pointer, the Java
				// 'this' handle, and an IntPtr result holding a jstring.
				if (cb_getAndroidVersion == null)
					cb_getAndroidVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAndroidVersion);
				return cb_getAndroidVersion;
			}

			/// <summary>
			/// Entry point Java reaches when it calls getAndroidVersion on a Java object backed by
			/// a managed Proxy subclass.
			/// </summary>
			static IntPtr n_GetAndroidVersion (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer means the managed lookup does not take ownership of native__this,
				// because Java still owns that reference. The property's managed string is turned
				// into a new Java string handle, which is returned to the Java caller.
				return JNIEnv.NewString (GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AndroidVersion);
			}
#pragma warning restore 0169

			/// <summary>
			/// Same pattern as AndroidImageVersion: a getter only, with a lazily cached method ID
			/// and virtual or nonvirtual dispatch depending on the exact runtime type.
			/// </summary>
			public virtual string AndroidVersion
			{
				[Register ("getAndroidVersion", "()Ljava/lang/String;", "GetGetAndroidVersionHandler")]
				get {
					// Like every getter here, only the first call pays for the GetMethodID lookup
					// against class_ref.
					if (id_getAndroidVersion == IntPtr.Zero)
						id_getAndroidVersion = JNIEnv.GetMethodID (class_ref, "getAndroidVersion", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAndroidVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAndroidVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Supplies the callback for the Java getter isAutoJoin, which maps onto the AutoJoin
			/// property below.
			/// </summary>
			static Delegate GetIsAutoJoinHandler ()
			{
				if (cb_isAutoJoin == null)
					cb_isAutoJoin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAutoJoin);
				return cb_isAutoJoin;
			}

			/// <summary>
			/// The boolean result is returned to Java as is, so no handle conversion is needed,
			/// unlike the string callbacks.
			/// </summary>
			static bool n_IsAutoJoin (IntPtr jnienv, IntPtr native__this)
			{
				return GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AutoJoin;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// The _Z suffix follows the JNI type letter for boolean in the setter's "(Z)V"
			/// signature. The delegate is an Action because the Java method returns void.
			/// </summary>
			static Delegate GetSetAutoJoin_ZHandler ()
			{
				if (cb_setAutoJoin_Z == null)
					cb_setAutoJoin_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAutoJoin_Z);
				return cb_setAutoJoin_Z;
			}

			/// <summary>
			/// Java's setAutoJoin(boolean) lands here and assigns the value through the managed
			/// AutoJoin setter, so an override of that setter is honoured.
			/// </summary>
			static void n_SetAutoJoin_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AutoJoin = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Marked unsafe only because its setter stackallocs the JNI argument array. The Java
			/// getter is named isAutoJoin, not getAutoJoin, and both the Register attribute and the
			/// GetMethodID call use that name.
			/// </summary>
			public virtual unsafe bool AutoJoin
			{
				[Register ("isAutoJoin", "()Z", "GetIsAutoJoinHandler")]
				get {
					if (id_isAutoJoin == IntPtr.Zero)
						id_isAutoJoin = JNIEnv.GetMethodID (class_ref, "isAutoJoin", "()Z");
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isAutoJoin);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAutoJoin", "()Z"));
				}
				// The setter has its own Register entry and cached method ID, separate from the
				// getter.
				[Register ("setAutoJoin", "(Z)V", "GetSetAutoJoin_ZHandler")]
				set {
					if (id_setAutoJoin_Z == IntPtr.Zero)
						id_setAutoJoin_Z = JNIEnv.GetMethodID (class_ref, "setAutoJoin", "(Z)V");
					// The one-element JValue array lives on the stack for the length of this call,
					// which is all the JNI call needs. Methods with more parameters would need a
					// larger array with one slot per argument in order.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// The dispatch rule matches the getter. The nonvirtual branch passes the same
					// argument array with an ID looked up fresh each time.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAutoJoin_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAutoJoin", "(Z)V"), __args);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback factory for the Java getter getBackgroundScanTrigger. The int result maps
			/// directly to a JNI int, so the Func type returns int.
			/// </summary>
			static Delegate GetGetBackgroundScanTriggerHandler ()
			{
				if (cb_getBackgroundScanTrigger == null)
					cb_getBackgroundScanTrigger = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBackgroundScanTrigger);
				return cb_getBackgroundScanTrigger;
			}

			/// <summary>
			/// Returns the managed property value to Java with no conversion.
			/// </summary>
			static int n_GetBackgroundScanTrigger (IntPtr jnienv, IntPtr native__this)
			{
				return GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BackgroundScanTrigger;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// The _I suffix matches the JNI int letter in the "(I)V" signature of
			/// setBackgroundScanTrigger.
			/// </summary>
			static Delegate GetSetBackgroundScanTrigger_IHandler ()
			{
				if (cb_setBackgroundScanTrigger_I == null)
					cb_setBackgroundScanTrigger_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBackgroundScanTrigger_I);
				return cb_setBackgroundScanTrigger_I;
			}

			/// <summary>
			/// Java's setter call is routed into the managed BackgroundScanTrigger setter. No range
			/// check is applied here, so any int Java passes reaches that setter.
			/// </summary>
			static void n_SetBackgroundScanTrigger_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BackgroundScanTrigger = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-write int property with the same setter shape as AutoJoin: a cached ID, a
			/// single stack-allocated argument, and dispatch by exact type.
			/// </summary>
			public virtual unsafe int BackgroundScanTrigger
			{
				[Register ("getBackgroundScanTrigger", "()I", "GetGetBackgroundScanTriggerHandler")]
				get {
					if (id_getBackgroundScanTrigger == IntPtr.Zero)
						id_getBackgroundScanTrigger = JNIEnv.GetMethodID (class_ref, "getBackgroundScanTrigger", "()I");
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getBackgroundScanTrigger);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackgroundScanTrigger", "()I"));
				}
				// The setter signature "(I)V" takes one int and returns nothing. It has to match
				// the Java declaration exactly, or GetMethodID fails when the method is first
				// used.
				[Register ("setBackgroundScanTrigger", "(I)V", "GetSetBackgroundScanTrigger_IHandler")]
				set {
					if (id_setBackgroundScanTrigger_I == IntPtr.Zero)
						id_setBackgroundScanTrigger_I = JNIEnv.GetMethodID (class_ref, "setBackgroundScanTrigger", "(I)V");
					// new JValue(value) wraps the int for the JNI call. The array has length 1,
					// matching the single parameter.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBackgroundScanTrigger_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundScanTrigger", "(I)V"), __args);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback factory for getBackupBatteryStatus. The property is a string, so the
			/// delegate returns an IntPtr holding a jstring.
			/// </summary>
			static Delegate GetGetBackupBatteryStatusHandler ()
			{
				if (cb_getBackupBatteryStatus == null)
					cb_getBackupBatteryStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBackupBatteryStatus);
				return cb_getBackupBatteryStatus;
			}

			/// <summary>
			/// A new Java string is created from the managed value on every call. Nothing is cached
			/// between calls.
			/// </summary>
			static IntPtr n_GetBackupBatteryStatus (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BackupBatteryStatus);
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only string property, following the AndroidImageVersion pattern.
			/// </summary>
			public virtual string BackupBatteryStatus
			{
				[Register ("getBackupBatteryStatus", "()Ljava/lang/String;", "GetGetBackupBatteryStatusHandler")]
				get {
					if (id_getBackupBatteryStatus == IntPtr.Zero)
						id_getBackupBatteryStatus = JNIEnv.GetMethodID (class_ref, "getBackupBatteryStatus", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBackupBatteryStatus), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackupBatteryStatus", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Lazily builds and caches the delegate for the Java getter getBatterySerialNumber.
			/// </summary>
			static Delegate GetGetBatterySerialNumberHandler ()
			{
				if (cb_getBatterySerialNumber == null)
					cb_getBatterySerialNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBatterySerialNumber);
				return cb_getBatterySerialNumber;
			}

			static IntPtr n_GetBatterySerialNumber (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BatterySerialNumber);
			}
#pragma warning restore 0169

			/// <summary>
			/// String getter. A null Java result is passed through GetString rather than being
			/// checked for here.
			/// </summary>
			public virtual string BatterySerialNumber
			{
				[Register ("getBatterySerialNumber", "()Ljava/lang/String;", "GetGetBatterySerialNumberHandler")]
				get {
					if (id_getBatterySerialNumber == IntPtr.Zero)
						id_getBatterySerialNumber = JNIEnv.GetMethodID (class_ref, "getBatterySerialNumber", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBatterySerialNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBatterySerialNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback factory for getBluetoothDriverVersion, with the same lazy caching as the
			/// other handlers.
			/// </summary>
			static Delegate GetGetBluetoothDriverVersionHandler ()
			{
				if (cb_getBluetoothDriverVersion == null)
					cb_getBluetoothDriverVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBluetoothDriverVersion);
				return cb_getBluetoothDriverVersion;
			}

			static IntPtr n_GetBluetoothDriverVersion (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BluetoothDriverVersion);
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only string property bound to getBluetoothDriverVersion.
			/// </summary>
			public virtual string BluetoothDriverVersion
			{
				[Register ("getBluetoothDriverVersion", "()Ljava/lang/String;", "GetGetBluetoothDriverVersionHandler")]
				get {
					if (id_getBluetoothDriverVersion == IntPtr.Zero)
						id_getBluetoothDriverVersion = JNIEnv.GetMethodID (class_ref, "getBluetoothDriverVersion", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBluetoothDriverVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluetoothDriverVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback factory for getBluetoothMacAddress.
			/// </summary>
			static Delegate GetGetBluetoothMacAddressHandler ()
			{
				if (cb_getBluetoothMacAddress == null)
					cb_getBluetoothMacAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBluetoothMacAddress);
				return cb_getBluetoothMacAddress;
			}

			static IntPtr n_GetBluetoothMacAddress (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BluetoothMacAddress);
			}
#pragma warning restore 0169

			/// <summary>
			/// Returns the Java string as a managed string. No formatting or parsing of the address
			/// is done on either side of the call.
			/// </summary>
			public virtual string BluetoothMacAddress
			{
				[Register ("getBluetoothMacAddress", "()Ljava/lang/String;", "GetGetBluetoothMacAddressHandler")]
				get {
					if (id_getBluetoothMacAddress == IntPtr.Zero)
						id_getBluetoothMacAddress = JNIEnv.GetMethodID (class_ref, "getBluetoothMacAddress", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBluetoothMacAddress), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluetoothMacAddress", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback factory for the int getter getBluetoothStatus.
			/// </summary>
			static Delegate GetGetBluetoothStatusHandler ()
			{
				if (cb_getBluetoothStatus == null)
					cb_getBluetoothStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBluetoothStatus);
				return cb_getBluetoothStatus;
			}

			static int n_GetBluetoothStatus (IntPtr jnienv, IntPtr native__this)
			{
				return GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BluetoothStatus;
			}
#pragma warning restore 0169

			/// <summary>
			/// The int comes back raw from Java. No mapping of its values is applied here.
			/// </summary>
			public virtual int BluetoothStatus
			{
				[Register ("getBluetoothStatus", "()I", "GetGetBluetoothStatusHandler")]
				get {
					if (id_getBluetoothStatus == IntPtr.Zero)
						id_getBluetoothStatus = JNIEnv.GetMethodID (class_ref, "getBluetoothStatus", "()I");
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getBluetoothStatus);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluetoothStatus", "()I"));
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback factory for the int getter getBluetoothType.
			/// </summary>
			static Delegate GetGetBluetoothTypeHandler ()
			{
				if (cb_getBluetoothType == null)
					cb_getBluetoothType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBluetoothType);
				return cb_getBluetoothType;
			}

			static int n_GetBluetoothType (IntPtr jnienv, IntPtr native__this)
			{
				return GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BluetoothType;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only int property bound to getBluetoothType. Only the first call resolves the
			/// method ID.
			/// </summary>
			public virtual int BluetoothType
			{
				[Register ("getBluetoothType", "()I", "GetGetBluetoothTypeHandler")]
				get {
					if (id_getBluetoothType == IntPtr.Zero)
						id_getBluetoothType = JNIEnv.GetMethodID (class_ref, "getBluetoothType", "()I");
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getBluetoothType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluetoothType", "()I"));
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback factory for getBootloaderImageVersion.
			/// </summary>
			static Delegate GetGetBootloaderImageVersionHandler ()
			{
				if (cb_getBootloaderImageVersion == null)
					cb_getBootloaderImageVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBootloaderImageVersion);
				return cb_getBootloaderImageVersion;
			}

			static IntPtr n_GetBootloaderImageVersion (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BootloaderImageVersion);
			}
#pragma warning restore 0169

			/// <summary>
			/// String getter with the same cached-ID and dispatch logic as the other version
			/// properties.
			/// </summary>
			public virtual string BootloaderImageVersion
			{
				[Register ("getBootloaderImageVersion", "()Ljava/lang/String;", "GetGetBootloaderImageVersionHandler")]
				get {
					if (id_getBootloaderImageVersion == IntPtr.Zero)
						id_getBootloaderImageVersion = JNIEnv.GetMethodID (class_ref, "getBootloaderImageVersion", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBootloaderImageVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBootloaderImageVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback factory for getBuildNumber. Despite the name, the value is a string, not a
			/// number.
			/// </summary>
			static Delegate GetGetBuildNumberHandler ()
			{
				if (cb_getBuildNumber == null)
					cb_getBuildNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuildNumber);
				return cb_getBuildNumber;
			}

			static IntPtr n_GetBuildNumber (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BuildNumber);
			}
#pragma warning restore 0169

			/// <summary>
			/// BuildNumber is returned as a string because the Java signature returns
			/// java.lang.String.
			/// </summary>
			public virtual string BuildNumber
			{
				[Register ("getBuildNumber", "()Ljava/lang/String;", "GetGetBuildNumberHandler")]
				get {
					if (id_getBuildNumber == IntPtr.Zero)
						id_getBuildNumber = JNIEnv.GetMethodID (class_ref, "getBuildNumber", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBuildNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuildNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// The Java getter here is getCCXSupporting, not isCCXSupporting as with AutoJoin. The
			/// handler name and Register string follow the Java name.
			/// </summary>
			static Delegate GetGetCCXSupportingHandler ()
			{
				if (cb_getCCXSupporting == null)
					cb_getCCXSupporting = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCCXSupporting);
				return cb_getCCXSupporting;
			}

			static bool n_GetCCXSupporting (IntPtr jnienv, IntPtr native__this)
			{
				return GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CCXSupporting;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Setter callback factory. The delegate shape is the same as SetAutoJoin_Z, differing
			/// only in the target method.
			/// </summary>
			static Delegate GetSetCCXSupporting_ZHandler ()
			{
				if (cb_setCCXSupporting_Z == null)
					cb_setCCXSupporting_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCCXSupporting_Z);
				return cb_setCCXSupporting_Z;
			}

			/// <summary>
			/// Forwards Java's boolean into the managed CCXSupporting setter.
			/// </summary>
			static void n_SetCCXSupporting_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CCXSupporting = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-write boolean property. It is unsafe for the same stackalloc reason as
			/// AutoJoin.
			/// </summary>
			public virtual unsafe bool CCXSupporting
			{
				[Register ("getCCXSupporting", "()Z", "GetGetCCXSupportingHandler")]
				get {
					if (id_getCCXSupporting == IntPtr.Zero)
						id_getCCXSupporting = JNIEnv.GetMethodID (class_ref, "getCCXSupporting", "()Z");
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getCCXSupporting);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCCXSupporting", "()Z"));
				}
				// If this setter's signature ever changed, the "(Z)V" string would need updating
				// in all three places here: the Register attribute, the cached lookup, and the
				// nonvirtual lookup.
				[Register ("setCCXSupporting", "(Z)V", "GetSetCCXSupporting_ZHandler")]
				set {
					if (id_setCCXSupporting_Z == IntPtr.Zero)
						id_setCCXSupporting_Z = JNIEnv.GetMethodID (class_ref, "setCCXSupporting", "(Z)V");
					// Stack storage for the single boolean argument passed to setCCXSupporting.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCCXSupporting_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCCXSupporting", "(Z)V"), __args);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback factory for getCameraSecondType, returning an int.
			/// </summary>
			static Delegate GetGetCameraSecondTypeHandler ()
			{
				if (cb_getCameraSecondType == null)
					cb_getCameraSecondType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCameraSecondType);
				return cb_getCameraSecondType;
			}

			static int n_GetCameraSecondType (IntPtr jnienv, IntPtr native__this)
			{
				return GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CameraSecondType;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only int property. Any value Java returns is passed through unchanged.
			/// </summary>
			public virtual int CameraSecondType
			{
				[Register ("getCameraSecondType", "()I", "GetGetCameraSecondTypeHandler")]
				get {
					if (id_getCameraSecondType == IntPtr.Zero)
						id_getCameraSecondType = JNIEnv.GetMethodID (class_ref, "getCameraSecondType", "()I");
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCameraSecondType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCameraSecondType", "()I"));
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback factory for getCameraType.
			/// </summary>
			static Delegate GetGetCameraTypeHandler ()
			{
				if (cb_getCameraType == null)
					cb_getCameraType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCameraType);
				return cb_getCameraType;
			}

			static int n_GetCameraType (IntPtr jnienv, IntPtr native__this)
			{
				return GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CameraType;
			}
#pragma warning restore 0169

			/// <summary>
			/// Int getter bound to getCameraType, separate from CameraSecondType, with its own
			/// cached ID.
			/// </summary>
			public virtual int CameraType
			{
				[Register ("getCameraType", "()I", "GetGetCameraTypeHandler")]
				get {
					if (id_getCameraType == IntPtr.Zero)
						id_getCameraType = JNIEnv.GetMethodID (class_ref, "getCameraType", "()I");
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCameraType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCameraType", "()I"));
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback factory for the string getter getChargingBackupBatteryFromMainBatteryFlag.
			/// The flag is a string, not a boolean, so the delegate returns an IntPtr.
			/// </summary>
			static Delegate GetGetChargingBackupBatteryFromMainBatteryFlagHandler ()
			{
				if (cb_getChargingBackupBatteryFromMainBatteryFlag == null)
					cb_getChargingBackupBatteryFromMainBatteryFlag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChargingBackupBatteryFromMainBatteryFlag);
				return cb_getChargingBackupBatteryFromMainBatteryFlag;
			}

			/// <summary>
			/// Converts the managed flag string to a new Java string for the caller.
			/// </summary>
			static IntPtr n_GetChargingBackupBatteryFromMainBatteryFlag (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ChargingBackupBatteryFromMainBatteryFlag);
			}
#pragma warning restore 0169

			/// <summary>
			/// Despite the Flag suffix, the Java signature returns java.lang.String, so the value
			/// is read as text rather than as a boolean.
			/// </summary>
			public virtual string ChargingBackupBatteryFromMainBatteryFlag
			{
				[Register ("getChargingBackupBatteryFromMainBatteryFlag", "()Ljava/lang/String;", "GetGetChargingBackupBatteryFromMainBatteryFlagHandler")]
				get {
					if (id_getChargingBackupBatteryFromMainBatteryFlag == IntPtr.Zero)
						id_getChargingBackupBatteryFromMainBatteryFlag = JNIEnv.GetMethodID (class_ref, "getChargingBackupBatteryFromMainBatteryFlag", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getChargingBackupBatteryFromMainBatteryFlag), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChargingBackupBatteryFromMainBatteryFlag", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback factory for getChargingMainBatteryFromUsbFlag. It uses the IntPtr-returning
			/// Func shape because the value is a string.
			/// </summary>
			static Delegate GetGetChargingMainBatteryFromUsbFlagHandler ()
			{
				if (cb_getChargingMainBatteryFromUsbFlag == null)
					cb_getChargingMainBatteryFromUsbFlag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChargingMainBatteryFromUsbFlag);
				return cb_getChargingMainBatteryFromUsbFlag;
			}

			/// <summary>
			/// Reads ChargingMainBatteryFromUsbFlag from the managed Proxy found for native__this
			/// and returns it to Java as a new Java string.
			/// </summary>
			static IntPtr n_GetChargingMainBatteryFromUsbFlag (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ChargingMainBatteryFromUsbFlag);
			}
#pragma warning restore 0169
		}
	}
}
