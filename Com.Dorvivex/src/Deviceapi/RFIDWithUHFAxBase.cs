using System;
using Android.Runtime;

namespace Com.Dorvivex.Deviceapi {
	// The Java base class of RFIDWithUHFA4, whose constructor it calls.
	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/RFIDWithUHFAxBase", DoNotGenerateAcw=true)]
	public abstract class RFIDWithUHFAxBase : global::Java.Lang.Object {
		protected RFIDWithUHFAxBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
