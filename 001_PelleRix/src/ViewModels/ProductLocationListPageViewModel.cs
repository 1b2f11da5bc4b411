/*
 * Shows the stock locations of one product and lets the user filter them by typing or scanning. On
 * navigation, config is applied and a product is received; its batches are loaded from the local
 * repository when DownloadBatches is on, or from an API otherwise. The batches are grouped by
 * location and warehouse into Locations, the full list, and Items, the list shown on screen.
 * Searches filter Locations on a worker thread and then fill Items on the main thread. Activate
 * and Deactivate attach and detach this page's key, scanner and barcode handlers on shared
 * singletons.
 */
#region Using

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

#endregion

namespace PelleRix.ViewModels
{
    public class ProductLocationListPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly IBxRepository bxRepository;
        private string _productInfo = "";
        private bool _showProductInfo = true;
        private string _searchBarPlaceholder = "";
        private string _searchText = "";
        private bool _searchFocused;
        private ObservableDictionary<string, object> _selectedItem;
        /// <summary>
        /// Starts non-null because Items is cleared and filled in place rather than replaced.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        /// <summary>
        /// These three widths match the values SetDefaultConfig restores, so the page lays out the
        /// same before and after config is applied.
        /// </summary>
        private GridLength _warehouseColumnWidth = 0.0.GetGridLength();
        private string _warehouseColumnHeader = "";
        private GridLength _locationColumnWidth = 70.0.GetGridLength();
        private string _locationColumnHeader = "";
        private GridLength _stockQuantityColumnWidth = 30.0.GetGridLength();
        private string _stockQuantityColumnHeader = "";
        private string _backButtonText = "";
        private bool _showBackButton = true;
        private string _refreshButtonText;
        private bool _showRefreshButton = true;
        /// <summary>
        /// Same value the Refreshed setter picks for true, so the initial look agrees with
        /// _refreshed being true.
        /// </summary>
        private Color _refreshButtonColor = Color.FromHex("1A237E");
        private bool _refreshed = true;

        /// <summary>
        /// Set only from the "product" navigation parameter; stays null until then, so Refresh in
        /// online mode throws, and that exception is caught and shown.
        /// </summary>
        public ObservableDictionary<string, object> Product { get; set; }
        /// <summary>
        /// Full grouped result of the last load; searches filter this list and offline Refresh
        /// copies it back into Items.
        /// </summary>
        public List<ObservableDictionary<string, object>> Locations { get; set; } = new List<ObservableDictionary<string, object>>();
        public bool DownloadBatches { get; set; }
        /// <summary>
        /// Row cap passed to both the repository and the API call; SetDefaultConfig does not reset
        /// it, so a value read from config stays until another valid value is read.
        /// </summary>
        public int BatchLimit { get; set; } = 1000;

        /// <summary>
        /// Routine is the config section for most settings read here, and Screen is passed to
        /// AddClientUI on back navigation.
        /// </summary>
        public ProductLocationListPageViewModel(INavigationService navigationService, ITimeService timeService,
            ITranslationService translationService, IConfigService configService, IDeviceService deviceService,
            IDialogService dialogService, IApiCallManager apiCallManager, IBxRepository bxRepository,
            IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.apiCallManager = apiCallManager;
            this.bxRepository = bxRepository;
            Routine = "productLookup";
            Screen = "productLocationList";
        }

        public string ProductInfo
        {
            get { return _productInfo; }
            set { SetProperty(ref _productInfo, value); }
        }

        public bool ShowProductInfo
        {
            get { return _showProductInfo; }
            set { SetProperty(ref _showProductInfo, value); }
        }

        public string SearchBarPlaceholder
        {
            get { return _searchBarPlaceholder; }
            set { SetProperty(ref _searchBarPlaceholder, value); }
        }

        public string SearchText
        {
            get { return _searchText; }
            set { SetProperty(ref _searchText, value); }
        }


        public bool SearchFocused
        {
            get { return _searchFocused; }
            set { SetProperty(ref _searchFocused, value); }
        }

