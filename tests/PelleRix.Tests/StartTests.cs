using System.Collections.Generic;
using System.IO;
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
    }
}
