using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using PelleRix.Exceptions;
using PelleRix.ViewModels;
using Xunit;

namespace PelleRix.Tests
{
    [Collection("App")]
    public class DeliveryJobTests
    {
        private readonly BxServerFixture server;

        public DeliveryJobTests(BxServerFixture server) => this.server = server;

        /// <summary>
        /// From MainActivity: log in, the Delivery tile; "DO80" finds two orders, DO8001 is chosen on
        /// the order list (its delivery information shows), its lines and a photo are seen, SEND asks
        /// for the signature, and the delivery goes to the backend with the signature and the photo.
        /// </summary>
        [Fact]
        public async Task FoundOrderIsSignedForAndDelivered()
        {
            using var launcher = server.StartLoggedIn();
            Assert.StartsWith("page: DeliveryPage", launcher.Send("tap Delivery"));
            var screen = launcher.Send("set SearchText DO80");
            Assert.StartsWith("page: DeliveryOrderListPage", screen);
            Assert.Contains("Orders (2)", screen);
            Assert.Contains("dialog: Info: Leave at the site office", launcher.Send("tap ItemTappedCommand Orders[0]"));
            launcher.Send("answer OK");

            screen = launcher.Send("tap MORE");
            Assert.StartsWith("page: DeliveryLinesPage", screen);
            Assert.Contains("Lines (2)", screen);
            Assert.Contains("ImageCount = 1", launcher.Send("tap ImageCommand"));
            launcher.Send("tap BACK");
            launcher.Send("tap BACK");
            Assert.StartsWith("page: SignaturePage", launcher.Send("tap SEND"));
            Assert.Contains("dialog: Send?: Send delivery?", launcher.Send("tap CONFIRM"));
            Assert.Contains("dialog: Complete: Order DO8001 sent", launcher.Send("answer YES"));

            var delivery = (await Table("delivery")).Single(d => d["orders"] != null);
            Assert.StartsWith("data:image/jpeg;base64,", (string)delivery["signature"]);
            Assert.Single(delivery["images"]);
            var order = Assert.Single(delivery["orders"]);
            Assert.Equal("DO8001", (string)order["orderno"]);
            Assert.Equal(299.5, (double)order["shipmenttotalprice"], 6);
            Assert.Equal(2, order["lines"].Count());
            Assert.Null(order["signature"]);
        }

        /// <summary>
        /// From MainActivity: log in, the Transport tile; T9001 typed opens its shipment page after its
        /// transport information, a pallet's weight is changed and SEND posts the transport order.
        /// </summary>
        [Fact]
        public async Task TransportOrderOpenedByItsNumberIsSentFromTheShipmentPage()
        {
            using var launcher = server.StartLoggedIn();
            Assert.StartsWith("page: TransportMenuPage", launcher.Send("tap Transport"));
            Assert.Contains("dialog: Error: No order found with search: T0000.", launcher.Send("set SingleOrderSearchText T0000"));
            launcher.Send("answer OK");
            Assert.Contains("dialog: Info: Two pallets, tail lift needed", launcher.Send("set SingleOrderSearchText T9001"));
            var screen = launcher.Send("answer OK");
            Assert.StartsWith("page: PickingShipmentPage", screen);
            Assert.Contains("Packages = 2", screen);
            launcher.Send("set Weight 150");
            Assert.Contains("toast: Order sent", launcher.Send("tap SEND"));

            var transport = (await Table("transport")).Single(t => (string)t["orderno"] == "T9001");
            Assert.Equal(new[] { 150.0, 160.0 }, transport["packagelist"].Select(p => (double)p["weight"]));
        }

        private async Task<JArray> Table(string service)
        {
            using var http = new HttpClient();
            return (JArray)JObject.Parse(await http.GetStringAsync(server.BaseUrl + "_admin/tables/" + service))["data"];
        }

