/*
 * Lets .NET code and Java code call each other through JNI over a Java binder interface whose
 * operations take strings, ints, booleans and byte arrays. ISerialService lists those operations.
 * SerialServiceStub is an abstract Android Binder that managed code subclasses to serve them, and
 * its nested Proxy wraps a Java object that already implements them. Outbound calls cache a Java
 * method ID, marshal arguments into JValues, invoke Java and unwrap the result. Inbound Java calls
 * reach static n_ callbacks, found through each Register attribute's connector name, which resolve
 * the managed instance, convert arguments and run the C# override.
 */
using System;
using Android.Runtime;


namespace Device.Common
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']"
	[Register ("device/common/ISerialService", "", "Device.Common.ISerialServiceInvoker")]
	public partial interface ISerialService : global::Android.OS.IInterface
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='close' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("close", "(Ljava/lang/String;)V", "GetClose_Ljava_lang_String_Handler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		void Close (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='getParcelFileDescriptor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getParcelFileDescriptor", "(Ljava/lang/String;)Landroid/os/ParcelFileDescriptor;", "GetGetParcelFileDescriptor_Ljava_lang_String_Handler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		Android.OS.ParcelFileDescriptor? GetParcelFileDescriptor (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='getSerialPortAllDevices' and count(parameter)=0]"
		[Register ("getSerialPortAllDevices", "()[Ljava/lang/String;", "GetGetSerialPortAllDevicesHandler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		string?[]? GetSerialPortAllDevices ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='getSerialPortAllDevicesPath' and count(parameter)=0]"
		[Register ("getSerialPortAllDevicesPath", "()[Ljava/lang/String;", "GetGetSerialPortAllDevicesPathHandler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		string?[]? GetSerialPortAllDevicesPath ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='open' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register ("open", "(Ljava/lang/String;IIZ)Z", "GetOpen_Ljava_lang_String_IIZHandler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		bool Open (string? p0, int p1, int p2, bool p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='read' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("read", "(Ljava/lang/String;[BI)I", "GetRead_Ljava_lang_String_arrayBIHandler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		int Read (string? p0, byte[]? p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='sendBreak' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendBreak", "(Ljava/lang/String;)V", "GetSendBreak_Ljava_lang_String_Handler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		void SendBreak (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='write' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("write", "(Ljava/lang/String;[BII)Z", "GetWrite_Ljava_lang_String_arrayBIIHandler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		bool Write (string? p0, byte[]? p1, int p2, int p3);

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub']"
	[Register ("device/common/ISerialService$Stub", DoNotGenerateAcw=true)]
	public abstract class SerialServiceStub : global::Android.OS.Binder, global::Device.Common.ISerialService
	{
		/// <summary>
		/// JNI class reference for ISerialService$Stub. class_ref passes it by ref to FindClass,
		/// which stores the lookup here so that later reads reuse it.
		/// </summary>
		static IntPtr java_class_handle;

		/// <summary>
		/// Method ID lookups and nonvirtual calls in SerialServiceStub take their class from this
		/// property, so the Java class is resolved lazily on first use.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("device/common/ISerialService$Stub", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType decide how outbound calls dispatch. If the runtime type
		/// is exactly ThresholdType, the Java method is called virtually. Otherwise it is called
		/// nonvirtually on ThresholdClass, so a managed subclass that calls base reaches the Java
		/// implementation instead of being routed back into its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in AsBinder and OnTransact. Since SerialServiceStub is abstract,
		/// any live instance is a subclass, and those calls take the nonvirtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SerialServiceStub); }
		}

		/// <summary>
		/// Builds a managed wrapper around a Java object that already exists. transfer states
		/// whether this wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected SerialServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It is looked up on first need and kept
		/// for every later instance.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub']/constructor[@name='ISerialService.Stub' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SerialServiceStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java peer already exists, for instance when Java created
			// the object and asked for a managed wrapper. Creating a second Java instance here
			// would detach this wrapper from the object Java holds.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is created from the subclass's own Java
			// type rather than from ISerialService$Stub. That way Java calls on it land in the
			// subclass's overrides through the n_ callbacks.
			if (GetType () != typeof (SerialServiceStub)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split into start and finish so that SetHandle binds the new handle
				// to this managed object before the Java constructor runs. Any callback made
				// during construction can then find its managed peer.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// This branch covers the runtime type being exactly SerialServiceStub. The constructor
			// ID is resolved against class_ref once and shared by later instances.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// Same two-step creation as the subclass path, but through the cached constructor ID
			// of ISerialService$Stub.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// The delegate for Java's asBinder is built once and held in this static field. That keeps
		/// it reachable for as long as native code may call it.
		/// </summary>
		static Delegate cb_asBinder;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in AsBinder's Register attribute. The runtime calls it to obtain the
		/// native entry point when it registers methods for a managed subclass.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Entry point when Java calls asBinder on a managed subclass. The wrapper is resolved with
		/// DoNotTransfer because Java still owns native__this, and the result goes back as a fresh
		/// local reference for Java to consume.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.SerialServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for asBinder, resolved against ISerialService$Stub on the first call.
		/// </summary>
		static IntPtr id_asBinder;
		[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder? AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// Virtual call for an exact SerialServiceStub, nonvirtual otherwise. TransferLocalRef
			// lets the returned IBinder wrapper take and release the local reference that the call
			// produced.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached static method ID for asInterface. It uses GetStaticMethodID because the Java
		/// method is static, and for the same reason AsInterface has no Threshold dispatch branch.
		/// </summary>
		static IntPtr id_asInterface_Landroid_os_IBinder_;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub']/method[@name='asInterface' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
		[Register ("asInterface", "(Landroid/os/IBinder;)Ldevice/common/ISerialService;", "")]
		public static unsafe global::Device.Common.ISerialService? AsInterface (global::Android.OS.IBinder p0)
		{
			if (id_asInterface_Landroid_os_IBinder_ == IntPtr.Zero)
				id_asInterface_Landroid_os_IBinder_ = JNIEnv.GetStaticMethodID (class_ref, "asInterface", "(Landroid/os/IBinder;)Ldevice/common/ISerialService;");
			// The argument block is stack memory that lives only for this call, sized to the one
			// IBinder argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Java returns some object implementing ISerialService. GetObject picks the managed
			// wrapper type for it and takes ownership of the returned local reference.
			global::Device.Common.ISerialService __result = global::Java.Lang.Object.GetObject<global::Device.Common.ISerialService> (JNIEnv.CallStaticObjectMethod  (class_ref, id_asInterface_Landroid_os_IBinder_, __args), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

		/// <summary>
		/// Holds the native delegate for onTransact, created once by the handler below so that it
		/// stays alive while registered with Java.
		/// </summary>
		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int, bool>) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Runs when Java dispatches onTransact to a managed subclass. Both Parcels are wrapped
		/// with DoNotTransfer because the Java caller keeps ownership of them, and the boolean
		/// result goes straight back to Java.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Device.Common.SerialServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel? p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual OnTransact, so a subclass override runs here. The data parcel is
			// passed with the null-forgiving operator.
			bool __result = __this.OnTransact (p0, p1!, p2, p3);
			return __result;
		}
#pragma warning restore 0169

		static IntPtr id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub']/method[@name='onTransact' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='android.os.Parcel'] and parameter[3][@type='android.os.Parcel'] and parameter[4][@type='int']]"
		[Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel? p1, global::Android.OS.Parcel? p2, int p3)
		{
			// The outbound onTransact call, used when managed code calls OnTransact directly or
			// through base.
			if (id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z");
			// The four arguments are packed in the Java signature's order: int, Parcel, Parcel,
			// int.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			bool __result;
			// A subclass that overrides OnTransact and calls base takes the nonvirtual branch,
			// which runs Java's Binder implementation instead of calling back into the override.
			if (GetType () == ThresholdType)
				__result = JNIEnv.CallBooleanMethod  (Handle, id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I, __args);
			else
				__result = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I, __args);
			return __result;
		}

		/// <summary>
		/// Native delegate for close, built on first request by the handler below.
		/// </summary>
		static Delegate cb_close_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetClose_Ljava_lang_String_Handler ()
		{
			if (cb_close_Ljava_lang_String_ == null)
				cb_close_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Close_Ljava_lang_String_);
			return cb_close_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed bridge for close. It resolves the subclass instance, converts the Java
		/// string, and calls the abstract Close the subclass implements.
		/// </summary>
		static void n_Close_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.SerialServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer copies the string without freeing native_p0, which belongs to the Java
			// caller.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Close (p0);
		}
#pragma warning restore 0169

		static Delegate cb_getParcelFileDescriptor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetParcelFileDescriptor_Ljava_lang_String_Handler ()
		{
			if (cb_getParcelFileDescriptor_Ljava_lang_String_ == null)
				cb_getParcelFileDescriptor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetParcelFileDescriptor_Ljava_lang_String_);
			return cb_getParcelFileDescriptor_Ljava_lang_String_;
		}

		/// <summary>
		/// Bridge for getParcelFileDescriptor. The managed result is turned into a new local
		/// reference that Java receives as the return value.
		/// </summary>
		static IntPtr n_GetParcelFileDescriptor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.SerialServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetParcelFileDescriptor (p0));
		}
#pragma warning restore 0169

		static Delegate cb_getSerialPortAllDevices;
#pragma warning disable 0169
		static Delegate GetGetSerialPortAllDevicesHandler ()
		{
			if (cb_getSerialPortAllDevices == null)
				cb_getSerialPortAllDevices = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerialPortAllDevices);
			return cb_getSerialPortAllDevices;
		}

		/// <summary>
		/// Bridge for getSerialPortAllDevices. NewArray builds a Java String[] from the managed
		/// array the subclass returns.
		/// </summary>
		static IntPtr n_GetSerialPortAllDevices (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.SerialServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetSerialPortAllDevices ());
		}
#pragma warning restore 0169

		static Delegate cb_getSerialPortAllDevicesPath;
#pragma warning disable 0169
		static Delegate GetGetSerialPortAllDevicesPathHandler ()
		{
			if (cb_getSerialPortAllDevicesPath == null)
				cb_getSerialPortAllDevicesPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerialPortAllDevicesPath);
			return cb_getSerialPortAllDevicesPath;
		}

		/// <summary>
		/// Same as the bridge above for getSerialPortAllDevicesPath, returning a fresh Java
		/// String[] built from the managed result.
		/// </summary>
		static IntPtr n_GetSerialPortAllDevicesPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.SerialServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetSerialPortAllDevicesPath ());
		}
#pragma warning restore 0169

		static Delegate cb_open_Ljava_lang_String_IIZ;
#pragma warning disable 0169
		static Delegate GetOpen_Ljava_lang_String_IIZHandler ()
		{
			if (cb_open_Ljava_lang_String_IIZ == null)
				cb_open_Ljava_lang_String_IIZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, bool, bool>) n_Open_Ljava_lang_String_IIZ);
			return cb_open_Ljava_lang_String_IIZ;
		}

		/// <summary>
		/// Bridge for open. Only the string needs converting, and the two ints and the boolean pass
		/// through unchanged.
		/// </summary>
		static bool n_Open_Ljava_lang_String_IIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, bool p3)
		{
			global::Device.Common.SerialServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.Open (p0, p1, p2, p3);
			return __result;
		}
