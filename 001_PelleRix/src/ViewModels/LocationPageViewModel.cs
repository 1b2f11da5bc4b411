/*
 * Drives a location screen where typed or scanned text is first matched against locations. Once a
 * location is active, input that matches no location falls back to a product search or, in batch
 * mode, a batch search, and the mode also switches the grid columns. A single hit is handled at
 * once, while several hits open a list page, and OnNavigatingTo handles the returned keys such as
 * selectedLocation, selectedProduct or selectedBatch. A product or batch already in Items has its
 * quantity raised by one; one not listed can be moved to the active location with a PUT to the
 * API, then written to the local repository and appended. Slow steps run inside Task.Run after
 * IsBusy is set, and IsBusy is cleared on the main thread in finally blocks. Activate and
 * Deactivate attach and detach this instance's key, scan and barcode-command handlers on shared
 * singletons.
 */
using PelleRix.Exceptions;
using Newtonsoft.Json;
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
    /// Holds one location's rows at a time: LocationDict and Location describe the active location,
    /// Items holds its products or batches as observable rows, and SelectedItem is the row that
    /// commands, quantity edits and printing act on. Members used unqualified here but not
    /// declared, such as Text, IsBusy, Routine, LastKeyDown, RunSelectLocation and RunNewGTIN, are
    /// inherited through BxViewModel.
    /// </summary>
    public class LocationPageViewModel : BxViewModel, INavigationAware
    {
        /// <summary>
        /// Service references kept from the constructor; translationService, dataService and
        /// fileService are handed only to the base class and not stored here.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly IDialogService dialogService;
        private readonly IBxRepository bxRepository;
        private readonly IApiCallManager apiCallManager;
        private readonly IProductSearchService productSearchService;
        private readonly IDeviceService deviceService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IPrintService printService;
        private readonly IErrorReportService errorReportService;
        private readonly IToastService toastService;

        /// <summary>
        /// Record of the active location as returned by the location lookup. It is merged ahead of
        /// each row in PrintLabel and FastPrint, and SearchModeToggled uses it to reload the same
        /// location in the other mode.
        /// </summary>
        public IDictionary<string, object> LocationDict { get; set; }
        /// <summary>
        /// Product picked while smart locations are on, kept while SmartLocationPage is open so
        /// that LocationChanged can add it if its new locations include the active one.
        /// </summary>
        public IDictionary<string, object> SmartLocationProduct { get; set; }
        /// <summary>
        /// Compared with OnlineOnly, ignoring case, to choose API lookups over the local repository
        /// in GetProducts and GetProduct; it is also handed to the product search service and to
        /// the product-list overload of GetProducts.
        /// </summary>
        public string ProductSearchMethod { get; set; }
        /// <summary>
        /// Forwarded to the product search parameters; ApplyConfig resets it to true before reading
        /// the routine's Units setting.
        /// </summary>
        public bool Units { get; set; }
        /// <summary>
        /// When true, a product's location field may hold several locations joined by
        /// SmartLocationSeparator, and product loading, new-location handling and LocationChanged
        /// take their smart-location branches.
        /// </summary>
        public bool SmartLocation { get; set; }
        private bool _batchSearchMode;
        /// <summary>
        /// Setting the mode also swaps the two tab underline colors, so the product and batch tabs
        /// always show opposite colors; the grid columns change separately in ApplySearchMode.
        /// </summary>
        public bool BatchSearchMode
        {
            get { return _batchSearchMode; }
            set
            {
                SetProperty(ref _batchSearchMode, value);
                ProductModeLineColor = value ? Color.FromHex("D2D3D6") : Color.FromHex("2196F3");
                BatchModeLineColor = value ? Color.FromHex("2196F3") : Color.FromHex("D2D3D6");
            }
        }

        /// <summary>
        /// Width passed to AddClientUI for the overview header; OnNavigatingTo runs ApplyConfig
        /// before AddClientUIToPage, so a configured width is in place when it is read.
        /// </summary>
        private double _overviewHeaderWidth = 50;
        public double OverviewHeaderWidth
        {
            get { return _overviewHeaderWidth; }
            set { SetProperty(ref _overviewHeaderWidth, value); }
        }

        private string _productModeButtonText;
        public string ProductModeButtonText
        {
            get { return _productModeButtonText; }
            set { SetProperty(ref _productModeButtonText, value); }
        }

        private bool _showProductModeButton = true;
        public bool ShowProductModeButton
        {
            get { return _showProductModeButton; }
            set { SetProperty(ref _showProductModeButton, value); }
        }

        private Color _productModeLineColor = Color.FromHex("1A237E");
        public Color ProductModeLineColor
        {
            get { return _productModeLineColor; }
            set { SetProperty(ref _productModeLineColor, value); }
        }

        private string _batchModeButtonText;
        public string BatchModeButtonText
        {
            get { return _batchModeButtonText; }
            set { SetProperty(ref _batchModeButtonText, value); }
        }

        private bool _showBatchModeButton = true;
        public bool ShowBatchModeButton
        {
            get { return _showBatchModeButton; }
            set { SetProperty(ref _showBatchModeButton, value); }
        }

        private Color _batchModeLineColor = Color.FromHex("D2D3D6");
        public Color BatchModeLineColor
        {
            get { return _batchModeLineColor; }
            set { SetProperty(ref _batchModeLineColor, value); }
        }

        private string _searchText = "";
        public string SearchText
        {
            get { return _searchText; }
            set { SetProperty(ref _searchText, value); }
        }

        private string _searchPlaceholder;
        public string SearchPlaceholder
        {
            get { return _searchPlaceholder; }
            set { SetProperty(ref _searchPlaceholder, value); }
        }

        private bool _showSearch = true;
        public bool ShowSearch
        {
            get { return _showSearch; }
            set { SetProperty(ref _showSearch, value); }
        }

        private bool _searchFocused;
        public bool SearchFocused
        {
            get { return _searchFocused; }
            set { SetProperty(ref _searchFocused, value); }
        }

        /// <summary>
        /// Text of the active location. LocationChanged compares it case-insensitively with new
        /// locations, and it is the target of product and batch moves.
        /// </summary>
        private string _loaction;
        public string Location
        {
            get { return _loaction; }
            set { SetProperty(ref _loaction, value); }
        }

        private bool _showLocation = true;
        public bool ShowLocation
        {
            get { return _showLocation; }
            set { SetProperty(ref _showLocation, value); }
        }

        private string _quantityHeader;
        public string QuantityHeader
        {
            get { return _quantityHeader; }
            set { SetProperty(ref _quantityHeader, value); }
        }

        /// <summary>
        /// Quantity entry text; QuantityUnfocused parses it with the current culture, and
        /// ShowProduct and SetQuantity rewrite it from the selected row.
        /// </summary>
        private string _quantity = "";
        public string Quantity
        {
            get { return _quantity; }
            set { SetProperty(ref _quantity, value); }
        }

        private bool _showQuantity = false;
        public bool ShowQuantity
        {
            get { return _showQuantity; }
            set { SetProperty(ref _showQuantity, value); }
        }

        private bool _quantityFocused;
        public bool QuantityFocused
        {
            get { return _quantityFocused; }
            set { SetProperty(ref _quantityFocused, value); }
        }

        /// <summary>
        /// The row that the GTIN, new-location, change-all and print actions operate on.
        /// </summary>
        private ObservableDictionary<string, object> _selectedItem;
        public ObservableDictionary<string, object> SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                SetProperty(ref _selectedItem, value);
                // A null selection disables the GTIN, location and change-all buttons together,
                // and each of those setters also updates its button color; printing is enabled
                // separately once a location is chosen.
                NewGtinButtonEnabled = NewLocationButtonEnabled = ChangeAllLocationsButtonEnabled = value != null;
            }
        }

        /// <summary>
        /// Rows shown in the grid. SetItems replaces the whole collection, while moves and removals
        /// edit it in place, so bindings see both property changes and collection changes.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get { return _items; }
            set
            {
                SetProperty(ref _items, value);
            }
        }

        /// <summary>
        /// Starting widths equal the product-mode defaults in ApplySearchMode: 25, 45, 0, 0, 0, 15,
        /// 15 and 0 for product number through reserved quantity.
        /// </summary>
        private GridLength _productnoColumnWidth = 25d.GetGridLength();
        public GridLength ProductnoColumnWidth
        {
            get { return _productnoColumnWidth; }
            set { SetProperty(ref _productnoColumnWidth, value); }
        }

        private string _productnoColumnHeader;
        public string ProductnoColumnHeader
        {
            get { return _productnoColumnHeader; }
            set { SetProperty(ref _productnoColumnHeader, value); }
        }

        private GridLength _productnameColumnWidth = 45d.GetGridLength();
        public GridLength ProductnameColumnWidth
        {
            get { return _productnameColumnWidth; }
            set { SetProperty(ref _productnameColumnWidth, value); }
        }

        private string _productnameColumnHeader;
        public string ProductnameColumnHeader
        {
            get { return _productnameColumnHeader; }
            set { SetProperty(ref _productnameColumnHeader, value); }
        }

        private GridLength _batchnoColumnWidth = 0d.GetGridLength();
        public GridLength BatchnoColumnWidth
        {
            get { return _batchnoColumnWidth; }
            set { SetProperty(ref _batchnoColumnWidth, value); }
        }

        private string _batchnoColumnHeader;
        public string BatchnoColumnHeader
        {
            get { return _batchnoColumnHeader; }
            set { SetProperty(ref _batchnoColumnHeader, value); }
        }

        private GridLength _batchidColumnWidth = 0d.GetGridLength();
        public GridLength BatchidColumnWidth
        {
            get { return _batchidColumnWidth; }
            set { SetProperty(ref _batchidColumnWidth, value); }
        }

        private string _batchidColumnHeader;
        public string BatchidColumnHeader
        {
            get { return _batchidColumnHeader; }
            set { SetProperty(ref _batchidColumnHeader, value); }
        }

        private GridLength _expiryDateColumnWidth = 0d.GetGridLength();
        public GridLength ExpiryDateColumnWidth
        {
            get { return _expiryDateColumnWidth; }
            set { SetProperty(ref _expiryDateColumnWidth, value); }
        }

        private string _expiryDateColumnHeader;
        public string ExpiryDateColumnHeader
        {
            get { return _expiryDateColumnHeader; }
            set { SetProperty(ref _expiryDateColumnHeader, value); }
        }

        private GridLength _stockQuantityColumnWidth = 15d.GetGridLength();
        public GridLength StockQuantityColumnWidth
        {
            get { return _stockQuantityColumnWidth; }
            set { SetProperty(ref _stockQuantityColumnWidth, value); }
        }

        private string _stockQuantityColumnHeader;
        public string StockQuantityColumnHeader
        {
            get { return _stockQuantityColumnHeader; }
            set { SetProperty(ref _stockQuantityColumnHeader, value); }
        }

        private GridLength _poQuantityColumnWidth = 15d.GetGridLength();
        public GridLength PoQuantityColumnWidth
        {
            get { return _poQuantityColumnWidth; }
            set { SetProperty(ref _poQuantityColumnWidth, value); }
        }

        private string _poQuantityColumnHeader;
        public string PoQuantityColumnHeader
        {
            get { return _poQuantityColumnHeader; }
            set { SetProperty(ref _poQuantityColumnHeader, value); }
        }

        private GridLength _reservedQuantityColumnWidth = 0d.GetGridLength();
        public GridLength ReservedQuantityColumnWidth
        {
            get { return _reservedQuantityColumnWidth; }
            set { SetProperty(ref _reservedQuantityColumnWidth, value); }
        }

        private string _reservedQuantityColumnHeader;
        public string ReservedQuantityColumnHeader
        {
            get { return _reservedQuantityColumnHeader; }
            set { SetProperty(ref _reservedQuantityColumnHeader, value); }
        }

        private string _backButtonText;
        public string BackButtonText
        {
            get { return _backButtonText; }
            set { SetProperty(ref _backButtonText, value); }
        }

        private string _printLabelButtonText;
        public string PrintLabelButtonText
        {
            get { return _printLabelButtonText; }
            set { SetProperty(ref _printLabelButtonText, value); }
        }

        private bool _showPrintLabelButton = true;
        public bool ShowPrintLabelButton
        {
            get { return _showPrintLabelButton; }
            set { SetProperty(ref _showPrintLabelButton, value); }
        }

        /// <summary>
        /// Turned on by LocationSelected and read by both PrintLabelCommand and the print shortcut
        /// in KeyDown; like the other button flags, its setter also sets the matching button color.
        /// </summary>
        private bool _printLabelButtonEnabled;
        public bool PrintLabelButtonEnabled
        {
            get { return _printLabelButtonEnabled; }
            set
            {
                SetProperty(ref _printLabelButtonEnabled, value);
                PrintLabelButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }

        private Color _printLabelButtonColor = Color.FromHex("D2D3D6");
        public Color PrintLabelButtonColor
        {
            get { return _printLabelButtonColor; }
            set { SetProperty(ref _printLabelButtonColor, value); }
        }

        private string _newGtinButtonText;
        public string NewGtinButtonText
        {
            get { return _newGtinButtonText; }
            set { SetProperty(ref _newGtinButtonText, value); }
        }

        private bool _showNewGtinButton = true;
        public bool ShowNewGtinButton
        {
            get { return _showNewGtinButton; }
            set { SetProperty(ref _showNewGtinButton, value); }
        }

        private bool _newGtinButtonEnabled;
        public bool NewGtinButtonEnabled
        {
            get { return _newGtinButtonEnabled; }
            set
            {
                SetProperty(ref _newGtinButtonEnabled, value);
                NewGtinButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }

        private Color _newGtinButtonColor = Color.FromHex("D2D3D6");
        public Color NewGtinButtonColor
        {
            get { return _newGtinButtonColor; }
            set { SetProperty(ref _newGtinButtonColor, value); }
        }

        private string _changeAllLocationsButtonText;
        public string ChangeAllLocationsButtonText
        {
            get { return _changeAllLocationsButtonText; }
            set { SetProperty(ref _changeAllLocationsButtonText, value); }
        }

        /// <summary>
        /// Unlike most Show flags this starts false, and ApplySearchMode sets it from a
        /// mode-specific setting that must equal true.
        /// </summary>
        private bool _showChangeAllLocationsButton;
        public bool ShowChangeAllLocationsButton
        {
            get { return _showChangeAllLocationsButton; }
            set { SetProperty(ref _showChangeAllLocationsButton, value); }
        }

        private bool _changeAllLocationsButtonEnabled;
        public bool ChangeAllLocationsButtonEnabled
        {
            get { return _changeAllLocationsButtonEnabled; }
            set
            {
                SetProperty(ref _changeAllLocationsButtonEnabled, value);
                ChangeAllLocationsButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }

        private Color _changeAllLocationsButtonColor = Color.FromHex("D2D3D6");
        public Color ChangeAllLocationsButtonColor
        {
            get { return _changeAllLocationsButtonColor; }
            set { SetProperty(ref _changeAllLocationsButtonColor, value); }
        }

        private string _newLocationButtonText;
        public string NewLocationButtonText
        {
            get { return _newLocationButtonText; }
            set { SetProperty(ref _newLocationButtonText, value); }
        }

        private bool _showNewLocationButton = true;
        public bool ShowNewLocationButton
        {
            get { return _showNewLocationButton; }
            set { SetProperty(ref _showNewLocationButton, value); }
        }

        private bool _newLocationButtonEnabled;
        public bool NewLocationButtonEnabled
        {
            get { return _newLocationButtonEnabled; }
            set
            {
                SetProperty(ref _newLocationButtonEnabled, value);
                NewLocationButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }

        private Color _newLocationButtonColor = Color.FromHex("D2D3D6");
        public Color NewLocationButtonColor
        {
            get { return _newLocationButtonColor; }
            set { SetProperty(ref _newLocationButtonColor, value); }
        }

        /// <summary>
        /// Caps on result counts for location, product and batch lookups; ApplyConfig changes them
        /// only with values that int.TryParse accepts.
        /// </summary>
        public int LocationLimit { get; set; } = 1000;
        public int ProductLimit { get; set; } = 1000;
        public int BatchLimit { get; set; } = 1000;
        /// <summary>
        /// Every character of this string acts as a separator, because GetSmartLocations splits on
        /// ToCharArray; with ";," the value "A1;B2,C3" yields A1, B2 and C3.
        /// </summary>
        public string SmartLocationSeparator { get; set; } = " ";

        public LocationPageViewModel(
            INavigationService navigationService,
            IDialogService dialogService,
            IBxRepository bxRepository,
            IApiCallManager apiCallManager,
            IProductSearchService productSearchService,
            IDeviceService deviceService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IPrintService printService,
            IDataService dataService,
            IFileService fileService,
            IToastService toastService,
            IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.dialogService = dialogService;
            this.bxRepository = bxRepository;
            this.apiCallManager = apiCallManager;
            this.productSearchService = productSearchService;
            this.deviceService = deviceService;
            this.timeService = timeService;
            this.configService = configService;
            this.printService = printService;
            this.errorReportService = errorReportService;
            this.toastService = toastService;

            // Routine names the configuration section that most settings are read from;
            // OnNavigatingTo may replace it with the session's current routine before the config
            // is applied.
            Routine = "location";
            Screen = "location";
        }

        /// <summary>
        /// Each command property builds a new command on every read, and the can-execute lambdas
        /// read the Enabled flags that follow SelectedItem and the location choice. A typed search
        /// passes the text as the GTIN with no location extra and scanned false.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () => { RunSearch(new ScannerData { GTIN = SearchText }, false); });
        public BxCommand SelectProductModeCommand => new BxCommand(timeService, () => { RunSearchModeToggled(false); });
        public BxCommand SelectBatchModeCommand => new BxCommand(timeService, () => { RunSearchModeToggled(true); });
        public DelegateCommand QuantityUnfocusedCommand => new DelegateCommand(QuantityUnfocused);
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);
        public BxCommand PrintLabelCommand => new BxCommand(timeService, PrintLabel, () => { return PrintLabelButtonEnabled; });
        public BxCommand NewGtinCommand => new BxCommand(timeService, () => { RunNewGTIN(SelectedItem); }, () => { return NewGtinButtonEnabled; });
        public BxCommand NewLocationCommand => new BxCommand(timeService, NewLocation, () => { return NewLocationButtonEnabled; });
        public BxCommand ChangeAllLocationsCommand => new BxCommand(timeService, ChangeAllLocations, () => { return ChangeAllLocationsButtonEnabled; });

        /// <summary>
        /// Sets IsBusy here and leaves NavigateToProductChangeLocationPage to clear it in its
        /// finally block, after that method has added all current rows to the parameters.
        /// </summary>
        private void ChangeAllLocations()
        {
            IsBusy = true;

            Task.Run(() => { NavigateToProductChangeLocationPage(true); });
        }

        private void NewLocation()
        {
            try
            {
                IsBusy = true;

                // Only product mode with smart locations edits the selected row's locations on
                // SmartLocationPage; every other case, including batch mode, opens the
                // change-location page for the selected row alone.
                if (SmartLocation && !BatchSearchMode)
                    Task.Run(() => { NavigateToSmartLocationPage(SelectedItem); });
                else
                    Task.Run(() => { NavigateToProductChangeLocationPage(false); });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread, so the blocking 100 ms wait does not hold the UI thread, and
        /// the navigation itself is posted to the main thread. IsBusy, set by the caller, is
        /// cleared in finally whether the navigation was posted or an error was shown.
        /// </summary>
        public void NavigateToSmartLocationPage(IDictionary<string, object> product)
        {
            try
            {
                Task.Delay(100).Wait();

                var parameters = new NavigationParameters { { "product", product } };
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("SmartLocationPage", parameters); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Parameters are built from SelectedItem as it is when the worker runs. In batch mode the
        /// same row is sent as both product and batch, and with changeAll a list copy of Items
        /// holding the same row objects is added. OnNavigatingTo sends the changedLocation,
        /// changedAllLocations and changedLocationForProductnos keys to LocationChanged.
        /// </summary>
        public void NavigateToProductChangeLocationPage(bool changeAll)
        {
            try
            {
                Task.Delay(100).Wait();

                var parameters = new NavigationParameters { { "product", SelectedItem } };
                if (BatchSearchMode)
                {
                    parameters.Add("batch", SelectedItem);
                }
                if (changeAll)
                {
                    parameters.Add("items", Items.ToList());
                }

                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("ProductChangeLocationPage", parameters); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Reads the routine's default layout and printer and opens the print page with one
        /// dictionary built from the location record and the selected row.
        /// </summary>
        private void PrintLabel()
        {
            try
            {
                var defaultLayout = configService.GetSetting(Routine, "DefaultLayout", true);
                var defaultPrinter = configService.GetSetting(Routine, "DefaultPrinter", true);
                // The location record is listed first and the selected row second, so location
                // fields and row fields reach the label page in a single dictionary.
                var product = Extensions.MergeDictionaries(new IDictionary<string, object>[] { LocationDict, SelectedItem });
                var parameters = new NavigationParameters { { "product", product }, { "defaultLayout", defaultLayout }, { "defaultPrinter", defaultPrinter } };
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("PrintLabelPage", parameters); });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Shared by the back command, the Back key and the barcode go-back handler. The try only
        /// covers posting the call to the main thread, and the task from GoBackAsync is not
        /// awaited.
        /// </summary>
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(); });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Reassigns only when a different row was tapped, so tapping the selected row again just
        /// refreshes the quantity text and focus without rerunning the SelectedItem setter. KeyDown
        /// also calls this for the arrow keys.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedItem)
                {
                    SelectedItem = item;
                }

                ShowProduct(SelectedItem);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                // With a hardware keyboard the search field is refocused after every tap.
                // ShowProduct may already have posted a quantity-field focus request; this search
                // request is posted after it.
                if (CurrentSession.Instance.HardwareKeyboard && ShowSearch)
                    deviceService.RunOnMainThread(() => { SearchFocused = true; });
            }
        }

        /// <summary>
        /// Commits the entry only on a real loss of focus and returns early while QuantityFocused
        /// is still true.
        /// </summary>
        private void QuantityUnfocused()
        {
            try
            {
                if (QuantityFocused)
                    return;

                // Parsed with the current culture, so in a culture whose decimal separator is a
                // comma "2,5" becomes 2.5. An empty or non-numeric entry throws and ends in the
                // error alert.
                var quantity = double.Parse(Quantity, CultureInfo.CurrentCulture);
                SetQuantity(quantity);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                errorReportService.CaptureException(ex);
            }
            finally
            {
                if (CurrentSession.Instance.HardwareKeyboard && ShowSearch)
                    deviceService.RunOnMainThread(() => { SearchFocused = true; });
            }
        }

        /// <summary>
        /// Compares after rounding both sides to four decimals, so 3.00004 against a stored 3
        /// counts as unchanged and neither the entry text nor the row is touched. A real change
        /// rewrites both.
        /// </summary>
        public void SetQuantity(double quantity)
        {
            quantity = Math.Round(quantity, 4);
            var oldQuantity = Math.Round(SelectedItem.Get<double>("quantity"), 4);
            if (quantity == oldQuantity)
                return;

            Quantity = quantity.ToString();
            SelectedItem["quantity"] = quantity;
        }

        /// <summary>
        /// A tap on the mode that is already active does nothing. Otherwise the switch runs on a
        /// worker thread, and SearchModeToggled clears IsBusy when it finishes.
        /// </summary>
        private void RunSearchModeToggled(bool batchSearchMode)
        {
            try
            {
                if (BatchSearchMode == batchSearchMode)
                    return;

                IsBusy = true;

                Task.Run(async () => { await SearchModeToggled(batchSearchMode); });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Clears the rows and swaps the column layout before reloading the active location, so the
        /// same location reappears in the new mode. With no location chosen yet, the list is simply
        /// left empty.
        /// </summary>
        public async Task SearchModeToggled(bool batchSearchMode)
        {
            try
            {
                BatchSearchMode = batchSearchMode;

                Items.Clear();

                ApplySearchMode();

                // On a null LocationDict the lifted comparison null > 0 is false, so nothing
                // reloads before the first location is chosen.
                if (LocationDict?.Count > 0)
                    await LocationSelected(LocationDict);

                if (CurrentSession.Instance.HardwareKeyboard && ShowSearch)
                    deviceService.RunOnMainThread(() => { SearchFocused = true; });
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Batch mode reads the BatchMode-prefixed width keys, whose defaults hide the description
        /// and PO columns and show batch number; product mode reads the plain keys. The change-all
        /// button is shown per mode only when its setting equals true.
        /// </summary>
        public void ApplySearchMode()
        {
            if (BatchSearchMode)
            {
                ProductnoColumnWidth = GetColumnWidth("BatchModeProductnoColumnWidth", 25);
                ProductnameColumnWidth = GetColumnWidth("BatchModeProductnameColumnWidth", 0);
                BatchnoColumnWidth = GetColumnWidth("BatchModeBatchnoColumnWidth", 25);
                BatchidColumnWidth = GetColumnWidth("BatchModeBatchidColumnWidth", 0);
                ExpiryDateColumnWidth = GetColumnWidth("BatchModeExpiryDateColumnWidth", 0);
                StockQuantityColumnWidth = GetColumnWidth("BatchModeStockQuantityColumnWidth", 15);
                PoQuantityColumnWidth = GetColumnWidth("BatchModePoQuantityColumnWidth", 0);
                ReservedQuantityColumnWidth = GetColumnWidth("BatchModeReservedQuantityColumnWidth", 0);

                ShowChangeAllLocationsButton = configService.GetSetting(Routine, "ShowBatchModeChangeAllLocationsButton") == "true";
                return;
            }

            ProductnoColumnWidth = GetColumnWidth("ProductnoColumnWidth", 25);
            ProductnameColumnWidth = GetColumnWidth("ProductnameColumnWidth", 45);
            BatchnoColumnWidth = GetColumnWidth("BatchnoColumnWidth", 0);
            BatchidColumnWidth = GetColumnWidth("BatchidColumnWidth", 0);
            ExpiryDateColumnWidth = GetColumnWidth("ExpiryDateColumnWidth", 0);
            StockQuantityColumnWidth = GetColumnWidth("StockQuantityColumnWidth", 15);
            PoQuantityColumnWidth = GetColumnWidth("PoQuantityColumnWidth", 15);
            ReservedQuantityColumnWidth = GetColumnWidth("ReservedQuantityColumnWidth", 0);

            ShowChangeAllLocationsButton = configService.GetSetting(Routine, "ShowChangeAllLocationsButton") == "true";
        }

        /// <summary>
        /// Accepts only digits with a decimal point, read with the invariant culture: "12.5" gives
        /// 12.5, while "12,5", "-5", padded text or a missing setting fall back to defaultValue.
        /// The GetGridLength extension turns the number into the GridLength.
        /// </summary>
        public GridLength GetColumnWidth(string configProperty, double defaultValue)
        {
            GridLength columnWidth;
            if (double.TryParse(configService.GetSetting(Routine, configProperty), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var columnWidthValue))
                columnWidth = columnWidthValue.GetGridLength();
            else
                columnWidth = defaultValue.GetGridLength();

            return columnWidth;
        }

        /// <summary>
        /// Sets IsBusy and starts Search on a worker thread without awaiting it, so Search reports
        /// its own errors and clears IsBusy in its finally block. This catch only sees failures in
        /// starting the task.
        /// </summary>
        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            try
            {
                IsBusy = true;

                Task.Run(() => { return Search(scannerData, scanned); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                deviceService.RunOnMainThread(() => { IsBusy = false; });
                errorReportService.CaptureException(ex);
            }
        }

        public async Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                // A location carried in the scanner's extra data takes precedence over the GTIN.
                // locationScanned records that the code was explicitly a location, which later
                // prevents the fallback to product or batch search.
                var searchText = scannerData.Extra?.Get("location") ?? scannerData.GTIN;
                var locationScanned = !string.IsNullOrWhiteSpace(scannerData.Extra?.Get("location"));
                // Blank input is rejected with a translated message and no lookup is made.
                if (string.IsNullOrWhiteSpace(searchText))
                    throw new BxException(Text("Browsing not available"));

                var locations = await SearchLocations(searchText, scanned);
                await CheckLocationSearchResults(locations, searchText, scanned, locationScanned);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Decision order: with no matching location, an active location and input that was not a
        /// scanned location, batches or products are searched in the current mode; no match in any
        /// other case reports nothing found; one match opens that location; several go to a
        /// selection list. Example: with A1 active, typing a product number that matches no
        /// location runs the product search.
        /// </summary>
        public async Task CheckLocationSearchResults(List<IDictionary<string, object>> locations, string searchText, bool scanned, bool locationScanned)
        {
            if (locations == null || !locations.Any())
            {
                if (!string.IsNullOrWhiteSpace(Location) && !locationScanned)
                {
                    if (BatchSearchMode)
                    {
                        var batches = await SearchBatches(searchText);
                        await CheckBatchSearchResults(batches, searchText, scanned);
                    }
                    else
                    {
                        var products = await SearchProducts(searchText, scanned);
                        await CheckProductSearchResults(products, searchText, scanned);
                    }
                }
                else
                {
                    await NoItemsFound(searchText, scanned);
                }

                return;
            }

            if (locations.Count == 1)
                await LocationSelected(locations[0]);
            else
            {
                SearchText = "";
                // The key passed here matches the selectedLocation key that OnNavigatingTo checks
                // before calling LocationSelected.
                RunSelectLocation("selectedLocation", "", locations);
            }
        }

        /// <summary>
        /// Makes locationDict the active location and loads its rows. In batch mode the batches are
        /// fetched first, their distinct product numbers are looked up in one call, and each batch
        /// is merged with the product whose number matches ignoring case. In product mode the
        /// products at the location are loaded directly.
        /// </summary>
        public async Task LocationSelected(IDictionary<string, object> locationDict)
        {
            SearchText = "";
            LocationDict = locationDict;
            Location = locationDict.Get("location");
            PrintLabelButtonEnabled = true;

            if (BatchSearchMode)
            {
                var batches = await GetBatches(locationDict.Get("location"));
                // Distinct keeps one lookup entry per product number even when a location holds
                // several batches of the same product.
                var productnos = batches.Select(b => b.Get("productno")).Distinct().ToList();
                var products = await GetProducts(productnos, ProductSearchMethod);
                for (int i = 0; i < batches.Count; i++)
                {
                    var product = products?.FirstOrDefault(p => p.Get("productno").EqualsIgnoreCase(batches[i].Get("productno")));
                    batches[i] = Extensions.MergeDictionaries(new IDictionary<string, object>[] { batches[i], product }).ToObservable();
                }
                SetItems(batches);
            }
            else
            {
                var products = await GetProducts(locationDict.Get("location"));
                SetItems(products);
            }
        }

        /// <summary>
        /// Wraps each dictionary as an observable row and replaces the collection, then selects the
        /// first row on the main thread. For an empty list the selection becomes null, which
        /// disables the row buttons.
        /// </summary>
        public void SetItems(List<IDictionary<string, object>> items)
        {
            Items = new ObservableCollection<ObservableDictionary<string, object>>(items.Select(p => p.ToObservable()));
            SelectFirstItem();
        }

        /// <summary>
        /// Mirrors the location case: no batches reports nothing found, one goes to BatchSelected,
        /// and several are merged with their products and shown on LocationBatchListPage.
        /// OnNavigatingTo calls BatchSelected when navigation brings a selectedBatch key.
        /// </summary>
        public async Task CheckBatchSearchResults(List<IDictionary<string, object>> batches, string searchText, bool scanned)
        {
            if (batches == null || !batches.Any())
            {
                await NoItemsFound(searchText, scanned);
                return;
            }

            if (batches.Count == 1)
            {
                await BatchSelected(batches[0]);
                return;
            }

            SearchText = "";

            var productnos = batches.Select(b => b.Get("productno")).Distinct().ToList();
            var products = await GetProducts(productnos, ProductSearchMethod);
            var batchList = new List<IDictionary<string, object>>();
            foreach (var batch in batches)
            {
                var product = products?.FirstOrDefault(p => p.Get("productno").EqualsIgnoreCase(batch.Get("productno")));
                var dict = Extensions.MergeDictionaries(new IDictionary<string, object>[] { batch, product });
                batchList.Add(dict);
            }
            // Awaits the worker that performs the delayed navigation; that worker clears IsBusy in
            // its finally block.
            await Task.Run(() => { NavigateToBatchListPage(batchList); });
        }

        /// <summary>
        /// A batch counts as already listed only when product number, batch number and batch id all
        /// match, ignoring case. A listed batch has its quantity raised, and an unlisted one may be
        /// moved to the active location.
        /// </summary>
        public async Task BatchSelected(IDictionary<string, object> batch)
        {
            SearchText = "";

            var item = Items.FirstOrDefault(i => i.Get("productno").EqualsIgnoreCase(batch.Get("productno")) && i.Get("batchno").EqualsIgnoreCase(batch.Get("batchno")) && i.Get("batchid").EqualsIgnoreCase(batch.Get("batchid")));
            if (item != null)
            {
                ItemFound(item);
            }
            else
            {
                // IsBusy is cleared while the confirmation is open and set again only if the move
                // goes ahead; MoveBatchToLocation clears it at the end.
                deviceService.RunOnMainThread(() => { IsBusy = false; });

                var moveBatchToLocation = true;
                // The question is asked unless the setting is exactly false, so a missing setting
                // still asks. Answering no leaves the list unchanged.
                if (configService.GetSetting(Routine, "ShowMoveBatchDialog") != "false")
                {
                    var message = Text("Move batch with productno") + " " + batch.Get("productno") + " " + Text("and batchno") + " " + batch.Get("batchno") + " " + Text("to location") + " " + Location + "?";
                    moveBatchToLocation = await dialogService.DisplayAlert(Text("Move?"), message, Text("YES"), Text("NO"), false);
                }

                if (moveBatchToLocation)
                {
                    deviceService.RunOnMainThread(() => { IsBusy = true; });

                    await MoveBatchToLocation(batch, Location);
                }
            }
        }

        /// <summary>
        /// The PUT must succeed before the local Batch table is updated, the toast shown and the
        /// row added, so a failed call changes nothing locally. The error text falls back to the
        /// HTTP status code when the response carries none.
        /// </summary>
        public async Task MoveBatchToLocation(IDictionary<string, object> batch, string location)
        {
            try
            {
                // The payload's fromlocation comes from the batch's own location field, which
                // still holds the old value at this point.
                var send = PrepareBatchToSend(batch, location);
                var response = await apiCallManager.Put("products", "1.0", send);
                if (!response.Success)
                    throw new BxException(response.Error ?? response.StatusCode.ToString());

                UpdateBatchDatabase(batch, location);

                toastService.ShowToast(Text("Location changed on server"));

                // GetProduct can return null when no product has this number; the batch is listed
                // first when merging and the new location is set afterwards.
                var product = await GetProduct(batch.Get("productno"));
                var dict = Extensions.MergeDictionaries(new IDictionary<string, object>[] { batch, product });
                dict["location"] = location;
                AddItem(dict);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Same pattern as the other navigation helpers: a blocking 100 ms wait on the worker
        /// thread, navigation posted to the main thread, and IsBusy cleared in finally.
        /// </summary>
        public void NavigateToBatchListPage(List<IDictionary<string, object>> batches)
        {
            try
            {
                Task.Delay(100).Wait();

                var parameters = new NavigationParameters { { "batches", batches } };
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("LocationBatchListPage", parameters); });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// No products reports nothing found, one goes to ProductSelected, and several open
        /// ProductListPage. OnNavigatingTo calls ProductSelected when navigation brings a
        /// selectedProduct key.
        /// </summary>
        public async Task CheckProductSearchResults(List<IDictionary<string, object>> products, string searchText, bool scanned)
        {
            if (products == null || !products.Any())
            {
                await NoItemsFound(searchText, scanned);
                return;
            }

            if (products.Count == 1)
                await ProductSelected(products[0]);
            else
            {
                SearchText = "";

                var parameters = new NavigationParameters { { "products", products } };
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("ProductListPage", parameters); });
            }
        }

        /// <summary>
        /// Clears IsBusy before showing the alert. Focus returns to the search field after typed
        /// input or when a hardware keyboard is present, so a scan on a device without one leaves
        /// focus where it was.
        /// </summary>
        public async Task NoItemsFound(string searchText, bool scanned)
        {
            deviceService.RunOnMainThread(() => { IsBusy = false; });

            await dialogService.DisplayAlert(Text("Error"), Text("No items found with search") + " " + searchText, Text("OK"), configService.GetSetting("system", "sounds") != "false");

            if (!scanned || CurrentSession.Instance.HardwareKeyboard)
            {
                if (ShowSearch)
                    deviceService.RunOnMainThread(() => { SearchFocused = true; });
            }
        }

        /// <summary>
        /// A DownloadLocations setting of true in the products section searches the local
        /// repository; any other value uses the locations API. Both paths are capped by
        /// LocationLimit and receive the scanned flag.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> SearchLocations(string searchText, bool scanned)
        {
            List<IDictionary<string, object>> locations;
            if (configService.GetSetting("products", "DownloadLocations") == "true")
                locations = bxRepository.GetSearchItems("Location", "location", searchText, false, scanned, LocationLimit);
            else
                locations = await apiCallManager.GetItems("locations", "1.0", LocationLimit, "location", searchText, scanned);

            return locations;
        }

        /// <summary>
        /// Keeps only products whose location list contains the given location, ignoring case. With
        /// separator " " and location B2, "A1 B2" stays and "A1 B20" is removed. Indices are
        /// removed from the highest down so that earlier removals do not shift later ones, and the
        /// list passed in is changed and returned.
        /// </summary>
        public List<IDictionary<string, object>> FilterProductsOnSmartLocation(List<IDictionary<string, object>> products, string location)
        {
            var indToRemove = new List<int>();
            for (int i = 0; i < products.Count; i++)
            {
                var locationExists = GetSmartLocations(products[i].Get("location")).Any(l => l.EqualsIgnoreCase(location));
                if (!locationExists)
                    indToRemove.Add(i);
            }
            indToRemove.Reverse();
            foreach (var ind in indToRemove)
            {
                products.RemoveAt(ind);
            }

            return products;
        }

        /// <summary>
        /// Split keeps empty parts, so "A1  B2" with a single-space separator gives A1, an empty
        /// string and B2. Null or blank input gives an empty array.
        /// </summary>
        public string[] GetSmartLocations(string location)
        {
            string[] locations;

            if (string.IsNullOrWhiteSpace(location))
                locations = new string[] { };
            else
                locations = location.Split(SmartLocationSeparator.ToCharArray());

            return locations;
        }

        /// <summary>
        /// The source follows ProductSearchMethod. The flag passed to the lookup is the inverse of
        /// SmartLocation, and in smart mode the result is then narrowed to products whose location
        /// list contains this exact location.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetProducts(string location)
        {
            List<IDictionary<string, object>> products;
            if (!ProductSearchMethod.EqualsIgnoreCase("OnlineOnly"))
                products = bxRepository.GetSearchItems("Product", "location", location, false, !SmartLocation, ProductLimit);
            else
                products = await apiCallManager.GetItems("products", "1.0", ProductLimit, "location", location, !SmartLocation);

            if (SmartLocation)
                products = FilterProductsOnSmartLocation(products, location);

            return products;
        }

        /// <summary>
        /// Looks up one product by number, either locally or online as ProductSearchMethod selects.
        /// The online path asks for at most one result and yields null for an empty result.
        /// </summary>
        public async Task<IDictionary<string, object>> GetProduct(string productno)
        {
            IDictionary<string, object> product;
            if (!ProductSearchMethod.EqualsIgnoreCase("OnlineOnly"))
                product = bxRepository.GetItem("Product", new Dictionary<string, object> { { "productno", productno } });
            else
                product = (await apiCallManager.GetItems("products", "1.0", 1, "productno", productno, true)).FirstOrDefault();

            return product;
        }

        /// <summary>
        /// SearchFromBeginning is true only when the routine's ProductSearchFromBeginning setting
        /// equals true; the returned list is the service result's Items.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> SearchProducts(string searchText, bool scanned)
        {
            var searchParameter = new SearchParameters
            {
                SearchMethod = ProductSearchMethod,
                SearchText = searchText,
                Scanned = scanned,
                SearchFromBeginning = configService.GetSetting(Routine, "ProductSearchFromBeginning") == "true",
                Units = Units
            };

            var searchResult = await productSearchService.SearchProducts(searchParameter);

            return searchResult.Items;
        }

        /// <summary>
        /// DownloadBatches in the products section chooses between the local Batch table and the
        /// batches API. The local query takes ProductLimit as its cap and the API query takes
        /// BatchLimit.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetBatches(string location)
        {
            List<IDictionary<string, object>> batches;
            if (configService.GetSetting("products", "DownloadBatches") == "true")
                batches = bxRepository.GetSearchItems("Batch", "location", location, true, true, ProductLimit);
            else
                batches = await apiCallManager.GetItems("batches", "1.0", BatchLimit, "location", location, true, true);

            return batches;
        }

        /// <summary>
        /// Searches batches by batch number from the same source that GetBatches uses, with
        /// BatchLimit as the cap on both paths.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> SearchBatches(string searchText)
        {
            List<IDictionary<string, object>> batches;
            if (configService.GetSetting("products", "DownloadBatches") == "true")
                batches = bxRepository.GetSearchItems("Batch", "batchno", searchText, true, true, BatchLimit);
            else
                batches = await apiCallManager.GetItems("batches", "1.0", BatchLimit, "batchno", searchText, true, true);

            return batches;
        }

        /// <summary>
        /// There are three outcomes. A listed row with the same product number, ignoring case, is
        /// counted again. With smart locations the product is kept in SmartLocationProduct and
        /// SmartLocationPage opens for it. Otherwise the user may be asked to move it to the active
        /// location.
        /// </summary>
        public async Task ProductSelected(IDictionary<string, object> product)
        {
            SearchText = "";

            var item = Items.FirstOrDefault(i => i.Get("productno").EqualsIgnoreCase(product.Get("productno")));
            if (item != null)
            {
                ItemFound(item);
            }
            else if (SmartLocation)
            {
                deviceService.RunOnMainThread(() => { IsBusy = true; });
                SmartLocationProduct = product;
                // NavigateToSmartLocationPage clears IsBusy in finally after posting the
                // navigation.
                await Task.Run(() => { NavigateToSmartLocationPage(product); });
            }
            else
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });

                var moveProductToLocation = true;
                // As with batches, only a setting of exactly false skips the question.
                if (configService.GetSetting(Routine, "ShowMoveProductDialog") != "false")
                {
                    var message = Text("Move product with productno") + " " + product.Get("productno") + " " + Text("to location") + " " + Location + "?";
                    moveProductToLocation = await dialogService.DisplayAlert(Text("Move?"), message, Text("YES"), Text("NO"), false);
                }

                if (moveProductToLocation)
                {
                    deviceService.RunOnMainThread(() => { IsBusy = true; });

                    await MoveProductToLocation(product, Location);
                }
            }
        }

        /// <summary>
        /// The PUT must succeed before the local Product rows are updated and the row is added. The
        /// caller's dictionary then receives the new location and is wrapped into a new observable
        /// row.
        /// </summary>
        public async Task MoveProductToLocation(IDictionary<string, object> product, string location)
        {
            try
            {
                // Prepared before the location is overwritten below, so fromlocation carries the
                // old value; reversing these steps would send the new location in both fields.
                var send = PrepareProductToSend(product, location);
                var response = await apiCallManager.Put("products", "1.0", send);
                if (!response.Success)
                    throw new BxException(response.Error ?? response.StatusCode.ToString());

                UpdateProductDatabase(product, location);

                toastService.ShowToast(Text("Location changed on server"));

                product["location"] = location;
                AddItem(product);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// A product move identifies the item by productno and productid and sends the target
        /// location, its former location and its warehouse.
        /// </summary>
        public IDictionary<string, object> PrepareProductToSend(IDictionary<string, object> product, string location)
        {
            var productToSend = new Dictionary<string, object>
            {
                { "productno", product.Get("productno") },
                { "productid", product.Get("productid") },
                { "location", location },
                { "fromlocation", product.Get("location") },
                { "warehouse", product.Get("warehouse") }
            };
            return productToSend;
        }

        /// <summary>
        /// A batch move uses the same products endpoint as a product move but identifies the item
        /// by productno, batchid and batchno instead of productid.
        /// </summary>
        public IDictionary<string, object> PrepareBatchToSend(IDictionary<string, object> batch, string location)
        {
            var batchToSend = new Dictionary<string, object>
            {
                { "productno", batch.Get("productno") },
                { "location", location },
                { "fromlocation", batch.Get("location") },
                { "warehouse", batch.Get("warehouse") },
                { "batchid", batch.Get("batchid") },
                { "batchno", batch.Get("batchno") }
            };
            return batchToSend;
        }

        /// <summary>
        /// Sets the new location on every local Product row with this product number.
        /// </summary>
        public void UpdateProductDatabase(IDictionary<string, object> product, string location)
        {
            var update = new Dictionary<string, object> { { "location", location } };
            var where = new Dictionary<string, object> { { "productno", product.Get("productno") } };

            bxRepository.Update(update, "Product", where);
        }

        /// <summary>
        /// Local batch rows are touched only when batches are downloaded, because otherwise
        /// GetBatches and SearchBatches read from the API.
        /// </summary>
        public void UpdateBatchDatabase(IDictionary<string, object> batch, string location)
        {
            var update = new Dictionary<string, object> { { "location", location } };

            if (configService.GetSetting("products", "DownloadBatches") == "true")
            {
                var where = new Dictionary<string, object>
                {
                    { "productno", batch.Get("productno") },
                    { "batchno", batch.Get("batchno") },
                    { "batchid", batch.Get("batchid") }
                };
                bxRepository.Update(update, "Batch", where);
            }
        }

        /// <summary>
        /// Appends the row and passes it to ItemFound, so a newly added item is selected and has
        /// its quantity raised by one straight away.
        /// </summary>
        public void AddItem(IDictionary<string, object> product)
        {
            var item = product.ToObservable();
            Items.Add(item);

            ItemFound(Items.Last());
        }

        /// <summary>
        /// Each repeat find adds one to quantity, so scanning the same listed product three times
        /// adds three. When ColorWhenFound is true the row also receives a colorcode value.
        /// </summary>
        public void ItemFound(ObservableDictionary<string, object> item)
        {
            SelectedItem = item;

            SelectedItem["quantity"] = SelectedItem.Get<double>("quantity") + 1;

            if (configService.GetSetting(Routine, "ColorWhenFound") == "true")
                SelectedItem["colorcode"] = "22BB22";

            ShowProduct(SelectedItem);
        }

        /// <summary>
        /// Copies the row's quantity into the entry. With a hardware keyboard, focus goes to the
        /// quantity field if it is shown, otherwise to the search field if that is shown, otherwise
        /// nowhere.
        /// </summary>
        public void ShowProduct(IDictionary<string, object> product)
        {
            Quantity = product.Get<double>("quantity").ToString();
            if (CurrentSession.Instance.HardwareKeyboard)
            {
                if (ShowQuantity)
                    deviceService.RunOnMainThread(() => { QuantityFocused = true; });
                else if (ShowSearch)
                    deviceService.RunOnMainThread(() => { SearchFocused = true; });
            }
        }

        /// <summary>
        /// Copies each entry of the changed unit into the selected row under a lower-cased key. The
        /// factor entry is stored as unitfactor, and productno is skipped so the row keeps its
        /// product number.
        /// </summary>
        public void UpdateWithUnit(IDictionary<string, object> unit)
        {
            foreach (var pair in unit)
            {
                var key = pair.Key.ToLower();
                if (key == "factor")
                    SelectedItem["unitfactor"] = unit.Get<double>("factor");
                else if (key != "productno")
                    SelectedItem[key] = unit[key];
            }
        }

        /// <summary>
        /// Three cases are checked in order. A pending smart-location product is added only if its
        /// new locations include the active one. In smart product mode the selected row is removed
        /// when its new locations no longer include the active one, otherwise its location is
        /// updated. In every other case a move to a different location removes rows and a move to
        /// the same location only updates the field, so with A1 active a move to B2 removes the
        /// row.
        /// </summary>
        public void LocationChanged(string location, bool changedAllLocations, List<string> productnos)
        {
            if (SmartLocationProduct != null)
            {
                if (GetSmartLocations(location).Any(l => l.EqualsIgnoreCase(Location)))
                {
                    SmartLocationProduct["location"] = location;
                    AddItem(SmartLocationProduct);
                }
                // Returns whether or not the product was added, so a pending smart-location
                // product never reaches the row-update cases below.
                return;
            }

            if (SmartLocation && !BatchSearchMode)
            {
                if (!GetSmartLocations(location).Any(l => l.EqualsIgnoreCase(Location)))
                    RemoveSelectedItem();
                else
                    SelectedItem["location"] = location;
                return;
            }

            if (!location.EqualsIgnoreCase(Location))
            {
                UpdateItemsAfterLocationChanged(changedAllLocations, productnos);
            }
            else
            {
                SelectedItem["location"] = location;
            }
        }

        /// <summary>
        /// A list of product numbers removes every matching row, walking backwards so that no row
        /// is skipped, and then reselects the first row. A change-all with no list clears
        /// everything, and otherwise only the selected row is removed.
        /// </summary>
        private void UpdateItemsAfterLocationChanged(bool changedAllLocations, List<string> productnos)
        {
            if (productnos?.Count > 0)
            {
                for (int i = Items.Count - 1; i >= 0; i--)
                {
                    if (productnos.Contains(Items[i].Get("productno")))
                        Items.RemoveAt(i);
                }
                SelectFirstItem();
            }
            else if (changedAllLocations)
            {
                Items.Clear();
                SelectedItem = null;
            }
            else
            {
                RemoveSelectedItem();
            }
        }

        /// <summary>
        /// Selection then moves to the first remaining row, or to null when no rows remain.
        /// </summary>
        public void RemoveSelectedItem()
        {
            Items.Remove(SelectedItem);
            SelectFirstItem();
        }

        /// <summary>
        /// The selection is set through RunOnMainThread, so a caller on a worker thread should not
        /// assume SelectedItem has already changed when this returns. Errors in the posted work are
        /// only reported.
        /// </summary>
        private void SelectFirstItem()
        {
            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    SelectedItem = Items.FirstOrDefault();
                }
                catch (Exception ex)
                {
                    errorReportService.CaptureException(ex);
                }
            });
        }

        /// <summary>
        /// Nothing awaits this async void method, so every exception is shown and reported here and
        /// IsBusy is cleared at the end. Navigation with an open key first sets the mode, config,
        /// texts and client UI. After that, at most one returned-result key is handled, in the
        /// order checked below.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Switches to the session's routine when one is set and differs, so config reads
                // and the client UI screen name use that routine's section.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                    Routine = CurrentSession.Instance.CurrentRoutine;

                if (parameters.ContainsKey("open"))
                {
                    // The mode is set before ApplyConfig because ApplyConfig ends with
                    // ApplySearchMode, which picks the column widths for the current mode.
                    BatchSearchMode = configService.GetSetting(Routine, "OpenInBatchMode") == "true";
                    ApplyConfig();
                    TranslateText();
                    AddClientUIToPage(parameters);
                }

                if (parameters.ContainsKey("selectedLocation"))
                {
                    // IsBusy stays on while the location's rows load and is cleared by the finally
                    // block below.
                    IsBusy = true;
                    var location = parameters.GetValue<IDictionary<string, object>>("selectedLocation");
                    await LocationSelected(location);
                }
                else if (parameters.ContainsKey("selectedProduct"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("selectedProduct");
                    await ProductSelected(product);
                }
                else if (parameters.ContainsKey("selectedBatch"))
                {
                    var batch = parameters.GetValue<IDictionary<string, object>>("selectedBatch");
                    await BatchSelected(batch);
                }
                else if (parameters.TryGetValue("changedLocation", out string location))
                {
                    // Missing flags leave changedAllLocations false and productnos null, which
                    // UpdateItemsAfterLocationChanged treats as a change to the selected row only.
                    parameters.TryGetValue("changedAllLocations", out bool changedAllLocations);
                    parameters.TryGetValue("changedLocationForProductnos", out List<string> productnos);
                    LocationChanged(location, changedAllLocations, productnos);
                }
                else if (parameters.ContainsKey("changedGTIN"))
                {
                    var unit = parameters.GetValue<IDictionary<string, object>>("changedGTIN");
                    UpdateWithUnit(unit);
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }

                // Cleared after every navigation except a product pick, which may just have set it
                // before opening SmartLocationPage. This keeps a later return from being handled
                // as the smart-location case. It must stay after the parameter handling above.
                if (!parameters.ContainsKey("selectedProduct"))
                    SmartLocationProduct = null;
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Only a new navigation adds the client UI, so returning from another page does not add it
        /// again. Routine location maps to screen Location, and any other routine, for example
        /// inventory, maps to inventory_Location.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    var screen = Routine.EqualsIgnoreCase("location") ? "Location" : Routine + "_Location";
                    AddClientUI?.Invoke(null, "SelectedItem", null, screen, OverviewHeaderWidth);
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Resets the defaults and then overrides each flag only when its setting is non-blank, so
        /// a blank setting keeps the default instead of becoming false. SetDefaultConfig does not
        /// reset the limits, so an unparsable limit keeps its earlier value, initially 1000.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            var units = configService.GetSetting(Routine, "Units");
            if (!string.IsNullOrWhiteSpace(units))
                Units = units == "true";

            // SmartLocation is read from the products section, not from the routine's own section.
            var smartLocation = configService.GetSetting("products", "SmartLocation");
            if (!string.IsNullOrWhiteSpace(smartLocation))
                SmartLocation = smartLocation == "true";

            var showProductModeButton = configService.GetSetting(Routine, "ShowProductModeButton");
            if (!string.IsNullOrWhiteSpace(showProductModeButton))
                ShowProductModeButton = showProductModeButton == "true";

            var showBatchModeButton = configService.GetSetting(Routine, "ShowBatchModeButton");
            if (!string.IsNullOrWhiteSpace(showBatchModeButton))
                ShowBatchModeButton = showBatchModeButton == "true";

            var showSearch = configService.GetSetting(Routine, "ShowSearch");
            if (!string.IsNullOrWhiteSpace(showSearch))
                ShowSearch = showSearch == "true";

            var showLocation = configService.GetSetting(Routine, "ShowLocation");
            if (!string.IsNullOrWhiteSpace(showLocation))
                ShowLocation = showLocation == "true";

            var showQuantity = configService.GetSetting(Routine, "ShowQuantity");
            if (!string.IsNullOrWhiteSpace(showQuantity))
                ShowQuantity = showQuantity == "true";

            var showPrintLabelButton = configService.GetSetting(Routine, "ShowPrintLabelButton");
            if (!string.IsNullOrWhiteSpace(showPrintLabelButton))
                ShowPrintLabelButton = showPrintLabelButton == "true";

            var showNewGtinButton = configService.GetSetting(Routine, "ShowNewGtinButton");
            if (!string.IsNullOrWhiteSpace(showNewGtinButton))
                ShowNewGtinButton = showNewGtinButton == "true";

            var showNewLocationButton = configService.GetSetting(Routine, "ShowNewLocationButton");
            if (!string.IsNullOrWhiteSpace(showNewLocationButton))
                ShowNewLocationButton = showNewLocationButton == "true";

            // The separator comes from the Productlookup section and is checked with
            // IsNullOrEmpty, so a whitespace-only separator such as a tab is accepted.
            var smartSeparator = configService.GetSetting("Productlookup", "SmartLocationSeparator");
            if (!string.IsNullOrEmpty(smartSeparator))
                SmartLocationSeparator = smartSeparator;

            if (double.TryParse(configService.GetSetting(Routine, "OverviewHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var overviewHeaderWidth))
                OverviewHeaderWidth = overviewHeaderWidth;

            // Parsed with the current culture's integer rules; a missing or non-numeric value
            // leaves the limit unchanged.
            if (int.TryParse(configService.GetSetting(Routine, "LocationLimit"), out var locationLimit))
                LocationLimit = locationLimit;

            if (int.TryParse(configService.GetSetting(Routine, "ProductLimit"), out var productLimit))
                ProductLimit = productLimit;

            if (int.TryParse(configService.GetSetting(Routine, "BatchLimit"), out var batchLimit))
                BatchLimit = batchLimit;

            // Assigned even when blank. In GetProducts and GetProduct, any value other than
            // OnlineOnly, ignoring case, sends lookups to the local repository.
            ProductSearchMethod = configService.GetSetting(Routine, "ProductSearchMethod");

            // Runs last, so the column widths and the change-all button follow both
            // BatchSearchMode and the routine just chosen.
            ApplySearchMode();
        }

        /// <summary>
        /// Resets only the display flags, the separator and the header width; ProductSearchMethod
        /// and the limits are left as they are.
        /// </summary>
        public void SetDefaultConfig()
        {
            Units = true;
            SmartLocation = false;
            ShowProductModeButton = true;
            ShowBatchModeButton = true;
            ShowSearch = true;
            ShowLocation = true;
            ShowQuantity = false;
            ShowPrintLabelButton = true;
            ShowNewGtinButton = true;
            ShowNewLocationButton = true;
            SmartLocationSeparator = " ";
            OverviewHeaderWidth = 50;
        }

        /// <summary>
        /// Sets every label through Text, and the quantity header adds a colon after the translated
        /// word.
        /// </summary>
        public override void TranslateText()
        {
            ProductModeButtonText = Text("Product");
            BatchModeButtonText = Text("Batch");
            SearchPlaceholder = Text("Search...");
            QuantityHeader = Text("Qty") + ":";
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            BatchnoColumnHeader = Text("Batchno");
            BatchidColumnHeader = Text("Batchid");
            ExpiryDateColumnHeader = Text("Exp");
            StockQuantityColumnHeader = Text("Stc");
            PoQuantityColumnHeader = Text("PO");
            ReservedQuantityColumnHeader = Text("Res");
            BackButtonText = Text("BACK");
            PrintLabelButtonText = Text("LABEL");
            NewGtinButtonText = Text("GTIN");
            ChangeAllLocationsButtonText = Text("ALL");
            NewLocationButtonText = Text("LOC");
        }

        /// <summary>
        /// Base handling runs first. Search focus is requested unless navigation returns with a
        /// selected product or batch, whose handling can route focus through ShowProduct instead.
        /// Only then is navigation marked finished and activation run.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                if (CurrentSession.Instance.HardwareKeyboard && ShowSearch && !parameters.ContainsKey("selectedProduct") && !parameters.ContainsKey("selectedBatch"))
                    deviceService.RunOnMainThread(() => { SearchFocused = true; });
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }

            IsNavigating = false;

            RunActivation(true);
        }

        /// <summary>
        /// Scanner callback installed by Activate. Invalid data is reported without starting a
        /// search, and valid data runs the same search as typed text, marked as scanned.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                ValidateScannerData(scannerData);
                RunSearch(scannerData, true);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Error text is checked first. A GTIN or a location extra is enough to continue; otherwise
        /// the first field present decides the message, so a scan holding only a batch number fails
        /// with the batch-number message and an empty scan fails with No data in input.
        /// </summary>
        public void ValidateScannerData(ScannerData scannerData)
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
                throw new BxException(scannerData.Error);

            if (!string.IsNullOrWhiteSpace(scannerData.GTIN))
                return;

            if (!string.IsNullOrWhiteSpace(scannerData.Extra?.Get("location")))
                return;

            if (!string.IsNullOrWhiteSpace(scannerData.Batchno))
                throw new BxException("Cannot scan only batchno here");

            if (!string.IsNullOrWhiteSpace(scannerData.Serialno))
                throw new BxException("Cannot scan only serialno here");

            if (scannerData.ExpiryDate.HasValue)
                throw new BxException("Cannot scan only expiry date here");

            if (scannerData.BestBeforeDate.HasValue)
                throw new BxException("Cannot scan only best before date here");

            if (scannerData.ProductionDate.HasValue)
                throw new BxException("Cannot scan only production date here");

            if (!string.IsNullOrWhiteSpace(scannerData.SerialnoFrom) || !string.IsNullOrWhiteSpace(scannerData.SerialnoTo))
                throw new BxException("Cannot scan only serialno from/to here");

            if (scannerData.SerialnoList?.Count > 0)
                throw new BxException("Cannot scan only serialno list here");

            throw new BxException("No data in input");
        }

        /// <summary>
        /// Entry point for the print-line barcode command and the print shortcut. It prints only
        /// the selected row, and either quantity flag makes each line print its own quantity.
        /// </summary>
        public async void RunFastPrint(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (SelectedItem != null)
                {
                    var products = new List<IDictionary<string, object>> { SelectedItem };
                    await FastPrint(products, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Fills in the default layout and printer when blank, merges the location record ahead of
        /// each row, and adds the copies counted for the row to its bxprinted value. Example:
        /// quantity 1 with printLineQuantity and a row quantity of 4 gives copies 4, so bxprinted
        /// rises by 4; a row quantity of 0 falls back to 1.
        /// </summary>
        public async Task FastPrint(List<IDictionary<string, object>> products, int quantity, string layout, string printer, bool printLineQuantity)
        {
            if (string.IsNullOrWhiteSpace(layout))
                layout = configService.GetSetting(Routine, "DefaultLayout", true);
            if (string.IsNullOrWhiteSpace(printer))
                printer = configService.GetSetting(Routine, "DefaultPrinter", true);

            var productList = new List<IDictionary<string, object>>();
            foreach (var product in products)
            {
                var dict = Extensions.MergeDictionaries(new IDictionary<string, object>[] { LocationDict, product });
                if (printLineQuantity)
                    dict["copies"] = dict.Get<int>("quantity");

                productList.Add(dict);

                var copies = dict.Get<int>("copies") > 0 ? dict.Get<int>("copies") : quantity;

                // Written to the row passed in, not to the merged dictionary sent to the printer,
                // so the row keeps the running total.
                product["bxprinted"] = product.Get<int>("bxprinted") + copies;
            }

            await printService.FastPrint(productList, quantity, layout, printer);
        }

        /// <summary>
        /// Like RunFastPrint but for every row. Each row is passed as a plain dictionary, so
        /// FastPrint updates the printed count on the rows in Items.
        /// </summary>
        public async void RunFastPrintAll(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (Items?.Count > 0)
                {
                    var products = Items.Select(l => (IDictionary<string, object>)l).ToList();
                    await FastPrint(products, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Returns true for every key handled here, even when its action is skipped, and false for
        /// other keys or after an error. The print shortcut, F-keys and Back share LastKeyDown, so
        /// any two of them within 300 ms count as one press. With no selection IndexOf gives -1, so
        /// DpadUp does nothing while DpadDown selects the first row.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                if (keyCode == CurrentSession.Instance.PrintLabelShortcut)
                {
                    if (PrintLabelButtonEnabled)
                    {
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunFastPrint();
                            LastKeyDown = DateTime.Now;
                        }
                    }
                    return true;
                }
                if (keyCode == KeyCode.DpadUp)
                {
                    var index = Items.IndexOf(SelectedItem);
                    if (index > 0)
                    {
                        // Posted to the main thread so that the selection and focus changes in
                        // ItemTapped happen there.
                        deviceService.RunOnMainThread(() => { ItemTapped(Items[index - 1]); });
                    }
                    return true;
                }
                if (keyCode == KeyCode.DpadDown)
                {
                    var index = Items.IndexOf(SelectedItem);
                    if (Items.Count > index + 1)
                    {
                        deviceService.RunOnMainThread(() => { ItemTapped(Items[index + 1]); });
                    }
                    return true;
                }
                if (keyCode == KeyCode.F2)
                {
                    if (NewGtinButtonEnabled)
                    {
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunNewGTIN(SelectedItem);
                            LastKeyDown = DateTime.Now;
                        }
                    }
                    return true;
                }
                if (keyCode == KeyCode.F3)
                {
                    if (NewLocationButtonEnabled)
                    {
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            NewLocation();
                            LastKeyDown = DateTime.Now;
                        }
                    }
                    return true;
                }
                if (keyCode == KeyCode.F9)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunGetConfig();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                if (keyCode == KeyCode.Back)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        GoBack();
                        LastKeyDown = DateTime.Now;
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

        /// <summary>
        /// Assigns this instance's handlers to shared singleton slots. Each slot holds one
        /// delegate, so assigning replaces whatever was attached before.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.PrintLine = RunFastPrint;
                BarcodeCommandHandler.Instance.PrintAll = RunFastPrintAll;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Clears every slot that Activate filled, so this instance stops receiving keys, scans and
        /// barcode commands.
        /// </summary>
        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.PrintLine = null;
                BarcodeCommandHandler.Instance.PrintAll = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }
    }
}
