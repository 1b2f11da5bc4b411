// Stands in for the Android platform (Mono.Android): types that the code only passes on or that
// have nothing to do here (no sound, no network), and namespaces that the code imports but takes
// nothing from.
using Android.Content;

namespace Android.Graphics { public class Rect : Java.Lang.Object { } }
namespace Android.Net.Wifi { public class WifiConfiguration : Java.Lang.Object { } }

namespace Android.Net {
	public class Uri : Java.Lang.Object {
		readonly string text;
		Uri (string text) { this.text = text; }
		public static Uri Parse (string uriString) => new Uri (uriString);
		public override string ToString () => text;
	}
}

namespace Android.Media {
	public enum RingtoneType { Notification = 2 }

	// The device has no notification sound set.
	public class RingtoneManager : Java.Lang.Object {
		public static Net.Uri GetActualDefaultRingtoneUri (Context context, RingtoneType type) => null;
		public static Ringtone GetRingtone (Context context, Net.Uri uri) => null;
	}

	public class Ringtone : Java.Lang.Object {
		public void Play () { }
		public void Stop () { }
	}
}

namespace Android.Util { class Placeholder { } }
namespace Android.Drm { class Placeholder { } }
namespace Android.Content.Res { class Placeholder { } }
namespace Android.Webkit { class Placeholder { } }
