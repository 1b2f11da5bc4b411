using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using PelleRix.Exceptions;
using PelleRix.ViewModels;
using Prism.Navigation;
using Xunit;

namespace PelleRix.Tests
{
    [Collection("App")]
    public class LabelsJobTests
    {
        private readonly BxServerFixture server;

        public LabelsJobTests(BxServerFixture server) => this.server = server;

        /// <summary>
        /// J16, J17 and J19 from MainActivity on a keyboard handheld: a label printed from the print
        /// queue, a pack verified on the EVIS screen, and the custom module PickCustom, whose line
        /// label goes to the queue with the print switch on and is printed from there.
        /// </summary>
        [Fact]
        public async Task LabelsArePrintedOrQueuedPacksVerifiedAndTheCustomModulePicks()
        {
            using var http = new HttpClient();
            // This re-reads the whole print table on each call. The count taken first lets the
            // later assertion see exactly one new print.
            async Task<JToken> Printed() => JObject.Parse(await http.GetStringAsync(server.BaseUrl + "_admin/tables/print"))["data"];
            var printedBefore = (await Printed()).Count();

            using (var launcher = server.StartLoggedIn("EDA51K"))
            {
                // Send returns the screen as it stands after the command.
                Assert.StartsWith("page: PrintQueuePage", launcher.Send("tap 0. Labels"));
                Assert.Contains("Lines (1)", launcher.Send("scan 7310000000034"));
                // A batch scanned alone goes onto the selected line and stays in the queue.
                launcher.Send("scan (10)LOT77");
                launcher.Send("tap BACK");
                // The tile now shows (1): the queued line outlived leaving the page.
                Assert.Contains("Lines (1)", launcher.Send("tap 0. Labels (1)"));
                Assert.StartsWith("page: PrintLabelPage", launcher.Send("tap PRINT"));
                // The first PRINT opens PrintLabelPage and the second one prints.
                Assert.Contains("toast: Printing 1 label(s)", launcher.Send("tap PRINT"));
                var label = (await Printed()).Last()["labels"].Single();
                Assert.Equal("P1002", (string)label["data"]["productno"]);
                Assert.Equal("LOT77", (string)label["data"]["batchno"]);
                Assert.Equal("1", (string)label["printer"]);
                launcher.Send("tap BACK");
                launcher.Send("back");

                Assert.StartsWith("page: EvisPage", launcher.Send("tap Evis"));
                // A GS1 pack code with AIs 01, 17, 10 and 21. The status reports the pack by its
                // serial, SN0001.
                launcher.Send("scan (01)07310000000123(17)281231(10)EV-01(21)SN0001");
                Assert.Contains("Status = Pack SN0001: active", launcher.Send("tap SEND"));
                launcher.Send("tap BACK");

                // 6: the shortcut of the sixth tile, the custom module PickCustom (InheritFrom Pickinglist).
                Assert.Contains("DialogName = Enter quantum of orders", launcher.Send("key 13"));
                Assert.StartsWith("page: PickingOrderPage", launcher.Send("tap DialogOkCommand"));
                Assert.Contains("pickinglist=PC2001", launcher.Screen);
                Assert.StartsWith("page: PrintLabelPage", launcher.Send("tap PrintLineCommand"));
                launcher.Send("set PrintSwitchValue true");
                Assert.Contains("toast: Adding 1 label(s) to queue", launcher.Send("tap PRINT"));
                // The one extra print is the one from the queue above. Queuing this label with the
                // switch on posted nothing.
                Assert.Equal(printedBefore + 1, (await Printed()).Count());
                Assert.Contains("pickinglist=PC2001", launcher.Send("tap QUEUE (1)"));
                launcher.Send("tap PrintCommand");
                Assert.Contains("toast: Printing 1 label(s)", launcher.Send("tap PRINT"));
            }

            var queued = (await Printed()).Last()["labels"].Single()["data"];
            Assert.Equal("PC2001", (string)queued["pickinglist"]);
            Assert.Equal("P1001", (string)queued["productno"]);
            var heads = JObject.Parse(await http.GetStringAsync(server.BaseUrl + "_admin/tables/custommodule/pickcustom"))["data"];
            // Opening the custom module locks its head in the module's own table, under the
            // logged-in user's name.
            Assert.Equal("Demo User", (string)heads.Single(h => (string)h["pickinglist"] == "PC2001")["lockedby"]);
        }

        /// <summary>
        /// A print barcode gives copies (or the line quantity), printer and layout in that order; the
        /// pages take copies, layout and printer. Chained commands all run.
        /// </summary>
        [Fact]
        public void PrintBarcodesHandTheirPrinterAndLayoutToThePagesInTheirOrder()
        {
            // The handler is a singleton. The finally block clears both recorders so no other test
            // calls into this list.
            var handler = BarcodeCommandHandler.Instance;
            var calls = new List<string>();
            handler.PrintLine = (copies, layout, printer, lineQuantity, erpQuantity) => calls.Add($"line {copies} {layout}|{printer} {lineQuantity} {erpQuantity}");
            handler.PrintAllHeads = (copies, layout, printer) => calls.Add($"heads {copies} {layout}|{printer}");
            try
            {
                // (2,Zebra dock,Product label) means copies 2, then printer, then layout; the
                // callback takes layout before printer. (quantity) gives copies 1 with the
                // line-quantity flag set. In (0,2), copies 0 becomes 1 and 2 is the printer. All
                // three commands run.
                Assert.True(handler.RunCommands("#BXPrintLine(2,Zebra dock,Product label);#BXPrintLine(quantity);#BXPrintAllHeads(0,2)"));
                // A barcode that is not a command runs nothing and returns false.
                Assert.False(handler.RunCommands("7310000000010"));
            }
            finally
            {
                handler.PrintLine = null;
                handler.PrintAllHeads = null;
            }
            Assert.Equal(new[] { "line 2 Product label|Zebra dock False False", "line 1 | True False", "heads 1 |2" }, calls);
        }

