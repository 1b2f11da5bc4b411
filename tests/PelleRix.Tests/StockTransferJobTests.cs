using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using PelleRix.ViewModels;
using Prism.Navigation;
using Xunit;

namespace PelleRix.Tests
{
    [Collection("App")]
    public class StockTransferJobTests
    {
        private readonly BxServerFixture server;

        public StockTransferJobTests(BxServerFixture server) => this.server = server;

        /// <summary>
        /// From MainActivity on a keyboard handheld: log in, receive data, tile 9 (stock transfer) from
        /// W1 to W2, P1001 from A-01-01 (an unknown new location refused first), P1002 with its batch
        /// chosen on the batch list, both to C-01-01, send.
        /// </summary>
        [Fact]
        public void TransfersTwoLinesOneWithABatchBetweenWarehouses()
        {
            using var launcher = server.StartLoggedIn("EDA51K");
            launcher.Send("tap DataCommand");
            Assert.Contains("Download complete", launcher.Send("answer YES"));
            launcher.Send("answer OK");

            Assert.Contains("page: StockTransferSendPage", launcher.Send("key 16"));
            Assert.Contains("page: StockTransferPage", launcher.Send("tap ContinueCommand"));
            launcher.Send("scan 7310000000010");
            launcher.Send("set Quantity 3");
            launcher.Send("set FromLocation A-01-01");
            // An unknown new location is refused with an error dialog, which must be answered
            // before the next step.
            Assert.Contains("dialog: Error: Location X-99 not valid", launcher.Send("set NewLocation X-99"));
            launcher.Send("answer OK");
            launcher.Send("set NewLocation C-01-01");

            // P1002 uses batches, so its scan opens the batch list instead of adding a line.
            var screen = launcher.Send("scan 7310000000034");
            Assert.Contains("page: StockTransferBatchListPage", screen);
            Assert.Contains("batchno=B-2025-11", screen);
            // Typing the full batchno leaves one match, which goes back at once. Its location
            // A-01-02 becomes the line's FromLocation.
            screen = launcher.Send("set SearchText B-2026-01");
            Assert.Contains("page: StockTransferPage", screen);
            Assert.Contains("FromLocation = A-01-02", screen);
            launcher.Send("set Quantity 4");
            // The new location is set again for the second line.
            launcher.Send("set NewLocation C-01-01");

            Assert.Contains("Send stocktransfer?", launcher.Send("tap SendCommand"));
            Assert.Contains("Stocktransfer was successfully sent with id", launcher.Send("answer YES"));

            using var http = new HttpClient();
            var sent = (JObject)JObject.Parse(http.GetStringAsync(server.BaseUrl + "_admin/tables/stocktransfer").Result)["data"].Last;
            // The warehouse codes are stored in lower case.
            Assert.Equal("w2", (string)sent["warehouseto"]);
            var lines = sent["lines"].ToDictionary(l => (string)l["productno"]);
            Assert.Equal(2, lines.Count);
            Assert.Equal(3.0, (double)lines["P1001"]["quantity"]);
            Assert.Equal("A-01-01", (string)lines["P1001"]["location"]);
            Assert.Equal("C-01-01", (string)lines["P1001"]["newlocation"]);
            Assert.Equal(4.0, (double)lines["P1002"]["quantity"]);
            Assert.Equal("B-2026-01", (string)lines["P1002"]["batchno"]);
            Assert.Equal("A-01-02", (string)lines["P1002"]["location"]);
            Assert.Equal("7", (string)lines["P1002"]["newlocationid"]);
            Assert.Equal("w1", (string)lines["P1002"]["warehouse"]);
        }

