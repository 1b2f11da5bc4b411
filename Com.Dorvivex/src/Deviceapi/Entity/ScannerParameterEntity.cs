/*
 * Exposes an existing Java scanner-settings class to C# as a peer type with read-only properties.
 * Each property getter calls the matching Java getter through the shared `_members` table, which
 * looks methods up by name plus JNI signature. Java strings come back as local references and are
 * turned into managed strings. The reverse path exists too: each getter has a lazily built static
 * delegate and an `n_` callback. The runtime binds these when a C# subclass overrides a property,
 * so Java callers reach the override. The public constructor must create the Java object and
 * attach its handle before the Java constructor finishes.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dorvivex.Deviceapi.Entity {
	/// <summary>
	/// Maps this C# type to the Java class name given here; `DoNotGenerateAcw=true` stops the build
	/// from emitting a Java wrapper class for this type itself, since the Java class already exists
	/// in the bound library.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/entity/ScannerParameterEntity", DoNotGenerateAcw=true)]
	public class ScannerParameterEntity : global::Java.Lang.Object {
		/// <summary>
		/// Single per-type table shared by every member below; it resolves and caches the Java
		/// class and method IDs by the string keys passed to `InstanceMethods`, so the class name
		/// here must match the Java class exactly or every lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorvivex/deviceapi/entity/ScannerParameterEntity", typeof (ScannerParameterEntity));
		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same cached peer type as `_members`;
		/// internal so other bindings in the assembly can reach the class without a fresh lookup.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// Returns the handle without adding a reference; callers must not delete it,
				// because `_members` owns it for the life of the type.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from debuggers and IntelliSense because it is runtime plumbing; returning this
		/// type's own table makes the base `Java.Lang.Object` machinery resolve members against
		/// this Java class rather than `java/lang/Object`.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Always returns the one static instance, so all objects of this type share method-ID
			// caching.
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares the threshold against the object's actual type to choose between a
		/// virtual Java call and a non-virtual call on this class; this keeps a C# subclass that
		/// calls a base getter from looping back into its own override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Same handle as `class_ref`, so the threshold and the peer type cannot diverge.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed side of the threshold pair; when `GetType()` equals this type, calls are
		/// dispatched virtually, otherwise non-virtually against this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// `ManagedPeerType` is the `typeof (ScannerParameterEntity)` passed when `_members`
			// was built.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example when the runtime surfaces a Java
		/// instance into managed code; `transfer` tells the base class whether to take over, copy
		/// or leave the incoming reference, so passing the wrong value can leak or double-free it.
		/// </summary>
		protected ScannerParameterEntity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached marshaling delegate for the override path of `BarcodeContinuousScanIntervalTime`;
		/// it stays null until the runtime first asks for the handler, and is then reused for every
		/// instance.
		/// </summary>
		static Delegate? cb_getBarcodeContinuousScanIntervalTime;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's `Register` attribute; the runtime calls it while registering
		/// native methods for a Java wrapper of a C# subclass, and the returned delegate becomes
		/// the native body of `getBarcodeContinuousScanIntervalTime`.
		/// </summary>
		static Delegate GetGetBarcodeContinuousScanIntervalTimeHandler ()
		{
			// Built only on first request, so a process with no overriding subclass never creates
			// the delegate; `JNINativeWrapper.CreateDelegate` wraps the callback so that managed
			// exceptions are handled by the runtime instead of unwinding across the JNI boundary.
			if (cb_getBarcodeContinuousScanIntervalTime == null)
				cb_getBarcodeContinuousScanIntervalTime = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetBarcodeContinuousScanIntervalTime);
			return cb_getBarcodeContinuousScanIntervalTime;
		}

		/// <summary>
		/// Entry point from Java: `jnienv` is the calling thread's JNI environment and
		/// `native__this` the Java object on which the getter was invoked; its signature `(IntPtr,
		/// IntPtr) -&gt; int` matches the `Func` cast above and the `()I` Java signature.
		/// </summary>
		static int n_GetBarcodeContinuousScanIntervalTime (IntPtr jnienv, IntPtr native__this)
		{
			// Finds or creates the managed peer for the Java object; `DoNotTransfer` leaves the
			// reference with the JNI frame that owns it, and the `!` assumes a peer is always
			// found for a live object.
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading the virtual property here runs the subclass override, which is how Java-side
			// calls end up in managed code.
			return __this.BarcodeContinuousScanIntervalTime;
		}
#pragma warning restore 0169

		static Delegate? cb_getBarcodeContinuousScanTimeOut;
#pragma warning disable 0169
		static Delegate GetGetBarcodeContinuousScanTimeOutHandler ()
		{
			if (cb_getBarcodeContinuousScanTimeOut == null)
				cb_getBarcodeContinuousScanTimeOut = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetBarcodeContinuousScanTimeOut);
			return cb_getBarcodeContinuousScanTimeOut;
		}

		/// <summary>
		/// Same callback shape as the one above; the int from the managed property is returned to
		/// Java unchanged.
		/// </summary>
		static int n_GetBarcodeContinuousScanTimeOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BarcodeContinuousScanTimeOut;
		}
#pragma warning restore 0169

		static Delegate? cb_getBarcodeFormat;
#pragma warning disable 0169
		static Delegate GetGetBarcodeFormatHandler ()
		{
			if (cb_getBarcodeFormat == null)
				cb_getBarcodeFormat = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetBarcodeFormat);
			return cb_getBarcodeFormat;
		}

		/// <summary>
		/// Returns the managed `BarcodeFormat` unchanged; the code gives no meaning to particular
		/// values, so callers interpret them.
		/// </summary>
		static int n_GetBarcodeFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BarcodeFormat;
		}
#pragma warning restore 0169

		static Delegate? cb_getFilterChars;
#pragma warning disable 0169
		static Delegate GetGetFilterCharsHandler ()
		{
			if (cb_getFilterChars == null)
				cb_getFilterChars = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetFilterChars);
			return cb_getFilterChars;
		}

		/// <summary>
		/// String-returning variant: the delegate type is `(IntPtr, IntPtr) -&gt; IntPtr` because
		/// Java expects a `java.lang.String` reference, not a managed string.
		/// </summary>
		static IntPtr n_GetFilterChars (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// `JNIEnv.NewString` copies the managed string into a new Java string and returns its
			// local reference, which the JNI frame releases when the call returns to Java.
			return JNIEnv.NewString (__this.FilterChars);
		}
#pragma warning restore 0169

		static Delegate? cb_getInterceptTrimLeft;
#pragma warning disable 0169
		static Delegate GetGetInterceptTrimLeftHandler ()
		{
			if (cb_getInterceptTrimLeft == null)
				cb_getInterceptTrimLeft = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetInterceptTrimLeft);
			return cb_getInterceptTrimLeft;
		}

		static int n_GetInterceptTrimLeft (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.InterceptTrimLeft;
		}
#pragma warning restore 0169

		static Delegate? cb_getInterceptTrimRight;
#pragma warning disable 0169
		static Delegate GetGetInterceptTrimRightHandler ()
		{
			if (cb_getInterceptTrimRight == null)
				cb_getInterceptTrimRight = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetInterceptTrimRight);
			return cb_getInterceptTrimRight;
		}

		static int n_GetInterceptTrimRight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.InterceptTrimRight;
		}
#pragma warning restore 0169

		static Delegate? cb_isBarcodeContinuousScan;
#pragma warning disable 0169
		static Delegate GetIsBarcodeContinuousScanHandler ()
		{
			if (cb_isBarcodeContinuousScan == null)
				cb_isBarcodeContinuousScan = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_IsBarcodeContinuousScan);
			return cb_isBarcodeContinuousScan;
		}

		/// <summary>
		/// Boolean variant: the `bool` result matches the `()Z` signature registered on
		/// `IsBarcodeContinuousScan`.
		/// </summary>
		static bool n_IsBarcodeContinuousScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsBarcodeContinuousScan;
		}
#pragma warning restore 0169

		static Delegate? cb_isEnter;
#pragma warning disable 0169
		static Delegate GetIsEnterHandler ()
		{
			if (cb_isEnter == null)
				cb_isEnter = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_IsEnter);
			return cb_isEnter;
		}

		/// <summary>
		/// Same lookup-then-read steps as the other boolean callbacks, bound to `isEnter`.
		/// </summary>
		static bool n_IsEnter (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsEnter;
		}
#pragma warning restore 0169

		static Delegate? cb_isFailureSound;
#pragma warning disable 0169
		static Delegate GetIsFailureSoundHandler ()
		{
			if (cb_isFailureSound == null)
				cb_isFailureSound = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_IsFailureSound);
			return cb_isFailureSound;
		}

		static bool n_IsFailureSound (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsFailureSound;
		}
#pragma warning restore 0169

		static Delegate? cb_isReleaseScanKeyOnStartScan;
#pragma warning disable 0169
		static Delegate GetIsReleaseScanKeyOnStartScanHandler ()
		{
			if (cb_isReleaseScanKeyOnStartScan == null)
				cb_isReleaseScanKeyOnStartScan = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_IsReleaseScanKeyOnStartScan);
			return cb_isReleaseScanKeyOnStartScan;
		}

		/// <summary>
		/// Callback for `isReleaseScanKeyOnStartScan`; it forms a pair with the stop-scan callback
		/// below, and each is registered on its own.
		/// </summary>
		static bool n_IsReleaseScanKeyOnStartScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsReleaseScanKeyOnStartScan;
		}
#pragma warning restore 0169

		static Delegate? cb_isReleaseScanKeyOnStopScan;
#pragma warning disable 0169
		static Delegate GetIsReleaseScanKeyOnStopScanHandler ()
		{
			if (cb_isReleaseScanKeyOnStopScan == null)
				cb_isReleaseScanKeyOnStopScan = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_IsReleaseScanKeyOnStopScan);
			return cb_isReleaseScanKeyOnStopScan;
		}

		static bool n_IsReleaseScanKeyOnStopScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsReleaseScanKeyOnStopScan;
		}
#pragma warning restore 0169

		static Delegate? cb_isScanFailureBroadcast;
#pragma warning disable 0169
		static Delegate GetIsScanFailureBroadcastHandler ()
		{
			if (cb_isScanFailureBroadcast == null)
				cb_isScanFailureBroadcast = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_IsScanFailureBroadcast);
			return cb_isScanFailureBroadcast;
		}

		/// <summary>
		/// Java calls to `isScanFailureBroadcast` on a subclass instance reach the managed override
		/// through this method.
		/// </summary>
		static bool n_IsScanFailureBroadcast (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsScanFailureBroadcast;
		}
#pragma warning restore 0169

		static Delegate? cb_isSuccessSound;
#pragma warning disable 0169
		static Delegate GetIsSuccessSoundHandler ()
		{
			if (cb_isSuccessSound == null)
				cb_isSuccessSound = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_IsSuccessSound);
			return cb_isSuccessSound;
		}

		static bool n_IsSuccessSound (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSuccessSound;
		}
#pragma warning restore 0169

		static Delegate? cb_isTab;
#pragma warning disable 0169
		static Delegate GetIsTabHandler ()
		{
			if (cb_isTab == null)
				cb_isTab = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_IsTab);
			return cb_isTab;
		}

		/// <summary>
		/// Callback for `isTab`; it reads the managed property on the peer recovered from
		/// `native__this`.
		/// </summary>
		static bool n_IsTab (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsTab;
		}
#pragma warning restore 0169

		static Delegate? cb_isVibrate;
#pragma warning disable 0169
		static Delegate GetIsVibrateHandler ()
		{
			if (cb_isVibrate == null)
				cb_isVibrate = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_IsVibrate);
			return cb_isVibrate;
		}

		static bool n_IsVibrate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsVibrate;
		}
#pragma warning restore 0169

		static Delegate? cb_getOutputMode;
#pragma warning disable 0169
		static Delegate GetGetOutputModeHandler ()
		{
			if (cb_getOutputMode == null)
				cb_getOutputMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetOutputMode);
			return cb_getOutputMode;
		}

		/// <summary>
		/// Int callback for `getOutputMode`; like the other int getters, the value is passed
		/// straight through with no range check.
		/// </summary>
		static int n_GetOutputMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OutputMode;
		}
#pragma warning restore 0169

		static Delegate? cb_getPrefix;
#pragma warning disable 0169
		static Delegate GetGetPrefixHandler ()
		{
			if (cb_getPrefix == null)
				cb_getPrefix = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetPrefix);
			return cb_getPrefix;
		}

		static IntPtr n_GetPrefix (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed `Prefix` into a new Java string for the caller; the prefix and
			// suffix callbacks follow the same string path.
			return JNIEnv.NewString (__this.Prefix);
		}
#pragma warning restore 0169

		static Delegate? cb_getScanResultBroadcast;
#pragma warning disable 0169
		static Delegate GetGetScanResultBroadcastHandler ()
		{
			if (cb_getScanResultBroadcast == null)
				cb_getScanResultBroadcast = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetScanResultBroadcast);
			return cb_getScanResultBroadcast;
		}

		static IntPtr n_GetScanResultBroadcast (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a fresh Java string for `ScanResultBroadcast` on each call, so Java never
			// shares the managed string instance.
			return JNIEnv.NewString (__this.ScanResultBroadcast);
		}
#pragma warning restore 0169

		static Delegate? cb_getSuffix;
#pragma warning disable 0169
		static Delegate GetGetSuffixHandler ()
		{
			if (cb_getSuffix == null)
				cb_getSuffix = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetSuffix);
			return cb_getSuffix;
		}

		static IntPtr n_GetSuffix (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dorvivex.Deviceapi.Entity.ScannerParameterEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Last string callback; like the others it builds a new Java string on every
			// invocation.
			return JNIEnv.NewString (__this.Suffix);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/constructor[@name='ScannerParameterEntity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ScannerParameterEntity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime builds this object as the peer of a Java
			// object created from the Java side; creating a second Java instance here would orphan
			// the first.
			if (Handle != IntPtr.Zero)
				return;

			// The `"()V"` signature selects the Java no-argument constructor; passing `GetType ()`
			// lets a C# subclass get an instance of its own Java wrapper class instead of this
			// class.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Attaches the new local reference to this managed object, and `TransferLocalRef`
			// hands its ownership to the peer; this must come before the next step so that Java
			// code running inside the constructor can find the managed peer.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object allocated above, completing the two-phase
			// creation.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='getBarcodeContinuousScanIntervalTime' and count(parameter)=0]"
		public virtual unsafe int BarcodeContinuousScanIntervalTime {
			// Registers the Java getter name, its JNI signature `()I` (no arguments, returns int),
			// and the handler method that supplies the override delegate for subclasses.
			[Register ("getBarcodeContinuousScanIntervalTime", "()I", "GetGetBarcodeContinuousScanIntervalTimeHandler")]
			get {
				// The key is the name, a dot, then the signature, so
				// `"getBarcodeContinuousScanIntervalTime.()I"`; it must match the Java declaration
				// exactly, and the resolved method ID is cached after the first call.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getBarcodeContinuousScanIntervalTime.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='getBarcodeContinuousScanTimeOut' and count(parameter)=0]"
		public virtual unsafe int BarcodeContinuousScanTimeOut {
			[Register ("getBarcodeContinuousScanTimeOut", "()I", "GetGetBarcodeContinuousScanTimeOutHandler")]
			get {
				// Virtual when the object is exactly this type, otherwise non-virtual on this Java
				// class, as set by the threshold members.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getBarcodeContinuousScanTimeOut.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='getBarcodeFormat' and count(parameter)=0]"
		public virtual unsafe int BarcodeFormat {
			[Register ("getBarcodeFormat", "()I", "GetGetBarcodeFormatHandler")]
			get {
				// Returns the Java int as-is; no mapping or validation is done on the managed
				// side.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getBarcodeFormat.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='getFilterChars' and count(parameter)=0]"
		public virtual unsafe string FilterChars {
			// The signature `()Ljava/lang/String;` reads as no parameters, returning
			// `java.lang.String`; the `L...;` form is how JNI writes object types.
			[Register ("getFilterChars", "()Ljava/lang/String;", "GetGetFilterCharsHandler")]
			get {
				// The Java call returns a local reference; `JNIEnv.GetString` with
				// `TransferLocalRef` copies it into a managed string and then frees the reference,
				// so calling this getter in a loop does not build up local references.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFilterChars.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='getInterceptTrimLeft' and count(parameter)=0]"
		public virtual unsafe int InterceptTrimLeft {
			[Register ("getInterceptTrimLeft", "()I", "GetGetInterceptTrimLeftHandler")]
			get {
				// Int getter whose value comes straight from the Java object on each read; nothing
				// is cached on the managed side.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getInterceptTrimLeft.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='getInterceptTrimRight' and count(parameter)=0]"
		public virtual unsafe int InterceptTrimRight {
			[Register ("getInterceptTrimRight", "()I", "GetGetInterceptTrimRightHandler")]
			get {
				// Companion to `InterceptTrimLeft` that calls a separate Java method; neither
				// value is checked against the other here.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getInterceptTrimRight.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='isBarcodeContinuousScan' and count(parameter)=0]"
		public virtual unsafe bool IsBarcodeContinuousScan {
			[Register ("isBarcodeContinuousScan", "()Z", "GetIsBarcodeContinuousScanHandler")]
			get {
				// Boolean getters use `InvokeVirtualBooleanMethod` with a `()Z` key, where `Z` is
				// the JNI code for boolean.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isBarcodeContinuousScan.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='isEnter' and count(parameter)=0]"
		public virtual unsafe bool IsEnter {
			[Register ("isEnter", "()Z", "GetIsEnterHandler")]
			get {
				// Each read crosses into Java, so callers that need the value several times may
				// want to hold it in a local variable.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnter.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='isFailureSound' and count(parameter)=0]"
		public virtual unsafe bool IsFailureSound {
			[Register ("isFailureSound", "()Z", "GetIsFailureSoundHandler")]
			get {
				// Same boolean dispatch as the other flags, bound to `isFailureSound`.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isFailureSound.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='isReleaseScanKeyOnStartScan' and count(parameter)=0]"
		public virtual unsafe bool IsReleaseScanKeyOnStartScan {
			[Register ("isReleaseScanKeyOnStartScan", "()Z", "GetIsReleaseScanKeyOnStartScanHandler")]
			get {
				// Key `"isReleaseScanKeyOnStartScan.()Z"` must match the Java method name,
				// including the `is` prefix.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isReleaseScanKeyOnStartScan.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='isReleaseScanKeyOnStopScan' and count(parameter)=0]"
		public virtual unsafe bool IsReleaseScanKeyOnStopScan {
			[Register ("isReleaseScanKeyOnStopScan", "()Z", "GetIsReleaseScanKeyOnStopScanHandler")]
			get {
				// Read separately from the start-scan flag; the two can differ.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isReleaseScanKeyOnStopScan.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='isScanFailureBroadcast' and count(parameter)=0]"
		public virtual unsafe bool IsScanFailureBroadcast {
			[Register ("isScanFailureBroadcast", "()Z", "GetIsScanFailureBroadcastHandler")]
			get {
				// Boolean read of `isScanFailureBroadcast` on the Java object.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isScanFailureBroadcast.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='isSuccessSound' and count(parameter)=0]"
		public virtual unsafe bool IsSuccessSound {
			[Register ("isSuccessSound", "()Z", "GetIsSuccessSoundHandler")]
			get {
				// Boolean read of `isSuccessSound`; it follows the same rules as `IsFailureSound`.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSuccessSound.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='isTab' and count(parameter)=0]"
		public virtual unsafe bool IsTab {
			[Register ("isTab", "()Z", "GetIsTabHandler")]
			get {
				// Reads `isTab` on every access, so later changes on the Java side show up at
				// once.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isTab.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='isVibrate' and count(parameter)=0]"
		public virtual unsafe bool IsVibrate {
			[Register ("isVibrate", "()Z", "GetIsVibrateHandler")]
			get {
				// Last boolean getter, bound to `isVibrate`.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isVibrate.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='getOutputMode' and count(parameter)=0]"
		public virtual unsafe int OutputMode {
			[Register ("getOutputMode", "()I", "GetGetOutputModeHandler")]
			get {
				// Int getter for `getOutputMode`; the code assigns no meaning to particular
				// values.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getOutputMode.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='getPrefix' and count(parameter)=0]"
		public virtual unsafe string Prefix {
			[Register ("getPrefix", "()Ljava/lang/String;", "GetGetPrefixHandler")]
			get {
				// Same local-reference-to-managed-string conversion as `FilterChars`, for
				// `getPrefix`.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPrefix.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='getScanResultBroadcast' and count(parameter)=0]"
		public virtual unsafe string ScanResultBroadcast {
			[Register ("getScanResultBroadcast", "()Ljava/lang/String;", "GetGetScanResultBroadcastHandler")]
			get {
				// Returns the Java string from `getScanResultBroadcast` copied into managed
				// memory; the local reference is released inside `GetString`.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getScanResultBroadcast.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.entity']/class[@name='ScannerParameterEntity']/method[@name='getSuffix' and count(parameter)=0]"
		public virtual unsafe string Suffix {
			[Register ("getSuffix", "()Ljava/lang/String;", "GetGetSuffixHandler")]
			get {
				// Final string getter; the `!` only silences the nullable warning and does not
				// guard against a null result from Java.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSuffix.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}
