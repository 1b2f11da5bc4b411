using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Lists the batches of one stock transfer product. StockTransferPage hands in the batches it
    /// fetched and those its scan matched; from its batch button it hands in none, and the page
    /// fetches the product's batches in the order's warehouse. The chosen batch goes back as
    /// "selectedBatch".
    /// </summary>
    public class StockTransferBatchListPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly IBxRepository bxRepository;

        /// <summary>
        /// Order is read for its warehouse when batches are fetched and for the values that
        /// BatchSearchInjectFilters adds; it may be null, and then no warehouse filter is applied.
        /// </summary>
        public ObservableDictionary<string, object> Order { get; set; }
        public IDictionary<string, object> Line { get; set; }
        /// <summary>
        /// Every batch of the product; a search or a scan narrows Items, and Refresh shows these again.
        /// </summary>
        public List<IDictionary<string, object>> Batches { get; set; }
        public int BatchLimit { get; set; } = 1000;

        private string _productno = "";
        private bool _showProductno = true;
        private string _productname = "";
        private bool _showProductname = true;
        private string _productInfo = "";
        private bool _showProductInfo;
        private string _searchBarPlaceholder = "";
        private string _searchText = "";
        private bool _searchFocused;
        private ObservableDictionary<string, object> _selectedItem;
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        /// <summary>
        /// The warehouse and batchid columns start hidden at width 0. The visible widths 25 + 45 +
        /// 15 + 15 add up to 100.
        /// </summary>
        private GridLength _warehouseColumnWidth = 0d.GetGridLength(false);
        private string _warehouseColumnHeader = "";
        private GridLength _locationColumnWidth = 25d.GetGridLength(false);
        private string _locationColumnHeader = "";
        private GridLength _batchnoColumnWidth = 45d.GetGridLength(false);
        private string _batchnoColumnHeader = "";
        private GridLength _batchidColumnWidth = 0d.GetGridLength(false);
        private string _batchidColumnHeader = "";
        private GridLength _expiryDateColumnWidth = 15d.GetGridLength(false);
        private string _expiryDateColumnHeader = "";
        private GridLength _stockQuantityColumnWidth = 15d.GetGridLength(false);
        private string _stockQuantityColumnHeader = "";
        private string _backButtonText = "";
        private bool _showBackButton = true;
        private string _refreshButtonText;
        private bool _showRefreshButton = true;
        private Color _refreshButtonColor = Color.FromHex("1A237E");
        private bool _refreshed = true;
        private string _selectBatchButtonText;
        private bool _showSelectBatchButton = true;

        public string Productno
        {
            get => _productno;
            set
            {
                SetProperty(ref _productno, value);
                // Either setter rebuilds ProductInfo from both parts, for example "A1" and "Bolt"
                // give "A1 - Bolt".
                ProductInfo = Productno + " - " + Productname;
            }
        }
        public bool ShowProductno
        {
            get => _showProductno;
            set => SetProperty(ref _showProductno, value);
        }
        public string Productname
        {
            get => _productname;
            set
            {
                SetProperty(ref _productname, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }
        public bool ShowProductname
        {
            get => _showProductname;
            set => SetProperty(ref _showProductname, value);
        }
        public string ProductInfo
        {
            get => _productInfo;
            set => SetProperty(ref _productInfo, value);
        }
        public bool ShowProductInfo
        {
            get => _showProductInfo;
            set => SetProperty(ref _showProductInfo, value);
        }
        public string SearchBarPlaceholder
        {
            get => _searchBarPlaceholder;
            set => SetProperty(ref _searchBarPlaceholder, value);
        }
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }
        public bool SearchFocused
        {
            get => _searchFocused;
            set => SetProperty(ref _searchFocused, value);
        }
        public ObservableDictionary<string, object> SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }
        public GridLength WarehouseColumnWidth
        {
            get => _warehouseColumnWidth;
            set => SetProperty(ref _warehouseColumnWidth, value);
        }
        public string WarehouseColumnHeader
        {
            get => _warehouseColumnHeader;
            set => SetProperty(ref _warehouseColumnHeader, value);
        }
        public GridLength LocationColumnWidth
        {
            get => _locationColumnWidth;
            set => SetProperty(ref _locationColumnWidth, value);
        }
        public string LocationColumnHeader
        {
            get => _locationColumnHeader;
            set => SetProperty(ref _locationColumnHeader, value);
        }
        public GridLength BatchnoColumnWidth
        {
            get => _batchnoColumnWidth;
            set => SetProperty(ref _batchnoColumnWidth, value);
        }
        public string BatchnoColumnHeader
        {
            get => _batchnoColumnHeader;
            set => SetProperty(ref _batchnoColumnHeader, value);
        }
        public GridLength BatchidColumnWidth
        {
            get => _batchidColumnWidth;
            set => SetProperty(ref _batchidColumnWidth, value);
        }
        public string BatchidColumnHeader
        {
            get => _batchidColumnHeader;
            set => SetProperty(ref _batchidColumnHeader, value);
        }
        public GridLength ExpiryDateColumnWidth
        {
            get => _expiryDateColumnWidth;
            set => SetProperty(ref _expiryDateColumnWidth, value);
        }
        public string ExpiryDateColumnHeader
        {
            get => _expiryDateColumnHeader;
            set => SetProperty(ref _expiryDateColumnHeader, value);
        }
        public GridLength StockQuantityColumnWidth
        {
            get => _stockQuantityColumnWidth;
            set => SetProperty(ref _stockQuantityColumnWidth, value);
        }
        public string StockQuantityColumnHeader
        {
            get => _stockQuantityColumnHeader;
            set => SetProperty(ref _stockQuantityColumnHeader, value);
        }
        public string BackButtonText
        {
            get => _backButtonText;
            set => SetProperty(ref _backButtonText, value);
        }
        public bool ShowBackButton
        {
            get => _showBackButton;
            set => SetProperty(ref _showBackButton, value);
        }
        public string RefreshButtonText
        {
            get => _refreshButtonText;
            set => SetProperty(ref _refreshButtonText, value);
        }
        public bool ShowRefreshButton
        {
            get => _showRefreshButton;
            set => SetProperty(ref _showRefreshButton, value);
        }
        public Color RefreshButtonColor
        {
            get => _refreshButtonColor;
            set => SetProperty(ref _refreshButtonColor, value);
        }
        /// <summary>
        /// False while Items shows only part of Batches; the refresh button turns red then.
        /// </summary>
        public bool Refreshed
        {
            get => _refreshed;
            set
            {
                _refreshed = value;
                RefreshButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("FF0000");
            }
        }
        public string SelectBatchButtonText
        {
            get => _selectBatchButtonText;
            set => SetProperty(ref _selectBatchButtonText, value);
        }
        public bool ShowSelectBatchButton
        {
            get => _showSelectBatchButton;
            set => SetProperty(ref _showSelectBatchButton, value);
        }

        public StockTransferBatchListPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IDeviceService deviceService,
            IDialogService dialogService,
            IApiCallManager apiCallManager,
            IBxRepository bxRepository,
            IDataService dataService,
            IFileService fileService,
            IToastService toastService,
            IErrorReportService errorReportService
        ) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.apiCallManager = apiCallManager;
            this.bxRepository = bxRepository;
            Routine = "stocktransfer";
            Screen = "stocktransferbatchlist";
        }

        /// <summary>
        /// Each read builds a new command.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, () => GoBack(null));
        public BxCommand SearchCommand => new BxCommand(timeService, () => Search(new ScannerData { GTIN = SearchText }, false));
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(item => SelectedItem = item);
        public BxCommand SelectBatchCommand => new BxCommand(timeService, SelectBatch);
        public BxCommand RefreshCommand => new BxCommand(timeService, async () => await Refresh());

        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // The calling routine's name replaces "stocktransfer", so ApplyConfig below reads
                // that routine's settings. It must run before ApplyConfig.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }
                ApplyConfig();
                TranslateText();
                // Without a "line" the page keeps whatever it showed before and fetches nothing.
                if (!parameters.ContainsKey("line"))
                {
                    return;
                }
                Order = parameters.GetValue<ObservableDictionary<string, object>>("order");
                Line = parameters.GetValue<IDictionary<string, object>>("line");
                Productno = Line.Get("productno");
                Productname = Line.Get("productname");
                // This runs after TranslateText, so the serial number header is not overwritten by
                // "Batchno". When the line uses serial numbers, the same column is labelled as
                // serial numbers.
                if (new string[] { "1", "AllowEmpty", "Lookup" }.ContainsIgnoreCase(GetUseSerialnoString(Line)))
                {
                    BatchnoColumnHeader = Text("Serialno");
                }

                // Batches stays null when the caller passes no "batches", and Refresh then fetches
                // them.
                Batches = parameters.GetValue<List<IDictionary<string, object>>>("batches");
                var filteredBatches = parameters.GetValue<List<IDictionary<string, object>>>("filteredBatches");
                // With no batches handed in, the list is fetched. Otherwise the list shows the
                // matched ones if the caller passed any. Refreshed is false only when those are a
                // strict subset; for example, 3 matches out of 10 batches turn the refresh button
                // red.
                if (Batches == null)
                {
                    await Refresh();
                }
                else
                {
                    SetItems(filteredBatches ?? Batches);
                    Refreshed = filteredBatches == null || filteredBatches.Count == Batches.Count;
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // With a hardware keyboard, the search bar takes focus so typing goes straight into
            // it.
            if (CurrentSession.Instance.HardwareKeyboard)
            {
                SearchFocused = true;
            }
            IsNavigating = false;
            RunActivation();
        }

        /// <summary>
        /// Shows every batch again; they are fetched when the page has none yet.
        /// </summary>
        public async Task Refresh()
        {
            try
            {
                // Batches are fetched only once per page. Later refreshes show the cached list
                // again without a new fetch.
                if (Batches == null)
                {
                    IsBusy = true;
                    Batches = await GetBatches();
                }
                SetItems(Batches);
                Refreshed = true;
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                // IsBusy is cleared on the main thread, and also when the fetch fails.
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// The product's batches in the order's warehouse (unless FilterBatchesOnWarehouse is
        /// "false"): from the Batch table when products:DownloadBatches is "true", else from the
        /// batch service.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetBatches()
        {
            // Any value other than "false", including an unset one, filters on the order's
            // warehouse. A null Order or a blank warehouse means there is no warehouse filter.
            string warehouse = configService.GetSetting(Routine, "FilterBatchesOnWarehouse") != "false" ? Order?.Get("warehouse") : null;
            if (configService.GetSetting("products", "DownloadBatches") == "true")
            {
                // A blank warehouse gives no parent filter, so batches in every warehouse are
                // returned.
                var parentFilter = string.IsNullOrWhiteSpace(warehouse) ? null : new Dictionary<string, object>() { { "warehouse", warehouse } };
                return bxRepository.GetSearchItems("Batch", "productno", Productno, true, true, BatchLimit, true, parentFilter);
            }

            var filters = new List<UrlFilter> { new UrlFilter("productno", true, Productno) };
            if (!string.IsNullOrWhiteSpace(warehouse))
            {
                filters.Add(new UrlFilter("warehouse", true, warehouse));
            }
            // The injected filters come after productno and warehouse and take their values from
            // the order.
            string injectFilters = configService.GetSetting(Routine, "BatchSearchInjectFilters");
            if (!string.IsNullOrWhiteSpace(injectFilters))
            {
                AddInjectFilters(filters, injectFilters, Order);
            }
            var (path, version) = GetBatchUrlService();
            // At most BatchLimit batches are returned, so with the default of 1000 a larger set is
            // cut short.
            return await apiCallManager.GetItems(path, version, filters, BatchLimit);
        }

        /// <summary>
        /// Finds the batches whose batchno (or, for a typed text with no such batch, location,
        /// batchid or a part of batchno) is the scanned or typed text. One batch is chosen at once;
        /// several are listed; none gives "Batch not found".
        /// </summary>
        public void Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                // A batch number wins over a serial number, which wins over plain text. Typed
                // search text arrives as GTIN.
                string text = scannerData.Batchno ?? scannerData.Serialno ?? scannerData.GTIN;
                if (string.IsNullOrWhiteSpace(text))
                {
                    // Blank text is refused. The catch below shows this as an alert.
                    throw new BxException("Browsing not available");
                }
                // The first pass is an exact batchno match, ignoring case. With no batches loaded,
                // nothing matches.
                var batches = (Batches ?? new List<IDictionary<string, object>>()).Where(b => b.Get("batchno").EqualsIgnoreCase(text)).ToList();
                // A scan that carried a batch or serial number is matched on batchno only. Only
                // plain text falls back to location and batchid.
                if (batches.Count == 0 && string.IsNullOrWhiteSpace(scannerData.Batchno) && string.IsNullOrWhiteSpace(scannerData.Serialno))
                {
                    batches = Batches.Where(b => b.Get("location").EqualsIgnoreCase(text) || b.Get("batchid").EqualsIgnoreCase(text)).ToList();
                    // Partial batchno matches are tried only for typed text, so a scan never picks
                    // a batch by substring.
                    if (batches.Count == 0 && !scanned)
                    {
                        batches = Batches.Where(b => b.Get("batchno").ContainsIgnoreCase(text)).ToList();
                    }
                }
                if (batches.Count == 0)
                {
                    // On no match, Items and SearchText stay as they were.
                    dialogService.DisplayAlert(Text("Batch not found"), Text("Could not find batch that matches the search") + ": " + text, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }
                SetItems(batches);
                // Comparing counts tells a narrowed list from the full one. A search matching
                // every batch counts as refreshed.
                Refreshed = batches.Count == Batches.Count;
                SearchText = "";
                // A single match goes straight back, because SetItems already selected it.
                if (batches.Count == 1)
                {
                    SelectBatch();
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void SetItems(List<IDictionary<string, object>> batches)
        {
            // Each batch is copied into an observable row. The first row is preselected, and an
            // empty list leaves SelectedItem null.
            Items = new ObservableCollection<ObservableDictionary<string, object>>(batches.Select(b => b.ToObservable()));
            SelectedItem = Items.FirstOrDefault();
        }

        private void SelectBatch()
        {
            // With nothing selected, the button does nothing and the page stays open.
            if (SelectedItem != null)
            {
                GoBack(new NavigationParameters { { "selectedBatch", SelectedItem } });
            }
        }

        public void GoBack(NavigationParameters parameters)
        {
            // Navigation runs on the main thread because scans and barcode commands call this too.
            // A null parameter returns with no batch chosen.
            deviceService.RunOnMainThread(() => navigationService.GoBackAsync(parameters));
        }

        public override void ApplyConfig()
        {
            ShowProductno = configService.GetSetting(Routine, "ShowProductno") != "false";
            ShowProductname = configService.GetSetting(Routine, "ShowProductname") != "false";
            // Number and name both shown become the one ProductInfo line.
            ShowProductInfo = ShowProductno && ShowProductname;
            if (ShowProductInfo)
            {
                ShowProductno = ShowProductname = false;
            }
            ShowBackButton = configService.GetSetting(Routine, "ShowBackButton") != "false";
            ShowRefreshButton = configService.GetSetting(Routine, "ShowRefreshButton") != "false";
            ShowSelectBatchButton = configService.GetSetting(Routine, "ShowSelectBatchButton") != "false";
            // A missing or non-numeric BatchLimit keeps the current limit, which defaults to 1000.
            if (int.TryParse(configService.GetSetting(Routine, "BatchLimit"), out int batchLimit))
            {
                BatchLimit = batchLimit;
            }
        }

        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            WarehouseColumnHeader = Text("Stc");
            LocationColumnHeader = Text("Loc");
            BatchnoColumnHeader = Text("Batchno");
            BatchidColumnHeader = Text("Id");
            ExpiryDateColumnHeader = Text("Exp");
            StockQuantityColumnHeader = Text("Qty");
            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
            SelectBatchButtonText = Text("SELECT");
        }

        /// <summary>
        /// A scan searches the listed batches by its batch or serial number, else by its text.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            // A scanner error is only reported and no search runs.
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(scannerData.Error), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                return;
            }
            // The search runs on the main thread because it changes bound properties and may
            // navigate.
            deviceService.RunOnMainThread(() => Search(scannerData, true));
        }

        public override void Activate()
        {
            // The scanner and barcode back handlers are shared singletons. Deactivate clears them
            // so that scans stop reaching this page once it is no longer active.
            ScannerService.Instance.Scanned = OnScanned;
            BarcodeCommandHandler.Instance.GoBack = () => GoBack(null);
        }

        public override void Deactivate()
        {
            ScannerService.Instance.Scanned = null;
            BarcodeCommandHandler.Instance.GoBack = null;
        }
    }
}
