using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using PelleRix.ViewModels;
using Prism.Navigation;
using Xunit;

namespace PelleRix.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another and hands each class that
    /// collection's fixture: here the backend they all talk to, so what one test changes there, the
    /// next one sees.
    /// </summary>
    [Collection("App")]
    public class PickingJobTests
    {
        private readonly BxServerFixture server;

        public PickingJobTests(BxServerFixture server) => this.server = server;

        /// <summary>
        /// J5/J6 from MainActivity: PL1001 is found, locked and opened, picked by scan and by its
        /// quantity entry (more than ordered is refused), a GS1 code with its batch on the batch page,
        /// an unknown code is refused, SEND opens the shipment page, where two packages are set, and
        /// the order is sent; it leaves the list, and PL1005, locked by another user, is refused; PL1006
        /// sent unpicked names its order.
        /// </summary>
        [Fact]
        public void PickingListIsPickedByScanAndSentWithItsPackages()
        {
            using var launcher = server.StartLoggedIn("CK65");
            // Each Send returns the screen as text once the command is done, and the asserts match
            // parts of it. Tile 12 is the picking menu.
            var screen = launcher.Send("key 12");
            Assert.Contains("page: PickingMenuPage", screen);
            Assert.Contains("[0] PL1001 | Nordic Builders", screen);

            Assert.Contains("page: PickingOrderPage", launcher.Send("set SearchText PL1001"));
            launcher.Send("answer OK");
            launcher.Send("scan 7310000000010 EAN13");
            // Seven is more than the 5 ordered, so it is refused, and the error dialog has to be
            // answered before the next command.
            Assert.Contains("Cannot exceed quantity 5", launcher.Send("set Quantity 7"));
            launcher.Send("answer OK");
            // The entry replaces the count rather than adding to it: the scan had counted 1, and
            // the row ends at 2/5, not 3/5.
            screen = launcher.Send("set Quantity 2");
            Assert.Contains("[productno, P1001]", screen);
            Assert.Contains("[quantity, 2]", screen);
            // The row draws its seven columns: location, product, name, batch, picked/to pick, unit, factor.
            Assert.Contains("[0] A-01-01 | P1001 | Blue widget |  | 2/5 | PCS | 1", screen);
            // A GS1 code with a batch opens the batch page instead of counting on the order page.
            screen = launcher.Send("scan 010731000000003410B-2026-01 GS1-128");
            Assert.Contains("page: PickingBatchPage", screen);
            // Picked over ordered for that line: the scan counted 1 of 2.
            Assert.Contains("TotalQuantity = 1 / 2", screen);
            Assert.Contains("[0] B-2026-01 | A-01-02 | 1", screen);
            // An empty search lists the product's other batches again, not only the scanned one.
            Assert.Contains("[1] A-01-02 | B-2025-11 | 502", launcher.Send("set SearchText"));
            launcher.Send("back");
            Assert.Contains("page: PickingOrderPage", launcher.Send("tap ConfirmCommand"));
            Assert.Contains("Could not find product that matches the search: 7399999999994", launcher.Send("scan 7399999999994 EAN13"));
            launcher.Send("answer OK");

            Assert.Contains("page: PickingShipmentPage", launcher.Send("tap SEND"));
            // The weight goes to the package on show, the first. The second keeps none, which the
            // last assert reads as 0.
            launcher.Send("set Packages 2");
            launcher.Send("set Weight 3.5");
            Assert.Contains("Send pickinglist?", launcher.Send("tap SendCommand"));
            screen = launcher.Send("answer YES");
            Assert.Contains("Order SO5001 on customer Nordic Builders were successfully sent", screen);
            screen = launcher.Send("answer OK");
            Assert.Contains("page: PickingMenuPage", screen);
            // A sent list leaves the menu.
            Assert.DoesNotContain("pickinglist=PL1001", screen);
            Assert.Contains("Cannot open order, it's locked by Other User", launcher.Send("set SearchText PL1005"));
            // A list sent with nothing picked still names its order and customer.
            launcher.Send("answer OK");
            launcher.Send("set SearchText PL1006");
            launcher.Send("tap SEND");
            Assert.Contains("Order SO5006 on customer Fjord Hardware were successfully sent", launcher.Send("answer YES"));

            using var http = new HttpClient();
            // Reads back the backend's admin table to check what the send stored. .Result blocks,
            // as the test is synchronous.
            var sent = JObject.Parse(http.GetStringAsync(server.BaseUrl + "_admin/tables/pickinglist").Result)["data"].Single(o => (string)o["pickinglist"] == "PL1001");
            Assert.True((bool)sent["bxsent"]);
            var lines = sent["lines"].ToDictionary(l => (string)l["productno"]);
            // The entry's 2, not 1 + 2.
            Assert.Equal(2.0, (double)lines["P1001"]["quantity"]);
            Assert.Equal(1.0, (double)lines["P1002"]["quantity"]);
            Assert.Equal("B-2026-01", (string)lines["P1002"]["batches"].Single()["batchno"]);
            // A line never picked is still sent, with 0.
            Assert.Equal(0.0, (double)lines["P1004"]["quantity"]);
            Assert.Equal(new[] { 3.5, 0 }, sent["packagelist"].Select(p => (double?)p["weight"] ?? 0));
        }

        [Fact]
        public void BatchPageAddsScannedBatchesToItsLineTakesASerialOnceAndNoMoreThanOrdered()
        {
            // FakeDevice fills several of the constructor's slots and records the alerts and what
            // the page hands back on leaving.
            var device = new FakeDevice();
            // Ordered 5, picked 0 so far.
            var line = new ObservableDictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "productno", "P1002" }, { "gtin", "7310000000034" }, { "UseBatchno", "1" }, { "UseSerialno", "0" }, { "pickingQuantity", 5d }, { "quantity", 0d }
            };
            var page = BatchPage(device, line);

            // The product's own code holds no batch: the page asks for it and adds nothing.
            page.Search(new ScannerData { GTIN = "7310000000034" });
            Assert.Contains("Scan the batchno", device.Alerts.Single());
            // The scan's quantity counts: B-1 starts at 2.
            page.Search(new ScannerData { GTIN = "7310000000034", Batchno = "B-1", Quantity = 2 });
            // A code that is not the product's GTIN is taken as a batch number and counts 1.
            page.Search(new ScannerData { GTIN = "B-2" });
            // A batch scanned again adds to its own row: B-1 goes from 2 to 3.
            page.Search(new ScannerData { GTIN = "7310000000034", Batchno = "B-1" });
            Assert.Equal(new[] { ("B-1", 3.0), ("B-2", 1.0) }, line.GetDictList("batches").Select(b => (b.Get("batchno"), b.Get<double>("quantity"))));
            // F1 leaves the page and hands back the line's new total, 3 + 1 = 4.
            page.KeyDown(KeyEventHandler.KeyCode.F1);
            Assert.Equal(4.0, device.Returned.GetValue<double>("quantityChanged"));

            var serialLine = new ObservableDictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "productno", "P1003" }, { "UseSerialno", "1" }, { "pickingQuantity", 1d }, { "quantity", 0d }
            };
            page = BatchPage(device, serialLine);
            // A serial is taken once, so the 5 this scan carries does not count against the
            // ordered 1.
            page.Search(new ScannerData { Serialno = "SN1", Quantity = 5 });
            page.Search(new ScannerData { Serialno = "SN1" });
            Assert.Contains("Serialno already picked: SN1", device.Alerts.Last());
            // A second serial on a line ordered 1 is more than ordered.
            page.Search(new ScannerData { Serialno = "SN2" });
            Assert.Equal("Quantity exceeded: Cannot exceed quantity 1", device.Alerts.Last());
            // Neither refused scan added a row.
            Assert.Equal(new[] { "SN1" }, serialLine.GetDictList("batches").Select(b => b.Get("batchno")));
        }

        [Fact]
        public void ShipmentPageKeepsOnePackageATabAndWritesItsFieldsOntoTheOrder()
        {
            var device = new FakeDevice();
            var order = new ObservableDictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "pickinglist", "PL1" },
                { "packagelist", new List<IDictionary<string, object>> { new Dictionary<string, object> { { "id", 1 }, { "name", "Pallet" }, { "weight", 2d } } } }
            };
            var page = new PickingShipmentPageViewModel(device, new TranslationService(), new TimeService(), device, new ConfigService(), device,
                null, null, null, null, null, null);
            page.OnNavigatingTo(new NavigationParameters { { "order", order } });
            // The order's one package gives the count and, alone, both its weight and the total.
            Assert.Equal("1", page.Packages);
            Assert.Equal(("2", "2"), (page.Weight, page.TotalWeight));

            // The package already there keeps id 1, and the new ones get 2 and 3.
            page.SetPackageCount("3");
            // The index counts from zero: 2 is the third package, the one the weight goes to.
            page.ShowPackage(2);
            // A comma is read as the decimal separator, so this stores 4.5.
            page.Weight = "4,5";
            Assert.Equal(new[] { 1, 2, 3 }, order.GetDictList("packagelist").Select(p => p.Get<int>("id")));
            Assert.Equal(4.5, order.GetDictList("packagelist")[2].Get<double>("weight"));
            // 2 + 4.5 + nothing on package 2. The total is also written onto the order.
            Assert.Equal(("6.5", 6.5), (page.TotalWeight, order.Get<double>("weight")));

            // A count that is not a number changes nothing.
            page.SetPackageCount("x");
            Assert.Equal("3", page.Packages);
            // Cutting to 1 keeps the first package with its name, and FillPackage then sets its
            // weight and height.
            page.SetPackageCount("1");
            page.FillPackage(7, null, null, 10);
            var package = order.GetDictList("packagelist").Single();
            Assert.Equal(("Pallet", 7d, 10d), (package.Get("name"), package.Get<double>("weight"), package.Get<double>("height")));
        }

        /// <summary>
        /// A line picked past its sublines sends the rest on the last subline that is sent, also
        /// when a later subline is not sent.
        /// </summary>
        [Fact]
        public void LastSentSubLineTakesWhatIsPickedBeyondTheSubLines()
        {
            var device = new FakeDevice();
            var page = new PickingBatchPageViewModel(device, new TranslationService(), new TimeService(), device, new ConfigService(), device,
                null, null, null, null, null, null);
            var line = new ObservableDictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "quantity", 12d } };
            var subLines = new List<IDictionary<string, object>>
            {
                new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "pickingQuantity", 5d } },
                new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "pickingQuantity", 5d } },
                new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "pickingQuantity", 1d }, { "cfg_SendToServer", false } }
            };
            // 12 picked over 5, 5 and 1: the first subline takes its 5, the unsent third is left
            // out, and the last sent one takes the other 7.
            Assert.Equal(new[] { 5d, 7d }, page.SplitLineOnSubLines(line, subLines, "pickingQuantity").Select(l => l.Get<double>("quantity")));
        }

        private static PickingBatchPageViewModel BatchPage(FakeDevice device, ObservableDictionary<string, object> line)
        {
            var page = new PickingBatchPageViewModel(device, new TranslationService(), new TimeService(), device, new ConfigService(), device,
                null, null, null, null, null, null);
            // The page writes into the line it is handed, so the test reads its results from that
            // dictionary.
            page.OnNavigatingTo(new NavigationParameters { { "lines", new ObservableCollection<ObservableDictionary<string, object>> { line } }, { "index", 0 } });
            return page;
        }
    }
}
