namespace Com.Dorvivex.Deviceapi.Interfaces {

	// The interfaces that the readers implement or take as callbacks. The bindings only hand them
	// on to Java, so no member of them is bound.
	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/interfaces/IRFIDWithUHFA4", "", "")]
	public interface IRFIDWithUHFA4 : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/interfaces/IRFIDWithUHFA8", "", "")]
	public interface IRFIDWithUHFA8 : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/interfaces/IMultipleAntenna", "", "")]
	public interface IMultipleAntenna : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/interfaces/KeyEventCallback", "", "")]
	public interface IKeyEventCallback : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/interfaces/IUHFInventoryCallback", "", "")]
	public interface IUHFInventoryCallback : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/interfaces/IUHFLocationCallback", "", "")]
	public interface IUHFLocationCallback : global::Android.Runtime.IJavaObject {
	}
}
