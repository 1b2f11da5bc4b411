// Stands in for the Android platform (Mono.Android): Java.Lang.Object and the Java.Interop peer
// types. There is no JVM here: a peer's handle stays zero and every JNI call answers the default,
// but for the objects of a Java class that a device stand-in plays (JNIEnv.Play).
using System;
using Android.Runtime;

namespace Java.Lang {
	public class Object : IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
		public Object () { }
		public Object (IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }

		public IntPtr Handle { get; private set; }
		public virtual Java.Interop.JniPeerMembers JniPeerMembers => null;
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => GetType ();

		static readonly System.Collections.Generic.Dictionary<IntPtr, Object> peers = new System.Collections.Generic.Dictionary<IntPtr, Object> ();

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			if (value != IntPtr.Zero)
				lock (peers) peers [value] = this;
		}

		/// <summary>The peer whose handle it is; null for the zero handle of every other object.</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			lock (peers) return peers.TryGetValue (handle, out var peer) ? peer as T : null;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T> (handle, transfer);

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing) { Handle = IntPtr.Zero; }

		/// <summary>
		/// Always null here; on Android it gives the object's Java class.
		/// </summary>
		public Class Class => null;

		public static implicit operator Object (string value) => value == null ? null : new String (value);
		public static explicit operator string (Object value) => value?.ToString ();
	}

	public sealed class Integer : Object { }

	public sealed class String : Object {
		readonly string value;
		public String () : this ("") { }
		public String (string value) : base (JNIEnv.NewString (value), JniHandleOwnership.TransferLocalRef) { this.value = value; }
		public override string ToString () => value;
	}

	// No JVM: reflection finds only a class that a stand-in plays (JNIEnv.Play), and calls its
	// methods through JNI.
	public sealed class Class : Object {
		readonly IntPtr jclass;

		Class (IntPtr jclass) { this.jclass = jclass; }

		public static Class ForName (string className)
		{
			var jclass = JNIEnv.FindClass (className.Replace ('.', '/'));
			// An unknown class gives null here; Java throws ClassNotFoundException.
			return jclass == IntPtr.Zero ? null : new Class (jclass);
		}

		/// <summary>
		/// The parameter types are ignored; Java selects the overload by them and throws
		/// NoSuchMethodException when none matches.
		/// </summary>
		public Reflect.Method GetDeclaredMethod (string name, params Class[] parameterTypes) =>
			new Reflect.Method (jclass, JNIEnv.GetStaticMethodID (jclass, name, null));
	}
}

namespace Java.Lang.Reflect {
	public sealed class Method : Java.Lang.Object {
		readonly IntPtr jclass;
		readonly IntPtr id;

		internal Method (IntPtr jclass, IntPtr id)
		{
			this.jclass = jclass;
			this.id = id;
		}

		// A static method: its first argument goes with the call, and a string comes back.
		public unsafe Java.Lang.Object Invoke (Java.Lang.Object receiver, params Java.Lang.Object[] args)
		{
			var first = new JValue (args.Length > 0 ? args [0] : null);
			return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (jclass, id, &first), JniHandleOwnership.TransferLocalRef);
		}
	}
}

namespace Java.IO {
	public class File : Java.Lang.Object {
		readonly string path;
		public File (string path) { this.path = path; }
		public override string ToString () => path;
	}
}

namespace Java.Interop {
	public interface IJavaPeerable : IDisposable { }

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute {
		public JavaTypeParametersAttribute (string[] typeParameters) { }
	}

	public struct JniObjectReference {
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
	}

	public struct JniArgumentValue {
		readonly long value;
		public JniArgumentValue (int value) { this.value = value; }
		public JniArgumentValue (float value) { this.value = BitConverter.DoubleToInt64Bits (value); }
		public JniArgumentValue (IntPtr value) { this.value = (long) value; }
	}

	public sealed class JniType {
		public JniObjectReference PeerReference => default;
	}

	public unsafe class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType ();
			ManagedPeerType = managedPeerType;
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; } = new JniInstanceMethods ();
		public JniStaticMethods StaticMethods { get; } = new JniStaticMethods ();
		public JniInstanceFields InstanceFields { get; } = new JniInstanceFields ();

		public sealed class JniInstanceMethods {
			public JniObjectReference StartCreateInstance (string signature, Type declaringType, JniArgumentValue* args) => default;
			public void FinishCreateInstance (string signature, IJavaPeerable self, JniArgumentValue* args) { }
			public bool InvokeVirtualBooleanMethod (string id, IJavaPeerable self, JniArgumentValue* args) => false;
			public int InvokeVirtualInt32Method (string id, IJavaPeerable self, JniArgumentValue* args) => 0;
			public float InvokeVirtualSingleMethod (string id, IJavaPeerable self, JniArgumentValue* args) => 0;
			public JniObjectReference InvokeVirtualObjectMethod (string id, IJavaPeerable self, JniArgumentValue* args) => default;
			public void InvokeVirtualVoidMethod (string id, IJavaPeerable self, JniArgumentValue* args) { }
		}

		public sealed class JniStaticMethods {
			public int InvokeInt32Method (string id, JniArgumentValue* args) => 0;
			public JniObjectReference InvokeObjectMethod (string id, JniArgumentValue* args) => default;
			public void InvokeVoidMethod (string id, JniArgumentValue* args) { }
		}

		public sealed class JniInstanceFields {
			public JniObjectReference GetObjectValue (string id, IJavaPeerable self) => default;
			public void SetValue (string id, IJavaPeerable self, JniObjectReference value) { }
		}
	}
}

namespace Java.Security { class Placeholder { } }
