// Stands in for the Android platform (Mono.Android): the JNI peer types of Android.Runtime.
// There is no JVM here, so every JNI call is inert and answers the default value, but for a Java
// class that a device stand-in plays (JNIEnv.Play).
using System;
using System.Collections.Generic;

namespace Android.Runtime {
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) { }
		public RegisterAttribute (string name, string signature, string connector) { }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.ReturnValue | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	public struct JValue {
		readonly long value;
		public JValue (bool value) { this.value = value ? 1 : 0; }
		public JValue (sbyte value) { this.value = value; }
		public JValue (char value) { this.value = value; }
		public JValue (int value) { this.value = value; }
		public JValue (long value) { this.value = value; }
		/// <summary>
		/// This keeps the float widened to double bits, where a JNI jvalue holds it as a 32-bit
		/// float.
		/// </summary>
		public JValue (float value) { this.value = BitConverter.DoubleToInt64Bits (value); }
		public JValue (IntPtr value) { this.value = (long) value; }
		public JValue (IJavaObject value) { this.value = value == null ? 0 : (long) value.Handle; }
		internal IntPtr Value => (IntPtr) value;
	}

	public class XAPeerMembers : Java.Interop.JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// This gives back the delegate itself, where Mono.Android wraps it so that exceptions are
		/// passed on to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class TypeManager {
		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups) { }
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (var m in mappings)
				if (m.StartsWith (javaType + ":", StringComparison.Ordinal))
					return m.Substring (javaType.Length + 1);
			return null;
		}
	}

	public static class ResourceIdManager {
		public static void UpdateIdValues () { }
	}

	public class JavaList {
		public static System.Collections.IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (System.Collections.IList items) => IntPtr.Zero;
	}

	public class JavaDictionary {
		public static System.Collections.IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (System.Collections.IDictionary items) => IntPtr.Zero;
	}

	public class JavaList<T> {
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList<T> items) => IntPtr.Zero;
	}

	public class JavaDictionary<K, V> {
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
	}

	public class JavaArray<T> {
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList<T> items) => IntPtr.Zero;
	}

	public static unsafe class JNIEnv {
		/// <summary>A class that a stand-in plays, or one of its members (Member) or objects.</summary>
		sealed class Played { public string Class, Member; }

		// A handle of a played class, member or object, or of a string that its stand-in answered, is
		// an index of this list; every other handle stays zero.
		static readonly List<object> handles = new List<object> { null };
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<string, Func<IntPtr, string, IntPtr, object>> players = new Dictionary<string, Func<IntPtr, string, IntPtr, object>> ();

		/// <summary>
		/// A device stand-in plays the Java class (e.g. "device/common/DecodeResult"): its objects get
		/// handles, and each call of its methods that answer an object or nothing, and each read of an
		/// object field, goes to answer(object, member name, first argument), which gives a handle or
		/// a string.
		/// </summary>
		public static void Play (string className, Func<IntPtr, string, IntPtr, object> answer)
		{
			lock (handles) players [className] = answer;
		}

		static IntPtr NewHandle (object value)
		{
			lock (handles) {
				handles.Add (value);
				return (IntPtr) (handles.Count - 1);
			}
		}

		static object Peer (IntPtr handle)
		{
			lock (handles) return (long) handle > 0 && (long) handle < handles.Count ? handles [(int) handle] : null;
		}

		static IntPtr Answer (IntPtr jobject, IntPtr member, IntPtr argument)
		{
			Func<IntPtr, string, IntPtr, object> player = null;
			var played = Peer (member) as Played;
			if (played?.Member != null)
				lock (handles) players.TryGetValue (played.Class, out player);
			var answer = player?.Invoke (jobject, played.Member, argument);
			return answer is string text ? NewHandle (text) : answer is IntPtr handle ? handle : IntPtr.Zero;
		}

		static IntPtr NewPeer (IntPtr kls, string member) =>
			Peer (kls) is Played played && played.Member == null ? NewHandle (new Played { Class = played.Class, Member = member }) : IntPtr.Zero;

		public static IntPtr FindClass (string className)
		{
			lock (handles) {
				if (!players.ContainsKey (className)) return IntPtr.Zero;
				if (!classes.TryGetValue (className, out var handle)) classes [className] = handle = NewHandle (new Played { Class = className });
				return handle;
			}
		}
		public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle) =>
			cachedJniClassHandle != IntPtr.Zero ? cachedJniClassHandle : (cachedJniClassHandle = FindClass (className));
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => NewPeer (kls, name);
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => NewPeer (kls, name);
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => NewPeer (kls, name);
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetObjectClass (IntPtr jobject) => IntPtr.Zero;
		public static string GetClassNameFromInstance (IntPtr jobject) => null;
		public static bool IsInstanceOf (IntPtr jobject, IntPtr kls) => false;
		/// <summary>
		/// This gives back the same handle, where JNI makes a new global reference.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;
		public static void DeleteGlobalRef (IntPtr jobject) { }
		/// <summary>
		/// Handles are never freed here, so the handle list only grows.
		/// </summary>
		public static void DeleteLocalRef (IntPtr jobject) { }
		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : NewHandle (text);
		/// <summary>
		/// The transfer is ignored here, where Mono.Android deletes a TransferLocalRef reference
		/// after reading it.
		/// </summary>
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => Peer (value) as string;
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] args) => NewPeer (jclass, null);
		public static IntPtr StartCreateInstance (Type type, string signature, params JValue[] args) => IntPtr.Zero;
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] args) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] args) { }

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr method) => false;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr method, JValue* args) => false;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr method, params JValue[] args) => false;
		public static char CallCharMethod (IntPtr jobject, IntPtr method) => default;
		public static char CallCharMethod (IntPtr jobject, IntPtr method, JValue* args) => default;
		public static int CallIntMethod (IntPtr jobject, IntPtr method) => 0;
		public static int CallIntMethod (IntPtr jobject, IntPtr method, JValue* args) => 0;
		public static int CallIntMethod (IntPtr jobject, IntPtr method, params JValue[] args) => 0;
		public static long CallLongMethod (IntPtr jobject, IntPtr method) => 0;
		public static long CallLongMethod (IntPtr jobject, IntPtr method, JValue* args) => 0;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr method) => Answer (jobject, method, IntPtr.Zero);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr method, JValue* args) => Answer (jobject, method, args == null ? IntPtr.Zero : args [0].Value);
		public static void CallVoidMethod (IntPtr jobject, IntPtr method) => Answer (jobject, method, IntPtr.Zero);
		public static void CallVoidMethod (IntPtr jobject, IntPtr method, JValue* args) => Answer (jobject, method, args == null ? IntPtr.Zero : args [0].Value);
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr method) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr method, JValue* args) => Answer (jclass, method, args == null ? IntPtr.Zero : args [0].Value);

		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr method) => false;
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr method, JValue* args) => false;
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr method, params JValue[] args) => false;
		public static char CallNonvirtualCharMethod (IntPtr jobject, IntPtr jclass, IntPtr method) => default;
		public static char CallNonvirtualCharMethod (IntPtr jobject, IntPtr jclass, IntPtr method, JValue* args) => default;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr method) => 0;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr method, JValue* args) => 0;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr method, params JValue[] args) => 0;
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr method) => 0;
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr method, JValue* args) => 0;
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr method) => IntPtr.Zero;
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr method, JValue* args) => IntPtr.Zero;
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr method) { }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr method, JValue* args) { }

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr field) => Answer (jobject, field, IntPtr.Zero);
		public static int GetIntField (IntPtr jobject, IntPtr field) => 0;
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr field) => IntPtr.Zero;
		public static void SetField (IntPtr jobject, IntPtr field, int value) { }
		public static void SetField (IntPtr jobject, IntPtr field, IntPtr value) { }

		public static Array GetArray (IntPtr array, JniHandleOwnership transfer, Type elementType) => null;
		public static IntPtr NewArray<T> (T[] array) => IntPtr.Zero;
		public static void CopyArray<T> (IntPtr src, T[] dest) { }
		public static void CopyArray<T> (T[] src, IntPtr dest) { }
	}
}
