// Stands in for AndroidX.Core, part of the Android platform: every permission is granted, and a
// request answers so through the activity's OnRequestPermissionsResult on the main Looper.
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace AndroidX.Core.Content {
	public class ContextCompat : Java.Lang.Object {
		public static Permission CheckSelfPermission (Context context, string permission) => Permission.Granted;
	}
}

namespace AndroidX.Core.App {
	public class ActivityCompat : Java.Lang.Object {
		public static void RequestPermissions (Activity activity, string[] permissions, int requestCode)
		{
			new Handler (Looper.MainLooper).Post (() => activity.OnRequestPermissionsResult (requestCode, permissions, permissions.Select (p => Permission.Granted).ToArray ()));
		}
	}
}
