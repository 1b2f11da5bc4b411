using System;
using Android.Runtime;

namespace Com.Dorvivex.Deviceapi.Interfaces {

	/// <summary>
	/// Wraps a Java object that implements IConnectionStatusCallback, as the Register attribute of the interface
	/// names it: each call looks its method up on the object's own class and calls it there.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/interfaces/ConnectionStatusCallback", DoNotGenerateAcw=true)]
	internal class IConnectionStatusCallbackInvoker : global::Java.Lang.Object, IConnectionStatusCallback {

		IntPtr class_ref;

		public IConnectionStatusCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			IntPtr local_class = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_class);
			JNIEnv.DeleteLocalRef (local_class);
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		IntPtr id_getStatus_Lcom_dorvivex_deviceapi_interfaces_ConnectionStatus_Ljava_lang_Object_;
		public unsafe void GetStatus (global::Com.Dorvivex.Deviceapi.Interfaces.ConnectionStatus p0, global::Java.Lang.Object p1)
		{
			if (id_getStatus_Lcom_dorvivex_deviceapi_interfaces_ConnectionStatus_Ljava_lang_Object_ == IntPtr.Zero)
				id_getStatus_Lcom_dorvivex_deviceapi_interfaces_ConnectionStatus_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "getStatus", "(Lcom/dorvivex/deviceapi/interfaces/ConnectionStatus;Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_getStatus_Lcom_dorvivex_deviceapi_interfaces_ConnectionStatus_Ljava_lang_Object_, __args);
		}
	}
}
