// Stand-in for the device's android.os.SystemProperties, which the app reads by Java reflection:
// there is no JVM, so the class is played through the JNI stand-in (JNIEnv.Play), as
// PointMobileScanner plays Point Mobile's classes. get(key) answers persist.quectel.sn, where a
// Quectel-based handheld (the EAGLE) keeps its serial number, with the launcher's --serial; a key
// that is not set, or an unknown serial, answers "".
using Android.Runtime;

namespace Android.Launcher
{
    static class SystemProperties
    {
        public static void Connect(string serial) =>
            JNIEnv.Play("android/os/SystemProperties", (systemProperties, member, key) =>
                member != "get" ? null : JNIEnv.GetString(key, JniHandleOwnership.DoNotTransfer) == "persist.quectel.sn" ? serial ?? "" : "");
    }
}
