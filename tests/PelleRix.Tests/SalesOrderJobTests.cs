/*
 * Drives the app through a launcher on an EDA51K against a backend fixture, sending key, tap, set,
 * scan and answer commands and checking the screen text each returns, then reads the backend's
 * admin tables over HTTP to see what was stored. Expect runs a command and fails with the whole
 * screen in its message; StoredOrder fetches the orders table and picks one order. The fixture and
 * GlobalContext.Instance are shared by every test in the "App" collection, so tests that change
 * its config or UI components undo that in a finally block.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using Android.Launcher;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PelleRix.Tests
{
    /// <summary>
    /// Sales orders (routine SalesOrder) on an EDA51K, whose keys open the menu tiles: 3 is Sales,
    /// 2 is New Order.
    /// </summary>
    [Collection("App")]
    public class SalesOrderJobTests
    {
        /// <summary>
        /// Supplied by xUnit through the "App" collection; it gives StartLoggedIn and BaseUrl for
        /// the backend's admin tables.
        /// </summary>
        private readonly BxServerFixture server;

        public SalesOrderJobTests(BxServerFixture server) => this.server = server;

        /// <summary>Runs a launcher command and checks the screen it leaves.</summary>
        private static string Expect(Launcher launcher, string command, string expected)
        {
            var screen = launcher.Send(command);
            // The message names the command and prints the full screen, so a failure shows what
            // appeared instead.
            Assert.True(screen.Contains(expected), $"{command}: no '{expected}' on\n{screen}");
            // Returned so a caller can check more on the same screen or parse it.
            return screen;
        }

        private JObject StoredOrder(string orderno)
        {
            using var http = new HttpClient();
            // Blocks on Result; the admin route returns an object whose "data" array holds every
            // stored order.
            var table = JObject.Parse(http.GetStringAsync(server.BaseUrl + "_admin/tables/orders").Result);
            // Single throws when no order, or more than one, has the number.
            return table["data"].Children<JObject>().Single(o => (string)o["orderno"] == orderno);
        }

        [Fact]
        public void ANewOrderWithProjectAndBatchLineSurvivesARestartAndIsSentFromTheOrderMenu()
        {
            // The same folder is given to both launchers below, so the draft saved by the first is
            // found by the second.
            var data = Directory.CreateTempSubdirectory("pellerix-").FullName;
            using (var launcher = server.StartLoggedIn("EDA51K", data))
            {
                Expect(launcher, "key 10", "page: OrderMenuPage");
                Expect(launcher, "tap CreateOrderCommand", "page: OrderInfoPage");
                Expect(launcher, "set SearchText K100", "Customername = Nordic Builders");
                Expect(launcher, "tap SelectProjectCommand", "page: ProjectListPage");
                // The project list is loaded before its first row is tapped.
                launcher.Send("tap RefreshCommand");
                Expect(launcher, "tap ItemTappedCommand Items[0]", "Project = PR1 - Harbour office");
                Expect(launcher, "tap ContinueCommand", "page: OrderPage");
                launcher.Send("scan 7310000000010 EAN13");
                Expect(launcher, "tap HistoryCommand", "[0] 2026-11-28 | Blue widget | 5");
                launcher.Send("tap GoBackCommand");
                // The quantity applies to the line just scanned; the stored order later shows
                // P1001 at 3.
                launcher.Send("set Quantity 3");
                // P1002 takes batches: its line opens the batch page, where the batch is scanned.
                Expect(launcher, "scan 7310000000034 EAN13", "page: OrderBatchPage");
                // The batch scan sets the batch line's quantity to 1, the quantity found on the
                // stored line.
                Expect(launcher, "scan B-2026-01", "TotalQuantity = 1");
                // The same total is expected after the restart, showing the draft was kept as it
                // was.
                Expect(launcher, "tap ConfirmCommand", "TotalPrice = 278.7");
                Expect(launcher, "tap GoBackCommand", "page: OrderMenuPage");
            }

            // The device restarts: the draft waits in the order menu.
            using (var launcher = new Launcher("EDA51K", data, server.BaseUrl, "TEST-0001"))
            {
                Expect(launcher, "key 10", "TotalPrice = 278.7");
                launcher.Send("tap SendAllCommand");
                // The group captures the word after "Order" in the confirmation, which is the
                // number the backend gave the order.
                var sent = System.Text.RegularExpressions.Regex.Match(Expect(launcher, "answer YES", " sent"), @"Order (\w+) sent");
                Assert.True(sent.Success);
                launcher.Send("answer OK");

                var order = StoredOrder(sent.Groups[1].Value);
                Assert.Equal("K100", (string)order["customerno"]);
                Assert.Equal("PR1", (string)order["project"]);
                var lines = order["lines"].Children<JObject>().ToList();
                Assert.Equal(3.0, (double)lines.Single(l => (string)l["productno"] == "P1001")["quantity"]);
                var batchLine = lines.Single(l => (string)l["productno"] == "P1002");
                Assert.Equal(1.0, (double)batchLine["quantity"]);
                Assert.Equal("B-2026-01", (string)batchLine["batches"].Single()["batchno"]);
                // A batch scanned without a date gets no expiry date.
                Assert.Null(batchLine["batches"].Single()["expirydate"]);
                // Sending removes the local draft file, leaving the folder empty.
                Assert.Empty(Directory.GetFiles(Path.Combine(data, "SalesOrders")));
            }
        }

        /// <summary>
        /// An order of the backend is locked when found, put back (not posted) with its removed
        /// line at quantity 0, and unlocked once sent.
        /// </summary>
        [Fact]
        public void AnOrderFoundOnTheBackendGoesBackAsAChangeWithItsDeletedLine()
        {
            // No data folder is passed, since no local file is checked here.
            using var launcher = server.StartLoggedIn("EDA51K");
            launcher.Send("key 10");
            Expect(launcher, "tap FindOrderCommand", "page: OrderSelectPage");
            Expect(launcher, "set SearchText SO5002", "Lines (2)");
            // The first line becomes the selected one; its quantity 4 is stored with status
            // "changed".
            Expect(launcher, "set Quantity 4", "ProductInfo = P1001 - Blue widget");
            launcher.Send("tap ItemTappedCommand Lines[1]");
            launcher.Send("tap DeleteLineCommand");
            // Confirming the delete drops the second line from the total shown.
            Expect(launcher, "answer YES", "TotalPrice = 199.6");
            launcher.Send("tap SendCommand");
            Expect(launcher, "answer YES", "Order SO5002 sent");
            launcher.Send("answer OK");

            var order = StoredOrder("SO5002");
            // Both products stay in the lines, the deleted one at quantity 0, while bxorderlines
            // holds 1.
            Assert.Equal(1, (int)order["bxorderlines"]);
            var lines = order["lines"].Children<JObject>().ToDictionary(l => (string)l["productno"]);
            Assert.Equal(4.0, (double)lines["P1001"]["quantity"]);
            Assert.Equal("changed", (string)lines["P1001"]["bxstatus"]);
            Assert.Equal(0.0, (double)lines["P1003"]["quantity"]);
            Assert.Equal("deleted", (string)lines["P1003"]["bxstatus"]);
            using var http = new HttpClient();
            // Once sent, no lock for SO5002 remains in the locks table.
            Assert.DoesNotContain("SO5002", http.GetStringAsync(server.BaseUrl + "_admin/tables/locks").Result);
        }

        /// <summary>
        /// A lookup combobox on the order lists the locations of the order's warehouse (W1) from the
        /// backend; a search there keeps to that warehouse.
        /// </summary>
        [Fact]
        public void ALookupSearchFindsOnlyTheLocationsOfTheOrdersWarehouse()
        {
            using var launcher = server.StartLoggedIn("EDA51K");
            // The component puts a location lookup on the Order screen, taking its rows from
            // locations filtered by the order's warehouse.
            var lookup = new Dictionary<string, object> { ["screen"] = "Order", ["componentType"] = "LookupComboBox", ["name"] = "location", ["text"] = "Location",
                ["sourceObject"] = "locations.warehouse", ["sourceField"] = "location", ["filterSource"] = "warehouse", ["x"] = 1, ["y"] = 0, ["width"] = 1, ["height"] = 1 };
            GlobalContext.Instance.ClientUIComponents.Add(lookup);
            // Turned off for this test only so locations are not taken from downloaded data.
            GlobalContext.Instance.Config["products"]["DownloadLocations"] = "false";
            try
            {
                launcher.Send("key 10");
                launcher.Send("tap FindOrderCommand");
                Expect(launcher, "set SearchText SO5002", "page: OrderPage");
                // Tapping the field opens the lookup with the five locations of W1.
                Expect(launcher, "tap Location", "rows of Items (5)");
                // "shelf 1" names A-01-01 and B-01-01 in W1 and C-01-01 in W2.
                var screen = Expect(launcher, "set SearchText shelf 1", "rows of Items (2)");
                Assert.DoesNotContain("C-01-01", screen);
                // A location that is not among W1's rows finds nothing.
                Expect(launcher, "set SearchText B-02-03", "No items found for search: B-02-03");
            }
            finally
            {
                GlobalContext.Instance.ClientUIComponents.Remove(lookup);
                // Set back to "true", the value later tests expect.
                GlobalContext.Instance.Config["products"]["DownloadLocations"] = "true";
            }
        }

        /// <summary>
        /// With RequireCustomer an order without a customer is not sent: the draft stays, with the
        /// error on it.
        /// </summary>
        [Fact]
        public void WithoutTheRequiredCustomerTheOrderStaysADraftWithTheError()
        {
            var data = Directory.CreateTempSubdirectory("pellerix-").FullName;
            using var launcher = server.StartLoggedIn("EDA51K", data);
            // Key 9 opens a new order directly, without a customer.
            Expect(launcher, "key 9", "page: OrderPage");
            launcher.Send("scan 7310000000058 EAN13");
            // Set after the line is added so only the send sees the rule.
            GlobalContext.Instance.Config["salesorder"]["RequireCustomer"] = "true";
            try
            {
                launcher.Send("tap SendCommand");
                Expect(launcher, "answer YES", "Could not send order. Customer required");
                launcher.Send("answer OK");
            }
            finally
            {
                // Removed rather than set to "false", leaving the config without the key.
                GlobalContext.Instance.Config["salesorder"].Remove("RequireCustomer");
            }

            // Exactly one draft file must exist; it is read as JSON to check the error and its
            // line.
            var draft = JObject.Parse(File.ReadAllText(Directory.GetFiles(Path.Combine(data, "SalesOrders")).Single()));
            Assert.Equal("Customer required", (string)draft["bxerrormessages"].Single()["message"]);
            Assert.Equal("P1004", (string)draft["lines"].Single()["productno"]);
        }
    }
}
