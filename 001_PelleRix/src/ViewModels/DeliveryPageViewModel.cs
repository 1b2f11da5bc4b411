/*
 * Builds the screen where a user gathers orders into one delivery, keeps that draft on disk and
 * posts it to the server. Orders come in through typed or scanned searches (Search, AddOrder) or
 * through a "selectedOrder" navigation parameter. They are held in Orders, while the shared
 * Delivery dictionary carries header values such as signature, scanned extras and client UI
 * fields. Every change is written back through UpdateDeliveryFile, and LoadDelivery reads the same
 * file when the page opens. Routine picks both the API resource and the storage folder, so
 * OnNavigatingTo must set Routine and apply config before LoadDelivery runs. Sending goes RunSend,
 * then Send, then SendDelivery, and may detour through a shipment page or a signature page first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// View model behind the delivery page, wired to Prism navigation callbacks and to the hardware
    /// key, scanner and barcode handlers while the page is active.
    /// </summary>
    public class DeliveryPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// Services kept for this class's own use; the same instances are also passed to the base
        /// class in the constructor.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly IFileService fileService;
        private readonly IOrderLockService orderLockService;

        /// <summary>
        /// Only the part before the first dot ("Delivery") is used, as the client UI layout name in
        /// AddClientUIToPage; the storage paths spell out "/Delivery.json" themselves.
        /// </summary>
        public const string Filename = "Delivery.json";
        /// <summary>
        /// Header-level values for the whole delivery: signature, signature date, scanned extras
        /// and client UI fields. Before saving or posting, the "orders" key is set to the live
        /// Orders collection. LoadDelivery fills this instance through SetValues rather than
        /// replacing it.
        /// </summary>
        private ObservableDictionary<string, object> _delivery = new ObservableDictionary<string, object>();
        public ObservableDictionary<string, object> Delivery
        {
            get { return _delivery; }
            set { SetProperty(ref _delivery, value); }
        }

        /// <summary>
        /// Maximum number of items asked for by a search; replaced by the routine's "OrderLimit"
        /// setting when that parses as an integer.
        /// </summary>
        public int OrderLimit { get; set; } = 100;
        /// <summary>
        /// Passed to AddClientUI as the header width for the client UI fields; set from the
        /// "OverviewHeaderWidth" setting.
        /// </summary>
        private double _overviewHeaderWidth = 80.0;
        public double OverviewHeaderWidth
        {
            get { return _overviewHeaderWidth; }
            set { SetProperty(ref _overviewHeaderWidth, value); }
        }
        private string _orderno = "";
        public string Orderno
        {
            get { return _orderno; }
            set
            {
                // Both this setter and the Customername setter rebuild OrderInfo, so it always
                // joins the two current values, e.g. "1001" and "Customer A" give "1001 - Customer
                // A".
                SetProperty(ref _orderno, value);
                OrderInfo = Orderno + " - " + Customername;
            }
        }
        private bool _showOrderno = true;
        public bool ShowOrderno
        {
            get { return _showOrderno; }
            set { SetProperty(ref _showOrderno, value); }
        }
        private string _customername = "";
        public string Customername
        {
            get { return _customername; }
            set
            {
                SetProperty(ref _customername, value);
                OrderInfo = Orderno + " - " + Customername;
            }
        }
        private bool _showCustomername = true;
        public bool ShowCustomername
        {
            get { return _showCustomername; }
            set { SetProperty(ref _showCustomername, value); }
        }

        /// <summary>
        /// Combined order number and customer name text, shown instead of the two separate fields
        /// when ApplyConfig turns ShowOrderInfo on.
        /// </summary>
        private string _orderInfo = "";
        public string OrderInfo
        {
            get { return _orderInfo; }
            set
            {
                SetProperty(ref _orderInfo, value);
            }
        }
        /// <summary>
        /// ApplyConfig sets this true only when both ShowOrderno and ShowCustomername were still
        /// on, and hides those two in that case.
        /// </summary>
        private bool _showOrderInfo = false;
        public bool ShowOrderInfo
        {
            get { return _showOrderInfo; }
            set { SetProperty(ref _showOrderInfo, value); }
        }
        private string _searchBarPlaceholder;
        public string SearchBarPlaceholder
        {
            get { return _searchBarPlaceholder; }
            set { SetProperty(ref _searchBarPlaceholder, value); }
        }
        private string _searchText = "";
        public string SearchText
        {
            get { return _searchText; }
            set { SetProperty(ref _searchText, value); }
        }
        private bool _searchFocused = false;
        public bool SearchFocused
        {
            get { return _searchFocused; }
            set { SetProperty(ref _searchFocused, value); }
        }
        private string _customernoHeader;
        public string CustomernoHeader
        {
            get { return _customernoHeader; }
            set { SetProperty(ref _customernoHeader, value); }
        }
        private string _customerno = "";
        public string Customerno
        {
            get { return _customerno; }
            set { SetProperty(ref _customerno, value); }
        }
        private bool _showCustomerno = true;
        public bool ShowCustomerno
        {
            get { return _showCustomerno; }
            set { SetProperty(ref _showCustomerno, value); }
        }
        private string _orderlinesHeader;
        public string OrderlinesHeader
        {
            get { return _orderlinesHeader; }
            set { SetProperty(ref _orderlinesHeader, value); }
        }
        private string _orderlines = "";
        public string Orderlines
        {
            get { return _orderlines; }
            set { SetProperty(ref _orderlines, value); }
        }
        private bool _showOrderlines = true;
        public bool ShowOrderlines
        {
            get { return _showOrderlines; }
            set { SetProperty(ref _showOrderlines, value); }
        }
        private string _packagesHeader;
        public string PackagesHeader
        {
            get { return _packagesHeader; }
            set { SetProperty(ref _packagesHeader, value); }
        }
        private string _packages = "";
        public string Packages
        {
            get { return _packages; }
            set { SetProperty(ref _packages, value); }
        }
        private bool _showPackages = true;
        public bool ShowPackages
        {
            get { return _showPackages; }
            set { SetProperty(ref _showPackages, value); }
        }
        private string _weightHeader;
        public string WeightHeader
        {
            get { return _weightHeader; }
            set { SetProperty(ref _weightHeader, value); }
        }
        private string _weight = "";
        public string Weight
        {
            get { return _weight; }
            set { SetProperty(ref _weight, value); }
        }
        /// <summary>
        /// Starts false here, but SetDefaultConfig sets it true each time ApplyConfig runs, before
        /// the routine setting is read.
        /// </summary>
        private bool _showWeight = false;
        public bool ShowWeight
        {
            get { return _showWeight; }
            set { SetProperty(ref _showWeight, value); }
        }
        /// <summary>
        /// Column width defaults here (25, 0, 60, 15, 0, 0) match the ones SetDefaultConfig
        /// restores; the routine's "...ColumnWidth" settings can replace each one.
        /// </summary>
        private GridLength _ordernoColumnWidth = 25d.GetGridLength();
        public GridLength OrdernoColumnWidth
        {
            get { return _ordernoColumnWidth; }
            set { SetProperty(ref _ordernoColumnWidth, value); }
        }
        private string _ordernoColumnHeader;
        public string OrdernoColumnHeader
        {
            get { return _ordernoColumnHeader; }
            set { SetProperty(ref _ordernoColumnHeader, value); }
        }
        private GridLength _customernoColumnWidth = 0d.GetGridLength();
        public GridLength CustomernoColumnWidth
        {
            get { return _customernoColumnWidth; }
            set { SetProperty(ref _customernoColumnWidth, value); }
        }
        private string _customernoColumnHeader;
        public string CustomernoColumnHeader
        {
            get { return _customernoColumnHeader; }
            set { SetProperty(ref _customernoColumnHeader, value); }
        }
        private GridLength _customernameColumnWidth = 60d.GetGridLength();
        public GridLength CustomernameColumnWidth
        {
            get { return _customernameColumnWidth; }
            set { SetProperty(ref _customernameColumnWidth, value); }
        }
        private string _customernameColumnHeader;
        public string CustomernameColumnHeader
        {
            get { return _customernameColumnHeader; }
            set { SetProperty(ref _customernameColumnHeader, value); }
        }
        private GridLength _orderlinesColumnWidth = 15d.GetGridLength();
        public GridLength OrderlinesColumnWidth
        {
            get { return _orderlinesColumnWidth; }
            set { SetProperty(ref _orderlinesColumnWidth, value); }
        }
        private string _orderlinesColumnHeader;
        public string OrderlinesColumnHeader
        {
            get { return _orderlinesColumnHeader; }
            set { SetProperty(ref _orderlinesColumnHeader, value); }
        }
        private GridLength _packagesColumnWidth = 0d.GetGridLength();
        public GridLength PackagesColumnWidth
        {
            get { return _packagesColumnWidth; }
            set { SetProperty(ref _packagesColumnWidth, value); }
        }
        private string _packagesColumnHeader;
        public string PackagesColumnHeader
        {
            get { return _packagesColumnHeader; }
            set { SetProperty(ref _packagesColumnHeader, value); }
        }
        private GridLength _weightColumnWidth = 0d.GetGridLength();
        public GridLength WeightColumnWidth
        {
            get { return _weightColumnWidth; }
            set { SetProperty(ref _weightColumnWidth, value); }
        }
        private string _weightColumnHeader;
        public string WeightColumnHeader
        {
            get { return _weightColumnHeader; }
            set { SetProperty(ref _weightColumnHeader, value); }
        }

        /// <summary>
        /// The order whose values fill the overview fields; every order shown is one of the
        /// dictionaries in Orders.
        /// </summary>
        private ObservableDictionary<string, object> _selectedOrder;
        public ObservableDictionary<string, object> SelectedOrder
        {
            get { return _selectedOrder; }
            set
            {
                // Delete and More are usable only while an order is selected; setting null
                // disables both and greys their buttons through the CanDeleteOrder and
                // CanPressMore setters.
                SetProperty(ref _selectedOrder, value);
                CanDeleteOrder = CanPressMore = value != null;
            }
        }
        /// <summary>
        /// Live list of orders in the delivery, serialized into Delivery["orders"] and posted
        /// as-is. LoadDelivery replaces it with a new collection and attaches
        /// Orders_CollectionChanged, and that handler is what keeps CanSend in step.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _orders = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Orders
        {
            get { return _orders; }
            set { SetProperty(ref _orders, value); }
        }
        private string _backButtonText;
        public string BackButtonText
        {
            get { return _backButtonText; }
            set { SetProperty(ref _backButtonText, value); }
        }
        private bool _showBackButton = true;
        public bool ShowBackButton
        {
            get { return _showBackButton; }
            set { SetProperty(ref _showBackButton, value); }
        }
        private string _deleteOrderButtonText = "";
        public string DeleteOrderButtonText
        {
            get { return _deleteOrderButtonText; }
            set { SetProperty(ref _deleteOrderButtonText, value); }
        }
        private bool _showDeleteOrderButton = true;
        public bool ShowDeleteOrderButton
        {
            get { return _showDeleteOrderButton; }
            set { SetProperty(ref _showDeleteOrderButton, value); }
        }
        private bool _canDeleteOrder;
        public bool CanDeleteOrder
        {
            get { return _canDeleteOrder; }
            set
            {
                SetProperty(ref _canDeleteOrder, value);
                // The delete, more and send buttons all use the same pair of hex colors: the first
                // when the action is allowed, the second when it is not.
                DeleteOrderButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }
        private Color _deleteOrderButtonColor = Color.FromHex("D2D3D6");
        public Color DeleteOrderButtonColor
        {
            get { return _deleteOrderButtonColor; }
            set { SetProperty(ref _deleteOrderButtonColor, value); }
        }
        private string _moreButtonText;
        public string MoreButtonText
        {
            get { return _moreButtonText; }
            set { SetProperty(ref _moreButtonText, value); }
        }
        private bool _showMoreButton = true;
        public bool ShowMoreButton
        {
            get { return _showMoreButton; }
            set { SetProperty(ref _showMoreButton, value); }
        }
        private bool _canPressMore;
        public bool CanPressMore
        {
            get { return _canPressMore; }
            set
            {
                SetProperty(ref _canPressMore, value);
                MoreButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }
        private Color _moreButtonColor = Color.FromHex("D2D3D6");
        public Color MoreButtonColor
        {
            get { return _moreButtonColor; }
            set { SetProperty(ref _moreButtonColor, value); }
        }
        private string _sendButtonText;
        public string SendButtonText
        {
            get { return _sendButtonText; }
            set { SetProperty(ref _sendButtonText, value); }
        }
        private bool _showSendButton = true;
        public bool ShowSendButton
        {
            get { return _showSendButton; }
            set { SetProperty(ref _showSendButton, value); }
        }
        /// <summary>
        /// False until Orders_CollectionChanged sees at least one order; it gates SendCommand.
        /// </summary>
        private bool _canSend = false;
        public bool CanSend
        {
            get { return _canSend; }
            set
            {
                SetProperty(ref _canSend, value);
                SendButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }
        private Color _sendButtonColor = Color.FromHex("D2D3D6");
        public Color SendButtonColor
        {
            get { return _sendButtonColor; }
            set { SetProperty(ref _sendButtonColor, value); }
        }

        /// <summary>
        /// Most services go to the base class; the ones this class calls directly are also kept in
        /// fields. Routine and Screen start as "delivery", and OnNavigatingTo may switch Routine to
        /// the session's current routine.
        /// </summary>
        public DeliveryPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IDeviceService deviceService,
            IDialogService dialogService,
            IApiCallManager apiCallManager,
            IFileService fileService,
            IBxRepository bxRepository,
            IDataService dataService,
            IToastService toastService,
            IErrorReportService errorReportService,
            IOrderLockService orderLockService) :
            base(
                navigationService,
                apiCallManager,
                bxRepository,
                configService,
                deviceService,
                dialogService,
                translationService,
                dataService,
                fileService,
                toastService,
                errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.apiCallManager = apiCallManager;
            this.dialogService = dialogService;
            this.deviceService = deviceService;
            this.configService = configService;
            this.fileService = fileService;
            this.orderLockService = orderLockService;
            Routine = "delivery";
            Screen = "delivery";
        }

        /// <summary>
        /// Each command getter builds a new command object on every access; the can-execute lambdas
        /// read CanPressMore, CanDeleteOrder and CanSend when asked.
        /// </summary>
        public BxCommand SearchCommand
        {
            get
            {
                return new BxCommand(
                    timeService,
                    () =>
                    {
                        RunSearch(SearchText);
                    });
            }
        }
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand
        {
            get
            {
                // Tapping a row goes straight to ItemTapped, with no time service involved, unlike
                // the other commands.
                return new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
            }
        }
        public BxCommand GoBackCommand
        {
            get
            {
                return new BxCommand(
                    timeService,
                    () =>
                    {
                        GoBack();
                    });
            }
        }
        public BxCommand MoreCommand
        {
            get
            {
                return new BxCommand(
                    timeService,
                    () =>
                    {
                        RunMore();
                    },
                    () => CanPressMore);
            }
        }
        public BxCommand DeleteOrderCommand
        {
            get
            {
                return new BxCommand(
                    timeService,
                    async () =>
                    {
                        await RunDeleteOrder();
                    },
                    () => CanDeleteOrder);
            }
        }
        public BxCommand SendCommand
        {
            get
            {
                return new BxCommand(
                    timeService,
                    () =>
                    {
                        RunSend();
                    },
                    () => CanSend);
            }
        }

        /// <summary>
        /// Runs Search-method asynchronously
        /// </summary>
        private void RunSearch(string searchText, bool scanned = false)
        {
            // IsBusy is raised on the caller's thread and Search runs on the thread pool without
            // being awaited; Search handles its own exceptions and clears IsBusy in its finally.
            IsBusy = true;
            Task.Run(() => Search(searchText, scanned));
        }

        /// <summary>
        /// Search orders from API
        /// </summary>
        public async Task Search(string searchText, bool scanned = false)
        {
            try
            {
                // Plain "delivery" (any letter case) uses the "delivery" resource; any other
                // routine, e.g. "returns", uses "custommodule/returns".
                var resource = Routine.EqualsIgnoreCase("delivery") ? "delivery" : $"custommodule/{Routine}";
                // At most OrderLimit items are requested, matched by the "query" field against the
                // typed or scanned text.
                var items = await apiCallManager.GetItems(resource, "1.0",
                    OrderLimit,
                    "query", searchText, false, true);

                // No result from search
                if (items.Count == 0)
                {
                    // Sound is requested unless the "system"/"sounds" setting is exactly "false";
                    // every error alert in this class uses that same rule.
                    deviceService.RunOnMainThread(() =>
                        dialogService.DisplayAlert(Text("Error"), Text("Cannot find order, searching for") + ": " + searchText + ".",
                        Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                    // After a failed manual search on a touch device, focus goes back to the
                    // search box so the text can be corrected. SearchText is kept for that, and
                    // scanned searches and hardware keyboards skip it here.
                    if (!scanned && !CurrentSession.Instance.HardwareKeyboard)
                    {
                        SearchFocused = true;
                    }
                }
                // Single result from search
                else if (items.Count == 1)
                {
                    // A single hit is added at once, and the search text is cleared only after
                    // AddOrder returns without throwing.
                    await AddOrder(items.First().ToObservable());
                    SearchText = "";
                }
                // Multiple result from search
                else
                {
                    // Several hits are passed as the raw item list to DeliveryOrderListPage.
                    // OnNavigatingTo accepts a "selectedOrder" parameter and sends it on to
                    // AddOrder.
                    var parameters = new NavigationParameters
                    {
                        { "orders", items }
                    };
                    deviceService.RunOnMainThread(() =>
                        navigationService.NavigateAsync("DeliveryOrderListPage", parameters));
                    SearchText = "";
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                // Runs for every outcome, including exceptions, so the busy overlay never stays up
                // after a search; with a hardware keyboard the search box is always refocused for
                // the next entry.
                deviceService.RunOnMainThread(() => IsBusy = false);
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        /// <summary>
        /// Adds order to orders, loads order lines
        /// </summary>
        public async Task AddOrder(ObservableDictionary<string, object> order)
        {
            // Orders are matched by order number. A repeat shows an alert and returns before
            // anything is locked, fetched or saved.
            if (Orders != null && Orders.Any(o => o.Get("orderno") == order.Get("orderno")))
            {
                await dialogService.DisplayAlert(
                    Text("Error"),
                    Text("Order") + " " + order.Get("orderno") + " " + Text("is already added"),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
                return;
            }

            // With ShowLock on, a "locked" value of "1" or "true" in any letter case blocks the
            // add unless "lockedby" equals the user's full name. For example, "True" locked by
            // another user shows the alert and returns, while a missing "locked" value becomes ""
            // and passes.
            if (ShowLock)
            {
                string locked = (order.Get("locked") ?? "").ToLower();
                if (locked == "1" || locked == "true")
                {
                    if (CurrentSession.Instance.LoginSettings.FullName != order.Get("lockedby"))
                    {
                        string lockedBy = GetLockedBy(order);
                        deviceService.RunOnMainThread(() =>
                            dialogService.DisplayAlert(Text("Locked"), Text("Cannot open order, it is locked by") + " " + lockedBy, "OK", 
                                configService.GetSetting("system", "sounds") != "false"));
                        return;
                    }
                }
            }

            // The order is locked through the base class before its lines are fetched, so the lock
            // is already in place while the lines load.
            await LockOrders(new string[] { order.Get("orderno") }, true);

            // Lines are fetched up front only when the routine setting is exactly "true". They are
            // stored under "lines", where GetShipmentTotalPrice later looks for prices; otherwise
            // the order has no "lines" entry from here.
            if (configService.GetSetting(Routine, "GetLinesOnAdd") == "true")
            {
                // Get order lines from API
                var linesList = await GetDeliveryLines(order);
                order["lines"] = linesList;
            }

            // Collection and UI changes run on the main thread in a fixed order. Adding and then
            // selecting enables the buttons; showing fills the overview; the info alert marks the
            // order; the file is saved last so it holds both the new order and its
            // "deliveryinfoshown" flag. Errors in this block are shown here because the caller has
            // already moved on.
            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    Orders.Add(order);
                    SelectedOrder = Orders.Last();
                    ShowOrder(order);
                    ShowDeliveryInformation(order);
                    UpdateDeliveryFile();
                }
                catch (Exception ex)
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                        Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            });
        }

        public void ShowDeliveryInformation(ObservableDictionary<string, object> order)
        {
            // If order contains deliveryinformation and has not been shown
            var deliveryinformation = order.Get("deliveryinformation");
            // The flag lives in the order dictionary itself, so it is saved with the draft file
            // and the info alert appears once per order, not on every add or reload.
            if (!string.IsNullOrWhiteSpace(deliveryinformation) && !order.Get<bool>("deliveryinfoshown"))
            {
                dialogService.DisplayAlert(Text("Info"), deliveryinformation,
                    Text("OK"), configService.GetSetting("system", "sounds") != "false");
                // The alert is not awaited, so the flag is set while the dialog is still open.
                order["deliveryinfoshown"] = true;
            }
        }

        public async Task<List<IDictionary<string, object>>> GetDeliveryLines(ObservableDictionary<string, object> order)
        {
            // Line resource follows the same rule as search: "deliverylines" for the plain
            // delivery routine, otherwise "custommodulelines/{Routine}". The request is filtered
            // by the order's number.
            var resource = Routine.EqualsIgnoreCase("delivery") ? "deliverylines" : $"custommodulelines/{Routine}";
            return await apiCallManager.GetItems(resource, "1.0", 0, 
                "orderno", order.Get("orderno"), true, true);
        }

        /// <summary>
        /// Show selected order
        /// </summary>
        public void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                // The comparison is by reference, so a different dictionary with the same contents
                // still replaces the selection. Also called from KeyDown for arrow navigation.
                if (!ReferenceEquals(item, SelectedOrder))
                {
                    SelectedOrder = item;
                }
                if (SelectedOrder != null)
                {
                    ShowOrder(SelectedOrder);
                }
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                        Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Copies six values from the order into the overview properties; the Orderno and
        /// Customername setters rebuild OrderInfo along the way.
        /// </summary>
        public void ShowOrder(IDictionary<string, object> order)
        {
            Orderno = order.Get("orderno");
            Customername = order.Get("customername");
            Customerno = order.Get("customerno");
            Orderlines = order.Get("orderlines");
            Packages = order.Get("packages");
            Weight = order.Get("weight");
        }

        public void GoBack()
        {
            try
            {
                // Navigation is scheduled on the main thread; the try surrounds only that
                // scheduling call.
                deviceService.RunOnMainThread(() => navigationService.GoBackAsync());
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                        Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Runs More-method asynchronously
        /// </summary>
        private void RunMore()
        {
            // Same pattern as RunSearch: IsBusy is raised here and More clears it in its finally.
            IsBusy = true;
            Task.Run(() => More());
        }

        public void More()
        {
            try
            {
                // DeliveryLinesPage receives both the selected order and the Delivery dictionary.
                var parameters = new NavigationParameters
                {
                    { "order", SelectedOrder },
                    { "delivery", Delivery }
                };
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("DeliveryLinesPage", parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Clears order information on overview
        /// </summary>
        public void ClearOverview()
        {
            // Because the Orderno and Customername setters rebuild OrderInfo, clearing both leaves
            // OrderInfo as " - ", not empty.
            SearchText = "";
            Orderno = "";
            Customername = "";
            Customerno = "";
            Orderlines = "";
            Packages = "";
            Weight = "";
        }

        /// <summary>
        /// Ask if user really wants to delete order. Click Yes in dialog to continue
        /// </summary>
        private async Task RunDeleteOrder()
        {
            try
            {
                // The confirmation plays no sound. After ConfigureAwait(false) the code may
                // continue off the UI thread, which is why DeleteOrder is sent back to the main
                // thread.
                if (await dialogService.DisplayAlert(Text("Delete?"), Text("Delete order?"),
                        Text("YES"), Text("NO"), false)
                    .ConfigureAwait(false))
                {
                    deviceService.RunOnMainThread(DeleteOrder);
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Deletes selected order from orders
        /// </summary>
        public void DeleteOrder()
        {
            try
            {
                // Ok to delete
                if (SelectedOrder != null)
                {
                    // The order is unlocked before it is removed, while SelectedOrder still refers
                    // to it.
                    orderLockService.UnlockOrders(Routine, new string[] { SelectedOrder.Get("orderno") });
                    // If SelectedOrder is not in Orders, IndexOf gives -1 and RemoveAt throws; the
                    // catch then shows the alert after the unlock call has already run.
                    var index = Orders.IndexOf(SelectedOrder);
                    Orders.RemoveAt(index);
                    ClearOverview();
                    // The file is saved right after removal, so a reload never brings the deleted
                    // order back.
                    UpdateDeliveryFile();
                    // The selection moves to the previous row. Deleting B from [A, B, C] (index 1)
                    // selects A. Deleting A at index 0 keeps index 0 and selects B. Deleting the
                    // only order leaves index 0 with Count 0, so SelectedOrder becomes null and
                    // Delete and More are disabled.
                    if (index > 0)
                    {
                        index--;
                    }
                    if (index < Orders.Count)
                    {
                        SelectedOrder = Orders[index];
                        ShowOrder(SelectedOrder);
                    }
                    else
                    {
                        SelectedOrder = null;
                    }
                }

                // No selected order in list
                else
                {
                    deviceService.RunOnMainThread(() =>
                        dialogService.DisplayAlert(Text("Error"), Text("No order selected"),
                        Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        /// <summary>
        /// Runs NavigateToShipmentPage-method asynchronously
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void RunNavigateToShipmentPage(ObservableDictionary<string, object> order)
        {
            // Raises IsBusy and runs the navigation on the thread pool; NavigateToShipmentPage
            // clears IsBusy in its finally.
            IsBusy = true;
            Task.Run(() => NavigateToShipmentPage(order));
        }

        /// <summary>
        /// Navigate to ShipmentPage
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void NavigateToShipmentPage(ObservableDictionary<string, object> order)
        {
            try
            {
                // Blocks the pool thread for about 100 ms before navigation is queued on the main
                // thread.
                Task.Delay(100).Wait();
                var parameters = new NavigationParameters
                {
                    { "order", order }
                };
                deviceService.RunOnMainThread(() =>
                    navigationService.NavigateAsync("PickingShipmentPage", parameters));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Navigates to shipment page if required from the settings
        /// else opens sendpage
        /// </summary>
        private async void RunSend()
        {
            // Because this is async void, every exception must be caught here. Failures show
            // "Could not send delivery" plus the message.
            try
            {
                bool doShipment = false;

                // Check for configuration overrides
                ObservableDictionary<string, object> firstOrder = Orders.FirstOrDefault(o => !string.IsNullOrWhiteSpace(o.Get("cfg_shipment")));

                // A setting from the order overrides the control setting
                if (!string.IsNullOrWhiteSpace(firstOrder?.Get("cfg_shipment")))
                {
                    doShipment = firstOrder.Get<bool>("cfg_shipment");
                }
                // Getting the global setting
                else
                {
                    // Without an order-level value, the routine setting "Shipment" must be exactly
                    // "true" to take the shipment path.
                    doShipment = configService.GetSetting(Routine, "Shipment") == "true";
                }

                if (doShipment)
                {
                    // The shipment page gets the first order, with "ordernos" holding the distinct
                    // order numbers of all orders; [1001, 1002, 1001] gives "1001, 1002". The
                    // value is written into that order dictionary, so it also stays in Orders.
                    // With no orders, Orders[0] throws and the catch alert shows.
                    var order = Orders[0];
                    order["ordernos"] = string.Join(", ", Orders.Select(l => l.Get("orderno")).Distinct());
                    RunNavigateToShipmentPage(order);
                }
                else
                {
                    await Send();
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                    dialogService.DisplayAlert(Text("Error"), Text("Could not send delivery") + ". " + Text(ex.Message), 
                        Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Check for signature or sends delivery
        /// </summary>
        private async Task Send()
        {
            try
            {
                // A signature is needed when the routine setting "SignatureRequired" is exactly
                // "true" or any order has "cfg_SignatureRequired" true.
                bool getSignature = configService.GetSetting(Routine, "SignatureRequired") == "true" || Orders.Any(o => o.Get<bool>("cfg_SignatureRequired"));

                // Waits for signature
                if (string.IsNullOrWhiteSpace(Delivery.Get("signature")) && getSignature)
                {
                    GoToSignaturePage();
                    return;
                }
                else if (!await dialogService.DisplayAlert(Text("Send?"), Text("Send delivery?"),
                    Text("YES"), Text("NO"), false).ConfigureAwait(false))
                {
                    return;
                }

                // Show waiting-screen
                IsBusy = true;

                await SendDelivery();
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), 
                    Text("OK"),	configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Update delivery orders and post to server
        /// </summary>
        [ExcludeFromCodeCoverage]
        public async Task SendDelivery()
        {
            try
            {
                // Delivery-level values are set on Delivery first, then copied onto each order,
                // and only then is Orders attached. That way the posted orders carry the same
                // header values as the delivery.
                Delivery.SetEmployeeOnOrder(Routine);
                Delivery.SetCfgValuesOnOrder(GlobalContext.Instance.DeviceConfig, Routine);
                UpdateOrdersWithDeliveryProperties();
                Delivery["orders"] = Orders;
                var resource = Routine.EqualsIgnoreCase("delivery") ? "delivery" : $"custommodule/{Routine}";
                // Posts the whole Delivery, with the orders inside it, to the same resource that
                // search uses.
                var response = await apiCallManager.Post(resource, "1.0", Delivery);
                // A failed response becomes a BxException carrying the server error or, when that
                // is null, the status code. The catch shows it, and the draft file and the page
                // stay as they are for a retry.
                if (!response.Success)
                {
                    throw new BxException(response.Error ?? response.StatusCode.ToString());
                }
                // After a successful post, the draft file is removed so the next open starts
                // empty. The path matches UpdateDeliveryFile, e.g. "Deliveries/Delivery.json", or
                // "pickups/Delivery.json" for a routine named "pickup".
                var filename = (Routine.EqualsIgnoreCase("delivery") ? "Deliveries" : $"{Routine}s") + "/Delivery.json";
                if (fileService.FileExists(filename))
                {
                    fileService.DeleteFile(filename);
                }
                // Builds the completion text before leaving, e.g. "Orders 1001, 1002 sent",
                // skipping blank order numbers; the alert plays no sound and comes after
                // navigating back.
                var orderText = Orders.Count > 1 ? Text("Orders") : Text("Order");
                var ordernosText = string.Join(", ", Orders.Select(x => x.Get("orderno")).Where(o => !string.IsNullOrWhiteSpace(o)));
                deviceService.RunOnMainThread(async () =>
                {
                    await navigationService.GoBackAsync();
                    await dialogService.DisplayAlert(
                        Text("Complete"),
                        orderText + " " + ordernosText + " " + Text("sent"),
                        Text("OK"),
                        false);
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                    dialogService.DisplayAlert(Text("Error"), Text("Could not send delivery") + ". " + Text(ex.Message),  
                        Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Each order gets the shipment total plus a copy of every Delivery entry except "images",
        /// "signature" and "orders" (any letter case), overwriting keys of the same name. For
        /// example, Delivery {"comment": "x", "signature": "..."} adds comment "x" to every order
        /// but not the signature.
        /// </summary>
        public void UpdateOrdersWithDeliveryProperties()
        {
            var shipmentTotalPrice = GetShipmentTotalPrice();
            for (int i = 0; i < Orders.Count; i++)
            {
                var order = Orders[i];
                order["shipmenttotalprice"] = shipmentTotalPrice;
                foreach (KeyValuePair<string, object> item in Delivery)
                {
                    if (!new[] { "images", "signature", "orders" }.ContainsIgnoreCase(item.Key))
                    {
                        order[item.Key] = item.Value;
                    }
                }
            }
        }

        public double GetShipmentTotalPrice()
        {
            double shipmentTotalPrice = 0;

            for (int i = 0; i < Orders.Count; i++)
            {
                var order = Orders[i];
                double totalPrice;

                var lines = order.GetDictList("lines");
                if (lines.Count > 0 && lines[0].ContainsKeyIgnoreCase("price"))
                {
                    totalPrice = lines.Sum(l => l.Get<double>("quantity") * l.Get<double>("price"));
                    order["totalprice"] = totalPrice;
                }
                else
                {
                    totalPrice = order.Get<double>("totalPrice");
                }
                shipmentTotalPrice += totalPrice;
            }
            return shipmentTotalPrice;
        }

        /// <summary>
        /// Opens signature page
        /// </summary>
        public void GoToSignaturePage()
        {
            // SignaturePage gets action "send" and the comma-joined non-blank order numbers to
            // display.
            string ordernosText = string.Join(", ", Orders.Select(x => x.Get("orderno")).Where(o => !string.IsNullOrWhiteSpace(o)));
            var parameters = new NavigationParameters
            {
                { "action", "send" },
                { "orderno", ordernosText }
            };
            deviceService.RunOnMainThread(() => navigationService.NavigateAsync("SignaturePage", parameters));
        }

        /// <summary>
        /// Handles navigation to this page
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            // Handles three exclusive cases, checked in this order: "open" for first entry,
            // "selectedComboBoxItem" for a combo box choice, "selectedOrder" for a pick from the
            // order list. Because this is async void, every exception is caught and shown. IsBusy
            // raised here is cleared in OnNavigatedTo's finally.
            try
            {
                if (parameters != null)
                {
                    // Open
                    if (parameters.ContainsKey("open"))
                    {
                        IsBusy = true;
                        // The session's routine replaces Routine only when it is non-blank and
                        // differs. This must happen before ApplyConfig and LoadDelivery, because
                        // both read settings and paths by Routine.
                        if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                        {
                            Routine = CurrentSession.Instance.CurrentRoutine;
                        }
                        ApplyConfig();
                        TranslateText();
                        // The file is read on the thread pool; the client UI is added only after
                        // loading, so its fields bind to a filled Delivery.
                        await Task.Run(() => LoadDelivery());
                        AddClientUIToPage(parameters);
                    }
                    // Selected a value from a combobox
                    else if (parameters.ContainsKey("selectedComboBoxItem"))
                    {
                        ComboBox_ItemSelected(parameters);
                    }
                    else if (parameters.ContainsKey("selectedOrder"))
                    {
                        IsBusy = true;
                        ObservableDictionary<string, object> order = parameters.GetValue<ObservableDictionary<string, object>>("selectedOrder");
                        await AddOrder(order);
                    }
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                        Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Loads the client UI layout only on a New navigation, so coming back from another page
        /// does not add the fields twice. baseName is "Delivery"; the layout name is "Delivery" for
        /// the plain routine or e.g. "returns_Delivery". Errors are silently ignored.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                //Load Client UI-layout, only if the page is loaded the first time
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    var baseName = Filename.Substring(0, Filename.IndexOf("."));
                    var filename = Routine.EqualsIgnoreCase("delivery") ? baseName : $"{Routine}_{baseName}";
                    AddClientUI?.Invoke(baseName, nameof(SelectedOrder), null, filename, OverviewHeaderWidth);
                    //Set events here, when all fields are added in AddClientUI
                    HeadValuesChanged = LineValuesChanged = ClientUIValuesChanged;
                }                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the draft file on every client UI edit, so edited values survive leaving the page.
        /// </summary>
        public void ClientUIValuesChanged()
        {
            try
            {
                UpdateDeliveryFile();
            }            
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                        Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Sets screen and controls titles
        /// </summary>
        public override void TranslateText()
        {
            // Overview labels get a trailing colon; grid column headers use short forms without
            // one.
            SearchBarPlaceholder = Text("Search...");
            CustomernoHeader = Text("Custno") + ":";
            OrderlinesHeader = Text("Lines") + ":";
            PackagesHeader = Text("Packages") + ":";
            WeightHeader = Text("Weight") + ":";
            OrdernoColumnHeader = Text("Ordno");
            CustomernoColumnHeader = Text("Custno");
            CustomernameColumnHeader = Text("Customer");
            OrderlinesColumnHeader = Text("Lines");
            PackagesColumnHeader = Text("Pkgs");
            WeightColumnHeader = Text("Wgt");
            BackButtonText = Text("BACK");
            DeleteOrderButtonText = Text("DELETE");
            MoreButtonText = Text("MORE");
            SendButtonText = Text("SEND");
        }

        /// <summary>
        /// Applies configuration to app
        /// </summary>
        public override void ApplyConfig()
        {
            // Defaults are restored first, so values from a previously opened routine do not carry
            // over. A blank setting keeps the default; any non-blank value other than exactly
            // "true" turns the item off, so "True" hides it.
            SetDefaultConfig();

            var showOrderno = configService.GetSetting(Routine, "ShowOrderno");
            if (!string.IsNullOrWhiteSpace(showOrderno))
            {
                ShowOrderno = showOrderno == "true";
            }
            var showCustomername = configService.GetSetting(Routine, "ShowCustomername");
            if (!string.IsNullOrWhiteSpace(showCustomername))
            {
                ShowCustomername = showCustomername == "true";
            }
            // With both left on, as with the defaults, they are merged into OrderInfo. To see them
            // separately, one of the two settings must be "false".
            if (ShowCustomername && ShowOrderno)
            {
                ShowOrderno = false;
                ShowCustomername = false;
                ShowOrderInfo = true;
            }
            else
            {
                ShowOrderInfo = false;
            }
            var showCustomerno = configService.GetSetting(Routine, "ShowCustomerno");
            if (!string.IsNullOrWhiteSpace(showCustomerno))
            {
                ShowCustomerno = showCustomerno == "true";
            }
            var showOrderlines = configService.GetSetting(Routine, "ShowOrderlines");
            if (!string.IsNullOrWhiteSpace(showOrderlines))
            {
                ShowOrderlines = showOrderlines == "true";
            }
            var showPackages = configService.GetSetting(Routine, "ShowPackages");
            if (!string.IsNullOrWhiteSpace(showPackages))
            {
                ShowPackages = showPackages == "true";
            }
            var showWeight = configService.GetSetting(Routine, "ShowWeight");
            if (!string.IsNullOrWhiteSpace(showWeight))
            {
                ShowWeight = showWeight == "true";
            }
            var showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
            {
                ShowBackButton = showBackButton == "true";
            }
            var showDeleteOrderButton = configService.GetSetting(Routine, "ShowDeleteOrderButton");
            if (!string.IsNullOrWhiteSpace(showDeleteOrderButton))
            {
                ShowDeleteOrderButton = showDeleteOrderButton == "true";
            }
            var showMoreButton = configService.GetSetting(Routine, "ShowMoreButton");
            if (!string.IsNullOrWhiteSpace(showMoreButton))
            {
                ShowMoreButton = showMoreButton == "true";
            }
            var showSendButton = configService.GetSetting(Routine, "ShowSendButton");
            if (!string.IsNullOrWhiteSpace(showSendButton))
            {
                ShowSendButton = showSendButton == "true";
            }
            var showLock = configService.GetSetting(Routine, "ShowLock");
            if (!string.IsNullOrWhiteSpace(showLock))
            {
                ShowLock = showLock == "true";
            }
            // Widths parse with the invariant culture and only a decimal point allowed. "12.5"
            // works; "12,5", "-5" or a value with spaces fails and keeps the default.
            if (double.TryParse(configService.GetSetting(Routine, "OrdernoColumnWidth"),
                NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double width))
            {
                OrdernoColumnWidth = width.GetGridLength();
            }
            if (double.TryParse(configService.GetSetting(Routine, "CustomernoColumnWidth"),
                NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                CustomernoColumnWidth = width.GetGridLength();
            }
            if (double.TryParse(configService.GetSetting(Routine, "CustomernameColumnWidth"),
                NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                CustomernameColumnWidth = width.GetGridLength();
            }
            if (double.TryParse(configService.GetSetting(Routine, "OrderlinesColumnWidth"),
                NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                OrderlinesColumnWidth = width.GetGridLength();
            }
            if (double.TryParse(configService.GetSetting(Routine, "PackagesColumnWidth"),
                NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                PackagesColumnWidth = width.GetGridLength();
            }
            if (double.TryParse(configService.GetSetting(Routine, "WeightColumnWidth"),
                NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                WeightColumnWidth = width.GetGridLength();
            }
            // OverviewHeaderWidth and OrderLimit are not touched by SetDefaultConfig, so a missing
            // or unparsable setting leaves their current value.
            if (double.TryParse(configService.GetSetting(Routine, "OverviewHeaderWidth"),
            NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                OverviewHeaderWidth = width;
            }
            if (int.TryParse(configService.GetSetting(Routine, "OrderLimit"), out int limit))
            {
                OrderLimit = limit;
            }
        }

        /// <summary>
        /// Base layout that ApplyConfig starts from: every field and button visible, lock checking
        /// on, and widths 25/0/60/15/0/0.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowOrderno = true;
            ShowCustomername = true;
            ShowOrderInfo = false;
            ShowCustomerno = true;
            ShowOrderlines = true;
            ShowPackages = true;
            ShowWeight = true;
            ShowBackButton = true;
            ShowDeleteOrderButton = true;
            ShowMoreButton = true;
            ShowSendButton = true;
            ShowLock = true;
            OrdernoColumnWidth = 25d.GetGridLength();
            CustomernoColumnWidth = 0d.GetGridLength();
            CustomernameColumnWidth = 60d.GetGridLength();
            OrderlinesColumnWidth = 15d.GetGridLength();
            PackagesColumnWidth = 0d.GetGridLength();
            WeightColumnWidth = 0d.GetGridLength();
        }

        /// <summary>
        /// Handles signature and orders when page is navigated to
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            // Calls the base handler first. Then a returning signature is stored with the current
            // time and saved before any send is attempted.
            base.OnNavigatedTo(parameters);
            try
            {
                if (parameters != null)
                {
                    // Returning with signature from signaturepage
                    if (parameters.ContainsKey("signature"))
                    {
                        Delivery["signature"] = parameters.GetValue<string>("signature");
                        Delivery["signaturedate"] = timeService.GetCurrentTime();
                        UpdateDeliveryFile();
                    }
                    // Sends when "send" is passed, or when a signature is now present and
                    // "signatureaction" is "send". This is the path that finishes a send paused
                    // for a signature.
                    if (parameters.ContainsKey("send")
                        || (!string.IsNullOrWhiteSpace(Delivery.Get("signature"))
                        && parameters.ContainsKey("signatureaction") && parameters.GetValue<string>("signatureaction") == "send"))
                    {
                        await Send();
                    }
                }
                deviceService.RunOnMainThread(() =>
                {
                    try
                    {
                        // With no selection or no orders, the first order (or null) is selected;
                        // otherwise the same instance is looked up again. If the selected
                        // dictionary is no longer in Orders, IndexOf gives -1, the indexer throws
                        // and the inner catch ignores it.
                        SelectedOrder = SelectedOrder == null || !(Orders?.Count > 0) ? Orders?.FirstOrDefault() : Orders[Orders.IndexOf(SelectedOrder)];
                        if (SelectedOrder != null)
                        {
                            ShowOrder(SelectedOrder);
                        }
                    }
                    catch
                    {
                    }
                });

                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                        Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
            // Runs after the finally, so the base activation happens whether or not the handling
            // above failed.
            IsNavigating = false;
            RunActivation(true);
        }

        public void LoadDelivery()
        {
            // Same folder rule as UpdateDeliveryFile and SendDelivery. Without a file, Delivery is
            // left as it is and Orders starts empty.
            var filename = (Routine.EqualsIgnoreCase("delivery") ? "Deliveries" : $"{Routine}s") + "/Delivery.json";
            List<IDictionary<string, object>> orders = null;
            if (fileService.FileExists(filename))
            {
                var json = fileService.ReadFile(filename);
                // Values are merged into the existing Delivery instance instead of replacing it,
                // and the saved order list is read back from its "orders" key.
                Delivery.SetValues(JsonConvert.DeserializeObject<ObservableDictionary<string, object>>(json));
                orders = Delivery.GetDictList("orders");
            }

            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    // A new collection is created with the handler attached before orders are
                    // added, so each Add updates CanSend. Orders are turned back into observable
                    // dictionaries after deserializing.
                    Orders = new ObservableCollection<ObservableDictionary<string, object>>();
                    Orders.CollectionChanged += Orders_CollectionChanged;
                    if (orders?.Count > 0)
                    {
                        foreach (var order in orders)
                        {
                            Orders.Add(order.ToObservable());
                        }
                    }
                }
                catch (Exception ex)
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                            Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            });
        }

        /// <summary>
        /// Any add or remove re-evaluates sending: Send is enabled exactly when at least one order
        /// is present.
        /// </summary>
        public void Orders_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                CanSend = Orders.Any();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the whole Delivery, with the live Orders under "orders", as JSON, creating the
        /// routine folder if needed and overwriting the previous draft. Called after adds, deletes,
        /// signatures, scans and client UI edits.
        /// </summary>
        public void UpdateDeliveryFile()
        {
            Delivery["orders"] = Orders;

            var json = JsonConvert.SerializeObject(Delivery);
            var directory = Routine.EqualsIgnoreCase("delivery") ? "Deliveries" : $"{Routine}s";
            if (!fileService.DirectoryExists(directory))
            {
                fileService.CreateDirectory(directory);
            }
            var filename = directory + "/Delivery.json";
            fileService.WriteFile(filename, json);
        }

        /// <summary>
        /// Handles hardware keys
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            // Returns true for handled keys even when nothing happens, and false for other keys or
            // on any exception. Arrow keys are not debounced. F1, F9 and Back share LastKeyDown,
            // so any of them within 300 ms of another is ignored.
            try
            {
                var index = 0;

                // Arrow up, select above
                if (keyCode == KeyCode.DpadUp)
                {
                    // Up moves only when the selection is past the first row; with no selection
                    // IndexOf is -1 and nothing happens.
                    if ((index = Orders.IndexOf(SelectedOrder)) > 0)
                    {
                        deviceService.RunOnMainThread(() => ItemTapped(Orders[(index - 1)]));
                    }
                    return true;
                }
                // Arrow down, select below
                else if (keyCode == KeyCode.DpadDown)
                {
                    // Down moves to index + 1 when it exists; with no selection -1 + 1 = 0, so the
                    // first order is selected.
                    if (Orders.Count > (index = Orders.IndexOf(SelectedOrder) + 1))
                    {
                        deviceService.RunOnMainThread(() => ItemTapped(Orders[index]));
                    }
                    return true;
                }
                // Send
                else if (keyCode == KeyCode.F1)
                {
                    // Send by key also needs at least one order, the same condition behind
                    // CanSend.
                    if (Orders.Any() && (DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunSend();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                // Get configuration
                else if (keyCode == KeyCode.F9)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunGetConfig();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }

                // Back key on device
                else if (keyCode == KeyCode.Back)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        GoBack();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Activates hardware keys and scanner
        /// </summary>
        public override void Activate()
        {
            try
            {
                // The key, scanner and barcode handlers each hold a single delegate, so activating
                // this page sends those events here until Deactivate clears them.
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deactivates hardware keys and scanner
        /// </summary>
        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles scanned barcodes
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                // A scanner error is shown as an alert. An empty scan, with no GTIN and no extra
                // values, shows "No data in input".
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    throw new BxException(scannerData.Error);
                }
                if (string.IsNullOrWhiteSpace(scannerData.GTIN) && (scannerData.Extra == null || !scannerData.Extra.Any()))
                {
                    throw new BxException("No data in input");
                }
                else if (string.IsNullOrWhiteSpace(scannerData.GTIN))
                {
                    deviceService.RunOnMainThread(() => AddScannerData(scannerData));
                }
                else
                {
                    RunSearch(scannerData.GTIN, true);
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        public void AddScannerData(ScannerData scannerData)
        {
            try
            {
                // Keys starting with "lines." have the prefix removed and go into the selected
                // order, e.g. "lines.packages" = 3 sets SelectedOrder["packages"] and shows in
                // Packages. They are dropped when nothing is selected. All other keys go into
                // Delivery.
                foreach (KeyValuePair<string, object> item in scannerData.Extra)
                {
                    if (item.Key.StartsWith("lines.", StringComparison.OrdinalIgnoreCase))
                    {
                        var key = item.Key.Substring("lines.".Length);
                        if (SelectedOrder != null)
                        {
                            SelectedOrder[key] = item.Value;
                        }
                    }
                    else
                    {
                        Delivery[item.Key] = item.Value;
                    }
                }
                if (SelectedOrder != null)
                {
                    ShowOrder(SelectedOrder);
                }
                // Saved after all values are applied, so one scan produces one file write.
                UpdateDeliveryFile();
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
    }
}
