/*
 * Exposes the Java class device/sdk/Information to managed code as a Java.Lang.Object peer. Each
 * property or method forwards one call across JNI and turns the reply into a .NET string or int.
 * Class and method IDs are looked up on first use and kept in static fields shared by every
 * instance, so each lookup normally happens once per process. Every Java member has three
 * cooperating parts: a getter or method that calls into Java, a handler factory that caches a
 * delegate, and a static n_ callback that Java invokes when a managed subclass overrides the
 * member. Getters call Java virtually when the object is exactly Information, and non-virtually on
 * the declared Java class otherwise, so a managed override that calls base reaches Java's own
 * code.
 */
using System;
using Android.Runtime;

namespace Device.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='device.sdk']/class[@name='Information']"
	[global::Android.Runtime.Register ("device/sdk/Information", DoNotGenerateAcw=true)]
	public partial class Information : global::Java.Lang.Object {
		/// <summary>
		/// Receives the JNI class reference through the ref parameter of FindClass. It stays
		/// IntPtr.Zero until class_ref is first read, and being static it is shared by every
		/// instance and every member.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Every method-ID lookup and the static getInstance call go through here. So the first
		/// member used on this class triggers the search for device/sdk/Information by its JNI
		/// name, written with slashes instead of dots.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Passing the field by ref lets FindClass return the stored handle when one exists
				// and store a new one when it does not, so later reads skip the search by name.
				return JNIEnv.FindClass ("device/sdk/Information", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class where dispatch stops. When the managed object is a subclass,
		/// getters pass this class to the CallNonvirtual calls, so the code in
		/// device/sdk/Information runs rather than any override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares this against GetType(). Only an object whose runtime type is
		/// exactly Information takes the ordinary virtual call path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Information); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as the one returned by getInstance.
		/// transfer tells the base class whether to take over javaReference or leave it with the
		/// caller.
		/// </summary>
		protected Information (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java no-argument constructor. It is looked up only on the path for
		/// plain Information objects and then reused.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='device.sdk']/class[@name='Information']/constructor[@name='Information' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Information () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the runtime attached a Java object before this body runs, Handle is already set.
			// Returning here keeps a second Java object from being created for the same peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own Java type, so creation goes
				// through GetType() and the ()V descriptor. Going through class_ref here would
				// create a plain device/sdk/Information object, whose calls could not reach the
				// subclass's overrides.
				if (GetType () != typeof (Information)) {
					// TransferLocalRef hands the local reference from StartCreateInstance to this
					// peer, which then owns it.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The Java object is allocated first and its constructor runs afterwards, so
					// the handle is already set on this peer when the Java constructor runs. Any
					// callback made from that constructor can then find the managed object.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The first construction of a plain Information looks up <init> with descriptor
				// ()V; later constructions reuse the stored ID.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same two-step creation as the subclass path, but using the cached class and
				// constructor ID instead of the runtime type.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate that Java calls when a managed subclass overrides AndroidImageVersion. It stays
		/// null until the runtime first asks GetGetAndroidImageVersionHandler for it, then lasts
		/// for the rest of the process.
		/// </summary>
		static Delegate cb_getAndroidImageVersion;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the third argument of the Register attribute on the getter, so
		/// renaming it without changing that string breaks overriding from Java. It creates the
		/// delegate on the first call and returns that same object on every later call.
		/// </summary>
		static Delegate GetGetAndroidImageVersionHandler ()
		{
			// The cast picks the delegate type whose signature matches n_GetAndroidImageVersion:
			// two IntPtr arguments and an IntPtr result. CreateDelegate wraps it with the
			// runtime's handling for managed exceptions raised during the callback.
			if (cb_getAndroidImageVersion == null)
				cb_getAndroidImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAndroidImageVersion);
			return cb_getAndroidImageVersion;
		}

		/// <summary>
		/// Runs when Java calls getAndroidImageVersion on an object whose managed peer is a
		/// subclass overriding the property. jnienv is the calling thread's JNI environment;
		/// native__this is the Java object being called.
		/// </summary>
		static IntPtr n_GetAndroidImageVersion (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference in native__this still belongs to the Java
			// caller. GetObject only finds or creates the managed peer for it.
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The property read is virtual, so the subclass's override supplies the value.
			// NewString turns it into a Java string that becomes the callback's return value.
			return JNIEnv.NewString (__this.AndroidImageVersion);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getAndroidImageVersion, filled in on the first read of the property and
		/// reused after that.
		/// </summary>
		static IntPtr id_getAndroidImageVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getAndroidImageVersion' and count(parameter)=0]"
		public virtual unsafe string AndroidImageVersion {
			// Binds the getter to Java getAndroidImageVersion with descriptor
			// ()Ljava/lang/String;, meaning no arguments and a String result. It also names the
			// handler factory above.
			[Register ("getAndroidImageVersion", "()Ljava/lang/String;", "GetGetAndroidImageVersionHandler")]
			get {
				// Taken from class_ref, so the ID is valid on objects of device/sdk/Information
				// and of any Java subclass. If two threads make the first read at the same time,
				// both look up and store the same ID.
				if (id_getAndroidImageVersion == IntPtr.Zero)
					id_getAndroidImageVersion = JNIEnv.GetMethodID (class_ref, "getAndroidImageVersion", "()Ljava/lang/String;");
				try {
					// Worked case: a managed class MyInfo derives from Information, and its
					// override of AndroidImageVersion calls base.AndroidImageVersion. GetType() is
					// MyInfo, so the else branch calls Java's getAndroidImageVersion non-virtually
					// on ThresholdClass. A virtual call would reach MyInfo's Java side, come back
					// through n_GetAndroidImageVersion into the override, and recurse. GetString
					// with TransferLocalRef converts the returned string and takes over its local
					// reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAndroidImageVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAndroidImageVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cache for the AndroidVersion override callback, set once by GetGetAndroidVersionHandler.
		/// </summary>
		static Delegate cb_getAndroidVersion;
#pragma warning disable 0169
		static Delegate GetGetAndroidVersionHandler ()
		{
			if (cb_getAndroidVersion == null)
				cb_getAndroidVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAndroidVersion);
			return cb_getAndroidVersion;
		}

		/// <summary>
		/// Callback for Java's getAndroidVersion when a managed subclass overrides AndroidVersion.
		/// It hands the override's string back to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetAndroidVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AndroidVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getAndroidVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getAndroidVersion' and count(parameter)=0]"
		public virtual unsafe string AndroidVersion {
			[Register ("getAndroidVersion", "()Ljava/lang/String;", "GetGetAndroidVersionHandler")]
			get {
				// The ID is cached after the first lookup against class_ref. The non-virtual
				// branch below instead looks the method up on ThresholdClass each time it runs.
				if (id_getAndroidVersion == IntPtr.Zero)
					id_getAndroidVersion = JNIEnv.GetMethodID (class_ref, "getAndroidVersion", "()Ljava/lang/String;");
				try {
					// Equal types mean this object has no managed override, so Java's normal
					// virtual dispatch is used; a subclass instance takes the non-virtual call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAndroidVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAndroidVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Set the first time the runtime asks for it, for subclasses that override
		/// BackupBatteryStatus.
		/// </summary>
		static Delegate cb_getBackupBatteryStatus;
#pragma warning disable 0169
		static Delegate GetGetBackupBatteryStatusHandler ()
		{
			if (cb_getBackupBatteryStatus == null)
				cb_getBackupBatteryStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBackupBatteryStatus);
			return cb_getBackupBatteryStatus;
		}

		/// <summary>
		/// Java-to-managed path for getBackupBatteryStatus: finds the peer for native__this and
		/// returns its BackupBatteryStatus to Java as a Java string.
		/// </summary>
		static IntPtr n_GetBackupBatteryStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BackupBatteryStatus);
		}
#pragma warning restore 0169

		/// <summary>
		/// Static, so one lookup serves every Information object rather than one per instance.
		/// </summary>
		static IntPtr id_getBackupBatteryStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBackupBatteryStatus' and count(parameter)=0]"
		public virtual unsafe string BackupBatteryStatus {
			[Register ("getBackupBatteryStatus", "()Ljava/lang/String;", "GetGetBackupBatteryStatusHandler")]
			get {
				if (id_getBackupBatteryStatus == IntPtr.Zero)
					id_getBackupBatteryStatus = JNIEnv.GetMethodID (class_ref, "getBackupBatteryStatus", "()Ljava/lang/String;");
				try {
					// The status arrives as a Java String per the descriptor ()Ljava/lang/String;,
					// not as an int, so any numeric reading of it is up to the caller.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBackupBatteryStatus), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackupBatteryStatus", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for overrides of the obsolete BatterySerialNumber property.
		/// </summary>
		static Delegate cb_getBatterySerialNumber;
#pragma warning disable 0169
		/// <summary>
		/// The handler and callback are marked Obsolete too. Inside a member that is itself
		/// Obsolete, using another Obsolete member raises no warning, so the read of
		/// BatterySerialNumber below stays quiet.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetBatterySerialNumberHandler ()
		{
			if (cb_getBatterySerialNumber == null)
				cb_getBatterySerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBatterySerialNumber);
			return cb_getBatterySerialNumber;
		}

		[global::System.Obsolete]
		static IntPtr n_GetBatterySerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the value through the obsolete property, which reaches any override, and gives
			// it to Java through NewString.
			return JNIEnv.NewString (__this.BatterySerialNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getBatterySerialNumber;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBatterySerialNumber' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe string BatterySerialNumber {
			// Being marked Obsolete does not change behavior: the getter still forwards to Java
			// getBatterySerialNumber exactly as the other string getters do.
			[Register ("getBatterySerialNumber", "()Ljava/lang/String;", "GetGetBatterySerialNumberHandler")]
			get {
				if (id_getBatterySerialNumber == IntPtr.Zero)
					id_getBatterySerialNumber = JNIEnv.GetMethodID (class_ref, "getBatterySerialNumber", "()Ljava/lang/String;");
				try {
					// Same dispatch and conversion as the other string getters; GetString takes
					// over the local reference returned by the call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBatterySerialNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBatterySerialNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for BluetoothDriverVersion overrides.
		/// </summary>
		static Delegate cb_getBluetoothDriverVersion;
#pragma warning disable 0169
		static Delegate GetGetBluetoothDriverVersionHandler ()
		{
			if (cb_getBluetoothDriverVersion == null)
				cb_getBluetoothDriverVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBluetoothDriverVersion);
			return cb_getBluetoothDriverVersion;
		}

		/// <summary>
		/// Called from Java only for managed subclasses that override BluetoothDriverVersion,
		/// through the registration named by GetGetBluetoothDriverVersionHandler.
		/// </summary>
		static IntPtr n_GetBluetoothDriverVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BluetoothDriverVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getBluetoothDriverVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBluetoothDriverVersion' and count(parameter)=0]"
		public virtual unsafe string BluetoothDriverVersion {
			[Register ("getBluetoothDriverVersion", "()Ljava/lang/String;", "GetGetBluetoothDriverVersionHandler")]
			get {
				// Lazy lookup of getBluetoothDriverVersion with the String-returning descriptor.
				// If the descriptor does not match the Java method, JNI reports that the method
				// was not found on first use.
				if (id_getBluetoothDriverVersion == IntPtr.Zero)
					id_getBluetoothDriverVersion = JNIEnv.GetMethodID (class_ref, "getBluetoothDriverVersion", "()Ljava/lang/String;");
				try {
					// Exact type goes through virtual dispatch; a subclass goes straight to the
					// device/sdk/Information code.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBluetoothDriverVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluetoothDriverVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for BluetoothMacAddress overrides, filled on first request.
		/// </summary>
		static Delegate cb_getBluetoothMacAddress;
#pragma warning disable 0169
		static Delegate GetGetBluetoothMacAddressHandler ()
		{
			if (cb_getBluetoothMacAddress == null)
				cb_getBluetoothMacAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBluetoothMacAddress);
			return cb_getBluetoothMacAddress;
		}

		/// <summary>
		/// Gives the managed override's address text back to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetBluetoothMacAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BluetoothMacAddress);
		}
#pragma warning restore 0169

		static IntPtr id_getBluetoothMacAddress;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBluetoothMacAddress' and count(parameter)=0]"
		public virtual unsafe string BluetoothMacAddress {
			[Register ("getBluetoothMacAddress", "()Ljava/lang/String;", "GetGetBluetoothMacAddressHandler")]
			get {
				if (id_getBluetoothMacAddress == IntPtr.Zero)
					id_getBluetoothMacAddress = JNIEnv.GetMethodID (class_ref, "getBluetoothMacAddress", "()Ljava/lang/String;");
				try {
					// The address comes back as the Java String, unchanged; this getter does no
					// formatting or checking of it.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBluetoothMacAddress), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluetoothMacAddress", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the int-returning callback of the obsolete BluetoothStatus property.
		/// </summary>
		static Delegate cb_getBluetoothStatus;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetGetBluetoothStatusHandler ()
		{
			// Cast to the delegate type that matches n_GetBluetoothStatus, which takes two IntPtr
			// arguments and returns int rather than a reference.
			if (cb_getBluetoothStatus == null)
				cb_getBluetoothStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBluetoothStatus);
			return cb_getBluetoothStatus;
		}

		[global::System.Obsolete]
		static int n_GetBluetoothStatus (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the Java caller keeps ownership of native__this.
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int goes back to Java as it is, and no Java object is created, unlike in the
			// string callbacks.
			return __this.BluetoothStatus;
		}
#pragma warning restore 0169

		static IntPtr id_getBluetoothStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBluetoothStatus' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe int BluetoothStatus {
			// Descriptor ()I: no arguments and a Java int result, which maps directly onto a C#
			// int.
			[Register ("getBluetoothStatus", "()I", "GetGetBluetoothStatusHandler")]
			get {
				if (id_getBluetoothStatus == IntPtr.Zero)
					id_getBluetoothStatus = JNIEnv.GetMethodID (class_ref, "getBluetoothStatus", "()I");
				try {
					// CallIntMethod and CallNonvirtualIntMethod return the value itself, so there
					// is no local reference to convert or release.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getBluetoothStatus);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluetoothStatus", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily built callback delegate for BluetoothType overrides.
		/// </summary>
		static Delegate cb_getBluetoothType;
#pragma warning disable 0169
		static Delegate GetGetBluetoothTypeHandler ()
		{
			if (cb_getBluetoothType == null)
				cb_getBluetoothType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBluetoothType);
			return cb_getBluetoothType;
		}

		static int n_GetBluetoothType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's int to Java unchanged.
			return __this.BluetoothType;
		}
#pragma warning restore 0169

		static IntPtr id_getBluetoothType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBluetoothType' and count(parameter)=0]"
		public virtual unsafe int BluetoothType {
			[Register ("getBluetoothType", "()I", "GetGetBluetoothTypeHandler")]
			get {
				// ID for getBluetoothType with descriptor ()I, looked up once.
				if (id_getBluetoothType == IntPtr.Zero)
					id_getBluetoothType = JNIEnv.GetMethodID (class_ref, "getBluetoothType", "()I");
				try {
					// The int is returned as Java gives it; no mapping to an enum or named value
					// is done here.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getBluetoothType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluetoothType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for the obsolete BootloaderImageVersion property.
		/// </summary>
		static Delegate cb_getBootloaderImageVersion;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetGetBootloaderImageVersionHandler ()
		{
			if (cb_getBootloaderImageVersion == null)
				cb_getBootloaderImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBootloaderImageVersion);
			return cb_getBootloaderImageVersion;
		}

		[global::System.Obsolete]
		static IntPtr n_GetBootloaderImageVersion (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer of the Java object being called. The override then runs
			// inside this Obsolete callback, which keeps the obsolete read free of warnings.
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BootloaderImageVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getBootloaderImageVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBootloaderImageVersion' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe string BootloaderImageVersion {
			// Obsolete only flags uses at build time; the getter still calls
			// getBootloaderImageVersion in Java.
			[Register ("getBootloaderImageVersion", "()Ljava/lang/String;", "GetGetBootloaderImageVersionHandler")]
			get {
				if (id_getBootloaderImageVersion == IntPtr.Zero)
					id_getBootloaderImageVersion = JNIEnv.GetMethodID (class_ref, "getBootloaderImageVersion", "()Ljava/lang/String;");
				try {
					// Same threshold test and string conversion as the other string getters.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBootloaderImageVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBootloaderImageVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for BuildNumber overrides, reused after it is first created.
		/// </summary>
		static Delegate cb_getBuildNumber;
#pragma warning disable 0169
		static Delegate GetGetBuildNumberHandler ()
		{
			if (cb_getBuildNumber == null)
				cb_getBuildNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBuildNumber);
			return cb_getBuildNumber;
		}

		static IntPtr n_GetBuildNumber (IntPtr jnienv, IntPtr native__this)
		{
			// Gets the peer without taking ownership of native__this, then reads BuildNumber
			// virtually so an override supplies the value.
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BuildNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getBuildNumber;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getBuildNumber' and count(parameter)=0]"
		public virtual unsafe string BuildNumber {
			[Register ("getBuildNumber", "()Ljava/lang/String;", "GetGetBuildNumberHandler")]
			get {
				// Looked up against class_ref once; later reads use the stored ID on the virtual
				// path.
				if (id_getBuildNumber == IntPtr.Zero)
					id_getBuildNumber = JNIEnv.GetMethodID (class_ref, "getBuildNumber", "()Ljava/lang/String;");
				try {
					// The build number is a String in Java and stays a string here. GetString
					// takes ownership of the returned local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBuildNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuildNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for overrides of CameraSecondType.
		/// </summary>
		static Delegate cb_getCameraSecondType;
#pragma warning disable 0169
		static Delegate GetGetCameraSecondTypeHandler ()
		{
			if (cb_getCameraSecondType == null)
				cb_getCameraSecondType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCameraSecondType);
			return cb_getCameraSecondType;
		}

		static int n_GetCameraSecondType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int goes straight back as the JNI return value.
			return __this.CameraSecondType;
		}
#pragma warning restore 0169

		static IntPtr id_getCameraSecondType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getCameraSecondType' and count(parameter)=0]"
		public virtual unsafe int CameraSecondType {
			[Register ("getCameraSecondType", "()I", "GetGetCameraSecondTypeHandler")]
			get {
				// ID of getCameraSecondType, descriptor ()I, cached on first read.
				if (id_getCameraSecondType == IntPtr.Zero)
					id_getCameraSecondType = JNIEnv.GetMethodID (class_ref, "getCameraSecondType", "()I");
				try {
					// A subclass reaches the Java implementation non-virtually; an exact
					// Information uses normal virtual dispatch.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCameraSecondType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCameraSecondType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for CameraType overrides, created on first request.
		/// </summary>
		static Delegate cb_getCameraType;
#pragma warning disable 0169
		static Delegate GetGetCameraTypeHandler ()
		{
			if (cb_getCameraType == null)
				cb_getCameraType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCameraType);
			return cb_getCameraType;
		}

		static int n_GetCameraType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the int from the managed override; nothing needs converting.
			return __this.CameraType;
		}
#pragma warning restore 0169

		static IntPtr id_getCameraType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getCameraType' and count(parameter)=0]"
		public virtual unsafe int CameraType {
			[Register ("getCameraType", "()I", "GetGetCameraTypeHandler")]
			get {
				// Lazy lookup of getCameraType on device/sdk/Information.
				if (id_getCameraType == IntPtr.Zero)
					id_getCameraType = JNIEnv.GetMethodID (class_ref, "getCameraType", "()I");
				try {
					// The camera value is the raw Java int; the binding gives it no meaning beyond
					// its number.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCameraType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCameraType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for overrides of ChargingBackupBatteryFromMainBatteryFlag.
		/// </summary>
		static Delegate cb_getChargingBackupBatteryFromMainBatteryFlag;
#pragma warning disable 0169
		static Delegate GetGetChargingBackupBatteryFromMainBatteryFlagHandler ()
		{
			if (cb_getChargingBackupBatteryFromMainBatteryFlag == null)
				cb_getChargingBackupBatteryFromMainBatteryFlag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChargingBackupBatteryFromMainBatteryFlag);
			return cb_getChargingBackupBatteryFromMainBatteryFlag;
		}

		static IntPtr n_GetChargingBackupBatteryFromMainBatteryFlag (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's string becomes a new Java string returned to the caller.
			return JNIEnv.NewString (__this.ChargingBackupBatteryFromMainBatteryFlag);
		}
#pragma warning restore 0169

		static IntPtr id_getChargingBackupBatteryFromMainBatteryFlag;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getChargingBackupBatteryFromMainBatteryFlag' and count(parameter)=0]"
		public virtual unsafe string ChargingBackupBatteryFromMainBatteryFlag {
			[Register ("getChargingBackupBatteryFromMainBatteryFlag", "()Ljava/lang/String;", "GetGetChargingBackupBatteryFromMainBatteryFlagHandler")]
			get {
				// Looked up with the String descriptor. Despite the Flag in its name, the Java
				// method returns text, not a boolean.
				if (id_getChargingBackupBatteryFromMainBatteryFlag == IntPtr.Zero)
					id_getChargingBackupBatteryFromMainBatteryFlag = JNIEnv.GetMethodID (class_ref, "getChargingBackupBatteryFromMainBatteryFlag", "()Ljava/lang/String;");
				try {
					// The value stays a string; any test for a set or cleared flag is left to
					// callers.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getChargingBackupBatteryFromMainBatteryFlag), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChargingBackupBatteryFromMainBatteryFlag", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for overrides of ChargingMainBatteryFromUsbFlag.
		/// </summary>
		static Delegate cb_getChargingMainBatteryFromUsbFlag;
#pragma warning disable 0169
		static Delegate GetGetChargingMainBatteryFromUsbFlagHandler ()
		{
			if (cb_getChargingMainBatteryFromUsbFlag == null)
				cb_getChargingMainBatteryFromUsbFlag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChargingMainBatteryFromUsbFlag);
			return cb_getChargingMainBatteryFromUsbFlag;
		}

		static IntPtr n_GetChargingMainBatteryFromUsbFlag (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Sends the managed override's string back to Java through NewString.
			return JNIEnv.NewString (__this.ChargingMainBatteryFromUsbFlag);
		}
#pragma warning restore 0169

		static IntPtr id_getChargingMainBatteryFromUsbFlag;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getChargingMainBatteryFromUsbFlag' and count(parameter)=0]"
		public virtual unsafe string ChargingMainBatteryFromUsbFlag {
			[Register ("getChargingMainBatteryFromUsbFlag", "()Ljava/lang/String;", "GetGetChargingMainBatteryFromUsbFlagHandler")]
			get {
				// The descriptor ()Ljava/lang/String; makes this flag a string too, not a Java
				// boolean.
				if (id_getChargingMainBatteryFromUsbFlag == IntPtr.Zero)
					id_getChargingMainBatteryFromUsbFlag = JNIEnv.GetMethodID (class_ref, "getChargingMainBatteryFromUsbFlag", "()Ljava/lang/String;");
				try {
					// Exact type calls virtually; a managed subclass calls the Java implementation
					// on ThresholdClass directly.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getChargingMainBatteryFromUsbFlag), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChargingMainBatteryFromUsbFlag", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for CriticalBatteryWarningLevel overrides.
		/// </summary>
		static Delegate cb_getCriticalBatteryWarningLevel;
#pragma warning disable 0169
		static Delegate GetGetCriticalBatteryWarningLevelHandler ()
		{
			if (cb_getCriticalBatteryWarningLevel == null)
				cb_getCriticalBatteryWarningLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCriticalBatteryWarningLevel);
			return cb_getCriticalBatteryWarningLevel;
		}

		static IntPtr n_GetCriticalBatteryWarningLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's level text to Java as a new Java string.
			return JNIEnv.NewString (__this.CriticalBatteryWarningLevel);
		}
#pragma warning restore 0169

		static IntPtr id_getCriticalBatteryWarningLevel;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getCriticalBatteryWarningLevel' and count(parameter)=0]"
		public virtual unsafe string CriticalBatteryWarningLevel {
			[Register ("getCriticalBatteryWarningLevel", "()Ljava/lang/String;", "GetGetCriticalBatteryWarningLevelHandler")]
			get {
				// The level is declared as a String in Java, so no number comes back; parsing it
				// is up to callers.
				if (id_getCriticalBatteryWarningLevel == IntPtr.Zero)
					id_getCriticalBatteryWarningLevel = JNIEnv.GetMethodID (class_ref, "getCriticalBatteryWarningLevel", "()Ljava/lang/String;");
				try {
					// GetString converts the Java string and takes over its local reference on
					// both branches.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCriticalBatteryWarningLevel), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCriticalBatteryWarningLevel", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for DeviceName overrides, built once.
		/// </summary>
		static Delegate cb_getDeviceName;
#pragma warning disable 0169
		static Delegate GetGetDeviceNameHandler ()
		{
			if (cb_getDeviceName == null)
				cb_getDeviceName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceName);
			return cb_getDeviceName;
		}

		static IntPtr n_GetDeviceName (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads DeviceName virtually on the managed peer and hands the result back as a Java
			// string.
			return JNIEnv.NewString (__this.DeviceName);
		}
#pragma warning restore 0169

		static IntPtr id_getDeviceName;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getDeviceName' and count(parameter)=0]"
		public virtual unsafe string DeviceName {
			[Register ("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler")]
			get {
				// Method ID cached on first use; every later read on any instance reuses it.
				if (id_getDeviceName == IntPtr.Zero)
					id_getDeviceName = JNIEnv.GetMethodID (class_ref, "getDeviceName", "()Ljava/lang/String;");
				try {
					// Worked case: for an object created as new Information(), GetType() equals
					// ThresholdType, so CallObjectMethod dispatches normally in Java.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeviceName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for DisplayType overrides.
		/// </summary>
		static Delegate cb_getDisplayType;
#pragma warning disable 0169
		static Delegate GetGetDisplayTypeHandler ()
		{
			if (cb_getDisplayType == null)
				cb_getDisplayType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDisplayType);
			return cb_getDisplayType;
		}

		static int n_GetDisplayType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int is the callback's result with no conversion.
			return __this.DisplayType;
		}
#pragma warning restore 0169

		static IntPtr id_getDisplayType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getDisplayType' and count(parameter)=0]"
		public virtual unsafe int DisplayType {
			[Register ("getDisplayType", "()I", "GetGetDisplayTypeHandler")]
			get {
				// ID of getDisplayType, descriptor ()I.
				if (id_getDisplayType == IntPtr.Zero)
					id_getDisplayType = JNIEnv.GetMethodID (class_ref, "getDisplayType", "()I");
				try {
					// The returned int is passed through as is, with no lookup or range check.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getDisplayType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDisplayType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for the obsolete GpsStatus property.
		/// </summary>
		static Delegate cb_getGpsStatus;
#pragma warning disable 0169
		/// <summary>
		/// Marked Obsolete like its property, so its reference to n_GetGpsStatus, also Obsolete,
		/// raises no warning.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetGpsStatusHandler ()
		{
			if (cb_getGpsStatus == null)
				cb_getGpsStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetGpsStatus);
			return cb_getGpsStatus;
		}

		[global::System.Obsolete]
		static int n_GetGpsStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's status int directly to Java.
			return __this.GpsStatus;
		}
#pragma warning restore 0169

		static IntPtr id_getGpsStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getGpsStatus' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe int GpsStatus {
			[Register ("getGpsStatus", "()I", "GetGetGpsStatusHandler")]
			get {
				if (id_getGpsStatus == IntPtr.Zero)
					id_getGpsStatus = JNIEnv.GetMethodID (class_ref, "getGpsStatus", "()I");
				try {
					// No local reference to manage: the int comes back by value on either branch.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getGpsStatus);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGpsStatus", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for GpsType overrides, created on first request.
		/// </summary>
		static Delegate cb_getGpsType;
#pragma warning disable 0169
		static Delegate GetGetGpsTypeHandler ()
		{
			if (cb_getGpsType == null)
				cb_getGpsType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetGpsType);
			return cb_getGpsType;
		}

		static int n_GetGpsType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from the managed override is returned to Java unchanged.
			return __this.GpsType;
		}
#pragma warning restore 0169

		static IntPtr id_getGpsType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getGpsType' and count(parameter)=0]"
		public virtual unsafe int GpsType {
			[Register ("getGpsType", "()I", "GetGetGpsTypeHandler")]
			get {
				// Lazy ID lookup for getGpsType against class_ref.
				if (id_getGpsType == IntPtr.Zero)
					id_getGpsType = JNIEnv.GetMethodID (class_ref, "getGpsType", "()I");
				try {
					// Same dispatch rule as the other int getters.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getGpsType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGpsType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for HardwareRevision overrides.
		/// </summary>
		static Delegate cb_getHardwareRevision;
#pragma warning disable 0169
		static Delegate GetGetHardwareRevisionHandler ()
		{
			if (cb_getHardwareRevision == null)
				cb_getHardwareRevision = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHardwareRevision);
			return cb_getHardwareRevision;
		}

		static IntPtr n_GetHardwareRevision (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed override's revision string into a new Java string.
			return JNIEnv.NewString (__this.HardwareRevision);
		}
#pragma warning restore 0169

		static IntPtr id_getHardwareRevision;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getHardwareRevision' and count(parameter)=0]"
		public virtual unsafe string HardwareRevision {
			[Register ("getHardwareRevision", "()Ljava/lang/String;", "GetGetHardwareRevisionHandler")]
			get {
				// Looked up once with the String-returning descriptor.
				if (id_getHardwareRevision == IntPtr.Zero)
					id_getHardwareRevision = JNIEnv.GetMethodID (class_ref, "getHardwareRevision", "()Ljava/lang/String;");
				try {
					// The revision is handed over as text with no parsing or comparison.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHardwareRevision), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHardwareRevision", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// ID of the static getInstance method, stored after the first read of Instance.
		/// </summary>
		static IntPtr id_getInstance;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Device.Sdk.Information Instance {
			// The empty third Register argument means there is no connector, so Java cannot route
			// this call to managed code. It is static and always calls Java getInstance directly.
			[Register ("getInstance", "()Ldevice/sdk/Information;", "")]
			get {
				// A static method needs GetStaticMethodID rather than GetMethodID; it is looked up
				// once against class_ref.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Ldevice/sdk/Information;");
				try {
					// There is no threshold check because a static call has no object to dispatch
					// on. GetObject takes over the returned local reference and returns the peer
					// registered for that Java object, or wraps it through the protected (IntPtr,
					// JniHandleOwnership) constructor.
					return global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the obsolete KernelImageVersion property.
		/// </summary>
		static Delegate cb_getKernelImageVersion;
#pragma warning disable 0169
		/// <summary>
		/// Obsolete on the handler so that naming the Obsolete callback inside it raises no
		/// warning.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetKernelImageVersionHandler ()
		{
			if (cb_getKernelImageVersion == null)
				cb_getKernelImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelImageVersion);
			return cb_getKernelImageVersion;
		}

		[global::System.Obsolete]
		static IntPtr n_GetKernelImageVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property on the peer, which reaches the override, and returns it as a Java
			// string.
			return JNIEnv.NewString (__this.KernelImageVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getKernelImageVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getKernelImageVersion' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe string KernelImageVersion {
			// Binds to getKernelImageVersion, which returns String. The Obsolete attribute above
			// does not alter the call.
			[Register ("getKernelImageVersion", "()Ljava/lang/String;", "GetGetKernelImageVersionHandler")]
			get {
				if (id_getKernelImageVersion == IntPtr.Zero)
					id_getKernelImageVersion = JNIEnv.GetMethodID (class_ref, "getKernelImageVersion", "()Ljava/lang/String;");
				try {
					// Same virtual or non-virtual choice as the other getters, decided by the
					// runtime type.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getKernelImageVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKernelImageVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for KernelVersion overrides.
		/// </summary>
		static Delegate cb_getKernelVersion;
#pragma warning disable 0169
		static Delegate GetGetKernelVersionHandler ()
		{
			if (cb_getKernelVersion == null)
				cb_getKernelVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelVersion);
			return cb_getKernelVersion;
		}

		static IntPtr n_GetKernelVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the managed override's kernel version string back to Java.
			return JNIEnv.NewString (__this.KernelVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getKernelVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getKernelVersion' and count(parameter)=0]"
		public virtual unsafe string KernelVersion {
			[Register ("getKernelVersion", "()Ljava/lang/String;", "GetGetKernelVersionHandler")]
			get {
				// ID cached the first time the property is read.
				if (id_getKernelVersion == IntPtr.Zero)
					id_getKernelVersion = JNIEnv.GetMethodID (class_ref, "getKernelVersion", "()Ljava/lang/String;");
				try {
					// The text is returned as Java reports it; the binding does not split or
					// compare versions.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getKernelVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKernelVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for KeyboardType overrides.
		/// </summary>
		static Delegate cb_getKeyboardType;
#pragma warning disable 0169
		static Delegate GetGetKeyboardTypeHandler ()
		{
			if (cb_getKeyboardType == null)
				cb_getKeyboardType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeyboardType);
			return cb_getKeyboardType;
		}

		static int n_GetKeyboardType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's int as the JNI result.
			return __this.KeyboardType;
		}
#pragma warning restore 0169

		static IntPtr id_getKeyboardType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getKeyboardType' and count(parameter)=0]"
		public virtual unsafe int KeyboardType {
			[Register ("getKeyboardType", "()I", "GetGetKeyboardTypeHandler")]
			get {
				// ID of getKeyboardType, descriptor ()I, looked up once per process.
				if (id_getKeyboardType == IntPtr.Zero)
					id_getKeyboardType = JNIEnv.GetMethodID (class_ref, "getKeyboardType", "()I");
				try {
					// Int result by value; no reference to release.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getKeyboardType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKeyboardType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for LowBatteryWarningLevel overrides.
		/// </summary>
		static Delegate cb_getLowBatteryWarningLevel;
#pragma warning disable 0169
		static Delegate GetGetLowBatteryWarningLevelHandler ()
		{
			if (cb_getLowBatteryWarningLevel == null)
				cb_getLowBatteryWarningLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLowBatteryWarningLevel);
			return cb_getLowBatteryWarningLevel;
		}

		static IntPtr n_GetLowBatteryWarningLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's level as a new Java string.
			return JNIEnv.NewString (__this.LowBatteryWarningLevel);
		}
#pragma warning restore 0169

		static IntPtr id_getLowBatteryWarningLevel;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getLowBatteryWarningLevel' and count(parameter)=0]"
		public virtual unsafe string LowBatteryWarningLevel {
			[Register ("getLowBatteryWarningLevel", "()Ljava/lang/String;", "GetGetLowBatteryWarningLevelHandler")]
			get {
				// As with the critical level, the descriptor makes this a String, not a number.
				if (id_getLowBatteryWarningLevel == IntPtr.Zero)
					id_getLowBatteryWarningLevel = JNIEnv.GetMethodID (class_ref, "getLowBatteryWarningLevel", "()Ljava/lang/String;");
				try {
					// GetString with TransferLocalRef consumes the local reference from either
					// call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLowBatteryWarningLevel), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLowBatteryWarningLevel", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for MainBatteryStatus overrides, built on first request.
		/// </summary>
		static Delegate cb_getMainBatteryStatus;
#pragma warning disable 0169
		static Delegate GetGetMainBatteryStatusHandler ()
		{
			if (cb_getMainBatteryStatus == null)
				cb_getMainBatteryStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMainBatteryStatus);
			return cb_getMainBatteryStatus;
		}

		static IntPtr n_GetMainBatteryStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed override's status text goes back to Java through NewString.
			return JNIEnv.NewString (__this.MainBatteryStatus);
		}
#pragma warning restore 0169

		static IntPtr id_getMainBatteryStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getMainBatteryStatus' and count(parameter)=0]"
		public virtual unsafe string MainBatteryStatus {
			[Register ("getMainBatteryStatus", "()Ljava/lang/String;", "GetGetMainBatteryStatusHandler")]
			get {
				// ID for getMainBatteryStatus, String descriptor, cached once.
				if (id_getMainBatteryStatus == IntPtr.Zero)
					id_getMainBatteryStatus = JNIEnv.GetMethodID (class_ref, "getMainBatteryStatus", "()Ljava/lang/String;");
				try {
					// A subclass instance calls the device/sdk/Information code non-virtually, so
					// an override that calls base does not recurse.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMainBatteryStatus), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMainBatteryStatus", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for MajorNumber overrides.
		/// </summary>
		static Delegate cb_getMajorNumber;
#pragma warning disable 0169
		static Delegate GetGetMajorNumberHandler ()
		{
			if (cb_getMajorNumber == null)
				cb_getMajorNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMajorNumber);
			return cb_getMajorNumber;
		}

		static int n_GetMajorNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int is passed straight back to Java.
			return __this.MajorNumber;
		}
#pragma warning restore 0169

		static IntPtr id_getMajorNumber;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getMajorNumber' and count(parameter)=0]"
		public virtual unsafe int MajorNumber {
			[Register ("getMajorNumber", "()I", "GetGetMajorNumberHandler")]
			get {
				// Looked up with descriptor ()I, so the value is a Java int.
				if (id_getMajorNumber == IntPtr.Zero)
					id_getMajorNumber = JNIEnv.GetMethodID (class_ref, "getMajorNumber", "()I");
				try {
					// The number is returned as is, with no range or sign check.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMajorNumber);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMajorNumber", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for ManufactureDate overrides.
		/// </summary>
		static Delegate cb_getManufactureDate;
#pragma warning disable 0169
		static Delegate GetGetManufactureDateHandler ()
		{
			if (cb_getManufactureDate == null)
				cb_getManufactureDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetManufactureDate);
			return cb_getManufactureDate;
		}

		static IntPtr n_GetManufactureDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Sends the override's date text back to Java as a Java string.
			return JNIEnv.NewString (__this.ManufactureDate);
		}
#pragma warning restore 0169

		static IntPtr id_getManufactureDate;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getManufactureDate' and count(parameter)=0]"
		public virtual unsafe string ManufactureDate {
			[Register ("getManufactureDate", "()Ljava/lang/String;", "GetGetManufactureDateHandler")]
			get {
				// The Java method returns String, so the date arrives as text and is not converted
				// to DateTime here.
				if (id_getManufactureDate == IntPtr.Zero)
					id_getManufactureDate = JNIEnv.GetMethodID (class_ref, "getManufactureDate", "()Ljava/lang/String;");
				try {
					// Same conversion path as the other string getters.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getManufactureDate), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getManufactureDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Manufacturer overrides.
		/// </summary>
		static Delegate cb_getManufacturer;
#pragma warning disable 0169
		static Delegate GetGetManufacturerHandler ()
		{
			if (cb_getManufacturer == null)
				cb_getManufacturer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetManufacturer);
			return cb_getManufacturer;
		}

		static IntPtr n_GetManufacturer (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads Manufacturer virtually on the peer and returns it as a new Java string.
			return JNIEnv.NewString (__this.Manufacturer);
		}
#pragma warning restore 0169

		static IntPtr id_getManufacturer;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getManufacturer' and count(parameter)=0]"
		public virtual unsafe string Manufacturer {
			[Register ("getManufacturer", "()Ljava/lang/String;", "GetGetManufacturerHandler")]
			get {
				// ID cached on first read.
				if (id_getManufacturer == IntPtr.Zero)
					id_getManufacturer = JNIEnv.GetMethodID (class_ref, "getManufacturer", "()Ljava/lang/String;");
				try {
					// Exact-type objects use virtual dispatch; subclasses use the non-virtual call
					// on ThresholdClass.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getManufacturer), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getManufacturer", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for ModelName overrides, created once.
		/// </summary>
		static Delegate cb_getModelName;
#pragma warning disable 0169
		static Delegate GetGetModelNameHandler ()
		{
			if (cb_getModelName == null)
				cb_getModelName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModelName);
			return cb_getModelName;
		}

		static IntPtr n_GetModelName (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's model name to Java as a new string.
			return JNIEnv.NewString (__this.ModelName);
		}
#pragma warning restore 0169

		static IntPtr id_getModelName;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getModelName' and count(parameter)=0]"
		public virtual unsafe string ModelName {
			[Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler")]
			get {
				// Method ID stored after the first lookup against class_ref.
				if (id_getModelName == IntPtr.Zero)
					id_getModelName = JNIEnv.GetMethodID (class_ref, "getModelName", "()Ljava/lang/String;");
				try {
					// The model name is returned as text, with no processing.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getModelName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getModelName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the obsolete ModelNumber property.
		/// </summary>
		static Delegate cb_getModelNumber;
#pragma warning disable 0169
		/// <summary>
		/// Obsolete on both handler and callback, so their references to obsolete members raise no
		/// warnings.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetModelNumberHandler ()
		{
			if (cb_getModelNumber == null)
				cb_getModelNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModelNumber);
			return cb_getModelNumber;
		}

		[global::System.Obsolete]
		static IntPtr n_GetModelNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's model number text; although named a number, it is a String.
			return JNIEnv.NewString (__this.ModelNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getModelNumber;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getModelNumber' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe string ModelNumber {
			// Descriptor ()Ljava/lang/String;: the model number is text, not an int.
			[Register ("getModelNumber", "()Ljava/lang/String;", "GetGetModelNumberHandler")]
			get {
				if (id_getModelNumber == IntPtr.Zero)
					id_getModelNumber = JNIEnv.GetMethodID (class_ref, "getModelNumber", "()Ljava/lang/String;");
				try {
					// Same dispatch rule and local-reference handling as the other string getters.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getModelNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getModelNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for MsrType overrides.
		/// </summary>
		static Delegate cb_getMsrType;
#pragma warning disable 0169
		static Delegate GetGetMsrTypeHandler ()
		{
			if (cb_getMsrType == null)
				cb_getMsrType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsrType);
			return cb_getMsrType;
		}

		static int n_GetMsrType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's int with no conversion.
			return __this.MsrType;
		}
#pragma warning restore 0169

		static IntPtr id_getMsrType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getMsrType' and count(parameter)=0]"
		public virtual unsafe int MsrType {
			[Register ("getMsrType", "()I", "GetGetMsrTypeHandler")]
			get {
				// ID of getMsrType, descriptor ()I.
				if (id_getMsrType == IntPtr.Zero)
					id_getMsrType = JNIEnv.GetMethodID (class_ref, "getMsrType", "()I");
				try {
					// The int comes back as Java reports it; no named values are applied.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMsrType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsrType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for NandType overrides.
		/// </summary>
		static Delegate cb_getNandType;
#pragma warning disable 0169
		static Delegate GetGetNandTypeHandler ()
		{
			if (cb_getNandType == null)
				cb_getNandType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNandType);
			return cb_getNandType;
		}

		static int n_GetNandType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int is the callback's return value.
			return __this.NandType;
		}
#pragma warning restore 0169

		static IntPtr id_getNandType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getNandType' and count(parameter)=0]"
		public virtual unsafe int NandType {
			[Register ("getNandType", "()I", "GetGetNandTypeHandler")]
			get {
				// Lazy lookup of getNandType against class_ref.
				if (id_getNandType == IntPtr.Zero)
					id_getNandType = JNIEnv.GetMethodID (class_ref, "getNandType", "()I");
				try {
					// Int by value on both branches; nothing to free.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getNandType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNandType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for PartNumber overrides.
		/// </summary>
		static Delegate cb_getPartNumber;
#pragma warning disable 0169
		static Delegate GetGetPartNumberHandler ()
		{
			if (cb_getPartNumber == null)
				cb_getPartNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPartNumber);
			return cb_getPartNumber;
		}

		static IntPtr n_GetPartNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the override's part number into a Java string for the caller.
			return JNIEnv.NewString (__this.PartNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getPartNumber;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getPartNumber' and count(parameter)=0]"
		public virtual unsafe string PartNumber {
			[Register ("getPartNumber", "()Ljava/lang/String;", "GetGetPartNumberHandler")]
			get {
				// Looked up with the String descriptor, so the part number is text.
				if (id_getPartNumber == IntPtr.Zero)
					id_getPartNumber = JNIEnv.GetMethodID (class_ref, "getPartNumber", "()Ljava/lang/String;");
				try {
					// GetString converts the result and owns its local reference afterwards.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPartNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPartNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the obsolete PhoneStatus property.
		/// </summary>
		static Delegate cb_getPhoneStatus;
#pragma warning disable 0169
		/// <summary>
		/// Obsolete like its callback and property, so the chain of obsolete references stays free
		/// of warnings.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetPhoneStatusHandler ()
		{
			if (cb_getPhoneStatus == null)
				cb_getPhoneStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPhoneStatus);
			return cb_getPhoneStatus;
		}

		[global::System.Obsolete]
		static int n_GetPhoneStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's status int to Java unchanged.
			return __this.PhoneStatus;
		}
#pragma warning restore 0169

		static IntPtr id_getPhoneStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getPhoneStatus' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe int PhoneStatus {
			// Descriptor ()I; Obsolete has no effect on the JNI call.
			[Register ("getPhoneStatus", "()I", "GetGetPhoneStatusHandler")]
			get {
				if (id_getPhoneStatus == IntPtr.Zero)
					id_getPhoneStatus = JNIEnv.GetMethodID (class_ref, "getPhoneStatus", "()I");
				try {
					// Same threshold rule as the non-obsolete int getters.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getPhoneStatus);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPhoneStatus", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for PhoneType overrides.
		/// </summary>
		static Delegate cb_getPhoneType;
#pragma warning disable 0169
		static Delegate GetGetPhoneTypeHandler ()
		{
			if (cb_getPhoneType == null)
				cb_getPhoneType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPhoneType);
			return cb_getPhoneType;
		}

		static int n_GetPhoneType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from the override is returned directly.
			return __this.PhoneType;
		}
#pragma warning restore 0169

		static IntPtr id_getPhoneType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getPhoneType' and count(parameter)=0]"
		public virtual unsafe int PhoneType {
			[Register ("getPhoneType", "()I", "GetGetPhoneTypeHandler")]
			get {
				// ID of getPhoneType looked up once.
				if (id_getPhoneType == IntPtr.Zero)
					id_getPhoneType = JNIEnv.GetMethodID (class_ref, "getPhoneType", "()I");
				try {
					// The value is the raw Java int.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getPhoneType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPhoneType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for ProcessorInfo overrides.
		/// </summary>
		static Delegate cb_getProcessorInfo;
#pragma warning disable 0169
		static Delegate GetGetProcessorInfoHandler ()
		{
			if (cb_getProcessorInfo == null)
				cb_getProcessorInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProcessorInfo);
			return cb_getProcessorInfo;
		}

		static IntPtr n_GetProcessorInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's processor text as a new Java string.
			return JNIEnv.NewString (__this.ProcessorInfo);
		}
#pragma warning restore 0169

		static IntPtr id_getProcessorInfo;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getProcessorInfo' and count(parameter)=0]"
		public virtual unsafe string ProcessorInfo {
			[Register ("getProcessorInfo", "()Ljava/lang/String;", "GetGetProcessorInfoHandler")]
			get {
				// Method ID cached after the first read.
				if (id_getProcessorInfo == IntPtr.Zero)
					id_getProcessorInfo = JNIEnv.GetMethodID (class_ref, "getProcessorInfo", "()Ljava/lang/String;");
				try {
					// The information comes back as one string, with no parsing into fields.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProcessorInfo), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProcessorInfo", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the obsolete RecoveryImageVersion property.
		/// </summary>
		static Delegate cb_getRecoveryImageVersion;
#pragma warning disable 0169
		/// <summary>
		/// Obsolete here lets the handler name the Obsolete callback without a warning.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetRecoveryImageVersionHandler ()
		{
			if (cb_getRecoveryImageVersion == null)
				cb_getRecoveryImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRecoveryImageVersion);
			return cb_getRecoveryImageVersion;
		}

		[global::System.Obsolete]
		static IntPtr n_GetRecoveryImageVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the obsolete property on the peer, which reaches the override, and returns it
			// through NewString.
			return JNIEnv.NewString (__this.RecoveryImageVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getRecoveryImageVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getRecoveryImageVersion' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe string RecoveryImageVersion {
			// Still bound to Java getRecoveryImageVersion; Obsolete only marks the managed API.
			[Register ("getRecoveryImageVersion", "()Ljava/lang/String;", "GetGetRecoveryImageVersionHandler")]
			get {
				if (id_getRecoveryImageVersion == IntPtr.Zero)
					id_getRecoveryImageVersion = JNIEnv.GetMethodID (class_ref, "getRecoveryImageVersion", "()Ljava/lang/String;");
				try {
					// Same dispatch and string handling as the other getters.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRecoveryImageVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecoveryImageVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for RfidFirmwareVersion overrides.
		/// </summary>
		static Delegate cb_getRfidFirmwareVersion;
#pragma warning disable 0169
		static Delegate GetGetRfidFirmwareVersionHandler ()
		{
			if (cb_getRfidFirmwareVersion == null)
				cb_getRfidFirmwareVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRfidFirmwareVersion);
			return cb_getRfidFirmwareVersion;
		}

		static IntPtr n_GetRfidFirmwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives the override's firmware version string back to Java.
			return JNIEnv.NewString (__this.RfidFirmwareVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getRfidFirmwareVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getRfidFirmwareVersion' and count(parameter)=0]"
		public virtual unsafe string RfidFirmwareVersion {
			[Register ("getRfidFirmwareVersion", "()Ljava/lang/String;", "GetGetRfidFirmwareVersionHandler")]
			get {
				// Looked up once against class_ref with the String descriptor.
				if (id_getRfidFirmwareVersion == IntPtr.Zero)
					id_getRfidFirmwareVersion = JNIEnv.GetMethodID (class_ref, "getRfidFirmwareVersion", "()Ljava/lang/String;");
				try {
					// The version text is returned unchanged.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRfidFirmwareVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRfidFirmwareVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for RfidSerialNumber overrides.
		/// </summary>
		static Delegate cb_getRfidSerialNumber;
#pragma warning disable 0169
		static Delegate GetGetRfidSerialNumberHandler ()
		{
			if (cb_getRfidSerialNumber == null)
				cb_getRfidSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRfidSerialNumber);
			return cb_getRfidSerialNumber;
		}

		static IntPtr n_GetRfidSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's serial number as a new Java string.
			return JNIEnv.NewString (__this.RfidSerialNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getRfidSerialNumber;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getRfidSerialNumber' and count(parameter)=0]"
		public virtual unsafe string RfidSerialNumber {
			[Register ("getRfidSerialNumber", "()Ljava/lang/String;", "GetGetRfidSerialNumberHandler")]
			get {
				// ID for getRfidSerialNumber, cached on first use.
				if (id_getRfidSerialNumber == IntPtr.Zero)
					id_getRfidSerialNumber = JNIEnv.GetMethodID (class_ref, "getRfidSerialNumber", "()Ljava/lang/String;");
				try {
					// The serial number stays a string, even though named a number.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRfidSerialNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRfidSerialNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for RfidType overrides.
		/// </summary>
		static Delegate cb_getRfidType;
#pragma warning disable 0169
		static Delegate GetGetRfidTypeHandler ()
		{
			if (cb_getRfidType == null)
				cb_getRfidType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRfidType);
			return cb_getRfidType;
		}

		static int n_GetRfidType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int goes back to Java by value.
			return __this.RfidType;
		}
#pragma warning restore 0169

		static IntPtr id_getRfidType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getRfidType' and count(parameter)=0]"
		public virtual unsafe int RfidType {
			[Register ("getRfidType", "()I", "GetGetRfidTypeHandler")]
			get {
				// Lazy ID lookup, descriptor ()I.
				if (id_getRfidType == IntPtr.Zero)
					id_getRfidType = JNIEnv.GetMethodID (class_ref, "getRfidType", "()I");
				try {
					// No local reference is involved for an int result.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getRfidType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRfidType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for SDKVersion overrides.
		/// </summary>
		static Delegate cb_getSDKVersion;
#pragma warning disable 0169
		static Delegate GetGetSDKVersionHandler ()
		{
			if (cb_getSDKVersion == null)
				cb_getSDKVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSDKVersion);
			return cb_getSDKVersion;
		}

		static IntPtr n_GetSDKVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Sends the override's SDK version text back as a Java string.
			return JNIEnv.NewString (__this.SDKVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getSDKVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSDKVersion' and count(parameter)=0]"
		public virtual unsafe string SDKVersion {
			[Register ("getSDKVersion", "()Ljava/lang/String;", "GetGetSDKVersionHandler")]
			get {
				// Method ID stored after the first lookup.
				if (id_getSDKVersion == IntPtr.Zero)
					id_getSDKVersion = JNIEnv.GetMethodID (class_ref, "getSDKVersion", "()Ljava/lang/String;");
				try {
					// The value is whatever string the Java getSDKVersion returns; no version
					// comparison is done here.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSDKVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSDKVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for ScannerType overrides.
		/// </summary>
		static Delegate cb_getScannerType;
#pragma warning disable 0169
		static Delegate GetGetScannerTypeHandler ()
		{
			if (cb_getScannerType == null)
				cb_getScannerType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScannerType);
			return cb_getScannerType;
		}

		static int n_GetScannerType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's int directly.
			return __this.ScannerType;
		}
#pragma warning restore 0169

		static IntPtr id_getScannerType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getScannerType' and count(parameter)=0]"
		public virtual unsafe int ScannerType {
			[Register ("getScannerType", "()I", "GetGetScannerTypeHandler")]
			get {
				// ID of getScannerType, descriptor ()I.
				if (id_getScannerType == IntPtr.Zero)
					id_getScannerType = JNIEnv.GetMethodID (class_ref, "getScannerType", "()I");
				try {
					// Same threshold test as the other int getters.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getScannerType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScannerType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for SensorAccelerometerType overrides.
		/// </summary>
		static Delegate cb_getSensorAccelerometerType;
#pragma warning disable 0169
		static Delegate GetGetSensorAccelerometerTypeHandler ()
		{
			if (cb_getSensorAccelerometerType == null)
				cb_getSensorAccelerometerType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorAccelerometerType);
			return cb_getSensorAccelerometerType;
		}

		static int n_GetSensorAccelerometerType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int is passed back to Java unchanged.
			return __this.SensorAccelerometerType;
		}
#pragma warning restore 0169

		static IntPtr id_getSensorAccelerometerType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorAccelerometerType' and count(parameter)=0]"
		public virtual unsafe int SensorAccelerometerType {
			[Register ("getSensorAccelerometerType", "()I", "GetGetSensorAccelerometerTypeHandler")]
			get {
				// Looked up once per process against class_ref.
				if (id_getSensorAccelerometerType == IntPtr.Zero)
					id_getSensorAccelerometerType = JNIEnv.GetMethodID (class_ref, "getSensorAccelerometerType", "()I");
				try {
					// Exact type uses virtual dispatch; a subclass uses the Java implementation
					// directly.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getSensorAccelerometerType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorAccelerometerType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for SensorCpuTemperatureType overrides.
		/// </summary>
		static Delegate cb_getSensorCpuTemperatureType;
#pragma warning disable 0169
		static Delegate GetGetSensorCpuTemperatureTypeHandler ()
		{
			if (cb_getSensorCpuTemperatureType == null)
				cb_getSensorCpuTemperatureType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorCpuTemperatureType);
			return cb_getSensorCpuTemperatureType;
		}

		static int n_GetSensorCpuTemperatureType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's int; this is a type value from Java, not a temperature
			// reading computed here.
			return __this.SensorCpuTemperatureType;
		}
#pragma warning restore 0169

		static IntPtr id_getSensorCpuTemperatureType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorCpuTemperatureType' and count(parameter)=0]"
		public virtual unsafe int SensorCpuTemperatureType {
			[Register ("getSensorCpuTemperatureType", "()I", "GetGetSensorCpuTemperatureTypeHandler")]
			get {
				// ID of getSensorCpuTemperatureType, descriptor ()I.
				if (id_getSensorCpuTemperatureType == IntPtr.Zero)
					id_getSensorCpuTemperatureType = JNIEnv.GetMethodID (class_ref, "getSensorCpuTemperatureType", "()I");
				try {
					// The int is passed through as is.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getSensorCpuTemperatureType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorCpuTemperatureType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for SensorGyroscopeType overrides.
		/// </summary>
		static Delegate cb_getSensorGyroscopeType;
#pragma warning disable 0169
		static Delegate GetGetSensorGyroscopeTypeHandler ()
		{
			if (cb_getSensorGyroscopeType == null)
				cb_getSensorGyroscopeType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorGyroscopeType);
			return cb_getSensorGyroscopeType;
		}

		static int n_GetSensorGyroscopeType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int is returned by value.
			return __this.SensorGyroscopeType;
		}
#pragma warning restore 0169

		static IntPtr id_getSensorGyroscopeType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorGyroscopeType' and count(parameter)=0]"
		public virtual unsafe int SensorGyroscopeType {
			[Register ("getSensorGyroscopeType", "()I", "GetGetSensorGyroscopeTypeHandler")]
			get {
				// Method ID cached on first read.
				if (id_getSensorGyroscopeType == IntPtr.Zero)
					id_getSensorGyroscopeType = JNIEnv.GetMethodID (class_ref, "getSensorGyroscopeType", "()I");
				try {
					// Same dispatch rule as the other sensor getters.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getSensorGyroscopeType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorGyroscopeType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for SensorLightType overrides.
		/// </summary>
		static Delegate cb_getSensorLightType;
#pragma warning disable 0169
		static Delegate GetGetSensorLightTypeHandler ()
		{
			if (cb_getSensorLightType == null)
				cb_getSensorLightType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorLightType);
			return cb_getSensorLightType;
		}

		static int n_GetSensorLightType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's int unchanged.
			return __this.SensorLightType;
		}
#pragma warning restore 0169

		static IntPtr id_getSensorLightType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorLightType' and count(parameter)=0]"
		public virtual unsafe int SensorLightType {
			[Register ("getSensorLightType", "()I", "GetGetSensorLightTypeHandler")]
			get {
				// ID for getSensorLightType looked up once.
				if (id_getSensorLightType == IntPtr.Zero)
					id_getSensorLightType = JNIEnv.GetMethodID (class_ref, "getSensorLightType", "()I");
				try {
					// No conversion; the Java int is the result.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getSensorLightType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorLightType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for SensorMagneticFieldType overrides.
		/// </summary>
		static Delegate cb_getSensorMagneticFieldType;
#pragma warning disable 0169
		static Delegate GetGetSensorMagneticFieldTypeHandler ()
		{
			if (cb_getSensorMagneticFieldType == null)
				cb_getSensorMagneticFieldType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorMagneticFieldType);
			return cb_getSensorMagneticFieldType;
		}

		static int n_GetSensorMagneticFieldType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int goes straight back to Java.
			return __this.SensorMagneticFieldType;
		}
#pragma warning restore 0169

		static IntPtr id_getSensorMagneticFieldType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorMagneticFieldType' and count(parameter)=0]"
		public virtual unsafe int SensorMagneticFieldType {
			[Register ("getSensorMagneticFieldType", "()I", "GetGetSensorMagneticFieldTypeHandler")]
			get {
				// Lazy lookup, descriptor ()I.
				if (id_getSensorMagneticFieldType == IntPtr.Zero)
					id_getSensorMagneticFieldType = JNIEnv.GetMethodID (class_ref, "getSensorMagneticFieldType", "()I");
				try {
					// Virtual for an exact Information, non-virtual on ThresholdClass for a
					// subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getSensorMagneticFieldType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorMagneticFieldType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for SensorPressureType overrides.
		/// </summary>
		static Delegate cb_getSensorPressureType;
#pragma warning disable 0169
		static Delegate GetGetSensorPressureTypeHandler ()
		{
			if (cb_getSensorPressureType == null)
				cb_getSensorPressureType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorPressureType);
			return cb_getSensorPressureType;
		}

		static int n_GetSensorPressureType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's int as the JNI result.
			return __this.SensorPressureType;
		}
#pragma warning restore 0169

		static IntPtr id_getSensorPressureType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorPressureType' and count(parameter)=0]"
		public virtual unsafe int SensorPressureType {
			[Register ("getSensorPressureType", "()I", "GetGetSensorPressureTypeHandler")]
			get {
				// ID cached after the first lookup against class_ref.
				if (id_getSensorPressureType == IntPtr.Zero)
					id_getSensorPressureType = JNIEnv.GetMethodID (class_ref, "getSensorPressureType", "()I");
				try {
					// The int is returned as Java reports it.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getSensorPressureType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorPressureType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for SensorProximityType overrides.
		/// </summary>
		static Delegate cb_getSensorProximityType;
#pragma warning disable 0169
		static Delegate GetGetSensorProximityTypeHandler ()
		{
			if (cb_getSensorProximityType == null)
				cb_getSensorProximityType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorProximityType);
			return cb_getSensorProximityType;
		}

		static int n_GetSensorProximityType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int is returned with no conversion.
			return __this.SensorProximityType;
		}
#pragma warning restore 0169

		static IntPtr id_getSensorProximityType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSensorProximityType' and count(parameter)=0]"
		public virtual unsafe int SensorProximityType {
			[Register ("getSensorProximityType", "()I", "GetGetSensorProximityTypeHandler")]
			get {
				// ID of getSensorProximityType, descriptor ()I.
				if (id_getSensorProximityType == IntPtr.Zero)
					id_getSensorProximityType = JNIEnv.GetMethodID (class_ref, "getSensorProximityType", "()I");
				try {
					// Same threshold rule as the other sensor getters.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getSensorProximityType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorProximityType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for SerialNumber overrides.
		/// </summary>
		static Delegate cb_getSerialNumber;
#pragma warning disable 0169
		static Delegate GetGetSerialNumberHandler ()
		{
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSerialNumber);
			return cb_getSerialNumber;
		}

		static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's serial number as a new Java string.
			return JNIEnv.NewString (__this.SerialNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getSerialNumber;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getSerialNumber' and count(parameter)=0]"
		public virtual unsafe string SerialNumber {
			[Register ("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler")]
			get {
				// Looked up once with the String-returning descriptor.
				if (id_getSerialNumber == IntPtr.Zero)
					id_getSerialNumber = JNIEnv.GetMethodID (class_ref, "getSerialNumber", "()Ljava/lang/String;");
				try {
					// The serial number is text and is returned unchanged; GetString owns the
					// local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSerialNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSerialNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for TouchFirmwareVersion overrides.
		/// </summary>
		static Delegate cb_getTouchFirmwareVersion;
#pragma warning disable 0169
		static Delegate GetGetTouchFirmwareVersionHandler ()
		{
			if (cb_getTouchFirmwareVersion == null)
				cb_getTouchFirmwareVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTouchFirmwareVersion);
			return cb_getTouchFirmwareVersion;
		}

		static IntPtr n_GetTouchFirmwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives the override's firmware version back to Java as a string.
			return JNIEnv.NewString (__this.TouchFirmwareVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getTouchFirmwareVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getTouchFirmwareVersion' and count(parameter)=0]"
		public virtual unsafe string TouchFirmwareVersion {
			[Register ("getTouchFirmwareVersion", "()Ljava/lang/String;", "GetGetTouchFirmwareVersionHandler")]
			get {
				// Method ID cached on first use.
				if (id_getTouchFirmwareVersion == IntPtr.Zero)
					id_getTouchFirmwareVersion = JNIEnv.GetMethodID (class_ref, "getTouchFirmwareVersion", "()Ljava/lang/String;");
				try {
					// Same dispatch and conversion as the other string getters.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTouchFirmwareVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTouchFirmwareVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for TouchType overrides.
		/// </summary>
		static Delegate cb_getTouchType;
#pragma warning disable 0169
		static Delegate GetGetTouchTypeHandler ()
		{
			if (cb_getTouchType == null)
				cb_getTouchType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTouchType);
			return cb_getTouchType;
		}

		static int n_GetTouchType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's int by value.
			return __this.TouchType;
		}
#pragma warning restore 0169

		static IntPtr id_getTouchType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getTouchType' and count(parameter)=0]"
		public virtual unsafe int TouchType {
			[Register ("getTouchType", "()I", "GetGetTouchTypeHandler")]
			get {
				// ID of getTouchType, descriptor ()I.
				if (id_getTouchType == IntPtr.Zero)
					id_getTouchType = JNIEnv.GetMethodID (class_ref, "getTouchType", "()I");
				try {
					// The int is passed through without interpretation.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getTouchType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTouchType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for WifiConfigurationDataVersion overrides.
		/// </summary>
		static Delegate cb_getWifiConfigurationDataVersion;
#pragma warning disable 0169
		static Delegate GetGetWifiConfigurationDataVersionHandler ()
		{
			if (cb_getWifiConfigurationDataVersion == null)
				cb_getWifiConfigurationDataVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWifiConfigurationDataVersion);
			return cb_getWifiConfigurationDataVersion;
		}

		static IntPtr n_GetWifiConfigurationDataVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the override's version string into a Java string.
			return JNIEnv.NewString (__this.WifiConfigurationDataVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getWifiConfigurationDataVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiConfigurationDataVersion' and count(parameter)=0]"
		public virtual unsafe string WifiConfigurationDataVersion {
			[Register ("getWifiConfigurationDataVersion", "()Ljava/lang/String;", "GetGetWifiConfigurationDataVersionHandler")]
			get {
				// Looked up once against class_ref with the String descriptor.
				if (id_getWifiConfigurationDataVersion == IntPtr.Zero)
					id_getWifiConfigurationDataVersion = JNIEnv.GetMethodID (class_ref, "getWifiConfigurationDataVersion", "()Ljava/lang/String;");
				try {
					// The version is returned as text.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWifiConfigurationDataVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiConfigurationDataVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for WifiDriverVersion overrides.
		/// </summary>
		static Delegate cb_getWifiDriverVersion;
#pragma warning disable 0169
		static Delegate GetGetWifiDriverVersionHandler ()
		{
			if (cb_getWifiDriverVersion == null)
				cb_getWifiDriverVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWifiDriverVersion);
			return cb_getWifiDriverVersion;
		}

		static IntPtr n_GetWifiDriverVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's driver version as a Java string.
			return JNIEnv.NewString (__this.WifiDriverVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getWifiDriverVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiDriverVersion' and count(parameter)=0]"
		public virtual unsafe string WifiDriverVersion {
			[Register ("getWifiDriverVersion", "()Ljava/lang/String;", "GetGetWifiDriverVersionHandler")]
			get {
				// ID cached after the first read of the property.
				if (id_getWifiDriverVersion == IntPtr.Zero)
					id_getWifiDriverVersion = JNIEnv.GetMethodID (class_ref, "getWifiDriverVersion", "()Ljava/lang/String;");
				try {
					// Exact type calls virtually; subclasses call the Java implementation
					// non-virtually.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWifiDriverVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiDriverVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for WifiFirmwareVersion overrides.
		/// </summary>
		static Delegate cb_getWifiFirmwareVersion;
#pragma warning disable 0169
		static Delegate GetGetWifiFirmwareVersionHandler ()
		{
			if (cb_getWifiFirmwareVersion == null)
				cb_getWifiFirmwareVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWifiFirmwareVersion);
			return cb_getWifiFirmwareVersion;
		}

		static IntPtr n_GetWifiFirmwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Sends the override's firmware version back through NewString.
			return JNIEnv.NewString (__this.WifiFirmwareVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getWifiFirmwareVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiFirmwareVersion' and count(parameter)=0]"
		public virtual unsafe string WifiFirmwareVersion {
			[Register ("getWifiFirmwareVersion", "()Ljava/lang/String;", "GetGetWifiFirmwareVersionHandler")]
			get {
				// Method ID for getWifiFirmwareVersion, looked up once.
				if (id_getWifiFirmwareVersion == IntPtr.Zero)
					id_getWifiFirmwareVersion = JNIEnv.GetMethodID (class_ref, "getWifiFirmwareVersion", "()Ljava/lang/String;");
				try {
					// The version string is returned unchanged.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWifiFirmwareVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiFirmwareVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for WifiIpAddress overrides.
		/// </summary>
		static Delegate cb_getWifiIpAddress;
#pragma warning disable 0169
		static Delegate GetGetWifiIpAddressHandler ()
		{
			if (cb_getWifiIpAddress == null)
				cb_getWifiIpAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWifiIpAddress);
			return cb_getWifiIpAddress;
		}

		static IntPtr n_GetWifiIpAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's address text as a new Java string.
			return JNIEnv.NewString (__this.WifiIpAddress);
		}
#pragma warning restore 0169

		static IntPtr id_getWifiIpAddress;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiIpAddress' and count(parameter)=0]"
		public virtual unsafe string WifiIpAddress {
			[Register ("getWifiIpAddress", "()Ljava/lang/String;", "GetGetWifiIpAddressHandler")]
			get {
				// The descriptor returns String, so the address is text and is not parsed into an
				// IP address type here.
				if (id_getWifiIpAddress == IntPtr.Zero)
					id_getWifiIpAddress = JNIEnv.GetMethodID (class_ref, "getWifiIpAddress", "()Ljava/lang/String;");
				try {
					// GetString converts the result and takes over its local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWifiIpAddress), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiIpAddress", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for WifiMacAddress overrides.
		/// </summary>
		static Delegate cb_getWifiMacAddress;
#pragma warning disable 0169
		static Delegate GetGetWifiMacAddressHandler ()
		{
			if (cb_getWifiMacAddress == null)
				cb_getWifiMacAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWifiMacAddress);
			return cb_getWifiMacAddress;
		}

		static IntPtr n_GetWifiMacAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives the override's MAC address string back to Java.
			return JNIEnv.NewString (__this.WifiMacAddress);
		}
#pragma warning restore 0169

		static IntPtr id_getWifiMacAddress;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiMacAddress' and count(parameter)=0]"
		public virtual unsafe string WifiMacAddress {
			[Register ("getWifiMacAddress", "()Ljava/lang/String;", "GetGetWifiMacAddressHandler")]
			get {
				// ID cached on first use.
				if (id_getWifiMacAddress == IntPtr.Zero)
					id_getWifiMacAddress = JNIEnv.GetMethodID (class_ref, "getWifiMacAddress", "()Ljava/lang/String;");
				try {
					// The address is returned as Java gives it, with no formatting.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWifiMacAddress), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiMacAddress", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the obsolete WifiStatus property.
		/// </summary>
		static Delegate cb_getWifiStatus;
#pragma warning disable 0169
		/// <summary>
		/// Obsolete so that referencing the Obsolete callback n_GetWifiStatus raises no warning.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetWifiStatusHandler ()
		{
			if (cb_getWifiStatus == null)
				cb_getWifiStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWifiStatus);
			return cb_getWifiStatus;
		}

		[global::System.Obsolete]
		static int n_GetWifiStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's status int directly.
			return __this.WifiStatus;
		}
#pragma warning restore 0169

		static IntPtr id_getWifiStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiStatus' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe int WifiStatus {
			// Descriptor ()I; the obsolete mark does not change the call.
			[Register ("getWifiStatus", "()I", "GetGetWifiStatusHandler")]
			get {
				if (id_getWifiStatus == IntPtr.Zero)
					id_getWifiStatus = JNIEnv.GetMethodID (class_ref, "getWifiStatus", "()I");
				try {
					// Same int dispatch as the other status getters.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getWifiStatus);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiStatus", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for WifiType overrides.
		/// </summary>
		static Delegate cb_getWifiType;
#pragma warning disable 0169
		static Delegate GetGetWifiTypeHandler ()
		{
			if (cb_getWifiType == null)
				cb_getWifiType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWifiType);
			return cb_getWifiType;
		}

		static int n_GetWifiType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int goes back to Java by value.
			return __this.WifiType;
		}
#pragma warning restore 0169

		static IntPtr id_getWifiType;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getWifiType' and count(parameter)=0]"
		public virtual unsafe int WifiType {
			[Register ("getWifiType", "()I", "GetGetWifiTypeHandler")]
			get {
				// ID of getWifiType looked up once.
				if (id_getWifiType == IntPtr.Zero)
					id_getWifiType = JNIEnv.GetMethodID (class_ref, "getWifiType", "()I");
				try {
					// The int is returned without any mapping.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getWifiType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiType", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the obsolete XloaderImageVersion property.
		/// </summary>
		static Delegate cb_getXloaderImageVersion;
#pragma warning disable 0169
		/// <summary>
		/// Marked Obsolete, like the callback it wraps, so no warning is raised inside.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetXloaderImageVersionHandler ()
		{
			if (cb_getXloaderImageVersion == null)
				cb_getXloaderImageVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetXloaderImageVersion);
			return cb_getXloaderImageVersion;
		}

		[global::System.Obsolete]
		static IntPtr n_GetXloaderImageVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property on the peer, which reaches the override, and returns it to Java
			// as a string.
			return JNIEnv.NewString (__this.XloaderImageVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getXloaderImageVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getXloaderImageVersion' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe string XloaderImageVersion {
			// Still bound to getXloaderImageVersion; Obsolete only flags managed uses.
			[Register ("getXloaderImageVersion", "()Ljava/lang/String;", "GetGetXloaderImageVersionHandler")]
			get {
				if (id_getXloaderImageVersion == IntPtr.Zero)
					id_getXloaderImageVersion = JNIEnv.GetMethodID (class_ref, "getXloaderImageVersion", "()Ljava/lang/String;");
				try {
					// Same dispatch and string conversion as the other string getters.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getXloaderImageVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getXloaderImageVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for overrides of GetCameraFirmwareVersion, the first member here that takes an
		/// argument.
		/// </summary>
		static Delegate cb_getCameraFirmwareVersion_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetCameraFirmwareVersion_Ljava_lang_String_Handler ()
		{
			if (cb_getCameraFirmwareVersion_Ljava_lang_String_ == null)
				cb_getCameraFirmwareVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCameraFirmwareVersion_Ljava_lang_String_);
			return cb_getCameraFirmwareVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes the String argument as native_p0, a reference that the Java caller still
		/// owns.
		/// </summary>
		static IntPtr n_GetCameraFirmwareVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer: the argument reference is read into a managed string but not freed
			// here, since it belongs to the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The virtual call lets a managed override compute the result from p0. Its string then
			// goes back to Java through NewString.
			return JNIEnv.NewString (__this.GetCameraFirmwareVersion (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getCameraFirmwareVersion_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getCameraFirmwareVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getCameraFirmwareVersion", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetCameraFirmwareVersion_Ljava_lang_String_Handler")]
		public virtual unsafe string GetCameraFirmwareVersion (string p0)
		{
			// The method ID is looked up with descriptor (Ljava/lang/String;)Ljava/lang/String;,
			// meaning one String argument and a String result, and cached.
			if (id_getCameraFirmwareVersion_Ljava_lang_String_ == IntPtr.Zero)
				id_getCameraFirmwareVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getCameraFirmwareVersion", "(Ljava/lang/String;)Ljava/lang/String;");
			// The managed argument is copied into a new Java string before the try, so the finally
			// deletes exactly the reference made here, whichever branch runs.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// stackalloc puts the one-element argument array on the stack for this call only;
				// JNI reads it during the call and needs nothing afterwards. This pointer use is
				// why the method is unsafe.
				JValue* __args = stackalloc JValue [1];
				// Slot 0 holds the string reference and matches the single parameter in the
				// descriptor.
				__args [0] = new JValue (native_p0);
				// Worked case: new Information().GetCameraFirmwareVersion(s) calls Java virtually
				// with s as a Java string. In a subclass, the call goes non-virtually to the
				// device/sdk/Information code, so an override calling base does not loop back into
				// itself.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCameraFirmwareVersion_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCameraFirmwareVersion", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument's local reference once the Java call returns or throws.
				// Without this step, each call would leave one more local reference alive until
				// the current JNI frame ends.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for overrides of GetModuleName(int).
		/// </summary>
		static Delegate cb_getModuleName_I;
#pragma warning disable 0169
		static Delegate GetGetModuleName_IHandler ()
		{
			if (cb_getModuleName_I == null)
				cb_getModuleName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetModuleName_I);
			return cb_getModuleName_I;
		}

		/// <summary>
		/// The int argument arrives by value, so there is no reference to read or release before
		/// calling the override.
		/// </summary>
		static IntPtr n_GetModuleName_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's name for p0 as a new Java string.
			return JNIEnv.NewString (__this.GetModuleName (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getModuleName_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getModuleName' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler")]
		public virtual unsafe string GetModuleName (int p0)
		{
			// ID for getModuleName with descriptor (I)Ljava/lang/String;, meaning one int argument
			// and a String result.
			if (id_getModuleName_I == IntPtr.Zero)
				id_getModuleName_I = JNIEnv.GetMethodID (class_ref, "getModuleName", "(I)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// Worked case: GetModuleName(3) stores 3 in slot 0, and Java getModuleName
				// receives 3. A primitive needs no local reference, so, unlike
				// GetCameraFirmwareVersion, nothing has to be deleted afterwards.
				__args [0] = new JValue (p0);
				// Same threshold rule, with the argument array passed on both branches.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getModuleName_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getModuleName", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of GetRfidSamInfo(int).
		/// </summary>
		static Delegate cb_getRfidSamInfo_I;
#pragma warning disable 0169
		static Delegate GetGetRfidSamInfo_IHandler ()
		{
			if (cb_getRfidSamInfo_I == null)
				cb_getRfidSamInfo_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetRfidSamInfo_I);
			return cb_getRfidSamInfo_I;
		}

		static IntPtr n_GetRfidSamInfo_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the override's text for slot p0 back to Java through NewString.
			return JNIEnv.NewString (__this.GetRfidSamInfo (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getRfidSamInfo_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getRfidSamInfo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getRfidSamInfo", "(I)Ljava/lang/String;", "GetGetRfidSamInfo_IHandler")]
		public virtual unsafe string GetRfidSamInfo (int p0)
		{
			// Looked up once with descriptor (I)Ljava/lang/String;.
			if (id_getRfidSamInfo_I == IntPtr.Zero)
				id_getRfidSamInfo_I = JNIEnv.GetMethodID (class_ref, "getRfidSamInfo", "(I)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The int goes into the single JValue slot by value; no range check is made on it
				// before Java sees it.
				__args [0] = new JValue (p0);
				// GetString converts the returned reference and takes it over on either branch.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRfidSamInfo_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRfidSamInfo", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of GetScannerClass(int), whose callback returns an int instead of
		/// a reference.
		/// </summary>
		static Delegate cb_getScannerClass_I;
#pragma warning disable 0169
		static Delegate GetGetScannerClass_IHandler ()
		{
			if (cb_getScannerClass_I == null)
				cb_getScannerClass_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetScannerClass_I);
			return cb_getScannerClass_I;
		}

		static int n_GetScannerClass_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both argument and result are ints, so the override's value passes straight through.
			return __this.GetScannerClass (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getScannerClass_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getScannerClass' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getScannerClass", "(I)I", "GetGetScannerClass_IHandler")]
		public virtual unsafe int GetScannerClass (int p0)
		{
			// Descriptor (I)I: one int in, one int out.
			if (id_getScannerClass_I == IntPtr.Zero)
				id_getScannerClass_I = JNIEnv.GetMethodID (class_ref, "getScannerClass", "(I)I");
			try {
				JValue* __args = stackalloc JValue [1];
				// Worked case: GetScannerClass(0) puts 0 in slot 0, and Java's int result comes
				// back unchanged through CallIntMethod or CallNonvirtualIntMethod.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getScannerClass_I, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScannerClass", "(I)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of GetScannerClassName(int).
		/// </summary>
		static Delegate cb_getScannerClassName_I;
#pragma warning disable 0169
		static Delegate GetGetScannerClassName_IHandler ()
		{
			if (cb_getScannerClassName_I == null)
				cb_getScannerClassName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetScannerClassName_I);
			return cb_getScannerClassName_I;
		}

		static IntPtr n_GetScannerClassName_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's class name for p0 as a Java string.
			return JNIEnv.NewString (__this.GetScannerClassName (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getScannerClassName_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getScannerClassName' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getScannerClassName", "(I)Ljava/lang/String;", "GetGetScannerClassName_IHandler")]
		public virtual unsafe string GetScannerClassName (int p0)
		{
			// Descriptor (I)Ljava/lang/String;, cached after the first call.
			if (id_getScannerClassName_I == IntPtr.Zero)
				id_getScannerClassName_I = JNIEnv.GetMethodID (class_ref, "getScannerClassName", "(I)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The int argument travels in __args on both branches, and the string result is
				// converted by GetString.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getScannerClassName_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScannerClassName", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of GetScannerName(int).
		/// </summary>
		static Delegate cb_getScannerName_I;
#pragma warning disable 0169
		static Delegate GetGetScannerName_IHandler ()
		{
			if (cb_getScannerName_I == null)
				cb_getScannerName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetScannerName_I);
			return cb_getScannerName_I;
		}

		static IntPtr n_GetScannerName_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Sdk.Information __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.Information> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's name for p0 goes back to Java as a new Java string.
			return JNIEnv.NewString (__this.GetScannerName (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getScannerName_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='Information']/method[@name='getScannerName' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getScannerName", "(I)Ljava/lang/String;", "GetGetScannerName_IHandler")]
		public virtual unsafe string GetScannerName (int p0)
		{
			// ID for getScannerName, looked up once against class_ref.
			if (id_getScannerName_I == IntPtr.Zero)
				id_getScannerName_I = JNIEnv.GetMethodID (class_ref, "getScannerName", "(I)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// An exact Information calls virtually and a subclass calls non-virtually, and
				// both pass the one-int argument array.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getScannerName_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScannerName", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