        /// <summary>
        /// With the print switch on labels go to the queue on the device; printing the queue posts
        /// them (each keeps its own copies, layout and printer); a refused print is queued and said.
        /// </summary>
        [Fact]
        public async Task ThePrintSwitchQueuesLabelsAndARefusedPrintIsQueuedToo()
        {
            // A case-insensitive config, so the "labels" section and the ShowPrintSwitch key are
            // found whatever case the code asks in.
            GlobalContext.Instance.Config = new Dictionary<string, IDictionary<string, string>>(StringComparer.OrdinalIgnoreCase)
            {
                { "labels", new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "ShowPrintSwitch", "true" } } }
            };
            var files = new Dictionary<string, string>();
            var posted = new List<JObject>();
            // Read by the Post fake at call time, so the test can flip the server's answer later.
            var accept = true;
            var service = new PrintService(
                Fake<IApiCallManager>(("Post", a => { posted.Add(JObject.FromObject(a[2])); return Task.FromResult(new Response { Success = accept, Error = accept ? "" : "Unknown printer: X" }); })),
                Fake<IFileService>(("WriteFile", a => files[(string)a[0]] = (string)a[1]), ("ReadFile", a => files[(string)a[0]]),
                    ("FileExists", a => files.ContainsKey((string)a[0])), ("DirectoryExists", a => true)),
                Fake<IToastService>(), new TranslationService(), new ConfigService(), Fake<IBxRepository>());

            service.SetPrintSwitchValue(true);
            await service.Print(new List<IDictionary<string, object>> { new Dictionary<string, object> { { "productno", "P1001" } } }, 2, "Product label", "Zebra dock");
            Assert.Empty(posted);
            // The queued label keeps its own 2, Product label and Zebra dock over the defaults
            // given here.
            await service.Print(service.GetPrintQueue(), 1, "Default label", "Default printer", printQueue: true);
            var label = Assert.Single(posted)["labels"].Single();
            Assert.Equal("2 Product label Zebra dock P1001", $"{label["quantity"]} {label["layout"]} {label["printer"]} {label["data"]["productno"]}");

            service.SetPrintSwitchValue(false);
            accept = false;
            var error = await Assert.ThrowsAsync<BxException>(() => service.Print(new List<IDictionary<string, object>> { new Dictionary<string, object> { { "productno", "P1005" } } }, 1, "Product label", "X"));
            Assert.Equal("Print failed. Labels added to queue", error.Message);
            // Printing the queue left P1001 in it, and the refused P1005 is appended after it.
            Assert.Equal(new[] { "P1001", "P1005" }, service.GetPrintQueue().Select(l => l.Get("productno")));
        }

        /// <summary>
        /// A custom tile borrows a built-in job through InheritFrom, one step only: without it, or
        /// inheriting from another custom module, the tile says so and opens nothing.
        /// </summary>
        [Fact]
        public void ACustomTileRunsOnlyABuiltInJobItInheritsFrom()
        {
            // "ghost" has no InheritFrom. "chain" inherits from PickCustom, which is itself a
            // custom module, so the single step finds no built-in job.
            GlobalContext.Instance.Config = new Dictionary<string, IDictionary<string, string>>(StringComparer.OrdinalIgnoreCase)
            {
                { "ghost", new Dictionary<string, string>() },
                { "chain", new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "InheritFrom", "PickCustom" } } }
            };
            var alerts = new List<string>();
            var navigated = new List<string>();
            // RunOnMainThread runs the action at once, so both alerts are recorded before the
            // assertions.
            var menu = new MenuPageViewModel(Fake<INavigationService>(("NavigateAsync", a => { navigated.Add((string)a[0]); return Task.CompletedTask; })),
                Fake<IDialogService>(("DisplayAlert", a => { alerts.Add((string)a[1]); return Task.CompletedTask; })), Fake<IDataService>(),
                Fake<IDeviceService>(("RunOnMainThread", a => { ((Action)a[0])(); return null; })), Fake<IFileService>(), new TimeService(),
                Fake<IApiCallManager>(), new TranslationService(), new ConfigService(), Fake<IBxRepository>(), Fake<IPrintService>(),
                Fake<IToastService>(), Fake<IErrorReportService>(), Fake<IStatusService>());

            // The tile names differ in case from the config keys; the case-insensitive dictionary
            // matches them anyway.
            menu.MenuItemClicked("Ghost");
            menu.MenuItemClicked("Chain");

            Assert.Equal(new[] { "Inherit from not set for routine: Ghost", "pickcustom is not a valid routine" }, alerts);
            Assert.Empty(navigated);
        }

        /// <summary>
        /// Each tuple answers one method by name, receiving the call's arguments as an array.
        /// </summary>
        private static T Fake<T>(params (string Method, Func<object[], object> Answer)[] answers) => PurchaseOrderJobTests.Recorder.Create<T>(answers);
    }
}
