/*
 * Runs a product lookup screen: a typed search or a barcode scan goes to the product search
 * service, and zero, one or several hits lead to an alert, a shown product, or a product list
 * page. When the single product found uses batch numbers, its batches come from the local
 * repository or the API, are narrowed by the scanned batch or serial number and extra fields, and
 * then either fill the batch fields or open a batch selection page. The Product and Batch
 * dictionaries hold the current record, and the display properties mirror them. CanPrintLabel, set
 * once a product is shown, gates the print, GTIN, location and refresh actions. Results from child
 * pages come back through OnNavigatingTo, and Activate and Deactivate attach and detach the shared
 * key, scanner and barcode command handlers.
 */
using PelleRix.Exceptions;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Text;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// View model for the lookup page. Much of its work runs on background tasks started by the
    /// Run* methods, while property changes and navigation are sent back through
    /// deviceService.RunOnMainThread.
    /// </summary>
    public class ProductPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// The services are kept here as well as passed to the base constructor, so that the
        /// methods of this class can call them directly.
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

        // Default: 1000, can be overridden by "BatchLimit" config parameter
        public int BatchLimit { get; set; }  = 1000;

        /// <summary>
        /// Matches the value that SetDefaultConfig restores. ApplyConfig can replace it from the
        /// HeaderWidth setting, and AddClientUIToPage passes it on as the header width of the added
        /// client UI.
        /// </summary>
        private double _headerWidth = 90.0;

        // Keys without case, as the records it takes: ShowProduct(Product) reads unitName and stockQuantity.
        private ObservableDictionary<string, object> _product = new ObservableDictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Holds the batch currently shown, copied in by ShowBatch and emptied by
        /// ClearBatchProperties. An empty Batch means no batch is chosen, and GetPrintProduct and
        /// NavigateToProductChangeLocationPage test this through Count.
        /// </summary>
        private ObservableDictionary<string, object> _batch = new ObservableDictionary<string, object>();

        public ObservableDictionary<string, object> Product { get => _product; set => SetProperty(ref _product, value); }
        public ObservableDictionary<string, object> Batch { get => _batch; set => SetProperty(ref _batch, value); }
        /// <summary>
        /// SelectUnit fills this from the local repository before it opens ListViewPage. The
        /// selectedUnit branch of OnNavigatingTo later reads it by index, so it must still hold
        /// that same list when the page returns.
        /// </summary>
        public List<IDictionary<string, object>> UnitList { get; set; }

        public double HeaderWidth { get => _headerWidth; set => SetProperty(ref _headerWidth, value); }

        private string _searchText = "";
        public string SearchText { get => _searchText; set => SetProperty(ref _searchText, value); }

        private string _searchBarPlaceholder;
        public string SearchBarPlaceholder { get => _searchBarPlaceholder; set => SetProperty(ref _searchBarPlaceholder, value); }

        private string _searchMethod;
        public string SearchMethod { get => _searchMethod; set => SetProperty(ref _searchMethod, value); }

        private bool _searchFocused;
        public bool SearchFocused { get => _searchFocused; set => SetProperty(ref _searchFocused, value); }

        private string _produtno;
        public string Productno { get => _produtno; set => SetProperty(ref _produtno, value); }

        private string _productnoHeader;
        public string ProductnoHeader { get => _productnoHeader; set => SetProperty(ref _productnoHeader, value); }

        private bool _showProductno = true;
        public bool ShowProductno { get => _showProductno; set => SetProperty(ref _showProductno, value); }

        private string _productname;
        public string Productname { get => _productname; set => SetProperty(ref _productname, value); }

        private string _productnameHeader;
        public string ProductnameHeader { get => _productnameHeader; set => SetProperty(ref _productnameHeader, value); }

        private bool _showProductname = true;
        public bool ShowProductname { get => _showProductname; set => SetProperty(ref _showProductname, value); }

        private string _loaction;
        public string Location { get => _loaction; set => SetProperty(ref _loaction, value); }

        private string _loactionHeader;
        public string LocationHeader { get => _loactionHeader; set => SetProperty(ref _loactionHeader, value); }

        private bool _showLocation = true;
        public bool ShowLocation { get => _showLocation; set => SetProperty(ref _showLocation, value); }

        private bool _showInventoryLocations;
        public bool ShowInventoryLocations { get => _showInventoryLocations; set => SetProperty(ref _showInventoryLocations, value); }

        private string _gtin;
        public string GTIN { get => _gtin; set => SetProperty(ref _gtin, value); }

        private string _gtinHeader;
        public string GTINHeader { get => _gtinHeader; set => SetProperty(ref _gtinHeader, value); }

        private bool _showGTIN = true;
        public bool ShowGTIN { get => _showGTIN; set => SetProperty(ref _showGTIN, value); }

        private string _price;
        public string Price { get => _price; set => SetProperty(ref _price, value); }

        private string _priceHeader;
        public string PriceHeader { get => _priceHeader; set => SetProperty(ref _priceHeader, value); }

        private bool _showPrice = true;
        public bool ShowPrice { get => _showPrice; set => SetProperty(ref _showPrice, value); }

        private string _stockQuantity;
        public string StockQuantity { get => _stockQuantity; set => SetProperty(ref _stockQuantity, value); }

        private string _stockQuantityHeader;
        public string StockQuantityHeader { get => _stockQuantityHeader; set => SetProperty(ref _stockQuantityHeader, value); }

        private bool _showStockQuantity = true;
        public bool ShowStockQuantity { get => _showStockQuantity; set => SetProperty(ref _showStockQuantity, value); }

        private string _warehouse;
        public string Warehouse { get => _warehouse; set => SetProperty(ref _warehouse, value); }

        private string _warehouseHeader;
        public string WarehouseHeader { get => _warehouseHeader; set => SetProperty(ref _warehouseHeader, value); }

        private bool _showWarehouse = true;
        public bool ShowWarehouse { get => _showWarehouse; set => SetProperty(ref _showWarehouse, value); }

        private string _batchno;
        public string Batchno { get => _batchno; set => SetProperty(ref _batchno, value); }

        private string _batchnoHeader;
        public string BatchnoHeader { get => _batchnoHeader; set => SetProperty(ref _batchnoHeader, value); }

        /// <summary>
        /// Each batch field has two flags. Show*Setting holds the configured wish, and Show* is the
        /// value the view binds to. SetBatchFieldsVisibility makes Show* true only when the setting
        /// is on and the current product uses batch numbers.
        /// </summary>
        private bool _showBatchno;
        public bool ShowBatchno { get => _showBatchno; set => SetProperty(ref _showBatchno, value); }

        private bool _showBatchnoSetting = true;
        public bool ShowBatchnoSetting { get => _showBatchnoSetting; set => SetProperty(ref _showBatchnoSetting, value); }

        private string _batchid ;
        public string Batchid { get => _batchid; set => SetProperty(ref _batchid, value); }

        private string _batchidHeader;
        public string BatchidHeader { get => _batchidHeader; set => SetProperty(ref _batchidHeader, value); }

        private bool _showBatchid;
        public bool ShowBatchid { get => _showBatchid; set => SetProperty(ref _showBatchid, value); }

        private bool _showBatchidSetting = true;
        public bool ShowBatchidSetting { get => _showBatchidSetting; set => SetProperty(ref _showBatchidSetting, value); }

        private string _batchQuantity;
        public string BatchQuantity { get => _batchQuantity; set => SetProperty(ref _batchQuantity, value); }

        private string _batchQuantityHeader;
        public string BatchQuantityHeader { get => _batchQuantityHeader; set => SetProperty(ref _batchQuantityHeader, value); }

        private bool _showBatchQuantity;
        public bool ShowBatchQuantity { get => _showBatchQuantity; set => SetProperty(ref _showBatchQuantity, value); }

        private bool _showBatchQuantitySetting = true;
        public bool ShowBatchQuantitySetting { get => _showBatchQuantitySetting; set => SetProperty(ref _showBatchQuantitySetting, value); }

        private string _batchLocation;
        public string BatchLocation { get => _batchLocation; set => SetProperty(ref _batchLocation, value); }

        private string _batchLocationHeader;
        public string BatchLocationHeader { get => _batchLocationHeader; set => SetProperty(ref _batchLocationHeader, value); }

        private bool _showBatchLocation;
        public bool ShowBatchLocation { get => _showBatchLocation; set => SetProperty(ref _showBatchLocation, value); }

        private bool _showBatchLocationSetting = true;
        public bool ShowBatchLocationSetting { get => _showBatchLocationSetting; set => SetProperty(ref _showBatchLocationSetting, value); }

        private string _batchWarehouse;
        public string BatchWarehouse { get => _batchWarehouse; set => SetProperty(ref _batchWarehouse, value); }

        private string _batchWarehouseHeader;
        public string BatchWarehouseHeader { get => _batchWarehouseHeader; set => SetProperty(ref _batchWarehouseHeader, value); }

        private bool _showBatchWarehouse;
        public bool ShowBatchWarehouse { get => _showBatchWarehouse; set => SetProperty(ref _showBatchWarehouse, value); }

        private bool _showBatchWarehouseSetting = true;
        public bool ShowBatchWarehouseSetting { get => _showBatchWarehouseSetting; set => SetProperty(ref _showBatchWarehouseSetting, value); }

        private string _batchExpiryDate;
        public string BatchExpiryDate { get => _batchExpiryDate; set => SetProperty(ref _batchExpiryDate, value); }

        private string _batchExpiryDateHeader;
        public string BatchExpiryDateHeader { get => _batchExpiryDateHeader; set => SetProperty(ref _batchExpiryDateHeader, value); }

        private bool _showBatchExpiryDate;
        public bool ShowBatchExpiryDate { get => _showBatchExpiryDate; set => SetProperty(ref _showBatchExpiryDate, value); }

        /// <summary>
        /// Unlike the other batch settings this one starts false, so the expiry date stays hidden
        /// unless the ShowBatchExpiryDate setting is "true".
        /// </summary>
        private bool _showBatchExpiryDateSetting;
        public bool ShowBatchExpiryDateSetting { get => _showBatchExpiryDateSetting; set => SetProperty(ref _showBatchExpiryDateSetting, value); }

        private bool _showBatchDivider;
        public bool ShowBatchDivider { get => _showBatchDivider; set => SetProperty(ref _showBatchDivider, value); }

        private string _unitname;
        /// <summary>
        /// Every assignment also copies Units into ShowUnitIcon. As a result the unit picker
        /// command becomes executable as soon as a unit name is shown, but only if the Units
        /// setting is on.
        /// </summary>
        public string Unitname { get => _unitname; set { SetProperty(ref _unitname, value); ShowUnitIcon = Units; } }

        private string _unitHeader;
        public string UnitHeader { get => _unitHeader; set => SetProperty(ref _unitHeader, value); }
        
        /// <summary>
        /// Comes from the Units setting. It is passed into SearchParameters on each search and,
        /// through the Unitname setter, controls whether units can be picked.
        /// </summary>
        private bool _units = true;
        public bool Units { get => _units; set => SetProperty(ref _units, value); }
        
        private bool _showUnitIcon;
        public bool ShowUnitIcon { get => _showUnitIcon; set => SetProperty(ref _showUnitIcon, value); }

        private bool _showUnit = true;
        public bool ShowUnit { get => _showUnit; set => SetProperty(ref _showUnit, value); }

        private string _backButtonText;
        public string BackButtonText { get => _backButtonText; set => SetProperty(ref _backButtonText, value); }

        private string _labelButtonText;
        public string LabelButtonText { get => _labelButtonText; set => SetProperty(ref _labelButtonText, value); }

        private bool _showPrintLabelButton = true;
        public bool ShowPrintLabelButton { get => _showPrintLabelButton; set => SetProperty(ref _showPrintLabelButton, value); }
        
        private bool _canPrintLabel;
        /// <summary>
        /// The setter also recolours the print button. It uses one fixed color when printing is
        /// allowed and another when it is not, and the second matches the initial value of
        /// _printLabelButtonColor.
        /// </summary>
        public bool CanPrintLabel { get => _canPrintLabel; set { SetProperty(ref _canPrintLabel, value); PrintLabelButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("d2d3d6"); } }

        private Color _printLabelButtonColor = Color.FromHex("d2d3d6");
        public Color PrintLabelButtonColor { get => _printLabelButtonColor; set => SetProperty(ref _printLabelButtonColor, value); }

        private string _refreshButtonText;
        public string RefreshButtonText { get => _refreshButtonText; set => SetProperty(ref _refreshButtonText, value); }

        private bool _refreshButton = true;
        public bool ShowRefreshButton { get => _refreshButton; set => SetProperty(ref _refreshButton, value); }

        private string _newGTINButtonText;
        public string NewGTINButtonText { get => _newGTINButtonText; set => SetProperty(ref _newGTINButtonText, value); }

        private bool _showNewGTINButton = true;
        public bool ShowNewGTINButton { get => _showNewGTINButton; set => SetProperty(ref _showNewGTINButton, value); }

        private string _newLocationButtonText;
        public string NewLocationButtonText { get => _newLocationButtonText; set => SetProperty(ref _newLocationButtonText, value); }

        private bool _showNewLocationButton = true;
        public bool ShowNewLocationButton { get => _showNewLocationButton; set => SetProperty(ref _showNewLocationButton, value); }

        /// <summary>
        /// Sets Routine and Screen to the default lookup section. OnNavigatingTo may later replace
        /// Routine with the session's current routine, which changes the config section that
        /// ApplyConfig and the print defaults read.
        /// </summary>
        public ProductPageViewModel (INavigationService navigationService, 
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
                                     IErrorReportService errorReportService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService      = navigationService;
            this.dialogService          = dialogService;
            this.bxRepository           = bxRepository;
            this.apiCallManager         = apiCallManager;
            this.productSearchService   = productSearchService;
            this.deviceService          = deviceService;
            this.timeService            = timeService;
            this.configService          = configService;
            this.printService           = printService;

            Routine = "productlookup";
            Screen = "productlookup";
        }
        #region Commands
        /// <summary>
        /// Each of these properties builds a new BxCommand every time it is read. The optional
        /// third argument is the can-execute check, so most product actions stay unavailable until
        /// ShowProduct sets CanPrintLabel.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () => RunSearch(new ScannerData { GTIN = SearchText }, false));
        public BxCommand SelectUnitCommand => new BxCommand(timeService, SelectUnit, () => ShowUnitIcon);
        public BxCommand NewGTINCommand => new BxCommand(timeService, () => RunNewGTIN(Product), () => CanPrintLabel);
        public BxCommand NewLocationCommand => new BxCommand(timeService, NewLocation, () => CanPrintLabel);
        public BxCommand PrintLabelCommand => new BxCommand(timeService, PrintLabel, () => CanPrintLabel);
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);
        /// <summary>
        /// Started without lists, so the batch page gets only the product and has to find batches
        /// itself.
        /// </summary>
        public BxCommand SelectBatchCommand => new BxCommand(timeService, () => RunSelectBatch());
        public BxCommand RefreshCommand => new BxCommand(timeService, RunRefresh, () => CanPrintLabel);
        public BxCommand LocationPressedCommand => new BxCommand(timeService, LocationPressed, () => ShowInventoryLocations);
        #endregion

        /// <summary>
        /// Follows the same pattern as the other Run* entry points. It raises IsBusy on the calling
        /// thread, does the work on a background task, and lowers IsBusy on the main thread in that
        /// task's finally.
        /// </summary>
        private void LocationPressed()
        {
            IsBusy = true;
            Task.Run(() => NavigateToProductLocationList());
        }
        public void NavigateToProductLocationList()
        {
            try
            {
                // Delayed to make sure busyindicator has time to start
                Task.Delay(100).Wait();
                var parameters = new NavigationParameters { { "product", Product } };

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ProductLocationListPage", parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// The refresh work runs on a background task. Refresh lowers IsBusy in its own finally,
        /// including on the early return when no product comes back.
        /// </summary>
        private void RunRefresh()
        {
            IsBusy = true;
            Task.Run(async () => await Refresh());
        }
        public async Task Refresh()
        {
            try
            {
                string productno = Product.Get("productno");
                string url = "products/" + productno;
                // Fetches the single record at products/{productno} from the API and takes the
                // first item. A null result or an empty list both lead to the failure alert below.
                var product = (await apiCallManager.GetItems(url, "1.0", 1, "", "", false, false))?.FirstOrDefault();
                if (product == null) { await dialogService.DisplayAlert(Text("Error"), Text("Updating product failed"), Text("OK"), configService.GetSetting("system", "sounds") != "false"); return; }

                // The fresh record is written to the local repository, keyed by productno, unless
                // SearchMethod is OnlineOnly. It is then copied into Product and shown.
                if (!SearchMethod.EqualsIgnoreCase("OnlineOnly")) bxRepository.Update(product, "Product", new Dictionary<string, object> { { "productno", productno } });
                ShowProduct(product, true);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        private void RunSelectBatch(List<IDictionary<string, object>> batches = null, List<IDictionary<string, object>> filteredBatches = null)
        {
            IsBusy = true;
            Task.Run(() => SelectBatch(batches, filteredBatches));
        }
        /// <summary>
        /// Opens the batch selection page for the current Product. The batch lists are added only
        /// when batches holds at least one item, and filteredBatches is then passed along even if
        /// it is null.
        /// </summary>
        public void SelectBatch(List<IDictionary<string, object>> batches = null, List<IDictionary<string, object>> filteredBatches = null)
        {
            try
            {
                // Delayed to make sure busyindicator has time to start
                Task.Delay(100).Wait();
                NavigationParameters parameters = new NavigationParameters { { "product", Product } };
                if (batches?.Count > 0) { parameters.Add("batches", batches); parameters.Add("filteredBatches", filteredBatches); }
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ProductBatchPage", parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }
        /// <summary>
        /// Builds the alert text from the productno and every non-blank identifying field of the
        /// scan. For example, productno P1 with Batchno L7 gives the translated "Could not find
        /// batch with productno: P1, Batchno: L7". Each Extra entry with a non-blank value adds ",
        /// key: value", with the key translated.
        /// </summary>
        public string GetBatchNotFoundMessage(ScannerData scannerData, string productno)
        {
            StringBuilder sb = new StringBuilder(Text("Could not find batch with productno") + ": " + productno);
            if (!string.IsNullOrWhiteSpace(scannerData?.Batchno)) sb.Append(", " + Text("Batchno") + ": " + scannerData.Batchno);
            if (!string.IsNullOrWhiteSpace(scannerData?.Serialno)) sb.Append(", " + Text("serialno") + ": " + scannerData.Serialno);
            if (scannerData?.Extra != null && scannerData.Extra.Any())
            {
                foreach (var keyValuePair in scannerData.Extra)
                {
                    if (!string.IsNullOrWhiteSpace(keyValuePair.Value?.ToString())) sb.Append(", " + Text(keyValuePair.Key) + ": " + keyValuePair.Value?.ToString());
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Chooses where batches come from. When the products DownloadBatches setting is "true"
        /// they come from the local Batch table, otherwise from the API endpoint given by
        /// GetBatchUrlService. Both sources are searched by productno and capped at BatchLimit
        /// rows.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetBatches(string productno)
        {
            List<IDictionary<string, object>> batches;
            (string url, string api) = GetBatchUrlService();
            if (configService.GetSetting("products", "DownloadBatches") == "true") batches = bxRepository.GetSearchItems("Batch", "productno", productno, true, true, BatchLimit);
            else batches = await apiCallManager.GetItems(url, api, BatchLimit, "productno", productno, true, true);
            return batches;
        }
        /// <summary>
        /// Narrows the batches in steps: first by batch number, then by each Extra field in turn.
        /// It returns as soon as a step leaves nothing, and a null input gives an empty list.
        /// </summary>
        public List<IDictionary<string, object>> FilterBatches(List<IDictionary<string, object>> batches, ScannerData scannerData)
        {
            if (batches == null) return new List<IDictionary<string, object>>();
            // The ?? operator falls back to Serialno only when Batchno is null. A Batchno of empty
            // text therefore hides Serialno, and the whitespace test below then skips the batch
            // number step.
            string batchno = scannerData?.Batchno ?? scannerData?.Serialno;
            // Check matching batchno for multiple batches
            if (!string.IsNullOrWhiteSpace(batchno))
            {
                // Worked example: batches numbered A1, A1 and B2 with a scanned batch number of a1
                // leave the two A1 rows, assuming EqualsIgnoreCase matches them. A later Extra
                // entry such as location = X would then cut those two down again.
                batches = batches.Where(b => batchno.EqualsIgnoreCase(b.Get("batchno"))).ToList();
                if (batches.Count == 0) return batches;
            }
            // Check matching user entered fields
            if (scannerData?.Extra?.Count > 0)
            {
                foreach (KeyValuePair<string, object> kvp in scannerData.Extra)
                {
                    // Each Extra key is looked up as a batch field and compared with the value's
                    // text. A null value is compared as null, which leaves only batches whose
                    // field also compares equal to null.
                    batches = batches.Where(b => b.Get(kvp.Key).EqualsIgnoreCase(kvp.Value?.ToString())).ToList();
                    if (batches.Count == 0) return batches;
                }
            }
            return batches;
        }
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() => navigationService.GoBackAsync());
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Opens the label page with a print copy of the product, including batch fields when a
        /// batch is chosen. It also passes the default layout and printer from the current
        /// Routine's settings.
        /// </summary>
        private void PrintLabel()
        {
            try
            {
                string layout = configService.GetSetting(Routine, "DefaultLayout", true);
                string printer = configService.GetSetting(Routine, "DefaultPrinter", true);
                var product = GetPrintProduct();
                NavigationParameters parameters = new NavigationParameters { { "product", product }, { "defaultLayout", layout }, { "defaultPrinter", printer } };
                this.deviceService.RunOnMainThread(() => this.navigationService.NavigateAsync("PrintLabelPage", parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
        /// <summary>
        /// The products SmartLocation setting picks the target page. Either navigate method lowers
        /// IsBusy in its finally once its background task ends.
        /// </summary>
        private void NewLocation()
        {
            try
            {
                IsBusy = true;
                if (configService.GetSetting("products", "SmartLocation") == "true") Task.Run(() => NavigateToSmartLocationPage());
                else Task.Run(() => NavigateToProductChangeLocationPage());
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
        public void NavigateToSmartLocationPage()
        {
            try
            {
                // Delayed to make sure busyindicator has time to start
                Task.Delay(100).Wait();
                NavigationParameters parameters = new NavigationParameters { { "product", Product } };

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("SmartLocationPage", parameters));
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
        public void NavigateToProductChangeLocationPage()
        {
            try
            {
                // Delayed to make sure busyindicator has time to start
                Task.Delay(100).Wait();
                NavigationParameters parameters = new NavigationParameters { { "product", Product } };
                // The shown batch is passed only for products that use batch numbers and only when
                // a batch has been chosen. A changedLocation result that comes back with
                // updateBatch then updates the batch rather than the product.
                if (GetUseBatchnoString(Product) == "1" && Batch?.Count > 0) parameters.Add("batch", Batch);

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ProductChangeLocationPage", parameters));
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

        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            IsBusy = true;
            Task.Run(() => Search(scannerData, scanned));
        }
        /// <summary>
        /// Runs on a background task. The results are handed to CheckSearchResults on the main
        /// thread, and CheckSearchResults lowers IsBusy in its finally, so this method lowers
        /// IsBusy itself only when the search throws.
        /// </summary>
        public async Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                // SearchFromBeginning is true only when the Routine's ProductSearchFromBeginning
                // setting is exactly "true".
                SearchParameters searchParameters = new SearchParameters { SearchMethod = this.SearchMethod, SearchText = scannerData.GTIN, Scanned = scanned, SearchFromBeginning = this.configService.GetSetting(this.Routine, "ProductSearchFromBeginning") == "true", Units = this.Units };
                SearchResult searchResult = await productSearchService.SearchProducts(searchParameters);
                var products = searchResult.Items;
                deviceService.RunOnMainThread(async () => await this.CheckSearchResults(products, scannerData, scanned));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }
        /// <summary>
        /// Branches on the number of hits. No hits shows an alert and focuses the search bar, but
        /// only for typed searches. One hit shows the product at once. Several hits open
        /// ProductListPage, and a product chosen there comes back through the selectedProduct
        /// branch of OnNavigatingTo.
        /// </summary>
        public async Task CheckSearchResults(List<IDictionary<string, object>> searchItems, ScannerData scannerData, bool scanned)
        {
            try
            {
                if (searchItems.Count == 0) // No items, show help alert and focus searchbar
                {
                    deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("Cannot find product, searching for") + ": " + scannerData.GTIN, Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                    if (!scanned) SearchFocused = true;
                }
                else if (searchItems.Count == 1) // One item, no need to select product, show batches
                {
                    await AddableProductFound(searchItems[0], scannerData);
                }
                else // multiple results, show them in another page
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
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }
        /// <summary>
        /// Shows a single product. The batch field visibility is set first and the old batch values
        /// are cleared before any lookup, so no batch from the previous product stays on screen.
        /// </summary>
        public async Task AddableProductFound(IDictionary<string, object> product, ScannerData scannerData)
        {
            bool productUsesBatchno = GetUseBatchnoString(product) == "1";
            SetBatchFieldsVisibility(productUsesBatchno);
            ClearBatchProperties();
            List<IDictionary<string, object>> batches = null;
            List<IDictionary<string, object>> filteredBatches = null;
            bool runSelectBatch = false;
            // Batches are looked up only when the product uses batch numbers and the scan carries
            // a batch or serial number. A typed search or a selectedProduct result passes
            // scannerData as null and skips this step.
            if (productUsesBatchno && !string.IsNullOrWhiteSpace((scannerData?.Batchno ?? scannerData?.Serialno)))
            {
                try { batches = await GetBatches(product.Get("productno")); filteredBatches = FilterBatches(batches, scannerData); }
                catch { batches = null; runSelectBatch = true; } // catch any error here because we waant batch page to run it again and show error there
                // With exactly one matching batch, its values fill the batch fields. With several,
                // the batch page opens with both the full and the filtered lists. With none, the
                // product is shown with empty batch fields. If fetching fails, batches is null and
                // the page opens without lists.
                if (filteredBatches != null)
                {
                    if (filteredBatches.Count == 1) ShowBatch(filteredBatches[0]);
                    else if (filteredBatches.Count > 1) runSelectBatch = true;
                }
            } // Try to select single batch with matching batchno
            // ShowProduct runs before the batch page is opened, so Product already holds this
            // record when SelectBatch puts it into the navigation parameters.
            ShowProduct(product, true);
            if (runSelectBatch) RunSelectBatch(batches, filteredBatches);
            if (CurrentSession.Instance.HardwareKeyboard) SearchFocused = true;
        }
        /// <summary>
        /// Empties both the display properties and the Batch dictionary. After this,
        /// GetPrintProduct prints product data only.
        /// </summary>
        public void ClearBatchProperties()
        {
            Batchid = ""; Batchno = ""; BatchQuantity = ""; BatchLocation = ""; BatchWarehouse = ""; BatchExpiryDate = ""; Batch.Clear();
        }
        /// <summary>
        /// Worked example: ShowBatchnoSetting true, ShowBatchidSetting false and visible true show
        /// only the batch number, and the divider appears. With visible false every batch field and
        /// the divider are hidden, whatever the settings say.
        /// </summary>
        public void SetBatchFieldsVisibility(bool visible)
        {
            ShowBatchno = ShowBatchnoSetting && visible;
            ShowBatchid = ShowBatchidSetting && visible;
            ShowBatchQuantity = ShowBatchQuantitySetting && visible;
            ShowBatchLocation = ShowBatchLocationSetting && visible;
            ShowBatchWarehouse = ShowBatchWarehouseSetting && visible;
            ShowBatchExpiryDate = ShowBatchExpiryDateSetting && visible;
            ShowBatchDivider = ShowBatchno || ShowBatchid || ShowBatchQuantity || ShowBatchLocation || ShowBatchWarehouse || ShowBatchExpiryDate;
        }
        /// <summary>
        /// Fills the batch display fields from the batch's location, stockQuantity, warehouse and
        /// expiryDate fields. It then copies the whole record into Batch, which later feeds
        /// printing and location changes.
        /// </summary>
        public void ShowBatch(IDictionary<string, object> batch)
        {
            Batchid = batch.Get("batchid");
            Batchno = batch.Get("batchno");
            BatchLocation = batch.Get("location");
            BatchQuantity = batch.Get("stockQuantity");
            BatchWarehouse = batch.Get("warehouse");
            BatchExpiryDate = batch.Get("expiryDate");
            Batch.SetValues(batch);
        }

        /// <summary>
        /// Lists up to 100 local units for the shown Productno. ListViewPage gets the
        /// returnParameterName selectedUnit, which matches the OnNavigatingTo branch that reads the
        /// returned value as an int index into UnitList.
        /// </summary>
        private void SelectUnit()
        {
            try
            {
                UnitList = new List<IDictionary<string, object>>();
                UnitList = bxRepository.GetSearchItems("Unit", "productno", Productno, true, true, 100);
                if (UnitList.Count == 0)
                {
                    dialogService.DisplayAlert(Text("Error"), Text("No units found"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                // Builds the list items from the unit, unitname and factor fields of each unit
                // record.
                var moreDetailedUnitlist = UnitList.ToListItemList("unit", "unitname", "factor").ToUnitList();

                NavigationParameters parameter = new NavigationParameters { { "items", moreDetailedUnitlist }, { "listName", Text("Units") }, { "returnParameterName", "selectedUnit" } };
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ListViewPage", parameter));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
        /// <summary>
        /// Set updateProduct to true when the argument is a new record, because that copies its
        /// values into Product first. Callers that have already changed Product in place pass
        /// Product itself and leave the flag false.
        /// </summary>
        public void ShowProduct(IDictionary<string, object> product, bool updateProduct = false)
        {
            try
            {
                if (updateProduct) Product.SetValues(product);
                Productno = product.Get("productno"); Productname = product.Get("productname"); Location = product.Get("location"); 
                GTIN = product.Get("gtin"); Price = product.Get("price"); StockQuantity = product.Get("stockQuantity"); Warehouse = product.Get("warehouse");
                // Inventory locations can be opened only when the product's showInventoryLocations
                // line setting reads "true".
                Unitname = GetUnitText(product); ShowInventoryLocations = GetLineSetting(product, "showInventoryLocations").EqualsIgnoreCase("true");
                // Marks a product as loaded, which enables the print, GTIN, location and refresh
                // commands and recolours the print button. It also empties the search box for the
                // next entry.
                CanPrintLabel = true; SearchText = "";
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }
        /// <summary>
        /// Merges a unit or changed GTIN record into Product under lower-cased keys, and the
        /// case-insensitive Product overwrites an existing key of any case. A factor entry is
        /// stored as unitfactor, read as a double. The productno entry is skipped so the product's
        /// own number is kept.
        /// </summary>
        public void UpdateWithUnit(IDictionary<string, object> unit)
        {
            foreach (KeyValuePair<string, object> kvp in unit)
            {
                string key = kvp.Key.ToLower();
                if (key == "factor") Product["unitfactor"] = unit.Get<double>("factor", true, true);
                else if (key != "productno") Product[key] = kvp.Value;
            }
        }
        #region Overrides
        /// <summary>
        /// Focus goes to the search bar when a hardware keyboard is in use. IsNavigating is cleared
        /// before RunActivation is called.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (CurrentSession.Instance.HardwareKeyboard) SearchFocused = true;
            IsNavigating = false;
            RunActivation();
        }
        /// <summary>
        /// MatchTryFields turns the raw scan into fields. A reported error or a missing GTIN is
        /// raised as an exception and shown as an alert, and no search is started. A valid scan
        /// searches with scanned set to true, so the search bar is not focused when nothing is
        /// found.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                scannerData = MatchTryFields(scannerData);
                if (!string.IsNullOrWhiteSpace(scannerData.Error)) throw new BxException(scannerData.Error);
                if (string.IsNullOrWhiteSpace(scannerData.GTIN)) throw new BxException("No GTIN in input");
                RunSearch(scannerData, true);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }
        /// <summary>
        /// Prints straight away, without opening the label page, once a product has been shown. A
        /// blank layout or printer falls back to the Routine's defaults. Any failure is caught and
        /// shown here, because this async void method gives callers nothing to await.
        /// </summary>
        public async void RunFastPrint(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (Product != null && CanPrintLabel)
                {
                    if (string.IsNullOrWhiteSpace(layout)) layout = configService.GetSetting(Routine, "DefaultLayout", true);
                    if (string.IsNullOrWhiteSpace(printer)) printer = configService.GetSetting(Routine, "DefaultPrinter", true);
                    var product = GetPrintProduct();
                    var ilist = new List<IDictionary<string, object>>() { product };
                    await printService.FastPrint(ilist, quantity, layout, printer);
                }
            }
            catch(Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            } 
        }
        /// <summary>
        /// Returns a separate dictionary so that batch values never overwrite Product. When a batch
        /// is chosen, its fields are also added under batch-prefixed keys, with the quantity as a
        /// double. The expiry date, as a DateTime, is added only when the batch has that key.
        /// </summary>
        public IDictionary<string, object> GetPrintProduct()
        {
            // We'll need to create a copy of the product object, because data in batch may differ, but we don't want to write it on top of product data
            if (Batch?.Count > 0)
            {
                var newProduct = new[] { Batch, Product }.MergeDictionaries();
                newProduct["batchid"] = Batch.Get("batchid");
                newProduct["batchno"] = Batch.Get("batchno");
                newProduct["batchlocation"] = Batch.Get("location");
                newProduct["batchquantity"] = Batch.Get<double>("stockQuantity", true, true);
                newProduct["batchwarehouse"] = Batch.Get("warehouse");
                if (Batch.ContainsKeyIgnoreCase("expiryDate")) newProduct["batchexpirydate"] = Batch.Get<DateTime>("expiryDate", true, true);
                return newProduct;
            }
            else return Product.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }
        /// <summary>
        /// Returns true when a key is handled here and false otherwise, including after a swallowed
        /// exception. All keys share one 300 ms throttle on LastKeyDown, which is updated only when
        /// an action runs. For example, presses at 0, 250 and 350 ms run the action at 0 and 350
        /// ms, and all three return true.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                if (keyCode == CurrentSession.Instance.PrintLabelShortcut)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunFastPrint();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                else if (keyCode == KeyCode.F2)
                {
                    // GTIN and location changes need a shown product. The print shortcut relies
                    // instead on the CanPrintLabel check inside RunFastPrint.
                    if (CanPrintLabel)
                    {
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunNewGTIN(Product);
                            LastKeyDown = DateTime.Now;
                        }
                    }
                    return true;
                }
                else if (keyCode == KeyCode.F3)
                {
                    if (CanPrintLabel)
                    {
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            NewLocation();
                            LastKeyDown = DateTime.Now;
                        }
                    }
                    return true;
                }
                else if (keyCode == KeyCode.F9)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunGetConfig();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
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
            catch { }
            return false;
        }
        /// <summary>
        /// Restores the defaults first and then applies each setting that is not blank. Any value
        /// other than exactly "true" means false, so "TRUE" hides a field. The batch settings go
        /// into the Show*Setting flags, and SetBatchFieldsVisibility applies them on the next
        /// product.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();
            string show_productno = configService.GetSetting(Routine, "ShowProductno");
            if (!string.IsNullOrWhiteSpace(show_productno)) ShowProductno = show_productno == "true";
            string show_productname = configService.GetSetting(Routine, "ShowProductname");
            if (!string.IsNullOrWhiteSpace(show_productname)) ShowProductname = show_productname == "true";
            string units = configService.GetSetting(Routine, "Units");
            if (!string.IsNullOrWhiteSpace(units)) Units = units == "true";
            string show_unit = configService.GetSetting(Routine, "ShowUnit");
            if (!string.IsNullOrWhiteSpace(show_unit)) ShowUnit = show_unit == "true";
            string show_location = configService.GetSetting(Routine, "ShowLocation");
            if (!string.IsNullOrWhiteSpace(show_location)) ShowLocation = show_location == "true";
            string show_gtin = configService.GetSetting(Routine, "ShowGTIN");
            if (!string.IsNullOrWhiteSpace(show_gtin)) ShowGTIN = show_gtin == "true";
            string show_price = configService.GetSetting(Routine, "ShowPrice");
            if (!string.IsNullOrWhiteSpace(show_price)) ShowPrice = show_price == "true";
            string show_stockquantity = configService.GetSetting(Routine, "ShowStockQuantity");
            if (!string.IsNullOrWhiteSpace(show_stockquantity)) ShowStockQuantity = show_stockquantity == "true";
            string show_warehouse = configService.GetSetting(Routine, "ShowWarehouse");
            if (!string.IsNullOrWhiteSpace(show_warehouse)) ShowWarehouse = show_warehouse == "true";
            string show_batchno = configService.GetSetting(Routine, "ShowBatchno");
            if (!string.IsNullOrWhiteSpace(show_batchno)) ShowBatchnoSetting = show_batchno == "true";
            string show_batchid = configService.GetSetting(Routine, "ShowBatchid");
            if (!string.IsNullOrWhiteSpace(show_batchid)) ShowBatchidSetting = show_batchid == "true";
            string show_batchquantity = configService.GetSetting(Routine, "ShowBatchQuantity");
            if (!string.IsNullOrWhiteSpace(show_batchquantity)) ShowBatchQuantitySetting = show_batchquantity == "true";
            string show_batchlocation = configService.GetSetting(Routine, "ShowBatchLocation");
            if (!string.IsNullOrWhiteSpace(show_batchlocation)) ShowBatchLocationSetting = show_batchlocation == "true";
            string show_batchwarehouse = configService.GetSetting(Routine, "ShowBatchWarehouse");
            if (!string.IsNullOrWhiteSpace(show_batchwarehouse)) ShowBatchWarehouseSetting = show_batchwarehouse == "true";
            string show_batchexpirydate = configService.GetSetting(Routine, "ShowBatchExpiryDate");
            if (!string.IsNullOrWhiteSpace(show_batchexpirydate)) ShowBatchExpiryDateSetting = show_batchexpirydate == "true";
            string show_printlabelbutton = configService.GetSetting(Routine, "ShowPrintLabelButton");
            if (!string.IsNullOrWhiteSpace(show_printlabelbutton)) ShowPrintLabelButton = show_printlabelbutton == "true";
            string show_newgtinbutton = configService.GetSetting(Routine, "ShowNewGTINButton");
            if (!string.IsNullOrWhiteSpace(show_newgtinbutton)) ShowNewGTINButton = show_newgtinbutton == "true";
            string show_refreshbutton = configService.GetSetting(Routine, "ShowRefreshButton");
            if (!string.IsNullOrWhiteSpace(show_refreshbutton)) ShowRefreshButton = show_refreshbutton == "true";
            string show_newlocationbutton = configService.GetSetting(Routine, "ShowNewLocationButton");
            if (!string.IsNullOrWhiteSpace(show_newlocationbutton)) ShowNewLocationButton = show_newlocationbutton == "true";
            string headerWidth = configService.GetSetting(Routine, "HeaderWidth");
            // Only digits and a decimal point are accepted in the invariant culture. So "120.5"
            // gives 120.5, while "120,5" or "-5" fail and keep the default of 90.
            if (Double.TryParse(headerWidth, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double width)) HeaderWidth = width;
            string batchLimit = configService.GetSetting(Routine, "BatchLimit");
            // An unparsable value leaves BatchLimit as it was, starting at 1000.
            if (int.TryParse(batchLimit, out int limit)) BatchLimit = limit;
            // Assigned even when the setting is blank. Refresh compares it with OnlineOnly, and
            // Search passes it into SearchParameters.
            SearchMethod = configService.GetSetting(Routine, "SearchMethod");
        }
        /// <summary>
        /// Resets only the product fields, the buttons and the header width. The batch Show*Setting
        /// flags, BatchLimit and SearchMethod are not touched here.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            Units = true;
            ShowUnit = true;
            ShowLocation = true;
            ShowGTIN = true;
            ShowPrice = true;
            ShowStockQuantity = true;
            ShowWarehouse = true;
            ShowPrintLabelButton = true;
            ShowNewGTINButton = true;
            ShowRefreshButton = true;
            ShowNewLocationButton = true;
            HeaderWidth = 90.0;
        }
        /// <summary>
        /// Runs on every arrival, including returns from child pages. The routine, config,
        /// translations and client UI are prepared first, and then at most one returned result is
        /// handled. The else-if chain means only the first matching key is processed.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !CurrentSession.Instance.CurrentRoutine.EqualsIgnoreCase(Routine)) Routine = CurrentSession.Instance.CurrentRoutine;
                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);
                if (parameters.ContainsKey("selectedProduct"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("selectedProduct");
                    await AddableProductFound(product, null);
                }
                else if (parameters.ContainsKey("selectedUnit"))
                {
                    int index = parameters.GetValue<int>("selectedUnit");
                    var unit = UnitList[index];
                    UpdateWithUnit(unit);
                    // UpdateWithUnit has already changed Product in place, so ShowProduct only
                    // needs to refresh the display properties.
                    ShowProduct(Product);
                }
                else if (parameters.ContainsKey("selectedBatch"))
                {
                    var batch = parameters.GetValue<ObservableDictionary<string, object>>("selectedBatch");
                    if (batch != null) ShowBatch(batch);
                }
                else if (parameters.ContainsKey("changedLocation"))
                {
                    string location = parameters.GetValue<string>("changedLocation");
                    // The chained assignment updates both the stored record and the shown value.
                    // The updateBatch key decides whether the batch location or the product
                    // location changes.
                    if (parameters.ContainsKey("updateBatch")) Batch["location"] = BatchLocation = location;
                    else Product["location"] = Location = location;
                }
                else if (parameters.ContainsKey("changedGTIN"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("changedGTIN");
                    UpdateWithUnit(product);
                    ShowProduct(Product);
                }
                else if (parameters.ContainsKey("selectedComboBoxItem")) ComboBox_ItemSelected(parameters);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
        /// <summary>
        /// Adds the client UI only on a new navigation, so returning from a child page does not add
        /// it again. For example, a routine named receiving gives the key receiving_Productlookup,
        /// while the default routine gives Productlookup. Errors are ignored.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    string storedValue = Routine.EqualsIgnoreCase("productLookup") ? "Productlookup" : $"{Routine}_Productlookup";
                    AddClientUI?.Invoke(null, "Product", "Batch", storedValue, HeaderWidth);
                }
            }
            catch { }
        }
        /// <summary>
        /// Field headers get a trailing colon after translation, and button captions do not.
        /// </summary>
        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            ProductnoHeader = Text("Productno") + ":";
            ProductnameHeader = Text("Descr") + ":";
            UnitHeader = Text("Unit") + ":";
            LocationHeader = Text("Loc") + ":";
            GTINHeader = Text("GTIN") + ":";
            PriceHeader = Text("Price") + ":";
            StockQuantityHeader = Text("In Stock") + ":";
            WarehouseHeader = Text("Warehouse") + ":";
            BatchidHeader = Text("Batchid") + ":";
            BatchnoHeader = Text("Batchno") + ":";
            BatchQuantityHeader = Text("Batchqty") + ":";
            BatchLocationHeader = Text("Batchloc") + ":";
            BatchWarehouseHeader = Text("Batchstc") + ":";
            BatchExpiryDateHeader = Text("Exp Date") + ":";
            BackButtonText = Text("BACK");
            LabelButtonText = Text("LABEL");
            NewGTINButtonText = Text("GTIN");
            RefreshButtonText = Text("REFRESH");
            NewLocationButtonText = Text("Loc");
        }
        /// <summary>
        /// Routes the shared key, scanner and barcode print and back handlers to this instance. A
        /// later assignment by another page replaces them.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.PrintLine = RunFastPrint;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch { }
        }
        /// <summary>
        /// Clears the same four handlers, so this page stops receiving keys, scans and barcode
        /// commands while it is not active.
        /// </summary>
        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.PrintLine = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch { }
        }
        #endregion
    }
}
