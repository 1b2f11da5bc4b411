// Stands in for the Android platform (Mono.Android): the one place through which a host program
// (the launcher) plays the device: it sets the device's values, drives the activities' lifecycle,
// runs the main Looper, and reads and answers the dialogs and toasts that the app shows.
// Broadcasts are sent the Android way: Application.Context.SendBroadcast (intent).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Host {
	public static class AndroidHost {
		static readonly List<Activity> activities = new List<Activity> ();
		static readonly List<AlertDialog> dialogs = new List<AlertDialog> ();
		static readonly List<string> toasts = new List<string> ();

		// The values that Build, Build.VERSION and the PackageManager answer.
		public static string Model { get; set; } = "";
		public static string Device { get; set; } = "";
		public static string Display { get; set; } = "";
		public static string Serial { get; set; } = "unknown";
		public static string Release { get; set; } = "10";
		public static int SdkInt { get; set; } = 29;
		public static string PackageName { get; set; } = "";
		public static string VersionName { get; set; } = "";
		public static ISet<string> SystemFeatures { get; } = new HashSet<string> ();
		// The device's name lookup: a host named here is reached at the base address given
		// (e.g. "http://127.0.0.1:5080"); any other host as its name says.
		public static IDictionary<string, string> Hosts { get; } = new Dictionary<string, string> (StringComparer.OrdinalIgnoreCase);

		// The started activities, the one in front last.
		public static IReadOnlyList<Activity> Activities => activities.ToList ();
		public static Activity Current => activities.LastOrDefault ();

		// Creates the activity as the system does for a launcher icon or StartActivity: the one in
		// front is paused, the new one created and, unless it finished itself, resumed. The calling
		// thread is the main thread.
		public static Activity Launch (Type activityType)
		{
			Looper.MainLooper.thread = System.Threading.Thread.CurrentThread;
			if (Current != null)
				Pause (Current);
			var activity = (Activity) Activator.CreateInstance (activityType);
			activities.Add (activity);
			activity.PerformCreate (null);
			if (!activity.finishing)
				Resume (activity);
			return activity;
		}

		public static void Resume (Activity activity)
		{
			if (activity.resumed)
				return;
			activity.resumed = true;
			activity.PerformResume ();
		}

		public static void Pause (Activity activity)
		{
			if (!activity.resumed)
				return;
			activity.resumed = false;
			activity.PerformPause ();
		}

		// Pauses and destroys the activity; when it was in front, the one behind it is resumed.
		public static void Destroy (Activity activity)
		{
			Pause (activity);
			bool wasCurrent = activity == Current;
			activities.Remove (activity);
			activity.PerformDestroy ();
			if (wasCurrent && Current != null && !Current.finishing)
				Resume (Current);
			// With its last activity the app's windows go, its dialogs among them.
			if (Current == null)
				lock (dialogs)
					dialogs.Clear ();
		}

		// A key of the device pressed and released, as the view root hands it on: each event goes
		// first to the focused view's DispatchKeyEventPreIme, then to the activity in front; while a
		// dialog is shown its window, in front of the activity's, takes both.
		public static void PressKey (Views.Keycode code)
		{
			var activity = Current ?? throw new InvalidOperationException ("no activity is running");
			var dialog = Dialog;
			foreach (var action in new[] { Views.KeyEventActions.Down, Views.KeyEventActions.Up }) {
				var e = new Views.KeyEvent (action, code);
				if (dialog != null)
					dialog.DispatchKeyEvent (e);
				else if (!activity.Window.DecorView.DispatchKeyEventPreIme (e))
					activity.DispatchKeyEvent (e);
			}
		}

		// Runs the work posted to the main Looper that is due, on the calling thread, which is the
		// main thread from then on; waits up to waitMillis for work that comes or falls due meanwhile.
		public static int RunPending (int waitMillis = 0) => Looper.MainLooper.RunPending (waitMillis);
		public static bool IsMainThread => Looper.MainLooper.IsCurrentThread;

		// The dialog in front: its title, message and button texts.
		public static bool DialogShown => Dialog != null;
		public static string DialogTitle => Dialog?.title;
		public static string DialogMessage => Dialog?.message;
		public static IReadOnlyList<string> DialogButtons => Dialog?.buttons.Select (b => b.text).ToList () ?? new List<string> ();

		// Presses the button of the dialog in front whose text is given: its handler runs and the
		// dialog closes. False when no such button is shown.
		public static bool PressDialogButton (string text)
		{
			var dialog = Dialog;
			int i = dialog == null ? -1 : dialog.buttons.FindIndex (b => b.text == text);
			if (i < 0)
				return false;
			var button = dialog.buttons [i];
			dialog.Dismiss ();
			button.handler?.Invoke (dialog, new DialogClickEventArgs ());
			return true;
		}

		// The toasts shown since the last call.
		public static IReadOnlyList<string> TakeToasts ()
		{
			lock (toasts) {
				var shown = toasts.ToList ();
				toasts.Clear ();
				return shown;
			}
		}

		static AlertDialog Dialog {
			get { lock (dialogs) return dialogs.LastOrDefault (); }
		}

		internal static void ShowDialog (AlertDialog dialog)
		{
			lock (dialogs)
				dialogs.Add (dialog);
		}

		internal static void DismissDialog (AlertDialog dialog)
		{
			lock (dialogs)
				dialogs.Remove (dialog);
		}

		internal static void ShowToast (string text)
		{
			lock (toasts)
				toasts.Add (text);
		}
	}
}
