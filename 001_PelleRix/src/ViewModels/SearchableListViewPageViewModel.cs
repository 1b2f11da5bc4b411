/*
 * Shows a list of id/name rows from one table, lets the user narrow it by typed or scanned text,
 * and hands the chosen row back to the previous page as a navigation parameter. OnNavigatingTo
 * reads the table name, return key, optional filter and preset rows from the navigation
 * parameters, then applies per-routine column widths and a row limit. GetItems picks a source: a
 * comma-separated table name is treated as a literal list, some tables are read from the local
 * database through the search service, and the rest come from the server through the API manager.
 * A single search hit returns at once, several hits fill the list, and none raises an alert.
 * Activate and Deactivate attach and detach this instance as the receiver of hardware keys, scans
 * and barcode back commands.
 */
using PelleRix.Exceptions;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// A pick-list page: each row is a string-keyed dictionary, and the selected one is passed back
    /// under ReturnParameterName when the page closes.
    /// </summary>
    public class SearchableListViewPageViewModel : BxViewModel, INavigationAware
    {
        #region Services
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly ISearchService searchService;
        #endregion

        #region Private members
        private string _searchBarPlaceholder = "";
        private string _searchText = "";
        private bool _searchFocused = false;
        private ObservableDictionary<string, object> _selectedItem;
        /// <summary>
        /// Starts empty, so the list is blank until preset rows arrive through navigation or a
        /// search or refresh runs.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        /// <summary>
        /// Default widths for the two columns, kept when ApplyConfig finds no setting that parses.
        /// </summary>
        private GridLength _idColumnWidth = Extensions.GetGridLength(30);
        private string _idColumnHeader = "";
        private GridLength _nameColumnWidth = Extensions.GetGridLength(70);
        private string _nameColumnHeader = "";
        private string _backButtonText = "";
        private string _refreshButtonText = "";
        #endregion

        #region Public properties
        /// <summary>
        /// Set from the "tableName" navigation parameter. A value containing commas is not looked
        /// up anywhere; its entries become the rows themselves.
        /// </summary>
        public string TableName { get; set; }
        /// <summary>
        /// Key under which SelectedItem is placed in the parameters for the previous page, so the
        /// caller chooses the name it reads back.
        /// </summary>
        public string ReturnParameterName { get; set; }
        /// <summary>
        /// FilterKey and FilterValue only take effect together: a blank key or a null value means
        /// no extra filter in either the offline or the online path.
        /// </summary>
        public string FilterKey { get; set; }
        public object FilterValue { get; set; }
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
        public GridLength IdColumnWidth
        {
            get => _idColumnWidth;
            set => SetProperty(ref _idColumnWidth, value);
        }
        public string IdColumnHeader
        {
            get => _idColumnHeader;
            set => SetProperty(ref _idColumnHeader, value);
        }
        /// <summary>
        /// Set only when the "hideIdColumn" key is present, whatever its value; it must be set
        /// before ApplyConfig runs, because that method reads it to choose the id column width.
        /// </summary>
        public bool HideIdColumn { get; set; }
        public GridLength NameColumnWidth
        {
            get => _nameColumnWidth;
            set => SetProperty(ref _nameColumnWidth, value);
        }
        public string NameColumnHeader
        {
            get => _nameColumnHeader;
            set => SetProperty(ref _nameColumnHeader, value);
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
        /// Upper bound on rows asked for from the local database and the server; a "ListLimit"
        /// setting for the routine replaces it.
        /// </summary>
        public int ListLimit { get; set; } = 100;
        #endregion

        #region Commands
        /// <summary>
        /// Each of these getters builds a new command object every time it is read.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, () => GoBack(null));
        /// <summary>
        /// Typed text is wrapped as if it were a scanned code, with scanned set to false, so typing
        /// and scanning share one search path.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, async () => await RunSearch(new ScannerData() { GTIN = SearchText }, false));
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        public BxCommand RefreshCommand => new BxCommand(timeService, async () => await Refresh());
        #endregion

        #region Constructor
        /// <summary>
        /// Routine and Screen start as "general" and "listview"; OnNavigatingTo may switch Routine
        /// to the session's routine before any settings are read.
        /// </summary>
        public SearchableListViewPageViewModel(INavigationService navigationService, ITimeService timeService, ITranslationService translationService, IConfigService configService, IDeviceService deviceService, IDialogService dialogService, IApiCallManager apiCallManager, ISearchService searchService, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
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
        #endregion

        #region Methods
        #region Refresh
        /// <summary>
        /// Re-runs the current query with whatever is in the search box (blank means browse) and
        /// replaces the list; the first row is preselected only when a hardware keyboard is in use.
        /// </summary>
        private async Task Refresh()
        {
            try
            {
                var items = await GetItems(SearchText);
                SetItems(items, CurrentSession.Instance.HardwareKeyboard);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
        #endregion

        #region GetItems + helper methods
        /// <summary>
        /// Sources are tried in a fixed order: a literal comma list, then the local database, then
        /// the server. For the list case each entry's id is its 1-based position in the full list,
        /// not in the filtered result: with TableName "Red, Green, Blue" and search "re", the
        /// result is Red with id 1 and Green with id 2.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetItems(string searchText)
        {
            var returnList = new List<IDictionary<string, object>>();
            // Null unless TableName appears, case-insensitively, in the comma-separated
            // CustomOfflineTables setting.
            var customTableName = configService.GetSetting("system", "CustomOfflineTables", true).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList()
                .Find(x => x.EqualsIgnoreCase(TableName));
            var (existingTableName, idKey, nameKey, onlyExisting) = GetExistingTableKeys(TableName);

            if (TableName.Contains(","))
            {
                var items = TableName.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
                for (int i = 0; i < items.Count; i++)
                {
                    if (string.IsNullOrWhiteSpace(searchText) || items[i].IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0)
                        returnList.Add(new Dictionary<string, object>
                        {
                            { "id", i + 1 },
                            { "name", items[i] }
                        });
                }
            }
            else if (!string.IsNullOrWhiteSpace(customTableName) || (!string.IsNullOrWhiteSpace(existingTableName) && !onlyExisting))
            {
                // Used when the table is listed as custom, or when a known table name came back
                // with onlyExisting false.
                returnList = GetOfflineItems(searchText, customTableName, existingTableName, idKey, nameKey);
            }
            else
            {
                // Every other case goes to the server, including a TableName with no local match.
                returnList = await GetOnlineItems(searchText, idKey, nameKey);
            }

            return returnList;
        }

        /// <summary>
        /// A custom table takes priority, and the existing table name is the fallback. With no
        /// search text the table is browsed up to ListLimit; otherwise a search runs.
        /// </summary>
        public List<IDictionary<string, object>> GetOfflineItems(string searchText, string customTableName, string existingTableName, string idKey, string nameKey)
        {
            var returnList = new List<IDictionary<string, object>>();
            if (string.IsNullOrWhiteSpace(customTableName))
                customTableName = existingTableName;

            Dictionary<string, object> filter = string.IsNullOrWhiteSpace(FilterKey) || FilterValue == null ? null : new Dictionary<string, object> { { FilterKey, FilterValue } };
            List<IDictionary<string, object>> resultList;

            if (string.IsNullOrWhiteSpace(searchText))
                resultList = searchService.Browse(customTableName, "bxdb.db3", ListLimit, filter);
            else
                resultList = SearchOfflineItems(searchText, customTableName, idKey, nameKey, filter);

            // Rows from the existing table are reduced to "id" and "name" taken from the given
            // keys; custom-table rows are returned as stored. A null or empty result is also
            // returned as it is, so callers can get null.
            if (customTableName == existingTableName && resultList?.Count > 0)
            {
                foreach (var result in resultList)
                {
                    returnList.Add(new Dictionary<string, object>
                    {
                        { "id", result.Get(idKey) },
                        { "name", result.Get(nameKey) },
                    });
                }
            }
            else
            {
                returnList = resultList;
            }

            return returnList;
        }

        /// <summary>
        /// Two-step lookup: the id column first, then the name column only when the id query gave
        /// nothing. Blank keys fall back to the column names "id" and "name".
        /// </summary>
        private List<IDictionary<string, object>> SearchOfflineItems(string searchText, string tableName, string idKey, string nameKey, IDictionary<string, object> filter)
        {
            var idKeyName = string.IsNullOrWhiteSpace(idKey) ? "id" : idKey;
            var nameKeyName = string.IsNullOrWhiteSpace(nameKey) ? "name" : nameKey;

            List<IDictionary<string, object>> resultList = null;
            try
            {
                // Any exception from the id query is swallowed so that the name query still runs;
                // an exception from the name query reaches the caller.
                resultList = searchService.Search(tableName, idKeyName, searchText, true, "bxdb.db3", ListLimit, false, filter);
            }
            catch
            { }

            if (resultList == null || resultList.Count == 0)
            {
                resultList = searchService.Search(tableName, nameKeyName, searchText, false, "bxdb.db3", ListLimit, false, filter);
            }

            return resultList;
        }

        /// <summary>
        /// With search text the id and name filters are sent joined by "Or", so a row matching
        /// either one is returned; without search text no parameters are sent.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetOnlineItems(string searchText, string idKey, string nameKey)
        {
            var items = new List<IDictionary<string, object>>();
            var filters = GetOnlineItemsFilterList(searchText, idKey, nameKey);
            var parameters = string.IsNullOrWhiteSpace(searchText) ? null : new Dictionary<string, object> { { "filterOperator", "Or" } };
            var itemsFromServer = await apiCallManager.GetItems(TableName, "2.0", filters, parameters, ListLimit);
            // "Or" would also let in every row that matches only the extra filter, so with search
            // text that filter is not sent and the rows found are narrowed to it here.
            if (parameters != null && !string.IsNullOrWhiteSpace(FilterKey) && FilterValue != null)
                itemsFromServer = itemsFromServer?.Where(i => i.Get(FilterKey).EqualsIgnoreCase(Convert.ToString(FilterValue, CultureInfo.InvariantCulture))).ToList();
            // Rows are reduced to "id" and "name" only when both keys are known and rows exist;
            // otherwise the server list, which may be null or empty, is returned unchanged.
            if (!string.IsNullOrWhiteSpace(idKey) && !string.IsNullOrWhiteSpace(nameKey) && itemsFromServer?.Count > 0)
            {
                foreach (var item in itemsFromServer)
                {
                    items.Add(new Dictionary<string, object>
                    {
                        { "id", item.Get(idKey) },
                        { "name", item.Get(nameKey) }
                    });
                }
            }
            else
            {
                items = itemsFromServer;
            }
            return items;
        }
        /// <summary>
        /// Null means no filter at all. Search text takes precedence over FilterKey/FilterValue
        /// here, so with text the caller applies that filter itself after the results come back.
        /// </summary>
        private List<UrlFilter> GetOnlineItemsFilterList(string searchText, string idKey, string nameKey)
        {
            List<UrlFilter> filters = null;

            if (!string.IsNullOrWhiteSpace(searchText))
            {
                filters = new List<UrlFilter>();

                var idKeyName = string.IsNullOrWhiteSpace(idKey) ? "id" : idKey;
                var nameKeyName = string.IsNullOrWhiteSpace(nameKey) ? "name" : nameKey;

                filters.Add(new UrlFilter(idKeyName, true, searchText));
                // The name column is matched with Contains, so "ab" finds "Cabin" as well as
                // "Abbey".
                filters.Add(new UrlFilter(nameKeyName, searchText) { Operator = "Contains" });
            }
            else if (!string.IsNullOrWhiteSpace(FilterKey) && FilterValue != null)
            {
                filters = new List<UrlFilter> { new UrlFilter(FilterKey, true, FilterValue) };
            }

            return filters;
        }
        #endregion
        /// <summary>
        /// Replaces the whole collection rather than editing it, so the view is notified through
        /// the Items property. Passing null throws from Select.
        /// </summary>
        public void SetItems(List<IDictionary<string, object>> items, bool selectItem)
        {
            Items = new ObservableCollection<ObservableDictionary<string, object>>(items.Select(p => p.ToObservable()));
            if (selectItem)
            {
                // The selection is posted to the main thread, and failures while setting it are
                // swallowed so that the list itself stays populated.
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
        /// A tap first becomes the selection and then returns it straight away; a null tap with
        /// nothing selected does nothing.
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
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// SelectedItem may be null here, for example when Enter is pressed with nothing selected,
        /// and is passed back as it is.
        /// </summary>
        public void SelectItem()
        {
            var parameters = new NavigationParameters { { ReturnParameterName, SelectedItem } };
            GoBack(parameters);
        }

        /// <summary>
        /// Navigation is posted to the main thread, and the task from GoBackAsync is not awaited,
        /// so this catch only sees errors raised while posting.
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
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// IsSearching is raised here and lowered later on the main thread, either in
        /// CheckSearchResults' finally block or in Search's catch.
        /// </summary>
        private async Task RunSearch(ScannerData scannerData, bool scanned)
        {
            IsSearching = true;
            await Search(scannerData, scanned);
        }
        /// <summary>
        /// The search text is the scanned code, or the "id" entry of the extra data when the code
        /// is blank. If neither has a value, an exception shows the "Browsing not available" alert.
        /// </summary>
        public async Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                var searchText = !string.IsNullOrWhiteSpace(scannerData?.GTIN) ? scannerData.GTIN : scannerData?.Extra?.Get("id");
                if (string.IsNullOrWhiteSpace(searchText))
                {
                    throw new BxException("Browsing not available");
                }

                var items = await GetItems(searchText);

                // Results are handled on the main thread because they change bound properties and
                // may navigate.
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
        /// Three outcomes. No rows: an alert, and focus returns to the search box for typed input
        /// or when a hardware keyboard is in use. One row: it is returned at once. Several rows:
        /// the list is shown and the box cleared. IsSearching is always lowered at the end.
        /// </summary>
        public void CheckSearchResults(List<IDictionary<string, object>> items, bool scanned, string searchText)
        {
            try
            {
                if (items == null || items.Count == 0)
                {
                    dialogService.DisplayAlert(Text("Error"), Text("No items found for search:") + " " + searchText, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                    {
                        SearchFocused = true;
                    }
                }
                else if (items.Count == 1)
                {
                    // A single hit skips the list entirely; the page closes with that row as the
                    // result.
                    SelectedItem = items.First().ToObservable();
                    SelectItem();
                }
                else
                {
                    SetItems(items, CurrentSession.Instance.HardwareKeyboard);
                    // The box is cleared so that the next Enter selects from the list (see
                    // KeyDown) instead of searching again.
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
        /// Order matters: Routine is fixed first and HideIdColumn set before ApplyConfig reads
        /// settings and the hide flag; the navigation parameters are applied last.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                    Routine = CurrentSession.Instance.CurrentRoutine;

                if (parameters?.ContainsKey("hideIdColumn") == true)
                    HideIdColumn = true;

                ApplyConfig();
                TranslateText();
                CheckOnNavigatingParameters(parameters);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Each key is optional; an absent key leaves the earlier value in place. Preset rows are
        /// shown without a selection.
        /// </summary>
        public void CheckOnNavigatingParameters(NavigationParameters parameters)
        {
            if (parameters == null)
                return;

            if (parameters.TryGetValue("items", out List<IDictionary<string, object>> items))
                SetItems(items, false);

            if (parameters.TryGetValue("returnParameterName", out string returnParameterName))
                ReturnParameterName = returnParameterName;

            if (parameters.TryGetValue("tableName", out string tableName))
                TableName = tableName;

            if (parameters.TryGetValue("filterKey", out string filterKey))
                FilterKey = filterKey;

            if (parameters.TryGetValue("filterValue", out object filterValue))
                FilterValue = filterValue;
        }

        /// <summary>
        /// Widths are parsed with AllowDecimalPoint and the invariant culture only: "25.5" gives
        /// 25.5, while "-5", "1,000" or " 40" fail to parse and keep the current width.
        /// </summary>
        public override void ApplyConfig()
        {
            var idColumnWidthString = configService.GetSetting(Routine, "ListIdColumnWidth");
            if (HideIdColumn)
                IdColumnWidth = Extensions.GetGridLength(0, true);
            else if (double.TryParse(idColumnWidthString, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double idColumnWidth))
                IdColumnWidth = Extensions.GetGridLength(idColumnWidth);

            // The same string variable is reused to hold the name-column setting.
            idColumnWidthString = configService.GetSetting(Routine, "ListNameColumnWidth");
            if (double.TryParse(idColumnWidthString, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double nameColumnWidth))
                NameColumnWidth = Extensions.GetGridLength(nameColumnWidth);

            // An unparseable or missing setting keeps the current limit, which starts at 100.
            if (int.TryParse(configService.GetSetting(Routine, "ListLimit"), out var listLimit))
                ListLimit = listLimit;
        }

        /// <summary>
        /// Passes each label through Text so that the bound labels follow the current language.
        /// </summary>
        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            IdColumnHeader = Text("Id");
            NameColumnHeader = Text("Name");
            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
        }

        /// <summary>
        /// With a hardware keyboard, the search box takes focus and the first row is preselected so
        /// that Enter can return it right away.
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
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }

            // Runs outside the try block, so activation still happens if focus setup fails.
            IsNavigating = false;
            RunActivation(true);
        }

        #region KeyDown
        /// <summary>
        /// Returns true when the key was handled here and false to let it pass on, which covers
        /// Enter with text in the search box, any other key and any exception.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                var index = 0;

                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        // IndexOf gives -1 when nothing is selected. Up then does nothing, while
                        // Down selects row 0, since Count > 0 holds for any non-empty list. Both
                        // keys are consumed even at the ends of the list.
                        index = Items.IndexOf(SelectedItem);
                        if (index > 0)
                            deviceService.RunOnMainThread(() =>
                            {
                                SelectedItem = Items[index - 1];
                            });
                        return true;

                    case KeyCode.DpadDown:
                        index = Items.IndexOf(SelectedItem);
                        if (Items.Count > index + 1)
                            deviceService.RunOnMainThread(() =>
                            {
                                SelectedItem = Items[index + 1];
                            });
                        return true;

                    case KeyCode.F9:
                        // F9, Enter and Back share LastKeyDown, so any two of them pressed within
                        // 300 ms count once; the second press is still reported as handled.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;

                    case KeyCode.Enter:
                        // With an empty box, Enter returns the selected row; with text, it is left
                        // unhandled so that the search bar can run the search.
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
            catch { }
            return false;
        }
        #endregion

        #region Methods for negotiation of actions between the ViewModel and its view
        /// <summary>
        /// Closes the page with no parameters, so the previous page receives no selection.
        /// </summary>
        public void RunGoBack()
        {
            GoBack(null);
        }
        #endregion

        #region Activate/Deactivate
        /// <summary>
        /// Each handler slot holds a single delegate, so only the page that activated last receives
        /// keys, scans and barcode back commands.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = RunGoBack;
            }
            catch { }
        }

        /// <summary>
        /// Clears the slots so that input stops reaching this page after it leaves.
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
        #endregion

        #region OnScanned
        /// <summary>
        /// A scanner error, or a scan with neither a code nor extra data, is shown as an alert;
        /// otherwise a search runs on the main thread with scanned set to true. A null scannerData
        /// also ends in the alert.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    throw new BxException(scannerData.Error);
                }
                else if (string.IsNullOrWhiteSpace(scannerData.GTIN) && (scannerData.Extra == null || !scannerData.Extra.Any()))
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
        #endregion
        #endregion
    }
}