        /// <summary>
        /// SEND (F1): the first order that names cfg_shipment decides over the routine's Shipment
        /// setting whether the shipment page comes first (handed the first order with every order
        /// number); without it a required signature is asked for; with one the delivery is posted.
        /// </summary>
        [Theory]
        [InlineData("", "", "", "PickingShipmentPage")]
        [InlineData("false", "true", "", "SignaturePage")]
        [InlineData("false", "", "data:image/jpeg;base64,AA", "delivery")]
        public void SendGoesToTheShipmentPageOrTheSignaturePageBeforeItPosts(string orderShipment, string shipmentSetting, string signature, string expected)
        {
            var app = new Fakes(("Shipment", shipmentSetting), ("SignatureRequired", "true"));
            var page = app.DeliveryPage();
            page.Orders.Add(Order("DO1", orderShipment));
            page.Orders.Add(Order("DO2", "true"));
            page.Delivery["signature"] = signature;

            page.KeyDown(KeyEventHandler.KeyCode.F1);

            SpinWait.SpinUntil(() => app.Device.Navigated.Count + app.Posted.Count > 0, 5000);
            var (name, parameters) = app.Device.Navigated.FirstOrDefault();
            Assert.Equal(expected, name ?? app.Posted.Single().Service);
            if (name == "PickingShipmentPage")
                Assert.Equal("DO1, DO2", parameters.GetValue<ObservableDictionary<string, object>>("order").Get("ordernos"));
            if (name == "SignaturePage")
                Assert.Equal(("send", "DO1, DO2"), (parameters.GetValue<string>("action"), parameters.GetValue<string>("orderno")));
        }

        /// <summary>
        /// SEND (F1) without orders, like the greyed SEND button, neither asks for anything nor posts
        /// an empty delivery.
        /// </summary>
        [Fact]
        public void SendWithoutOrdersPostsNothing()
        {
            var app = new Fakes();
            var page = app.DeliveryPage();
            page.Delivery["signature"] = "data:image/jpeg;base64,AA";

            page.KeyDown(KeyEventHandler.KeyCode.F1);

            Assert.Empty(app.Posted);
            Assert.Empty(app.Device.Alerts);
        }

        /// <summary>
        /// Each order is posted with its line total (or its own totalPrice without priced lines), the
        /// shipment's total and the delivery's head values, but the signature and images stay on the
        /// delivery; the saved delivery is removed once the backend takes it and kept when refused.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task DeliveryIsPostedWithTotalsAndHeadValuesOnItsOrdersAndARefusedOneIsKept(bool accepted)
        {
            var app = new Fakes { Accept = accepted };
            app.Files.Add("Deliveries/Delivery.json");
            var page = app.DeliveryPage();
            var priced = Order("DO1", "");
            priced["lines"] = new List<IDictionary<string, object>>
            {
                new Dictionary<string, object> { { "quantity", 2.0 }, { "price", 5.0 } },
                new Dictionary<string, object> { { "quantity", 3.0 }, { "price", 1.5 } }
            };
            var unpriced = Order("DO2", "");
            unpriced["totalPrice"] = 10.0;
            page.Orders.Add(priced);
            page.Orders.Add(unpriced);
            page.Delivery["signature"] = "data:image/jpeg;base64,AA";
            page.Delivery["images"] = new List<IDictionary<string, object>> { new Dictionary<string, object> { { "image", "x" } } };
            page.Delivery["deliverynote"] = "Gate 2";

            await page.SendDelivery();

            var body = app.Posted.Single().Body;
            Assert.Equal("data:image/jpeg;base64,AA", (string)body["signature"]);
            Assert.Equal(new[] { 14.5, 10.0 }, body["orders"].Select(o => (double)(o["totalprice"] ?? o["totalPrice"])));
            foreach (var order in body["orders"])
            {
                Assert.Equal((24.5, "Gate 2", "E1"), ((double)order["shipmenttotalprice"], (string)order["deliverynote"], (string)order["employee"]));
                Assert.Null(order["signature"]);
                Assert.Null(order["images"]);
            }
            Assert.Equal(!accepted, app.Files.Contains("Deliveries/Delivery.json"));
            Assert.Contains(accepted ? "Complete: Orders DO1, DO2 sent" : "Error: Could not send delivery. Refused", app.Device.Alerts);
        }

