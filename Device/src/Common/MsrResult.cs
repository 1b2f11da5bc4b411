/*
 * Lets C# code use a Java object of class device/common/MsrResult through JNI. The Creator
 * property and five instance properties read or write Java fields directly; the other members call
 * the Java getters, setters and Parcelable methods. Each member looks up its JNI field or method
 * ID against class_ref the first time it runs and keeps it in a static IntPtr, where IntPtr.Zero
 * means not yet looked up. Calls from C# go to Java virtually for an exact MsrResult and
 * non-virtually for a C# subclass. Calls from Java into a subclass that overrides a member arrive
 * at the static n_ callbacks, which find the C# peer and run its virtual member.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Device.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='MsrResult']"
	[global::Android.Runtime.Register ("device/common/MsrResult", DoNotGenerateAcw=true)]
	public partial class MsrResult : global::Java.Lang.Object, global::Android.OS.IParcelable {
		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator? Creator {
			get {
				// A zero ID means CREATOR has not been looked up yet. The descriptor names the
				// android.os.Parcelable$Creator type. A JNI field ID stays valid while the class
				// is loaded, so the lookup happens once.
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				// The wrapper is not cached: each read fetches the static field again.
				// GetStaticObjectField returns a new local reference, and TransferLocalRef gives
				// it to GetObject, so no local reference is left behind after the wrapper is
				// built.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cached static field ID for CREATOR, used only by the Creator getter.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/field[@name='msr_read_track_error']"
		[Register ("msr_read_track_error")]
		public int MsrReadTrackError {
			get {
				// Reads the Java int field directly, so no Java getter runs and no Java override
				// can change the value. The "I" descriptor must match the field's Java int type,
				// or the lookup cannot find the field.
				if (msr_read_track_error_jfieldId == IntPtr.Zero)
					msr_read_track_error_jfieldId = JNIEnv.GetFieldID (class_ref, "msr_read_track_error", "I");
				return JNIEnv.GetIntField (Handle, msr_read_track_error_jfieldId);
			}
			set {
				// The setter repeats the lazy lookup because either accessor may run first; both
				// accessors share one cached ID.
				if (msr_read_track_error_jfieldId == IntPtr.Zero)
					msr_read_track_error_jfieldId = JNIEnv.GetFieldID (class_ref, "msr_read_track_error", "I");
				// SetField writes straight into the Java object with no Java setter in between, so
				// any int, negatives included, is stored as given.
				JNIEnv.SetField (Handle, msr_read_track_error_jfieldId, value);
			}
		}
		/// <summary>
		/// Field ID shared by both accessors of MsrReadTrackError; IntPtr.Zero until one of them
		/// first runs.
		/// </summary>
		static IntPtr msr_read_track_error_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/field[@name='msr_read_track_type']"
		[Register ("msr_read_track_type")]
		public int MsrReadTrackType {
			get {
				// Same direct field read as MsrReadTrackError, but with a separate cached ID,
				// because JNI field IDs are per field.
				if (msr_read_track_type_jfieldId == IntPtr.Zero)
					msr_read_track_type_jfieldId = JNIEnv.GetFieldID (class_ref, "msr_read_track_type", "I");
				return JNIEnv.GetIntField (Handle, msr_read_track_type_jfieldId);
			}
			set {
				if (msr_read_track_type_jfieldId == IntPtr.Zero)
					msr_read_track_type_jfieldId = JNIEnv.GetFieldID (class_ref, "msr_read_track_type", "I");
				// Stores the value with no range check on either side of the bridge.
				JNIEnv.SetField (Handle, msr_read_track_type_jfieldId, value);
			}
		}
		/// <summary>
		/// Field ID shared by both accessors of MsrReadTrackType.
		/// </summary>
		static IntPtr msr_read_track_type_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/field[@name='msr_track1_buf']"
		[Register ("msr_track1_buf")]
		public global::System.Collections.Generic.IList<byte>? MsrTrack1Buf {
			get {
				// "[B" is the JNI descriptor for a Java byte array, so the field is fetched as an
				// object reference rather than as a primitive.
				if (msr_track1_buf_jfieldId == IntPtr.Zero)
					msr_track1_buf_jfieldId = JNIEnv.GetFieldID (class_ref, "msr_track1_buf", "[B");
				// FromJniHandle takes ownership of the local reference through TransferLocalRef
				// and wraps the array; the nullable return allows for an unset field. This reads
				// the field and bypasses the Java getter, unlike GetMsrTrack1Buf.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, msr_track1_buf_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (msr_track1_buf_jfieldId == IntPtr.Zero)
					msr_track1_buf_jfieldId = JNIEnv.GetFieldID (class_ref, "msr_track1_buf", "[B");
				// ToLocalJniHandle builds a Java byte array from the C# list and returns a local
				// reference that this setter must release.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					// Once stored in the field, the array stays reachable from the Java object, so
					// deleting the local reference afterwards does not lose it.
					JNIEnv.SetField (Handle, msr_track1_buf_jfieldId, native_value);
				} finally {
					// Done in finally so the local reference is freed even if SetField throws;
					// otherwise repeated sets on one thread would keep filling the JNI local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Field ID shared by both accessors of MsrTrack1Buf.
		/// </summary>
		static IntPtr msr_track1_buf_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/field[@name='msr_track2_buf']"
		[Register ("msr_track2_buf")]
		public global::System.Collections.Generic.IList<byte>? MsrTrack2Buf {
			get {
				// Direct field read with the same ownership handling as MsrTrack1Buf, but with its
				// own field ID.
				if (msr_track2_buf_jfieldId == IntPtr.Zero)
					msr_track2_buf_jfieldId = JNIEnv.GetFieldID (class_ref, "msr_track2_buf", "[B");
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, msr_track2_buf_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (msr_track2_buf_jfieldId == IntPtr.Zero)
					msr_track2_buf_jfieldId = JNIEnv.GetFieldID (class_ref, "msr_track2_buf", "[B");
				// The setter owns this local reference until the finally block below releases it.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, msr_track2_buf_jfieldId, native_value);
				} finally {
					// Released even when SetField throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Field ID shared by both accessors of MsrTrack2Buf.
		/// </summary>
		static IntPtr msr_track2_buf_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/field[@name='msr_track3_buf']"
		[Register ("msr_track3_buf")]
		public global::System.Collections.Generic.IList<byte>? MsrTrack3Buf {
			get {
				// Direct field read of the third byte-array field; the Java getter GetMsrTrack3Buf
				// is not involved.
				if (msr_track3_buf_jfieldId == IntPtr.Zero)
					msr_track3_buf_jfieldId = JNIEnv.GetFieldID (class_ref, "msr_track3_buf", "[B");
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, msr_track3_buf_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (msr_track3_buf_jfieldId == IntPtr.Zero)
					msr_track3_buf_jfieldId = JNIEnv.GetFieldID (class_ref, "msr_track3_buf", "[B");
				// The list is converted into a new Java array; the setter owns the returned local
				// reference.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, msr_track3_buf_jfieldId, native_value);
				} finally {
					// Released in finally, as in the other array-field setters.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Field ID shared by both accessors of MsrTrack3Buf.
		/// </summary>
		static IntPtr msr_track3_buf_jfieldId;

		/// <summary>
		/// Every field and method ID lookup in this class goes through here. FindClass stores the
		/// class handle in java_class_handle on the first call and reuses it after that.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("device/common/MsrResult", ref java_class_handle);
			}
		}

		/// <summary>
		/// Target class for non-virtual calls, so a C# subclass reaches MsrResult's own Java code
		/// instead of being sent back to its override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares this with GetType() to tell an exact MsrResult apart from a C#
		/// subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MsrResult); }
		}

		/// <summary>
		/// Class handle kept by FindClass through class_ref; IntPtr.Zero until the first lookup.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Wraps a Java object that already exists. transfer tells the base class what to do with
		/// javaReference, so it must match how the caller got that reference.
		/// </summary>
		protected MsrResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/constructor[@name='MsrResult' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MsrResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor. Both creation paths below use it.
			const string __id = "()V";
			try {
				// A nonzero Handle means a Java object is already bound to this C# object.
				// Returning here avoids making a second Java instance for the same C# peer.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
			
				// The constructor takes no arguments, so both creation steps get an empty argument
				// array.
				var __o = Array.Empty<JValue> ();
				// For a C# subclass, the Java instance must be of that subclass's own Java type so
				// Java calls reach its overrides. StartCreateInstance with GetType() chooses that
				// type.
				if (GetType () != typeof (MsrResult)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __o),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only after SetHandle has bound the new object, so
					// any call it makes back into C# can find this peer.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, __id, __o);
					return;
				}

				// Exact MsrResult: allocate through this class and the cached constructor ID.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", __id);
				// Same two steps as the subclass path. SetHandle takes over the local reference
				// before FinishCreateInstance invokes the constructor.
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, __o), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor, __o);
			} finally {
			}
		}
		/// <summary>
		/// Cached method ID of the Java constructor, used only when the instance is exactly
		/// MsrResult.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Callback delegate for getCardLength. It is kept in a static field so it stays reachable
		/// for as long as Java might call it.
		/// </summary>
		static Delegate? cb_getCardLength;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the CardLength getter names this factory. The runtime calls it
		/// when it binds a C# subclass that overrides CardLength to its Java type.
		/// </summary>
		static Delegate GetGetCardLengthHandler ()
		{
			// Built on first request only. CreateDelegate wraps n_GetCardLength so that a C#
			// exception is turned into a Java exception instead of escaping across the native
			// boundary.
			if (cb_getCardLength == null)
				cb_getCardLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCardLength);
			return cb_getCardLength;
		}

		/// <summary>
		/// Java calls this with its JNI environment and the receiver object, and gets back the int
		/// the "()I" signature promises.
		/// </summary>
		static int n_GetCardLength (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller. The lookup returns
			// the existing C# peer, and the null-forgiving operator assumes one exists.
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual property, so a subclass override supplies the value Java
			// receives.
			return __this.CardLength;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate for setCardLength, built and kept like cb_getCardLength.
		/// </summary>
		static Delegate? cb_setCardLength_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the CardLength setter.
		/// </summary>
		static Delegate GetSetCardLength_IHandler ()
		{
			if (cb_setCardLength_I == null)
				cb_setCardLength_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCardLength_I);
			return cb_setCardLength_I;
		}

		/// <summary>
		/// Java passes the new length as p0. Assigning the property runs the C# setter, including
		/// any override.
		/// </summary>
		static void n_SetCardLength_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CardLength = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for the Java getter and setter, filled the first time each accessor
		/// runs.
		/// </summary>
		static IntPtr id_getCardLength;
		static IntPtr id_setCardLength_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getCardLength' and count(parameter)=0]"
		public virtual unsafe int CardLength {
			// Binds the getter to Java getCardLength with descriptor "()I" and names the handler
			// factory used when a subclass overrides it.
			[Register ("getCardLength", "()I", "GetGetCardLengthHandler")]
			get {
				if (id_getCardLength == IntPtr.Zero)
					id_getCardLength = JNIEnv.GetMethodID (class_ref, "getCardLength", "()I");
				try {

					// A virtual call lets Java dispatch normally. For a C# subclass, a virtual
					// call would come back through n_GetCardLength into the override, which may
					// call base and so recurse. The non-virtual call avoids that by running
					// MsrResult's Java getter, but its method ID is looked up on every such call
					// rather than cached.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getCardLength);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardLength", "()I"));
				} finally {
				}
			}
			// Binds the setter to Java setCardLength, which takes one int and returns nothing
			// ("(I)V").
			[Register ("setCardLength", "(I)V", "GetSetCardLength_IHandler")]
			set {
				if (id_setCardLength_I == IntPtr.Zero)
					id_setCardLength_I = JNIEnv.GetMethodID (class_ref, "setCardLength", "(I)V");
				try {
					// One JValue on the stack holds the int. It lives only until the setter
					// returns, which covers the synchronous JNI call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same dispatch rule as the getter, so a subclass calling this as base does
					// not come back into its own override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCardLength_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCardLength", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getDisplayCardNo, kept alive in a static field.
		/// </summary>
		static Delegate? cb_getDisplayCardNo;
#pragma warning disable 0169
		static Delegate GetGetDisplayCardNoHandler ()
		{
			if (cb_getDisplayCardNo == null)
				cb_getDisplayCardNo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDisplayCardNo);
			return cb_getDisplayCardNo;
		}

		/// <summary>
		/// Returns a new Java string built from the C# property as the method's result; a subclass
		/// override decides the text.
		/// </summary>
		static IntPtr n_GetDisplayCardNo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DisplayCardNo);
		}
#pragma warning restore 0169

		static Delegate? cb_setDisplayCardNo_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the DisplayCardNo setter.
		/// </summary>
		static Delegate GetSetDisplayCardNo_Ljava_lang_String_Handler ()
		{
			if (cb_setDisplayCardNo_Ljava_lang_String_ == null)
				cb_setDisplayCardNo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDisplayCardNo_Ljava_lang_String_);
			return cb_setDisplayCardNo_Ljava_lang_String_;
		}

		static void n_SetDisplayCardNo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the incoming Java string without taking ownership, since that reference
			// belongs to the Java caller.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.DisplayCardNo = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for getDisplayCardNo and setDisplayCardNo.
		/// </summary>
		static IntPtr id_getDisplayCardNo;
		static IntPtr id_setDisplayCardNo_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getDisplayCardNo' and count(parameter)=0]"
		public virtual unsafe string? DisplayCardNo {
			[Register ("getDisplayCardNo", "()Ljava/lang/String;", "GetGetDisplayCardNoHandler")]
			get {
				if (id_getDisplayCardNo == IntPtr.Zero)
					id_getDisplayCardNo = JNIEnv.GetMethodID (class_ref, "getDisplayCardNo", "()Ljava/lang/String;");
				try {

					// GetString with TransferLocalRef converts the returned Java string into a C#
					// string and releases the local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDisplayCardNo), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDisplayCardNo", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setDisplayCardNo", "(Ljava/lang/String;)V", "GetSetDisplayCardNo_Ljava_lang_String_Handler")]
			set {
				if (id_setDisplayCardNo_Ljava_lang_String_ == IntPtr.Zero)
					id_setDisplayCardNo_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDisplayCardNo", "(Ljava/lang/String;)V");
				// NewString makes a Java string local reference that this setter owns until the
				// finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue carries only the raw reference, so native_value must not be
					// deleted until the call has returned.
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDisplayCardNo_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDisplayCardNo", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Freed even when the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback delegate for getMsrReadError, kept alive in a static field.
		/// </summary>
		static Delegate? cb_getMsrReadError;
#pragma warning disable 0169
		static Delegate GetGetMsrReadErrorHandler ()
		{
			if (cb_getMsrReadError == null)
				cb_getMsrReadError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsrReadError);
			return cb_getMsrReadError;
		}

		static int n_GetMsrReadError (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property so a subclass override supplies the int Java receives.
			return __this.MsrReadError;
		}
#pragma warning restore 0169

		static Delegate? cb_setMsrReadError_I;
#pragma warning disable 0169
		static Delegate GetSetMsrReadError_IHandler ()
		{
			if (cb_setMsrReadError_I == null)
				cb_setMsrReadError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsrReadError_I);
			return cb_setMsrReadError_I;
		}

		/// <summary>
		/// Java passes the new value as p0; the C# setter, possibly overridden, receives it
		/// unchanged.
		/// </summary>
		static void n_SetMsrReadError_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MsrReadError = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for getMsrReadError and setMsrReadError.
		/// </summary>
		static IntPtr id_getMsrReadError;
		static IntPtr id_setMsrReadError_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getMsrReadError' and count(parameter)=0]"
		public virtual unsafe int MsrReadError {
			[Register ("getMsrReadError", "()I", "GetGetMsrReadErrorHandler")]
			get {
				// Unlike MsrReadTrackError, this calls the Java getter rather than reading a
				// field, so Java-side logic in getMsrReadError applies.
				if (id_getMsrReadError == IntPtr.Zero)
					id_getMsrReadError = JNIEnv.GetMethodID (class_ref, "getMsrReadError", "()I");
				try {

					// Exact MsrResult uses virtual dispatch; a C# subclass gets MsrResult's Java
					// method non-virtually to avoid recursing into its own override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getMsrReadError);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsrReadError", "()I"));
				} finally {
				}
			}
			[Register ("setMsrReadError", "(I)V", "GetSetMsrReadError_IHandler")]
			set {
				if (id_setMsrReadError_I == IntPtr.Zero)
					id_setMsrReadError_I = JNIEnv.GetMethodID (class_ref, "setMsrReadError", "(I)V");
				try {
					// The int argument is passed through one stack-allocated JValue.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMsrReadError_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsrReadError", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getMsrReadType, kept alive in a static field.
		/// </summary>
		static Delegate? cb_getMsrReadType;
#pragma warning disable 0169
		static Delegate GetGetMsrReadTypeHandler ()
		{
			if (cb_getMsrReadType == null)
				cb_getMsrReadType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsrReadType);
			return cb_getMsrReadType;
		}

		static int n_GetMsrReadType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so an override in a subclass decides the result.
			return __this.MsrReadType;
		}
#pragma warning restore 0169

		static Delegate? cb_setMsrReadType_I;
#pragma warning disable 0169
		static Delegate GetSetMsrReadType_IHandler ()
		{
			if (cb_setMsrReadType_I == null)
				cb_setMsrReadType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsrReadType_I);
			return cb_setMsrReadType_I;
		}

		static void n_SetMsrReadType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigns through the virtual property so that a subclass setter runs.
			__this.MsrReadType = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for getMsrReadType and setMsrReadType.
		/// </summary>
		static IntPtr id_getMsrReadType;
		static IntPtr id_setMsrReadType_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getMsrReadType' and count(parameter)=0]"
		public virtual unsafe int MsrReadType {
			[Register ("getMsrReadType", "()I", "GetGetMsrReadTypeHandler")]
			get {
				// Calls the Java method getMsrReadType, whereas MsrReadTrackType reads a Java
				// field directly.
				if (id_getMsrReadType == IntPtr.Zero)
					id_getMsrReadType = JNIEnv.GetMethodID (class_ref, "getMsrReadType", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getMsrReadType);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsrReadType", "()I"));
				} finally {
				}
			}
			[Register ("setMsrReadType", "(I)V", "GetSetMsrReadType_IHandler")]
			set {
				if (id_setMsrReadType_I == IntPtr.Zero)
					id_setMsrReadType_I = JNIEnv.GetMethodID (class_ref, "setMsrReadType", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same exact-type check as every other forwarding member in this class.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMsrReadType_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsrReadType", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getMsrTrack1, kept alive in a static field.
		/// </summary>
		static Delegate? cb_getMsrTrack1;
#pragma warning disable 0169
		static Delegate GetGetMsrTrack1Handler ()
		{
			if (cb_getMsrTrack1 == null)
				cb_getMsrTrack1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMsrTrack1);
			return cb_getMsrTrack1;
		}

		static IntPtr n_GetMsrTrack1 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The returned Java string is a new local reference that becomes Java's return value.
			return JNIEnv.NewString (__this.MsrTrack1);
		}
#pragma warning restore 0169

		static Delegate? cb_setMsrTrack1_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMsrTrack1_Ljava_lang_String_Handler ()
		{
			if (cb_setMsrTrack1_Ljava_lang_String_ == null)
				cb_setMsrTrack1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMsrTrack1_Ljava_lang_String_);
			return cb_setMsrTrack1_Ljava_lang_String_;
		}

		static void n_SetMsrTrack1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The converted string goes to the virtual setter, so an override sees the value Java
			// passed.
			__this.MsrTrack1 = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for getMsrTrack1 and setMsrTrack1.
		/// </summary>
		static IntPtr id_getMsrTrack1;
		static IntPtr id_setMsrTrack1_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getMsrTrack1' and count(parameter)=0]"
		public virtual unsafe string? MsrTrack1 {
			[Register ("getMsrTrack1", "()Ljava/lang/String;", "GetGetMsrTrack1Handler")]
			get {
				if (id_getMsrTrack1 == IntPtr.Zero)
					id_getMsrTrack1 = JNIEnv.GetMethodID (class_ref, "getMsrTrack1", "()Ljava/lang/String;");
				try {

					// The returned local reference is released by GetString once it is converted.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMsrTrack1), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsrTrack1", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setMsrTrack1", "(Ljava/lang/String;)V", "GetSetMsrTrack1_Ljava_lang_String_Handler")]
			set {
				if (id_setMsrTrack1_Ljava_lang_String_ == IntPtr.Zero)
					id_setMsrTrack1_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMsrTrack1", "(Ljava/lang/String;)V");
				// Local reference for the string argument, owned until the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMsrTrack1_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsrTrack1", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Freed in finally so a throwing Java setter does not leak the reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback delegate for getMsrTrack1BufLen, kept alive in a static field.
		/// </summary>
		static Delegate? cb_getMsrTrack1BufLen;
#pragma warning disable 0169
		static Delegate GetGetMsrTrack1BufLenHandler ()
		{
			if (cb_getMsrTrack1BufLen == null)
				cb_getMsrTrack1BufLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsrTrack1BufLen);
			return cb_getMsrTrack1BufLen;
		}

		static int n_GetMsrTrack1BufLen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Comes from the virtual property. Nothing here ties it to the length of
			// GetMsrTrack1Buf; that is up to the Java side or an override.
			return __this.MsrTrack1BufLen;
		}
#pragma warning restore 0169

		static Delegate? cb_setMsrTrack1BufLen_I;
#pragma warning disable 0169
		static Delegate GetSetMsrTrack1BufLen_IHandler ()
		{
			if (cb_setMsrTrack1BufLen_I == null)
				cb_setMsrTrack1BufLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsrTrack1BufLen_I);
			return cb_setMsrTrack1BufLen_I;
		}

		static void n_SetMsrTrack1BufLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The new value is passed to the virtual setter as is.
			__this.MsrTrack1BufLen = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for getMsrTrack1BufLen and setMsrTrack1BufLen.
		/// </summary>
		static IntPtr id_getMsrTrack1BufLen;
		static IntPtr id_setMsrTrack1BufLen_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getMsrTrack1BufLen' and count(parameter)=0]"
		public virtual unsafe int MsrTrack1BufLen {
			[Register ("getMsrTrack1BufLen", "()I", "GetGetMsrTrack1BufLenHandler")]
			get {
				if (id_getMsrTrack1BufLen == IntPtr.Zero)
					id_getMsrTrack1BufLen = JNIEnv.GetMethodID (class_ref, "getMsrTrack1BufLen", "()I");
				try {

					// Virtual call for an exact MsrResult, non-virtual call on ThresholdClass for
					// a subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getMsrTrack1BufLen);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsrTrack1BufLen", "()I"));
				} finally {
				}
			}
			[Register ("setMsrTrack1BufLen", "(I)V", "GetSetMsrTrack1BufLen_IHandler")]
			set {
				if (id_setMsrTrack1BufLen_I == IntPtr.Zero)
					id_setMsrTrack1BufLen_I = JNIEnv.GetMethodID (class_ref, "setMsrTrack1BufLen", "(I)V");
				try {
					// One stack JValue carries the int argument.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMsrTrack1BufLen_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsrTrack1BufLen", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getMsrTrack2, kept alive in a static field.
		/// </summary>
		static Delegate? cb_getMsrTrack2;
#pragma warning disable 0169
		static Delegate GetGetMsrTrack2Handler ()
		{
			if (cb_getMsrTrack2 == null)
				cb_getMsrTrack2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMsrTrack2);
			return cb_getMsrTrack2;
		}

		static IntPtr n_GetMsrTrack2 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new string built from the virtual property.
			return JNIEnv.NewString (__this.MsrTrack2);
		}
#pragma warning restore 0169

		static Delegate? cb_setMsrTrack2_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMsrTrack2_Ljava_lang_String_Handler ()
		{
			if (cb_setMsrTrack2_Ljava_lang_String_ == null)
				cb_setMsrTrack2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMsrTrack2_Ljava_lang_String_);
			return cb_setMsrTrack2_Ljava_lang_String_;
		}

		static void n_SetMsrTrack2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The string is converted without taking ownership and passed to the virtual setter.
			__this.MsrTrack2 = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for getMsrTrack2 and setMsrTrack2.
		/// </summary>
		static IntPtr id_getMsrTrack2;
		static IntPtr id_setMsrTrack2_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getMsrTrack2' and count(parameter)=0]"
		public virtual unsafe string? MsrTrack2 {
			[Register ("getMsrTrack2", "()Ljava/lang/String;", "GetGetMsrTrack2Handler")]
			get {
				if (id_getMsrTrack2 == IntPtr.Zero)
					id_getMsrTrack2 = JNIEnv.GetMethodID (class_ref, "getMsrTrack2", "()Ljava/lang/String;");
				try {

					// GetString releases the returned local reference after converting it.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMsrTrack2), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsrTrack2", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setMsrTrack2", "(Ljava/lang/String;)V", "GetSetMsrTrack2_Ljava_lang_String_Handler")]
			set {
				if (id_setMsrTrack2_Ljava_lang_String_ == IntPtr.Zero)
					id_setMsrTrack2_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMsrTrack2", "(Ljava/lang/String;)V");
				// Owned local reference for the argument, released in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMsrTrack2_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsrTrack2", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Freed whether or not the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback delegate for getMsrTrack2BufLen, kept alive in a static field.
		/// </summary>
		static Delegate? cb_getMsrTrack2BufLen;
#pragma warning disable 0169
		static Delegate GetGetMsrTrack2BufLenHandler ()
		{
			if (cb_getMsrTrack2BufLen == null)
				cb_getMsrTrack2BufLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsrTrack2BufLen);
			return cb_getMsrTrack2BufLen;
		}

		static int n_GetMsrTrack2BufLen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MsrTrack2BufLen;
		}
#pragma warning restore 0169

		static Delegate? cb_setMsrTrack2BufLen_I;
#pragma warning disable 0169
		static Delegate GetSetMsrTrack2BufLen_IHandler ()
		{
			if (cb_setMsrTrack2BufLen_I == null)
				cb_setMsrTrack2BufLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsrTrack2BufLen_I);
			return cb_setMsrTrack2BufLen_I;
		}

		static void n_SetMsrTrack2BufLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the Java-supplied value to the virtual setter.
			__this.MsrTrack2BufLen = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for getMsrTrack2BufLen and setMsrTrack2BufLen.
		/// </summary>
		static IntPtr id_getMsrTrack2BufLen;
		static IntPtr id_setMsrTrack2BufLen_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getMsrTrack2BufLen' and count(parameter)=0]"
		public virtual unsafe int MsrTrack2BufLen {
			[Register ("getMsrTrack2BufLen", "()I", "GetGetMsrTrack2BufLenHandler")]
			get {
				if (id_getMsrTrack2BufLen == IntPtr.Zero)
					id_getMsrTrack2BufLen = JNIEnv.GetMethodID (class_ref, "getMsrTrack2BufLen", "()I");
				try {

					// Exact type: virtual call. Subclass: non-virtual call, so calling base from
					// an override does not loop.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getMsrTrack2BufLen);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsrTrack2BufLen", "()I"));
				} finally {
				}
			}
			[Register ("setMsrTrack2BufLen", "(I)V", "GetSetMsrTrack2BufLen_IHandler")]
			set {
				if (id_setMsrTrack2BufLen_I == IntPtr.Zero)
					id_setMsrTrack2BufLen_I = JNIEnv.GetMethodID (class_ref, "setMsrTrack2BufLen", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMsrTrack2BufLen_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsrTrack2BufLen", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getMsrTrack3, kept alive in a static field.
		/// </summary>
		static Delegate? cb_getMsrTrack3;
#pragma warning disable 0169
		static Delegate GetGetMsrTrack3Handler ()
		{
			if (cb_getMsrTrack3 == null)
				cb_getMsrTrack3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMsrTrack3);
			return cb_getMsrTrack3;
		}

		static IntPtr n_GetMsrTrack3 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// New Java string returned to the caller, built from the virtual property.
			return JNIEnv.NewString (__this.MsrTrack3);
		}
#pragma warning restore 0169

		static Delegate? cb_setMsrTrack3_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMsrTrack3_Ljava_lang_String_Handler ()
		{
			if (cb_setMsrTrack3_Ljava_lang_String_ == null)
				cb_setMsrTrack3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMsrTrack3_Ljava_lang_String_);
			return cb_setMsrTrack3_Ljava_lang_String_;
		}

		static void n_SetMsrTrack3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Passes the converted string to the virtual setter.
			__this.MsrTrack3 = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for getMsrTrack3 and setMsrTrack3.
		/// </summary>
		static IntPtr id_getMsrTrack3;
		static IntPtr id_setMsrTrack3_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getMsrTrack3' and count(parameter)=0]"
		public virtual unsafe string? MsrTrack3 {
			[Register ("getMsrTrack3", "()Ljava/lang/String;", "GetGetMsrTrack3Handler")]
			get {
				if (id_getMsrTrack3 == IntPtr.Zero)
					id_getMsrTrack3 = JNIEnv.GetMethodID (class_ref, "getMsrTrack3", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMsrTrack3), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsrTrack3", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setMsrTrack3", "(Ljava/lang/String;)V", "GetSetMsrTrack3_Ljava_lang_String_Handler")]
			set {
				if (id_setMsrTrack3_Ljava_lang_String_ == IntPtr.Zero)
					id_setMsrTrack3_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMsrTrack3", "(Ljava/lang/String;)V");
				// The setter owns this local reference and deletes it in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMsrTrack3_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsrTrack3", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback delegate for getMsrTrack3BufLen, kept alive in a static field.
		/// </summary>
		static Delegate? cb_getMsrTrack3BufLen;
#pragma warning disable 0169
		static Delegate GetGetMsrTrack3BufLenHandler ()
		{
			if (cb_getMsrTrack3BufLen == null)
				cb_getMsrTrack3BufLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMsrTrack3BufLen);
			return cb_getMsrTrack3BufLen;
		}

		static int n_GetMsrTrack3BufLen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MsrTrack3BufLen;
		}
#pragma warning restore 0169

		static Delegate? cb_setMsrTrack3BufLen_I;
#pragma warning disable 0169
		static Delegate GetSetMsrTrack3BufLen_IHandler ()
		{
			if (cb_setMsrTrack3BufLen_I == null)
				cb_setMsrTrack3BufLen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsrTrack3BufLen_I);
			return cb_setMsrTrack3BufLen_I;
		}

		static void n_SetMsrTrack3BufLen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the value to the virtual setter.
			__this.MsrTrack3BufLen = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for getMsrTrack3BufLen and setMsrTrack3BufLen.
		/// </summary>
		static IntPtr id_getMsrTrack3BufLen;
		static IntPtr id_setMsrTrack3BufLen_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getMsrTrack3BufLen' and count(parameter)=0]"
		public virtual unsafe int MsrTrack3BufLen {
			[Register ("getMsrTrack3BufLen", "()I", "GetGetMsrTrack3BufLenHandler")]
			get {
				if (id_getMsrTrack3BufLen == IntPtr.Zero)
					id_getMsrTrack3BufLen = JNIEnv.GetMethodID (class_ref, "getMsrTrack3BufLen", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getMsrTrack3BufLen);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsrTrack3BufLen", "()I"));
				} finally {
				}
			}
			[Register ("setMsrTrack3BufLen", "(I)V", "GetSetMsrTrack3BufLen_IHandler")]
			set {
				if (id_setMsrTrack3BufLen_I == IntPtr.Zero)
					id_setMsrTrack3BufLen_I = JNIEnv.GetMethodID (class_ref, "setMsrTrack3BufLen", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMsrTrack3BufLen_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsrTrack3BufLen", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getReaderType, kept alive in a static field.
		/// </summary>
		static Delegate? cb_getReaderType;
#pragma warning disable 0169
		static Delegate GetGetReaderTypeHandler ()
		{
			if (cb_getReaderType == null)
				cb_getReaderType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReaderType);
			return cb_getReaderType;
		}

		static int n_GetReaderType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property so a subclass override decides the value Java receives.
			return __this.ReaderType;
		}
#pragma warning restore 0169

		static Delegate? cb_setReaderType_I;
#pragma warning disable 0169
		static Delegate GetSetReaderType_IHandler ()
		{
			if (cb_setReaderType_I == null)
				cb_setReaderType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReaderType_I);
			return cb_setReaderType_I;
		}

		static void n_SetReaderType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigns through the virtual property.
			__this.ReaderType = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for getReaderType and setReaderType.
		/// </summary>
		static IntPtr id_getReaderType;
		static IntPtr id_setReaderType_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getReaderType' and count(parameter)=0]"
		public virtual unsafe int ReaderType {
			[Register ("getReaderType", "()I", "GetGetReaderTypeHandler")]
			get {
				if (id_getReaderType == IntPtr.Zero)
					id_getReaderType = JNIEnv.GetMethodID (class_ref, "getReaderType", "()I");
				try {

					// Exact-type check picks virtual or non-virtual dispatch, as in the other
					// forwarding members.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getReaderType);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReaderType", "()I"));
				} finally {
				}
			}
			[Register ("setReaderType", "(I)V", "GetSetReaderType_IHandler")]
			set {
				if (id_setReaderType_I == IntPtr.Zero)
					id_setReaderType_I = JNIEnv.GetMethodID (class_ref, "setReaderType", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setReaderType_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReaderType", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for describeContents, part of the Parcelable contract, kept alive in a
		/// static field.
		/// </summary>
		static Delegate? cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual method, so a subclass can report its own contents flags to Java.
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		static IntPtr id_describeContents;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// Forwards to Java describeContents and returns its int result unchanged.
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_describeContents);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "describeContents", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for getMsrTrack1Buf, kept alive in a static field.
		/// </summary>
		static Delegate? cb_getMsrTrack1Buf;
#pragma warning disable 0169
		static Delegate GetGetMsrTrack1BufHandler ()
		{
			if (cb_getMsrTrack1Buf == null)
				cb_getMsrTrack1Buf = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMsrTrack1Buf);
			return cb_getMsrTrack1Buf;
		}

		static IntPtr n_GetMsrTrack1Buf (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the C# array into a new Java byte array that Java receives as the
			// return value.
			return JNIEnv.NewArray (__this.GetMsrTrack1Buf ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getMsrTrack1Buf.
		/// </summary>
		static IntPtr id_getMsrTrack1Buf;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getMsrTrack1Buf' and count(parameter)=0]"
		[Register ("getMsrTrack1Buf", "()[B", "GetGetMsrTrack1BufHandler")]
		public virtual unsafe byte[]? GetMsrTrack1Buf ()
		{
			if (id_getMsrTrack1Buf == IntPtr.Zero)
				id_getMsrTrack1Buf = JNIEnv.GetMethodID (class_ref, "getMsrTrack1Buf", "()[B");
			try {

				// Calls the Java getter rather than reading msr_track1_buf directly as
				// MsrTrack1Buf does. GetArray copies the result into a new byte[] and releases the
				// local reference.
				if (GetType () == ThresholdType)
					return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMsrTrack1Buf), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsrTrack1Buf", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate? cb_getMsrTrack2Buf;
#pragma warning disable 0169
		static Delegate GetGetMsrTrack2BufHandler ()
		{
			if (cb_getMsrTrack2Buf == null)
				cb_getMsrTrack2Buf = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMsrTrack2Buf);
			return cb_getMsrTrack2Buf;
		}

		static IntPtr n_GetMsrTrack2Buf (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the C# result into a new Java array for the caller.
			return JNIEnv.NewArray (__this.GetMsrTrack2Buf ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getMsrTrack2Buf.
		/// </summary>
		static IntPtr id_getMsrTrack2Buf;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getMsrTrack2Buf' and count(parameter)=0]"
		[Register ("getMsrTrack2Buf", "()[B", "GetGetMsrTrack2BufHandler")]
		public virtual unsafe byte[]? GetMsrTrack2Buf ()
		{
			if (id_getMsrTrack2Buf == IntPtr.Zero)
				id_getMsrTrack2Buf = JNIEnv.GetMethodID (class_ref, "getMsrTrack2Buf", "()[B");
			try {

				// Goes through the Java getter, so any Java logic in getMsrTrack2Buf applies; the
				// result is copied into a new byte[].
				if (GetType () == ThresholdType)
					return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMsrTrack2Buf), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsrTrack2Buf", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate? cb_getMsrTrack3Buf;
#pragma warning disable 0169
		static Delegate GetGetMsrTrack3BufHandler ()
		{
			if (cb_getMsrTrack3Buf == null)
				cb_getMsrTrack3Buf = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMsrTrack3Buf);
			return cb_getMsrTrack3Buf;
		}

		static IntPtr n_GetMsrTrack3Buf (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the C# result into a new Java array for the caller.
			return JNIEnv.NewArray (__this.GetMsrTrack3Buf ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getMsrTrack3Buf.
		/// </summary>
		static IntPtr id_getMsrTrack3Buf;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='getMsrTrack3Buf' and count(parameter)=0]"
		[Register ("getMsrTrack3Buf", "()[B", "GetGetMsrTrack3BufHandler")]
		public virtual unsafe byte[]? GetMsrTrack3Buf ()
		{
			if (id_getMsrTrack3Buf == IntPtr.Zero)
				id_getMsrTrack3Buf = JNIEnv.GetMethodID (class_ref, "getMsrTrack3Buf", "()[B");
			try {

				// Java getter call whose returned array is copied into a new byte[].
				if (GetType () == ThresholdType)
					return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMsrTrack3Buf), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsrTrack3Buf", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for readFromParcel, kept alive in a static field.
		/// </summary>
		static Delegate? cb_readFromParcel_Landroid_os_Parcel_;
#pragma warning disable 0169
		static Delegate GetReadFromParcel_Landroid_os_Parcel_Handler ()
		{
			if (cb_readFromParcel_Landroid_os_Parcel_ == null)
				cb_readFromParcel_Landroid_os_Parcel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReadFromParcel_Landroid_os_Parcel_);
			return cb_readFromParcel_Landroid_os_Parcel_;
		}

		static void n_ReadFromParcel_Landroid_os_Parcel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java Parcel without taking ownership, because the caller still owns that
			// reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Runs the virtual method, so a subclass override reads the parcel.
			__this.ReadFromParcel (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for readFromParcel.
		/// </summary>
		static IntPtr id_readFromParcel_Landroid_os_Parcel_;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='readFromParcel' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register ("readFromParcel", "(Landroid/os/Parcel;)V", "GetReadFromParcel_Landroid_os_Parcel_Handler")]
		public virtual unsafe void ReadFromParcel (global::Android.OS.Parcel? p0)
		{
			if (id_readFromParcel_Landroid_os_Parcel_ == IntPtr.Zero)
				id_readFromParcel_Landroid_os_Parcel_ = JNIEnv.GetMethodID (class_ref, "readFromParcel", "(Landroid/os/Parcel;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The JValue holds only p0's raw handle, not the C# wrapper.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_readFromParcel_Landroid_os_Parcel_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readFromParcel", "(Landroid/os/Parcel;)V"), __args);
			} finally {
				// Keeps the Parcel wrapper reachable until the call ends, so it cannot be
				// finalized and its handle released while Java is still reading.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Callback delegate for setMsrTrack1Buf, kept alive in a static field.
		/// </summary>
		static Delegate? cb_setMsrTrack1Buf_arrayB;
#pragma warning disable 0169
		static Delegate GetSetMsrTrack1Buf_arrayBHandler ()
		{
			if (cb_setMsrTrack1Buf_arrayB == null)
				cb_setMsrTrack1Buf_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMsrTrack1Buf_arrayB);
			return cb_setMsrTrack1Buf_arrayB;
		}

		static void n_SetMsrTrack1Buf_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new C# byte[] without taking ownership of the caller's
			// reference.
			var p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetMsrTrack1Buf (p0);
			// Writes back into the Java array whatever the C# method changed. Example: if an
			// override sets byte 0 of a 3-byte array, the Java caller sees that change afterwards.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setMsrTrack1Buf.
		/// </summary>
		static IntPtr id_setMsrTrack1Buf_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='setMsrTrack1Buf' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setMsrTrack1Buf", "([B)V", "GetSetMsrTrack1Buf_arrayBHandler")]
		public virtual unsafe void SetMsrTrack1Buf (byte[]? p0)
		{
			if (id_setMsrTrack1Buf_arrayB == IntPtr.Zero)
				id_setMsrTrack1Buf_arrayB = JNIEnv.GetMethodID (class_ref, "setMsrTrack1Buf", "([B)V");
			// NewArray copies p0 into a new Java byte array; for a 3-byte p0, Java receives a
			// 3-byte array with the same contents.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// Exact type: virtual call. Subclass: non-virtual call on ThresholdClass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMsrTrack1Buf_arrayB, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsrTrack1Buf", "([B)V"), __args);
			} finally {
				// Cleanup runs only for a non-null p0, the case in which a Java array was made
				// from it.
				if (p0 != null) {
					// Copies the Java array back into p0, so changes the Java setter made show up
					// in the caller's array.
					JNIEnv.CopyArray (native_p0, p0);
					// The local reference is released only after the copy-back, which still needs
					// it.
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		/// <summary>
		/// Callback delegate for setMsrTrack2Buf, kept alive in a static field.
		/// </summary>
		static Delegate? cb_setMsrTrack2Buf_arrayB;
#pragma warning disable 0169
		static Delegate GetSetMsrTrack2Buf_arrayBHandler ()
		{
			if (cb_setMsrTrack2Buf_arrayB == null)
				cb_setMsrTrack2Buf_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMsrTrack2Buf_arrayB);
			return cb_setMsrTrack2Buf_arrayB;
		}

		static void n_SetMsrTrack2Buf_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the incoming Java array into a C# byte[] without taking ownership of the
			// caller's reference.
			var p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetMsrTrack2Buf (p0);
			// Mirrors changes made by the C# method back into the caller's Java array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setMsrTrack2Buf.
		/// </summary>
		static IntPtr id_setMsrTrack2Buf_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='setMsrTrack2Buf' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setMsrTrack2Buf", "([B)V", "GetSetMsrTrack2Buf_arrayBHandler")]
		public virtual unsafe void SetMsrTrack2Buf (byte[]? p0)
		{
			if (id_setMsrTrack2Buf_arrayB == IntPtr.Zero)
				id_setMsrTrack2Buf_arrayB = JNIEnv.GetMethodID (class_ref, "setMsrTrack2Buf", "([B)V");
			// Java copy of p0, created before the call and released in finally.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMsrTrack2Buf_arrayB, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsrTrack2Buf", "([B)V"), __args);
			} finally {
				if (p0 != null) {
					// Copies the Java array back into p0 before the reference is deleted.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		/// <summary>
		/// Callback delegate for setMsrTrack3Buf, kept alive in a static field.
		/// </summary>
		static Delegate? cb_setMsrTrack3Buf_arrayB;
#pragma warning disable 0169
		static Delegate GetSetMsrTrack3Buf_arrayBHandler ()
		{
			if (cb_setMsrTrack3Buf_arrayB == null)
				cb_setMsrTrack3Buf_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMsrTrack3Buf_arrayB);
			return cb_setMsrTrack3Buf_arrayB;
		}

		static void n_SetMsrTrack3Buf_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// C# copy of the Java argument; the caller keeps ownership of native_p0.
			var p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetMsrTrack3Buf (p0);
			// Writes changes from the C# method back into the Java array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setMsrTrack3Buf.
		/// </summary>
		static IntPtr id_setMsrTrack3Buf_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='setMsrTrack3Buf' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setMsrTrack3Buf", "([B)V", "GetSetMsrTrack3Buf_arrayBHandler")]
		public virtual unsafe void SetMsrTrack3Buf (byte[]? p0)
		{
			if (id_setMsrTrack3Buf_arrayB == IntPtr.Zero)
				id_setMsrTrack3Buf_arrayB = JNIEnv.GetMethodID (class_ref, "setMsrTrack3Buf", "([B)V");
			// Java copy of p0 for the call; cleanup below depends on p0 being non-null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMsrTrack3Buf_arrayB, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsrTrack3Buf", "([B)V"), __args);
			} finally {
				if (p0 != null) {
					// Copies Java-side changes back into p0, then deletes the local reference.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		/// <summary>
		/// Callback delegate for writeToParcel, kept alive in a static field.
		/// </summary>
		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<MsrResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the destination Parcel without taking over the caller's reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Converts the raw int into the flags enum; the bit values pass through unchanged.
			var p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
			// The virtual call lets a subclass override decide what is written.
			__this.WriteToParcel (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for writeToParcel.
		/// </summary>
		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='MsrResult']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// Casting the flags to int passes the bits unchanged; for example,
				// ParcelableWriteFlags.ReturnValue becomes 1.
				__args [1] = new JValue ((int) p1);

				// Exact-type check decides between virtual and non-virtual dispatch, as elsewhere
				// in the class.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), __args);
			} finally {
				// Keeps the Parcel wrapper alive until Java has finished writing through its
				// handle.
				GC.KeepAlive (p0);
			}
		}
	}
}
#pragma warning restore 1591
