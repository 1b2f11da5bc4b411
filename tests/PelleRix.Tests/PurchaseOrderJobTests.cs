using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using PelleRix.ViewModels;
using Prism.Navigation;
using Xunit;

namespace PelleRix.Tests
{
    [Collection("App")]
    public class PurchaseOrderJobTests
    {
        private readonly BxServerFixture server;

        public PurchaseOrderJobTests(BxServerFixture server) => this.server = server;

        /// <summary>
        /// From MainActivity on a keyboard device: log in, get the data, the purchase order tile
        /// (key 4); a new order for S10 gets a line by scan and one by search, is kept as a draft
        /// and sent from the menu (POST); PO7001 is found, changed and sent back from its page.
        /// </summary>
        [Fact]
        public async Task NewOrderIsKeptAsDraftAndSentAndAnExistingOrderIsSentBackChanged()
        {
            using var launcher = server.StartLoggedIn("EDA51K");
            // The order pages search local data, so it is downloaded first.
            launcher.Send("tap DataCommand");
            launcher.Send("answer YES");
            launcher.Send("answer OK");
            Assert.StartsWith("page: PurchaseOrderMenuPage", launcher.Send("key 11"));

            launcher.Send("tap CreateOrderCommand");
            Assert.Contains("Supplierno = S10", launcher.Send("set SearchText Widget"));
            Assert.StartsWith("page: PurchaseOrderPage", launcher.Send("tap ContinueCommand"));
            // The scan adds P1001, the search P1005.
            Assert.Contains("Productno = P1001", launcher.Send("scan 7310000000010 EAN13"));
            Assert.Contains("Productno = P1005", launcher.Send("set SearchText P1005"));
            // Sets the line just added, P1005.
            launcher.Send("set Quantity 100");
            // The header of an order passed in hides BACK: a #BXGoBack scan leaves its draft alone.
            launcher.Send("tap HeadInfoCommand");
            Assert.StartsWith("page: PurchaseOrderInfoPage", launcher.Send("scan #BXGoBack"));
            launcher.Send("tap ContinueCommand");
            // Back in the menu, the new order is listed as a draft.
            Assert.Contains("Orders (1)", launcher.Send("tap GoBackCommand"));
            launcher.Send("tap SendAllCommand");
            // The backend gives a new order its number, so any digits will do.
            Assert.Matches(@"dialog: Complete: Order \d+ sent", launcher.Send("answer YES"));
            launcher.Send("answer OK");

            // The new order is the one for S10 whose number does not start with PO. Its lines come
            // newest first.
            var sent = (await Table("purchaseorders")).Single(o => (string)o["supplierno"] == "S10" && !((string)o["orderno"]).StartsWith("PO"));
            Assert.Equal(new[] { ("P1005", 100.0), ("P1001", 1.0) }, sent["lines"].Select(l => ((string)l["productno"], (double)l["quantity"])));

            launcher.Send("tap FindOrderCommand");
            Assert.StartsWith("page: PurchaseOrderPage", launcher.Send("set SearchText PO7001"));
            // The quantity goes to P1001 on PO7001.
            launcher.Send("set Quantity 30");
            launcher.Send("tap SendCommand");
            Assert.Contains("dialog: Complete: Order PO7001 sent", launcher.Send("answer YES"));

            var changed = (await Table("purchaseorders")).Single(o => (string)o["orderno"] == "PO7001");
            var line = changed["lines"].Single(l => (string)l["productno"] == "P1001");
            Assert.Equal(30.0, (double)line["quantity"]);
            // Sent back as a change, the line is marked changed.
            Assert.Equal("changed", (string)line["bxstatus"]);
        }

        /// <summary>
        /// Reads a backend table through its admin endpoint; the rows sit under data.
        /// </summary>
        private async Task<JArray> Table(string service)
        {
            using var http = new HttpClient();
            return (JArray)JObject.Parse(await http.GetStringAsync(server.BaseUrl + "_admin/tables/" + service))["data"];
        }

        /// <summary>
        /// BxEntryRenderer_Android's rules as the keyboard meets them: Enter completes Your Ref and
        /// focus moves on to the next entry in FocusIndex order, Our Ref; on the line page the scanned
        /// line's quantity takes focus with its text selected, and the comma key replaces it with 0
        /// and the culture's decimal separator.
        /// </summary>
        [Fact]
        public void EnterMovesFocusInFocusIndexOrderAndADecimalKeyPutsInTheCulturesSeparator()
        {
            using var launcher = server.StartLoggedIn("EDA51K");
            launcher.Send("key 11");
            launcher.Send("tap CreateOrderCommand");
            // Enter after Your Ref moves focus to the next entry by FocusIndex.
            Assert.Contains("focus: OurRef", launcher.Send("set YourRef R-1"));
            launcher.Send("tap ContinueCommand");
            Assert.Contains("focus: Quantity", launcher.Send("scan 7310000000010 EAN13"));
            var separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // The separator follows the test's culture. Line ends are cut to \n so the match holds
            // on any platform.
            Assert.Contains($"Quantity = 0{separator}\n", launcher.Send("key Comma").Replace("\r", ""));
        }