        /// <summary>
        /// An order locked by another user is refused unopened; a free one is locked, its lines are
        /// fetched and its delivery information shown; the same order is not added twice; a lock the
        /// backend refuses stops the order.
        /// </summary>
        [Fact]
        public async Task OrderIsAddedOnceLockedWithItsLinesUnlessAnotherUserHoldsIt()
        {
            var app = new Fakes(("GetLinesOnAdd", "true"));
            var page = app.DeliveryPage();
            var held = Order("DO1", "");
            held["locked"] = "true";
            held["lockedby"] = "Other User";
            await page.AddOrder(held);
            Assert.Equal("Locked: Cannot open order, it is locked by Other User", app.Device.Alerts.Single());
            Assert.Empty(app.Posted);

            var free = Order("DO2", "");
            free["deliveryinformation"] = "Ring twice";
            await page.AddOrder(free);
            await page.AddOrder(free);
            Assert.Equal(("locks/delivery", "DO2"), (app.Posted.Single().Service, (string)app.Posted.Single().Body["orderids"].Single()));
            Assert.Equal(("deliverylines", "DO2"), app.LinesAskedFor.Single());
            Assert.Single(Assert.Single(page.Orders).GetDictList("lines"));
            Assert.Equal(new[] { "Info: Ring twice", "Error: Order DO2 is already added" }, app.Device.Alerts.Skip(1));

            app.Accept = false;
            await Assert.ThrowsAsync<BxException>(() => page.AddOrder(Order("DO3", "")));
            Assert.Single(page.Orders);
        }

        private static ObservableDictionary<string, object> Order(string orderno, string shipment) =>
            new ObservableDictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "orderno", orderno }, { "cfg_shipment", shipment } };

        /// <summary>
        /// The delivery page's services: real config (the "delivery" settings given), time and
        /// translations; the device, the files and the backend as recorded fakes.
        /// </summary>
        private class Fakes
        {
            public FakeDevice Device { get; } = new FakeDevice();
            public bool Accept { get; set; } = true;
            public HashSet<string> Files { get; } = new HashSet<string>();
            public List<(string Service, JObject Body)> Posted { get; } = new List<(string, JObject)>();
            public List<(string Service, string Orderno)> LinesAskedFor { get; } = new List<(string, string)>();
            private readonly IApiCallManager api;
            private readonly IFileService files;

            public Fakes(params (string Name, string Value)[] settings)
            {
                GlobalContext.Instance.Config = new Dictionary<string, IDictionary<string, string>>(StringComparer.OrdinalIgnoreCase)
                {
                    { "delivery", settings.ToDictionary(s => s.Name, s => s.Value, StringComparer.OrdinalIgnoreCase) }
                };
                CurrentSession.Instance.LoginSettings = new LoginModel { Employee = "E1", Employeename = "Ann Hansen", FullName = "Demo User" };
                api = PurchaseOrderJobTests.Recorder.Create<IApiCallManager>(
                    ("Post", a =>
                    {
                        Posted.Add(((string)a[0], JObject.FromObject(a[2])));
                        return Task.FromResult(Accept ? new Response { Success = true } : new Response { Success = false, Error = "Refused" });
                    }),
                    ("GetItems", a =>
                    {
                        LinesAskedFor.Add(((string)a[0], (string)a[4]));
                        return Task.FromResult(new List<IDictionary<string, object>> { new Dictionary<string, object> { { "productno", "P1001" } } });
                    }));
                files = PurchaseOrderJobTests.Recorder.Create<IFileService>(("FileExists", a => Files.Contains((string)a[0])), ("DeleteFile", a => Files.Remove((string)a[0])));
            }

            public DeliveryPageViewModel DeliveryPage() =>
                new DeliveryPageViewModel(Device, new TimeService(), new TranslationService(), new ConfigService(), Device, Device, api, files,
                    null, null, null, null, null);
        }
    }
}
