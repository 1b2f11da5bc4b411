using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelleRix.ViewModels;
using Prism.Navigation;
using Xunit;

namespace PelleRix.Tests
{
    [Collection("App")]
    public class GoodsreceiptJobTests
    {
        private readonly BxServerFixture server;

        public GoodsreceiptJobTests(BxServerFixture server) => this.server = server;

        /// <summary>
        /// J7 from MainActivity on a keyboard handheld: the receive list tile, RL3001 opened, a line
        /// received by scan and by hand, a batch-managed line by GS1 scans with expiry dates (one
        /// batch's quantity typed), serials, a product not on the list added, and the send, after
        /// which the list leaves the menu.
        /// </summary>
        [Fact]
        public async Task ReceiveAListByScanAndByHandWithBatchesAndSendIt()
        {
            using (var launcher = server.StartLoggedIn("EDA51K"))
            {
                // 7: the shortcut of the seventh tile, Receivelist, on a keyboard handheld.
                launcher.Send("key 14");
                Assert.StartsWith("page: GoodsreceiptMenuPage", launcher.Screen);
                launcher.Send("tap SelectOrderCommand");
                Assert.StartsWith("page: GoodsreceiptPage", launcher.Screen);
                Assert.Contains("dialog: Info: Check the seals on arrival", launcher.Screen);
                launcher.Send("answer OK");

                launcher.Send("scan 7310000000010 EAN13");
                Assert.Contains("Productno = P1001", launcher.Screen);
                Assert.Contains("  Quantity = 1", launcher.Screen);
                launcher.Send("set Quantity 24");

                launcher.Send("scan 01073100000000341728063010B-2026-01");
                Assert.StartsWith("page: GoodsreceiptBatchPage", launcher.Screen);
                launcher.Send("scan (240)P1002(17)290131(10)B-2027-02");
                launcher.Send("set Quantity 4");
                Assert.Contains("TotalQuantity = 5/10", launcher.Screen);
                launcher.Send("tap ConfirmCommand");

                launcher.Send("scan (240)P1003(21)GG-0001");
                launcher.Send("scan (240)P1003(21)GG-0002");
                Assert.Contains("TotalQuantity = 2/2", launcher.Screen);
                launcher.Send("tap ConfirmCommand");
                Assert.StartsWith("page: GoodsreceiptPage", launcher.Screen);

                launcher.Send("scan 7310000000058 EAN13");
                Assert.Contains("dialog: Add orderline?: Add orderline with productno P1004?", launcher.Screen);
                launcher.Send("answer YES");

                launcher.Send("tap SendCommand");
                launcher.Send("answer YES");
                Assert.StartsWith("page: GoodsreceiptMenuPage", launcher.Screen);
                Assert.Contains("dialog: Complete: Order RL3001 on vendor Widget Works is sent", launcher.Screen);
                // The sent list leaves the menu; the other one stays.
                Assert.Contains("receivelist=RL3002", launcher.Screen);
                Assert.DoesNotContain("receivelist=RL3001", launcher.Screen);
            }

            using var http = new HttpClient();
            var table = JObject.Parse(await http.GetStringAsync(server.BaseUrl + "_admin/tables/receivelist"));
            var lines = table["data"].Single(o => (string)o["receivelist"] == "RL3001")["lines"];
            Assert.Equal(24, (double)lines.Single(l => (string)l["productno"] == "P1001")["quantity"]);
            var gadget = lines.Single(l => (string)l["productno"] == "P1002");
            Assert.Equal(5, (double)gadget["quantity"]);
            Assert.Equal(new[] { "B-2026-01 1 2028-06-30", "B-2027-02 4 2029-01-31" },
                gadget["batches"].Select(b => $"{b["batchno"]} {(double)b["quantity"]} {(DateTime)b["expirydate"]:yyyy-MM-dd}"));
            Assert.Equal(new[] { "GG-0001", "GG-0002" }, lines.Single(l => (string)l["productno"] == "P1003")["batches"].Select(b => (string)b["batchno"]));
            Assert.Equal(1, (double)lines.Single(l => (string)l["productno"] == "P1004")["quantity"]);
        }

        /// <summary>
        /// A batch may take the line past its receiving quantity only when the line's ExceedQuantity
        /// allows it, or when the user says yes to WarnExceedQuantity.
        /// </summary>
        [Fact]
        public async Task BatchQuantityPastTheReceivingQuantityIsRefusedUnlessTheLineAllowsIt()
        {
            GlobalContext.Instance.Config = new Dictionary<string, IDictionary<string, string>>();
            var dialogs = new FakeDevice { Answer = false };
            var page = new GoodsreceiptBatchPageViewModel(dialogs, new TimeService(), new TranslationService(), new ConfigService(), dialogs, dialogs, null, null, null, null, null, null, null, null);
            page.Line = new ObservableDictionary<string, object> { { "receivingQuantity", 10.0 } };
            page.Items.Add(new ObservableDictionary<string, object> { { "quantity", 8.0 } });
            page.SelectedItem = new ObservableDictionary<string, object> { { "quantity", 2.0 } };
            page.Items.Add(page.SelectedItem);

            Assert.True(await page.HandleExceedQuantity(5, 2));
            Assert.Equal("Quantity exceeded: Cannot exceed quantity 10", Assert.Single(dialogs.Alerts));
            Assert.Equal("2", page.Quantity);
            Assert.False(await page.HandleExceedQuantity(2, 2));

            page.Line["cfg_WarnExceedQuantity"] = "true";
            page.Line["cfg_ExceedQuantity"] = "true";
            dialogs.Answer = false;
            Assert.True(await page.HandleExceedQuantity(5, 2));
            dialogs.Answer = true;
            Assert.False(await page.HandleExceedQuantity(5, 2));
        }

        /// <summary>
        /// Each validate_* field of the line is a row checked by its own rule; a scan that matches
        /// none warns and stays, and the page goes back once every row is validated.
        /// </summary>
        [Fact]
        public void ValidationPageChecksEachFieldByItsRuleAndLeavesWhenAllAreValidated()
        {
            CurrentSession.Instance.CurrentRoutine = "receivelist";
            var device = new FakeDevice();
            var page = new ValidationPageViewModel(device, new TranslationService(), new TimeService(), device, new ConfigService(), device, null, null, null, null, null, null);
            var line = new ObservableDictionary<string, object> { { "productno", "P1004" }, { "validate_batchno", "LOT-77" }, { "validateMin_weight", "2.5" } };
            page.OnNavigatingTo(new NavigationParameters { { "line", line }, { "scannerData", new ScannerData { Batchno = "LOT-77" } } });

            Assert.Equal(new[] { true, false }, page.Items.Select(i => i.Get<bool>("validated")));
            page.OnScanned(new ScannerData { Extra = new Dictionary<string, object> { { "weight", "1.9" } } });
            Assert.True(page.DialogVisible);
            Assert.Equal(0, device.BackCount);

            page.OnScanned(new ScannerData { Extra = new Dictionary<string, object> { { "weight", "2.5" } } });
            Assert.Equal(new[] { "22BB22", "22BB22" }, page.Items.Select(i => i.Get("colorcode")));
            Assert.Equal(1, device.BackCount);
        }
    }
}
