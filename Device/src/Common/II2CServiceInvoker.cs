/*
 * Bridges II2CService between Java and managed code in both directions. For outgoing calls, it
 * wraps a Java object that implements device/common/II2CService. Each public method caches a
 * method ID looked up on class_ref (a global reference to that object's own class), marshals the
 * arguments, calls through JNI on Handle and releases its local references. For incoming calls,
 * the interface's Register attributes name the static Get...Handler methods here. Each one builds
 * a delegate around an n_ method once and caches it. That n_ method maps the Java this and
 * arguments to managed values, calls the managed implementation and copies byte arrays back into
 * the Java array. The constructor checks the handle's type, and Dispose releases the class
 * reference.
 */
using System;
using Android.Runtime;

namespace Device.Common {

	[Register ("device/common/II2CService", DoNotGenerateAcw=true)]
	internal class II2CServiceInvoker : global::Java.Lang.Object, global::Device.Common.II2CService {

		/// <summary>
		/// Static reference to the interface class, used only by Validate to test whether a handle
		/// implements II2CService.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("device/common/II2CService");

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor. Method
		/// IDs are looked up on this class, so they are cached per instance rather than in static
		/// fields.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (II2CServiceInvoker); }
		}

		/// <summary>
		/// Returns the managed II2CService for a handle; transfer says whether the wrapper takes
		/// ownership of that reference.
		/// </summary>
		public static global::Device.Common.II2CService? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.II2CService> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor because it is evaluated as the base call's argument. A
		/// handle whose object does not implement the interface causes an InvalidCastException
		/// naming its Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "device.common.II2CService"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference only if one is held, then zeroes it so a second
		/// Dispose does not delete it again. The base dispose runs last.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference, which is only good for the current native
		/// frame. It is promoted to a global reference so class_ref stays usable on later calls,
		/// and the local one is deleted at once.
		/// </summary>
		public II2CServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached callback delegates, one per Java method, kept in static fields so the same
		/// delegate is reused on later calls and stays reachable. Each Get...Handler fills its
		/// field on first use.
		/// </summary>
		static Delegate cb_close_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetClose_Ljava_lang_String_Handler ()
		{
			if (cb_close_Ljava_lang_String_ == null)
				cb_close_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Close_Ljava_lang_String_);
			return cb_close_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry point for close. Both references belong to the calling Java frame,
		/// so DoNotTransfer leaves them alone. The null-forgiving operators pass the converted
		/// values on without a null check.
		/// </summary>
		static void n_Close_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.II2CService __this = global::Java.Lang.Object.GetObject<global::Device.Common.II2CService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Close (p0);
		}
#pragma warning restore 0169

		IntPtr id_close_Ljava_lang_String_;
		/// <summary>
		/// Managed-to-Java call. The string's local reference is deleted only after the Java method
		/// returns.
		/// </summary>
		public unsafe void Close (string? p0)
		{
			if (id_close_Ljava_lang_String_ == IntPtr.Zero)
				id_close_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "close", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_close_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_getParcelFileDescriptor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetParcelFileDescriptor_Ljava_lang_String_Handler ()
		{
			if (cb_getParcelFileDescriptor_Ljava_lang_String_ == null)
				cb_getParcelFileDescriptor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetParcelFileDescriptor_Ljava_lang_String_);
			return cb_getParcelFileDescriptor_Ljava_lang_String_;
		}

		static IntPtr n_GetParcelFileDescriptor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.II2CService __this = global::Java.Lang.Object.GetObject<global::Device.Common.II2CService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed result into a local reference that the Java
			// caller receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.GetParcelFileDescriptor (p0));
		}
