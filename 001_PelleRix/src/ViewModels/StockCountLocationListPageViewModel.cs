/*
 * Shows the stock locations passed in by the previous page and lets the user narrow them by typed
 * or scanned text. The chosen location, or a new one, is returned to that page as navigation
 * parameters through GoBack. OnNavigatingTo loads the list, the product and the return key names,
 * and applies configuration. Activate routes hardware keys, scans and barcode back commands into
 * KeyDown, OnScanned and RunGoBack, and Deactivate clears them. Searches run on a background task
 * and hand their results to CheckSearchResults on the main thread. A dialog path lets the user
 * type or scan a new location, which is checked against the loaded list before the two-argument
 * ValidateNewLocation runs.
 */
using PelleRix.Exceptions;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    public class StockCountLocationListPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// Used by GoBack for every return to the previous page. The other services are also passed
        /// to the base class.
        /// </summary>
        readonly INavigationService navigationService;
        readonly ITimeService timeService;
        readonly IDialogService dialogService;
        readonly IConfigService configService;
        readonly IDeviceService deviceService;
        readonly IKeyboardService keyboardService;

        #region Variables
        /// <summary>
        /// Productno and Productname each rebuild ProductInfo in their setters, so both fields feed
        /// the combined line.
        /// </summary>
        private string _productno = "";
        private bool _showProductno = true;
        private string _productname = "";
        private bool _showProductname = true;
        private string _productInfo = "";
        private bool _showProductInfo;
        private string _searchBarPlaceholder = "";
        private string _searchText = "";
        private bool _searchFocused;
        /// <summary>
        /// The location column starts at a grid length of 100 and the name column at 0. ApplyConfig
        /// may replace both from settings.
        /// </summary>
        private GridLength _locationColumnWidth = Extensions.GetGridLength(100);
        private string _locationColumnHeader = "";
        private GridLength _locationNameColumnWidth = Extensions.GetGridLength(0);
        private string _locationNameColumnHeader = "";
        private bool _showAddLocationButton;

        /// <summary>
        /// Items is the displayed list and is replaced wholesale by SetItems. Locations keeps the
        /// full list that GetItems filters.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();

        private string _backButtonText = "";
        private string _refreshButtonText = "";

        private string _dialogName;
        private string _dialogInput;
        private bool _dialogVisible;
        private bool _dialogEntryFocus;
        /// <summary>
        /// Set to true by DialogOk, together with HideKeyboard, once the dialog closes.
        /// </summary>
        private bool _unfocusDialogEntry;
        private string _dialogCancelButtonText;
        private string _dialogOkButtonText;

        private ObservableDictionary<string, object> _selectedItem;
        #endregion

        #region Properties
        /// <summary>
        /// Set by ApplyConfig. When true, it allows the add button, and a scanned search with no
        /// match tries to add the scanned location.
        /// </summary>
        public bool AddLocations { get; set; }
        /// <summary>
        /// Comes from the "product" navigation parameter. It is passed to the two-argument
        /// ValidateNewLocation, and its "warehouse" value is used when AddLocation opens location
        /// selection.
        /// </summary>
        public IDictionary<string, object> Product { get; set; }
        /// <summary>
        /// When true, AddLocation opens a location selection routine instead of the input dialog.
        /// </summary>
        public bool ShowLocationSelection { get; set; }
        public string Productno
        {
            get => _productno;
            set
            {
                SetProperty(ref _productno, value);
                // For example, Productno "123" and Productname "Bolt" give ProductInfo "123 -
                // Bolt". Until the second value is set, its side of the dash is empty.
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
        public bool ShowAddLocationButton
        {
            get => _showAddLocationButton;
            set => SetProperty(ref _showAddLocationButton, value);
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
        public GridLength LocationNameColumnWidth
        {
            get => _locationNameColumnWidth;
            set => SetProperty(ref _locationNameColumnWidth, value);
        }
        public string LocationNameColumnHeader
        {
            get => _locationNameColumnHeader;
            set => SetProperty(ref _locationNameColumnHeader, value);
        }
        public string DialogName
        {
            get => _dialogName;
            set => SetProperty(ref _dialogName, value);
        }
        public string DialogInput
        {
            get => _dialogInput;
            set => SetProperty(ref _dialogInput, value);
        }
        public bool DialogVisible
        {
            get => _dialogVisible;
            set => SetProperty(ref _dialogVisible, value);
        }
        public bool DialogEntryFocus
        {
            get => _dialogEntryFocus;
            set => SetProperty(ref _dialogEntryFocus, value);
        }
        public bool UnfocusDialogEntry
        {
            get => _unfocusDialogEntry;
            set => SetProperty(ref _unfocusDialogEntry, value);
        }
        public string DialogCancelButtonText
        {
            get => _dialogCancelButtonText;
            set => SetProperty(ref _dialogCancelButtonText, value);
        }
        public string DialogOkButtonText
        {
            get => _dialogOkButtonText;
            set => SetProperty(ref _dialogOkButtonText, value);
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
        public string BackButtonText
        {
            get => _backButtonText;
            set => SetProperty(ref _backButtonText, value);
        }
        public string RefreshButtonText
        {
            get => _refreshButtonText;
            set => SetProperty(ref _refreshButtonText, value);
        }

        /// <summary>
        /// Key under which a tapped, searched or Enter-selected location is returned.
        /// OnNavigatingTo may replace it from the "returnParameterName" parameter.
        /// </summary>
        public string ReturnParameterName { get; set; } = "selectedLocation";

        /// <summary>
        /// Key under which a new or selection-routine location is returned along with "locationId".
        /// It becomes "addLocationLine" when the return name is "selectedLocationProduct", and
        /// "addLocation" otherwise.
        /// </summary>
        public string AddReturnParameterName { get; set; } = "addLocation";

        /// <summary>
        /// Full unfiltered list, filled from the "items" parameter. GetItems filters it, and
        /// TryAddExistingLocation looks up typed input in it.
        /// </summary>
        public List<ObservableDictionary<string, object>> Locations { get; set; } = new List<ObservableDictionary<string, object>>();
        #endregion

        #region Commands
        /// <summary>
        /// Routine is the settings section read by ApplyConfig and the name tested in
        /// AddClientUIToPage.
        /// </summary>
        public StockCountLocationListPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IDialogService dialogService,
            IConfigService configService,
            IDeviceService deviceService,
            IApiCallManager apiCallManager,
            IBxRepository bxRepository,
            IDataService dataService,
            IFileService fileService,
            IKeyboardService keyboardService,
            IToastService toastService,
            IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.keyboardService = keyboardService;
            Routine = "stockcount";
            Screen = "stockcountlocationlist";
        }

        /// <summary>
        /// A new command object is built on each read of this property.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand
        {
            get
            {
                return new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
            }
        }

        /// <summary>
        /// Typed text is wrapped as a GTIN with scanned false, so GetItems uses substring matching
        /// rather than exact matching.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () =>
        {
            var scannerData = new ScannerData() { GTIN = SearchText };
            RunSearch(scannerData, false);
        });

        public BxCommand GoBackCommand => new BxCommand(timeService, () =>
        {
            // Null parameters mean the previous page receives no location.
            GoBack(null);
        });

        public BxCommand RefreshCommand => new BxCommand(timeService, Refresh);

        public BxCommand AddLocationCommand => new BxCommand(timeService, AddLocation);

        public BxCommand DialogCancelCommand => new BxCommand(timeService,DialogCancel);

        public BxCommand DialogOkCommand => new BxCommand(timeService, DialogOk);

        /// <summary>
        /// Clears and hides the dialog and puts scans back on OnScanned. Without that, later scans
        /// would keep filling the closed dialog.
        /// </summary>
        private void DialogCancel()
        {
            try
            {
                DialogInput = "";
                DialogVisible = false;
                ScannerService.Instance.Scanned = OnScanned;
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Reached from the dialog's OK button, from Enter while the dialog is visible, and from
        /// ScannedInDialog. On success it returns the location under AddReturnParameterName with
        /// its "locationId". On failure nothing navigates, and the dialog stays hidden.
        /// </summary>
        private async void DialogOk()
        {
            try
            {
                // The dialog is hidden, scans go back to OnScanned and the keyboard is dismissed
                // before validation starts. DialogInput is read only after that.
                deviceService.RunOnMainThread(async () =>
                {
                    try
                    {
                        DialogVisible = false;
                        ScannerService.Instance.Scanned = OnScanned;
                        UnfocusDialogEntry = true;
                        keyboardService.HideKeyboard();

                        // When the input matches a loaded location, the one-argument
                        // ValidateNewLocation has already navigated back with it and reports
                        // failure. The return below keeps a second GoBack from running.
                        var (location, locationId, success) = await ValidateNewLocation(DialogInput);
                        if (!success)
                        {
                            return;
                        }

                        var parameters = new NavigationParameters
                        {
                            { AddReturnParameterName, location },
                            { "locationId", locationId }
                        };

                        GoBack(parameters);
                    }
                    catch (Exception e)
                    {
                        await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    }
                });
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Runs in two steps. An input that already exists in Locations is selected and returned as
        /// it stands, and the method reports (null, null, false) so callers do not add it. Any
        /// other input goes to the two-argument overload together with the current Product.
        /// </summary>
        private async Task<(string location, string locationId, bool success)> ValidateNewLocation(string location)
        {
            if (TryAddExistingLocation(location))
            {
                return (null, null, false);
            }

            return await ValidateNewLocation(Product, location);
        }

        private bool TryAddExistingLocation(string location)
        {
            // Matching ignores case, and the first match wins. For example, input "a-01" finds a
            // location stored as "A-01".
            var existingLocation = Locations.Find(l => Extensions.EqualsIgnoreCase(l.Get("location"), location));
            if (existingLocation != null)
            {
                SelectItem(existingLocation);
            }

            return existingLocation != null;
        }

        private void AddLocation()
        {
            try
            {
                if (ShowLocationSelection)
                {
                    // The result of the selection routine comes back through OnNavigatingTo's
                    // "selectedLocation" branch, which forwards it with LocationSelected.
                    RunSelectLocation("selectedLocation", Product.Get("warehouse"), null);
                    return;
                }

                DialogName = Text("Add location");
                // Showing the dialog and focusing its entry happen on the main thread.
                deviceService.RunOnMainThread(() =>
                {
                    DialogVisible = true;
                    DialogEntryFocus = true;
                });

                // While the dialog is open, scans go to ScannedInDialog, which fills the input and
                // submits it at once. DialogCancel and DialogOk restore OnScanned.
                ScannerService.Instance.Scanned = (ScannerData scannerData) => ScannedInDialog(scannerData);
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// A scan carrying an error shows an alert and leaves the dialog open. Otherwise the scan
        /// fills DialogInput and submits it.
        /// </summary>
        public void ScannedInDialog(ScannerData scannerData)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    dialogService.DisplayAlert(Text("Error"), Text(scannerData.Error), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                // The "location" extra takes precedence over the GTIN, the same order that Search
                // uses.
                DialogInput = scannerData?.Extra?.Get("location") ?? scannerData?.GTIN;
                DialogOk();
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(() =>
                    dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        private void Refresh()
        {
            try
            {
                // Blank search text makes GetItems return the whole Locations list. The first row
                // is preselected only when a hardware keyboard is in use.
                var items = GetItems("", false);
                SetItems(items, CurrentSession.Instance.HardwareKeyboard);
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Chooses among three cases. Blank text returns all locations. Typed text keeps locations
        /// whose "location" contains it, ignoring case. Scanned text keeps only exact matches,
        /// ignoring case. For example, "A1" typed matches both "A1" and "BA12", but scanned it
        /// matches only "A1".
        /// </summary>
        public List<IDictionary<string, object>> GetItems(string searchText, bool scanned)
        {
            List<ObservableDictionary<string, object>> items;
            if (string.IsNullOrWhiteSpace(searchText))
            {
                items = Locations;
            }
            else if (!scanned)
            {
                items = Locations.Where(l => l.Get("location").ContainsIgnoreCase(searchText)).ToList();
            }
            else
            {
                items = Locations.Where(l => Extensions.EqualsIgnoreCase(l.Get("location"), searchText)).ToList();
            }

            // The result is cast to IDictionary so that it has the same type as the "items"
            // navigation parameter that SetItems also takes.
            return items.Select(l => (IDictionary<string, object>)l).ToList();
        }

        /// <summary>
        /// Rebuilds Items from the given dictionaries through ToObservable. When selectItem is
        /// true, the first row becomes SelectedItem on the main thread. An empty list leaves
        /// SelectedItem null, and errors there are ignored.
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
                    catch { }
                });
            }
        }

        public void GoBack(NavigationParameters parameters)
        {
            try
            {
                // Navigation runs on the main thread because callers include background search
                // work and scanner callbacks.
                deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(parameters); });
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Syncs SelectedItem with the tapped row and then returns it to the previous page. A null
        /// tap sets SelectedItem to null, so nothing navigates.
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
                    SelectItem(SelectedItem);
                }
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Returns the item under ReturnParameterName, not AddReturnParameterName, so the caller
        /// treats it as an existing location.
        /// </summary>
        public void SelectItem(ObservableDictionary<string, object> item)
        {
            var parameters = new NavigationParameters
            {
                { ReturnParameterName, item }
            };
            GoBack(parameters);
        }

        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            // IsSearching is set before the task starts. It is cleared either in Search's catch
            // block or in the finally block of CheckSearchResults.
            IsSearching = true;
            _ = Task.Run(() => Search(scannerData, scanned));
        }

        /// <summary>
        /// Runs off the main thread. Filtering happens here, and the results are handed to
        /// CheckSearchResults on the main thread. A blank search raises "Browsing not available",
        /// which is shown as an alert.
        /// </summary>
        public void Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                var searchText = scannerData?.Extra?.Get("location") ?? scannerData?.GTIN;
                if (string.IsNullOrWhiteSpace(searchText))
                {
                    throw new BxException("Browsing not available");
                }

                var items = GetItems(searchText, scanned);

                deviceService.RunOnMainThread(async () => await CheckSearchResults(items, scanned, searchText));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                deviceService.RunOnMainThread(() => { IsSearching = false; });
            }
        }

        /// <summary>
        /// Decides by match count. No match goes to NoLocationsFoundWithSearch. A single match is
        /// returned at once without being shown. Several matches replace the list and clear the
        /// search text. IsSearching is cleared on the main thread in every case.
        /// </summary>
        public async Task CheckSearchResults(List<IDictionary<string, object>> items, bool scanned, string searchText)
        {
            try
            {
                if (items.Count == 0)
                {
                    await NoLocationsFoundWithSearch(searchText, scanned);
                }
                else if (items.Count == 1)
                {
                    // Converts the dictionary to the observable type that SelectedItem and
                    // SelectItem use.
                    SelectedItem = items[0].ToObservable();
                    SelectItem(SelectedItem);
                }
                else
                {
                    SetItems(items, CurrentSession.Instance.HardwareKeyboard);
                    SearchText = "";
                    if (CurrentSession.Instance.HardwareKeyboard)
                    {
                        // With a hardware keyboard, focus returns to the search box so the next
                        // entry can be typed immediately.
                        SearchFocused = true;
                    }
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                // The search box gets focus again after a typed search, or after any search when a
                // hardware keyboard is present.
                if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsSearching = false; });
            }
        }

        /// <summary>
        /// Only a scanned search with AddLocations enabled offers to add the location, and typed
        /// searches always report "not found". The location is replaced by the validated value
        /// before it is shown or returned. A scan that matches nothing is first checked against
        /// Locations with exact case-insensitive matching, and then by the two-argument overload.
        /// </summary>
        private async Task NoLocationsFoundWithSearch(string location, bool scanned)
        {
            if (AddLocations && scanned)
            {
                var (newLocation, locationId, success) = await ValidateNewLocation(location);
                location = newLocation;

                if (!success)
                {
                    return;
                }

                var title = Text("Add location") + "?";
                var label = Text("Add location") + ": " + location + "?";

                // The answer stays true when the "ShowAddLocationDialog" setting is "false", so
                // the location is added without a question.
                var answer = true;
                if (configService.GetSetting(Routine, "ShowAddLocationDialog") != "false")
                {
                    answer = await dialogService.DisplayAlert(title, label, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
                }

                if (answer)
                {
                    var parameters = new NavigationParameters
                    {
                        { AddReturnParameterName, location },
                        { "locationId", locationId }
                    };
                    GoBack(parameters);
                }
            }
            else
            {
                await dialogService.DisplayAlert(Text("Error"), Text("No locations found for search") + ": " + location, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        /// <summary>
        /// A return from location selection carries "selectedLocation". That location is forwarded
        /// at once, and config, translations and the list are not reloaded. Otherwise config and
        /// text are applied first, and then the optional "items", "returnParameterName" and
        /// "product" parameters are read.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                if (parameters.TryGetValue("selectedLocation", out IDictionary<string, object> selectedLocation))
                {
                    LocationSelected(selectedLocation);
                    return;
                }

                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);

                if (parameters.ContainsKey("items"))
                {
                    var items = parameters.GetValue<List<IDictionary<string, object>>>("items");
                    // The list is shown without preselection. The same input also fills Locations
                    // for later filtering.
                    SetItems(items, false);
                    Locations = items.Select(i => i.ToObservable()).ToList();
                }

                if (parameters.ContainsKey("returnParameterName"))
                {
                    ReturnParameterName = parameters.GetValue<string>("returnParameterName");
                    // The comparison ignores case, so any casing of "selectedLocationProduct"
                    // switches the add key.
                    if (Extensions.EqualsIgnoreCase(ReturnParameterName, "selectedLocationProduct"))
                    {
                        AddReturnParameterName = "addLocationLine";
                    }
                    else
                    {
                        AddReturnParameterName = "addLocation";
                    }
                }

                if (parameters.ContainsKey("product"))
                {
                    Product = parameters.GetValue<IDictionary<string, object>>("product");
                    // Product may be null here, and then both fields become null.
                    Productno = Product?.Get("productno");
                    Productname = Product?.Get("productname");
                }

            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Uses AddReturnParameterName, so a location picked in the selection routine reaches the
        /// caller as an added location, together with its "locationId".
        /// </summary>
        private void LocationSelected(IDictionary<string, object> selectedLocation)
        {
            var parameters = new NavigationParameters
            {
                { AddReturnParameterName, selectedLocation.Get("location") },
                { "locationId", selectedLocation.Get("locationId") }
            };

            GoBack(parameters);
        }

        /// <summary>
        /// Starts from the defaults. Each setting then overrides only when it is non-blank: "true"
        /// gives true, and any other non-blank value gives false. For example, ShowProductno set to
        /// "yes" hides the product number.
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

            // When both are shown, they are replaced by the single combined ProductInfo line.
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

            var addLocations = configService.GetSetting(Routine, "AddLocations");
            if (!string.IsNullOrWhiteSpace(addLocations))
            {
                AddLocations = addLocations == "true";
            }
            // A missing or blank ShowAddLocationButton setting counts as shown. Only "false" hides
            // the button when AddLocations is on.
            if (AddLocations && configService.GetSetting(Routine, "ShowAddLocationButton") != "false")
            {
                ShowAddLocationButton = true;
            }

            var showLocationSelection = configService.GetSetting(Routine, "ShowLocationSelection");
            if (!string.IsNullOrWhiteSpace(showLocationSelection))
            {
                ShowLocationSelection = showLocationSelection == "true";
            }

            // Parsed with the invariant culture and only a decimal point allowed. "80.5" is
            // accepted, while "-10" or "1,000" fail and leave the current width unchanged.
            if (double.TryParse(configService.GetSetting(Routine, "LocationListLocationColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double width))
            {
                LocationColumnWidth = Extensions.GetGridLength(width);
            }
            if (double.TryParse(configService.GetSetting(Routine, "LocationListLocationNameColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double nameWidth))
            {
                LocationNameColumnWidth = Extensions.GetGridLength(nameWidth);
            }
        }

        /// <summary>
        /// Resets the flags so values from an earlier ApplyConfig do not survive when a setting is
        /// blank.
        /// </summary>
        private void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;
            AddLocations = false;
            ShowAddLocationButton = false;
            ShowLocationSelection = false;
        }

        /// <summary>
        /// Every visible label goes through Text, the translation helper used for alerts as well.
        /// </summary>
        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            LocationColumnHeader = Text("Location");
            LocationNameColumnHeader = Text("Name");

            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
            DialogCancelButtonText = Text("CANCEL");
            DialogOkButtonText = Text("OK");
        }

        /// <summary>
        /// Runs only for new navigation, not when returning to the page. For routine "stockcount"
        /// the page name is "StockCountLocationList", because the comparison ignores case. Any
        /// other routine, such as "x", gives "x_StockCountLocationList". Errors are ignored.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    var page = Extensions.EqualsIgnoreCase(Routine, "stockCount") ? "StockCountLocationList" : Routine + "_StockCountLocationList";
                    AddClientUI?.Invoke(null, "SelectedItem", null, page, null);
                }
            }
            catch { }
        }

        /// <summary>
        /// With a hardware keyboard, it focuses the search box and preselects the first row.
        /// IsNavigating is then cleared and activation runs, even if that first step failed.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            try
            {
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                    if (Items?.Count > 0)
                    {
                        SelectedItem = Items[0];
                    }
                }
            }
            catch { }

            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Rejects scans that carry an error or hold neither a GTIN nor a "location" extra. Valid
        /// scans search with scanned true, which selects exact matching and the add path in
        /// NoLocationsFoundWithSearch.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    throw new BxException(scannerData.Error);
                }

                if (string.IsNullOrWhiteSpace(scannerData.GTIN) && string.IsNullOrWhiteSpace(scannerData?.Extra?.Get("location")))
                {
                    throw new BxException("No data in input");
                }

                deviceService.RunOnMainThread(() =>
                {
                    RunSearch(scannerData, true);
                });
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(() =>
                    dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Returns true when a key is handled and false for unhandled keys, for exceptions, and for
        /// Enter while the search box holds text, which leaves that key to the search box. Enter,
        /// F9 and Back share the 300 ms LastKeyDown window. For example, a second Enter 200 ms
        /// after the first is ignored but still reported as handled.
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
                        // IndexOf gives -1 when nothing is selected. Up then does nothing, and
                        // Down moves to the first row.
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

                    case KeyCode.Enter:
                        // Enter submits the dialog when it is visible. Otherwise it returns the
                        // selected row, but only when the search box is empty.
                        if (DialogVisible || string.IsNullOrWhiteSpace(SearchText))
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                if (DialogVisible)
                                {
                                    DialogOk();
                                }
                                else if (SelectedItem != null)
                                {
                                    SelectItem(SelectedItem);
                                }

                                LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                        break;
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

        /// <summary>
        /// Passed to the barcode command handler in Activate, so a scanned back command leaves
        /// without a location.
        /// </summary>
        public void RunGoBack() => GoBack(null);

        /// <summary>
        /// Installs this page's key, scan and barcode back handlers on the shared singletons and
        /// replaces any handlers already set there.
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

        /// <summary>
        /// Clears the shared handlers, so keys and scans no longer reach this page while it is
        /// inactive.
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
        #endregion
    }
}