        /// <summary>
        /// An order of the backend: its changed line, its deleted line and a line added here go
        /// into the draft, and the menu sends that draft as a change (PUT) with the deleted line
        /// among its lines, then unlocks the order and removes the draft.
        /// </summary>
        [Fact]
        public async Task DraftOfABackendOrderIsSentByTheMenuAsAChangeWithItsDeletedLines()
        {
            var app = new Fakes();
            var page = app.PurchaseOrderPage();
            // 24 × 20 + 10 × 60 = 1080 before the changes.
            page.OpenOrder(new ObservableDictionary<string, object>
            {
                { "orderno", "PO7001" },
                { "lines", new List<ObservableDictionary<string, object>> { Line("P1001", 24, 20), Line("P1002", 10, 60) } }
            });
            page.SelectedLine = page.Lines[0];
            page.SetQuantity(30);
            page.DeleteLine(page.Lines[1]);
            page.AddLine(new Dictionary<string, object> { { "productno", "P1004" }, { "price", 2.5 } }, 4);
            // 30 × 20 + 4 × 2.5 = 610; the deleted line no longer counts.
            Assert.Equal("610", page.TotalPrice);

            var menu = app.PurchaseOrderMenuPage();
            // The menu reads its drafts from the fake files, where the page above left one.
            menu.GetOrders();
            var orderno = await menu.SendOrder(Assert.Single(menu.Orders));
            menu.DeleteOrder(menu.Orders[0]);

            var (method, service, body) = Assert.Single(app.Sent);
            Assert.Equal(("Put", "purchaseorders", "PO7001"), (method, service, (string)body["orderno"]));
            // Deleted lines go in lines, marked deleted, not in a list of their own.
            Assert.Null(body["deletedlines"]);
            // New lines first, then changed, then deleted. The deleted line keeps its old 10.
            Assert.Equal(new[] { ("P1004", "new", 4.0), ("P1001", "changed", 30.0), ("P1002", "deleted", 10.0) },
                body["lines"].Select(l => ((string)l["productno"], (string)l["bxstatus"], (double)l["quantity"])));
            Assert.Equal(610.0, (double)body["totalprice"]);
            Assert.Equal("PO7001", orderno);
            // The backend order is unlocked once the change is sent.
            Assert.Equal(new[] { "PO7001" }, Assert.Single(app.Unlocked));
            // No draft file is left.
            Assert.Empty(app.Files);
        }

        /// <summary>
        /// A new order is posted, or put with SendAsChangeorder; a refused one keeps its draft.
        /// </summary>
        [Theory]
        [InlineData("", true, "Post")]
        [InlineData("true", true, "Put")]
        [InlineData("", false, "Post")]
        public async Task NewOrderIsPostedFromItsPageAndARefusedOneKeepsItsDraft(string sendAsChangeorder, bool accepted, string method)
        {
            var app = new Fakes { Accept = accepted };
            // Must follow new Fakes(), whose constructor replaces the whole config.
            GlobalContext.Instance.Config["purchaseorder"]["SendAsChangeorder"] = sendAsChangeorder;
            var page = app.PurchaseOrderPage();
            page.CreateOrder();
            page.AddLine(new Dictionary<string, object> { { "productno", "P1001" }, { "price", 20.0 } }, 2);

            await page.SendOrder();

            Assert.Equal(method, Assert.Single(app.Sent).Method);
            // An accepted order's draft is removed; a refused one keeps its file.
            Assert.Equal(accepted ? 0 : 1, app.Files.Count);
            // Send answers a new order, whose number is "0", with 90001.
            Assert.Contains(accepted ? "Order 90001 sent" : "Could not send order. Refused", app.Alerts);
            // A new order was never locked, so nothing is unlocked.
            Assert.Empty(app.Unlocked);
        }

        private static ObservableDictionary<string, object> Line(string productno, double quantity, double price) =>
            new ObservableDictionary<string, object> { { "orderno", "PO7001" }, { "productno", productno }, { "quantity", quantity }, { "price", price } };

        /// <summary>
        /// The app's services for the purchase order view models: real config, time and
        /// translations; the device, its files and the backend as recorded fakes.
        /// </summary>
        private class Fakes
        {
            public bool Accept { get; set; } = true;
            public Dictionary<string, string> Files { get; } = new Dictionary<string, string>();
            public List<(string Method, string Service, JObject Body)> Sent { get; } = new List<(string, string, JObject)>();
            public List<string[]> Unlocked { get; } = new List<string[]>();
            public List<string> Alerts { get; } = new List<string>();
            private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

