/*
 * Drives a page that lists purchase orders (or orders from a configured custom module) and opens
 * one for processing. On arrival, OnNavigatingTo picks the routine, applies config and
 * translations, and OnNavigatedTo loads the order list into Items. Search text, scanned GTINs,
 * taps and keys all lead to ItemTapped, which selects and shows lock status, or to SelectOrder.
 * SelectOrder checks the lock, locks the order, fetches its lines and navigates to the order page.
 * Work done off the UI thread, like Search, goes back through deviceService.RunOnMainThread for
 * every bound-property or dialog change, and IsBusy frames each load.
 */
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

namespace PelleRix.ViewModels
{
    public class PurchaseOrderSelectPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;

        /// <summary>
        /// Text shown when the selected order is locked by another user; setting it also drives
        /// ShowLockedBy, so an empty or whitespace value hides the label.
        /// </summary>
        private string _lockedBy = "";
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
        /// Default widths here match SetDefaultConfig, which restores them every time ApplyConfig
        /// runs.
        /// </summary>
        private GridLength _ordernoColumnWidth = 20.GetGridLength();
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

        private GridLength _suppliernameColumnWidth = 55.GetGridLength();
        public GridLength SuppliernameColumnWidth
        {
            get { return _suppliernameColumnWidth; }
            set { SetProperty(ref _suppliernameColumnWidth, value); }
        }

        private string _suppliernameColumnHeader;
        public string SuppliernameColumnHeader
        {
            get { return _suppliernameColumnHeader; }
            set { SetProperty(ref _suppliernameColumnHeader, value); }
        }

        /// <summary>
        /// The row currently highlighted; SelectOrderCommand, Enter and the DpadUp/DpadDown
        /// navigation in KeyDown all act on this item.
        /// </summary>
        private ObservableDictionary<string, object> _selectedItem;
        public ObservableDictionary<string, object> SelectedItem
        {
            get { return _selectedItem; }
            set { SetProperty(ref _selectedItem, value); }
        }

