using System;
using Android.Runtime;

namespace Device.Common {
	public abstract partial class HiddenServiceStub {
		// The Proxy members whose n_ handlers the other pieces hold, bound like PulseExtendLED.
		public partial class Proxy {

			[Register ("pulseLED", "(I)V", "GetPulseLED_IHandler")]
			public virtual unsafe void PulseLED (int p0)
			{
				// The method ID is looked up once and cached for every later call.
				if (id_pulseLED_I == IntPtr.Zero)
					id_pulseLED_I = JNIEnv.GetMethodID (class_ref, "pulseLED", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A plain Proxy calls virtually; a managed subclass calls the Java body
				// nonvirtually so its own override is not re-entered.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_pulseLED_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "pulseLED", "(I)V"), __args);
			}

			[Register ("setSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void SetSystemProperty (string? p0, string? p1)
			{
				if (id_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (native_p1);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setSystemProperty_Ljava_lang_String_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)V"), __args);
				} finally {
					// Released in finally so both local references are freed even when the Java
					// call throws.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}
	}
}
