/*
 * Shows a list of stock count lines handed in by the previous page and lets the user narrow it by
 * typing, scanning or hardware keys until one line is chosen, which is then returned through
 * navigation parameters. OnNavigatingTo loads the settings for the current routine and then the
 * lines. Lines keeps the full set while Items holds what is currently shown, and every search
 * filters Items, so repeated searches narrow further until Refresh restores Lines. Searches run on
 * a worker task and hand their results to CheckSearchResults on the main thread, which either
 * alerts, returns the single match or shows the several matches. Scanner, key and barcode-command
 * callbacks are attached to shared singletons in Activate and removed in Deactivate.
 */
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using static PelleRix.Extensions;

namespace PelleRix.ViewModels
{
    public class StockCountLineListPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IStockCountRepository stockCountRepository;

        public StockCountLineListPageViewModel(INavigationService navigationService, ITimeService timeService, 
            ITranslationService translationService, IConfigService configService, IDeviceService deviceService, 
            IDialogService dialogService, IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, 
            IFileService fileService, IStockCountRepository stockCountRepository, IToastService toastService, IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.stockCountRepository = stockCountRepository;
            // Routine names the settings section read by ApplyConfig and GetLinesSettings;
            // OnNavigatingTo may replace this default with the session's current routine before
            // any setting is read.
            this.Routine = "stockcount";
            this.Screen = "stockcountlinelist";
        }

        /// <summary>
        /// Set by ApplyConfig; when true, SearchUnits looks codes up in the unit table before the
        /// other fields are tried.
        /// </summary>
        public bool Units { get; set; }
        /// <summary>
        /// When true, GetLinesSettings shows the location column even when no line has a batch
        /// number.
        /// </summary>
        public bool ForceLocationSelection { get; set; }
        /// <summary>
        /// Reset to false at the start of every Search and set only by SearchUnits, so it describes
        /// the latest search alone; SelectItem sends it back with the chosen line.
        /// </summary>
        public bool FoundUnit { get; set; }

        private string _productno = "";
        public string Productno
        {
            get => _productno;
            set
            {
                SetProperty(ref _productno, value);
                // Both setters rebuild the combined header text, so Productno "P1" and Productname
                // "Chair" give "P1 - Chair"; while one is still empty the separator stays, e.g.
                // "P1 - ".
                ProductInfo = Productno + " - " + Productname;
            }
        }

        private bool _showProductno = true;
        public bool ShowProductno
        {
            get => _showProductno;
            set => SetProperty(ref _showProductno, value);
        }

