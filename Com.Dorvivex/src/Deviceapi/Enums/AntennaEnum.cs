using System;
using Android.Runtime;

namespace Com.Dorvivex.Deviceapi.Enums {
	// A Java enum, bound as a class; UhfRfidReader.SelectAntenna takes its values.
	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/enums/AntennaEnum", DoNotGenerateAcw=true)]
	public sealed class AntennaEnum : global::Java.Lang.Object {
		protected AntennaEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
