// Stands in for the Android platform (Mono.Android): Android.Content.
using System;

namespace Android.Content {
	public abstract class Context : Java.Lang.Object { }

	public class ComponentName : Java.Lang.Object { }
}
