/*
 * Holds a list of location and batch rows passed in through navigation, lets the user narrow it by
 * typed search or scanner input, and sends the chosen row back to the previous page as
 * "selectedBatch". Batches keeps the full list received on navigation, while Items is the bound
 * list, which a search can replace with a subset. Refresh copies Batches back into Items. A search
 * runs on a background task (RunSearch, Search, SearchBatches), and its outcome is applied on the
 * main thread by CheckSearchResults. No match shows an alert, a single match is returned at once,
 * and several matches replace Items. Activate and Deactivate attach and detach key, scanner and
 * barcode back handlers on shared singletons, and ApplyConfig resets defaults before applying
 * per-routine settings for visibility and column widths.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// The Prism navigation callbacks OnNavigatingTo and OnNavigatedTo set up configuration,
    /// translated text and the incoming batch list, in that order.
    /// </summary>
    public class LocationBatchListPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// The same services are also handed to the base class; these copies are used by this
        /// class's own handlers.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IErrorReportService errorReportService;

        private string _productno = "";
        /// <summary>
        /// Both Productno and Productname rebuild ProductInfo on set, so the combined text follows
        /// whichever was set last; for example Productno "A1" after Productname "Widget" gives "A1
        /// - Widget".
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

        /// <summary>
        /// Combined "number - name" line, shown instead of the two separate fields only when
        /// ApplyConfig finds both enabled.
        /// </summary>
        private string _productInfo = "";
        public string ProductInfo
        {
            get { return _productInfo; }
            set { SetProperty(ref _productInfo, value); }
        }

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

        private bool _searchFocused;
        public bool SearchFocused
        {
            get { return _searchFocused; }
            set { SetProperty(ref _searchFocused, value); }
        }

        private ObservableDictionary<string, object> _selectedItem;
        public ObservableDictionary<string, object> SelectedItem
        {
            get { return _selectedItem; }
            set { SetProperty(ref _selectedItem, value); }
        }

        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get { return _items; }
            set { SetProperty(ref _items, value); }
        }

        /// <summary>
        /// Initial widths here must match SetDefaultConfig, because ApplyConfig resets to those
        /// values before applying settings and a mismatch would change the layout after the first
        /// navigation.
        /// </summary>
        private GridLength _warehouseColumnWidth = 0d.GetGridLength();
        public GridLength WarehouseColumnWidth
        {
            get { return _warehouseColumnWidth; }
            set { SetProperty(ref _warehouseColumnWidth, value); }
        }

        private string _warehouseColumnHeader = "";
        public string WarehouseColumnHeader
        {
            get { return _warehouseColumnHeader; }
            set { SetProperty(ref _warehouseColumnHeader, value); }
        }

        private GridLength _locationColumnWidth = 20d.GetGridLength();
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

        private GridLength _productnoColumnWidth = 40d.GetGridLength();
        public GridLength ProductnoColumnWidth
        {
            get { return _productnoColumnWidth; }
            set { SetProperty(ref _productnoColumnWidth, value); }
        }

        private string _productnoColumnHeader = "";
        public string ProductnoColumnHeader
        {
            get { return _productnoColumnHeader; }
            set { SetProperty(ref _productnoColumnHeader, value); }
        }

        private GridLength _productnameColumnWidth = 0d.GetGridLength();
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

        private GridLength _batchnoColumnWidth = 25d.GetGridLength();
        public GridLength BatchnoColumnWidth
        {
            get { return _batchnoColumnWidth; }
            set { SetProperty(ref _batchnoColumnWidth, value); }
        }

        private string _batchnoColumnHeader = "";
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

        private string _batchidColumnHeader = "";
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

        private string _expiryDateColumnHeader = "";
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

        private string _stockQuantityColumnHeader = "";
        public string StockQuantityColumnHeader
        {
            get { return _stockQuantityColumnHeader; }
            set { SetProperty(ref _stockQuantityColumnHeader, value); }
        }

        /// <summary>
        /// Expression-bodied command properties build a new BxCommand on every read, so bindings
        /// that read them again get separate instances.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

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

        /// <summary>
        /// Typed searches send the search text as the GTIN with scanned set to false, which lets
        /// SearchBatches fall back to a partial batch-number match.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () => RunSearch(new ScannerData { GTIN = SearchText }, false));

        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);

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

        private Color _refreshButtonColor = Color.FromHex("1A237E");
        public Color RefreshButtonColor
        {
            get { return _refreshButtonColor; }
            set { SetProperty(ref _refreshButtonColor, value); }
        }

        /// <summary>
        /// The setter stores the value directly and drives RefreshButtonColor: the initial color
        /// while Items shows the full Batches list, FF0000 once a search has narrowed it.
        /// </summary>
        private bool _refreshed = true;
        public bool Refreshed
        {
            get { return _refreshed; }
            set
            {
                _refreshed = value;
                RefreshButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("FF0000");
            }
        }

        public BxCommand RefreshCommand => new BxCommand(timeService, Refresh);

        /// <summary>
        /// Does nothing while Refreshed is true. Otherwise it restores every entry of Batches into
        /// Items, and those entries are the same instances that SetBatches created.
        /// </summary>
        private void Refresh()
        {
            try
            {
                if (Refreshed == true)
                    return;

                // Clearing and re-adding keeps the same collection instance that the view is bound
                // to, instead of assigning a new one.
                Items.Clear();
                foreach (var item in Batches)
                {
                    Items.Add(item);
                }
                Refreshed = true;
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
        }

        private string _selectBatchButtonText;
        public string SelectBatchButtonText
        {
            get { return _selectBatchButtonText; }
            set { SetProperty(ref _selectBatchButtonText, value); }
        }

        private bool _showSelectBatchButton = true;
        public bool ShowSelectBatchButton
        {
            get { return _showSelectBatchButton; }
            set { SetProperty(ref _showSelectBatchButton, value); }
        }

        public BxCommand SelectBatchCommand => new BxCommand(timeService, SelectBatch);

        /// <summary>
        /// Full list from navigation. Searches never filter it; they only change Items, and Refresh
        /// uses this list to restore the view.
        /// </summary>
        public List<ObservableDictionary<string, object>> Batches { get; set; } = new List<ObservableDictionary<string, object>>();

        public LocationBatchListPageViewModel(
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
            IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.errorReportService = errorReportService;

            // Default routine. OnNavigatingTo may replace it with the session's current routine,
            // and every setting read in ApplyConfig is keyed by it.
            Routine = "location";
            Screen = "locationbatch";
        }

        /// <summary>
        /// Returns the current SelectedItem to the previous page as it stands. It is reached from
        /// the button, from Enter with an empty search, and straight after a search with exactly
        /// one match.
        /// </summary>
        private void SelectBatch()
        {
            try
            {
                var parameters = new NavigationParameters();
                parameters.Add("selectedBatch", SelectedItem);

                // GoBackAsync is started on the main thread and not awaited, so the try block only
                // covers the scheduling call.
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync(parameters);
                });
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
        }

        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync();
                });
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
        }

        /// <summary>
        /// IsSearching is raised before the work is queued. It is cleared either in
        /// CheckSearchResults' finally block or in Search's catch block.
        /// </summary>
        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            IsSearching = true;

            Task.Run(() => Search(scannerData, scanned));
        }

        /// <summary>
        /// Runs on a background task. It validates the input, collects matches and hands them to
        /// the main thread; the UI is not touched here directly.
        /// </summary>
        public void Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                // Rejects input that has no GTIN, no batch or serial number and no extra fields.
                // Because of the ?? operator, an empty but non-null Batchno means Serialno is
                // never looked at: Batchno "" with Serialno "S1" is treated as having neither.
                if (string.IsNullOrWhiteSpace(scannerData.GTIN) && string.IsNullOrWhiteSpace(scannerData.Batchno ?? scannerData.Serialno) && scannerData.Extra?.Any() != true)
                    throw new BxException("Browsing not available");

                var batches = SearchBatches(scannerData, scanned);

                // CheckSearchResults changes Items and SelectedItem, which are bound to the view,
                // so it is marshalled to the main thread.
                deviceService.RunOnMainThread(() =>
                {
                    CheckSearchResults(batches, scannerData, scanned);
                });
            }
            catch (Exception e)
            {
                // Both the alert and the reset of IsSearching go through the main thread because
                // this catch runs on the background task.
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                deviceService.RunOnMainThread(() => IsSearching = false);
                errorReportService.CaptureException(e);
            }
        }

        /// <summary>
        /// Searches the currently shown Items, not Batches, so a second search narrows an already
        /// filtered list. The first step that applies decides the result: a GTIN-only search, then
        /// a batch or serial number, then each extra field in turn.
        /// </summary>
        public List<ObservableDictionary<string, object>> SearchBatches(ScannerData scannerData, bool scanned)
        {
            // With nothing shown there is nothing to match, and the empty list leads to the
            // not-found alert.
            if (Items?.Any() != true)
                return new List<ObservableDictionary<string, object>>();

            var batches = Items.ToList();

            // A GTIN-only search tries exact matches on batchno, then location, then batchid, and
            // only for typed input a substring match on batchno; the first non-empty step wins.
            // For example, typing "12" with batchnos "A120" and "B12" finds no exact match, so the
            // substring step returns both rows; the same "12" from a scan returns none.
            if (string.IsNullOrWhiteSpace(scannerData.Batchno ?? scannerData.Serialno))
            {
                // If extra fields are present, or there is no GTIN, this branch is skipped and the
                // search falls through to the extra-field filter, starting from all shown Items.
                if (scannerData.Extra?.Any() != true && !string.IsNullOrWhiteSpace(scannerData.GTIN))
                {
                    batches = Items.Where(b => b.Get("batchno", true, true).EqualsIgnoreCase(scannerData.GTIN)).ToList();

                    if (!batches.Any())
                        batches = Items.Where(b => b.Get("location", true, true).EqualsIgnoreCase(scannerData.GTIN)).ToList();

                    if (!batches.Any())
                        batches = Items.Where(b => b.Get("batchid", true, true).EqualsIgnoreCase(scannerData.GTIN)).ToList();

                    if (!batches.Any() && !scanned)
                        batches = Items.Where(b => b.Get("batchno", true, true) != null && b.Get("batchno", true, true).ContainsIgnoreCase(scannerData.GTIN)).ToList();

                    return batches;
                }
            }
            else if (!string.IsNullOrWhiteSpace(scannerData.Batchno ?? scannerData.Serialno))
            {
                // The serial number is compared against the "batchno" key too, and the GTIN is
                // ignored on this path. An empty result returns at once, so extra fields are not
                // checked.
                batches = FilterBatches(batches, "batchno", scannerData.Batchno ?? scannerData.Serialno);
                if (batches.Any() == false)
                    return batches;
            }

            // Each extra key/value pair narrows the list in turn, with values compared as strings.
            // The first pair that leaves nothing ends the search with an empty result.
            if (scannerData.Extra?.Count > 0)
            {
                foreach (var pair in scannerData.Extra)
                {
                    batches = FilterBatches(batches, pair.Key, pair.Value?.ToString());
                    if (batches.Any() == false)
                        return batches;
                }
            }

            return batches;
        }

        /// <summary>
        /// Keeps rows whose value under the key equals the given value, compared with
        /// EqualsIgnoreCase. When the list passed in is empty, it matches against all of Items
        /// instead of returning empty.
        /// </summary>
        public List<ObservableDictionary<string, object>> FilterBatches(List<ObservableDictionary<string, object>> batches, string key, string value)
        {
            if (batches.Any() == false)
                batches = Items.Where(l => l.Get(key, true, true).EqualsIgnoreCase(value)).ToList();
            else
                batches = batches.Where(b => b.Get(key, true, true).EqualsIgnoreCase(value)).ToList();

            return batches;
        }

        /// <summary>
        /// Runs on the main thread with the result of SearchBatches. Whichever branch is taken, the
        /// finally block clears IsSearching and, with a hardware keyboard, refocuses the search
        /// field.
        /// </summary>
        public void CheckSearchResults(List<ObservableDictionary<string, object>> batches, ScannerData scannerData, bool scanned)
        {
            try
            {
                // Both null and empty results lead to the not-found alert.
                if (batches?.Any() != true)
                {
                    NoBatchFound(scannerData, scanned);
                }
                else if (batches.Count == 1)
                {
                    // A single match is selected and sent back to the previous page immediately,
                    // without waiting for the user to confirm.
                    SelectedItem = batches[0];
                    SelectBatch();
                }
                else
                {
                    // Several matches replace the rows shown. The first one is selected and the
                    // search text is cleared so that the next entry starts fresh.
                    Items.Clear();
                    foreach (var batch in batches)
                    {
                        Items.Add(batch);
                    }
                    // Only the counts are compared: 3 matches out of 10 batches sets Refreshed to
                    // false and the refresh button shows FF0000, while 10 out of 10 counts as
                    // refreshed.
                    Refreshed = batches?.Count == Batches?.Count;

                    SelectedItem = Items[0];
                    SearchText = "";
                }
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsSearching = false);

                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    deviceService.RunOnMainThread(() => SearchFocused = true);
                }
            }
        }

        /// <summary>
        /// Builds one alert line from the translated label, the GTIN and every non-blank field.
        /// GTIN "123" with Batchno "B7" gives the label, ": 123", then " Batchno: B7" (labels
        /// translated through Text). Extra keys are translated through Text as well, and blank
        /// values are left out.
        /// </summary>
        public void NoBatchFound(ScannerData scannerData, bool scanned)
        {
            var searchResultText = new StringBuilder(Text("Could not find batch that matches the search") + ": " + scannerData.GTIN);
            if (!string.IsNullOrWhiteSpace(scannerData.Batchno))
                searchResultText.Append(" " + Text("Batchno") + ": " + scannerData.Batchno);

            if (!string.IsNullOrWhiteSpace(scannerData.Serialno))
                searchResultText.Append(" " + Text("Serno") + ": " + scannerData.Serialno);

            if (scannerData.Extra?.Count > 0)
            {
                foreach (var pair in scannerData.Extra)
                {
                    if (!string.IsNullOrWhiteSpace(pair.Value?.ToString()))
                        searchResultText.Append(" " + Text(pair.Key) + ": " + pair.Value?.ToString());
                }
            }

            dialogService.DisplayAlert(Text("Batch not found"), searchResultText.ToString(), Text("OK"), configService.GetSetting("system", "sounds") != "false");

            // Focus returns here only for typed searches without a hardware keyboard; with a
            // hardware keyboard, the finally block in CheckSearchResults does the refocusing
            // instead.
            if (scanned == false && !CurrentSession.Instance.HardwareKeyboard)
            {
                deviceService.RunOnMainThread(() => SearchFocused = true);
            }
        }

        /// <summary>
        /// Reached from the view's tap command and from the up and down keys in KeyDown. It moves
        /// the selection and shows the row's product number and name above the list.
        /// </summary>
        public void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedItem)
                    SelectedItem = item;

                // Setting Productno and then Productname rebuilds ProductInfo twice; the second
                // time gives the final combined text.
                Productno = SelectedItem.Get("productno", true, true);
                Productname = SelectedItem.Get("productname", true, true);

                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    deviceService.RunOnMainThread(() => SearchFocused = true);
                }
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
        }

        /// <summary>
        /// Order matters here. The routine is settled first because ApplyConfig and
        /// AddClientUIToPage both read it, then configuration and translated text are applied, and
        /// only after that is the incoming list loaded.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Switches to the session's routine only when it is set and differs, ignoring
                // case; otherwise the current value, initially "location", stays.
                if (string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) == false && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }

                ApplyConfig();
                TranslateText();

                AddClientUIToPage(parameters);

                // A fresh Items collection is created before SetBatches, so rows from an earlier
                // visit are not shown again. The list must be passed as List<IDictionary<string,
                // object>> to be read.
                if (parameters.ContainsKey("batches"))
                {
                    Items = new ObservableCollection<ObservableDictionary<string, object>>();
                    var batches = parameters.GetValue<List<IDictionary<string, object>>>("batches");
                    SetBatches(batches);
                }

                if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
        }

        /// <summary>
        /// Adds client-defined UI only on a new navigation, so coming back to this page does not
        /// add it a second time. Failures are reported but not shown to the user.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    // The plain "location" routine maps to "LocationBatch"; any other routine gets
                    // a suffix, so "picking" becomes "picking_LocationBatch".
                    var routine = Routine.EqualsIgnoreCase("location") ? "LocationBatch" : Routine + "_LocationBatch";
                    AddClientUI?.Invoke(null, null, "SelectedItem", routine, null);
                }
            }
            catch (Exception e)
            {
                errorReportService.CaptureException(e);
            }
        }

        /// <summary>
        /// Reads the per-routine settings. A blank setting keeps the default, and any other value
        /// counts as true only when it is exactly "true" (case-sensitive), so "True" gives false.
        /// </summary>
        public override void ApplyConfig()
        {
            // Defaults are restored first so that a setting removed since the last navigation does
            // not leave its old value in place.
            SetDefaultConfig();

            string showProductno = configService.GetSetting(Routine, "ShowProductno");
            if (!string.IsNullOrWhiteSpace(showProductno))
                ShowProductno = showProductno == "true";

            string showProductname = configService.GetSetting(Routine, "ShowProductname");
            if (!string.IsNullOrWhiteSpace(showProductname))
                ShowProductname = showProductname == "true";

            // When both fields are enabled, they are hidden in favour of the single combined
            // ProductInfo line; otherwise each field shows on its own.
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

            string showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
                ShowBackButton = showBackButton == "true";

            string showRefreshButton = configService.GetSetting(Routine, "ShowRefreshButton");
            if (!string.IsNullOrWhiteSpace(showRefreshButton))
                ShowRefreshButton = showRefreshButton == "true";

            string showSelectBatchButton = configService.GetSetting(Routine, "ShowSelectBatchButton");
            if (!string.IsNullOrWhiteSpace(showSelectBatchButton))
                ShowSelectBatchButton = showSelectBatchButton == "true";

            // Widths are parsed with AllowDecimalPoint and the invariant culture only. "12.5" is
            // accepted, while "12,5", "-5" or " 12" fail and keep the default width from
            // SetDefaultConfig.
            if (double.TryParse(configService.GetSetting(Routine, "BatchWarehouseColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var columnWidth))
                WarehouseColumnWidth = columnWidth.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "BatchLocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out columnWidth))
                LocationColumnWidth = columnWidth.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "BatchProductnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out columnWidth))
                ProductnoColumnWidth = columnWidth.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "BatchProductnameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out columnWidth))
                ProductnameColumnWidth = columnWidth.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "BatchBatchnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out columnWidth))
                BatchnoColumnWidth = columnWidth.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "BatchBatchidColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out columnWidth))
                BatchidColumnWidth = columnWidth.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "BatchExpiryDateColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out columnWidth))
                ExpiryDateColumnWidth = columnWidth.GetGridLength();

            if (double.TryParse(configService.GetSetting(Routine, "BatchStockQuantityColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out columnWidth))
                StockQuantityColumnWidth = columnWidth.GetGridLength();
        }

        /// <summary>
        /// Must mirror the field initializers above, since ApplyConfig calls it on every navigation
        /// before applying settings.
        /// </summary>
        private void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;

            ShowBackButton = true;

            ShowRefreshButton = true;

            ShowSelectBatchButton = true;

            WarehouseColumnWidth = 0d.GetGridLength();
            LocationColumnWidth = 20d.GetGridLength();
            ProductnoColumnWidth = 40d.GetGridLength();
            ProductnameColumnWidth = 0d.GetGridLength();

            BatchnoColumnWidth = 25d.GetGridLength();
            BatchidColumnWidth = 0d.GetGridLength();
            ExpiryDateColumnWidth = 0d.GetGridLength();
            StockQuantityColumnWidth = 15d.GetGridLength();
        }

        /// <summary>
        /// Called on every navigation from OnNavigatingTo, so all labels follow the current
        /// translation.
        /// </summary>
        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");

            WarehouseColumnHeader = Text("Stc");
            LocationColumnHeader = Text("Loc");
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            BatchnoColumnHeader = Text("Batchno");
            BatchidColumnHeader = Text("Id");
            ExpiryDateColumnHeader = Text("Exp");
            StockQuantityColumnHeader = Text("Qty");

            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
            SelectBatchButtonText = Text("SELECT");
        }

        #region Hardware Key and Button handling

        /// <summary>
        /// After the base handling, the search field gets focus when a hardware keyboard is in use.
        /// IsNavigating is cleared before RunActivation is called at the end.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    deviceService.RunOnMainThread(() => SearchFocused = true);
                }
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }

            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Converts each incoming dictionary once with ToObservable and adds that same instance to
        /// both lists, so a row in Items is the same object as its entry in Batches. The flags let
        /// a caller fill only one of the two lists, and the batches argument must not be null.
        /// </summary>
        public void SetBatches(List<IDictionary<string, object>> batches, bool setBatches = true, bool setItems = true)
        {
            if (setBatches && Batches == null)
                Batches = new List<ObservableDictionary<string, object>>();

            if (setItems && Items == null)
                Items = new ObservableCollection<ObservableDictionary<string, object>>();

            foreach (var batch in batches)
            {
                var observableBatch = batch.ToObservable();
                if (setItems == true)
                    Items.Add(observableBatch);

                if (setBatches == true)
                    Batches.Add(observableBatch);
            }

            // The first row is selected on the main thread, and any exception from that step is
            // swallowed so that loading still completes.
            if (setItems)
            {
                deviceService.RunOnMainThread(() => { try { SelectedItem = Items.FirstOrDefault(); } catch { } });
            }
        }

        /// <summary>
        /// Returns true when the key is handled here and false otherwise, including Enter while
        /// search text is present and any key that throws. F9, Enter and Back share LastKeyDown as
        /// a 300 ms debounce; the arrow keys do not use it.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            var index = 0;
            try
            {
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        // If the selection is not in Items, IndexOf gives -1. Up then does
                        // nothing, while Down moves to the first row because the check becomes
                        // Count > 0.
                        index = Items.IndexOf(SelectedItem);
                        if (index > 0)
                        {
                            deviceService.RunOnMainThread(() => ItemTapped(Items[index - 1]));
                        }
                        return true;

                    case KeyCode.DpadDown:
                        index = Items.IndexOf(SelectedItem);
                        if (Items.Count > index + 1)
                        {
                            deviceService.RunOnMainThread(() => ItemTapped(Items[index + 1]));
                        }
                        return true;

                    case KeyCode.F9:
                        // A repeat within 300 ms is still reported as handled, but it does not
                        // reload the configuration again.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;

                    case KeyCode.Enter:

                        // With an empty search box, Enter returns the selected row, if there is
                        // one. With text in the box, Enter is left unhandled.
                        if (string.IsNullOrWhiteSpace(SearchText))
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                if (SelectedItem != null)
                                    SelectBatch();

                                LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                        else
                        {
                            break;
                        }

                    // Back uses the same debounce, so a rapid double press navigates back only
                    // once.
                    case KeyCode.Back:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            GoBack();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                }
            }
            catch (Exception e)
            {
                errorReportService.CaptureException(e);
            }

            return false;
        }

        /// <summary>
        /// Points the shared key, scanner and barcode back handlers at this page. Each is a single
        /// assignment, so the most recent Activate decides which page receives the input.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;

                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch (Exception e)
            {
                errorReportService.CaptureException(e);
            }
        }

        /// <summary>
        /// Clears the same three handlers set in Activate so that scans and keys stop reaching this
        /// page.
        /// </summary>
        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;

                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch (Exception e)
            {
                errorReportService.CaptureException(e);
            }
        }

        /// <summary>
        /// Validation errors are shown on the main thread. A valid scan starts a search with
        /// scanned set to true, which turns off the partial batch-number match.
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
            catch (Exception e)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                errorReportService.CaptureException(e);
            }
        }

        /// <summary>
        /// Throws with the scanner's own error text if one is set. Otherwise it accepts the input
        /// when any one of the listed fields is present.
        /// </summary>
        public void ValidateScannerData(ScannerData scannerData)
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
                throw new BxException(scannerData.Error);

            if (!string.IsNullOrWhiteSpace(scannerData.GTIN))
                return;

            if (!string.IsNullOrWhiteSpace(scannerData.Batchno ?? scannerData.Serialno))
                return;

            // A scan holding only dates, a serial range or a serial list passes this check, but
            // Search still rejects it with "Browsing not available" because it has no GTIN, batch
            // number or extra field.
            if ((scannerData.ExpiryDate ?? scannerData.BestBeforeDate ?? scannerData.ProductionDate) != null)
                return;

            if (!string.IsNullOrWhiteSpace(scannerData.SerialnoFrom) && !string.IsNullOrWhiteSpace(scannerData.SerialnoTo))
                return;

            if (scannerData.SerialnoList?.Count > 0)
                return;

            if (scannerData.Extra?.Count > 0)
                return;

            // Reached only when every field checked above is empty.
            throw new BxException("No data in input");
        }

        #endregion
    }
}
