/*
 * Lists orders for the current routine from the online API and lets the user search, scan, browse
 * with the keypad, view an order read-only, or lock and open one for editing. Navigation drives
 * setup: OnNavigatingTo picks the routine and applies config and texts, and OnNavigatedTo loads
 * the list when asked to and then activates input handling. Search and Refresh both go through
 * GetOnlineOrders and UpdateItems, which rebuilds Items and auto-taps the first row. ItemTapped
 * and SelectOrder share the same lock rule, and SelectOrderButtonEnabled is both the button state
 * and the guard that stops SelectOrder running twice at once. Activate and Deactivate attach and
 * detach this instance's key, scanner and barcode handlers on process-wide singletons.
 */
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using PelleRix.Exceptions;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// View model for the order selection page, implementing Prism's navigation callbacks; most UI
    /// state is exposed as bindable properties raised through SetProperty.
    /// </summary>
    public class OrderSelectPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// These services are also passed to the base class; the copies here are what this class's
        /// own methods use.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IErrorReportService errorReportService;

        private string _lockedBy = "";
        /// <summary>
        /// Setting this also sets ShowLockedBy, so a blank or whitespace value hides the lock label
        /// and any other text shows it.
        /// </summary>
        public string LockedBy
        {
            get { return _lockedBy; }
            set
            {
                SetProperty(ref _lockedBy, value);
                ShowLockedBy = !string.IsNullOrWhiteSpace(value);
            }
        }

        private bool _showLockedBy;
        public bool ShowLockedBy
        {
            get { return _showLockedBy; }
            set { SetProperty(ref _showLockedBy, value); }
        }

        private string _searchBarPlaceholder;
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

        /// <summary>
        /// Initial widths 20, 55, 0 and 0 are the same values SetDefaultConfig restores before
        /// per-routine settings are applied.
        /// </summary>
        private GridLength _ordernoColumnWidth = 20d.GetGridLength();
        public GridLength OrdernoColumnWidth
        {
            get { return _ordernoColumnWidth; }
            set { SetProperty(ref _ordernoColumnWidth, value); }
        }

        private string _ordernoColumnHeader;
        public string OrdernoColumnHeader
        {
            get { return _ordernoColumnHeader; }
            set { SetProperty(ref _ordernoColumnHeader, value); }
        }

        private GridLength _customernameColumnWidth = 55d.GetGridLength();
        public GridLength CustomernameColumnWidth
        {
            get { return _customernameColumnWidth; }
            set { SetProperty(ref _customernameColumnWidth, value); }
        }

        private string _customernameColumnHeader;
        public string CustomernameColumnHeader
        {
            get { return _customernameColumnHeader; }
            set { SetProperty(ref _customernameColumnHeader, value); }
        }

        private GridLength _projectColumnWidth = 0d.GetGridLength();
        public GridLength ProjectColumnWidth
        {
            get { return _projectColumnWidth; }
            set { SetProperty(ref _projectColumnWidth, value); }
        }

        private string _projectColumnHeader;
        public string ProjectColumnHeader
        {
            get { return _projectColumnHeader; }
            set { SetProperty(ref _projectColumnHeader, value); }
        }

        private GridLength _projectnameColumnWidth = 0d.GetGridLength();
        public GridLength ProjectnameColumnWidth
        {
            get { return _projectnameColumnWidth; }
            set { SetProperty(ref _projectnameColumnWidth, value); }
        }

        private string _projectnameColumnHeader;
        public string ProjectnameColumnHeader
        {
            get { return _projectnameColumnHeader; }
            set { SetProperty(ref _projectnameColumnHeader, value); }
        }

        /// <summary>
        /// The row that the select, view and Enter actions work on; set by ItemTapped and kept when
        /// an empty result list arrives.
        /// </summary>
        private ObservableDictionary<string, object> _selectedItem;
        public ObservableDictionary<string, object> SelectedItem
        {
            get { return _selectedItem; }
            set { SetProperty(ref _selectedItem, value); }
        }

        /// <summary>
        /// UpdateItems replaces this collection with a new instance rather than clearing it, so
        /// bindings see a property change instead of collection changes.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get { return _items; }
            set { SetProperty(ref _items, value); }
        }

        /// <summary>
        /// Passed as the row limit to the order list request; SetDefaultConfig does not reset it,
        /// so the last parsed value remains when a routine has no ChangeOrderLimit setting.
        /// </summary>
        public int ChangeOrderLimit { get; set; } = 100;

        private string _backButtonText;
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

        private string _viewOrderButtonText;
        public string ViewOrderButtonText
        {
            get { return _viewOrderButtonText; }
            set { SetProperty(ref _viewOrderButtonText, value); }
        }

        private bool _showViewOrderButton;
        public bool ShowViewOrderButton
        {
            get { return _showViewOrderButton; }
            set { SetProperty(ref _showViewOrderButton, value); }
        }

        private string _selectOrderButtonText;
        public string SelectOrderButtonText
        {
            get { return _selectOrderButtonText; }
            set { SetProperty(ref _selectOrderButtonText, value); }
        }

        private bool _showSelectOrderButton = true;
        public bool ShowSelectOrderButton
        {
            get { return _showSelectOrderButton; }
            set { SetProperty(ref _showSelectOrderButton, value); }
        }

        private bool _selectOrderButtonEnabled = true;
        /// <summary>
        /// Serves both as the select command's can-execute check and as the re-entry guard in
        /// SelectOrder.
        /// </summary>
        public bool SelectOrderButtonEnabled
        {
            get { return _selectOrderButtonEnabled; }
            set
            {
                SetProperty(ref _selectOrderButtonEnabled, value);
                // The button colour follows the flag: one hex colour when enabled, another when
                // disabled.
                SelectOrderButtonColor = value ? Xamarin.Forms.Color.FromHex("1A237E") : Xamarin.Forms.Color.FromHex("D2D3D6");
            }
        }

        /// <summary>
        /// Starts at the enabled colour because the flag starts as true.
        /// </summary>
        private Xamarin.Forms.Color _selectOrderButtonColor = Xamarin.Forms.Color.FromHex("1A237E");

        public Xamarin.Forms.Color SelectOrderButtonColor
        {
            get { return _selectOrderButtonColor; }
            set { SetProperty(ref _selectOrderButtonColor, value); }
        }

        /// <summary>
        /// All services go to the base class; Routine and Screen start as the sales order values
        /// and OnNavigatingTo may replace Routine.
        /// </summary>
        public OrderSelectPageViewModel(INavigationService navigationService,
                                        ITimeService timeService,
                                        ITranslationService translationService,
                                        IDialogService dialogService,
                                        IApiCallManager apiCallManager,
                                        IConfigService configService,
                                        IDeviceService deviceService,
                                        IBxRepository bxRepository,
                                        IDataService dataService,
                                        IFileService fileService,
                                        IToastService toastService,
                                        IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.apiCallManager = apiCallManager;
            this.configService = configService;
            this.deviceService = deviceService;
            this.errorReportService = errorReportService;

            // Routine chooses the API method names and the config section every setting below is
            // read from.
            Routine = "salesorder";
            Screen = "orderselect";
        }

        /// <summary>
        /// Commands are expression-bodied, so each read of a command property builds a new
        /// BxCommand.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () =>
        {
            RunSearch(SearchText);
        });

        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

        /// <summary>
        /// Disabled while SelectOrderButtonEnabled is false, which also covers the time a select is
        /// in progress.
        /// </summary>
        public BxCommand SelectOrderCommand => new BxCommand(timeService, async () =>
        {
            await SelectOrder(SelectedItem);
        }, () => SelectOrderButtonEnabled);

        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);

        public BxCommand RefreshCommand => new BxCommand(timeService, async () =>
        {
            await Refresh();
        });

        public BxCommand ViewOrderCommand => new BxCommand(timeService, async () =>
        {
            await ViewOrder(SelectedItem);
        });

        /// <summary>
        /// Loads the order's lines with useOrderQuantity set, so line quantities show the ordered
        /// amount where one exists, and opens OrderViewPage; unlike SelectOrder it sends no lock
        /// request and ignores the lock fields.
        /// </summary>
        public async Task ViewOrder(ObservableDictionary<string, object> selectedOrder)
        {
            try
            {
                if (selectedOrder != null)
                {
                    IsBusy = true;
                    List<IDictionary<string, object>> lines = await GetOrderLines(selectedOrder.Get("orderno"), true);
                    // The lines are stored on the passed dictionary itself, so the row object
                    // carries them after this call.
                    selectedOrder["lines"] = lines;
                    NavigationParameters parameters = new NavigationParameters();
                    parameters.Add("order", selectedOrder);
                    deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("OrderViewPage", parameters); });
                }
                else
                {
                    // With no selection only an alert is shown; the finally still clears IsBusy
                    // even though it was never set.
                    deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text("No order selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                }
            }
            catch (Exception ex)
            {
                // This alert is awaited directly instead of being posted to the main thread as the
                // null-selection alert is.
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                // Runs on every path, so the busy indicator is cleared after success, a missing
                // selection or an error.
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Reloads the list with an empty search, so no query filter is sent and up to
        /// ChangeOrderLimit orders come back.
        /// </summary>
        private async Task Refresh()
        {
            try
            {
                IsBusy = true;
                List<IDictionary<string, object>> items = await GetOnlineOrders("");
                UpdateItems(items);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Selects a row, builds the lock label for it and recomputes whether the select button is
        /// enabled.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedItem) SelectedItem = item;
                // The lock label is only recalculated when ShowLock is on; otherwise the previous
                // LockedBy text is left as it is.
                if (SelectedItem != null && ShowLock)
                {
                    // A missing "locked" value counts as empty; "1" or "true" in any case means
                    // locked.
                    var locked = (SelectedItem.Get("locked") ?? "").ToLower();
                    if (locked == "1" || locked == "true")
                    {
                        // An order locked under the current user's full name is treated as
                        // unlocked, so that user gets no label.
                        if (CurrentSession.Instance.LoginSettings.FullName != SelectedItem.Get("lockedby"))
                        {
                            var lockedBy = GetLockedBy(SelectedItem);
                            LockedBy = Text("Locked by") + " " + lockedBy;
                        }
                        else LockedBy = "";
                    }
                    else LockedBy = "";
                }
                // Enabled only when the select button is shown and "bxstatus" is not "locked" in
                // any case; with the button shown and a status of "LOCKED" this gives false.
                SelectOrderButtonEnabled = ShowSelectOrderButton && !SelectedItem.Get("bxstatus").EqualsIgnoreCase("locked");
                // With a hardware keyboard the search bar gets focus back after each selection.
                if (CurrentSession.Instance.HardwareKeyboard)
                    SearchFocused = true;
            }
            catch (Exception ex)
            {
                // Not awaited, because this method is synchronous.
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Opens an order for editing: checks the lock, sends a lock request, loads the lines, then
        /// navigates to the info or order page as configured.
        /// </summary>
        public async Task SelectOrder(ObservableDictionary<string, object> selectedOrder)
        {
            try
            {
                // Clearing the flag first makes a second call during an ongoing select return at
                // once; it is set back only on a lock refusal or an error, and after a successful
                // open it stays false until ItemTapped recomputes it.
                if (!SelectOrderButtonEnabled) return;
                SelectOrderButtonEnabled = false;

                if (selectedOrder != null)
                {
                    // Same lock rule as ItemTapped: a lock held by another full name refuses the
                    // open and re-enables the button.
                    if (ShowLock)
                    {
                        var locked = (selectedOrder.Get("locked") ?? "").ToLower();
                        if (locked == "1" || locked == "true")
                        {
                            if (CurrentSession.Instance.LoginSettings.FullName != selectedOrder.Get("lockedby"))
                            {
                                var lockedBy = GetLockedBy(selectedOrder);
                                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Locked"), Text("Cannot open order, it is locked by") + " " + lockedBy, "OK", configService.GetSetting("system", "sounds") != "false"); });
                                SelectOrderButtonEnabled = true;
                                return;
                            }
                        }
                    }

                    IsBusy = true;
                    // The lock request goes out before the lines are fetched; if it throws, the
                    // catch shows the error and re-enables the button.
                    await LockOrders(new string[] { selectedOrder.Get("orderno") }, true);
                    // Called without useOrderQuantity, so "quantity" stays as loaded and only
                    // "originalquantity" is added.
                    List<IDictionary<string, object>> lines = await GetOrderLines(selectedOrder.Get("orderno"));
                    selectedOrder["lines"] = lines;

                    // Sales orders read the "salesorderchange" section; any other routine appends
                    // "change", so routine "rental" reads "rentalchange".
                    string changeSetting = Routine.EqualsIgnoreCase("salesorder") ? "salesorderchange" : Routine + "change";
                    // "first" sends the user to OrderInfoPage before the order page; any other
                    // value goes straight to OrderPage. Both use an absolute URI, which in Prism
                    // rebuilds the navigation stack rather than pushing onto it.
                    if (configService.GetSetting(changeSetting, "OrderHead") == "first")
                    {
                        NavigationParameters parameters = new NavigationParameters();
                        parameters.Add("order", selectedOrder);
                        deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("PelleRix:///OrderInfoPage", parameters); });
                    }
                    else
                    {
                        NavigationParameters parameters = new NavigationParameters();
                        parameters.Add("order", selectedOrder);
                        deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("PelleRix:///OrderPage", parameters); });
                    }
                    // Lock label text is cleared once the order has been handed to the next page.
                    LockedBy = "";
                    CurrentSession.Instance.UsedOrderShortcut = false;
                }
                else
                {
                    deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text("No order selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                errorReportService.CaptureException(ex);
                SelectOrderButtonEnabled = true;
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Sets the busy flag and starts Search on the thread pool without awaiting it; Search
        /// clears the flag and handles its own errors.
        /// </summary>
        private void RunSearch(string searchText)
        {
            IsBusy = true;
            Task.Run(async () => { await Search(searchText); });
        }

        /// <summary>
        /// Zero results show an alert, one result may be viewed or opened directly, and several
        /// results are only listed; every outcome ends in UpdateItems.
        /// </summary>
        public async Task Search(string searchText)
        {
            // Starts empty so that, if the request throws, the finally shows an empty list.
            List<IDictionary<string, object>> items = new List<IDictionary<string, object>>();
            try
            {
                items = await GetOnlineOrders(searchText);

                if (items.Count == 0)
                {
                    deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text("Cannot find order, searching for") + ": " + searchText + ".", Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                    // Search bar focus returns so the user can correct the text, which is kept
                    // because it is only cleared when something was found.
                    SearchFocused = true;
                }
                else if (items.Count == 1)
                {
                    // Computed here for the single result, since ItemTapped only runs later from
                    // the finally.
                    SelectOrderButtonEnabled = ShowSelectOrderButton && !items[0].Get("bxstatus").EqualsIgnoreCase("locked");
                    // ViewOrderFromSearch must be exactly "true" and wins over opening;
                    // OpenOrderFromSearch is on unless set to "false", so a missing setting opens
                    // the order.
                    if (configService.GetSetting(Routine, "ViewOrderFromSearch") == "true")
                    {
                        // The raw result is converted with ToObservable because ViewOrder and
                        // SelectOrder take ObservableDictionary.
                        await ViewOrder(items[0].ToObservable());
                    }
                    else if (configService.GetSetting(Routine, "OpenOrderFromSearch") != "false")
                    {
                        await SelectOrder(items[0].ToObservable());
                    }
                }
                else if (CurrentSession.Instance.HardwareKeyboard)
                    SearchFocused = true;

                if (items.Any())
                    SearchText = "";
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                errorReportService.CaptureException(ex);
            }
            finally
            {
                // The list swap and busy reset happen on the main thread; UpdateItems then taps
                // the first row, which recomputes the select button.
                deviceService.RunOnMainThread(() =>
                {
                    UpdateItems(items);
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Posts GoBackAsync to the main thread; its task is not awaited, so errors inside it do
        /// not reach this catch.
        /// </summary>
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(); });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Runs before the page shows: takes the routine from the session when one is set and
        /// differs, then loads config and texts for that routine.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }
                ApplyConfig();
                TranslateText();

                // Sales orders use "OrderSelect"; other routines prefix it, so routine "rental"
                // gives "rental_OrderSelect". The comparison ignores case, so "salesOrder" matches
                // "salesorder".
                var screenName = Routine.EqualsIgnoreCase("salesOrder") ? "OrderSelect" : Routine + "_OrderSelect";
                // Invoked only when a handler is attached.
                AddClientUI?.Invoke(null, null, null, screenName, null);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Restores defaults, then overrides each value from the routine's section; a blank boolean
        /// setting keeps the default, and only an exact lowercase "true" turns a flag on, so "True"
        /// turns it off.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();
            var showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton)) ShowBackButton = showBackButton == "true";
            var showRefreshButton = configService.GetSetting(Routine, "ShowRefreshButton");
            if (!string.IsNullOrWhiteSpace(showRefreshButton)) ShowRefreshButton = showRefreshButton == "true";
            var showViewOrderButton = configService.GetSetting(Routine, "ShowViewOrderButton");
            if (!string.IsNullOrWhiteSpace(showViewOrderButton)) ShowViewOrderButton = showViewOrderButton == "true";
            var showSelectOrderButton = configService.GetSetting(Routine, "ShowSelectOrderButton");
            if (!string.IsNullOrWhiteSpace(showSelectOrderButton)) ShowSelectOrderButton = showSelectOrderButton == "true";
            var showLock = configService.GetSetting(Routine, "ShowLock");
            if (!string.IsNullOrWhiteSpace(showLock)) ShowLock = showLock == "true";

            double ordernoColumnWidth;
            // Widths parse with the invariant culture and only a decimal point allowed: "12.5"
            // works, while "-5", " 12" or "1,000" fail and keep the default width.
            if (double.TryParse(configService.GetSetting(Routine, "SelectOrdernoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out ordernoColumnWidth))
            {
                OrdernoColumnWidth = ordernoColumnWidth.GetGridLength();
            }
            double customernameColumnWidth;
            if (double.TryParse(configService.GetSetting(Routine, "SelectCustomernameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out customernameColumnWidth))
            {
                CustomernameColumnWidth = customernameColumnWidth.GetGridLength();
            }
            double projectColumnWidth;
            if (double.TryParse(configService.GetSetting(Routine, "SelectProjectColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out projectColumnWidth))
            {
                ProjectColumnWidth = projectColumnWidth.GetGridLength();
            }
            double projectnameColumnWidth;
            if (double.TryParse(configService.GetSetting(Routine, "SelectProjectnameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out projectnameColumnWidth))
            {
                ProjectnameColumnWidth = projectnameColumnWidth.GetGridLength();
            }

            int limit;
            // Parsed with the default integer style and current culture; a failed parse keeps the
            // current limit.
            if (int.TryParse(configService.GetSetting(Routine, "ChangeOrderLimit"), out limit))
            {
                ChangeOrderLimit = limit;
            }
        }

        /// <summary>
        /// Resets display flags and column widths to the built-in defaults; ChangeOrderLimit and
        /// the LockedBy text are not touched.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowLock = true;
            ShowLockedBy = false;
            ShowBackButton = true;
            ShowRefreshButton = true;
            ShowViewOrderButton = false;
            ShowSelectOrderButton = true;
            OrdernoColumnWidth = 20d.GetGridLength();
            CustomernameColumnWidth = 55d.GetGridLength();
            ProjectColumnWidth = 0d.GetGridLength();
            ProjectnameColumnWidth = 0d.GetGridLength();
        }

        /// <summary>
        /// Fills headers, placeholder and button captions from the translation lookup, using the
        /// English text as the key.
        /// </summary>
        public override void TranslateText()
        {
            OrdernoColumnHeader = Text("Orderno");
            CustomernameColumnHeader = Text("Customername");
            ProjectColumnHeader = Text("Project");
            ProjectnameColumnHeader = Text("Projectname");
            SearchBarPlaceholder = Text("Search...");
            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
            ViewOrderButtonText = Text("VIEW");
            SelectOrderButtonText = Text("SELECT");
        }

        /// <summary>
        /// Calls the base first, loads orders only when the "open" parameter is present, focuses
        /// search for hardware keyboards, then clears IsNavigating and activates input handling.
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                if (parameters?.ContainsKey("open") ?? false)
                {
                    IsBusy = true;
                    var items = await GetOnlineOrders("");
                    // A null result and an empty list both fail this lifted comparison and lead to
                    // the "No orders found" alert.
                    if (items?.Count > 0)
                        deviceService.RunOnMainThread(() => { UpdateItems(items); });
                    else
                        await dialogService.DisplayAlert(Text("Error"), Text("No orders found"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
                if (CurrentSession.Instance.HardwareKeyboard)
                    SearchFocused = true;
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
            // These lines run after the try/finally, so activation happens even when loading
            // failed.
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// A scanner error or a missing GTIN is turned into an exception so it goes through the
        /// shared alert and report path; a valid GTIN becomes the search text.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    throw new BxException(scannerData.Error);
                }
                if (string.IsNullOrWhiteSpace(scannerData.GTIN))
                {
                    throw new BxException("No GTIN in input");
                }
                RunSearch(scannerData.GTIN);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Returns true when the key was handled here and false to let it pass on; null is never
        /// returned.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                int index = 0;
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        // IndexOf gives -1 when SelectedItem is not in Items, so Up does nothing
                        // then.
                        index = Items.IndexOf(SelectedItem);
                        if (index > 0)
                        {
                            deviceService.RunOnMainThread(() => { ItemTapped(Items[index - 1]); });
                        }
                        return true;

                    case KeyCode.DpadDown:
                        // With index -1, Count > 0 is enough to move to Items[0], so Down from no
                        // selection picks the first row.
                        index = Items.IndexOf(SelectedItem);
                        if (Items.Count > index + 1)
                        {
                            deviceService.RunOnMainThread(() => { ItemTapped(Items[index + 1]); });
                        }
                        return true;

                    case KeyCode.F9:
                        // F9, Enter and Back share LastKeyDown, so any two of these within 300 ms
                        // count as one press.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;

                    case KeyCode.Enter:
                        // Enter only opens the selection when the search text is empty; with text
                        // it breaks out and returns false.
                        if (string.IsNullOrWhiteSpace(SearchText))
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                EnterPressed();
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
        /// async void, so nothing waits for it; SelectOrder reports its own errors and a null
        /// selection is ignored without an alert.
        /// </summary>
        private async void EnterPressed()
        {
            try
            {
                if (SelectedItem != null)
                {
                    await SelectOrder(SelectedItem);
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Rebuilds Items from the raw rows, rewriting "colorcode" on each source dictionary before
        /// converting it.
        /// </summary>
        public void UpdateItems(List<IDictionary<string, object>> items)
        {
            Items = new ObservableCollection<ObservableDictionary<string, object>>();
            foreach (var item in items)
            {
                var locked = (item.Get("locked") ?? "");
                // A row locked by a different full name gets colorcode "FF0000" when ShowLock is
                // on; with locked "TRUE", lockedby "A" and user "B" the code is overwritten.
                if ((locked == "1" || locked.ToLower() == "true") && ShowLock && CurrentSession.Instance.LoginSettings.FullName != item.Get("lockedby"))
                {
                    item["colorcode"] = "FF0000";
                }
                else if ((item.Get("colorcode") ?? "").ToLower() == "ffffff")
                {
                    item["colorcode"] = "000000";
                }
                Items.Add(item.ToObservable());
            }
            // Auto-tapping the first row refreshes the selection, lock label and button state; an
            // empty list leaves SelectedItem as it was.
            if (Items.Count > 0)
            {
                deviceService.RunOnMainThread(() => { ItemTapped(Items[0]); });
            }
        }

        /// <summary>
        /// Sales orders call "orders"; other routines call "custommodule/" plus the routine name.
        /// ChangeOrderLimit caps the number of rows.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetOnlineOrders(string searchText)
        {
            string method = Routine.EqualsIgnoreCase("salesorder") ? "orders" : "custommodule/" + Routine;

            List<UrlFilter> ruleList = new List<UrlFilter>();
            // Only non-blank text adds a "query" filter, so an empty search asks for the
            // unfiltered list.
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                ruleList.Add(new UrlFilter("query", searchText));
            }
            if (configService.GetSetting(Routine, "AddEmployeeFilter") == "true")
            {
                // A null employee is sent as an empty string; the filter is added only when
                // AddEmployeeFilter is exactly "true".
                ruleList.Add(new UrlFilter("employee", CurrentSession.Instance.LoginSettings.Employee ?? "") { FType = "inject" });
            }
            return await apiCallManager.GetItems(method, "1.0", ruleList, ChangeOrderLimit, true);
        }

        /// <summary>
        /// Fetches every line for one order number and stores the loaded quantity as
        /// "originalquantity" before any overwrite.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetOrderLines(string orderno, bool useOrderQuantity = false)
        {
            string method = Routine.EqualsIgnoreCase("salesorder") ? "orderlines" : "custommodulelines/" + Routine;

            // int.MaxValue is passed as the limit, so all lines of the order are requested.
            List<IDictionary<string, object>> lines = await apiCallManager.GetItems(method, "1.0", int.MaxValue, "orderno", orderno, true, true);

            foreach (var line in lines)
            {
                // With quantity 5, orderQuantity 3 and useOrderQuantity set, this line is left
                // with originalquantity 5 and quantity 3.
                line["originalquantity"] = line.Get<double>("quantity");
                var orderQuantity = line.Get<double?>("orderQuantity");
                if (useOrderQuantity && orderQuantity != null)
                {
                    line["quantity"] = orderQuantity.Value;
                }
            }

            return lines;
        }

        /// <summary>
        /// Points the shared key, scanner and barcode-back handlers at this instance; each is a
        /// single slot, so the last activated page receives input.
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

        /// <summary>
        /// Clears all three handler slots, whichever page last assigned them.
        /// </summary>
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
    }
}
