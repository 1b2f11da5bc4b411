using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Newtonsoft.Json.Linq;
using PelleRix.ViewModels;
using Prism.Navigation;
using SQLite;
using Xunit;

namespace PelleRix.Tests
{
    [Collection("App")]
    public class ProductLocationJobTests
    {
        private readonly BxServerFixture server;

        public ProductLocationJobTests(BxServerFixture server) => this.server = server;

        /// <summary>
        /// From MainActivity on a keyboard handheld: log in, receive data, tile 8 (product lookup);
        /// P1002 found by part of its name shows its stock, batches and locations; P1005 found by its
        /// GTIN gets a new location (an unknown one refused first) and a new GTIN. A word of a name
        /// finds it whatever the word, "discount" as well, though discount1 is a column of numbers.
        /// </summary>
        [Fact]
        public void FindsAProductAndChangesItsLocationAndGtin()
        {
            var data = Directory.CreateTempSubdirectory("pellerix-").FullName;
            using var launcher = server.StartLoggedIn("EDA51K", data);
            launcher.Send("tap DataCommand");
            Assert.Contains("Download complete", launcher.Send("answer YES"));
            launcher.Send("answer OK");
            using (var db = new SQLiteConnection(Path.Combine(data, "bxdb.db3")))
                db.Execute("update Product set productname = 'Discount bolt M8' where productno = 'P1004'");

            Assert.Contains("page: ProductPage", launcher.Send("key 15"));
            Assert.Contains("Productno = P1004", launcher.Send("set SearchText discount"));
            var screen = launcher.Send("set SearchText gadget");
            Assert.Contains("Productno = P1002", screen);
            Assert.Contains("StockQuantity = 40", screen);
            screen = launcher.Send("tap SelectBatchCommand");
            Assert.Contains("page: ProductBatchPage", screen);
            Assert.Contains("batchno=B-2026-07, batchid=503, location=B-02-03", screen);
            launcher.Send("back");
            screen = launcher.Send("tap LocationPressedCommand");
            Assert.Contains("page: ProductLocationListPage", screen);
            Assert.Contains("warehouse=W1, location=A-01-02, stockquantity=40", screen);
            launcher.Send("back");

            Assert.Contains("Productno = P1005", launcher.Send("scan 7310000000072"));
            Assert.Contains("page: ProductChangeLocationPage", launcher.Send("tap NewLocationCommand"));
            launcher.Send("set NewLocation X-99");
            Assert.Contains("dialog: Error: Location X-99 not valid", launcher.Send("tap SendCommand"));
            launcher.Send("answer OK");
            launcher.Send("set NewLocation C-01-01");
            screen = launcher.Send("tap SendCommand");
            Assert.Contains("page: ProductPage", screen);
            Assert.Contains("Location = C-01-01", screen);

            Assert.Contains("page: ProductChangeGTINPage", launcher.Send("tap NewGTINCommand"));
            launcher.Send("set NewGTIN 7310000000126");
            screen = launcher.Send("tap SendCommand");
            Assert.Contains("GTIN = 7310000000126", screen);
            // Back on ProductPage the product keeps its unit and stock.
            Assert.Contains("Unitname = PCS (1)", screen);
            Assert.Contains("StockQuantity = 4000", screen);

            using var http = new HttpClient();
            var product = JObject.Parse(http.GetStringAsync(server.BaseUrl + "_admin/tables/products").Result)["data"].Single(p => (string)p["productno"] == "P1005");
            Assert.Equal("C-01-01", (string)product["location"]);
            Assert.Contains("7310000000126", product["units"].Select(u => (string)u["gtin"]));
            using (var db = new SQLiteConnection(Path.Combine(data, "bxdb.db3")))
            {
                Assert.Equal("C-01-01", db.ExecuteScalar<string>("select location from Product where productno = 'P1005'"));
                Assert.Equal(1, db.ExecuteScalar<int>("select count(*) from Unit where productno = 'P1005' and gtin = '7310000000126'"));
            }
        }

        /// <summary>
        /// From MainActivity: tile Location (F4); an unknown location finds nothing, A-02-01 shows its
        /// product, and P1004 scanned there is moved to it.
        /// </summary>
        [Fact]
        public void ShowsALocationAndMovesAScannedProductToIt()
        {
            var data = Directory.CreateTempSubdirectory("pellerix-").FullName;
            using var launcher = server.StartLoggedIn("EDA51K", data);
            launcher.Send("tap DataCommand");
            launcher.Send("answer YES");
            launcher.Send("answer OK");

            Assert.Contains("page: LocationPage", launcher.Send("key F4"));
            Assert.Contains("dialog: Error: No items found with search X-99", launcher.Send("scan X-99"));
            launcher.Send("answer OK");
            var screen = launcher.Send("scan A-02-01");
            Assert.Contains("Location = A-02-01", screen);
            Assert.Contains("Items (1):", screen);
            Assert.Contains("productno=P1003", screen);
            Assert.Contains("Move product with productno P1004 to location A-02-01?", launcher.Send("scan 7310000000058"));
            screen = launcher.Send("answer YES");
            Assert.Contains("Items (2):", screen);
            Assert.Contains("toast: Location changed on server", screen);

            using var http = new HttpClient();
            var product = JObject.Parse(http.GetStringAsync(server.BaseUrl + "_admin/tables/products").Result)["data"].Single(p => (string)p["productno"] == "P1004");
            Assert.Equal("A-02-01", (string)product["location"]);
            using (var db = new SQLiteConnection(Path.Combine(data, "bxdb.db3")))
                Assert.Equal("A-02-01", db.ExecuteScalar<string>("select location from Product where productno = 'P1004'"));
        }

