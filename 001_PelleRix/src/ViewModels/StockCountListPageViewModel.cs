/*
 * Shows the stock count lists fetched from the server, lets the user pick one by tap, keyboard or
 * scan, then downloads that list's data and navigates back. Refresh and Search fetch lists through
 * GetStockCountLists, and SetItems replaces the bound Items. Choosing a list goes through
 * SelectList, which writes the selection to a JSON file; GetStockCountProducts then loads the
 * stock count database, rebuilds the local line table and navigates back with the selected list.
 * IsBusy is raised before each long operation and cleared on the main thread when it ends or
 * fails. OnNavigatingTo applies config before OnNavigatedTo refreshes, so the list limit and
 * ShowList are set first.
 */
using PelleRix.Exceptions;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Activate and Deactivate attach and detach this page's key, scanner and go-back handlers,
    /// which are held in shared singletons.
    /// </summary>
    public class StockCountListPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// When true, ResetStockCountLineTable prefills the line table with every product at
        /// quantity zero. It is a plain auto-property, so changing it raises no change
        /// notification.
        /// </summary>
        public bool ShowList { get; set; } = false;
        /// <summary>
        /// Page size for list requests. SetStandardConfig resets it to 100, and ApplyConfig
        /// replaces it with the routine's "StockCountListLimit" setting when that parses as an int.
        /// </summary>
        public int StockCountListLimit { get; set; } = 100;
        private string _searchBarPlaceholder = "";
        public string SearchBarPlaceholder
        {
            get => this._searchBarPlaceholder;
            set
            {
                this.SetProperty(ref _searchBarPlaceholder, value);
            }
        }
        private string _searchText = "";
        public string SearchText
        {
            get => this._searchText;
            set
            {
                this.SetProperty(ref _searchText, value);
            }
        }
        private bool _searchFocused = false;
        public bool SearchFocused
        {
            get => this._searchFocused;
            set
            {
                this.SetProperty(ref _searchFocused, value);
            }
        }

        /// <summary>
        /// Defaults of 0, 65 and 35 for the import id, name and last-modified columns match
        /// SetStandardConfig; ApplyConfig can override each one separately.
        /// </summary>
        private GridLength _importIdColumnWidth = Extensions.GetGridLength(0);
        public GridLength ImportIdColumnWidth
        {
            get => this._importIdColumnWidth;
            set
            {
                this.SetProperty(ref _importIdColumnWidth, value);
            }
        }
        private string _importIdColumnHeader = "";
        public string ImportIdColumnHeader
        {
            get => this._importIdColumnHeader;
            set
            {
                this.SetProperty(ref _importIdColumnHeader, value);
            }
        }
        private GridLength _nameColumnWidth = Extensions.GetGridLength(65);
        public GridLength NameColumnWidth
        {
            get => this._nameColumnWidth;
            set
            {
                this.SetProperty(ref _nameColumnWidth, value);
            }
        }
        private string _nameColumnHeader = "";
        public string NameColumnHeader
        {
            get => this._nameColumnHeader;
            set
            {
                this.SetProperty(ref _nameColumnHeader, value);
            }
        }
        private GridLength _lastModifiedColumnWidth = Extensions.GetGridLength(35);
        public GridLength LastModifiedColumnWidth
        {
            get => this._lastModifiedColumnWidth;
            set
            {
                this.SetProperty(ref _lastModifiedColumnWidth, value);
            }
        }
        private string _lastModifiedColumnHeader = "";
        public string LastModifiedColumnHeader
        {
            get => this._lastModifiedColumnHeader;
            set
            {
                this.SetProperty(ref _lastModifiedColumnHeader, value);
            }
        }
        /// <summary>
        /// The chosen list. SelectList, SaveSelectedListFile and GetStockCountProducts all read it,
        /// and null makes SelectList show "No list selected".
        /// </summary>
        private ObservableDictionary<string, object> _selectedItem = null;
        public ObservableDictionary<string, object> SelectedItem
        {
            get => this._selectedItem;
            set
            {
                this.SetProperty(ref _selectedItem, value);
            }
        }
        /// <summary>
        /// SetItems replaces this collection as a whole instead of editing it in place, so the
        /// setter raises one change notification for the entire list.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ObservableDictionary<string, object>> _items = new System.Collections.ObjectModel.ObservableCollection<ObservableDictionary<string, object>>();
        public System.Collections.ObjectModel.ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get => this._items;
            set
            {
                this.SetProperty(ref _items, value);
            }
        }
        private string _backButtonText;
        public string BackButtonText
        {
            get => this._backButtonText;
            set
            {
                this.SetProperty(ref _backButtonText, value);
            }
        }
        /// <summary>
        /// The three Show*Button flags default to true and are changed only by non-blank routine
        /// settings in ApplyConfig.
        /// </summary>
        private bool _showBackButton = true;
        public bool ShowBackButton
        {
            get => this._showBackButton;
            set
            {
                this.SetProperty(ref _showBackButton, value);
            }
        }
        private string _refreshButtonText;
        public string RefreshButtonText
        {
            get => this._refreshButtonText;
            set
            {
                this.SetProperty(ref _refreshButtonText, value);
            }
        }
        private bool _showRefreshButton = true;
        public bool ShowRefreshButton
        {
            get => this._showRefreshButton;
            set
            {
                this.SetProperty(ref _showRefreshButton, value);
            }
        }
        private string _receiveButtonText;
        public string ReceiveButtonText
        {
            get => this._receiveButtonText;
            set
            {
                this.SetProperty(ref _receiveButtonText, value);
            }
        }
        private bool _showReceiveButton = true;
        public bool ShowReceiveButton
        {
            get => this._showReceiveButton;
            set
            {
                this.SetProperty(ref _showReceiveButton, value);
            }
        }

        /// <summary>
        /// Services kept for this class's own use; most are also handed to the base constructor.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly IDeviceService deviceService;
        private readonly IConfigService configService;
        private readonly IDataService dataService;
        private readonly ITempRepository tempRepository;
        private readonly IFileService fileService;
        private readonly IProductSearchService productSearchService;

        public StockCountListPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IDialogService dialogService,
            IApiCallManager apiCallManager,
            IDeviceService deviceService,
            IConfigService configService,
            IBxRepository bxRepository,
            IDataService dataService,
            ITempRepository tempRepository,
            IFileService fileService,
            IProductSearchService productSearchService,
            IToastService toastService,
            IErrorReportService errorReportService
        ) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.apiCallManager = apiCallManager;
            this.deviceService = deviceService;
            this.configService = configService;
            this.dataService = dataService;
            this.tempRepository = tempRepository;
            this.fileService = fileService;
            this.productSearchService = productSearchService;
            // Routine selects the config section read in ApplyConfig and forms the names of the
            // selected-list file and the line table.
            Routine = "stockcount";
            Screen = "stockcountlist";
        }

        /// <summary>
        /// Each getter builds a new command object on every read; none is cached.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand =>
            new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);
        /// <summary>
        /// Typed search text is sent as a GTIN with scanned false, so a failed search always puts
        /// focus back on the search box.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, async () =>
            {
                await RunSearch(new ScannerData() { GTIN = this.SearchText }, false);
            }
        );
        public BxCommand RefreshCommand => new BxCommand(timeService, async () =>
            {
                await RunRefresh();
            }
        );
        public BxCommand ReceiveCommand => new BxCommand(timeService, async () =>
            {
                await RunReceive();
            }
        );
        /// <summary>
        /// Same as refresh except import is true, which adds an "import" parameter to the list
        /// request; the first item is selected only with a hardware keyboard.
        /// </summary>
        private async Task RunReceive()
        {
            this.IsBusy = true;
            await Refresh(CurrentSession.Instance.HardwareKeyboard, true, true);
        }
        private async Task RunRefresh()
        {
            this.IsBusy = true;
            await Refresh(CurrentSession.Instance.HardwareKeyboard);
        }
        /// <summary>
        /// On success the search text is cleared and, with a hardware keyboard and setFocus, the
        /// search box is focused. Errors are shown as an alert. IsBusy is cleared on the main
        /// thread in every case, so callers only need to set it.
        /// </summary>
        public async Task Refresh(bool selectItem, bool setFocus = true, bool import = false)
        {
            try
            {
                SetItems(await GetStockCountLists("", import), selectItem);
                this.SearchText = "";
                if (CurrentSession.Instance.HardwareKeyboard && setFocus)
                    deviceService.RunOnMainThread(() =>
                    {
                        this.SearchFocused = true;
                    });
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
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
        /// Parameters stay null unless import is requested. A null, empty or whitespace-only search
        /// text leaves out the "query" arguments, so "  " fetches the unfiltered list, capped by
        /// StockCountListLimit.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetStockCountLists(string searchText, bool import = false)
        {
            IDictionary<string, object> parameters = null;
            if (import)
            {
                parameters = new Dictionary<string, object> {
                    {"import", true},
                };
            }
            List<IDictionary<string, object>> items;
            if (string.IsNullOrWhiteSpace(searchText))
                items = await apiCallManager.GetItems("stockcountlists", "1.0", parameters, StockCountListLimit);
            else
                items = await apiCallManager.GetItems("stockcountlists", "1.0", parameters, StockCountListLimit, "query", searchText);
            return items;
        }
        /// <summary>
        /// Each dictionary is converted with ToObservable. When selectItem is set, the first item
        /// is selected on the main thread, or null if the list is empty; any exception there is
        /// swallowed.
        /// </summary>
        public void SetItems(List<IDictionary<string, object>> items, bool selectItem)
        {
            Items = new System.Collections.ObjectModel.ObservableCollection<ObservableDictionary<string, object>>(
                items.Select(p => p.ToObservable())
            );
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
        /// <summary>
        /// Navigation is scheduled on the main thread and not awaited, so GoBack returns before
        /// navigation finishes.
        /// </summary>
        public void GoBack()
        {
            try
            {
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
        /// A tap on an already selected row skips the assignment but still opens the list.
        /// SelectList is async void and not awaited, so its errors are handled inside it.
        /// </summary>
        private async void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedItem)
                    SelectedItem = item;
                SelectList();
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
        /// <summary>
        /// With a selection, the selection file is written before the download starts. With none,
        /// an alert is shown and IsBusy is cleared, because no download will clear it. Any
        /// exception also shows an alert and clears IsBusy.
        /// </summary>
        public async void SelectList()
        {
            try
            {
                if (SelectedItem != null)
                {
                    SaveSelectedListFile();
                    await GetStockCountProducts();
                }
                else
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("No list selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    deviceService.RunOnMainThread(() =>
                    {
                        IsBusy = false;
                    });
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }
        /// <summary>
        /// A Routine of "stockcount" in any letter case gives "StockCountSelectedList.json"; any
        /// other Routine, for example "x", gives "xSelectedList.json". The list's "name" is stored
        /// under the key "importName".
        /// </summary>
        public void SaveSelectedListFile()
        {
            var fileName = Routine.EqualsIgnoreCase("stockcount") ? "StockCountSelectedList.json" : Routine + "SelectedList.json";
            var parameters = new Dictionary<string, object> {
                {"importId", SelectedItem.Get("importId") },
                {"importName", SelectedItem.Get("name")}
            };
            var json = JsonConvert.SerializeObject(parameters);
            fileService.WriteFile(fileName, json);
        }
        /// <summary>
        /// Builds a one-element filter array serialized to JSON, for example
        /// [{"property":"importidhead","value":"42","operator":"="}], using "" when the list has no
        /// importId. The database fetch, the completion message and the table reset all finish
        /// before navigation. If any of them throws, the error alert is shown and the page stays
        /// where it is.
        /// </summary>
        public async Task GetStockCountProducts()
        {
            try
            {
                IsBusy = true;
                var importId = SelectedItem.Get("importId");
                var filter = new[] {
                    new Dictionary<string, object> {
                        {"property", "importidhead"},
                        {"value", importId ?? ""},
                        {"operator", "="}
                    }
                };
                var headParameters = new Dictionary<string, object> { { "filter", JsonConvert.SerializeObject(filter) } };
                var database = await dataService.GetStockCountDatabase(headParameters);
                var message = GetStockCountDownloadCompleteMessage(database);
                await ResetStockCountLineTable();

                var navigationParameters = new NavigationParameters();
                navigationParameters.Add("selectedList", SelectedItem);

                // Navigation back carries the selected list under "selectedList", and the
                // completion alert follows it with sound off. The finally block below may clear
                // IsBusy before this scheduled lambda has finished.
                deviceService.RunOnMainThread(async () =>
                {
                    try
                    {
                        await navigationService.GoBackAsync(navigationParameters);
                        await dialogService.DisplayAlert(Text("Download complete", "stockcountlineinfo"), message, Text("OK", "stockcountlineinfo"), false);
                    }
                    catch (Exception ex)
                    {
                        await dialogService.DisplayAlert(Text("Error"), Text(ex.Message, "stockcountlineinfo"), Text("OK", "stockcountlineinfo"), configService.GetSetting("system", "sounds") != "false");
                    }
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error", "stockcountlineinfo"), Text(ex.Message, "stockcountlineinfo"), Text("OK", "stockcountlineinfo"), configService.GetSetting("system", "sounds") != "false");
                });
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
        /// The table is "StockCountLine" when Routine is "StockCount" in any letter case, otherwise
        /// Routine + "Line", for example "xLine".
        /// </summary>
        public async Task ResetStockCountLineTable()
        {
            try
            {
                var fileName = Routine.EqualsIgnoreCase("StockCount") ? "StockCountLine" : Routine + "Line";
                // Dropping, recreating and optionally filling the table happen in one transaction.
                // Any failure rolls back to the previous table. The exception is then passed on, so
                // the caller does not navigate back.
                tempRepository.BeginTransaction();
                tempRepository.DropTable(fileName);
                tempRepository.CreateTable(new Dictionary<string, object>(), fileName);
                if (ShowList)
                    await CreateLinesForAllProducts();
                tempRepository.EndTransaction();
            }
            catch (Exception)
            {
                tempRepository.RollbackTransaction();
                throw;
            }
        }
        /// <summary>
        /// Runs inside the caller's transaction, so an insert failure rolls back the whole table
        /// reset. A null or empty product list inserts no rows.
        /// </summary>
        public async Task CreateLinesForAllProducts()
        {
            var lines = await GetAllProducts();
            if (lines?.Count > 0)
            {
                foreach (var line in lines) //All fields from the product
                {
                    // Each product's own fields become the line's fields, with quantity forced to
                    // 0 and inserted as an immutable copy.
                    line["quantity"] = 0;
                    var fileName = Routine.EqualsIgnoreCase("StockCount") ? "StockCountLine" : Routine + "Line";
                    tempRepository.Insert(line.ToImmutableDictionary(), fileName);
                }
            }
        }
        public async Task<List<IDictionary<string, object>>> GetAllProducts()
        {
            // Limit Int32.MaxValue requests every product in one search.
            var searchParameters = new SearchParameters { SearchText = "", Limit = Int32.MaxValue, StockCount = true };
            var results = await productSearchService.SearchProducts(searchParameters);
            return results.Items;
        }
        /// <summary>
        /// IsBusy is cleared later by Search's error path or by CheckSearchResults, not here.
        /// </summary>
        private async Task RunSearch(ScannerData scannerData, bool scanned)
        {
            this.IsBusy = true;
            await Search(scannerData, scanned);
        }
        /// <summary>
        /// A blank GTIN throws "Browsing not available", which the catch shows as an alert.
        /// Searches never send the import flag, and results are handled on the main thread.
        /// </summary>
        public async Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(scannerData?.GTIN))
                    throw new BxException(Text("Browsing not available"));
                var searchResults = await GetStockCountLists(scannerData?.GTIN, false);
                deviceService.RunOnMainThread(() =>
                {
                    CheckSearchResults(searchResults, scanned, scannerData?.GTIN);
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
                    IsBusy = false;
                });
            }
        }
        /// <summary>
        /// Exactly one result is selected and opened at once, leaving IsBusy for the download to
        /// clear. Several results replace the list and refocus search. None leaves Items unchanged
        /// and shows the search text in the alert. Example: 3 results with a hardware keyboard give
        /// selectItem false, so SetItems selects the first row.
        /// </summary>
        public void CheckSearchResults(List<IDictionary<string, object>> items, bool scanned, string searchText)
        {
            try
            {
                if (items?.Count > 0)
                {
                    var selectItem = (items.Count == 1);
                    SetItems(items, CurrentSession.Instance.HardwareKeyboard && !selectItem);
                    if (selectItem)
                    {
                        // SetItems was told not to select in this case, so the single item is
                        // selected directly before SelectList reads SelectedItem.
                        SelectedItem = Items[0];
                        SelectList();
                    }
                    else
                    {
                        this.SearchText = "";
                        if (CurrentSession.Instance.HardwareKeyboard)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                this.SearchFocused = true;
                            });
                        }
                        deviceService.RunOnMainThread(() =>
                        {
                            IsBusy = false;
                        });
                    }
                }
                else
                {
                    // The alert is not awaited, so refocusing and clearing IsBusy happen while it
                    // is still shown. Focus returns for typed searches, or for scans when a
                    // hardware keyboard is present.
                    dialogService.DisplayAlert(Text("Error"), Text("No stockcount lists found for search:") + " " + searchText, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                        deviceService.RunOnMainThread(() =>
                        {
                            SearchFocused = true;
                        });
                    deviceService.RunOnMainThread(() =>
                    {
                        IsBusy = false;
                    });
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                    deviceService.RunOnMainThread(() =>
                    {
                        SearchFocused = true;
                    });
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }
        /// <summary>
        /// Config and translated text are applied before the page shows. IsBusy stays set until the
        /// Refresh in OnNavigatedTo clears it.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                ApplyConfig();
                TranslateText();
                this.AddClientUI?.Invoke(null, null, null, "StockCountList", null);
                IsBusy = true;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
        /// <summary>
        /// Defaults are restored first, so a setting missing for this routine falls back to the
        /// default instead of keeping an earlier value. A flag becomes true only for exactly
        /// "true": "True" gives false, and blank keeps the default. Widths accept only digits and a
        /// point in invariant culture: "40.5" gives 40.5, while "40,5", "-5", " 40" or null keep
        /// the default.
        /// </summary>
        public override void ApplyConfig()
        {
            SetStandardConfig();
            var showListConfig = configService.GetSetting(Routine, "ShowList");
            if (!string.IsNullOrWhiteSpace(showListConfig))
                ShowList = (showListConfig == "true");
            var showListBackButton = configService.GetSetting(Routine, "ShowListBackButton");
            if (!string.IsNullOrWhiteSpace(showListBackButton))
                ShowBackButton = (showListBackButton == "true");
            var showListRefreshButton = configService.GetSetting(Routine, "ShowListRefreshButton");
            if (!string.IsNullOrWhiteSpace(showListRefreshButton))
                ShowRefreshButton = (showListRefreshButton == "true");
            var showListReceiveButton = configService.GetSetting(Routine, "ShowListReceiveButton");
            if (!string.IsNullOrWhiteSpace(showListReceiveButton))
                ShowReceiveButton = (showListReceiveButton == "true");
            var importIdColumnWidth = configService.GetSetting(Routine, "ListImportIdColumnWidth");
            if (double.TryParse(importIdColumnWidth, System.Globalization.NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var importIdColumnWidthValue))
            {
                ImportIdColumnWidth = Extensions.GetGridLength(importIdColumnWidthValue);
            }
            var nameColumnWidth = configService.GetSetting(Routine, "ListNameColumnWidth");
            if (double.TryParse(nameColumnWidth, System.Globalization.NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var nameColumnWidthValue))
            {
                NameColumnWidth = Extensions.GetGridLength(nameColumnWidthValue);
            }
            var lastModifiedColumnWidth = configService.GetSetting(Routine, "ListLastModifiedColumnWidth");
            if (double.TryParse(lastModifiedColumnWidth, System.Globalization.NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var lastModifiedColumnWidthValue))
            {
                LastModifiedColumnWidth = Extensions.GetGridLength(lastModifiedColumnWidthValue);
            }
            var stockCountListLimit = configService.GetSetting(Routine, "StockCountListLimit");
            if (int.TryParse(stockCountListLimit, out var stockCountListLimitValue))
            {
                StockCountListLimit = stockCountListLimitValue;
            }
        }
        /// <summary>
        /// These values match the field initializers, so a routine without settings looks the same
        /// as a freshly built page.
        /// </summary>
        public void SetStandardConfig()
        {
            ShowList = false;
            ShowBackButton = true;
            ShowRefreshButton = true;
            ShowReceiveButton = true;
            ImportIdColumnWidth = Extensions.GetGridLength(0);
            NameColumnWidth = Extensions.GetGridLength(65);
            LastModifiedColumnWidth = Extensions.GetGridLength(35);
            StockCountListLimit = 100;
        }
        /// <summary>
        /// Header, placeholder and button labels are looked up through Text using fixed English
        /// keys.
        /// </summary>
        public override void TranslateText()
        {
            this.SearchBarPlaceholder = Text("Search...");
            this.ImportIdColumnHeader = Text("Id");
            this.NameColumnHeader = Text("Name");
            this.LastModifiedColumnHeader = Text("Changed");
            this.BackButtonText = Text("BACK");
            this.RefreshButtonText = Text("REFRESH");
            this.ReceiveButtonText = Text("RECEIVE");
        }
        /// <summary>
        /// Refresh is called without selection or focus; both are applied here afterwards on the
        /// main thread when a hardware keyboard is present. Errors are swallowed, and IsNavigating
        /// and RunActivation run whether or not the refresh failed.
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                await Refresh(false, false);
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        try
                        {
                            this.SearchFocused = true;
                            if (this.Items?.Count > 0)
                                this.SelectedItem = this.Items[0];
                        }
                        catch { }
                    });
                }
            }
            catch { }
            IsNavigating = false;
            RunActivation();
        }
        /// <summary>
        /// Returns true when the key was handled here and false otherwise. If SelectedItem is not
        /// in Items, IndexOf gives -1: Down then selects Items[0] when the list is non-empty, and
        /// Up does nothing.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                var index = 0;
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        index = this.Items.IndexOf(this.SelectedItem);
                        // Up on the first row (index 0) leaves the selection unchanged but still
                        // consumes the key.
                        if (index > 0)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                this.SelectedItem = this.Items[index - 1];
                            });
                        }
                        return true;
                    case KeyCode.DpadDown:
                        index = this.Items.IndexOf(this.SelectedItem);
                        if (this.Items.Count > index + 1)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                this.SelectedItem = this.Items[index + 1];
                            });
                        }
                        return true;
                    // With search text present, Enter returns false so the key is left for the
                    // search box. With none, it opens the selected list.
                    case KeyCode.Enter:
                        if (string.IsNullOrWhiteSpace(this.SearchText))
                        {
                            // Enter, F9 and Back share LastKeyDown, so a repeat within 300 ms is
                            // ignored but still consumed. For example, Back pressed 200 ms after
                            // Enter does nothing and returns true.
                            var elapsed = (DateTime.Now - this.LastKeyDown).TotalMilliseconds;
                            if (elapsed > 300)
                            {
                                this.SelectList();
                                this.LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                        break;
                    case KeyCode.F9:
                        {
                            var elapsed = (DateTime.Now - this.LastKeyDown).TotalMilliseconds;
                            if (elapsed > 300)
                            {
                                this.RunGetConfig();
                                this.LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                    case KeyCode.Back:
                        {
                            var elapsed = (DateTime.Now - this.LastKeyDown).TotalMilliseconds;
                            if (elapsed > 300)
                            {
                                this.GoBack();
                                this.LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                }
            }
            catch { }
            return false;
        }
        /// <summary>
        /// The handlers live in shared singletons, so only the most recently activated page
        /// receives keys, scans and go-back requests. Deactivate clears them.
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
        /// A scanner error or an empty scan is shown as an alert. A scan with only Extra data
        /// passes this check, but Search then rejects its blank GTIN with "Browsing not available".
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                    throw new BxException(scannerData.Error);
                if (string.IsNullOrWhiteSpace(scannerData.GTIN) && (scannerData.Extra == null || !scannerData.Extra.Any()))
                    throw new BxException("No data in input");
                // The search runs on the main thread with scanned true, so after a failed scan
                // focus goes back to search only when a hardware keyboard is present.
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
