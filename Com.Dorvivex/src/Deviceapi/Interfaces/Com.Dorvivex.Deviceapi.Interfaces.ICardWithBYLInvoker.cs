using System;
using Android.Runtime;

namespace Com.Dorvivex.Deviceapi.Interfaces {

	/// <summary>
	/// Wraps a Java object that implements ICardWithBYL, as the Register attribute of the interface
	/// names it: each call looks its method up on the object's own class and calls it there.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/interfaces/ICardWithBYL", DoNotGenerateAcw=true)]
	internal class ICardWithBYLInvoker : global::Java.Lang.Object, ICardWithBYL {

		IntPtr class_ref;

		public ICardWithBYLInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			// Local refs last only until the native frame returns, so the class is promoted to a
			// global ref that later GetMethodID calls can use. The local ref is then freed at
			// once.
			IntPtr local_class = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_class);
			JNIEnv.DeleteLocalRef (local_class);
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a second Dispose a no-op instead of freeing the
			// global ref twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		IntPtr id_isPowerOn;
		public unsafe bool IsPowerOn {
			get {
				// Method IDs are looked up once and cached. They stay valid while class_ref holds
				// the class.
				if (id_isPowerOn == IntPtr.Zero)
					id_isPowerOn = JNIEnv.GetMethodID (class_ref, "isPowerOn", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isPowerOn);
			}
		}

		IntPtr id_getPsamCardID;
		public unsafe string PsamCardID {
			get {
				if (id_getPsamCardID == IntPtr.Zero)
					id_getPsamCardID = JNIEnv.GetMethodID (class_ref, "getPsamCardID", "()Ljava/lang/String;");
				// TransferLocalRef hands the returned local ref to GetString, which releases it
				// after copying, so nothing builds up per call.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPsamCardID), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_Consume_F;
		public unsafe string[] Consume (float p0)
		{
			if (id_Consume_F == IntPtr.Zero)
				id_Consume_F = JNIEnv.GetMethodID (class_ref, "Consume", "(F)[Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// GetArray converts the result to string[] and releases its local ref as well.
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_Consume_F, __args), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		IntPtr id_cardConsumeConfirm_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		public unsafe string CardConsumeConfirm (string p0, string p1, string p2)
		{
			if (id_cardConsumeConfirm_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_cardConsumeConfirm_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "cardConsumeConfirm", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Each argument string becomes a new local ref. The finally block frees all three even
			// when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_cardConsumeConfirm_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		IntPtr id_cleanFaultCard;
		public unsafe void CleanFaultCard ()
		{
			if (id_cleanFaultCard == IntPtr.Zero)
				id_cleanFaultCard = JNIEnv.GetMethodID (class_ref, "cleanFaultCard", "()V");
			JNIEnv.CallVoidMethod (Handle, id_cleanFaultCard);
		}

		IntPtr id_free;
		public unsafe bool Free ()
		{
			if (id_free == IntPtr.Zero)
				id_free = JNIEnv.GetMethodID (class_ref, "free", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_free);
		}

		IntPtr id_getBalance;
		public unsafe string[] GetBalance ()
		{
			if (id_getBalance == IntPtr.Zero)
				id_getBalance = JNIEnv.GetMethodID (class_ref, "getBalance", "()[Ljava/lang/String;");
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getBalance), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		IntPtr id_getMessage_I;
		public unsafe string GetMessage (int p0)
		{
			if (id_getMessage_I == IntPtr.Zero)
				id_getMessage_I = JNIEnv.GetMethodID (class_ref, "getMessage", "(I)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMessage_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_init;
		public unsafe bool Init ()
		{
			if (id_init == IntPtr.Zero)
				id_init = JNIEnv.GetMethodID (class_ref, "init", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_init);
		}
	}
}
