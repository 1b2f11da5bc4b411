// Stands in for the Android platform (Mono.Android): Android.App. The host drives the activity
// lifecycle and answers the dialogs through Android.Host.AndroidHost.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App {
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute {
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	public class Application : Context {
		public static Context Context { get; } = new Application ();
	}

	public class Activity : Context {
		internal bool resumed, finishing;
		Keycode? trackedKey;

		public Window Window { get; } = new Window ();
		public View CurrentFocus => Window.CurrentFocus;
		public virtual ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

		internal void PerformCreate (Bundle savedInstanceState) => OnCreate (savedInstanceState);
		internal void PerformResume () => OnResume ();
		internal void PerformPause () => OnPause ();
		internal void PerformDestroy () => OnDestroy ();

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnDestroy () { }

		public void SetContentView (View view) => Window.SetContentView (view);

		// A key reaches the activity after the input method: its window's focused view may take it,
		// else the activity's OnKeyDown / OnKeyUp; a key-up is tracking when its key-down was taken
		// by an OnKeyDown that started tracking it.
		public virtual bool DispatchKeyEvent (KeyEvent e)
		{
			OnUserInteraction ();
			if (e.Action == KeyEventActions.Up) {
				e.tracking = trackedKey == e.KeyCode;
				trackedKey = null;
			}
			if (Window.SuperDispatchKeyEvent (e))
				return true;
			if (e.Action == KeyEventActions.Up)
				return OnKeyUp (e.KeyCode, e);
			bool handled = OnKeyDown (e.KeyCode, e);
			trackedKey = handled && e.tracking ? e.KeyCode : (Keycode?) null;
			return handled;
		}

		// As Android's: Back is tracked on key-down, and its tracked key-up presses back.
		public virtual bool OnKeyDown ([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			if (keyCode != Keycode.Back)
				return false;
			e.StartTracking ();
			return true;
		}

		public virtual bool OnKeyUp ([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			if (keyCode != Keycode.Back || !e.IsTracking)
				return false;
			OnBackPressed ();
			return true;
		}

		public virtual void OnUserInteraction () { }
		public virtual void OnBackPressed () => Finish ();
		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

		// Marks the activity finishing; the main Looper then pauses and destroys it.
		public virtual void Finish ()
		{
			if (finishing)
				return;
			finishing = true;
			new Handler (Looper.MainLooper).Post (() => AndroidHost.Destroy (this));
		}
	}

	public class AlertDialog : Java.Lang.Object, IDialogInterface {
		internal string title, message;
		internal bool cancelable = true;
		internal readonly List<(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler, Widget.Button button)> buttons = new List<(DialogButtonType, string, EventHandler<DialogClickEventArgs>, Widget.Button)> ();
		IDialogInterfaceOnShowListener onShow;

		public void SetOnShowListener (IDialogInterfaceOnShowListener listener) => onShow = listener;

		public Widget.Button GetButton (int whichButton) => buttons.Find (b => (int) b.which == whichButton).button;

		// Puts the dialog on the host's screen, where it stays until a button is pressed (or Back
		// cancels it, when it is cancelable).
		public void Show ()
		{
			AndroidHost.ShowDialog (this);
			onShow?.OnShow (this);
		}

		public void Dismiss () => AndroidHost.DismissDialog (this);

		// The keys that reach the dialog's window, in front of the activity's: Back cancels a
		// cancelable dialog (it closes, no button's handler runs) and is ignored by one that is not.
		internal void DispatchKeyEvent (Views.KeyEvent e)
		{
			if (e.KeyCode == Views.Keycode.Back && e.Action == Views.KeyEventActions.Up && cancelable)
				Dismiss ();
		}

		public class Builder : Java.Lang.Object {
			readonly AlertDialog dialog = new AlertDialog ();

			public Builder (Context context) { }

			public Builder SetTitle (string title) { dialog.title = title; return this; }
			public Builder SetMessage (string message) { dialog.message = message; return this; }
			public Builder SetCancelable (bool cancelable) { dialog.cancelable = cancelable; return this; }
			public Builder SetIcon (int iconId) => this;
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) => SetButton (DialogButtonType.Positive, text, handler);
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) => SetButton (DialogButtonType.Negative, text, handler);
			public AlertDialog Create () => dialog;

			Builder SetButton (DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.buttons.RemoveAll (b => b.which == which);
				dialog.buttons.Add ((which, text, handler, new Widget.Button { Text = text }));
				return this;
			}
		}
	}

	// Carries out each enqueued request in the background: the file at its URI goes to its
	// destination (a file URI); a download that fails leaves no file. When it ends, successful or
	// not, DOWNLOAD_COMPLETE is broadcast. The URI's host is looked up in AndroidHost.Hosts.
	public class DownloadManager : Java.Lang.Object {
		public const string ActionDownloadComplete = "android.intent.action.DOWNLOAD_COMPLETE";
		static long lastId;

		public static DownloadManager FromContext (Context context) => (DownloadManager) context.GetSystemService (Context.DownloadService);

		public long Enqueue (Request request)
		{
			System.Threading.Tasks.Task.Run (async () => {
				var destination = new System.Uri (request.destination.ToString ()).LocalPath;
				try {
					var uri = new System.Uri (request.uri.ToString ());
					var address = AndroidHost.Hosts.TryGetValue (uri.Host, out var host) ? host.TrimEnd ('/') + uri.PathAndQuery : uri.ToString ();
					using (var client = new System.Net.Http.HttpClient ())
						System.IO.File.WriteAllBytes (destination, await client.GetByteArrayAsync (address));
				} catch (Exception) {
					System.IO.File.Delete (destination);
				}
				Application.Context.SendBroadcast (new Intent (ActionDownloadComplete));
			});
			return System.Threading.Interlocked.Increment (ref lastId);
		}

		public class Request : Java.Lang.Object {
			internal readonly Net.Uri uri;
			internal Net.Uri destination;

			public Request (Net.Uri uri) { this.uri = uri; }
			public Request SetMimeType (string mimeType) => this;
			public Request SetTitle (string title) => this;
			public Request SetDescription (string description) => this;
			public Request SetDestinationUri (Net.Uri uri) { destination = uri; return this; }
		}
	}
}