        private string _productname = "";
        public string Productname
        {
            get => _productname;
            set
            {
                SetProperty(ref _productname, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }

        private bool _showProductname = true;
        public bool ShowProductname
        {
            get => _showProductname;
            set => SetProperty(ref _showProductname, value);
        }

        private string _productInfo = "";
        public string ProductInfo
        {
            get => _productInfo;
            set => SetProperty(ref _productInfo, value);
        }

        /// <summary>
        /// Shown instead of the separate product fields when every line is the same product and
        /// both fields are enabled; see GetLinesSettings.
        /// </summary>
        private bool _showProductInfo = false;
        public bool ShowProductInfo
        {
            get => _showProductInfo;
            set => SetProperty(ref _showProductInfo, value);
        }

        private string _searchBarPlaceholder = "";
        public string SearchBarPlaceholder
        {
            get => _searchBarPlaceholder;
            set => SetProperty(ref _searchBarPlaceholder, value);
        }

        private string _searchText = "";
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }

        private bool _searchFocused;
        public bool SearchFocused
        {
            get => _searchFocused;
            set => SetProperty(ref _searchFocused, value);
        }

        /// <summary>
        /// Maximum passed to the repository in SearchUnits; ApplyConfig may override the default of
        /// 100.
        /// </summary>
        private int _searchLimit = 100;
        public int SearchLimit
        {
            get => _searchLimit;
            set => SetProperty(ref _searchLimit, value);
        }

        /// <summary>
        /// Column widths go through GetGridLength; GetLinesSettings treats a value of 0 as a hidden
        /// column and widens location and batch columns only while they are still 0, so configured
        /// widths are kept. These start values match SetStandardConfig.
        /// </summary>
        private GridLength _locationColumnWidth = GetGridLength(0, false);
        public GridLength LocationColumnWidth
        {
            get => _locationColumnWidth;
            set => SetProperty(ref _locationColumnWidth, value);
        }

        private string _locationColumnHeader;
        public string LocationColumnHeader
        {
            get => _locationColumnHeader;
            set => SetProperty(ref _locationColumnHeader, value);
        }

        private GridLength _productnoColumnWidth = GetGridLength(30, false);
        public GridLength ProductnoColumnWidth
        {
            get => _productnoColumnWidth;
            set => SetProperty(ref _productnoColumnWidth, value);
        }

        private string _productnoColumnHeader;
        public string ProductnoColumnHeader
        {
            get => _productnoColumnHeader;
            set => SetProperty(ref _productnoColumnHeader, value);
        }

        private GridLength _productnameColumnWidth = GetGridLength(50, false);
        public GridLength ProductnameColumnWidth
        {
            get => _productnameColumnWidth;
            set => SetProperty(ref _productnameColumnWidth, value);
        }

        private string _productnameColumnHeader;
        public string ProductnameColumnHeader
        {
            get => _productnameColumnHeader;
            set => SetProperty(ref _productnameColumnHeader, value);
        }

        private GridLength _batchnoColumnWidth = GetGridLength(0, false);
        public GridLength BatchnoColumnWidth
        {
            get => _batchnoColumnWidth;
            set => SetProperty(ref _batchnoColumnWidth, value);
        }

        private string _batchnoColumnHeader;
        public string BatchnoColumnHeader
        {
            get => _batchnoColumnHeader;
            set => SetProperty(ref _batchnoColumnHeader, value);
        }

        private GridLength _unitColumnWidth = GetGridLength(0, false);
        public GridLength UnitColumnWidth
        {
            get => _unitColumnWidth;
            set => SetProperty(ref _unitColumnWidth, value);
        }

        private string _unitColumnHeader;
        public string UnitColumnHeader
        {
            get => _unitColumnHeader;
            set => SetProperty(ref _unitColumnHeader, value);
        }

        /// <summary>
        /// The highlighted line; SelectItem returns it to the previous page and the Up and Down
        /// keys move it within Items.
        /// </summary>
        private ObservableDictionary<string, object> _selectedItem;
        public ObservableDictionary<string, object> SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }

        /// <summary>
        /// The rows currently shown. Searches filter this collection, not Lines, and SetItems
        /// replaces the whole collection rather than editing it.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        /// <summary>
        /// The full set of lines from the previous page; only InitializeLines sets it, and Refresh
        /// shows it again after searches have narrowed Items.
        /// </summary>
        public List<ObservableDictionary<string, object>> Lines { get; set; } = new List<ObservableDictionary<string, object>>();

        private string _backButtonText = "";
        public string BackButtonText
        {
            get => _backButtonText;
            set => SetProperty(ref _backButtonText, value);
        }

        private bool _showBackButton = true;
        public bool ShowBackButton
        {
            get => _showBackButton;
            set => SetProperty(ref _showBackButton, value);
        }

        private string _refreshButtonText = "";
        public string RefreshButtonText
        {
            get => _refreshButtonText;
            set => SetProperty(ref _refreshButtonText, value);
        }

        private bool _showRefreshButton = true;
        public bool ShowRefreshButton
        {
            get => _showRefreshButton;
            set => SetProperty(ref _showRefreshButton, value);
        }

        /// <summary>
        /// Each getter builds a new command. The search button treats the typed text as a GTIN with
        /// scanned false, which lets SearchLines fall back to substring matching.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () => { RunSearch(new ScannerData { GTIN = SearchText }, false); });
        public BxCommand GoBackCommand => new BxCommand(timeService, () => { GoBack(null); });
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        public BxCommand RefreshCommand => new BxCommand(timeService, Refresh);