            public Fakes()
            {
                // Replaces the shared static config for every test that follows. The purchase
                // order section starts empty, and keys ignore case.
                GlobalContext.Instance.Config = new Dictionary<string, IDictionary<string, string>>(StringComparer.OrdinalIgnoreCase)
                {
                    { "purchaseorder", new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) }
                };
                // Runs the action at once on the calling thread, so its effects are there when the
                // call returns.
                Fake<IDeviceService>(("RunOnMainThread", a => { ((Action)a[0])(); return null; }));
                // Keeps the message. A call with five arguments is answered true, as if confirmed;
                // the others get a completed Task.
                Fake<IDialogService>(("DisplayAlert", a => { Alerts.Add((string)a[1]); return a.Length == 5 ? Task.FromResult(true) : (object)Task.CompletedTask; }));
                // Files live in a dictionary keyed by path. DeleteFile turns backslashes into '/'
                // first, and GetFiles lists the keys under folder + "/".
                Fake<IFileService>(
                    ("WriteFile", a => Files[(string)a[0]] = (string)a[1]),
                    ("ReadFile", a => Files[(string)a[0]]),
                    ("FileExists", a => Files.ContainsKey((string)a[0])),
                    ("DeleteFile", a => Files.Remove(((string)a[0]).Replace('\\', '/'))),
                    ("GetFiles", a => Files.Keys.Where(f => f.StartsWith(a[0] + "/")).ToList()));
                // Post and Put are recorded with their body and answered by Send.
                Fake<IApiCallManager>(("Post", a => Send("Post", a)), ("Put", a => Send("Put", a)));
                // The second argument holds the order numbers being unlocked.
                Fake<IOrderLockService>(("UnlockOrders", a => { Unlocked.Add((string[])a[1]); return null; }));
                // The remaining services get a Recorder with no answers. Fake is generic, so it is
                // called by reflection for each type.
                foreach (var type in new[] { typeof(INavigationService), typeof(IProductSearchService), typeof(IBxRepository), typeof(IDataService), typeof(IToastService), typeof(IErrorReportService) })
                    services[type] = typeof(Fakes).GetMethod(nameof(Fake)).MakeGenericMethod(type).Invoke(this, new object[] { new (string, Func<object[], object>)[0] });
                services[typeof(ITimeService)] = new TimeService();
                services[typeof(ITranslationService)] = new TranslationService();
                services[typeof(IConfigService)] = new ConfigService();
            }

            private Task<Response> Send(string method, object[] args)
            {
                // The body is copied into a JObject at the call, so later changes to the order do
                // not alter what was recorded.
                var body = JObject.FromObject(args[2]);
                Sent.Add((method, (string)args[0], body));
                var number = (string)body["orderno"] == "0" ? "90001" : (string)body["orderno"];
                return Task.FromResult(Accept
                    ? new Response { Success = true, Data = new List<object> { new JObject { ["orderno"] = number } } }
                    : new Response { Success = false, Error = "Refused" });
            }

            /// <summary>
            /// Registering under T lets Create find it; a later fake of the same type replaces the
            /// earlier one.
            /// </summary>
            public T Fake<T>(params (string Method, Func<object[], object> Answer)[] answers)
            {
                var fake = Recorder.Create<T>(answers);
                services[typeof(T)] = fake;
                return fake;
            }

            /// <summary>
            /// Takes the single public constructor and fills every parameter from services. A
            /// parameter type with no service throws KeyNotFoundException.
            /// </summary>
            private object Create(Type type) =>
                type.GetConstructors().Single().Invoke(type.GetConstructors().Single().GetParameters().Select(p => services[p.ParameterType]).ToArray());

            public PurchaseOrderPageViewModel PurchaseOrderPage() => (PurchaseOrderPageViewModel)Create(typeof(PurchaseOrderPageViewModel));

            public PurchaseOrderMenuPageViewModel PurchaseOrderMenuPage() => (PurchaseOrderMenuPageViewModel)Create(typeof(PurchaseOrderMenuPageViewModel));
        }

        /// <summary>
        /// Answers a call with the answer given for its method, else with an empty value.
        /// </summary>
        public class Recorder : DispatchProxy
        {
            public Dictionary<string, Func<object[], object>> Answers { get; set; }

            public static T Create<T>(params (string Method, Func<object[], object> Answer)[] answers)
            {
                // DispatchProxy builds T, which must be an interface, on top of Recorder.
                var fake = DispatchProxy.Create<T, Recorder>();
                ((Recorder)(object)fake).Answers = answers.ToDictionary(a => a.Method, a => a.Answer);
                return fake;
            }

            protected override object Invoke(MethodInfo method, object[] args)
            {
                // A method with no answer gets an empty value fitting its return type.
                if (Answers.TryGetValue(method.Name, out var answer))
                    return answer(args);
                var type = method.ReturnType;
                if (type == typeof(Task))
                    return Task.CompletedTask;
                // A Task<> completes with null.
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                    return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(type.GetGenericArguments()[0]).Invoke(null, new object[] { null });
                // Value types get their default; void and reference types get null.
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }
    }
}