        public ObservableDictionary<string, object> SelectedItem
        {
            get { return _selectedItem; }
            set { SetProperty(ref _selectedItem, value); }
        }

        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get { return _items; }
            set { SetProperty(ref _items, value); }
        }

        public GridLength WarehouseColumnWidth
        {
            get { return _warehouseColumnWidth; }
            set { SetProperty(ref _warehouseColumnWidth, value); }
        }

        public string WarehouseColumnHeader
        {
            get { return _warehouseColumnHeader; }
            set { SetProperty(ref _warehouseColumnHeader, value); }
        }

        public GridLength LocationColumnWidth
        {
            get { return _locationColumnWidth; }
            set { SetProperty(ref _locationColumnWidth, value); }
        }

        public string LocationColumnHeader
        {
            get { return _locationColumnHeader; }
            set { SetProperty(ref _locationColumnHeader, value); }
        }

        public GridLength StockQuantityColumnWidth
        {
            get { return _stockQuantityColumnWidth; }
            set { SetProperty(ref _stockQuantityColumnWidth, value); }
        }

        public string StockQuantityColumnHeader
        {
            get { return _stockQuantityColumnHeader; }
            set { SetProperty(ref _stockQuantityColumnHeader, value); }
        }

        public string BackButtonText
        {
            get { return _backButtonText; }
            set { SetProperty(ref _backButtonText, value); }
        }

        public bool ShowBackButton
        {
            get { return _showBackButton; }
            set { SetProperty(ref _showBackButton, value); }
        }

        public string RefreshButtonText
        {
            get { return _refreshButtonText; }
            set { SetProperty(ref _refreshButtonText, value); }
        }

        public bool ShowRefreshButton
        {
            get { return _showRefreshButton; }
            set { SetProperty(ref _showRefreshButton, value); }
        }

        public Color RefreshButtonColor
        {
            get { return _refreshButtonColor; }
            set { SetProperty(ref _refreshButtonColor, value); }
        }

        /// <summary>
        /// Changes only the refresh button colour, the normal one when the full list is shown and
        /// the other otherwise; the setter does not use SetProperty, so no change notice is raised
        /// for Refreshed itself.
        /// </summary>
        public bool Refreshed
        {
            get { return _refreshed; }
            set
            {
                _refreshed = value;
                RefreshButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("FF0000");
            }
        }

        /// <summary>
        /// Each get builds a new command bound to timeService.
        /// </summary>
        public BxCommand GoBackCommand
        {
            get { return new BxCommand(timeService, GoBack); }
        }

        public BxCommand SearchCommand
        {
            // Typed text goes in as GTIN with scanned false, so SearchLocations does a substring
            // match rather than an exact one.
            get { return new BxCommand(timeService, () => RunSearch(new ScannerData { GTIN = SearchText }, false)); }
        }

        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand
        {
            get { return new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped); }
        }

        public BxCommand RefreshCommand
        {
            get { return new BxCommand(timeService, Refresh); }
        }

        /// <summary>
        /// Restores the full list after a filtered search; online mode downloads again, offline
        /// mode re-shows the cached Locations.
        /// </summary>
        private void Refresh()
        {
            try
            {
                // Offline with the full list already shown there is nothing to restore; online
                // mode never returns here, so every tap downloads again.
                if (Refreshed && DownloadBatches)
                    return;

                Items.Clear();

                // RunGetOnlineBatches is async void, so it returns at its first await and
                // Refreshed is set before the rows arrive; SetLocations refills Items later.
                if (DownloadBatches == false)
                    RunGetOnlineBatches(Product.Get("productno", true));
                else
                {
                    foreach (var batch in Locations)
                        Items.Add(batch);
                }

                Refreshed = true;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void GoBack()
        {
            try
            {
                // Navigation is dispatched to the main thread and its task isn't awaited, so this
                // catch covers only the dispatch itself.
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync();
                });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Raises IsSearching on the caller's thread, then runs the filter on the thread pool so
        /// the UI stays responsive.
        /// </summary>
        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            IsSearching = true;

            Task.Run(() =>
            {
                Search(scannerData, scanned);
            });
        }

        public void Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                // A scanned "location" extra wins over the GTIN; the GTIN is used only when that
                // lookup yields null.
                var searchText = scannerData?.Extra?.Get("location", true) ?? scannerData?.GTIN;
                var locations = SearchLocations(searchText, scanned);

                deviceService.RunOnMainThread(() =>
                {
                    CheckSearchResults(locations, searchText, scanned);
                });
            }
            catch (Exception ex)
            {
                // On failure IsSearching is reset here, because CheckSearchResults, which normally
                // resets it, is never reached.
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });

                deviceService.RunOnMainThread(() =>
                {
                    IsSearching = false;
                });
            }
        }

        /// <summary>
        /// Blank text returns the Locations list itself, not a copy. Otherwise typed text matches
        /// any location containing it and scanned text must equal it, both ignoring case. With
        /// locations A-01, A-02 and B-01, typed "a-0" gives two rows and scanned "a-01" gives one.
        /// </summary>
        public List<ObservableDictionary<string, object>> SearchLocations(string searchText, bool scanned)
        {
            List<ObservableDictionary<string, object>> locations;

            if (string.IsNullOrWhiteSpace(searchText))
                locations = Locations;
            else if (scanned == false)
                locations = Locations.Where(l => l.Get("location", true).ContainsIgnoreCase(searchText)).ToList();
            else
                locations = Locations.Where(l => l.Get("location", true).EqualsIgnoreCase(searchText)).ToList();

            return locations;
        }

        public void CheckSearchResults(List<ObservableDictionary<string, object>> locations, string searchText, bool scanned)
        {
            try
            {
                // A null list counts as no result and goes to NoLocationFound.
                if (locations?.Count > 0)
                {
                    Items.Clear();

                    foreach (var location in locations)
                        Items.Add(location);

                    // Only a result as large as the full list, such as a blank search, counts as
                    // refreshed; any narrower filter turns the refresh button to its alert colour.
                    Refreshed = locations.Count == Locations.Count;

                    SelectedItem = Items[0];

                    // Cleared only on a hit, so after a miss the user can still edit the text that
                    // failed.
                    SearchText = "";
                }
                else
                    NoLocationFound(searchText, scanned);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                // Runs on hit, miss and error, so the search indicator always clears and a
                // hardware keyboard gets focus back.
                deviceService.RunOnMainThread(() =>
                {
                    IsSearching = false;
                });

                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        SearchFocused = true;
                    });
                }
            }
        }

        /// <summary>
        /// Shows the failed text in the alert dialog.
        /// </summary>
        public void NoLocationFound(string searchText, bool scanned)
        {
            string errorMessage = Text("No locations found for search") + ": " + searchText;
            dialogService.DisplayAlert(Text("Location not found"), errorMessage, Text("OK"), configService.GetSetting("system", "sounds") != "false");

            // Refocuses only for typed searches without a hardware keyboard; with one,
            // CheckSearchResults' finally already refocuses.
            if (scanned == false && CurrentSession.Instance.HardwareKeyboard == false)
            {
                deviceService.RunOnMainThread(() =>
                {
                    SearchFocused = true;
                });
            }
        }

        public void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                // Setting SelectedItem only when it differs avoids a needless change notice.
                if (item != SelectedItem)
                    SelectedItem = item;

                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        SearchFocused = true;
                    });
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Config runs first and resets defaults before reading settings, so OnNavigatedTo,
                // which runs later, sees the current DownloadBatches value.
                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Fires AddClientUI with only Screen set, and only on back navigation; any error here is
        /// swallowed so navigation goes on.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                //moved back to a page so ui needed when no product
                if (parameters.GetNavigationMode() == NavigationMode.Back)
                    AddClientUI?.Invoke(null, null, null, Screen, null);

            }
            catch { }
        }

        /// <summary>
        /// Each setting overrides its default only when present and non-blank; any value other than
        /// "true" means false.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            string showProductInfo = configService.GetSetting(Routine, "ShowLocationListProductInfo");
            if (!string.IsNullOrWhiteSpace(showProductInfo))
                ShowProductInfo = showProductInfo == "true";

            string showBackButton = configService.GetSetting(Routine, "ShowLocationListBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
                ShowBackButton = showBackButton == "true";

            string showRefreshButton = configService.GetSetting(Routine, "ShowLocationListRefreshButton");
            if (!string.IsNullOrWhiteSpace(showRefreshButton))
                ShowRefreshButton = showRefreshButton == "true";

            string downloadBatches = configService.GetSetting("products", "DownloadBatches");
            if (!string.IsNullOrWhiteSpace(downloadBatches))
                DownloadBatches = downloadBatches == "true";

            double width;
            // AllowDecimalPoint with the invariant culture accepts "70.5" but rejects "70,5" or
            // "-5", which leave the default width in place.
            if (double.TryParse(configService.GetSetting(Routine, "LocationListWarehouseColumnWidth"),
                NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
                WarehouseColumnWidth = width.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "LocationListLocationColumnWidth"),
                NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
                LocationColumnWidth = width.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "LocationListStockQuantityColumnWidth"),
                NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
                StockQuantityColumnWidth = width.GetGridLength();

            int batchLimit;
            // Uses the current culture's integer parse; a missing or bad value keeps the previous
            // BatchLimit.
            if (int.TryParse(configService.GetSetting(Routine, "BatchLimit"), out batchLimit))
                BatchLimit = batchLimit;
        }

        /// <summary>
        /// Restores defaults on every navigation so a setting removed from config does not keep its
        /// old value; BatchLimit is not part of this.
        /// </summary>
        private void SetDefaultConfig()
        {
            ShowProductInfo = true;
            ShowBackButton = true;
            ShowRefreshButton = true;
            WarehouseColumnWidth = 0.0.GetGridLength();
            LocationColumnWidth = 70.0.GetGridLength();
            StockQuantityColumnWidth = 30.0.GetGridLength();
            DownloadBatches = false;
        }

        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            WarehouseColumnHeader = Text("Stc");
            LocationColumnHeader = Text("Loc");
            StockQuantityColumnHeader = Text("Qty");
            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
        }

        /// <summary>
        /// Async void Prism callback. Data loads only when a "product" parameter arrives, so a back
        /// navigation keeps the earlier Locations and Items.
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                if (parameters != null)
                {
                    ObservableDictionary<string, object> product;
                    if (parameters.TryGetValue("product", out product))
                    {
                        Product = product;
                        ProductInfo = GetProductInfo(Product.Get("productno", true), Product.Get("productname", true));

                        // Raised here and cleared by whichever loader runs, on the main thread,
                        // when it finishes.
                        IsBusy = true;

                        // The offline path is synchronous and its errors reach the catch below,
                        // while the online path handles its own errors.
                        if (DownloadBatches)
                            GetOfflineBatches(Product.Get("productno", true));
                        else
                            await GetOnlineBatches(Product.Get("productno", true));
                    }
                }

                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        SearchFocused = true;
                    });
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }

            // Runs after success or a caught error, so the page always leaves the navigating state
            // and attaches its handlers.
            IsNavigating = false;

            RunActivation();
        }

        /// <summary>
        /// Has no catch, so repository errors go up to the caller; the finally still clears IsBusy.
        /// </summary>
        public void GetOfflineBatches(string productno)
        {
            try
            {
                var batches = bxRepository.GetSearchItems("Batch", "productno", productno, true, true, BatchLimit, true);

                // An empty or null result leaves Locations and Items as they were.
                if (batches?.Count > 0)
                    SetLocations(batches);
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Fire-and-forget wrapper used by Refresh; it raises IsBusy on the caller's thread before
        /// the download starts.
        /// </summary>
        public async void RunGetOnlineBatches(string productno)
        {
            IsBusy = true;

            await GetOnlineBatches(productno);
        }

        /// <summary>
        /// Errors show a dialog, and IsBusy is cleared either way. When no rows return,
        /// SetLocations is skipped, so after a Refresh Items stays empty while Locations keeps its
        /// old rows.
        /// </summary>
        public async Task GetOnlineBatches(string productno)
        {
            try
            {
                var (query, odataVersion) = GetInventoryLocationsUrlService();

                var batches = await apiCallManager.GetItems(query, odataVersion, BatchLimit, "productno", productno);

                if (batches?.Count > 0)
                    SetLocations(batches);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }

            // ensure set in MainThread
            deviceService.RunOnMainThread(() =>
            {
                IsBusy = false;
            });
        }

        /// <summary>
        /// A configured InventoryLocationsQuery is paired with OData version "2.0"; without one,
        /// both the query and the version come from GetBatchUrlService.
        /// </summary>
        private (string, string) GetInventoryLocationsUrlService()
        {
            var odataVersion = "2.0";
            var query = configService.GetSetting(Routine, "InventoryLocationsQuery");

            if (string.IsNullOrWhiteSpace(query))
            {
                var result = GetBatchUrlService();
                query = result.Item1;
                odataVersion = result.Item2;
            }

            return (query, odataVersion);
        }

        /// <summary>
        /// Merges batch rows that share a location and warehouse into one row, summing their
        /// quantities. For example, A-01/W1 with 5, A-01/W1 with 3 and A-01/W2 with 2 become
        /// A-01/W1 with 8 and A-01/W2 with 2. The flags let a caller refresh only one of the two
        /// lists; callers here use both.
        /// </summary>
        public void SetLocations(List<IDictionary<string, object>> batches, bool setLocations = true, bool setItems = true)
        {
            if (setLocations && Locations.Count > 0)
                Locations.Clear();

            if (setItems && Items.Count > 0)
                Items.Clear();

            //search batch props for warehouse, location and stockquantity
            var items = batches.GroupBy(x => new { Location = x.Get("location", true), Warehouse = x.Get("warehouse", true) })
                .Select(group => new ObservableDictionary<string, object>
                {
                    { "warehouse", group.Key.Warehouse },
                    { "location", group.Key.Location },
                    { "stockquantity", group.Sum(x => x.Get<double>("stockQuantity", true)) }
                }).ToList();

            // Each grouped row is the same object in both lists, so selecting from Items selects a
            // Locations entry too.
            foreach (var item in items)
            {
                if (setItems)
                    Items.Add(item);

                if (setLocations)
                    Locations.Add(item);
            }

            // Items is filled on the calling thread, but the selection is made on the main thread;
            // a failure there is swallowed.
            if (setItems)
            {
                // ensure set in MainThread
                deviceService.RunOnMainThread(() =>
                {
                    try
                    {
                        SelectedItem = Items.FirstOrDefault();
                    }catch { }
                });
            }
        }

        /// <summary>
        /// Returns true for keys this page handles, even when a debounce skips the action, and
        /// false for other keys or when an exception is thrown.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            int index;

            try
            {
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        // IndexOf gives -1 when nothing is selected, and index > 0 then does
                        // nothing.
                        index = Items.IndexOf(SelectedItem);

                        if (index > 0)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                ItemTapped(Items[index - 1]);
                            });
                        }
                        return true;

                    case KeyCode.DpadDown:
                        // With no selection, index is -1, so any non-empty list selects its first
                        // row.
                        index = Items.IndexOf(SelectedItem);

                        if (Items.Count > index + 1)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                ItemTapped(Items[index + 1]);
                            });
                        }
                        return true;

                    case KeyCode.F9:
                        // Ignores repeats within 300 ms of the last handled F9 or Back press,
                        // which share LastKeyDown.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;

                    case KeyCode.Back:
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
        /// Assignment replaces any handler set earlier, so only the page most recently activated
        /// receives keys, scans and barcode back commands.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;

                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch { }
        }

        /// <summary>
        /// Clears the shared handlers so a hidden page stops reacting to input.
        /// </summary>
        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;

                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch { }
        }

        /// <summary>
        /// Rejects a scan that reports an error or carries neither a GTIN nor a "location" extra,
        /// showing the message in a dialog. A null scannerData throws at the first check, and that
        /// error is shown the same way.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(scannerData.Error) == false)
                    throw new BxException(scannerData.Error);

                if (string.IsNullOrWhiteSpace(scannerData.GTIN) && string.IsNullOrWhiteSpace(scannerData.Extra?.Get("location", true)))
                    throw new BxException("No data in input");

                // The search is started from the main thread, so IsSearching is raised there
                // before the worker runs.
                deviceService.RunOnMainThread(() =>
                {
                    RunSearch(scannerData, true);
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
        }
    }
}