        /// <summary>
        /// Rows are dictionaries of API fields such as orderno, locked, lockedby and colorcode,
        /// read with Get(…, trim: true); UpdateItems replaces the whole collection, not its
        /// contents.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get { return _items; }
            set { SetProperty(ref _items, value); }
        }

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

        /// <summary>
        /// Maximum number of orders asked for by GetOnlineOrders and Search; starts at 100 and can
        /// be set per routine by the ChangePurchaseorderLimit setting.
        /// </summary>
        public int ChangePurchaseorderLimit { get; set; } = 100;

        /// <summary>
        /// Keeps its own references to services that are also handed to the base class. Routine
        /// starts as "purchaseorder" but OnNavigatingTo may replace it with the session's current
        /// routine, which changes the module names used for every API call.
        /// </summary>
        public PurchaseOrderSelectPageViewModel(INavigationService navigationService, ITimeService timeService, ITranslationService translationService, IDialogService dialogService, IApiCallManager apiCallManager, IConfigService configService, IDeviceService deviceService, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.apiCallManager = apiCallManager;
            this.configService = configService;
            this.deviceService = deviceService;

            Routine = "purchaseorder";
            Screen = "purchaseorderselect";
        }

        /// <summary>
        /// Each read of these command properties builds a new command instance.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () =>
        {
            RunSearch(SearchText);
        });

        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

        public BxCommand SelectOrderCommand => new BxCommand(timeService, async () =>
        {
            await SelectOrder(SelectedItem);
        });

        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        /// <summary>
        /// Makes item the selection and refreshes the lock label. The label is set only when
        /// ShowLock is on: locked values "1" or "true" (any case) held by someone whose name
        /// differs from the login FullName give "Locked by &lt;name&gt;", otherwise it is cleared.
        /// When ShowLock is off, LockedBy keeps whatever it had.
        /// </summary>
        public void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedItem)
                {
                    SelectedItem = item;
                }

                if (SelectedItem != null && ShowLock)
                {
                    var locked = (SelectedItem.Get("locked", trim: true) ?? "").ToLower();
                    if ((locked == "1" || locked == "true") && CurrentSession.Instance.LoginSettings.FullName != SelectedItem.Get("lockedby", trim: true))
                    {
                        var lockedBy = GetLockedBy(SelectedItem);
                        LockedBy = Text("Locked by", "") + " " + lockedBy;
                    }
                    else
                    {
                        LockedBy = "";
                    }
                }

                // With a hardware keyboard, focus goes back to the search bar after each
                // selection.
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), (configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Opens an order unless another user holds its lock. Every exit path, including the early
        /// returns for a locked or null order, goes through finally, so IsBusy is always cleared.
        /// </summary>
        public async Task SelectOrder(ObservableDictionary<string, object> selectedOrder)
        {
            try
            {
                if (selectedOrder != null)
                {
                    if (ShowLock)
                    {
                        var locked = (selectedOrder.Get("locked", trim: true) ?? "").ToLower();
                        if (locked == "1" || locked == "true")
                        {
                            // An order locked by the current user (same FullName) falls through
                            // and can be reopened.
                            if (CurrentSession.Instance.LoginSettings.FullName != selectedOrder.Get("lockedby", trim: true))
                            {
                                var lockedBy = GetLockedBy(selectedOrder);
                                deviceService.RunOnMainThread(() =>
                                {
                                    dialogService.DisplayAlert(Text("Locked", ""), Text("Cannot open order, it is locked by", "") + " " + lockedBy, Text("OK", ""), (configService.GetSetting("system", "sounds") != "false"));
                                });
                                return;
                            }
                        }
                    }

                    IsBusy = true;
                    // The lock is taken before the lines are fetched, and only the single order
                    // number is passed.
                    await LockOrders(new string[] { selectedOrder.Get("orderno", trim: true) }, true);
                    var lines = await GetOrderLines(selectedOrder.Get("orderno", trim: true));
                    // Each line records its fetched quantity, read as a double, under
                    // originalquantity before the order is handed on; the Select is evaluated
                    // once, by the collection constructor.
                    selectedOrder["lines"] = new ObservableCollection<ObservableDictionary<string, object>>(lines.Select(line =>
                    {
                        line["originalquantity"] = line.Get<double>("quantity", trim: true);
                        return line;
                    }));

                    var parameters = new NavigationParameters
                    {
                        { "order", selectedOrder }
                    };

                    deviceService.RunOnMainThread(() =>
                    {
                        // An absolute URI, so Prism rebuilds the navigation stack with
                        // PurchaseOrderPage instead of pushing onto this page.
                        navigationService.NavigateAsync("PelleRix:///PurchaseOrderPage", parameters);
                    });

                    LockedBy = "";
                    return;
                }
                else
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        dialogService.DisplayAlert(Text("Error", ""), Text("No order selected", ""), Text("OK", ""), (configService.GetSetting("system", "sounds") != "false"));
                    });
                    return;
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), (configService.GetSetting("system", "sounds") != "false"));
                });
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Sets IsBusy on the caller's thread, then runs Search on the thread pool without awaiting
        /// it; this is why Search marshals every UI change to the main thread.
        /// </summary>
        void RunSearch(string searchText)
        {
            IsBusy = true;
            Task.Run(async () => await Search(searchText));
        }

        /// <summary>
        /// Asks the API for orders matching searchText, up to ChangePurchaseorderLimit. No hits: an
        /// alert and search refocus. Exactly one hit: the order opens right away through
        /// SelectOrder. Several hits: the list only is refreshed. The finally block always rebuilds
        /// Items from items, so a failed call, which leaves items empty, clears the list.
        /// </summary>
        public async Task Search(string searchText)
        {
            var items = new List<IDictionary<string, object>>();
            try
            {
                // Routine "purchaseorder" (any case) uses the "purchaseorders" module; any other
                // routine, e.g. "returns", uses "custommodule/returns".
                var moduleName = Routine.EqualsIgnoreCase("purchaseorder") ? "purchaseorders" : "custommodule/" + Routine;
                var result = await apiCallManager.GetItems(moduleName, "1.0", ChangePurchaseorderLimit, "query", searchText);
                items = result;
                if (items.Count == 0)
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        dialogService.DisplayAlert(Text("Error", ""), Text("Cannot find order, searching for", "") + ": " + searchText + ".", Text("OK", ""), (configService.GetSetting("system", "sounds") != "false"));
                    });
                    deviceService.RunOnMainThread(() => SearchFocused = true);
                }
                else if (items.Count == 1)
                {
                    await SelectOrder(items.First().ToObservable());
                }
                else if (CurrentSession.Instance.HardwareKeyboard)
                {
                    deviceService.RunOnMainThread(() => SearchFocused = true);
                }

                // The search box is emptied only when something was found, so a failed search
                // keeps the text for correction.
                if (items.Any())
                {
                    deviceService.RunOnMainThread(() => SearchText = "");
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), (configService.GetSetting("system", "sounds") != "false"));
                });
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    UpdateItems(items);
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Navigation is dispatched to the main thread and not awaited, so the catch only sees
        /// errors raised while scheduling it.
        /// </summary>
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() => navigationService.GoBackAsync());
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), (configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Runs before the page appears. The session's routine wins over the current one when set.
        /// Config is applied before translation. The client UI screen name is "PurchaseOrderSelect"
        /// for the purchase order routine, or e.g. "returns_PurchaseOrderSelect" for routine
        /// "returns".
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (CurrentSession.Instance.CurrentRoutine.IsNotNullOrWhiteSpace() && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }
                ApplyConfig();
                TranslateText();

                var clientUIScreen = Routine.EqualsIgnoreCase("purchaseOrder") ? "PurchaseOrderSelect" : Routine + "_PurchaseOrderSelect";
                AddClientUI?.Invoke(null, null, null, clientUIScreen, null);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), (configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Resets to defaults first, so a setting missing for this routine does not inherit a value
        /// from an earlier routine. Boolean settings count only when non-blank, and then only the
        /// exact text "true" enables them; "True" or "yes" disable.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();
            var showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (showBackButton.IsNotNullOrWhiteSpace())
            {
                ShowBackButton = showBackButton == "true";
            }
            var showSelectOrderButton = configService.GetSetting(Routine, "ShowSelectOrderButton");
            if (showSelectOrderButton.IsNotNullOrWhiteSpace())
            {
                ShowSelectOrderButton = showSelectOrderButton == "true";
            }
            var showLock = configService.GetSetting(Routine, "ShowLock");
            if (showLock.IsNotNullOrWhiteSpace())
            {
                ShowLock = showLock == "true";
            }
            // AllowDecimalPoint with the invariant culture takes "20" or "20.5" but rejects signs,
            // spaces and thousand separators; on failure the default width stays.
            if (Double.TryParse(configService.GetSetting(Routine, "OrdernoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var ordernoColumnWidth))
            {
                OrdernoColumnWidth = ordernoColumnWidth.GetGridLength();
            }
            if (Double.TryParse(configService.GetSetting(Routine, "SuppliernameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var suppliernameColumnWidth))
            {
                SuppliernameColumnWidth = suppliernameColumnWidth.GetGridLength();
            }
            // Not reset by SetDefaultConfig, so an unparsable or missing value keeps the last
            // limit or the initial 100.
            if (Int32.TryParse(configService.GetSetting(Routine, "ChangePurchaseorderLimit"), out var changePurchaseorderLimit))
            {
                ChangePurchaseorderLimit = changePurchaseorderLimit;
            }
        }

        /// <summary>
        /// ChangePurchaseorderLimit and LockedBy are left as they are here.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowLock = true;
            ShowLockedBy = false;
            ShowBackButton = true;
            ShowSelectOrderButton = true;
            OrdernoColumnWidth = 20.GetGridLength();
            SuppliernameColumnWidth = 55.GetGridLength();
        }

        public override void TranslateText()
        {
            OrdernoColumnHeader = Text("Orderno", "");
            SuppliernameColumnHeader = Text("Suppliername", "");
            SearchBarPlaceholder = Text("Search...", "");
            BackButtonText = Text("BACK", "");
            SelectOrderButtonText = Text("SELECT", "");
        }

        /// <summary>
        /// Loads the order list after the page is shown, then clears IsNavigating and calls
        /// RunActivation. Those two steps sit outside the try, so they run even when loading fails.
        /// An empty or null result shows "No orders found" and leaves Items unchanged.
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                IsBusy = true;
                var items = await GetOnlineOrders();
                if (items != null && items.Any())
                {
                    deviceService.RunOnMainThread(() => UpdateItems(items));
                }
                else
                {
                    deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error", ""), Text("No orders found", ""), Text("OK", ""), (configService.GetSetting("system", "sounds") != "false")));
                }
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), (configService.GetSetting("system", "sounds") != "false"));
                });
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
            IsNavigating = false;

            RunActivation();
        }

        /// <summary>
        /// Scanner errors and empty GTINs become BxExceptions so they reach the shared alert; a
        /// valid GTIN is searched just like typed text.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (scannerData.Error.IsNotNullOrWhiteSpace())
                {
                    throw new BxException(scannerData.Error);
                }
                else if (string.IsNullOrWhiteSpace(scannerData.GTIN))
                {
                    throw new BxException("No GTIN in input");
                }
                RunSearch(scannerData.GTIN);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), (configService.GetSetting("system", "sounds") != "false"));
                });
            }
        }

        /// <summary>
        /// Returns true when the key was handled here and false otherwise, including after any
        /// exception. F9, Back and Enter are debounced: a repeat within 300 ms of the last accepted
        /// press (LastKeyDown) is swallowed but still reported as handled.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                var currentIndex = 0;
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        // IndexOf gives -1 when nothing is selected, so DpadUp does nothing while
                        // DpadDown taps Items[0], since Count > 0.
                        currentIndex = Items.IndexOf(SelectedItem);
                        if (currentIndex > 0)
                        {
                            deviceService.RunOnMainThread(() => ItemTapped(Items[currentIndex - 1]));
                        }
                        return true;
                    case KeyCode.DpadDown:
                        currentIndex = Items.IndexOf(SelectedItem);
                        if (Items.Count > currentIndex + 1)
                        {
                            deviceService.RunOnMainThread(() => ItemTapped(Items[currentIndex + 1]));
                        }
                        return true;
                    case KeyCode.F9:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.Enter:
                        // Enter opens the selected order only when the search box is empty; with
                        // text present it returns false.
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
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// async void, so SelectOrder runs without being awaited by KeyDown; SelectOrder reports
        /// its own errors.
        /// </summary>
        async void EnterPressed()
        {
            try
            {
                if (SelectedItem != null)
                {
                    await SelectOrder(SelectedItem);
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds Items from API rows, changing the incoming dictionaries in place. Rows locked
        /// by another user are coloured FF0000 when ShowLock is on; a colorcode of ffffff (any
        /// case) is changed to 000000; other colours are kept. The first row, if any, is then
        /// selected through ItemTapped, which also sets the lock label.
        /// </summary>
        public void UpdateItems(List<IDictionary<string, object>> items)
        {
            Items = new ObservableCollection<ObservableDictionary<string, object>>();
            foreach (var item in items)
            {
                var locked = item.Get("locked", trim: true) ?? "";
                // Unlike ItemTapped, "1" is compared before lowercasing, which is the same result
                // since digits have no case.
                if ((locked == "1" || locked.ToLower() == "true") && ShowLock && CurrentSession.Instance.LoginSettings.FullName != item.Get("lockedby", trim: true))
                {
                    item["colorcode"] = "FF0000";
                }
                else if ((item.Get("colorcode", trim: true)??"").ToLower() == "ffffff")
                {
                    item["colorcode"] = "000000";
                }

                Items.Add(item.ToObservable());
            }

            if (Items.Any())
            {
                deviceService.RunOnMainThread(() => ItemTapped(Items.First()));
            }
        }

        public async Task<List<IDictionary<string, object>>> GetOnlineOrders()
        {
            var moduleName = Routine.EqualsIgnoreCase("purchaseorder") ? "purchaseorders" : "custommodule/" + Routine;
            // Empty query field and value, so the API returns the unfiltered list up to
            // ChangePurchaseorderLimit.
            return await apiCallManager.GetItems(moduleName, "1.0", ChangePurchaseorderLimit, "", "");
        }

        /// <summary>
        /// Fetches every line of one order, with no count limit (Int32.MaxValue), from the lines
        /// module matching the routine, and converts each row to an observable dictionary.
        /// </summary>
        public async Task<ObservableCollection<ObservableDictionary<string, object>>> GetOrderLines(string orderno)
        {
            var moduleName = Routine.EqualsIgnoreCase("purchaseorder") ? "purchaseorderlines" : "custommodulelines/" + Routine;
            var result = await apiCallManager.GetItems(moduleName, "1.0", Int32.MaxValue, "orderno", orderno, true);
            var ordernoLines = new ObservableCollection<ObservableDictionary<string, object>>();
            foreach (var item in result)
            {
                ordernoLines.Add(item.ToObservable());
            }
            return ordernoLines;
        }

        /// <summary>
        /// Points the shared key, scanner and barcode handlers at this page; only one page can hold
        /// them, and Deactivate clears them so input stops reaching this view model.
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
    }
}
