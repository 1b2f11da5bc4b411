using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using PelleRix.Exceptions;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Line entry of a purchase order. The order comes from PurchaseOrderMenuPage (a draft, or
    /// "createOrder"), PurchaseOrderInfoPage (the header just set, maybe with "SendOrder") or
    /// PurchaseOrderSelectPage (an order of the backend with its lines). Every change is saved to
    /// the order's draft file in "PurchaseOrders" (or "&lt;routine&gt;s"), which the menu lists and
    /// sends; Send here sends it at once: POST when new, PUT otherwise.
    /// </summary>
    public class PurchaseOrderPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IProductSearchService productSearchService;
        private readonly IDialogService dialogService;
        private readonly IFileService fileService;
        private readonly IApiCallManager apiCallManager;
        private readonly IBxRepository bxRepository;
        private readonly IOrderLockService orderLockService;

        private ObservableDictionary<string, object> _order;
        public ObservableDictionary<string, object> Order
        {
            get => _order;
            set => SetProperty(ref _order, value);
        }

        /// <summary>
        /// The unit list last shown. A returned "selectedUnit" index points into it.
        /// </summary>
        public List<IDictionary<string, object>> UnitList { get; set; }

        private double _headerWidth = 50;
        public double HeaderWidth
        {
            get => _headerWidth;
            set => SetProperty(ref _headerWidth, value);
        }

        private string _productno = "";
        public string Productno
        {
            get => _productno;
            set
            {
                SetProperty(ref _productno, value);
                // Rebuilt by both setters. ShowLine sets the number first, so for a moment the
                // text pairs the new number with the old name.
                ProductInfo = Productno + " - " + Productname;
            }
        }

        private bool _showProductno = true;
        public bool ShowProductno
        {
            get => _showProductno;
            set => SetProperty(ref _showProductno, value);
        }

        private string _productname = "";
        public string Productname
        {
            get => _productname;
            set
            {
                SetProperty(ref _productname, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }

        private bool _showProductname = true;
        public bool ShowProductname
        {
            get => _showProductname;
            set => SetProperty(ref _showProductname, value);
        }

        private string _productInfo = "";
        public string ProductInfo
        {
            get => _productInfo;
            set => SetProperty(ref _productInfo, value);
        }

        private bool _showProductInfo;
        public bool ShowProductInfo
        {
            get => _showProductInfo;
            set => SetProperty(ref _showProductInfo, value);
        }

        private string _searchBarPlaceholder;
        public string SearchBarPlaceholder
        {
            get => _searchBarPlaceholder;
            set => SetProperty(ref _searchBarPlaceholder, value);
        }

        private string _searchText = "";
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }

        public string ProductSearchMethod { get; set; }

        private bool _searchFocused;
        public bool SearchFocused
        {
            get => _searchFocused;
            set => SetProperty(ref _searchFocused, value);
        }

        private string _quantityHeader;
        public string QuantityHeader
        {
            get => _quantityHeader;
            set => SetProperty(ref _quantityHeader, value);
        }

        private string _quantity = "";
        public string Quantity
        {
            get => _quantity;
            set => SetProperty(ref _quantity, value);
        }

        private string _quantityPlaceholder;
        public string QuantityPlaceholder
        {
            get => _quantityPlaceholder;
            set => SetProperty(ref _quantityPlaceholder, value);
        }

        private bool _showQuantity = true;
        public bool ShowQuantity
        {
            get => _showQuantity;
            set => SetProperty(ref _showQuantity, value);
        }

        private bool _quantityFocused;
        public bool QuantityFocused
        {
            get => _quantityFocused;
            set => SetProperty(ref _quantityFocused, value);
        }

        private bool _quantityEnabled;
        public bool QuantityEnabled
        {
            get => _quantityEnabled;
            set => SetProperty(ref _quantityEnabled, value);
        }

        private string _priceHeader;
        public string PriceHeader
        {
            get => _priceHeader;
            set => SetProperty(ref _priceHeader, value);
        }

        private string _price = "";
        public string Price
        {
            get => _price;
            set => SetProperty(ref _price, value);
        }

        private bool _showPrice = true;
        public bool ShowPrice
        {
            get => _showPrice;
            set => SetProperty(ref _showPrice, value);
        }

        private string _locationHeader;
        public string LocationHeader
        {
            get => _locationHeader;
            set => SetProperty(ref _locationHeader, value);
        }

        private string _location = "";
        public string Location
        {
            get => _location;
            set => SetProperty(ref _location, value);
        }

        private bool _showLocation = true;
        public bool ShowLocation
        {
            get => _showLocation;
            set => SetProperty(ref _showLocation, value);
        }

        private string _unitHeader;
        public string UnitHeader
        {
            get => _unitHeader;
            set => SetProperty(ref _unitHeader, value);
        }

        private string _unitname = "";
        public string Unitname
        {
            get => _unitname;
            set => SetProperty(ref _unitname, value);
        }

        private bool _showUnit = true;
        public bool ShowUnit
        {
            get => _showUnit;
            set => SetProperty(ref _showUnit, value);
        }

        /// <summary>
        /// Unit barcodes are searched and units can be chosen only when this is on.
        /// </summary>
        public bool Units { get; set; } = true;

        private GridLength _productnoColumnWidth = Extensions.GetGridLength(20);
        public GridLength ProductnoColumnWidth
        {
            get => _productnoColumnWidth;
            set => SetProperty(ref _productnoColumnWidth, value);
        }

        private string _productnoColumnHeader;
        public string ProductnoColumnHeader
        {
            get => _productnoColumnHeader;
            set => SetProperty(ref _productnoColumnHeader, value);
        }

        private GridLength _productnameColumnWidth = Extensions.GetGridLength(55);
        public GridLength ProductnameColumnWidth
        {
            get => _productnameColumnWidth;
            set => SetProperty(ref _productnameColumnWidth, value);
        }

        private string _productnameColumnHeader;
        public string ProductnameColumnHeader
        {
            get => _productnameColumnHeader;
            set => SetProperty(ref _productnameColumnHeader, value);
        }

        private GridLength _quantityColumnWidth = Extensions.GetGridLength(10);
        public GridLength QuantityColumnWidth
        {
            get => _quantityColumnWidth;
            set => SetProperty(ref _quantityColumnWidth, value);
        }

        private string _quantityColumnHeader;
        public string QuantityColumnHeader
        {
            get => _quantityColumnHeader;
            set => SetProperty(ref _quantityColumnHeader, value);
        }

        private GridLength _unitColumnWidth = Extensions.GetGridLength(15);
        public GridLength UnitColumnWidth
        {
            get => _unitColumnWidth;
            set => SetProperty(ref _unitColumnWidth, value);
        }

        private string _unitColumnHeader;
        public string UnitColumnHeader
        {
            get => _unitColumnHeader;
            set => SetProperty(ref _unitColumnHeader, value);
        }

        /// <summary>
        /// The list selects through this binding, so a selected line is also shown; LineSelected
        /// follows it and drives the line buttons.
        /// </summary>
        private ObservableDictionary<string, object> _selectedLine;
        public ObservableDictionary<string, object> SelectedLine
        {
            get => _selectedLine;
            set
            {
                SetProperty(ref _selectedLine, value);
                // A null selection leaves the edit fields as they are; callers clear them with
                // ClearOverview.
                LineSelected = value != null;
                if (value != null)
                {
                    ShowLine(value);
                }
            }
        }

        private ObservableCollection<ObservableDictionary<string, object>> _lines = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Lines
        {
            get => _lines;
            set => SetProperty(ref _lines, value);
        }

        private string _totalPriceHeader;
        public string TotalPriceHeader
        {
            get => _totalPriceHeader;
            set => SetProperty(ref _totalPriceHeader, value);
        }

        private string _totalPrice = "0";
        public string TotalPrice
        {
            get => _totalPrice;
            set => SetProperty(ref _totalPrice, value);
        }

        private bool _showTotalPrice = true;
        public bool ShowTotalPrice
        {
            get => _showTotalPrice;
            set => SetProperty(ref _showTotalPrice, value);
        }

        private string _backButtonText;
        public string BackButtonText
        {
            get => _backButtonText;
            set => SetProperty(ref _backButtonText, value);
        }

        private bool _showBackButton = true;
        public bool ShowBackButton
        {
            get => _showBackButton;
            set => SetProperty(ref _showBackButton, value);
        }

        private string _deleteLineButtonText;
        public string DeleteLineButtonText
        {
            get => _deleteLineButtonText;
            set => SetProperty(ref _deleteLineButtonText, value);
        }

        private bool _showDeleteLineButton = true;
        public bool ShowDeleteLineButton
        {
            get => _showDeleteLineButton;
            set => SetProperty(ref _showDeleteLineButton, value);
        }

        private bool _lineSelected;
        public bool LineSelected
        {
            get => _lineSelected;
            set
            {
                SetProperty(ref _lineSelected, value);
                // Delete, more and print act on the selected line and share its colour.
                DeleteLineButtonColor = MoreButtonColor = PrintLineButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }

        private Color _deleteLineButtonColor = Color.FromHex("D2D3D6");
        public Color DeleteLineButtonColor
        {
            get => _deleteLineButtonColor;
            set => SetProperty(ref _deleteLineButtonColor, value);
        }

        private string _headInfoButtonText;
        public string HeadInfoButtonText
        {
            get => _headInfoButtonText;
            set => SetProperty(ref _headInfoButtonText, value);
        }

        private bool _showHeadInfoButton = true;
        public bool ShowHeadInfoButton
        {
            get => _showHeadInfoButton;
            set => SetProperty(ref _showHeadInfoButton, value);
        }

        private string _moreButtonText;
        public string MoreButtonText
        {
            get => _moreButtonText;
            set => SetProperty(ref _moreButtonText, value);
        }

        private bool _showMoreButton = true;
        public bool ShowMoreButton
        {
            get => _showMoreButton;
            set => SetProperty(ref _showMoreButton, value);
        }

        private Color _moreButtonColor = Color.FromHex("D2D3D6");
        public Color MoreButtonColor
        {
            get => _moreButtonColor;
            set => SetProperty(ref _moreButtonColor, value);
        }

        private string _printLineButtonText;
        public string PrintLineButtonText
        {
            get => _printLineButtonText;
            set => SetProperty(ref _printLineButtonText, value);
        }

        private bool _showPrintLineButton = true;
        public bool ShowPrintLineButton
        {
            get => _showPrintLineButton;
            set => SetProperty(ref _showPrintLineButton, value);
        }

        private Color _printLineButtonColor = Color.FromHex("D2D3D6");
        public Color PrintLineButtonColor
        {
            get => _printLineButtonColor;
            set => SetProperty(ref _printLineButtonColor, value);
        }

        private string _sendButtonText;
        public string SendButtonText
        {
            get => _sendButtonText;
            set => SetProperty(ref _sendButtonText, value);
        }

        private bool _showSendButton = true;
        public bool ShowSendButton
        {
            get => _showSendButton;
            set => SetProperty(ref _showSendButton, value);
        }

        private bool _sendButtonEnabled;
        public bool SendButtonEnabled
        {
            get => _sendButtonEnabled;
            set
            {
                SetProperty(ref _sendButtonEnabled, value);
                SendButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }

        private Color _sendButtonColor = Color.FromHex("D2D3D6");
        public Color SendButtonColor
        {
            get => _sendButtonColor;
            set => SetProperty(ref _sendButtonColor, value);
        }

        public PurchaseOrderPageViewModel(INavigationService navigationService,
                                          ITimeService timeService,
                                          ITranslationService translationService,
                                          IConfigService configService,
                                          IDeviceService deviceService,
                                          IProductSearchService productSearchService,
                                          IDialogService dialogService,
                                          IFileService fileService,
                                          IApiCallManager apiCallManager,
                                          IBxRepository bxRepository,
                                          IDataService dataService,
                                          IToastService toastService,
                                          IErrorReportService errorReportService,
                                          IOrderLockService orderLockService) :

            base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.productSearchService = productSearchService;
            this.dialogService = dialogService;
            this.fileService = fileService;
            this.apiCallManager = apiCallManager;
            this.bxRepository = bxRepository;
            this.orderLockService = orderLockService;

            Routine = "purchaseorder";
            Screen = "purchaseorder";
        }

        /// <summary>
        /// Typed search text is searched as not scanned.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () => RunSearch(new ScannerData() { GTIN = SearchText }, false));
        public DelegateCommand<bool?> QuantityUnfocusedCommand => new DelegateCommand<bool?>(async (completed) => await QuantityUnfocused(completed));
        public BxCommand SelectUnitCommand => new BxCommand(timeService, () => SelectUnit(), () => LineSelected && Units);
        /// <summary>
        /// The swipe on a row passes that row; the toolbar button passes nothing and deletes the
        /// selected line.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> DeleteLineCommand => new DelegateCommand<ObservableDictionary<string, object>>(async (line) => await RunDeleteLine(line ?? SelectedLine));
        /// <summary>
        /// The product name of a row is a button that covers the row, so it selects the row as a
        /// tap on the row does.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> TrueRestockCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        public BxCommand GoBackCommand => new BxCommand(timeService, () => RunGoBack());
        public BxCommand HeadInfoCommand => new BxCommand(timeService, () => RunHeadInfo());
        public BxCommand MoreCommand => new BxCommand(timeService, () => RunMore(), () => LineSelected);
        public BxCommand PrintLineCommand => new BxCommand(timeService, () => PrintLine(), () => LineSelected);
        public BxCommand SendCommand => new BxCommand(timeService, () => Send(), () => SendButtonEnabled);

        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                // The SelectedLine setter calls ShowLine even for the same value, which would
                // overwrite a quantity being typed. A tap on the already selected row therefore
                // only moves the focus.
                if (item != SelectedLine)
                {
                    SelectedLine = item;
                }
                if (CurrentSession.Instance.HardwareKeyboard && QuantityEnabled)
                {
                    QuantityFocused = true;
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Routine is switched to the session's routine first, because the config, texts and the
        /// draft folder depend on it. Only one return parameter from a child page is handled per
        /// navigation.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // An empty session routine keeps the current one. The comparison ignores case.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }
                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);
                // A product picked from the list is added as not scanned. It never accumulates and
                // gets quantity 1 unless ScanQuantity sets one.
                if (parameters.ContainsKey("selectedProduct"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("selectedProduct");
                    await AddProduct(product, null, false);
                }
                else if (parameters.ContainsKey("selectedUnit"))
                {
                    // The returned value is an index into UnitList, so UnitList must still hold
                    // the list that was shown.
                    int index = parameters.GetValue<int>("selectedUnit");
                    // An index outside UnitList throws, and the alert below shows the error.
                    UpdateWithUnit(UnitList[index]);
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
                else if (parameters.ContainsKey("order"))
                {
                    OpenOrder(parameters.GetValue<ObservableDictionary<string, object>>("order"));
                }
                else if (parameters.ContainsKey("createOrder"))
                {
                    CreateOrder();
                }
                // Null Lines makes the comparison false, so Send stays off.
                SendButtonEnabled = Lines?.Count > 0;
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// The lines come as the collection another page built, as records read back from the
        /// draft file, or as the backend's lines. The draft is written at once, so an order taken
        /// from the backend is in the menu from now on.
        /// </summary>
        public void OpenOrder(ObservableDictionary<string, object> order)
        {
            Order = order;
            // Lines that already are ObservableDictionary are kept as the same instances. Other
            // records are converted.
            Lines = new ObservableCollection<ObservableDictionary<string, object>>(Order.GetDictList("lines").Select(line => line as ObservableDictionary<string, object> ?? line.ToObservable()));
            UpdateOrderFile();
        }

        /// <summary>
        /// A new order without header (OrderHead "last" or "off"): order number "0" until the
        /// backend gives one.
        /// </summary>
        public void CreateOrder()
        {
            // "new" true makes the send a POST and keeps deleted lines out of "deletedlines". Date
            // and delivery date both start as now.
            Order = new ObservableDictionary<string, object> { { "id", Guid.NewGuid().ToString() }, { "date", timeService.GetCurrentTime() }, { "deldate", timeService.GetCurrentTime() }, { "orderno", "0" }, { "new", true } };
            if (configService.GetSetting("employees", "enabled") == "true")
            {
                Order.SetEmployeeOnOrder(Routine);
            }
            Lines = new ObservableCollection<ObservableDictionary<string, object>>();
            UpdateOrderFile();
        }

        /// <summary>
        /// On a plain return the previous line is shown again, or the first one, and the draft is
        /// saved with what the line info page changed. The order sends itself when the header page
        /// asked for it.
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                if (Lines != null && Lines.Any())
                {
                    if (!parameters.ContainsKey("selectedProduct"))
                    {
                        // A returned "selectedProduct" has already selected its new line in
                        // OnNavigatingTo, so the selection is left alone in that case.
                        deviceService.RunOnMainThread(() => SelectedLine = SelectedLine != null && Lines.Contains(SelectedLine) ? SelectedLine : Lines[0]);
                    }
                    if (parameters.GetNavigationMode() == NavigationMode.Back)
                    {
                        UpdateOrderFile();
                    }
                }
                else
                {
                    SelectedLine = null;
                    ClearOverview();
                }
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
                if (parameters.ContainsKey("SendOrder"))
                {
                    // SendOrder clears IsBusy in its finally.
                    IsBusy = true;
                    await SendOrder();
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            // Reached even after an error.
            IsNavigating = false;
            RunActivation();
        }

        /// <summary>
        /// Client UI is added only on a new navigation. Edits in it save the draft.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    // The default routine, in any case, uses "PurchaseOrder"; a routine
                    // "myroutine" uses "myroutine_PurchaseOrder".
                    string screen = Routine.EqualsIgnoreCase("purchaseOrder") ? "PurchaseOrder" : Routine + "_PurchaseOrder";
                    AddClientUI?.Invoke("Order", "SelectedLine", null, screen, HeaderWidth);
                    // Header edits and line edits both save the draft through the same handler.
                    HeadValuesChanged = LineValuesChanged = ClientUIValuesChanged;
                }
            }
            catch
            {
            }
        }

        public void ClientUIValuesChanged()
        {
            try
            {
                SetBxStatusChanged(SelectedLine, timeService);
                UpdateOrderFile();
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// With SaveQuantityOnScan, a quantity still being typed is committed before the scan is
        /// handled.
        /// </summary>
        public async void OnScanned(ScannerData scannerData)
        {
            try
            {
                // The typed quantity is committed first, so an accumulating scan adds to it. Text
                // that does not parse is dropped silently here, unlike on unfocus.
                if (configService.GetSetting("system", "SaveQuantityOnScan") == "true" && SelectedLine != null && double.TryParse(Quantity, NumberStyles.Float, CultureInfo.CurrentCulture, out double quantity))
                {
                    SetQuantity(quantity);
                }
                // These checks come after the commit, so a rejected scan still saves the typed
                // quantity.
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    throw new BxException(scannerData.Error);
                }
                if (string.IsNullOrWhiteSpace(scannerData.GTIN))
                {
                    throw new BxException("No GTIN in input");
                }
                RunSearch(scannerData, true);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// IsSearching is cleared by CheckSearchResults, or by Search when it fails.
        /// </summary>
        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            // Set on the calling thread before the search starts on the thread pool.
            IsSearching = true;
            Task.Run(async () => await Search(scannerData, scanned));
        }

        public async Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                SearchParameters parameters = new SearchParameters
                {
                    SearchMethod = ProductSearchMethod,
                    SearchText = scannerData.GTIN,
                    Scanned = scanned,
                    SearchFromBeginning = configService.GetSetting(Routine, "ProductSearchFromBeginning") == "true",
                    Units = Units
                };
                var searchResult = await productSearchService.SearchProducts(parameters);
                // Results are handled on the main thread, where they may navigate or alert.
                deviceService.RunOnMainThread(async () => await CheckSearchResults(searchResult.Items, scannerData, scanned));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// No hit gives an alert. One hit is added. Several open the product list, whose choice
        /// comes back as "selectedProduct".
        /// </summary>
        public async Task CheckSearchResults(List<IDictionary<string, object>> searchItems, ScannerData scannerData, bool scanned)
        {
            try
            {
                if (searchItems == null || searchItems.Count == 0)
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("Cannot find product, searching for") + ": " + scannerData.GTIN, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    // Only a typed search gets the focus back; a scan needs none.
                    if (!scanned)
                    {
                        SearchFocused = true;
                    }
                }
                else if (searchItems.Count == 1)
                {
                    await AddProduct(searchItems[0], scannerData, scanned);
                }
                else
                {
                    NavigationParameters parameter = new NavigationParameters { { "products", searchItems } };
                    deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ProductListPage", parameter));
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                // Cleared even when the product list page was opened.
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// A product disabled for the routine is refused. With "accumulate" on, a scan of the
        /// product of the selected line (same unit) adds to that line; otherwise a new line is
        /// made. The quantity is the scanned one or 1, unless ScanQuantity sets it.
        /// </summary>
        public async Task AddProduct(IDictionary<string, object> product, ScannerData scannerData, bool scanned)
        {
            if (product.Get("Status" + Routine).EqualsIgnoreCase("Disabled"))
            {
                await dialogService.DisplayAlert(Text("Error"), Text("Product") + " " + product.Get("productno") + " " + Text("is disabled for this module"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return;
            }
            // With no scanner data (a product picked from the list) the quantity is 1. A scanned
            // 2.34567 becomes 2.3457.
            double quantity = Math.Round(scannerData?.Quantity ?? 1, 4);
            // ScanQuantity is read in the invariant culture with only a decimal point allowed.
            // "2.5" gives 2.5, while "-1", "1,000" or " 2" do not parse and the scanned quantity
            // stays. The set value is not rounded.
            if (double.TryParse(GetScanQuantitySetting(product), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var setQuantity))
            {
                quantity = setQuantity;
            }
            // Only scans accumulate. A product picked from the list or found by typed search
            // always gets its own line.
            if (scanned && GetLineSetting(product, "accumulate", true).EqualsIgnoreCase("true") && SelectedLine != null
                && SelectedLine.Get("productno") == product.Get("productno") && SelectedLine.Get("unitname") == product.Get("unitname"))
            {
                // For example, a selected line with quantity 2 and a scan of quantity 1 becomes 3.
                SetQuantity(SelectedLine.Get<double>("quantity") + quantity);
                ShowLine(SelectedLine, true);
                return;
            }
            AddLine(product, quantity);
        }

        /// <summary>
        /// A new line is marked "new" for the backend and gets its own guid.
        /// </summary>
        public void AddLine(IDictionary<string, object> product, double quantity)
        {
            var newLine = product.ToObservable();
            newLine["guid"] = Guid.NewGuid().ToString();
            newLine["quantity"] = quantity;
            newLine["bxstatus"] = "new";
            // A line takes the order number only once the order has a real one; "0" and empty are
            // skipped.
            if (!string.IsNullOrWhiteSpace(Order.Get("orderno")) && Order.Get("orderno") != "0")
            {
                newLine["orderno"] = Order.Get("orderno");
            }
            newLine.SetEmployeeOnLine();
            // Any value but "true" puts the new line at the top.
            if (configService.GetSetting(Routine, "AddLineToEnd") == "true")
            {
                Lines.Add(newLine);
            }
            else
            {
                Lines.Insert(0, newLine);
            }
            // Setting SelectedLine already shows the line without focus. The second call moves the
            // focus.
            SelectedLine = newLine;
            ShowLine(newLine, true);
            UpdateOrderFile();
            // One line is enough to send.
            SendButtonEnabled = true;
        }

        /// <summary>
        /// Shows a line in the edit fields. Search is cleared for the next scan.
        /// </summary>
        public void ShowLine(IDictionary<string, object> line, bool setFocus = false)
        {
            Productno = line.Get("productno");
            Productname = line.Get("productname");
            // Shown in the current culture, the same culture QuantityUnfocused and OnScanned parse
            // with.
            Quantity = Math.Round(line.Get<double>("quantity"), 4).ToString();
            Price = line.Get("price");
            Location = line.Get("location");
            Unitname = GetUnitText(line);
            SearchText = "";
            // The quantity can be edited only when its field is shown.
            QuantityEnabled = ShowQuantity;
            if (setFocus)
            {
                // Any value but "false" focuses the quantity.
                if (QuantityEnabled && configService.GetSetting(Routine, "FocusQuantity") != "false")
                {
                    QuantityFocused = true;
                }
                else if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        public void ClearOverview()
        {
            Productno = "";
            Productname = "";
            Quantity = "";
            Price = "";
            Location = "";
            Unitname = "";
            QuantityEnabled = false;
        }

        /// <summary>
        /// Ignored while the field still reports focus. The text is parsed in the current culture,
        /// and text that does not parse gives an error alert.
        /// </summary>
        private async Task QuantityUnfocused(bool? completed = null)
        {
            try
            {
                // The finally still runs on this return, so a completed entry still moves the
                // focus to search.
                if (QuantityFocused || SelectedLine == null)
                {
                    return;
                }
                SetQuantity(double.Parse(Quantity, CultureInfo.CurrentCulture));
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                if (completed == true && CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        /// <summary>
        /// Rounded to 4 decimals; an unchanged quantity is not saved again. A line of the backend
        /// becomes "changed", a new line stays "new".
        /// </summary>
        public void SetQuantity(double quantity)
        {
            quantity = Math.Round(quantity, 4);
            // The text is set before the comparison, so the field shows the rounded value even
            // when nothing is saved. For example, 2.00001 against a stored 2 rounds to 2 and is
            // not saved.
            Quantity = quantity.ToString();
            if (quantity == Math.Round(SelectedLine.Get<double>("quantity"), 4))
            {
                return;
            }
            SelectedLine["quantity"] = quantity;
            SetBxStatusChanged(SelectedLine, timeService);
            SelectedLine.SetEmployeeOnLine();
            UpdateOrderFile();
        }

        /// <summary>
        /// Loads the product's units together with the rows whose productno is '0' or empty.
        /// </summary>
        private void SelectUnit()
        {
            try
            {
                // The chosen index comes back later as "selectedUnit", so UnitList must not be
                // reloaded before that return. At most 150 rows are offered.
                UnitList = bxRepository.Query("select * from Unit where productno like ? or productno = '0' or productno = '' limit 150", new List<KeyValuePair<string, object>>() { new KeyValuePair<string, object>("productno", Productno) });
                if (UnitList == null || !UnitList.Any())
                {
                    dialogService.DisplayAlert(Text("Error"), Text("No units found"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }
                NavigationParameters parameter = new NavigationParameters()
                {
                    { "items", Extensions.ToListItemList(UnitList, "unit", "unitname", "factor").ToUnitList() },
                    { "listName", Text("Units") },
                    { "returnParameterName", "selectedUnit" }
                };
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ListViewPage", parameter));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Applies a chosen unit to the selected line; factor is stored as unitfactor and the line
        /// keeps its product.
        /// </summary>
        public void UpdateWithUnit(IDictionary<string, object> unit)
        {
            if (SelectedLine == null)
            {
                return;
            }
            // productno is not copied because the shared unit rows carry '0' or an empty
            // productno. factor is stored as unitfactor below. Keys are lower-cased, so a row with
            // "Unitname" "BOX" and "Factor" 12 gives the line unitname "BOX" and unitfactor 12.
            foreach (var kvp in unit.Where(kvp => !kvp.Key.EqualsIgnoreCase("productno") && !kvp.Key.EqualsIgnoreCase("factor")))
            {
                SelectedLine[kvp.Key.ToLower()] = kvp.Value;
            }
            SelectedLine["unitfactor"] = unit.Get<double>("factor");
            SelectedLine["unitgtin"] = unit.Get("gtin");
            SetBxStatusChanged(SelectedLine, timeService);
            ShowLine(SelectedLine);
            UpdateOrderFile();
        }

        private async Task RunDeleteLine(ObservableDictionary<string, object> line)
        {
            try
            {
                if (line == null)
                {
                    throw new BxException("No line selected");
                }
                // ConfigureAwait(false) lets the rest run off the main thread. The delete touches
                // Lines and the bound fields, so it is sent back to the main thread.
                if (await dialogService.DisplayAlert(Text("Delete?"), Text("Delete line?"), Text("YES"), Text("NO"), false).ConfigureAwait(false))
                {
                    deviceService.RunOnMainThread(() => DeleteLine(line));
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// A line the backend has is kept in "deletedlines" with status "deleted", so the change
        /// order removes it there; a line added here is simply dropped. The line before it is
        /// selected next, or the new first line.
        /// </summary>
        public void DeleteLine(ObservableDictionary<string, object> line)
        {
            // The line must be in Lines. Otherwise IndexOf gives -1 and RemoveAt throws.
            int index = Lines.IndexOf(line);
            Lines.RemoveAt(index);
            // A line goes to "deletedlines" only when the order came from the backend and the line
            // was not added here. Otherwise it is simply gone.
            if (!Order.Get<bool>("new") && !line.Get("bxstatus").EqualsIgnoreCase("new"))
            {
                line["bxstatus"] = "deleted";
                var deletedLines = Order.GetDictList("deletedlines");
                deletedLines.Add(line);
                Order["deletedlines"] = deletedLines;
            }
            UpdateOrderFile();
            // With 5 lines, deleting index 2 selects the new index 1, and deleting index 0 selects
            // the line that moved into 0. Deleting the only line leaves index 0 against a count of
            // 0, so nothing is selected.
            if (index > 0)
            {
                index--;
            }
            SelectedLine = index < Lines.Count ? Lines[index] : null;
            if (SelectedLine == null)
            {
                ClearOverview();
            }
            // Send is off once the last line is gone.
            SendButtonEnabled = Lines.Any();
        }

        /// <summary>
        /// The lines and the total go into the order before it is written, so the file holds what
        /// the menu lists and sends.
        /// </summary>
        public void UpdateOrderFile()
        {
            if (Order == null)
            {
                return;
            }
            // The Lines collection itself is stored in the order, so later edits are in it at the
            // next write.
            Order["lines"] = Lines;
            SetTotalPrice();
            WriteOrderFile(Order, OrderFolder);
        }

        /// <summary>
        /// "purchaseorder" in any case uses "PurchaseOrders"; a routine "myroutine" uses
        /// "myroutines".
        /// </summary>
        private string OrderFolder => Routine.EqualsIgnoreCase("purchaseorder") ? "PurchaseOrders" : Routine + "s";

        /// <summary>
        /// Quantity times price over the lines, rounded to 2 decimals.
        /// </summary>
        public void SetTotalPrice()
        {
            // For example, 3 × 2.499 plus 1 × 0.5 is 7.997, stored as 8.
            double total = Math.Round(Lines?.Sum(l => l.Get<double>("quantity") * l.Get<double>("price")) ?? 0, 2);
            Order["totalprice"] = total;
            // The text is in the current culture.
            TotalPrice = total.ToString();
        }

        public void RunGoBack()
        {
            IsBusy = true;
            // GoBack runs off the main thread. The busy flag is cleared on the main thread when it
            // ends.
            Task.Run(() => GoBack());
        }

        /// <summary>
        /// The order stays as a draft in the menu.
        /// </summary>
        public void GoBack()
        {
            try
            {
                UpdateOrderFile();
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PelleRix:///MenuPage/PurchaseOrderMenuPage"));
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

        private void RunHeadInfo(bool checkout = false)
        {
            IsBusy = true;
            Task.Run(() => HeadInfo(checkout));
        }

        /// <summary>
        /// With checkout the header page sends the order when it is done.
        /// </summary>
        public void HeadInfo(bool checkout)
        {
            try
            {
                // The lines are put in the order so the header page sees the current lines.
                Order["lines"] = Lines;
                NavigationParameters parameters = new NavigationParameters { { "order", Order } };
                if (checkout)
                {
                    parameters.Add("checkout", "");
                }
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PurchaseOrderInfoPage", parameters));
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

        private void RunMore()
        {
            IsBusy = true;
            Task.Run(() => More());
        }

        /// <summary>
        /// The line info page shows the selected line out of the order's lines and writes its
        /// changes into it.
        /// </summary>
        public void More()
        {
            try
            {
                NavigationParameters parameters = new NavigationParameters
                {
                    { "lines", Lines },
                    { "index", Lines.IndexOf(SelectedLine) }
                };
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PurchaseOrderLineInfoPage", parameters));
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

        private void PrintLine()
        {
            try
            {
                NavigationParameters parameters = new NavigationParameters
                {
                    { "product", SelectedLine },
                    { "defaultLayout", configService.GetSetting(Routine, "DefaultLayout", true) },
                    { "defaultPrinter", configService.GetSetting(Routine, "DefaultPrinter", true) }
                };
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PrintLabelPage", parameters));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// With OrderHead "last" the header page comes first and sends; otherwise the order is
        /// sent from here after the question, unless ShowSendDialog is "false".
        /// </summary>
        public async void Send()
        {
            try
            {
                // F1 calls Send directly and skips the command's can-execute check, so the enabled
                // flag is tested again here.
                if (!SendButtonEnabled)
                {
                    return;
                }
                // No question is asked here; the header page sends after "checkout".
                if (configService.GetSetting(Routine, "OrderHead").EqualsIgnoreCase("last"))
                {
                    RunHeadInfo(true);
                    return;
                }
                if (configService.GetSetting(Routine, "ShowSendDialog") != "false"
                    && !await dialogService.DisplayAlert(Text("Send?"), Text("Send order?"), Text("YES"), Text("NO"), false).ConfigureAwait(false))
                {
                    return;
                }
                // After the ConfigureAwait(false) above, SendOrder may start off the main thread.
                // It sends its dialogs, its navigation and the IsBusy reset through
                // RunOnMainThread.
                IsBusy = true;
                await SendOrder();
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("Could not send order") + ". " + Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Sent as the menu sends: POST for a new order unless SendAsChangeorder is "true", PUT
        /// for one of the backend, deleted lines among the lines. The draft is deleted and the lock
        /// released only after the backend has taken the order; a failed send keeps the draft.
        /// </summary>
        public async Task SendOrder()
        {
            try
            {
                // This is checked before anything is written or sent. The throw ends in the alert
                // below, and this method writes no draft.
                if (configService.GetSetting(Routine, "RequireSupplier") == "true" && string.IsNullOrWhiteSpace(Order.Get("supplierno")))
                {
                    throw new BxException("Supplier required");
                }
                // The draft is written before sending, so after a failed send it holds the lines
                // and total that were tried.
                UpdateOrderFile();
                var orderToSend = Order.ToObservable();
                // The employee is filled in only when the order has none.
                if (string.IsNullOrWhiteSpace(orderToSend.Get("employee")) && configService.GetSetting("employees", "enabled") == "true")
                {
                    orderToSend.SetEmployeeOnOrder(Routine);
                }
                orderToSend.SetCfgValuesOnOrder(GlobalContext.Instance.DeviceConfig, Routine);
                // The backend gets one line list: the current lines, then the lines kept in
                // "deletedlines" with status "deleted". The "deletedlines" key is then removed
                // from orderToSend, so deleted lines reach the backend only inside "lines".
                orderToSend["lines"] = Lines.Cast<IDictionary<string, object>>().Concat(Order.GetDictList("deletedlines")).ToList();
                orderToSend.Remove("deletedlines");

                // The default routine sends to "purchaseorders", any other routine to
                // "custommodule/<routine>".
                string router = Routine.EqualsIgnoreCase("purchaseorder") ? "purchaseorders" : "custommodule/" + Routine;
                bool isNew = Order.Get<bool>("new");
                // POST is used only for a new order when SendAsChangeorder is not "true". A new
                // order sent as a change order goes by PUT too.
                Response response = isNew && configService.GetSetting(Routine, "SendAsChangeorder") != "true"
                    ? await apiCallManager.Post(router, "1.0", orderToSend, null)
                    : await apiCallManager.Put(router, "1.0", orderToSend, null);
                if (!response.Success)
                {
                    // Without an error text, the status code is shown.
                    throw new BxException(response.Error ?? response.StatusCode.ToString());
                }
                // orderno comes from the first item of the response data. When there is none, the
                // success text shows no number.
                string orderno = response.Data?.ToDictionaryList().FirstOrDefault()?.Get("orderno");

                // The draft is found by the order's "filename" in OrderFolder. A missing file is
                // not an error.
                string path = OrderFolder + "/" + Order.Get("filename");
                if (fileService.FileExists(path))
                {
                    fileService.DeleteFile(path);
                }
                // Only an order that was not new is unlocked, by its orderno.
                if (!isNew)
                {
                    orderLockService.UnlockOrders(Routine, new[] { Order.Get("orderno") });
                }

                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Complete"), Text("Order") + " " + orderno + " " + Text("sent"), Text("OK"), false));
                // Only reached after success. On failure the page stays and the draft is kept.
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PelleRix:///MenuPage/PurchaseOrderMenuPage"));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("Could not send order") + ". " + Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            QuantityHeader = Text("Qty") + ":";
            QuantityPlaceholder = Text("Qty");
            PriceHeader = Text("Price") + ":";
            LocationHeader = Text("Loc") + ":";
            UnitHeader = Text("Unit") + ":";
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            QuantityColumnHeader = Text("Qty");
            UnitColumnHeader = Text("Unit");
            TotalPriceHeader = Text("Tot") + ":";
            BackButtonText = Text("BACK");
            DeleteLineButtonText = Text("LINE");
            HeadInfoButtonText = Text("HEAD");
            MoreButtonText = Text("MORE");
            PrintLineButtonText = Text("PRINT");
            SendButtonText = Text("SEND");
        }

        /// <summary>
        /// Every flag and width is read with its default, so a routine switch does not inherit
        /// the previous routine's flags. A setting overrides a default only when present, and any
        /// value but "true" means false.
        /// </summary>
        public override void ApplyConfig()
        {
            ShowProductno = GetShowSetting("ShowProductno", true);
            ShowProductname = GetShowSetting("ShowProductname", true);
            // Both number and name on are shown as the one ProductInfo line.
            ShowProductInfo = ShowProductno && ShowProductname;
            if (ShowProductInfo)
            {
                ShowProductno = ShowProductname = false;
            }
            ShowQuantity = GetShowSetting("ShowQuantity", true);
            ShowPrice = GetShowSetting("ShowPrice", true);
            ShowLocation = GetShowSetting("ShowLocation", true);
            ShowUnit = GetShowSetting("ShowUnit", true);
            // Also passed to every product search, and required by SelectUnitCommand.
            Units = GetShowSetting("Units", true);
            ShowTotalPrice = GetShowSetting("ShowTotalPrice", true);
            ShowBackButton = GetShowSetting("ShowBackButton", true);
            ShowDeleteLineButton = GetShowSetting("ShowDeleteLineButton", true);
            // Without an order head there is no header page to open.
            ShowHeadInfoButton = GetShowSetting("ShowHeadInfoButton", true) && !configService.GetSetting(Routine, "OrderHead").EqualsIgnoreCase("off");
            ShowMoreButton = GetShowSetting("ShowMoreButton", true);
            ShowPrintLineButton = GetShowSetting("ShowPrintLineButton", true);
            ShowSendButton = GetShowSetting("ShowSendButton", true);
            ProductnoColumnWidth = GetWidthSetting("ProductnoColumnWidth", 20);
            ProductnameColumnWidth = GetWidthSetting("ProductnameColumnWidth", 55);
            QuantityColumnWidth = GetWidthSetting("QuantityColumnWidth", 10);
            UnitColumnWidth = GetWidthSetting("UnitColumnWidth", 15);
            // Read the same way as ScanQuantity: "60.5" gives 60.5, and anything that does not
            // parse gives 50.
            HeaderWidth = double.TryParse(configService.GetSetting(Routine, "HeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double width) ? width : 50;
            ProductSearchMethod = configService.GetSetting(Routine, "ProductSearchMethod");
        }

        /// <summary>
        /// Returns true when the key was handled. Actions share a 300 ms guard on LastKeyDown
        /// against key repeat.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                int index;
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        // At the first line, or with no line selected (-1), nothing moves.
                        index = Lines.IndexOf(SelectedLine);
                        if (index > 0)
                        {
                            deviceService.RunOnMainThread(() => ItemTapped(Lines[index - 1]));
                        }
                        // Arrow keys count as handled even when the selection does not move.
                        return true;
                    case KeyCode.DpadDown:
                        // With no selected line the index is -1, so Down selects the first line.
                        index = Lines.IndexOf(SelectedLine);
                        if (Lines.Count > index + 1)
                        {
                            deviceService.RunOnMainThread(() => ItemTapped(Lines[index + 1]));
                        }
                        return true;
                    case KeyCode.F1:
                        // A second F1 within 300 ms, for example 200 ms later, is ignored.
                        // LastKeyDown moves on even when the send button is hidden.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            if (ShowSendButton)
                            {
                                Send();
                            }
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.F9:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.Back:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            if (ShowBackButton)
                            {
                                RunGoBack();
                            }
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                }
            }
            catch
            {
            }
            // Other keys, and keys whose handling threw, are reported as not handled.
            return false;
        }

        public override void Activate()
        {
            try
            {
                // The page takes over the shared key, scanner and barcode back handlers;
                // Deactivate clears them again.
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = RunGoBack;
            }
            catch
            {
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
            catch
            {
            }
        }
    }
}
