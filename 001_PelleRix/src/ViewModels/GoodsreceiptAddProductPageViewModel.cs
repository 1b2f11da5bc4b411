/*
 * Lets the user pick one product, from a list filtered by addWhenReceiving = "1", and sends it
 * back to the previous page under the "addProduct" navigation key. OnNavigatingTo picks the
 * routine, applies its settings and translates labels; OnNavigatedTo then loads the list with an
 * empty search and calls RunActivation. Searches start from the search command, a scan or Enter,
 * run on a background task and post list and flag changes to the main thread. A search with one
 * match adds it at once, no match shows an alert, and more matches are listed with the first row
 * selected.
 */
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    public class GoodsreceiptAddProductPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// These services are also passed to the base class, and they are kept here so this class
        /// can call them directly.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly ITimeService timeService;
        private readonly IProductSearchService productSearchService;
        private readonly IErrorReportService errorReportService;

        public GoodsreceiptAddProductPageViewModel(
            INavigationService navigationService,
            IApiCallManager apiCallManager,
            IBxRepository bxRepository,
            IConfigService configService,
            IDeviceService deviceService,
            IDialogService dialogService,
            ITimeService timeService,
            ITranslationService translationService,
            IDataService dataService,
            IFileService fileService,
            IProductSearchService productSearchService,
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
                errorReportService
            )
        {
            this.navigationService = navigationService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.timeService = timeService;
            this.productSearchService = productSearchService;
            this.errorReportService = errorReportService;

            // Every setting that ApplyConfig reads uses Routine as its section. OnNavigatingTo may
            // replace this default with the session's current routine before the settings are
            // read.
            Routine = "receivelist";
            Screen = "goodsreceiptAddProduct";
        }

        /// <summary>
        /// ApplyConfig sets this from the routine's "ProductSearchMethod" setting, and
        /// SearchProducts passes it unchanged to the search service.
        /// </summary>
        public string ProductSearchMethod { get; set; }
        public bool ProductSearchFromBeginning { get; set; }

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

        private bool _searchFocused = false;
        public bool SearchFocused
        {
            get => _searchFocused;
            set => SetProperty(ref _searchFocused, value);
        }

        /// <summary>
        /// A new command is built each time the property is read. It wraps the typed text as the
        /// GTIN with scanned set to false, so typed searches follow the same path as scans but
        /// differ in how CheckSearchResults restores focus.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () =>
        {
            RunSearch(new ScannerData { GTIN = SearchText }, false);
        });

        /// <summary>
        /// This is the row that AddProduct returns. UpdateItems sets it to the first row after each
        /// result, and taps and arrow keys change it.
        /// </summary>
        private ObservableDictionary<string, object> _selectedItem;
        public ObservableDictionary<string, object> SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }

        /// <summary>
        /// UpdateItems clears and refills this collection rather than replacing it, so the bound
        /// list keeps the same collection instance.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);

        /// <summary>
        /// The column width defaults (0, 30, 70, 0) also appear in SetDefaultConfig, so both places
        /// must change together. A width of 0 leaves the location and stock columns at zero width
        /// unless the settings change them.
        /// </summary>
        private GridLength _locationColumnWidth = Extensions.GetGridLength(0);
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

        private string _productnoColumnHeader;
        public string ProductnoColumnHeader
        {
            get => _productnoColumnHeader;
            set => SetProperty(ref _productnoColumnHeader, value);
        }

        private GridLength _productnoColumnWidth = Extensions.GetGridLength(30);
        public GridLength ProductnoColumnWidth
        {
            get => _productnoColumnWidth;
            set => SetProperty(ref _productnoColumnWidth, value);
        }

        private string _productnameColumnHeader;
        public string ProductnameColumnHeader
        {
            get => _productnameColumnHeader;
            set => SetProperty(ref _productnameColumnHeader, value);
        }

        private GridLength _productnameColumnWidth = Extensions.GetGridLength(70);
        public GridLength ProductnameColumnWidth
        {
            get => _productnameColumnWidth;
            set => SetProperty(ref _productnameColumnWidth, value);
        }

        private GridLength _stockQuantityColumnWidth = Extensions.GetGridLength(0);
        public GridLength StockQuantityColumnWidth
        {
            get => _stockQuantityColumnWidth;
            set => SetProperty(ref _stockQuantityColumnWidth, value);
        }

        private string _stockQuantityColumnHeader;
        public string StockQuantityColumnHeader
        {
            get => _stockQuantityColumnHeader;
            set => SetProperty(ref _stockQuantityColumnHeader, value);
        }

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

        public BxCommand GoBackCommand => new BxCommand(timeService, () =>
        {
            GoBack();
        });

        private string _refreshButtonText;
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

        public BxCommand RefreshCommand => new BxCommand(timeService, () =>
        {
            RunRefresh();
        });

        private string _addProductButtonText;
        public string AddProductButtonText
        {
            get => _addProductButtonText;
            set => SetProperty(ref _addProductButtonText, value);
        }

        private bool _showAddProductButton = true;
        public bool ShowAddProductButton
        {
            get => _showAddProductButton;
            set => SetProperty(ref _showAddProductButton, value);
        }

        public BxCommand AddProductCommand => new BxCommand(timeService, () =>
        {
            AddProduct();
        });

        /// <summary>
        /// ApplyConfig overrides this from "ProductSearchLimit" and SetDefaultConfig resets it to
        /// 100. SearchProducts sends it as the result limit.
        /// </summary>
        public int ProductSearchLimit { get; set; } = 100;
        public bool Units { get; set; } = true;

        /// <summary>
        /// Returns the selected row to the previous page through GoBackAsync, and the caller reads
        /// it under "addProduct". If nothing is selected, for example after an empty result, it
        /// shows an alert and does not navigate. KeyDown and CheckSearchResults also call it.
        /// </summary>
        private void AddProduct()
        {
            try
            {
                if (SelectedItem == null)
                {
                    // The last argument is true unless the "system"/"sounds" setting is exactly
                    // "false", so a missing setting keeps sound on. Every alert in this class uses
                    // the same check.
                    dialogService.DisplayAlert(
                        Text("Error"),
                        Text("No product selected"),
                        Text("OK"),
                        configService.GetSetting("system", "sounds") != "false"
                    );
                    return;
                }
                NavigationParameters parameters = new NavigationParameters();
                parameters.Add("addProduct", SelectedItem);
                // Navigation runs on the main thread, so this method can be called from any thread.
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync(parameters);
                });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// IsBusy is set at once on the calling thread. Refresh then runs on a thread-pool task
        /// that is not awaited, so the command returns immediately and Refresh's finally block
        /// clears IsBusy later.
        /// </summary>
        private void RunRefresh()
        {
            IsBusy = true;
            Task.Run(async () =>
            {
                await Refresh();
            });
        }

        /// <summary>
        /// Lists products with an empty GTIN and scanned set to false, using the same filter and
        /// limit as a normal search. Unlike Search, it never adds a product automatically, even
        /// when one row comes back.
        /// </summary>
        public async Task Refresh()
        {
            try
            {
                ScannerData scannerData = new ScannerData { GTIN = "" };
                UpdateItems(await SearchProducts(scannerData, false));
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
                errorReportService.CaptureException(ex);
            }
            finally
            {
                // IsBusy is cleared whether the load succeeded or failed, so the page never stays
                // in its busy state after an error.
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Rows are converted to observable dictionaries on the calling thread, often a background
        /// task, and only the collection changes are posted.
        /// </summary>
        private void UpdateItems(List<IDictionary<string, object>> items)
        {
            var observableItems = items.Select(item => item.ToObservable()).ToList();
            // Items and selection are updated on the main thread, so both may still hold the old
            // rows briefly after this method returns.
            deviceService.RunOnMainThread(() =>
            {
                // Clearing and re-adding means the list always shows just the latest result and
                // never a merge with earlier rows.
                if (Items.Count > 0)
                {
                    Items.Clear();
                }
                foreach (var item in observableItems)
                {
                    Items.Add(item);
                }
                try
                {
                    // For an empty result FirstOrDefault gives null, so SelectedItem becomes null
                    // and a later AddProduct shows "No product selected". Any exception while
                    // setting the selection is ignored, so the list update itself still stands.
                    SelectedItem = Items.FirstOrDefault();
                }
                catch { }
            });
        }

        /// <summary>
        /// Navigates back without parameters, so the previous page gets no "addProduct" entry. The
        /// back button, the Back key in KeyDown and BarcodeCommandHandler all call it.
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
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Called by the tap command and by arrow-key navigation in KeyDown, which posts it to the
        /// main thread. The item is assumed to be one of the rows in Items.
        /// </summary>
        public void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedItem)
                {
                    SelectedItem = item;
                }
                // Focus search input when using physical keyboard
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
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// IsSearching is set before the task starts. It is cleared either by CheckSearchResults'
        /// finally block or by Search's catch block, whichever path the search takes.
        /// </summary>
        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            IsSearching = true;
            Task.Run(async () =>
            {
                await Search(scannerData, scanned);
            });
        }

        /// <summary>
        /// If SearchProducts throws, CheckSearchResults never runs and its finally block is
        /// skipped. That is why this catch block clears IsSearching itself.
        /// </summary>
        public async Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                List<IDictionary<string, object>> searchItems = await SearchProducts(scannerData, scanned);
                await CheckSearchResults(searchItems, scannerData, scanned);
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
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Builds the request from the settings-driven properties. Every search, including Refresh,
        /// sends the filter addWhenReceiving = "1" and the current ProductSearchLimit. The scanned
        /// text goes in as SearchText.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> SearchProducts(ScannerData scannerData, bool scanned)
        {
            SearchParameters searchParameters = new SearchParameters
            {
                SearchMethod = ProductSearchMethod,
                SearchText = scannerData.GTIN,
                Scanned = scanned,
                SearchFromBeginning = ProductSearchFromBeginning,
                Units = Units,
                Limit = ProductSearchLimit,
                Filter = new Dictionary<string, object>()
                {
                    { "addWhenReceiving", "1" }
                }
            };
            SearchResult searchResults = await productSearchService.SearchProducts(searchParameters);
            return searchResults.Items;
        }

        /// <summary>
        /// Replaces the list and then handles the result by count. No rows shows "Product not
        /// found" with the searched text, one row is added and returned at once, and two or more
        /// stay listed with the first row selected. For example, a scanned code that matches a
        /// single product returns straight to the previous page.
        /// </summary>
        public async Task CheckSearchResults(List<IDictionary<string, object>> searchItems, ScannerData scannerData, bool scanned)
        {
            try
            {
                UpdateItems(searchItems);
                if (searchItems.Count == 0)
                {
                    string no_message = Text("Cannot find product, searching for") + ": " + scannerData.GTIN;
                    
                    await dialogService.DisplayAlert(
                        Text("Product not found"),
                        no_message,
                        Text("OK"),
                        configService.GetSetting("system", "sounds") != "false"
                    );
                    
                    // Focus goes back to the search field after a typed search, or after any
                    // search when a hardware keyboard is in use. A scan on a device without one
                    // leaves focus unchanged.
                    if (CurrentSession.Instance.HardwareKeyboard || !scanned)
                    {
                        deviceService.RunOnMainThread(() =>
                        {
                            SearchFocused = true;
                        });
                    }
                }
                else if (searchItems.Count == 1)
                {
                    // Posted to the main thread after the action from UpdateItems, so Items is
                    // filled and SelectedItem is set before AddProduct checks it for null.
                    deviceService.RunOnMainThread(() =>
                    {
                        SelectedItem = Items.ElementAt(0);
                        AddProduct();
                    });
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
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
        /// The routine is settled first because ApplyConfig and AddClientUIToPage both read
        /// settings under Routine. A blank session routine keeps the current one, and a match that
        /// differs only in case is not reassigned.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) &&
                    !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }
                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);
                // The base class's ComboBox_ItemSelected handles a value that comes back from a
                // combo box selection page.
                if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Runs only when the page is reached by navigating back to it. The setting name comes from
        /// the routine: "receivelist" in any case gives "receivingAddProduct", and a routine such
        /// as "transfer" gives "transfer_ReceivingAddProduct". If no handler is attached, nothing
        /// happens. Errors are reported but no alert is shown.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.Back)
                {
                    string setting_name = Routine.EqualsIgnoreCase("receivelist") ? "receivingAddProduct" : Routine + "_ReceivingAddProduct";
                    AddClientUI?.Invoke(null, "SelectedItem", null, setting_name, null);
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Defaults are restored first, so a setting that has since been removed does not keep a
        /// value from an earlier visit. For boolean settings only "true" means true, any other
        /// non-blank value means false, and a blank value keeps the default.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            string showRefreshButton = configService.GetSetting(Routine, "ShowAddProductRefreshButton");
            if (!string.IsNullOrWhiteSpace(showRefreshButton))
            {
                ShowRefreshButton = showRefreshButton == "true";
            }

            // Units
            string showUnits = configService.GetSetting(Routine, "Units");
            if (!string.IsNullOrWhiteSpace(showUnits))
            {
                Units = showUnits == "true";
            }

            // Search text at the beginning of search field
            string productSearchFromBeginning = configService.GetSetting(Routine, "ProductSearchFromBeginning");
            if (!string.IsNullOrWhiteSpace(productSearchFromBeginning))
            {
                ProductSearchFromBeginning = productSearchFromBeginning == "true";
            }

            // Location column width
            if (double.TryParse(configService.GetSetting(Routine, "AddProductLocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double location_column_width))
            {
                // The parse allows only digits and a decimal point in invariant culture. "12.5" is
                // accepted, while "-5", "1,5" or padded text fail and keep the default width.
                LocationColumnWidth = Extensions.GetGridLength(location_column_width);
            }

            // Productno column width
            if (double.TryParse(configService.GetSetting(Routine, "AddProductProductnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double productno_column_width))
            {
                ProductnoColumnWidth = Extensions.GetGridLength(productno_column_width);
            }

            // Productname column width
            if (double.TryParse(configService.GetSetting(Routine, "AddProductProductnameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double productname_column_width))
            {
                ProductnameColumnWidth = Extensions.GetGridLength(productname_column_width);
            }

            // Stock quantity column width
            if (double.TryParse(configService.GetSetting(Routine, "AddProductStockQuantityColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double stock_quantity_column_width))
            {
                StockQuantityColumnWidth = Extensions.GetGridLength(stock_quantity_column_width);
            }

            // This parse uses the current culture and has no range check, so a value such as 0 or
            // -1 is stored as given.
            if (int.TryParse(configService.GetSetting(Routine, "ProductSearchLimit"), out int productSearchLimit))
            {
                ProductSearchLimit = productSearchLimit;
            }

            // This one is assigned without checking, so a missing setting replaces any earlier
            // method with whatever GetSetting returns.
            ProductSearchMethod = configService.GetSetting(Routine, "ProductSearchMethod");
        }

        /// <summary>
        /// Mirrors the field initializers for the settings that ApplyConfig reads, so each visit
        /// starts from the same baseline.
        /// </summary>
        private void SetDefaultConfig()
        {
            ShowRefreshButton = true;
            Units = true;
            ProductSearchFromBeginning = false;
            LocationColumnWidth = Extensions.GetGridLength(0);
            ProductnoColumnWidth = Extensions.GetGridLength(30);
            ProductnameColumnWidth = Extensions.GetGridLength(70);
            StockQuantityColumnWidth = Extensions.GetGridLength(0);
            ProductSearchLimit = 100;
        }

        /// <summary>
        /// Runs on every navigation to the page, so labels follow the current language from Text.
        /// </summary>
        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            LocationColumnHeader = Text("Loc");
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            StockQuantityColumnHeader = Text("Qty");
            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
            AddProductButtonText = Text("ADD");
        }

        /// <summary>
        /// The handler is async void, so callers do not wait for it. The list loads before
        /// IsNavigating is cleared and RunActivation runs, whether the load succeeded or failed.
        /// IsBusy is cleared here as well as inside Refresh.
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                await Refresh();
                // Focus search input when using physical keyboard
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
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }

            IsNavigating = false;

            RunActivation(true);
        }

        /// <summary>
        /// Returns true when this page handles the key and false otherwise; no path returns null.
        /// For the arrow keys, a missing selection gives index -1, so Up does nothing and Down
        /// selects the first row. F9, Enter and Back share LastKeyDown, so any of them pressed
        /// within 300 ms of another handled press is ignored but still reported as handled.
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
                                ItemTapped(Items[index - 1]);
                            });
                        }
                        return true;
                    case KeyCode.DpadDown:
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
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    // With text in the search field, Enter falls through to return false and stays
                    // unhandled here. Only with an empty field does it add the selected row.
                    case KeyCode.Enter:
                        if (string.IsNullOrWhiteSpace(SearchText))
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                if (SelectedItem != null)
                                {
                                    AddProduct();
                                }
                                LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                        break;
                    case KeyCode.Back:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            GoBack();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
            return false;
        }

        /// <summary>
        /// Points the shared key, scanner and barcode-command handlers at this page, replacing
        /// whatever was set before. Deactivate sets them to null, so only the active page receives
        /// input.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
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
        /// A scanner error or a blank GTIN is thrown as a BxException so that the catch block shows
        /// it as an error alert. A valid scan starts the search from the main thread with scanned
        /// set to true.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    throw new Exceptions.BxException(scannerData.Error);
                }
                if (string.IsNullOrWhiteSpace(scannerData.GTIN))
                {
                    throw new Exceptions.BxException("No GTIN in input");
                }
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
                errorReportService.CaptureException(ex);
            }
        }
    }
}