        /// <summary>
        /// Restores the full list after searches and clears the search text; with a hardware
        /// keyboard the first line is selected and the search bar refocused so keys keep working.
        /// </summary>
        public void Refresh()
        {
            try
            {
                SetItems(Lines, CurrentSession.Instance.HardwareKeyboard);
                SearchText = "";
                if (CurrentSession.Instance.HardwareKeyboard) SearchFocused = true;
            }
            catch (Exception ex) { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); }
            finally
            {
                // Busy is cleared on the main thread even when SetItems throws.
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Copies the entries into a fresh collection, so adding to or removing from Items never
        /// alters Lines, though the line dictionaries themselves are shared. Selecting the first
        /// row is queued on the main thread and any error there is ignored; an empty list leaves
        /// the selection null.
        /// </summary>
        public void SetItems(List<ObservableDictionary<string, object>> items, bool selectItem)
        {
            Items = new ObservableCollection<ObservableDictionary<string, object>>(items);
            if (selectItem) deviceService.RunOnMainThread(() => { try { SelectedItem = Items.FirstOrDefault(); } catch { } });
        }

        /// <summary>
        /// A tap makes the item the selection and returns it at once, so a single tap on a row ends
        /// the page.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedItem) SelectedItem = item;
                if (SelectedItem != null) SelectItem();
            }
            catch (Exception ex) { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); }
        }

        /// <summary>
        /// Returns the selected line, which is null when nothing is selected, together with the
        /// FoundUnit flag to the previous page.
        /// </summary>
        public void SelectItem()
        {
            var parameters = new NavigationParameters
            {
                { "selectedLine", SelectedItem },
                { "foundUnit", FoundUnit },
            };
            GoBack(parameters);
        }

        public void GoBack(NavigationParameters parameters)
        {
            // Navigation is queued on the main thread and its task is not awaited, so this method
            // returns before the page has left.
            try { deviceService.RunOnMainThread(() => { _ = navigationService.GoBackAsync(parameters); }); }
            catch (Exception ex) { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); }
        }

        /// <summary>
        /// Marks the page busy on the calling thread, then runs Search on a worker task so matching
        /// does not block the UI; Search or CheckSearchResults clears the busy flag afterwards.
        /// </summary>
        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            IsBusy = true;
            _ = Task.Run(() => { Search(scannerData, scanned); });
        }

        public void Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                List<ObservableDictionary<string, object>> searchItems;
                FoundUnit = false;

                // The serial number is used only when Batchno is null, not when it is an empty
                // string.
                var batchno = scannerData.Batchno ?? scannerData.Serialno;
                var location = scannerData.Extra?.Get("location");
                
                // Exactly one criterion is used, in this order: a GTIN runs the full SearchLines
                // cascade; otherwise a batch or serial number, then a location, is matched
                // exactly, ignoring case. For example, data with no GTIN, batch LOT7 and location
                // A1 matches only on batchno LOT7. Input with none of these raises an error that
                // ends in the alert below.
                if (!string.IsNullOrWhiteSpace(scannerData.GTIN)) searchItems = SearchLines(scannerData, scanned);
                else if (!string.IsNullOrWhiteSpace(batchno)) searchItems = Items.Where(l => l.Get("batchno").EqualsIgnoreCase(batchno)).ToList();
                else if (!string.IsNullOrWhiteSpace(location)) searchItems = Items.Where(l => l.Get("location").EqualsIgnoreCase(location)).ToList();
                else throw new Exceptions.BxException("Browsing not available");
                // Results are applied on the main thread because CheckSearchResults changes bound
                // properties and may navigate.
                deviceService.RunOnMainThread(() => { CheckSearchResults(searchItems, scannerData, scanned); });
            }
            catch (Exception ex)
            {
                // On error no results are applied, so busy must be cleared here; on success
                // CheckSearchResults clears it.
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Tries one field at a time and stops at the first that yields any line: exact GTIN, unit
        /// lookup, PLU, product number, supplier product number, batch number and location, all
        /// ignoring case. Typed input (scanned false) then also tries substring matches on product
        /// number, supplier product number and name, while scans never match partially. For
        /// example, typed "chair" that matches no code field returns every line whose name contains
        /// chair.
        /// </summary>
        public List<ObservableDictionary<string, object>> SearchLines(ScannerData scannerData, bool scanned)
        {
            var lines = new List<ObservableDictionary<string, object>>();

            // With no items the result is an empty list and no unit lookup is made.
            if (Items == null || !Items.Any())
                return lines;

            lines = Items.Where(i => i.Get("gtin").EqualsIgnoreCase(scannerData.GTIN)).ToList();

            if (!lines.Any())
            {
                lines = SearchUnits(scannerData);
                if (!lines.Any())
                {
                    lines = Items.Where(i => i.Get("plu").EqualsIgnoreCase(scannerData.GTIN)).ToList();
                    if (!lines.Any())
                    {
                        lines = Items.Where(i => i.Get("productno").EqualsIgnoreCase(scannerData.GTIN)).ToList();
                        if (!lines.Any())
                        {
                            lines = Items.Where(i => i.Get("supplierproductno").EqualsIgnoreCase(scannerData.GTIN)).ToList();
                            if (!lines.Any())
                            {
                                lines = Items.Where(i => i.Get("batchno").EqualsIgnoreCase(scannerData.GTIN)).ToList();
                                if (!lines.Any())
                                {
                                    lines = Items.Where(i => i.Get("location").EqualsIgnoreCase(scannerData.GTIN)).ToList();
                                    if (!lines.Any() && !scanned)
                                    {
                                        lines = Items.Where(i => i.Get("productno").ContainsIgnoreCase(scannerData.GTIN)).ToList();
                                        if (!lines.Any())
                                        {
                                            lines = Items.Where(i => i.Get("supplierproductno").ContainsIgnoreCase(scannerData.GTIN)).ToList();
                                            if (!lines.Any())
                                            {
                                                lines = Items.Where(i => i.Get("productname").ContainsIgnoreCase(scannerData.GTIN)).ToList();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // When the input carried a batch or serial number, a line is kept only if it has no
            // batch number or exactly the same one; this comparison is case-sensitive, unlike the
            // matches above. E.g. batch L2 keeps lines with L2 or a blank batch and drops L1.
            string scannedBatchno = scannerData?.Batchno ?? scannerData?.Serialno;
            if (!string.IsNullOrWhiteSpace(scannedBatchno))
                lines = lines.Where(l => string.IsNullOrWhiteSpace(l.Get("batchno")) || scannedBatchno == l.Get("batchno")).ToList();

            return lines;
        }

        /// <summary>
        /// Maps a scanned code to a product through the StockCountUnit table when units are
        /// enabled: only the first returned record is used, and its product number selects the
        /// matching lines in Items. FoundUnit is set only when at least one line matched, so a unit
        /// record for a product not in the list leaves it false and the cascade in SearchLines
        /// continues.
        /// </summary>
        public List<ObservableDictionary<string, object>> SearchUnits(ScannerData scannerData)
        {
            var lines = new List<ObservableDictionary<string, object>>();

            if (Units == true)
            {
                var unit = stockCountRepository.GetSearchItems("StockCountUnit", "gtin", scannerData.GTIN, true, true, SearchLimit, true, null)?.FirstOrDefault();
                if (unit != null)
                    lines = Items.Where(i => i.Get("productno").EqualsIgnoreCase(unit.Get("productno"))).ToList();
                if (lines.Count > 0) FoundUnit = true;
            }
            return lines;
        }

        /// <summary>
        /// Runs on the main thread after Search. No match shows an alert naming what was searched;
        /// one match is selected and returned at once; several replace the shown list and clear the
        /// search text. After a failure, focus returns to the search bar when the search was typed
        /// or a hardware keyboard is present. Busy is cleared whatever the outcome.
        /// </summary>
        public void CheckSearchResults(List<ObservableDictionary<string, object>> items, ScannerData scannerData, bool scanned)
        {
            try
            {
                if (items == null || !items.Any()) 
                {
                    var message = GetNoLinesFoundMessage(scannerData);
                    dialogService.DisplayAlert(Text("Error"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false"); 
                    if (!scanned || CurrentSession.Instance.HardwareKeyboard) SearchFocused = true;
                } 
                else if (items.Count == 1)
                    { SelectedItem = items[0]; SelectItem(); }
                else 
                { 
                    SetItems(items, CurrentSession.Instance.HardwareKeyboard); SearchText = ""; 
                    if (CurrentSession.Instance.HardwareKeyboard) SearchFocused = true; 
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); 
                if (!scanned || CurrentSession.Instance.HardwareKeyboard) SearchFocused = true;
            }
            finally { deviceService.RunOnMainThread(() => { IsBusy = false; }); }
        }

        /// <summary>
        /// Follows the same order as Search, but names both GTIN and batch when both were given,
        /// since SearchLines then filtered by batch too. E.g. GTIN 123 with batch L2 gives "No
        /// lines found for search: 123 and batchno: L2", with the fixed words translated.
        /// </summary>
        public string GetNoLinesFoundMessage(ScannerData scannerData)
        {
            var message = "";
            var batchno = scannerData.Batchno ?? scannerData.Serialno;
            var location = scannerData.Extra?.Get("location");
            if (!string.IsNullOrWhiteSpace(scannerData.GTIN) && !string.IsNullOrWhiteSpace(batchno))
                message = Text("No lines found for search") + ": " + scannerData.GTIN + " " + Text("and batchno") + ": " + batchno;
            else if (!string.IsNullOrWhiteSpace(batchno))
                message = Text("No lines found for search") + ": " + batchno;
            else if (!string.IsNullOrWhiteSpace(location))
                message = Text("No lines found for search") + ": " + location;
            else
                message = Text("No lines found for search") + ": " + scannerData.GTIN;

            return message;
        }

        /// <summary>
        /// Order matters: the routine must be settled before ApplyConfig reads its settings, and
        /// ApplyConfig resets column widths to defaults before InitializeLines adapts them to the
        /// lines. Without an items parameter, Lines keeps its previous content and ApplyConfig's
        /// own call to GetLinesSettings adapts the columns to it.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine, false))
                    Routine = CurrentSession.Instance.CurrentRoutine;
                this.ApplyConfig();
                this.TranslateText();
                this.AddClientUIToPage(parameters);

                if (parameters.ContainsKey("items"))
                    InitializeLines(parameters.GetValue<List<ObservableDictionary<string, object>>>("items"));
            }
            catch (Exception ex) { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); }
        }

        /// <summary>
        /// A null or empty list is ignored, leaving any earlier lines in place. No row is
        /// preselected here; OnNavigatedTo does that when a hardware keyboard is present.
        /// </summary>
        public void InitializeLines(List<ObservableDictionary<string, object>> lines)
        {
            if (lines == null || !lines.Any())
                return;

            this.Lines = lines;
            this.SetItems(Lines, false);
            GetLinesSettings();
        }

        /// <summary>
        /// Adapts the columns to the lines. If any line has a batch number, location and batch
        /// columns are shown (15 and 30 if still zero); otherwise batch is hidden and location is
        /// shown only when ForceLocationSelection is set. If all lines share one product number,
        /// the product columns are hidden and the product moves to the header fields; otherwise the
        /// Show flags are left unchanged.
        /// </summary>
        public void GetLinesSettings()
        {
            if (Lines == null || !Lines.Any())
                return;

            var lotNumRequired = Lines.Any(l => !string.IsNullOrWhiteSpace(l.Get("batchno")));
            // Compared with the first line by exact string equality, so product numbers that
            // differ only in case count as different products.
            var allSameProduct = Lines.All(l => l.Get("productno") == Lines[0].Get("productno"));

            if (lotNumRequired)
            {
                if (LocationColumnWidth.Value == 0) LocationColumnWidth = GetGridLength(15, false);
                if (BatchnoColumnWidth.Value == 0) BatchnoColumnWidth = GetGridLength(30, false);
            }
            else
            {
                if (ForceLocationSelection)
                {
                    if (LocationColumnWidth.Value == 0) LocationColumnWidth = GetGridLength(15, false);
                    if (BatchnoColumnWidth.Value != 0) BatchnoColumnWidth = GetGridLength(0, false);
                }
                else
                {
                    if (LocationColumnWidth.Value != 0) LocationColumnWidth = GetGridLength(0, false);
                    if (BatchnoColumnWidth.Value != 0) BatchnoColumnWidth = GetGridLength(0, false);
                }
            }

            if (allSameProduct)
            {
                if (ProductnoColumnWidth.Value != 0) ProductnoColumnWidth = GetGridLength(0, false);
                if (ProductnameColumnWidth.Value != 0) ProductnameColumnWidth = GetGridLength(0, false);

                // Any value other than exactly false, including no value, turns the field on.
                var showProdno = configService.GetSetting(Routine, "ShowLineListProductno") != "false";
                var showProdname = configService.GetSetting(Routine, "ShowLineListProductname") != "false";

                // With both enabled they are combined into the single ProductInfo line that the
                // Productno and Productname setters build.
                if (showProdno && showProdname)
                {
                    ShowProductno = false;
                    ShowProductname = false;
                    ShowProductInfo = true;
                }
                else
                {
                    ShowProductno = showProdno;
                    ShowProductname = showProdname;
                    ShowProductInfo = false;
                }
                Productno = Lines[0].Get("productno");
                Productname = Lines[0].Get("productname");
            }
        }

        /// <summary>
        /// Adds client UI only when the page is newly pushed, so returning to it does not repeat
        /// this. The header key is StockCountLineList for the StockCount routine and is otherwise
        /// prefixed with the routine, e.g. routine inventory gives inventory_StockCountLineList.
        /// Errors are ignored.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    var pageHeader = Routine.EqualsIgnoreCase("StockCount", false) ? "StockCountLineList" : Routine + "_StockCountLineList";
                    AddClientUI?.Invoke(null, null, null, pageHeader, null);
                }
            }
            catch { }
        }

        /// <summary>
        /// Starts from the SetStandardConfig defaults and then overrides each value the routine's
        /// settings provide; a blank setting keeps the default. ForceLocationSelection accepts true
        /// or always in any case, while Units and the two button flags are on only for exactly
        /// true, so any other non-blank value turns them off.
        /// </summary>
        public override void ApplyConfig()
        {
            SetStandardConfig();
            var forceLocation = configService.GetSetting(Routine, "ForceLocationSelection");
            if (!string.IsNullOrWhiteSpace(forceLocation))
                ForceLocationSelection = new[] { "true", "always" }.ContainsIgnoreCase(forceLocation);

            var units = configService.GetSetting(Routine, "Units");
            if (!string.IsNullOrWhiteSpace(units)) Units = (units == "true");

            var backButton = configService.GetSetting(Routine, "ShowLineListBackButton");
            if (!string.IsNullOrWhiteSpace(backButton)) ShowBackButton = (backButton == "true");

            var refreshButton = configService.GetSetting(Routine, "ShowLineListRefreshButton");
            if (!string.IsNullOrWhiteSpace(refreshButton)) ShowRefreshButton = (refreshButton == "true");

            // Widths are parsed with invariant culture and only a decimal point allowed, so 12.5
            // is read, but a value with a sign, thousands separator or surrounding spaces is
            // ignored and the default stays.
            if (double.TryParse(configService.GetSetting(Routine, "LineListLocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var doubleValue))
                LocationColumnWidth = GetGridLength(doubleValue, false);

            if (double.TryParse(configService.GetSetting(Routine, "LineListProductnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out doubleValue))
                ProductnoColumnWidth = GetGridLength(doubleValue, false);

            if (double.TryParse(configService.GetSetting(Routine, "LineListProductnameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out doubleValue))
                ProductnameColumnWidth = GetGridLength(doubleValue, false);

            if (double.TryParse(configService.GetSetting(Routine, "LineListBatchnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out doubleValue))
                BatchnoColumnWidth = GetGridLength(doubleValue, false);

            if (double.TryParse(configService.GetSetting(Routine, "LineListUnitColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out doubleValue))
                UnitColumnWidth = GetGridLength(doubleValue, false);

            // Parsed with int.TryParse's default styles; a value that does not parse keeps the
            // limit of 100.
            if (int.TryParse(configService.GetSetting(Routine, "SearchLimit"), out var intValue))
                SearchLimit = intValue;

            // The column widths were just reset, so they are adapted again to any lines already
            // loaded.
            GetLinesSettings();
        }

        /// <summary>
        /// Runs at the start of every ApplyConfig, so a value dropped from the settings does not
        /// linger from an earlier call.
        /// </summary>
        public void SetStandardConfig()
        {
            ShowProductno = false;
            ShowProductname = false;
            ShowProductInfo = false;
            ForceLocationSelection = false;
            Units = true;
            ShowBackButton = true;
            ShowRefreshButton = true;
            LocationColumnWidth = GetGridLength(0, false);
            ProductnoColumnWidth = GetGridLength(30, false);
            ProductnameColumnWidth = GetGridLength(50, false);
            BatchnoColumnWidth = GetGridLength(0, false);
            UnitColumnWidth = GetGridLength(0, false);
            SearchLimit = 100;
        }

        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            LocationColumnHeader = Text("Loc");
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            BatchnoColumnHeader = Text("Batchno");
            UnitColumnHeader = Text("Unit");
            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
        }

        /// <summary>
        /// With a hardware keyboard the first row is selected and the search bar focused, so keys
        /// and typing work at once; errors in that step are ignored. IsNavigating is cleared and
        /// RunActivation called even when the alert path is taken.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                if (CurrentSession.Instance.HardwareKeyboard == true)
                    deviceService.RunOnMainThread(() => { try { SelectedItem = Items.FirstOrDefault(); SearchFocused = true; } catch { } });
            }
            catch (Exception ex) { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); }
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Returns true when the key was handled here and false otherwise, including after any
        /// error. Up and Down move the selection within Items; if the selection is not in Items,
        /// IndexOf gives -1, so Up does nothing and Down selects the first row. Enter, F9 and Back
        /// act at most once per 300 ms through LastKeyDown, so a second press 200 ms after the
        /// first is consumed but ignored.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            int index;
            try
            {
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        index = Items.IndexOf(SelectedItem);
                        if (index > 0) deviceService.RunOnMainThread(() => { SelectedItem = Items[index - 1]; });
                        return true;
                    case KeyCode.DpadDown:
                        index = Items.IndexOf(SelectedItem);
                        if (Items.Count > index + 1) deviceService.RunOnMainThread(() => { SelectedItem = Items[index + 1]; });
                        return true;
                    case KeyCode.Enter:
                        // Enter returns the selected line only while the search box is empty; with
                        // text present it falls through to return false, so the key is not
                        // reported as handled.
                        if (String.IsNullOrWhiteSpace(SearchText))
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300) { SelectItem(); LastKeyDown = DateTime.Now; }
                            return true;
                        }
                        break;
                    case KeyCode.F9:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300) { RunGetConfig(); LastKeyDown = DateTime.Now; }
                        return true;
                    case KeyCode.Back:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300) { RunGoBack(); LastKeyDown = DateTime.Now; }
                        return true;
                }
            }
            catch { }
            return false;
        }

        public void RunGoBack() { GoBack(null); }

        /// <summary>
        /// Hooks this page into the shared key, scanner and barcode-command singletons; each holds
        /// a single handler, so these assignments replace whatever was set before.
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
        /// Clears the same three handlers so that input no longer reaches this view model.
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
        /// Validation runs on the calling thread, and a failure is shown as an alert without
        /// starting a search. Valid data starts a search on the main thread with scanned true,
        /// which rules out partial matching in SearchLines.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                ValidateScannerData(scannerData);
                deviceService.RunOnMainThread(() => { RunSearch(scannerData, true); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
        }

        /// <summary>
        /// Rejects data that carries a scanner error message, and data with no GTIN, no batch or
        /// serial number and no extra entries. Extra entries alone pass even without a location, in
        /// which case Search raises Browsing not available.
        /// </summary>
        public void ValidateScannerData(ScannerData scannerData)
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
                throw new Exceptions.BxException(scannerData.Error);

            if (!string.IsNullOrWhiteSpace(scannerData.GTIN) 
                || !string.IsNullOrWhiteSpace(scannerData.Batchno ?? scannerData.Serialno)
                || scannerData.Extra?.Count > 0)
                return;

            throw new Exceptions.BxException("No data in input");
        }
    }
}
