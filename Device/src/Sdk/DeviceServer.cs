/*
 * Wraps the Java class device.sdk.DeviceServer, whose nine static getters each return one
 * Device.Common service interface. Each getter resolves the Java class through class_ref and
 * caches its static method ID on first use. It then calls the Java getter and wraps the returned
 * local reference, taking ownership of it. The getters need no DeviceServer instance; the
 * constructors only create or adopt a Java object. No member can be overridden from Java, so the
 * type registers no callback delegates.
 */
using System;
using Android.Runtime;

namespace Device.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='device.sdk']/class[@name='DeviceServer']"
	[global::Android.Runtime.Register ("device/sdk/DeviceServer", DoNotGenerateAcw=true)]
	public class DeviceServer : global::Java.Lang.Object {
		/// <summary>
		/// Filled by the first class_ref lookup and reused by every member after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Constructor ID, used only when the object being built is exactly DeviceServer.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// Static method IDs, one per getter. Each stays IntPtr.Zero until its getter is first
		/// read.
		/// </summary>
		static IntPtr id_getIDeviceService;
		static IntPtr id_getIExternalGpioService;
		static IntPtr id_getIHiJackService;
		static IntPtr id_getII2CService;
		static IntPtr id_getIMsrService;
		static IntPtr id_getISPIService;
		static IntPtr id_getISamService;
		static IntPtr id_getIScannerService;
		static IntPtr id_getISerialService;

		/// <summary>
		/// FindClass looks the class up only while java_class_handle is zero and stores the result
		/// through the ref parameter, so the lookup happens once.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("device/sdk/DeviceServer", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base object which Java class and managed type
		/// this binding stands for.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (DeviceServer); }
		}

		/// <summary>
		/// Adopts an existing Java object. transfer decides whether this wrapper takes over the
		/// given reference or leaves it with the caller.
		/// </summary>
		protected DeviceServer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='DeviceServer']/method[@name='<init>' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DeviceServer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists and this managed peer is
			// being attached to it, so no new Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs an instance of its own registered Java type. That type is
			// instantiated through its ()V signature instead of through DeviceServer's constructor
			// ID.
			if (GetType () != typeof (DeviceServer)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the new local reference to this object, which then owns the
			// Java instance.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='DeviceServer']/method[@name='getIDeviceService' and count(parameter)=0]"
		public static global::Device.Common.IDeviceService? IDeviceService {
			[Register ("getIDeviceService", "()Ldevice/common/IDeviceService;", "")]
			get {
		if (id_getIDeviceService == IntPtr.Zero)
			id_getIDeviceService = JNIEnv.GetStaticMethodID (class_ref, "getIDeviceService", "()Ldevice/common/IDeviceService;");
		// Returns a local reference, or zero when the Java getter returns null.
		var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_getIDeviceService);
		// TransferLocalRef lets the wrapper take over that local reference, so nothing here
		// deletes it. A zero reference gives a null result.
		return global::Java.Lang.Object.GetObject<global::Device.Common.IDeviceService> (__rm, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='DeviceServer']/method[@name='getIExternalGpioService' and count(parameter)=0]"
		public static global::Device.Common.IExternalGpioService? IExternalGpioService {
			[Register ("getIExternalGpioService", "()Ldevice/common/IExternalGpioService;", "")]
			get {
		if (id_getIExternalGpioService == IntPtr.Zero)
			id_getIExternalGpioService = JNIEnv.GetStaticMethodID (class_ref, "getIExternalGpioService", "()Ldevice/common/IExternalGpioService;");
		// Nothing from the result is cached: each read of the property calls into Java again.
		var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_getIExternalGpioService);
		return global::Java.Lang.Object.GetObject<global::Device.Common.IExternalGpioService> (__rm, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='DeviceServer']/method[@name='getIHiJackService' and count(parameter)=0]"
		public static global::Device.Common.IHiJackService? IHiJackService {
			[Register ("getIHiJackService", "()Ldevice/common/IHiJackService;", "")]
			get {
		if (id_getIHiJackService == IntPtr.Zero)
			id_getIHiJackService = JNIEnv.GetStaticMethodID (class_ref, "getIHiJackService", "()Ldevice/common/IHiJackService;");
		var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_getIHiJackService);
		return global::Java.Lang.Object.GetObject<global::Device.Common.IHiJackService> (__rm, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='DeviceServer']/method[@name='getII2CService' and count(parameter)=0]"
		public static global::Device.Common.II2CService? II2CService {
			[Register ("getII2CService", "()Ldevice/common/II2CService;", "")]
			get {
		if (id_getII2CService == IntPtr.Zero)
			id_getII2CService = JNIEnv.GetStaticMethodID (class_ref, "getII2CService", "()Ldevice/common/II2CService;");
		var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_getII2CService);
		return global::Java.Lang.Object.GetObject<global::Device.Common.II2CService> (__rm, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='DeviceServer']/method[@name='getIMsrService' and count(parameter)=0]"
		public static global::Device.Common.IMsrService? IMsrService {
			[Register ("getIMsrService", "()Ldevice/common/IMsrService;", "")]
			get {
		if (id_getIMsrService == IntPtr.Zero)
			id_getIMsrService = JNIEnv.GetStaticMethodID (class_ref, "getIMsrService", "()Ldevice/common/IMsrService;");
		var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_getIMsrService);
		return global::Java.Lang.Object.GetObject<global::Device.Common.IMsrService> (__rm, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='DeviceServer']/method[@name='getISPIService' and count(parameter)=0]"
		public static global::Device.Common.ISPIService? ISPIService {
			[Register ("getISPIService", "()Ldevice/common/ISPIService;", "")]
			get {
		if (id_getISPIService == IntPtr.Zero)
			id_getISPIService = JNIEnv.GetStaticMethodID (class_ref, "getISPIService", "()Ldevice/common/ISPIService;");
		var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_getISPIService);
		// Each getter's JNI signature string names the Java return type. It must match the Java
		// method exactly, or the ID lookup fails.
		return global::Java.Lang.Object.GetObject<global::Device.Common.ISPIService> (__rm, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='DeviceServer']/method[@name='getISamService' and count(parameter)=0]"
		public static global::Device.Common.ISamService? ISamService {
			[Register ("getISamService", "()Ldevice/common/ISamService;", "")]
			get {
		if (id_getISamService == IntPtr.Zero)
			id_getISamService = JNIEnv.GetStaticMethodID (class_ref, "getISamService", "()Ldevice/common/ISamService;");
		var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_getISamService);
		return global::Java.Lang.Object.GetObject<global::Device.Common.ISamService> (__rm, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='DeviceServer']/method[@name='getIScannerService' and count(parameter)=0]"
		public static global::Device.Common.IScannerService? IScannerService {
			[Register ("getIScannerService", "()Ldevice/common/IScannerService;", "")]
			get {
		if (id_getIScannerService == IntPtr.Zero)
			id_getIScannerService = JNIEnv.GetStaticMethodID (class_ref, "getIScannerService", "()Ldevice/common/IScannerService;");
		var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_getIScannerService);
		return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (__rm, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='DeviceServer']/method[@name='getISerialService' and count(parameter)=0]"
		public static global::Device.Common.ISerialService? ISerialService {
			[Register ("getISerialService", "()Ldevice/common/ISerialService;", "")]
			get {
		// As with the other getters, the ID is looked up on the first read only, while the Java
		// call itself happens on every read.
		if (id_getISerialService == IntPtr.Zero)
			id_getISerialService = JNIEnv.GetStaticMethodID (class_ref, "getISerialService", "()Ldevice/common/ISerialService;");
		var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_getISerialService);
		return global::Java.Lang.Object.GetObject<global::Device.Common.ISerialService> (__rm, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