        /// <summary>
        /// The batch list shows the batches the scan matched, typed text narrows all of them by a part
        /// of batchno, a scan must match whole, Refresh shows all again, and one match goes back as
        /// "selectedBatch".
        /// </summary>
        [Fact]
        public async Task BatchListNarrowsTheBatchesAndAnswersTheOneThatMatches()
        {
            var device = new FakeDevice();
            var page = new StockTransferBatchListPageViewModel(device, new TimeService(), new TranslationService(), new ConfigService(), device, device,
                null, null, null, null, null, null);
            page.OnNavigatingTo(new NavigationParameters
            {
                { "order", new ObservableDictionary<string, object> { ["warehouse"] = "W1" } },
                { "line", new Dictionary<string, object> { { "productno", "P1002" }, { "productname", "Red gadget" } } },
                { "batches", Batches() },
                { "filteredBatches", Batches().Take(2).ToList() },
            });
            // Only the batches the scan matched are shown at first, not all three.
            Assert.Equal(new[] { "501", "502" }, page.Items.Select(b => b.Get("batchid")));
            Assert.False(page.Refreshed);

            // Typed text narrows all three batches, not just the two shown. "2026" is part of
            // 501's and 503's batchno.
            page.Search(new ScannerData { GTIN = "2026" }, false);
            Assert.Equal(new[] { "501", "503" }, page.Items.Select(b => b.Get("batchid")));
            // A scan must match a batchno whole. No match gives an alert and nothing is returned.
            page.Search(new ScannerData { GTIN = "2026" }, true);
            Assert.Contains("Batch not found", device.Alerts.Single());
            Assert.Null(device.Returned);

            await page.Refresh();
            Assert.Equal(3, page.Items.Count);
            Assert.True(page.Refreshed);

            // b-2026-07 matches B-2026-07 regardless of case and answers batch 503.
            page.Search(new ScannerData { GTIN = "7310000000034", Batchno = "b-2026-07" }, true);
            Assert.Equal("503", device.Returned.GetValue<ObservableDictionary<string, object>>("selectedBatch").Get("batchid"));
        }

        /// <summary>
        /// A scan narrows the product's batches by its batch number and extra fields; a quantity above
        /// the stock (no ExceedQuantity setting) is cut to the stock with an alert.
        /// </summary>
        [Fact]
        public async Task ScanPicksItsBatchAndAQuantityAboveTheStockIsCutToIt()
        {
            var device = new FakeDevice();
            var page = new StockTransferPageViewModel(device, new TimeService(), new TranslationService(), new ConfigService(), device, null, device,
                null, null, device, null, null, null, null, null);
            // Keys are case-insensitive, so the page finds "UseBatchno" and "stockquantity"
            // whatever case it reads them in.
            var product = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "productno", "P1002" }, { "UseBatchno", "1" }, { "stockquantity", 5.0 } };

            Assert.Equal(new[] { "503" }, page.FilterBatches(product, Batches(), new ScannerData { Batchno = "b-2026-07" }).Select(b => b.Get("batchid")));
            // The location in Extra, a-01-02, matches both batches at A-01-02, regardless of case.
            Assert.Equal(new[] { "501", "502" }, page.FilterBatches(product, Batches(), new ScannerData { Extra = new Dictionary<string, object> { { "location", "a-01-02" } } }).Select(b => b.Get("batchid")));
            // A batch number that matches nothing gives an empty list, not all the batches.
            Assert.Empty(page.FilterBatches(product, Batches(), new ScannerData { Batchno = "B-1999" }));

            // Asking 8 against a stock of 5 with no ExceedQuantity setting returns handled false
            // and quantity 5, with one alert.
            var (handled, quantity) = await page.HandleExceedQuantity(product, 8, true);
            Assert.False(handled);
            Assert.Equal(5, quantity);
            Assert.Contains("Cannot exceed stockquantity", device.Alerts.Single());
        }

        /// <summary>P1002's three batches, two at A-01-02; the batch list tests of stock count and product lookup use them too.</summary>
        internal static List<IDictionary<string, object>> Batches() => new List<IDictionary<string, object>>
        {
            new Dictionary<string, object> { { "productno", "P1002" }, { "batchno", "B-2026-01" }, { "batchid", "501" }, { "location", "A-01-02" } },
            new Dictionary<string, object> { { "productno", "P1002" }, { "batchno", "B-2025-11" }, { "batchid", "502" }, { "location", "A-01-02" } },
            new Dictionary<string, object> { { "productno", "P1002" }, { "batchno", "B-2026-07" }, { "batchid", "503" }, { "location", "B-02-03" } },
        };
    }
}
