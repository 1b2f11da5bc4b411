// Stands in for the Android platform (Mono.Android): Android.OS binder and parcel types.
// There is no binder driver here: these are peer types only, with no behaviour.
using System;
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
	public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

	public class Binder : Java.Lang.Object, IBinder {
		public Binder () { }
		protected Binder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class Bundle : Java.Lang.Object { }

	public sealed class Parcel : Java.Lang.Object { }

	public class ParcelFileDescriptor : Java.Lang.Object { }
}
