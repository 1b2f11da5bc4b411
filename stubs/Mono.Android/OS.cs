// Stands in for the Android platform (Mono.Android): Android.OS. Build answers the values that the
// host sets on Android.Host.AndroidHost; the main Looper is a queue that the host runs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.Host;
using Android.Runtime;

namespace Android.OS {
	public interface IBinder : IJavaObject { }

	public interface IInterface : IJavaObject {
		IBinder AsBinder ();
	}

	public interface IParcelable : IJavaObject {
		int DescribeContents ();
		void WriteToParcel (Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
	}

	public interface IParcelableCreator : IJavaObject { }

	[Flags]
	public enum ParcelableWriteFlags { }

	public class Binder : Java.Lang.Object, IBinder {
		protected Binder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class Bundle : Java.Lang.Object { }

	public sealed class Parcel : Java.Lang.Object { }

	public class ParcelFileDescriptor : Java.Lang.Object { }

	public enum BuildVersionCodes { Q = 29 }

	public class Build : Java.Lang.Object {
		public static string Device => AndroidHost.Device;
		public static string Display => AndroidHost.Display;
		public static string Model => AndroidHost.Model;
		public static string Serial => AndroidHost.Serial;
		public static string GetSerial () => AndroidHost.Serial;

		public class VERSION : Java.Lang.Object {
			public static string Release => AndroidHost.Release;
			public static BuildVersionCodes SdkInt => (BuildVersionCodes) AndroidHost.SdkInt;
		}
	}

	public class Environment : Java.Lang.Object {
		public const string DirectoryDownloads = "Download";
	}

	// The message queue of a thread. Only the main one exists: its thread is the one that runs
	// it through AndroidHost.RunPending.
	public sealed class Looper : Java.Lang.Object {
		static readonly Stopwatch clock = Stopwatch.StartNew ();
		readonly SortedDictionary<(long due, long seq), Action> queue = new SortedDictionary<(long, long), Action> ();
		long seq;
		internal Thread thread;

		Looper () { }

		public static Looper MainLooper { get; } = new Looper ();
		public bool IsCurrentThread => thread == Thread.CurrentThread;

		internal void Enqueue (Action action, long delayMillis)
		{
			lock (queue) {
				queue.Add ((clock.ElapsedMilliseconds + Math.Max (0, delayMillis), seq++), action);
				Monitor.PulseAll (queue);
			}
		}

		// Runs the work that is due, in order, on the calling thread; waits up to waitMillis for
		// work that is posted or falls due meanwhile. Answers how many pieces of work ran.
		internal int RunPending (int waitMillis)
		{
			thread = Thread.CurrentThread;
			long deadline = clock.ElapsedMilliseconds + waitMillis;
			int count = 0;
			while (true) {
				Action next = null;
				lock (queue) {
					while (next == null) {
						long now = clock.ElapsedMilliseconds;
						var first = queue.FirstOrDefault ();
						long due = queue.Count > 0 ? first.Key.due : long.MaxValue;
						if (due <= now) {
							next = first.Value;
							queue.Remove (first.Key);
						} else if (now >= deadline) {
							return count;
						} else {
							Monitor.Wait (queue, (int) (Math.Min (due, deadline) - now));
						}
					}
				}
				next ();
				count++;
			}
		}
	}

	public class Handler : Java.Lang.Object {
		readonly Looper looper;

		public Handler (Looper looper) { this.looper = looper; }

		public bool Post (Action action)
		{
			looper.Enqueue (action, 0);
			return true;
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			looper.Enqueue (action, delayMillis);
			return true;
		}
	}
}