#pragma warning restore 0169

		IntPtr id_getParcelFileDescriptor_Ljava_lang_String_;
		public unsafe global::Android.OS.ParcelFileDescriptor? GetParcelFileDescriptor (string? p0)
		{
			if (id_getParcelFileDescriptor_Ljava_lang_String_ == IntPtr.Zero)
				id_getParcelFileDescriptor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getParcelFileDescriptor", "(Ljava/lang/String;)Landroid/os/ParcelFileDescriptor;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// TransferLocalRef gives ownership of the returned reference to the wrapper. The
			// result is kept in __ret so the argument string can be freed before returning.
			var __ret = global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (JNIEnv.CallObjectMethod (Handle, id_getParcelFileDescriptor_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_open_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOpen_Ljava_lang_String_IHandler ()
		{
			if (cb_open_Ljava_lang_String_I == null)
				cb_open_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_Open_Ljava_lang_String_I);
			return cb_open_Ljava_lang_String_I;
		}

		static bool n_Open_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Device.Common.II2CService __this = global::Java.Lang.Object.GetObject<global::Device.Common.II2CService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.Open (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_open_Ljava_lang_String_I;
		public unsafe bool Open (string? p0, int p1)
		{
			if (id_open_Ljava_lang_String_I == IntPtr.Zero)
				id_open_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "open", "(Ljava/lang/String;I)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			var __ret = JNIEnv.CallBooleanMethod (Handle, id_open_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_read_Ljava_lang_String_arrayBI;
#pragma warning disable 0169
		static Delegate GetRead_Ljava_lang_String_arrayBIHandler ()
		{
			if (cb_read_Ljava_lang_String_arrayBI == null)
				cb_read_Ljava_lang_String_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_I) n_Read_Ljava_lang_String_arrayBI);
			return cb_read_Ljava_lang_String_arrayBI;
		}

		static int n_Read_Ljava_lang_String_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Device.Common.II2CService __this = global::Java.Lang.Object.GetObject<global::Device.Common.II2CService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java array into a new managed byte[], so the managed Read works
			// on a copy. When the conversion yields null, nothing is copied back.
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Read (p0, p1!, p2);
			// Writes the managed copy back into the caller's Java array, so bytes filled in by the
			// managed Read reach Java. If Read fills 3 bytes of an 8-byte array, the whole array
			// is copied, including the 5 untouched bytes.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_read_Ljava_lang_String_arrayBI;
		public unsafe int Read (string? p0, byte[]? p1, int p2)
		{
			if (id_read_Ljava_lang_String_arrayBI == IntPtr.Zero)
				id_read_Ljava_lang_String_arrayBI = JNIEnv.GetMethodID (class_ref, "read", "(Ljava/lang/String;[BI)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// NewArray makes a Java copy of p1 that the Java read method fills. The copy is read
			// back into p1 and then deleted below, but only when p1 is non-null.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			var __ret = JNIEnv.CallIntMethod (Handle, id_read_Ljava_lang_String_arrayBI, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static Delegate cb_setSlaveAddress_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetSetSlaveAddress_Ljava_lang_String_IHandler ()
		{
			if (cb_setSlaveAddress_Ljava_lang_String_I == null)
				cb_setSlaveAddress_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetSlaveAddress_Ljava_lang_String_I);
			return cb_setSlaveAddress_Ljava_lang_String_I;
		}

		static void n_SetSlaveAddress_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Device.Common.II2CService __this = global::Java.Lang.Object.GetObject<global::Device.Common.II2CService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSlaveAddress (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_setSlaveAddress_Ljava_lang_String_I;
		public unsafe void SetSlaveAddress (string? p0, int p1)
		{
			if (id_setSlaveAddress_Ljava_lang_String_I == IntPtr.Zero)
				id_setSlaveAddress_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "setSlaveAddress", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_setSlaveAddress_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_write_Ljava_lang_String_arrayBII;
#pragma warning disable 0169
		static Delegate GetWrite_Ljava_lang_String_arrayBIIHandler ()
		{
			if (cb_write_Ljava_lang_String_arrayBII == null)
				cb_write_Ljava_lang_String_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLII_Z) n_Write_Ljava_lang_String_arrayBII);
			return cb_write_Ljava_lang_String_arrayBII;
		}

		static bool n_Write_Ljava_lang_String_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3)
		{
			global::Device.Common.II2CService __this = global::Java.Lang.Object.GetObject<global::Device.Common.II2CService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Write uses the same round trip as Read: the Java array is copied into managed
			// memory, and afterwards the managed copy is written back over the Java array.
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.Write (p0, p1!, p2, p3);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_write_Ljava_lang_String_arrayBII;
		public unsafe bool Write (string? p0, byte[]? p1, int p2, int p3)
		{
			if (id_write_Ljava_lang_String_arrayBII == IntPtr.Zero)
				id_write_Ljava_lang_String_arrayBII = JNIEnv.GetMethodID (class_ref, "write", "(Ljava/lang/String;[BII)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			var __ret = JNIEnv.CallBooleanMethod (Handle, id_write_Ljava_lang_String_arrayBII, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Callback pieces for asBinder, which II2CService gets from IInterface. They follow the
		/// same caching pattern as the other handlers.
		/// </summary>
		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.II2CService __this = global::Java.Lang.Object.GetObject<global::Device.Common.II2CService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		IntPtr id_asBinder;
		/// <summary>
		/// The returned binder's local reference is transferred to the wrapper, so nothing is left
		/// to delete here.
		/// </summary>
		public global::Android.OS.IBinder? AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}
	}
}
