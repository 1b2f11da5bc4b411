using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using PelleRix.ViewModels;
using Prism.Navigation;
using Xunit;

namespace PelleRix.Tests
{
    [Collection("App")]
    public class StockCountJobTests
    {
        private readonly BxServerFixture server;

        public StockCountJobTests(BxServerFixture server) => this.server = server;

        /// <summary>
        /// From MainActivity on a keyboard handheld: log in, tile 1 (stock count), warehouse W1 and its
        /// count database, P1001 scanned twice, P1002 scanned with its batch and counted by hand, an
        /// unknown barcode, send; then P1002 without its batch, whose second batch is tapped in the list.
        /// </summary>
        [Fact]
        public void CountsAWarehouseByScanAndByHandAndSendsTheLines()
        {
            using var launcher = server.StartLoggedIn("EDA51K");
            Assert.Contains("page: StockCountWarehousePage", launcher.Send("key 8"));
            launcher.Send("set Warehouse W1");
            Assert.Contains("Receive stockcountproducts?", launcher.Send("tap ConfirmCommand"));
            var screen = launcher.Send("answer YES");
            Assert.Contains("page: StockCountPage", screen);
            Assert.Contains("3 Stockcountproducts received", screen);
            launcher.Send("answer OK");

            launcher.Send("scan 7310000000010");
            Assert.Contains("Quantity = 2", launcher.Send("scan 7310000000010"));
            Assert.Contains("Batchno = B-2026-01", launcher.Send("scan BX7310000000034BB-2026-01Q1"));
            launcher.Send("set Quantity 12");
            Assert.Contains("Could not find any products when searching for: 7310000000999", launcher.Send("scan 7310000000999"));
            launcher.Send("answer OK");

            Assert.Contains("Send stockcount to server?", launcher.Send("tap SendCommand"));
            Assert.Contains("Stockcount created with id", launcher.Send("answer YES"));

            using var http = new HttpClient();
            var sent = (JObject)JObject.Parse(http.GetStringAsync(server.BaseUrl + "_admin/tables/stockcounts").Result)["data"].Last;
            Assert.Equal("IC01", (string)sent["importid"]);
            var lines = sent["lines"].ToDictionary(l => (string)l["productno"]);
            Assert.Equal(2, lines.Count);
            Assert.Equal(2.0, (double)lines["P1001"]["quantity"]);
            Assert.Null(lines["P1001"]["batchno"]);
            Assert.Equal(12.0, (double)lines["P1002"]["quantity"]);
            Assert.Equal("B-2026-01", (string)lines["P1002"]["batchno"]);
            Assert.Equal("501", (string)lines["P1002"]["batchid"]);
            Assert.Equal("W1", (string)lines["P1002"]["warehouse"]);

            launcher.Send("answer OK");
            Assert.Contains("page: StockCountBatchPage", launcher.Send("scan 7310000000034"));
            Assert.Contains("Batchno = B-2025-11", launcher.Send("select Items[1]"));
        }

        /// <summary>
        /// A batch product outside the count of a warehouse with no batches (W2) is a batch not found.
        /// </summary>
        [Fact]
        public void BatchProductOutsideACountWithNoBatchesIsABatchNotFound()
        {
            using var launcher = server.StartLoggedIn("EDA51K");
            launcher.Send("key 8");
            launcher.Send("set Warehouse W2");
            launcher.Send("tap ConfirmCommand");
            launcher.Send("answer YES");
            launcher.Send("answer OK");
            Assert.Contains("Batch not found: Could not find batch with productno: P1002", launcher.Send("scan 7310000000034"));
        }

