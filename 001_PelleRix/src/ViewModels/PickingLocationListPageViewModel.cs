/*
 * Backs a page that lists the stock locations for one picking line's product and lets the user
 * pick one, which is then sent back to the previous page. Locations come either from a list
 * embedded in the line, when the DownloadLocations setting is "true", or from the
 * "pickinglistlocations" API filtered by product and warehouse, and both sources end in SetItems,
 * which rebuilds Items and preselects the first row. Typed search, a scanned barcode, a tap or the
 * Enter key all lead to SelectLocation, which navigates back with "selectedLocation" and any
 * carried NewLineScannerData. OnNavigatingTo applies config before Initialize because
 * DownloadLocations decides where Initialize loads from. Activate and Deactivate attach and detach
 * this page's handlers on shared key, scanner and barcode singletons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Navigation;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using ZXing.Net.Mobile.Forms;
using Prism.Commands;
using PelleRix.Exceptions;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Routine, IsBusy, IsSearching, IsNavigating, LastKeyDown, Text and the activation hooks used
    /// below are inherited from BxViewModel; Routine is the section name under which ApplyConfig
    /// reads every setting.
    /// </summary>
    public class PickingLocationListPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// Kept here as well as being passed to the base constructor, because the methods below
        /// call these services directly.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly IErrorReportService errorReportService;

        /// <summary>
        /// The picking line received through the "line" parameter; its productno and warehouse
        /// build the API filters, its "pickableLocations" list is the offline source, and it is
        /// forwarded as "product" to the change-location page.
        /// </summary>
        public ObservableDictionary<string, object> Line { get; set; }
        /// <summary>
        /// Filled from the line only when DownloadLocations is true at Initialize; null or empty
        /// makes offline search return nothing and GetOfflineLocations leave Items untouched.
        /// </summary>
        public List<ObservableDictionary<string, object>> PickableLocations { get; set; }
        /// <summary>
        /// Reset to false by SetDefaultConfig and then set only by an exact "true" setting;
        /// Initialize, Refresh and Search all branch on it to choose offline or online data.
        /// </summary>
        public bool DownloadLocations { get; set; }
        /// <summary>
        /// Taken from the "newLineScannerData" parameter and handed back unchanged by
        /// SelectLocation, so the page that opened this list receives it again.
        /// </summary>
        public ScannerData NewLineScannerData { get; set; }

        private string _productno = "";
        /// <summary>
        /// Each setter of Productno and Productname rebuilds ProductInfo; with productno "A1" and
        /// name "Bolt" it becomes "A1 - Bolt", and while only the number is set it reads "A1 - ".
        /// </summary>
        public string Productno
        {
            get { return _productno; }
            set
            {
                SetProperty(ref _productno, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }

        private bool _showProductno = true;
        public bool ShowProductno
        {
            get { return _showProductno; }
            set { SetProperty(ref _showProductno, value); }
        }

        private string _productname = "";
        public string Productname
        {
            get { return _productname; }
            set
            {
                SetProperty(ref _productname, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }

        private bool _showProductname = true;
        public bool ShowProductname
        {
            get { return _showProductname; }
            set { SetProperty(ref _showProductname, value); }
        }

        private string _productInfo = "";
        public string ProductInfo
        {
            get { return _productInfo; }
            set { SetProperty(ref _productInfo, value); }
        }

        /// <summary>
        /// Starts hidden; ApplyConfig turns it on, and both separate product fields off, only when
        /// both ShowProductno and ShowProductname end up true.
        /// </summary>
        private bool _showProductInfo = false;
        public bool ShowProductInfo
        {
            get { return _showProductInfo; }
            set { SetProperty(ref _showProductInfo, value); }
        }

        private string _searchBarPlaceholder = "";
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

        /// <summary>
        /// The row SetItems preselects, the D-pad moves, SelectLocation returns and NewLocation
        /// sends as "batch"; NewLocationCommand can execute only while it is non-null.
        /// </summary>
        private ObservableDictionary<string, object> _selectedItem = null;
        public ObservableDictionary<string, object> SelectedItem
        {
            get { return _selectedItem; }
            set { SetProperty(ref _selectedItem, value); }
        }

        /// <summary>
        /// SetItems replaces this collection with a new one rather than clearing it, so the view is
        /// updated through SetProperty on Items.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get { return _items; }
            set { SetProperty(ref _items, value); }
        }

        /// <summary>
        /// Defaults are 80 for location, 0 for name and 20 for quantity; ApplyConfig may override
        /// each, and a name width above zero also enables the name fallback in both searches.
        /// </summary>
        private GridLength _locationColumnWidth = 80d.GetGridLength();
        public GridLength LocationColumnWidth
        {
            get { return _locationColumnWidth; }
            set { SetProperty(ref _locationColumnWidth, value); }
        }

        private string _locationColumnHeader = "";
        public string LocationColumnHeader
        {
            get { return _locationColumnHeader; }
            set { SetProperty(ref _locationColumnHeader, value); }
        }

        private GridLength _locationNameColumnWidth = 0d.GetGridLength();
        public GridLength LocationNameColumnWidth
        {
            get { return _locationNameColumnWidth; }
            set { SetProperty(ref _locationNameColumnWidth, value); }
        }

        private string _locationNameColumnHeader = "";
        public string LocationNameColumnHeader
        {
            get { return _locationNameColumnHeader; }
            set { SetProperty(ref _locationNameColumnHeader, value); }
        }

        private GridLength _stockQuantityColumnWidth = 20d.GetGridLength();
        public GridLength StockQuantityColumnWidth
        {
            get { return _stockQuantityColumnWidth; }
            set { SetProperty(ref _stockQuantityColumnWidth, value); }
        }

        private string _stockQuantityColumnHeader = "";
        public string StockQuantityColumnHeader
        {
            get { return _stockQuantityColumnHeader; }
            set { SetProperty(ref _stockQuantityColumnHeader, value); }
        }

        private string _backButtonText = "";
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

        private string _refreshButtonText;
        public string RefreshButtonText
        {
            get { return _refreshButtonText; }
            set { SetProperty(ref _refreshButtonText, value); }
        }

        private bool _showRefreshButton = true;
        public bool ShowRefreshButton
        {
            get { return _showRefreshButton; }
            set { SetProperty(ref _showRefreshButton, value); }
        }

        private Color _refreshButtonColor;
        public Color RefreshButtonColor
        {
            get { return _refreshButtonColor; }
            set { SetProperty(ref _refreshButtonColor, value); }
        }

        /// <summary>
        /// The setter writes the field directly, so only the RefreshButtonColor change is notified;
        /// true means the full list is shown, and search results or a preloaded list set it false
        /// so the button colour changes and Refresh reloads.
        /// </summary>
        private bool _refreshed = true;
        public bool Refreshed
        {
            get { return _refreshed; }
            set
            {
                _refreshed = value;
                if (value == true)
                {
                    // The same colour SetDefaultConfig applies, so a refreshed list looks like a
                    // freshly opened page.
                    RefreshButtonColor = Color.FromHex("1A237E");
                }
                else
                {
                    RefreshButtonColor = Color.FromHex("FF0000");
                }
            }
        }

        private string _newLocationButtonText;
        public string NewLocationButtonText
        {
            get { return _newLocationButtonText; }
            set { SetProperty(ref _newLocationButtonText, value); }
        }

        private bool _showNewLocationButton;
        public bool ShowNewLocationButton
        {
            get { return _showNewLocationButton; }
            set { SetProperty(ref _showNewLocationButton, value); }
        }

        private string _selectLocationButtonText;
        public string SelectLocationButtonText
        {
            get { return _selectLocationButtonText; }
            set { SetProperty(ref _selectLocationButtonText, value); }
        }

        private bool _showSelectLocationButton = true;
        public bool ShowSelectLocationButton
        {
            get { return _showSelectLocationButton; }
            set { SetProperty(ref _showSelectLocationButton, value); }
        }

        /// <summary>
        /// Passed as the result limit to every GetItems call; ApplyConfig overrides it only when
        /// the "LocationLimit" setting parses as an int, and SetDefaultConfig never resets it.
        /// </summary>
        public int LocationLimit { get; set; } = 1000;

        public PickingLocationListPageViewModel(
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
        ) :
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
                errorReportService
            )
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.apiCallManager = apiCallManager;
            this.errorReportService = errorReportService;
            // Default config section; OnNavigatingTo may replace it with the session's current
            // routine before any setting is read.
            this.Routine = "pickinglist";
            this.Screen = "pickinglocationlist";
        }

        /// <summary>
        /// Every command getter builds a new command object on each read instead of caching one.
        /// </summary>
        public BxCommand GoBackCommand
        {
            get
            {
                return new BxCommand(timeService, () =>
                {
                    GoBack(null);
                });
            }
        }

        public BxCommand SearchCommand
        {
            get
            {
                return new BxCommand(timeService, () =>
                {
                    // Typed text is wrapped as the GTIN of a new ScannerData and searched with
                    // scanned false, so it gets partial matching rather than the exact match used
                    // for scans.
                    RunSearch(new ScannerData { GTIN = SearchText }, false);
                });
            }
        }

        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand
        {
            get
            {
                return new DelegateCommand<ObservableDictionary<string, object>>((item) =>
                {
                    ItemTapped(item);
                });
            }
        }

        public BxCommand SelectLocationCommand
        {
            get
            {
                return new BxCommand(timeService, () =>
                {
                    SelectLocation();
                });
            }
        }

        public BxCommand RefreshCommand
        {
            get
            {
                return new BxCommand(timeService, async () =>
                {
                    await Refresh();
                });
            }
        }

        public BxCommand NewLocationCommand
        {
            get
            {
                // The second lambda is the can-execute check, so the command is disabled while no
                // row is selected.
                return new BxCommand(
                    timeService,
                    () =>
                    {
                        NewLocation();
                    },
                    () =>
                    {
                        return SelectedItem != null;
                    }
                );
            }
        }

        /// <summary>
        /// Raises IsBusy and starts navigation on a worker task; the task itself clears IsBusy in
        /// its finally block, and its errors are handled there, so this catch covers only starting
        /// the task.
        /// </summary>
        private void NewLocation()
        {
            try
            {
                IsBusy = true;
                Task.Run(() =>
                {
                    NavigateToProductChangeLocationPage();
                });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(
                    Text("Error"),
                    Text(ex.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false"
                );
                errorReportService.CaptureException(ex);
            }
        }

        public void NavigateToProductChangeLocationPage()
        {
            try
            {
                // Blocks the worker thread for 100 ms before the navigation parameters are built
                // and the page is opened.
                Task.Delay(100).Wait();
                // Sends the line as "product" and the selected row as "batch"; a later return
                // carrying "changedLocation" is handled by Initialize through LocationChanged.
                var parameters = new NavigationParameters
                {
                    { "product", Line },
                    { "batch", SelectedItem },
                    { "updateBatchDatabase", false },
                };
                // Navigation is marshalled to the main thread because this method runs inside
                // Task.Run.
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("ProductChangeLocationPage", parameters);
                });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(
                    Text("Error"),
                    Text(ex.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false"
                );
                errorReportService.CaptureException(ex);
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
        /// Offline with the full list already shown there is nothing new to load, so it returns;
        /// offline otherwise repopulates from PickableLocations, while online always refetches even
        /// when already refreshed, then Refreshed is set true to restore the button colour.
        /// </summary>
        private async Task Refresh()
        {
            try
            {
                if (Refreshed && DownloadLocations)
                {
                    return;
                }
                if (DownloadLocations)
                {
                    GetOfflineLocations();
                }
                else
                {
                    IsBusy = true;
                    await GetOnlineLocations();
                }
                Refreshed = true;
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(
                    Text("Error"),
                    Text(ex.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false"
                );
                errorReportService.CaptureException(ex);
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
        /// SelectedItem is added even when null, for example after Enter on an empty list, and any
        /// scanner data from the opening page is returned alongside it.
        /// </summary>
        private void SelectLocation()
        {
            try
            {
                var p = new NavigationParameters();
                p.Add("selectedLocation", SelectedItem);
                if (NewLineScannerData != null)
                {
                    p.Add("newLineScannerData", NewLineScannerData);
                }
                GoBack(p);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(
                    Text("Error"),
                    Text(ex.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false"
                );
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Called with null parameters by the back button, the Back key and the barcode go-back
        /// handler; navigation is dispatched to the main thread.
        /// </summary>
        public void GoBack(NavigationParameters parameters)
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync(parameters);
                });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(
                    Text("Error"),
                    Text(ex.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false"
                );
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Sets IsSearching immediately so the view reacts, then runs the search on the thread
        /// pool; Search clears IsSearching on the main thread in its finally block.
        /// </summary>
        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            IsSearching = true;
            Task.Run(async () => { await Search(scannerData, scanned); });
        }

        async public Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                // A location carried in the scan's Extra data takes priority over the GTIN; a scan
                // with Extra location "A-01" and GTIN "0123" searches for "A-01".
                var searchText = scannerData?.Extra?.Get("location") ?? scannerData?.GTIN;
                List<ObservableDictionary<string, object>> locations;
                if (DownloadLocations)
                {
                    locations = SearchOfflineLocations(searchText, scanned);
                }
                else
                {
                    locations = await SearchOnlineLocations(searchText, scanned);
                }
                // Results are examined on the main thread because Search runs on a worker task and
                // CheckSearchResults updates bound properties.
                deviceService.RunOnMainThread(() =>
                {
                    CheckSearchResults(locations, scannerData, scanned);
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(
                        Text("Error"),
                        Text(ex.Message),
                        Text("OK"),
                        configService.GetSetting("system", "sounds") != "false"
                    );
                });
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsSearching = false;
                });
            }
        }

        /// <summary>
        /// Blank text returns every pickable location; typed text keeps locations whose "location"
        /// contains it ignoring case and, if none match and the name column is visible, tries
        /// "locationName"; scanned text needs an exact case-insensitive match. With locations
        /// "A-01", "A-02" and "B-01", typed "a-0" yields two rows and scanned "a-01" yields one.
        /// </summary>
        public List<ObservableDictionary<string, object>> SearchOfflineLocations(string searchText, bool scanned)
        {
            var locations = new List<ObservableDictionary<string, object>>();
            if (!(PickableLocations?.Any() == true))
            {
                return locations;
            }
            if (string.IsNullOrWhiteSpace(searchText))
            {
                // Returns the PickableLocations list itself, which is safe to hand on because
                // SetItems copies its entries into a new collection.
                locations = PickableLocations;
            }
            else if (!scanned)
            {
                locations = PickableLocations.Where(l => l.Get("location").ContainsIgnoreCase(searchText)).ToList();
                if (locations.Count == 0)
                {
                    if (LocationNameColumnWidth.Value > 0)
                    {
                        locations = PickableLocations.Where(l => l.Get("locationName").ContainsIgnoreCase(searchText)).ToList();
                    }
                }
            }
            else
            {
                locations = PickableLocations.Where(l => l.Get("location").EqualsIgnoreCase(searchText)).ToList();
            }
            return locations;
        }

        /// <summary>
        /// Always filters by product and, when the line has one, warehouse; the location filter is
        /// added only for non-blank text and takes the scanned flag as its second argument, where
        /// product and warehouse always pass true.
        /// </summary>
        async public Task<List<ObservableDictionary<string, object>>> SearchOnlineLocations(string searchText, bool scanned)
        {
            List<IDictionary<string, object>> locations;
            List<UrlFilter> filter;
            filter = new List<UrlFilter>
            {
                new UrlFilter("productno", true, Line.Get("productno"))
            };
            if (!string.IsNullOrWhiteSpace(Line.Get("warehouse")))
            {
                filter.Add(new UrlFilter("warehouse", true, Line.Get("warehouse")));
            }
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                filter.Add(new UrlFilter("location", scanned, searchText));
            }
            locations = await apiCallManager.GetItems("pickinglistlocations", "1.0", filter, LocationLimit);
            // Fallback for typed searches only: when nothing matched and the name column is
            // visible, the location filter is removed, a "locationname" filter is added and the
            // query repeats with the same product and warehouse filters.
            if ((!(locations?.Any() == true)) && !string.IsNullOrWhiteSpace(searchText) && !scanned)
            {
                if (LocationNameColumnWidth.Value > 0)
                {
                    var locationFilter = filter.FirstOrDefault(x => x.Property.EqualsIgnoreCase("location"));
                    if (locationFilter != null)
                    {
                        filter.Remove(locationFilter);
                    }
                    filter.Add(new UrlFilter("locationname", searchText));
                    locations = await apiCallManager.GetItems("pickinglistlocations", "1.0", filter, LocationLimit);
                }
            }
            return locations.Select(x => x.ToObservable()).ToList();
        }

        /// <summary>
        /// No results shows an alert naming the searched text, then still replaces the list with
        /// the empty result; exactly one result is selected and returned at once without touching
        /// the list; several results clear the search text and are shown, with Refreshed set false
        /// so Refresh restores the full list.
        /// </summary>
        public void CheckSearchResults(List<ObservableDictionary<string, object>> locations, ScannerData scannerData, bool scanned)
        {
            try
            {
                if (!(locations?.Any() == true))
                {
                    var searchText = scannerData?.Extra?.Get("location") ?? scannerData?.GTIN;
                    var message = Text("No locations found for search") + ": " + searchText;
                    dialogService.DisplayAlert(
                        Text("Location not found"),
                        message,
                        Text("OK"),
                        configService.GetSetting("system", "sounds") != "false"
                    );
                    // Refocuses the search box after a failed typed search only on devices without
                    // a hardware keyboard, since the finally block already refocuses it whenever a
                    // hardware keyboard is present.
                    if (!scanned && !CurrentSession.Instance.HardwareKeyboard)
                    {
                        deviceService.RunOnMainThread(() =>
                        {
                            SearchFocused = true;
                        });
                    }
                }
                else if (locations.Count == 1)
                {
                    SelectedItem = locations[0];
                    SelectLocation();
                    return;
                }
                else
                {
                    SearchText = "";
                }
                SetItems(locations);
                Refreshed = false;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(
                    Text("Error"),
                    Text(ex.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false"
                );
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsSearching = false;
                });
                // With a hardware keyboard the search box is refocused after every outcome,
                // including the single-result case that returned early.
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
        /// A tap both selects and confirms the row; tapping a null item while a row is selected
        /// clears the selection and nothing is returned.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedItem)
                {
                    SelectedItem = item;
                }
                if (SelectedItem != null)
                {
                    SelectLocation();
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(
                    Text("Error"),
                    Text(ex.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false"
                );
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Runs on every navigation to the page, in this order: routine, config, translations,
        /// client UI, then Initialize, which needs DownloadLocations already set by ApplyConfig.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Adopts the session routine only when it is set and differs, so all following
                // setting lookups and the client UI screen name use it.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }
                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);
                await Initialize(parameters);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(
                    Text("Error"),
                    Text(ex.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false"
                );
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Adds client UI only for NavigationMode.New, so returning from another page does not add
        /// it again; routine "pickinglist" gives "PickingLocationList", and routine "abc" gives
        /// "abc_PickingLocationList". Errors are only reported, not shown.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    var screen = Routine.EqualsIgnoreCase("pickinglist") ? "PickingLocationList" : Routine + "_PickingLocationList";
                    AddClientUI?.Invoke(null, null, null, screen, null);
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Starts from SetDefaultConfig, then each flag is overridden only by a non-blank setting,
        /// where exactly "true" means on and any other value means off; setting ShowProductno to
        /// "false" leaves only the product name shown.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();
            var showProductno = configService.GetSetting(Routine, "ShowProductno");
            if (!string.IsNullOrWhiteSpace(showProductno))
            {
                ShowProductno = showProductno == "true";
            }
            var showProductname = configService.GetSetting(Routine, "ShowProductname");
            if (!string.IsNullOrWhiteSpace(showProductname))
            {
                ShowProductname = showProductname == "true";
            }
            if (ShowProductname && ShowProductno)
            {
                ShowProductno = false;
                ShowProductname = false;
                ShowProductInfo = true;
            }
            else
            {
                ShowProductInfo = false;
            }
            var showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
            {
                ShowBackButton = showBackButton == "true";
            }
            var showRefreshButton = configService.GetSetting(Routine, "ShowRefreshButton");
            if (!string.IsNullOrWhiteSpace(showRefreshButton))
            {
                ShowRefreshButton = showRefreshButton == "true";
            }
            var showNewLocationButton = configService.GetSetting(Routine, "ShowLocationListNewLocationButton");
            if (!string.IsNullOrWhiteSpace(showNewLocationButton))
            {
                ShowNewLocationButton = showNewLocationButton == "true";
            }
            var showSelectLocationButton = configService.GetSetting(Routine, "ShowSelectLocationButton");
            if (!string.IsNullOrWhiteSpace(showSelectLocationButton))
            {
                ShowSelectLocationButton = showSelectLocationButton == "true";
            }
            // Widths parse with the invariant culture and decimal point only, so "12.5" is
            // accepted while "12,5" or "-5" fail and keep the earlier width; widths are not reset
            // by SetDefaultConfig, so a width from an earlier pass persists when the setting is
            // absent.
            if (double.TryParse(configService.GetSetting(Routine, "LocationListLocationColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double parsed))
            {
                LocationColumnWidth = parsed.GetGridLength();
            }
            if (double.TryParse(configService.GetSetting(Routine, "LocationListLocationNameColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out parsed))
            {
                LocationNameColumnWidth = parsed.GetGridLength();
            }
            if (double.TryParse(configService.GetSetting(Routine, "LocationListStockQuantityColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out parsed))
            {
                StockQuantityColumnWidth = parsed.GetGridLength();
            }
            // Assigned without a blank check, so a missing setting or any value other than "true"
            // selects online loading.
            DownloadLocations = configService.GetSetting(Routine, "DownloadLocations") == "true";
            if (int.TryParse(configService.GetSetting(Routine, "LocationLimit"), out int locationLimit))
            {
                LocationLimit = locationLimit;
            }
        }

        /// <summary>
        /// Baseline applied before every config pass; it resets the refresh colour without touching
        /// the Refreshed field.
        /// </summary>
        private void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;
            ShowBackButton = true;
            ShowRefreshButton = true;
            ShowNewLocationButton = false;
            ShowSelectLocationButton = true;
            DownloadLocations = false;
            RefreshButtonColor = Color.FromHex("1A237E");
        }

        /// <summary>
        /// All captions go through the inherited Text lookup; the new-location button reuses the
        /// same "Loc" key as the location column header.
        /// </summary>
        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            LocationColumnHeader = Text("Loc");
            LocationNameColumnHeader = Text("Name");
            StockQuantityColumnHeader = Text("Qty");
            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
            NewLocationButtonText = Text("Loc");
            SelectLocationButtonText = Text("SELECT");
        }

        /// <summary>
        /// The base handler runs first; with a hardware keyboard the search box gets focus, and
        /// IsNavigating is cleared before RunActivation is called.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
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
                dialogService.DisplayAlert(
                    Text("Error"),
                    Text(ex.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false"
                );
                errorReportService.CaptureException(ex);
            }
            IsNavigating = false;
            RunActivation();
        }

        /// <summary>
        /// Null parameters leave the page unchanged; with a "line" it resets product fields and
        /// Items and loads locations, preferring a passed "locations" list over fetching; without a
        /// line, a "changedLocation" value updates the selected row; "newLineScannerData" is read
        /// in either case.
        /// </summary>
        async public Task Initialize(NavigationParameters parameters)
        {
            if (parameters == null)
            {
                return;
            }
            if (parameters.ContainsKey("line"))
            {
                Line = parameters.GetValue<ObservableDictionary<string, object>>("line");
                Productno = Line.Get("productno");
                Productname = Line.Get("productname");
                Items = new ObservableCollection<ObservableDictionary<string, object>>();
                if (DownloadLocations)
                {
                    // Only the offline mode takes the line's embedded list; in online mode
                    // PickableLocations keeps whatever it held before.
                    PickableLocations = Line.GetDictList("pickableLocations").Select(l => l.ToObservable()).ToList();
                }
                if (parameters.ContainsKey("locations"))
                {
                    var locations = parameters.GetValue<List<IDictionary<string, object>>>("locations");
                    SetItems(locations);
                    // A preloaded list counts as a search result, so Refreshed is set false and
                    // Refresh will reload the full list.
                    Refreshed = false;
                }
                else
                {
                    // Both loaders clear IsBusy on the main thread in their finally blocks.
                    IsBusy = true;
                    if (DownloadLocations)
                    {
                        GetOfflineLocations();
                    }
                    else
                    {
                        await GetOnlineLocations();
                    }
                }
            }
            else if (parameters.TryGetValue("changedLocation", out string newLocation))
            {
                LocationChanged(newLocation);
            }
            if (parameters.TryGetValue("newLineScannerData", out ScannerData newLineScannerData))
            {
                NewLineScannerData = newLineScannerData;
            }
        }

        /// <summary>
        /// Has no catch, so errors reach the caller, which is Refresh or OnNavigatingTo through
        /// Initialize; an empty or null source leaves Items as it was.
        /// </summary>
        public void GetOfflineLocations()
        {
            try
            {
                if (PickableLocations?.Count > 0)
                {
                    SetItems(PickableLocations);
                }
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
        /// Uses the same product and warehouse filters as the online search but no location filter;
        /// an empty result leaves Items unchanged, which after Initialize is the empty collection
        /// it just created.
        /// </summary>
        async public Task GetOnlineLocations()
        {
            try
            {
                List<UrlFilter> filter;
                List<IDictionary<string, object>> locations;
                filter = new List<UrlFilter>
                {
                    new UrlFilter("productno", true, Line.Get("productno"))
                };
                if (!string.IsNullOrWhiteSpace(Line.Get("warehouse")))
                {
                    filter.Add(new UrlFilter("warehouse", true, Line.Get("warehouse")));
                }
                locations = await apiCallManager.GetItems("pickinglistlocations", "1.0", filter, LocationLimit);
                if (locations?.Count > 0)
                {
                    SetItems(locations);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(
                    Text("Error"),
                    Text(ex.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false"
                );
                errorReportService.CaptureException(ex);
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
        /// Converts raw dictionaries with ToObservable before delegating to the other overload.
        /// </summary>
        public void SetItems(List<IDictionary<string, object>> locations)
        {
            var result = locations.Select(b => b.ToObservable()).ToList();
            SetItems(result);
        }

        /// <summary>
        /// Builds a fresh collection, then selects the first row on the main thread, or null when
        /// the list is empty; the empty catch drops any error from that assignment.
        /// </summary>
        public void SetItems(List<ObservableDictionary<string, object>> locations)
        {
            Items = new ObservableCollection<ObservableDictionary<string, object>>();
            foreach (var location in locations)
            {
                Items.Add(location);
            }
            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    SelectedItem = Items.FirstOrDefault();
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Writes the new location into the selected row in place, so the list and the value later
        /// returned both show it; offline, the entry in the line's "pickableLocations" with equal
        /// batchno and batchid is updated too.
        /// </summary>
        private void LocationChanged(string location)
        {
            if (SelectedItem != null)
            {
                SelectedItem["location"] = location;
            }
            if (DownloadLocations)
            {
                var pickableLocation = Line.GetDictList("pickableLocations").Find(b => b.Get("batchno") == SelectedItem.Get("batchno") && b.Get("batchid") == SelectedItem.Get("batchid"));
                if (pickableLocation != null)
                {
                    pickableLocation["location"] = location;
                }
            }
        }

        /// <summary>
        /// Returns true when the key was handled and false otherwise, including Enter with search
        /// text and any caught error. IndexOf gives -1 when the selection is not in Items, so Down
        /// then selects the first row and Up does nothing; with three rows and the last selected,
        /// Down checks 3 &gt; 3 and stays put.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            int currentIndex;
            try
            {
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        currentIndex = Items.IndexOf(SelectedItem);
                        if (currentIndex > 0)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                SelectedItem = Items[currentIndex - 1];
                            });
                        }
                        return true;
                    case KeyCode.DpadDown:
                        currentIndex = Items.IndexOf(SelectedItem);
                        if (Items.Count > currentIndex + 1)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                SelectedItem = Items[currentIndex + 1];
                            });
                        }
                        return true;
                    // F9, Enter and Back are ignored within 300 ms of the last accepted one;
                    // LastKeyDown is updated only when the action actually runs.
                    case KeyCode.F9:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    // Enter confirms the selection only while the search box is empty; with text
                    // it breaks out and returns false, leaving the key unhandled here.
                    case KeyCode.Enter:
                        if (string.IsNullOrWhiteSpace(SearchText))
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                SelectLocation();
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

        /// <summary>
        /// Parameterless form of GoBack for the Back key and the barcode handler.
        /// </summary>
        public void RunGoBack()
        {
            GoBack(null);
        }

        /// <summary>
        /// Registers this page's handlers on shared singletons, replacing whatever a previous page
        /// registered; Deactivate sets all three to null whoever set them last.
        /// </summary>
        public override void Activate()
        {
            try
            {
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
        /// Validation runs first, and its exception message is shown as an alert on the main
        /// thread; valid data is searched with scanned true, so locations must match exactly.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                ValidateScannerData(scannerData);
                deviceService.RunOnMainThread(() =>
                {
                    RunSearch(scannerData, true);
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(
                        Text("Error"),
                        Text(ex.Message),
                        Text("OK"),
                        configService.GetSetting("system", "sounds") != "false"
                    );
                });
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Checks run in order: a scanner error throws first, a GTIN or an Extra location accepts,
        /// and otherwise the first lone field found names the rejection, so a scan with only a
        /// batchno throws "Cannot scan only batchno here" while a batchno plus a GTIN passes; a
        /// scan with no fields throws "No data in input".
        /// </summary>
        public void ValidateScannerData(ScannerData scannerData)
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
            {
                throw new BxException(scannerData.Error);
            }
            if (!string.IsNullOrWhiteSpace(scannerData.GTIN))
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(scannerData.Extra?.Get("location")))
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(scannerData.Batchno))
            {
                throw new BxException("Cannot scan only batchno here");
            }
            if (!string.IsNullOrWhiteSpace(scannerData.Serialno))
            {
                throw new BxException("Cannot scan only serialno here");
            }
            if (scannerData.ExpiryDate.HasValue)
            {
                throw new BxException("Cannot scan only expiry date here");
            }
            if (scannerData.BestBeforeDate.HasValue)
            {
                throw new BxException("Cannot scan only best before date here");
            }
            if (scannerData.ProductionDate.HasValue)
            {
                throw new BxException("Cannot scan only production date here");
            }
            if (!string.IsNullOrWhiteSpace(scannerData.SerialnoFrom) || !string.IsNullOrWhiteSpace(scannerData.SerialnoTo))
            {
                throw new BxException("Cannot scan only serialno from/to here");
            }
            if (scannerData.SerialnoList?.Count > 0)
            {
                throw new BxException("Cannot scan only serialno list here");
            }
            throw new BxException("No data in input");
        }
    }
}
