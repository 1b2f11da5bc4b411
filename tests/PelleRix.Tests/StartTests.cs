using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.Launcher;
using Xunit;

namespace PelleRix.Tests
{
    [Collection("App")]
    public class StartTests
    {
        private readonly BxServerFixture server;

        public StartTests(BxServerFixture server) => this.server = server;

        /// <summary>
        /// EDA51 runs HoneywellStartActivity (the AIDC reader's BarcodeDataReady event), RS51
        /// CipherlabRS30StartActivity (the reader service's PASS_DATA_2_APP broadcast), PM80
        /// GalteTecPM80StartActivity (the USERMSG broadcast, then ScanManager.ADecodeGetResult).
        /// </summary>
        [Theory]
        [InlineData("EDA51")]
        [InlineData("RS51")]
        [InlineData("PM80")]
        public void MainActivityStartsTheAppOnLoginPageAndTheDevicesScanReachesScannerService(string model)
        {
            using var launcher = new Launcher(model, Directory.CreateTempSubdirectory("pellerix-").FullName, server.BaseUrl);
            // LoginPage is the start's target.
            Assert.Contains("LoginPage", launcher.Screen);

            var scans = new List<ScannerData>();
            ScannerService.Instance.Scanned = scans.Add;
            launcher.Send("scan 7310000000010 EAN13");
            ScannerService.Instance.Scanned = null;

            Assert.Equal("7310000000010", Assert.Single(scans).RawBarcode);
        }

        /// <summary>
        /// A queued update asks "Update?"; YES has BxStartActivity's DownloadManager fetch the package
        /// from the update host, which the device's name lookup points at BxServer, and
        /// UpdateDownloadedReceiver tells "Update downloaded" with the package in the downloads folder.
        /// </summary>
        [Fact]
        public async Task AQueuedUpdateAnsweredYesIsDownloadedFromTheUpdateHost()
        {
            var data = Directory.CreateTempSubdirectory("pellerix-").FullName;
            var hosts = new Dictionary<string, string> { ["updates.example"] = server.BaseUrl };
            using var launcher = new Launcher("EDA51", data, server.BaseUrl, "TEST-0001", hosts);
            launcher.Send("set CompanyCode C1");
            launcher.Send("set Username demo");
            launcher.Send("set Password demo");
            using (var http = new HttpClient())
                (await http.PostAsync(server.BaseUrl + "_admin/status", new StringContent("{\"name\":\"update\",\"data\":\"\"}"))).EnsureSuccessStatusCode();
            // The heartbeat's tick (general:StatusInterval, 30 s) calls SendStatus; it answers off the main thread.
            GlobalContext.Instance.SendStatus();
            for (int i = 0; i < 50 && !launcher.Screen.Contains("dialog: Update?"); i++)
            {
                Thread.Sleep(200);
                launcher.Send("page");
            }
            var screens = launcher.Send("answer YES");
            for (int i = 0; i < 50 && !screens.Contains("toast: Update downloaded") && !screens.Contains("toast: Download failed"); i++)
            {
                Thread.Sleep(200);
                screens += launcher.Send("page");
            }

            Assert.Contains("toast: Update downloaded", screens);
            Assert.True(File.Exists(Path.Combine(data, "files", "Download", "LorreNorUpdate.apk")));
        }
    }
}