#pragma warning restore 0169

		static Delegate cb_read_Ljava_lang_String_arrayBI;
#pragma warning disable 0169
		static Delegate GetRead_Ljava_lang_String_arrayBIHandler ()
		{
			if (cb_read_Ljava_lang_String_arrayBI == null)
				cb_read_Ljava_lang_String_arrayBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int>) n_Read_Ljava_lang_String_arrayBI);
			return cb_read_Ljava_lang_String_arrayBI;
		}

		/// <summary>
		/// Bridge for read. The Java byte array is copied into a new managed array before the
		/// override runs, and that copy is what the override sees.
		/// </summary>
		static int n_Read_Ljava_lang_String_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Device.Common.SerialServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __result = __this.Read (p0, p1, p2);
			// Copies the managed array back into the Java array after the call, so bytes the
			// override stored in p1 reach the Java caller. Without it those bytes would stay only
			// in the managed copy. This is skipped when Java passed null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __result;
		}
#pragma warning restore 0169

		static Delegate cb_sendBreak_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendBreak_Ljava_lang_String_Handler ()
		{
			if (cb_sendBreak_Ljava_lang_String_ == null)
				cb_sendBreak_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendBreak_Ljava_lang_String_);
			return cb_sendBreak_Ljava_lang_String_;
		}

		static void n_SendBreak_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.SerialServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendBreak (p0);
		}
