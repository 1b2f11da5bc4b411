/*
 * Backs a page that lists storage locations and hands the one the user picks back to the previous
 * page as a navigation parameter. Each query draws on one of three sources: a list passed in on
 * navigation, a local database when the DownloadLocations setting is "true", or an API call. Each
 * source matches the location code first and, for typed searches with a visible name column, falls
 * back to the location name. Typed searches and scans both run through GetItems and
 * CheckSearchResults, which return a single hit at once, list several hits, or report none.
 * Activate and Deactivate attach and detach the key, scan and go-back handlers on shared
 * singletons.
 */
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using PelleRix.Exceptions;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Globalization;

namespace PelleRix.ViewModels
{
    public class LocationListPageViewModel : BxViewModel, INavigationAware
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly ISearchService searchService;

        /// <summary>
        /// Caps the rows taken from every source. SetDefaultConfig resets it to 1000 before the
        /// setting is read, so a missing or non-integer setting restores the default instead of
        /// keeping an earlier value.
        /// </summary>
        public int LocationLimit { get; set; } = 1000;
        /// <summary>
        /// When not blank, every source narrows its results to this warehouse. It is set only from
        /// the "warehouse" navigation parameter.
        /// </summary>
        public string Warehouse { get; set; }
        private string _searchBarPlaceholder = "";
        public string SearchBarPlaceholder
        {
            get
            {
                return _searchBarPlaceholder;
            }
            set
            {
                SetProperty(ref _searchBarPlaceholder, value);
            }
        }
        private string _searchText = "";
        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                SetProperty(ref _searchText, value);
            }
        }
        /// <summary>
        /// Set to true after a failed search, and for hardware keyboard users, to put focus back in
        /// the search box.
        /// </summary>
        private bool _searchFocused = false;
        public bool SearchFocused
        {
            get
            {
                return _searchFocused;
            }
            set
            {
                SetProperty(ref _searchFocused, value);
            }
        }

        private GridLength _locationColumnWidth = 30d.GetGridLength();
        public GridLength LocationColumnWidth
        {
            get
            {
                return _locationColumnWidth;
            }
            set
            {
                SetProperty(ref _locationColumnWidth, value);
            }
        }
        private string _locationColumnHeader = "";
        public string LocationColumnHeader
        {
            get
            {
                return _locationColumnHeader;
            }
            set
            {
                SetProperty(ref _locationColumnHeader, value);
            }
        }

        /// <summary>
        /// Starts at zero, which hides the name column. A width above zero also turns on the
        /// location-name fallback in all three Get*Items methods, so this value works as a switch
        /// as well as a layout size.
        /// </summary>
        private GridLength _locationNameColumnWidth = 0d.GetGridLength();
        public GridLength LocationNameColumnWidth
        {
            get
            {
                return _locationNameColumnWidth;
            }
            set
            {
                SetProperty(ref _locationNameColumnWidth, value);
            }
        }
        private string _locationNameColumnHeader = "";
        public string LocationNameColumnHeader
        {
            get
            {
                return _locationNameColumnHeader;
            }
            set
            {
                SetProperty(ref _locationNameColumnHeader, value);
            }
        }
        /// <summary>
        /// The row that SelectItem sends back under ReturnParameterName. The arrow keys in KeyDown
        /// move it through Items.
        /// </summary>
        private ObservableDictionary<string, object> _selectedItem = null;
        public ObservableDictionary<string, object> SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                SetProperty(ref _selectedItem, value);
            }
        }
        /// <summary>
        /// SetItems replaces the whole collection rather than editing it, so the setter's change
        /// notification rebinds the list.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get
            {
                return _items;
            }
            set
            {
                SetProperty(ref _items, value);
            }
        }

        private string _backButtonText = "";
        public string BackButtonText
        {
            get
            {
                return _backButtonText;
            }
            set
            {
                SetProperty(ref _backButtonText, value);
            }
        }
        private string _refreshButtonText = "";
        public string RefreshButtonText
        {
            get
            {
                return _refreshButtonText;
            }
            set
            {
                SetProperty(ref _refreshButtonText, value);
            }
        }

        /// <summary>
        /// Key under which the chosen location goes back to the caller. A caller can override it
        /// with the "returnParameterName" navigation parameter.
        /// </summary>
        public string ReturnParameterName { get; set; } = "selectedLocation";
        /// <summary>
        /// When non-empty, GetItems filters this in-memory list and does not query the database or
        /// the API. It is filled from the "items" navigation parameter.
        /// </summary>
        public List<ObservableDictionary<string, object>> Locations { get; set; } = new List<ObservableDictionary<string, object>>();

        /// <summary>
        /// Keeps its own references to the services it calls directly and passes the rest to the
        /// base class. Routine "general" is the settings section that ApplyConfig reads the limit
        /// and column widths from.
        /// </summary>
        public LocationListPageViewModel(INavigationService navigationService, ITimeService timeService, ITranslationService translationService, IConfigService configService, IDeviceService deviceService, IDialogService dialogService, IApiCallManager apiCallManager, ISearchService searchService, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.apiCallManager = apiCallManager;
            this.searchService = searchService;
            Routine = "general";
            Screen = "listview";
        }

        /// <summary>
        /// Expression-bodied commands build a new BxCommand each time the property is read.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, () =>
        {
            GoBack(null);
        });
        
        /// <summary>
        /// Typed text is wrapped as the GTIN of a ScannerData with scanned false. It then takes the
        /// same path as a scan, but with substring matching and the name fallback.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, async () =>
        {
            await RunSearch(new ScannerData { GTIN = SearchText }, false);
        });

        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        public BxCommand RefreshCommand => new BxCommand(timeService, async () =>
        {
            await Refresh();
        });

        /// <summary>
        /// Reloads with the current SearchText as a typed query but skips CheckSearchResults. A
        /// single hit is therefore listed, not returned at once, and with a hardware keyboard the
        /// first row is preselected. The alert plays a sound unless the sounds setting is "false".
        /// </summary>
        private async Task Refresh()
        {
            try
            {
                SetItems(await GetItems(SearchText, false), CurrentSession.Instance.HardwareKeyboard);
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Chooses the source in a fixed order: the passed-in list, then the local database, then
        /// the API. For example, with Locations empty and DownloadLocations "true", the database is
        /// used and no API call is made.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetItems(string searchText, bool scanned)
        {
            if (Locations != null && Locations.Count > 0)
            {
                return GetInputItems(searchText, scanned);
            }
            else if (configService.GetSetting("products", "DownloadLocations") == "true")
            {
                return GetOfflineItems(searchText, scanned);
            }
            else
            {
                return await GetOnlineItems(searchText, scanned);
            }
        }

        /// <summary>
        /// A blank search keeps every location. Typed text does a case-insensitive substring match
        /// on the code. A scan needs an exact code match and gets no name fallback. The warehouse
        /// filter and the limit come after the search, so with 1500 locations, a blank search and a
        /// limit of 1000, the first 1000 in list order are returned.
        /// </summary>
        public List<IDictionary<string, object>> GetInputItems(string searchText, bool scanned)
        {
            List<ObservableDictionary<string, object>> locations = Locations;
            if (string.IsNullOrWhiteSpace(searchText))
            {
            }
            else if (!scanned)
            {
                locations = Locations.Where(l => l.Get("location", true, true).ContainsIgnoreCase(searchText)).ToList();
                // Name matching runs only when no code contains the text, so one result list never
                // mixes code hits and name hits.
                if (locations == null || !locations.Any())
                {
                    if (LocationNameColumnWidth.Value > 0)
                    {
                        locations = Locations.Where(l => l.Get("locationName", true, true).ContainsIgnoreCase(searchText)).ToList();
                    }
                }
            }
            else
            {
                locations = Locations.Where(l => l.Get("location", true, true).EqualsIgnoreCase(searchText, false)).ToList();
            }
            // Applied after the text match, so it narrows whichever match produced the list.
            if (!string.IsNullOrWhiteSpace(Warehouse))
            {
                locations = locations.Where(l => l.Get("warehouse", true, true).EqualsIgnoreCase(Warehouse, false)).ToList();
            }
            // Cast back to IDictionary so all three sources share one return type.
            return locations.Take(LocationLimit).Select(l => l as IDictionary<string, object>).ToList();
        }

        /// <summary>
        /// Reads the "Location" table of the local "bxdb.db3" through searchService. The warehouse
        /// goes in as a parameter, or null when blank. A blank search browses up to the limit.
        /// Otherwise it searches the "location" column using the scanned flag. If that finds
        /// nothing on a typed search with the name column visible, it searches "locationname"
        /// without the scanned flag.
        /// </summary>
        public List<IDictionary<string, object>> GetOfflineItems(string searchText, bool scanned)
        {
            Dictionary<string, object> parameters;
            if (!string.IsNullOrWhiteSpace(Warehouse))
            {
                parameters = new Dictionary<string, object>();
                parameters.Add("warehouse", Warehouse);
            }
            else
            {
                parameters = null;
            }
            Dictionary<string, object> parameters1 = parameters;
            List<IDictionary<string, object>> locations;
            if (string.IsNullOrWhiteSpace(searchText))
            {
                locations = searchService.Browse("Location", "bxdb.db3", LocationLimit, parameters1);
            }
            else
            {
                locations = searchService.Search("Location", "location", searchText, scanned, "bxdb.db3", LocationLimit, false, parameters1);
                if ((locations == null || !locations.Any()) && !scanned)
                {
                    if (LocationNameColumnWidth.Value > 0)
                    {
                        locations = searchService.Search("Location", "locationname", searchText, false, "bxdb.db3", LocationLimit, false, parameters1);
                    }
                }
            }
            return locations;
        }

        /// <summary>
        /// Builds URL filters for version "1.0" of the "locations" endpoint. The location filter
        /// carries the scanned flag and the warehouse filter passes true. For search "A1" in
        /// warehouse "W2", the first call sends [location A1, warehouse W2]. If nothing comes back,
        /// the retry sends [warehouse W2, locationname A1].
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetOnlineItems(string searchText, bool scanned)
        {
            List<UrlFilter> filters = new List<UrlFilter>();
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                filters.Add(new UrlFilter("location", scanned, searchText));
            }
            if (!string.IsNullOrWhiteSpace(Warehouse))
            {
                filters.Add(new UrlFilter("warehouse", true, Warehouse));
            }
            List<IDictionary<string, object>> locations = await apiCallManager.GetItems("locations", "1.0", filters, LocationLimit, true);
            if ((locations == null || !locations.Any()) && !string.IsNullOrWhiteSpace(searchText) && !scanned)
            {
                if (LocationNameColumnWidth.Value > 0)
                {
                    // The location filter is added before the warehouse filter, so when present it
                    // sits at index 0. In this branch searchText is not blank, so it is there to
                    // remove.
                    if (filters.Count > 0 && filters[0].Property.EqualsIgnoreCase("location", false))
                    {
                        filters.RemoveAt(0);
                    }
                    filters.Add(new UrlFilter("locationname", searchText));
                    locations = await apiCallManager.GetItems("locations", "1.0", filters, LocationLimit, true);
                }
            }
            return locations;
        }

        /// <summary>
        /// Turns each dictionary into an ObservableDictionary and replaces Items. With selectItem
        /// set, the first row is selected on the main thread, which gives the arrow keys and Enter
        /// a starting point. An empty list leaves SelectedItem null.
        /// </summary>
        public void SetItems(List<IDictionary<string, object>> items, bool selectItem)
        {
            Items = new ObservableCollection<ObservableDictionary<string, object>>(items.Select(p => p.ToObservable()));
            if (selectItem)
            {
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
        }

        /// <summary>
        /// Makes the tapped row the selection, then returns it at once. A null tap clears the
        /// selection and returns nothing.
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
                    SelectItem();
                }
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Packs SelectedItem under ReturnParameterName and navigates back. If nothing is selected,
        /// the value sent is null.
        /// </summary>
        public void SelectItem()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                { ReturnParameterName, SelectedItem }
            };
            GoBack(parameters);
        }

        /// <summary>
        /// Navigation is handed to the main thread and not awaited, so this method returns before
        /// the page has left.
        /// </summary>
        public void GoBack(NavigationParameters parameters = null)
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync(parameters);
                });
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Raises IsSearching before the search starts. It is lowered on the main thread, either by
        /// the finally block in CheckSearchResults or by the catch in Search.
        /// </summary>
        private async Task RunSearch(ScannerData scannerData, bool scanned)
        {
            IsSearching = true;
            await Search(scannerData, scanned);
        }

        /// <summary>
        /// Prefers the "location" value in Extra over the GTIN as the search text. Blank text
        /// raises "Browsing not available", which is shown as an alert. Results are handled on the
        /// main thread because they change bound properties.
        /// </summary>
        public async Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                string searchText = scannerData?.Extra?.Get("location", true, true) ?? scannerData?.GTIN;
                if (string.IsNullOrWhiteSpace(searchText))
                {
                    throw new BxException("Browsing not available");
                }
                List<IDictionary<string, object>> items = await GetItems(searchText, scanned);
                deviceService.RunOnMainThread(() =>
                {
                    CheckSearchResults(items, scanned, searchText);
                });
            }
            catch (Exception ex)
            {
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
        /// No hits shows an alert and refocuses search, except after a scan without a hardware
        /// keyboard. Exactly one hit is selected and returned, so a scan matching one code closes
        /// the page with that location. Several hits are listed, and with a hardware keyboard the
        /// first row is preselected and search refocused.
        /// </summary>
        public void CheckSearchResults(List<IDictionary<string, object>> items, bool scanned, string searchText)
        {
            try
            {
                if (items == null || !items.Any())
                {
                    dialogService.DisplayAlert(Text("Error"), Text("No items found for search:") + (" " + searchText), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                    {
                        SearchFocused = true;
                    }
                }
                else if (items.Count == 1)
                {
                    SelectedItem = items.First().ToObservable();
                    SelectItem();
                }
                else
                {
                    SetItems(items, CurrentSession.Instance.HardwareKeyboard);
                    // Clearing the box lets Enter pick the highlighted row, because KeyDown
                    // selects on Enter only when SearchText is blank.
                    SearchText = "";
                    if (CurrentSession.Instance.HardwareKeyboard)
                    {
                        SearchFocused = true;
                    }
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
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
        /// ApplyConfig runs first, so the limit and column widths are set before
        /// CheckOnNavigatingParameters may load data. IsBusy is cleared on the main thread in
        /// finally, even after an error. The busy flag is raised only when a fetch is needed.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);
                await CheckOnNavigatingParameters(parameters);
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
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
        /// Invoked only on new navigation, not when returning to this page, and only if AddClientUI
        /// is set. Any exception is ignored.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    AddClientUI?.Invoke(null, null, null, "LocationList", null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// With null parameters nothing loads. A passed "items" list becomes Locations, so later
        /// searches filter that list. Without it, a blank query fetches from the database or the
        /// API. Rows are shown without preselection; OnNavigatedTo handles that for hardware
        /// keyboards.
        /// </summary>
        public async Task CheckOnNavigatingParameters(NavigationParameters parameters)
        {
            if (parameters != null)
            {
                if (parameters.ContainsKey("returnParameterName"))
                {
                    ReturnParameterName = parameters.GetValue<string>("returnParameterName");
                }
                if (parameters.ContainsKey("warehouse"))
                {
                    Warehouse = parameters.GetValue<string>("warehouse");
                }
                List<IDictionary<string, object>> items;
                if (parameters.ContainsKey("items"))
                {
                    items = parameters.GetValue<List<IDictionary<string, object>>>("items");
                    Locations = items.Select(i => i.ToObservable()).ToList();
                }
                else
                {
                    IsBusy = true;
                    items = await GetItems("", false);
                }
                if (items?.Count > 0)
                {
                    SetItems(items, false);
                }
            }
        }

        /// <summary>
        /// Resets the defaults, then overrides each setting that parses. Widths are parsed in the
        /// invariant culture, allowing only a decimal point: "12.5" works, but "12,5" or "-5" fails
        /// and keeps the default.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();
            if (int.TryParse(configService.GetSetting(Routine, "LocationLimit"), out int locationLimit))
            {
                LocationLimit = locationLimit;
            }
            if (double.TryParse(configService.GetSetting(Routine, "LocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double locationColumnWidth))
            {
                LocationColumnWidth = locationColumnWidth.GetGridLength();
            }
            if (double.TryParse(configService.GetSetting(Routine, "LocationNameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double locationNameColumnWidth))
            {
                LocationNameColumnWidth = locationNameColumnWidth.GetGridLength();
            }
        }

        public void SetDefaultConfig()
        {
            LocationLimit = 1000;
            LocationColumnWidth = 30d.GetGridLength();
            LocationNameColumnWidth = 0d.GetGridLength();
        }

        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            LocationColumnHeader = Text("Location");
            LocationNameColumnHeader = Text("Name");
            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
        }

        /// <summary>
        /// With a hardware keyboard, focuses search and preselects the first row if any are listed.
        /// Errors are shown as an alert before IsNavigating is cleared.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                    if (Items?.Count > 0)
                    {
                        SelectedItem = Items.First();
                    }
                }
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Returns true for keys it handles and false otherwise, including after any exception.
        /// When SelectedItem is not in Items, IndexOf gives -1: Down then selects the first row and
        /// Up does nothing. Enter with text in the box breaks out and returns false.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            int index;
            try
            {
                index = 0;
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        index = Items.IndexOf(SelectedItem);
                        if (index > 0)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                SelectedItem = Items[index - 1];
                            });
                        }
                        return true;
                    case KeyCode.DpadDown:
                        index = Items.IndexOf(SelectedItem);
                        if (Items.Count > index + 1)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                SelectedItem = Items[index + 1];
                            });
                        }
                        return true;
                    case KeyCode.F9:
                        // F9, Back and Enter are debounced by 300 ms through LastKeyDown. For
                        // example, two F9 presses 200 ms apart trigger RunGetConfig only once.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.Enter:
                        if (string.IsNullOrWhiteSpace(SearchText))
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                SelectItem();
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
            catch
            {
            }
            return false;
        }

        public void RunGoBack()
        {
            GoBack(null);
        }

        /// <summary>
        /// Puts this page's handlers into single shared slots, so the page activated last receives
        /// keys, scans and go-back requests. Deactivate sets the slots back to null.
        /// </summary>
        public override void Activate()
        {
            try
            {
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

        /// <summary>
        /// Rejects a scan that carries an error or has neither a GTIN nor an Extra location.
        /// Otherwise it starts the search on the main thread with scanned true, which means exact
        /// code matching and no name fallback.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    throw new BxException(scannerData.Error);
                }
                if (string.IsNullOrWhiteSpace(scannerData.GTIN) && string.IsNullOrWhiteSpace(scannerData.Extra?.Get("location", true, true)))
                {
                    throw new BxException("No data in input");
                }
                deviceService.RunOnMainThread(async () =>
                {
                    await RunSearch(scannerData, true);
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