        /// <summary>
        /// The add dialog of a line's location list, with locations checked: a failed check is an
        /// alert, not a crash, and once a location is refused a scan searches the list again, so
        /// a valid new location is asked for before it is added.
        /// </summary>
        [Fact]
        public void AFailedNewLocationIsAnAlertAndScansSearchTheListAgain()
        {
            using var launcher = server.StartLoggedIn("EDA51K");
            var stockcount = GlobalContext.Instance.Config["stockcount"];
            stockcount["ForceLocationSelection"] = "true";
            stockcount["ValidateLocation"] = "true";
            try
            {
                launcher.Send("key 8");
                launcher.Send("set Warehouse W2");
                launcher.Send("tap ConfirmCommand");
                launcher.Send("answer YES");
                launcher.Send("answer OK");
                launcher.Send("scan 7310000000010");
                launcher.Send("tap SelectLocationCommand");
                launcher.Send("tap fas-plus-circle");
                Assert.Contains("dialog: Error: Could not get items from local database. no such table: Location", launcher.Send("set DialogInput X-99"));
                launcher.Send("answer OK");
                Assert.Contains("page: StockCountPage", launcher.Send("scan B-02-03"));

                launcher.Send("tap BACK");
                launcher.Send("tap DataCommand");
                launcher.Send("answer YES");
                launcher.Send("answer OK");
                launcher.Send("key 8");
                launcher.Send("tap SelectLocationCommand");
                launcher.Send("tap fas-plus-circle");
                Assert.Contains("dialog: Error: Location X-99 not valid", launcher.Send("set DialogInput X-99"));
                launcher.Send("answer OK");
                Assert.Contains("dialog: Add location?: Add location: C-01-01?", launcher.Send("scan C-01-01"));
                Assert.Contains("Location = C-01-01", launcher.Send("answer YES"));
            }
            finally
            {
                stockcount.Remove("ForceLocationSelection");
                stockcount.Remove("ValidateLocation");
            }
        }

        /// <summary>
        /// The batch list answers the count page: a scan must match a batch whole and goes back at
        /// once, typed text narrows the list, no match leaves the page with an alert; browsing a
        /// location (no product) answers with the other key.
        /// </summary>
        [Fact]
        public void BatchListAnswersTheMatchingBatchUnderTheKeyOfItsCaller()
        {
            var device = new FakeDevice();
            var batches = StockTransferJobTests.Batches();
            var page = BatchPage(device, new NavigationParameters { { "product", new Dictionary<string, object> { { "productno", "P1002" } } }, { "batches", batches } });

            page.Search(new ScannerData { GTIN = "B-2026" }, true);
            Assert.Contains("Batch not found", device.Alerts.Single());
            page.Search(new ScannerData { GTIN = "B-2026" }, false);
            Assert.Null(device.Returned);
            Assert.Equal(new[] { "501", "503" }, page.Items.Select(b => b.Get("batchid")));

            page.Search(new ScannerData { GTIN = "7310000000034", Batchno = "b-2025-11" }, true);
            Assert.Equal("502", ((IDictionary<string, object>)device.Returned["selectedBatch"]).Get("batchid"));

            device.Returned = null;
            page = BatchPage(device, new NavigationParameters { { "batches", batches }, { "location", "A-01-02" } });
            page.Search(new ScannerData { GTIN = "501" }, true);
            Assert.Equal("B-2026-01", ((IDictionary<string, object>)device.Returned["selectedBrowsedBatch"]).Get("batchno"));
        }

        /// <summary>
        /// The list chosen on StockCountListPage is the one the count is sent under: its id and name.
        /// </summary>
        [Fact]
        public void ChosenListGivesTheIdAndNameSent()
        {
            var device = new FakeDevice();
            var files = new Dictionary<string, string>();
            var fileService = PurchaseOrderJobTests.Recorder.Create<IFileService>(("WriteFile", a => files[(string)a[0]] = (string)a[1]),
                ("FileExists", a => files.ContainsKey((string)a[0])), ("ReadFile", a => files[(string)a[0]]));
            var list = new StockCountListPageViewModel(device, new TimeService(), new TranslationService(), device, null, device, new ConfigService(),
                null, null, null, fileService, null, null, null);
            list.SelectedItem = new ObservableDictionary<string, object> { { "importId", "IC02" }, { "name", "Outlet count" } };
            list.SaveSelectedListFile();

            var count = new StockCountPageViewModel(device, new TimeService(), new TranslationService(), new ConfigService(), device, null, device,
                null, null, fileService, null, null, null, device, null, null, null);
            Assert.Equal(("IC02", "Outlet count"), count.GetImportIdAndName());
        }

        private static StockCountBatchPageViewModel BatchPage(FakeDevice device, NavigationParameters parameters)
        {
            var page = new StockCountBatchPageViewModel(device, new TimeService(), new TranslationService(), new ConfigService(), device, device,
                null, null, null, null, device, null, null);
            page.OnNavigatingTo(parameters);
            return page;
        }
    }
}
