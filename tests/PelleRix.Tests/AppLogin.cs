using System.IO;
using Android.Launcher;
using Xunit;

namespace PelleRix.Tests
{
    /// <summary>
    /// The start that the job tests share: a new device of the model starts the app from MainActivity
    /// against the fixture's BxServer, and the seeded user (C1/demo/demo) logs in through LoginPage.
    /// </summary>
    public static class AppLogin
    {
        /// <summary>The launcher on MenuPage; dispose it at the end of the test.</summary>
        /// <param name="dataFolder">The app's files; null gives a new folder.</param>
        public static Launcher StartLoggedIn(this BxServerFixture server, string model = "EDA51", string dataFolder = null)
        {
            var launcher = new Launcher(model, dataFolder ?? Directory.CreateTempSubdirectory("pellerix-").FullName, server.BaseUrl, "TEST-0001");
            launcher.Send("set CompanyCode C1");
            launcher.Send("set Username demo");
            launcher.Send("set Password demo");
            var screen = launcher.Screen;
            if (!screen.StartsWith("page: MenuPage"))
                launcher.Dispose();
            Assert.StartsWith("page: MenuPage", screen);
            return launcher;
        }
    }
}
