/*
 * Lets .NET code call a Java object that implements device/common/IExternalGpioService, and lets
 * Java call a .NET implementation of it, both through JNI. The constructor first checks the handle
 * against the interface class found once when the type loads. It then keeps the object's own
 * runtime class as a global reference. Each outbound method looks up its method ID against that
 * class on first use, caches it, and calls Java with arguments packed into a stack-allocated
 * JValue array. The static n_ methods run the other way: they recover the managed object from the
 * native pointer and forward the call, and the Get…Handler methods create each delegate once on
 * demand and then reuse it.
 */
using System;
using Android.Runtime;

namespace Device.Common;

[Register ("device/common/IExternalGpioService", DoNotGenerateAcw=true)]
internal class IExternalGpioServiceInvoker : global::Java.Lang.Object, IExternalGpioService {

	/// <summary>
	/// Global reference to the wrapped object's runtime class, set in the constructor and released
	/// in Dispose. Method IDs are resolved against this class, not against java_class_ref.
	/// </summary>
	IntPtr class_ref;

	/// <summary>
	/// ThresholdClass and ThresholdType give the base Java.Lang.Object this object's class
	/// reference and the invoker type.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (IExternalGpioServiceInvoker); }
	}

	/// <summary>
	/// Returns the managed peer for the handle, creating one if needed; transfer states whether the
	/// caller's reference passes to the wrapper.
	/// </summary>
	public static IExternalGpioService GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<IExternalGpioService> (handle, transfer);
	}

	/// <summary>
	/// Runs before the base constructor, so a handle whose object does not implement the interface
	/// throws InvalidCastException and no peer is built. It relies on the static java_class_ref
	/// being set when the type loads.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "device.common.IExternalGpioService"));
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// Zeroing after the delete means a second Dispose skips the release instead of freeing the
		// same global reference twice.
		if (class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (class_ref);
		class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IExternalGpioServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass gives a local reference that dies with the current JNI frame, so it is
		// promoted to a global one and the local reference is freed right away.
		IntPtr local_class = JNIEnv.GetObjectClass (Handle);
		class_ref = JNIEnv.NewGlobalRef (local_class);
		JNIEnv.DeleteLocalRef (local_class);
	}

	static  Delegate cb_ExternalGpioExport_I;
	/// <summary>
	/// Per-instance cache of the method ID; zero means it has not been looked up yet.
	/// </summary>
	IntPtr id_ExternalGpioExport_I;
	
				
	static  Delegate GetExternalGpioExport_IHandler ()
	{
		// Creates the delegate on first request and returns the same one afterwards.
		if (cb_ExternalGpioExport_I == null)
			cb_ExternalGpioExport_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ExternalGpioExport_I);
		return cb_ExternalGpioExport_I;
	}

	/// <summary>
	/// Java still owns native__this, so DoNotTransfer leaves that reference alone while the managed
	/// object is found and called.
	/// </summary>
	static int n_ExternalGpioExport_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		Device.Common.IExternalGpioService __this = global::Java.Lang.Object.GetObject<Device.Common.IExternalGpioService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.ExternalGpioExport (p0);
	}
	
				
	public unsafe int ExternalGpioExport (int p0)
	{
		if (id_ExternalGpioExport_I == IntPtr.Zero)
			id_ExternalGpioExport_I = JNIEnv.GetMethodID (class_ref, "ExternalGpioExport", "(I)I");
					// Stack memory holds the argument only for the length of this call.
					JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		int __ret = JNIEnv.CallIntMethod (Handle, id_ExternalGpioExport_I, __args);
		return __ret;
			}

	static  Delegate cb_ExternalGpioGetValue_I;
	IntPtr id_ExternalGpioGetValue_I;
	
				
	static  Delegate GetExternalGpioGetValue_IHandler ()
	{
		if (cb_ExternalGpioGetValue_I == null)
			cb_ExternalGpioGetValue_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ExternalGpioGetValue_I);
		return cb_ExternalGpioGetValue_I;
	}

	static int n_ExternalGpioGetValue_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		Device.Common.IExternalGpioService __this = global::Java.Lang.Object.GetObject<Device.Common.IExternalGpioService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.ExternalGpioGetValue (p0);
	}
	
				
	public unsafe int ExternalGpioGetValue (int p0)
	{
		if (id_ExternalGpioGetValue_I == IntPtr.Zero)
			id_ExternalGpioGetValue_I = JNIEnv.GetMethodID (class_ref, "ExternalGpioGetValue", "(I)I");
					JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		int __ret = JNIEnv.CallIntMethod (Handle, id_ExternalGpioGetValue_I, __args);
		return __ret;
			}

	static  Delegate cb_ExternalGpioSetDirection_III;
	IntPtr id_ExternalGpioSetDirection_III;
	
				
	static  Delegate GetExternalGpioSetDirection_IIIHandler ()
	{
		if (cb_ExternalGpioSetDirection_III == null)
			cb_ExternalGpioSetDirection_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_I) n_ExternalGpioSetDirection_III);
		return cb_ExternalGpioSetDirection_III;
	}

	static int n_ExternalGpioSetDirection_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
	{
		Device.Common.IExternalGpioService __this = global::Java.Lang.Object.GetObject<Device.Common.IExternalGpioService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.ExternalGpioSetDirection (p0, p1, p2);
	}
	
				
	public unsafe int ExternalGpioSetDirection (int p0, int p1, int p2)
	{
		if (id_ExternalGpioSetDirection_III == IntPtr.Zero)
			id_ExternalGpioSetDirection_III = JNIEnv.GetMethodID (class_ref, "ExternalGpioSetDirection", "(III)I");
					JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		int __ret = JNIEnv.CallIntMethod (Handle, id_ExternalGpioSetDirection_III, __args);
		return __ret;
			}

	static  Delegate cb_ExternalGpioSetValue_II;
	IntPtr id_ExternalGpioSetValue_II;
	
				
	static  Delegate GetExternalGpioSetValue_IIHandler ()
	{
		if (cb_ExternalGpioSetValue_II == null)
			cb_ExternalGpioSetValue_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_ExternalGpioSetValue_II);
		return cb_ExternalGpioSetValue_II;
	}

	static int n_ExternalGpioSetValue_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
	{
		Device.Common.IExternalGpioService __this = global::Java.Lang.Object.GetObject<Device.Common.IExternalGpioService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.ExternalGpioSetValue (p0, p1);
	}
	
				
	public unsafe int ExternalGpioSetValue (int p0, int p1)
	{
		if (id_ExternalGpioSetValue_II == IntPtr.Zero)
			id_ExternalGpioSetValue_II = JNIEnv.GetMethodID (class_ref, "ExternalGpioSetValue", "(II)I");
					JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		int __ret = JNIEnv.CallIntMethod (Handle, id_ExternalGpioSetValue_II, __args);
		return __ret;
			}

	static  Delegate cb_ExternalGpioUnexport_I;
	IntPtr id_ExternalGpioUnexport_I;
	
				
	static  Delegate GetExternalGpioUnexport_IHandler ()
	{
		if (cb_ExternalGpioUnexport_I == null)
			cb_ExternalGpioUnexport_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ExternalGpioUnexport_I);
		return cb_ExternalGpioUnexport_I;
	}

	static int n_ExternalGpioUnexport_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		Device.Common.IExternalGpioService __this = global::Java.Lang.Object.GetObject<Device.Common.IExternalGpioService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.ExternalGpioUnexport (p0);
	}
	
				
	public unsafe int ExternalGpioUnexport (int p0)
	{
		if (id_ExternalGpioUnexport_I == IntPtr.Zero)
			id_ExternalGpioUnexport_I = JNIEnv.GetMethodID (class_ref, "ExternalGpioUnexport", "(I)I");
					JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		int __ret = JNIEnv.CallIntMethod (Handle, id_ExternalGpioUnexport_I, __args);
		return __ret;
			}

	static  Delegate cb_asBinder;
	IntPtr id_asBinder;
	
				
	static  Delegate GetAsBinderHandler ()
	{
		if (cb_asBinder == null)
			cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
		return cb_asBinder;
	}

	static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
	{
		Device.Common.IExternalGpioService __this = global::Java.Lang.Object.GetObject<Device.Common.IExternalGpioService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The returned binder goes back to Java as a new local reference, which is the form a JNI
		// native method returns.
		return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
	}
	
				
	public Android.OS.IBinder? AsBinder ()
	{
		if (id_asBinder == IntPtr.Zero)
			id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
		// CallObjectMethod returns a local reference; TransferLocalRef hands it to the wrapper,
		// which takes over releasing it. The declared result may be null.
		return Java.Lang.Object.GetObject<Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			}

	/// <summary>
	/// Resolved once when the type loads and shared by all instances; Validate checks every
	/// incoming handle against it.
	/// </summary>
	static IntPtr java_class_ref = JNIEnv.FindClass ("device/common/IExternalGpioService");
}
