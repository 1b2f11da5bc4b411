using PelleRix.Exceptions;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// The sales order editor: products are scanned or searched into lines, quantities set, batch
    /// and serial numbers given on OrderBatchPage, line details on OrderLineInfoPage, earlier lines
    /// of the customer copied from OrderLineHistoryPage and the head edited on OrderInfoPage. Every
    /// change is saved to the order's draft file, which OrderMenuPage lists and sends; SEND sends
    /// the order from here.
    /// </summary>
    public class OrderPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IConfigService configService;
        private readonly IProductSearchService productSearchService;
        private readonly IDeviceService deviceService;
        private readonly IApiCallManager apiCallManager;
        private readonly IFileService fileService;
        private readonly IOrderLockService orderLockService;
        private readonly IErrorReportService errorReportService;

        private ObservableDictionary<string, object> _order = new ObservableDictionary<string, object>();
        public ObservableDictionary<string, object> Order { get { return _order; } set { SetProperty(ref _order, value); } }

        private ObservableCollection<ObservableDictionary<string, object>> _lines = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Lines { get { return _lines; } set { SetProperty(ref _lines, value); } }

        private ObservableDictionary<string, object> _selectedLine;
        public ObservableDictionary<string, object> SelectedLine
        {
            get { return _selectedLine; }
            set
            {
                SetProperty(ref _selectedLine, value);
                // Runs on every assignment, null included, so LineSelected, the line buttons'
                // colour and the can-execute checks of delete, batch and more follow the
                // selection.
                LineSelected = value != null;
            }
        }

        private bool _lineSelected;
        /// <summary>
        /// Delete, batch and more act on the selected line, and their colour follows.
        /// </summary>
        public bool LineSelected
        {
            get { return _lineSelected; }
            set
            {
                SetProperty(ref _lineSelected, value);
                LineButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("d2d3d6");
            }
        }

        /// <summary>
        /// This is the unselected colour, matching LineSelected false, so the buttons look
        /// unselected before any selection.
        /// </summary>
        private Color _lineButtonColor = Color.FromHex("d2d3d6");
        public Color LineButtonColor { get { return _lineButtonColor; } set { SetProperty(ref _lineButtonColor, value); } }

        private string _customerInfo;
        public string CustomerInfo { get { return _customerInfo; } set { SetProperty(ref _customerInfo, value); } }
        private bool _showCustomerInfo = true;
        public bool ShowCustomerInfo { get { return _showCustomerInfo; } set { SetProperty(ref _showCustomerInfo, value); } }

        private string _searchText = "";
        public string SearchText { get { return _searchText; } set { SetProperty(ref _searchText, value); } }
        private string _searchBarPlaceholder;
        public string SearchBarPlaceholder { get { return _searchBarPlaceholder; } set { SetProperty(ref _searchBarPlaceholder, value); } }
        private bool _searchFocused;
        public bool SearchFocused { get { return _searchFocused; } set { SetProperty(ref _searchFocused, value); } }
        public string ProductSearchMethod { get; set; }

        private string _productInfo;
        public string ProductInfo { get { return _productInfo; } set { SetProperty(ref _productInfo, value); } }

        private string _quantityHeader;
        public string QuantityHeader { get { return _quantityHeader; } set { SetProperty(ref _quantityHeader, value); } }
        private string _quantity = "";
        public string Quantity { get { return _quantity; } set { SetProperty(ref _quantity, value); } }
        private string _quantityPlaceholder;
        public string QuantityPlaceholder { get { return _quantityPlaceholder; } set { SetProperty(ref _quantityPlaceholder, value); } }
        private bool _quantityFocused;
        public bool QuantityFocused { get { return _quantityFocused; } set { SetProperty(ref _quantityFocused, value); } }
        private bool _quantityEnabled;
        public bool QuantityEnabled { get { return _quantityEnabled; } set { SetProperty(ref _quantityEnabled, value); } }

        /// <summary>
        /// Column widths start at the same defaults ApplyConfig falls back to: 20, 50, 15, 0, 0,
        /// 15.
        /// </summary>
        private GridLength _productnoColumnWidth = 20d.GetGridLength();
        public GridLength ProductnoColumnWidth { get { return _productnoColumnWidth; } set { SetProperty(ref _productnoColumnWidth, value); } }
        private string _productnoColumnHeader;
        public string ProductnoColumnHeader { get { return _productnoColumnHeader; } set { SetProperty(ref _productnoColumnHeader, value); } }
        private GridLength _productnameColumnWidth = 50d.GetGridLength();
        public GridLength ProductnameColumnWidth { get { return _productnameColumnWidth; } set { SetProperty(ref _productnameColumnWidth, value); } }
        private string _productnameColumnHeader;
        public string ProductnameColumnHeader { get { return _productnameColumnHeader; } set { SetProperty(ref _productnameColumnHeader, value); } }
        private GridLength _quantityColumnWidth = 15d.GetGridLength();
        public GridLength QuantityColumnWidth { get { return _quantityColumnWidth; } set { SetProperty(ref _quantityColumnWidth, value); } }
        private string _quantityColumnHeader;
        public string QuantityColumnHeader { get { return _quantityColumnHeader; } set { SetProperty(ref _quantityColumnHeader, value); } }
        private GridLength _unitColumnWidth = 0d.GetGridLength();
        public GridLength UnitColumnWidth { get { return _unitColumnWidth; } set { SetProperty(ref _unitColumnWidth, value); } }
        private string _unitColumnHeader;
        public string UnitColumnHeader { get { return _unitColumnHeader; } set { SetProperty(ref _unitColumnHeader, value); } }
        private GridLength _unitFactorColumnWidth = 0d.GetGridLength();
        public GridLength UnitFactorColumnWidth { get { return _unitFactorColumnWidth; } set { SetProperty(ref _unitFactorColumnWidth, value); } }
        private string _unitFactorColumnHeader;
        public string UnitFactorColumnHeader { get { return _unitFactorColumnHeader; } set { SetProperty(ref _unitFactorColumnHeader, value); } }
        private GridLength _priceColumnWidth = 15d.GetGridLength();
        public GridLength PriceColumnWidth { get { return _priceColumnWidth; } set { SetProperty(ref _priceColumnWidth, value); } }
        private string _priceColumnHeader;
        public string PriceColumnHeader { get { return _priceColumnHeader; } set { SetProperty(ref _priceColumnHeader, value); } }

        private bool _showRemainingQuantity;
        /// <summary>
        /// The quantity column shows "quantity/orderquantity" instead of the quantity.
        /// </summary>
        public bool ShowRemainingQuantity { get { return _showRemainingQuantity; } set { SetProperty(ref _showRemainingQuantity, value); ShowQuantityColumnLabel = !value; } }
        /// <summary>
        /// Always the opposite of ShowRemainingQuantity, whose setter keeps it so; set it through
        /// that property.
        /// </summary>
        private bool _showQuantityColumnLabel = true;
        public bool ShowQuantityColumnLabel { get { return _showQuantityColumnLabel; } set { SetProperty(ref _showQuantityColumnLabel, value); } }

        private string _totalPriceHeader;
        public string TotalPriceHeader { get { return _totalPriceHeader; } set { SetProperty(ref _totalPriceHeader, value); } }
        /// <summary>
        /// Stays "0" until the first UpdateOrderFile fills it from the order.
        /// </summary>
        private string _totalPrice = "0";
        public string TotalPrice { get { return _totalPrice; } set { SetProperty(ref _totalPrice, value); } }
        private bool _showTotalPrice = true;
        public bool ShowTotalPrice { get { return _showTotalPrice; } set { SetProperty(ref _showTotalPrice, value); } }

        private string _backButtonText;
        public string BackButtonText { get { return _backButtonText; } set { SetProperty(ref _backButtonText, value); } }
        private bool _showBackButton = true;
        public bool ShowBackButton { get { return _showBackButton; } set { SetProperty(ref _showBackButton, value); } }
        private string _deleteLineButtonText;
        public string DeleteLineButtonText { get { return _deleteLineButtonText; } set { SetProperty(ref _deleteLineButtonText, value); } }
        private bool _showDeleteLineButton = true;
        public bool ShowDeleteLineButton { get { return _showDeleteLineButton; } set { SetProperty(ref _showDeleteLineButton, value); } }
        private string _batchButtonText;
        public string BatchButtonText { get { return _batchButtonText; } set { SetProperty(ref _batchButtonText, value); } }
        private bool _showBatchButton;
        public bool ShowBatchButton { get { return _showBatchButton; } set { SetProperty(ref _showBatchButton, value); } }
        private string _moreButtonText;
        public string MoreButtonText { get { return _moreButtonText; } set { SetProperty(ref _moreButtonText, value); } }
        private bool _showMoreButton = true;
        public bool ShowMoreButton { get { return _showMoreButton; } set { SetProperty(ref _showMoreButton, value); } }
        private string _historyButtonText;
        public string HistoryButtonText { get { return _historyButtonText; } set { SetProperty(ref _historyButtonText, value); } }
        private bool _showHistoryButton = true;
        public bool ShowHistoryButton { get { return _showHistoryButton; } set { SetProperty(ref _showHistoryButton, value); } }
        private string _headInfoButtonText;
        public string HeadInfoButtonText { get { return _headInfoButtonText; } set { SetProperty(ref _headInfoButtonText, value); } }
        private bool _showHeadInfoButton = true;
        public bool ShowHeadInfoButton { get { return _showHeadInfoButton; } set { SetProperty(ref _showHeadInfoButton, value); } }
        private string _sendButtonText;
        public string SendButtonText { get { return _sendButtonText; } set { SetProperty(ref _sendButtonText, value); } }
        private bool _showSendButton = true;
        public bool ShowSendButton { get { return _showSendButton; } set { SetProperty(ref _showSendButton, value); } }

        public OrderPageViewModel(
            INavigationService navigationService,
            ITranslationService translationService,
            ITimeService timeService,
            IDialogService dialogService,
            IConfigService configService,
            IProductSearchService productSearchService,
            IDeviceService deviceService,
            IApiCallManager apiCallManager,
            IBxRepository bxRepository,
            IFileService fileService,
            IOrderLockService orderLockService,
            IDataService dataService,
            IToastService toastService,
            IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.configService = configService;
            this.productSearchService = productSearchService;
            this.deviceService = deviceService;
            this.apiCallManager = apiCallManager;
            this.fileService = fileService;
            this.orderLockService = orderLockService;
            this.errorReportService = errorReportService;

            Routine = "salesorder";
            Screen = "order";
        }

        /// <summary>
        /// Typed text is searched as if it were a GTIN; scanned false lets a miss put focus back on
        /// the search box.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () => RunSearch(new ScannerData { GTIN = SearchText }, false));
        public DelegateCommand<bool?> QuantityUnfocusedCommand => new DelegateCommand<bool?>(async completed => await QuantityUnfocused(completed));
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        /// <summary>
        /// A long press selects the line first, so the line info page opens on it.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> ItemLongPressedCommand => new DelegateCommand<ObservableDictionary<string, object>>(line => { ItemTapped(line); More(); });
        public BxCommand GoBackCommand => new BxCommand(timeService, RunGoBack);
        /// <summary>
        /// These three run only with a line selected. Every command here is built anew each time
        /// its property is read.
        /// </summary>
        public BxCommand DeleteLineCommand => new BxCommand(timeService, async () => await RunDeleteLine(), () => LineSelected);
        public BxCommand BatchCommand => new BxCommand(timeService, () => OpenLinePage("OrderBatchPage"), () => LineSelected);
        public BxCommand MoreCommand => new BxCommand(timeService, More, () => LineSelected);
        public BxCommand HistoryCommand => new BxCommand(timeService, History);
        public BxCommand HeadInfoCommand => new BxCommand(timeService, () => OpenHead(false));
        /// <summary>
        /// SEND asks first and may detour through the head page (see RunSend).
        /// </summary>
        public BxCommand SendCommand => new BxCommand(timeService, async () => await RunSend(true, true));

        private void ItemTapped(ObservableDictionary<string, object> line)
        {
            if (line != SelectedLine)
                SelectedLine = line;
            // ShowLine runs even when the tapped line is already selected, so tapping it again
            // refreshes the overview; focus is set only with a hardware keyboard.
            if (SelectedLine != null)
                ShowLine(SelectedLine, CurrentSession.Instance.HardwareKeyboard);
        }

        /// <summary>
        /// A product is a batch (or serial number) product when the line's UseBatchno or
        /// UseSerialno is "1" or "AllowEmpty"; its quantity is the sum of its batches.
        /// </summary>
        public bool IsBatchLine(IDictionary<string, object> line)
        {
            // Matched ignoring case: "1", "allowempty" or "AllowEmpty" make a batch line; "0", ""
            // or any other value do not.
            var values = new[] { "1", "AllowEmpty" };
            return values.ContainsIgnoreCase(GetUseBatchnoString(line)) || values.ContainsIgnoreCase(GetUseSerialnoString(line));
        }

        public void ShowLine(IDictionary<string, object> line, bool setFocus = false)
        {
            ProductInfo = GetProductInfo(line.Get("productno"), line.Get("productname"));
            // A null quantity shows as an empty field.
            Quantity = line.Get("quantity") ?? "";
            var batchLine = IsBatchLine(line);
            // A batch line's quantity comes from its batches, so it cannot be typed here.
            QuantityEnabled = !batchLine;
            ShowBatchButton = batchLine;
            // This match is exact and case-sensitive, "1" only, so a serial line with "AllowEmpty"
            // is labelled BATCH.
            BatchButtonText = GetUseSerialnoString(line) == "1" ? Text("SERNO") : Text("BATCH");
            // Quantity gets focus unless FocusQuantity is "false". Otherwise a hardware keyboard
            // puts focus on the search box; with neither, focus stays where it is.
            if (setFocus && QuantityEnabled && configService.GetSetting(Routine, "FocusQuantity") != "false")
                QuantityFocused = true;
            else if (setFocus && CurrentSession.Instance.HardwareKeyboard)
                SearchFocused = true;
        }

        public void ClearOverview()
        {
            ProductInfo = "";
            Quantity = "";
            QuantityEnabled = false;
            ShowBatchButton = false;
        }

        private async Task QuantityUnfocused(bool? completed = null)
        {
            try
            {
                // Ignored while the field still has focus: the edit is not finished yet.
                if (QuantityFocused || SelectedLine == null || !QuantityEnabled)
                    return;
                // Parsed in the current culture, so "2,5" is 2.5 where a comma is the decimal
                // mark. An empty or unparsable field throws and is shown as an alert; the line
                // keeps its quantity.
                SetQuantity(double.Parse(Quantity, CultureInfo.CurrentCulture));
            }
            catch (Exception ex)
            {
                // Errors here are only shown, not reported.
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                // Runs after a failed parse too, so completing the field with a hardware keyboard
                // always hands focus back to the search box.
                if (completed == true && CurrentSession.Instance.HardwareKeyboard)
                    deviceService.RunOnMainThread(() => SearchFocused = true);
            }
        }

        /// <summary>
        /// Quantities are compared rounded to 4 decimals; an unchanged quantity neither marks the
        /// line changed nor rewrites the draft.
        /// </summary>
        public void SetQuantity(double quantity)
        {
            // Rounded before the checks: 1.23456 becomes 1.2346, and -0.00004 rounds to zero and
            // passes.
            quantity = Math.Round(quantity, 4);
            if (quantity < 0)
                throw new BxException("Quantity cannot be negative");
            // The stored quantity is rounded the same way, so typing 2.00001 over 2 is no change.
            if (quantity == Math.Round(SelectedLine.Get<double>("quantity"), 4))
                return;
            SelectedLine["quantity"] = quantity;
            // The rounded value is written back to the field in the current culture, e.g.
            // "2.50000" shows as "2.5".
            Quantity = quantity.ToString();
            SetBxStatusChanged(SelectedLine, timeService);
            SelectedLine.SetEmployeeOnLine();
            // The line is marked changed and stamped with the employee before the draft is
            // written, so the file carries both.
            UpdateOrderFile();
        }

        /// <summary>
        /// Sum of the lines' net prices (discounts applied, see GetLinePrice) times their
        /// quantities, kept on the order as "totalprice" for the order menu.
        /// </summary>
        public double GetTotalPrice()
        {
            var priceChangeOverride = configService.GetSetting(Routine, "PriceChangeOverride") == "true";
            // Rounded once on the sum, not per line, with midpoints going to even: net prices 9.99
            // × 3 and 0.333 × 2 give 30.636, kept as 30.64.
            return Math.Round(Lines.Sum(line => GetLinePrice(Order, line, priceChangeOverride) * line.Get<double>("quantity")), 2);
        }

        /// <summary>
        /// The lines and the total go into the order before its draft is written.
        /// </summary>
        public void UpdateOrderFile()
        {
            Order["lines"] = Lines;
            Order["totalprice"] = GetTotalPrice();
            TotalPrice = Order.Get("totalprice");
            WriteOrderFile(Order, OrderFolder);
        }

        /// <summary>
        /// "salesorder" in any case uses "SalesOrders"; a routine "quote" uses "quotes".
        /// </summary>
        private string OrderFolder => Routine.EqualsIgnoreCase("salesorder") ? "SalesOrders" : Routine + "s";

        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            // Set before the search starts on a worker; CheckSearchResults or the catch in Search
            // clears it.
            IsSearching = true;
            // Not awaited: Search catches its own exceptions and shows them on the main thread.
            Task.Run(async () => await Search(scannerData, scanned));
        }

        public async Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                // The customer goes with the search, so the backend can answer its prices.
                var parameters = new SearchParameters
                {
                    SearchMethod = ProductSearchMethod,
                    SearchText = scannerData.GTIN,
                    Scanned = scanned,
                    SearchFromBeginning = configService.GetSetting(Routine, "ProductSearchFromBeginning") == "true",
                    Units = configService.GetSetting(Routine, "Units") == "true",
                    Customerno = Order.Get("customerno")
                };
                var items = (await productSearchService.SearchProducts(parameters)).Items;
                // Results are handled on the main thread, as they change bound properties and
                // navigate.
                deviceService.RunOnMainThread(async () => await CheckSearchResults(items, scannerData, scanned));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                // CheckSearchResults never runs on this path, so IsSearching is cleared here.
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// One hit is added; several open the product list, whose choice comes back as
        /// "selectedProduct".
        /// </summary>
        public async Task CheckSearchResults(List<IDictionary<string, object>> items, ScannerData scannerData, bool scanned)
        {
            try
            {
                if (items == null || items.Count == 0)
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("Cannot find product, searching for") + ": " + scannerData.GTIN, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    // Only a typed search gets focus back; after a scan the focus stays.
                    if (!scanned)
                        SearchFocused = true;
                }
                else if (items.Count == 1)
                {
                    // The search text is cleared only on a single hit; a miss or a list keeps it.
                    SearchText = "";
                    ProductFound(items[0], scannerData);
                }
                else
                {
                    await navigationService.NavigateAsync("ProductListPage", new NavigationParameters { { "products", items } });
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                // Also cleared when the product list opens, before a choice comes back.
                IsSearching = false;
            }
        }

        /// <summary>
        /// A product becomes a new line with the scanned quantity (or 1). A batch product starts at
        /// 0 and opens the batch page, which adds its batches, handing on the scan.
        /// </summary>
        public void ProductFound(IDictionary<string, object> product, ScannerData scannerData)
        {
            var batchLine = IsBatchLine(product);
            // From the product list scannerData is null, so the line starts at 1; a scanned
            // quantity is rounded to 4 decimals.
            AddLine(product, batchLine ? 0 : Math.Round(scannerData?.Quantity ?? 1, 4));
            if (batchLine)
                OpenLinePage("OrderBatchPage", scannerData);
        }

        public void AddLine(IDictionary<string, object> product, double quantity)
        {
            // Keys ignore case, as in the backend's records: the pages a line goes to read
            // "freeQuantity", "originalPrice" and the like in their own spelling.
            var line = new ObservableDictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            line.SetValues(product);
            line["quantity"] = quantity;
            // originalprice is fixed from the product's price when the line is made.
            line["originalprice"] = line.Get<double>("price");
            // "new" as against "deleted", which DeleteLine sets.
            line["bxstatus"] = "new";
            // A product without a unit factor counts as factor 1.
            if (!line.ContainsKeyIgnoreCase("unitfactor"))
                line["unitfactor"] = 1d;
            SetStartedTime(line, quantity, timeService);
            line.SetEmployeeOnLine();
            // The newest line goes on top unless AddLineToEnd is "true".
            if (configService.GetSetting(Routine, "AddLineToEnd") == "true")
                Lines.Add(line);
            else
                Lines.Insert(0, line);
            // Selected and shown with focus before the draft is written.
            SelectedLine = line;
            ShowLine(line, true);
            UpdateOrderFile();
        }

        /// <summary>
        /// Added lines go as copies of the history lines with their copy quantity (see
        /// OrderLineHistoryPage).
        /// </summary>
        public void AddLines(List<IDictionary<string, object>> products)
        {
            // A null list adds nothing.
            foreach (var product in products ?? new List<IDictionary<string, object>>())
            {
                // These are removed from the passed dictionaries themselves. Without an order line
                // number the copy counts as new, so DeleteLine drops it instead of keeping it as
                // deleted.
                product.Remove("orderno");
                product.Remove("orderline");
                // Every copy writes the draft, so n lines give n writes.
                AddLine(product, product.Get<double>("quantity"));
            }
        }

        private async Task RunDeleteLine()
        {
            if (await dialogService.DisplayAlert(Text("Delete?"), Text("Delete line?"), Text("YES"), Text("NO")))
                DeleteLine();
        }

        /// <summary>
        /// A line that the backend already holds (it has an order line number) is kept under
        /// "deletedlines" with quantity 0 and status "deleted", so the change order removes it; a
        /// new line just goes. The selection moves to the line before, or the new first one.
        /// </summary>
        public void DeleteLine()
        {
            try
            {
                if (SelectedLine == null)
                    throw new BxException("No line selected");
                var index = Lines.IndexOf(SelectedLine);
                // A blank or missing "orderline" marks a line that only this draft holds.
                if (!string.IsNullOrWhiteSpace(SelectedLine.Get("orderline")))
                {
                    var deletedLines = Order.GetDictList("deletedlines");
                    SelectedLine["quantity"] = 0d;
                    SelectedLine["bxstatus"] = "deleted";
                    SetStartedTime(SelectedLine, 0, timeService);
                    deletedLines.Add(SelectedLine);
                    Order["deletedlines"] = deletedLines;
                }
                Lines.RemoveAt(index);
                // Cleared before reselecting, so an emptied list shows no product.
                ClearOverview();
                // The selection moves back one: deleting index 2 of 5 selects the old index 1,
                // deleting index 0 selects the new first line, and deleting the only line selects
                // none.
                index = Math.Max(0, index - 1);
                SelectedLine = index < Lines.Count ? Lines[index] : null;
                if (SelectedLine != null)
                    ShowLine(SelectedLine);
                // Written after the selection moves, also when the line was only kept as deleted.
                UpdateOrderFile();
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// OrderBatchPage and OrderLineInfoPage work on the selected line of the list handed over.
        /// </summary>
        private void OpenLinePage(string page, ScannerData scannerData = null)
        {
            if (SelectedLine == null)
            {
                dialogService.DisplayAlert(Text("Error"), Text("No line selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return;
            }
            // index is the selected line's place in the same list that is handed over.
            var parameters = new NavigationParameters { { "order", Order }, { "lines", Lines }, { "index", Lines.IndexOf(SelectedLine) } };
            if (scannerData != null)
                parameters.Add("scannerData", scannerData);
            deviceService.RunOnMainThread(() => navigationService.NavigateAsync(page, parameters));
        }

        private void More() => OpenLinePage("OrderLineInfoPage");

        private void History()
        {
            // History is per customer, so it needs a customer number first.
            if (string.IsNullOrWhiteSpace(Order.Get("customerno")))
            {
                dialogService.DisplayAlert(Text("Error"), Text("Select customer first"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return;
            }
            deviceService.RunOnMainThread(() => navigationService.NavigateAsync("OrderLineHistoryPage", new NavigationParameters { { "customerno", Order.Get("customerno") } }));
        }

        /// <summary>
        /// The head page edits this order; with checkout it offers SEND instead of CONTINUE.
        /// </summary>
        private void OpenHead(bool checkout)
        {
            // The draft is written first, so it matches the order handed to the head page.
            UpdateOrderFile();
            var parameters = new NavigationParameters { { "order", Order } };
            if (checkout)
                parameters.Add("checkout", "");
            deviceService.RunOnMainThread(() => navigationService.NavigateAsync("OrderInfoPage", parameters));
        }

        public void RunGoBack()
        {
            // Set on the caller, and reset on the main thread when GoBack ends.
            IsBusy = true;
            Task.Run(() => GoBack());
        }

        /// <summary>
        /// The draft stays; the order menu lists it, unless the routine opens orders straight from
        /// the main menu (ForCustomer).
        /// </summary>
        public void GoBack()
        {
            try
            {
                UpdateOrderFile();
                // An absolute URI, so Prism rebuilds the navigation stack instead of pushing onto
                // it.
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync(GetReturnPage()));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        private string GetReturnPage() => configService.GetSetting(Routine, "ForCustomer") == "true" ? "PelleRix:///MenuPage" : "PelleRix:///OrderMenuPage";

        /// <summary>
        /// With OrderHead "last" the head page is shown before sending (it comes back with
        /// "SendOrder"). A failed send keeps the draft with the error on it.
        /// </summary>
        public async Task RunSend(bool ask, bool headFirst)
        {
            try
            {
                if (ask && !await dialogService.DisplayAlert(Text("Send?"), Text("Send order?"), Text("YES"), Text("NO")))
                    return;
                // headFirst false, as from the head page's SEND, keeps the order from going back
                // to the head page.
                if (headFirst && configService.GetSetting(Routine, "OrderHead").EqualsIgnoreCase("last"))
                {
                    OpenHead(true);
                    return;
                }
                // Set only after the question and the head page detour, so neither leaves the page
                // busy.
                IsBusy = true;
                var orderno = await SendOrder();
                // The draft is deleted only after the backend accepted the order.
                fileService.DeleteFile(OrderFolder + "/" + Order.Get("filename"));
                // Only orders from the backend, not "new" ones, are unlocked.
                if (!Order.Get<bool>("new"))
                    orderLockService.UnlockOrders(Routine, new[] { Order.Get("orderno") });
                IsBusy = false;
                // The success alert is silent.
                await dialogService.DisplayAlert(Text("Complete"), Text("Order") + " " + orderno + " " + Text("sent"), Text("OK"), false);
                await navigationService.NavigateAsync(GetReturnPage());
            }
            catch (Exception ex)
            {
                // The message is written onto the order and the draft rewritten, so the draft
                // keeps it.
                SettErrorMessageOnOrder(Order, ex.Message, timeService);
                UpdateOrderFile();
                IsBusy = false;
                await dialogService.DisplayAlert(Text("Error"), Text("Could not send order") + ". " + Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Sends as OrderMenuPage does: a new order is posted, an order from the backend (or any
        /// order with SendAsChangeorder) is put as a change; deleted lines go with the lines.
        /// Returns the order number the backend answers.
        /// </summary>
        public async Task<string> SendOrder()
        {
            // With RequireCustomer "true", an order without a customer number is not sent.
            if (configService.GetSetting(Routine, "RequireCustomer") == "true" && string.IsNullOrWhiteSpace(Order.Get("customerno")))
                throw new BxException("Customer required");

            var order = Order.ToObservable();
            // An employee is set only where none is given and employees are enabled.
            if (string.IsNullOrWhiteSpace(order.Get("employee")) && configService.GetSetting("employees", "enabled") == "true")
                order.SetEmployeeOnOrder(Routine);
            order.SetCfgValuesOnOrder(GlobalContext.Instance.DeviceConfig, Routine);
            var lines = Lines.Cast<IDictionary<string, object>>().ToList();
            // Counted before the deleted lines are added: three lines, one at quantity 0, plus two
            // deleted lines give 2.
            order["bxorderlines"] = lines.Count(l => l.Get<double>("quantity") > 0);
            lines.AddRange(Order.GetDictList("deletedlines"));
            order.Remove("deletedlines");
            order["lines"] = lines;
            // The latest change time over all lines, deleted ones too; nulls are skipped, and an
            // order with no lines sends null.
            order["bxchangedtime"] = lines.Max(l => l.Get<DateTime?>("bxChangedTime"));
            // Send time and sent date are the same instant.
            order["bxsendtime"] = order["sentdate"] = timeService.GetCurrentTime();

            // Sales orders go to "orders", other routines to their custom module.
            var endpoint = Routine.EqualsIgnoreCase("salesorder") ? "orders" : "custommodule/" + Routine;
            var result = order.Get<bool>("new") && configService.GetSetting(Routine, "SendAsChangeorder") != "true"
                ? await apiCallManager.Post(endpoint, "1.0", order)
                : await apiCallManager.Put(endpoint, "1.0", order);
            // result.Error, or failing that the status code, becomes the message RunSend writes
            // onto the order.
            if (!result.Success)
                throw new BxException(result.Error ?? result.StatusCode.ToString());
            // The number in the first record answered; null when the answer holds none.
            return result.Data.ToDictionaryList().FirstOrDefault()?.Get("orderno");
        }

        /// <summary>
        /// An order comes in as "createOrder" (a new one), or "order" (a draft, an order found on
        /// the backend with its lines, a copy); the other keys are answers of the pages it opened.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // The NewOrder tile starts a sales order: it has no drafts folder or service of
                // its own, so the pages it opens work under the sales order routine.
                if (CurrentSession.Instance.CurrentRoutine.EqualsIgnoreCase("NewOrder"))
                    CurrentSession.Instance.CurrentRoutine = "salesorder";
                // The routine is settled before any setting is read.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                    Routine = CurrentSession.Instance.CurrentRoutine;
                ApplyConfig();
                TranslateText();

                // Only the first key found is handled, in this order, so "createOrder" wins over
                // "order".
                if (parameters.ContainsKey("createOrder"))
                {
                    CreateOrder();
                }
                else if (parameters.ContainsKey("order"))
                {
                    Order = parameters.GetValue<IDictionary<string, object>>("order").ToObservable();
                    // The lines are rebuilt from the order's "lines" as the observable
                    // dictionaries the list binds to.
                    Lines = new ObservableCollection<ObservableDictionary<string, object>>(Order.GetDictList("lines").Select(l => l.ToObservable()));
                    // The draft is written at once, also for an order just fetched from the
                    // backend or copied.
                    UpdateOrderFile();
                }
                else if (parameters.ContainsKey("selectedProducts"))
                {
                    AddLines(parameters.GetValue<List<IDictionary<string, object>>>("selectedProducts"));
                }
                else if (parameters.ContainsKey("selectedProduct"))
                {
                    // With no scanner data, a non-batch product starts at quantity 1.
                    ProductFound(parameters.GetValue<IDictionary<string, object>>("selectedProduct"), null);
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
                else if (parameters.GetNavigationMode() == NavigationMode.Back)
                {
                    // Batch and line info pages change the line in place: totals and the draft
                    // follow here.
                    UpdateOrderFile();
                }

                // Customer number and name are formatted the same way as product info.
                CustomerInfo = GetProductInfo(Order.Get("customerno"), Order.Get("customername"));
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    var screen = Routine.EqualsIgnoreCase("salesOrder") ? "Order" : Routine + "_Order";
                    AddClientUI?.Invoke("Order", "SelectedLine", null, screen, null);
                    // Set once per page, so client UI edits of head or line fields rewrite the
                    // draft.
                    HeadValuesChanged = LineValuesChanged = UpdateOrderFile;
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// A new order without a head page (OrderHead "last" or "off"): the same fields as the
        /// head page gives a new order.
        /// </summary>
        public void CreateOrder()
        {
            var time = timeService.GetCurrentTime();
            // orderno stays "0" until the backend answers; "new" true makes SendOrder post it and
            // skip the unlock. Date, delivery date and started time share one instant.
            Order = new ObservableDictionary<string, object> { { "id", Guid.NewGuid().ToString() }, { "date", time }, { "deldate", time }, { "orderno", "0" }, { "new", true }, { "bxstartedtime", time }, { "ordertype", "normal" }, { "orderstatus", "new" } };
            if (configService.GetSetting("employees", "enabled") == "true")
                Order.SetEmployeeOnOrder(Routine);
            Lines = new ObservableCollection<ObservableDictionary<string, object>>();
            // A new order is written as a draft at once.
            UpdateOrderFile();
        }

        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                // After a product is added, AddLine has already selected and focused its line;
                // this keeps it.
                if (!parameters.ContainsKey("selectedProduct") && !parameters.ContainsKey("selectedProducts"))
                {
                    // The selection stays if it is still in Lines, e.g. after a page back;
                    // otherwise it goes to the first line, or none.
                    SelectedLine = SelectedLine != null && Lines.Contains(SelectedLine) ? SelectedLine : Lines.FirstOrDefault();
                    if (SelectedLine != null)
                        ShowLine(SelectedLine);
                    else
                        ClearOverview();
                    if (CurrentSession.Instance.HardwareKeyboard)
                        SearchFocused = true;
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
            IsNavigating = false;
            RunActivation(true);
            // The head page's SEND: the order goes at once.
            if (parameters.ContainsKey("SendOrder"))
                await RunSend(false, false);
        }

        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            QuantityHeader = Text("Qty") + ":";
            QuantityPlaceholder = Text("Qty");
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            QuantityColumnHeader = Text("Qty");
            UnitColumnHeader = Text("Unit");
            UnitFactorColumnHeader = Text("Factor");
            PriceColumnHeader = Text("Price");
            TotalPriceHeader = Text("Tot") + ":";
            BackButtonText = Text("BACK");
            DeleteLineButtonText = Text("DELETE");
            MoreButtonText = Text("MORE");
            HistoryButtonText = Text("HISTORY");
            HeadInfoButtonText = Text("HEAD");
            SendButtonText = Text("SEND");
        }

        /// <summary>
        /// A blank setting keeps the default; only "true" turns a flag on. Column widths are
        /// invariant decimals.
        /// </summary>
        public override void ApplyConfig()
        {
            ShowCustomerInfo = GetShowSetting("ShowCustomerInfo", true);
            ShowTotalPrice = GetShowSetting("ShowTotalPrice", true);
            // The only flag here that defaults off.
            ShowRemainingQuantity = GetShowSetting("ShowRemainingQuantity", false);
            ShowBackButton = GetShowSetting("ShowBackButton", true);
            ShowDeleteLineButton = GetShowSetting("ShowDeleteLineButton", true);
            ShowMoreButton = GetShowSetting("ShowMoreButton", true);
            ShowHistoryButton = GetShowSetting("ShowHistoryButton", true);
            ShowSendButton = GetShowSetting("ShowSendButton", true);
            // Without a head page there is no head to open.
            ShowHeadInfoButton = GetShowSetting("ShowHeadInfoButton", true) && !configService.GetSetting(Routine, "OrderHead").EqualsIgnoreCase("off");
            ProductnoColumnWidth = GetWidthSetting("ProductnoColumnWidth", 20);
            ProductnameColumnWidth = GetWidthSetting("ProductnameColumnWidth", 50);
            QuantityColumnWidth = GetWidthSetting("QuantityColumnWidth", 15);
            UnitColumnWidth = GetWidthSetting("UnitColumnWidth", 0);
            UnitFactorColumnWidth = GetWidthSetting("UnitFactorColumnWidth", 0);
            PriceColumnWidth = GetWidthSetting("PriceColumnWidth", 15);
            ProductSearchMethod = configService.GetSetting(Routine, "ProductSearchMethod");
        }

        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                // Scanner errors and empty reads are shown as alerts and start no search.
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                    throw new BxException(scannerData.Error);
                if (string.IsNullOrWhiteSpace(scannerData.GTIN))
                    throw new BxException("No GTIN in input");
                RunSearch(scannerData, true);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                // -1 with no selection: Up does nothing and Down selects the first line.
                var index = Lines.IndexOf(SelectedLine);
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        if (index > 0)
                            ItemTapped(Lines[index - 1]);
                        return true;
                    case KeyCode.DpadDown:
                        if (index + 1 < Lines.Count)
                            ItemTapped(Lines[index + 1]);
                        return true;
                    case KeyCode.F1:
                    case KeyCode.F9:
                    case KeyCode.Back:
                        // One 300 ms debounce through LastKeyDown for all three.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            // Stamped before acting, so a key repeat while a send or go-back
                            // starts stays inside the window.
                            LastKeyDown = DateTime.Now;
                            // F1 and Back act only while their buttons are shown, but still take
                            // the debounce window and report true.
                            if (keyCode == KeyCode.F1 && ShowSendButton)
                                _ = RunSend(true, true);
                            else if (keyCode == KeyCode.F9)
                                RunGetConfig();
                            else if (keyCode == KeyCode.Back && ShowBackButton)
                                RunGoBack();
                        }
                        return true;
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
            return false;
        }

        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                // Scans reach OnScanned only while this page is active.
                ScannerService.Instance.Scanned = OnScanned;
                // Go-back by barcode goes through RunGoBack, which writes the draft first.
                BarcodeCommandHandler.Instance.GoBack = RunGoBack;
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }
    }
}
