using System;
using Android.Runtime;

namespace Com.Dorvivex.Deviceapi.Interfaces {
	// A Java enum, bound as a class; IBleDevice.ConnectStatus returns it.
	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/interfaces/ConnectionStatus", DoNotGenerateAcw=true)]
	public sealed class ConnectionStatus : global::Java.Lang.Object {
		protected ConnectionStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
