/*
 * Lists the batches, or serial numbers, that can be picked for one picking line and sends the
 * chosen one back to the previous page. OnNavigatingTo first settles the routine and applies its
 * configuration and label texts. It then fills Items from batches passed in, from the line's
 * "pickableBatches" list when DownloadBatches is on, or from an online search. Search-bar and
 * scanner input both go through RunSearch to Search, which filters locally or queries online.
 * CheckSearchResults then runs on the main thread and either returns a single hit at once or
 * narrows the list to the hits. Activate and Deactivate attach and detach the key, scanner and
 * barcode-back handlers.
 */
namespace PelleRix.ViewModels
{
    using PelleRix.Exceptions;
    using Newtonsoft.Json;
    using Prism.Navigation;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public class PickingBatchListPageViewModel : BxViewModel, INavigationAware
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IErrorReportService errorReportService;
        /// <summary>
        /// The picking line received as the "line" navigation parameter. Its "productno",
        /// "productname", "UseSerialno" and "pickableBatches" entries are read here, and it is
        /// passed on as the "product" parameter and to the online search.
        /// </summary>
        public ObservableDictionary<string, object> Line { get; set; }
        /// <summary>
        /// Set by GetLineSettings. It changes the batch column header, hides the stock quantity
        /// column, decides whether the serial or batch number is tried first in offline search, and
        /// is passed to the online search.
        /// </summary>
        public bool UseSerialno { get; set; }
        /// <summary>
        /// Read per routine in ApplyConfig. When true, batches come from the line's
        /// "pickableBatches" and searches filter Items locally; otherwise both go through
        /// SearchOnlinePickinglistBatches.
        /// </summary>
        public bool DownloadBatches { get; set; }
        /// <summary>
        /// Passed unchanged to SearchOnlinePickinglistBatches. It stays 1000 unless the routine's
        /// "BatchLimit" setting parses as an int.
        /// </summary>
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
        /// These column widths hold until ApplyConfig finds a parsable width for the routine; the
        /// warehouse and expiry columns start at zero.
        /// </summary>
        private GridLength _warehouseColumnWidth = 0d.GetGridLength(false);
        private string _warehouseColumnHeader = "";
        private GridLength _locationColumnWidth = 25d.GetGridLength(false);
        private string _locationColumnHeader = "";
        private GridLength _batchnoColumnWidth = 45d.GetGridLength(false);
        private string _batchnoColumnHeader = "";
        private GridLength _batchidColumnWidth = 15d.GetGridLength(false);
        private string _batchidColumnHeader = "";
        private GridLength _expiryDateColumnWidth = 0d.GetGridLength(false);
        private string _expiryDateColumnHeader = "";
        private GridLength _stockQuantityColumnWidth = 15d.GetGridLength(false);
        private string _stockQuantityColumnHeader = "";
        private string _backButtonText = "";
        private bool _showBackButton = true;
        private string _refreshButtonText;
        private bool _showRefreshButton = true;
        private Color _refreshButtonColor;
        /// <summary>
        /// Starts true, so with DownloadBatches on, Refresh does nothing until passed-in batches or
        /// a search result set it to false.
        /// </summary>
        private bool _refreshed = true;
        private string _newLocationButtonText;
        private bool _showNewLocationButton;
        private string _selectBatchButtonText;
        private bool _showSelectBatchButton = true;

