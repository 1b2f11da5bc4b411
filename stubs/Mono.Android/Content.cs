// Stands in for the Android platform (Mono.Android): Android.Content and Android.Content.PM.
// Broadcasts reach every registered receiver whose filter names the intent's action, through the
// main Looper; package values come from Android.Host.AndroidHost.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content.PM;
using Android.Host;
using Android.OS;

namespace Android.Content {
	public abstract class Context : Java.Lang.Object {
		public const string DownloadService = "download";
		public const string InputMethodService = "input_method";

		static readonly List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> receivers = new List<(BroadcastReceiver, IntentFilter, Context)> ();

		public virtual PackageManager PackageManager { get; } = new PackageManager ();
		public virtual string PackageName => AndroidHost.PackageName;

		public virtual void SetTheme (int resid) { }

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			switch (name) {
			case InputMethodService: return new Views.InputMethods.InputMethodManager ();
			case DownloadService: return new App.DownloadManager ();
			// Only the input method and download services exist here; any other name gives null,
			// where Android supplies many more.
			default: return null;
			}
		}

		public virtual Java.IO.File GetExternalFilesDir (string type)
		{
			var dir = Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal), "files", type ?? "");
			Directory.CreateDirectory (dir);
			return new Java.IO.File (dir);
		}

		public virtual void StartActivity (Intent intent)
		{
			new Handler (Looper.MainLooper).Post (() => AndroidHost.Launch (intent.component));
		}

		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (receivers)
				receivers.Add ((receiver, filter, this));
			// Always null here; Android returns a matching sticky broadcast's intent when one
			// exists.
			return null;
		}

		public virtual void UnregisterReceiver (BroadcastReceiver receiver)
		{
			lock (receivers)
				receivers.RemoveAll (r => r.receiver == receiver);
		}

		public virtual void SendBroadcast (Intent intent)
		{
			lock (receivers) {
				foreach (var r in receivers.FindAll (r => r.filter.HasAction (intent.Action)))
					new Handler (Looper.MainLooper).Post (() => {
						bool registered;
						lock (receivers)
							registered = receivers.Contains (r);
						if (registered)
							r.receiver.OnReceive (r.context, intent);
					});
			}
		}
	}

	public abstract class BroadcastReceiver : Java.Lang.Object {
		public abstract void OnReceive (Context context, Intent intent);
	}

	public class Intent : Java.Lang.Object {
		internal readonly Type component;
		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();

		public Intent (string action) { Action = action; }
		public Intent (Context packageContext, Type type) { component = type; }

		public string Action { get; set; }

		public Intent PutExtra (string name, string value)
		{
			extras [name] = value;
			return this;
		}

		public string GetStringExtra (string name) => extras.TryGetValue (name, out var value) ? value as string : null;
	}

	public class IntentFilter : Java.Lang.Object {
		readonly List<string> actions = new List<string> ();

		public IntentFilter () { }
		public IntentFilter (string action) { AddAction (action); }

		public void AddAction (string action) => actions.Add (action);
		public bool HasAction (string action) => actions.Contains (action);
	}

	public class ComponentName : Java.Lang.Object { }

	public interface IDialogInterface : Runtime.IJavaObject {
		void Dismiss ();
	}

	public interface IDialogInterfaceOnShowListener : Runtime.IJavaObject {
		void OnShow (IDialogInterface dialog);
	}

	public enum DialogButtonType { Negative = -2, Positive = -1 }

	public class DialogClickEventArgs : EventArgs { }
}

namespace Android.Content.PM {
	public enum Permission { Denied = -1, Granted = 0 }

	[Flags]
	public enum ConfigChanges { KeyboardHidden = 0x20, Orientation = 0x80, ScreenSize = 0x400 }

	public enum ScreenOrientation { Unspecified = -1, Portrait = 1, FullUser = 13 }

	[Flags]
	public enum PackageInfoFlags { }

	public class PackageManager : Java.Lang.Object {
		public const string FeatureCamera = "android.hardware.camera";

		public virtual bool HasSystemFeature (string name) => AndroidHost.SystemFeatures.Contains (name);
		/// <summary>
		/// Any package name gives the host's version here; Android throws NameNotFoundException for
		/// a package that is not installed.
		/// </summary>
		public virtual PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags) => new PackageInfo { VersionName = AndroidHost.VersionName };
	}

	public class PackageInfo : Java.Lang.Object {
		public string VersionName { get; set; }
	}
}

namespace Android {
	public sealed class Manifest : Java.Lang.Object {
		public sealed class Permission : Java.Lang.Object {
			public const string Camera = "android.permission.CAMERA";
			public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}
}
