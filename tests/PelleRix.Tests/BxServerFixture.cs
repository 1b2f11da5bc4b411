using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Xunit;

namespace PelleRix.Tests
{
    /// <summary>
    /// The backend stand-in, started in this process on 127.0.0.1 with a free port and its seed data;
    /// BaseUrl is what BX_API_URL names. The tests of the "App" collection share one and run one at a
    /// time, as the app they start keeps process-wide state.
    /// </summary>
    public sealed class BxServerFixture : IDisposable
    {
        private readonly WebApplication app;

        public BxServerFixture()
        {
            var builder = WebApplication.CreateBuilder();
            builder.WebHost.UseUrls("http://127.0.0.1:0");
            app = builder.Build();
            app.Map("/{**path}", new BxServer.Backend(Path.Combine(AppContext.BaseDirectory, "data")).Handle);
            app.StartAsync().GetAwaiter().GetResult();
            BaseUrl = app.Urls.First() + "/";
        }

        public string BaseUrl { get; }

        public void Dispose() => app.StopAsync().GetAwaiter().GetResult();
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<BxServerFixture> { }
}
