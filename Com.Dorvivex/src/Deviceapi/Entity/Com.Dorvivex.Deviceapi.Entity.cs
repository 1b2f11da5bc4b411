using System;
using Android.Runtime;

namespace Com.Dorvivex.Deviceapi.Entity {
	// The entity classes that the bindings only hand on: no member of them is called.
	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/entity/GPIStateEntity", DoNotGenerateAcw=true)]
	public class GPIStateEntity : global::Java.Lang.Object {
		/// <summary>
		/// Wraps an existing Java reference. The transfer argument says whether this wrapper takes
		/// over that reference. The constructor is protected, so instances come from the runtime or
		/// from subclasses.
		/// </summary>
		protected GPIStateEntity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/entity/Gen2Entity", DoNotGenerateAcw=true)]
	public class Gen2Entity : global::Java.Lang.Object {
		protected Gen2Entity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/entity/InventoryModeEntity", DoNotGenerateAcw=true)]
	public class InventoryModeEntity : global::Java.Lang.Object {
		protected InventoryModeEntity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
