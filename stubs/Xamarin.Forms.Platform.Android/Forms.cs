// Stand-in for Xamarin.Forms.Platform.Android's Forms.Init: installs a headless platform whose main
// thread is the Android stand-in's main Looper. Nothing is drawn: pages are Forms objects, and only
// the elements that a renderer is exported for get native views (Platform.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Host;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        static readonly List<string> flags = new List<string>();

        public static void SetFlags(params string[] flags) => Forms.flags.AddRange(flags);

        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new AndroidDeviceInfo();
            // Always Phone here; Forms on Android picks Tablet for wide screens.
            Device.SetIdiom(TargetIdiom.Phone);
            Device.SetFlags(flags);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            // Renderers and [assembly: Dependency] services of every loaded assembly, as on Android.
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        class AndroidPlatformServices : IPlatformServices
        {
            readonly Handler mainHandler = new Handler(Looper.MainLooper);

            public bool IsInvokeRequired => !AndroidHost.IsMainThread;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// Always Light here; Forms on Android reads the system's night mode.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public void BeginInvokeOnMainThread(Action action) => mainHandler.Post(action);

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                void Tick()
                {
                    if (callback()) mainHandler.PostDelayed(Tick, (long)interval.TotalMilliseconds);
                }
                mainHandler.PostDelayed(Tick, (long)interval.TotalMilliseconds);
            }

            public Ticker CreateTicker() => new LooperTicker(this);

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                {
                    var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                    return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
                }
            }

            /// <summary>Android's text sizes in device-independent units.</summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Body: return 16;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Header: return 96;
                    case NamedSize.Title: return 24;
                    case NamedSize.Subtitle: return 16;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                using (var client = new HttpClient())
                {
                    var response = await client.GetAsync(uri, cancellationToken);
                    return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync() : null;
                }
            }

            /// <summary>
            /// Forms on Android gives isolated storage; here this always throws.
            /// </summary>
            public IIsolatedStorageFile GetUserStoreForApplication() =>
                throw new NotSupportedException("The stand-in device has no isolated storage.");

            /// <summary>
            /// Does nothing here; Forms on Android starts an activity to open the URI.
            /// </summary>
            public void OpenUriAction(Uri uri) { }

            public void QuitApplication() { }

            /// <summary>Nothing is drawn, so a native view takes no room.</summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
                new SizeRequest(Size.Zero);
        }

        /// <summary>Animation frames every 16 ms on the main Looper, while Forms wants them.</summary>
        class LooperTicker : Ticker
        {
            readonly IPlatformServices services;
            Timer timer;

            public LooperTicker(IPlatformServices services) => this.services = services;

            protected override void EnableTimer() =>
                timer = new Timer(_ => services.BeginInvokeOnMainThread(() => SendSignals(16)), null, 16, 16);

            protected override void DisableTimer()
            {
                timer?.Dispose();
                timer = null;
            }
        }

        /// <summary>A 360 x 640 dp phone screen at 2x.</summary>
        class AndroidDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(720, 1280);

            public override Size ScaledScreenSize => new Size(360, 640);

            public override double ScalingFactor => 2;
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
    }
}