        public string Productno
        {
            get => _productno;
            // Both product setters rebuild ProductInfo as "productno - productname". For example,
            // "A1" and "Bolt" give "A1 - Bolt", while setting only the number first gives "A1 - ".
            set {
                SetProperty(ref _productno, value);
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
            set {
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
            set
            {
                // Raising a change for NewLocationCommand makes a binding read the property again
                // and receive a new command whose can-execute check uses the new selection.
                if (SetProperty(ref _selectedItem, value)) OnPropertyChanged(nameof(NewLocationCommand));
            }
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
        public bool Refreshed
        {
            get => _refreshed;
            // Each set also recolours the refresh button. True gives the colour SetDefaultConfig
            // uses, and false gives a different one, marking a list that has been narrowed or
            // passed in and that Refresh would reload.
            set
            {
                _refreshed = value;
                RefreshButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("FF0000");
            }
        }
        public string NewLocationButtonText
        {
            get => _newLocationButtonText;
            set => SetProperty(ref _newLocationButtonText, value);
        }
        public bool ShowNewLocationButton
        {
            get => _showNewLocationButton;
            set => SetProperty(ref _showNewLocationButton, value);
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
        public PickingBatchListPageViewModel(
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
        ) : base(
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
            // Only the services used directly in this class are kept in fields; the base class
            // receives all of them.
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.errorReportService = errorReportService;
            // These are defaults. OnNavigatingTo may replace Routine with the session's current
            // routine, which changes the settings section that ApplyConfig and AddClientUIToPage
            // use.
            Routine = "pickinglist";
            Screen = "pickingbatchlist";
        }
        /// <summary>
        /// Each of these getters builds a new command every time it is read.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, () => GoBack(null));
        /// <summary>
        /// The search bar's text is searched as a GTIN with scanned set to false. This allows the
        /// substring fallback on batchno and refocuses the search bar when nothing is found.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () => RunSearch(new ScannerData { GTIN = SearchText }, false));
        public Prism.Commands.DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new Prism.Commands.DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        public BxCommand SelectBatchCommand => new BxCommand(timeService, SelectBatch);
        public BxCommand RefreshCommand => new BxCommand(timeService, async () => await Refresh());
        public BxCommand NewLocationCommand => new BxCommand(timeService, NewLocation, () => SelectedItem != null);
        /// <summary>
        /// Sets IsBusy and returns at once, leaving the navigation to a thread-pool task.
        /// NavigateToProductChangeLocationPage clears IsBusy in its finally block.
        /// </summary>
        private void NewLocation()
        {
            try
            {
                IsBusy = true;

                Task.Run(() => NavigateToProductChangeLocationPage());
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }
        public void NavigateToProductChangeLocationPage()
        {
            try
            {
                // Blocks the background thread for 100 ms before the parameters are built; the UI
                // thread is not held, because Task.Run started this method.
                Task.Delay(100).Wait();

                // A later navigation back to this page that carries "changedLocation" and no
                // "line" is handled by LocationChanged.
                NavigationParameters parameters = new NavigationParameters
                {
                    { "product", Line },
                    { "batch", SelectedItem },
                    { "updateBatchDatabase", false }
                };

                // The navigation call is marshalled onto the main thread because this method runs
                // on a background task.
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ProductChangeLocationPage", parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }
        /// <summary>
        /// With DownloadBatches on and Refreshed still true, Items already hold the full offline
        /// list, so there is nothing to reload. Otherwise, the offline path reloads from Line and
        /// the online path awaits a fresh query. If the line's list is empty or the query returns
        /// nothing, Items keep their narrowed rows, but Refreshed still becomes true.
        /// </summary>
        private async Task Refresh()
        {
            try
            {
                if (Refreshed && DownloadBatches) return;

                // GetOfflineBatches runs synchronously and clears IsBusy itself, so IsBusy is set
                // only on the online path.
                if (DownloadBatches) GetOfflineBatches(Line);
                else
                {
                    IsBusy = true;
                    await GetOnlineBatches();
                }
                Refreshed = true;
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }
        /// <summary>
        /// Returns to the previous page with the current selection under "selectedBatch". The
        /// selection is null if the list is empty.
        /// </summary>
        private void SelectBatch()
        {
            try
            {
                var parameters = new NavigationParameters { { "selectedBatch", SelectedItem } };
                GoBack(parameters);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }
        /// <summary>
        /// Called with null for a plain back from the back button, the Back key and the barcode
        /// back handler, and with "selectedBatch" from SelectBatch.
        /// </summary>
        public void GoBack(NavigationParameters parameters)
        {
            try
            {
                deviceService.RunOnMainThread(() => navigationService.GoBackAsync(parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }
        /// <summary>
        /// IsSearching is set here and cleared later, either in CheckSearchResults' finally block
        /// or in Search's catch block, both on the main thread.
        /// </summary>
        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            IsSearching = true;

            Task.Run(async () => await Search(scannerData, scanned));
        }
        public async Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                // Input with no GTIN, batch, serial or extra field is rejected. An empty search
                // bar therefore shows the "Browsing not available" error instead of listing
                // everything.
                if (string.IsNullOrWhiteSpace(scannerData.GTIN)
                && string.IsNullOrWhiteSpace(scannerData.Batchno)
                && string.IsNullOrWhiteSpace(scannerData.Serialno)
                && (scannerData.Extra == null || scannerData.Extra.Count == 0)) throw new BxException("Browsing not available");

                List<ObservableDictionary<string, object>> batches;
                if (DownloadBatches) batches = SearchOfflineBatches(scannerData, scanned);
                else
                {
                    // Online results are converted to ObservableDictionary so both paths hand
                    // CheckSearchResults the same row type as Items.
                    var results = await SearchOnlinePickinglistBatches(Line, scannerData, UseSerialno, BatchLimit);
                    batches = results.Select(x => x.ToObservable()).ToList();
                }

                // CheckSearchResults changes bound properties and may navigate, so it is moved to
                // the main thread.
                deviceService.RunOnMainThread(() => CheckSearchResults(batches, scannerData, scanned));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                deviceService.RunOnMainThread(() => IsSearching = false);

                errorReportService.CaptureException(ex);
            }
        }
        /// <summary>
        /// Matches only against the current Items, not the line's full list. After a search has
        /// narrowed the page, a second search sees only the narrowed rows until Refresh reloads
        /// them.
        /// </summary>
        public List<ObservableDictionary<string, object>> SearchOfflineBatches(ScannerData scannerData, bool scanned)
        {
            var lineBatches = new List<ObservableDictionary<string, object>>();
            if (Items == null || Items.Count == 0) return lineBatches;

            // Without UseSerialno, the batch number is tried first and the serial number is the
            // fallback; with UseSerialno, the order is reversed. Either value is then compared
            // with the "batchno" field.
            string text = !UseSerialno ? scannerData.Batchno ?? scannerData.Serialno : scannerData.Serialno ?? scannerData.Batchno;
            // With a GTIN and no batch or serial text, exact case-insensitive matches are tried on
            // batchno, then location, then batchid, and the first field with any hit wins. For
            // example, "B12" that matches no batchno but is a location returns every batch at that
            // location. Typed searches also fall back to a substring match on batchno.
            if (!string.IsNullOrWhiteSpace(scannerData.GTIN) && string.IsNullOrWhiteSpace(text))
            {
                lineBatches = Items.Where(l => l.Get("batchno").EqualsIgnoreCase(scannerData.GTIN)).ToList();
                if (lineBatches.Count == 0)
                {
                    lineBatches = Items.Where(l => l.Get("location").EqualsIgnoreCase(scannerData.GTIN)).ToList();
                    if (lineBatches.Count == 0)
                    {
                        lineBatches = Items.Where(l => l.Get("batchid").EqualsIgnoreCase(scannerData.GTIN)).ToList();
                        if (!scanned && lineBatches.Count == 0)
                            lineBatches = Items.Where(l => l.Get("batchno").ContainsIgnoreCase(scannerData.GTIN)).ToList();
                        if (lineBatches.Count == 0) return lineBatches;
                    }
                }
            }

            // When the GTIN cascade was skipped, lineBatches is still empty here, so FilterBatches
            // starts from all Items. For example, a scan with only a batch number does an exact
            // batchno match over the whole list.
            if (!string.IsNullOrWhiteSpace(text))
            {
                lineBatches = FilterBatches(lineBatches, "batchno", text);
                if (lineBatches.Count == 0) return lineBatches;
            }

            // Each extra key names a row field, and each pair narrows the set further. The first
            // pair that leaves no rows ends the search with an empty result.
            if (scannerData.Extra?.Count > 0)
            {
                foreach (var pair in scannerData.Extra)
                {
                    lineBatches = FilterBatches(lineBatches, pair.Key, pair.Value?.ToString());
                    if (lineBatches.Count == 0) return lineBatches;
                }
            }

            return lineBatches;
        }
        /// <summary>
        /// An empty input list means nothing has been filtered yet, because the callers return as
        /// soon as a step leaves no rows. In that case the filter runs over all Items instead.
        /// </summary>
        public List<ObservableDictionary<string, object>> FilterBatches(List<ObservableDictionary<string, object>> batches, string key, string value)
        {
            if (batches.Count == 0) batches = Items.Where(l => l.Get(key).EqualsIgnoreCase(value)).ToList();
            else batches = batches.Where(b => b.Get(key).EqualsIgnoreCase(value)).ToList();

            return batches;
        }
        /// <summary>
        /// A miss shows an alert that lists every search term and then falls through to SetItems
        /// with the empty list. The page then shows no rows and marks the list for Refresh. A
        /// single hit returns at once; several hits replace Items with only those rows.
        /// </summary>
        public void CheckSearchResults(List<ObservableDictionary<string, object>> batches, ScannerData scannerData, bool scanned)
        {
            try
            {
                if (batches == null || batches.Count == 0)
                {
                    var notFound = new StringBuilder(Text("Could not find batch that matches the search") + ": " + scannerData.GTIN);
                    if (!string.IsNullOrWhiteSpace(scannerData.Batchno)) notFound.Append(" " + Text("Batchno") + ": " + scannerData.Batchno);
                    if (!string.IsNullOrWhiteSpace(scannerData.Serialno)) notFound.Append(" " + Text("Serialno") + ": " + scannerData.Serialno);
                    if (scannerData.Extra?.Count > 0)
                    {
                        foreach (var pair in scannerData.Extra)
                        {
                            if (!string.IsNullOrWhiteSpace(pair.Value?.ToString()))
                                notFound.Append(" " + Text(pair.Key) + ": " + pair.Value?.ToString());
                        }
                    }

                    dialogService.DisplayAlert(Text("Batch not found"), notFound.ToString(), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    // After a typed miss on a device without a hardware keyboard, the search bar
                    // gets focus so the user can type again. With a hardware keyboard, the finally
                    // block refocuses it in every case.
                    if (!scanned && !CurrentSession.Instance.HardwareKeyboard) SearchFocused = true;
                }
                else
                {
                    if (batches.Count == 1)
                    {
                        // The scanned quantity, when present, is written into the selected row's
                        // "quantity" entry before it is sent back. Items are left unchanged
                        // because the page is closed immediately.
                        SelectedItem = batches[0];
                        if (scannerData.Quantity.HasValue)
                            SelectedItem["quantity"] = scannerData.Quantity;

                        SelectBatch();
                        return;
                    }
                    else
                        SearchText = "";
                }

                SetItems(batches);

                Refreshed = false;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                // This finally block also runs after the single-hit return, so IsSearching is
                // cleared on every path through this method.
                deviceService.RunOnMainThread(() => IsSearching = false);
                if (CurrentSession.Instance.HardwareKeyboard) SearchFocused = true;
            }
        }
        /// <summary>
        /// Also used by DpadUp and DpadDown to move the selection, so keyboard and touch selection
        /// behave the same.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedItem)
                {
                    SelectedItem = item;
                }

                if (CurrentSession.Instance.HardwareKeyboard) SearchFocused = true;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }
        /// <summary>
        /// The order matters. Routine must be final before ApplyConfig reads settings under it, and
        /// ApplyConfig must set DownloadBatches before the load path is chosen. GetLineSettings
        /// runs after both, so a serial-numbered line's hidden stock column and its "Serialno"
        /// header override the configured width and the translated header.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                    Routine = CurrentSession.Instance.CurrentRoutine;

                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);
                await CheckOnNavigatingParameters(parameters);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }
        /// <summary>
        /// Runs only when the user returns to this page. The screen name is "PickingBatchList" for
        /// the default routine and is prefixed otherwise; for example, routine "replenish" gives
        /// "replenish_PickingBatchList". Errors are only reported, not shown.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == Prism.Navigation.NavigationMode.Back)
                {
                    string screen = Routine.EqualsIgnoreCase("pickinglist") ? "PickingBatchList" : Routine + "_PickingBatchList";
                    AddClientUI?.Invoke(null, null, null, screen, null);
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }
        /// <summary>
        /// Defaults are restored first, so flags from a previous routine do not carry over. A flag
        /// changes only when its setting is non-blank, and any value other than "true" sets it
        /// false. Column widths and BatchLimit are not reset and keep their previous values when
        /// unset.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            string showProductno = configService.GetSetting(Routine, "ShowProductno");
            if (!string.IsNullOrWhiteSpace(showProductno)) ShowProductno = showProductno == "true";

            string showProductname = configService.GetSetting(Routine, "ShowProductname");
            if (!string.IsNullOrWhiteSpace(showProductname)) ShowProductname = showProductname == "true";

            // With the defaults, both flags are true, so only the combined ProductInfo line is
            // shown. Hiding either one through config shows the other on its own.
            if (ShowProductname && ShowProductno)
            {
                ShowProductno = false;
                ShowProductname = false;
                ShowProductInfo = true;
            }
            else ShowProductInfo = false;

            string showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton)) ShowBackButton = showBackButton == "true";

            string showRefreshButton = configService.GetSetting(Routine, "ShowRefreshButton");
            if (!string.IsNullOrWhiteSpace(showRefreshButton)) ShowRefreshButton = showRefreshButton == "true";

            string showNewLocationButton = configService.GetSetting(Routine, "ShowBatchListNewLocationButton");
            if (!string.IsNullOrWhiteSpace(showNewLocationButton)) ShowNewLocationButton = showNewLocationButton == "true";

            string showSelectBatchButton = configService.GetSetting(Routine, "ShowSelectBatchButton");
            if (!string.IsNullOrWhiteSpace(showSelectBatchButton)) ShowSelectBatchButton = showSelectBatchButton == "true";

            string downloadBatches = configService.GetSetting(Routine, "DownloadBatches");
            if (!string.IsNullOrWhiteSpace(downloadBatches)) DownloadBatches = downloadBatches == "true";

            // Widths are parsed with the invariant culture and only a decimal point allowed. For
            // example, "12.5" is accepted, while "-5" or "1,000" fail and leave the current width.
            if (double.TryParse(configService.GetSetting(Routine, "BatchListWarehouseColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double warehouseColWidth))
                WarehouseColumnWidth = warehouseColWidth.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "BatchListLocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double locationColWidth))
                LocationColumnWidth = locationColWidth.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "BatchListBatchnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double batchnoColWidth))
                BatchnoColumnWidth = batchnoColWidth.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "BatchListBatchidColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double batchidColWidth))
                BatchidColumnWidth = batchidColWidth.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "BatchListExpiryDateColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double expiryDateColWidth))
                ExpiryDateColumnWidth = expiryDateColWidth.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "BatchListStockQuantityColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double stockquantityColWidth))
                StockQuantityColumnWidth = stockquantityColWidth.GetGridLength();

            // Parsed with default integer rules in the current culture; an unparsable or missing
            // value keeps the current limit.
            if (int.TryParse(configService.GetSetting(Routine, "BatchLimit"), out int batchLimit)) BatchLimit = batchLimit;
        }
        private void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;
            ShowBackButton = true;
            ShowRefreshButton = true;
            ShowNewLocationButton = false;
            ShowSelectBatchButton = true;
            DownloadBatches = false;
            // Sets the same colour that Refreshed = true gives, so a freshly configured page shows
            // the unmarked refresh button.
            RefreshButtonColor = Color.FromHex("1A237E");
        }
        public override void TranslateText()
        {
            // GetLineSettings may later overwrite BatchnoColumnHeader with "Serialno" for
            // serial-numbered lines.
            SearchBarPlaceholder = Text("Search...");
            WarehouseColumnHeader = Text("Stc");
            LocationColumnHeader = Text("Loc");
            BatchnoColumnHeader = Text("Batchno");
            BatchidColumnHeader = Text("Id");
            ExpiryDateColumnHeader = Text("Exp");
            StockQuantityColumnHeader = Text("Qty");
            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
            NewLocationButtonText = Text("Loc");
            SelectBatchButtonText = Text("SELECT");
        }
        /// <summary>
        /// Focusing the search bar is guarded on its own, so IsNavigating is cleared and
        /// RunActivation is called even if that step fails.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                if (CurrentSession.Instance.HardwareKeyboard) SearchFocused = true;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }

            IsNavigating = false;
            RunActivation(true);
        }
        public async Task CheckOnNavigatingParameters(NavigationParameters parameters)
        {
            // A "line" parameter starts a fresh load. "changedLocation" is handled only when no
            // "line" was passed.
            if (parameters != null)
            {
                if (parameters.ContainsKey("line"))
                {
                    Line = parameters.GetValue<ObservableDictionary<string, object>>("line");
                    GetLineSettings();

                    Productno = Line.Get("productno");
                    Productname = Line.Get("productname");

                    // Items are emptied before loading, so rows from an earlier line are not shown
                    // while the new ones load.
                    Items = new ObservableCollection<ObservableDictionary<string, object>>();
                    if (parameters.ContainsKey("batches"))
                    {
                        var pickableBatches = parameters.GetValue<List<IDictionary<string, object>>>("batches");
                        SetItems(pickableBatches);
                        // Batches passed in are shown as they are but marked as not refreshed, so
                        // Refresh will reload them from Line or from the server.
                        Refreshed = false;
                    }
                    else
                    {
                        IsBusy = true;
                        if (DownloadBatches) GetOfflineBatches(Line);
                        else await GetOnlineBatches();
                    }
                }
                else if (parameters.TryGetValue("changedLocation", out string location)) LocationChanged(location);
            }
        }
        /// <summary>
        /// Writes the new location into the selected row. When batches are offline, it also writes
        /// it into the matching "pickableBatches" entry of Line, matched on both batchno and
        /// batchid, so a later Refresh from Line keeps the change.
        /// </summary>
        private void LocationChanged(string location)
        {
            if (SelectedItem != null) SelectedItem["location"] = location;

            if (DownloadBatches)
            {
                var pickableBatch = Line.GetDictList("pickableBatches").Find(b => b.Get("batchno") == SelectedItem.Get("batchno") && b.Get("batchid") == SelectedItem.Get("batchid"));
                if (pickableBatch != null) pickableBatch["location"] = location;
            }
        }
        public void GetLineSettings()
        {
            if (Line != null)
            {
                // True for "1" or, in any case, "AllowEmpty"; for example, "0" or a missing entry
                // gives false.
                UseSerialno = Line.Get("UseSerialno") == "1" || Line.Get("UseSerialno").EqualsIgnoreCase("AllowEmpty");
                BatchnoColumnHeader = UseSerialno ? Text("Serialno") : Text("Batchno");

                // Serial-numbered lines hide the stock quantity column, overriding any width
                // ApplyConfig set.
                if (UseSerialno) StockQuantityColumnWidth = 0d.GetGridLength(true);
            }
        }
        /// <summary>
        /// Has no catch block, so errors reach the caller's handler, while IsBusy is still cleared.
        /// A missing or empty list leaves Items as they were.
        /// </summary>
        public void GetOfflineBatches(ObservableDictionary<string, object> line)
        {
            try
            {
                var pickableBatches = line.GetDictList("pickableBatches");
                if (pickableBatches?.Count > 0) SetItems(pickableBatches);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }
        /// <summary>
        /// Passes no scanner data, unlike Search. Errors are shown and reported here, so Refresh's
        /// own catch block does not see them.
        /// </summary>
        public async Task GetOnlineBatches()
        {
            try
            {
                var pickableBatches = await SearchOnlinePickinglistBatches(Line, null, UseSerialno, BatchLimit);
                if (pickableBatches?.Count > 0) SetItems(pickableBatches);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }
        /// <summary>
        /// Converts plain dictionaries from navigation parameters or online results into the row
        /// type Items holds.
        /// </summary>
        public void SetItems(List<IDictionary<string, object>> batches)
        {
            var result = batches.Select(b => b.ToObservable()).ToList();

            SetItems(result);
        }
        public void SetItems(List<ObservableDictionary<string, object>> batches)
        {
            // A new collection replaces Items instead of clearing the old one, so bindings get a
            // single property change.
            Items = new ObservableCollection<ObservableDictionary<string, object>>();
            foreach (var batch in batches) Items.Add(batch);

            // The first row is selected on the main thread. An empty list leaves SelectedItem
            // null, which disables NewLocationCommand.
            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    SelectedItem = Items.FirstOrDefault();
                }
                catch { }
            });
        }
        /// <summary>
        /// Returns true when the key is handled here and false to let it pass on. IndexOf gives -1
        /// when the selection is not in Items, so DpadDown then selects row 0 and DpadUp does
        /// nothing. F9, Enter and Back ignore repeats within 300 ms of the last accepted press but
        /// still report them as handled.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                int index = 0;
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        index = Items.IndexOf(SelectedItem);
                        if (index > 0) deviceService.RunOnMainThread(() => ItemTapped(Items[index - 1]));
                        return true;
                    case KeyCode.DpadDown:
                        index = Items.IndexOf(SelectedItem);
                        if (Items.Count > index + 1) deviceService.RunOnMainThread(() => ItemTapped(Items[index + 1]));
                        return true;
                    case KeyCode.F9:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.Enter:
                        // Enter with an empty search bar selects the current batch. With text
                        // present, it breaks out and returns false, leaving the key unhandled
                        // here.
                        if (string.IsNullOrWhiteSpace(SearchText))
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                SelectBatch();
                                LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                        break;
                    case KeyCode.Back:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGoBack();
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
        public void RunGoBack() => GoBack(null);
        public override void Activate()
        {
            try
            {
                // Each of these singletons holds one handler, so activating this page replaces
                // whatever handlers the previous page set. Deactivate clears all three.
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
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
        /// <summary>
        /// A scanner error text becomes the alert message, and an empty scan is rejected. Valid
        /// scans are searched with scanned set to true, which turns off the substring fallback and
        /// the search-bar refocus on a miss.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Error)) throw new BxException(scannerData.Error);
                if (string.IsNullOrWhiteSpace(scannerData.GTIN)
                    && string.IsNullOrWhiteSpace(scannerData.Batchno)
                    && string.IsNullOrWhiteSpace(scannerData.Serialno)
                    && (scannerData.Extra == null || scannerData.Extra.Count == 0)) throw new BxException("No data in input");

                deviceService.RunOnMainThread(() => RunSearch(scannerData, true));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
        }
    }
}
