using System;
using Android.Runtime;

namespace Com.Honeywell.Osservice {
	/// <summary>
	/// Binds the AIDL class IOSCommonService.Stub, which the package's type map names; '$' is the JNI
	/// spelling of a nested class. No member of it is called from managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/honeywell/osservice/IOSCommonService$Stub", DoNotGenerateAcw=true)]
	public abstract class OSCommonServiceStub : global::Android.OS.Binder {
		protected OSCommonServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("com/honeywell/osservice/IOSCommonService$Stub$Proxy", DoNotGenerateAcw=true)]
		public class Proxy : global::Java.Lang.Object {
			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