#pragma warning restore 0169

		static Delegate cb_write_Ljava_lang_String_arrayBII;
#pragma warning disable 0169
		static Delegate GetWrite_Ljava_lang_String_arrayBIIHandler ()
		{
			if (cb_write_Ljava_lang_String_arrayBII == null)
				cb_write_Ljava_lang_String_arrayBII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int, bool>) n_Write_Ljava_lang_String_arrayBII);
			return cb_write_Ljava_lang_String_arrayBII;
		}

		/// <summary>
		/// Bridge for write. It converts the string and byte array the same way as the read bridge,
		/// then calls the abstract Write.
		/// </summary>
		static bool n_Write_Ljava_lang_String_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3)
		{
			global::Device.Common.SerialServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __result = __this.Write (p0, p1, p2, p3);
			// As in the read bridge, the managed array is copied back into the Java array, so any
			// change the override made to p1 is visible to the Java caller.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __result;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub']/method[@name='close' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("close", "(Ljava/lang/String;)V", "GetClose_Ljava_lang_String_Handler")]
		public abstract void Close (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub']/method[@name='getParcelFileDescriptor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getParcelFileDescriptor", "(Ljava/lang/String;)Landroid/os/ParcelFileDescriptor;", "GetGetParcelFileDescriptor_Ljava_lang_String_Handler")]
		public abstract global::Android.OS.ParcelFileDescriptor? GetParcelFileDescriptor (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub']/method[@name='getSerialPortAllDevices' and count(parameter)=0]"
		[Register ("getSerialPortAllDevices", "()[Ljava/lang/String;", "GetGetSerialPortAllDevicesHandler")]
		public abstract string?[]? GetSerialPortAllDevices ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub']/method[@name='getSerialPortAllDevicesPath' and count(parameter)=0]"
		[Register ("getSerialPortAllDevicesPath", "()[Ljava/lang/String;", "GetGetSerialPortAllDevicesPathHandler")]
		public abstract string?[]? GetSerialPortAllDevicesPath ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub']/method[@name='open' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register ("open", "(Ljava/lang/String;IIZ)Z", "GetOpen_Ljava_lang_String_IIZHandler")]
		public abstract bool Open (string? p0, int p1, int p2, bool p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub']/method[@name='read' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("read", "(Ljava/lang/String;[BI)I", "GetRead_Ljava_lang_String_arrayBIHandler")]
		public abstract int Read (string? p0, byte[]? p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub']/method[@name='sendBreak' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendBreak", "(Ljava/lang/String;)V", "GetSendBreak_Ljava_lang_String_Handler")]
		public abstract void SendBreak (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub']/method[@name='write' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("write", "(Ljava/lang/String;[BII)Z", "GetWrite_Ljava_lang_String_arrayBIIHandler")]
		public abstract bool Write (string? p0, byte[]? p1, int p2, int p3);

		/// <summary>
		/// Wraps a Java ISerialService$Stub$Proxy object and forwards each interface method to it
		/// through JNI. Its only constructor takes an existing handle, so instances are made around
		/// Java objects that already exist.
		/// </summary>
		[Register ("device/common/ISerialService$Stub$Proxy", DoNotGenerateAcw=true)]
		public class Proxy : global::Java.Lang.Object, global::Device.Common.ISerialService
		{
			/// <summary>
			/// JNI class reference for ISerialService$Stub$Proxy, filled by FindClass on first use
			/// of class_ref.
			/// </summary>
			static IntPtr java_class_handle;

			/// <summary>
			/// Method IDs in Proxy are resolved against this class, separate from the class_ref of
			/// the enclosing SerialServiceStub.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("device/common/ISerialService$Stub$Proxy", ref java_class_handle);
				}
			}

			/// <summary>
			/// Same dispatch rule as in SerialServiceStub. Exact Proxy instances call Java
			/// virtually, and managed subclasses of Proxy call Proxy's Java methods nonvirtually so
			/// that base calls do not loop back into their overrides.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Proxy); }
			}

			/// <summary>
			/// Takes an existing Java reference. transfer states whether this wrapper now owns it.
			/// </summary>
			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Native delegate for getInterfaceDescriptor, cached like the others so it stays
			/// reachable.
			/// </summary>
			static Delegate cb_getInterfaceDescriptor;
#pragma warning disable 0169
			static Delegate GetGetInterfaceDescriptorHandler ()
			{
				if (cb_getInterfaceDescriptor == null)
					cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInterfaceDescriptor);
				return cb_getInterfaceDescriptor;
			}

			/// <summary>
			/// Runs when Java calls getInterfaceDescriptor on a managed subclass of Proxy, and
			/// returns the managed string as a new Java string.
			/// </summary>
			static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.SerialServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.InterfaceDescriptor);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for getInterfaceDescriptor on ISerialService$Stub$Proxy.
			/// </summary>
			static IntPtr id_getInterfaceDescriptor;
			public virtual unsafe string? InterfaceDescriptor {
				// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub.Proxy']/method[@name='getInterfaceDescriptor' and count(parameter)=0]"
				[Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get {
					if (id_getInterfaceDescriptor == IntPtr.Zero)
						id_getInterfaceDescriptor = JNIEnv.GetMethodID (class_ref, "getInterfaceDescriptor", "()Ljava/lang/String;");
					// GetString with TransferLocalRef converts the returned Java string and frees
					// the local reference in one step.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getInterfaceDescriptor), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getInterfaceDescriptor), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Native delegate for asBinder on Proxy, kept separate from SerialServiceStub's
			/// because it is built from Proxy's own callback.
			/// </summary>
			static Delegate cb_asBinder;
#pragma warning disable 0169
			static Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
				return cb_asBinder;
			}

			/// <summary>
			/// Java-to-managed bridge for asBinder on a managed subclass of Proxy. The result is
			/// handed back as a new local reference.
			/// </summary>
			static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.SerialServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for asBinder, resolved against the Proxy class rather than the Stub
			/// class.
			/// </summary>
			static IntPtr id_asBinder;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub.Proxy']/method[@name='asBinder' and count(parameter)=0]"
			[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder? AsBinder ()
			{
				if (id_asBinder == IntPtr.Zero)
					id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_asBinder), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Native delegate for close, created by the handler below on first request.
			/// </summary>
			static Delegate cb_close_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetClose_Ljava_lang_String_Handler ()
			{
				if (cb_close_Ljava_lang_String_ == null)
					cb_close_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Close_Ljava_lang_String_);
				return cb_close_Ljava_lang_String_;
			}

			/// <summary>
			/// Bridge for Java calls to close on a managed subclass of Proxy. It converts the
			/// borrowed string and calls Close.
			/// </summary>
			static void n_Close_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.SerialServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Close (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for close on ISerialService$Stub$Proxy.
			/// </summary>
			static IntPtr id_close_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub.Proxy']/method[@name='close' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("close", "(Ljava/lang/String;)V", "GetClose_Ljava_lang_String_Handler")]
			public virtual unsafe void Close (string? p0)
			{
				if (id_close_Ljava_lang_String_ == IntPtr.Zero)
					id_close_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "close", "(Ljava/lang/String;)V");
				// NewString creates a JNI local reference that this method owns. The finally block
				// deletes it whether or not the Java call throws, so repeated calls do not fill
				// the local reference table.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_close_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_close_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Native delegate for getParcelFileDescriptor, built once on request.
			/// </summary>
			static Delegate cb_getParcelFileDescriptor_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetParcelFileDescriptor_Ljava_lang_String_Handler ()
			{
				if (cb_getParcelFileDescriptor_Ljava_lang_String_ == null)
					cb_getParcelFileDescriptor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetParcelFileDescriptor_Ljava_lang_String_);
				return cb_getParcelFileDescriptor_Ljava_lang_String_;
			}

			/// <summary>
			/// Bridge for Java calls to getParcelFileDescriptor on a managed subclass of Proxy. The
			/// result is returned as a new local reference.
			/// </summary>
			static IntPtr n_GetParcelFileDescriptor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.SerialServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetParcelFileDescriptor (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for getParcelFileDescriptor.
			/// </summary>
			static IntPtr id_getParcelFileDescriptor_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub.Proxy']/method[@name='getParcelFileDescriptor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("getParcelFileDescriptor", "(Ljava/lang/String;)Landroid/os/ParcelFileDescriptor;", "GetGetParcelFileDescriptor_Ljava_lang_String_Handler")]
			public virtual unsafe global::Android.OS.ParcelFileDescriptor? GetParcelFileDescriptor (string? p0)
			{
				if (id_getParcelFileDescriptor_Ljava_lang_String_ == IntPtr.Zero)
					id_getParcelFileDescriptor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getParcelFileDescriptor", "(Ljava/lang/String;)Landroid/os/ParcelFileDescriptor;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// The returned descriptor is wrapped with TransferLocalRef, so the wrapper
					// owns the Java reference. This happens before the finally block releases the
					// argument string.
					global::Android.OS.ParcelFileDescriptor __result;
					if (GetType () == ThresholdType)
						__result = global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (JNIEnv.CallObjectMethod  (Handle, id_getParcelFileDescriptor_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
					else
						__result = global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getParcelFileDescriptor_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
					return __result;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Native delegate for getSerialPortAllDevices, built once on request.
			/// </summary>
			static Delegate cb_getSerialPortAllDevices;
#pragma warning disable 0169
			static Delegate GetGetSerialPortAllDevicesHandler ()
			{
				if (cb_getSerialPortAllDevices == null)
					cb_getSerialPortAllDevices = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerialPortAllDevices);
				return cb_getSerialPortAllDevices;
			}

			/// <summary>
			/// Bridge for Java calls to getSerialPortAllDevices on a managed subclass. The managed
			/// array goes back as a new Java String[].
			/// </summary>
			static IntPtr n_GetSerialPortAllDevices (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.SerialServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewArray (__this.GetSerialPortAllDevices ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for getSerialPortAllDevices.
			/// </summary>
			static IntPtr id_getSerialPortAllDevices;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub.Proxy']/method[@name='getSerialPortAllDevices' and count(parameter)=0]"
			[Register ("getSerialPortAllDevices", "()[Ljava/lang/String;", "GetGetSerialPortAllDevicesHandler")]
			public virtual unsafe string?[]? GetSerialPortAllDevices ()
			{
				if (id_getSerialPortAllDevices == IntPtr.Zero)
					id_getSerialPortAllDevices = JNIEnv.GetMethodID (class_ref, "getSerialPortAllDevices", "()[Ljava/lang/String;");
				// GetArray copies the returned Java String[] into a managed string?[] and, with
				// TransferLocalRef, releases the Java array reference.
				if (GetType () == ThresholdType)
					return (string?[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSerialPortAllDevices), JniHandleOwnership.TransferLocalRef, typeof (string));
				else
					return (string?[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getSerialPortAllDevices), JniHandleOwnership.TransferLocalRef, typeof (string));
			}

			/// <summary>
			/// Native delegate for getSerialPortAllDevicesPath, built once on request.
			/// </summary>
			static Delegate cb_getSerialPortAllDevicesPath;
#pragma warning disable 0169
			static Delegate GetGetSerialPortAllDevicesPathHandler ()
			{
				if (cb_getSerialPortAllDevicesPath == null)
					cb_getSerialPortAllDevicesPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerialPortAllDevicesPath);
				return cb_getSerialPortAllDevicesPath;
			}

			/// <summary>
			/// Bridge for Java calls to getSerialPortAllDevicesPath on a managed subclass. It
			/// returns a new Java String[] built from the managed result.
			/// </summary>
			static IntPtr n_GetSerialPortAllDevicesPath (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.SerialServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewArray (__this.GetSerialPortAllDevicesPath ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for getSerialPortAllDevicesPath. Its result is unpacked the same
			/// way as GetSerialPortAllDevices.
			/// </summary>
			static IntPtr id_getSerialPortAllDevicesPath;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub.Proxy']/method[@name='getSerialPortAllDevicesPath' and count(parameter)=0]"
			[Register ("getSerialPortAllDevicesPath", "()[Ljava/lang/String;", "GetGetSerialPortAllDevicesPathHandler")]
			public virtual unsafe string?[]? GetSerialPortAllDevicesPath ()
			{
				if (id_getSerialPortAllDevicesPath == IntPtr.Zero)
					id_getSerialPortAllDevicesPath = JNIEnv.GetMethodID (class_ref, "getSerialPortAllDevicesPath", "()[Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return (string?[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSerialPortAllDevicesPath), JniHandleOwnership.TransferLocalRef, typeof (string));
				else
					return (string?[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getSerialPortAllDevicesPath), JniHandleOwnership.TransferLocalRef, typeof (string));
			}

			/// <summary>
			/// Native delegate for open, built once on request.
			/// </summary>
			static Delegate cb_open_Ljava_lang_String_IIZ;
#pragma warning disable 0169
			static Delegate GetOpen_Ljava_lang_String_IIZHandler ()
			{
				if (cb_open_Ljava_lang_String_IIZ == null)
					cb_open_Ljava_lang_String_IIZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, bool, bool>) n_Open_Ljava_lang_String_IIZ);
				return cb_open_Ljava_lang_String_IIZ;
			}

			/// <summary>
			/// Bridge for Java calls to open on a managed subclass. Only the string needs
			/// conversion before Open runs.
			/// </summary>
			static bool n_Open_Ljava_lang_String_IIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, bool p3)
			{
				global::Device.Common.SerialServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __result = __this.Open (p0, p1, p2, p3);
				return __result;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for open with the (String, int, int, boolean) signature.
			/// </summary>
			static IntPtr id_open_Ljava_lang_String_IIZ;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub.Proxy']/method[@name='open' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
			[Register ("open", "(Ljava/lang/String;IIZ)Z", "GetOpen_Ljava_lang_String_IIZHandler")]
			public virtual unsafe bool Open (string? p0, int p1, int p2, bool p3)
			{
				if (id_open_Ljava_lang_String_IIZ == IntPtr.Zero)
					id_open_Ljava_lang_String_IIZ = JNIEnv.GetMethodID (class_ref, "open", "(Ljava/lang/String;IIZ)Z");
				// This local reference for the string is released in the finally block after the
				// boolean result has been read.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// The four JValues follow the Java signature order: string reference, int,
					// int, boolean.
					JValue* __args = stackalloc JValue [4];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					__args [3] = new JValue (p3);
					bool __result;
					if (GetType () == ThresholdType)
						__result = JNIEnv.CallBooleanMethod  (Handle, id_open_Ljava_lang_String_IIZ, __args);
					else
						__result = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_open_Ljava_lang_String_IIZ, __args);
					return __result;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Native delegate for read, built once on request.
			/// </summary>
			static Delegate cb_read_Ljava_lang_String_arrayBI;
#pragma warning disable 0169
			static Delegate GetRead_Ljava_lang_String_arrayBIHandler ()
			{
				if (cb_read_Ljava_lang_String_arrayBI == null)
					cb_read_Ljava_lang_String_arrayBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int>) n_Read_Ljava_lang_String_arrayBI);
				return cb_read_Ljava_lang_String_arrayBI;
			}

			/// <summary>
			/// Bridge for Java calls to read on a managed subclass of Proxy. The Java array is
			/// copied into a managed array, Read runs, and the contents are copied back.
			/// </summary>
			static int n_Read_Ljava_lang_String_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
			{
				global::Device.Common.SerialServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
				int __result = __this.Read (p0, p1, p2);
				// The copy-back makes changes the override made to p1 visible in the Java caller's
				// array. It is skipped for a null array.
				if (p1 != null)
					JNIEnv.CopyArray (p1, native_p1);
				return __result;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for read with the (String, byte[], int) signature.
			/// </summary>
			static IntPtr id_read_Ljava_lang_String_arrayBI;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub.Proxy']/method[@name='read' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
			[Register ("read", "(Ljava/lang/String;[BI)I", "GetRead_Ljava_lang_String_arrayBIHandler")]
			public virtual unsafe int Read (string? p0, byte[]? p1, int p2)
			{
				if (id_read_Ljava_lang_String_arrayBI == IntPtr.Zero)
					id_read_Ljava_lang_String_arrayBI = JNIEnv.GetMethodID (class_ref, "read", "(Ljava/lang/String;[BI)I");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// NewArray makes a separate Java copy of the managed buffer, and the Java method
				// works on that copy, not on p1 itself.
				IntPtr native_p1 = JNIEnv.NewArray (p1);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				int __result;
				if (GetType () == ThresholdType)
					__result = JNIEnv.CallIntMethod  (Handle, id_read_Ljava_lang_String_arrayBI, __args);
				else
					__result = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_read_Ljava_lang_String_arrayBI, __args);
				// The string reference is released once the call returns, and the int result has
				// already been stored in __result.
				JNIEnv.DeleteLocalRef (native_p0);
				// Java wrote into its own copy, so the bytes are copied back into p1 before that
				// copy is released. For a 64-byte p1, all 64 bytes of the Java array are copied
				// back into the same managed array, and the caller sees whatever Java stored.
				// Without this step the caller's buffer would be unchanged.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				return __result;
			}

			/// <summary>
			/// Native delegate for sendBreak, built once on request.
			/// </summary>
			static Delegate cb_sendBreak_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSendBreak_Ljava_lang_String_Handler ()
			{
				if (cb_sendBreak_Ljava_lang_String_ == null)
					cb_sendBreak_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendBreak_Ljava_lang_String_);
				return cb_sendBreak_Ljava_lang_String_;
			}

			/// <summary>
			/// Bridge for Java calls to sendBreak on a managed subclass. It converts the borrowed
			/// string and calls SendBreak.
			/// </summary>
			static void n_SendBreak_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.SerialServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SendBreak (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for sendBreak.
			/// </summary>
			static IntPtr id_sendBreak_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub.Proxy']/method[@name='sendBreak' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("sendBreak", "(Ljava/lang/String;)V", "GetSendBreak_Ljava_lang_String_Handler")]
			public virtual unsafe void SendBreak (string? p0)
			{
				if (id_sendBreak_Ljava_lang_String_ == IntPtr.Zero)
					id_sendBreak_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendBreak", "(Ljava/lang/String;)V");
				// As in Close, the string's local reference is deleted in the finally block,
				// whichever branch ran and whether or not it threw.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_sendBreak_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendBreak_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Native delegate for write, built once on request.
			/// </summary>
			static Delegate cb_write_Ljava_lang_String_arrayBII;
#pragma warning disable 0169
			static Delegate GetWrite_Ljava_lang_String_arrayBIIHandler ()
			{
				if (cb_write_Ljava_lang_String_arrayBII == null)
					cb_write_Ljava_lang_String_arrayBII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int, bool>) n_Write_Ljava_lang_String_arrayBII);
				return cb_write_Ljava_lang_String_arrayBII;
			}

			/// <summary>
			/// Bridge for Java calls to write on a managed subclass of Proxy. It mirrors the read
			/// bridge, including the copy-back of p1 into the Java array.
			/// </summary>
			static bool n_Write_Ljava_lang_String_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3)
			{
				global::Device.Common.SerialServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.SerialServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
				bool __result = __this.Write (p0, p1, p2, p3);
				if (p1 != null)
					JNIEnv.CopyArray (p1, native_p1);
				return __result;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for write with the (String, byte[], int, int) signature.
			/// </summary>
			static IntPtr id_write_Ljava_lang_String_arrayBII;
			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='ISerialService.Stub.Proxy']/method[@name='write' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("write", "(Ljava/lang/String;[BII)Z", "GetWrite_Ljava_lang_String_arrayBIIHandler")]
			public virtual unsafe bool Write (string? p0, byte[]? p1, int p2, int p3)
			{
				if (id_write_Ljava_lang_String_arrayBII == IntPtr.Zero)
					id_write_Ljava_lang_String_arrayBII = JNIEnv.GetMethodID (class_ref, "write", "(Ljava/lang/String;[BII)Z");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// The managed buffer is copied into a new Java array before the call. The two ints
				// go to Java unchanged next to it.
				IntPtr native_p1 = JNIEnv.NewArray (p1);
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				bool __result;
				if (GetType () == ThresholdType)
					__result = JNIEnv.CallBooleanMethod  (Handle, id_write_Ljava_lang_String_arrayBII, __args);
				else
					__result = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_write_Ljava_lang_String_arrayBII, __args);
				// The string reference is released after the boolean result is stored.
				JNIEnv.DeleteLocalRef (native_p0);
				// Like Read, Write copies the Java array back into p1 before releasing it, so any
				// change Java made to the buffer shows up in the caller's array. A null p1 skips
				// both steps.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				return __result;
			}

		}
	}
}
