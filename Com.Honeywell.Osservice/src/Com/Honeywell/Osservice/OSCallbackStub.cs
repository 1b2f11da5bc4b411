using System;
using Android.Runtime;

namespace Com.Honeywell.Osservice {
	/// <summary>
	/// Binds the AIDL class IOSCallback.Stub, which the package's type map names; '$' is the JNI
	/// spelling of a nested class. No member of it is called from managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/honeywell/osservice/IOSCallback$Stub", DoNotGenerateAcw=true)]
	public abstract class OSCallbackStub : global::Android.OS.Binder {
		protected OSCallbackStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("com/honeywell/osservice/IOSCallback$Stub$Proxy", DoNotGenerateAcw=true)]
		public class Proxy : global::Java.Lang.Object {
			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
