/*
 * Wraps the Java class device.sdk.ExternalGpioManager. A static Instance getter fetches a
 * Java-side object. Five instance methods (ExternalGpioExport, ExternalGpioUnexport,
 * ExternalGpioGetValue, ExternalGpioSetValue, ExternalGpioSetDirection) pass their int arguments
 * to the Java methods of the same names and return the Java int result unchanged. Each instance
 * method caches its method ID on the first call and chooses virtual or nonvirtual dispatch by
 * comparing the runtime type with ExternalGpioManager. Each also has a static n_ callback with a
 * lazily built delegate, so when Java invokes the method on a managed subclass, the override runs.
 */
using System;
using Android.Runtime;

namespace Device.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='device.sdk']/class[@name='ExternalGpioManager']"
	[global::Android.Runtime.Register ("device/sdk/ExternalGpioManager", DoNotGenerateAcw=true)]
	public class ExternalGpioManager : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class reference, shared by the constructor, Instance and every method ID
		/// lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static IntPtr id_getInstance;
		/// <summary>
		/// Each Java method has two statics. The cb_ delegate is built on the first Java-to-managed
		/// request, and the id_ method ID is cached on the first managed-to-Java call. Both start
		/// out null or zero.
		/// </summary>
		static Delegate cb_ExternalGpioExport_I;
		static IntPtr id_ExternalGpioExport_I;
		static Delegate cb_ExternalGpioGetValue_I;
		static IntPtr id_ExternalGpioGetValue_I;
		static Delegate cb_ExternalGpioSetDirection_III;
		static IntPtr id_ExternalGpioSetDirection_III;
		static Delegate cb_ExternalGpioSetValue_II;
		static IntPtr id_ExternalGpioSetValue_II;
		static Delegate cb_ExternalGpioUnexport_I;
		static IntPtr id_ExternalGpioUnexport_I;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("device/sdk/ExternalGpioManager", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() in each instance method to choose between virtual and
		/// nonvirtual dispatch.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (ExternalGpioManager); }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether this wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected ExternalGpioManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ExternalGpioManager']/method[@name='<init>' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ExternalGpioManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Set when the runtime is attaching this wrapper to a Java object that already exists.
			// Returning here keeps it from creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Subclass path: the subclass's own Java type is instantiated, which lets Java calls
			// reach its overrides through the n_ callbacks.
			if (GetType () != typeof (ExternalGpioManager)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ExternalGpioManager']/method[@name='getInstance' and count(parameter)=0]"
		public static ExternalGpioManager? Instance {
			[Register ("getInstance", "()Ldevice/sdk/ExternalGpioManager;", "")]
			get {
		// The static getInstance method is called on every read of Instance; only its ID is
		// cached.
		if (id_getInstance == IntPtr.Zero)
			id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Ldevice/sdk/ExternalGpioManager;");
		var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance);
		// The wrapper takes over the returned local reference. A null Java result gives a null
		// property.
		return global::Java.Lang.Object.GetObject<ExternalGpioManager> (__rm, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The delegate type matches the shape of n_ExternalGpioExport_I: two pointers and an int
		/// in, an int out. The Register attribute on ExternalGpioExport names this method for the
		/// runtime.
		/// </summary>
		static Delegate GetExternalGpioExport_IHandler ()
		{
			if (cb_ExternalGpioExport_I == null)
				cb_ExternalGpioExport_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_ExternalGpioExport_I));
			return cb_ExternalGpioExport_I;
		}

		static int n_ExternalGpioExport_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The JNI caller keeps ownership of the receiver reference, hence DoNotTransfer. The
			// virtual call lets a managed override produce the int sent back to Java.
			var __this = global::Java.Lang.Object.GetObject<ExternalGpioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ExternalGpioExport (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ExternalGpioManager']/method[@name='ExternalGpioExport' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("ExternalGpioExport", "(I)I", "GetExternalGpioExport_IHandler")]
		public unsafe virtual int ExternalGpioExport (int p0)
		{
			if (id_ExternalGpioExport_I == IntPtr.Zero)
				id_ExternalGpioExport_I = JNIEnv.GetMethodID (class_ref, "ExternalGpioExport", "(I)I");

			// An exact type makes a plain virtual call, with p0 packed as a JNI int. A subclass
			// makes a nonvirtual call on the Java class, so an override that calls base reaches
			// Java rather than itself.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_ExternalGpioExport_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ExternalGpioExport", "(I)I"), new JValue (p0));
		}

		static Delegate GetExternalGpioGetValue_IHandler ()
		{
			if (cb_ExternalGpioGetValue_I == null)
				cb_ExternalGpioGetValue_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_ExternalGpioGetValue_I));
			return cb_ExternalGpioGetValue_I;
		}

		static int n_ExternalGpioGetValue_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ExternalGpioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ExternalGpioGetValue (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ExternalGpioManager']/method[@name='ExternalGpioGetValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("ExternalGpioGetValue", "(I)I", "GetExternalGpioGetValue_IHandler")]
		public unsafe virtual int ExternalGpioGetValue (int p0)
		{
			if (id_ExternalGpioGetValue_I == IntPtr.Zero)
				id_ExternalGpioGetValue_I = JNIEnv.GetMethodID (class_ref, "ExternalGpioGetValue", "(I)I");

			// Same dispatch as ExternalGpioExport. The int from Java is returned as is, with no
			// checking or translation here.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_ExternalGpioGetValue_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ExternalGpioGetValue", "(I)I"), new JValue (p0));
		}

		static Delegate GetExternalGpioSetDirection_IIIHandler ()
		{
			// Three int parameters need a different delegate type from the one-argument methods.
			// It must keep matching the signature of n_ExternalGpioSetDirection_III.
			if (cb_ExternalGpioSetDirection_III == null)
				cb_ExternalGpioSetDirection_III = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIII_I (n_ExternalGpioSetDirection_III));
			return cb_ExternalGpioSetDirection_III;
		}

		static int n_ExternalGpioSetDirection_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<ExternalGpioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ExternalGpioSetDirection (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ExternalGpioManager']/method[@name='ExternalGpioSetDirection' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("ExternalGpioSetDirection", "(III)I", "GetExternalGpioSetDirection_IIIHandler")]
		public unsafe virtual int ExternalGpioSetDirection (int p0, int p1, int p2)
		{
			if (id_ExternalGpioSetDirection_III == IntPtr.Zero)
				id_ExternalGpioSetDirection_III = JNIEnv.GetMethodID (class_ref, "ExternalGpioSetDirection", "(III)I");

			// Arguments reach Java in the order p0, p1, p2. Reordering the JValue list here would
			// hand them to different Java parameters.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_ExternalGpioSetDirection_III, new JValue (p0), new JValue (p1), new JValue (p2));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ExternalGpioSetDirection", "(III)I"), new JValue (p0), new JValue (p1), new JValue (p2));
		}

		static Delegate GetExternalGpioSetValue_IIHandler ()
		{
			if (cb_ExternalGpioSetValue_II == null)
				cb_ExternalGpioSetValue_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_I (n_ExternalGpioSetValue_II));
			return cb_ExternalGpioSetValue_II;
		}

		static int n_ExternalGpioSetValue_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<ExternalGpioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ExternalGpioSetValue (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ExternalGpioManager']/method[@name='ExternalGpioSetValue' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("ExternalGpioSetValue", "(II)I", "GetExternalGpioSetValue_IIHandler")]
		public unsafe virtual int ExternalGpioSetValue (int p0, int p1)
		{
			if (id_ExternalGpioSetValue_II == IntPtr.Zero)
				id_ExternalGpioSetValue_II = JNIEnv.GetMethodID (class_ref, "ExternalGpioSetValue", "(II)I");

			// p0 and p1 are passed in that order as the two Java int parameters.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_ExternalGpioSetValue_II, new JValue (p0), new JValue (p1));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ExternalGpioSetValue", "(II)I"), new JValue (p0), new JValue (p1));
		}

		static Delegate GetExternalGpioUnexport_IHandler ()
		{
			if (cb_ExternalGpioUnexport_I == null)
				cb_ExternalGpioUnexport_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_ExternalGpioUnexport_I));
			return cb_ExternalGpioUnexport_I;
		}

		static int n_ExternalGpioUnexport_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Callback for Java calls of ExternalGpioUnexport, with the same shape as the export
			// callback.
			var __this = global::Java.Lang.Object.GetObject<ExternalGpioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ExternalGpioUnexport (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ExternalGpioManager']/method[@name='ExternalGpioUnexport' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("ExternalGpioUnexport", "(I)I", "GetExternalGpioUnexport_IHandler")]
		public unsafe virtual int ExternalGpioUnexport (int p0)
		{
			// Lazily cached like the other IDs, so a wrong name or signature string here fails
			// only when this method is first called.
			if (id_ExternalGpioUnexport_I == IntPtr.Zero)
				id_ExternalGpioUnexport_I = JNIEnv.GetMethodID (class_ref, "ExternalGpioUnexport", "(I)I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_ExternalGpioUnexport_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ExternalGpioUnexport", "(I)I"), new JValue (p0));
		}

	}
}
