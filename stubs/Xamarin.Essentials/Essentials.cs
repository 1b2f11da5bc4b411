// Stand-in for the Xamarin.Essentials members that PelleRix calls (the served 1.8.1 is a reference
// build that throws off the device). The device is the Android stand-in's: its model is Build.Model;
// preferences live in memory, the main thread is Xamarin.Forms', the battery is full and a launched
// URI goes nowhere.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool ContainsKey(string key)
        {
            lock (values) return values.ContainsKey(key);
        }

        public static bool Get(string key, bool defaultValue)
        {
            lock (values) return values.TryGetValue(key, out var value) ? (bool)value : defaultValue;
        }

        public static void Set(string key, bool value)
        {
            lock (values) values[key] = value;
        }
    }

    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action) => Device.BeginInvokeOnMainThread(action);
    }

    public static class AppInfo
    {
        /// <summary>The version of the running app's assembly, for example "1.0.0".</summary>
        public static string VersionString => Application.Current?.GetType().Assembly.GetName().Version.ToString(3);
    }

    public static class DeviceInfo
    {
        public static string Model => Android.OS.Build.Model;

        public static string VersionString => Environment.OSVersion.VersionString;
    }

    public static class Launcher
    {
        public static Task OpenAsync(Uri uri) => Task.CompletedTask;
    }

    public static class Battery
    {
        /// <summary>From 0 to 1.</summary>
        public static double ChargeLevel => 1.0;
    }

    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string name;

        DevicePlatform(string name) => this.name = name;

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public bool Equals(DevicePlatform other) => name == other.name;

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => name?.GetHashCode() ?? 0;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }
}