        /// <summary>
        /// Back from a change of location: rows moved elsewhere leave the list (only the named
        /// products when the page names them), a save to the shown location keeps the row; with smart
        /// locations a row stays while the shown location is one of its parts.
        /// </summary>
        [Fact]
        public void RowsMovedAwayLeaveTheLocationList()
        {
            var device = new FakeDevice();
            var page = new LocationPageViewModel(device, device, null, null, null, device, new TimeService(), new TranslationService(), new ConfigService(),
                null, null, null, null, null) { Location = "A-01-01" };
            page.Items = new ObservableCollection<ObservableDictionary<string, object>>(new[] { "P1", "P2", "P3", "P4" }
                .Select(p => new ObservableDictionary<string, object> { ["productno"] = p, ["location"] = "A-01-01" }));

            page.SelectedItem = page.Items[1];
            page.LocationChanged("B-01-01", false, null);
            Assert.Equal(new[] { "P1", "P3", "P4" }, page.Items.Select(i => i.Get("productno")));
            Assert.Same(page.Items[0], page.SelectedItem);

            page.LocationChanged("B-01-01", false, new List<string> { "P3", "P4" });
            Assert.Equal(new[] { "P1" }, page.Items.Select(i => i.Get("productno")));
            page.LocationChanged("a-01-01", false, null);
            Assert.Equal("a-01-01", page.Items.Single().Get("location"));

            page.SmartLocation = true;
            page.LocationChanged("R-01 A-01-01", false, null);
            Assert.Equal("R-01 A-01-01", page.Items.Single().Get("location"));
            page.LocationChanged("R-01", false, null);
            Assert.Empty(page.Items);

            // A product picked from the list opens SmartLocationPage and joins the list on its return.
            page.OnNavigatingTo(new NavigationParameters { { "selectedProduct", new Dictionary<string, object> { ["productno"] = "P5", ["location"] = "B-01-01" } } });
            SpinWait.SpinUntil(() => device.Navigated.Any(), 5000);
            Thread.Sleep(300);
            page.OnNavigatingTo(new NavigationParameters { { "changedLocation", "B-01-01 a-01-01" } });
            Assert.Equal("B-01-01 a-01-01", page.Items.Single(i => i.Get("productno") == "P5").Get("location"));
        }

        /// <summary>
        /// The change of location sends one object for the product alone, else a row per listed item
        /// of the selected products, each with its own batch and from-location when batches move.
        /// </summary>
        [Fact]
        public void ChangeOfLocationSendsTheSelectedProductsBatches()
        {
            var device = new FakeDevice();
            var page = new ProductChangeLocationPageViewModel(device, device, null, null, device, new TimeService(), new TranslationService(), new ConfigService(),
                null, device, null, null, null) { NewLocation = "C-01-01", Warehouse = "W2" };
            page.Product = new ObservableDictionary<string, object> { ["productno"] = "P1005", ["productid"] = "1005", ["location"] = "B-02-03" };
            var single = (IDictionary<string, object>)page.GetPayload(null);
            Assert.Equal(("B-02-03", "C-01-01", "W2"), (single.Get("fromlocation"), single.Get("location"), single.Get("warehouse")));
            Assert.False(single.ContainsKey("batchno"));

            page.UpdateBatch = true;
            page.ShowProductList = true;
            page.Items = new List<ObservableDictionary<string, object>>
            {
                new ObservableDictionary<string, object> { ["productno"] = "P1002", ["batchno"] = "B-2026-01", ["batchid"] = "501", ["location"] = "A-01-02" },
                new ObservableDictionary<string, object> { ["productno"] = "P1001", ["location"] = "A-01-01" },
                new ObservableDictionary<string, object> { ["productno"] = "P1002", ["batchno"] = "B-2026-07", ["batchid"] = "503", ["location"] = "B-02-03" },
            };
            var rows = (List<IDictionary<string, object>>)page.GetPayload(new List<string> { "P1002" });
            Assert.Equal(new[] { ("503", "B-2026-07", "B-02-03"), ("501", "B-2026-01", "A-01-02") }.OrderBy(r => r.Item1),
                rows.Select(r => (r.Get("batchid"), r.Get("batchno"), r.Get("fromlocation"))).OrderBy(r => r.Item1));
            Assert.All(rows, r => Assert.Equal("C-01-01", r.Get("location")));
        }

        /// <summary>
        /// A scan's batch number (else its serial number) and extra fields narrow the product's
        /// batches, ignoring case; every condition must hold.
        /// </summary>
        [Fact]
        public void AScanNarrowsTheBatchesByItsBatchAndExtraFields()
        {
            var device = new FakeDevice();
            var page = new ProductPageViewModel(device, device, null, null, null, device, new TimeService(), new TranslationService(), new ConfigService(),
                null, null, null, null, null);
            var batches = StockTransferJobTests.Batches();

            Assert.Equal(new[] { "503" }, page.FilterBatches(batches, new ScannerData { Batchno = "b-2026-07" }).Select(b => b.Get("batchid")));
            Assert.Equal(new[] { "502" }, page.FilterBatches(batches, new ScannerData { Serialno = "B-2025-11" }).Select(b => b.Get("batchid")));
            Assert.Equal(new[] { "501", "502" }, page.FilterBatches(batches, new ScannerData { Extra = new Dictionary<string, object> { { "location", "a-01-02" } } }).Select(b => b.Get("batchid")));
            Assert.Empty(page.FilterBatches(batches, new ScannerData { Batchno = "B-2026-07", Extra = new Dictionary<string, object> { { "location", "A-01-02" } } }));
        }
    }
}
