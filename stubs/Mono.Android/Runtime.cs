// Stands in for the Android platform (Mono.Android): the JNI peer types of Android.Runtime.
// There is no JVM here, so every JNI call is inert and answers the default value.
using System;
using System.Collections.Generic;

namespace Android.Runtime {
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.ReturnValue | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	public struct JValue {
		readonly long value;
		public JValue (bool value) { this.value = value ? 1 : 0; }
		public JValue (sbyte value) { this.value = value; }
		public JValue (char value) { this.value = value; }
		public JValue (short value) { this.value = value; }
		public JValue (int value) { this.value = value; }
		public JValue (long value) { this.value = value; }
		public JValue (float value) { this.value = BitConverter.DoubleToInt64Bits (value); }
		public JValue (double value) { this.value = BitConverter.DoubleToInt64Bits (value); }
		public JValue (IntPtr value) { this.value = (long) value; }
		public JValue (IJavaObject value) { this.value = value == null ? 0 : (long) value.Handle; }
	}

	public class XAPeerMembers : Java.Interop.JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	public static class JNINativeWrapper {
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
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> items) => IntPtr.Zero;
	}

	public class JavaArray<T> {
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList<T> items) => IntPtr.Zero;
	}

	public static unsafe class JNIEnv {
		public static IntPtr FindClass (string className) => IntPtr.Zero;
		public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle) => cachedJniClassHandle;
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetObjectClass (IntPtr jobject) => IntPtr.Zero;
		public static string GetClassNameFromInstance (IntPtr jobject) => null;
		public static bool IsInstanceOf (IntPtr jobject, IntPtr kls) => false;
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static void DeleteLocalRef (IntPtr jobject) { }
		public static IntPtr NewString (string text) => IntPtr.Zero;
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* args) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] args) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (Type type, string signature, JValue* args) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (Type type, string signature, params JValue[] args) => IntPtr.Zero;
		public static void FinishCreateInstance (IntPtr instance, string signature, JValue* args) { }
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] args) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* args) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] args) { }

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr method) => false;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr method, JValue* args) => false;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr method, params JValue[] args) => false;
		public static char CallCharMethod (IntPtr jobject, IntPtr method) => default;
		public static char CallCharMethod (IntPtr jobject, IntPtr method, JValue* args) => default;
		public static char CallCharMethod (IntPtr jobject, IntPtr method, params JValue[] args) => default;
		public static int CallIntMethod (IntPtr jobject, IntPtr method) => 0;
		public static int CallIntMethod (IntPtr jobject, IntPtr method, JValue* args) => 0;
		public static int CallIntMethod (IntPtr jobject, IntPtr method, params JValue[] args) => 0;
		public static long CallLongMethod (IntPtr jobject, IntPtr method) => 0;
		public static long CallLongMethod (IntPtr jobject, IntPtr method, JValue* args) => 0;
		public static long CallLongMethod (IntPtr jobject, IntPtr method, params JValue[] args) => 0;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr method) => IntPtr.Zero;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr method, JValue* args) => IntPtr.Zero;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr method, params JValue[] args) => IntPtr.Zero;
		public static void CallVoidMethod (IntPtr jobject, IntPtr method) { }
		public static void CallVoidMethod (IntPtr jobject, IntPtr method, JValue* args) { }
		public static void CallVoidMethod (IntPtr jobject, IntPtr method, params JValue[] args) { }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr method) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr method, JValue* args) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr method, params JValue[] args) => IntPtr.Zero;

		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr method) => false;
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr method, JValue* args) => false;
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr method, params JValue[] args) => false;
		public static char CallNonvirtualCharMethod (IntPtr jobject, IntPtr jclass, IntPtr method) => default;
		public static char CallNonvirtualCharMethod (IntPtr jobject, IntPtr jclass, IntPtr method, JValue* args) => default;
		public static char CallNonvirtualCharMethod (IntPtr jobject, IntPtr jclass, IntPtr method, params JValue[] args) => default;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr method) => 0;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr method, JValue* args) => 0;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr method, params JValue[] args) => 0;
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr method) => 0;
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr method, JValue* args) => 0;
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr method, params JValue[] args) => 0;
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr method) => IntPtr.Zero;
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr method, JValue* args) => IntPtr.Zero;
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr method, params JValue[] args) => IntPtr.Zero;
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr method) { }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr method, JValue* args) { }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr method, params JValue[] args) { }

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr field) => IntPtr.Zero;
		public static int GetIntField (IntPtr jobject, IntPtr field) => 0;
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr field) => IntPtr.Zero;
		public static void SetField (IntPtr jobject, IntPtr field, int value) { }
		public static void SetField (IntPtr jobject, IntPtr field, IntPtr value) { }

		public static Array GetArray (IntPtr array, JniHandleOwnership transfer, Type elementType) => null;
		public static T[] GetArray<T> (IntPtr array) => null;
		public static IntPtr NewArray<T> (T[] array) => IntPtr.Zero;
		public static void CopyArray<T> (IntPtr src, T[] dest) { }
		public static void CopyArray<T> (T[] src, IntPtr dest) { }
	}
}
