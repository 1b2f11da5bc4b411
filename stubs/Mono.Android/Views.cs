// Stands in for the Android platform (Mono.Android): Android.Views.
using System;

namespace Android.Views {
	public class KeyEvent : Java.Lang.Object { }
}
